/*
 * Holds one position row for display, with every field, counts and prices included, kept as a
 * string. No parsing, validation or arithmetic is done here, so formatting and numeric checks
 * belong to whoever fills or reads it. Each property reads and writes one private field directly.
 */
namespace VelnoVik.search
{
   public class HoldInfoDto
    {
        /// <summary>
        /// Each field backs exactly one property: cd for Code, nm for ContractNm, holdCnt for
        /// HoldCount, fProfit for FloatProfit, tgtPrice for TargetPrice, and the rest by matching
        /// names.
        /// </summary>
        private string cd;
        private string nm;
        private string direct;
        private string holdCnt;
        private string todayHoldCnt;
        private string canTradeCnt;
        private string avgPrice;
        private string fProfit;
        private string newPrice;
        private string tgtPrice;
        private string market;
        private string exchange;
        /// <summary>
        /// 编码
        /// </summary>
        public string Code
        {
            get { return cd; }
            set { cd = value; }
        }
        /// <summary>
        /// 合约名称
        /// </summary>
        public string ContractNm
        {
            get { return nm; }
            set { nm = value; }
        }
        /// <summary>
        /// 买卖
        /// </summary>
        public string Direct
        {
            get { return direct; }
            set { direct = value; }
        }
        /// <summary>
        /// 持仓量
        /// </summary>
        public string HoldCount
        {
            // A count is a string, so a value like "10" has to be parsed before any sum or
            // comparison with CanTradeCount.
            get { return holdCnt; }
            set { holdCnt = value; }
        }
        /// <summary>
        /// 今仓量
        /// </summary>
        public string TodayHoldCount
        {
            get { return todayHoldCnt; }
            set { todayHoldCnt = value; }
        }
        /// <summary>
        /// 可平量
        /// </summary>
        public string CanTradeCount
        {
            get { return canTradeCnt; }
            set { canTradeCnt = value; }
        }
        /// <summary>
        /// 成交均价
        /// </summary>
        public string AvgPrice
        {
            get { return avgPrice; }
            set { avgPrice = value; }
        }
        /// <summary>
        /// 浮动盈亏
        /// </summary>
        public string FloatProfit
        {
            get { return fProfit; }
            set { fProfit = value; }
        }
        /// <summary>
        /// 最新价
        /// </summary>
        public string NewPrice
        {
            get { return newPrice; }
            set { newPrice = value; }
        }
        /// <summary>
        /// 止盈价
        /// </summary>
        public string TargetPrice
        {
            get { return tgtPrice; }
            set
            { 
                // The check is plain string equality, and it ends in the same state as a direct
                // assignment; no change notification is raised, because the class implements no
                // notifying interface.
                if (this.tgtPrice != value) {
                    tgtPrice=value;
                }
            }
        }
        /// <summary>
        /// 市场
        /// </summary>
        public string Market
        {
            get { return market; }
            set { market = value; }
        }
        /// <summary>
        /// 交易所
        /// </summary>
        public string Exchange
        {
            get { return exchange; }
            set { exchange = value; }
        }
    }
}
