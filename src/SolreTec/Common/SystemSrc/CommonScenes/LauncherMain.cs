/*
 * Runs the launcher screen, which polls the server for a device pin. Awake shows a loading message
 * and calls OnGetPinData after 0.1 s. When the server returns a pin, the screen displays it and
 * asks again every 3 s. When no pin comes back, it moves on to game selection. Failures show a
 * connection-lost message and retry. CheckTimeout runs every second and declares the connection
 * lost once _connectionSuccessLast is more than 30 s old. A separate ping path, advanced in
 * Update, pings only when the last successful pin reply is over 10 s old.
 */
using System;
using SolreTec.Common.Internal.Client;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.Internal;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Path;
using ZalmeNo.Text;
using ZalmeNo.Tools;
using TMPro;
using UniRx;
using UnityEngine;
using Time = UnityEngine.Time;

namespace SolreTec.Common.SystemSrc.CommonScenes
{
    public class LauncherMain : MonoBehaviourLight
    {
        [SerializeField]
        TMP_Text _tError;
        [SerializeField]
        GameObject _systemMessage;
        [SerializeField]
        GameObject _pinBorder;

        /// <summary>
        /// Refreshed by successful replies and by errors other than timeouts or WWWErrorException;
        /// CheckTimeout measures against it.
        /// </summary>
        DateTime _connectionSuccessLast;
        CPath _pathUpdatePing;

        void Awake()
        {
            ShowPin(false);
            SetMessage(Text.Get("app.common.loading"), false);
            _connectionSuccessLast = DateTime.Now;
            // First ping check after 15; UpdatePings then re-arms with 20.
            _pathUpdatePing = CPath.Create().Wait(15).Action(UpdatePings);

            OnDelay(OnGetPinData, 0.1f);
            OnRefresh(CheckTimeout, 1f);
        }

        void Start()
        {
            ShowPin(false);
        }

        protected override void Update()
        {
            base.Update();
            if (_pathUpdatePing != null)
                _pathUpdatePing.Update(Time.deltaTime);
        }

        void OnGetPinData()
        {
            if (!GameClient.Instance.Connected)
            {
                // A short 1 s wait while not connected, instead of the 3 s default used after a
                // reply.
                RetryRequest(1f);
                return;
            }

            GameClient.Instance.RequestPin()
                      .ObserveOnMainThread()
                      .Subscribe(res =>
                                 {
                                     // Only a successful reply updates this stamp, which
                                     // UpdatePings reads; the call below also refreshes the
                                     // timeout stamp.
                                     _lastTimeSuccessConnection = DateTime.Now;
                                     SetSuccessConnectionTime();
                                     try
                                     {
                                         if (res.Device?.Pin != null && !string.IsNullOrEmpty(res.Device.Pin.Pin))
                                         {
                                             ShowPin(true);
                                             Model.Set("PinCode", res.Device.Pin.Pin);
                                             // Keeps polling while the pin is displayed, so the
                                             // screen advances once the server stops returning a
                                             // pin.
                                             RetryRequest();
                                         }
                                         else
                                         {
                                             ShowPin(false);
                                             SetMessage(Text.Get("app.common.loading"), false);
                                             SceneLogger.ChangeScene(CommonUtils.SceneSelectGameLoad);
                                         }
                                     }
                                     catch (Exception err)
                                     {
                                         // An exception thrown while handling the reply is logged
                                         // and treated like a failed poll.
                                         Log.Error(err);
                                         RetryRequest();
                                     }
                                 },
                                 err =>
                                 {
                                     Log.Error($"{err} {err.GetType().ToString()}");
                                     // Timeouts and unreachable hosts do not refresh the success
                                     // time, so they add up toward the 30 s limit. Example:
                                     // success at 0 s and timeouts every 3 s show connection lost
                                     // after 30 s. Other errors reset the clock and hide the pin.
                                     if (err is TimeoutException || err is WWWErrorException)
                                         Log.Warn("Timeout or Cannot resolve destination host");
                                     else
                                     {
                                         SetSuccessConnectionTime();
                                         ShowPin(false);
                                     }

                                     SetMessage(Text.Get("app.error.connection_lost"), true);
                                     RetryRequest();
                                 });
        }

        void CheckTimeout()
        {
            // Example: the last success at 12:00:00 is past the limit at 12:00:31, and from then
            // on every one-second check shows the error and hides the pin.
            if (DateTime.Now.Subtract(_connectionSuccessLast).TotalSeconds > 30)
            {
                SetMessage(Text.Get("app.error.connection_lost"), true);
                ShowPin(false);
            }
        }

        void SetSuccessConnectionTime()
        {
            _connectionSuccessLast = DateTime.Now;
            CheckTimeout();
        }

        void ShowPin(bool show)
        {
            _pinBorder.SetActive(show);
            // The pin frame and the message text are never visible together.
            _tError.gameObject.SetActive(!show);
        }

        void RetryRequest(float timeWait = 3f)
        {
            Path = CPath.Create().Wait(timeWait).Action(OnGetPinData);
        }

        void SetMessage(string text, bool isError)
        {
            _tError.text = text;
            // The text always goes to _tError, while the extra error panel appears only for
            // errors.
            _systemMessage.SetActive(isError);
        }

        /// <summary>
        /// Starts at DateTime's default value, so until the first success the 10 s check passes and
        /// pings are sent.
        /// </summary>
        DateTime _lastTimeSuccessConnection;

        void UpdatePings()
        {
            if (_pathUpdatePing == null)
                return;

            if (DateTime.Now.Subtract(_lastTimeSuccessConnection).TotalSeconds > 10)
                GameClient.Instance.UpdatePings(false, true);
            _pathUpdatePing.Wait(20).Action(UpdatePings);
        }
    }
}
