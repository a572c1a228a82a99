/*
 * Base for components that write text into a TMP_Text and keep a measured per-symbol width and
 * font size. SetText is the virtual entry point that subclasses extend. InitSettings measures one
 * "0" within the current rect and stores that width and the current font size, restoring the
 * original text afterwards. SetTextTest routes through the same SetText.
 */
using SolreTec.Common;
using ZalmeNo.Base;
using TMPro;
using UnityEngine;

namespace RocketGame.PilotCommon.UI
{
    public class TextSizeTools : MonoBehaviourLight
    {
        [SerializeField]
        private TMP_Text _text;
        [SerializeField]
        private float _symbolSize;
        [SerializeField]
        private float _fontSize;

         protected TMP_Text Text => _text;
         protected float SymbolSize => _symbolSize;
         protected float FontSize => _fontSize;

        private RectTransform _rt;
        /// <summary>
        /// Looks up the RectTransform on first access and caches it for later calls.
        /// </summary>
        protected RectTransform Rt 
        {
            get 
            { 
                if(_rt == null)
                {
                    _rt = GetComponent<RectTransform>();
                }
                return _rt; 
            }
        }

      

        public virtual void SetText(string str)
        {
            Text.text = str;
        }

        private Vector2 CalculateTextSize(Vector2 maxDimensions)
        {
            // GetPreferredValues gives the size the text wants within the given bounds.
            Vector2 size = Text.GetPreferredValues(maxDimensions.x, maxDimensions.y);

            // Each axis is clamped to the bounds; for example, a preferred size of 120x30 inside
            // 100x50 yields 100x30.
            float newMaxWidth = Mathf.Min(size.x, maxDimensions.x);

            float newMaxHeight = Mathf.Min(size.y, maxDimensions.y);

            return new Vector2(newMaxWidth, newMaxHeight);
        }

        private void GetText() => _text = GetComponent<TMP_Text>();
        private void InitSettings()
        {
            var text = _text.text;
            // A single digit is measured so that SymbolSize approximates one character's width,
            // which TextRectAutoSizer multiplies by the string length.
            _text.text = "0";
            _symbolSize = CalculateTextSize(GetComponent<RectTransform>().rect.size).x;
            _fontSize = _text.fontSize;
            _text.text = text;
        }

        protected virtual void SetTextTest(string str)
        {
            SetText(str);
        }
    }
}
