/*
 * Cycles through a sprite list on a timer and hands each sprite to the subclass's SetSprite.
 * ResetThis restarts the cycle and runs on Start, and also on every OnEnable if that option is
 * set.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ZalmeNo.Runtime.Scripts.Tools.Sprites.SpriteChanger
{
    public abstract class ASpriteChanger : MonoBehaviour
    {
        [SerializeField] private List<Sprite> _sprites;
        [SerializeField] private float _offsetTime;
        [SerializeField] private float _timePeriod;
        [SerializeField] private bool _resetOnEnable;
        
        /// <summary>
        /// Starts at -1, so nothing is shown until the first interval ends, and then sprite 0
        /// appears.
        /// </summary>
        private int _index = -1;
        private float _nextTime;

        protected abstract void SetSprite(Sprite sprite);

        private void Start()
        {
            ResetThis();
        }

        private void OnEnable()
        {
            if (_resetOnEnable)
                ResetThis();
        }

        void Update()
        {
            if (Time.time > _nextTime)
            {
                SetNextSprite();
                SetNextTime();
            }
        }

        public void ResetThis()
        {
            _index = -1;
            SetNextTime();
        }

        void SetNextSprite()
        {
            _index++;

            if (_index >= _sprites.Count)
                _index = 0;

            SetSprite(_sprites[_index]);
        }

        void SetNextTime()
        {
            // Every interval is offset plus period, not just the first one, so an offset of 1 and
            // a period of 2 switch sprites every 3 seconds.
            _nextTime = Time.time + _offsetTime + _timePeriod;
        }
    }
}
