/*
 * Unity UI button that maps selection states to normal, hover, pressed and disabled values and
 * raises an event only when that value changes. It tracks pointer hover itself, so that when the
 * selected look is suppressed it can show the highlighted or normal look instead.
 */
using System;

namespace ZalmeNo.Tools.Buttons.ButtonWithAnimator
{
	using UnityEngine;
	using UnityEngine.EventSystems;
	using UnityEngine.UI;

	public class ButtonTrigger : Button, ICustomSelectable
	{
		public BtnStateAnimType CurrentState { get; protected set; }
		public event Action<BtnStateAnimType> OnChangeState;

		[SerializeField]
		private bool _disableSelectState = true;

		private bool _isHover;

		protected override void DoStateTransition(SelectionState state, bool instant)
		{
			// For example, after a click leaves the button focused, a Selected transition is drawn
			// as Highlighted while the pointer stays over it. CurrentState and the event then follow
			// the look that is drawn.
			if (_disableSelectState && state == SelectionState.Selected)
			{
				state = _isHover? SelectionState.Highlighted: SelectionState.Normal;
			}
			
			base.DoStateTransition(state, instant);
			// The old value is kept for comparison after mapping, so repeated transitions to the
			// same state raise nothing.
			var oldState = CurrentState;
			switch (state)
			{
				case SelectionState.Normal:
				case SelectionState.Selected:
					CurrentState = BtnStateAnimType.Normal;
					break;
				case SelectionState.Highlighted:
					CurrentState = BtnStateAnimType.Hover;
					break;
				case SelectionState.Pressed:
					CurrentState = BtnStateAnimType.Pressed;
					break;
				case SelectionState.Disabled:
					CurrentState = BtnStateAnimType.Disable;
					break;
			}
			if (oldState != CurrentState)
			{
				OnChangeState?.Invoke(CurrentState);
			}
		}
		
		
		public override void OnPointerEnter(PointerEventData eventData)
		{
			// The flag is set before calling base because the base handler can run a state
			// transition that reads it.
			_isHover = true;
			base.OnPointerEnter(eventData);
		}

		public override void OnPointerExit(PointerEventData eventData)
		{
			_isHover = false;
			base.OnPointerExit(eventData);
		}
	}
}
