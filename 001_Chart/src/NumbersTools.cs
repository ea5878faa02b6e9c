using CommonClassLib.Tools;

namespace Chart
{
    /// <summary>
    /// Number texts of the charts: the name KBar and KTime call CommonClassLib's NumberEx by.
    /// </summary>
    public static class NumbersTools
    {
        /// <summary>Decimal places of a tick: 0.25 gives 2, 1 gives 0.</summary>
        public static int Follow(double tick)
        {
            return tick.Follow();
        }

        /// <summary>
        /// The value to digits places; isKeepEnd keeps trailing zeros (prices), otherwise they
        /// are dropped (changes, ratios).
        /// </summary>
        public static string ToText(double value, int digits, bool isKeepEnd)
        {
            return value.ToText(digits, isKeepEnd);
        }
    }
}
