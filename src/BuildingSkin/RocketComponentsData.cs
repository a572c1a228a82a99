/*
 * Maps each component type, taken as an int, to its list of sprites. Initialize builds the map
 * from the serialized list, and the map then serves sprite counts and lookups by type and index.
 */
using System.Collections.Generic;
using ZalmeNo;
using UnityEngine;

namespace BuildingSkin
{
    [System.Serializable]
    public class RocketComponentsData : ISkinComponentsData
    {
        [SerializeField] private List<ComponentElements> _componentElements;
        private Dictionary<int, List<Sprite>> _componentsMap;

        public void Initialize()
        {
            GenerateComponentsMap();
        }

        private void GenerateComponentsMap()
        {
            _componentsMap = new Dictionary<int, List<Sprite>>();

            foreach (var component in _componentElements)
            {
                // Add throws if two entries share a type.
                _componentsMap.Add((int) component.Type, component.Sprites);
            }
        }

        public int CountComponentsByElement(int indexElement)
        {
            // Before Initialize, or for an unknown type, this logs an error and reports zero
            // sprites.
            if (_componentsMap == null || !_componentsMap.ContainsKey(indexElement))
            {
                Debug.LogError($"IndexElement {indexElement} is not exist in the ComponentsMap!");
                return 0;
            }

            return _componentsMap[indexElement].Count;
        }

        public Sprite GetSpriteElement(int elementType, int indexSprite)
        {
            // Valid types are taken to be 0 to Count-1. With three types, type 3 or a sprite index
            // past its list falls back to the first sprite of type 0.
            if (elementType >= 0 && elementType < _componentsMap.Count &&
                indexSprite < _componentsMap[elementType].Count)
            {
                return _componentsMap[elementType][indexSprite];
            }
            else
            {
                Log.Debug($"Incorrect ElementType -={elementType}=- or indexSprite -={indexSprite}=- ");

                return _componentsMap[0][0];
            }
        }
    }
}
