/*
 * Adds constant-speed rotation and movement, applied each frame while playing, for config parts
 * that do not use curves; the curve-driven parts still come from the base path.
 */
using UnityEngine;

namespace ZalmeNo.Tools.Anims
{

    public class AxScriptableAnimIdle : AxScriptableAnim
    {
        private bool _playing;

        protected override void Update()
        {
            base.Update();
            
            // The flag is cleared by Stop and ResetThis, so the per-frame motion ends even if a
            // base path keeps running.
            if(_playing == false)
                return;
            if (cfg.RotateAnim)
            {
                // Speeds are per second, scaled by the frame time.
                if (cfg.RotateWithCurves == false)
                    tr.Rotate(cfg.RotateSpeeder * Time.deltaTime);
            }

            if (cfg.MoveAnim)
            {
                if (cfg.MoveWithCurves == false)
                    tr.localPosition += cfg.MoveSpeeder * Time.deltaTime;
            }
        }

        public override void Play()
        {
            base.Play();

            _playing = true;
        }

        public override void Stop()
        {
            base.Stop();

            _playing = false;
        }

        public override void ResetThis()
        {
            base.ResetThis();
            _playing = false;
        }
    }
}
