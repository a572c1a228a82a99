/*
 * Plays or stops the group's animations one after another with a fixed gap, by queueing each call
 * on a fresh path.
 */
using UnityEngine;

namespace ZalmeNo.Tools.Anims.VFX.Group
{
    public class LandeDexGroupDelayed : LandeDexGroup
    {
        [SerializeField] private float delayStart;
        [SerializeField] private float delayStop;

        public override void Play()
        {
            // With delayStart 0.5 and three animations, they start at 0, 0.5 and 1 seconds. The
            // new path replaces any sequence still running.
            Path = CPathCreate();
            
            foreach (var anim in Anims)
            {
                Path
                    .Action(() =>
                    {
                        anim.Play();
                    })
                    .Wait(delayStart);
            }
        }

        public override void Stop()
        {
            // Stopping replaces the path, so plays still queued from a staggered Play never run.
            Path = CPathCreate();
            
            foreach (var anim in Anims)
            {
                Path
                    .Action(() =>
                    {
                        anim.Stop();
                    })
                    .Wait(delayStop);
            }
        }

        /// <summary>
        /// Reset is applied to every animation at once, with no stagger.
        /// </summary>
        public override void ResetThis()
        {
            foreach (var anim in Anims)
            {
                anim.ResetThis();
            }
        }
    }
}
