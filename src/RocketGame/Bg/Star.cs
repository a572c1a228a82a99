/*
 * A fly object whose color changes also tint its trail.
 */
using UnityEngine;

namespace RocketGame.Bg
{
    public class Star : FlyObject
    {
        [SerializeField] private Trail _trail;
        
        public override void SetColor(Color color)
        {
            base.SetColor(color);
            _trail.SetColor(color);
        }
    }
}
