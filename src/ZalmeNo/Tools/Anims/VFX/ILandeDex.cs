/*
 * An animation that plays, stops and resets without arguments (LandeDex, AnimGroupedItem), and
 * the way an AnimatorAnimData starts its animator.
 */
namespace ZalmeNo.Tools.Anims.VFX
{
    public interface ILandeDex
    {
        void Play();
        void Stop();
        void ResetThis();
    }

    public enum AnimStartType
    {
        Trigger,
        Bool
    }
}
