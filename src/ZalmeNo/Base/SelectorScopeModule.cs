/*
 * Resolves which state machine and dynamic model a scene object should use: the global ones from
 * Settings, or those of the nearest IBinderScope found on the object or one of its parents. Once a
 * scope is found it is cached, so TransformCached must be set before the first GetFsm or GetModel
 * call.
 */
using ZalmeNo.FSM;
using ZalmeNo.Model;
using UnityEngine;

namespace ZalmeNo.Base
{
    public class SelectorScopeModule
    {
        public Transform               TransformCached { get; set; }
        private IBinderScope           _scope;
        private bool                   _initialized;
        public             FSM.FSM     GetFsm(BinderScopeType scopeType)
        {
            switch (scopeType)
            {
                case BinderScopeType.GlobalModel :
                return Settings.Fsm;
                case BinderScopeType.ScopeModel :
                    if(GetBinderScope())
                        return _scope.Fsm;
                    Log.Error($"ScopeFSM is null in object {TransformCached.gameObject.name}");
                    return Settings.Fsm;
                default : return Settings.Fsm;
            }
        }
        public             DynamicModel GetModel(BinderScopeType scopeType)
        {
            switch (scopeType)
            {
                case BinderScopeType.GlobalModel :
                return Settings.GlobalModel;
                case BinderScopeType.ScopeModel :
                    if(GetBinderScope())
                        return _scope.Model;
                    Log.Error($"ScopeModel is null in object {TransformCached.gameObject.name}");
                    // With no scope found, the fallback is Settings.Model, not
                    // Settings.GlobalModel.
                    return Settings.Model;
                default : return Settings.Model;
            }
        }
        /// <summary>
        /// Starts at TransformCached itself and climbs parent by parent, and the first IBinderScope
        /// found wins. A miss is not cached, so every later call repeats the full climb.
        /// </summary>
        private bool GetBinderScope()
        {
            if (_scope != null)
                return true;
            var t = TransformCached;
            while (t != null)
            {
                Log.Debug($"Search {t.name} ... {t.GetComponent(typeof(IBinderScope))}");
                if (t.TryGetComponent(out IBinderScope bs))
                {
                    _scope = bs;
                    return true;
                }
                t = t.parent;
            }
            return false;
        }
    }
}
