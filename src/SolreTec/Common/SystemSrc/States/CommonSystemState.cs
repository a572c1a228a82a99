/*
 * Defines a base state-machine state that shows a timed system message, plus four states built on
 * it; each of the four starts a 5000 ms message on entry and moves the app on when the timer's
 * callback runs. The base marks devices unavailable on entry. EnableTimer stores the timer, ticks
 * it once and raises the global SystemMessageShow flag. A periodic loop then advances the stored
 * timer until its callback picks the next scene or the parent machine's next state.
 * SUnderConstruction and SGamesChangedReload set DeviceAvailable back to true on exit.
 */
using System;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.FSM;
using static ZalmeNo.Settings;
using ZalmeNo.Tools;

namespace SolreTec.Common.SystemSrc.States
{
    public class CommonSystemState : FSMState
    {
        /// <summary>
        /// Null until EnableTimer runs, so the loop does nothing before a message has been started.
        /// </summary>
        private SystemMessageTimer _timer;

        [Enter]
        public void DisableDevices()
        {
            Model.Set("DeviceAvailable", false);
        }

        [Loop(0.1f)]
        protected void RefreshTimer()
        {
            // Ticks the stored timer with 100 on every loop pass; the null check makes the loop a
            // no-op until a timer exists.
            _timer?.RefreshTimer(100);
        }

        public void EnableTimer(string message, int timeMls, Action end)
        {
            _timer = new SystemMessageTimer(message, timeMls, end);
            // Ticks once right away so the new timer is updated before the first loop pass.
            RefreshTimer();
            GlobalModel.Set("SystemMessageShow", true);
        }
    }

    [State("Update", false)]
    public class SUpdate : CommonSystemState
    {
        [Enter]
        public void ShowUpdateMessage()
        {
            Log.Debug("Update Event");
            EnableTimer("app.common.update_message", 5000, GoToUpdateScene);
        }

        public void GoToUpdateScene()
        {
            SceneLogger.ChangeScene("Update");
        }
    }

    [State("UnderConstruction", false)]
    public class SUnderConstruction : CommonSystemState
    {
        [Enter]
        public void ShowUpdateMessage()
        {
            Log.Debug("Start anim reload scene from games change");
            EnableTimer("app.common.construction", 5000, ReloadScene);
        }

        [Exit]
        public void ExitThis()
        {
            Model.Set("DeviceAvailable", true);
        }

        private void ReloadScene()
        {
            // Rechecks the flag when the timer ends. If the app is still under construction, it
            // stores the localized construction text as the disconnect message and opens the
            // Disconnect scene; otherwise the parent machine goes back to Ready.
            if (ZalmeNo.Settings.Model.GetBool("UnderConstruction"))
            {
                GlobalModel.Set("DisconnectMessage", ZalmeNo.Text.Text.Get("app.common.construction"));
                SceneLogger.ChangeScene("Disconnect");
            }
            else
            {
                Parent.Change("Ready");
            }
        }
    }

    [State("GamesChangedReload", false)]
    public class SGamesChangedReload : CommonSystemState
    {
        [Enter]
        public void ShowUpdateMessage()
        {
            Log.Debug("Start anim reload scene from games change");
            EnableTimer("app.common.settings_changed", 5000, ReloadScene);
        }

        private void ReloadScene()
        {
            string sceneName = CommonUtils.GetReloadSceneName();
            // A null or empty scene name means there is nothing to reload, so the parent machine
            // returns to Ready.
            if (string.IsNullOrEmpty(sceneName))
            {
                Parent.Change("Ready");
            }
            else
            {
                SceneLogger.ChangeScene(sceneName);
            }
        }

        /// <summary>
        /// Fallback path that logs an error and returns the parent machine to Ready, the same
        /// result as an empty reload scene name.
        /// </summary>
        [One(8)]
        private void ReloadSceneError()
        {
            Log.Error("Games change Reload error");
            Parent.Change("Ready");
        }

        [Exit]
        public void ExitThis()
        {
            Model.Set("DeviceAvailable", true);
        }
    }

    [State("LangUpdateReload", false)]
    public class SLangUpdateReload : CommonSystemState
    {
        [Enter]
        public void EnterThis()
        {
            Log.Debug("Start anim reload scene from games change");
            EnableTimer("app.common.settings_changed", 5000, ReloadScene);
        }

        private void ReloadScene()
        {
            // Stores the active scene name before leaving, so later code can read ReturnGameScene
            // to come back to it.
            GlobalModel.Set("ReturnGameScene", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            SceneLogger.ChangeScene(CommonUtils.SceneSelectGameLoad);
        }
    }
}
