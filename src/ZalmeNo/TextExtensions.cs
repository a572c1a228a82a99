/*
 * A text key localized in extension form: "key".TextLocalization(args) is Text.Get(key, args).
 */
namespace ZalmeNo
{
    public static class TextExtensions
    {
        public static string TextLocalization(this string key, params object[] args) => Text.Text.Get(key, args);
    }
}
