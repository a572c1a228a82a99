/*
 * Maps each player color slot to a Unity Color stored in an editable asset, and resolves a color
 * from a slot, a player index or a device. PlayerColorData pairs a slot with a value and is shared
 * by the material and sprite collections. A lookup takes the first entry with a matching slot and
 * gives white when there is none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolreTec.Common.Device;
using UnityEngine;

namespace SolreTec.Common.GameComponents.Colors
{
    [CreateAssetMenu(menuName = "ZalmeNo/Players/PlayerColorCollection", fileName = "PlayerColorCollection")]
    public class PlayerColorCollection : ScriptableObject
    {
        [SerializeField]
        private List<PlayerColorData<Color>> _items;

        public void Awake()
        {
            // Seeding runs only on a missing or empty list, so colors already edited in the asset
            // are kept.
            if (_items != null && _items.Count != 0)
                return;

            _items = new List<PlayerColorData<Color>>();
            foreach (EPlayerColor colorType in Enum.GetValues(typeof(EPlayerColor)))
            {
                if (colorType == EPlayerColor.None) continue;
                _items.Add(new PlayerColorData<Color>(colorType, Color.white));
            }

            // None is appended after all other slots, so it sits last in a freshly seeded list.
            _items.Add(new PlayerColorData<Color>(EPlayerColor.None, Color.white));
        }

        public Color GetColor(EPlayerColor colorType)
        {
            // If several entries share a slot, the first one wins.
            Color colorData = _items.FirstOrDefault(c => c.Type == colorType)?.Data ?? Color.white;
            return colorData;
        }

        public Color GetColor(int playerIndex)
        {
            var color = DeviceUtils.GetPlayerColorAtIndex(playerIndex);
            return GetColor(color);
        }

        public Color GetColor(APlayerDevice device)
        {
            // A null device gives white without resolving any index.
            return device != null ? GetColor(device.PlayerIndex) : Color.white;
        }
    }

    [Serializable]
    public class PlayerColorData<T>
    {
        public EPlayerColor Type => _type;
        public T Data => _data;

        [SerializeField]
        protected EPlayerColor _type;

        [SerializeField]
        protected T _data;

        public PlayerColorData()
        {
        }

        public PlayerColorData(EPlayerColor type, T data = default)
        {
            _type = type;
            _data = data;
        }
    }
}
