/*
 * A drifting, spinning background image handed out by FlyObjectsSpawner. The spawner calls Init,
 * then the setters, and sets IsActiveObject to start motion. Speed and spin scale with a rate but
 * never drop below their minimums. Every 0.1 s it checks its distance from the container. After a
 * 5 s grace period it returns itself to the spawner's pool when too far; the spawner's OnRestart
 * event also returns it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.Path;

namespace RocketGame.Bg {
    [RequireComponent(typeof(Image))]
    public class FlyObject : MonoBehaviourLight {

        /// <summary>
        /// Range, x to y, from which Awake picks one minimum spin in degrees per second.
        /// </summary>
        [SerializeField] private Vector2 _minRotateSpeedRate;
        /// <summary>
        /// Fraction of the max speed kept as a floor; 0.2 with max 2 gives 0.4 units per second
        /// even at rate 0.
        /// </summary>
        [SerializeField] private float _minMoveSpeedPercent;

        private float _rotateSpeed;
        private float _rateSpeed;
        private Vector2 _direction;
        private float _maxDistance;
        private bool _destroyChecking;

        private RectTransform _rt;
        private Image _icon;
        private RectTransform _container;
        private FlyObjectsSpawner _flyObjectsSpawner;
        private float _mieRandomRotateSpeed;
        private float _maxSpeed = 2f;

        public bool IsActiveObject;

        private void Awake() {
            _rt = GetComponent<RectTransform>();
            _icon = GetComponent<Image>();
            _mieRandomRotateSpeed = UnityEngine.Random.Range(_minRotateSpeedRate.x, _minRotateSpeedRate.y);
            OnRefresh(CheckDestroy, 0.1f);
        }

        protected override void Update() {
            base.Update();
            if (!IsActiveObject)
                return;
            // Spin is the larger of the random minimum and rotateSpeed times the rate.
            _rt.Rotate(new Vector3(0, 0, Mathf.Max(_mieRandomRotateSpeed, _rotateSpeed * _rateSpeed) * Time.deltaTime));
            // With max 2, a floor of 0.2 and rate 0.5, speed = max(0.4, 1) = 1.
            float speed = Mathf.Max(_maxSpeed * _minMoveSpeedPercent, _maxSpeed * _rateSpeed);

            if (speed <= 0f)
                return;

            _rt.localPosition += (Vector3)(_direction * speed * Time.deltaTime);
        }

        private void OnDestroy() {
            // Removes the OnRestart subscription added in Init, so the spawner no longer calls
            // this object.
            _flyObjectsSpawner.OnRestart -= ReturnToPool;
        }

        public void Init(RectTransform container, float maxDistance,
        FlyObjectsSpawner flyObjectsSpawner) {
            _container = container;
            _destroyChecking = false;
            IsActiveObject = false;
            _maxDistance = maxDistance;
            if (_flyObjectsSpawner != null)
                _flyObjectsSpawner.OnRestart -= ReturnToPool;
            _flyObjectsSpawner = flyObjectsSpawner;
            // Each Init replaces any earlier subscription, so the spawner holds one handler
            // for this object.
            _flyObjectsSpawner.OnRestart += ReturnToPool;
            // Distance checks start after 5 s, so an object placed outside maxDistance is not
            // returned at once.
            Path = CPath.Create().Wait(5).Action(() => { _destroyChecking = true; });
        }

        public void SetMaxSpeed(float speed) {
            _maxSpeed = speed;
        }

        public void SetRateSpeed(float speedRate) {
            _rateSpeed = speedRate;
        }

        public void SetRotateSpeed(float speed) {
            _rotateSpeed = speed;
        }

        public void SetDirection(Vector2 dir) {
            _direction = dir;
            // Only the direction is kept; speed comes from the rate. A zero vector stays zero and
            // the object does not move.
            _direction.Normalize();
        }

        public virtual void SetColor(Color color) {
            _icon.color = color;
        }

        public void SetStartRotate(float value) {
            _rt.Rotate(new Vector3(0, 0, value));
        }

        /// <summary>
        /// Inactive objects are skipped. Returned ones get their scale and rotation reset for
        /// reuse.
        /// </summary>
        private void ReturnToPool() {
            if (!IsActiveObject)
                return;
            _flyObjectsSpawner.ReturnObjectToPool(this);
            IsActiveObject = false;
            transform.localScale = Vector3.one;
            transform.localRotation = Quaternion.identity;
        }

        private void CheckDestroy() {
            if (_destroyChecking && IsOutOfContainer() && IsActiveObject) {
                ReturnToPool();
            }
        }

        private bool IsOutOfContainer() {
            // Compares world positions of this object and the container.
            return (Vector2.Distance(_rt.position, _container.position) > _maxDistance);
        }

    }
}
