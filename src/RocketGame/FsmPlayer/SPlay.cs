/*
 * Play state for a player with a live bet: marks the status as Play, and a release of the first
 * button asks to take the winnings by moving to TakeWait. A Lose round sends the player to Lose
 * and a Bet round sends them to Ready.
 */
using SolreTec.Common;
using SolreTec.Common.Device;
using SolreTec.Common.GameComponents.Stats;
using ZalmeNo;
using ZalmeNo.FSM;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using RocketGame.FsmPlayer;
using UnityEngine;

namespace RocketGame.FsmPlayer
{
    [State("Play")]
    public class SPlay : AStatePlayerBaseRocket
    {
        public SPlay(int playerIndex) : base(playerIndex) { }

        [Enter]
        public void Enter()
        {
            Status = EPilotPlayerStateType.Play;
        }

        [Bind]
        public void OnDeviceEvent(ECustomInputCode key, bool value)
        {
            Log.Debug($"Click {PlayerIndex}.{key}.{value}");
            // Only releases act; the press that starts a click is ignored.
            if (value)
                return;
            switch (key)
            {
                // No other key does anything in this state.
                case ECustomInputCode.FirstButton:
                    Model.EventManager.Invoke("OnSoundManagerPlay", "btn_any");
                    Parent.Change("TakeWait");
                    break;
            }
        }
        
        protected override void SetLoseState()
        {
            Parent.Change("Lose");
        }

        protected override void SetBetState()
        {
            Parent.Change("Ready");
        }
    }
}
