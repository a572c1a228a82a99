/*
 * Contracts for background objects: a scaled movement direction, and progress-driven run, stop and
 * reset.
 */
using UnityEngine;

namespace RocketGame.Bg
{
    public interface IMultiplierable
    {
        float Multiplier { get; set; }
        Vector2 Direction { get; set; }
    }

    public interface IObjectProgress
    {
        void SetProgress(float globalProgress);
        void Run();
        void Stop();
        void ResetThis();
    }
}
