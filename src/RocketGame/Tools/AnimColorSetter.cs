/*
 * Fades a UI Graphic's color to a target by easing a factor from 0 to 1 along a CPath and lerping
 * with it.
 */
using ZalmeNo.Base;
using ZalmeNo.Path;
using UnityEngine;
using UnityEngine.UI;

namespace RocketGame.Tools
{
    public class AnimColorSetter : MonoBehaviourExt
    {
        public Graphic colorizer;

        public void SetColor(float time, Color color)
        {
            // Captured at call time, so a call made mid-fade starts from the in-between color. For
            // example, white to black at f = 0.5 gives mid grey.
            var colorCurrent = colorizer.color;
            Path = EasingPath.EasingLinear(CPath.Create(), time, 0, 1, f => colorizer.color = Color.Lerp(colorCurrent, color, f));
        }
    }
}
