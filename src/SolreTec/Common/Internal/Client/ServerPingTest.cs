/*
 * Starts a server ping check for the URL type chosen in the inspector, without preferring the
 * saved best address; the callback ignores the chosen address.
 */
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.Internal;
using ZalmeNo.Utils;
using UnityEngine;
using Ping = UnityEngine.Ping;

namespace SolreTec.Common.Internal.Client
{
    public class ServerPingTest : MonoBehaviourLight
    {
        [SerializeField]
        private UrlType _urlType;
        public void PingStart()
        {
            var pinger = new ServerPinger();
            pinger.Start(_urlType, GetBestAddressCallback, false);
        }

        private void GetBestAddressCallback(ServerAddressData obj)
        {
        }
    }
}
