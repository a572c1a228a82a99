/*
 * A state of an FSM and the attributes its methods carry. The name comes from the class's
 * [State]; its second argument false keeps changes into the state out of the log. [Enter] and
 * [Exit] run on entering and leaving, [Loop(period[, delay])] repeatedly while current (first
 * after delay, one period unless given), [One(delay)] once delay seconds after entering, [Bind]
 * on FSM.Invoke.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using log4net;
using ZalmeNo.Base;
using ZalmeNo.Model;

namespace ZalmeNo.FSM
{
    public abstract class FSMState
    {
        private List<(MethodInfo Method, object[] Attributes)> _methods;

        public FSM Parent { get; internal set; }
        public DynamicModel Model => Settings.Model;
        protected ILog Log => global::ZalmeNo.Log.Logger;

        internal List<(MethodInfo Method, object[] Attributes)> Methods =>
            _methods ??= Reflect.Methods(GetType(), typeof(FSMState));

        internal string StateName => GetType().GetCustomAttribute<StateAttribute>()?.Name ?? GetType().Name;
        internal bool LogChanges => GetType().GetCustomAttribute<StateAttribute>()?.LogChanges ?? true;

        public class BindAttribute : Base.BindAttribute
        {
            public BindAttribute() { }

            public BindAttribute(string eventName) : base(eventName) { }
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class StateAttribute : System.Attribute
    {
        public StateAttribute(string name, bool logChanges = true)
        {
            Name = name;
            LogChanges = logChanges;
        }

        public string Name { get; }
        public bool LogChanges { get; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class EnterAttribute : System.Attribute { }

    [AttributeUsage(AttributeTargets.Method)]
    public class ExitAttribute : System.Attribute { }

    // The same timing as [OnRefresh]; the FSM runs it while the state is current.
    [AttributeUsage(AttributeTargets.Method)]
    public class LoopAttribute : OnRefreshAttribute
    {
        public LoopAttribute(float period) : base(period) { }

        public LoopAttribute(float period, float delay) : base(period, delay) { }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class OneAttribute : System.Attribute
    {
        public OneAttribute(float delay) => Delay = delay;

        public float Delay { get; }
    }
}
