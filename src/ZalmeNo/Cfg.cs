/*
 * Settings of this build: test mode, version, the folders kept under the persistent data path,
 * and the servers to connect to. The defaults point at this machine: the game server on
 * 127.0.0.1:7777 and the update files on http://127.0.0.1:8090. The command line replaces the
 * server list where ScreenSettingsMain reads --ip=.
 */
using System.Collections.Generic;
using System.IO;
using SolreTec;
using UnityEngine;

namespace ZalmeNo
{
    public static class Cfg
    {
        public static bool TestMode { get; set; }
        public static string Version { get; set; } = "1.0.0";
        public static int PingGood { get; set; } = 150;

        public static string PathInfoFolder => Folder(System.IO.Path.Combine(Application.persistentDataPath, "Info"));
        public static string PathInfoFolderUnique => Folder(System.IO.Path.Combine(PathInfoFolder, GameCfg.LauncherName));
        public static string PathUpdateFolder => Folder(System.IO.Path.Combine(Application.persistentDataPath, "Update"));

        public static Dictionary<UrlType, List<ServerDataConnection>> AvailableConnections { get; set; } = new()
        {
            {UrlType.Url, new() {new ServerDataConnection("127.0.0.1")}},
            {UrlType.Ws, new() {new ServerDataConnection("127.0.0.1")}},
            {UrlType.Stage, new() {new ServerDataConnection("127.0.0.1")}},
        };

        public static string GetCorrectVersion() => Version;

        private static string Folder(string path)
        {
            Directory.CreateDirectory(path);
            return path;
        }

        public static class GameCfg
        {
            public static string LauncherName { get; set; } = "Launcher";
            public static string UpdateUrl { get; set; } = "http://127.0.0.1:8090";
            public static string UpdateUrlStage { get; set; } = "http://127.0.0.1:8090";
            public static EGameType GameType { get; set; } = EGameType.Rocket;
        }
    }

    public enum UrlType
    {
        Url,
        Ws,
        Stage
    }

    public class ServerDataConnection
    {
        public static int DefaultPortTcp = 7777;

        public ServerDataConnection(string ip)
        {
            AddressTcp = ip;
        }

        public string AddressTcp { get; }
        public int PortTcp { get; } = DefaultPortTcp;
    }
}
