/*
 * Shows or hides its own GameObject from a boolean model value, keyed by index and field name, and
 * binds 0.1 after Start through OnDelay.
 */
using System;
using ZalmeNo.Base;
using UnityEngine;

namespace SolreTec.Common.Tools.Indexing
{
    public class UIIndexedVisibleBind : MonoBehaviourLight, IIndexed
    {
        [SerializeField]private int index;
        public int Index { get { return index; } set { index = value; } }

        public bool defaultValue = true;
        public string field="";
        private string _fieldName = "";
        public bool invert = false;

        // Start is called before the first frame update
        void Start()
        {
            OnDelay(Bind, 0.1f);
        }

        public void Bind()
        {
            if(field=="")
                field=name;
            if(field.StartsWith("P0"))
                field=field.Substring(2);
            _fieldName = string.Format("P{0}{1}", index, field);

            Model.EventManager.AddAction("On"+_fieldName+"Changed", Changed);
            Changed();
        }

        void OnDestroy()
        {
            if (_fieldName != "")
                Model.EventManager.RemoveAction("On"+_fieldName+"Changed", Changed);
        }

        protected void Changed()
        {
            // A missing key gives defaultValue, and invert flips the result, so with defaultValue
            // true and invert set, an unset key hides the object.
            var v = Model.Get<bool>(_fieldName, defaultValue);
            if (invert) {
                v = !v;
            }
            gameObject.SetActive(v);
        }
    }
}
