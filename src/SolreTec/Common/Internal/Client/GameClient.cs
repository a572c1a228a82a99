/*
 * Every request gets its trx, the device token and auth before it is sent. Without a local server
 * it goes to GameTcpClient, which makes two attempts when retries are on and one when they are
 * off. With a local server it is handled synchronously inside the observable. Either way, a
 * response whose connection result is Failed or DuplicateConnection becomes a ConnectionException
 * error. TCP pushes are moved to the main thread and passed to the registered handler. UpdatePings
 * feeds the best pinged server into the next Reconnect.
 */
using System;
using System.Linq;
using Google.Protobuf;
using log4net;
using SolreTec.Common.Internal.LocalServer;
using ZalmeNo;
using ZalmeNo.Internal;
using ZalmeNo.Internal.Proto.QuadaNia;
using UniRx;

namespace SolreTec.Common.Internal.Client
{
    // One client for the whole program: requests go to the scene's local server if one is registered, else over TCP.
    // Connected only reports; the client connects once after it is created (unless the scene that created it holds a
    // local server), when a caller asks (Reconnect), and when the pinger finds a server while it is not connected.
    public class GameClient
    {
        /// <summary>
        /// This is the wait for each attempt, so a request with retries can block for about 2 ×
        /// 2000 ms before it times out.
        /// </summary>
        private const int TimeoutMs = 2000;

        private static GameClient _instance;
        /// <summary>
        /// The instance is created on first access, and that access also schedules the first
        /// Reconnect.
        /// </summary>
        public static GameClient Instance => _instance ??= new GameClient();

        private readonly ILog _log = LogManager.GetLogger("CLIENT");
        private readonly GameTcpClient _tcp = new GameTcpClient();
        private IGameClientHandler _handler;
        private ServerAddressData _bestServer;
        private ByteString _token;

        public AGameLocalServer LocalServer { get; set; }
        /// <summary>
        /// The device key is copied once and cached, and every request carries it.
        /// </summary>
        public ByteString Token => _token ??= ByteString.CopyFrom(KeyUtils.GetOrGenerateDeviceKey());
        public string TokenHex => Token.ToKeyString();
        public UrlType URLType => UrlType.Url;

        /// <summary>
        /// Connected is true whenever a local server is set, whatever the TCP state.
        /// </summary>
        public bool Connected => LocalServer != null || _tcp.Connected;

        private GameClient()
        {
            // This takes over _tcp.OnReceiveEvent, which fires on the reader thread.
            // ObserveOnMainThread makes the handler run on Unity's main thread.
            Observable.Create<PClientResponse>(observer =>
                      {
                          _tcp.OnReceiveEvent = observer.OnNext;
                          return Disposable.Empty;
                      })
                      .ObserveOnMainThread()
                      .Subscribe(res => ReceivePush(res));
            // The first connect is deferred to the main thread. That way AGameLocalServer.Awake,
            // which creates the client and then sets LocalServer, makes this Reconnect return.
            Observable.Timer(TimeSpan.Zero).ObserveOnMainThread().Subscribe(_ => Reconnect());
        }

        public void RegisterHandler(IGameClientHandler handler)
        {
            _handler = handler;
        }

        public void ReceivePush(PClientResponse response)
        {
            // A push that arrives before any handler is registered is dropped.
            _handler?.ResponseHandle(response);
        }

        public IObservable<PClientResponse> Request(PClientRequest request, ByteString trx = null, bool useRetries = true)
        {
            // An explicit trx takes precedence over the one on the request. The result is written
            // back because GameTcpClient matches the response by request.Trx.
            request.Trx = InternalUtils.CheckAndGetTrx(trx ?? request.Trx);
            request.Token = Token;
            request.Auth = GetDefaultAuth();
            // LocalServer is read once, so a change made after this call does not redirect the
            // request.
            var server = LocalServer;
            var response = server != null
                ? Observable.Create<PClientResponse>(observer =>
                {
                    PClientResponse res;
                    try
                    {
                        // The local handler runs synchronously on subscription. Its exception
                        // becomes OnError instead of escaping to the subscriber.
                        res = server.RequestHandle(request);
                    }
                    catch (Exception e)
                    {
                        observer.OnError(e);
                        return Disposable.Empty;
                    }
                    observer.OnNext(res);
                    observer.OnCompleted();
                    return Disposable.Empty;
                })
                : _tcp.ObservableSend(request, useRetries ? 2 : 1);
            // Other connection results, and responses with no Connection, pass through unchanged.
            return response.Select(res => res.Connection is { Result: PResult.Failed or PResult.DuplicateConnection }
                ? throw new ConnectionException(res.Connection.Result)
                : res);
        }

        // before a game scene registers its handler (first LauncherPin) a bare request asks for the PIN
        public IObservable<PClientResponse> RequestPin()
        {
            // Without a handler, a bare request makes a single attempt.
            return _handler != null ? _handler.RequestPin() : Request(new PClientRequest(), null, false);
        }

        public IObservable<PClientResponse> RequestReconnect()
        {
            return _handler != null ? _handler.RequestReconnect() : Request(new PClientRequest(), null, false);
        }

        public PAuth GetDefaultAuth()
        {
            return new PAuth();
        }

        public PPlayersCount GetPlayerCount()
        {
            // The count is 0 when the model is missing or the setting is unset.
            return new PPlayersCount { PlayerCount = (uint) (Settings.Model?.GetInt("PlayersCount", 0) ?? 0) };
        }

        public void Reconnect()
        {
            if (LocalServer != null)
                return;
            // First() throws when no connection is configured for Url.
            var connection = Cfg.AvailableConnections[URLType].First();
            // The pinged best server wins; otherwise the first configured address is used. The
            // order is Init, then CreateClient, then Connect.
            _tcp.Init(new TcpConfig
            {
                Host = _bestServer?.Ip ?? connection.AddressTcp,
                Port = _bestServer?.Port ?? connection.PortTcp
            }, TimeoutMs, _log);
            _tcp.CreateClient();
            _tcp.Connect();
        }

        public void UpdatePings(bool reconnect, bool load)
        {
            // A null result changes nothing. Otherwise the best server is stored, and a reconnect
            // follows only if its host or port differs from the current config, the caller asked
            // for one, or TCP is down. For example, with the same host and port, reconnect false
            // and a live connection, only _bestServer is updated.
            new ServerPinger().Start(URLType, best =>
            {
                if (best == null)
                    return;
                var changed = best.Ip != _tcp.Config.Host || best.Port != _tcp.Config.Port;
                _bestServer = best;
                if (changed || reconnect || !_tcp.Connected)
                    Reconnect();
            }, load);
        }
    }
}
