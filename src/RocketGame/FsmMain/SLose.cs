/*
 * Main-machine Lose state: on entry it stops the sound and the flight, and on each OnStateChanged
 * it waits for the server round to return to Bet before it resets the flight and leaves.
 */
using SolreTec;
using SolreTec.Common.SingleGames;
using ZalmeNo;
using ZalmeNo.FSM;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using static ZalmeNo.Settings;
using RocketGame.FsmMain;

namespace RocketGame.FsmMain
{
    [State("Lose")]
    public class SLose : AMainState
    {
        [Enter]
        public void SendEvent()
        {
            Settings.Invoke("OnSoundManagerPlay", "stop");
            Settings.Invoke("OnStopFlying");
        }

        [One(0.1f)]
        [Bind("OnStateChanged")]
        public void OnStateChanged()
        {
            var state = Model.Get<PPilotState>("State");
            // Play or Win rounds keep the machine here; when the reload state name is not null it
            // is used instead of Ready.
            if(state.GameState == PEventGameState.Bet)
            {
                Settings.Invoke("OnResetFlying");
                Parent.Change(CommonUtils.GetReloadStateName() ?? "Ready");
            }
            
        }

    }
}
