/*
 * Schedules when the movie banner plays: the first show is due one minute after start or after a
 * new movie path, and later shows come ten minutes apart. Each refresh callback checks the
 * deadline and either starts the banner if the video player is prepared, or begins preparing the
 * video and checks again a minute later.
 */
using System;
using SolreTec.Common.GameComponents.MovieBanner;
using ZalmeNo.Base;

namespace FruitSlots._SRC.AdBanner
{
    public class AdBannerViewFruit : AdBannerView
    {
        private DateTime _timeNextShow;
    
        private const int MinutesToReshow = 10;
        private const int MinutesToShowAfterGetMovie = 1;

        protected override void Start()
        {
            base.Start();

            _timeNextShow = DateTime.Now.AddMinutes(MinutesToShowAfterGetMovie);
            
            OnRefresh(CheckNeedShow);
        }

        private void CheckNeedShow()
        {
            if (DateTime.Now > _timeNextShow)
            {
                _timeNextShow = DateTime.Now.AddMinutes(MinutesToReshow);
                // With no movie path the deadline still moves ten minutes ahead, so nothing plays
                // until then.
                if (!string.IsNullOrEmpty(MoviePath))
                {
                    if (VideoPlayer.isPrepared)
                    {
                        StartBanner();
                    }
                    else
                    {
                        // The player is not prepared yet, so retry in one minute instead of ten
                        // while it loads MoviePath.
                        _timeNextShow = DateTime.Now.AddMinutes(MinutesToShowAfterGetMovie);
                        VideoPlayer.url = MoviePath;
                        VideoPlayer.Prepare();
                    }
                }
            }
        }
        
        public override void SetMoviePath(string path)
        {
            base.SetMoviePath(path);
            
            _timeNextShow = DateTime.Now.AddMinutes(MinutesToShowAfterGetMovie);
        }
    }
}
