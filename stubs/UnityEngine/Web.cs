// Stand-in for Unity's UnityEngine.Networking and Ping (not the engine): real HTTP over System.Net.Http, finished on a worker and polled from the frame loop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// Runs real HTTP requests and pings on worker tasks through System.Net.Http and
    /// System.Net.NetworkInformation, and each sets a volatile done flag that the frame loop polls
    /// through isDone. UnityWebRequest.Run fills the response headers, streams the body into the
    /// download handler, maps the outcome to a Result and an error string, and finally closes the
    /// handler with whether the status was a success.
    /// </summary>
    public class AsyncOperation : YieldInstruction
    {
        readonly Func<bool> _done;

        internal AsyncOperation(Func<bool> done)
        {
            _done = done;
        }

        public bool isDone => _done();
    }

    public sealed class Ping
    {
        volatile bool _done;

        public Ping(string address)
        {
            Task.Run(async () =>
            {
                try
                {
                    using var ping = new System.Net.NetworkInformation.Ping();
                    var reply = await ping.SendPingAsync(address, 2000);
                    time = reply.Status == System.Net.NetworkInformation.IPStatus.Success ? (int)reply.RoundtripTime : -1;
                }
                catch (Exception)
                {
                    time = -1;
                }
                _done = true;
            });
        }

        public bool isDone => _done;
        public int time { get; private set; } = -1;
    }
}

namespace UnityEngine.Networking
{
    public class DownloadHandler : IDisposable
    {
        protected readonly MemoryStream Buffer = new MemoryStream();

        internal virtual Stream Open() => Buffer;
        internal virtual void Close(bool success)
        {
        }

        /// <summary>
        /// In this stub data is internal, while Unity's DownloadHandler exposes it publicly.
        /// </summary>
        internal byte[] data => Buffer.ToArray();
        public string text => Encoding.UTF8.GetString(Buffer.ToArray());

        public virtual void Dispose()
        {
        }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
    }

    public sealed class DownloadHandlerFile : DownloadHandler
    {
        readonly string _path;
        FileStream _file;

        public DownloadHandlerFile(string path) : this(path, false)
        {
        }

        // Unity creates the file, and its missing folders, with the handler (ClientUpdater and AdMovieUpdater rely on it).
        public DownloadHandlerFile(string path, bool append)
        {
            _path = path;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            _file = new FileStream(path, append ? FileMode.Append : FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
        }

        public bool removeFileOnAbort { get; set; }

        internal override Stream Open() => _file;

        internal override void Close(bool success)
        {
            _file?.Dispose();
            if (!success && removeFileOnAbort)
            {
                File.Delete(_path);
            }
        }

        public override void Dispose() => _file?.Dispose();
    }

    public sealed class DownloadHandlerTexture : DownloadHandler
    {
        // A blank texture of the downloaded image's size (PNG header); Unity's 8x8 placeholder otherwise.
        public static Texture2D GetContent(UnityWebRequest www)
        {
            var d = www.downloadHandler.data;
            var png = d.Length >= 24 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G';
            int Int(int at) => d[at] << 24 | d[at + 1] << 16 | d[at + 2] << 8 | d[at + 3];
            return png ? new Texture2D(Int(16), Int(20)) : new Texture2D(8, 8);
        }
    }

    public class UploadHandler
    {
        internal byte[] Data;
    }

    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data)
        {
            Data = data;
        }
    }

    public static class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri) => new UnityWebRequest(uri, "GET") { downloadHandler = new DownloadHandlerTexture() };
    }

    public sealed class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequestAsyncOperation(UnityWebRequest request) : base(() => request.isDone)
        {
        }
    }

    public class UnityWebRequest : IDisposable
    {
        public enum Result
        {
            InProgress,
            Success,
            ConnectionError,
            ProtocolError,
            DataProcessingError
        }

        static readonly HttpClient _client = new HttpClient(new SocketsHttpHandler { UseProxy = false }) { Timeout = Timeout.InfiniteTimeSpan };

        readonly string _url;
        readonly string _method;
        readonly List<KeyValuePair<string, string>> _headers = new List<KeyValuePair<string, string>>();
        readonly Dictionary<string, string> _responseHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        readonly CancellationTokenSource _abort = new CancellationTokenSource();
        volatile bool _done;

        public UnityWebRequest(string url, string method)
        {
            _url = url;
            _method = method;
        }

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri, "GET") { downloadHandler = new DownloadHandlerBuffer() };
        public static UnityWebRequest Head(string uri) => new UnityWebRequest(uri, "HEAD");

        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public int timeout { get; set; }
        public bool isDone => _done;
        public Result result { get; private set; } = Result.InProgress;
        public string error { get; private set; }

        public void SetRequestHeader(string name, string value) => _headers.Add(new KeyValuePair<string, string>(name, value));

        public string GetResponseHeader(string name) => _responseHeaders.TryGetValue(name, out var v) ? v : null;

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            // In this stub a second call simply starts another transfer, whereas Unity rejects
            // sending the same request twice.
            Task.Run(Run);
            return new UnityWebRequestAsyncOperation(this);
        }

        async Task Run()
        {
            using var cts = CancellationTokenSource.CreateLinkedTokenSource(_abort.Token);
            if (timeout > 0)
            {
                cts.CancelAfter(TimeSpan.FromSeconds(timeout));
            }
            var ok = false;
            try
            {
                using var msg = new HttpRequestMessage(new HttpMethod(_method), _url);
                if (uploadHandler != null)
                {
                    msg.Content = new ByteArrayContent(uploadHandler.Data ?? Array.Empty<byte>());
                }
                foreach (var h in _headers)
                {
                    if (!msg.Headers.TryAddWithoutValidation(h.Key, h.Value))
                    {
                        msg.Content ??= new ByteArrayContent(Array.Empty<byte>());
                        msg.Content.Headers.Remove(h.Key);
                        msg.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    }
                }
                using var response = await _client.SendAsync(msg, HttpCompletionOption.ResponseHeadersRead, cts.Token);
                foreach (var h in response.Headers.Concat(response.Content.Headers))
                {
                    _responseHeaders[h.Key] = string.Join(", ", h.Value);
                }
                if (downloadHandler != null)
                {
                    var target = downloadHandler.Open();
                    await response.Content.CopyToAsync(target, cts.Token);
                    await target.FlushAsync(cts.Token);
                }
                ok = response.IsSuccessStatusCode;
                result = ok ? Result.Success : Result.ProtocolError;
                error = ok ? null : $"HTTP/1.1 {(int)response.StatusCode} {response.ReasonPhrase}";
            }
            catch (OperationCanceledException)
            {
                result = Result.ConnectionError;
                error = _abort.IsCancellationRequested ? "Request aborted" : "Request timeout";
            }
            catch (HttpRequestException)
            {
                result = Result.ConnectionError;
                error = "Cannot connect to destination host";
            }
            catch (Exception e)
            {
                result = Result.DataProcessingError;
                error = e.Message;
            }
            finally
            {
                downloadHandler?.Close(ok);
                _done = true;
            }
        }

        public void Abort() => _abort.Cancel();

        public void Dispose()
        {
            Abort();
            downloadHandler?.Dispose();
        }
    }
}
