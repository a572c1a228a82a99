// Stand-in for the Spine runtime (Spine, Spine.Unity): blank skeletons that record what is set, not the library itself.
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    // No skeleton file is loaded: any animation or slot looked up is a blank one (no timelines, setup colour white).
    public class Animation
    {
        /// <summary>
        /// Always zero, where the Spine runtime gives the length loaded with the skeleton data.
        /// </summary>
        public float Duration { get; }
    }

    public class Slot
    {
        public float R { get; } = 1f;
        public float G { get; } = 1f;
        public float B { get; } = 1f;
        public float A { get; } = 1f;
    }

    public class SkeletonData
    {
        private readonly Dictionary<string, Animation> _animations = new Dictionary<string, Animation>();
        private readonly Dictionary<string, Slot> _slots = new Dictionary<string, Slot>();

        /// <summary>
        /// An unknown or null name gives a new blank animation, kept for later lookups, where the
        /// Spine runtime returns null for an unknown name.
        /// </summary>
        public Animation FindAnimation(string animationName)
        {
            animationName ??= "";
            if (!_animations.TryGetValue(animationName, out var animation))
                _animations[animationName] = animation = new Animation();
            return animation;
        }

        internal Slot FindSlot(string slotName)
        {
            slotName ??= "";
            if (!_slots.TryGetValue(slotName, out var slot))
                _slots[slotName] = slot = new Slot();
            return slot;
        }
    }

    public class Skeleton
    {
        public SkeletonData Data { get; } = new SkeletonData();

        public Slot FindSlot(string slotName)
        {
            return Data.FindSlot(slotName);
        }

        // Blank slots have only their setup colour, so setup pose is where they already are.
        public void SetToSetupPose()
        {
        }
    }

    public class TrackEntry
    {
        public Animation Animation { get; internal set; }
        public bool Loop { get; internal set; }
        public float TrackTime { get; internal set; }
    }

    public class AnimationState
    {
        private readonly SkeletonData _data;
        private readonly Dictionary<int, TrackEntry> _tracks = new Dictionary<int, TrackEntry>();

        public AnimationState(SkeletonData data)
        {
            _data = data;
        }

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            var entry = new TrackEntry { Animation = _data.FindAnimation(animationName), Loop = loop };
            _tracks[trackIndex] = entry;
            return entry;
        }

        public void ClearTrack(int trackIndex)
        {
            _tracks.Remove(trackIndex);
        }

        public void ClearTracks()
        {
            _tracks.Clear();
        }

        public void Update(float delta)
        {
            foreach (var entry in _tracks.Values)
                entry.TrackTime += delta;
        }

        /// <summary>
        /// Only tells whether any track is set; the runtime also poses the skeleton.
        /// </summary>
        public bool Apply(Skeleton skeleton)
        {
            return _tracks.Count > 0;
        }
    }
}

namespace Spine.Unity
{
    public class SkeletonGraphic : UnityEngine.UI.MaskableGraphic
    {
        private Skeleton _skeleton;
        private AnimationState _state;

        public Skeleton Skeleton => _skeleton ??= new Skeleton();
        public AnimationState AnimationState => _state ??= new AnimationState(Skeleton.Data);

        // Spine rebuilds the mesh here; a blank skeleton has none.
        public virtual void LateUpdate()
        {
        }
    }

    public static class SkeletonExtensions
    {
        public static Color GetColor(this Slot slot)
        {
            return new Color(slot.R, slot.G, slot.B, slot.A);
        }
    }

    public class SpineAttributeBase : PropertyAttribute
    {
        public string dataField = "";
    }

    public class SpineSlot : SpineAttributeBase
    {
    }
}
