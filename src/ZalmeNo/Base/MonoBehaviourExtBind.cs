/*
 * Ext base whose [Bind]/[Model.Bind] methods listen to the events of Settings.Model and
 * Settings.GlobalModel. A behaviour waits after its Awake until the first Start of any Ext
 * behaviour, which comes once every Awake of the scene has run (game mains install their model in
 * [OnAwake]); then all waiting behaviours subscribe, to the models current at that moment, and stay
 * subscribed until they are destroyed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalmeNo.Model;
using UnityEngine;

namespace ZalmeNo.Base
{
    public class MonoBehaviourExtBind : MonoBehaviourExt
    {
        private static readonly List<MonoBehaviourExtBind> _waiting = new();

        private List<(EventManager Bus, string Name, Action<object[]> Listener)> _bound;

        // The binder scope set in the scene, handed on to the parts a behaviour creates.
        [SerializeField] protected BinderScopeType scope;

        private protected override void AfterAwake() => _waiting.Add(this);

        private protected override void BeforeStart()
        {
            var waiting = _waiting.ToArray();
            _waiting.Clear();
            foreach (var behaviour in waiting)
                behaviour.Subscribe();
            Subscribe();
        }

        private protected override void BeforeDestroy()
        {
            _waiting.Remove(this);
            _bound?.ForEach(b => b.Bus.Remove(b.Name, b.Listener));
            _bound = null;
        }

        private void Subscribe()
        {
            if (_bound != null || this == null)
                return;

            _bound = new();
            var buses = new[] {Settings.Model?.EventManager, Settings.GlobalModel?.EventManager}
                        .Where(b => b != null).Distinct().ToList();
            foreach (var bind in Reflect.Methods(GetType(), typeof(MonoBehaviourLight)).With<BindAttribute>())
            {
                var method = bind.Method;
                Action<object[]> listener = args => Reflect.Call(method, this, args);
                foreach (var bus in buses)
                {
                    bus.Add(bind.EventName(), listener, listener);
                    _bound.Add((bus, bind.EventName(), listener));
                }
            }
        }
    }
}
