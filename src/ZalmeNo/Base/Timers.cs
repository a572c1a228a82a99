/*
 * Delayed and repeated calls advanced by the owner's time steps: a call runs once its time has
 * come, a repeated one then waits its period again. A call that lags behind by more than a period
 * runs once and takes up the period from now. Clear (also from inside a call) drops them all.
 */
using System;
using System.Collections.Generic;

namespace ZalmeNo.Base
{
    internal sealed class Timers
    {
        private const double Epsilon = 1e-4;

        private sealed class Timer
        {
            public Action Action;
            public double Next;
            public float Period;
            public bool Repeat;
        }

        private readonly List<Timer> _timers = new();
        private double _time;
        private int _version;

        public void Add(Action action, float delay, float period, bool repeat) =>
            _timers.Add(new Timer { Action = action, Next = _time + delay, Period = period, Repeat = repeat });

        public void Clear()
        {
            _timers.Clear();
            _time = 0;
            _version++;
        }

        public void Update(float deltaTime)
        {
            _time += deltaTime;
            var version = _version;
            foreach (var timer in _timers.ToArray())
            {
                if (_time + Epsilon < timer.Next)
                    continue;
                if (timer.Repeat)
                {
                    timer.Next += timer.Period;
                    if (timer.Next + Epsilon <= _time)
                        timer.Next = _time + timer.Period;
                }
                else
                {
                    _timers.Remove(timer);
                }

                timer.Action();
                if (version != _version)
                    return;
            }
        }
    }
}
