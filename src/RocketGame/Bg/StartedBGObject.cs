/*
 * Fades a CanvasGroup in and then out, one second each, when Run is called. Restart hides it at
 * once, and Awake calls it so the object starts invisible.
 */
using ZalmeNo.Base;
using ZalmeNo.Path;
using UnityEngine;

namespace RocketGame.Bg
{
    [RequireComponent(typeof(CanvasGroup))]
    public class StartedBGObject : MonoBehaviourLight
    {
        private CanvasGroup _canvasGroup;

        private void Awake()
        {
            _canvasGroup = GetComponent<CanvasGroup>();
            Restart();
        }

        public void Run()
        {
            Path = CPath.Create();
            // The fade-out is added to the path returned by the fade-in call.
            EasingPath
                .EasingLinear(
                    EasingPath.EasingLinear(
                        Path, 1f, 0f, 1f, t => { _canvasGroup.alpha = t; }
                    ), 1f, 1f, 0f, t => { _canvasGroup.alpha = t; }
                );
        }

        public void Restart()
        {
            _canvasGroup.alpha = 0f;
        }
    }
}
