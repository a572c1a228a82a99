/*
 * Shows or hides a per-player disconnect banner with a localised message as the device's
 * connection changes. LastConnectTime keeps the moment the player was last seen connected, which
 * the player list uses to decide when to hide a disconnected slot.
 */
using System;
using SolreTec.Common.Device;
using SolreTec.Common.Internal.Tcp;
using ZalmeNo;
using static ZalmeNo.Cfg;
using ZalmeNo.Text;
using TMPro;
using UnityEngine;

namespace SolreTec.SingleGameCommon.Players
{
    [Serializable]
    public class PlayerDisconnectMessage
    {
        public DateTime LastConnectTime { get; protected set; } = DateTime.Now;
        [SerializeField]
        private GameObject _disconnectMessage;
        [SerializeField]
        private TMP_Text _tDisconnectMessage;
        private bool _disconnected;

        public bool DisconnectVisible => _disconnected;

        public void Init(int index)
        {
            _tDisconnectMessage.text = Text.Get("app.game.unplugged", index);
        }

        public void PlayerDeviceUpdate(APlayerDevice device)
        {
            SetDisconnect(!device.IsConnected);
        }


        /// <summary>
        /// The time is refreshed on each call made while the player is still connected, so after
        /// the switch it holds the last connected moment.
        /// </summary>
        public void SetDisconnect(bool active)
        {
            if (!_disconnected)
            {
                LastConnectTime = DateTime.Now;
            }
            _disconnected = active;
            _disconnectMessage.SetActive(active);
        }

    }
}
