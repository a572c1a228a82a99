/*
 * Animates one star that flies from a winning sector to a lucky target along a quadratic Bezier
 * curve. Play places and shows it, picks a control point above or below the midpoint, and runs an
 * easing path for TimePlayAnim seconds. The path's progress is reshaped by _animCurve before it
 * reaches UpdatePosition. When the path ends, ChangeActive(false) hides the circle at once and
 * deactivates the object after _timeToDeath, so the trail stays visible until it is cleared.
 */
using System;
using ZalmeNo.Base;
using UnityEngine;
using UnityEngine.UI;

namespace FruitSlots._SRC.Field
{
    public class ReelsLuckyStar : MonoBehaviourLight
    {
        [SerializeField] private float _timeToDeath = 0.7f;
        [SerializeField] private Image _circleImage;
        [SerializeField] private TrailRenderer _trailRenderer;
        [SerializeField] private AnimationCurve _animCurve;
        [SerializeField] private float _time = 1f;
        
        private Vector3 _controlPoint;
        
        /// <summary>
        /// Flight length; Reels waits this long before lighting the target, so the win effect
        /// starts as the star arrives.
        /// </summary>
        public float TimePlayAnim { get { return _time; } }

        public void ChangeActive(bool value)
        {
            if (value)
            {
                gameObject.SetActive(true);
                if (_trailRenderer != null) _trailRenderer.enabled = true;
                _circleImage.enabled = true;
            }
            else
            {
                _circleImage.enabled = false;
                // Need dely before disable start
                (Path ?? CreateNewPath())
                    .Wait(_timeToDeath)
                    .Action(() =>
                    {
                        if (_trailRenderer != null)
                        {
                            _trailRenderer.Clear();
                            _trailRenderer.enabled = false;
                        }
              
                        gameObject.SetActive(false);
                    });
            }
        }

        public void UpdatePosition(Vector3 startPos, Vector3 controlPoint, Vector3 targetPos, float t)
        {
            Vector3 pos = Bezier(startPos, controlPoint, targetPos, t);
            transform.position = pos;
        }
        
        private Vector3 Bezier(Vector3 p0, Vector3 p1, Vector3 p2, float t)
        {
            // Quadratic Bezier: t = 0 gives p0 and t = 1 gives p2, while t = 0.5 gives 0.25*p0 +
            // 0.5*p1 + 0.25*p2, pulled toward p1 but not through it.
            var mt = 1 - t;
            return mt*mt*p0 + 2*mt*t*p1 + t*t*p2;
        }

        public void Play(Vector3 from, Vector3 to)
        {
            transform.position = from;
            ChangeActive(true);

            // Moves the midpoint 1 to 3 units down when the star travels upward and up otherwise,
            // so the arc bows away from the direction of travel.
            Vector3 controlPoint = (((from + to) / 2) + (Vector3.up * (from.y < to.y 
                ? UnityEngine.Random.Range(-1f, -3f) 
                : UnityEngine.Random.Range(1f, 3f))));

            Path = ZalmeNo.Path.EasingPath
                .EasingLinear(ZalmeNo.Path.CPath.Create(), _time, 0, 1, f => { UpdatePosition(from, controlPoint, to, _animCurve.Evaluate(f)); })
                .Action(() =>
                {
                    ChangeActive(false);
                });
        }
    }
}
