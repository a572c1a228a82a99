/*
 * Light base of the game's behaviours. Model and Fsm read the current Settings each time, so a
 * model installed by a game main is seen at once. Update, which every override chains first,
 * advances the own Path, the extra paths from CreateNewPath and the OnRefresh/OnDelay calls. It
 * leaves Awake, Start and OnDestroy to the subclasses.
 */
using System;
using System.Collections.Generic;
using ZalmeNo.Model;
using ZalmeNo.Path;
using UnityEngine;

namespace ZalmeNo.Base
{
    public class MonoBehaviourLight : MonoBehaviour
    {
        private readonly List<(CPath Path, bool RemoveWhenDone)> _paths = new();
        private Timers _timers;

        public DynamicModel Model => Settings.Model;
        public FSM.FSM Fsm => Settings.Fsm;
        protected CPath Path { get; set; }

        // The extra path runs from the next tick on; with removeWhenDone it is dropped once it has no
        // steps left, otherwise it stays and runs whatever is appended to it later.
        protected CPath CreateNewPath(bool removeWhenDone = true)
        {
            var path = CPath.Create();
            _paths.Add((path, removeWhenDone));
            return path;
        }

        // The first call comes after delay, one period unless given.
        protected void OnRefresh(Action action, float period = 0) => OnRefresh(action, period, period);

        protected void OnRefresh(Action action, float period, float delay) =>
            (_timers ??= new Timers()).Add(action, delay, period, true);

        protected void OnDelay(Action action, float delay) =>
            (_timers ??= new Timers()).Add(action, delay, 0, false);

        protected virtual void Update()
        {
            var deltaTime = Time.deltaTime;
            Path?.Update(deltaTime);
            var count = _paths.Count;
            for (var i = 0; i < count && i < _paths.Count; i++)
                _paths[i].Path.Update(deltaTime);
            _paths.RemoveAll(p => p.RemoveWhenDone && !p.Path.IsPlaying);
            _timers?.Update(deltaTime);
        }
    }
}
