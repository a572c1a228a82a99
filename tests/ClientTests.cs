/*
 * Tests the rocket game's network client in two ways. First, bets go through RocketGameClient to a
 * LocalServerRocket placed in the scene, and balances are checked both in the reply and in the
 * server's own store. Second, a GameTcpClient talks to a raw loopback socket, and the test plays
 * the server by reading and writing length-prefixed PHTTPPacket frames itself. Replies and
 * subscriptions only advance while frames run, so every wait goes through RunUntil.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Google.Protobuf;
using log4net;
using RocketGame;
using SolreTec.Common.Internal.Client;
using SolreTec.RocketGame.InternalRocket;
using UniRx;
using UnityEngine;
using Xunit;
using ZalmeNo;
using ZalmeNo.Internal;
using ZalmeNo.Internal.Proto.PHttp;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;

namespace Tests
{
    // GameClient joined to a local server in the scene, and GameTcpClient against a loopback server.
    [Collection("Unity")]
    public class ClientTests
    {
        /// <summary>
        /// Checks done before each frame, so a condition that already holds costs no frame. The
        /// limit is wall-clock time from the Stopwatch, not a frame count, and the 1 ms sleep lets
        /// real time pass between frames.
        /// </summary>
        private static void RunUntil(Func<bool> done, float deltaTime = 0.02f, int maxMs = 30000)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < maxMs, "timed out");
                Host.Frame(deltaTime);
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Waits for either outcome of the observable. On success the response is set; on refusal
        /// the exception is set, such as GameTcpException&lt;PPilotStatus&gt;.
        /// </summary>
        private static (PClientResponse, Exception) Bet(uint place, ulong stake)
        {
            PClientResponse res = null;
            Exception err = null;
            RocketGameClient.Instance.Request(new PPilotGameRequest { Bet = new PPilotBet { Place = place, Bet = stake } })
                            .Subscribe(r => res = r, e => err = e);
            RunUntil(() => res != null || err != null);
            return (res, err);
        }

        [Fact]
        public void LocalRocketServerTakesStakesAndRejectsWrongBets()
        {
            Host.Reset();
            Host.DataFolder = Path.Combine(Path.GetTempPath(), "clienttests-" + Guid.NewGuid().ToString("N"));
            Settings.Model = new SimpleModel();
            var go = new GameObject("Server");
            var server = go.AddComponent<LocalServerRocket>();
            go.AddComponent<RocketGameClientRegister>();
            RunUntil(() => server.Id > 0);
            Assert.True(GameClient.Instance.Connected);

            // A seat starts at 100000, so a 500 stake leaves 99500 in both the reply's balance
            // list and the server's saved balance.
            var (res, err) = Bet(1, 500);
            Assert.Null(err);
            Assert.Equal(PPilotBetStatus.Accept, res.Pilot.Bet.Status);
            Assert.Equal(99500UL, res.Balances.Single(b => b.Place == 1).Value);
            Assert.Equal(99500UL, server.Balances.Balances.LoadData(1).Value);

            (_, err) = Bet(2, 1000000);
            // 1000000 is above the 100000 the seat holds, so the request fails with
            // InsufficientBalance and returns no response.
            Assert.Equal(PPilotStatus.InsufficientBalance, Assert.IsType<GameTcpException<PPilotStatus>>(err).Status);

            // Waits for both the server and the client model to reach Play before betting. The
            // 0.25 s frames shorten the wait.
            RunUntil(() => server.State == PEventGameState.Play, 0.25f);
            RunUntil(() => Settings.Model.Get<PPilotState>("State")?.GameState == PEventGameState.Play, 0.25f);
            (_, err) = Bet(3, 500);
            // In Play the bet is refused with WrongState, and seat 3 keeps its untouched 100000.
            Assert.Equal(PPilotStatus.WrongState, Assert.IsType<GameTcpException<PPilotStatus>>(err).Status);
            Assert.Equal(100000UL, server.Balances.Balances.LoadData(3).Value);

            // GameClient drops its LocalServer only after one more frame following the destroy.
            UnityEngine.Object.Destroy(go);
            Host.Frame(0.02f);
            Assert.Null(GameClient.Instance.LocalServer);
        }

        /// <summary>
        /// Uses the layout the client reads: a 4-byte little-endian length from BinaryWriter, then
        /// the packet bytes. The writer is flushed so the client sees the frame at once.
        /// </summary>
        private static void Write(BinaryWriter writer, PClientResponse response)
        {
            var packet = new PHTTPPacket { Payload = response.ToByteString() }.ToByteArray();
            writer.Write((uint) packet.Length);
            writer.Write(packet);
            writer.Flush();
        }

        [Fact]
        public void TcpReplyIsMatchedToItsRequestByTrx()
        {
            Host.Reset();
            // Port 0 lets the OS pick a free port, which is read back from LocalEndpoint for the
            // client config.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var client = new GameTcpClient();
            PClientResponse push = null, reply = null;
            Exception error = null;
            client.OnReceiveEvent = r => push = r;
            try
            {
                client.Init(new TcpConfig { Host = "127.0.0.1", Port = ((IPEndPoint) listener.LocalEndpoint).Port },
                            2000, LogManager.GetLogger("TEST"));
                client.CreateClient();
                client.Connect();
                var accept = listener.AcceptTcpClientAsync();
                RunUntil(() => accept.IsCompleted && client.Connected, maxMs: 5000);
                using var peer = accept.Result;
                var stream = peer.GetStream();
                // The 5 s read timeout makes the blocking reads below fail rather than hang if the
                // client sends nothing.
                stream.ReadTimeout = 5000;

                var request = new PClientRequest { Trx = ByteString.CopyFrom(1, 2, 3), Ping = new PPing { Time = 42 } };
                client.ObservableSend(request).Subscribe(r => reply = r, e => error = e);

                var reader = new BinaryReader(stream);
                // Reads the client's frame in the same layout Write produces: a uint32 length,
                // then that many bytes.
                var packet = PHTTPPacket.Parser.ParseFrom(reader.ReadBytes((int) reader.ReadUInt32()));
                Assert.Equal(PHTTPCompressionType.None, packet.Compression);
                var sent = PClientRequest.Parser.ParseFrom(packet.Payload);
                Assert.Equal(request.Trx, sent.Trx);
                Assert.Equal(42UL, sent.Ping.Time);

                var writer = new BinaryWriter(stream);
                // Trx 9 matches no pending request, so this frame goes to OnReceiveEvent as a push
                // (time 7). The next frame echoes the request's Trx and completes ObservableSend
                // with time 42.
                Write(writer, new PClientResponse { Trx = ByteString.CopyFrom(9), Ping = new PPing { Time = 7 } });
                Write(writer, new PClientResponse { Trx = sent.Trx, Ping = sent.Ping });
                RunUntil(() => error != null || (reply != null && push != null), maxMs: 5000);
                Assert.Null(error);
                Assert.Equal(42UL, reply.Ping.Time);
                Assert.Equal(7UL, push.Ping.Time);
            }
            finally
            {
                // Runs even after a failed assertion, so the socket and listener are always
                // closed.
                client.Disconnect();
                listener.Stop();
            }
        }
    }
}
