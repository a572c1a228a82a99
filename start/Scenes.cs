/*
 * Names every scene the start can load. All maps each name to its builder: Program checks the
 * first argument against it, and Register passes every entry to Host. Games gives the game type
 * that Load sets for the two game scenes.
 */
using System;
using System.Collections.Generic;
using SolreTec;
using UnityEngine;

namespace Start
{
    // The scene builders by name; each builder is a method in Scenes/*.cs.
    public static class Scenes
    {
        public static readonly Dictionary<string, Action> All = new Dictionary<string, Action>
        {
            { "GAME_Rocket", RocketScene.Build },
            { "GAME_FruitsSlot", FruitScene.Build },
            { "Boot", SystemScenes.Boot },
            { "ScreenSelector", SystemScenes.ScreenSelector },
            { "WrongLauncher", SystemScenes.WrongLauncher },
            { "NetConnector", SystemScenes.NetConnector },
            { "LauncherPin", SystemScenes.LauncherPin },
            { "Disconnect", SystemScenes.Disconnect },
            { "UnderConstruction", SystemScenes.UnderConstruction },
            { "Update", SystemScenes.Update },
        };

        /// <summary>
        /// Scenes missing here, which are all the system ones, take the --game= value, or Rocket by
        /// default.
        /// </summary>
        public static readonly Dictionary<string, EGameType> Games = new Dictionary<string, EGameType>
        {
            { "GAME_Rocket", EGameType.Rocket },
            { "GAME_FruitsSlot", EGameType.FruitsSlot },
        };

        public static void Register()
        {
            // Each name goes to Host together with its builder.
            foreach (var scene in All)
                Host.RegisterScene(scene.Key, scene.Value);
        }
    }
}
