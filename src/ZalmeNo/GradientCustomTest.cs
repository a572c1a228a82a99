/*
 * Previews a GradientCustom on an Image. Test runs a CPath-driven easing between 0 and 1 over the
 * given time, and each eased value is stored in rate, evaluated into current and applied to the
 * icon's colour.
 */
using System;
using ZalmeNo.Base;
using ZalmeNo.Path;
using ZalmeNo.Tools.Anims;
using UnityEngine;
using Random = UnityEngine.Random;

namespace ZalmeNo
{
    public class GradientCustomTest : MonoBehaviourExt
    {
        [SerializeField] private UnityEngine.UI.Image icon;
        [SerializeField] private GradientCustom gradient;
        public Color current;
        public float rate;

        private void Test(float time = 1, EEasingType easing = EEasingType.Linear)
        {
            Path = CPath.Create();
            EasingTools.GetEasingFunc(easing)(Path, time, 0, 1, _ =>
            {
                rate = _;
                current = gradient.Evaluate(rate);
                icon.color = current;
            });
        }
    }
}
