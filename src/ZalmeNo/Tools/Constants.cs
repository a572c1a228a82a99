/*
 * Builds event names from a field name, so Score gives OnScoreChanged and BtnScoreEnable.
 */
namespace ZalmeNo.Tools
{
    public class Constants
    {
        public static string OnChanged(string field) => $"On{field}Changed";
        public static string BtnEnable(string field) => $"Btn{field}Enable";
    }
}
