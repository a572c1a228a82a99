/*
 * Shared helpers for scene routing and per-player model keys. GetReloadStateName reads model flags
 * to pick a pending service state, and GetReloadSceneName maps that state name to the scene to
 * load. The rest builds per-player key strings, reads and clears the stored return scene,
 * classifies pilot statuses and resolves the selected game's scene.
 */
using SolreTec.Common.Device;
using SolreTec.Common.SystemSrc.States;
using SolreTec.Data;
using ZalmeNo;
using static ZalmeNo.Cfg;
using ZalmeNo.FSM;
using ZalmeNo.Internal.Proto.QuadaNia;
using static ZalmeNo.Settings;
using ZalmeNo.Text;
using UnityEngine;


namespace SolreTec 
{
    public static class CommonUtils
    {
        #region Add States

        public static void AddServiceStates(FSM fsm)
        {
            fsm.Add(new SUpdate());
            fsm.Add(new SUnderConstruction());
            fsm.Add(new SGamesChangedReload());
            fsm.Add(new SLangUpdateReload());
        }

        /// <summary>
        /// Returns the first pending reason in a fixed priority: under construction, then a
        /// completed client update, then a games change, then a language change; null when none is
        /// set. UnderConstruction, GamesChangeNeedReload and NeedLangUpdate are read from Model,
        /// but ClientUpdateIsComplete from GlobalModel.
        /// </summary>
        public static string GetReloadStateName()
        {
            //Если неактивна, то нужен релоад
            if (Model.GetBool("UnderConstruction", false))
            {
                return "UnderConstruction";
            } 
            else if (GlobalModel.GetBool("ClientUpdateIsComplete", false))
            {
                return "Update";
            }
            if (!string.IsNullOrEmpty(Model.GetString("GamesChangeNeedReload")))
            {
                return "GamesChangedReload";
            }
            else if (Model.GetBool("NeedLangUpdate", false))
            {
                return "LangUpdateReload";
            }

            return null;
        }
        
        /// <summary>
        /// A null or empty stateName falls back to GetReloadStateName. For a games change, the
        /// scene is the value stored under GamesChangeNeedReload. A language change reloads the
        /// selected game's scene, and unknown names give null.
        /// </summary>
        public static string GetReloadSceneName(string stateName = null)
        {
            string fsmReloadState = string.IsNullOrEmpty(stateName) ? GetReloadStateName() : stateName;

            switch (fsmReloadState)
            {
                case "UnderConstruction":
                    return "UnderConstruction";
                case "Update":
                    return "Update";
                case "GamesChangedReload":
                    return Model.GetString("GamesChangeNeedReload");
                case "LangUpdateReload":
                    return SceneSelectGameLoad;
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Read-once: the stored value is cleared right after reading, so it is consumed by the
        /// first caller.
        /// </summary>
        public static string GetReturnSceneAndClear(string defaultScene)
        {
            string retScen = GlobalModel.GetString("ReturnGameScene", defaultScene);
            GlobalModel.Set("ReturnGameScene", null);
            return retScen;
        }

        /// <summary>
        /// True only for the five statuses that carry a specific reason; Unspecified, Ok, Error,
        /// Event and any other value give false.
        /// </summary>
        public static bool IsSpecifiedError(this PPilotStatus error)
        {
            switch (error)
            {
                case PPilotStatus.Unspecified:
                case PPilotStatus.Ok:
                case PPilotStatus.Error:
                    return false;
                case PPilotStatus.InsufficientBalance:
                case PPilotStatus.MoreOneBet:
                case PPilotStatus.WrongState:
                case PPilotStatus.WrongBetState:
                case PPilotStatus.AuthError:
                    return true;
                case PPilotStatus.Event:
                    return false;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Builds per-player event names, e.g. Event(2, "Bet") gives "OnP2Bet".
        /// </summary>
        public static string Event(int index, string nameEvent)
        {
            return $"OnP{index}{nameEvent}";
        }
        
        /// <summary>
        /// Builds per-player field keys, e.g. Field(1, "Currency") gives "P1Currency", the key
        /// FormatValue reads.
        /// </summary>
        public static string Field(int index, string field)
        {
            return $"P{index}{field}";
        }

        public const string SceneLaunch = "LauncherPin";

        public static string SceneSelectGameLoad => GetGameSceneName(CurrentSelectedGame);
        /// <summary>
        /// Stored in GlobalModel; until set, it falls back to the configured game type.
        /// </summary>
        public static EGameType CurrentSelectedGame
        {
            get => GlobalModel.Get("CurrentSelectedGame", GameCfg.GameType);
            set => GlobalModel.Set("CurrentSelectedGame", value);
        }

        /// <summary>
        /// Any game type other than FruitsSlot maps to the Rocket scene.
        /// </summary>
        private static string GetGameSceneName(this EGameType gameType)
        {
            switch (gameType)
            {
                case EGameType.Rocket:
                    return "GAME_Rocket";
                case EGameType.FruitsSlot:
                    return "GAME_FruitsSlot";
                default:
                    return "GAME_Rocket";
            }
        }
    }
}
