/*
 * Keeps the registered movie players supplied with a local copy of the ad video at the VideoUrl
 * setting. Each check in OnVideoUrlChanged does one of three things: it clears the players,
 * downloads a missing or day-old file, or compares the cached file's size with the server's
 * Content-Length and reuses the file on a match. _processing stays set while a size check or
 * download runs, so checks that arrive meanwhile return early. SetVideo records the URL it
 * applied, so an unchanged URL is skipped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.FSM;
using ZalmeNo.Model;
using ZalmeNo.Path;
using UnityEngine;
using UnityEngine.Networking;
using UniRx;

namespace SolreTec.Common.GameComponents.MovieBanner
{
    public class AdMovieUpdater : MonoBehaviourExtBind
    {
        [SerializeField]
        private List<AMoviePlayer> _moviePlayers = new List<AMoviePlayer>();

        /// <summary>
        /// Subfolder of the persistent data path where downloaded videos are cached.
        /// </summary>
        private const string VideoFolder = "AdBannersCache";

        private string VideoUrl => Settings.Model.GetString("VideoUrl");

        private string _videoPathFolder;
        /// <summary>
        /// URL last passed to the players; a download that finally fails leaves it unchanged, so
        /// the next check tries again.
        /// </summary>
        private string _lastVideoDownloadUrl;

        private bool _processing;

        [OnStart]
        private void StateThis()
        {
            _videoPathFolder = System.IO.Path.Combine(Application.persistentDataPath, VideoFolder);
        }

        [Bind]
        [Loop(60f)]
        private void OnVideoUrlChanged()
        {
            // Returns early when there are no players, while work is in flight, or when this URL
            // was already applied.
            if (_moviePlayers.Count == 0 || _processing ||
                _lastVideoDownloadUrl == VideoUrl)
                return;

            if (string.IsNullOrEmpty(VideoUrl))
            {
                // An empty URL gives each player a null path and is recorded, so later checks skip
                // until the setting changes.
                SetVideo(null, VideoUrl);
                return;
            }

            // A missing cache file counts as outdated, so this branch also covers the first
            // download.
            if (IsVideoOutdated(VideoUrl))
            {
                UpdateVideo(VideoUrl);
                return;
            }

            // The cached file is under a day old, but its size must still match the server's
            // before it is reused.
            if (File.Exists(GetVideoCachePath(VideoUrl)))
            {
                CheckSizeAndDownload(VideoUrl);
                return;
            }

            SetVideo(GetVideoCachePath(VideoUrl), VideoUrl);
        }

        private bool IsVideoOutdated(string url)
        {
            if (!File.Exists(GetVideoCachePath(url)))
                return true;
            // Age is measured from the file's last write time; a file older than 24 hours is
            // fetched again.
            return (DateTime.UtcNow - File.GetLastWriteTimeUtc(GetVideoCachePath(url))).TotalHours > 24;
        }

        private IEnumerator DownloadVideo(string url, IObserver<string> observer)
        {
            // The one-second wait runs before every attempt, retries included.
            yield return new WaitForSeconds(1f);

            using var request = UnityWebRequest.Get(url);
            // The response body is written directly into the cache file chosen by
            // GetVideoCachePath.
            request.downloadHandler = new DownloadHandlerFile(GetVideoCachePath(url));
            Log.Info("Start download ad banner " + url);

            yield return request.SendWebRequest();
            Log.Info("Load done " + url);
            if (request.result == UnityWebRequest.Result.Success)
            {
                observer.OnNext(GetVideoCachePath(url));
                observer.OnCompleted();
            }
            else
            {
                Log.Error(request.error);
                observer.OnError(new Exception(request.error));
            }
        }

        private void CheckSizeAndDownload(string url)
        {
            if (_processing)
                return;
            
            _processing = true;
            Observable
                .FromCoroutine<long>((observer, cancel) => GetDownloadSize(url, observer, cancel))
                .ObserveOnMainThread()
                .Subscribe(res =>
                {
                    // Cleared here because UpdateVideo sets it again for the download.
                    _processing = false;
                    Log.Info($"banner have size = {res}");
                    if (!CheckSameSize(GetVideoCachePath(url), res))
                    {
                        UpdateVideo(url);
                    }
                    else
                    {
                        SetVideo(GetVideoCachePath(url), url);
                    }
                }, err =>
                {
                    _processing = false;
                    Log.Error(err);
                });
        }

        private bool CheckSameSize(string path, long size)
        {
            // A zero size never matches, so a server that sends no Content-Length always causes a
            // fresh download.
            return File.Exists(path) && new FileInfo(path).Length == size && size != 0;
        }

        private void UpdateVideo(string url)
        {
            Log.Info("Load VIDEO from " + url);
            _processing = true;
            // Failed downloads are retried with a retry count of 3 and a one-second delay; after a
            // final failure only the flag is cleared.
            Observable
                .FromCoroutine<string>((observer, cancel) => DownloadVideo(url, observer))
                .OnErrorRetry((Exception ex) => { Log.Error(ex); }, 3, TimeSpan.FromSeconds(1f))
                .ObserveOnMainThread()
                .Subscribe((res) =>
                {
                    _processing = false;
                    SetVideo(res, url);
                }, err =>
                {
                    _processing = false;
                });
        }

        private IEnumerator GetDownloadSize(string url, IObserver<long> observer, System.Threading.CancellationToken cancellationToken)
        {
            using var request = UnityWebRequest.Head(url);
            // Five-second timeout; the loop below polls isDone once per frame.
            request.timeout = 5;
            request.SendWebRequest();
            while (!request.isDone)
            {
                yield return null;
            }

            if (request.result == UnityWebRequest.Result.Success)
            {
                var size = request.GetResponseHeader("Content-Length");
                Log.Info("Get size banner " + size);
                // A missing header is reported as size 0, which CheckSameSize treats as a
                // mismatch.
                observer.OnNext(string.IsNullOrEmpty(size) ? 0 : long.Parse(size));
                observer.OnCompleted();
                yield break;
            }

            observer.OnError(new Exception("Error download " + request.error));
        }

        private void SetVideo(string videoPath, string url)
        {
            SetUrl(url);

            Log.Info("Last banner = " + url);
            _lastVideoDownloadUrl = url;
            _moviePlayers.ForEach(player =>
            {
                if (player != null)
                    player.SetMoviePath(videoPath);
            });
        }

        private string GetVideoCachePath(string videoUrl)
        {
            // The file name is the text after the last '/', then after the last '='. Example:
            // dir/get?file=clip.mp4 gives clip.mp4 inside the cache folder, so URLs that end the
            // same way share one file.
            var split = videoUrl.Split("/");
            var fileNameParams = split.Last().Split("=");
            return System.IO.Path.Combine(_videoPathFolder, fileNameParams.Last());
        }

        private void SetUrl(string url)
        {
            Log.Info("Last banner = " + url);
            _lastVideoDownloadUrl = url;
        }
    }
}
