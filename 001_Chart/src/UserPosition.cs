/*
 * Plain data holder for one position's side, size, average price, profit and take-profit and
 * stop-loss levels, with an internal Region, and no logic.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Chart
{
    public class UserPosition
    {
        public bool? LongShort { get; set; }			//多空
        public int PosVol { get; set; }					//持仓量
        public double PosAvgPrice { get; set; }			//持仓均价
        public double PosProfit { get; set; }			//持仓盈亏
        public double PosSetProfitPrice { get; set; }	//止盈价格
        public double PosSetProfitDot { get; set; }		//止盈点数
        public double PosSetStoplossPrice { get; set; } //止损价格
        public double PosSetStoplossDot { get; set; }	//止损点数

        internal Region Area { get; set; }
    }
}
