// Stand-in for TextMesh Pro (TMPro text, input field and dropdown as plain holders of their state), not the library itself.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
    public abstract class TMP_Text : MaskableGraphic
    {
        public virtual string text { get; set; } = "";
        public float fontSize { get; set; } = 36f;
        public bool enableAutoSizing { get; set; }
        public virtual Material fontMaterial { get; set; }

        // No font metrics: each visible character counts half the font size wide, each line one font size high.
        public Vector2 GetPreferredValues(float width, float height)
        {
            var lines = Regex.Replace(text ?? "", "<[^>]*>", "").Split('\n');
            return new Vector2(lines.Max(l => l.Length) * fontSize * 0.5f, lines.Length * fontSize);
        }
    }

    public class TextMeshProUGUI : TMP_Text
    {
    }

    public class TMP_InputField : Selectable
    {
        public class OnChangeEvent : UnityEvent<string>
        {
        }

        private string _text = "";

        public OnChangeEvent onValueChanged { get; } = new OnChangeEvent();

        public string text
        {
            get { return _text; }
            set { SetText(value, true); }
        }

        public void SetTextWithoutNotify(string input)
        {
            SetText(input, false);
        }

        private void SetText(string value, bool notify)
        {
            value ??= "";
            if (_text == value)
                return;
            _text = value;
            if (notify)
                onValueChanged.Invoke(value);
        }

        // There is no keyboard focus or caret in the stand-in: typed text arrives through text.
        public void ActivateInputField()
        {
        }

        public void MoveTextEnd(bool shift)
        {
        }
    }

    public class TMP_Dropdown : Selectable
    {
        public class DropdownEvent : UnityEvent<int>
        {
        }

        public class OptionData
        {
            public OptionData(string text)
            {
                this.text = text;
            }

            public string text { get; set; }
        }

        private int _value;

        public List<OptionData> options { get; set; } = new List<OptionData>();
        public DropdownEvent onValueChanged { get; } = new DropdownEvent();

        public int value
        {
            get { return _value; }
            set
            {
                var index = Math.Max(0, Math.Min(value, options.Count - 1));
                if (index == _value)
                    return;
                _value = index;
                onValueChanged.Invoke(index);
            }
        }

        // The stand-in draws no caption, so there is nothing to refresh.
        public void RefreshShownValue()
        {
        }
    }
}
