/*
 * Keeps trying to re-establish the server session after a disconnect and then leaves for the right
 * scene. Start kicks off a reconnect and arms a 5000 SystemMessageTimer that calls Request.
 * RefreshThis feeds the timer 100 every 0.1 s, and SetDisconnectMessage refreshes the shown text
 * every second. Request asks the server to reconnect. On success it goes to LauncherPin when the
 * device has a pin, or otherwise back to the stored return scene. Every failure goes through
 * RetryRequest, which waits 1 s, reconnects and arms a fresh timer, so attempts repeat until one
 * succeeds.
 */
using System;
using SolreTec.Common.Internal.Client;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.Internal;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Path;
using static ZalmeNo.Settings;
using ZalmeNo.Text;
using ZalmeNo.Tools;
using UniRx;
using UnityEngine;
using Time = UnityEngine.Time;

namespace SolreTec.Common.SystemSrc.CommonScenes
{
    public class DisconnectMain : MonoBehaviourLight
    {
        /// <summary>
        /// Null while a request is in flight, so RefreshThis ticks nothing and Request cannot fire
        /// twice for one attempt.
        /// </summary>
        SystemMessageTimer _timer;
        /// <summary>
        /// Counts consecutive DuplicateConnection errors; reset by any success and by any other
        /// ConnectionException result.
        /// </summary>
        int _duplicateCount;
        /// <summary>
        /// Ping schedule driven from Update with Time.deltaTime, since it is separate from the base
        /// Path used for retries.
        /// </summary>
        CPath _pathUpdatePing;

        void Start()
        {
            GameClient.Instance.Reconnect();
            _duplicateCount = 0;
            GlobalModel.EventManager.Invoke("OnStatsEvent", 0, StatsEventType.disconnect);
            _timer = new SystemMessageTimer("app.common.disconnect", 5000, Request);
            OnRefresh(RefreshThis, 0.1f);
            OnRefresh(SetDisconnectMessage, 1f);
            // First ping after a wait of 20; UpdatePings then re-arms itself with 40 on each run.
            _pathUpdatePing = CPath.Create().Wait(20).Action(UpdatePings);
            SetDisconnectMessage();
            
            // Set true again only on a reconnect that needs no pin.
            Model.Set("DeviceAvailable", false);
        }

        protected override void Update()
        {
            base.Update();
            if (_pathUpdatePing != null)
                _pathUpdatePing.Update(Time.deltaTime);
        }

        void OnDestroy()
        {
            // Clears the global text so it does not stay set after this scene goes away.
            GlobalModel.Set("DisconnectMessage", "");
        }

        void RefreshThis()
        {
            _timer?.RefreshTimer(100);
        }

        void Request()
        {
            // Dropping the timer stops the countdown; RetryRequest is the only place that creates
            // the next one.
            _timer = null;
            GlobalModel.Set("SystemMessage", Text.Get("app.common.connecting"));

            if (!GameClient.Instance.Connected)
            {
                RetryRequest();
                return;
            }

            GameClient.Instance.RequestReconnect()
                      .Subscribe(res =>
                                 {
                                     // Any server response breaks the duplicate streak, even when
                                     // the client then turns out to be disconnected.
                                     _duplicateCount = 0;
                                     if (!GameClient.Instance.Connected)
                                     {
                                         RetryRequest();
                                         return;
                                     }
                                     
                                     GlobalModel.EventManager.Invoke("OnStatsEvent", 0, StatsEventType.reconnect);
                                     if (res.Device?.Pin != null && !string.IsNullOrEmpty(res.Device.Pin.Pin))
                                         SceneLogger.ChangeScene("LauncherPin");
                                     else
                                     {
                                         Model.Set("DeviceAvailable", true);
                                         SceneLogger.ChangeScene(CommonUtils.GetReturnSceneAndClear(CommonUtils.SceneSelectGameLoad));
                                     }
                                 },
                                 err =>
                                 {
                                     if (err is TcpException te && te.ErrorType == ETcpExceptionType.ResponseIsNull)
                                     {
                                         Log.Error("Response is NULL");
                                         SceneLogger.ChangeScene("LauncherPin");
                                     }

                                     // Example: two DuplicateConnection errors in a row make the
                                     // count 2, and the next once-a-second refresh shows the
                                     // duplicate error text. Errors that are not
                                     // ConnectionException leave the count unchanged.
                                     if (err is ConnectionException ce)
                                         _duplicateCount = ce.ResultConnection == PResult.DuplicateConnection ? _duplicateCount + 1 : 0;
                                     RetryRequest();
                                 });
        }

        void SetDisconnectMessage()
        {
            // Below 2 duplicates the updater message is shown instead.
            GlobalModel.Set("DisconnectMessage", _duplicateCount >= 2 ? Text.Get("app.error.duplicate") : GlobalModel.GetString("UpdaterMessage"));
        }

        void RetryRequest()
        {
            // The one-second wait runs on the base Path; the reconnect happens before the new
            // timer so it has the countdown to complete.
            Path = CPath.Create().Wait(1f).Action(() =>
                                                  {
                                                      GameClient.Instance.Reconnect();
                                                      _timer = new SystemMessageTimer("app.common.disconnect_retry", 5000, Request);
                                                  });
        }

        void UpdatePings()
        {
            if (_pathUpdatePing == null)
                return;
            
            GameClient.Instance.UpdatePings(false, true);
            // Re-arms on the same path, so pings keep going every 40 for the life of the scene.
            _pathUpdatePing.Wait(40).Action(UpdatePings);
        }
    }
}
