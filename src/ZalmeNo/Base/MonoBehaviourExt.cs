/*
 * Light base plus the lifecycle attributes: it owns Unity's Awake, OnEnable, Start, Update,
 * OnDisable and OnDestroy and runs the methods marked [OnAwake], [OnEnable], [OnStart],
 * [OnUpdate], [OnDisable] and [OnDestroy] there, base classes first, a virtual method once.
 * [OnDelay], [OnRefresh] and [Loop] (an [OnRefresh]) methods are scheduled at Start through
 * OnDelay/OnRefresh.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ZalmeNo.Base
{
    public class MonoBehaviourExt : MonoBehaviourLight
    {
        private List<(MethodInfo Method, object[] Attributes)> _methods;

        private List<(MethodInfo Method, object[] Attributes)> Methods =>
            _methods ??= Reflect.Methods(GetType(), typeof(MonoBehaviourLight));

        private protected virtual void AfterAwake() { }
        private protected virtual void BeforeStart() { }
        private protected virtual void BeforeDestroy() { }

        private void Run<T>() where T : System.Attribute
        {
            foreach (var (method, _) in Methods.With<T>())
                Reflect.Call(method, this, null);
        }

        private Action Caller(MethodInfo method) => () => Reflect.Call(method, this, null);

        protected void Awake()
        {
            AfterAwake();
            Run<OnAwakeAttribute>();
        }

        protected void OnEnable() => Run<OnEnableAttribute>();

        protected void Start()
        {
            BeforeStart();
            foreach (var (method, attribute) in Methods.With<OnDelayAttribute>())
                OnDelay(Caller(method), attribute.Seconds);
            foreach (var (method, attribute) in Methods.With<OnRefreshAttribute>())
                OnRefresh(Caller(method), attribute.Period, attribute.Delay);
            Run<OnStartAttribute>();
        }

        protected override void Update()
        {
            base.Update();
            Run<OnUpdateAttribute>();
        }

        protected void OnDisable() => Run<OnDisableAttribute>();

        protected void OnDestroy()
        {
            BeforeDestroy();
            Run<OnDestroyAttribute>();
        }
    }
}
