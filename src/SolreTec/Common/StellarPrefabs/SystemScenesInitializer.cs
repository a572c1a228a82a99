/*
 * Displays the visual for CommonUtils.CurrentSelectedGame, first on Start and then from the bound
 * handler. It uses a lazy instantiate-and-cache scheme: one instance per game type under
 * _container, with only the current one active.
 */
using System.Collections.Generic;
using ZalmeNo.Base;
using ZalmeNo.Model;
using UnityEngine;

namespace SolreTec.Common.StellarPrefabs
{
    public class SystemScenesInitializer : MonoBehaviourExtBind
    {
        [SerializeField]
        private GamePrefabCollection _gamePrefabCollection;
        [SerializeField] private Transform      _container;
        [SerializeField] private EGameType      _defaultValue;

        private Dictionary<EGameType, GameObject> _stellarObjectsCache = new Dictionary<EGameType, GameObject>();

        [OnStart]
        private void StartThis()
        {
            OnCurrentSelectedGameChanged();
        }

        [Bind]
        private void OnCurrentSelectedGameChanged()
        {
            EnableObject(CommonUtils.CurrentSelectedGame);
        }

        private void EnableObject(EGameType gameType)
        {
            if (!_stellarObjectsCache.ContainsKey(gameType))
            {
                var prefab = _gamePrefabCollection.GetObject(gameType);
                // With no prefab for the type, nothing is added, so every cached visual ends up
                // hidden.
                if (prefab != null)
                {
                    _stellarObjectsCache.Add(gameType, Instantiate(prefab, _container));
                }
            }
            foreach (var cachedPair in _stellarObjectsCache)
            {
                // For example, with Rocket shown, selecting Unknown creates the Unknown instance
                // and deactivates the Rocket one but keeps it.
                cachedPair.Value.SetActive(cachedPair.Key == gameType);
            }
        }
    }
}
