/*
 * Starts a list of path-based animations one after another, spaced by a fixed delay.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ZalmeNo.Tools.Anims.VFX
{
    public class LandeDexListEnabler : LandeDexList<LandeDexPath>
    {
        [SerializeField] private float _animDelay = 0.2f;
        
        protected override void PlayAnim(LandeDexPath anim)
        {
            anim.Play();
        }
        
        protected override void InsertAnimToPath(LandeDexPath data)
        {
            base.InsertAnimToPath(data);
            // With the default 0.2 seconds, the third entry starts 0.4 seconds after the list's
            // initial delay.
            Path.Wait(_animDelay);
        }
    }
}
