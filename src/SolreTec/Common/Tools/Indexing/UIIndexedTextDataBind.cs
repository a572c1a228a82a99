/*
 * Shows a model string in a legacy UI Text, chosen by an index and a field name. Setup is deferred
 * by 0.1 through OnDelay. It then builds the key, subscribes Changed to that key's change event
 * and fills the text once, and each later event rewrites the text.
 */
using ZalmeNo;
using ZalmeNo.Model;
using UnityEngine;
using UnityEngine.UI;

namespace SolreTec.Common.Tools.Indexing
{
    [RequireComponent(typeof(Text))]
    public class UIIndexedTextDataBind : ZalmeNo.Base.MonoBehaviourLight, IIndexed
    {
        [SerializeField]private int index;
        public int Index { get { return index; } set { index = value; } }
        public string enableField="";
        public string field="";
        public string _fieldName = "";
        private Text uiText;

        private void Awake() {
            OnDelay(Init, 0.1f);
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
                uiText = GetComponent<Text>();
            }catch(System.Exception e){
                Log.Error("Error get Component:"+e.Message);
            }
            // With no field set, the GameObject name is used. A leading "P0" is stripped so the
            // real index can go in its place: index 2 and "P0Score" give the key "P2Score" and the
            // event "OnP2ScoreChanged".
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
            // A key that is missing from the model gives an empty string, which clears the text.
            uiText.text = Model.GetString(_fieldName,"");
        }
    }
}
