/*
 * Raises the model event OnClickEvent on any click on this object; ScreenSettingsMain binds it to
 * cancel its automatic continue.
 */
using ZalmeNo;
using static ZalmeNo.Settings;
using UnityEngine;
using UnityEngine.EventSystems;

namespace SolreTec.Common.SystemSrc.CommonScenes.ScreenSettings
{
    public class ClickEventInvoker : MonoBehaviour, IPointerClickHandler
    {
        public void OnPointerClick(PointerEventData eventData)
        {
            Model.EventManager.Invoke("OnClickEvent");
        }
    }
}
