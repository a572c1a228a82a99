/*
 * Defines the common animation contract of play, stop and reset, tied to enable and disable. It
 * also defines a list-based variant that waits an initial delay and then queues one action per
 * data entry on a path. Subclasses choose what each entry does and how long to wait after it.
 */
using System;
using System.Collections.Generic;
using log4net;
using UnityEngine;
using UnityEngine.Events;

namespace ZalmeNo.Tools.Anims.VFX
{
    public abstract class LandeDex : AxBaseAnim, ILandeDex
    {
        [SerializeField] private string _name;
        [SerializeField] protected bool playOnEnable = true;
        [SerializeField] protected bool resetOnDisable = false;

        public abstract void Play();

        public abstract void Stop();

        public abstract void ResetThis();

        protected virtual void OnEnable()
        {
            // Unity calls OnEnable on every activation, so with playOnEnable each re-enable
            // restarts the animation.
            if (playOnEnable)
                Play();
        }

        protected virtual void OnDisable()
        {
            if (resetOnDisable)
                ResetThis();
        }
    }

    public abstract class LandeDexList<T> : LandeDex
    {
        [SerializeField] protected List<T> animData;
        [SerializeField] protected float delay;

        public override void Play()
        {
            // Each Play builds a new path, discarding any sequence already running.
            Path = CPathCreate().Wait(delay);
            foreach (var data in animData)
            {
                InsertAnimToPath(data);
            }
        }

        public override void Stop()
        {
            // Stopping clears the path, so entries not yet reached never run; entries that already
            // ran are not undone here.
            ResetThis();
        }

        public override void ResetThis()
        {
            Path = null;
        }

        protected virtual void InsertAnimToPath(T data)
        {
            // Each entry is captured on its own, so every queued action plays its own item when
            // the path reaches it.
            Path.Action(() => { PlayAnim(data); });
        }

        protected abstract void PlayAnim(T data);
    }
}
