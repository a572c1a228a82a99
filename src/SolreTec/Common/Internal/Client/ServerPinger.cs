/*
 * Picks the server address to use for a URL type. Start resolves the configured connections to IPs
 * and can move the last saved best IP to the front. CheckServerOrSelect then probes the candidates
 * one at a time: each probe opens a TCP connection and averages three timed ping requests into the
 * entry's Ping field, where 0 means failure. The first entry under Cfg.PingGood wins at once;
 * otherwise SetGoodPingServer takes the lowest nonzero ping, or else the first entry. The winner
 * is saved as YAML for the next run and passed to the finish callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Google.Protobuf;
using log4net;
using SolreTec.Common.Internal.Client;
using ZalmeNo;
using ZalmeNo.Internal;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Utils;
using UniRx;
using UnityEngine;
using YamlDotNet.Serialization;
using Ping = UnityEngine.Ping;

namespace SolreTec.Common.Internal.Client
{
    public class ServerPinger
    {
        /// <summary>
        /// Receives the chosen address, which is null when nothing could be selected.
        /// </summary>
        private Action<ServerAddressData> _finish;
        private GameTcpClient _client;
        private UrlType _urlType;
        private ILog _log = LogManager.GetLogger("PING_CHECKER");
        private IpResolveGetter _ipResolveGetter;
        /// <summary>
        /// Flushes the current client every 100 ms, from Start until Disconnect.
        /// </summary>
        private IDisposable _flusher;

        /// <summary>
        /// Subscriptions for the connect phase and the ping phase of the current probe. Each probe
        /// overwrites them, and Disconnect disposes them, which stops their callbacks from reaching
        /// CheckServerOrSelect after selection.
        /// </summary>
        private IDisposable _tcpConnector;
        private IDisposable _pinger;

        private List<ServerAddressData> _checkingConnection;
        /// <summary>
        /// Static, so the last non-empty resolution is shared by every instance and serves as a
        /// fallback when a later resolution returns no IPs.
        /// </summary>
        private static List<ServerAddressData> _lastConnections;
        private string PathSave { get { return Path.Combine(Cfg.PathInfoFolder, "address_best_connection.txt"); } }

        public void Start(UrlType urlType, Action<ServerAddressData> finish, bool load)
        {
            _finish = finish;
            _urlType = urlType;
            _ipResolveGetter = new IpResolveGetter();
            var connections = Cfg.AvailableConnections[_urlType];

            _log.Info("Ping checker enable");

            // Fallback for resolver failures. The saved file is deleted and selection runs with
            // notSave set, using whatever _checkingConnection holds, or null if that list was
            // never assigned.
            Action problemAction = () =>
            {
                var defaultConnection = connections.First();
                _log.Error($"Ping error. Select default address == {defaultConnection.AddressTcp}");
                RemoveSavingData();
                SetGoodPingServer(null, true);
            };

            // Resolution results are handled on the main thread, where the probing chain starts.
            _ipResolveGetter.SelectIps(connections, new List<ServerAddressData>())
                .ObserveOnMainThread().Subscribe(res =>
                {
                    try
                    {
                        _checkingConnection = res ?? new List<ServerAddressData>();
                        if (_checkingConnection.Count > 0)
                            _lastConnections = _checkingConnection;
                        if (load)
                        {
                            var lastBestIp = LoadIp();
                            // The saved entry is used only if it has a nonzero Ping and its IP is
                            // among the freshly resolved ones. It then replaces the matching entry
                            // at the front: resolved [A, B, C] with a saved B gives [B, A, C], and
                            // B is still probed again.
                            if (lastBestIp is { Ping: not 0 } && _checkingConnection.Any(connect => connect.Ip == lastBestIp.Ip))
                            {
                                _log.Info($"Load last bets ip = {lastBestIp}");
                                _checkingConnection = _checkingConnection.Where(connect => connect.Ip != lastBestIp.Ip).ToList();
                                _checkingConnection.Insert(0, lastBestIp);
                            }
                        }

                        if (_checkingConnection.Count == 0)
                        {
                            if (_lastConnections != null && _lastConnections.Count > 0)
                            {
                                // Assigns the shared list itself, so Ping values written during
                                // probing also land in the static list.
                                _checkingConnection = _lastConnections;
                            }
                            else
                            {
                                _log.Error($"dns resolver give 0 ips");
                                problemAction?.Invoke();
                                return;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        _log.Error(e);
                        problemAction?.Invoke();
                        return;
                    }

                    _log.Info($"Start Ping checking...\n{string.Join("\n",  _checkingConnection.Select(s => s.Address + "[" + s.Ip + "]"))}");
                    CheckServerOrSelect(-1);
                }, err =>
                {
                    _log.Error(err);
                    problemAction?.Invoke();
                    return;
                });
            _flusher = Observable.Interval(TimeSpan.FromMilliseconds(100)).Subscribe(_ => {_client?.Flush();});
        }

        /// <summary>
        /// Returns null when no file exists or the YAML can't be read; read errors are logged, not
        /// thrown.
        /// </summary>
        private ServerAddressData LoadIp()
        {
            if (!File.Exists(PathSave))
                return null;

            var input = new Deserializer();
            try
            {
                using (var io = File.OpenText(PathSave))
                {
                    return input.Deserialize<ServerAddressData>(io);
                }
            }
            catch (Exception e)
            {
                _log.Error("Fail to load best ip: " + e.Message + "\n" + e.StackTrace);
            }

            return null;
        }

        /// <summary>
        /// Overwrites the file with the YAML form of the entry, including its measured Ping, which
        /// LoadIp later requires to be nonzero; failures are only logged.
        /// </summary>
        private void SaveIp(ServerAddressData data)
        {
            var save = new Serializer();
            try
            {
                using (var io = new StreamWriter(PathSave,false))
                {
                    save.Serialize(io, data);
                }
            }
            catch (Exception e)
            {
                _log.Error("Fail to save best ip: " + e.Message + "\n" + e.StackTrace);
            }
        }

        private void RemoveSavingData()
        {
            if (File.Exists(PathSave))
            {
                File.Delete(PathSave);
            }
        }

        public void Dispose()
        {
            Disconnect();
        }

        /// <summary>
        /// Serves as the completion callback of every probe, so candidates are checked strictly one
        /// after another. With PingGood 100 and pings A = 0, B = 150, C = 80, it stops at C; if C
        /// were 120, the end of the list is reached and SetGoodPingServer picks C.
        /// </summary>
        private void CheckServerOrSelect(int addressCheckIndex)
        {
            if (addressCheckIndex >= 0)
            {
                if (_checkingConnection[addressCheckIndex].Ping > 0 && _checkingConnection[addressCheckIndex].Ping < Cfg.PingGood)
                {
                    SetGoodPingServer(_checkingConnection[addressCheckIndex]);
                    return;
                }
            }

            addressCheckIndex++;
            if (addressCheckIndex < _checkingConnection.Count)
            {
                // CheckServerOrSelect always passes false here, so this path uses TCP ping
                // requests rather than FastPing.
                GetPingRequest(_checkingConnection[addressCheckIndex], addressCheckIndex, CheckServerOrSelect, false);
            }
            else
            {
                SetGoodPingServer(null);
            }
        }

        private void GetPingRequest(ServerAddressData connect, int index, Action<int> callback, bool fastPing)
        {
            _log.Debug($"Pinging [{connect.Address}:{connect.Port}]...");
            // The blocking connect runs inside Observable.Start. A fresh client is connected,
            // given a fixed 1000 ms to settle, and rejected if it is still not connected; the
            // whole step is cut off after 1500 ms.
            _tcpConnector = Observable.Start(() =>
                {
                    try
                    {
                        _client?.Disconnect();
                        _client = new GameTcpClient();
                        _client.Init(new TcpConfig()
                        {
                            Host = connect.Ip,
                            Port = connect.Port
                        }, 2000, _log);
                        _client.CreateClient();
                        _client.Connect();
                        Observable.Timer(TimeSpan.FromMilliseconds(1000)).Wait();
                        if (!_client.Connected) throw new TimeoutException("Not Connected");
                    }
                    catch (Exception e)
                    {
                        _log.Error($"client start error {e}");
                        throw;
                    }
                })
                .Timeout(TimeSpan.FromMilliseconds(1500))
                .ObserveOnMainThread()
                .Subscribe(res =>
                {
                    if (fastPing)
                        GetFastPingAction(connect, index, callback, this.FastPing);
                    else
                        GetServerPingAction(connect, index, callback);
                }, error =>
                {
                    // A failed or timed-out connection marks the entry with ping 0 and moves on to
                    // the next candidate.
                    _client.Disconnect();
                    _log.Error($"Ping error [{connect.Address}:{connect.Port}], {error}");
                    SetPing(connect, 0);
                    callback?.Invoke(index);
                });
        }

        /// <summary>
        /// Sends one ping request per call and recurses with the same PingResult until three
        /// answers arrive, then stores their average; e.g. 40, 60 and 50 ms give SumPing 150 and a
        /// ping of 50.
        /// </summary>
        private void GetServerPingAction(ServerAddressData connect, int index, Action<int> callback, PingResult pingResult=null)
        {
            if (pingResult == null)
                pingResult = new PingResult();
            _pinger = _client.ObservableSend(GetPingRequest())
                .Select(res =>
                {
                    // A response without a Ping part is turned into an error, so it counts as a
                    // failed probe.
                    if (res.Ping == null)
                        throw new TcpException("Response ping is Null");
                    return res;
                })
                .Timeout(TimeSpan.FromMilliseconds(2000))
                .ObserveOnMainThread()
                .Subscribe(res =>
                {
                    // Elapsed time is measured from the timestamp carried in the response's Ping,
                    // decoded with FromFileTime to match the ToFileTime encoding used when the
                    // request was built.
                    pingResult.SumPing += (long) (DateTime.Now - DateTime.FromFileTime((long) res.Ping.Time)).TotalMilliseconds;
                    pingResult.CountSuccess++;
                    _log.Info($"ping[{pingResult.CountSuccess}] {pingResult.SumPing / pingResult.CountSuccess}");
                    if (pingResult.CountSuccess >= 3)
                    {
                        SetPing(connect, (int) (pingResult.SumPing / pingResult.CountSuccess));
                        callback?.Invoke(index);
                    }
                    else
                    {
                        GetServerPingAction(connect, index, callback, pingResult);
                    }
                }, err =>
                {
                    // Any error or 2000 ms timeout marks the whole entry with ping 0, discarding
                    // answers already counted.
                    _log.Error(err);
                    SetPing(connect, 0);
                    callback?.Invoke(index);
                });
        }
        /// <summary>
        /// Runs three FastPing attempts in sequence on one PingResult, under a 7000 ms limit, and
        /// stores the average of the successful ones. For example, 30 ms, a miss and 50 ms give 80
        /// / 2 = 40; no successes give 0.
        /// </summary>
        private void GetFastPingAction(ServerAddressData connect, int index, Action<int> callback, Func<ServerAddressData, PingResult, IObservable<PingResult>> func)
        {
            _pinger =
                FastPing(connect, new PingResult())
                    .ContinueWith(res => FastPing(connect, res))
                    .ContinueWith(res => FastPing(connect, res))
                    .Timeout(TimeSpan.FromMilliseconds(7000))
                    .ObserveOnMainThread()
                    .Subscribe(res=>
                {
                    if (res.CountSuccess < 1)
                        SetPing(connect, 0);
                    else
                        SetPing(connect, (int) (res.SumPing / res.CountSuccess));
                    callback?.Invoke(index);
                }, err =>
                {
                    _log.Error(err);
                    SetPing(connect, 0);
                    callback?.Invoke(index);
                });
        }


        /// <summary>
        /// Running total and success count shared by the attempts of one probe.
        /// </summary>
        private class PingResult
        {
            public long SumPing { get; set; }
            public int CountSuccess { get; set; }

            public override string ToString()
            {
                return $"{nameof(SumPing)}: {SumPing}, {nameof(CountSuccess)}: {CountSuccess}";
            }
        }

        /// <summary>
        /// Sends a Unity Ping to the entry's IP and polls it every frame. A finished ping with a
        /// positive time is added to the result, and without an answer the result is emitted
        /// unchanged after 2 s of Time.time, which is scaled game time.
        /// </summary>
        private IObservable<PingResult> FastPing(ServerAddressData address, PingResult pingResult)
        {
            _log.Info("Start ping [" + address.Address + "][" + address.Ip + "]");

            return Observable.Create<PingResult>(observer =>
            {
                Ping ping = new Ping(address.Ip);
                var startTime = Time.time;
                return Observable.EveryUpdate().Subscribe(_ =>
                {
                    if (ping.isDone)
                    {
                        _log.Info($"Ping result [{address.Address}][{address.Ip}] = {ping.time}");

                        if (ping.time > 0)
                        {
                            pingResult.SumPing += ping.time;
                            pingResult.CountSuccess++;
                        }

                        observer.OnNext(pingResult);
                        observer.OnCompleted();
                    }
                    else
                    {
                        if (Time.time - startTime > 2)
                        {
                            observer.OnNext(pingResult);
                            observer.OnCompleted();
                        }
                    }
                });
            });
        }

        /// <summary>
        /// Each request gets a fresh random 16-byte transaction id and the current local time as a
        /// file time, which GetServerPingAction uses to compute the elapsed time.
        /// </summary>
        private PClientRequest GetPingRequest()
        {
            return new PClientRequest()
            {
                Trx = ByteString.CopyFrom(Guid.NewGuid().ToByteArray()),
                Token = GameClient.Instance.Token,
                Auth = GameClient.Instance.GetDefaultAuth(),
                Ping = new PPing
                {
                    Time = (ulong) DateTime.Now.ToFileTime(),
                }
            };
        }

        /// <summary>
        /// Without a given entry, the lowest nonzero ping wins, e.g. pings [0, 120, 90] select the
        /// 90 ms entry. If every ping is 0, the saved file is deleted and the first entry is used.
        /// </summary>
        private void SetGoodPingServer(ServerAddressData selectingData, bool notSave = false)
        {
            _log.Info("Ping Complete");

            var selected = selectingData;
            if (selected == null && _checkingConnection != null && _checkingConnection.Count >= 1)
            {
                if (_checkingConnection.Any(s => s.Ping > 0))
                {
                    selected = _checkingConnection.Where(s => s.Ping != 0).OrderBy(s => s.Ping).First();
                }
                else
                {
                    _log.Debug("All ips have problem with ping");
                    RemoveSavingData();
                    selected = _checkingConnection.First();
                }
            }

            // Disconnecting before the callback stops the flusher and any pending probe.
            Disconnect();
            if (selected != null)
            {
                _log.Info($"Select [{selected.Address}][{selected.Ip}][{selected.Ping}ms]");
                if (!notSave)
                {
                    SaveIp(selected);
                }
            }
            else
            {
                RemoveSavingData();
            }

            _finish?.Invoke(selected);
        }

        /// <summary>
        /// Releases the client, with its receive handler detached first, plus the flusher and both
        /// probe subscriptions; every part is null-checked.
        /// </summary>
        private void Disconnect()
        {
            if (_client != null)
            {
                _client.OnReceiveEvent = null;
            }
            _client?.Disconnect();
            _client = null;
            _flusher?.Dispose();

            _tcpConnector?.Dispose();
            _pinger?.Dispose();
        }

        /// <summary>
        /// Ping 0 marks a failed probe; the value is written straight onto the shared entry, where
        /// CheckServerOrSelect and SetGoodPingServer read it.
        /// </summary>
        private void SetPing(ServerAddressData data, long ping)
        {
            _log.Info($"{data.Ip} ping={ping}");
            data.Ping = ping;
        }
    }
}
