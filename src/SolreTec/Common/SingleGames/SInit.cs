/*
 * Loading state. On entry it shows the loading window, mutes sound and disables the device, then
 * asks the subclass for game info once the client is connected. It moves on to the reload state or
 * Ready when the info is applied, at least three seconds have passed and the subclass reports the
 * game ready. On exit it undoes the entry settings and notifies every player FSM.
 */
using System;
using System.Collections.Generic;
using SolreTec.Common.Internal.Client;
using ZalmeNo;
using ZalmeNo.FSM;
using ZalmeNo.Model;
using ZalmeNo.Tools;

namespace SolreTec.Common.SingleGames
{
    public abstract class SInit : FSMState
    {
        protected bool InfoApplied;
        protected bool InfoRequested;

        private DateTime _startTime = DateTime.Now;

        public abstract void RequestGameInfo();
        public abstract bool CheckGameReady();

        [Enter]
        public void Enter()
        {
            Model.Set("LoadingWindow", true);
            Model.EventManager.Invoke("OnMuteSound", true);
            Model.Set("DeviceAvailable", false);
            
            _startTime = DateTime.Now;

            if (GameClient.Instance.Token == null)
                Log.Error("Token = null");
            
            RequestInfo();
        }

        [Loop(1f)]
        public void RequestInfo()
        {
            // InfoRequested is set before the call, and Enter clears neither flag, so the request
            // goes out at most once until something resets them. While the client is disconnected,
            // the loop simply retries this check.
            if (InfoRequested || InfoApplied || !GameClient.Instance.Connected)
                return;

            InfoRequested = true;
            RequestGameInfo();
        }

        [Loop(1f)]
        public void GoToReady()
        {
            // Measured from the last Enter, so the loading window stays up for at least three
            // seconds even if the info arrives sooner.
            if (!InfoApplied || DateTime.Now - _startTime < TimeSpan.FromSeconds(3))
                return;

            if (CheckGameReady())
                Parent.Change(CommonUtils.GetReloadStateName() ?? "Ready");
        }

        [Bind]
        public void OnBtn(string btnName)
        {
            if (btnName == "Help")
                Model.Set("HelpVisible", !Model.GetBool("HelpVisible", false));
        }

        protected virtual void GoToNextState()
        {
            Parent.Change(CommonUtils.GetReloadStateName() ?? "Ready");
        }

        [Exit]
        public void ExitThis()
        {
            Model.Set("LoadingWindow", false);
            Model.Set("DeviceAvailable", true);
            Model.EventManager.Invoke("OnMuteSound", false);
            
            Model.Get("playerfsms", new List<FSM>()).ForEach(fsm => fsm.Invoke("OnStateChanged"));
        }
    }
}
