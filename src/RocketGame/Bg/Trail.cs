/*
 * Tints a trail renderer so it starts at the given color and fades to full transparency.
 */
using UnityEngine;

namespace RocketGame.Bg
{
    public class Trail : MonoBehaviour
    {
        [SerializeField] private TrailRenderer _trailRenderer;

        public void SetColor(Color color)
        {
            _trailRenderer.startColor = color;
            _trailRenderer.endColor = Color.clear;
        }
    }
}
