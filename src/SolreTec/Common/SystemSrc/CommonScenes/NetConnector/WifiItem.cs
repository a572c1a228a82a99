/*
 * Row in the pooled Wi-Fi list: it shows a network's SSID and, on pointer press, passes that
 * network to the FSM as OnClickWifi.
 */
using ZalmeNo.Base;
using static ZalmeNo.Settings;
using ZalmeNo.Tools.Lists;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

namespace SolreTec.Common.SystemSrc.CommonScenes.NetConnector
{
    public class WifiItem : MonoBehaviourLight, IPoolableItem<WiFiNetwork>, IPointerDownHandler
    {
        [SerializeField] TMP_Text _wifiName;
        WiFiNetwork               _data;
        
        public GameObject GameObject => gameObject;

        public void SetData(WiFiNetwork data, int index)
        {
            // The stored network is what the press handler sends, so a pooled row reports
            // whichever network it was last given.
            _data = data;
            _wifiName.text = data.SSID;
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            // Fires on press rather than on release.
            Fsm.Invoke("OnClickWifi", _data);
        }
    }
}
