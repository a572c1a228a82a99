/*
 * Withdraws a player's placed bet on the server and routes the player state machine by the
 * outcome. Entry sends an UnBet with the seat and id of PilotBet, which must already be set, using
 * the same retry rule as placing a bet. On success the bot and the stored bet are removed and the
 * player returns to Ready. Status errors choose Error, Play or ReturnState, and ReturnState maps
 * the current round to Ready, Play or Lose.
 */
using System;
using SolreTec.Common.GameComponents.Stats;
using ZalmeNo;
using ZalmeNo.FSM;
using ZalmeNo.Games.Common;
using ZalmeNo.Internal;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using static ZalmeNo.Settings;
using RocketGame.FsmPlayer;
using SolreTec.RocketGame.InternalRocket;
using UniRx;
using UnityEngine;

namespace RocketGame.FsmPlayer
{
    [State("BetCancel")]
    public class SCancelBet : AStatePlayerBaseRocket
    {
        /// <summary>
        /// Held so OnDisconnect can dispose the pending cancel request.
        /// </summary>
        private IDisposable _request;

        public SCancelBet(int playerIndex) : base(playerIndex) { }

        [Enter]
        public void Enter()
        {
            CancelBet();
        }

        [Bind]
        public void OnDisconnect()
        {
            _request?.Dispose();
        }

        private void CancelBet()
        {
            Log.Info($"<color=red>Start cancel bet</color> [{PlayerIndex.ToString()}] {PilotBet}]");
            // PilotBet is read here and again in the success handler, so it must stay non-null
            // until the reply arrives.
            _request = RocketGameClient.Instance.Request(new PPilotGameRequest
                                                         {
                                                             UnBet = new PPilotUnBet
                                                                     {
                                                                         Place = PilotBet.Place,
                                                                         Id = PilotBet.Id
                                                                     }
                                                         })
                .ObserveOnMainThread()
                .OnErrorRetry((Exception error) =>
                {
                    // Status errors and disconnects skip retrying; other errors are retried up to
                    // 8 times, 500 ms apart.
                    if (error is GameTcpException<PPilotStatus> || error is DisconnectException)
                        throw error;
                }, 8, TimeSpan.FromMilliseconds(500))
                .Subscribe(res =>
                {
                    // The bot is removed by id before PilotBet is cleared, because the id is read
                    // from the bet.
                    RocketUtils.RemoveBot(PilotBet.Id);
                    PilotBet = null;
                    Settings.Invoke(Event("HidePlayerBet"));
                    Parent.Change("Ready");
                }, err =>
                {
                    Log.Error($"Cancel Bet Error {err}");
                    if (err is GameTcpException<PPilotStatus> gameTcpException)
                        switch (gameTcpException.Status)
                        {
                            case PPilotStatus.InsufficientBalance:
                                Model.Set(Field("Error"), global::ZalmeNo.Text.Text.Get("app.error.balance"));
                                Parent.Change("Error");
                                break;
                            case PPilotStatus.WrongState:
                            // A wrong round state or a bet the server does not have sends the
                            // player to Play with PilotBet still set.
                            case PPilotStatus.BetNotExist:
                                Parent.Change("Play");
                                break;
                            default:
                                Parent.Change(ReturnState());
                                break;
                        }
                    else Parent.Change(ReturnState());
                });
        }

        protected override string ReturnState()
        {
            // Example: a failure while the round is in Bet returns Ready, in Play returns Play,
            // and in Win or any other state gives Lose.
            switch (State.GameState)
            {
                case PEventGameState.Bet:
                    return "Ready";
                case PEventGameState.Play:
                    return "Play";
                default:
                    return "Lose";
            }
        }
    }
}
