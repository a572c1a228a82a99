/*
 * Holds one prefab per game type in a ScriptableObject asset and answers lookups by type. Each
 * GamePrefabData pairs a type with a prefab, and the list is the only state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace SolreTec.Common.StellarPrefabs
{
    [CreateAssetMenu(menuName = "ZalmeNo/Common/GamePrefabCollection", fileName = "GPC_")]
    public class GamePrefabCollection : ScriptableObject
    {
        [SerializeField] private List<GamePrefabData> _items;

        private void Awake()
        {
            // A list that is already filled is kept. A null or empty list gets one slot per
            // EGameType value, each with no prefab yet.
            if (_items != null && _items.Count > 0) return;
            _items = new List<GamePrefabData>();
            foreach (var type in Enum.GetValues(typeof(EGameType)))
            {
                _items.Add(new GamePrefabData((EGameType)type, null));
            }
        }

        public GameObject GetObject(EGameType type)
        {
            // Returns the prefab of the first entry for the type, or null if no entry matches or
            // its prefab is unassigned.
            var res = _items.FirstOrDefault(c => c.GameType == type)?.Prefab;
            return res;
        }

        private void SetRocketAsDefault()
        {
            // Move class Unknown to top element
            var unknown = _items.FirstOrDefault(i => i.GameType == EGameType.Unknown);
            var rocket = _items.FirstOrDefault(i => i.GameType == EGameType.Rocket);
            // The Unknown entry is replaced by a new one at index 0 that carries the Rocket
            // prefab, or null if there is no Rocket entry.
            _items.Remove(unknown);
            _items.Insert(0, new GamePrefabData(EGameType.Unknown, rocket?.Prefab));
        }
    }

    [Serializable]
    public class GamePrefabData {
        [SerializeField] EGameType _gameType;
        [SerializeField] GameObject _prefab;
        public EGameType GameType => _gameType;
        public GameObject Prefab => _prefab;

        public GamePrefabData(EGameType gameType, GameObject prefab)
        {
            _gameType = gameType;
            _prefab = prefab;
        }

        public GamePrefabData Clone()
        {
            // A shallow copy: the new entry points at the same prefab asset.
            return new GamePrefabData(_gameType, _prefab);
        }
    }
}
