/*
 * A timed chain of steps: waits, actions and eased value steps, run in order as the owner calls
 * Update with the time passed. Time left over from a finished step goes on to the next one; an
 * action runs on the Update that reaches it, never when it is appended. A looping path starts over
 * after its last step (at most once per Update). Clear and StopPath drop all steps.
 */
using System;
using System.Collections.Generic;

namespace ZalmeNo.Path
{
    public delegate void CPathEasingAction(float value);

    public class CPath
    {
        private sealed class Step
        {
            public float Duration;
            public Action Action;
            public Func<float, float> Easing;
            public float Start;
            public float End;
            public CPathEasingAction EasingAction;
        }

        private readonly List<Step> _steps = new();
        private int _index;
        private float _elapsed;

        public CPath() { }

        public CPath(bool loop) => Loop = loop;

        public bool Loop { get; set; }
        public bool IsPlaying => _index < _steps.Count;

        public static CPath Create() => new CPath();
        public static CPath CreateLoop() => new CPath(true);

        public CPath Wait(float seconds) => Add(new Step {Duration = seconds});

        public CPath Action(Action action) => Add(new Step {Action = action});

        internal CPath Ease(float time, float start, float end, CPathEasingAction action, Func<float, float> easing) =>
            Add(new Step {Duration = time, Start = start, End = end, EasingAction = action, Easing = easing});

        public void Clear()
        {
            _steps.Clear();
            _index = 0;
            _elapsed = 0;
        }

        public void StopPath()
        {
            Loop = false;
            Clear();
        }

        public void Update(float deltaTime)
        {
            var left = deltaTime;
            var restarted = false;
            while (true)
            {
                if (_index >= _steps.Count)
                {
                    if (!Loop || restarted || _steps.Count == 0)
                        return;
                    restarted = true;
                    _index = 0;
                    _elapsed = 0;
                }

                var step = _steps[_index];
                if (step.Action != null)
                {
                    _index++;
                    step.Action();
                    continue;
                }

                _elapsed += left;
                var done = _elapsed >= step.Duration;
                if (step.EasingAction != null)
                {
                    var t = done || step.Duration <= 0 ? 1f : _elapsed / step.Duration;
                    step.EasingAction(step.Start + (step.End - step.Start) * step.Easing(t));
                }
                if (!done || step != (_index < _steps.Count ? _steps[_index] : null))
                    return;

                left = _elapsed - step.Duration;
                _elapsed = 0;
                _index++;
            }
        }

        private CPath Add(Step step)
        {
            _steps.Add(step);
            return this;
        }
    }
}
