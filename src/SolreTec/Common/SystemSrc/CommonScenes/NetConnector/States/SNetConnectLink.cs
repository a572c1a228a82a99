/*
 * While the wired-link state is active, it repeatedly asks the Wi-Fi service for connection status
 * and moves to LauncherPin on an ok answer; Back returns to ConnectChoose.
 */
using System;
using ZalmeNo;
using ZalmeNo.FSM;
using ZalmeNo.Model;
using ZalmeNo.Text;
using ZalmeNo.Tools;
using UniRx;
using UnityEngine;

namespace SolreTec.Common.SystemSrc.CommonScenes.NetConnector.States
{
    [State("ConnectLink", false)]
    public class SNetConnectLink : SNetBaseWindow
    {
        public override string WindowName => "NetConnectLink";
        
        [Loop(1)]
        void CheckConnect()
        {
            WiFiApiClient.Instance.CheckConnection()
                      .ObserveOnMainThread()
                      .Subscribe(res =>
                                 {
                                     // Case-insensitive match on the status text.
                                     if (res.status.ToLower() == "ok")
                                         SceneLogger.ChangeScene("LauncherPin");
                                 },
                                 err =>
                                 {
                                     Log.Error(err);
                                     // Stays in this state after an error, showing the
                                     // link-specific message until a later check succeeds.
                                     Model.Set("NetErrorMessage", Text.Get("app.net.error.connect_link"));
                                 });
        }

        [Bind]
        void OnBtn(string btn)
        {
            if (btn == "Back")
            {
                Parent.Change("ConnectChoose");
            }
        }

    }
}
