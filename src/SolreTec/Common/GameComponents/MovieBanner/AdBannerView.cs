/*
 * Plays a looping video banner. SetMoviePath loads and prepares a clip, and its length is captured
 * when preparation completes. StartBanner then queues a timed path that replays the clip a set
 * number of times, with a fade between loops, before hiding the content.
 */
using ZalmeNo.Path;
using ZalmeNo.Tools.Anims.VFX;
using UnityEngine;
using UnityEngine.Video;

namespace SolreTec.Common.GameComponents.MovieBanner
{
    public class AdBannerView : AMoviePlayer
    {
        [SerializeField]
        private LandeDex _showAnim;
        [SerializeField]
        private LandeDex _fader;
        [SerializeField]
        private GameObject _content;
        [SerializeField]
        private VideoPlayer _videoPlayer;
        [SerializeField]
        private int _countPlay = 5;
        [SerializeField]
        private float _timeFaderMax = 0.15f;
        [SerializeField]
        private float _timeToStopAfterLastShow = 0.3f;

        /// <summary>
        /// Stays 0 until prepareCompleted fires, so StartBanner needs an already prepared clip to
        /// compute its waits.
        /// </summary>
        private double _videoDuration;
        private string _moviePath;

        protected VideoPlayer VideoPlayer { get { return _videoPlayer; } }
        protected string MoviePath { get { return _moviePath; } }

        protected virtual void Start()
        {
            _videoPlayer.prepareCompleted += OnVideoPrepared;
            DisableBanner();
        }

        protected virtual void OnDestroy()
        {
            _videoPlayer.prepareCompleted -= OnVideoPrepared;
        }

        public void StartBanner()
        {
            ZalmeNo.Log.Info("Play ad banner = " + _moviePath);
            _content.SetActive(true);
            ReplayVideo();
            Path = CPath.Create().Wait(0.1f).Action(() => _showAnim.Play());
            // Builds _countPlay - 1 fade-and-replay cycles, each one clip long, with the fader
            // starting _timeFaderMax early. For example, a 10 s clip with the defaults replays at
            // about 10.1, 20.1, 30.1 and 40.1 s; stopping then starts at 49.8 s and the content
            // hides at 50.3 s.
            for (int i = 0; i < _countPlay - 1; i++)
            {
                Path.Wait((float) _videoDuration - _timeFaderMax)
                    .Action(_fader.Play)
                    .Wait(_timeFaderMax)
                    .Action(ReplayVideo);
            }

            Path.Wait((float) _videoDuration - _timeToStopAfterLastShow);
            StopBanner();
        }

        public override void SetMoviePath(string path)
        {
            _moviePath = path;
            _videoPlayer.url = _moviePath;
            _videoPlayer.Prepare();
        }

        public void ReplayVideo()
        {
            _videoPlayer.Stop();
            _videoPlayer.frame = 0;
            _videoPlayer.Play();
        }

        public void StopBanner()
        {
            // Appended to the current Path, so the stop animation runs after the steps already
            // queued there.
            Path.Action(_showAnim.Stop).Wait(0.5f).Action(DisableBanner);
        }

        private void DisableBanner()
        {
            _videoPlayer.Stop();
            _videoPlayer.frame = 0;
            _content.SetActive(false);
        }

        private void OnVideoPrepared(VideoPlayer vp)
        {
            _videoDuration = vp.length;
        }
    }
}
