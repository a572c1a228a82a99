/*
 * Forwards play, stop and reset to a list of animations, which can be filled at start with those
 * found on this object and its children.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ZalmeNo.Tools.Anims.VFX.Group
{
    public class LandeDexGroup : LandeDex
    {
        [SerializeField] private bool _addAnimsInChildren;
        [SerializeField] private List<LandeDex> _anims;
        protected List<LandeDex> Anims => _anims;

        /// <summary>
        /// Unity runs Start after the first OnEnable, so an initial play on enable reaches only the
        /// serialized entries.
        /// </summary>
        protected override void Start()
        {
            base.Start();
            
            if (_addAnimsInChildren)
            {
                // GetComponentsInChildren includes this object's own components, so the group
                // finds itself and is removed to keep it from calling itself. Serialized entries
                // stay, so a child already in the list is added again.
                _anims.AddRange(GetComponentsInChildren<LandeDex>());
                _anims.Remove(this);
            }
        }

        public override void Play()
        {
            foreach (var anim in _anims)
            {
                anim.Play();
            }
        }

        public override void Stop()
        {
            foreach (var anim in _anims)
            {
                anim.Stop();
            }
        }

        public override void ResetThis()
        {
            foreach (var anim in _anims)
            {
                anim.ResetThis();
            }
        }
    }
}
