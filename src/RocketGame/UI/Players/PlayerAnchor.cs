using SolreTec.Common.Tools.Indexing;
using ZalmeNo.Settings;
using UnityEngine;
using Model = ZalmeNo.Settings.Model;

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
