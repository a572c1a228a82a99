/*
 * SmartFormat extensions of the text system. "pt" writes a number times the factor in its options as a
 * decimal: {Value:pt(cur,0.01)} with 150000 gives 1,500.00 (cur: grouped money), {0:pt(kf,0.01)} with 150
 * gives 1.50. "template" formats the value with the text of the key in its options: {0:template(app.values.format.kf)}.
 */
using System;
using System.Globalization;
using SmartFormat.Core.Extensions;

namespace ZalmeNo.SmartFormat
{
    public class PointFormater : IFormatter
    {
        public string Name { get; set; } = "pt";
        public bool CanAutoDetect { get; set; }

        public bool TryEvaluateFormat(IFormattingInfo formattingInfo)
        {
            if (!decimal.TryParse(Convert.ToString(formattingInfo.CurrentValue, CultureInfo.InvariantCulture),
                    NumberStyles.Float, CultureInfo.InvariantCulture, out var value))
                return false;

            var options = (formattingInfo.FormatterOptions ?? "").Split(',');
            var factor = options.Length > 1 && decimal.TryParse(options[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f : 1m;
            formattingInfo.Write((value * factor).ToString(options[0] == "cur" ? "N2" : "F2", CultureInfo.InvariantCulture));
            return true;
        }
    }

    public class TemplateFormater : IFormatter
    {
        public string Name { get; set; } = "template";
        public bool CanAutoDetect { get; set; }

        public bool TryEvaluateFormat(IFormattingInfo formattingInfo)
        {
            if (string.IsNullOrEmpty(formattingInfo.FormatterOptions))
                return false;

            formattingInfo.Write(Text.Text.Get(formattingInfo.FormatterOptions, formattingInfo.CurrentValue));
            return true;
        }
    }
}
