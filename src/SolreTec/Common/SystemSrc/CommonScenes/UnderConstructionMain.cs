/*
 * While the client is disconnected, triggers a reconnect and checks again every second; the
 * polling stops once a check finds the client connected.
 */
using ZalmeNo.Base;
using ZalmeNo.Path;
using ZalmeNo.Tools;
using UnityEngine;
using SolreTec.Common.Internal.Client;

namespace SolreTec.Common.SystemSrc.CommonScenes
{
    public class UnderConstructionMain : MonoBehaviourLight
    {
        void Start()
        {
            Request();
        }
        
        void Request()
        {
            if (!GameClient.Instance.Connected)
            {
                RetryRequest();
                return;
            }
        }

        void RetryRequest()
        {
            // The reconnect is triggered before the one-second wait, so each check sees the result
            // of the previous attempt.
            GameClient.Instance.Reconnect();
            Path = CPath.Create().Wait(1f).Action(Request);
        }
    }
}
