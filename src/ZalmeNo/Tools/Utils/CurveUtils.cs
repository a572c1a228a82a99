/*
 * Finds the time of a curve's highest or lowest key, looking only at the keys and not at the curve
 * between them. Ties keep the order of the keys, and a curve with no keys throws.
 */
using System.Linq;
using UnityEngine;

namespace ZalmeNo.Tools.Utils
{
    public static class CurveUtils
    {
        public static float GetTimeFromMaxValue(this AnimationCurve curve)
        {
            return curve.keys.OrderByDescending(key => key.value).First().time;
        }

        public static float GetTimeFromMinValue(this AnimationCurve curve)
        {
            return curve.keys.OrderBy(key => key.value).First().time;
        }
    }
}
