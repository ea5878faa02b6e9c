/*
 * Keeps a per-ID cache of smart orders, merges incoming updates into it, and hands out copies
 * filtered by instrument. Updates arrive through RefreshOrders, which passes each order to
 * SetOrder. SetOrder applies the merge rules under the SmartOrders lock and raises
 * OnOrderUpdated_Internal with a clone, so subscribers never hold the cached instance.
 * SetOrder_Internal is a separate entry point that only logs and raises OnOrderUpdated. GetOrders
 * maps a main contract to its reference contract, then returns clones of that contract's
 * unfinished orders.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using CommonClassLib.Log;

namespace BaseLib
{
    public static partial class OrderHelper
    {
        public class SmartOrder
        {
            public string ID
            {
                get;
                set;
            }
            public string DisplayID
            {
                get;
                set;
            }
            public string Instrument
            {
                get;
                set;
            }
            public string TriggerPriceStr
            {
                get;
                set;
            }
            public int GoOnOption
            {
                get;
                set;
            }
            public uint OrderVolume
            {
                get;
                set;
            }
            public int OrderPriceType
            {
                get;
                set;
            }
            public int OrderPriceFloat
            {
                get;
                set;
            }
            public int OrderFunction
            {
                get;
                set;
            }
            /// <summary>
            /// Maps OrderFunction values 1 to 4 to the localized buy, sell, close and convert
            /// texts. Any other value gives an empty string, and so does an exception from the text
            /// lookup, which is logged.
            /// </summary>
            public string OrderFunctionString
            {
                get
                {
                    try
                    {
                        if (OrderFunction == 1)
                        {
                            return GlobalFunctions.getTxtByKey("FormLineOrder_function_buy", null);
                        }
                        else if (OrderFunction == 2)
                        {
                            return GlobalFunctions.getTxtByKey("FormLineOrder_function_sell", null);
                        }
                        else if (OrderFunction == 3)
                        {
                            return GlobalFunctions.getTxtByKey("FormLineOrder_function_close", null);
                        }
                        else if (OrderFunction == 4)
                        {
                            return GlobalFunctions.getTxtByKey("FormLineOrder_function_convert", null);
                        }
                    }
                    catch (Exception ex)
                    {
                        GlobalFunctions.logException(ex);
                    }
                    return "";
                }
            }
            public int ActionType
            {
                get;
                set;
            }
            /// <summary>
            /// The ActionType values: 1 new, 2 changed, 3 status only, 4 finished (removed).
            /// </summary>
            public static class ACTION_TYPE
            {
                public const int New = 1, Change = 2, UpdateStatus = 3, Remove = 4;
            }
            public string StatusMessage
            {
                get;
                set;
            }
            public DateTime SetDate
            {
                get;
                set;
            }
            public bool IsImproved
            {
                get;
                set;
            }
            public bool IsFinished
            {
                get;
                set;
            }
            public Region Area
            {
                get;
                set;
            }
            /// <summary>
            /// Makes a shallow field-by-field copy, so callers and event handlers get a snapshot
            /// instead of the cached object. Area is a System.Drawing Region, which is a reference
            /// type, so the copy shares the same Region instance. OrderFunctionString is computed
            /// and needs no copy.
            /// </summary>
            internal SmartOrder Clone()
            {
                return new SmartOrder
                {
                    ID = ID,
                    DisplayID = DisplayID,
                    Instrument = Instrument,
                    TriggerPriceStr = TriggerPriceStr,
                    GoOnOption = GoOnOption,
                    OrderVolume = OrderVolume,
                    OrderPriceType = OrderPriceType,
                    OrderPriceFloat = OrderPriceFloat,
                    OrderFunction = OrderFunction,
                    ActionType = ActionType,
                    StatusMessage = StatusMessage,
                    SetDate = SetDate,
                    IsFinished = IsFinished,
                    IsImproved = IsImproved,
                    Area = Area,
                };
            }
        }

        /// <summary>
        /// Cache keyed by SmartOrder.ID. The dictionary object is also the lock used by
        /// RefreshOrders, SetOrder and GetOrders. Single entries are never removed: finished orders
        /// stay with IsFinished set until ClearOrders empties the whole cache.
        /// </summary>
        private static Dictionary<string, SmartOrder> SmartOrders = new Dictionary<string, SmartOrder>();

        /// <summary>
        /// Both events start with an empty handler, so raising them needs no null check even when
        /// nobody has subscribed.
        /// </summary>
        public static event Action<SmartOrder> OnOrderUpdated = a => { };
        public static event Action<SmartOrder> OnOrderUpdated_Internal = a => { };

        public static void RefreshOrders(params SmartOrder[] orders)
        {
            // The lock is held for the whole batch. Monitor locks are reentrant, so the inner lock
            // in SetOrder still succeeds. It also means OnOrderUpdated_Internal handlers run while
            // this lock is held.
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
        /// Merge rules for one update. An empty ID is dropped. An unknown ID is dropped when its
        /// ActionType is 3 or 4 or it has no Instrument; otherwise the incoming object itself
        /// becomes the cached entry. ActionType, StatusMessage, IsImproved and IsFinished are
        /// refreshed on every accepted update. Price, trigger, volume, function and GoOnOption are
        /// copied only for types 1 and 2. Example: a cached order with volume 5 that receives
        /// ActionType 3 with volume 9 keeps volume 5 and only takes the new status message.
        /// </summary>
        private static void SetOrder(SmartOrder o)
        {
            SmartOrder o2 = null;
            lock (SmartOrders)
            {
                if (string.IsNullOrEmpty(o.ID))
                {
                    LogManagement.Log("ktime_order", Level.Warn, "id is null.");
                    return;
                }
                bool isContains = SmartOrders.ContainsKey(o.ID);
                if (!isContains && o.ActionType == 3)
                {
                    LogManagement.Log("ktime_order", Level.Warn, "order wasn't in buffer but actionType = 3.");
                    return;
                }
                if (!isContains && o.ActionType == 4)
                {
                    LogManagement.Log("ktime_order", Level.Warn, "order wasn't in buffer but it's finished.");
                    return;
                }
                if (!isContains && string.IsNullOrEmpty(o.Instrument))
                {
                    LogManagement.Log<SmartOrder>("ktime_order", Level.Warn, "order without instrumentID.", o);
                    return;
                }
                if (!isContains)
                {
                    SmartOrders.Add(o.ID, o);
                }
                o2 = SmartOrders[o.ID];
                o2.ActionType = o.ActionType;
                o2.StatusMessage = o.StatusMessage;
                o2.IsImproved = true;
                // Only ActionType 4 marks an order finished, and a later update with another type
                // clears the flag again.
                o2.IsFinished = o.ActionType == 4;
                if (o.ActionType == 1 || o.ActionType == 2)
                {
                    o2.OrderPriceType = o.OrderPriceType;
                    o2.OrderPriceFloat = o.OrderPriceFloat;
                    o2.TriggerPriceStr = o.TriggerPriceStr;
                    o2.GoOnOption = o.GoOnOption;
                    o2.OrderVolume = o.OrderVolume;
                    o2.OrderFunction = o.OrderFunction;
                }
                // The clone is taken inside the lock, so the event carries a consistent snapshot.
                o2 = o2.Clone();
            }
            OnOrderUpdated_Internal(o2);
        }
        /// <summary>
        /// Does not touch the cache. It logs the order and forwards it unchanged to OnOrderUpdated
        /// subscribers.
        /// </summary>
        public static void SetOrder_Internal(SmartOrder order)
        {
            LogManagement.Log<SmartOrder>("ktime_order", Level.Debug, "internal set. {0}", order);
            OnOrderUpdated(order);
        }
        public static List<SmartOrder> GetOrders(string instrument)
        {
            // A blank or whitespace instrument returns an empty list without reading the cache.
            if (string.IsNullOrWhiteSpace(instrument))
            {
                LogManagement.Log("ktime_order", Level.Warn, "internal query. instrument is null.");
                return new List<SmartOrder>();
            }
            // Cached orders are matched by exact Instrument string, so for a main contract
            // (IsMain) with a reference the query uses the reference code instead. Example:
            // querying such a contract whose reference code is X returns the orders stored under
            // X.
            var stock = GlobalFunctions.GetStockInfo(instrument, TradeType.Futures);
            if (stock != null && stock.IsMain && stock.MainReferenceStockInfo != null)
            {
                instrument = stock.MainReferenceStockInfo.code;
            }
            lock (SmartOrders)
            {
                // Returns fresh clones, so changes to the list or its items leave the cache
                // untouched. An instrument with no unfinished orders gives an empty list.
                return (from o in SmartOrders.Values
                        where o.Instrument == instrument && !o.IsFinished
                        select o.Clone()).ToList();
            }
        }
    }
}
