/*
 * Pairs responses with waiting requests by a transaction key that trxRequest and trxResponse
 * extract. Wait registers a ResponseHolder under the request's key, while Result and Remove only
 * queue work. Flush, under one lock, hands queued responses to holders with the same key and then
 * drops purged keys. Responses with no matching holder are discarded.
 */
using System.Collections.Generic;
using Google.Protobuf;

namespace ZalmeNo.Internal
{
    public class AxTcpClientRequestCollection<RQ, RS> where RQ : IMessage<RQ> where RS : IMessage<RS>, new()
    {
        private readonly Dictionary<ByteString, ResponseHolder> _responseWaiter = new Dictionary<ByteString, ResponseHolder>();
        private readonly object                                 _collectionLock = new object();
        
        private Queue<ByteString> _purgeQueue    = new Queue<ByteString>();
        private Queue<RS>         _responseQueue = new Queue<RS>();
        
        public delegate ByteString DTrxRequest(RQ   request);
        public delegate ByteString DTrxResponse(RS response);

        public DTrxRequest  trxRequest;
        public DTrxResponse trxResponse;
        
        /// <summary>
        /// The constructor enters the monitor on lockObject, so the holder stays locked from the
        /// thread that called Wait until SetResponse or Remove unlocks it.
        /// </summary>
        public class ResponseHolder
        {
            public ByteString Trx { get; }
            public RS         Response { get; private set; }
            public object     lockObject = new object();
            public ResponseHolder(ByteString trx)
            {
                Trx = trx;
                Lock();
            }
            
            public void SetResponse(RS response)
            {
                Response = response;
                Unlock();
            }

            public void Lock()
            {
                System.Threading.Monitor.Enter(lockObject);
            }

            public void Unlock()
            {
                // Monitor ownership is per thread, so this exit happens only on the thread that
                // entered the monitor. On any other thread the call does nothing.
                if (System.Threading.Monitor.IsEntered(lockObject))
                    System.Threading.Monitor.Exit(lockObject);
            }
        }
        
		public ResponseHolder Wait(RQ request)
        { 
            var    hash = trxRequest(request);
            
            lock(_collectionLock)
            {
                // A second Wait for the same key gets the existing holder, since ByteString
                // compares by content.
                if (_responseWaiter.TryGetValue(hash, out var holder))
                {
                    return holder;
                }
                var result = new ResponseHolder(hash);
                _responseWaiter.Add(hash, result);
                return result;
            }
        }
        
        public void Result(RS response)
        { 
            // The key is computed here and discarded. Flush computes it again when matching.
            trxResponse(response);

            lock (_collectionLock)
            {
				_responseQueue.Enqueue(response);
			}
        }
        
        public void Remove(ResponseHolder holder)
        {
            holder.Unlock();
            lock (_collectionLock)
            {
				_purgeQueue.Enqueue(holder.Trx);
			}
        }

        public void Flush()
        {
            lock (_collectionLock)
            {
                while (_responseQueue.Count > 0)
                {
                    RS response = _responseQueue.Dequeue();
                    var hash     = trxResponse(response);
                    if (_responseWaiter.ContainsKey(hash))
                    {
                        _responseWaiter[hash].SetResponse(response);
                        _responseWaiter.Remove(hash);
                    }
                }

                // Purges run after responses, so a response queued before Remove in the same cycle
                // is still delivered.
                while (_purgeQueue.Count > 0)
                {
                    var hash = _purgeQueue.Dequeue();
                    _responseWaiter.Remove(hash);
                }
            }
        }
    }
}
