/*
 * Adds show limits to the video banner, driven by the model's game state. A banner starts when the
 * game enters the Bet phase and is stopped shortly after Play begins. On Win the clip is prepared
 * again or, after enough shows, showing is paused for MinutesToReshow minutes.
 */
using System;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Path;
using UnityEngine;

namespace SolreTec.Common.GameComponents.MovieBanner
{
    public class AdBannerViewRocket : AdBannerView
    {
        private const int MinutesToReshow = 20;

        [SerializeField]
        private int _maxCountShowBeforeDelay = 3;

        private PEventGameState _gameStatusLast;
        private int _showCount;
        private DateTime _nextShowTimeAvailable;

        protected override void Start()
        {
            base.Start();
            _nextShowTimeAvailable = DateTime.Now;
            Model.EventManager.AddAction("OnStateChanged", OnStateChanged);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            Model.EventManager.RemoveAction("OnStateChanged", OnStateChanged);
        }

        private void OnStateChanged()
        {
            var state = Model.Get<PPilotState>("State");
            if (state == null)
                return;

            // Only a change of GameState is acted on; repeated notifications of the same state are
            // ignored.
            if (_gameStatusLast == state.GameState)
                return;

            _gameStatusLast = state.GameState;
            switch (state.GameState)
            {
                case PEventGameState.Bet:
                    // Requires a prepared clip, an elapsed cooldown and more than 6000 between
                    // CurrentTime and EndTime.
                    if (VideoPlayer.isPrepared && DateTime.Now > _nextShowTimeAvailable && state.EndTime - state.CurrentTime > 6000)
                    {
                        StartBanner();
                        _showCount++;
                    }
                    break;
                case PEventGameState.Play:
                    Path = CPath.Create().Wait(0.75f).Action(StopBanner);
                    break;
                case PEventGameState.Win:
                    if (Path == null)
                        Path = CPath.Create();
                    Path.Action(() =>
                    {
                        // With the default limit of 3, the third show triggers a 20-minute pause
                        // and resets the counter; the clip is not re-prepared in that case.
                        if (_showCount >= _maxCountShowBeforeDelay)
                        {
                            _nextShowTimeAvailable = DateTime.Now.AddMinutes(MinutesToReshow);
                            _showCount = 0;
                            return;
                        }

                        VideoPlayer.Prepare();
                    });
                    break;
            }
        }
    }
}
