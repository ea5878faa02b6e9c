using System;

namespace BaseLib.Bean
{
    /// <summary>
    /// 实时成交明细
    /// </summary>
    public class MarketFillDetailInfo
    {
        /// <summary>
        /// 实时成交时间
        /// </summary>
        public String Time { get; set; }

        /// <summary>
        /// 实时成交价格
        /// </summary>
        public String Price { get; set; }
        
        /// <summary>
        /// 实时成交量
        /// </summary>
        public String Quantity { get; set; }

        /// <summary>
        /// 实时成交类型
        /// </summary>
        public String Type { get; set; }
    }
}
