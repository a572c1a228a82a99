/*
 * Turns the object's up vector toward the direction opposite its movement. Update records the
 * position; LateUpdate compares it with the position after other updates have run. It rotates up
 * toward the normalised difference, by at most deltaTime per frame, and logs positions and the
 * angle in degrees.
 */
using UnityEngine;

namespace RocketGame.Trajectory
{
    public class AngleToDirection : MonoBehaviour
    {
        protected Vector3 m_LastPosition;

        protected RectTransform rectTransform { get { return (RectTransform)transform; } }

        void Update()
        {
            m_LastPosition = rectTransform.position;
            Debug.Log("|||===> " + rectTransform.position);
        }

        void LateUpdate()
        {
            transform.up = Vector3.MoveTowards(transform.up, (m_LastPosition - rectTransform.position).normalized, Time.deltaTime);
            Debug.Log("l|||===> " + rectTransform.position + " :" + (Mathf.Atan2(m_LastPosition.y - rectTransform.position.y, m_LastPosition.x - rectTransform.position.x) * 180 / Mathf.PI));
        }
    }
}
