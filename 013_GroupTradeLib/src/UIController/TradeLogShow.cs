/*
 * Holds a list of nested TradeLog entries. Each entry records a deal's time, group ID and name,
 * member login and name, direction, volume and instrument.
 */
using System;
using System.Collections.Generic;

namespace GroupTradeLib.UIController
{
    public class TradeLogShow
    {
        public class TradeLog
        {
            public DateTime DealTime { get; set; }
            public string GroupID { get; set; }
            public string GroupName { get; set; }
            public string LoginUser { get; set; }
            public string LoginName { get; set; }
            public string TradeDirecion { get; set; }
            public int Volume { get; set; }
            public string Instrument { get; set; }

        }
        /// <summary>
        /// Null until assigned, because the class creates no list itself.
        /// </summary>
        public List<TradeLog> DealsLog { get; set; }
    }
}
