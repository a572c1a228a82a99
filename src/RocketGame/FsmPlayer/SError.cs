/*
 * Shows an error for one player and leaves after a timer, a button release or a bet refresh. Entry
 * sets the status to Ready and shows the error flag, and Exit hides it on every way out.
 */
using SolreTec.Common.Device;
using SolreTec.Common.GameComponents.Stats;
using ZalmeNo;
using ZalmeNo.FSM;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using static ZalmeNo.Settings;
using RocketGame.FsmPlayer;

namespace RocketGame.FsmPlayer
{
    [State("Error")]
    public class SError : AStatePlayerBaseRocket
    {
        public SError(int playerIndex) : base(playerIndex) { }

        [Enter]
        public void Enter()
        {
            Status = EPilotPlayerStateType.Ready;
            Model.Set(Field("ErrorVisible"), true);
        }
        [Bind]
        public void OnPlayerBetRefresh(PPilotBet bet)
        {
            // A bet reported by the server while in Error is taken as live, so the player moves to
            // Play with it.
            Log.Warn($"Found un-status bet {bet}");
            PilotBet = bet;
            Parent.Change("Play");
        }
        [Exit]
        public void Exit()
        {
            Model.Set(Field("ErrorVisible"), false);
        }

        [One(2f)]
        public void GoBack()
        {
            // Timed exit to whatever state ReturnState picks for the current round.
            Parent.Change(ReturnState());
        }

        [Bind]
        public void OnDeviceEvent(ECustomInputCode key, bool value)
        {
            Log.Debug($"Click {PlayerIndex}.{(int) key}.{value}");
            // A release of any key leaves early; presses are ignored.
            if(value == false)
                Parent.Change(ReturnState());
        }
    }
}
