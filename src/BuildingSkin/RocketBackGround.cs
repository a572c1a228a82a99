/*
 * Has no animation: DoAction runs the callback at once.
 */
using System;

namespace BuildingSkin
{
    public class RocketBackGround : BackGroundBase
    {
        public override void DoAction(Action callback)
        {
            callback?.Invoke();
        }
    }
}
