/*
 * Extends the sector button with a play-button state read from the per-player "PlayButtonAnim"
 * model field. When the field changes, the button's text moves between two containers and a glow
 * animation starts or stops. The subscription adds to the base button's bindings and does not
 * replace them.
 */
namespace FruitSlots._SRC
{
    using SolreTec;
    using SolreTec.Common.Audio;
    using ZalmeNo.Tools;
    using ZalmeNo.Tools.Anims.VFX;
    using UnityEngine;

    public class FruitPlayerSectorButtonPlay : FruitPlayerSectorButton
    {
        [SerializeField] private LandeDex   _glowAnim;
        [SerializeField] private Transform _containerTextStandard;
        [SerializeField] private Transform _containerTextReadyBets;
        [SerializeField] private Transform _text;

        #region Bind/Unbind

        protected override void Bind()
        {
            base.Bind();

            this.Model.EventManager.AddAction(
                Constants.OnChanged(CommonUtils.Field(this.Index, "PlayButtonAnim")),
                this.OnPlayButtonAnimChanged
            );
        }

        protected override void Unbind()
        {
            base.Unbind();

            this.Model.EventManager.RemoveAction(
                Constants.OnChanged(CommonUtils.Field(this.Index, "PlayButtonAnim")),
                this.OnPlayButtonAnimChanged
            );
        }

        #endregion

        #region Methods

        /// <summary>
        /// Unlike the base bindings, this state is not pulled in Bind, so it only updates on the
        /// first change of the field.
        /// </summary>
        private void OnPlayButtonAnimChanged()
        {
            if (this.Model.GetBool(CommonUtils.Field(this.Index, "PlayButtonAnim")))
            {
                // The one-argument SetParent keeps the text's world position, so only its parent
                // changes.
                this._text.SetParent(this._containerTextReadyBets);
                this._glowAnim.Play();
            }
            else
            {
                this._text.SetParent(this._containerTextStandard);
                this._glowAnim.Stop();
            }
        }

        #endregion
    }
}
