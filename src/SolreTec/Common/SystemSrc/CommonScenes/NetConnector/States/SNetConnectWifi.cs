/*
 * A state of the network-connect FSM. It sends the chosen WifiName and the password to
 * WiFiApiClient and shows the loading flag while the call runs. On success it moves to
 * CheckWifiConnect; on error it logs, shows a localized message and stays, so the user can retry.
 * Back returns to the network list.
 */
using ZalmeNo;
using ZalmeNo.FSM;
using ZalmeNo.Text;
using UniRx;

namespace SolreTec.Common.SystemSrc.CommonScenes.NetConnector.States
{
    // The password comes from the "WifiPassword" input field; Return (EnterKey) or the Connect button sends it.
    [State("ConnectWifi", false)]
    public class SNetConnectWifi : SNetBaseWindow
    {
        public override string WindowName => "NetConnectWifi";

        [Bind]
        void OnBtn(string btn)
        {
            switch (btn)
            {
                case "Back":
                    Parent.Change("SelectWifi");
                    break;
                case "Connect":
                case "EnterKey":
                    Connect();
                    break;
            }
        }

        private void Connect()
        {
            // The loading flag is cleared in both callbacks, so it never stays on after the call
            // ends.
            Model.Set("NetLoading", true);
            // A missing name or password is sent as an empty string.
            WiFiApiClient.Instance.ConnectToWiFi(new WiFiConnectRequest(Model.GetString("WifiName", ""), Model.GetString("WifiPassword", "")))
                      .ObserveOnMainThread()
                      .Subscribe(res =>
                                 {
                                     Model.Set("NetLoading", false);
                                     Parent.Change("CheckWifiConnect");
                                 },
                                 err =>
                                 {
                                     Log.Error(err);
                                     Model.Set("NetLoading", false);
                                     // The state does not change, so the user can correct the
                                     // password and send again.
                                     Model.Set("NetErrorMessage", Text.Get("app.net.error.connect_wifi"));
                                 });
        }
    }
}
