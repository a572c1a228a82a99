/*
 * Sends requests over TCP and matches their replies by Trx. ObservableSend registers the request,
 * sends it, and polls the request collection every 5 ms until the response arrives or the attempt
 * times out. It resends up to attempts times and then throws TimeoutException. OnReceive runs on
 * the reader thread and hands replies whose Trx is still waiting to the collection; everything
 * else goes to OnReceiveEvent as a push. Init must set the timeout and log before sending.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Google.Protobuf;
using log4net;
using ZalmeNo.Internal;
using ZalmeNo.Internal.Proto.QuadaNia;
using UniRx;

namespace SolreTec.Common.Internal.Client
{
    public class GameTcpClient : AxTcpClient<PClientRequest, PClientResponse>
    {
        private readonly AxTcpClientRequestCollection<PClientRequest, PClientResponse> _requests =
            new AxTcpClientRequestCollection<PClientRequest, PClientResponse>
            {
                trxRequest  = request => request.Trx,
                trxResponse = response => response.Trx
            };
        /// <summary>
        /// This holds the trx of requests in flight. The sending code and the reader thread both
        /// touch it, so each access takes its lock.
        /// </summary>
        private readonly HashSet<ByteString> _waiting = new HashSet<ByteString>();
        private int _timeoutMs;
        private ILog _log;

        // server pushes: responses no request waits for (called on the reader thread)
        public DReceiveDelegate OnReceiveEvent { get; set; }

        public void Init(TcpConfig config, int timeoutMs, ILog log)
        {
            Init(config);
            _timeoutMs = timeoutMs;
            _log = log;
        }

        public IObservable<PClientResponse> ObservableSend(PClientRequest request, int attempts = 1)
        {
            return Observable.Start(() =>
            {
                var holder = _requests.Wait(request);
                // The trx is registered before the first Send, so an early reply is not mistaken
                // for a push.
                lock (_waiting)
                    _waiting.Add(holder.Trx);
                try
                {
                    // Each attempt resends the same request with the same Trx and waits
                    // _timeoutMs. With 2 attempts and 2000 ms, it gives up after about 4 s.
                    for (var i = 0; i < attempts; i++)
                    {
                        Send(request);
                        var end = DateTime.Now.AddMilliseconds(_timeoutMs);
                        // holder.Response is checked after each Flush, with a 5 ms sleep between
                        // checks; this blocks the thread running the Observable.Start action.
                        while (holder.Response == null && DateTime.Now < end)
                        {
                            Flush();
                            Thread.Sleep(5);
                        }
                        if (holder.Response != null)
                            return holder.Response;
                        _log.Warn($"No response to {holder.Trx.ToKeyString()} in {_timeoutMs} ms");
                    }
                    throw new TimeoutException($"No response to {holder.Trx.ToKeyString()}");
                }
                finally
                {
                    // Cleanup runs on success, timeout or error alike. A reply that arrives later
                    // is treated as a push.
                    lock (_waiting)
                        _waiting.Remove(holder.Trx);
                    _requests.Remove(holder);
                }
            });
        }

        public void Flush()
        {
            _requests.Flush();
        }

        protected override void OnReceive(PClientResponse response)
        {
            bool waited;
            lock (_waiting)
                waited = _waiting.Contains(response.Trx);
            if (waited)
                _requests.Result(response);
            else
                OnReceiveEvent?.Invoke(response);
        }
    }
}
