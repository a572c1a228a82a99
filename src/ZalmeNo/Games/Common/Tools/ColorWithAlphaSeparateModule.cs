/*
 * Keeps a target color and a target alpha apart and writes their combination to the setter every
 * frame. Tweens from SetColor move only the color, and SetAlpha moves only the alpha.
 */
using ZalmeNo.Path;
using ZalmeNo.Tools.Anims;
using ZalmeNo.Utils;
using UnityEngine;

namespace ZalmeNo.Games.Common.Tools
{
    public class ColorWithAlphaSeparateModule : ColorModule
    {
        private Color _targetColor;

        private float _targetAlpha;

        private void Start()
        {
            _targetColor = GetColor();
            _targetAlpha = GetColor().a;
        }

        protected override void Update()
        {
            base.Update();
            colorSetter.SetColor(_targetColor.SetA(_targetAlpha));
        }

        protected override void SetColor(Color color)
        {
            _targetColor = color;
        }

        public void SetAlpha(float time, float alpha, EasingTools.EasingFunction easing, bool createNewPath = true)
        {
            float alphaCache = 0;

            if (createNewPath || Path == null)
                Path = CPath.Create();
            
            // The starting alpha is read when the path reaches this step, from the color written
            // on the last Update.
            Path.Action(() => alphaCache = GetColor().a);

            easing(Path, time, 0, 1, f => _targetAlpha = Mathf.Lerp(alphaCache, alpha, f));
        }
    }
}
