/*
 * Base for components that mirror a sibling selectable's state. Awake subscribes to the
 * selectable's change event. Start runs the StartThis hook and then applies the current state
 * once. Every later change goes to ApplyState until OnDestroy unsubscribes.
 */
using ZalmeNo.Base;
using UnityEngine;

namespace ZalmeNo.Tools.Buttons.ButtonWithAnimator
{
    [RequireComponent(typeof(ButtonTrigger))]
    public abstract class ASelectableAnimState : MonoBehaviourLight
    {
        private ICustomSelectable _selectable;

        protected BtnStateAnimType State => _selectable.CurrentState;

        protected virtual void Awake()
        {
            _selectable = GetComponent<ICustomSelectable>();
            _selectable.OnChangeState += OnChangeState;
        }

        protected void Start()
        {
            // Subclass setup in StartThis runs before the first ApplyState.
            StartThis();
            ApplyState(State);
        }

        protected void OnDestroy()
        {
            _selectable.OnChangeState -= OnChangeState;
        }

        private void OnChangeState(BtnStateAnimType obj)
        {
            ApplyState(obj);
        }

        protected virtual void StartThis() {}

        protected abstract void ApplyState(BtnStateAnimType state);
    }
}
