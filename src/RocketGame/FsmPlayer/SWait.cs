/*
 * Wait state for a player sitting out a round: the status is Empty, the bet index can still be
 * changed with debounced button releases, and no bet can be placed. A bet reported by the server
 * moves the player to Play, and a new Bet round moves them to Ready.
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

namespace RocketGame.FsmPlayer
{
    [State("Wait")]
    public class SWait : AStatePlayerBaseRocket
    {
        /// <summary>
        /// Time of the last accepted release; releases within 300 ms of it are dropped.
        /// </summary>
        private DateTime _lastClick = DateTime.Now;
        public SWait(int playerIndex) :base(playerIndex) { }

        [Enter]
        protected void EnterThis()
        {
            Status = EPilotPlayerStateType.Empty;
        }

        [Bind]
        public void OnDeviceEvent(ECustomInputCode key, bool value)
        {
            if ((DateTime.Now - _lastClick).TotalMilliseconds < 300)
                return;
            
            if(value == false)
            {
                // This is stamped for every accepted release, including DoubleButton and keys not
                // handled here such as FirstButton.
                _lastClick = DateTime.Now;
                switch (key)
                {
                    case ECustomInputCode.DoubleButton:
                        break;
                    case ECustomInputCode.SecondButton:
                        Model.EventManager.Invoke("OnSoundManagerPlay", "btn_any");
                        Model.EventManager.Invoke(PlayerIndex.Field("OnBetAnim"));
                        _lastClick = DateTime.Now;
                        // SecondButton and ScrollMoveUp raise the bet index, and ScrollMoveDown
                        // lowers it.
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

        [Bind]
        public void OnPlayerBetRefresh(PPilotBet bet)
        {
            // A bet found while waiting is treated as live, so the player moves to Play with it.
            Log.Warn($"Found un-status bet {bet}");
            PilotBet = bet;
            Parent.Change("Play");
        }

        protected override void SetBetState()
        {
            Parent.Change("Ready");
        }
    }
}
