/*
 * Whenever the index is assigned, this component writes its own transform into the model under a
 * key built from that index, so other code can find the anchor.
 */
using SolreTec.Common.Tools.Indexing;
using static ZalmeNo.Settings;
using UnityEngine;

namespace RocketGame.UI.Players
{
    public class PlayerAnchor : MonoBehaviour, IIndexed
    {
        private int _index;

        public int Index
        {
            get { return _index; }
            set
            {
                _index = value;
                Model.Set($"P{_index}Anchor", transform);
            }
        }
    }
}
