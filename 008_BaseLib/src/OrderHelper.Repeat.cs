/*
 * Keeps one shared, ID-keyed table of chart-placed conditional orders and republishes their
 * changes through two static events. RefreshOrders feeds incoming records to SetOrder, which
 * validates each one, merges it into the stored entry under the table lock and raises
 * OnOrderUpdated_Internal with a copy. SetOrder_Internal forwards an order to OnOrderUpdated
 * subscribers. GetOrders hands callers copies of the unfinished orders for one instrument, so
 * callers never hold the stored objects.
 */
using CommonClassLib.Log;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace BaseLib
{
    public static class OrderHelper
    {
        /// <summary>
        /// Keyed by SmartOrder.ID, and also used as the lock object by every method here except
        /// ClearOrders.
        /// </summary>
        private static Dictionary<string, SmartOrder> SmartOrders = new Dictionary<string, SmartOrder>();
        public class SmartOrder
        {
            //这个是K线图论中的唯一ID
            public string ID { get; set; }
            public string DisplayID { get; set; }
            public string Instrument { get; set; }
            public string TriggerPriceStr { get; set; }
            public int GoOnOption { get; set; }
            public uint OrderVolume { get; set; }
            public int OrderPriceType { get; set; }
            public int OrderPriceFloat { get; set; }

            public int OrderFunction { get; set; }

            /// <summary>
            /// Maps OrderFunction 1 to 4 to localized text keys; any other value, or a failed
            /// lookup that is logged, yields an empty string.
            /// </summary>
            public string OrderFunctionString
            {
                get
                {
                    try
                    {
                        if (OrderFunction == 1)
                            return GlobalFunctions.getTxtByKey("FormLineOrder_function_buy");
                        else if (OrderFunction == 2)
                            return GlobalFunctions.getTxtByKey("FormLineOrder_function_sell");
                        else if (OrderFunction == 3)
                            return GlobalFunctions.getTxtByKey("FormLineOrder_function_close");
                        else if (OrderFunction == 4)
                            return GlobalFunctions.getTxtByKey("FormLineOrder_function_convert");
                    }
                    catch (Exception err)
                    {
                        GlobalFunctions.logException(err);
                    }
                    return "";
                }
            }

            public int ActionType { get; set; }
            public string StatusMessage { get; set; }
            public DateTime SetDate { get; set; }

            public bool IsImproved { get; set; }
            public bool IsFinished { get; set; }

            public Region Area { get; set; }

            /// <summary>
            /// Shallow copy: Area is a Region reference, so the copy shares that object with the
            /// stored order.
            /// </summary>
            internal SmartOrder Clone()
            {
                return new SmartOrder
                {
                    ID = this.ID,
                    DisplayID = this.DisplayID,
                    Instrument = this.Instrument,
                    TriggerPriceStr = this.TriggerPriceStr,
                    GoOnOption = this.GoOnOption,
                    OrderVolume = this.OrderVolume,
                    OrderPriceType = this.OrderPriceType,
                    OrderPriceFloat = this.OrderPriceFloat,
                    OrderFunction = this.OrderFunction,
                    ActionType = this.ActionType,
                    StatusMessage = this.StatusMessage,
                    SetDate = this.SetDate,
                    IsFinished = this.IsFinished,
                    IsImproved = this.IsImproved,
                    Area = this.Area
                };
            }
        }

        /// <summary>
        /// 原始订单数据更新
        /// </summary>
        public static event Action<SmartOrder> OnOrderUpdated = a => { };

        /// <summary>
        /// 订单数据更新
        /// </summary>
        public static event Action<SmartOrder> OnOrderUpdated_Internal = a => { };

        public static void RefreshOrders(params SmartOrder[] orders)
        {
            // Monitor locks are reentrant, so SetOrder can take the same lock again, and its event
            // is raised while this outer lock is still held.
            lock (SmartOrders)
            {
                foreach (var item in orders)
                {
                    LogManagement.Log("ktime_order", Level.Debug, "public set. {0}", item);

                    SetOrder(item);
                }
            }
            return;
        }

        public static void ClearOrders()
        {
            SmartOrders.Clear();
        }

        private static void SetOrder(SmartOrder o)
        {
            SmartOrder order = null;
            lock (SmartOrders)
            {
                // The null test must come first because Dictionary.ContainsKey throws on a null
                // key; an empty ID gives false here and is then rejected just below.
                var hasOrder = o.ID != null && SmartOrders.ContainsKey(o.ID);
                if (string.IsNullOrEmpty(o.ID))
                {
                    LogManagement.Log("ktime_order", Level.Warn, "id is null.");
                    return;
                }
                else if (!hasOrder && o.ActionType == 3)
                {
                    LogManagement.Log("ktime_order", Level.Warn, "order wasn't in buffer but actionType = 3.");
                    return;
                }
                else if (!hasOrder && o.ActionType == 4)
                {
                    LogManagement.Log("ktime_order", Level.Warn, "order wasn't in buffer but it's finished.");
                    return;
                }
                else if (!hasOrder && string.IsNullOrEmpty(o.Instrument))
                {
                    LogManagement.Log("ktime_order", Level.Warn, "order without instrumentID.", o);
                    return;
                }
                if (!hasOrder)
                    SmartOrders.Add(o.ID, o);
                order = SmartOrders[o.ID];
                order.ActionType = o.ActionType;
                order.StatusMessage = o.StatusMessage;
                // Every accepted update, whatever its ActionType, marks the entry as improved and
                // recomputes IsFinished, so ActionType 4 finishes it and any later other value
                // reopens it.
                order.IsImproved = true;
                order.IsFinished = o.ActionType == 4;
                if (!(o.ActionType == 1 || o.ActionType == 2))
                {
                    //属性值完全不变，不更新数据
                }
                else
                {
                    // Trading parameters are copied only for ActionType 1 or 2; other types change
                    // only status fields.
                    order.OrderPriceType = o.OrderPriceType;
                    order.OrderPriceFloat = o.OrderPriceFloat;
                    order.TriggerPriceStr = o.TriggerPriceStr;
                    order.GoOnOption = o.GoOnOption;
                    order.OrderVolume = o.OrderVolume;
                    order.OrderFunction = o.OrderFunction;
                }
                // A copy is published so that subscribers cannot change the stored entry.
                order = order.Clone();
            }
            OnOrderUpdated_Internal(order);
        }

        public static void SetOrder_Internal(SmartOrder order)
        {
            LogManagement.Log("ktime_order", Level.Debug, "internal set. {0}", order);
            OnOrderUpdated(order);
        }

        /// <summary>
        /// Blank input returns an empty list. For a main continuous contract, the code of its
        /// MainReferenceStockInfo is used instead, so orders stored under that underlying contract
        /// are found.
        /// </summary>
        public static List<SmartOrder> GetOrders(string instrument)
        {
            if (string.IsNullOrWhiteSpace(instrument))
            {
                LogManagement.Log("ktime_order", Level.Warn, "internal query. instrument is null.");
                return new List<SmartOrder>();
            }
            else
            {
                //20181226 针对连续品种，竟然匹配不到数据
                var info = GlobalFunctions.GetStockInfo(instrument, TradeType.Futures);
                if (info != null && info.IsMain && info.MainReferenceStockInfo!= null)
                {
                    instrument = info.MainReferenceStockInfo.code;
                }
            }

            lock (SmartOrders)
                return SmartOrders.Values.Where(o => o.Instrument == instrument && !o.IsFinished).Select(o => o.Clone()).ToList();
        }
    }
}
