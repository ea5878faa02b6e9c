using System;
using CommonClassLib;

namespace IxviVel
{
    /// <summary>
    /// 股票行情权限：the user's HK quote rights, FMarketInfo and FMarketType as flag strings.
    /// </summary>
    [Serializable]
    public class StockMarketInfo : NetParent
    {
        public string FMarketInfo { get; set; }
        public string FMarketType { get; set; }

        public static new string MyPropToString()
        {
            return "FMarketInfo@FMarketType";
        }
    }
}
