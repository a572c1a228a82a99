/*
 * Places one player's bet with the server and routes the player state machine by the result. On
 * entry it records whether the game client is connected; if not, no request is sent and the
 * delayed check returns the player to Ready. Otherwise a fresh transaction id is made, and
 * PlaceBet sends it with the player's seat and bet amount, retrying transient errors. A reply with
 * a bet is stored in PilotBet and added as a bot before the move to Bet; server status errors
 * choose Error, Wait or ReturnState.
 */
using System;
using SolreTec.Common.Internal.Client;
using ZalmeNo;
using ZalmeNo.FSM;
using ZalmeNo.Games.Common;
using ZalmeNo.Internal;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using static ZalmeNo.Settings;
using Google.Protobuf;
using RocketGame.FsmPlayer;
using SolreTec.RocketGame.InternalRocket;
using UniRx;
using UnityEngine;

namespace RocketGame.FsmPlayer
{
    [State("BetWait")]
    public class SBetWait : AStatePlayerBaseRocket
    {
        /// <summary>
        /// Set from a new Guid on each connected entry; the request built in PlaceBet carries this
        /// value.
        /// </summary>
        private ByteString _trx;
        /// <summary>
        /// Kept so OnDisconnect can dispose the pending request subscription.
        /// </summary>
        private IDisposable _request;
        private bool _isNotConnected;

        public SBetWait(int playerIndex) : base(playerIndex) { }

        [Enter]
        public void CreateTrx()
        {
            // This is checked before the transaction is built, so when disconnected _trx keeps its
            // previous value and CheckNotConnected handles the exit.
            _isNotConnected = !GameClient.Instance.Connected;
            if (_isNotConnected)
                return;
            _trx = ByteString.CopyFrom(Guid.NewGuid().ToByteArray());
            PlaceBet();
        }

        [One(0.1f)]
        private void CheckNotConnected()
        {
            // This leaves only when entry found no connection; a connected entry is left by the
            // request callbacks instead.
            if (_isNotConnected)
                Parent.Change("Ready");
        }

        [Bind]
        public void OnDisconnect()
        {
            _request?.Dispose();
        }

        public void PlaceBet()
        {
            _request = RocketGameClient.Instance.Request(
                    new PPilotGameRequest
                    {
                        Trx = _trx,
                        Bet = new PPilotBet
                              {
                                  Place = (uint) PlayerIndex,
                                  Bet = (uint) Bet
                              }
                    })
                .ObserveOnMainThread()
                .OnErrorRetry((Exception error) =>
                {
                    // Status errors and disconnects are rethrown, which skips retrying and sends
                    // them straight to the error handler; other errors are retried up to 8 times,
                    // 500 ms apart.
                    if (error is GameTcpException<PPilotStatus> || error is DisconnectException)
                        throw error;
                }, 8, TimeSpan.FromMilliseconds(500))
                .Subscribe(res =>
                {
                    // A reply with no bet counts as not placed, so the player waits out the round.
                    if (res.Pilot.Bet == null)
                    {
                        Parent.Change("Wait");
                        return;
                    }

                    Log.Debug($"Place Bet {res.Pilot.Bet}");
                    PilotBet = res.Pilot.Bet;
                    Log.Debug($"<color=green>Place bet</color> [{PlayerIndex.ToString()}] {PilotBet}]");

                    // The placed bet is shown as a bot for this seat before the move to Bet.
                    RocketUtils.InsertBot(RocketUtils.CreateBot(res.Pilot.Bet, PlayerIndex));
                    Parent.Change("Bet");
                }, err =>
                {
                    Log.Error($"Place Bet Error {err}");
                    if (err is GameTcpException<PPilotStatus> gameTcpException)
                        switch (gameTcpException.Status)
                        {
                            case PPilotStatus.InsufficientBalance:
                                Model.Set(Field("Error"), global::ZalmeNo.Text.Text.Get("app.error.balance"));
                                Parent.Change("Error");
                                break;
                            case PPilotStatus.WrongState:
                            // A wrong round state or an already existing bet both send the player
                            // to Wait.
                            case PPilotStatus.BetExist:
                                Parent.Change("Wait");
                                break;
                            default:
                                Parent.Change(ReturnState());
                                break;
                        }
                    else
                    {
                        // Non-status errors also raise HelpHardSetActive before returning to the
                        // state chosen by ReturnState.
                        Model.EventManager.Invoke(Event("HelpHardSetActive"), true);
                        Parent.Change(ReturnState());
                    }
                });
        }

        /// <summary>
        /// If the round moves to Lose or Play before the reply arrives, the player goes to Wait.
        /// </summary>
        protected override void SetLoseState()
        {
            GoToWait();
        }

        protected override void SetPlayState()
        {
            GoToWait();
        }

        private void GoToWait()
        {
            Parent.Change("Wait");
        }
    }
}
