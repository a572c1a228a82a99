/*
 * Asks the rocket server for its configuration while the main machine is in Init, and decides when
 * the game may leave Init. RequestGameInfo sends a request with an empty PPilotInfo and checks the
 * reply before it reaches the main thread. On the main thread it applies the config to Model and
 * sets InfoApplied; on failure it clears InfoRequested and logs the error. CheckGameReady reads
 * the shared State entry that the main behaviour seeds in the model.
 */
using System;
using SolreTec.Common.SingleGames;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.FSM;
using ZalmeNo.Games.Common;
using ZalmeNo.Internal;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using Google.Protobuf;
using Google.Protobuf.Collections;
using RocketGame.FsmMain;
using SolreTec.RocketGame.InternalRocket;
using UniRx;
using UnityEngine;

namespace RocketGame.FsmMain
{
    [State("Init")]
    public class SInitRocket : SInit
    {
        public override void RequestGameInfo()
        {
            RocketGameClient.Instance
                            .Request(new PPilotGameRequest
                                     {
                                         Info = new PPilotInfo()
                                     })
                            .Select(res =>
                            {
                                // A reply without Info becomes an error here, so it reaches the
                                // error handler below instead of ApplyInfo.
                                if (res.Pilot.Info == null)
                                    throw new NullReferenceException("Info is NULL");
                                return res;
                            })
                            .ObserveOnMainThread()
                            .Subscribe(res =>
                            {
                                Log.Info($"Rocket config: {res.Pilot.Info}");
                                // This runs on the main thread because of ObserveOnMainThread
                                // above, and InfoApplied is set only after ApplyInfo returns.
                                RocketUtils.ApplyInfo(Model, res.Pilot.Info);
                                InfoApplied = true;
                            },
                                       error =>
                                       {
                                           // Every failure clears the requested mark, including
                                           // the missing-Info case thrown above.
                                           InfoRequested = false;
                                           Log.Error(error);
                                       });
        }

        public override bool CheckGameReady()
        {
            // The game is ready only once a state exists and the round is in Bet; a null entry,
            // Play or Win gives false.
            var state = Model.Get<PPilotState>("State");
            return state != null && state.GameState == PEventGameState.Bet;
        }
    }
}
