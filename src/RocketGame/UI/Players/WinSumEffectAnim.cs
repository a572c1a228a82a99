/*
 * Pops up the win amount with a scaling effect. Play waits for the given delay, shows the text and
 * the container from zero scale, then pulses both between 1.1 and 1 once per cycle for as long as
 * the path runs. Stop replaces that path, scales both up to 1.2 and down to zero over 0.4 s, hides
 * the container and calls the optional callback.
 */
using System;
using ZalmeNo.Base;
using ZalmeNo.Games.Common.Tools;
using ZalmeNo.Path;
using ZalmeNo.Tools.Anims;
using TMPro;
using UnityEngine;

namespace RocketGame.UI.Players
{
    public class WinSumEffectAnim : MonoBehaviourLight
    {
        [SerializeField]
        private GameObject _effectContainer;

        [SerializeField]
        private ScaleModule _scaleEffect;
        
        [SerializeField]
        private ScaleModule _scaleText;

        [SerializeField]
        private TMP_Text _tValue;

        /// <summary>
        /// The length of one pulse cycle and of the closing animation, in seconds.
        /// </summary>
        private float _timeIdle = 1f;
        private float _timeClose = 0.4f;

        private void OnEnable()
        {
            // Hidden whenever the component is enabled, so the effect only appears through Play.
            _effectContainer.SetActive(false);
        }

        public void Play(string text, float delay)
        {
            Path = CPath.Create().Wait(delay).Action(() =>
            {
                _tValue.text = text;

                // Starts from zero so the first pulse grows the value into view.
                _scaleEffect.SetScaleHard(Vector3.zero);
                _scaleText.SetScaleHard(Vector3.zero);
                _effectContainer.SetActive(true);

                IdleScale(true);

            });
        }


        private void IdleScale(bool isFirstToMax)
        {
            Path.Action(() =>
            {
                if (isFirstToMax)
                {
                    // The first half-cycle (0.5 s) grows to 1.1, and the second shrinks back to 1.
                    _scaleEffect.ScaleTo(_timeIdle * 0.5f, Vector3.one * 1.1f, EEasingType.Linear, true);
                    _scaleText.ScaleTo(_timeIdle * 0.5f, Vector3.one * 1.1f, EEasingType.Linear, true);
                }
                
                _scaleEffect.ScaleTo(_timeIdle * 0.5f, Vector3.one, EEasingType.Linear);
                _scaleText.ScaleTo(_timeIdle * 0.5f, Vector3.one, EEasingType.Linear);

            });

            // Schedules itself again after each cycle, so the pulsing continues until the path is
            // replaced, as Stop does.
            Path.Wait(_timeIdle).Action(() =>
            {
                IdleScale(true);
            });
        }


        public void Stop(Action endAction = null)
        {
            Path = CPath.Create().
                Wait(_timeClose).Action(() =>
            {
                _effectContainer.SetActive(false);
                endAction?.Invoke();
            });

            // Of the 0.4 s close, 0.12 s scales up to 1.2 and 0.28 s scales down to zero.
            _scaleEffect.ScaleTo(_timeClose * .3f, Vector3.one * 1.2f, EEasingType.CircEaseOut, true);
            _scaleText.ScaleTo(_timeClose * .3f, Vector3.one * 1.2f, EEasingType.CircEaseOut, true);

            _scaleEffect.ScaleTo(_timeClose * .7f, Vector3.zero, EEasingType.CircEaseOut);
            _scaleText.ScaleTo(_timeClose * .7f, Vector3.zero, EEasingType.CircEaseOut);
        }

        
    }
}
