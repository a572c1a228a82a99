/*
 * Shows the colored filling panel that matches the player's state and fades a canvas group out and
 * back in around the switch. Items group several states, and the first item that lists a state
 * decides its group. A switch queues the close fade, the panel swap and the open fade on one path,
 * so the swap happens while the filling is faded out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RocketGame.Game;
using ZalmeNo.Base;
using ZalmeNo.Path;
using ZalmeNo.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace RocketGame.UI.Players
{
    public class RocketPlayerFilling : MonoBehaviourLight, IPlayerStateSubscriber
    {
        [SerializeField]
        private List<PilotPlayerStatusFillingData> items;

        public AnimationCurve openAnim;
        public AnimationCurve closeAnim;
        public float timeAnim;
        public CanvasGroup alpha;

        /// <summary>
        /// Starts as an empty list that belongs to no item, so the first SetState always runs the
        /// close fade.
        /// </summary>
        private List<EPilotPlayerStateType> _currentTypes = new List<EPilotPlayerStateType>();

        public void SetState(EPilotPlayerStateType panelType)
        {
            // Null when no item lists the state; then every panel is closed and no open fade runs.
            var newTypes = items.FirstOrDefault(t => t.types.Contains(panelType))?.types;

            // Compared by reference: moving between two states of the same item returns early,
            // leaving that item's panel and color unchanged.
            if (_currentTypes == newTypes) return;

            Path = CPath.Create();

            if (_currentTypes != null)
            {
                AnimClose();
            }

            Path.Action(() =>
            {
                OpenPanel(panelType);
            });

            if(newTypes != null)
                AnimOpen();

            _currentTypes = newTypes;
        }

        private void OpenPanel(EPilotPlayerStateType panelType)
        {
            foreach (var i in items)
            {
                i.Close();
            }

            foreach (var i in items)
            {
                // Every item that lists the state opens, not only the first one.
                if (i.types.Contains(panelType))
                {
                    i.Open();
                }
            }
        }

        private void AnimOpen()
        {
            EasingPath.EasingLinear(Path, timeAnim, 0, 1, (f) => SetAlpha(openAnim.Evaluate(f)));
        }

        private void AnimClose()
        {
            EasingPath.EasingLinear(Path, timeAnim, 0, 1, (f) => SetAlpha(closeAnim.Evaluate(f)));
        }

        private void SetAlpha(float value)
        {
            alpha.alpha = value;
        }

        [Serializable]
        class PilotPlayerStatusFillingData
        {
            public List<EPilotPlayerStateType> types;
            public GameObject panel;
            public Image image;
            public Color color;

            public void Open()
            {
                panel.SetActive(true);
                image.color = color;
            }

            public void Close()
            {
                panel.SetActive(false);
            }
        }
    }
}
