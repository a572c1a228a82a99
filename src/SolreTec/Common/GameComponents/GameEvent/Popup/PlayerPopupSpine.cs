/*
 * Popup that plays a Spine open, idle and close sequence on track 0 around the texts set by the
 * base Show. Open plays once on a cleared track with the start sound, and idle loops until
 * timeAnim seconds have passed since Show. Close then plays with the stop sound, and the object
 * deactivates when close ends. Disabling the object resets the skeleton, so the next Show starts
 * from the setup pose.
 */
using ZalmeNo;
using ZalmeNo.Model;
using ZalmeNo.Path;
using Spine.Unity;
using UnityEngine;

namespace SolreTec.Common.GameComponents.GameEvent.Popup
{
    public class PlayerPopupSpine : APlayerPopup
    {
        [SerializeField] private SkeletonGraphic anim;
        [SerializeField] private float timeAnim;

        [SerializeField] private string animOpen = "open";
        [SerializeField] private string animIdle = "idle";
        [SerializeField] private string animClose = "close";

        [SerializeField] private string soundStart = "final_bonus_in";
        [SerializeField] private string soundStop = "final_bonus_out";

        private void OnDisable()
        {
            ResetSpine();
        }

        public override void Show(string title, string value, int playerIndex)
        {
            base.Show(title, value, playerIndex);

            PlayAnim(animOpen, false, true);
            if (!string.IsNullOrEmpty(soundStart))
            {
                Model.EventManager.Invoke("OnSoundManagerPlay", soundStart);
            }

            // Idle fills the rest of timeAnim: with timeAnim 3 and a 0.5 second open clip it lasts
            // 2.5 seconds. If open is longer than timeAnim, idle gets a zero wait.
            Path = CPath.Create()
                .Wait(GetTime(animOpen))
                .Action(() => { PlayAnim(animIdle, true, false); })
                .Wait(Mathf.Max(0, (timeAnim) - GetTime(animOpen)))
                .Action(() =>
                {
                    PlayAnim(animClose);
                    if (!string.IsNullOrEmpty(soundStop))
                    {
                        Model.EventManager.Invoke("OnSoundManagerPlay", soundStop);
                    }
                })
                .Wait(GetTime(animClose))
                .Action(() => { gameObject.SetActive(false); });
        }

        private void PlayAnim(string animName, bool loop = false, bool clearTrack = false)
        {
            if (clearTrack)
                anim.AnimationState.ClearTrack(0);
            anim.AnimationState.SetAnimation(0, animName, loop);
        }

        private void ResetSpine()
        {
            // Clears the tracks, returns the bones to the setup pose, then applies and renders
            // that pose at once, so a popup hidden mid-animation does not reappear in its last
            // pose.
            anim.AnimationState.ClearTracks();
            anim.Skeleton.SetToSetupPose();
            anim.AnimationState.Update(0f);
            anim.AnimationState.Apply(anim.Skeleton);
            anim.LateUpdate();
        }

        private float GetTime(string animName)
        {
            // Duration in seconds of the named animation, which must exist in the skeleton data.
            return anim.Skeleton.Data.FindAnimation(animName).Duration;
        }
    }
}
