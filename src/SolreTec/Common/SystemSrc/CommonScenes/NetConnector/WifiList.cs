/*
 * Pooled list of WifiItem rows bound to the model field WifiList.
 */
using ZalmeNo.Tools.Lists;

namespace SolreTec.Common.SystemSrc.CommonScenes.NetConnector
{
    public class WifiList : ItemsListPoolReactive<WifiItem, WiFiNetwork>
    {
        protected override string Field => "WifiList";
    }
}
