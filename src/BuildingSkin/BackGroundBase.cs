using System;
using UnityEngine;

namespace BuildingSkin
{
    /// <summary>
    /// This class creates a background game object with different animation countdowns and animation actions
    /// </summary>
    public abstract class BackGroundBase : MonoBehaviour, IBackGround
    {
        [SerializeField] protected float _durationBackGroundAnimation;
        [SerializeField] protected GameObject _prefab;

        public float DurationBackGroundAnimation => _durationBackGroundAnimation;

        public GameObject Prefab => _prefab;

        public virtual void EnableBackGround(bool status)
        {
            gameObject.SetActive(status);
        }

        public abstract void DoAction(Action callback);

        public virtual void Dispose()
        {
            Destroy(gameObject);
        }
    }
}
