/*
 * Shows a model string in a TextMeshPro text, chosen by an index and a field name. Init runs from
 * Start with no delay. It builds the key, subscribes Changed to that key's change event and fills
 * the text once, and OnDestroy removes that same subscription.
 */
using ZalmeNo;
using ZalmeNo.Model;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace SolreTec.Common.Tools.Indexing
{
    [RequireComponent(typeof(TextMeshProUGUI))]
    public class UIIndexedTMPDataBind : ZalmeNo.Base.MonoBehaviourLight, IIndexed
    {
        [SerializeField]private int index;
        public int Index { get { return index; } set { index = value; } }
        public string enableField="";
        public string field="";
        public string _fieldName = "";
        private TextMeshProUGUI uiText;

        private void Start() {
            Init();
        }

        private void OnDestroy()
        {
            try{
                Settings.Model.EventManager.RemoveAction("On" + _fieldName + "Changed", Changed);
            }catch (System.Exception e){
            }
        }

        public virtual void Init(){
            try
            {
                uiText = GetComponent<TextMeshProUGUI>();
            }catch(System.Exception e){
                Log.Error("Error get Component:"+e.Message);
            }
            // A GameObject named "P0Name" becomes the field "Name"; with index 3 the key is
            // "P3Name" and the event is "OnP3NameChanged".
            if(field=="")
                field=name;
            if(field.StartsWith("P0"))
                field=field.Substring(2);
            _fieldName = string.Format("P{0}{1}", index, field);
            try {
                Model.EventManager.AddAction("On"+_fieldName+"Changed", Changed);
                Changed();
            }catch(System.Exception e){
                Log.Error(e.Message);
            }
        }

        protected void Changed()
        {
            // A key that is absent from the model shows as empty text, so stale text never
            // remains.
            uiText.text = Model.GetString(_fieldName,"");
        }
    }
}
