using System;

namespace GroupTradeLib.Models
{
    /// <summary>
    /// 委托.
    /// 用在与UI传递数据，所以全部都设计成了string.
    /// 这也方便ListView显示
    /// </summary>
    public class OrderSimple
    {
        /// <summary>
        /// Status values: the codes of OrderStatus, as Status holds them once turned to text.
        /// </summary>
        public const int AsSysteming = (int)OrderStatus.Submitted, Submitted = (int)OrderStatus.Queued,
            PartialFilled = (int)OrderStatus.PartTraded, Filled = (int)OrderStatus.AllTraded,
            PartCancelled = (int)OrderStatus.PartCancelled, Cancelled = (int)OrderStatus.AllCancelled, Rejected = (int)OrderStatus.Failed;

        public string LoginUser { get; set; }

        public string AccountNo { get; set; }

        public string ExchangeCode { get; set; }

        public string GroupID { get; set; }

        public string LocalNo { get; set; }

        /// <summary>
        /// An empty system number means the order has not yet been accepted, and order pushes with
        /// one are ignored.
        /// </summary>
        public string SystemNo { get; set; }
        
        public string OrderNo { get; set; }

        public string Instrument { get; set; }

        /// <summary>
        /// The direction text is "1" for buy and "2" for sell, which differs from the
        /// TradeDirection enum values.
        /// </summary>
        public string TradeDirection { get; set; }

        public string PriceType { get; set; }

        public string Price { get; set; }

        public string OrderVolume { get; set; }

        public string DealVolume { get; set; }

        public DateTime OrderTime { get; set; }

        /// <summary>
        /// 1：已报入;2:排队中 ;3：部成;4：全成; 5：部撤; 6：全撤 ; 7：不见 ;
        /// 与Order接口里的几个状态的值对应
        /// </summary>
        public string Status { get; set; }

        public string ErrorCode { get; set; }

        public string Reason { get; set; }
    }
}
