/*
 * Shows a timed win popup for one player when the "ShowWinMessage" event arrives. The event's flag
 * chooses the big-win or regular object and matching sound, and its time sets how long the popup
 * stays before the exit sound and animation stop. A single Path sequence enables the chosen
 * object, holds it, stops the animator and then disables the object.
 */
namespace FruitSlots._SRC
{
    using SolreTec;
    using ZalmeNo;
    using ZalmeNo.Path;
    using ZalmeNo.Tools.Anims.VFX;
    using UnityEngine;
    using SolreTec.Common.Tools.Indexing;
    using ZalmeNo.Model;

    public class WinPopup : AIndexedBinder
    {
        [SerializeField] private LandeDex   _animator;
        [SerializeField] private GameObject _bigWin;
        [SerializeField] private GameObject _win;

        [SerializeField] private float _timeToEnable  = 0.2f;
        [SerializeField] private float _timeToDisable = 0.5f;

        #region Bind/Unbind

        protected override void Bind()
        {
            base.Bind();

            this.Model.EventManager.AddAction<bool, float>(
                CommonUtils.Event(this.Index, "ShowWinMessage"),
                this.ShowWinMessage
            );
        }

        protected override void Unbind()
        {
            base.Unbind();

            this.Model.EventManager.RemoveAction<bool, float>(
                CommonUtils.Event(this.Index, "ShowWinMessage"),
                this.ShowWinMessage
            );
        }

        #endregion

        private void ShowWinMessage(bool big, float time)
        {
            // The same object is enabled and later disabled, so both steps act on the chosen
            // variant.
            var winObj = big ? this._bigWin : this._win;

            this._animator.Play();
            Model.EventManager.Invoke("OnSoundManagerPlay", big ? "popup_bigwin" : "popup_youwin");
            // time includes _timeToEnable. With time 3 and the defaults, the object appears at 0.2
            // s, the exit sound plays at 3.0 s and the object is hidden at 3.5 s.
            this.Path = CPath
                .Create()
                .Wait(this._timeToEnable)
                .Action(() => winObj.SetActive(true))
                .Wait(time - this._timeToEnable)
                .Action(() =>
                {
                    Model.EventManager.Invoke("OnSoundManagerPlay", "popup_out");
                    this._animator.Stop();
                })
                .Wait(this._timeToDisable)
                .Action(() =>
                {
                    winObj.SetActive(false);
                });
        }
    }
}
