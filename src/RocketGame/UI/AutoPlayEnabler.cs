/*
 * Drives one player's autoplay indicator: a progress fill while autoplay is starting, an auto
 * label once it is on, and a help container when a cancel finishes while the player is in
 * WaitPlay. Handlers subscribe to per-player events whose names include Index, such as
 * OnP2CancelAutoPlay. Setting Index rebinds all four handlers, and OnDestroy removes them. Start
 * puts the indicator into its collapsed state. SetState only records the player state, which the
 * cancel sequence reads when it finishes.
 */
using System;
using RocketGame.Game;
using SolreTec.Common;
using SolreTec.Common.Tools.Indexing;
using ZalmeNo.Base;
using ZalmeNo.Games.Common;
using ZalmeNo.Games.Common.Tools;
using ZalmeNo.Path;
using ZalmeNo.Rewired;
using ZalmeNo.Tools.Anims;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RocketGame.UI
{
    public class AutoPlayEnabler : MonoBehaviourLight, IIndexed, IPlayerStateSubscriber
    {
        /// <summary>
        /// The fill starts from this fraction instead of 0; for example, 0.1 over time 3 climbs
        /// from 0.1 to 1 in 3 seconds.
        /// </summary>
        public float startOffsetFill = 0.1f;
        public TMP_Text tAuto;
        public TMP_Text tAutoStarting;

        public Image progress;
        public ScaleModule scaleText;
        public ScaleModule scaleBackText;

        public GameObject helpContainer;

        private EPilotPlayerStateType _stateCurrent;

        private void Start()
        {
            scaleBackText.SetScaleHard(new Vector3(0f, 1f, 1f));
            scaleText.SetScaleHard(Vector3.zero);
            OnAutoPlayChanged(false);
            // Running the cancel sequence with no delay brings the labels and fill to the
            // collapsed state.
            OnCancelAutoPlay(0f);
            progress.fillAmount = 0f;
        }

        public void OnStartAutoPlayChanged(float time)
        {
            // A non-positive time is ignored and leaves the indicator as it is.
            if (time <= 0)
            {
                return;
            }

            OnHelpHardSetActive(false);
            tAutoStarting.gameObject.SetActive(true);
            // Both labels are reset to collapsed before animating, so each start grows from the
            // same point, with the back text growing horizontally from zero width.
            scaleText.SetScaleHard(Vector3.zero);
            scaleBackText.SetScaleHard(new Vector3(0f, 1f, 1f));

            scaleBackText.ScaleTo(0.3f, new Vector3(1f, 1f, 1f), isExact: true);
            scaleText.ScaleTo(0.3f, Vector3.one * 1.2f, isExact: true);

            scaleText.ScaleTo(0.1f, Vector3.one * 0.9f);
            scaleText.ScaleTo(0.1f, Vector3.one);


            // The fill runs on Path, which OnCancelAutoPlay also replaces.
            Path = EasingPath.EasingLinear(CPath.Create(), time, startOffsetFill, 1f, f =>
            {
                progress.fillAmount = f;
            });
        }

        public void OnCancelAutoPlay(float delay)
        {
            Path = CPath.Create();
            // The fill value is captured when cancel is called, so the drain eases from that value
            // to 0 over 0.15 s after the delay.
            var cur = progress.fillAmount;
            EasingPath.EasingLinear(Path.Wait(delay)
                    .Action(() =>
                    {
                        scaleText.ScaleTo(0.15f, Vector3.zero, isExact: true);
                        scaleBackText.ScaleTo(0.15f, new Vector3(0f, 1f, 1f), isExact: true);
                    }), 0.15f, 0, 1,
                f => { progress.fillAmount = Mathf.Lerp(cur, 0f, f); }).Action(() =>
            {
                // Help is reshown only if the last state passed to SetState is WaitPlay.
                if (_stateCurrent == EPilotPlayerStateType.WaitPlay)
                {
                    OnHelpHardSetActive(true);
                }
                
                tAutoStarting.gameObject.SetActive(false);
            });
        }

        public void OnAutoPlayChanged(bool auto)
        {
           
           
            tAuto.gameObject.SetActive(auto);
            if (auto)
            {
                // Turning autoplay on hides the starting label; turning it off leaves that label
                // unchanged.
                tAutoStarting.gameObject.SetActive(false);
               
            }
        }

        public void OnHelpHardSetActive(bool active)=>helpContainer.SetActive(active);

        #region IPlayerIndex

        private int _index;

        public int Index
        {
            get => _index;
            // Handlers are removed under the old index before being added under the new one, so
            // the component listens under one index at a time.
            set
            {
                Model.EventManager.RemoveAction<float>($"OnP{_index}StartAutoPlayChanged" , OnStartAutoPlayChanged);
                Model.EventManager.RemoveAction<float>($"OnP{_index}CancelAutoPlay",OnCancelAutoPlay);
                Model.EventManager.RemoveAction<bool>($"OnP{_index}AutoPlayChanged", OnAutoPlayChanged);
                Model.EventManager.RemoveAction<bool>($"OnP{_index}HelpHardSetActive", OnHelpHardSetActive);

                _index = value;
                
                Model.EventManager.AddAction<float>($"OnP{value}StartAutoPlayChanged" , OnStartAutoPlayChanged);
                Model.EventManager.AddAction<bool>($"OnP{_index}AutoPlayChanged", OnAutoPlayChanged);
                Model.EventManager.AddAction<float>($"OnP{_index}CancelAutoPlay", OnCancelAutoPlay);
                Model.EventManager.AddAction<bool>($"OnP{_index}HelpHardSetActive", OnHelpHardSetActive);

                
            }
        }

        #endregion


        public void SetState(EPilotPlayerStateType state)
        {
            _stateCurrent = state;
        }

        private void OnDestroy()
        {
            Model.EventManager.RemoveAction<float>($"OnP{_index}StartAutoPlayChanged" , OnStartAutoPlayChanged);
            Model.EventManager.RemoveAction<float>($"OnP{_index}CancelAutoPlay",OnCancelAutoPlay);
            Model.EventManager.RemoveAction<bool>($"OnP{_index}AutoPlayChanged", OnAutoPlayChanged);
            Model.EventManager.RemoveAction<bool>($"OnP{_index}HelpHardSetActive", OnHelpHardSetActive);
        }
    }
}
