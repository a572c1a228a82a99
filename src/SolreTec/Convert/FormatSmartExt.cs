using System.Collections.Generic;
using SmartFormat;

namespace SolreTec.Convert
{
    public static class FormatSmartExt
    {
        // format is the server's ValueFormat, e.g. "KES{Value:pt(cur,0.01)}"; value is in cents.
        public static string FormatSmart(this string format, long value, string currency)
        {
            return Smart.Format(format, new Dictionary<string, object> { { "Value", value }, { "Currency", currency } });
        }
    }
}
