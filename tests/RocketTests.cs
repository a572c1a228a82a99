/*
 * Loads GAME_Rocket through the start program with fake devices and drives whole rounds. It covers
 * joining seats; raising, placing, cancelling and taking bets; a bet above the balance; bots;
 * history; and jackpots. The constructor runs before every test and waits until loading is done
 * and devices are available, so each test begins in a Bet phase. Dispose deletes the temp data
 * folder. Checks read the scene model through M, State and Phase, and read TMP texts found by
 * exact child paths.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using RocketGame;
using RocketGame.UI;
using SolreTec.Common.Device;
using Start;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using ZalmeNo;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;

namespace Tests
{
    // RocketGame's jobs through the GAME_Rocket scene as the start builds it, with its LocalServerRocket.
    [Collection("Unity")]
    public class RocketTests : IDisposable
    {
        /// <summary>
        /// Thirty frames per game second; the real-time waits sleep about one such frame.
        /// </summary>
        private const float Dt = 1f / 30;
        private const long StartBalance = 100000;
        private readonly string _data = Path.Combine(Path.GetTempPath(), "rockettests-" + Guid.NewGuid().ToString("N"));

        private static DynamicModel M => Settings.Model;
        private static PPilotState State => M.Get<PPilotState>("State");
        /// <summary>
        /// Phase is 0, the enum default, until a State arrives.
        /// </summary>
        private static PEventGameState Phase => State?.GameState ?? 0;
        private static EPilotPlayerStateType P1Status => M.Get("P1Status", EPilotPlayerStateType.Empty);
        private static PPilotBet P1Bet => M.Get<PPilotBet>("P1PilotBet");

        public RocketTests()
        {
            Host.Reset();
            Settings.GlobalModel = new SimpleModel();
            Settings.Model = Settings.GlobalModel;
            DevicePlatformSelector.alreadyInit = false;
            Host.DataFolder = _data;
            Host.CommandLine = new[] { "start", "--test_devices" };
            Program.InstallData();
            Scenes.Register();
            Program.Load("GAME_Rocket");
            // loading lasts at least 3 s of real time (SInit), so these frames keep to real time
            Until(() => !M.GetBool("LoadingWindow", true) && M.GetBool("DeviceAvailable"), 30, true);
        }

        public void Dispose()
        {
            Host.Reset();
            Directory.Delete(_data, true);
        }

        /// <summary>
        /// Runs a frame before each check, so even a condition that already holds costs one frame.
        /// seconds is game time, so 30 means 900 frames. With realTime each frame sleeps 33 ms,
        /// close to Dt, so game time keeps pace with the wall clock.
        /// </summary>
        private static void Until(Func<bool> done, float seconds, bool realTime = false)
        {
            for (var t = 0f; t < seconds; t += Dt)
            {
                Host.Frame(Dt);
                if (done())
                    return;
                Thread.Sleep(realTime ? 33 : 1);
            }
            Assert.Fail($"not reached in {seconds} s of game time");
        }

        /// <summary>
        /// Starting at half a frame keeps float sums from adding or dropping a frame. Frames(0.1f)
        /// runs at t = 1/60, 1/20 and 1/12 and stops near 0.117, so three frames or 0.1 s;
        /// Frames(2) runs 60.
        /// </summary>
        private static void Frames(float seconds)
        {
            for (var t = Dt / 2; t < seconds; t += Dt)
                Host.Frame(Dt);
        }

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
        private static void Click(int button)
        {
            // 350 ms clears the 300 ms gap even right after a previous press.
            Thread.Sleep(350);
            Host.SetMouseButton(button, true);
            Host.Frame(Dt);
            Host.SetMouseButton(button, false);
            Host.Frame(Dt);
        }

        /// <summary>
        /// The first segment names a root and each later segment a direct child, so a path must
        /// list every level. First throws on a missing name, which fails the test.
        /// </summary>
        private static Transform Find(string path)
        {
            var parts = path.Split('/');
            return parts.Skip(1).Aggregate(Host.Roots.First(r => r.name == parts[0]).transform, Find);
        }

        private static Transform Find(Transform parent, string name) =>
            Enumerable.Range(0, parent.childCount).Select(parent.GetChild).First(c => c.name == name);

        private static string Text(string path) => Find(path).GetComponent<TMP_Text>().text;

        // seat 1 joins, and the round starts over so that the seat has a whole Bet phase
        private static void SeatOneAtNextBet()
        {
            Press(KeyCode.Alpha1, true);
            Until(() => M.GetInt("PlayersCount") == 1, 3);
            Until(() => Phase == PEventGameState.Play, 30);
            Until(() => Phase == PEventGameState.Bet && P1Status == EPilotPlayerStateType.Ready, 30);
            Frames(0.5f);
        }

        // the bet leaves the balance once, as the next balance poll shows
        private static void PlaceBet()
        {
            var before = M.GetLong("P1Balance");
            Click(0);
            Until(() => P1Status == EPilotPlayerStateType.WaitPlay, 3);
            Until(() => M.GetLong("P1Balance") == before - (long)P1Bet.Bet, 3);
            Frames(2);
            Assert.Equal(before - (long)P1Bet.Bet, M.GetLong("P1Balance"));
        }

        [Fact]
        public void RoundRunsBetPlayWinAndHistoryGainsTheCrash()
        {
            var flights = 0;
            // Counting OnStartFlying shows the rocket starts once per round and not during the
            // first 2 s of Bet.
            M.EventManager.AddAction("OnStartFlying", () => flights++);
            Assert.Equal(PEventGameState.Bet, Phase);
            Frames(2);
            Assert.Equal(0, flights);
            Until(() => Phase == PEventGameState.Play, 15);

            var values = new List<ulong>();
            // Collects five successive multipliers in Play, each within 1 s of the previous one,
            // and requires them to rise strictly.
            while (Phase == PEventGameState.Play && values.Count < 5)
            {
                var last = State.Value;
                Until(() => State.Value != last || Phase != PEventGameState.Play, 1);
                if (Phase == PEventGameState.Play)
                    values.Add(State.Value);
            }
            Assert.Equal(5, values.Count);
            Assert.True(values.Zip(values.Skip(1)).All(p => p.First < p.Second));
            Until(() => M.GetLong("MainKfView") >= (long)values[4], 2);
            Assert.Equal(1, flights);

            Until(() => Phase == PEventGameState.Win, 15);
            // The crash value is in hundredths: Kf turns 250 into "x2.50", which must match the
            // main text once its rich-text tags are stripped.
            var crash = (long)State.Value;
            Frames(0.1f);
            Assert.Equal(Kf(crash), Strip(Text("Canvas/MainKf/Kf")));
            // The crash becomes the first history entry, the list stays at 10 entries, and the
            // first UI item shows it.
            Until(() => M.GetList<long>("History")?.FirstOrDefault() == crash, 2);
            Assert.Equal(10, M.GetList<long>("History").Count);
            Until(() => Text("Canvas/History/Items/HistoryItem(Clone)/Value") == Kf(crash), 2);
            Assert.Equal(1, flights);
        }

        private static string Kf(long value) => "x" + (value / 100m).ToString("F2", CultureInfo.InvariantCulture);

        private static string Strip(string text) => System.Text.RegularExpressions.Regex.Replace(text, "<[^>]*>", "");

        [Fact]
        public void SeatsJoinAndABetIsRaisedPlacedAndCancelled()
        {
            Press(KeyCode.Alpha1, true);
            Press(KeyCode.Alpha2, true);
            Until(() => M.GetInt("PlayersCount") == 2, 3);
            Until(() => Phase == PEventGameState.Play, 30);
            Until(() => Phase == PEventGameState.Bet && P1Status == EPilotPlayerStateType.Ready, 30);
            Frames(0.5f);
            // Both seats start at bets[0]. A right click (button 1) moves seat 1 to bets[1] and
            // leaves seat 2 unchanged.
            var bets = M.Get<int[]>("BetArray");
            Assert.Equal(bets[0], M.GetInt("P1Bet"));

            Click(1);
            Until(() => M.GetInt("P1Bet") == bets[1], 1);
            Assert.Equal(bets[0], M.GetInt("P2Bet"));

            PlaceBet();
            Assert.Equal(PPilotBetStatus.Accept, P1Bet.Status);
            Assert.Equal((ulong)bets[1], P1Bet.Bet);
            Assert.Equal(StartBalance - bets[1], M.GetLong("P1Balance"));
            Assert.Equal("WaitPlay", Text("Canvas/PlayerList/Player(Clone)/View/Status"));
            // Shown amounts are model units divided by 100. The first Player(Clone) row shows
            // 100000 - 200 = 99800 as KES998.00 beside a KES2.00 bet.
            Assert.Equal("KES998.00", Text("Canvas/PlayerList/Player(Clone)/View/Balance"));
            Assert.Equal("KES2.00", Text("Canvas/PlayerList/Player(Clone)/View/Bet"));

            // A second left click during Bet cancels the bet. The seat returns to Ready and the
            // whole stake returns to the balance.
            Click(0);
            Until(() => P1Status == EPilotPlayerStateType.Ready && P1Bet == null, 3);
            Until(() => M.GetLong("P1Balance") == StartBalance, 3);
            Assert.Equal(StartBalance, M.GetLong("P2Balance"));
        }

        [Fact]
        public void TakeInFlightWinsBetTimesMultiplierAndNoTakeLosesAtTheCrash()
        {
            SeatOneAtNextBet();
            PlaceBet();
            var bet = (long)P1Bet.Bet;
            Until(() => P1Status == EPilotPlayerStateType.Play, 15);
            Frames(1);
            // A left click after 1 s of flight takes the bet. The win is bet × Kf / 100 in integer
            // hundredths (200 at Kf 150 gives 300), and it shows in BalanceReal.
            Click(0);
            Until(() => P1Bet?.Win > 0, 3);
            Assert.Equal(EPilotPlayerStateType.Win, P1Status);
            Assert.Equal((ulong)bet * P1Bet.Kf / 100, P1Bet.Win);
            var balance = StartBalance - bet + (long)P1Bet.Win;
            Until(() => M.GetLong("P1BalanceReal") == balance, 3);
            Until(() => P1Status == EPilotPlayerStateType.WinInfo, 3);
            Assert.Equal(Kf((long)P1Bet.Kf), Text("Canvas/PlayerList/Player(Clone)/View/Kf"));

            Until(() => Phase == PEventGameState.Bet && P1Status == EPilotPlayerStateType.Ready, 30);
            PlaceBet();
            Assert.Equal(balance - bet, M.GetLong("P1Balance"));
            // With no click this round, the crash puts the seat at Lose and BalanceReal stays down
            // by the second bet.
            Until(() => Phase == PEventGameState.Win, 30);
            Until(() => P1Status == EPilotPlayerStateType.Lose, 1);
            Frames(2);
            Assert.Equal(balance - bet, M.GetLong("P1BalanceReal"));
        }

        [Fact]
        public void BetAboveTheBalanceIsRefusedWithTheBalanceError()
        {
            SeatOneAtNextBet();
            var server = Host.Roots.First(r => r.name == "LocalServerRocket").GetComponent<LocalServerRocket>();
            // Moves seat 1 by 50 - 100000 = -99950 on the server, which leaves 50.
            server.Balances.ChangeBalance(1, 50 - StartBalance);
            Until(() => M.GetLong("P1Balance") == 50, 3);

            Click(0);
            // Checked straight after the click's frames. No bet is created, the error hides within
            // 3 s, and the balance stays at 50.
            Assert.True(M.GetBool("P1ErrorVisible"));
            Assert.Equal("Not enough balance", M.GetString("P1Error"));
            Assert.True(Find("Canvas/PlayerList/Player(Clone)/View/Error").gameObject.activeInHierarchy);
            Assert.Equal("Not enough balance", Text("Canvas/PlayerList/Player(Clone)/View/Error/Text"));
            Assert.Null(P1Bet);
            Until(() => !M.GetBool("P1ErrorVisible"), 3);
            Assert.False(Find("Canvas/PlayerList/Player(Clone)/View/Error").gameObject.activeSelf);
            Assert.Equal(50, M.GetLong("P1Balance"));
        }

        [Fact]
        public void BotsAndHistoryListsFillFromTheServer()
        {
            var history = M.GetList<long>("History");
            Assert.Equal(10, history.Count);
            var items = Find("Canvas/History/Items");
            for (var i = 0; i < 10; i++)
                Assert.Equal(Kf(history[i]), Find(items.GetChild(i), "Value").GetComponent<TMP_Text>().text);

            Until(() => M.GetList<PPilotBot>("Bots")?.Count >= 5, 10);
            var bots = M.GetList<PPilotBot>("Bots");
            Frames(0.1f);
            var rows = Find("Canvas/Bots").GetComponentsInChildren<BotRocket>();
            // At most 10 bot rows are shown. Each row's name starts with "Player ", and at least
            // one row shows a value.
            Assert.Equal(Math.Min(10, M.GetList<PPilotBot>("Bots").Count), rows.Length);
            Assert.All(rows, row => Assert.StartsWith("Player ", Find(row.transform, "Name").GetComponent<TMP_Text>().text));
            Assert.Contains(rows, row => Find(row.transform, "Value").GetComponent<TMP_Text>().text != "");
        }

        [Fact]
        public void SpaceStartsACommunityJackpotThatReachesTheSeatWithAnOpenBet()
        {
            SeatOneAtNextBet();
            PlaceBet();
            var bet = (long)P1Bet.Bet;

            Press(KeyCode.Space);
            Until(() => Find("Canvas/UFO").gameObject.activeSelf, 3);
            // Space starts a jackpot paying 100 times the open bet; a 200 bet gets 20000.
            // BalanceReal shows the win at once, while the -20000 offset holds P1Balance at 100000
            // - 200. Within 15 s P1Balance counts up and the offset returns to 0.
            Assert.Equal(-bet * 100, M.GetLong("P1BalanceOffset"));
            Until(() => M.GetLong("P1BalanceReal") == StartBalance - bet + bet * 100, 3);
            Assert.Equal(StartBalance - bet, M.GetLong("P1Balance"));
            Until(() => M.GetLong("P1Balance") == StartBalance - bet + bet * 100, 15);
            Assert.Equal(0, M.GetLong("P1BalanceOffset"));
        }

        [Fact]
        public void JackpotBarShowsTheServersJackpotsAndASeatsJackpotWinOpensItsPopup()
        {
            Until(() => M.GetList<PEventJackpot>("Jackpots")?.Count == 5 && Find("Canvas/JackpotBar").gameObject.activeSelf, 3);
            var names = Find("Canvas/JackpotBar").GetComponentsInChildren<RocketGame.UI.Jp.JackpotItem>()
                .Select(i => i.GetComponentsInChildren<TMP_Text>().First(t => t.name == "Name").text);
            // The bar's Name texts list the five server jackpots in this order.
            Assert.Equal(new[] { "GRAND", "MAJOR", "GLOBAL", "MINOR", "MINI" }, names);

            // the server draws a jackpot for a won bet of its jackpot place at the crash
            Kit.Set(Host.Roots.First(r => r.name == "LocalServerRocket").GetComponent<LocalServerRocket>(), "_jpPlace", 1);
            SeatOneAtNextBet();
            PlaceBet();
            Until(() => P1Status == EPilotPlayerStateType.Play, 15);
            // Taking the bet in flight makes it a won bet of jackpot place 1, which opens the
            // seat's jackpot popup.
            Click(0);
            var popup = Find("Canvas/PlayerList/Player(Clone)/View/Popups/Jackpot");
            Until(() => popup.gameObject.activeInHierarchy, 20);
            // The popup title selects the drawn jackpot, and its value is Border divided by 100 in
            // the KES format.
            var jackpot = M.GetList<PEventJackpot>("Jackpots").Single(j => j.JackpotName == Text("Canvas/PlayerList/Player(Clone)/View/Popups/Jackpot/Title"));
            Assert.Equal($"KES{jackpot.Border / 100:N2}", Text("Canvas/PlayerList/Player(Clone)/View/Popups/Jackpot/Value"));
            Assert.True(M.GetBool("P1JackpotShow"));
        }
    }
}
