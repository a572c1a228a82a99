/*
 * Keeps one on-screen slot per player device, cloned from a hidden prototype and refreshed both on
 * a timer and on the OnPlayersDevicesChanged event. Each refresh binds devices to slots by
 * position and publishes the slot count. It then hides slots whose players have been disconnected
 * long enough with no balance, and lays out borders for the slots left visible. When no slot is
 * visible, the all-devices-disconnected object is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolreTec.Common.Device;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Tcp;
using ZalmeNo.Base;
using static ZalmeNo.Cfg;
using ZalmeNo.Internal.Proto.QuadaNia;
using static ZalmeNo.Settings;
using UnityEngine;

using Log = ZalmeNo.Log;


namespace SolreTec.SingleGameCommon.Players
{
    public class PlayerList : MonoBehaviourLight
    {
        [SerializeField]
        private GameObject _disconnectedAllDevices;

        [SerializeField]
        private PlayerMain _proto;

        /// <summary>
        /// Seconds a disconnected player with zero balance stays visible before the slot is hidden.
        /// </summary>
        [SerializeField]
        private float _hideTimeSec = 10;

        /// <summary>
        /// Slot pool; it only grows, so slot i always serves the i-th device of the current list.
        /// </summary>
        readonly List<PlayerMain> _players = new List<PlayerMain>();

        protected void Awake()
        {
            // The prototype is kept inactive and used only as a template.
            _proto.gameObject.SetActive(false);
            OnRefresh(OnPlayersDevicesChanged, 0.5f, 0.2f);
        }

        protected void Start()
        {
            GlobalModel.EventManager.AddAction("OnPlayersDevicesChanged", OnPlayersDevicesChanged);
        }

        protected void OnDestroy()
        {
            // Pairs with the subscription made in Start.
            GlobalModel.EventManager.RemoveAction("OnPlayersDevicesChanged", OnPlayersDevicesChanged);
        }

        public void OnPlayersDevicesChanged()
        {
            //получаем девайсы игроков
            List<APlayerDevice> players =
                GlobalModel.Get("PlayersDevices", new List<APlayerDevice>())
                    .Take(Model.Get("MaxPlayerCount", 8)).ToList();

            //Корректируем логику прокрутки
            //  Создание необходимого кол-ва игроков
            while (_players.Count < players.Count)
            {
                PlayerMain player = Instantiate(_proto, transform, false);
                player.gameObject.SetActive(true);
                _players.Add(player);
            }

            //  Обновление кол-ва игроков
            if (GlobalModel.GetInt("PlayersCount", -1) != _players.Count)
            {
                Model.Set("PlayersCount", _players.Count);
                GlobalModel.Set("PlayersCount", _players.Count);
            }

            //  Обновление и отслеживание девайсов игроков
            for (int i = 0; i < players.Count; i++)
            {
                _players[i].UpdateDeviceData(players[i].PlayerIndex, players[i]);
            }

            //  Скрытие необходимого колл-ва игроков
            int firstActive = -1;
            // A slot stays shown if its player is connected or has a positive balance. Otherwise
            // it is hidden once _hideTimeSec has passed since LastConnectTime, e.g. 10 s after
            // disconnecting, and until then it keeps its current visibility.
            for (int i = 0; i < players.Count; i++)
            {
                long balance = Model.GetLong($"P{_players[i].Index}BalanceReal");
                if (!_players[i].DisconnectMessage.DisconnectVisible || balance > 0)
                {
                    _players[i].gameObject.SetActive(true);
                    if (firstActive < 0)
                    {
                        firstActive = i;
                    }
                }
                else
                {
                    if ((DateTime.Now - _players[i].DisconnectMessage.LastConnectTime).TotalSeconds >= _hideTimeSec)
                    {
                        _players[i].gameObject.SetActive(false);
                    }

                    if (_players[i].gameObject.activeSelf && firstActive < 0)
                    {
                        firstActive = i;
                    }
                }
            }

            //Корректируем дополнительные элементы в соответсии с колл-вом игроков
            var visiblePlayers = _players.Where(p => p.gameObject.activeSelf).ToList();

            // Border settings get the visible count and each slot's position among the visible
            // ones.
            for (var i = 0; i < visiblePlayers.Count; i++)
            {
                visiblePlayers[i].SetBorderSettings(visiblePlayers.Count, i);
            }

            _disconnectedAllDevices.SetActive(visiblePlayers.Count == 0);
        }
    }
}
