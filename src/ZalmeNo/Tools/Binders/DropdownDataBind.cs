/*
 * Binds a TMP dropdown to three model keys built from _field: an options list, a selected index
 * and the selected option's text. Model events reload the options, move the selection or refresh
 * the caption. A user pick stores the index silently and the text through Set. Start subscribes
 * and then loads the options and the index once.
 */
using System.Collections.Generic;
using System.Linq;
using ZalmeNo.Base;
using ZalmeNo.Tools.Extensions;
using TMPro;
using UnityEngine;

namespace ZalmeNo.Tools.Binders
{
    [RequireComponent(typeof(TMP_Dropdown))]
    public class DropdownDataBind : MonoBehaviourLight
    {
        [SerializeField]
        private string _field;

        [SerializeField]
        private List<string> _defaultOptions;

        [SerializeField]
        private int _defaultIndex;

        private TMP_Dropdown _dropdown;

        private void Awake()
        {
            _dropdown = GetComponent<TMP_Dropdown>();
        }

        private void Start()
        {
            Model.EventManager.AddAction($"On{_field}OptionsChanged", OnOptionsChanged);
            Model.EventManager.AddAction($"On{_field}IndexChanged", OnIndexChanged);
            Model.EventManager.AddAction($"On{_field}Refresh", OnRefreshThis);
            _dropdown.onValueChanged.AddListener(OnIndexLocalChanged);

            OnOptionsChanged();
            OnIndexChanged();
        }

        private void OnDestroy()
        {
            Model.EventManager.RemoveAction($"On{_field}OptionsChanged", OnOptionsChanged);
            Model.EventManager.RemoveAction($"On{_field}IndexChanged", OnIndexChanged);
            Model.EventManager.RemoveAction($"On{_field}Refresh", OnRefreshThis);
            _dropdown.onValueChanged.RemoveListener(OnIndexLocalChanged);
        }

        private void OnOptionsChanged()
        {
            // Uses the inspector list when the model holds no options.
            var options = Model.GetList($"{_field}Options", _defaultOptions);

            _dropdown.options = options.Select(v => new TMP_Dropdown.OptionData(v)).ToList();

            // Re-publishes the text of the stored index against the new options.
            OnIndexLocalChanged(Model.GetInt($"{_field}Index", _defaultIndex));
        }

        private void OnIndexChanged()
        {
            // Assigning a different value raises onValueChanged, which leads into
            // OnIndexLocalChanged.
            _dropdown.value = Model.GetInt($"{_field}Index", _defaultIndex);
        }

        private void OnIndexLocalChanged(int index)
        {
            // An index at or past the option count is ignored, and the model is left as it was.
            // For example, index 2 with two options does nothing.
            if (index >= _dropdown.options.Count)
                return;
            Model.SilentSet($"{_field}Index", index);
            Model.Set($"{_field}Value", _dropdown.options[index].text);
        }

        private void OnRefreshThis()
        {
            _dropdown.RefreshShownValue();
        }
    }
}
