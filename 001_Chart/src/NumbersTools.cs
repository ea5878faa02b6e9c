using System;
using System.Globalization;

namespace Chart
{
    /// <summary>
    /// Number texts of the charts.
    /// </summary>
    public static class NumbersTools
    {
        /// <summary>Decimal places of a tick: 0.25 gives 2, 1 gives 0.</summary>
        public static int Follow(double tick)
        {
            string text = Math.Abs(tick).ToString("0.##########", CultureInfo.InvariantCulture);
            int dot = text.IndexOf('.');
            return dot < 0 ? 0 : text.Length - dot - 1;
        }

        /// <summary>
        /// The value rounded to digits places; fixed keeps trailing zeros (prices), otherwise they
        /// are dropped (changes, ratios).
        /// </summary>
        public static string ToText(double value, int digits, bool isFixed)
        {
            value = Math.Round(value, digits, MidpointRounding.AwayFromZero);
            return value.ToString(isFixed ? "F" + digits : "0." + new string('#', digits), CultureInfo.InvariantCulture);
        }
    }
}
