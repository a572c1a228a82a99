// Stand-in for UniRx's main-thread dispatcher, not the library itself: a queue and per-frame ticks drained at each frame start.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

namespace UniRx
{
    internal static class MainThread
    {
        private static readonly ConcurrentQueue<Action> _queue = new ConcurrentQueue<Action>();
        private static readonly List<Tick> _ticks = new List<Tick>();
        private static Runner _runner;
        private static volatile Thread _frameThread;

        static MainThread()
        {
            Host.FrameStarted += Pump;
            _frameThread = Time.frameCount > 0 ? Host.MainThread : null;
        }

        // The thread that runs the frames; false everywhere before the first frame.
        public static bool IsCurrent => Thread.CurrentThread == _frameThread;

        public static void Post(Action action)
        {
            _queue.Enqueue(action);
        }

        // Calls step once per frame on the main thread until it returns false or the result is disposed.
        public static IDisposable EveryFrame(Func<bool> step)
        {
            var tick = new Tick(step);
            lock (_ticks)
                _ticks.Add(tick);
            return tick;
        }

        public static MonoBehaviour CoroutineHost
        {
            get
            {
                if (_runner == null)
                {
                    var go = new GameObject("UniRx.MainThread");
                    UnityEngine.Object.DontDestroyOnLoad(go);
                    _runner = go.AddComponent<Runner>();
                }
                return _runner;
            }
        }

        // Work posted while draining waits for the next frame, as Unity's dispatcher does.
        private static void Pump()
        {
            _frameThread = Thread.CurrentThread;
            for (var n = _queue.Count; n > 0 && _queue.TryDequeue(out var action); n--)
            {
                Run(action);
            }
            Tick[] ticks;
            lock (_ticks)
                ticks = _ticks.ToArray();
            foreach (var tick in ticks)
            {
                if (!tick.Disposed)
                    Run(() => tick.Disposed = !tick.Step());
                if (tick.Disposed)
                    lock (_ticks)
                        _ticks.Remove(tick);
            }
        }

        private static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        private sealed class Tick : IDisposable
        {
            public readonly Func<bool> Step;
            public volatile bool Disposed;

            public Tick(Func<bool> step)
            {
                Step = step;
            }

            public void Dispose()
            {
                Disposed = true;
            }
        }

        private sealed class Runner : MonoBehaviour
        {
        }
    }
}
