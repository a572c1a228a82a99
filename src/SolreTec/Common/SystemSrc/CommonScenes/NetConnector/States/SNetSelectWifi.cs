/*
 * Lists nearby Wi-Fi networks, rescanning on the [Loop(5)] schedule. The list is published to
 * WifiList strongest first. Picking a network stores its SSID and moves to ConnectWifi, and Back
 * returns to ConnectChoose.
 */
using System.Linq;
using ZalmeNo;
using ZalmeNo.FSM;
using UniRx;

namespace SolreTec.Common.SystemSrc.CommonScenes.NetConnector.States
{
    [State("SelectWifi", false)]
    public class SNetSelectWifi : SNetBaseWindow
    {
        public override string WindowName => "NetSelectWifi";

        [Loop(5)]
        void ScanWifi()
        {
            WiFiApiClient.Instance.ScanWiFiNetworks()
                      .ObserveOnMainThread()
                      .Subscribe(res => Model.Set("WifiList", res.OrderByDescending(r => r.SignalStrength).ToList()),
                                 err =>
                                 {
                                     Log.Error(err);
                                     // A scan error shows its raw message; the next loop still
                                     // tries again.
                                     Model.Set("NetErrorMessage", err.Message);
                                 });
        }

        [Bind]
        void OnClickWifi(WiFiNetwork wifi)
        {
            Model.Set("WifiName", wifi.SSID);
            Parent.Change("ConnectWifi");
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
