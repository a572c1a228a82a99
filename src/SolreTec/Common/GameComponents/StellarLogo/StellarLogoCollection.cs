/*
 * Maps game types to logo sprites; GetLogo returns the first entry whose type matches, or null
 * when no entry does.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace SolreTec.Common.GameComponents.StellarLogo
{
    [CreateAssetMenu(menuName = "Stellar/LogoCollection", fileName = "LogoCollection")]
    public class StellarLogoCollection : ScriptableObject
    {
        [SerializeField]
        private List<StellarLogoData> _logoCollection;

        public Sprite GetLogo(EGameType gameType)
        {
            return _logoCollection.FirstOrDefault(data => data.GameType == gameType)?.GameLogo;
        }
    }
}
