using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using CommonClassLib.Log;

namespace BaseLib
{
    public static partial class OrderHelper
    {

        private static Dictionary<string, SmartOrder> SmartOrders = new Dictionary<string, SmartOrder>();

        /// <summary>
        /// Both start with a no-op handler so they can be raised without a null check.
        /// </summary>
        public static event Action<SmartOrder> OnOrderUpdated = a => { };
        public static event Action<SmartOrder> OnOrderUpdated_Internal = a => { };

        public static void RefreshOrders(params SmartOrder[] orders)
        {
            // Through this path, OnOrderUpdated_Internal handlers run while this lock is held. The
            // lock is reentrant, so SetOrder's own lock on the same object does not block.
            lock (SmartOrders)
            {
                foreach (var order in orders)
                {
                    LogManagement.Log<SmartOrder>("ktime_order", Level.Debug, "public set. {0}", order);
                    SetOrder(order);
                }
            }
        }
        public static void ClearOrders()
        {
            SmartOrders.Clear();
        }

        /// <summary>
        /// Passes the order straight to OnOrderUpdated without touching the buffer.
        /// </summary>
        public static void SetOrder_Internal(SmartOrder order)
        {
            LogManagement.Log<SmartOrder>("ktime_order", Level.Debug, "internal set. {0}", order);
            OnOrderUpdated(order);
        }
        public static List<SmartOrder> GetOrders(string instrument)
        {
            if (string.IsNullOrWhiteSpace(instrument))
            {
                LogManagement.Log("ktime_order", Level.Warn, "internal query. instrument is null.");
                return new List<SmartOrder>();
            }
            var stock = GlobalFunctions.GetStockInfo(instrument, TradeType.Futures);
            // A main contract with a reference is looked up under the referenced code, so orders
            // stored under that code also show for the main contract.
            if (stock != null && stock.IsMain && stock.MainReferenceStockInfo != null)
            {
                instrument = stock.MainReferenceStockInfo.code;
            }
            lock (SmartOrders)
            {
                // Returns clones, so callers can change results without touching the buffer,
                // though Area is still shared.
                return (from o in SmartOrders.Values
                        where o.Instrument == instrument && !o.IsFinished
                        select o.Clone()).ToList();
            }
        }
    }
}
