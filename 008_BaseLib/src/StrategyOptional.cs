/*
 * A plain record of three strings with a field-by-field equality check.
 */
namespace BaseLib
{
    /// <summary>
    /// 策略自选股
    /// </summary>
    public class StrategyOptional
    {
        public string UserId { get; set; }

        public string Code { get; set; }

        public string MarketType { get; set; }

        /// <summary>
        /// Returns true only when all three strings match by ordinal value; two nulls count as
        /// equal, and obj itself must not be null.
        /// </summary>
        public bool IsEquals(StrategyOptional obj)
        {
            if (UserId != obj.UserId)
                return false;

            if (Code != obj.Code)
                return false;

            if (MarketType != obj.MarketType)
                return false;

            return true;
        }
    }
}
