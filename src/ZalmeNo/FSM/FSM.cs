/*
 * Finite state machine over FSMState instances named by their [State] attribute. Change runs the
 * [Exit] methods of the current state, then the [Enter] methods of the next one, and starts its
 * [Loop] and [One] calls, which the owner's Update calls advance. Invoke calls the current
 * state's [Bind] methods for the event. A change made inside any of these calls ends the calls
 * still pending for the state that was left. A change is logged unless the call or the target
 * state says false.
 */
using System.Collections.Generic;
using System.Reflection;
using ZalmeNo.Base;

namespace ZalmeNo.FSM
{
    public class FSM
    {
        private readonly Dictionary<string, FSMState> _states = new();
        private readonly Timers _timers = new();
        private FSMState _current;
        private int _changes;

        public string Name { get; set; }

        public void Add(FSMState state)
        {
            state.Parent = this;
            _states[state.StateName] = state;
        }

        public void Start(string stateName) => Change(stateName);

        public void Change(string stateName, bool log = true)
        {
            if (stateName == null || !_states.TryGetValue(stateName, out var next))
            {
                Log.Error($"FSM {Name}: no state {stateName}");
                return;
            }

            var change = ++_changes;
            if (log && next.LogChanges)
                Log.Debug($"FSM {Name}: {_current?.StateName} -> {stateName}");

            if (_current != null && !Run<ExitAttribute>(_current, change))
                return;

            _current = next;
            _timers.Clear();
            foreach (var (method, attribute) in next.Methods.With<LoopAttribute>())
                _timers.Add(Caller(next, method, change), attribute.Delay, attribute.Period, true);
            foreach (var (method, attribute) in next.Methods.With<OneAttribute>())
                _timers.Add(Caller(next, method, change), attribute.Delay, 0, false);
            Run<EnterAttribute>(next, change);
        }

        public void Update(float deltaTime)
        {
            if (_current != null)
                _timers.Update(deltaTime);
        }

        public void Invoke(string eventName, params object[] args)
        {
            var state = _current;
            if (state == null)
                return;

            var change = _changes;
            foreach (var bind in state.Methods.With<BindAttribute>())
            {
                if (bind.EventName() != eventName)
                    continue;
                if (change != _changes)
                    return;
                Reflect.Call(bind.Method, state, args);
            }
        }

        private System.Action Caller(FSMState state, MethodInfo method, int change) => () =>
        {
            if (change == _changes)
                Reflect.Call(method, state, null);
        };

        private bool Run<T>(FSMState state, int change)
        {
            foreach (var (method, _) in state.Methods.With<T>())
            {
                if (change != _changes)
                    return false;
                Reflect.Call(method, state, null);
            }
            return change == _changes;
        }
    }
}
