/*
 * Runs the rocket game's "Play" state. On entry it starts the flight sound and the flight. It also
 * requests fresh game info, stores the bet list and passes each player's bet to that player's
 * state machine. While in this state, a game-state change to Bet or Win moves the parent machine
 * to "Lose".
 */
using SolreTec.Common.SingleGames;
using SolreTec.RocketGame.InternalRocket;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.FSM;
using ZalmeNo.Internal;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using ZalmeNo.Tools.Ext;
using ZalmeNo.Utils;
using System.Linq;
using UniRx;
using UnityEngine;
using UnityEngine.UI;

namespace RocketGame.FsmMain
{
    [State("Play")]
    public class SPlay : AMainState
    {
        [Enter]
        public void SendEvent()
        {

            // Both calls go through Settings.Invoke, so any listeners subscribed to
            // "OnSoundManagerPlay" and "OnStartFlying" react when Play begins.
            Settings.Invoke("OnSoundManagerPlay", "start");
            Settings.Invoke("OnStartFlying");

        }

        [Enter]
        public void RefreshBet()
        {
            RocketGameClient.Instance
                .Request(new PPilotGameRequest{ Info = new PPilotInfo() })
                .ObserveOnMainThread().Subscribe(res =>
            {
                
                if(res.Pilot.Info != null)
                {
                    // The server's bet values are cast to int before they are stored as
                    // "BetArray".
                    Model.Set("BetArray", res.Pilot.Info.Bets.Select(i => (int)i).ToArray());
                }
                
                res.Pilot.Bets.ForEach(bet =>
                {
                    // Each bet is sent to the state machine whose index is its Place. For example,
                    // a bet on place 2 goes to GetFSM(2) as "OnPlayerBetRefresh".
                    GetFSM((int)bet.Place).Invoke("OnPlayerBetRefresh", bet);
                });
            });
        }

        [One(0.1f)]
        [Bind("OnStateChanged")]
        public void OnStateChanged()
        {
            var state = Model.Get<PPilotState>("State", null).GameState;

            // Both Bet and Win end this state through "Lose". Any other game state keeps Play
            // running.
            if (state == PEventGameState.Bet || state == PEventGameState.Win)
                Parent.Change("Lose");
        }
    }
}
