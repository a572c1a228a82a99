/*
 * Swaps an Image's sprite per player device, asking the PlayerColorSpriteCollection for the
 * device's sprite with defaultSprite passed as the fallback; an unassigned Image is taken from the
 * same object in Awake.
 */
using SolreTec.Common.Device;
using SolreTec.Common.GameComponents.Colors;
using UnityEngine;
using UnityEngine.UI;

namespace SolreTec.Common.GameComponents.Skin
{
    public class ImageSpriteSkinned : MonoBehaviour, IPlayerDeviceSubscriber
    {
        [SerializeField]
        private Image icon;
        [SerializeField]
        private PlayerColorSpriteCollection sprites;
        [SerializeField]
        private Sprite defaultSprite;

        private void Awake()
        {
            if (icon == null)
            {
                icon = GetComponent<Image>();
            }
        }

        public void PlayerDeviceUpdate(APlayerDevice device)
        {
            icon.sprite = sprites.GetSprite(device, defaultSprite);
        }
    }
}
