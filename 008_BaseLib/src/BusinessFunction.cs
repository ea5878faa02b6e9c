/*
 * Shared business helpers for the quote, position and account screens, most of them reading or
 * changing lists held in GlobalValues. Holdings are mapped to quotes to fill or prune the holdings
 * tab, and viewed contracts are pushed onto the browsing-history tab. Fund rows are summed into a
 * base account by reflecting over a fixed list of string money fields, which AddToBaseInfo and
 * UpdateBaseInfo both walk. Trading sessions are turned into today-based DateTime pairs so they
 * can be intersected and tested, including sessions that run past midnight. The rest classify
 * markets, keep a lazily loaded file of read message ids, group plate data into a two-level
 * dictionary, and pick the cancel message type for an order's market.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseLib.Bean;
using BaseLib.DraraVio;
using CommonClassLib;

namespace BaseLib
{
    /// <summary>
    /// 业务公共函数
    /// </summary>
    public static partial class BusinessFunction
    {
        /// <summary>
        /// The colour a quote field is shown in: the stock's Color_ field of that column (for
        /// example currPrice gives Color_currPrice), or Color.Empty when the column has none.
        /// </summary>
        public static System.Drawing.Color GetColorByColName(string colName, StockInfo stock)
        {
            if (stock == null || string.IsNullOrEmpty(colName))
                return System.Drawing.Color.Empty;
            // The match ignores case, so "currprice" also finds Color_currPrice; a missing field
            // gives Color.Empty.
            var field = typeof(StockInfo).GetField("Color_" + colName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
            return field != null ? (System.Drawing.Color)field.GetValue(stock) : System.Drawing.Color.Empty;
        }

        /// <summary>
        /// 持仓合约加入列表（持仓页签）：each held contract's quote once, foreign futures
        /// </summary>
        public static void AddFutureLstToDataSource(IEnumerable<ChiCangInfo> holds, BindingCollection<StockInfo> stocks)
        {
            // Holdings with no known quote map to null, and AddHoldsToDataSource drops them.
            AddHoldsToDataSource(holds.Select(h => GlobalFunctions.getStockInfoFutures(h.code)), stocks);
        }

        /// <summary>domestic (and INE) futures</summary>
        public static void AddFutureInnerLstToDataSource(IEnumerable<HoldInfoInner> holds, BindingCollection<StockInfo> stocks)
        {
            AddHoldsToDataSource(holds.Select(h => GlobalFunctions.getStockInfoFuturesInner(h.code)), stocks);
        }

        /// <summary>stocks</summary>
        public static void AddStockLstToDataSource(IEnumerable<HoldInfoDispStockHK> holds, BindingCollection<StockInfo> stocks)
        {
            AddHoldsToDataSource(holds.Select(h => GlobalFunctions.getStockInfoStockHK(h.FCommodityNo)), stocks);
        }

        private static void AddHoldsToDataSource(IEnumerable<StockInfo> held, BindingCollection<StockInfo> stocks)
        {
            // Contains keeps each quote once, so a contract held in several rows is added a single
            // time.
            foreach (StockInfo stock in held.ToList())
            {
                if (stock != null && !stocks.Contains(stock))
                    stocks.Add(stock);
            }
        }

        /// <summary>
        /// 持仓页签删除已平仓的合约：the contracts of this market type that are no longer among the
        /// holdings (by code, and exchange where both give one) leave the HoldStock list
        /// </summary>
        public static void DelHoldInfoStock(string marketType, List<StockInfo> holds)
        {
            // When the holdings tab has not been created, there is nothing to prune.
            DataGridInfo tab = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == GlobalConstants.HOLD_STOCK);
            if (tab == null || tab.StockDataCollection == null)
                return;
            // The loop walks a copy, so removing from the collection does not disturb it.
            foreach (StockInfo stock in tab.StockDataCollection.ToList())
            {
                // Exchanges are compared only when both sides give one; a holding with an empty
                // exchange keeps every quote of that code in the market.
                if (stock.MarketType == marketType && !holds.Any(h => h.code == stock.code
                    && (string.IsNullOrEmpty(h.jiaoyisuo) || string.IsNullOrEmpty(stock.jiaoyisuo) || h.jiaoyisuo == stock.jiaoyisuo)))
                {
                    tab.StockDataCollection.Remove(stock);
                }
            }
        }

        /// <summary>
        /// Colours the quotes of a list again from their last push, after the colour scheme changed.
        /// </summary>
        public static void RefreshStockInfoStyle(BindingCollection<StockInfo> stocks)
        {
            if (stocks == null)
                return;
            foreach (StockInfo stock in stocks.ToList())
            {
                if (stock != null && stock.MarketData != null)
                {
                    // Setting the flag makes freshMarket repaint from the push already stored, so
                    // no new data is needed.
                    stock.hasNewMarketNeedUpdate = true;
                    stock.freshMarket();
                }
            }
        }

        /// <summary>
        /// 图表切换合约时记入看过的合约: 自选的浏览历史 (hangqingSelfInfoList 的 BrowsingHistory), 最近的在前, 各一次
        /// </summary>
        public static void AddStockToHistory(StockInfo stock)
        {
            // The history tab is created on first use, so the First call below always finds it.
            if (!GlobalValues.hangqingSelfInfoList.Any(p => p.exchangeNo == GlobalConstants.BROWSING_HISTORY))
            {
                GlobalFunctions.initMarketDataDisplaySelfDefine(GlobalConstants.BROWSING_HISTORY);
            }
            BindingCollection<StockInfo> history = GlobalValues.hangqingSelfInfoList.First(p => p.exchangeNo == GlobalConstants.BROWSING_HISTORY).StockDataCollection;
            // Removing before inserting at the front keeps one entry per stock; a stock not yet in
            // the list is simply inserted.
            history.Remove(stock);
            history.Insert(0, stock);
        }

        /// <summary>
        /// The queued (已排队) order of the same account and contract in the other direction, or
        /// null when there is none.
        /// </summary>
        public static WeiTuoInfo GetDiffDirectPaiduiOrder(WeiTuoInfo weituo, StockInfo stock)
        {
            // The contract is matched on the stock's code, not the order's, and the first match in
            // dictionary order is returned.
            return GlobalValues.weituoDataDicLocal.Values.FirstOrDefault(p => p.code == stock.code && p.userId == weituo.userId
                && p.buySale != weituo.buySale && p.status == GlobalConstants.TRADE_STATUS_YIPAIDUI);
        }

        /// <summary>
        /// 股票类
        /// </summary>
        public static bool IsStock(ZDEnumCls.StockType type)
        {
            // The check goes by the enum name's prefix, so any new STOCK* member counts; the CN
            // future types are then excluded from the foreign check below.
            return type.ToString().StartsWith("STOCK");
        }

        /// <summary>
        /// 外盘期货类（含上海能源、期权）
        /// </summary>
        public static bool IsFutures(ZDEnumCls.StockType type)
        {
            return type.ToString().StartsWith("FUTURE") && !IsFuturesCN(type);
        }

        /// <summary>
        /// 内盘期货类
        /// </summary>
        public static bool IsFuturesCN(ZDEnumCls.StockType type)
        {
            return type == ZDEnumCls.StockType.FUTURE_CN || type == ZDEnumCls.StockType.FUTURE_CN_DETAIL;
        }

        /// <summary>
        /// 股票类、外盘期货、内盘期货 by a position's market name (StockInfo.MarketType)
        /// </summary>
        public static bool IsStock(string market)
        {
            // The string overloads classify by MarketType constant; only the foreign-futures
            // constant counts as foreign futures.
            return market == GlobalConstants.MarketType_StockHK || market == GlobalConstants.MarketType_StockAM || market == GlobalConstants.MarketType_KRX
                || market == GlobalConstants.MarketType_SGQ || market == GlobalConstants.MarketType_StockCN;
        }

        public static bool IsFutures(string market)
        {
            return market == GlobalConstants.MarketType_FuturesOut;
        }

        public static bool IsFuturesCN(string market)
        {
            return market == GlobalConstants.MarketType_FuturesInner;
        }

        /// <summary>
        /// 上海能源（INE）币种
        /// </summary>
        public static bool IsINECurrency(string currencyNo)
        {
            return GlobalFunctions.nvl(currencyNo).StartsWith("INE");
        }

        /// <summary>
        /// 基础资金汇总的金额字段
        /// </summary>
        private static readonly string[] BaseInfoFields = { "freezenMoney", "inMoney", "oldAccount", "oldCanUse", "oldTotal", "operationMoney", "outMoney",
            "prePingYing", "preTotalProfit", "promiseMoney", "todayAccount", "todayCanUse", "todayTotal", "todayTotalProfit", "preFuYing", "keepDeposit",
            "unaccountProfit", "unexpiredProfit", "optionProfit", "optionValue", "royalty" };

        /// <summary>
        /// 把一个币种账户的资金按其汇率折算后加到基础资金汇总上
        /// </summary>
        public static void AddToBaseInfo(ZiJinInfo baseInfo, ZiJinInfo info)
        {
            // Each listed field must be a string property of ZiJinInfo. Example: a base of 100
            // plus an account's 50 at currencyRate 7 gives 450, stored back as text.
            foreach (string name in BaseInfoFields)
            {
                var property = typeof(ZiJinInfo).GetProperty(name);
                decimal sum = GlobalFunctions.PaseDecimal((string)property.GetValue(baseInfo, null)) + GlobalFunctions.PaseDecimal((string)property.GetValue(info, null)) * info.currencyRate;
                property.SetValue(baseInfo, sum.ToString(), null);
            }
        }

        /// <summary>
        /// 把汇总结果写入[基础资金]账户（isINE：上海能源的基础账户）
        /// </summary>
        public static void UpdateBaseInfo(ZiJinInfo sumInfo, ZiJinInfo baseInfo, bool isINE)
        {
            foreach (string name in BaseInfoFields)
            {
                var property = typeof(ZiJinInfo).GetProperty(name);
                // The sums are copied into the base account, formatted to moneyDotLen decimals.
                property.SetValue(baseInfo, GlobalFunctions.getFormatMoney((string)property.GetValue(sumInfo, null), GlobalValues.moneyDotLen), null);
            }
        }

        /// <summary>
        /// 合约当日的交易时间段（开始、结束）；跨日的结束时间记为次日
        /// </summary>
        public static DateTime[][] GetTradeTime(StockInfo stock)
        {
            // A null session list gives an empty array.
            List<CommodityTradeTimeInfo> list = GlobalFunctions.getTradeTimeList(stock) ?? new List<CommodityTradeTimeInfo>();
            return list.Select(p =>
            {
                DateTime from = ToTodayTime(p.open), to = ToTodayTime(p.close);
                // A session whose close is earlier than its open ends the next day; 2100 to 0230
                // becomes today 21:00 to tomorrow 02:30.
                return new DateTime[] { from, to < from ? to.AddDays(1) : to };
            }).ToArray();
        }

        /// <summary>
        /// HHmm（小时可大于24）转为今天的时刻
        /// </summary>
        private static DateTime ToTodayTime(string hhmm)
        {
            // Colons are dropped and the text is padded to four digits; the last two digits are
            // minutes and the rest hours, so "930" is 9:30 and "2530" is tomorrow 01:30.
            string value = GlobalFunctions.nvl(hhmm).Replace(":", "").PadLeft(4, '0');
            return DateTime.Today.AddHours(GlobalFunctions.PaseInt(value.Substring(0, value.Length - 2))).AddMinutes(GlobalFunctions.PaseInt(value.Substring(value.Length - 2)));
        }

        /// <summary>
        /// 两组时间段的交集
        /// </summary>
        public static List<DateTime[]> GetTimeIntersection(DateTime[][] first, DateTime[][] second)
        {
            List<DateTime[]> result = new List<DateTime[]>();
            foreach (DateTime[] a in first)
            {
                foreach (DateTime[] b in second)
                {
                    // Each pair overlaps from the later start to the earlier end; 9:00–11:30 with
                    // 10:00–15:00 gives 10:00–11:30, and empty overlaps are dropped.
                    DateTime from = a[0] > b[0] ? a[0] : b[0];
                    DateTime to = a[1] < b[1] ? a[1] : b[1];
                    if (from < to)
                    {
                        result.Add(new DateTime[] { from, to });
                    }
                }
            }
            return result.OrderBy(p => p[0]).ToList();
        }

        /// <summary>
        /// 时间段（按一天中的时刻）是否落在某个交易时间段内
        /// </summary>
        public static bool IsInTimePeriods(DateTime[] period, List<DateTime[]> periods)
        {
            // Both ends of the period must fall inside the same session.
            return periods.Any(p => IsTimeBetween(period[0], p) && IsTimeBetween(period[1], p));
        }

        /// <summary>
        /// Session bounds become offsets from today, so tomorrow 02:30 is 26:30; a time of 01:00 is
        /// also tried as 25:00 and fits a 21:00–26:30 session.
        /// </summary>
        private static bool IsTimeBetween(DateTime time, DateTime[] period)
        {
            // A period that runs past midnight is also tried one day later.
            return new[] { time.TimeOfDay, time.TimeOfDay.Add(TimeSpan.FromDays(1)) }
                .Any(t => t >= period[0] - DateTime.Today && t <= period[1] - DateTime.Today);
        }

        /// <summary>
        /// 当前时刻（按一天中的时刻）是否在[开始, 结束]之内，不跨天
        /// </summary>
        public static bool IsInclude(DateTime time, DateTime[] period)
        {
            // Only times of day are compared, so a session crossing midnight, with an end earlier
            // than its start, never matches.
            return time.TimeOfDay >= period[0].TimeOfDay && time.TimeOfDay <= period[1].TimeOfDay;
        }

        /// <summary>
        /// 行情菜单对应的交易种类（自选等其它菜单为 null）
        /// </summary>
        public static ZDEnumCls.TradeKind? GetTradeKindByActionCode(string actionCode)
        {
            // Menu codes other than these four give null.
            if (actionCode == ActionCodeInfo.hangqing_Stock) return ZDEnumCls.TradeKind.StockOut;
            if (actionCode == ActionCodeInfo.hangqing_Futures) return ZDEnumCls.TradeKind.FutureOut;
            if (actionCode == ActionCodeInfo.hangqing_FuturesInner) return ZDEnumCls.TradeKind.FutureIn;
            if (actionCode == ActionCodeInfo.hangqing_Spot) return ZDEnumCls.TradeKind.Spot;
            return null;
        }

        /// <summary>
        /// 已读消息编号（ReadedMsgRecordFile，每行一个），首次使用时读入
        /// </summary>
        private static List<string> ReadedMsgRecordLst
        {
            get
            {
                // The file is read once; a null result becomes an empty list, and later calls
                // share the same GlobalValues list.
                if (GlobalValues.ReadedMsgRecordLst == null)
                {
                    GlobalValues.ReadedMsgRecordLst = (GlobalFunctions.getFileContent(GlobalValues.ReadedMsgRecordFile) ?? new string[0]).ToList();
                }
                return GlobalValues.ReadedMsgRecordLst;
            }
        }

        /// <summary>
        /// 列表中的消息是否都已读
        /// </summary>
        public static bool IsMsgReaded(IEnumerable<ZDMessage> msgList)
        {
            // An empty message list counts as all read.
            return msgList.All(p => ReadedMsgRecordLst.Contains(p.msgID));
        }

        /// <summary>
        /// 把消息记为已读并保存
        /// </summary>
        public static void SaveReadedMsgToLst(IEnumerable<ZDMessage> msgList)
        {
            try
            {
                // Null ids and ids already recorded are skipped. The file is rewritten only when
                // something new was added, and any failure is logged, not thrown.
                List<string> newIds = msgList.Select(p => p.msgID).Where(p => !GlobalFunctions.isNull(p) && !ReadedMsgRecordLst.Contains(p)).Distinct().ToList();
                if (newIds.Count > 0)
                {
                    ReadedMsgRecordLst.AddRange(newIds);
                    GlobalFunctions.saveFileContent_UTF8(GlobalValues.ReadedMsgRecordFile, ReadedMsgRecordLst);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public static void SaveReadedMsgToLst(ZDMessage msg)
        {
            SaveReadedMsgToLst(new[] { msg });
        }

        /// <summary>
        /// 把一条板块品种加入板块字典：第一层键为板块组号（无组时为板块号），第二层键为板块号（无时为"NOSUB"）
        /// </summary>
        public static void addPlateDataToDic(PlateCommodityInfo info, Dictionary<string, Dictionary<string, List<PlateCommodityInfo>>> dic)
        {
            // Group G1 with plate P1 goes to dic["G1"]["P1"]; no group with plate P1 goes to
            // dic["P1"]["NOSUB"]; group G1 with no plate goes to dic["G1"]["NOSUB"].
            bool noGroup = GlobalFunctions.isNull(info.FPlateGroupId);
            string groupKey = noGroup ? info.FPlateId : info.FPlateGroupId;
            string subKey = noGroup || GlobalFunctions.isNull(info.FPlateId) ? "NOSUB" : info.FPlateId;
            if (!dic.ContainsKey(groupKey))
            {
                dic.Add(groupKey, new Dictionary<string, List<PlateCommodityInfo>>());
            }
            if (!dic[groupKey].ContainsKey(subKey))
            {
                dic[groupKey].Add(subKey, new List<PlateCommodityInfo>());
            }
            // The same item object is never added twice to one list.
            if (!dic[groupKey][subKey].Contains(info))
            {
                dic[groupKey][subKey].Add(info);
            }
        }

        /// <summary>
        /// 第一层板块的显示名称
        /// </summary>
        public static string getPlateNameGroupByKey(string key, Dictionary<string, Dictionary<string, List<PlateCommodityInfo>>> dic)
        {
            Dictionary<string, List<PlateCommodityInfo>> subDic;
            // The first item across all sub-lists supplies the name; an unknown key, or one with
            // no items, returns the key itself.
            PlateCommodityInfo info = dic != null && dic.TryGetValue(key, out subDic) ? subDic.Values.SelectMany(p => p).FirstOrDefault() : null;
            if (info == null)
            {
                return key;
            }
            // The display name is preferred, with the plain name as the fallback when it is null.
            return GlobalFunctions.isNull(info.FPlateGroupId) ? info.FPlateNameDisplay ?? info.FPlateName : info.FPlateGroupNameDisplay ?? info.FPlateGroupName;
        }

        /// <summary>
        /// 第二层板块的显示名称
        /// </summary>
        public static string getPlateNameSubByKey(string main, string key, Dictionary<string, Dictionary<string, List<PlateCommodityInfo>>> dic)
        {
            Dictionary<string, List<PlateCommodityInfo>> subDic;
            List<PlateCommodityInfo> list;
            PlateCommodityInfo info = dic != null && dic.TryGetValue(main, out subDic) && subDic.TryGetValue(key, out list) ? list.FirstOrDefault() : null;
            // A missing group, sub-key or item falls back to the key; otherwise the display name
            // is preferred over the plain name.
            return info == null ? key : info.FPlateNameDisplay ?? info.FPlateName;
        }

        /// <summary>
        /// The message that asks the main window to cancel one order, by the market of the order's
        /// stock (the OrderList_Send_CancelInfo* codes); -1 when the stock has no market.
        /// </summary>
        public static int GetCancelSingleWeituoInfoTypeByStock(StockInfo stock)
        {
            // Several trade types share one message, such as the three China stock types.
            switch (stock.TradeType)
            {
                case TradeType.Futures: return InfoType.OrderList_Send_CancelInfoFutures;
                case TradeType.FuturesInner:
                case TradeType.FuturesCNOut: return InfoType.OrderList_Send_CancelInfoFuturesCN;
                case TradeType.Spot: return InfoType.OrderList_Send_CancelInfoSpot;
                case TradeType.Strategy: return InfoType.OrderList_Send_CancelInfoStrategy;
                case TradeType.StockHK: return InfoType.OrderList_Send_CancelInfoStockHK;
                case TradeType.StockAM: return InfoType.OrderList_Send_CancelInfoStockAM;
                case TradeType.StockCN:
                case TradeType.StockChinaSH:
                case TradeType.StockChinaSZ: return InfoType.OrderList_Send_CancelInfoStockCN;
                case TradeType.StockKR: return InfoType.OrderList_Send_CancelInfoKRX;
                case TradeType.StockSGQ: return InfoType.OrderList_Send_CancelInfoSGXQ;
                case TradeType.StockASX: return InfoType.OrderList_Send_CancelInfoASX;
            }
            // Trade types in the general stock group that are not listed above get the generic
            // stock message, and all others get -1.
            return TradeType.Stock.Contains(stock.TradeType) ? InfoType.OrderList_Send_CancelInfoStock : -1;
        }
    }
}
