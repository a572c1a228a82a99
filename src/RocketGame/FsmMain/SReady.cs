/*
 * Runs the rocket game's "Ready" state. On entry it sets the ready and device flags, resets the
 * flight and loads game info into the model. It also checks the game state on entry and on every
 * state change. When the server is already in Play or Win, it moves straight to "Play".
 */
using System;
using SolreTec.Common.SingleGames;
using SolreTec.RocketGame.InternalRocket;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.FSM;
using ZalmeNo.Games.Common;
using ZalmeNo.Internal;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using ZalmeNo.Struct;
using UniRx;
using UnityEngine;
using UnityEngine.UI;

namespace RocketGame.FsmMain
{
    [State("Ready")]
    public class SReady : AMainState
    {
        [Enter]
        public void Enter()
        {
            Model.Set("ReadyState", true);
            Model.Set("DeviceAvailable", true);

            // Resets the flight through Settings.Invoke("OnResetFlying") so a new round starts
            // from the rest position.
            Settings.Invoke("OnResetFlying");
        }

        [Enter]
        public void RefreshBestList()
        {
            Log.Debug("Refresh info ...");
            RocketGameClient.Instance
                .Request(new PPilotGameRequest(){Info = new PPilotInfo()})
                .ObserveOnMainThread().Subscribe(res =>
                {
                    Log.Debug($"<color=yellow>Response</color> {res}");
                    
                    // Info is applied through RocketUtils only when present. A reply without info
                    // is only logged.
                    if (res.Pilot.Info != null)
                        RocketUtils.ApplyInfo(Model, res.Pilot.Info);
                    else
                        Log.Warn($"Info is NULL");
                }
            );
        }

        /// <summary>
        /// Because this also runs on Enter, a round that is already running moves the state machine
        /// on at once, without waiting for the next change event.
        /// </summary>
        [Enter]
        [Bind("OnStateChanged")]
        public void OnStateChanged()
        {
            var state = Model.Get<PPilotState>("State", null).GameState;

            if (state == PEventGameState.Play || state == PEventGameState.Win)
                Parent.Change("Play");
        }
    }
}
