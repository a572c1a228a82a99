/*
 * Plays GAME_FruitsSlot end to end after loading it the way the start program does. Boot fixes the
 * server's draws and the seat balances. The helpers turn key, mouse and wheel input into frames.
 * Tests read results from the scene model and from visible TMP texts. _statuses and _timer record
 * every GameStatus and RoundTimerTime change from Boot onwards, so whole round sequences can be
 * compared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using FruitSlots._SRC;
using FruitSlots._SRC.Data;
using FruitSlots.LocalServer;
using SolreTec.Common.Device;
using SolreTec.Common.Internal.Client;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using ZalmeNo;
using ZalmeNo.Internal.Proto.QuadaNia;

namespace Tests
{
    // GAME_FruitsSlot as the start builds it, played through the fake devices (--test_devices): Shift+N adds seat N,
    // N picks it, the wheel moves its selector, a left click adds a credit or presses the selected button.
    [Collection("Unity")]
    public class FruitTests
    {
        private readonly List<EFruitGameStatus> _statuses = new List<EFruitGameStatus>();
        private readonly List<int> _timer = new List<int>();
        private readonly string _data = Path.Combine(Path.GetTempPath(), "fruittests-" + Guid.NewGuid().ToString("N"));

        // The server's draws: the first number under 51 keeps the lucky sector out, the second is the winning sector.
        private sealed class Draws : System.Random
        {
            private readonly Queue<int> _values;

            public Draws(params int[] values) => _values = new Queue<int>(values);

            /// <summary>
            /// Returns the queued values in order, ignoring the range, and then minValue on every
            /// later call.
            /// </summary>
            public override int Next(int minValue, int maxValue) => _values.Count > 0 ? _values.Dequeue() : minValue;
        }

        /// <summary>
        /// Seat i + 1 gets balances[i]. The handlers are added after the load and its first frame,
        /// and the method returns only once the round is in Bet.
        /// </summary>
        private LocalServerFruitSlot Boot(int sector, params ulong[] balances)
        {
            Host.Reset();
            Settings.GlobalModel = new ZalmeNo.Model.SimpleModel();
            Settings.Model = Settings.GlobalModel;
            Host.DataFolder = _data;
            Host.CommandLine = new[] { "x", "--test_devices" };
            DevicePlatformSelector.alreadyInit = false;
            Start.Scenes.Register();
            Start.Program.Load("GAME_FruitsSlot");
            Host.Frame(0.05f);

            var server = (LocalServerFruitSlot)GameClient.Instance.LocalServer;
            // The first draw is 0 and the second is sector, so the test decides which sector wins.
            Start.Kit.Set(server, "_rand", new Draws(0, sector));
            for (var i = 0; i < balances.Length; i++)
                server.Balances.Balances.SaveData((uint)i + 1, new PBalance { Place = (uint)i + 1, Value = balances[i] });

            Settings.Model.EventManager.AddAction("OnGameStatusChanged", () => _statuses.Add(Settings.Model.Get("GameStatus", EFruitGameStatus.Unknown)));
            Settings.Model.EventManager.AddAction("OnRoundTimerTimeChanged", () => _timer.Add(Settings.Model.GetInt("RoundTimerTime")));
            Until(() => Status == EFruitGameStatus.Bet, 60);
            return server;
        }

        private static EFruitGameStatus Status => Settings.Model.Get("GameStatus", EFruitGameStatus.Unknown);

        private static T Get<T>(string field, T def = default) => Settings.Model.Get(field, def);

        // Frames of a fixed deltaTime; the game also times some steps by the wall clock (init 3 s, spin 2 s, 0.2 s between inputs).
        private static void Until(Func<bool> done, float seconds)
        {
            // t counts game time at 0.05 s a frame, so 60 means 1200 frames; the 10 ms sleep lets
            // wall-clock steps advance meanwhile.
            for (var t = 0f; !done(); t += 0.05f)
            {
                Assert.True(t < seconds, "timed out");
                Host.Frame(0.05f);
                Thread.Sleep(10);
            }
        }

        private static void Frames(int n)
        {
            for (var i = 0; i < n; i++)
                Host.Frame(0.05f);
        }

        /// <summary>
        /// Shift is held only for the key's down frame, and both keys are then released for one
        /// frame.
        /// </summary>
        private static void Key(KeyCode key, bool shift = false)
        {
            Host.SetKey(KeyCode.LeftShift, shift);
            Host.SetKey(key, true);
            Frames(1);
            Host.SetKey(key, false);
            Host.SetKey(KeyCode.LeftShift, false);
            Frames(1);
        }

        private static void AddSeat(int seat)
        {
            // Alpha0 + 1 is Alpha1. Shift with the digit adds the seat, and once the seat is Ready
            // the plain digit picks it.
            Key(KeyCode.Alpha0 + seat, true);
            Until(() => Get($"P{seat}PlayerStatus", EFruitPlayerStatus.Unknown) == EFruitPlayerStatus.Ready, 5);
            Key(KeyCode.Alpha0 + seat);
        }

        private static void Input(Action press)
        {
            // 220 ms keeps successive inputs beyond the 0.2 s spacing.
            Thread.Sleep(220);
            press();
            Frames(2);
        }

        private static void Click(int button = 0, int times = 1)
        {
            for (var i = 0; i < times; i++)
                Input(() =>
                {
                    Host.SetMouseButton(button, true);
                    Frames(1);
                    Host.SetMouseButton(button, false);
                });
        }

        private static void Wheel(int direction) => Input(() =>
        {
            Host.SetScroll(new Vector2(0, direction));
            Frames(1);
            Host.SetScroll(Vector2.zero);
        });

        // Credits on the fruits in seat order (Cherry, Orange, ...), then the wheel up past Cherry to the play sector.
        private static void Stake(params int[] credits)
        {
            // Example: Stake(0, 1) puts nothing on Cherry, moves down to Orange for one credit,
            // moves up twice past Cherry to the play sector, and clicks there.
            for (var i = 0; i < credits.Length; i++)
            {
                if (i > 0)
                    Wheel(-1);
                Click(0, credits[i]);
            }
            for (var i = 0; i < credits.Length; i++)
                Wheel(1);
            Click();
        }

        /// <summary>
        /// Searches inactive objects too, but keeps only texts active in the hierarchy whose full
        /// path ends with path. A null result means nothing matching is shown.
        /// </summary>
        private static string Screen(string path) =>
            Host.Roots.SelectMany(r => r.transform.GetComponentsInChildren<TMP_Text>(true))
                .Where(t => t.gameObject.activeInHierarchy && Name(t.transform).EndsWith(path)).Select(t => t.text).FirstOrDefault();

        private static string Name(Transform t) => t.parent == null ? t.name : Name(t.parent) + "/" + t.name;

        [Fact]
        public void RoundRunsFromReadyThroughTheTimerAndTheServersSectorBackToReady()
        {
            Boot(1);
            AddSeat(1);
            Stake(2);

            // With Draws(0, 1), sector 1 wins; Status holds Win during the show and then returns
            // to Bet.
            Until(() => Status == EFruitGameStatus.Win, 60);
            Assert.NotNull(Screen("Field/Sector22/Win"));
            Until(() => Status == EFruitGameStatus.Bet, 30);

            // The timer counts 3, 2, 1, 0. Statuses are compared from the first Bet onwards to
            // skip those raised while loading.
            Assert.Equal(new[] { 3, 2, 1, 0 }, _timer);
            Assert.Equal(new[] { EFruitGameStatus.Bet, EFruitGameStatus.PlayStart, EFruitGameStatus.PlayStop, EFruitGameStatus.Win, EFruitGameStatus.Bet },
                _statuses.SkipWhile(s => s != EFruitGameStatus.Bet));
            var state = Get<PInstantFruitSlotState>("State");
            Assert.Equal(new uint[] { 1 }, state.Sectors);
            var bet = Assert.Single(state.Bets);
            Assert.Equal(1u, bet.PlaceId);
            // The two Cherry credits reach the server state for place 1 as symbol 0 with count 2.
            Assert.Equal((0, 2u), (bet.Places.Single().Symbol, bet.Places.Single().BetCount));
        }

        [Fact]
        public void SeatPicksFruitsAndStakesThenWaitsReady()
        {
            Boot(1);
            AddSeat(1);
            Click(0, 3);
            Wheel(-1);
            Click();

            var bets = Get<Dictionary<EFruitsType, int>>("P1PlayerBets");
            // Three clicks on Cherry and one on Orange give 4 credits; Cherry shows "03" and the
            // total shows 4.
            Assert.Equal(3, bets[EFruitsType.Cherry]);
            Assert.Equal(1, bets[EFruitsType.Orange]);
            Assert.Equal(4, Get("P1TotalBetCount", 0));
            Assert.Equal("03", Screen("Sectors/Cherry/Count"));
            Assert.Equal("4", Screen("View/TotalBet/Text"));

            Wheel(1);
            Wheel(1);
            Click();
            Until(() => _timer.Count > 0, 2);

            // Placing takes 4 × 100 = 400 from the seat at once, both as a negative offset and in
            // the balance.
            Assert.Equal(-400L, Get("P1BalanceOffset", 0L));
            Assert.Equal(100000L - 400, Get("P1Balance", 0L));
            Assert.True(Get("P1PlayerIsReady", false));
            Assert.NotNull(Screen("WaitPlate/Plate/Ready"));
            Assert.Equal(3, _timer[0]);
        }

        [Fact]
        public void WinnerSeesCountTimesMultiTimesCostAndGetsItAfterTheShowMissedSeatLosesTheStake()
        {
            Boot(1);
            AddSeat(1);
            AddSeat(2);
            // AddSeat picked seat 2 last, so the first Stake is seat 2's single credit on Orange.
            // Alpha1 then picks seat 1 for 2 credits on Cherry.
            Stake(0, 1);
            Key(KeyCode.Alpha1);
            Stake(2);

            Until(() => Status == EFruitGameStatus.Win, 60);
            // Seat 1 wins 2 × 5 × 100 = 1000, which an offset of -1000 keeps out of its balance
            // while Win shows. Seat 2, with no Cherry credit, only loses its 100.
            Assert.Equal(-1000L, Get("P1BalanceOffset", 0L));
            Assert.Equal(1000L, Get("P1Win", 0L));
            Assert.StartsWith("2×5×", Screen("Tooltip1/Formula"));
            Until(() => Screen("Win/Cherry") == SolreTec.GameUtils.FormatValue(1000), 2);
            Assert.Equal(EFruitPlayerStatus.Ready, Get("P2PlayerStatus", EFruitPlayerStatus.Unknown));
            Assert.Equal(100000L - 100, Get("P2Balance", 0L));

            Until(() => Status == EFruitGameStatus.Bet && Get("P1PlayerStatus", EFruitPlayerStatus.Unknown) == EFruitPlayerStatus.Ready, 30);
            Assert.Equal(0L, Get("P1BalanceOffset", 0L));
            // After the show the offset is 0 and the balance is 100000 - 200 + 1000 = 100800.
            Assert.Equal(100000L - 200 + 1000, Get("P1Balance", 0L));
        }

        [Fact]
        public void StakeAboveTheBalanceShowsTheErrorAndStaysAtWhatTheBalanceAllows()
        {
            Boot(1, 300);
            AddSeat(1);
            // Waits for the 300 saved in Boot to reach the seat before staking.
            Until(() => Get("P1BalanceReal", 0L) == 300, 5);
            // At 100 a credit, 300 allows three. The fourth click shows the balance error and
            // leaves Cherry at 3, and the error then hides by itself.
            Click(0, 4);

            Assert.True(Get("P1ErrorVisible", false));
            Assert.Equal(ZalmeNo.Text.Text.Get("app.error.balance"), Screen("View/Error/Text"));
            Assert.Equal(3, Get<Dictionary<EFruitsType, int>>("P1PlayerBets")[EFruitsType.Cherry]);
            Until(() => Get("P1PlayerStatus", EFruitPlayerStatus.Unknown) == EFruitPlayerStatus.Ready && !Get("P1ErrorVisible", false), 5);
        }

        [Fact]
        public void ServerLanguageOtherThanTheSavedOneReloadsTheRunningGame()
        {
            // Saves "ru" before loading. Afterwards the saved language is "en", the active scene
            // is the game again, and ReturnGameScene names it.
            Host.DataFolder = _data;
            PlayerPrefs.SetString("Lang", "ru");
            PlayerPrefs.Save();
            Boot(1);

            Assert.Equal("GAME_FruitsSlot", SceneManager.GetActiveScene().name);
            Assert.Equal("GAME_FruitsSlot", Settings.GlobalModel.GetString("ReturnGameScene"));
            Assert.Equal("en", PlayerPrefs.GetString("Lang"));
        }
    }
}
