/*
 * Holds one Material per player color slot in an asset and returns the material for a player index
 * or a device. A fresh asset is seeded with an empty entry for each slot, with None last.
 * GetMaterial(device) falls back to the material resolved for index 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using SolreTec.Common.Device;
using UnityEngine;

namespace SolreTec.Common.GameComponents.Colors
{
    [CreateAssetMenu(menuName = "ZalmeNo/Players/PlayerColorMaterialCollection",
        fileName = "PlayerColorMaterialCollection")]
    public class PlayerColorMaterialCollection : ScriptableObject
    {
        [SerializeField]
        private List<PlayerColorData<Material>> _items;


        public void Awake()
        {
            if (_items != null && _items.Count != 0)
                return;

            _items = new List<PlayerColorData<Material>>();
            int count = 1;
            foreach (EPlayerColor colorType in Enum.GetValues(typeof(EPlayerColor)))
            {
                if (colorType == EPlayerColor.None) continue;
                _items.Add(new PlayerColorData<Material>(colorType, null));
                count++;
            }

            _items.Add(new PlayerColorData<Material>(EPlayerColor.None, null));
        }

        [CanBeNull]
        public Material GetMaterial(int playerIndex)
        {
            var color = DeviceUtils.GetPlayerColorAtIndex(playerIndex);
            // Null when no entry has this slot or the matching entry has no material assigned.
            Material materialData = _items.FirstOrDefault(c => c.Type == color)?.Data;
            return materialData;
        }

        public Material GetMaterial(APlayerDevice device)
        {
            // Index 0 is the fallback both for a null device and for a device whose slot has no
            // material, so the result is null only if index 0 has none as well.
            if (device != null)
                return GetMaterial(device.PlayerIndex) ?? GetMaterial(0);

            return GetMaterial(0);
        }
    }
}
