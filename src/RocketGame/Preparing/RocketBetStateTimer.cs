/*
 * Shows the betting countdown. Open plays the open animation and starts the timer for the seconds
 * left. After a wait it calls Close and fades the panel's alpha from 1 to 0 over
 * timeStartDisableAlpha seconds. _isOpened keeps Open and Close from running twice, and the hard
 * flag lets start force a close.
 */
using System;
using RocketGame.UI;
using RocketGame.UI.State;
using ZalmeNo;
using ZalmeNo.Path;
using static ZalmeNo.Settings;
using ZalmeNo.Tools.Anims.VFX;
using UnityEngine;

namespace RocketGame.Preparing
{
    public class RocketBetStateTimer : ARocketStateBehaviour
    {
        [SerializeField] private SimpleTimer timer;
        [SerializeField] private LandeDex open;
        [SerializeField] private LandeDex close;
        [SerializeField] private CanvasGroup alpha;
        
        [SerializeField] private float timeAddToClose = .2f;
        [SerializeField] private float timeStartDisableAlpha = 1f;

        private bool _isOpened;

        [ZalmeNo.Base.OnStart]
        private void StartThis()
        {
            Close(true);
        }

        protected override void SetBetStatus()
        {
            Open();
        }

        protected override void SetPlayStatus()
        {
            Close();
        }

        protected override void SetLoseStatus()
        {
            // On loss the panel is hidden at once instead of fading.
            alpha.alpha = 0f;
            Close();
        }

        private void Open()
        {
            if (_isOpened)
                return;

            alpha.alpha = 1f;
            _isOpened = true;
            close.Stop();
            open.Play();
            var time = (StateCurrent.EndTime - StateCurrent.CurrentTime) / 1000f;
            timer.EndCallback = PlayFinalTimerSound;
            timer.Play(time);
            // Wait is time - timeStartDisableAlpha + timeAddToClose, at least 0.1 s. Example: 5 s
            // left, 1 and 0.2 give 4.2 s, after which Close runs and the fade path follows.
            Path = EasingPath.EasingQuadEaseIn(CPath.Create().Wait(Mathf.Max(0.1f, time - timeStartDisableAlpha + timeAddToClose)).Action(()=>
            {
                Close();
            }), timeStartDisableAlpha, 1f, 0f, f =>
            {
                alpha.alpha = f;
            });
        }

        private void Close(bool hard = false)
        {
            if (!_isOpened && !hard)
                return;

            // Dropping the path cancels any pending wait, close or fade.
            Path = null;
            _isOpened = false;
            open.Stop();
            close.Play();
        }

        private void PlayFinalTimerSound()
        {
            Model.EventManager.Invoke("OnSoundManagerPlay", "countdown_final");
        }
    }
}
