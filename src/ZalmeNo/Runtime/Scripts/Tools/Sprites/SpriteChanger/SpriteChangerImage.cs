/*
 * Shows each sprite chosen by the ASpriteChanger timer on the assigned UI Image.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ZalmeNo.Runtime.Scripts.Tools.Sprites.SpriteChanger
{
    public class SpriteChangerImage : ASpriteChanger
    {
        [SerializeField] private Image _icon;

        protected override void SetSprite(Sprite sprite)
        {
            _icon.sprite = sprite;
        }
    }
}
