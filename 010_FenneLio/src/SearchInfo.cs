/*
 * Carries search filter criteria as public fields, with -1 marking an unset number and null or
 * empty marking an unset text, and reports whether any filter is set or renders all of them as one
 * comma-separated line.
 */
using BaseLib;
using BaseLib.DraraVio;
using System.Windows.Forms;

namespace FenneLio
{
    public class SearchInfo
    {
        public SearchInfo()
        {

        }

        public string stockCode;
        public string type;
        /// <summary>
        /// -1 means no filter; any other value, including 0, counts as set.
        /// </summary>
        public int endDateKind = -1;
        public decimal strikePriceStart = -1;
        public decimal strikePriceEnd = -1;
        public decimal strikeRateStart = -1;
        public decimal strikeRateEnd = -1;
        public decimal receivePriceStart = -1;
        public decimal receivePriceEnd = -1;
        public decimal totalNumberStart = -1;
        public decimal totalNumberEnd = -1;
        public string publisher;
        /// <summary>
        /// Returns true only when all three strings are null or empty and every numeric field still
        /// equals -1.
        /// </summary>
        public bool IsSearchInfoEmpty()
        {
            if (!string.IsNullOrEmpty(stockCode) || !string.IsNullOrEmpty(type) || !string.IsNullOrEmpty(publisher))
                return false;

            if (endDateKind != -1)
                return false;

            if (strikePriceStart != -1 || strikePriceEnd != -1 || strikeRateStart != -1 || strikeRateEnd != -1 || receivePriceStart != -1 || receivePriceEnd != -1 || totalNumberStart != -1 || totalNumberEnd != -1)
                return false;

            return true;
        }

        public override string ToString()
        {
            // Publisher is placed third, before the numbers; with defaults the result is three
            // empty fields followed by nine -1 values.
            return string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11}", stockCode, type, publisher, endDateKind, strikePriceStart, strikePriceEnd, strikeRateStart, strikeRateEnd, receivePriceStart, receivePriceEnd, totalNumberStart, totalNumberEnd);
        }
    }
}
