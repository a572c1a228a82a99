/*
 * Starts every listed particle system when the path reaches the play step and stops them on Stop.
 */
using UnityEngine;

namespace ZalmeNo.Tools.Anims.VFX

{

    public class LandeDexParticles : LandeDexPath
    {
        [SerializeField] private ParticleSystem[] _effects;

        protected override void PlayAnim()
        {
            foreach (var effect in _effects)
            {
                effect.Play();
            }
        }

        /// <summary>
        /// By default ParticleSystem.Stop stops emitting and lets live particles finish.
        /// </summary>
        public override void Stop()
        {
            foreach (var effect in _effects)
            {
                effect.Stop();
            }
        }
    }
}
