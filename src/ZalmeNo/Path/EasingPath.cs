/*
 * Eased steps for a CPath: each appends a step of time seconds that calls the action every
 * Update with the value between start and end shaped by the easing, ending with end exactly.
 */
using System;

namespace ZalmeNo.Path
{
    /// <summary>
    /// Each public method hands path.Ease a curve over progress t from 0 to 1. Every curve here
    /// gives 0 at t = 0 and 1 at t = 1, so the value starts at start and lands on end. Each in-out
    /// curve passes 0.5 at t = 0.5, so its two halves meet there.
    /// </summary>
    public static class EasingPath
    {
        public static CPath EasingLinear(this CPath path, float time, float start, float end, CPathEasingAction action) =>
            path.Ease(time, start, end, action, t => t);

        public static CPath EasingQuadEaseIn(this CPath path, float time, float start, float end, CPathEasingAction action) =>
            path.Ease(time, start, end, action, t => t * t);

        public static CPath EasingQuadEaseOut(this CPath path, float time, float start, float end, CPathEasingAction action) =>
            path.Ease(time, start, end, action, t => t * (2 - t));

        /// <summary>
        /// Quad in-out at t = 0.25 gives 2 × 0.0625 = 0.125, and at t = 0.75 gives 1 − 2 × 0.0625 =
        /// 0.875, which mirror each other around the midpoint.
        /// </summary>
        public static CPath EasingQuadEaseInOut(this CPath path, float time, float start, float end, CPathEasingAction action) =>
            path.Ease(time, start, end, action, t => t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t));

        public static CPath EasingCubicEaseIn(this CPath path, float time, float start, float end, CPathEasingAction action) =>
            path.Ease(time, start, end, action, t => t * t * t);

        public static CPath EasingCubicEaseOut(this CPath path, float time, float start, float end, CPathEasingAction action) =>
            path.Ease(time, start, end, action, t => 1 - (1 - t) * (1 - t) * (1 - t));

        public static CPath EasingCubicEaseInOut(this CPath path, float time, float start, float end, CPathEasingAction action) =>
            path.Ease(time, start, end, action, t => t < 0.5f ? 4 * t * t * t : 1 - 4 * (1 - t) * (1 - t) * (1 - t));

        /// <summary>
        /// Defined only for t in 0..1: beyond that, 1 − t × t goes negative and MathF.Sqrt returns
        /// NaN.
        /// </summary>
        public static CPath EasingCircEaseIn(this CPath path, float time, float start, float end, CPathEasingAction action) =>
            path.Ease(time, start, end, action, t => 1 - MathF.Sqrt(1 - t * t));

        public static CPath EasingCircEaseOut(this CPath path, float time, float start, float end, CPathEasingAction action) =>
            path.Ease(time, start, end, action, t => MathF.Sqrt(1 - (1 - t) * (1 - t)));

        /// <summary>
        /// The branch split keeps 1 − 4t² and 1 − 4(1 − t)² non-negative, because each is used only
        /// on its own half of 0..1.
        /// </summary>
        public static CPath EasingCircEaseInOut(this CPath path, float time, float start, float end, CPathEasingAction action) =>
            path.Ease(time, start, end, action, t => t < 0.5f
                ? (1 - MathF.Sqrt(1 - 4 * t * t)) / 2
                : (1 + MathF.Sqrt(1 - 4 * (1 - t) * (1 - t))) / 2);

        /// <summary>
        /// Bounce in is bounce out reversed in time and flipped: t = 0 reads BounceOut(1) = 1,
        /// which gives 0.
        /// </summary>
        public static CPath EasingBounceEaseIn(this CPath path, float time, float start, float end, CPathEasingAction action) =>
            path.Ease(time, start, end, action, t => 1 - BounceOut(1 - t));

        /// <summary>
        /// Four parabolas scaled by 7.5625 = 2.75² and split at 1/2.75, 2/2.75 and 2.5/2.75. The
        /// first reaches 1 at t = 1/2.75. Each later one dips and climbs back, with its floor
        /// raised to 0.75, 0.9375 and 0.984375, so the final piece ends at 1 when t = 1.
        /// </summary>
        private static float BounceOut(float t)
        {
            if (t < 1 / 2.75f)
                return 7.5625f * t * t;
            // The assignment inside the product runs before the second t is read, so both factors
            // use the shifted t and the result is 7.5625 × (t − 1.5/2.75)² + 0.75.
            if (t < 2 / 2.75f)
                return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
            if (t < 2.5f / 2.75f)
                return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
            return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
        }
    }
}
