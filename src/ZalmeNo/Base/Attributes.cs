/*
 * Method attributes read by the framework: the lifecycle marks that MonoBehaviourExt dispatches
 * ([OnRefresh(period[, delay])] first runs after delay, one period unless given), and [Bind]
 * that ties a method to the model or FSM event of its name (or the name given). [Model.Bind] is
 * the same mark written through the Model holder.
 */
using System;
using ZalmeNo.Model;

namespace ZalmeNo.Base
{
    [AttributeUsage(AttributeTargets.Method)]
    public class OnAwakeAttribute : System.Attribute { }

    [AttributeUsage(AttributeTargets.Method)]
    public class OnStartAttribute : System.Attribute { }

    [AttributeUsage(AttributeTargets.Method)]
    public class OnUpdateAttribute : System.Attribute { }

    [AttributeUsage(AttributeTargets.Method)]
    public class OnEnableAttribute : System.Attribute { }

    [AttributeUsage(AttributeTargets.Method)]
    public class OnDisableAttribute : System.Attribute { }

    [AttributeUsage(AttributeTargets.Method)]
    public class OnDestroyAttribute : System.Attribute { }

    [AttributeUsage(AttributeTargets.Method)]
    public class OnDelayAttribute : System.Attribute
    {
        public OnDelayAttribute(float seconds) => Seconds = seconds;

        public float Seconds { get; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class OnRefreshAttribute : System.Attribute
    {
        public OnRefreshAttribute(float period) : this(period, period) { }

        public OnRefreshAttribute(float period, float delay)
        {
            Period = period;
            Delay = delay;
        }

        public float Period { get; }
        public float Delay { get; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class BindAttribute : System.Attribute
    {
        public BindAttribute() { }

        public BindAttribute(string eventName) => EventName = eventName;

        public string EventName { get; }
    }

    public static class Model
    {
        public class BindAttribute : Base.BindAttribute
        {
            public BindAttribute() { }

            public BindAttribute(string eventName) : base(eventName) { }
        }
    }

    public enum BinderScopeType
    {
        GlobalModel,
        ScopeModel
    }

    public interface IBinderScope
    {
        DynamicModel Model { get; }
        FSM.FSM Fsm { get; }
    }
}
