/*
 * Runs a protobuf request/response link over one TCP connection. Send serializes a request, wraps
 * it in a PHTTPPacket, gzips the payload when it is larger than the configured threshold, passes
 * it through CryptoEncode, and writes a 4-byte unsigned length followed by the packet bytes.
 * Connect dials on a background task and then, back on the main thread, opens the stream and
 * starts a reader thread that reverses those steps and hands each response to OnReceive.
 * DisposeClient is the shared teardown after errors. Prepare, CryptoEncode, CryptoDecode and
 * OnReceive are hooks for subclasses.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Google.Protobuf;
using log4net;
using ZalmeNo.Internal.Proto.PHttp;
using ZalmeNo.Internal.Proto.PServer;
using UniRx;

namespace ZalmeNo.Internal
{
    public abstract class AxTcpClient<RQ, RS> where RQ : IMessage<RQ> where RS : IMessage<RS>, new()
    {
        protected static ILog log = LogManager.GetLogger("Internal");

        public delegate void DReceiveDelegate(RS response);

        public                  TcpConfig  Config { get; private set; } = new TcpConfig();
        /// <summary>
        /// Guards stream writes against teardown closing the stream at the same moment.
        /// </summary>
        private readonly object _streamLock = new object();
        public                  TcpClient  Client => _client;
        private       TcpClient  _client;
        private       NetworkStream _stream;
        private       Thread        _thread;
        private       Action        _callbackOnDisconnect;
        /// <summary>
        /// DisposeClient clears this to end the reader loop, then sets it again so a later reader
        /// can run.
        /// </summary>
        private       bool          _readFromStream = true;

        public bool Connected
        {
            get
            {
                if (_client == null)
                    return false;
                try
                {
                    // If reading Connected throws, the client is rebuilt and reported as not
                    // connected.
                    return _client.Connected;
                }
                catch (Exception e)
                {
                    log.Error($"Connected is null (reconnect) {e}");
                    CreateClient();
                    return false;
                }
            }
        }

        protected virtual RQ Prepare(RQ request)
        {
            return request;
        }

        protected virtual PHTTPPacket CryptoEncode(PHTTPPacket pck)
        {
            return pck;
        }
        
        protected virtual PHTTPPacket CryptoDecode(PHTTPPacket pck)
        {
            return pck;
        }

        /// <summary>
        /// Called on the reader thread, not the main thread. Exceptions thrown here are logged and
        /// the loop goes on.
        /// </summary>
        protected virtual void OnReceive(RS response) {}

        protected virtual RS Prepare(RS response)
        {
            return response;
        }

        public virtual void CreateClient()
        {
            DisposeClient();
            _client         = new TcpClient();
            _client.NoDelay = true;
        }

        public void Init(TcpConfig config)
        {
            // Config is non-null from construction, so even the first Init tears down any existing
            // client.
            if (Config != null)
            {
				DisposeClient();
			}
            Config = config;
        }
        
        public void Connect()
        {
            Observable.Start(() =>
            {
                if (_client == null)
                    CreateClient();
                // Returning false when already connected keeps a second reader thread from
                // starting.
                if (_client.Connected)
                    return false;
                log.Info($"Connecting to {Config.Host}:{Config.Port}...");
                _client.SendTimeout = 5000;
                // Blocks the background task until the connection succeeds or fails. A failure
                // lands in the error handler below, which rebuilds the client.
                _client.Connect(Config.Host, Config.Port);
                return true;
            }).ObserveOnMainThread()
              .Subscribe(reconnect =>
               {
                   if (reconnect)
                   { 
                       _stream             = _client.GetStream();
                       _stream.ReadTimeout = 5000;
                       log.Debug("Connected");

                       _thread = new Thread(ThreadReader);
                       _thread.Start();
                   }
               }, e =>
               {
                   log.Error("Connect Error " + e.Message + " " + e.StackTrace);
                   CreateClient();
               });
        }

        public void Disconnect()
        {
            log.Info("Disconnected");
            DisposeClient();
        }
        
        public virtual void SetCallbackOnDisconnect(Action callback)
        {
            _callbackOnDisconnect = callback;
        }

        public void Send(RQ request)
        {
            // Without a live connection this only starts connecting, and this request is not sent.
            if (_client == null)
            {
                CreateClient();
                Connect();
                return;
            }
            
            if (!_client.Connected)
            {
                Connect();
                return;
            }
            
            try
            {
                byte[] data = Prepare(request).ToByteArray();
                var    pck  = new PHTTPPacket {Payload = ByteString.CopyFrom(data)};

                // With a threshold of 1024, for example, a 1025-byte message is gzipped and a
                // 1024-byte one is not.
                if (Config.Compression && data.Length > Config.CompressionFromSize)
                {
                    pck.Compression = PHTTPCompressionType.Gzip;
                    pck.Payload     = ByteString.CopyFrom(InternalUtils.Compress(data));
                }

                pck = CryptoEncode(pck);
                var pckBytes = pck.ToByteArray();
                
                using (var ms = new MemoryStream())
                {
                    var bw = new BinaryWriter(ms);
                    // BinaryWriter writes the uint little-endian, so the reader's ReadUInt32 gets
                    // the same length back.
                    bw.Write((uint) pckBytes.Length);
                    bw.Write(pckBytes);
                    bw.Flush();
                    var pckBufferAll = ms.ToArray();
                    lock (_streamLock)
                    {
                        _client.GetStream().Write(pckBufferAll, 0, pckBufferAll.Length);
                    }
                }
            }
            catch (IOException e)
            {
                // An IOException is rethrown as DisconnectException, and other errors are rethrown
                // as they are. Both paths rebuild the client first.
                log.Info($"Disconnect {e}");
                CreateClient();
                throw new DisconnectException();
            }
            catch (Exception e)
            {
                log.Error($"TcpError:{e.Message}({e.GetType().FullName})\n{e.StackTrace}");
                CreateClient();
                throw;
            }
        }
        
        private void ThreadReader()
        {
			var br = new BinaryReader(_stream);
            while (_readFromStream)
            {
                try
                {
                    // Reads frames as long as the stream reports data waiting. Each frame is a
                    // uint length followed by that many bytes.
                    while (_stream.DataAvailable)
                    {
                        uint lengthBuffer = br.ReadUInt32();
                        byte[] data   = ReadPacketBytes(br, lengthBuffer);
                        PHTTPPacket pck = new PHTTPPacket();
                        try
                        {
                            pck = CryptoDecode(PHTTPPacket.Parser.ParseFrom(data));
                        }
                        catch(Exception)
                        {
                            // A body that is not a valid packet is read as UTF-8 text. The two
                            // listed server messages become TcpException, which ends this thread,
                            // and anything else goes to the outer handler, which disposes the
                            // client.
                            var error = System.Text.Encoding.UTF8.GetString(data);
                            UnityEngine.Debug.LogError($"Check string error: {error}");
                            switch (error)
                            {
                                case "no connection data": throw new TcpException(ETcpExceptionType.Connect.ToString());
                                case "wrong game state":   throw new TcpException(error);
                                default: throw;
                            }
                        }
                        
                        var bytes = pck.Payload.ToByteArray();

                        if (pck.Compression == PHTTPCompressionType.Gzip)
                        {
                            bytes = InternalUtils.Decompress(bytes);
                        }

                        // The payload is merged into a fresh RS after the optional gunzip, then
                        // passed through Prepare before OnReceive.
                        var response = new RS();
                        response.MergeFrom(bytes);
                        response = Prepare(response);
                        try
                        {
                            OnReceive(response);
                        }
                        catch(Exception e)
                        {
                            Log.Warn("OnReceive Exception " + e.Message + "\n" + e.StackTrace);
                        }
                    }
                }
                catch (ObjectDisposedException) { break; }
                catch (TcpException) {break;}
                catch (Exception e)
                {
                    Log.Error("TcpError:" + e.Message + "(" + e.GetType().FullName + ")");
                    DisposeClient();
                }
            }
        }

        /// <summary>
        /// Reads in chunks of at most 81,920 bytes, so a length of 200,000 takes reads of 81,920,
        /// 81,920 and 36,160. If the stream ends early the shorter data is returned, and a length
        /// of 0 yields an empty array.
        /// </summary>
        private static byte[] ReadPacketBytes(BinaryReader reader, uint length)
        {
            if (length > int.MaxValue)
                throw new ArgumentOutOfRangeException(nameof(length));
            using (var ms = new MemoryStream())
            {
                var  buffer    = new byte[Math.Min(length, 81920u)];
                long remaining = length;
                while (remaining > 0)
                {
                    int read = reader.Read(buffer, 0, (int) Math.Min(remaining, buffer.Length));
                    if (read == 0)
                        break;
                    ms.Write(buffer, 0, read);
                    remaining -= read;
                }
                return ms.ToArray();
            }
        }

        private void DisposeClient()
        {
            // The disconnect callback runs first, on whichever thread tore the client down.
            _callbackOnDisconnect?.Invoke();
            _readFromStream = false;
            lock (_streamLock)
            {
                _stream?.Close();
                _stream?.Dispose();
                _client?.Close();
                _client?.Dispose();
                if (_thread != null && _thread.IsAlive)
                {
                    // Waits at most 100 ms for the reader thread to finish.
                    _thread.Join(100);
                }
            }

            // Reset so that a reader started by the next Connect keeps looping.
            _readFromStream = true;
        }
    }
}
