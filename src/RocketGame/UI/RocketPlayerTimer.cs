/*
 * Shows a countdown panel for a player. The panel opens in the WaitPlay, WinInfo and Lose player
 * states and closes in the others, taking its font material and background from the first states
 * entry whose types list holds the state. Game-state hooks from the base restart the SimpleTimer
 * with the remaining time, while SetSkin reacts to player-state changes; both end in
 * CheckNeedShow. Opening is queued on the shared Path, so it runs after any pending wait.
 */
using RocketGame.UI.State;
using ZalmeNo.Base;
using ZalmeNo.Path;
using ZalmeNo.Tools.Anims.VFX;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace RocketGame.UI
{
    public class RocketPlayerTimer : ARocketStateBehaviour
    {
        [Serializable]
        class PilotPlayerTimerData
        {
            public List<EPilotPlayerStateType> types;
            public Material font;
            public Sprite bg;
        }

        [SerializeField] TMPro.TMP_Text textTimer;
        [SerializeField] SimpleTimer timer;
        [SerializeField] List<PilotPlayerTimerData> states;

        [SerializeField] LandeDex open;
        [SerializeField] LandeDex close;
        [SerializeField] LandeDex changeState;
        [SerializeField] Image bg;

        private PilotPlayerTimerData _currentState;
        private EPilotPlayerStateType _currentStatus;
        private bool _isOpened = false;

        [OnAwake]
        void AwakeThis()
        {
            Path = CPath.Create();
            // The hard close plays the close animation even though nothing is marked open yet.
            CloseAnim(true);
        }

        protected override void SetBetStatus()
        {
            // Converts milliseconds to seconds, so 5000 ms remaining starts the timer at 5.0.
            timer.Play((StateCurrent.EndTime - StateCurrent.CurrentTime) / 1000.0);
            CheckNeedShow();
        }

        protected override void SetPlayStatus()
        {
            Stop();
        }

        protected override void SetLoseStatus()
        {
            timer.Play((StateCurrent.EndTime - StateCurrent.CurrentTime) / 1000.0);
            CheckNeedShow();
        }

        public void SetSkin(EPilotPlayerStateType statusType)
        {
            _currentStatus = statusType;
            // A state with no matching entry only updates _currentStatus and leaves the panel as
            // it is.
            var data = states.FirstOrDefault(s => s.types.Contains(statusType));

            if (data == null)
            {
                return;
            }

            if (_currentState == data)
            {
                CheckNeedShow();
                return;
            }

            _currentState = data;
            switch (statusType)
            {
                case EPilotPlayerStateType.Jp:
                case EPilotPlayerStateType.Win:
                    // Win and Jp close the panel and replace the path with a 1.5 s wait, so a
                    // following open request is appended after that wait.
                    Stop();
                    Path = CPath.Create()
                        .Wait(1.5f);
                    break;
            }

            CheckNeedShow();
        }

        private void CheckNeedShow()
        {
            if(_currentState == null) return;
            switch (_currentStatus)
            {
                case EPilotPlayerStateType.Empty:
                case EPilotPlayerStateType.Ready:
                case EPilotPlayerStateType.Play:
                case EPilotPlayerStateType.Win:
                case EPilotPlayerStateType.Jp:
                    Stop();
                    break;
                case EPilotPlayerStateType.WaitPlay:
                case EPilotPlayerStateType.WinInfo:
                case EPilotPlayerStateType.Lose:
                    (Path ?? (Path = CPath.Create()))
                        .Action(OpenAnim);
                    break;
                default:
                    return;
            }
        }

        private void Stop()
        {
            CloseAnim();
        }

        private void OpenAnim()
        {
            // The panel does not open while the game itself is in Play, even when the player state
            // asks for it.
            if(_isOpened || StateCurrent.GameState == ZalmeNo.Internal.Proto.QuadaNia.PEventGameState.Play) return;
            textTimer.fontMaterial = _currentState.font;
            bg.sprite = _currentState.bg;
            _isOpened = true;
            open.Play();
        }

        private void CloseAnim(bool hard = false)
        {
            // The _isOpened flag keeps open and close from replaying; hard skips that check.
            if(!_isOpened && !hard) return;
            _isOpened = false;
            close.Play();
        }
    }
}
