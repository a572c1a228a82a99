/*
 * Binds the base animated counter to one TextMeshPro text by supplying how it sets and reads the
 * text and color and which transform it uses.
 */
using RocketGame.Tools;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RocketGame.UI.Players
{
    public class RocketTextAnimCounterMP : ARocketTextAnimCounter
    {
        [SerializeField]
        private TMP_Text text;
        protected override void SetText(string str)
        {
            this.text.text = str;
        }

        protected override void SetColor(Color clr)
        {
            text.color = clr;
        }

        protected override Color GetColor()
        {
            return text.color;
        }

        protected override Transform GetTextTransform()
        {
            return text.transform;
        }

        
    }
}
