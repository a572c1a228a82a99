/*
 * One serialized pairing of a game type with its logo sprite, exposed read-only for lookups.
 */
using System;
using UnityEngine;

namespace SolreTec.Common.GameComponents.StellarLogo
{
    [Serializable]
    public class StellarLogoData
    {
        [SerializeField]
        private EGameType _gameType;
        [SerializeField]
        private Sprite _gameLogo;

        public EGameType GameType { get { return _gameType; } }
        public Sprite GameLogo { get { return _gameLogo; } }
    }
}
