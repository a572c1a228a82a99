/*
 * Makes the base shader animation repeat, adding a pause at the end of each pass.
 */
using UnityEngine;

namespace ZalmeNo.Tools.Anims
{
    public class LandeDexShaderLoop : LandeDexShader
    {
        [SerializeField] private float _delay;
        
        public override void Play()
        {
            base.Play();
            
            // The wait is added only to a path not yet turned into a loop.
            if (Path == null || Path.Loop) return;
            
            Path.Loop = true;
            Path?.Wait(_delay);
        }
    }
}
