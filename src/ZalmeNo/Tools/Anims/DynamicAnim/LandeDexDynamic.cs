/*
 * Declares an animation base whose play and stop take an explicit time and delay and that can be
 * set directly to a value; Reset does nothing unless overridden.
 */
using ZalmeNo.Tools.Anims.VFX;

namespace ZalmeNo.Tools.Anims.DynamicAnim
{
    public abstract class LandeDexDynamic : AxBaseAnim, IAnimDynamic
    {
        public abstract void Play(float time, float delay);

        public abstract void Stop(float time, float delay);

        public abstract void SetValue(float value);

        public virtual void Reset()
        { }
    }
}
