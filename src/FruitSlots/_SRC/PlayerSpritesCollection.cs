/*
 * Holds one sprite array for each player color and looks it up by player index or device. When the
 * asset wakes with an empty list, it adds one entry per color value, with None last.
 */
namespace FruitSlots._SRC
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SolreTec.Common.Device;
    using SolreTec.Common.GameComponents.Colors;
    using UnityEngine;

    [CreateAssetMenu(menuName = "EvleNor/Players/PlayerColorSpritesCollection", fileName = "PlayerColorSpritesCollection")]
    public class PlayerSpritesCollection: ScriptableObject
    {
        [SerializeField] private List<PlayerColorData<Sprite[]>> _items;
        
        public void Awake()
        {
            // A null list or one with zero entries is rebuilt; a list that already has entries is
            // left as it is.
            if (this._items is { Count: > 0 })
                return;

            this._items = new List<PlayerColorData<Sprite[]>>();

            var index = 1;
            
            foreach (EPlayerColor type in  Enum.GetValues(typeof(EPlayerColor)))
            {
                if (type == EPlayerColor.None)
                    continue;
                
                this._items.Add(new PlayerColorData<Sprite[]>(type));
                
                index++;
            }
            
            // None is skipped in the loop and added once at the end, so it is the last entry.
            this._items.Add(new PlayerColorData<Sprite[]>(EPlayerColor.None));
        }

        public Sprite[] GetSprite(int playerIndex) =>
            this._items.FirstOrDefault(c => c.Type == DeviceUtils.GetPlayerColorAtIndex(playerIndex))?.Data;
        
        public Sprite[] GetSprite(APlayerDevice device, Sprite[] def = null)
        {
            // A null device returns the fallback def instead of a lookup.
            if (device != null)
                return this.GetSprite(device.PlayerIndex);
            return def;
        }
    }
}
