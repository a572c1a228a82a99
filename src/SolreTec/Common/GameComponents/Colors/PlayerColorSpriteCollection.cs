/*
 * Holds one Sprite per player color slot in an asset and returns the sprite for a player index or
 * a device. When the list is empty it is seeded with an empty entry for each slot, with None last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolreTec.Common.Device;
using UnityEngine;

namespace SolreTec.Common.GameComponents.Colors
{
    [CreateAssetMenu(menuName = "ZalmeNo/Players/PlayerColorSpriteCollection",
        fileName = "PlayerColorSpriteCollection")]
    public class PlayerColorSpriteCollection : ScriptableObject
    {
        [SerializeField]
        private List<PlayerColorData<Sprite>> _items;


        public void Awake()
        {
            if (_items != null && _items.Count != 0)
                return;

            _items = new List<PlayerColorData<Sprite>>();
            int count = 1;
            foreach (EPlayerColor colorType in Enum.GetValues(typeof(EPlayerColor)))
            {
                if (colorType == EPlayerColor.None) continue;
                _items.Add(new PlayerColorData<Sprite>(colorType, null));
                count++;
            }

            _items.Add(new PlayerColorData<Sprite>(EPlayerColor.None, null));
        }

        public Sprite GetSprite(int playerIndex)
        {
            var color = DeviceUtils.GetPlayerColorAtIndex(playerIndex);
            // Null when no entry has this slot or the entry has no sprite assigned.
            Sprite spriteData = _items.FirstOrDefault(c => c.Type == color)?.Data;
            return spriteData;
        }

        public Sprite GetSprite(APlayerDevice device, Sprite def = null)
        {
            // def is returned only for a null device; a device whose slot has no sprite still
            // yields null.
            return device != null ? GetSprite(device.PlayerIndex) : def;
        }
    }
}
