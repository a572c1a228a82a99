/*
 * LandeDex that blends from 0 to 1: Play waits Delay seconds and then eases the blend over Time
 * seconds, passing each value to SetValues. Init runs once before the first SetValues; ResetThis
 * and Stop drop the path and go back to 0.
 */
using ZalmeNo.Tools.Anims;
using ZalmeNo.Tools.Anims.VFX;
using UnityEngine;

namespace ZalmeNo
{
    public abstract class LandeDexBlend : LandeDex
    {
        [SerializeField] private float _time = 1f;
        [SerializeField] private float _delay;
        [SerializeField] private EEasingType _easing;

        private bool _initialized;

        public float Time => _time;
        public float Delay => _delay;

        protected virtual void Init() { }

        protected abstract void SetValues(float f);

        public override void Play()
        {
            Path = CPathCreate().Wait(_delay);
            _easing.GetEasingFunc()(Path, _time, 0, 1, Apply);
        }

        public override void Stop() => ResetThis();

        public override void ResetThis()
        {
            Path = null;
            Apply(0);
        }

        private void Apply(float f)
        {
            if (!_initialized)
            {
                _initialized = true;
                Init();
            }
            SetValues(f);
        }
    }
}
