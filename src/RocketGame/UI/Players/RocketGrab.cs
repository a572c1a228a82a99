/*
 * Shows the amount a player would collect now: the player's bet scaled by the displayed multiplier
 * that MainKf publishes as "MainKfView". It refreshes on enable, on each change of that value, on
 * state changes and on device changes. It writes text only while the player is in Play and a bet
 * is present.
 */
using System;
using RocketGame.Game;
using RocketGame.PilotCommon.UI;
using SolreTec;
using SolreTec.Common.Device;
using ZalmeNo;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Tools;
using TMPro;
using UnityEngine;

namespace RocketGame.UI.Players
{
    public class RocketGrab : ZalmeNo.Base.MonoBehaviourLight, IPlayerStateSubscriber, IPlayerDeviceSubscriber
    {
        [SerializeField] private TextAutoSizer _textAutoSizer;
        
        private int _index;
        private EPilotPlayerStateType _stateCurrent;

        private PPilotBet PilotBet =>
            Model.Get<PPilotBet>(_index.Field("PilotBet"), null);

        private void OnEnable()
        {
            Model.EventManager.AddAction(Constants.OnChanged("MainKfView"), RefreshThis);
            RefreshThis();
        }

        private void OnDisable()
        {
            Model.EventManager.RemoveAction(Constants.OnChanged("MainKfView"), RefreshThis);
        }

        private void RefreshThis()
        {
            if (_stateCurrent != EPilotPlayerStateType.Play || PilotBet == null) return;
            // The multiplier is floored at 100, and the product is divided by 100 after
            // multiplying, so bet 500 at 250 gives 1250.
            var value = Math.Max(100, Model.GetLong("MainKfView", 100));
            var text = SolreTec.GameUtils.FormatValue((long)PilotBet.Bet * value / 100);
            _textAutoSizer.SetText("app.game.grab".TextLocalization(SolreTec.GameUtils.FormatMonospace(text, (int) (_textAutoSizer.PreferredSize * 0.66f))));
        }

        public void SetState(EPilotPlayerStateType state)
        {
            _stateCurrent = state;
            RefreshThis();
        }

        public void PlayerDeviceUpdate(APlayerDevice device)
        {
            // A missing device gives index -1.
            _index = device?.PlayerIndex ?? -1;
            RefreshThis();
        }
    }
}
