/*
 * On entry, asks WiFiApiClient whether the device is connected while the loading flag is shown. An
 * "ok" status leaves for the LauncherPin scene. Any other status, or an error, moves to
 * ConnectChoose so a connection can be picked.
 */
using ZalmeNo;
using ZalmeNo.FSM;
using ZalmeNo.Tools;
using UniRx;

namespace SolreTec.Common.SystemSrc.CommonScenes.NetConnector.States
{
    // Start state: with the network already up go on to the PIN scene, otherwise let the user choose a connection.
    [State("Init", false)]
    public class SNetInit : FSMState
    {
        [Enter]
        void CheckConnect()
        {
            Model.Set("NetLoading", true);
            WiFiApiClient.Instance.CheckConnection()
                      .ObserveOnMainThread()
                      .Subscribe(res =>
                                 {
                                     Model.Set("NetLoading", false);
                                     // The status is lowercased first, so "OK" and "Ok" also count
                                     // as connected.
                                     if (res.status.ToLower() == "ok")
                                         SceneLogger.ChangeScene("LauncherPin");
                                     else
                                         Parent.Change("ConnectChoose");
                                 },
                                 err =>
                                 {
                                     Log.Error(err);
                                     Model.Set("NetLoading", false);
                                     // A failed check falls back to ConnectChoose, the same as a
                                     // negative status.
                                     Parent.Change("ConnectChoose");
                                 });
        }
    }
}
