/*
 * A selectable that reports its visual state (ButtonTrigger) to the components that mirror it.
 */
using System;

namespace ZalmeNo.Tools.Buttons.ButtonWithAnimator
{
    public enum BtnStateAnimType
    {
        Normal,
        Hover,
        Pressed,
        Disable
    }

    public interface ICustomSelectable
    {
        BtnStateAnimType CurrentState { get; }
        event Action<BtnStateAnimType> OnChangeState;
    }
}
