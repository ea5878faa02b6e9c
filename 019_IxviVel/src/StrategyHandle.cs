/*
 * Static helpers that keep the strategy (combination) data in the shared GlobalValues collections
 * in step with logins, account positions and the strategy list grid. ClearStrategyData(tradeType)
 * deletes each matching strategy through DeleteStrategyData, drops its repeat entries, then
 * rebuilds the fill list and the holdings list in that order. LoadHoldDataList works out how many
 * whole combinations the account's per-leg positions cover, and LoadFillDataList sums filled
 * strategy orders. LoadStrategyCustomList rebuilds the displayed strategy list between
 * RememberSelectedStrategy and RestoreSelectedStrategy, which share the SelectedStrategyStockInfo
 * field. DeleteStrategyOptional removes an entry from the saved strategy list and rewrites it.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.Concurrent;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Bean = BaseLib.Bean;

namespace IxviVel
{
    public class StrategyHandle
    {
        /// <summary>
        /// Row item captured by RememberSelectedStrategy and looked up again by
        /// RestoreSelectedStrategy; null when no row was selected, which makes the restore fall
        /// back to the first row.
        /// </summary>
        private static StockInfo SelectedStrategyStockInfo;

        /// <summary>
        /// 清空策略全局变量和UI数据（退出登录时）
        /// </summary>
        public static void ClearStrategyData()
        {
            // Each collection is locked only while it is cleared, so the clear is not atomic
            // across collections; an exception stops the remaining clears and is only logged.
            try
            {
                lock (GlobalValues.StockDataDicStrategy)
                {
                    GlobalValues.StockDataDicStrategy.Clear();
                }
                lock (GlobalValues.strategySelfDefineList)
                {
                    GlobalValues.strategySelfDefineList.Clear();
                }
                lock (GlobalValues.ContractListStrategy)
                {
                    GlobalValues.ContractListStrategy.Clear();
                }
                lock (GlobalValues.ContractDataDicStrategy)
                {
                    GlobalValues.ContractDataDicStrategy.Clear();
                }
                lock (GlobalValues.StrategyMarketDataListAll)
                {
                    GlobalValues.StrategyMarketDataListAll.Clear();
                }
                lock (GlobalValues.StrategyMarketDataList)
                {
                    GlobalValues.StrategyMarketDataList.Clear();
                }
                lock (GlobalValues.WeiTuoDataListStrategy)
                {
                    GlobalValues.WeiTuoDataListStrategy.Clear();
                }
                lock (GlobalValues.WeiTuoDataListStrategyAll)
                {
                    GlobalValues.WeiTuoDataListStrategyAll.Clear();
                }
                lock (GlobalValues.WeiTuoDataListStrategyShow)
                {
                    GlobalValues.WeiTuoDataListStrategyShow.Clear();
                }
                lock (GlobalValues.StrategyHoldDataList)
                {
                    GlobalValues.StrategyHoldDataList.Clear();
                }
                lock (GlobalValues.StrategyFillDataList)
                {
                    GlobalValues.StrategyFillDataList.Clear();
                }
                lock (StrategyGlobalValues.StrategyRepeatList)
                {
                    StrategyGlobalValues.StrategyRepeatList.Clear();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清空策略品种行情列表
        /// </summary>
        public static void ClearStrategyMarketData()
        {
            // Unlike ClearStrategyData(), this takes no locks and leaves the order, holding, fill
            // and repeat lists untouched.
            try
            {
                // 清空策略（清理策略品种时需要清空策略）
                GlobalValues.strategySelfDefineList.Clear();
                GlobalValues.StrategyMarketDataListAll.Clear();
                GlobalValues.StrategyMarketDataList.Clear();
                GlobalValues.ContractListStrategy.Clear();
                GlobalValues.StockDataDicStrategy.Clear();
                GlobalValues.ContractDataDicStrategy.Clear();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 清空指定账户的策略数据
        /// </summary>
        /// <param name="tradeType"></param>
        public static void ClearStrategyData(TradeType tradeType)
        {
            try
            {
                // With TradeType.Null every strategy is deleted. Otherwise only those whose userId
                // contains that account's latest login user are deleted; Contains is a substring
                // match, so a user "12" also matches "123". ToList takes a snapshot because
                // DeleteStrategyData removes items from strategySelfDefineList inside the loop.
                var strategySelfDefineList = GlobalValues.strategySelfDefineList.ToList();
                if (tradeType != TradeType.Null )
                {
                    string userId = AccountManager.GetLoginInfo(tradeType).LatestLoginUser;
                    strategySelfDefineList = GlobalValues.strategySelfDefineList.Where(x => x.userId.Contains(userId))
                                                                                .ToList();
                }
                foreach (var info in strategySelfDefineList)
                {
                    DeleteStrategyData(info);
                }

                // Uses the same rule: everything is cleared for TradeType.Null, otherwise only
                // entries matching the user.
                DeleteStrategyRepeatData(tradeType);

                // Both views are derived lists, so they are rebuilt from what remains after the
                // deletions; DeleteStrategyData alone does not refresh them.
                LoadFillDataList();
                LoadHoldDataList();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 加载策略持仓记录
        /// </summary>
        public static void LoadHoldDataList()
        {
            // Rebuilds the holdings list from scratch on every call. Strategies are handled in
            // StrategyMarketDataList order and buy before sale, so earlier strategies and the buy
            // direction take account positions first.
            try
            {
                if (GlobalValues.StrategyHoldDataList == null)
                {
                    GlobalValues.StrategyHoldDataList = new BindingList<ChiCangInfo>();
                }
                GlobalValues.StrategyHoldDataList.Clear();

                string[] buySaleArray = { GlobalConstants.TRADE_BUYSALE_BUY, GlobalConstants.TRADE_BUYSALE_SALE };
                // Holdings already assigned to earlier strategies, keyed by code, type and direction. Each new strategy
                // only gets what is left, so one underlying position is never counted twice across
                // strategies.
                Dictionary<string, int> dealNumDic = new Dictionary<string, int>();

                #region 计算实际成交量
                foreach (StockInfo stockInfo in GlobalValues.StrategyMarketDataList)
                {
                    // Rows without a strategy definition produce no holding.
                    if (stockInfo.strategyInfo == null ) { continue; }

                    foreach (string buySale in buySaleArray)
                    {
                        // Per direction: holdDic has each leg's still-unclaimed quantity and
                        // holdDic2 its average price, used later in the price formula.
                        Dictionary<StrategyDetailDef, int> holdDic = new Dictionary<StrategyDetailDef, int>();
                        Dictionary<StrategyDetailDef, decimal> holdDic2 = new Dictionary<StrategyDetailDef, decimal>();
                        bool meetFlag = true;
                        foreach (var item in stockInfo.strategyInfo.selfList)
                        {
                            // Type "1" legs are matched in ChiCangDataList on the exact direction
                            // string. Type "2" legs are matched in ChiCangDataCNList through
                            // IsSameBuySaleDirection. Type "3" legs are skipped without failing
                            // the combination. Any other type fails it. A missing or fully claimed
                            // position also fails it.
                            if (item.codeType == "1")
                            {
                                // The direction needed for this leg comes from the combination
                                // direction and the leg's own settings.
                                string holdBuySale = GlobalFunctions.GetStrategyDetailBuySale(buySale, item);
                                ChiCangInfo holdInfo = GlobalValues.ChiCangDataList.Where(x => x.code == item.code
                                                                                            && x.buySale == holdBuySale)
                                                                                    .FirstOrDefault();
                                if (holdInfo == null)
                                {
                                    meetFlag = false;
                                    break;
                                }
                                // The resolved direction is stored on the leg, because the usage
                                // bookkeeping after the count builds its key from SaleBuy.
                                item.SaleBuy = holdBuySale;
                                // The larger of the buy and sale totals is used as the position
                                // size, whichever of the two fields holds the number.
                                int holdNum = Math.Max(GlobalFunctions.PaseInt(holdInfo.totalHoldBuyNumber), GlobalFunctions.PaseInt(holdInfo.totalHoldSaleNumber));
                                // One total covers all earlier legs with the same code, type and
                                // direction, because different strategies hold separate leg
                                // objects for the same contract.
                                int dealNum;
                                dealNumDic.TryGetValue(item.code + "|" + item.codeType + "|" + holdBuySale, out dealNum);
                                int tempNum = holdNum - dealNum;
                                if (tempNum <= 0)
                                {
                                    meetFlag = false;
                                    break;
                                }
                                holdDic.Add(item, tempNum);
                                holdDic2.Add(item, Math.Max(GlobalFunctions.PaseDecimal(holdInfo.totalHoldBuyAdvPrice),GlobalFunctions.PaseDecimal(holdInfo.totalHoldSaleAdvPrice)));
                            }
                            else if (item.codeType == "2")
                            {
                                string holdBuySale = GlobalFunctions.GetStrategyDetailBuySale(buySale, item);
                                Bean.HoldInfoInner holdInfo = GlobalValues.ChiCangDataCNList.Where(x => x.code == item.code
                                                                                                        && GlobalFunctions.IsSameBuySaleDirection(x.buySale, holdBuySale)).FirstOrDefault();
                                if (holdInfo == null)
                                {
                                    meetFlag = false;
                                    break;
                                }
                                item.SaleBuy = holdBuySale;

                                // Same bookkeeping as the type "1" branch, but the position fields
                                // here are already integers.
                                int holdNum = Math.Max(holdInfo.totalHoldBuyNumber, holdInfo.totalHoldSaleNumber);
                                int dealNum;
                                dealNumDic.TryGetValue(item.code + "|" + item.codeType + "|" + holdBuySale, out dealNum);
                                int tempNum = holdNum - dealNum;
                                if (tempNum <= 0)
                                {
                                    meetFlag = false;
                                    break;
                                }
                                holdDic.Add(item, tempNum);
                                holdDic2.Add(item, Math.Max(GlobalFunctions.PaseDecimal(holdInfo.totalHoldBuyAdvPrice),GlobalFunctions.PaseDecimal(holdInfo.totalHoldSaleAdvPrice)));
                            }
                            else if (item.codeType == "3")
                            {
                            }
                            else
                            {
                                // No break here, so the loop goes on, but the combination is
                                // discarded.
                                meetFlag = false;
                            }
                        }

                        // Holdings are counted only when every leg matched and at least one leg of
                        // type "1" or "2" exists.
                        if (meetFlag && holdDic.Count != 0)
                        {
                            // Counts whole combinations. Each pass subtracts every leg's quantity,
                            // until some leg has less left than one combination needs. For
                            // example, leg A with quantity 1 and 5 available and leg B with
                            // quantity 2 and 7 available go A4/B5, A3/B3, A2/B1, and the loop then
                            // stops with minNum 3.
                            int minNum = 0;
                            while (holdDic.Count(x => x.Key.quantity > x.Value) == 0)
                            {
                                minNum++;
                                for (int i = 0; i < holdDic.Keys.Count; i++)
                                {
                                    StrategyDetailDef def = holdDic.Keys.ToList()[i];
                                    holdDic[def] -= (int)def.quantity;
                                }
                            }
                            // minNum 0 means not even one full combination fits; nothing is
                            // recorded, so the unused positions stay free for later strategies.
                            if (minNum == 0) { continue; }

                            #region 计算持仓价
                            string priceFormula = stockInfo.strategyInfo.priceFormula;

                            // p1, p2… in the formula refer to legs by indexNo order, not by list
                            // order. The replacement for p1 also hits "p10" and above, so this
                            // holds only for fewer than ten legs. A type "3" leg has no price in
                            // holdDic2, so its placeholder is left as it is.
                            List<StrategyDetailDef> selfList = stockInfo.strategyInfo.selfList.OrderBy(x => x.indexNo).ToList();
                            for (int i = 0; i < selfList.Count; i++)
                            {
                                if (holdDic2.ContainsKey(selfList[i]))
                                {
                                    priceFormula = priceFormula.Replace("p" + (i + 1), holdDic2[selfList[i]].ToString());
                                }
                            }
                            // The substituted formula is evaluated with ZDMathExpr and formatted
                            // to the strategy's decimal places (dotLength), giving the
                            // combination's average holding price.
                            string holdAdvPrice = new ZDMathExpr().DoExpression(priceFormula).ToString();
                            holdAdvPrice = GlobalFunctions.getFormatMoney(holdAdvPrice, stockInfo.dotLength);
                            #endregion

                            // One holding row per strategy and direction; only the field pair for
                            // that direction is filled, with the combination count as the
                            // quantity.
                            ChiCangInfo picInfo = new ChiCangInfo();
                            GlobalValues.StrategyHoldDataList.Add(picInfo);
                            picInfo.code = stockInfo.code;
                            picInfo.name = stockInfo.name;
                            picInfo.jiaoyisuo_code = stockInfo.jiaoyisuo;
                            if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                picInfo.totalHoldBuyNumber = minNum.ToString();
                                picInfo.totalHoldBuyAdvPrice = holdAdvPrice;
                            }
                            else
                            {
                                picInfo.totalHoldSaleNumber = minNum.ToString();
                                picInfo.totalHoldSaleAdvPrice = holdAdvPrice;
                            }

                            foreach (var item in stockInfo.strategyInfo.selfList)
                            {
                                // Record how much of each leg this combination uses, so later
                                // strategies and the other direction see less. Amounts for the
                                // same code, type and direction are added together.
                                string dealKey = item.code + "|" + item.codeType + "|" + item.SaleBuy;
                                int usedNum;
                                dealNumDic.TryGetValue(dealKey, out usedNum);
                                dealNumDic[dealKey] = usedNum + (int)item.quantity * minNum;
                            }
                        }
                    }

                }
                #endregion
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 加载策略成交记录
        /// </summary>
        public static void LoadFillDataList()
        {
            // Rebuilds the fill list from WeiTuoDataListStrategy only, one row per code and
            // direction.
            try
            {
                if (GlobalValues.StrategyFillDataList == null)
                {
                    GlobalValues.StrategyFillDataList = new BindingList<ChengJiaoInfo>();
                }

                GlobalValues.StrategyFillDataList.Clear();

                // Only orders with a filled quantity above zero take part, so each group's
                // quantity sum is positive and the division is defined. The price is weighted by
                // quantity: fills of 2 at 10 and 3 at 12 give 5 at (20 + 36) / 5 = 11.2, formatted
                // to the strategy's dotLength. Name and exchange take the group's largest string.
                var chengJiaoList = GlobalValues.WeiTuoDataListStrategy.Where(x => GlobalFunctions.PaseInt(x.okNumber) > 0)
                                                                        .GroupBy(x => new { x.code, x.buySale })
                                                                        .Select(g => new ChengJiaoInfo
                                                                        {
                                                                            code = g.Key.code,
                                                                            name = g.Max(x => x.name),
                                                                            buySale = g.Key.buySale,
                                                                            okNumber = g.Sum(x => GlobalFunctions.PaseInt(x.okNumber)).ToString(),
                                                                            okAdvPrice = GlobalFunctions.getFormatMoney((g.Sum(x => (decimal)GlobalFunctions.PaseInt(x.okNumber) * GlobalFunctions.PaseDecimal(x.okAdvPrice))
                                                                                                                            / g.Sum(x => (decimal)GlobalFunctions.PaseInt(x.okNumber))).ToString(),
                                                                                                                            GlobalFunctions.GetStockInfoStrategy(g.Key.code).dotLength),
                                                                            tradeAddress = g.Max(x => x.jiaoyisuo_code)
                                                                        });

                // The query is deferred, so Count() and the foreach below each run it, and only
                // the objects from the second run are added. An exception inside it leaves the
                // list empty after the Clear above.
                if (chengJiaoList.Count() > 0)
                {
                    foreach (var chengJiao in chengJiaoList)
                    {
                        GlobalValues.StrategyFillDataList.Add(chengJiao);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        #region 保留、恢复策略列表选中状态
        // 记住UI选中的策略
        public static void RememberSelectedStrategy()
        {
            try
            {
                // A missing grid, or one with nothing selected, clears the remembered item.
                if (GlobalValues.StrategyListView == null || GlobalValues.StrategyListView.SelectedRows == null
                        || GlobalValues.StrategyListView.SelectedRows.Count == 0)
                {
                    SelectedStrategyStockInfo = null;
                    return;
                }

                // Only the first selected row is kept; the as-cast yields null if that row is not
                // bound to a StockInfo.
                SelectedStrategyStockInfo = GlobalValues.StrategyListView.SelectedRows[0].DataBoundItem as StockInfo;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 恢复UI选中的策略
        /// </summary>
        public static void RestoreSelectedStrategy()
        {
            try
            {
                // IndexOf returns -1 for a null item or one not in the rebuilt list, and the next
                // line turns that into the first row. This relies on grid rows being in the same
                // order as StrategyMarketDataList.
                int index = GlobalValues.StrategyMarketDataList.IndexOf(SelectedStrategyStockInfo);
                index = index < 0 ? 0 : index;
                // An empty grid selects nothing. A null StrategyListView throws here, and the
                // exception is only logged.
                if (GlobalValues.StrategyListView.Rows.Count > index)
                {
                    GlobalValues.StrategyListView.Rows[index].Selected = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        /// <summary>
        /// 策略委托-加减仓列显示/隐藏
        /// </summary>
        public static void GridView_OrderColumn()
        {
            try
            {
                // Nothing to do before the order grid exists.
                if (GlobalValues.StrategyOrderView == null)
                {
                    return;
                }
                if (GlobalValues.StrategyOrderView.Columns.Contains("addReduce"))
                {
                    var column = GlobalValues.StrategyOrderView.Columns["addReduce"];
                    // The add/reduce column is visible only while at least one listed strategy
                    // contains a contract that hasInnerContract accepts.
                    var strategyStockInfo = GlobalValues.StrategyMarketDataList.FirstOrDefault(x => x.strategyInfo != null && GlobalFunctions.hasInnerContract(x.strategyInfo));
                    column.Visible = strategyStockInfo != null;
                }
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 加载策略自选文件，更新自选文件或通讯文件未导入数据
        /// </summary>
        public static void LoadStrategyCustomList()
        {
            try
            {
                // The selection is captured before StrategyMarketDataList is cleared, so it can be
                // matched against the rebuilt list afterwards.
                RememberSelectedStrategy();
                #region 策略-自选文件
                List<StockInfo> selfList = new List<StockInfo>();
                // The file's existence only chooses the branch. In both branches the entries come
                // from StrategySelfDefineMarketDataListAll in memory, filtered to logged-in users.
                // Entries that GetStockInfo cannot resolve are dropped.
                if ( File.Exists(GlobalValues.StrategySelfDefine_FileName) )
                {
                    var strList = GlobalValues.StrategySelfDefineMarketDataListAll.Where(x => GlobalFunctions.StockInfoIsLogin(x.UserId)).ToList();
                    foreach (var info in strList )
                    {
                        StockInfo stockInfo = GlobalFunctions.GetStockInfo(info);
                        if (stockInfo != null)
                        {
                            selfList.Add(stockInfo);
                        }
                    }
                }
                else
                {
                    // Without the file, every in-memory strategy of a logged-in user is converted
                    // to its saved form, appended and written out. Later loads then take the first
                    // branch.
                    selfList = GlobalValues.StrategyMarketDataListAll.Where(x => GlobalFunctions.StockInfoIsLogin(x.strategyInfo.userId))
                                                                        .ToList();
                    foreach (var info in selfList)
                    {
                        StrategyOptional stokInfo = GlobalFunctions.GetStrategySelfDefineStringList(info);
                        GlobalValues.StrategySelfDefineMarketDataListAll.Add(stokInfo);
                    }
                    GlobalFunctions.SaveStrategySelfDefine();
                }
                #endregion
                #region 账户数据展示
                if (GlobalValues.StrategyMarketDataList == null)
                {
                    GlobalValues.StrategyMarketDataList = new BindingList<StockInfo>();
                }

                // The display list is emptied and refilled in place instead of being replaced, so
                // any binding that holds it keeps the same instance.
                GlobalValues.StrategyMarketDataList.Clear();
                if (selfList.Count > 0)
                {
                    foreach (var item in selfList)
                    {

                        GlobalValues.StrategyMarketDataList.Add(item);
                    }
                }
                #endregion

                // Set once the display list has been rebuilt, including when it ends up empty.
                GlobalValues.startReceiveMarketDataFlag = true;
                // 重设选中的策略
                RestoreSelectedStrategy();
                // 更新加减仓列显隐性
                GridView_OrderColumn();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 策略信息操作

        /// <summary>
        /// 删除策略
        /// </summary>
        /// <param name="strategy"></param>
        public static void DeleteStrategyData(StrategyCombination strategy)
        {
            try
            {
                // Each step catches and logs its own exceptions, so a failure while removing
                // market data still lets the order removal run.
                DeleteStrategyListData(strategy);
                DeleteStrategyOrderData(strategy);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 删除策略行情
        /// </summary>
        /// <param name="info"></param>
        private static void DeleteStrategyListData(StrategyCombination info)
        {
            try
            {
                // The strategy is matched by fCode in the contract list, the contract dictionary
                // and the StockInfo dictionary.
                if (info == null) { return; }
                GlobalValues.strategySelfDefineList.Remove(info);

                UseContract contract = GlobalValues.ContractListStrategy.FirstOrDefault(p => p.code == info.fCode);
                if (contract != null)
                {
                    lock (GlobalValues.ContractListStrategy)
                    {
                        GlobalValues.ContractListStrategy.Remove(contract);
                    }
                }
                if (GlobalValues.ContractDataDicStrategy.ContainsKey(info.fCode))
                {
                    UseContract tem = null;
                    GlobalValues.ContractDataDicStrategy.TryRemove(info.fCode, out tem);
                }

                // The market-list rows are removed only through the StockInfo found in
                // StockDataDicStrategy. A row that is not in that dictionary stays in both market
                // lists.
                if (GlobalValues.StockDataDicStrategy.ContainsKey(info.fCode))
                {
                    StockInfo stockInfo = null;
                    GlobalValues.StockDataDicStrategy.TryRemove(info.fCode, out stockInfo);
                    if (stockInfo != null)
                    {
                        lock (GlobalValues.StrategyMarketDataListAll)
                        {
                            GlobalValues.StrategyMarketDataListAll.Remove(stockInfo);
                        }
                        lock (GlobalValues.StrategyMarketDataList)
                        {
                            GlobalValues.StrategyMarketDataList.Remove(stockInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 删除委托成交持仓中的信息
        /// </summary>
        /// <param name="info"></param>
        private static void DeleteStrategyOrderData(StrategyCombination info)
        {
            try
            {
                // Orders are selected by code from WeiTuoDataListStrategyAll and the same objects
                // are removed from all three order lists. An order present only in the filtered or
                // shown list is not found. ToList takes a snapshot because the loop removes from
                // the source list.
                if (info == null){ return; }
                // 删除委托成交
                var weituoList = GlobalValues.WeiTuoDataListStrategyAll.Where(x => x.code == info.fCode).ToList();
                foreach (var weituoInfo in weituoList)
                {
                    if (GlobalValues.WeiTuoDataListStrategyAll.Contains(weituoInfo))
                    {
                        lock (GlobalValues.WeiTuoDataListStrategyAll)
                        {
                            GlobalValues.WeiTuoDataListStrategyAll.Remove(weituoInfo);
                        }
                    }
                    if (GlobalValues.WeiTuoDataListStrategy.Contains(weituoInfo))
                    {
                        lock (GlobalValues.WeiTuoDataListStrategy)
                        {
                            GlobalValues.WeiTuoDataListStrategy.Remove(weituoInfo);
                        }
                    }
                    if (GlobalValues.WeiTuoDataListStrategyShow.Contains(weituoInfo))
                    {
                        lock (GlobalValues.WeiTuoDataListStrategyShow)
                        {
                            GlobalValues.WeiTuoDataListStrategyShow.Remove(weituoInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 删除策略防重发
        /// </summary>
        /// <param name="tradeType"></param>
        private static void DeleteStrategyRepeatData( TradeType tradeType)
        {
            try
            {
                // TradeType.Null clears all repeat entries. Otherwise userId is matched as a
                // substring, as in ClearStrategyData, and matches are removed from a snapshot.
                if (tradeType == TradeType.Null )
                {
                    StrategyGlobalValues.StrategyRepeatList.Clear();
                    return;
                }
                string userId = AccountManager.GetLoginInfo(tradeType).LatestLoginUser;
                var repeatList = StrategyGlobalValues.StrategyRepeatList.Where(x=>x.userId.Contains(userId)).ToList();
                foreach (StrategyCombination strategy in repeatList)
                {
                    StrategyGlobalValues.StrategyRepeatList.Remove(strategy);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        
        /// <summary>
        /// 转换策略状态描述
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string GetOrderStatusDescribe(string status)
        {
            try
            {
                // Codes "1" to "7" are mapped to the status constants. Any other value, null
                // included, is returned unchanged, and on an exception the original value is
                // returned too.
                string newStatus = status;
                switch (status)
                {
                    case "1":
                        newStatus = GlobalConstants.TRADE_STATUS_WEICHUFA;
                        break;
                    case "2":
                        newStatus = GlobalConstants.TRADE_STATUS_YICHUFA;
                        break;
                    case "3":
                        newStatus = GlobalConstants.TRADE_STATUS_BUFEN;
                        break;
                    case "4":
                        newStatus = GlobalConstants.TRADE_STATUS_WANQUAN;
                        break;
                    case "5":
                        newStatus = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                        break;
                    case "6":
                        newStatus = GlobalConstants.TRADE_STATUS_YIZHONGZHI;
                        break;
                    case "7":
                        newStatus = GlobalConstants.TRADE_STATUS_QUETUIZHONGZHI;
                        break;
                }
                return newStatus;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return status;
            }
        }
        
        /// <summary>
        /// 这个函数删除策略自定义文件
        /// </summary>
        /// <param name="strategy"></param>
        public static void DeleteStrategyOptional(StrategyCombination strategy)
        {
            try
            {
                // Resolves the strategy's StockInfo by fCode and delegates. A null strategy throws
                // inside the try and is only logged.
                DeleteStrategyOptional(GlobalFunctions.GetStockInfoStrategy(strategy.fCode));
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 这个函数删除策略自定义文件
        /// </summary>
        /// <param name="stockInfo"></param>
        public static void DeleteStrategyOptional(StockInfo stockInfo)
        {
            try
            {
                // -1 means the item is not in the saved list; then nothing is removed and the file
                // is not rewritten.
                int index = GlobalFunctions.GetStrategySelfDefineIndex(stockInfo);

                if (index == -1)
                {
                    return;
                }

                GlobalValues.StrategySelfDefineMarketDataListAll.RemoveAt(index);

                // Writes the saved list out after the removal, so the stored copy matches memory.
                GlobalFunctions.SaveStrategySelfDefine();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
