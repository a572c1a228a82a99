/*
 * Shows a number over a background copy made of 8s. The background is as long as the text or
 * _minDigits, whichever is longer, and it keeps a dot, or else a comma, at the same index it has
 * in the text.
 */
using System.Text;
using UnityEngine;

namespace FruitSlots._SRC.FSM_PlayerFruit
{
    public class DigitalText : MonoBehaviour
    {
        [SerializeField] private TMPro.TMP_Text _text;
        [SerializeField] private TMPro.TMP_Text _textBack;
        [SerializeField] private int _minDigits;

        public void SetText(string text)
        {
            _text.text = text;

            int textLen = Mathf.Max(_minDigits, text.Length);
            
            StringBuilder sb = new StringBuilder(new string('8', textLen));
                
            // A dot takes precedence over a comma. For the text 12.5 with _minDigits 6, the
            // background is 88.888.
            int dotIndex = text.IndexOf('.');
            if (dotIndex >= 0)
            {
                sb[dotIndex] = '.';
            }
            else
            {
                dotIndex = text.IndexOf(',');
                if (dotIndex >= 0)
                {
                    sb[dotIndex] = ',';
                }
            }

            _textBack.text = sb.ToString();
        }       

        private void TestSet(string str)
        {
            SetText(str);
        }
    }
}
