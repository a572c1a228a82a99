/*
 * Pools fly objects inside a RectTransform and spawns them along one edge on a self-rescheduling
 * timer while global progress lies within spawnProgressRange. Start builds the pool and starts the
 * spawn loop. SetProgress stores progress, remaps it to a local 0..1 rate and updates the color
 * and speed of active objects; when spawning is off it only forwards progress to their rotation
 * and speed. ReturnObjectToPool moves an object from the active set back to the queue. ResetThis
 * turns spawning off, zeroes both rates and raises OnRestart.
 */
using System;
using System.Collections.Generic;
using ZalmeNo.Base;
using ZalmeNo.Path;
using UnityEngine;

namespace RocketGame.Bg
{
    public class FlyObjectsSpawner : MonoBehaviourLight, IObjectProgress
    {
        public FlyObjectSpawnData data;
        public Vector2 spawnProgressRange = new Vector2(0f, 1f);
        public Vector2 speedRateRange = new Vector2(0f, 1f);
        public Vector2 spawnTimeRateRange = new Vector2(1f, 0.5f);

        public Gradient color;
        public Vector2 startRotateRange = new Vector2(-360f, 360f);
        private Vector3 _posStart;
        public Vector2 dir = new Vector2(-1f, 0f);


        private float _globalProgressRate;
        private float _localProgressRate;
        private float _maxDistance;

        private bool _availableSpawn;

        private RectTransform _rt;
        private Queue<FlyObject> _spawned;
        private HashSet<FlyObject> _activeFlyObjects;
        public event Action OnRestart;

        private void Start()
        {
            _rt = GetComponent<RectTransform>();
            _maxDistance = GetMaxDistanceForObjects();
            _spawned = new Queue<FlyObject>();
            _activeFlyObjects = new HashSet<FlyObject>();
            // The path's first action runs Spawn, and Spawn queues its own next call on both
            // branches, which keeps the loop going.
            Path = CPath.Create();
            Path.Action(Spawn);
            GeneratePoolObjects();
        }

        public void Run()
        {
            _availableSpawn = true;
            // Run expects a prior ResetThis; leftover rates are logged as an error, but spawning
            // still starts.
            if (_globalProgressRate != 0f || _localProgressRate != 0f)
            {
                Debug.LogError($"Значения не обнулены! {_globalProgressRate}, {_localProgressRate}");
            }
        }

        public void Stop() { _availableSpawn = false; }

        public void ResetThis()
        {
            _availableSpawn = false;
            _globalProgressRate = 0f;
            _localProgressRate = 0f;
            OnRestart?.Invoke();
            _activeFlyObjects.Clear();
        }

        public void ReturnObjectToPool(FlyObject flyObject)
        {
            flyObject.IsActiveObject = false;
            flyObject.gameObject.SetActive(false);
            _spawned.Enqueue(flyObject);
            _activeFlyObjects.Remove(flyObject);
        }

        public void SetProgress(float globalProgress)
        {
            // The set is null until Start runs, so progress that arrives earlier is dropped.
            if (_activeFlyObjects == null) return;
            
            // With spawning off, the raw global progress goes straight to each active object's
            // rotation and speed, and the stored rates stay unchanged.
            if (!_availableSpawn)
            {
                foreach (var item in _activeFlyObjects)
                {
                    if (item.IsActiveObject)
                    {
                        item.SetRotateSpeed(globalProgress);
                        item.SetRateSpeed(globalProgress);
                    }
                }

                return;
            }

            _globalProgressRate = globalProgress;
            _localProgressRate = CalculateLocalRate(globalProgress);

            foreach (var item in _activeFlyObjects)
            {
                if (item.IsActiveObject)
                {
                    // Every object gets the same rate, lerped across speedRateRange by the local
                    // rate.
                    var rate = GetCurrentSpeedRate();
                    item.SetColor(color.Evaluate(_globalProgressRate));
                    item.SetRateSpeed(rate);
                }
            }
        }


        private void GeneratePoolObjects()
        {
            // Pool size equals data.MaxSpawn, which also caps the active count in IsCanSpawn.
            for (var i = 0; i < data.MaxSpawn; i++)
            {
                var obj = Instantiate(data.GetItem(), _rt.position, Quaternion.identity, _rt);
                obj.transform.localPosition = GetSpawnPos();
                obj.Init(_rt, _maxDistance, this);
                obj.gameObject.SetActive(false);
                obj.SetMaxSpeed(data.SpeedRandom);
                obj.SetRotateSpeed(data.RotateSpeedRandom);
                _spawned.Enqueue(obj);
            }
        }


        private FlyObject GetFlyObject()
        {
            // An empty pool gets one new instance so that the dequeue below has an item.
            if (_spawned.Count == 0)
            {
                _spawned.Enqueue(Instantiate(data.GetItem(), _rt.position, Quaternion.identity, _rt));
            }

            var obj = _spawned.Dequeue();
            obj.SetRateSpeed(GetCurrentSpeedRate());
            obj.SetDirection(dir);
            obj.transform.localScale *= data.SizeRateRandom;
            obj.SetRotateSpeed(data.RotateSpeedRandom);
            obj.gameObject.SetActive(true);
            obj.SetColor(color.Evaluate(_globalProgressRate));
            obj.SetStartRotate(UnityEngine.Random.Range(startRotateRange.x, startRotateRange.y));
            obj.transform.localPosition = GetSpawnPos();
            obj.IsActiveObject = true;
            return obj;
        }


        private void Spawn()
        {
            if (IsCanSpawn())
            {
                _activeFlyObjects.Add(GetFlyObject());
                // The next delay is a random base time scaled by GetSpawnTimeRate; with the
                // default range (1, 0.5), it shrinks to half as the local rate reaches 1.
                Path.Wait(data.TimeSpawnRandom * GetSpawnTimeRate()).Action(Spawn);
            }
            else
            {
                // While spawning is blocked, the check is retried every half second.
                Path.Wait(0.5f).Action(Spawn);
            }
        }


        private Vector3 GetSpawnPos()
        {
            var corners = new Vector3[4];
            _rt.GetLocalCorners(corners);

            // GetLocalCorners orders the corners bottom-left, top-left, top-right, bottom-right,
            // so this picks a random point on the right edge.
            return Vector3.Lerp(corners[2], corners[3], UnityEngine.Random.Range(0f, 1f));
        }


        private float GetMaxDistanceForObjects()
        {
            var corners = new Vector3[4];
            _rt.GetWorldCorners(corners);

            // This is the distance from the rect's world position to its bottom-left world corner;
            // with a centered pivot it is half the diagonal.
            return Vector3.Distance(_rt.transform.position, corners[0]);
        }

        private float CalculateLocalRate(float globalRate)
        {
            // Maps global progress into spawnProgressRange. For example, range (0.2, 0.6) and
            // progress 0.4 give (0.4 - 0.2) / 0.4 = 0.5, and values outside the range clamp to 0
            // or 1.
            return Mathf.Clamp01(
                (globalRate - spawnProgressRange.x) /
                (spawnProgressRange.y - spawnProgressRange.x)
            );
        }

        private float GetCurrentSpeedRate()
        {
            return Mathf.Lerp(speedRateRange.x, speedRateRange.y, _localProgressRate);
        }


        private float GetSpawnTimeRate()
        {
            return Mathf.Lerp(spawnTimeRateRange.x, spawnTimeRateRange.y, _localProgressRate);
        }

        private bool IsCanSpawn()
        {
            // All of these must hold: room below MaxSpawn, spawning enabled, and global progress
            // inside spawnProgressRange, bounds included.
            return _activeFlyObjects.Count < data.MaxSpawn
                && _availableSpawn
                && _globalProgressRate >= spawnProgressRange.x
                && _globalProgressRate <= spawnProgressRange.y;
        }
    }
}
