/*
 * Serializable spawn settings for one fly object prefab. They hold a cap on spawned objects and
 * x..y ranges from which speed, spawn interval, rotation speed and size rate are drawn.
 */
using System;
using UnityEngine;

namespace RocketGame.Bg {
    [Serializable]
    public class FlyObjectSpawnData {
        [SerializeField] private int maxSpawn = 1;
        [SerializeField] private FlyObject objects;
        [SerializeField] private Vector2 speedRandom = new Vector2(0, 1);
        [SerializeField] private Vector2 timeSpawnRandom = new Vector2(0.5f, 2);
        [SerializeField] private Vector2 rotateSpeedRandom = new Vector2(0, 20);
        [SerializeField] private Vector2 sizeRateRandom = new Vector2(1, 1);

        public int MaxSpawn => maxSpawn;

        /// <summary>
        /// Every read draws a new random value between x and y, so a value should be read once and
        /// kept if it is needed again.
        /// </summary>
        public float SpeedRandom => UnityEngine.Random.Range(speedRandom.x, speedRandom.y);

        public float TimeSpawnRandom => UnityEngine.Random.Range(timeSpawnRandom.x, timeSpawnRandom.y);

        public float RotateSpeedRandom => UnityEngine.Random.Range(rotateSpeedRandom.x, rotateSpeedRandom.y);

        public float SizeRateRandom => UnityEngine.Random.Range(sizeRateRandom.x, sizeRateRandom.y);

        public FlyObject GetItem() {
            return objects;
        }
    }
}
