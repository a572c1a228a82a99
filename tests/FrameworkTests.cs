/*
 * Checks the framework rules the games depend on, each through a probe that appends to the shared
 * Calls list. Covered: model sets reaching [Bind] methods on components and on the current FSM
 * state, SilentSet and Refresh, FSM enter/loop/one/exit timing, component OnRefresh and OnDelay
 * timing, and CPath sequencing. Each test compares the whole list, so both the order and the
 * number of calls matter.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.FSM;
using SimpleModel = ZalmeNo.Model.SimpleModel;
using ZalmeNo.Path;

namespace Tests
{
    // The framework rules the game rests on, through its classes as the game uses them.
    [Collection("Unity")]
    public class FrameworkTests
    {
        /// <summary>
        /// Static so that nested components and states can write to it. Clearing it per test works
        /// because the Unity collection runs these tests one at a time.
        /// </summary>
        private static readonly List<string> Calls = new();

        /// <summary>
        /// xUnit creates an instance per test, so each test starts with a reset host, one fresh
        /// model serving as both global and scene model, and no FSM.
        /// </summary>
        public FrameworkTests()
        {
            Host.Reset();
            Calls.Clear();
            Settings.GlobalModel = new SimpleModel();
            Settings.Model = Settings.GlobalModel;
            Settings.Fsm = null;
        }

        private class ScoreView : MonoBehaviourExtBind
        {
            [Bind]
            private void OnScoreChanged(int score) => Calls.Add($"view {score}");

            /// <summary>
            /// Receives Language set on the global model, even after GameMain has replaced
            /// Settings.Model.
            /// </summary>
            [Model.Bind("OnLanguageChanged")]
            private void Language(string language) => Calls.Add($"lang {language}");
        }

        [State("Wait")]
        private class SWait : FSMState
        {
            [Bind]
            public void OnScoreChanged(int score) => Calls.Add($"wait {score}");
        }

        [State("Play")]
        private class SPlay : FSMState
        {
            /// <summary>
            /// Invoked with the score alone, so the default "none" fills the second parameter.
            /// </summary>
            [Bind]
            public void OnScoreChanged(int score, string unused = "none") => Calls.Add($"play {score} {unused}");
        }

        // A game main: installs model and FSM in [OnAwake], starts in [OnStart], ticks in [OnUpdate]
        // and forwards the model event to the FSM.
        private class GameMain : MonoBehaviourExtBind
        {
            [OnAwake]
            private void Init()
            {
                Settings.Model = new SimpleModel();
                Settings.Fsm = new FSM();
                Settings.Fsm.Add(new SWait());
                Settings.Fsm.Add(new SPlay());
            }

            [OnStart]
            private void StartFsm() => Settings.Fsm.Start("Play");

            [OnUpdate]
            private void UpdateFsm() => Settings.Fsm.Update(Time.deltaTime);

            /// <summary>
            /// The FSM calls the handler only on its current state, so SWait records nothing while
            /// Play runs.
            /// </summary>
            [Bind]
            private void OnScoreChanged() => Settings.Fsm.Invoke("OnScoreChanged", Model.GetInt("Score"));
        }

        [Fact]
        public void ModelSetReachesBindOnComponentAndCurrentState()
        {
            var view = new GameObject("view").AddComponent<ScoreView>();
            new GameObject("main").AddComponent<GameMain>();
            // After one frame, GameMain has installed its model and FSM and is in Play.
            Host.Frame(0.1f);

            view.Model.Set("Score", 5);
            Settings.GlobalModel.Set("Language", "en");

            // view.Model follows the model GameMain installed, not the one present when the view
            // was added.
            Assert.Same(Settings.Model, view.Model);
            Assert.Equal(new[] {"view 5", "play 5 none", "lang en"}, Calls);

            // Once the view is destroyed, only the FSM path answers a new Score.
            Object.Destroy(view.gameObject);
            Host.Frame(0.1f);
            Calls.Clear();
            Settings.Model.Set("Score", 6);
            Assert.Equal(new[] {"play 6 none"}, Calls);
        }

        [Fact]
        public void SilentSetStoresWithoutEventAndRefreshRaisesIt()
        {
            var model = new SimpleModel();
            var seen = new List<object>();
            model.EventManager.AddAction<long>("OnBalanceChanged", v => seen.Add(v));
            model.EventManager.AddAction("ModelChanged", () => seen.Add("any"));

            // Stores 10 without raising the field event or ModelChanged; the value reads back as
            // 10L.
            model.SilentSet("Balance", 10);
            Assert.Empty(seen);
            Assert.Equal(10L, model.GetLong("Balance"));

            // Raises the field's event with its value first, then ModelChanged.
            model.Refresh("Balance");
            Assert.Equal(new object[] {10L, "any"}, seen);
            Assert.Equal("none", model.GetString("Missing", "none"));
        }

        [State("A")]
        private class SA : FSMState
        {
            [Enter] private void Enter() => Calls.Add("enter A");
            [Exit] private void Exit() => Calls.Add("exit A");
            [Loop(0.5f, 0.2f)] private void Tick() => Calls.Add("loop A");
            [One(1)] private void Next() => Parent.Change("B");
        }

        [State("B")]
        private class SB : FSMState
        {
            [Enter] private void Enter() => Calls.Add("enter B");
            [One(0.3f)] private void Once() => Calls.Add("one B");
            [Loop(0.2f)] private void Tick() => Calls.Add("loop B");
        }

        [Fact]
        public void FsmRunsEnterLoopOneExitInOrder()
        {
            var fsm = new FSM();
            fsm.Add(new SA());
            fsm.Add(new SB());
            fsm.Start("A");
            // Sixteen 0.1 s updates. A loops at 0.2 s and again at 0.7 s, and its One(1) at 1.0 s
            // exits A and enters B. B times from its entry: it loops at 0.2, 0.4 and 0.6 s, with
            // One(0.3) between the first two loops.
            for (var i = 0; i < 16; i++)
            {
                fsm.Update(0.1f);
                Calls.Add($"t{i + 1}");
            }

            Assert.Equal(new[]
            {
                "enter A", "t1", "loop A", "t2", "t3", "t4", "t5", "t6", "loop A", "t7", "t8", "t9",
                "exit A", "enter B", "t10", "t11", "loop B", "t12", "one B", "t13", "loop B", "t14", "t15", "loop B", "t16"
            }, Calls);
        }

        private class Timed : MonoBehaviourExt
        {
            [OnStart]
            private void Begin() => OnDelay(() => Calls.Add("delay"), 0.25f);

            [OnRefresh(0.3f, 0.1f)]
            private void Refresh() => Calls.Add("refresh");

            [OnRefresh(0.5f)]
            private void Later() => Calls.Add("later");
        }

        [Fact]
        public void OnRefreshAndOnDelayFollowTheFrames()
        {
            new GameObject("timed").AddComponent<Timed>();
            // Eight 0.1 s frames. OnRefresh(0.3, 0.1) fires at frames 1, 4 and 7, OnRefresh(0.5)
            // fires once at frame 5, and the 0.25 s delay fires at frame 3.
            for (var i = 0; i < 8; i++)
            {
                Host.Frame(0.1f);
                Calls.Add($"f{i + 1}");
            }

            Assert.Equal(new[] {"refresh", "f1", "f2", "delay", "f3", "refresh", "f4", "later", "f5", "f6", "refresh", "f7", "f8"}, Calls);
        }

        [Fact]
        public void PathRunsWaitsActionsAndEasingsInOrder()
        {
            var values = new List<float>();
            var path = CPath.Create()
                            .Wait(0.25f)
                            .Action(() => Calls.Add("after wait"))
                            .EasingLinear(0.4f, 0, 4, values.Add)
                            .Action(() => Calls.Add("done"));

            // The first 0.2 s stays inside the wait. The second update crosses 0.25 s, runs the
            // action and spends the remaining 0.15 s on the easing: 0.15 / 0.4 × 4 = 1.5. The
            // third reaches 0.35 s, giving 3.5. The fourth passes 0.4 s, clamps at 4 and runs the
            // final action.
            path.Update(0.2f);
            Assert.Empty(Calls);
            path.Update(0.2f);
            path.Update(0.2f);
            Assert.True(path.IsPlaying);
            path.Update(0.2f);

            Assert.Equal(new[] {"after wait", "done"}, Calls);
            Assert.Equal(new[] {1.5f, 3.5f, 4f}, values, new FloatComparer());
            Assert.False(path.IsPlaying);
        }

        /// <summary>
        /// Compares within 1e-4; the constant hash sends every pair to Equals.
        /// </summary>
        private class FloatComparer : IEqualityComparer<float>
        {
            public bool Equals(float a, float b) => System.Math.Abs(a - b) < 1e-4f;
            public int GetHashCode(float f) => 0;
        }
    }
}
