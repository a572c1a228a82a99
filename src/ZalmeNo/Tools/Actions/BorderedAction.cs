/*
 * Runs a stored action only when a given value lies inside a fixed range, and reports whether it
 * ran.
 */
using System;

namespace ZalmeNo.Tools.Actions
{
    public class BorderedAction
    {
        private Action _action;
        private float _borderMin;
        private float _borderMax;
        
        public BorderedAction(Action action, float borderMin, float borderMax)
        {
            _action = action;
            _borderMin = borderMin;
            _borderMax = borderMax;
        }

        public bool ApplyValue(float value)
        {
            // Both bounds are inclusive: with min 0 and max 1, the values 0 and 1 both run the
            // action, while 1.01 does not.
            if (value >= _borderMin && value <= _borderMax)
            {
                _action();
                return true;
            }

            return false;
        }
    }
}
