/*
 * Resizes a RectTransform horizontally to fit its text before the text is set. The width is the
 * character count times the per-symbol width from TextSizeTools, capped at a fraction of a
 * container's width.
 */
using UnityEngine;

namespace RocketGame.PilotCommon.UI
{
    public class TextRectAutoSizer : TextSizeTools
    {
        [SerializeField]
        private RectTransform _containerRect;
        [SerializeField]
        private RectTransform _scalableRect;
        [SerializeField]
        private float _widthMaxRate;

        private float _maxWidth;

        private void Start()
        {
            // The cap is computed once here; for example, a rate of 0.8 and a 500-wide container
            // give a 400 cap.
            _maxWidth = _widthMaxRate * _containerRect.rect.size.x;
        }

        public override void SetText(string str)
        {
            int count = str?.Length ?? 0;

            // Null or empty text gives width 0, and 12 symbols of width 30 give 360, which stays
            // under a 400 cap.
            var newWidth = Mathf.Min(_maxWidth, count * SymbolSize);

            _scalableRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, newWidth);
            base.SetText(str);
        }

        protected override void SetTextTest(string str)
        {
            // The cap is recomputed before the test path, so a test call uses the container's
            // current width even if it changed after Start.
            _maxWidth = _widthMaxRate * _containerRect.rect.size.x;
            base.SetTextTest(str);

        }
    }
}
