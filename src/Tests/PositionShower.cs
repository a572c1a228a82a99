/*
 * Reads the local position into the public field and returns it.
 */
using UnityEngine;

namespace Tests
{
    public class PositionShower : MonoBehaviour
    {
        public Vector3 LocalPosition;

        public Vector3 GetLocalPosition() 
        { 
            LocalPosition = transform.localPosition;
            return LocalPosition; 
        }
    }
}
