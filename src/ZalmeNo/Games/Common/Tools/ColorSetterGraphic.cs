using UnityEngine;
using UnityEngine.UI;

namespace ZalmeNo.Games.Common.Tools
{
    /// <summary>
    /// Устанавливает цвет и получает его из 2D объектов, компонента Graphic
    /// Сразу же добавляет обязательный в зависимость компонент на объект Graphic  
    /// </summary>
    [RequireComponent(typeof(Graphic))]
    public class ColorSetterGraphic : AColorSetter
    {
        private Graphic _graphic;

        private void Awake()
        {
            _graphic = GetComponent<Graphic>();
        }

        public override Color GetColor()
        {
            return _graphic.color;
        }

        public override Color SetColor(Color color)
        {
            return _graphic.color = color;
        }
    }
}
