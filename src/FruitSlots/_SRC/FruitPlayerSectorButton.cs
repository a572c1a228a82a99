/*
 * Drives a sector button's click, active and disabled visuals through the base sector's state
 * hooks.
 */
namespace FruitSlots._SRC
{
    using UnityEngine;
    using ZalmeNo.Tools.Anims.VFX;

    public class FruitPlayerSectorButton : Sectors.FruitPlayerSector
    {
        [SerializeField] private LandeDex _clickAnim;
        [SerializeField] private LandeDex _activeAnim;
        [SerializeField] private LandeDex _disableObj;

        #region Methods

        protected override void PlayClick()
        {
            this._clickAnim.Play();
        }

        protected override void SetInactiveState()
        {
            this._activeAnim.Stop();
            this._disableObj.Play();
        }

        protected override void SetActiveState()
        {
            // The active animation plays only if the sector is already selected; otherwise
            // entering the active state just clears the disabled overlay.
            if (IsAlreadySelect)
                this._activeAnim.Play();
            else
                this._activeAnim.Stop();

            this._disableObj.Stop();
        }

        protected override void SetSelector(bool isEnable)
        {
            base.SetSelector(isEnable);

            // While the sector is not active, a selector change only reaches the base class and
            // leaves the active animation alone.
            if (!this.IsAlreadyActive)
                return;

            if (isEnable)
                this._activeAnim.Play();
            else
                this._activeAnim.Stop();
        }

        #endregion
    }
}
