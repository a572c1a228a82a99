/*
 * Fills a loading bar along an animation curve over a set number of seconds each time the object
 * is enabled. When the fill finishes, it fires "OnLoadComplete" on the settings state machine.
 */
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.Model;
using ZalmeNo.Path;
using UnityEngine;
using UnityEngine.UI;

namespace FruitSlots._SRC
{
    public class FruitsLoadingScreen: MonoBehaviourExtBind
    {
        [SerializeField] private float time;
        [SerializeField] private Image loadingBar;

        [SerializeField] private AnimationCurve loadingAnimationCurve;
        
        [OnEnable]
        void EnableThis()
        {
            PlayLoadingAnimation();
        }

        private void PlayLoadingAnimation()
        {
            // Assigning a new path on every enable starts the fill from t = 0 again. The curve
            // maps elapsed progress to fill, so a curve ending at 1 shows a full bar when the
            // event fires.
            Path = EasingPath.EasingLinear(CPath.Create(), time, 0, 1, t =>
            {
                loadingBar.fillAmount = loadingAnimationCurve.Evaluate(t);
            }).Action(() =>
            {
                Settings.Fsm.Invoke("OnLoadComplete");
            });
        }
    }
}
