namespace WpfPicture.CommonFunction
{
    /// <summary>
    /// 持仓: holdDire 1 long, 2 short; the chart draws a cost line at holdPrice while holdNum is not 0.
    /// </summary>
    public class HoldData
    {
        public int holdDire;
        public int holdNum;
        public double holdPrice;
        public double holdMoney;

        /// <summary>
        /// The text beside the cost line, for example "多 3手 均价:3521 盈亏:120".
        /// </summary>
        public string DataString()
        {
            return (holdDire == 2 ? "空 " : "多 ") + holdNum + "手 均价:" + holdPrice + " 盈亏:" + holdMoney;
        }
    }
}
