/*
 * Runs the state where the user picks a connection method. Link goes straight to the ConnectLink
 * state. Wifi first scans for networks, and only on success publishes the list and switches to
 * SelectWifi. NetLoading is true while the scan runs and is cleared on both success and failure.
 * Button names other than Link and Wifi are ignored.
 */
using System;
using System.Linq;
using ZalmeNo;
using ZalmeNo.FSM;
using ZalmeNo.Model;
using ZalmeNo.Path;
using ZalmeNo.Tools;
using UniRx;

namespace SolreTec.Common.SystemSrc.CommonScenes.NetConnector.States
{
    [State("ConnectChoose", false)]
    public class SNetConnectChoose : SNetBaseWindow
    {
        public override string WindowName => "NetConnectChoose";
        
        [Bind]
        void OnBtn(string btn)
        {
            switch (btn)
            {
                case "Link":
                    Parent.Change("ConnectLink");
                    break;
                case "Wifi":
                    GetWiFiListAndNextState();
                    break;
            }
        }

        public void GetWiFiListAndNextState()
        {
            Model.Set("NetLoading", true);
            WiFiApiClient.Instance.ScanWiFiNetworks()
                      .ObserveOnMainThread()
                      .Subscribe(res =>
                                 {
                                     // Strongest signal first, so the best network is at the top
                                     // of the list shown by WifiList.
                                     Model.Set("WifiList", res.OrderByDescending(r => r.SignalStrength).ToList());
                                     Model.Set("NetLoading", false);
                                     Parent.Change("SelectWifi");
                                 },
                                 err =>
                                 {
                                     Log.Error(err);
                                     // On failure the state does not change; the raw exception
                                     // message is shown and the user can press Wifi again.
                                     Model.Set("NetErrorMessage", err.Message);
                                     Model.Set("NetLoading", false);
                                 });
        }
    }
}
