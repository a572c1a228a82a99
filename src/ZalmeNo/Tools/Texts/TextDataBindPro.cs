/*
 * Renders model data into a TMP text through a format string. The abstract binder can resolve
 * Format once in Start. It then subscribes Changed to the event names a subclass supplies and
 * re-renders on each of them. The display variant listens only to OnDisplayChanged and keeps its
 * old text when rendering returns nothing.
 */
using System;
using System.Linq;
using SmartFormat;
using ZalmeNo.Text;
using TMPro;
using UnityEngine;

namespace ZalmeNo.Tools.Texts
{
    /// <summary>
    /// Holds the format string for the text binders. Its setter lets Start replace the inspector
    /// value at run time.
    /// </summary>
    public abstract class AHaveFormatField : Base.MonoBehaviourLight
    {
        [Header("Форматирование")]
        [Tooltip("Smart.Format(format, model)")]
        [field:SerializeField]
        public string Format { get; set; }
    }

    [RequireComponent(typeof(TMP_Text))]
    public abstract class ATextDataBindPro : AHaveFormatField
    {
        /// <summary>
        /// When set, Start replaces Format with Text.Text.Get of it. If _applyModelForFromatField
        /// is also set, that result is first passed through Smart.Format with the model.
        /// </summary>
        [Tooltip("Взять формат перед выводом")]
        [SerializeField]
        private bool _isFormatField;
        [SerializeField]
        private bool _applyModelForFromatField = true;

        private TMP_Text _text;

        protected abstract string[] GetFields();

        protected void Awake()
        {
            _text = GetComponent<TMP_Text>();
        }

        protected void Start()
        {
            try
            {
                // This replacement happens only once. Later model events re-render with the
                // resolved format but never resolve it again.
                if (_isFormatField)
                {
                    Format = _applyModelForFromatField
                        ? Smart.Format(Text.Text.Get(Format), Model)
                        : Text.Text.Get(Format);
                }

                // OnDestroy calls GetFields again, so it must return the same names both times for
                // every listener to be removed.
                foreach (string field in GetFields())
                {
                    Model.EventManager.AddAction(field, Changed);
                }

                Changed();
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        protected void OnDestroy()
        {
            foreach (string field in GetFields())
            {
                Model.EventManager.RemoveAction(field, Changed);
            }
        }

        private void Changed()
        {
            _text.text = Text.Text.Get(Format, Model);
        }
    }

    [RequireComponent(typeof(TMP_Text))]
    public class TextDataBindDisplayPro : AHaveFormatField
    {
        private TMP_Text _text;

        private void Awake()
        {
            _text = GetComponent<TMP_Text>();
        }

        private void Start()
        {
            Model.EventManager.AddAction("OnDisplayChanged", Changed);

            Changed();
        }

        private void OnDestroy()
        {
            Model.EventManager.RemoveAction("OnDisplayChanged", Changed);
        }

        protected void Changed()
        {
            var v = Text.Text.Get(Format, Model);
            // A null or empty result leaves the previous text on screen.
            if (!string.IsNullOrEmpty(v))
            {
                _text.text = v;
            }
        }
    }

    public class TextDataBindPro : ATextDataBindPro
    {
        [Header("События")]
        [Tooltip("Поля при изменении которых будет срабатывать собятие.")]
        [SerializeField]
        private string[] _fieldNames = Array.Empty<string>();

        protected override string[] GetFields()
        {
            // Turns field names into event names. For example, {"Score","Lives"} gives
            // {"OnScoreChanged","OnLivesChanged"}.
            return _fieldNames.Select(field => $"On{field}Changed").ToArray()!;
        }
    }

    public class TextDataBindProAnyFields : ATextDataBindPro
    {
        protected override string[] GetFields()
        {
            // Re-renders on the single ModelChanged event instead of on per-field events.
            return new[] {"ModelChanged", };
        }
    }
}
