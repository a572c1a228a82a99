/*
 * Drives a transform's scale, rotation and position from curves in cfg, each sampled at a 0-to-1
 * progress value that an easing path advances. Play builds a fresh path, which loops if Loop is
 * set. Stop can let a loop finish, drop the path, play backwards from the last progress, or reset.
 * SetValues records the last progress, so a reversed stop starts where the forward run left off.
 */
using ZalmeNo.Path;
using ZalmeNo.Tools.Anims.VFX;

namespace ZalmeNo.Tools.Anims
{

    using UnityEngine;

    public class AxScriptableAnim : LandeDex
    {
        [SerializeField] protected AnimConfig cfg;
        [SerializeField] protected bool continueToEndOnStop = true;
        [SerializeField] protected bool resetOnStop = false;
        [SerializeField] protected float delayPlay = 0f;
        [field: SerializeField] public bool Loop { get; set; }
        [SerializeField] protected bool _resetOnAwake;
        [SerializeField] protected bool _reverseOnStop = false;
        [SerializeField] protected bool _blockDoublePlay = false;
        protected Transform tr;
        /// <summary>
        /// Last progress passed to SetValues; it sets both the start point and the length of the
        /// reverse animation.
        /// </summary>
        private float _currentPathRate;

        protected override void Awake()
        {
            tr = transform;

            if (_resetOnAwake)
                ResetThis();
        }

        public override void Play()
        {
            // With blocking on, a call made while the current path is still playing is ignored
            // instead of restarting the animation.
            if (_blockDoublePlay && Path != null && Path.IsPlaying)
                return;

            // The new path replaces the old one, so a second Play restarts from progress 0.
            Path = Loop == true ? CPath.CreateLoop() : CPath.Create();
            if (delayPlay > 0)
            {
                Path.Wait(delayPlay);
            }

            EasingTools.GetEasingFunc(cfg.EasingType).Invoke(Path, cfg.TimeAnim, 0, 1f, (f) =>
            {
                SetValues(f);
            });
        }

        public override void Stop()
        {
            // A looping path is not cut short; clearing Loop lets it finish its current pass.
            if (Loop == true)
            {
                if (Path != null)
                    Path.Loop = false;
            }
            else
            {
                if (continueToEndOnStop == false)
                {
                    // Dropping the path stops the per-frame updates, so the transform stays at its
                    // current progress.
                    Path = null;
                }
            }

            if (_reverseOnStop)
            {
                Path = CPath.Create();

                // The reverse runs from the last progress back to 0 in proportional time: progress
                // 0.4 with TimeAnim 2 takes 0.8 seconds. It replaces any path left by the branches
                // above.
                EasingTools.GetEasingFunc(cfg.EasingType).Invoke(Path, cfg.TimeAnim * _currentPathRate, _currentPathRate, 0, (f) =>
                {
                    SetValues(f);
                });
            }
            
            // This runs after the reverse setup, so it also clears that path and snaps the
            // transform to progress 0.
            if(resetOnStop)
                ResetThis();
        }

        public override void ResetThis()
        {
            Path = null;

            SetValues(0f);
        }

        private void SetValues(float f)
        {
            _currentPathRate = f;
            
            if (cfg.ScaleAnim)
            {
                if (cfg.Scale3d)
                {
                    tr.localScale = new Vector3(cfg.ScaleX.Evaluate(f),
                        cfg.ScaleY.Evaluate(f), cfg.ScaleZ.Evaluate(f));
                }
                else
                {
                    tr.localScale = Vector3.one * cfg.Scale.Evaluate(f);
                }
            }

            if (cfg.RotateAnim)
            {
                // Rotation and movement without curves are skipped here; the idle subclass applies
                // them frame by frame.
                if (cfg.RotateWithCurves)
                    tr.localEulerAngles = new Vector3(cfg.RotateX.Evaluate(f), cfg.RotateY.Evaluate(f),
                        cfg.RotateZ.Evaluate(f));
            }

            if (cfg.MoveAnim)
            {
                if (cfg.MoveWithCurves)
                    tr.localPosition = new Vector3(cfg.MoveX.Evaluate(f), cfg.MoveY.Evaluate(f), cfg.MoveZ.Evaluate(f));
            }
        }
    }
}
