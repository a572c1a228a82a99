// Stand-ins for the HTTP services: the Wi-Fi service under /api/v1 (WiFiApiClient's routes and JSON fields, the
// networks from the settings, the connected network kept in memory) and a static file server (GET/HEAD, Range)
// for the updater's json and files, the ad banner video and the logo.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace Servers
{
    public class HttpServers : IDisposable
    {
        private readonly ServerSettings _settings;
        private readonly HttpListener _wifi;
        private readonly HttpListener _files;
        private readonly object _lock = new object();
        private string _connected;

        public HttpServers(ServerSettings settings)
        {
            _settings = settings;
            _wifi = Listen(settings.WifiPort, "wifi", ServeWifi);
            _files = Listen(settings.FilesPort, "files", ServeFile);
        }

        private static HttpListener Listen(int port, string name, Func<HttpListenerContext, string> serve)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    ThreadPool.QueueUserWorkItem(_ =>
                    {
                        string result;
                        try
                        {
                            result = serve(context);
                        }
                        catch (Exception e)
                        {
                            // an error status while nothing is sent, else a cut connection (never a complete-looking 200)
                            result = e.GetType().Name;
                            try
                            {
                                context.Response.StatusCode = 500;
                            }
                            catch (Exception)
                            {
                                context.Response.Abort();
                            }
                        }
                        var request = context.Request;
                        StandInServers.Log(name, $"{request.HttpMethod} {request.Url.PathAndQuery}{(request.Headers["Range"] == null ? "" : " " + request.Headers["Range"])} -> {context.Response.StatusCode} {result}");
                        try
                        {
                            context.Response.Close();
                        }
                        catch (Exception) { }
                    });
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private string ServeWifi(HttpListenerContext context)
        {
            var path = context.Request.Url.AbsolutePath;
            lock (_lock)
            {
                var network = _settings.Networks.FirstOrDefault(n => n.Key == _connected);
                switch (path)
                {
                    case "/api/v1/check":
                        return _settings.Link || _connected != null
                            ? Json(context, 200, new { status = "ok", message = _connected == null ? "link" : "wifi " + _connected })
                            : Json(context, 200, new { status = "error", message = "not connected" });
                    case "/api/v1/ping":
                        return Json(context, 200, new { status = "ok", message = "pong" });
                    case "/api/v1/wifi/scan":
                        return Json(context, 200, _settings.Networks.Select((n, i) => new
                        {
                            SSID = n.Key, SignalStrength = n.Value, Security = _settings.WifiPassword == null ? "open" : "WPA2",
                            BSSID = Bssid(i), Connected = n.Key == _connected
                        }));
                    case "/api/v1/wifi/":
                        return Json(context, 200, new
                        {
                            ssid = _connected ?? "", signalStrength = network.Value, ipAddress = _connected == null ? "" : "127.0.0.1",
                            macAddress = _connected == null ? "" : Bssid(_settings.Networks.IndexOf(network))
                        });
                    case "/api/v1/wifi/disconnect":
                        _connected = null;
                        return Json(context, 200, new { status = "ok", message = "disconnected" });
                    case "/api/v1/wifi/connect" when context.Request.HttpMethod == "POST":
                        string ssid, password;
                        using (var reader = new StreamReader(context.Request.InputStream))
                        using (var json = JsonDocument.Parse(reader.ReadToEnd()))
                        {
                            ssid = json.RootElement.TryGetProperty("ssid", out var s) ? s.GetString() : null;
                            password = json.RootElement.TryGetProperty("password", out var p) ? p.GetString() : null;
                        }
                        if (_settings.Networks.All(n => n.Key != ssid))
                            return Json(context, 404, new { status = "error", message = $"network {ssid} not found" });
                        if (_settings.WifiPassword != null && password != _settings.WifiPassword)
                            return Json(context, 401, new { status = "error", message = "wrong password" });
                        _connected = ssid;
                        return Json(context, 200, new { status = "ok", message = "connected to " + ssid });
                    default:
                        return Json(context, 404, new { status = "error", message = "no route " + path });
                }
            }
        }

        private static string Bssid(int index)
        {
            return $"02:00:00:00:00:{index + 1:x2}";
        }

        private static string Json(HttpListenerContext context, int status, object value)
        {
            var text = JsonSerializer.Serialize(value);
            var bytes = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            return text;
        }

        private string ServeFile(HttpListenerContext context)
        {
            var response = context.Response;
            var root = Path.GetFullPath(_settings.FilesFolder);
            var path = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/')));
            var method = context.Request.HttpMethod;
            if ((method != "GET" && method != "HEAD") || !path.StartsWith(root + Path.DirectorySeparatorChar) || !File.Exists(path))
            {
                response.StatusCode = method == "GET" || method == "HEAD" ? 404 : 405;
                return "";
            }
            using (var file = File.OpenRead(path))
            {
                long start = 0, end = file.Length - 1;
                var range = context.Request.Headers["Range"];
                if (range != null && range.StartsWith("bytes="))
                {
                    var parts = range.Substring(6).Split('-');
                    // Only the forms bytes=START-END and bytes=START- are read here. A suffix
                    // range such as bytes=-500, which HTTP takes as the last 500 bytes, and a list
                    // of ranges separated by commas both fail to parse. The request then ends with
                    // a 500 from the handler in Listen, not with the bytes asked for.
                    start = long.Parse(parts[0]);
                    if (parts.Length > 1 && parts[1] != "")
                        end = Math.Min(end, long.Parse(parts[1]));
                    if (start >= file.Length)
                    {
                        response.StatusCode = 416;
                        response.AddHeader("Content-Range", $"bytes */{file.Length}");
                        return "";
                    }
                    response.StatusCode = 206;
                    response.AddHeader("Content-Range", $"bytes {start}-{end}/{file.Length}");
                }
                response.ContentLength64 = end - start + 1;
                if (method == "GET")
                {
                    file.Position = start;
                    var buffer = new byte[81920];
                    for (long left = end - start + 1; left > 0;)
                    {
                        var read = file.Read(buffer, 0, (int) Math.Min(buffer.Length, left));
                        response.OutputStream.Write(buffer, 0, read);
                        left -= read;
                    }
                }
                return $"{end - start + 1} of {file.Length} bytes";
            }
        }

        public void Dispose()
        {
            _wifi.Close();
            _files.Close();
        }
    }
}
