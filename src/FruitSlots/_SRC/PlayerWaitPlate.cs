/*
 * Shows a player's wait plate: a show/hide animation, a wait or ready label, and a cancel button.
 * Two per-player model fields drive the labels and the button, and Bind subscribes to both and
 * pulls them once. Status changes come in through SetPlayerStatus, which decides whether the plate
 * is shown and which ready text it uses. _isShow remembers the last requested visibility so that a
 * repeated request is skipped.
 */
namespace FruitSlots._SRC
{
    using FruitSlots._SRC.Data;
    using SolreTec;
    using SolreTec.Common.Tools.Indexing;
    using ZalmeNo;
    using ZalmeNo.Model;
    using ZalmeNo.Text;
    using ZalmeNo.Tools;
    using ZalmeNo.Tools.Anims.VFX;
    using TMPro;
    using UnityEngine;

    public class PlayerWaitPlate : AIndexedBinder, IFruitPlayerStatusSubscriber
    {
        [SerializeField] private LandeDex  _showAnim;
        [SerializeField] private TMP_Text _waitText;
        [SerializeField] private TMP_Text _readyText;
        [SerializeField] private TMP_Text _clearBetText;
        [SerializeField] private GameObject _cancelButton;
        /// <summary>
        /// Starts false, so a first ShowStatus(false) without hard does nothing.
        /// </summary>
        private bool _isShow;
        
        void OnEnable()
        {
            // Refreshes the labels whenever the object is enabled, not only when it binds.
            OnPlayerIsReadyChanged();
        }
        
        protected override void Bind()
        {
            base.Bind();
            this.Model.EventManager.AddAction(Constants.OnChanged(CommonUtils.Field(this.Index, "PlayerIsReady")), this.OnPlayerIsReadyChanged);
            this.Model.EventManager.AddAction(Constants.OnChanged(CommonUtils.Field(this.Index, "ShowWaitPlate")), this.OnShowWaitPlateChanged);
            // Pulls both fields once so the plate is correct before any change event arrives.
            OnPlayerIsReadyChanged();
            OnShowWaitPlateChanged();
        }

        protected override void Unbind()
        {
            base.Unbind();
            this.Model.EventManager.RemoveAction(Constants.OnChanged(CommonUtils.Field(this.Index, "PlayerIsReady")), this.OnPlayerIsReadyChanged);
            this.Model.EventManager.RemoveAction(Constants.OnChanged(CommonUtils.Field(this.Index, "ShowWaitPlate")), this.OnShowWaitPlateChanged);
        }

        #region Implementation: IFruitPlayerStatusSubscriber

        public void SetPlayerStatus(EFruitPlayerStatus panelType)
        {
            // Ready hides the plate with hard set, so Stop runs even when it is already hidden.
            // Wait and Play show it with their own text. Win and Lose hide it and leave the text
            // as it is. Any other status changes nothing.
            switch (panelType)
            {
                case EFruitPlayerStatus.Ready:
                    this.ShowStatus(false, true);
                    this._readyText.text = Text.Get("app.fruit_slot.player.status.ready");
                    break;
                case EFruitPlayerStatus.Wait:
                    this.ShowStatus(true);
                    this._readyText.text = Text.Get("app.fruit_slot.player.status.ready");
                    break;
                case EFruitPlayerStatus.Play:
                    this.ShowStatus(true);
                    this._readyText.text = Text.Get("app.fruit_slot.player.status.play");
                    break;
                case EFruitPlayerStatus.Win:
                case EFruitPlayerStatus.Lose:
                    this.ShowStatus(false);
                    break;
            }
        }

        #endregion

        private void OnPlayerIsReadyChanged()
        {
            // The wait label shows while the player is not ready; the two labels are never visible
            // at the same time.
            this.SetWaitStatus(
                !this.Model.GetBool(
                    CommonUtils.Field(this.Index, "PlayerIsReady")
                )
            );
        }
        
        private void OnShowWaitPlateChanged()
        {
            // The cancel button follows the ShowWaitPlate field directly.
            this._cancelButton.SetActive(
                this.Model.GetBool(CommonUtils.Field(this.Index, "ShowWaitPlate"))
                );
        }

        private void SetWaitStatus(bool isWait)
        {
            this._waitText.gameObject.SetActive(isWait);
            this._readyText.gameObject.SetActive(!isWait);
        }

        private void ShowStatus(bool show, bool hard = false)
        {
            // A request that matches the last one is skipped unless hard is set, which re-runs
            // Play or Stop.
            if (_isShow == show && !hard)
                return;

            this._isShow = show;

            if (show)
                this._showAnim.Play();
            else
                this._showAnim.Stop();
        }
    }
}
