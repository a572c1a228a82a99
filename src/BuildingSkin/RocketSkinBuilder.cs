using System;
using System.Collections.Generic;
using System.Linq;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.UI;

namespace BuildingSkin
{
    /// <summary>
    /// This class creates a game object with different types and skins
    /// </summary>
    public class RocketSkinBuilder : SerializedMonoBehaviour, ISkinBuilder
    {
        [SerializeField] private int _defaultSkinIndeces;
        [SerializeField] private List<RocketElements> _rocketElements;
        [SerializeField] private List<ComponentType> _requiredElements;
        [SerializeField] private ISkinComponentsData _skinComponentsData;

        private Dictionary<int, Image[]> _rocketElementsMap;

        /// <summary>
        /// This method initializes this class
        /// </summary>
        public void Initialize()
        {
            _skinComponentsData.Initialize();
            GenerateComponentsMap();
        }

        /// <summary>
        /// This method updates current sprite object with connected index list
        /// </summary>
        /// <param name="rocketElements">List of component index sprites</param>
        public void UpdateSkin(List<int> rocketElements)
        {
            if (rocketElements == null || rocketElements.Count == 0)
            {
                SetDefaultSkin();

                return;
            }

            for (var i = 0; i < _rocketElementsMap.Count; i++)
            {
                SetSkin(_rocketElementsMap[i], i, rocketElements[i]);
            }
        }

        /// <summary>
        /// This method updates current sprite with default skin
        /// </summary>
        private void SetDefaultSkin()
        {
            for (var i = 0; i < _rocketElementsMap.Count; i++)
            {
                ApplySkin(_rocketElementsMap[i], i, _defaultSkinIndeces);
            }
        }

        /// <summary>
        /// This method updates current sprite skin
        /// </summary>
        /// <param name="rocketElementImages">Game objects which will changed by rocket skin</param>
        /// <param name="elementType">Element type index</param>
        /// <param name="indexRocketElementSkin">Rocket element skin index</param>
        private void SetSkin(Image[] rocketElementImages, int elementType, int indexRocketElementSkin)
        {
            if (indexRocketElementSkin == -1)
            {
                SetDefaultOrDisabledSkin(rocketElementImages, elementType);

                return;
            }

            ApplySkin(rocketElementImages, elementType, indexRocketElementSkin);
        }

        /// <summary>
        /// This method updates current sprite skin with default skin or disable
        /// </summary>
        /// <param name="rocketElementImages">Game objects which will changed by rocket skin</param>
        /// <param name="elementType">Element type index</param>
        private void SetDefaultOrDisabledSkin(Image[] rocketElementImages, int elementType)
        {
            if (ChekRequiredElement(elementType))
            {
                ApplySkin(rocketElementImages, elementType, _defaultSkinIndeces);

                return;
            }

            DisableImages(rocketElementImages);
        }

        /// <summary>
        /// This method chek is elements type index require?
        /// </summary>
        /// <param name="indexElement"> Element type index</param>
        /// <returns>The method return bool value. True - element is require, False - is optional</returns>
        private bool ChekRequiredElement(int indexElement)
        {
            return _requiredElements.Any(element => (int) element == indexElement);
        }

        /// <summary>
        /// This method disables element image
        /// </summary>
        /// <param name="rocketElementImages">Game objects which will changed</param>
        private void DisableImages(Image[] rocketElementImages)
        {
            foreach (var image in rocketElementImages)
            {
                image.enabled = false;
                image.sprite = null;
            }
        }

        /// <summary>
        /// This method updates current elements sprite to skin
        /// </summary>
        /// <param name="rocketElementImages">Game objects which will changed by rocket skin</param>
        /// <param name="elementType">Element type index</param>
        /// <param name="indexRocketElementSkin">Rocket element skin index</param>
        private void ApplySkin(Image[] rocketElementImages, int elementType, int indexRocketElementSkin)
        {
            foreach (var image in rocketElementImages)
            {
                image.sprite = _skinComponentsData.GetSpriteElement(elementType, indexRocketElementSkin);
                image.enabled = image.sprite != null;
                image.SetNativeSize();
            }
        }

        /// <summary>
        /// This method generate rocket elements map 
        /// </summary>
        private void GenerateComponentsMap()
        {
            _rocketElementsMap = new Dictionary<int, Image[]>();

            foreach (var component in _rocketElements)
            {
                _rocketElementsMap.Add((int) component.Type, component.Images);
            }
        }

        public void Dispose()
        {
            Destroy(gameObject);
        }
    }
}
