/*
 * Base for a per-player popup: Show writes the title and value texts and activates the object, and
 * subclasses start their animation after calling it. The controller uses PopupType to choose which
 * popup shows a message.
 */
using ZalmeNo.Base;
using TMPro;
using UnityEngine;

namespace SolreTec.Common.GameComponents.GameEvent.Popup
{
    public abstract class APlayerPopup : MonoBehaviourLight
    {
        public EGameEventType PopupType => popupType;

        [SerializeField]
        protected TMP_Text tTitle;

        [SerializeField]
        protected TMP_Text tValue;

        [SerializeField]
        protected EGameEventType popupType;

        public virtual void Show(string title, string value, int playerIndex)
        {
            tTitle.text = title;
            tValue.text = value;
            gameObject.SetActive(true);
        }
    }
}
