/*
 * Counts down from the seconds passed to Play, writing the remaining time to a text every frame.
 * It can optionally play a sound on each whole-second step and at the end. Stop halts counting
 * without resetting the time, and EndCallback fires when the count reaches zero.
 */
using ZalmeNo;
using ZalmeNo.Other;
using ZalmeNo.Tools.Texts;
using System;
using UnityEngine;

namespace RocketGame.UI
{
    public class SimpleTimer : AHaveFormatField
    {
        [SerializeField] TMPro.TMP_Text textTimer;
        [SerializeField] bool _isFormatField;
        [SerializeField] bool _clearTextAfterEnd;
        [SerializeField] bool _clearTextOnStop;
        [SerializeField] string _soundEverySecond;
        [SerializeField] string _soundFinal;
        [SerializeField] double _addValueToTimer;

        private double _currentTime;
        private bool _play;
        private int _lastSecond;

        public System.Action EndCallback { get; set; }

        public virtual void Play(double time)
        {
            _currentTime = time;
            // Stores the whole seconds remaining at the start, so Play(5.3) stores 5, and the tick
            // sound first plays when the time drops below 5.
            _lastSecond = (int) _currentTime;
            _play = true;
        }

        public virtual void Stop()
        {
            _play = false;
            if (_clearTextOnStop)
            {
                textTimer.text = "";
            }
        }

        protected override void Update()
        {
            base.Update();
            UpdateThis();
        }

        private void UpdateThis()
        {
            if (!_play || _currentTime <= 0)
            {
                return;
            }

            _currentTime -= Time.deltaTime;
            if (_currentTime <= 0)
            {
                // The time is clamped to zero, and the callback runs before _play is cleared.
                _currentTime = 0;
                EndCallback?.Invoke();
                _play = false;
                // The final sound plays only in this branch, together with blanking the text;
                // otherwise the text shows zero plus the offset.
                if (_clearTextAfterEnd)
                {
                    PlaySoundIfNotEmpty(_soundFinal);
                    textTimer.text = "";
                    return;
                }
            }
            else if ((int) _currentTime < _lastSecond)
            {
                _lastSecond = (int) _currentTime;
                PlaySoundIfNotEmpty(_soundEverySecond);
            }

            // _addValueToTimer only shifts the number shown, not the moment the timer ends.
            textTimer.text = _isFormatField
                ? ZalmeNo.Text.Text.Get(Format, GetFormatNumString((_currentTime + _addValueToTimer)))
                : string.Format(Format, GetFormatNumString((_currentTime + _addValueToTimer)));
        }

        protected virtual string GetFormatNumString(double value)
        {
            // Formats to one decimal place, so 3.46 becomes "3.5".
            return $"{value:F1}";
        }

        private void PlaySoundIfNotEmpty(string sound)
        {
            if (!string.IsNullOrEmpty(sound))
            {
                Model.EventManager.Invoke("OnSoundManagerPlay", sound);
            }
        }
    }
}
