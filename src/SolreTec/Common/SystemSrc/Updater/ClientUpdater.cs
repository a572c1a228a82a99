/*
 * Polls an update server for a JSON descriptor, downloads the announced package into the update
 * folder with resume support, and checks it by MD5 before setting the global
 * ClientUpdateIsComplete flag. GetJson fills _updateInfo when the server version differs from
 * Cfg.Version. CheckUpdate then sends a HEAD request for the size and a GET that streams into a
 * .bak file, which DownloadSuccessApply renames to the final name and hash-checks. The _download
 * flag allows one download at a time; a failure clears it so a later refresh retries and resumes,
 * and a hash mismatch clears _updateInfo so the descriptor is fetched again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Threading;
using log4net;
using SolreTec.Common.Internal.Client;
using ZalmeNo;
using ZalmeNo.Base;
using static ZalmeNo.Cfg;
using ZalmeNo.Internal;
using static ZalmeNo.Settings;
using UniRx;
using UnityEngine;
using UnityEngine.Networking;

namespace SolreTec.Common.SystemSrc.Updater
{
    public class ClientUpdater : MonoBehaviourExtBind
    {
        private static ILog _log = LogManager.GetLogger("UPDATER");
        /// <summary>
        /// Holds the first updater to wake; any later copy destroys itself in AwakeThis.
        /// </summary>
        private static ClientUpdater Instance;

        /// <summary>
        /// Set by GetJson and read by every download step; null means no pending update.
        /// </summary>
        private UpdateInfo _updateInfo;
        private bool _download;
        /// <summary>
        /// Last reported progress in hundredths of a percent, from 0 to 10000; 5000 means half of
        /// the expected bytes are in.
        /// </summary>
        private ulong _progressSended;
        /// <summary>
        /// Time of the last seen progress; the download is aborted once this is more than 60
        /// seconds old.
        /// </summary>
        private DateTime _progressUpdateTime;
        /// <summary>
        /// Start time embedded in stats event names; it is set only when a download begins without
        /// a partial file, so a resumed download keeps the earlier value.
        /// </summary>
        private DateTime _startUpdateTime;

        /// <summary>
        /// The Stage URL type uses the stage update host; every other type uses the regular one.
        /// </summary>
        private string Host => GameClient.Instance.URLType != UrlType.Stage ? GameCfg.UpdateUrl : GameCfg.UpdateUrlStage;

        /// <summary>
        /// Kept in GlobalModel rather than in a field so other code can read it; once true, GetJson
        /// and CheckUpdate return at once.
        /// </summary>
        public bool IsComplete
        {
            get => GlobalModel.GetBool("ClientUpdateIsComplete", false);
            set => GlobalModel.Set("ClientUpdateIsComplete", value);
        }

        [OnAwake]
        private void AwakeThis()
        {
            // The first instance resets the completion flag and survives scene loads; duplicates
            // created by later scenes remove themselves.
            if (Instance == null)
            {
                Instance = this;
                IsComplete = false;
                DontDestroyOnLoad(gameObject);
            }
            else
            {
                Destroy(gameObject);
            }
        }

        [OnDestroy]
        private void DestroyThis()
        {
            // Only the registered instance clears the static, so destroying a duplicate leaves the
            // singleton in place.
            if (Instance == this)
            {
                Instance = null;
            }
        }

        [OnDelay(1), OnRefresh(60)]
        public void GetJson()
        {
            // Stops polling once an update is known or finished; CheckMd clearing _updateInfo
            // after a bad hash reopens polling.
            if(IsComplete || _updateInfo != null) return;
            
            _log.Debug($"url update = {GetJsonURL()}");
            ObservableWWW.Get(GetJsonURL(), GetHeaders())
                .ObserveOnMainThread()
                .CatchIgnore((WWWErrorException ex) =>
                {
                    _log.Debug($"GetJsonURL: [{ex.RawErrorMessage}]");

                    // A 404 means the server has no descriptor for this version and is treated as
                    // no update; other statuses are logged as errors. CatchIgnore ends the
                    // sequence empty, so the error callback below does not run for these.
                    if (ex.HasResponse)
                    {
                        if (ex.StatusCode == HttpStatusCode.NotFound)
                        {
                            _log.Debug($"No updates");
                            return;
                        }
                        else
                        {
                            _log.Error($"Wrong status {ex.StatusCode}");
                        }
                    }

                    foreach (var header in ex.ResponseHeaders)
                    {
                        _log.Debug(header.Key + ":" + header.Value);
                    }
                })
                .Subscribe(x =>
                {
                    var info = JsonUtility.FromJson<UpdateInfo>(x);
                    // Any difference from the running version counts as an update, not only a
                    // higher one; a zero version_int is rejected by throwing, so nothing is
                    // stored.
                    if (info.version != Cfg.Version)
                    {
                        if (info.version_int == 0) throw new Exception($"Wrong version {info.version_int}");

                        // Only path, hash, os and version_int are kept; Version is derived from
                        // version_int, so the version string stays unset in the copy.
                        _updateInfo = new UpdateInfo
                        {
                            path = info.path,
                            hash = info.hash,
                            os = info.os,
                            version_int = info.version_int
                        };
                        _log.Info($"Found new update: {_updateInfo.Version}({_updateInfo.version_int}) Hash:{_updateInfo.hash} File:{_updateInfo.path}");
                    }
                }, err =>
                {
                    _log.Error($"Error while getting update info: {err.Message}");
                });
        }

        [OnRefresh(10)]
        public void CheckUpdate()
        {
            // Needs a descriptor, no finished update and no running download; setting _download
            // next stops later refreshes from starting a second download.
            if (IsComplete || _updateInfo == null || _download) return;
            _log.Info($"download path = {_updateInfo.path}");

            _download = true;

            _progressUpdateTime = DateTime.Now;

            // The local file name is the last URL segment, so a path ending in /pkg/app.zip is
            // saved as app.zip in the update folder.
            var path = GetPath(_updateInfo.path.Split('/').Last());
            // The size from the HEAD request is passed on to DownloadUpdate as bytesNeedDownload.
            Observable.FromCoroutine<long>((observer, ctoken) => GetDownloadSize(observer, ctoken))
                .ContinueWith(res => Observable.FromCoroutine<long>((bytes, cancellationToken) => DownloadUpdate(bytes, cancellationToken, res, path)))
                .ObserveOnMainThread()
                .CatchIgnore((WWWErrorException ex) =>
                {
                    _log.Debug(ex.RawErrorMessage);

                    if (ex.HasResponse)
                    {
                        _log.Error($"Error status code = {ex.StatusCode}");
                    }

                    foreach (var header in ex.ResponseHeaders)
                    {
                        _log.Debug(header.Key + ":" + header.Value);
                    }
                })
                .Subscribe(bytes =>
                {
                    _log.Debug($"Downloaded {bytes / 1024.0 / 1024:F2} mb");
                    _download = true;
                    // Completion is final: _download stays true, and IsComplete stops any further
                    // polling or downloading.
                    IsComplete = true;
                }, err =>
                {
                    GlobalModel.EventManager.Invoke("OnStatsEvent", 0, GetUpdateEventName("download_error"));
                    SendSimpleRequest();
                    // Clearing the flag lets the next refresh retry, and the .bak file left by the
                    // failed attempt lets that retry resume.
                    _download = false;
                    _log.Error($"Error {err.Message}\n{err.StackTrace}");
                });
        }

        [OnRefresh(60)]
        private void Logging()
        {
            Log.Info($"Update service hosing on [{Host}]");
        }

        private IEnumerator GetDownloadSize(IObserver<long> observer, CancellationToken cancellationToken)
        {
            // A HEAD request with a 5 second timeout reads only the headers; the coroutine yields
            // each frame until the request finishes.
            using var request = UnityWebRequest.Head(_updateInfo.path);
            request.timeout = 5;
            request.SendWebRequest();
            while (!request.isDone)
            {
                yield return null;
            }

            if (request.result == UnityWebRequest.Result.Success)
            {
                var length = request.GetResponseHeader("Content-Length");
                _log.Info($"Get size update {length}");
                // A missing Content-Length gives 0, which DownloadUpdate treats as an unknown
                // size.
                observer.OnNext(String.IsNullOrEmpty(length) ? 0 : long.Parse(length));
                observer.OnCompleted();
            }
            else
            {
                observer.OnError(new Exception("Error download " + request.error));
            }
        }

        private IEnumerator DownloadUpdate(IObserver<long> observer, CancellationToken cancellationToken, long bytesNeedDownload, string path)
        {
            string pathCache = path + ".bak";
            // A finished file of exactly the expected size is reported as done without downloading
            // again.
            if (File.Exists(path))
            {
                _log.Info($"Find update file {path}");
                var currentFile = new FileInfo(path);
                if (currentFile.Length == bytesNeedDownload)
                {
                    _log.Info($"Update file size is correct {bytesNeedDownload} bytes");
                    observer.OnNext(bytesNeedDownload);
                    observer.OnCompleted();
                    yield break;
                }

                _log.Warn($"Update file size is wrong: need [{bytesNeedDownload}], have [{currentFile.Length}]");
            }


            var request = UnityWebRequest.Get(_updateInfo.path);
            long alreadyLoaded = 0;
            // Partial data from an earlier attempt is kept in the .bak file. If that file is
            // already complete, it is applied directly; otherwise the request asks only for the
            // missing bytes.
            if (File.Exists(pathCache))
            {
                alreadyLoaded = new FileInfo(pathCache).Length;
                if (alreadyLoaded == bytesNeedDownload)
                {
                    yield return DownloadSuccessApply(path, pathCache, observer, bytesNeedDownload);
                    yield break;
                }

                if (bytesNeedDownload > 0)
                {
                    // Starts progress at the share already downloaded: 3,000,000 of 10,000,000
                    // bytes gives 3000, so only later gains raise events.
                    _progressSended = (ulong) (alreadyLoaded * 10000 / bytesNeedDownload);
                }

                // Open-ended range starting at the first missing byte, e.g. bytes=3000000-.
                var rangeHader = "bytes=" + alreadyLoaded + "-";
                _log.Info($"Add Header {rangeHader}");
                request.SetRequestHeader("Range", rangeHader);
            }
            else
            {
                _startUpdateTime = DateTime.Now;
            }

            _log.Info(bytesNeedDownload == 0 ? "Set progress operation" : "Set progress size");
            GlobalModel.EventManager.Invoke("OnStatsEvent", 0, GetUpdateEventName("download_start"));
            SendSimpleRequest();

            
            // Appends to the .bak file so a ranged response extends the partial data; keeping the
            // file on abort is what makes resuming possible.
            var downloadHandler = new DownloadHandlerFile(pathCache, true);
            downloadHandler.removeFileOnAbort = false;
            request.downloadHandler = downloadHandler;
            request.SendWebRequest();

            _progressUpdateTime = DateTime.Now;
            long lastLength = alreadyLoaded;
            // Every 5 seconds, reads the .bak length. A percent gain sends a stats event. With an
            // unknown size (0) the percent stays 0, so only file growth counts as progress. If
            // there is neither for over 60 seconds, the request is aborted and the observer fails.
            while (!request.isDone)
            {
                var currentFile = new FileInfo(pathCache);

                float progress = bytesNeedDownload > 0 ? (float) currentFile.Length / bytesNeedDownload : 0f;

                ulong progressPercent = (ulong) (progress * 10000);

                if (progressPercent > _progressSended)
                {
                    SendEventProgress(progressPercent);
                    _progressSended = progressPercent;
                    _progressUpdateTime = DateTime.Now;
                }
                else if (bytesNeedDownload == 0 && currentFile.Length > lastLength)
                {
                    _progressUpdateTime = DateTime.Now;
                }
                else
                {
                    if ((DateTime.Now - _progressUpdateTime).TotalSeconds > 60)
                    {
                        _log.Error("No progress update in 60 sec");
                        request.Abort();
                        downloadHandler.Dispose();
                        request.Dispose();
                        observer.OnError(new Exception("No progress update in 60 sec"));
                        yield break;
                    }
                }

                lastLength = currentFile.Length;
                _log.Info($"Downloaded complete: {progress * 100:F2}%");
                yield return new WaitForSeconds(5f);
            }

            if (request.result == UnityWebRequest.Result.Success)
            {
                _log.Info($"Success download bytes {new FileInfo(pathCache).Length}");
                downloadHandler.Dispose();
                request.Dispose();
                // Waits a second after disposing the handler before the file is renamed.
                yield return new WaitForSeconds(1f);
                yield return DownloadSuccessApply(path, pathCache, observer, bytesNeedDownload);
            }
            else
            {
                var error = request.error;
                downloadHandler.Dispose();
                request.Dispose();
                observer.OnError(new Exception("Error download " + error));
            }
        }

        /// <summary>
        /// Replaces any old target file with the .bak file and reports download_complete, then
        /// checks the MD5. A mismatch deletes the file and fails the observer; a match emits the
        /// byte count and completes.
        /// </summary>
        private IEnumerator DownloadSuccessApply(string path, string pathCache, IObserver<long> observer, long bytes)
        {
            _log.Info($"Save to {path}");
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            File.Move(pathCache, path);
            yield return new WaitForSeconds(1f);


            GlobalModel.EventManager.Invoke("OnStatsEvent", 0, GetUpdateEventName("download_complete"));
            SendSimpleRequest();


            if (!CheckMd(path))
            {
                File.Delete(path);
                observer.OnError(new Exception("MD5 is not correct"));
                yield break;
            }

            observer.OnNext(bytes);
            observer.OnCompleted();
        }

        /// <summary>
        /// Hashes the file as lowercase hex without dashes (bytes shown as 9E-10 become 9e10) and
        /// compares the result with the lowercased descriptor hash. A mismatch also clears
        /// _updateInfo, so GetJson fetches the descriptor again.
        /// </summary>
        private bool CheckMd(string path)
        {
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                using (var md5 = MD5.Create())
                {
                    string checksum = BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
                    if (checksum != _updateInfo.hash.ToLower())
                    {
                        _log.Error("MD5 is not correct " + checksum + " != " + _updateInfo.hash.ToLower());
                        _updateInfo = null;
                        return false;
                    }

                    _log.Info("Hash correct " + checksum + " == " + _updateInfo.hash.ToLower());
                    return true;
                }
            }
        }


        /// <summary>
        /// Creates the update folder when it is missing and joins the file name with a forward
        /// slash.
        /// </summary>
        private string GetPath(string fileName)
        {
            var folder = Cfg.PathUpdateFolder;
            if (!Directory.Exists(folder))
            {
                _log.Info($"Create folder {folder}");
                Directory.CreateDirectory(folder);
            }

            return folder + "/" + fileName;
        }


        /// <summary>
        /// Builds Host/update/&lt;updater tag&gt;/&lt;running version&gt;/test.json in test mode
        /// and release.json otherwise, so the server is asked for updates from the version now
        /// running.
        /// </summary>
        private string GetJsonURL()
        {
            if (Cfg.TestMode)
            {
                return Host + "/update/" + SystemUtils.GetUpdaterTag() + "/" + Cfg.Version + "/test.json";
            }

            return Host + "/update/" + SystemUtils.GetUpdaterTag() + "/" + Cfg.Version + "/release.json";
        }

        /// <summary>
        /// Sends Basic authorization, plus the client token encoded as Base64 in a Key header.
        /// </summary>
        private Dictionary<string, string> GetHeaders()
        {
            Dictionary<string, string> headers = new Dictionary<string, string>();
            headers.Add("Authorization", "Basic " + "<UPDATE_SERVICE_CREDENTIALS>");
            headers.Add("Key", GameClient.Instance.Token.ToBase64());
            return headers;
        }

        private void SendEventProgress(ulong progress)
        {
            // Sends the gain since the last report: reaching 2600 after 2500 sends 100.
            GlobalModel.EventManager.Invoke("OnStatsEventMany", 0, GetUpdateEventName("download_percent"), progress - _progressSended);
            _progressSended = progress;
            SendSimpleRequest();
        }

        private void SendSimpleRequest()
        {
        }

        /// <summary>
        /// Joins the prefix, the update version and the start time formatted as
        /// yyyy.MM.dd_HH.mm.ss; when there is no descriptor, the version part is empty.
        /// </summary>
        private string GetUpdateEventName(string prefix)
        {
            return $"{prefix}_{_updateInfo?.Version}_{_startUpdateTime:yyyy.MM.dd_HH.mm.ss}";
        }
    }

    /// <summary>
    /// Serializable so JsonUtility can fill the public fields from the descriptor JSON by field
    /// name.
    /// </summary>
    [Serializable]
    public class UpdateInfo
    {
        public string version;
        public int version_int;
        public int os;
        public string hash;
        public string path;
        /// <summary>
        /// Splits version_int at one million: 1000005 gives 1.5 and 2000123 gives 2.123.
        /// </summary>
        public string Version => $"{version_int / 1000000}.{version_int % 1000000}";

        public override string ToString()
        {
            return $"[{Version} {os} {hash} {path}]";
        }
    }
}
