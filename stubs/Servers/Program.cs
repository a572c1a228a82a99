// Stand-in servers for the cabinet, all on loopback: the game server (TCP, with the game rounds of the project's own
// in-process servers), the Wi-Fi service (HTTP), static files (HTTP) and a DNS resolver (UDP). Each port and answer comes
// from a flag; lines on stdin are the operator's events (GameServer.Command).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ZalmeNo.Internal.Proto.QuadaNia;

namespace Servers
{
    public class ServerSettings
    {
        public int GamePort = 7777;
        public int WifiPort = 8081;
        public int FilesPort = 8090;
        public int DnsPort = 5300;
        public string FilesFolder = "files";
        public string Pin;
        public List<KeyValuePair<string, int>> Networks = new List<KeyValuePair<string, int>>();
        public string WifiPassword;
        public bool Link = true;
        public Dictionary<string, string> Hosts = new Dictionary<string, string>();
        public ulong Balance = 100000;
        public string Currency = "KES";
        public string Language = "en";
        public string Banner = "banner.mp4";
        public string Logo = "logo.png";
        public bool DisableLogo;
        public List<string> Messages = new List<string>();
        public PPilotCustomSkin Skin;
        public List<PEventJackpot> Jackpots = new List<PEventJackpot>();
        public int GzipFrom;

        public static ServerSettings Parse(string[] args)
        {
            var s = new ServerSettings();
            foreach (var arg in args)
            {
                var eq = arg.IndexOf('=');
                var key = eq < 0 ? arg : arg.Substring(0, eq);
                var value = eq < 0 ? "" : arg.Substring(eq + 1);
                switch (key)
                {
                    case "--game-port": s.GamePort = int.Parse(value); break;
                    case "--wifi-port": s.WifiPort = int.Parse(value); break;
                    case "--files-port": s.FilesPort = int.Parse(value); break;
                    case "--dns-port": s.DnsPort = int.Parse(value); break;
                    case "--files": s.FilesFolder = value; break;
                    case "--pin": s.Pin = value; break;
                    case "--wifi":
                        s.Networks = value.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(n => n.Split(':'))
                            .Select(n => new KeyValuePair<string, int>(n[0], n.Length > 1 ? int.Parse(n[1]) : 0)).ToList();
                        break;
                    case "--wifi-password": s.WifiPassword = value; break;
                    case "--link": s.Link = value != "0" && value != "off"; break;
                    case "--hosts":
                        s.Hosts = value.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(h => h.Split('='))
                            .ToDictionary(h => h[0].ToLowerInvariant(), h => h.Length > 1 ? h[1] : "127.0.0.1");
                        break;
                    case "--balance": s.Balance = ulong.Parse(value); break;
                    case "--currency": s.Currency = value; break;
                    case "--language": s.Language = value; break;
                    case "--banner": s.Banner = value; break;
                    case "--logo": s.Logo = value; break;
                    case "--disable-logo": s.DisableLogo = value != "0"; break;
                    case "--message": s.Messages.Add(value); break;
                    case "--skin":
                        var skin = value.Split(':');
                        s.Skin = new PPilotCustomSkin { RocketSkin = int.Parse(skin[0]) };
                        if (skin.Length > 1)
                            s.Skin.RocketElements.AddRange(skin[1].Split(',').Select(int.Parse));
                        break;
                    case "--jackpots":
                        s.Jackpots = value.Split(',').Select(j => j.Split(':')).Select((j, i) => new PEventJackpot
                        {
                            JackpotId = (ulong) i + 1, Order = (uint) i + 1, JackpotName = j[0], Accumulate = ulong.Parse(j[1]), Border = ulong.Parse(j[1])
                        }).ToList();
                        break;
                    case "--gzip": s.GzipFrom = int.Parse(value); break;
                    default: throw new ArgumentException("unknown flag " + arg);
                }
            }
            return s;
        }
    }

    public class StandInServers : IDisposable
    {
        public readonly GameServer Game;
        private readonly HttpServers _http;
        private readonly DnsServer _dns;

        public StandInServers(ServerSettings settings)
        {
            Game = new GameServer(settings);
            _http = new HttpServers(settings);
            _dns = new DnsServer(settings);
        }

        public static void Log(string server, string text)
        {
            Console.WriteLine($"{DateTime.Now:HH:mm:ss.fff} [{server}] {text}");
        }

        public void Dispose()
        {
            Game.Dispose();
            _http.Dispose();
            _dns.Dispose();
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            ServerSettings settings;
            try
            {
                settings = ServerSettings.Parse(args);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message + "\nflags: --game-port=7777 --wifi-port=8081 --files-port=8090 --dns-port=5300 "
                    + "--files=files --pin=PIN --wifi=Name:80,Name2:45 --wifi-password=P --link=1|0 --hosts=name[=ip],... "
                    + "--balance=100000 --currency=KES --language=en --banner=banner.mp4 --logo=logo.png --disable-logo=1 --message=TEXT "
                    + "--skin=N[:E,E,...] --jackpots=NAME:AMOUNT,... --gzip=BYTES");
                return 2;
            }
            var stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            using (var servers = new StandInServers(settings))
            {
                StandInServers.Log("main", $"game tcp 127.0.0.1:{settings.GamePort}, wifi http 127.0.0.1:{settings.WifiPort}, files http 127.0.0.1:{settings.FilesPort} ({Path.GetFullPath(settings.FilesFolder)}), dns udp 127.0.0.1:{settings.DnsPort}; Ctrl+C stops");
                new Thread(() =>
                {
                    string line;
                    while ((line = Console.In.ReadLine()) != null)
                        StandInServers.Log("main", servers.Game.Command(line.Trim()) ? line : $"unknown line '{line}': restart, cashin PLACE AMOUNT, cashout PLACE AMOUNT, space");
                }) { IsBackground = true }.Start();
                stop.Wait();
            }
            return 0;
        }
    }
}
