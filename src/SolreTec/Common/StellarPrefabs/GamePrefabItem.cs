/*
 * Displays the visual for the model's CurrentSelectedGame, falling back to _defaultValue, both on
 * Awake and from the bound handler. Each game's prefab is instantiated under _container the first
 * time it is needed and kept in a per-type cache.
 */
using System.Collections.Generic;
using ZalmeNo.Base;
using ZalmeNo.Model;
using UnityEngine;
using UnityEngine.Serialization;

namespace SolreTec.Common.StellarPrefabs
{
    public class GamePrefabItem : MonoBehaviourExtBind
    {
        [SerializeField] private GamePrefabCollection _gamePrefabCollection;
        [SerializeField] private Transform            _container;
        [SerializeField] private EGameType            _defaultValue;

        private Dictionary<EGameType, GameObject> _stellarObjectsCache = new Dictionary<EGameType, GameObject>();

        [OnAwake]
        private void AwakeThis()
        {
            OnCurrentSelectedGameChanged();
        }

        [Bind]
        private void OnCurrentSelectedGameChanged()
        {
            EnableObject(Model.Get<EGameType>("CurrentSelectedGame", _defaultValue));
        }

        private void EnableObject(EGameType gameType)
        {
            if (!_stellarObjectsCache.ContainsKey(gameType))
            {
                var prefab = _gamePrefabCollection.GetObject(gameType);
                // A type without a prefab is not cached, so the loop below then hides every cached
                // visual.
                if (prefab != null)
                {
                    _stellarObjectsCache.Add(gameType, Instantiate(prefab, _container));
                }
            }
            foreach (var cachedPair in _stellarObjectsCache)
            {
                // Only the selected game's instance stays active. Switching back later reactivates
                // the cached instance instead of creating a new one.
                cachedPair.Value.SetActive(cachedPair.Key == gameType);
            }
        }
    }
}
