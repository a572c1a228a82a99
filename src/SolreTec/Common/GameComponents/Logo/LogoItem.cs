/*
 * Logo element that stays hidden until it gets a sprite: SetSprite shows the object only for a
 * non-null sprite and assigns the sprite to the Image.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SolreTec.Common.GameComponents.Logo
{
    public class LogoItem : ALogoItem
    {
        [SerializeField] private Image _logoIcon;
        private void Awake()
        {
            SetSprite(null);
        }
        public override void SetSprite(Sprite sprite)
        {
            gameObject.SetActive(sprite != null);
            _logoIcon.sprite = sprite;
        }
    }
}
