/*
 * Serializable min and max bounds that produce random vectors or single axes. Each axis is drawn
 * independently with UnityEngine.Random.Range between the matching components.
 */
using System;
using UnityEngine;

namespace RocketGame.Tools
{
    [Serializable]
    public class RandomVector3
    {
        public Vector3 min;
        public Vector3 max;

        /// <summary>
        /// Draws three fresh numbers, so the result won't match separate GetRandomX, GetRandomY and
        /// GetRandomZ calls. The float Range includes both bounds.
        /// </summary>
        public Vector3 GetRandom()
        {
            return new Vector3(UnityEngine.Random.Range(min.x, max.x),
                UnityEngine.Random.Range(min.y, max.y),
                UnityEngine.Random.Range(min.z, max.z));
        }

        public float GetRandomX()
        {
            return UnityEngine.Random.Range(min.x, max.x);
        }

        public float GetRandomY()
        {
            return UnityEngine.Random.Range(min.y, max.y);
        }

        public float GetRandomZ()
        {
            return UnityEngine.Random.Range(min.z, max.z);
        }
    }
}
