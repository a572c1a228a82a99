/*
 * An animation driven with time, delay and value (LandeDexDynamic, AnimGroupedItemDynamic).
 */
namespace ZalmeNo.Tools.Anims.DynamicAnim
{
    public interface IAnimDynamic
    {
        void Play(float time, float delay);
        void Stop(float time, float delay);
        void SetValue(float value);
        void Reset();
    }
}
