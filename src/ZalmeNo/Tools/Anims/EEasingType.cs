/*
 * Easing curves selectable in the inspector; EasingTools.GetEasingFunc maps each to its
 * EasingPath routine. The order is kept stable because the value is serialized.
 */
namespace ZalmeNo.Tools.Anims
{
    public enum EEasingType
    {
        Linear,
        QuadEaseIn,
        QuadEaseOut,
        QuadEaseInOut,
        CubicEaseIn,
        CubicEaseOut,
        CubicEaseInOut,
        CircEaseIn,
        CircEaseOut,
        CircEaseInOut
    }
}
