/*
 * Fetches a plain-text system message from the update host on start and then on a refresh
 * schedule, and stores the latest text in GlobalModel under UpdaterMessage. The REST client is
 * built once in StartThis, using the test or release message URL and the same authorization
 * headers as the client updater. CheckMessage therefore depends on StartThis having run first.
 */
using System;
using System.Collections.Generic;
using SolreTec.Common.Internal.Client;
using ZalmeNo;
using ZalmeNo.Base;
using static ZalmeNo.Cfg;
using ZalmeNo.Internal;
using static ZalmeNo.Settings;
using UniRx;

namespace SolreTec.Common.SystemSrc.Updater
{
    //Get message for system
    public class ClientUpdaterMessage : MonoBehaviourExtBind
    {
        private RestApiService _restApiService;
        private string Host => GameClient.Instance.URLType != UrlType.Stage ? GameCfg.UpdateUrl : GameCfg.UpdateUrlStage;

        [OnStart]
        private void StartThis()
        {
            _restApiService = new RestApiService(GetUrl(), GetHeaders());
            CheckMessage();
        }

        private Dictionary<string, string> GetHeaders()
        {
            Dictionary<string, string> headers = new Dictionary<string, string>();
            headers.Add("Authorization", "Basic " + "<UPDATE_SERVICE_CREDENTIALS>");
            headers.Add("Key", GameClient.Instance.Token.ToBase64());
            return headers;
        }

        private string GetUrl()
        {
            if (Cfg.TestMode)
            {
                return Host + "/update/message/test.txt";
            }
            else
            {
                return Host + "/update/message/release.txt";
            }
        }


        [OnRefresh(5, 4)]
        private void CheckMessage()
        {
            _restApiService.Get("")
                .ObserveOnMainThread()
                .Subscribe(res =>
                {
                    // Logs only non-empty text that differs from the stored text; the store below
                    // runs on every reply, so an empty reply clears the message.
                    if (!string.IsNullOrEmpty(res) && GlobalModel.GetString("UpdaterMessage") != res)
                    {
                        Log.Info("Message: " + res);
                    }

                    GlobalModel.Set("UpdaterMessage", res);
                }, err =>
                {
                    // An error containing 404 means no message is published, so it is not logged.
                    if (!err.Message.Contains("404")) Log.Error(err);
                });
        }
    }
}
