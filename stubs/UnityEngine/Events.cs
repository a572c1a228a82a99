// Stand-in for Unity's UnityEngine.Events (not the engine): plain listener lists.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    [Serializable]
    public abstract class UnityEventBase
    {
        /// <summary>
        /// Only listeners added in code are held; Unity's events also invoke persistent listeners
        /// set up in the Inspector, which this stub never has.
        /// </summary>
        readonly List<Delegate> _listeners = new List<Delegate>();

        protected void Add(Delegate d) => _listeners.Add(d);
        protected void Remove(Delegate d) => _listeners.Remove(d);
        protected IEnumerable<Delegate> Listeners => _listeners.ToArray();
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => Add(call);

        public void Invoke()
        {
            foreach (UnityAction d in Listeners)
            {
                d();
            }
        }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => Add(call);
        public void RemoveListener(UnityAction<T0> call) => Remove(call);

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> d in Listeners)
            {
                d(arg0);
            }
        }
    }

    [Serializable]
    public class UnityEvent<T0, T1> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1> call) => Add(call);

        public void Invoke(T0 arg0, T1 arg1)
        {
            foreach (UnityAction<T0, T1> d in Listeners)
            {
                d(arg0, arg1);
            }
        }
    }
}
