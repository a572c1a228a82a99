/*
 * Runs one play action on a fresh path after a delay, optionally followed by an automatic Stop. It
 * also provides an Animator variant that shows and hides by a bool parameter.
 */
using System;
using UnityEngine;

namespace ZalmeNo.Tools.Anims.VFX
{
    public abstract class LandeDexPath : LandeDex
    {
        [SerializeField]
        private float _delayPlay;

        [Header("AutoStop")]
        [SerializeField] private bool _autoStop;

        [SerializeField]
        private float _autoStopTime = 1f;


        public override void Play()
        {
            Path = CPathCreate().Wait(_delayPlay).Action(PlayAnim);

            if (_autoStop)
            {
                // The auto-stop time counts from the play action, not from the call: a delay of
                // 0.5 and a stop time of 1 stop at 1.5 seconds.
                Path.Wait(_autoStopTime).Action(Stop);
            }
        }

        public override void ResetThis()
        {
            // Reset only drops the path: a pending play or auto stop never runs, and nothing
            // already shown is undone.
            Path = null;
        }

        protected abstract void PlayAnim();
    }

    public class LandeDexAnimatorSid : LandeDexPath
    {
        [SerializeField] private string _boolAnimatorVar = "Show";
        [SerializeField] private Animator[] _animators;

        protected override void PlayAnim()
        {
            foreach (var animator in _animators)
            {
                // Every listed Animator gets the same bool parameter; Stop sets it back to false.
                animator.SetBool(_boolAnimatorVar, true);
            }
        }

        public override void Stop()
        {
            foreach (var animator in _animators)
            {
                animator.SetBool(_boolAnimatorVar, false);
            }
        }
    }
}
