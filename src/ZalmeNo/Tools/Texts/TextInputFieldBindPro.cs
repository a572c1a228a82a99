/*
 * Binds a TMP input field to a model field in both directions. User edits are normalized, shown,
 * stored with SilentSet and announced to Fsm. Model events refresh, focus or enable the field,
 * using event names built from _field. The listeners added in Start are removed in OnDestroy under
 * the same names.
 */
using ZalmeNo.Base;
using ZalmeNo.Path;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;

namespace ZalmeNo.Tools.Texts
{
    public class TextInputFieldBindPro : MonoBehaviourLight
    {
        /// <summary>
        /// Model key from which all event names are built. For example, "Input" gives
        /// OnInputChanged, OnInputSelect, OnInputEnableChanged and the enable flag InputEnable.
        /// </summary>
        [SerializeField] private string _field = "Input";

        private TMP_InputField _uiInputField;

        [SerializeField]
        private bool _onlyUpper;

        /// <summary>
        /// Every match of this pattern is deleted from the text. An empty pattern turns filtering
        /// off.
        /// </summary>
        [SerializeField]
        private string _regex;

        private void Awake()
        {
            _uiInputField = GetComponent<TMP_InputField>();
            _uiInputField.onValueChanged.AddListener(OnEdit);
        }

        public void AddString(string value)
        {
            // Appends to the current text and passes the combined string through the same
            // normalize-and-store path as a user edit.
            OnEdit(_uiInputField.text + value);
        }

        private void OnEdit(string value)
        {
            value = ValidateValue(value);
            // Writing without notify shows the normalized text without calling OnEdit again
            // through onValueChanged.
            _uiInputField.SetTextWithoutNotify(value);
            Model.SilentSet(_field, value);
            Fsm.Invoke($"InputField{_field}Updated", value);
        }

        private void Start()
        {
            Model.EventManager.AddAction($"On{_field}Changed", Refresh);
            Model.EventManager.AddAction($"On{_field}Select", Select);
            Model.EventManager.AddAction($"On{_field}EnableChanged", OnInteractableChanged);
        }

        private void OnEnable()
        {
            Refresh();
        }

        private void OnDestroy()
        {
            Model.EventManager.RemoveAction($"On{_field}Changed", Refresh);
            Model.EventManager.RemoveAction($"On{_field}Select", Select);
            Model.EventManager.RemoveAction($"On{_field}EnableChanged", OnInteractableChanged);
        }

        protected void Refresh()
        {
            // An unset field reads as an empty string. It is normalized with the same rules as
            // user input.
            var value = ValidateValue(Model.Get(_field,""));
            Log.Debug($"Input {_field} set {value}");
            _uiInputField.text = value;
        }

        private void Select()
        {
            _uiInputField.ActivateInputField();
            // The caret move is queued on a new path instead of running right after activation.
            CreateNewPath().Action(() => _uiInputField.MoveTextEnd(false));
        }

        private void OnInteractableChanged()
        {
            // Reads a separate flag named after the field, for example InputEnable for the default
            // field.
            _uiInputField.interactable = Model.GetBool($"{_field}Enable");
        }

        private string ValidateValue(string value)
        {
            // Upper-casing runs before the regex, so the pattern sees upper-case text. For
            // example, with [^A-Z] the input "ab1" becomes "AB1" and then "AB".
            if (_onlyUpper)
            {
                value = value.ToUpper();
            }

            if (!string.IsNullOrEmpty(_regex))
            {
                value = Regex.Replace(value, _regex, "");
            }

            return value;
        }
    }
}
