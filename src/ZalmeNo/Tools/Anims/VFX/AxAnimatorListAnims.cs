/*
 * Plays a list of Animator parameter changes in sequence on one Animator.
 */
using UnityEngine;

namespace ZalmeNo.Tools.Anims.VFX

{
    public class AxAnimatorListAnims : LandeDexList<AnimatorAnimData>
    {
        [SerializeField] private Animator _animator;

        protected override void PlayAnim(AnimatorAnimData anim)
        {
            anim.PlayAnimator(_animator);
        }

        protected override void InsertAnimToPath(AnimatorAnimData data)
        {
            base.InsertAnimToPath(data);
            // Each entry's TimeAnim is waited after its action: entries lasting 1 and 2 seconds
            // start 0 and 1 seconds after the list delay.
            Path.Wait(data.TimeAnim);
        }
    }
}
