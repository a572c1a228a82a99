/*
 * Drives the client's startup scenes inside one test process and checks their behaviour against a
 * separate server process that the test starts on loopback ports picked at run time. The
 * constructor points the client's static configuration at those ports and a per-test temp folder,
 * and Dispose puts it back. Each test follows the same order: start the servers with flags, Boot
 * the client, then poll with Until, which advances frames until a condition on the scene, the
 * model or the shown texts holds. Boot and DropClient clear private statics by reflection so that
 * each Boot behaves like a fresh program start.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using RocketGame;
using Servers;
using SolreTec.Common.Device;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.SystemSrc;
using Start;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;
using Xunit;
using ZalmeNo;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;

namespace Tests
{
    // The launch path through the system scenes as the start builds them, against the stand-in servers on free loopback ports.
    [Collection("Unity")]
    public class SystemTests : IDisposable
    {
        private const float Dt = 1f / 30;
        /// <summary>
        /// Unique per test instance, so parallel or leftover runs never share persistent files.
        /// Dispose deletes it recursively.
        /// </summary>
        private readonly string _data = Path.Combine(Path.GetTempPath(), "systemtests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so this keeps the global connection
        /// list from before Connections replaces it. Dispose restores it.
        /// </summary>
        private readonly Dictionary<UrlType, List<ServerDataConnection>> _connections = Cfg.AvailableConnections;
        /// <summary>
        /// Captured before the constructor repoints the update URL at the files port, for the same
        /// restore in Dispose.
        /// </summary>
        private readonly string _updateUrl = Cfg.GameCfg.UpdateUrl;
        private readonly ServerSettings _settings;
        private readonly List<string> _served = new List<string>();
        /// <summary>
        /// Null while no server process runs. Servers replaces it and Dispose clears it.
        /// </summary>
        private Process _servers;

        private static string Scene => SceneManager.GetActiveScene().name;
        private string Files => _settings.FilesFolder;
        private string Persistent => Path.Combine(_data, "persistent");

        public SystemTests()
        {
            // the client blocks thread-pool threads while it waits (ServerPinger's connect, GameTcpClient's replies); a cold
            // pool would let its real-time timeouts (ServerPinger's 1.5 s connect) run out while threads are added
            ThreadPool.SetMinThreads(32, 32);
            // The DNS port is probed as UDP and the others as TCP, matching how FreePort binds.
            _settings = new ServerSettings
            {
                GamePort = FreePort(), WifiPort = FreePort(), FilesPort = FreePort(), DnsPort = FreePort(true),
                FilesFolder = Path.Combine(_data, "files")
            };
            Directory.CreateDirectory(Files);
            ServerDataConnection.DefaultPortTcp = _settings.GamePort;
            // Every client connection goes to loopback, where the servers listen on GamePort.
            Connections("127.0.0.1");
            IpResolveGetter.DnsPort = _settings.DnsPort;
            Cfg.GameCfg.UpdateUrl = $"http://127.0.0.1:{_settings.FilesPort}";
        }

        public void Dispose()
        {
            // Kills the server process first, so the client's final disconnect does not race a
            // live server.
            Servers(false);
            DropClient();
            Host.Reset();
            Cfg.AvailableConnections = _connections;
            Cfg.GameCfg.UpdateUrl = _updateUrl;
            Cfg.TestMode = false;
            ServerDataConnection.DefaultPortTcp = 7777;
            IpResolveGetter.DnsPort = 5300;
            Directory.Delete(_data, true);
        }

        /// <summary>
        /// Binds port 0 so the OS assigns a free loopback port. The socket closes at the end of the
        /// using, which leaves the port for the server process to bind.
        /// </summary>
        private static int FreePort(bool udp = false)
        {
            using var socket = new Socket(AddressFamily.InterNetwork, udp ? SocketType.Dgram : SocketType.Stream, udp ? ProtocolType.Udp : ProtocolType.Tcp);
            socket.Bind(new IPEndPoint(IPAddress.Loopback, 0));
            return ((IPEndPoint) socket.LocalEndPoint).Port;
        }

        /// <summary>
        /// Replaces the whole dictionary with one Url list, in the order given.
        /// ServerPingerPicksTheOpenServerOfTwo relies on that order.
        /// </summary>
        private static void Connections(params string[] ips) =>
            Cfg.AvailableConnections = new Dictionary<UrlType, List<ServerDataConnection>>
            {
                { UrlType.Url, ips.Select(ip => new ServerDataConnection(ip)).ToList() }
            };

        // The stand-in servers as the program they are (their own frame loop runs the game rounds), on this test's ports.
        private void Servers(bool up, params string[] flags)
        {
            // Kill(true) also ends child processes. WaitForExit makes sure the old ports are
            // released before a new server binds them.
            if (_servers != null)
            {
                _servers.Kill(true);
                _servers.WaitForExit();
                _servers.Dispose();
                _servers = null;
            }
            if (!up)
                return;
            // Standard input is redirected so a test can type server commands, such as "space" in
            // the TCP test.
            var info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardInput = true };
            // The fixed port and folder arguments come first, and the test's flags are appended
            // after them.
            foreach (var arg in new[]
                     {
                         Path.Combine(AppContext.BaseDirectory, "Servers.dll"), $"--game-port={_settings.GamePort}", $"--wifi-port={_settings.WifiPort}",
                         $"--files-port={_settings.FilesPort}", $"--dns-port={_settings.DnsPort}", $"--files={Files}"
                     }.Concat(flags))
                info.ArgumentList.Add(arg);
            var ready = new ManualResetEventSlim();
            _servers = new Process { StartInfo = info };
            // The handler runs on a reader thread, so _served is only changed under its lock. A
            // null Data, sent when the stream ends, is stored as an empty line.
            _servers.OutputDataReceived += (_, e) =>
            {
                lock (_served)
                    _served.Add(e.Data ?? "");
                if (e.Data?.Contains("Ctrl+C stops") == true)
                    ready.Set();
            };
            _servers.Start();
            _servers.BeginOutputReadLine();
            // Waits up to 20 s of real time for the ready line, and fails the test if it never
            // appears.
            Assert.True(ready.Wait(20000), "the servers started");
        }

        // A fresh program start: the boot scene with these flags; the Wi-Fi service's fixed URL is pointed at the test's port.
        private void Boot(params string[] flags)
        {
            // The client state below is all static, so every piece is reset before the scenes load
            // again.
            Host.Reset();
            Settings.GlobalModel = new SimpleModel();
            Settings.Model = Settings.GlobalModel;
            Settings.Fsm = null;
            DevicePlatformSelector.alreadyInit = false;
            DropClient();
            // Clears StellarConfig's private singleton so its next use builds a new one.
            typeof(StellarConfig).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Host.DataFolder = _data;
            // "start" and "--test_devices" are always passed. Tests add "--launch", "--test" or
            // "--screen_settings" after them.
            Host.CommandLine = new[] { "start", "--test_devices" }.Concat(flags).ToArray();
            Start.Program.InstallData();
            Scenes.Register();
            // Registered after Scenes.Register so it overrides NetConnector. It builds the
            // registered scene first and only then swaps the private REST service on
            // WiFiApiClient.Instance.
            Host.RegisterScene("NetConnector", () =>
            {
                Scenes.All["NetConnector"]();
                typeof(WiFiApiClient).GetField("_restApiService", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(WiFiApiClient.Instance,
                    new RestApiService($"http://127.0.0.1:{_settings.WifiPort}/api/v1", new Dictionary<string, string> { { "Content-Type", "application/json" } }));
            });
            // Only starts loading. The tests then reach later scenes by pumping frames through
            // Until.
            Start.Program.Load("Boot");
        }

        // A new program gets a new GameClient; the old one's connection (and its reader thread) goes with the old program.
        private static void DropClient()
        {
            // Reads GameClient's private singleton. If one exists, its private _tcp connection is
            // disconnected before the field is cleared, so the next use creates a new client.
            var instance = typeof(GameClient).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static);
            if (instance.GetValue(null) is GameClient old)
                ((GameTcpClient) typeof(GameClient).GetField("_tcp", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(old)).Disconnect();
            instance.SetValue(null, null);
        }

        /// <summary>
        /// The limit is wall-clock time, not frame time. Each pass checks done, then runs one Dt
        /// frame and sleeps 3 ms so the client's background threads and the server can make
        /// progress.
        /// </summary>
        private static void Until(Func<bool> done, float seconds, string what)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                // The message names the current scene, which shows where the startup path stopped.
                Assert.True(watch.Elapsed.TotalSeconds < seconds, $"not reached in {seconds} s: {what} (scene {Scene})");
                Host.Frame(Dt);
                Thread.Sleep(3);
            }
        }

        /// <summary>
        /// Walks the hierarchy depth first, with each node listed before its children.
        /// </summary>
        private static IEnumerable<Transform> Tree(Transform t) =>
            new[] { t }.Concat(Enumerable.Range(0, t.childCount).SelectMany(i => Tree(t.GetChild(i))));

        /// <summary>
        /// Collects the non-empty TMP_Text strings under every root, skipping objects that are
        /// inactive in the hierarchy.
        /// </summary>
        private static List<string> Texts() => Host.Roots.SelectMany(r => Tree(r.transform))
            .Where(t => t.gameObject.activeInHierarchy).Select(t => t.GetComponent<TMP_Text>()?.text).Where(t => !string.IsNullOrEmpty(t)).ToList();

        /// <summary>
        /// Substring match: "Play" also counts when it is part of a longer label.
        /// </summary>
        private static bool Shown(string text) => Texts().Any(t => t.Contains(text));

        /// <summary>
        /// Shift, when asked for, is held only during the key-down frame. Both keys are released
        /// for the second frame, so each call is one complete press.
        /// </summary>
        private static void Press(KeyCode key, bool shift = false)
        {
            Host.SetKey(KeyCode.LeftShift, shift);
            Host.SetKey(key, true);
            Host.Frame(Dt);
            Host.SetKey(key, false);
            Host.SetKey(KeyCode.LeftShift, false);
            Host.Frame(Dt);
        }

        // a seat ignores presses less than 300 ms (real time) apart
        private static void Click()
        {
            // The 350 ms wait keeps back-to-back Click calls past the 300 ms rule.
            Thread.Sleep(350);
            Host.SetMouseButton(0, true);
            Host.Frame(Dt);
            Host.SetMouseButton(0, false);
            Host.Frame(Dt);
        }

        private void UpdateJson(string hash)
        {
            Directory.CreateDirectory(Path.Combine(Files, "update", "lin", "1.0.0"));
            // The manifest names version 9.9 and points its path at u.zip on the test's files
            // server. The caller chooses the hash, so a test can serve a wrong one and later the
            // file's real MD5.
            File.WriteAllText(Path.Combine(Files, "update", "lin", "1.0.0", "test.json"),
                $"{{\"version\":\"9.9\",\"version_int\":9000009,\"hash\":\"{hash}\",\"path\":\"http://127.0.0.1:{_settings.FilesPort}/u.zip\"}}");
        }

        [Fact]
        public void ScreenSelectorSavesOnPlaySkipsNextTimeAndNeedsTheLauncher()
        {
            Boot("--launch", "--screen_settings");
            Until(() => Shown("Play"), 5, "the screen panel");
            // FirstGameStart stays true while the screen panel waits for a choice.
            Assert.True(Settings.GlobalModel.GetBool("FirstGameStart"));
            Assert.True(Shown("1920x1080"));
            Assert.True(SystemScenes.Click("1280x720"));
            Assert.True(Shown("1280x720"));
            Assert.True(SystemScenes.Click("Play"));
            Until(() => Scene == "NetConnector", 5, "NetConnector after Play");
            // Pressing Play writes the choice to two places: screen.settings as JSON and the
            // player prefs as tab-separated text.
            Assert.Contains("\"Width\":1280", File.ReadAllText(Path.Combine(_data, "screen.settings")));
            Assert.Contains("width\tint\t1280", File.ReadAllText(Path.Combine(_data, "playerprefs.txt")));

            Boot("--launch", "--screen_settings");
            var panel = false;
            // The compound |= evaluates Shown on every poll, so panel records whether the panel
            // appeared even for one frame before NetConnector loaded.
            Until(() => (panel |= Shown("Play")) || Scene == "NetConnector", 5, "NetConnector from the saved file");
            Assert.False(panel);

            // Without "--launch" the same start is refused with the WrongLauncher scene.
            Boot("--screen_settings");
            Until(() => Scene == "WrongLauncher", 5, "WrongLauncher");
            Assert.True(Shown("Wrong launcher"));
        }

        [Fact]
        public void NetConnectorGoesOnOverWifiOrLinkAndShowsTheServiceDown()
        {
            // Three runs follow: a Wi-Fi join with a password, a cable connection that waits until
            // the server is restarted without "--link=0", and a Wi-Fi attempt with no server at
            // all.
            Servers(true, "--link=0", "--wifi=Cafe:45,Home:80", "--wifi-password=secret");
            Boot("--launch");
            Until(() => Shown("Wifi"), 5, "the choice");
            SystemScenes.Click("Wifi");
            Until(() => Shown("Cafe"), 5, "the networks");
            // The model lists Home before Cafe, the reverse of the order in the flag.
            Assert.Equal(new[] { "Home", "Cafe" }, Settings.Model.GetList<WiFiNetwork>("WifiList").Select(n => n.SSID));
            SystemScenes.Click("Home");
            Until(() => Shown("Connect"), 5, "the password window");
            Assert.True(SystemScenes.Type("Password", "secret"));
            Press(KeyCode.Return);
            Until(() => Scene == "LauncherPin", 5, "LauncherPin over Wi-Fi");

            Servers(true, "--link=0");
            Boot("--launch");
            Until(() => Shown("Link"), 5, "the choice");
            SystemScenes.Click("Link");
            Until(() => Settings.Model.GetBool("NetConnectLink"), 5, "the cable window");
            var watch = Stopwatch.StartNew();
            // Pumps frames for just over one second of real time, then checks that the client is
            // still in NetConnector.
            Until(() => watch.Elapsed.TotalSeconds > 1, 5, "checks");
            Assert.Equal("NetConnector", Scene);
            Servers(true);
            Until(() => Scene == "LauncherPin", 5, "LauncherPin over the cable");

            Servers(false);
            Boot("--launch");
            Until(() => Shown("Wifi"), 5, "the choice");
            SystemScenes.Click("Wifi");
            Until(() => Shown("Cannot connect"), 5, "the error");
            Assert.Equal("NetConnector", Scene);
        }

        [Fact]
        public void LauncherPinShowsThePinAndAsksAgainUntilTheServerHasNoneThenLoadsTheGame()
        {
            Servers(true, "--pin=1234");
            Boot("--launch");
            Until(() => Scene == "LauncherPin" && Shown("1234"), 10, "the PIN");
            // The server logs each PIN reply. Two or more lines containing the PIN show that the
            // client asked again while it stayed on LauncherPin.
            Until(() => _served.Count(l => l.Contains("\"1234\"")) > 1, 10, "the PIN asked again");
            Assert.Equal("LauncherPin", Scene);

            Servers(true);
            Boot("--launch");
            Until(() => Scene == "GAME_Rocket", 10, "the game without a PIN");
        }

        [Fact]
        public void DisconnectCountsDownWhenTheServerStopsAndReturnsToTheGame()
        {
            Servers(true);
            Boot("--launch");
            Until(() => Scene == "GAME_Rocket" && Settings.Model.ContainsKey("Ping"), 10, "the game answering");
            Servers(false);
            var stopped = Stopwatch.StartNew();
            Until(() => Scene == "Disconnect", 10, "Disconnect");
            // The Disconnect scene must appear between 3 and 9 s after the server stopped.
            Assert.InRange(stopped.Elapsed.TotalSeconds, 3, 9);
            var counts = new HashSet<string>();
            // HashSet.Add returns false for a repeated message, so polling goes on until at least
            // four different SystemMessage values, the empty default included, have been seen
            // during the countdown.
            Until(() => counts.Add(Settings.GlobalModel.GetString("SystemMessage", "")) && counts.Count > 3, 5, "the countdown");
            Assert.Contains(counts, c => c.Contains("Reconnecting in"));
            Servers(true);
            Until(() => Scene == "GAME_Rocket" && Settings.Model.Get<PPilotState>("State") != null, 20, "the table back");
        }

        [Fact]
        public void OverTcpASeatBetsAndTakesInTheServersRoundWithTheOperatorsMessageAndCommunityJackpot()
        {
            Servers(true, "--message=Welcome");
            Boot("--launch");
            Until(() => Scene == "GAME_Rocket" && !Settings.Model.GetBool("LoadingWindow", true) && Settings.Model.GetBool("DeviceAvailable"), 15, "the table");
            // Shift+1 brings seat 1 into play. The checks below expect P1Status to be Ready in a
            // Bet phase.
            Press(KeyCode.Alpha1, true);
            var m = Settings.Model;
            PPilotState State() => m.Get<PPilotState>("State");
            EPilotPlayerStateType Seat() => m.Get("P1Status", EPilotPlayerStateType.Empty);
            Until(() => State()?.GameState == PEventGameState.Bet && Seat() == EPilotPlayerStateType.Ready, 40, "seat 1 ready in a Bet phase");
            Assert.True(Shown("Welcome"));

            Click();
            Until(() => Seat() == EPilotPlayerStateType.WaitPlay, 5, "the bet accepted");
            Until(() => Seat() == EPilotPlayerStateType.Play, 20, "the flight");
            var stake = (long)m.Get<PPilotBet>("P1PilotBet").Bet;
            // A server command typed on its standard input. The check that follows expects the
            // community jackpot for the open bet, at 100 times the stake.
            _servers.StandardInput.WriteLine("space");
            // For example, a stake of 10 gives a P1BalanceOffset of -1000.
            Until(() => m.GetLong("P1BalanceOffset") == -stake * 100, 5, "the community jackpot for the open bet");
            Click();
            Until(() => m.Get<PPilotBet>("P1PilotBet")?.Win > 0, 5, "the take");
            var bet = m.Get<PPilotBet>("P1PilotBet");
            // The win is Bet times Kf divided by 100. For example, Bet 10 with Kf 250 gives 25.
            Assert.Equal(bet.Bet * bet.Kf / 100, bet.Win);
            // Starting from 100000, the balance loses the stake and gains the jackpot and the win.
            // With stake 10 and win 25: 100000 - 10 + 1000 + 25 = 101015.
            Until(() => m.GetLong("P1BalanceReal") == 100000 - stake + stake * 100 + (long)bet.Win, 5, "the jackpot and the win on the balance");
        }

        [Fact]
        public void UpdateIsDownloadedCheckedAndTakesTheGameToUpdateAtTheRoundEnd()
        {
            var zip = Path.Combine(Files, "u.zip");
            // 100000 bytes in the repeating pattern 0..255, because the cast to byte wraps.
            File.WriteAllBytes(zip, Enumerable.Range(0, 100000).Select(i => (byte) i).ToArray());
            var stats = new List<string>();
            // This hash does not match the archive, so the client is expected to report
            // download_error and delete its copy.
            UpdateJson("0123456789abcdef0123456789abcdef");
            var update = Path.Combine(Persistent, "Update", "u.zip");
            // a file of another size from an earlier run is replaced by the download
            Directory.CreateDirectory(Path.GetDirectoryName(update));
            File.WriteAllBytes(update, new byte[10]);
            Servers(true);
            Boot("--launch", "--test");
            // The listener is attached after Boot, so only stats raised from then on are
            // collected.
            Settings.GlobalModel.EventManager.AddAction<int, object>("OnStatsEvent", (_, name) => stats.Add(name?.ToString()));
            Until(() => stats.Any(s => s.StartsWith("download_error")), 20, "the wrong hash refused");
            Assert.False(File.Exists(update));
            Assert.False(Settings.GlobalModel.GetBool("ClientUpdateIsComplete"));

            using (var md5 = MD5.Create())
                UpdateJson(Convert.ToHexString(md5.ComputeHash(File.ReadAllBytes(zip))).ToLowerInvariant());
            Until(() => Settings.GlobalModel.GetBool("ClientUpdateIsComplete"), 30, "the update downloaded");
            Assert.Equal(File.ReadAllBytes(zip), File.ReadAllBytes(update));
            // A finished download does not leave the game at once. The Update scene waits for the
            // round to end.
            Assert.Equal("GAME_Rocket", Scene);
            Until(() => Scene == "Update", 20, "Update at the round end");
            Assert.False(Settings.GlobalModel.GetBool("SystemMessageShow"));
            // After the Update scene the client asks to quit, which is how it relaunches.
            Until(() => Host.QuitRequested, 5, "the relaunch");
        }

        [Fact]
        public void LogSaverArchivesThePreviousLogAndTheGameFetchesBannerAndLogo()
        {
            File.WriteAllBytes(Path.Combine(Files, "banner.mp4"), new byte[5000]);
            File.WriteAllBytes(Path.Combine(Files, "logo.png"), Convert.FromBase64String(
                "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg=="));
            Directory.CreateDirectory(Persistent);
            File.WriteAllText(Path.Combine(Persistent, "Player-prev.log"), "last run");
            Servers(true, "--disable-logo=1");
            Boot("--launch");
            Until(() => Scene == "ScreenSelector", 5, "the boot scene done");
            // The boot scene moves the previous log into Info/Launcher/Last_Logs as exactly one
            // file.
            Assert.False(File.Exists(Path.Combine(Persistent, "Player-prev.log")));
            Assert.Equal("last run", File.ReadAllText(Directory.GetFiles(Path.Combine(Persistent, "Info", "Launcher", "Last_Logs")).Single()));

            Until(() => Scene == "GAME_Rocket" && Shown("LOGO"), 10, "the logo");
            // The banner is the first VideoPlayer found in a depth-first walk of the roots.
            var banner = Host.Roots.SelectMany(r => Tree(r.transform)).Select(t => t.GetComponent<VideoPlayer>()).First(v => v != null);
            Until(() => banner.isPrepared, 10, "the banner video");
            // The cached banner has the same 5000 bytes as the server's file.
            Assert.Equal(5000, new FileInfo(Path.Combine(Persistent, "AdBannersCache", "banner.mp4")).Length);
            Assert.Contains("DisableLogoFlag: true", File.ReadAllText(Path.Combine(Persistent, "Info", "config.settings")));

            // the next start plays the cached banner, whose size matches the server's
            Boot("--launch");
            Until(() => Scene == "GAME_Rocket", 10, "the game again");
            // Searched again because the second Boot built a new scene.
            banner = Host.Roots.SelectMany(r => Tree(r.transform)).Select(t => t.GetComponent<VideoPlayer>()).First(v => v != null);
            Until(() => banner.isPrepared, 10, "the cached banner video");
        }

        [Fact]
        public void ServerPingerPicksTheOpenServerOfTwo()
        {
            Connections("127.0.0.2", "127.0.0.1");
            Servers(true);
            // no name server answers: the addresses are IP literals and still count
            IpResolveGetter.DnsPort = FreePort(true);
            Boot("--launch");
            Until(() => Scene == "LauncherPin", 5, "LauncherPin");
            var best = Path.Combine(Persistent, "Info", "address_best_connection.txt");
            Until(() => File.Exists(best), 20, "the best address saved");
            Assert.Contains("Ip: 127.0.0.1", File.ReadAllText(best));
            Until(() => Scene == "GAME_Rocket", 10, "the game over the open server");
        }
    }
}
