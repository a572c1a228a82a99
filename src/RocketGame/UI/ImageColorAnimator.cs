/*
 * Animates an Image's color between a default and a target color on the inherited Path. The easing
 * function picked by _easingType drives t from 0 to 1 over the duration, and the curve remaps t
 * before the Lerp. Play starts one run unless one is already playing, optionally looping.
 * Disabling clears the path and restores the default color.
 */
using System;
using ZalmeNo.Base;
using ZalmeNo.Path;
using ZalmeNo.Tools.Anims;
using UnityEngine;
using UnityEngine.UI;

namespace RocketGame.UI
{
    [RequireComponent(typeof(Image))]
    public class ImageColorAnimator : MonoBehaviourLight
    {
        [SerializeField] private AnimationCurve _animationCurve;
        [SerializeField] private Color _defaultColor;
        [SerializeField] private Color _targetColor;

        [SerializeField] private float _durationAnimation;
        [SerializeField] private bool _loop;
        [SerializeField] private bool _playOnEnable;
        [SerializeField] private EEasingType _easingType;

        private Image _image;
        private bool _isPlaying;

        private void Awake()
        {
            _image = GetComponent<Image>();
        }

        private void OnEnable()
        {
            if (!_playOnEnable)
            {
                return;
            }
            Play();
        }


        private void OnDisable()
        {
            Restart();
        }
        public void Play()
        
        {
            // The flag stops Play from restarting a run already in progress. For a run without
            // looping, the final action clears it so Play can start again.
            if (_isPlaying)
            {
                return;
            }
           
            _isPlaying = true;

            Path = CPath.Create();


            EasingTools.GetEasingFunc(_easingType)
                .Invoke(Path, _durationAnimation, 0, 1, t =>
                    {
                        // The curve output is the blend factor; for example, an evaluated 0.5
                        // gives a color halfway between default and target.
                        _image.color = Color.Lerp(_defaultColor, _targetColor,
                            _animationCurve.Evaluate(t));
                    })
                .Action(() => { if (!_loop) _isPlaying = false; }).Loop = _loop;
            
        }

        public void Stop()
        {
            if (!_isPlaying)
            {
                return;
            }
            
            // Unlike Restart, Stop leaves the image at whatever color it had reached.
            Path = null;
            _isPlaying = false;
        }

        private void Restart()
        {
            Path = null;
            _isPlaying = false;
            _image.color = _defaultColor;
        }
    }
}
