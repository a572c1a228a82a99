/*
 * Drives a particle system's velocity over lifetime from a progress value. SetProgress maps
 * progress through the active easing curve to a speed between speedRange.x and speedRange.y, and
 * applies it along a fixed direction. Run and Stop only swap which curve is active, so the change
 * shows at the next SetProgress call.
 */
using UnityEngine;

namespace RocketGame.Bg
{
    [RequireComponent(typeof(ParticleSystem))]
    public class BackgroundStars : MonoBehaviour, IObjectProgress
    {
        public Vector2 directionStart;
        public Vector2 speedRange;
        
        public AnimationCurve easingPlay;
        public AnimationCurve easingStop;

        private ParticleSystem _ps;
        private ParticleSystem.VelocityOverLifetimeModule _velocityOverLifetimeModule;
        private AnimationCurve _easingCurrent;

        private void Awake()
        {
            _ps = GetComponent<ParticleSystem>();
            _easingCurrent = easingPlay;
            _velocityOverLifetimeModule = _ps.velocityOverLifetime;
            // Normalized once so that speed alone sets the magnitude; for example, (3, 4) becomes
            // (0.6, 0.8).
            directionStart.Normalize();
        }

        public void SetProgress(float globalProgress)
        {
            var speed = Mathf.Lerp(
                speedRange.x, 
                speedRange.y, 
                _easingCurrent.Evaluate(globalProgress)
            );
            
            _velocityOverLifetimeModule.xMultiplier = speed * directionStart.x;
            _velocityOverLifetimeModule.yMultiplier = speed * directionStart.y;
        }

        public void Run()
        {
            _easingCurrent = easingPlay;
        }

        public void Stop()
        {
            _easingCurrent = easingStop;
        }

        public void ResetThis() {}
    }
}
