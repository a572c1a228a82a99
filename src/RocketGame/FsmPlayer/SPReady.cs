/*
 * Ready state, where a player chooses and places a bet. Entry refreshes the rocket skin, marks the
 * player Ready, drops any stored bet and its bot, hides the bet display and calls
 * CheckBetDegradation. Button releases are debounced: the first button places a bet if the balance
 * covers it, and the other buttons change BetIndex. A bet reported by the server moves the player
 * to Play, and a round that leaves Bet sends them to Wait.
 */
using System;
using SolreTec;
using SolreTec.Common;
using SolreTec.Common.Device;
using SolreTec.Common.GameComponents.Stats;
using ZalmeNo;
using ZalmeNo.FSM;
using ZalmeNo.Games.Common;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using static ZalmeNo.Settings;
using RocketGame.FsmPlayer;
using ZalmeNo.Path;

namespace RocketGame.FsmPlayer
{
    [State("Ready")]
    public class SPReady : AStatePlayerBaseRocket
    {
        /// <summary>
        /// Time of the last accepted release; it starts at construction, so releases within 300 ms
        /// of creation are dropped too.
        /// </summary>
        private DateTime _lastClick = DateTime.Now;
        public SPReady(int playerIndex) : base(playerIndex) { }

        [Enter]
        public void Enter()
        {
            Settings.Invoke("UpdateRocketSkin");
            Status = EPilotPlayerStateType.Ready;
            if(PilotBet != null)
                RocketUtils.RemoveBot(PilotBet.Id);
            PilotBet = null;
            Settings.Invoke(Event("HidePlayerBet"));
            CheckBetDegradation();
        }

        [Bind]
        public void OnPlayerBetRefresh(PPilotBet bet)
        {
            Log.Warn($"Found un-status bet {bet}");
            PilotBet = bet;
            Parent.Change("Play");
        }

        [Bind]
        public void OnDeviceEvent(ECustomInputCode key, bool value)
        {
            // Debounce: a release 150 ms after the last accepted one is dropped, while one at 350
            // ms goes through.
            if ((DateTime.Now - _lastClick).TotalMilliseconds < 300)
                return;
            
            if(value == false)
            {
                // This is stamped before the switch, so DoubleButton and unhandled keys also
                // restart the 300 ms window.
                _lastClick = DateTime.Now;
                switch (key)
                {
                    case ECustomInputCode.DoubleButton:
                        break;
                    case ECustomInputCode.FirstButton:
                        Model.EventManager.Invoke("OnSoundManagerPlay", "btn_any");
                        // The click sound plays even when the balance is too low; only the move to
                        // BetWait is skipped.
                        if(!CheckAvailableBalance(Bet))
                            return;
                        Parent.Change("BetWait");
                        break;
                    case ECustomInputCode.SecondButton:
                        Model.EventManager.Invoke("OnSoundManagerPlay", "btn_any");
                        Model.EventManager.Invoke(PlayerIndex.Field("OnBetAnim"));
                        // SecondButton and ScrollMoveUp both step the bet index up, and
                        // ScrollMoveDown steps it down.
                        BetIndex++;
                        break;
                    case ECustomInputCode.ScrollMoveDown:
                        Model.EventManager.Invoke("OnSoundManagerPlay", "btn_any");
                        Model.EventManager.Invoke(PlayerIndex.Field("OnBetAnim"));
                        BetIndex--;
                        break;
                    case ECustomInputCode.ScrollMoveUp:
                        Model.EventManager.Invoke("OnSoundManagerPlay", "btn_any");
                        Model.EventManager.Invoke(PlayerIndex.Field("OnBetAnim"));
                        BetIndex++;
                        break;
                }
            }
        }

        protected override void SetLoseState()
        {
            Parent.Change("Wait");
        }

        protected override void SetPlayState()
        {
            Parent.Change("Wait");
        }
    }
}
