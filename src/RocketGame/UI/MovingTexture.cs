/*
 * Scrolls the Image material's main texture horizontally at _movingSpeedTexture units per second.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RocketGame.UI
{
    public class MovingTexture:MonoBehaviour
    {
        [SerializeField] private float _movingSpeedTexture = 0.1f;
        
        private Material _material;
        private Vector2 _offset;

        private void Awake()
        {
            _material = GetComponent<Image>().material;
        }

        private void Update()
        {
            // The offset grows without wrapping; at 0.1 per second it reaches 1 after 10 seconds.
            _offset.x += _movingSpeedTexture * Time.deltaTime;
            _material.mainTextureOffset = _offset;
        }
    }
}
