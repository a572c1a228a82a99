/*
 * Keyed groups of animations. Each list holds serialized items tagged with a key of type T, and
 * Init sorts them into a dictionary. Play, Stop, SetValue and Reset then act on every item under
 * one key. The dynamic variant passes time, delay and value to LandeDexDynamic, while the plain
 * variant drives LandeDex without parameters. Init must run before keyed calls, because until then
 * the dictionary is empty and every key finds no items.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ZalmeNo.Tools.Anims
{
    [Serializable]
    public class AnimDynamicGroupList<T>
    {
        /// <summary>
        /// Items authored in the inspector. Several items may share a key, and they keep their list
        /// order, so one key can drive several animations.
        /// </summary>
        [SerializeField]
        private List<AnimGroupedItemDynamic<T>> _anims;

        /// <summary>
        /// Private and unmarked, so Unity does not serialize it. Init rebuilds it from _anims.
        /// </summary>
        Dictionary<T, List<AnimGroupedItemDynamic<T>>> _animsDict = new();
        
        public List<AnimGroupedItemDynamic<T>> this[T key]
        {
            get
            {
                // A missing key stores an empty list but returns a different new list, so a keyed
                // call on an unknown key iterates nothing. For example, before Init, Play on any
                // key does nothing.
                _animsDict.TryGetValue(key, out var animGroup);
                if (animGroup == null)
                    _animsDict[key] = new List<AnimGroupedItemDynamic<T>>();
                return animGroup ?? new List<AnimGroupedItemDynamic<T>>();
            }
        }
        
        public void Init()
        {
            // Building a fresh dictionary means a repeated Init does not add items twice.
            _animsDict = new();
            _anims.ForEach(
                anim =>
                {
                    if (!_animsDict.ContainsKey(anim.Type))
                        _animsDict.Add(anim.Type, new List<AnimGroupedItemDynamic<T>>());
                    
                    _animsDict[anim.Type].Add(anim);
                });
        }
        
        public void Play(T type, float time, float delay)
        {
            foreach (AnimGroupedItemDynamic<T> animGroupedItem in this[type])
            {
                animGroupedItem.Play(time, delay);
            }
        }
        
        public void SetValue(T type, float value)
        {
            foreach (AnimGroupedItemDynamic<T> animGroupedItem in this[type])
            {
                animGroupedItem.SetValue(value);
            }
        }

        public void Stop(T type, float time, float delay)
        {
            foreach (AnimGroupedItemDynamic<T> animGroupedItemDynamic in this[type])
            {
                animGroupedItemDynamic.Stop(time, delay);
            }
        }
        
        public void StopAll(float time, float delay)
        {
            // Walks the serialized list directly, so it stops every item even before Init.
            foreach (AnimGroupedItemDynamic<T> animGroupedItem in _anims)
            {
                animGroupedItem.Stop(time, delay);
            }
        }
        
        public void Reset(T type)
        {
            foreach (AnimGroupedItemDynamic<T> animGroupedItemDynamic in this[type])
            {
                animGroupedItemDynamic.Reset();
            }
        }
    }

    /// <summary>
    /// Pairs a key with one dynamic animation and passes every call straight to it.
    /// </summary>
    [Serializable]
    public class AnimGroupedItemDynamic<T> : DynamicAnim.IAnimDynamic
    {
        [SerializeField]
        private T _type;
        [SerializeField]
        private DynamicAnim.LandeDexDynamic _anim;
        
        public T Type => _type;

        public void Play(float time, float delay)
        {
            _anim.Play(time, delay);
        }
        
        public void SetValue(float value)
        {
            _anim.SetValue(value);
        }

        public void Stop(float time, float delay)
        {
            _anim.Stop(time, delay);
        }

        public void Reset()
        {
            _anim.Reset();
        }
    }
    
    /// <summary>
    /// Same keyed grouping and Init rule as the dynamic list, for animations that take no time,
    /// delay or value arguments.
    /// </summary>
    [Serializable]
    public class AnimGroupList<T>
    {
        [SerializeField]
        private List<AnimGroupedItem<T>> _anims;

        Dictionary<T, List<AnimGroupedItem<T>>> _animsDict = new();
        
        public List<AnimGroupedItem<T>> this[T key]
        {
            get
            {
                _animsDict.TryGetValue(key, out var animGroup);
                if (animGroup == null)
                    _animsDict[key] = new List<AnimGroupedItem<T>>();
                return animGroup ?? new List<AnimGroupedItem<T>>();
            }
        }
        
        public void Init()
        {
            _animsDict = new();
            _anims.ForEach(
                anim =>
                {
                    if (!_animsDict.ContainsKey(anim.Type))
                        _animsDict.Add(anim.Type, new List<AnimGroupedItem<T>>());
                    
                    _animsDict[anim.Type].Add(anim);
                });
        }
        
        public void Play(T type)
        {
            foreach (AnimGroupedItem<T> animGroupedItem in this[type])
            {
                animGroupedItem.Play();
            }
        }

        public void Stop(T type)
        {
            foreach (AnimGroupedItem<T> animGroupedItem in this[type])
            {
                animGroupedItem.Stop();
            }
        }
        
        /// <summary>
        /// Like the dynamic StopAll, it uses _anims and not the dictionary, so it does not depend
        /// on Init.
        /// </summary>
        public void StopAll()
        {
            _anims.ForEach(a => a.Stop());
        }
        
        public void Reset(T type)
        {
            foreach (AnimGroupedItem<T> animGroupedItem in this[type])
            {
                animGroupedItem.ResetThis();
            }
        }
    }
    
    /// <summary>
    /// Pairs a key with one LandeDex. ResetThis calls the animation's own ResetThis.
    /// </summary>
    [Serializable]
    public class AnimGroupedItem<T> : VFX.ILandeDex
    {
        [SerializeField]
        private T _type;
        [SerializeField]
        private VFX.LandeDex _anim;
        
        public T Type => _type;

        public void Play()
        {
            _anim.Play();
        }

        public void Stop()
        {
            _anim.Stop();
        }

        public void ResetThis()
        {
            _anim.ResetThis();
        }
    }
}
