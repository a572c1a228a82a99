/*
 * Switches the panel above the player to the one matching its state, squashing the container's
 * vertical scale closed and reopening it along one path. Each entry maps one state to one panel,
 * and Empty closes the container without reopening it.
 */
using System;
using System.Collections.Generic;
using RocketGame.Game;
using ZalmeNo.Base;
using ZalmeNo.Path;
using ZalmeNo.Utils;
using UnityEngine;

namespace RocketGame.UI.Players
{
    public class RocketPlayerTopPanel : MonoBehaviourLight, IPlayerStateSubscriber
    {
        [SerializeField]
        private List<PilotPlayerTopPanelItem> panels;

        public GameObject topPanelContainer;

        public AnimationCurve openAnim;
        public AnimationCurve closeAnim;
        public float timeAnim;

        private EPilotPlayerStateType _currentTopPanel;

        private void Awake()
        {
            // Starts in the closed pose, the end value of the close curve.
            SetScaleY(closeAnim.Evaluate(1));
        }

        public void SetState(EPilotPlayerStateType panelType)
        {
            // Repeated states are ignored, so the animation runs only on a real change.
            if (panelType == _currentTopPanel) return;

            Path = CPath.Create();

            // No close animation runs when nothing is shown.
            if (_currentTopPanel != EPilotPlayerStateType.Empty)
            {
                AnimClose();
            }

            Path.Action(() =>
            {
                OpenPanel(panelType);
            });

            if(panelType != EPilotPlayerStateType.Empty)
                AnimOpen();

            _currentTopPanel = panelType;
        }

        private void OpenPanel(EPilotPlayerStateType panelType)
        {
            foreach (var panel in panels)
            {
                // Only the panel whose state matches stays active; a state with no entry hides all
                // panels.
                panel.panel.SetActive(panel.panelType == panelType);
            }
        }

        private void AnimOpen()
        {
            EasingPath.EasingLinear(Path, timeAnim, 0, 1, (f) => SetScaleY(openAnim.Evaluate(f)));
        }

        private void AnimClose()
        {
            EasingPath.EasingLinear(Path, timeAnim, 0, 1, (f) => SetScaleY(closeAnim.Evaluate(f)));
        }

        private void SetScaleY(float value)
        {
            topPanelContainer.transform.localScale = topPanelContainer.transform.localScale.SetY(value);
        }

        [Serializable]
        class PilotPlayerTopPanelItem
        {
            public EPilotPlayerStateType panelType;
            public GameObject panel;
        }
    }
}
