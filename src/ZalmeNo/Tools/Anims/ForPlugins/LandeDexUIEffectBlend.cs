/*
 * Maps a blend progress value onto a UIEffect's transition rate and color intensity through
 * curves, each switched on by its own flag.
 */
using Coffee.UIEffects;
using ZalmeNo.Tools.Anims.VFX;
using UnityEngine;

namespace ZalmeNo.Tools.Anims.ForPlugins
{
    public class LandeDexUIEffectBlend : LandeDexBlend
    {
        [SerializeField] private UIEffect _effect;
        [SerializeField] private bool _transitionRate;
        [SerializeField] private AnimationCurve _transitionRateRange;
        [SerializeField] private bool _colorIntensity;
        [SerializeField] private AnimationCurve _colorIntensityRange;

        protected override void SetValues(float f)
        {
            // Each curve turns progress into the effect value, so a straight curve from 0 to 1
            // makes transitionRate follow progress directly. A property whose flag is off keeps
            // its last value.
            if (_transitionRate)
            {
                _effect.transitionRate = _transitionRateRange.Evaluate(f);
            }

            if (_colorIntensity)
            {
                _effect.colorIntensity = _colorIntensityRange.Evaluate(f);
            }
        }
    }
}
