/*
 * Handles a bet sector that shows a win highlight instead of click feedback. It adds two
 * per-player events to the base sector: one that lights up the sectors named in a list of ids, and
 * one that hides the highlight. A lit sector also schedules its own hide through Path after
 * _timeToStopWin.
 */
namespace FruitSlots._SRC
{
    using System.Collections.Generic;
    using SolreTec;
    using SolreTec.Common;
    using ZalmeNo.Path;
    using ZalmeNo.Tools.Anims.VFX;
    using UnityEngine;

    public class FruitPlayerSectorBet : Sectors.FruitPlayerSector
    {
        [SerializeField] private LandeDex        _activeAnim;
        [SerializeField] private LandeDex        _winAnim;
        [SerializeField] private ParticleSystem _winEffect;
        
        [SerializeField] private float _timeToStopWin = 1f;
        
        #region Bind/Unbind

        protected override void Bind()
        {
            base.Bind();
            
            // Every bet sector gets the same list of winning sector ids and checks for its own id.
            this.Model.EventManager.AddAction<List<int>>(CommonUtils.Event(this.Index, "OnPlayWinSector"), OnPlayWinSector);
            this.Model.EventManager.AddAction(CommonUtils.Event(this.Index, "OnHideWinSector"), OnHideWinSector);
        }

        protected override void Unbind()
        {
            base.Unbind();
            
            this.Model.EventManager.RemoveAction<List<int>>(CommonUtils.Event(this.Index, "OnPlayWinSector"), OnPlayWinSector);
            this.Model.EventManager.RemoveAction(CommonUtils.Event(this.Index, "OnHideWinSector"), OnHideWinSector);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Left empty, so clicking a bet sector plays no feedback.
        /// </summary>
        protected override void PlayClick()
        {
        }

        protected override void SetInactiveState()
        {
            // Leaving the active state also resets the win animation.
            _winAnim.ResetThis();
            this._activeAnim.Stop();
        }

        protected override void SetActiveState()
        {
            this._activeAnim.Play();
        }

        private void OnPlayWinSector(List<int> winSectors)
        {
            // Sectors whose SectorId is not in the list ignore the event.
            if (winSectors.Contains(this.SectorId))
            {
                _winAnim.Play();
                _winEffect.Play();
                // Hides the win after _timeToStopWin seconds (default 1); the OnHideWinSector
                // event can hide it earlier.
                Path = CPath
                    .Create()
                    .Wait(this._timeToStopWin)
                    .Action(OnHideWinSector);
            }
        }

        private void OnHideWinSector()
        {
            _winEffect.Stop();
            _winAnim.Stop();
        }
        #endregion
    }
}
