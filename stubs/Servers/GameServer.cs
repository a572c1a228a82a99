// Stand-in for the game server: TCP in AxTcpClient's framing (uint32 LE length, PHTTPPacket, gzip payloads),
// PClientRequest in, PClientResponse out with the request's Trx. It answers pings, the device PIN and subscriptions itself
// and hands the game requests to the project's own in-process servers (HostedGames): Pilot to LocalServerRocket,
// InstantFruitSlot and Double to LocalServerFruitSlot; their pushes go to the clients of their game. The info answers get
// what an operator's server sets (language, value format, banner, logo, disable_logo, messages, skin, FruitSlots jackpots)
// from the flags; lines on stdin (Command) put an operator's events into LocalServerRocket's event queue.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Google.Protobuf;
using UnityEngine;
using ZalmeNo.Internal;
using ZalmeNo.Internal.Proto.PHttp;
using ZalmeNo.Internal.Proto.QuadaNia;

namespace Servers
{
    public class GameServer : IDisposable
    {
        private readonly ServerSettings _settings;
        private readonly TcpListener _listener;
        private readonly HostedGames _games;
        private readonly Dictionary<TcpClient, PModule> _clients = new Dictionary<TcpClient, PModule>();
        private readonly Dictionary<ByteString, TcpClient> _subscribed = new Dictionary<ByteString, TcpClient>();

        public GameServer(ServerSettings settings)
        {
            _settings = settings;
            _games = new HostedGames(settings, Push);
            _listener = new TcpListener(IPAddress.Loopback, settings.GamePort);
            _listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    var client = _listener.AcceptTcpClient();
                    client.NoDelay = true;
                    _games.Run(() => _clients[client] = PModule.PGamesNone);
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception) { }
        }

        private void Serve(TcpClient client)
        {
            var endPoint = client.Client.RemoteEndPoint;
            try
            {
                var stream = client.GetStream();
                var reader = new BinaryReader(stream);
                while (true)
                {
                    var pck = PHTTPPacket.Parser.ParseFrom(reader.ReadBytes((int) reader.ReadUInt32()));
                    var bytes = pck.Payload.ToByteArray();
                    if (pck.Compression == PHTTPCompressionType.Gzip)
                        bytes = Gzip(bytes, CompressionMode.Decompress);
                    var request = PClientRequest.Parser.ParseFrom(bytes);
                    var (data, text) = _games.Run(() =>
                    {
                        var response = Handle(client, request);
                        return (response.ToByteArray(), Describe(response));
                    });
                    StandInServers.Log("game", $"{endPoint} {Describe(request)} -> {text}");
                    Send(stream, data);
                }
            }
            catch (Exception e)
            {
                StandInServers.Log("game", $"{endPoint} closed ({e.GetType().Name})");
            }
            finally
            {
                _games.Run(() =>
                {
                    foreach (var token in _subscribed.Where(s => s.Value == client).Select(s => s.Key).ToList())
                        _subscribed.Remove(token);
                    _clients.Remove(client);
                });
                client.Close();
            }
        }

        private void Send(NetworkStream stream, byte[] data)
        {
            var pck = new PHTTPPacket { Payload = ByteString.CopyFrom(data) };
            if (_settings.GzipFrom > 0 && data.Length > _settings.GzipFrom)
            {
                pck.Compression = PHTTPCompressionType.Gzip;
                pck.Payload = ByteString.CopyFrom(Gzip(data, CompressionMode.Compress));
            }
            var pckBytes = pck.ToByteArray();
            var frame = new byte[4 + pckBytes.Length];
            BitConverter.TryWriteBytes(frame.AsSpan(0, 4), (uint) pckBytes.Length);
            pckBytes.CopyTo(frame, 4);
            lock (stream)
                stream.Write(frame, 0, frame.Length);
        }

        private static byte[] Gzip(byte[] data, CompressionMode mode)
        {
            using (var output = new MemoryStream())
            {
                if (mode == CompressionMode.Compress)
                {
                    using (var gzip = new GZipStream(output, mode))
                        gzip.Write(data, 0, data.Length);
                }
                else
                {
                    using (var gzip = new GZipStream(new MemoryStream(data), mode))
                        gzip.CopyTo(output);
                }
                return output.ToArray();
            }
        }

        private PClientResponse Handle(TcpClient client, PClientRequest request)
        {
            var response = new PClientResponse
            {
                Token = request.Token, DeviceId = request.DeviceId, PlaceId = request.PlaceId, Module = request.Module, Trx = request.Trx
            };
            if (request.Ping != null)
                response.Ping = new PPing { Time = request.Ping.Time };
            if (!string.IsNullOrEmpty(_settings.Pin))
                response.Device = new PDevice { Pin = new PPin { Pin = _settings.Pin } };
            if (request.Connection != null)
                response.Connection = Connect(client, request);
            if (request.Module != PModule.PGamesNone)
                _clients[client] = request.Module;
            if (request.Pilot != null)
                Game(_games.Rocket, request, response);
            else if (request.InstantFruitSlot != null || request.Double != null)
                Game(_games.Fruit, request, response);
            return response;
        }

        // The hosted server's answer, its refusals as the status of the game's part, and the operator's settings.
        private void Game(SolreTec.Common.Internal.LocalServer.AGameLocalServer server, PClientRequest request, PClientResponse response)
        {
            try
            {
                var answer = server.RequestHandle(request);
                response.Pilot = answer.Pilot;
                response.InstantFruitSlot = answer.InstantFruitSlot;
                response.Double = answer.Double;
                response.Balances.AddRange(answer.Balances);
            }
            catch (GameTcpException<PPilotStatus> e)
            {
                response.Pilot = new PPilotGameResponse { Status = e.Status, StatusDescription = e.Message };
            }
            catch (GameTcpException<PInstantFruitSlotsStatus> e)
            {
                response.InstantFruitSlot = new PInstantFruitSlotGameResponse { Status = e.Status, StatusDescription = e.Message };
            }
            catch (GameTcpException<PDoubleGameStatus> e)
            {
                response.Double = new PDoubleGameResponse { Status = e.Status, StatusDescription = e.Message };
            }

            if (request.Pilot?.Ping != null && response.Pilot != null)
                response.Pilot.Ping = new PPilotPing { Time = request.Pilot.Ping.Time };
            // a community jackpot in the answer is addressed to the cabinet that asked
            foreach (var jackpot in response.Pilot?.Event?.CommunityJackpot?.Jackpots ?? Enumerable.Empty<PEventCommunityJackpot>())
                jackpot.Token = request.Token;
            var pilot = response.Pilot?.Info;
            if (pilot != null)
            {
                pilot.Language = _settings.Language;
                pilot.ValueFormat = ValueFormat;
                pilot.BannerUrl = FileUrl(_settings.Banner);
                pilot.LogoUrl = FileUrl(_settings.Logo);
                pilot.DisableLogo = _settings.DisableLogo;
                pilot.Message.AddRange(_settings.Messages);
                pilot.CustomSkin = _settings.Skin;
            }
            if (response.InstantFruitSlot == null)
                return;
            if (response.InstantFruitSlot.Info != null)
            {
                var fruit = response.InstantFruitSlot.Info = response.InstantFruitSlot.Info.Clone();
                fruit.Language = _settings.Language;
                fruit.ValueFormat = ValueFormat;
                fruit.BannerUrl = FileUrl(_settings.Banner);
                fruit.LogoUrl = FileUrl(_settings.Logo);
                fruit.DisableLogo = _settings.DisableLogo;
            }
            response.InstantFruitSlot.Jackpots = new PEventJackpots { Jackpots = { _settings.Jackpots } };
        }

        // The hosted servers' pushes (on the frame loop) to the clients that play their game.
        private void Push(PClientResponse response)
        {
            var module = response.Pilot != null ? PModule.PGamesPilot : PModule.PGamesFruitSlot;
            var data = response.ToByteArray();
            foreach (var client in _clients.Where(c => c.Value == module).Select(c => c.Key).ToList())
            {
                try
                {
                    Send(client.GetStream(), data);
                }
                catch (Exception e)
                {
                    StandInServers.Log("game", $"push to {client.Client.RemoteEndPoint} failed ({e.GetType().Name})");
                }
            }
        }

        // An operator's action: restart, cashin PLACE AMOUNT, cashout PLACE AMOUNT (amounts x100, as balances), space.
        public bool Command(string line)
        {
            var parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var rocket = _games.Rocket;
            switch (parts.FirstOrDefault())
            {
                case "restart":
                    _games.Run(() => rocket.PilotEvent.Enqueue(new PPilotEvent { Restart = new PPilotEventRestart() }));
                    return true;
                case "cashin":
                case "cashout":
                    if (parts.Length != 3 || !uint.TryParse(parts[1], out var place) || !long.TryParse(parts[2], out var amount))
                        return false;
                    amount = parts[0] == "cashin" ? amount : -amount;
                    _games.Run(() =>
                    {
                        rocket.Balances.ChangeBalance(place, amount);
                        rocket.PilotEvent.Enqueue(new PPilotEvent { BalanceEvent = new PPilotEventBalance { Place = place, Amount = amount } });
                    });
                    return true;
                case "space":
                    _games.Press(KeyCode.Space);
                    return true;
            }
            return false;
        }

        private PConnection Connect(TcpClient client, PClientRequest request)
        {
            var connection = new PConnection { Type = request.Connection.Type, Result = PResult.Success };
            connection.Modules.AddRange(request.Connection.Modules);
            if (request.Connection.Type == PRequestType.Subscribe)
            {
                if (_subscribed.TryGetValue(request.Token, out var other) && other != client)
                    connection.Result = PResult.DuplicateConnection;
                else
                    _subscribed[request.Token] = client;
            }
            else if (request.Connection.Type != PRequestType.None && _subscribed.TryGetValue(request.Token, out var own) && own == client)
            {
                _subscribed.Remove(request.Token);
            }
            return connection;
        }

        private string ValueFormat => _settings.Currency + "{Value:pt(cur,0.01)}";

        private string FileUrl(string name)
        {
            return string.IsNullOrEmpty(name) || !File.Exists(Path.Combine(_settings.FilesFolder, name))
                ? "" : $"http://127.0.0.1:{_settings.FilesPort}/{name}";
        }

        private static string Describe(IMessage message)
        {
            var text = message.ToString();
            return text.Length > 300 ? text.Substring(0, 300) + "..." : text;
        }

        public void Dispose()
        {
            _listener.Stop();
            _games.Run(() => _clients.Keys.ToList()).ForEach(c => c.Close());
            _games.Dispose();
        }
    }
}
