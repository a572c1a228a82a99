// The game rounds of the stand-in game server: the project's own in-process servers (LocalServerRocket,
// LocalServerFruitSlot) hosted in the server process on the Unity stand-in's frame loop (about 30 frames a second), so
// that their Update, Time and coroutines run as in the game. Other threads reach them through Run, between frames; their
// pushes (through GameClient.ReceivePush) go to Push.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using FruitSlots.LocalServer;
using RocketGame;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.LocalServer;
using UnityEngine;
using ZalmeNo.Internal.Proto.QuadaNia;

namespace Servers
{
    public class HostedGames : IGameClientHandler, IDisposable
    {
        private readonly object _lock = new object();
        private readonly List<KeyCode> _pressed = new List<KeyCode>();
        private readonly Action<PClientResponse> _push;
        private volatile bool _stop;

        public HostedGames(ServerSettings settings, Action<PClientResponse> push)
        {
            _push = push;
            var ready = new ManualResetEventSlim();
            new Thread(() => Loop(settings, ready)) { IsBackground = true, Name = "frames" }.Start();
            ready.Wait();
        }

        public LocalServerRocket Rocket { get; private set; }
        public LocalServerFruitSlot Fruit { get; private set; }

        private void Loop(ServerSettings settings, ManualResetEventSlim ready)
        {
            lock (_lock)
            {
                Host.Reset();
                Host.DataFolder = Path.Combine(Path.GetTempPath(), "standin-servers-" + settings.GamePort);
                GameClient.Instance.RegisterHandler(this);
                Rocket = new GameObject("LocalServerRocket").AddComponent<LocalServerRocket>();
                Fruit = new GameObject("LocalServerFruitSlot").AddComponent<LocalServerFruitSlot>();
                foreach (var server in new AGameLocalServer[] { Rocket, Fruit })
                    foreach (var place in server.Balances.Balances.LoadAllData().Keys.ToList())
                        server.Balances.Balances.SaveData(place, new PBalance { Place = place, Value = settings.Balance });
            }
            ready.Set();

            var clock = Stopwatch.StartNew();
            var last = 0.0;
            while (!_stop)
            {
                lock (_lock)
                {
                    var now = clock.Elapsed.TotalSeconds;
                    Host.Frame((float) Math.Min(now - last, 1.0 / 3));
                    last = now;
                    _pressed.ForEach(key => Host.SetKey(key, false));
                    _pressed.Clear();
                }
                Thread.Sleep(33);
            }
        }

        public T Run<T>(Func<T> call)
        {
            lock (_lock)
                return call();
        }

        public void Run(Action call)
        {
            lock (_lock)
                call();
        }

        // a key held down for one frame (LocalServerRocket's Space starts a community jackpot)
        public void Press(KeyCode key)
        {
            lock (_lock)
            {
                Host.SetKey(key, true);
                _pressed.Add(key);
            }
        }

        public void ResponseHandle(PClientResponse clientResponse) => _push(clientResponse);

        public IObservable<PClientResponse> RequestReconnect() => throw new NotSupportedException();

        public IObservable<PClientResponse> RequestPin() => throw new NotSupportedException();

        public void Dispose()
        {
            _stop = true;
        }
    }
}
