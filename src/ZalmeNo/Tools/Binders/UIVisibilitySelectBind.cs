/*
 * Shows or hides two groups of objects from model booleans. The main field, ANDed with the extra
 * fields (each one optionally inverted), gives the visibility. The inverted list always gets the
 * opposite value. It is re-evaluated once in Start and after that only on the main field's change
 * event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalmeNo.Base;
using UnityEngine;

namespace ZalmeNo.Tools.Binders
{
    public class UIVisibilitySelectBind : MonoBehaviourLight
    {
        [SerializeField] private bool _defaultValue = true;
        [SerializeField] private string _field = "Visible";
        [SerializeField] private List<GameObject> _objects = new List<GameObject>();
        [SerializeField] private List<GameObject> _invertObjects = new List<GameObject>();

        [SerializeField]
        private BoolField[] _alsoNeedCheckFields;

        private void Start()
        {
            Model.EventManager.AddAction($"On{_field}Changed", OnFieldChange);

            OnFieldChange();
        }

        private void OnDestroy()
        {
            Model.EventManager.RemoveAction($"On{_field}Changed", OnFieldChange);
        }

        private void OnFieldChange()
        {
            // All stops at the first false, and an empty extra list counts as true. For example,
            // Visible true plus one inverted field that is true gives false, so _objects hide and
            // _invertObjects show.
            bool v = Model.GetBool(_field, _defaultValue) 
                     && _alsoNeedCheckFields.All(
                         field =>
                         {
                             var value = Model.GetBool(field.field, field.defaultValue); 
                             return field.invert ? !value : value;
                         });

            _objects.ForEach(o => o.SetActive(v));
            _invertObjects.ForEach(o => o.SetActive(!v));
        }

        [Serializable]
        class BoolField
        {
            public string field;
            public bool invert;
            public bool defaultValue = true;
        }
    }
}
