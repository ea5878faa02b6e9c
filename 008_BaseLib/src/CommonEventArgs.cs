/*
 * Event argument types for market, order and operation events. MarketEventArgs carries a
 * StockInfo, MarketChangedEventArgs adds the group id, and MarketClickEventArgs adds an order
 * direction on top of that. ZDOperationEventArgs carries either a TradeType or a ZDUserType. Its
 * generic form adds a Value, and the form variant adds a Size.
 */
using BaseLib.Bean;
using System;
using System.Drawing;

namespace BaseLib
{
    public class MarketChangedEventArgs : BaseLib.MarketEventArgs
    {
        public MarketChangedEventArgs(StockInfo value, int groupId) : base(value)
        {
            this.Stock = value;
            this.GroupId = groupId;
        }
        /// <summary>
        /// 所属行情框组
        /// </summary>
        public int GroupId { get; set; }
    }

    public class MarketClickEventArgs : MarketChangedEventArgs
    {
        public MarketClickEventArgs(StockInfo value,int groupId,BuySellDirection direct) : base(value,groupId)
        {
            this.Direction = direct;
        }
        /// <summary>
        /// 委托方向
        /// </summary>
        public BuySellDirection Direction { get; set; }
    }

    public class MarketEventArgs: EventArgs
    {
        public MarketEventArgs(StockInfo value)
        {
            this.Stock = value;
        }

        public StockInfo Stock { get; set; }
    }

    /// <summary>
    /// 订单状态改变 传递订单信息
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public partial class OrderChangedEventArgs<T> : EventArgs
    {
        public T Order { get; set; }
    }

    public class ZDOperationEventArgs : EventArgs
    {
        public TradeType TradeType { get; set; }

        public ZDUserType UserType { get; set; }

        public ZDOperationEventArgs()
        {
        }
        
        /// <summary>
        /// Sets only TradeType, so UserType stays at its enum default. The next constructor does
        /// the reverse, setting only UserType.
        /// </summary>
        public ZDOperationEventArgs(TradeType tradeType)
        {
            this.TradeType = tradeType;
        }
        public ZDOperationEventArgs(ZDUserType userType)
        {
            this.UserType = userType;
        }
    }

    /// <summary>
    /// Each constructor passes through to the matching base constructor, so Value comes with a
    /// trade type, a user type, or neither.
    /// </summary>
    public class ZDOperationEventArgs<T> : ZDOperationEventArgs
    {
        public ZDOperationEventArgs(T value):base()
        {
            this.Value = value;
        }

        public ZDOperationEventArgs(T value,TradeType tradeType) : base(tradeType)
        {
            this.Value = value;
            
        }

        public ZDOperationEventArgs(T value, ZDUserType userType) : base(userType)
        {
            this.Value = value;
        }

        public T Value { get; set; }
    }

    public class ZDFormOperationEventArgs<T> : ZDOperationEventArgs<T>
    {
        public ZDFormOperationEventArgs(T value) :base(value)
        {
            
        }

        public ZDFormOperationEventArgs(T value, TradeType tradeType) : base(value,tradeType)
        {

        }

        public ZDFormOperationEventArgs(T value, ZDUserType userType) : base(value,userType)
        {

        }

        /// <summary>
        /// No constructor sets Size, so it stays Size.Empty (0 by 0) until the raiser assigns it
        /// after construction.
        /// </summary>
        public Size Size { get; set; }
    }
}
