/*
 * The event bus inside each model: listeners by event name, raised with any number of values.
 * A typed listener gets the values by position, converted to its parameter types (missing ones
 * as defaults); a listener with fewer parameters ignores the rest. A listener is removed with the
 * delegate it was added with. A listener that throws is logged and the others still run.
 */
using System;
using System.Collections.Generic;
using ZalmeNo.Base;

namespace ZalmeNo.Model
{
    public class EventManager
    {
        private readonly Dictionary<string, List<(Delegate Key, Action<object[]> Call)>> _listeners = new();

        public void AddAction(string name, Action action) => Add(name, action, _ => action());

        public void AddAction<T1>(string name, Action<T1> action) =>
            Add(name, action, a => action(Reflect.Arg<T1>(a, 0)));

        public void AddAction<T1, T2>(string name, Action<T1, T2> action) =>
            Add(name, action, a => action(Reflect.Arg<T1>(a, 0), Reflect.Arg<T2>(a, 1)));

        public void AddAction<T1, T2, T3>(string name, Action<T1, T2, T3> action) =>
            Add(name, action, a => action(Reflect.Arg<T1>(a, 0), Reflect.Arg<T2>(a, 1), Reflect.Arg<T3>(a, 2)));

        public void AddAction<T1, T2, T3, T4>(string name, Action<T1, T2, T3, T4> action) =>
            Add(name, action, a => action(Reflect.Arg<T1>(a, 0), Reflect.Arg<T2>(a, 1), Reflect.Arg<T3>(a, 2), Reflect.Arg<T4>(a, 3)));

        public void RemoveAction(string name, Action action) => Remove(name, action);
        public void RemoveAction<T1>(string name, Action<T1> action) => Remove(name, action);
        public void RemoveAction<T1, T2>(string name, Action<T1, T2> action) => Remove(name, action);
        public void RemoveAction<T1, T2, T3>(string name, Action<T1, T2, T3> action) => Remove(name, action);
        public void RemoveAction<T1, T2, T3, T4>(string name, Action<T1, T2, T3, T4> action) => Remove(name, action);

        public void Invoke(string name, params object[] args)
        {
            if (name == null || !_listeners.TryGetValue(name, out var listeners))
                return;

            foreach (var listener in listeners.ToArray())
            {
                try
                {
                    listener.Call(args ?? Array.Empty<object>());
                }
                catch (Exception e)
                {
                    Log.Error($"Event {name}: {e}");
                }
            }
        }

        internal void Add(string name, Delegate key, Action<object[]> call)
        {
            if (name == null || key == null)
                return;
            if (!_listeners.TryGetValue(name, out var listeners))
                _listeners[name] = listeners = new List<(Delegate, Action<object[]>)>();
            listeners.Add((key, call));
        }

        internal void Remove(string name, Delegate key)
        {
            if (name == null || !_listeners.TryGetValue(name, out var listeners))
                return;
            var index = listeners.FindIndex(l => Equals(l.Key, key));
            if (index >= 0)
                listeners.RemoveAt(index);
        }
    }
}
