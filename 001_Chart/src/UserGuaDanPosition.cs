/*
 * Holds an order's side, volume and price and turns them into a one-line label in Chinese or
 * English; the internal Region is kept alongside.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Chart
{
    public class UserGuaDanPosition
    {
        public bool? LongShort { get; set; }			//多空
        public int PosVol { get; set; }					//持仓量
        public double PosPrice { get; set; }			//交易价格
        internal Region Area { get; set; }

        /// <summary>
        /// Language 1 gives Chinese text and -1 gives English, while any other code or a null
        /// LongShort gives an empty string; dot is the price format, so true, -1, 3, 12.5 and
        /// "0.00" give "Put Buy:3Shares12.50".
        /// </summary>
        public string DataString(int language, string dot)
        {
            if (LongShort == true && language == 1)
            { return "挂买:" + PosVol + "手" + PosPrice.ToString(dot); }
            if (LongShort == true && language == -1)
            { return "Put Buy:" + PosVol + "Shares" + PosPrice.ToString(dot); }
            if (LongShort == false && language == 1)
            { return "挂卖:" + PosVol + "手" + PosPrice.ToString(dot); }
            if (LongShort == false && language == -1)
            { return "Put SellShort:" + PosVol + "Shares" + PosPrice.ToString(dot); }
            if (LongShort == null && language == 1)
            { return ""; }
            if (LongShort == null && language == -1)
            { return ""; }
            return "";
        }

    }
}
