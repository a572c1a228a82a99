using UnityEngine;

namespace ZalmeNo.Games.Common.Tools
{
    /// <summary>
    /// Устанавливает цвет и получает его из 2D объекта SpriteRenderer
    /// Сразу же добавляет обязательный в зависимость компонент на объект SpriteRenderer  
    /// </summary>
    [RequireComponent(typeof(SpriteRenderer))]
    public class ColorSetterSpriteRenderer : AColorSetter
    {
        private SpriteRenderer _spriteRenderer;

        private void Awake()
        {
            _spriteRenderer = GetComponent<SpriteRenderer>();
        }

        public override Color GetColor()
        {
            return _spriteRenderer.color;
        }

        public override Color SetColor(Color color)
        {
            return _spriteRenderer.color = color;
        }
    }
}
