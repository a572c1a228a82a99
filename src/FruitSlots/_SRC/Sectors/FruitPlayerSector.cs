/*
 * Base view for one selectable sector of a player. It watches the player's SelectSector and
 * ActiveSectors model fields and turns each change into the selector animation or into the
 * subclass's active or inactive state. The last state is cached so that callbacks fire only on
 * transitions. A ClickSector event carrying this sector id calls PlayClick, but only while the
 * sector is active. State is re-read on Bind and on OnEnable so that an object that was just
 * enabled catches up with the model.
 */
using SolreTec;
using ZalmeNo.Tools;
using ZalmeNo.Tools.Anims;
using ZalmeNo.Tools.Anims.VFX;
using System.Collections.Generic;
using SolreTec.Common.Tools.Indexing;
using UnityEngine;

namespace FruitSlots._SRC.Sectors
{
    public abstract class FruitPlayerSector : AIndexedBinder
    {
        /// <summary>
        /// Compared against SelectSector, the entries of ActiveSectors, and the ClickSector
        /// argument.
        /// </summary>
        [SerializeField] private int _sectorId;

        [SerializeField] private LandeDex _selectorEnable;

        /// <summary>
        /// Both flags start false, so on the first sync an inactive, unselected sector calls
        /// nothing; only a change to true triggers a callback.
        /// </summary>
        private bool _isAlreadyActive;

        private bool _isAlreadySelect;

        public bool IsAlreadyActive => _isAlreadyActive;
        public bool IsAlreadySelect => _isAlreadySelect;
        public int SectorId => _sectorId;

        protected abstract void PlayClick();

        protected abstract void SetInactiveState();

        protected abstract void SetActiveState();

        protected override void Bind()
        {
            Model.EventManager.AddAction(Constants.OnChanged(CommonUtils.Field(Index, "SelectSector")),
                OnSelectSectorChanged);
            Model.EventManager.AddAction(Constants.OnChanged(CommonUtils.Field(Index, "ActiveSectors")),
                OnActiveSectorsChanged);
            Model.EventManager.AddAction<int>(CommonUtils.Event(Index, "ClickSector"), OnClickSector);
            OnSelectSectorChanged();
            OnActiveSectorsChanged();
        }

        protected override void Unbind()
        {
            Model.EventManager.RemoveAction(Constants.OnChanged(CommonUtils.Field(Index, "SelectSector")),
                OnSelectSectorChanged);
            Model.EventManager.RemoveAction(Constants.OnChanged(CommonUtils.Field(Index, "ActiveSectors")),
                OnActiveSectorsChanged);
            Model.EventManager.RemoveAction<int>(CommonUtils.Event(Index, "ClickSector"), OnClickSector);
        }

        private void OnEnable()
        {
            OnSelectSectorChanged();
            OnActiveSectorsChanged();
        }

        private void OnSelectSectorChanged()
        {
            // A missing field reads as -1, which matches no sector unless that sector's id is -1.
            var isSelected = Model.GetInt(CommonUtils.Field(Index, "SelectSector"), -1) == _sectorId;
            if (isSelected != _isAlreadySelect)
            {
                _isAlreadySelect = isSelected;
                SetSelector(isSelected);
            }
        }

        private void OnActiveSectorsChanged()
        {
            // A missing list reads as empty, so the sector counts as inactive.
            var isActive = Model.GetList(CommonUtils.Field(Index, "ActiveSectors"), new List<int>()).Contains(_sectorId);
            if (isActive != _isAlreadyActive)
            {
                _isAlreadyActive = isActive;
                if (isActive)
                {
                    SetActiveState();
                }
                else
                {
                    SetInactiveState();
                }
            }
        }

        private void OnClickSector(int sector)
        {
            // Clicks on inactive sectors are ignored.
            if (sector == _sectorId && _isAlreadyActive)
            {
                PlayClick();
            }
        }

        protected virtual void SetSelector(bool isEnable)
        {
            if (isEnable)
            {
                _selectorEnable.Play();
            }
            else
            {
                _selectorEnable.Stop();
            }
        }
    }
}
