/*
 * Base for a UI element that displays a logo sprite handed to it by LogoUpdater.
 */
using UnityEngine;

namespace SolreTec.Common.GameComponents.Logo
{
    public abstract class ALogoItem : MonoBehaviour
    {
        public abstract void SetSprite(Sprite sprite);
    }
}
