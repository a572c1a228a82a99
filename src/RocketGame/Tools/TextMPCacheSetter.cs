/*
 * TextMeshPro backend for ATextCacheSetter. It binds the required TMP_Text in InitComponent and
 * writes text to it, playing the optional _anim only when the text actually changes.
 */
using ZalmeNo.Base;
using ZalmeNo.Path;
using ZalmeNo.Tools.Anims;
using ZalmeNo.Tools.Anims.VFX;
using TMPro;
using UnityEngine;
using UnityEngine.Serialization;

namespace RocketGame.Tools
{
    [RequireComponent(typeof(TMP_Text))]
    public class TextMPCacheSetter : ATextCacheSetter
    {
        [SerializeField] private LandeDex _anim;

        private TMP_Text _text;

        /// <summary>
        /// Not affected by the text block, so the color applies at once.
        /// </summary>
        public override void SetColor(Color clr)
        {
            _text.color = clr;
        }

        protected override void InitComponent()
        {
            _text = GetComponent<TMP_Text>();
        }

        protected override void SetTextToUI(string text)
        {
            if (_anim != null && _text.text != text)
            {
                _anim.Play();
            }

            _text.text = text;
        }
    }
}
