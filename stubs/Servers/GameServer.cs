// Stand-in for the game server: TCP in AxTcpClient's framing (uint32 LE length, PHTTPPacket, gzip payloads),
// PClientRequest in, PClientResponse out with the request's Trx. It runs no rounds: it answers pings, the device
// PIN, subscriptions, info and bets with what the settings and the request imply.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Google.Protobuf;
using ZalmeNo.Internal.Proto.PHttp;
using ZalmeNo.Internal.Proto.QuadaNia;

namespace Servers
{
    public class GameServer : IDisposable
    {
        private const string NoRound = "no round runs on the stand-in server";
        private readonly ServerSettings _settings;
        private readonly TcpListener _listener;
        private readonly object _lock = new object();
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private readonly Dictionary<ByteString, TcpClient> _subscribed = new Dictionary<ByteString, TcpClient>();
        private readonly SortedDictionary<uint, PBalance> _balances = new SortedDictionary<uint, PBalance>();
        private readonly Dictionary<ulong, PPilotBet> _bets = new Dictionary<ulong, PPilotBet>();
        private ulong _betId;

        public GameServer(ServerSettings settings)
        {
            _settings = settings;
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
                    lock (_lock)
                        _clients.Add(client);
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
                    PClientResponse response;
                    lock (_lock)
                        response = Handle(client, request);
                    StandInServers.Log("game", $"{endPoint} {Describe(request)} -> {Describe(response)}");
                    Send(stream, response.ToByteArray());
                }
            }
            catch (Exception e)
            {
                StandInServers.Log("game", $"{endPoint} closed ({e.GetType().Name})");
            }
            finally
            {
                lock (_lock)
                {
                    _clients.Remove(client);
                    foreach (var token in _subscribed.Where(s => s.Value == client).Select(s => s.Key).ToList())
                        _subscribed.Remove(token);
                }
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
            for (uint place = 1; place <= (request.PlayersCount?.PlayerCount ?? 0); place++)
                Balance(place);
            if (request.Pilot != null)
                response.Pilot = Pilot(request.Pilot);
            if (request.InstantFruitSlot != null)
                response.InstantFruitSlot = Fruit(request.InstantFruitSlot);
            if (request.Double != null)
                response.Double = new PDoubleGameResponse { Trx = request.Double.Trx, Status = PDoubleGameStatus.Error, StatusDescription = NoRound };
            if (request.Module != PModule.PGamesNone)
                response.Balances.AddRange(_balances.Values.Select(b => b.Clone()));
            return response;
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

        private PBalance Balance(uint place)
        {
            if (!_balances.TryGetValue(place, out var balance))
                _balances[place] = balance = new PBalance { Place = place, Currency = _settings.Currency, Value = _settings.Balance };
            return balance;
        }

        private string ValueFormat => _settings.Currency + "{Value:pt(cur,0.01)}";

        private string FileUrl(string name)
        {
            return string.IsNullOrEmpty(name) || !File.Exists(Path.Combine(_settings.FilesFolder, name))
                ? "" : $"http://127.0.0.1:{_settings.FilesPort}/{name}";
        }

        private PPilotGameResponse Pilot(PPilotGameRequest request)
        {
            var response = new PPilotGameResponse { Trx = request.Trx, Status = PPilotStatus.Ok };
            if (request.Ping != null)
                response.Ping = new PPilotPing { Time = request.Ping.Time };
            if (request.Info != null)
                response.Info = new PPilotInfo
                {
                    Language = _settings.Language, ValueFormat = ValueFormat, BannerUrl = FileUrl(_settings.Banner), LogoUrl = FileUrl(_settings.Logo),
                    Bets = { _settings.Bets }
                };
            if (request.Bet != null)
            {
                var balance = Balance(request.Bet.Place);
                if (balance.Value < request.Bet.Bet)
                {
                    response.Status = PPilotStatus.InsufficientBalance;
                    return response;
                }
                balance.Value -= request.Bet.Bet;
                var bet = request.Bet.Clone();
                bet.Id = ++_betId;
                bet.Status = PPilotBetStatus.Accept;
                bet.Currency = balance.Currency;
                _bets[bet.Id] = bet;
                response.Bet = bet;
            }
            if (request.UnBet != null)
            {
                if (_bets.Remove(request.UnBet.Id, out var bet))
                {
                    Balance(bet.Place).Value += bet.Bet;
                    response.UnBet = request.UnBet;
                }
                else
                {
                    response.Status = PPilotStatus.WrongBetState;
                }
            }
            if (request.Take != null)
            {
                response.Status = PPilotStatus.WrongState;
                response.StatusDescription = NoRound;
            }
            response.Bets.AddRange(_bets.Values);
            return response;
        }

        private PInstantFruitSlotGameResponse Fruit(PInstantFruitSlotGameRequest request)
        {
            var response = new PInstantFruitSlotGameResponse { Trx = request.Trx, Status = PInstantFruitSlotsStatus.Ok };
            if (request.Info != null)
                response.Info = new PInstantFruitSlotInfo
                {
                    Language = _settings.Language, ValueFormat = ValueFormat, BannerUrl = FileUrl(_settings.Banner), LogoUrl = FileUrl(_settings.Logo)
                };
            if (request.PlaceBet.Count > 0)
            {
                response.Status = PInstantFruitSlotsStatus.WrongState;
                response.StatusDescription = NoRound;
            }
            return response;
        }

        private static string Describe(IMessage message)
        {
            var text = message.ToString();
            return text.Length > 300 ? text.Substring(0, 300) + "..." : text;
        }

        public void Dispose()
        {
            _listener.Stop();
            lock (_lock)
                _clients.ForEach(c => c.Close());
        }
    }
}
