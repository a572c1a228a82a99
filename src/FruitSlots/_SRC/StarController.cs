/*
 * Moves a star along a quadratic Bezier curve and switches its visuals on or off. Turning it off
 * clears the trail and hides the image at once, then disables the object after 0.7 s. Positions
 * come either with an explicit control point or with one stored earlier through SetControlPoint.
 */
namespace FruitSlots._SRC
{
    using ZalmeNo;
    using ZalmeNo.Base;
    using ZalmeNo.Path;
    using UnityEngine;
    using UnityEngine.UI;

    public class StarController : MonoBehaviourExt
    {
        private Vector3 _controlPoint;

        public Image        circleImage;
        public TrailRenderer trailRenderer;

        #region Methods

        public void ChangeActive(bool value)
        {
            if (value)
            {
                this.gameObject.SetActive(true);
                this.trailRenderer.enabled = true;
                this.circleImage.enabled = true;
            }
            else
            {
                // Clearing first stops the old trail from reappearing the next time the trail is
                // enabled.
                this.trailRenderer.Clear();
                this.trailRenderer.enabled = false;
                this.circleImage.enabled = false;
                // The object stays enabled for 0.7 s after its visuals are hidden, then this Path
                // action disables it.
                this.Path = new CPath().Wait(0.7f).Action(() => this.gameObject.SetActive(false));
            }
        }

        public void UpdatePosition(Vector3 startPos, Vector3 controlPoint, Vector3 targetPos, float t)
        {
            var pos = this.Bezier(startPos, controlPoint, targetPos, t);
            this.transform.position = pos;
        }

        public void UpdatePosition(Vector3 startPos, Vector3 targetPos, float t)
        {
            // Uses the stored control point, which stays at the zero vector until SetControlPoint
            // is called.
            var pos = this.Bezier(startPos, this._controlPoint, targetPos, t);
            this.transform.position = pos;
        }

        public void SetControlPoint(Vector3 controlPoint)
        {
            this._controlPoint = controlPoint;
        }

        #endregion

        #region Utils

        /// <summary>
        /// Quadratic Bezier: (1−t)²·p0 + 2(1−t)t·p1 + t²·p2. At t = 0.5 the weights are 0.25, 0.5
        /// and 0.25; t is not clamped.
        /// </summary>
        private Vector3 Bezier(Vector3 p0, Vector3 p1, Vector3 p2, float t)
        {
            var t1 = (1 - t);
            var t2 = 2 * t1 * t;
            var t3 = t * t;

            return t1 * t1 * p0 + t2 * p1 + t3 * p2;
        }

        #endregion
    }
}
