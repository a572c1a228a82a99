/*
 * Cashes out a player's live bet at the round's current value. Entry needs PilotBet, and TakeBet
 * sends a take request with the bet's seat and id plus the round's current Value and Tick. If
 * sending throws, a CPath retries after 0.2 seconds, driven by the CheckTake loop. A reply with a
 * bet logs a win and, when the player's device is found, shows a bot and a drop before the move to
 * Take. A reply without a bet in a Win round, a missing device or a WrongState error sends the
 * player to Lose, and other errors go to ReturnState.
 */
using System;
using System.Linq;
using SolreTec.Common.Device;
using SolreTec.Common.GameComponents.Stats;
using SolreTec.Common.Internal.Client;
using ZalmeNo;
using ZalmeNo.FSM;
using ZalmeNo.Games.Common;
using ZalmeNo.Internal;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using ZalmeNo.Path;
using static ZalmeNo.Settings;
using RocketGame.FsmPlayer;
using SolreTec.RocketGame.InternalRocket;
using UniRx;
using UnityEngine;

namespace RocketGame.FsmPlayer
{
    [State("TakeWait")]
    public class STakeWait : AStatePlayerBaseRocket
    {
        /// <summary>
        /// Held so OnDisconnect can dispose the pending take request.
        /// </summary>
        private IDisposable _requestTake;

        /// <summary>
        /// Retry path built after a failed send; it stays null until then, and CheckTake advances
        /// it.
        /// </summary>
        private CPath _path;

        public STakeWait(int playerIndex) : base(playerIndex) { }

        [Enter]
        public void Enter()
        {
            // Without a bet there is nothing to take, so the player goes back to Play.
            if (PilotBet == null)
            {
                Log.Error($"Current BET IS NULL!");
                Parent.Change("Play");
                return;
            }

            TakeBet();
        }

        [Bind]
        public void OnDisconnect()
        {
            _requestTake?.Dispose();
        }

        [Loop(0.1f)]
        public void CheckTake()
        {
            // The retry path advances by the same 0.1 s as the loop period, so its 0.2 s wait ends
            // after about two ticks.
            _path?.Update(0.1f);
        }
        
        private void TakeBet()
        {
            try
            {
                TakeBetRequest();
            }
            catch (Exception error)
            {
                Log.Error(error);
                // Each failed send replaces the path with a new one that waits 0.2 s and calls
                // TakeBet again, repeating until a send does not throw.
                _path = CPath.Create()
                             .Wait(0.2f)
                             .Action(TakeBet);    
            }
            
        }

        private void TakeBetRequest()
        {
            // A disconnected client throws here, and TakeBet catches that and turns it into a
            // delayed retry.
            if (!GameClient.Instance.Connected)
                throw new Exception("TakeBet Error: [GamePilotClient is not connected]");
            
            Log.Info($"<color=blue>Start take bet</color> [{PlayerIndex.ToString()}]... {PilotBet}");
            // Value and Tick are read when the request is built, so the take asks for the round's
            // value at this moment.
            _requestTake = RocketGameClient.Instance.Request(new PPilotGameRequest
                                                             {
                                                                 Take = new PPilotTake
                                                                        {
                                                                            Place = PilotBet.Place,
                                                                            Id = PilotBet.Id,
                                                                            Value = State.Value,
                                                                            Tick = State.Tick,
                                                                        }
                                                             })
                .ObserveOnMainThread()
                .OnErrorRetry((Exception error) =>
                {
                    Log.Error($"Take Error, [P:{PlayerIndex}], {error}");
                    
                    // Status errors and disconnects skip retrying; other errors are logged and
                    // retried up to 10 times, 400 ms apart.
                    if (error is GameTcpException<PPilotStatus> || error is DisconnectException)
                        throw error;
                }, 10, TimeSpan.FromMilliseconds(400))
                .Subscribe(res =>
                {
                    // PilotBet takes the reply's bet even when it is null, and ShowPlayerBet gets
                    // the same value.
                    PilotBet = res.Pilot.Bet;
                    Settings.Invoke(Event("ShowPlayerBet"), res.Pilot.Bet);
                    
                    if (res.Pilot.Bet != null)
                    {
                        // Finds this seat's device in the global list; if the list is missing, an
                        // empty one is used, which gives null.
                        var playerDevice = Settings.GlobalModel.Get<System.Collections.Generic.List<APlayerDevice>>("PlayersDevices", new System.Collections.Generic.List<APlayerDevice>()).
                                           FirstOrDefault(p => p.PlayerIndex == PlayerIndex);

                        Log.Info($"<color=green>confirm take bet</color> [{PlayerIndex.ToString()}], bet kf [{res.Pilot.Bet?.Kf.ToString()}]");
                        Model.EventManager.Invoke("OnLogAction", PlayerIndex, BetStatus.Win,
                                                  State.Id, res.Pilot.Bet, 1.35f);
                        if (playerDevice != null)
                        {
                            RocketUtils.InsertBot(RocketUtils.CreateBot(res.Pilot.Bet, PlayerIndex));
                            Settings.Invoke("OnManDrop", res.Pilot.Bet.Win, "", playerDevice);
                        }
                        else
                        {
                            // With no device for this seat, the player goes to Lose instead of
                            // Take.
                            Parent.Change("Lose");
                            return;
                        }
                    }
                    else if (res.Pilot.State.GameState == PEventGameState.Win)
                    {
                        // A reply with no bet while the round is in Win goes to Lose; no bet in
                        // any other round falls through to Take.
                        Parent.Change("Lose");
                        return;
                    }

                    Parent.Change("Take");
                }, err =>
                {
                    Log.Error($"Take Error {err}");
                    // WrongState goes to Lose, and every other error, whether a status error or
                    // not, follows ReturnState.
                    if (err is GameTcpException<PPilotStatus> gameTcpException &&
                        gameTcpException.Status == PPilotStatus.WrongState)
                    {
                        Parent.Change("Lose");
                        return;
                    }
                    Parent.Change(ReturnState());
                });
        }

        protected override string ReturnState()
        {
            // Example: an error during Bet returns Ready, during Play returns Play so the first
            // button can try again, and during Win or any other round gives Lose.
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
