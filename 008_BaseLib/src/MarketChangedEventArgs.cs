/*
 * Carries a changed StockInfo quote and its group id to handlers of a market-change event; the
 * constructor sets both properties.
 */
using System;
using CommonClassLib;

namespace BaseLib
{
    /// <summary>
    /// 行情改变事件
    /// </summary>
    public class MarketChangedEventArgs : EventArgs
    {
        public MarketChangedEventArgs(StockInfo value, int groupId)
        {
            this.Stock = value;
            this.GroupId = groupId;
        }
        public int GroupId { get; set; }
        public StockInfo Stock { get; set; }
    }
}
