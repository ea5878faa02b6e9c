/*
 * Turns server fill messages into fill-detail rows and keeps the resting-order (挂单) lists in step
 * with order (委托) updates, for stock, spot gold, futures and several stock markets. Each fill
 * handler parses the message, drops it if that fill was already recorded, builds a
 * ChengJiaoDetailInfo, and caches the order under its order number. It then adds the row at the
 * front of its list on the UI thread via main.Invoke, and may raise a popup and a sound. The
 * order-update handlers either add, update or remove a GuaDanInfo depending on status, raising
 * OnUpdateOrderVol so order volumes stay in step. Every list change is made under a lock on that
 * list.
 */
using BaseLib;
using BaseLib.Bean;
using System;
using System.Linq;
using System.Windows.Forms;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        #region 

        #region   

        /// <summary>
        /// 股票[成交数据处理]
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoFilledStock(CommonClassLib.NetInfo obj)
        {
            try
            {
                // The fill data store is chosen per exchange code, so the duplicate check and the
                // insert both work on that exchange's list only.
                TradeDataInfo tradeTataInfo = TradeDataManager.Instance[obj.exchangeCode];

                CommonClassLib.FilledResponseInfo responseInfo = new CommonClassLib.FilledResponseInfo();
                // The raw message text in infoT is parsed into the fill fields used below.
                responseInfo.MyReadString(obj.infoT);
                lock (tradeTataInfo.ChengJiaoDetailDataList)
                {
                    // A fill counts as already handled when a row with the same filledNo and the
                    // same time already exists; a fill number repeated with a different time is
                    // treated as a new fill.
                    if (tradeTataInfo.ChengJiaoDetailDataList.FirstOrDefault(p => p.filledNo == responseInfo.filledNo && p.time == responseInfo.filledTime) != null)
                    {
                        GlobalFunctions.logOperation("成交数据已经处理过了：filledNo=" + responseInfo.filledNo + ";localNo=" + obj.localSystemCode + ";systemNo=" + obj.systemCode);
                        return;
                    }
                }

                // Fill types "C" and "T" both mark the fill as 调期单. That type overrides the normal
                // order type and suppresses the fill popup, but not the sound.
                bool daoqi = false;
                if (responseInfo.filledType == "C")
                {
                    daoqi = true;
                }
                else if (responseInfo.filledType == "T")
                {
                    daoqi = true;
                }

                CommonClassLib.ContractStockHK contractInfo = GlobalFunctions.GetContractInfo(tradeTataInfo.ContractDataDic, responseInfo.code);
                // The price decimal count stays 0 when no contract is found, so okAdvPrice and
                // tradePrice are then formatted with no decimals.
                int dotLength = 0;
                if (contractInfo != null)
                {
                    dotLength = GlobalFunctions.getMoneyDotLength(contractInfo, 0M);
                }

                BaseLib.Bean.ChengJiaoDetailInfo tempInfo = new BaseLib.Bean.ChengJiaoDetailInfo();
                tempInfo.accountNo = responseInfo.accountNo;
                tempInfo.buySale = GlobalFunctions.getBuySaleByCode(responseInfo.buySale);
                tempInfo.code = responseInfo.code;
                tempInfo.jiaoyisuo_code = responseInfo.exchangeCode;

                StockInfo paramStockInfo = GlobalFunctions.getStockInfoStockHK(responseInfo.code);
                // Name, currency, exchange and commodity type are filled only when the contract
                // lookup succeeds; otherwise they keep the bean's defaults.
                if (contractInfo != null)
                {
                    tempInfo.name = paramStockInfo.name;
                    tempInfo.currencyNo = contractInfo.FCurrencyNo;
                    tempInfo.currencyName = paramStockInfo.currencyNo;
                    tempInfo.tradeAddress = contractInfo.FExchangeNo;
                    tempInfo.codeType = contractInfo.FCommodityType;
                }

                tempInfo.filledNo = responseInfo.filledNo;
                tempInfo.okNumber = responseInfo.filledNumber;
                tempInfo.pingcangNumber = "0";
                tempInfo.okAdvPrice = GlobalFunctions.getFormatMoney(responseInfo.filledPrice, dotLength);
                tempInfo.orderNo = responseInfo.orderNo;
                // Commission is formatted with the global money decimal count, not the contract's
                // price decimals.
                tempInfo.shouxufei = GlobalFunctions.getFormatMoney(responseInfo.commsion, GlobalValues.moneyDotLen);
                tempInfo.systemNo = responseInfo.systemNo;
                tempInfo.time = responseInfo.filledTime;
                tempInfo.date = responseInfo.filledDate;
                tempInfo.localNo = obj.localSystemCode;
                tempInfo.tradeType = GlobalFunctions.getOrderTypeByCdStockHK(responseInfo.orderType);
                if (daoqi)
                {
                    tempInfo.tradeType = "调期单";
                }
                tempInfo.deliveryDate = responseInfo.deliveryDate;
                tempInfo.deliveryDateDisplay = GlobalFunctions.getDateDisplay(responseInfo.deliveryDate);
                // The trade price is read from the message's errorCode field and formatted to the
                // contract's decimals.
                tempInfo.tradePrice = GlobalFunctions.getFormatMoney(responseInfo.errorCode, dotLength);
                if (!GlobalFunctions.isNull(tempInfo.tradePrice))
                {
                    decimal tmpPrice = 0;
                    // If the text does not parse, TryParse leaves tmpPrice at 0. So both a zero
                    // price such as "0.00" and an unparseable one end up as an empty string.
                    decimal.TryParse(tempInfo.tradePrice, out tmpPrice);
                    if (tmpPrice == 0)
                    {
                        tempInfo.tradePrice = "";
                    }
                }
                // The order is cached under exchange code, split char and order number. It is
                // looked up by system number, and only the first time that order number is seen; a
                // failed lookup adds nothing and is retried on the next fill.
                if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(tempInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempInfo.orderNo))
                {
                    BaseLib.Bean.WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(tempInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempInfo.systemNo);
                    if (weituoInfo != null)
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(tempInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempInfo.orderNo, weituoInfo);
                    }
                }

                // Invoke waits for the UI thread to run the insert. Inserting at index 0 keeps the
                // newest fill first in the list.
                main.Invoke(new System.Action(() =>
                {
                    lock (tradeTataInfo.ChengJiaoDetailDataList)
                    {
                        tradeTataInfo.ChengJiaoDetailDataList.Insert(0, tempInfo);
                    }
                }));

                // The popup needs the config flag to be exactly "1" and the fill not to be a 调期单
                // fill; true marks it as a stock fill.
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filledwin_flag", GlobalValues.SelfParamSetConfig) == "1" && !daoqi)
                {
                    ShowOrderFilledMsg(tempInfo, true);
                }

                // The sound is controlled by a separate flag and plays on the UI thread for every
                // new fill, including 调期单 fills.
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filled_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke(new System.Action(() =>
                    {
                        GlobalFunctions.playVoice(GlobalValues.filledSoundPlayer, GlobalValues.filledSoundFile);
                    }));
                }

                // The stock fill totals are updated only after the row has been queued into the
                // list; the spot handler has no such step.
                UpdateStockChengJiaoTotal(tempInfo);
            }
            catch (Exception err)
            {
                // Any exception is logged and swallowed. If it happens before the insert, the fill
                // is not recorded, so a resend of it will pass the duplicate check.
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// doReceivedResponseInfoFilledSpot
        /// 现货金[成交数据处理]
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoFilledSpot(CommonClassLib.NetInfo obj)
        {
            try
            {
                // The spot gold handler follows the same steps as the stock handler, but stores
                // into the single global spot list rather than a per-exchange one.
                CommonClassLib.FilledResponseInfo responseInfo = new CommonClassLib.FilledResponseInfo();
                responseInfo.MyReadString(obj.infoT);
                lock (GlobalValues.ChengJiaoDetailDataListSpot)
                {
                    // The duplicate key is the same as for stock: filledNo together with fill
                    // time.
                    if (GlobalValues.ChengJiaoDetailDataListSpot.FirstOrDefault(p => p.filledNo == responseInfo.filledNo && p.time == responseInfo.filledTime) != null)
                    {
                        GlobalFunctions.logOperation("成交数据已经处理过了：filledNo=" + responseInfo.filledNo + ";localNo=" + obj.localSystemCode + ";systemNo=" + obj.systemCode);
                        return;
                    }
                }

                bool daoqi = false;
                if (responseInfo.filledType == "C")
                {
                    daoqi = true;
                }
                else if (responseInfo.filledType == "T")
                {
                    daoqi = true;
                }

                // The contract comes from getContractInfoStock by code, and the name and currency
                // from the spot gold stock info.
                CommonClassLib.ContractStockHK contractInfo = GlobalFunctions.getContractInfoStock(responseInfo.code);
                int dotLength = 0;
                if (contractInfo != null)
                {
                    dotLength = GlobalFunctions.getMoneyDotLength(contractInfo, 0M);
                }

                BaseLib.Bean.ChengJiaoDetailInfo tempInfo = new BaseLib.Bean.ChengJiaoDetailInfo();
                tempInfo.accountNo = responseInfo.accountNo;
                tempInfo.buySale = GlobalFunctions.getBuySaleByCode(responseInfo.buySale);
                tempInfo.code = responseInfo.code;
                tempInfo.jiaoyisuo_code = responseInfo.exchangeCode;

                StockInfo paramStockInfo = GlobalFunctions.getStockInfoSpotGold(responseInfo.code);
                if (contractInfo != null)
                {
                    tempInfo.name = paramStockInfo.name;
                    tempInfo.currencyNo = contractInfo.FCurrencyNo;
                    tempInfo.currencyName = paramStockInfo.currencyNo;
                    tempInfo.tradeAddress = contractInfo.FExchangeNo;
                    tempInfo.codeType = contractInfo.FCommodityType;
                }

                tempInfo.filledNo = responseInfo.filledNo;
                tempInfo.okNumber = responseInfo.filledNumber;
                tempInfo.pingcangNumber = "0";
                tempInfo.okAdvPrice = GlobalFunctions.getFormatMoney(responseInfo.filledPrice, dotLength);
                tempInfo.orderNo = responseInfo.orderNo;
                tempInfo.shouxufei = GlobalFunctions.getFormatMoney(responseInfo.commsion, GlobalValues.moneyDotLen);
                tempInfo.systemNo = responseInfo.systemNo;
                tempInfo.time = responseInfo.filledTime;
                tempInfo.date = responseInfo.filledDate;
                tempInfo.localNo = obj.localSystemCode;
                // Spot fills always get the fixed limit order type, except 调期单 fills, which are
                // overridden just below.
                tempInfo.tradeType = GlobalConstants.TRADE_ORDERTYPE_STOCKCN_LIMIT;
                if (daoqi)
                {
                    tempInfo.tradeType = "调期单";
                }
                tempInfo.deliveryDate = responseInfo.deliveryDate;
                tempInfo.deliveryDateDisplay = GlobalFunctions.getDateDisplay(responseInfo.deliveryDate);
                // As for stock, tradePrice comes from errorCode and is emptied when it is zero or
                // does not parse.
                tempInfo.tradePrice = GlobalFunctions.getFormatMoney(responseInfo.errorCode, dotLength);
                if (!GlobalFunctions.isNull(tempInfo.tradePrice))
                {
                    decimal tmpPrice = 0;
                    decimal.TryParse(tempInfo.tradePrice, out tmpPrice);
                    if (tmpPrice == 0)
                    {
                        tempInfo.tradePrice = "";
                    }
                }
                // Caches the order by order number when it is first found by system number, so
                // later lookups by order number succeed.
                if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(tempInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempInfo.orderNo))
                {
                    BaseLib.Bean.WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(tempInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempInfo.systemNo);
                    if (weituoInfo != null)
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(tempInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + tempInfo.orderNo, weituoInfo);
                    }
                }

                // The new spot fill goes to the front of the spot list on the UI thread, newest
                // first.
                main.Invoke(new System.Action(() =>
                {
                    lock (GlobalValues.ChengJiaoDetailDataListSpot)
                    {
                        GlobalValues.ChengJiaoDetailDataListSpot.Insert(0, tempInfo);
                    }

                }));

                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filledwin_flag", GlobalValues.SelfParamSetConfig) == "1" && !daoqi)
                {
                    // false tells the popup that this is not a stock fill.
                    ShowOrderFilledMsg(tempInfo, false);
                }

                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filled_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke(new System.Action(() =>
                    {
                        GlobalFunctions.playVoice(GlobalValues.filledSoundPlayer, GlobalValues.filledSoundFile);
                    }));
                }
            }
            catch (Exception err)
            {
                // Errors are logged only; a fill that failed before the insert will be accepted
                // again if it is resent.
                GlobalFunctions.logException(err);
            }
        }

   

        #endregion

        #region 
        /// <summary>
        /// 保存期货外盘[挂单数据]
        /// </summary>
        /// <param name="guadan"></param>
        private void addGuaDanInfoFutures(BaseLib.Bean.GuaDanInfo guadan, string addOrInsertGuaDan)
        {
            try
            {
                // Only the exact string "add" appends at the end; any other value, including null,
                // inserts at the front.
                lock (GlobalValues.GuaDanDataList)
                {
                    if (addOrInsertGuaDan == "add")
                        GlobalValues.GuaDanDataList.Add(guadan);
                    else
                        GlobalValues.GuaDanDataList.Insert(0, guadan);
                }

            }
            catch (Exception err)
            {
                BaseLib.GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// [保证序号有大小排序]
        /// </summary>
        /// <param name="guadan"></param>
        private void addGuaDanINEInfoFutures(BaseLib.Bean.GuaDanInfo guadan)
        {
            try
            {
                // Keeps the list ordered by systemNo, largest first, using string comparison, so
                // ordering is lexical, not numeric.
                lock (GlobalValues.GuaDanDataListIne)
                {
                    // An empty list takes the order directly. The nested lock on the same object
                    // is re-entered by the same thread and adds nothing.
                    if (GlobalValues.GuaDanDataListIne.Count == 0)
                    {
                        lock (GlobalValues.GuaDanDataListIne)
                        {
                            GlobalValues.GuaDanDataListIne.Add(guadan);
                        }
                        return;
                    }
                    // Scans from the end, that is the smallest systemNo, toward the front, looking
                    // for the last entry whose systemNo is greater than the new one.
                    for (int i = GlobalValues.GuaDanDataListIne.Count - 1; i >= 0; i--)
                    {
                        // The new order goes right after the first larger entry found. Example:
                        // systemNos "5","3","1" and new "2": at i=2 "1" is not greater, at i=1 "3"
                        // is, so Insert(2) gives "5","3","2","1".
                        if (GlobalValues.GuaDanDataListIne[i].systemNo.CompareTo(guadan.systemNo) > 0)
                        {
                            // When the last entry is already larger, the new order is appended,
                            // which is the same as inserting at Count.
                            if (i == GlobalValues.GuaDanDataListIne.Count - 1)
                            {
                                lock (GlobalValues.GuaDanDataListIne)
                                {
                                    GlobalValues.GuaDanDataListIne.Add(guadan);
                                }
                                break;
                            }
                            else
                            {
                                lock (GlobalValues.GuaDanDataListIne)
                                {
                                    GlobalValues.GuaDanDataListIne.Insert(i + 1, guadan);
                                }
                                break;
                            }
                        }
                        // Reaching index 0 without finding a larger entry means every systemNo is
                        // less than or equal to the new one, so it goes to the front. The loop
                        // then ends because i becomes -1.
                        if (i == 0)
                        {
                            lock (GlobalValues.GuaDanDataListIne)
                            {
                                GlobalValues.GuaDanDataListIne.Insert(i, guadan);
                            }
                        }
                    }

                }

            }
            catch (Exception err)
            {
                BaseLib.GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 保存EXCHANGE A 合约[挂单数据]
        /// </summary>
        /// <param name="guadan"></param>
        private void addGuaDanInfoFuturesCN(BaseLib.Bean.GuaDanInfo guadan, string addOrInsertGuaDan)
        {
            try
            {
                // As with the futures list, "add" appends and any other value inserts at the
                // front.
                lock (GlobalValues.GuaDanDataListFuturesCN)
                {
                    if (addOrInsertGuaDan == "add")
                        GlobalValues.GuaDanDataListFuturesCN.Add(guadan);
                    else
                        GlobalValues.GuaDanDataListFuturesCN.Insert(0, guadan);

                }
            }
            catch (Exception err)
            {
                BaseLib.GlobalFunctions.logException(err);
            }
        }

        #endregion

        #region 股票

        /// <summary>
        /// addGuaDanInfoStockCN
        /// [保存A股[挂单数据]
        /// </summary>
        /// <param name="guadan"></param>
        private void addGuaDanInfoStockCN(BaseLib.Bean.GuaDanInfo guadan, string addOrInsertGuaDan)
        {
            try
            {
                lock (GlobalValues.GuaDanDataListStockCN)
                {
                    // The inner lock is on the same object already held, so it is simply
                    // re-entered.
                    lock (GlobalValues.GuaDanDataListStockCN)
                    {
                        if (addOrInsertGuaDan == "add")
                            GlobalValues.GuaDanDataListStockCN.Add(guadan);
                        else
                            GlobalValues.GuaDanDataListStockCN.Insert(0, guadan);

                    }
                }
            }
            catch (Exception err)
            {
                BaseLib.GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 现货金[保存挂单数据]
        /// </summary>
        /// <param name="guadan"></param>
        private void addGuaDanInfoSpotGold(BaseLib.Bean.GuaDanInfo guadan)
        {
            try
            {
                // Keeps the spot list ordered by order time, newest first, no matter how it was
                // called.
                lock (GlobalValues.GuaDanDataListSpot)
                {
                    if (GlobalValues.GuaDanDataListSpot.Count == 0)
                    {
                        lock (GlobalValues.GuaDanDataListSpot)
                        {
                            GlobalValues.GuaDanDataListSpot.Add(guadan);
                        }
                        return;
                    }
                    
                    // Works like the systemNo ordering, but compares parsed times, scanning from
                    // the oldest entry toward the newest.
                    for (int i = GlobalValues.GuaDanDataListSpot.Count - 1; i >= 0; i--)
                    {
                        // Convert.ToDateTime throws on text it cannot parse. The catch below then
                        // logs it and the order is not added.
                        DateTime dt1 = Convert.ToDateTime(guadan.time);
                        // Only a strictly later existing time counts. Example: times 10:00 and
                        // 08:00 and a new 08:00: index 1 is not later, index 0 is, so Insert(1)
                        // places the new order ahead of the equal-time one.
                        if (System.DateTime.Compare(Convert.ToDateTime(GlobalValues.GuaDanDataListSpot[i].time), dt1) > 0)
                        {
                            if (i == GlobalValues.GuaDanDataListSpot.Count - 1)
                            {
                                lock (GlobalValues.GuaDanDataListSpot)
                                {
                                    GlobalValues.GuaDanDataListSpot.Add(guadan);
                                    break;
                                }
                            }
                            else
                            {
                                lock (GlobalValues.GuaDanDataListSpot)
                                {
                                    GlobalValues.GuaDanDataListSpot.Insert(i + 1, guadan);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // If no entry is later than the new order, it is placed at the front
                            // as the newest.
                            if (i == 0)
                            {
                                lock (GlobalValues.GuaDanDataListSpot)
                                {
                                    GlobalValues.GuaDanDataListSpot.Insert(i, guadan);
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception err)
            {
                BaseLib.GlobalFunctions.logException(err);
            }
        }

        #endregion

        #region  港股

        /// <summary>
        /// 保存港股挂单数据
        /// </summary>
        /// <param name="guadan"></param>
        private void addGuaDanInfoStockHK(BaseLib.Bean.GuaDanInfo guadan, string addOrInsertGuaDan)
        {
            try
            {
                // Hong Kong orders go to the list held by TradeDataManager.StockHKEX; "add"
                // appends, anything else inserts at the front.
                lock (BaseLib.TradeDataManager.StockHKEX.GuaDanDataList)
                {
                    if (addOrInsertGuaDan == "add")
                        BaseLib.TradeDataManager.StockHKEX.GuaDanDataList.Add(guadan);
                    else
                        BaseLib.TradeDataManager.StockHKEX.GuaDanDataList.Insert(0, guadan);
                }

            }
            catch (Exception err)
            {
                BaseLib.GlobalFunctions.logException(err);
            }
        }
        #endregion

        #region  美股

        /// <summary>
        /// 保存美股挂单数据
        /// </summary>
        /// <param name="guadan"></param>
        private void addGuaDanInfoStockAM(BaseLib.Bean.GuaDanInfo guadan, string addOrInsertGuaDan)
        {
            try
            {
                // US orders go to the StockNASD list, with the same add-or-insert rule.
                lock (BaseLib.TradeDataManager.StockNASD.GuaDanDataList)
                {
                    if (addOrInsertGuaDan == "add")
                        BaseLib.TradeDataManager.StockNASD.GuaDanDataList.Add(guadan);
                    else
                        BaseLib.TradeDataManager.StockNASD.GuaDanDataList.Insert(0, guadan);
                }

            }
            catch (Exception err)
            {
                BaseLib.GlobalFunctions.logException(err);
            }
        }

        #endregion

        #region  韩股股票

        /// <summary>
        /// addGuaDanInfoStockKRX
        /// [保存韩股挂单数据]
        /// </summary>
        /// <param name="guadan"></param>
        private void addGuaDanInfoStockKRX(BaseLib.Bean.GuaDanInfo guadan, string addOrInsertGuaDan)
        {
            try
            {
                // Korean orders go to the StockKRX list, with the same add-or-insert rule.
                lock (BaseLib.TradeDataManager.StockKRX.GuaDanDataList)
                {
                    if (addOrInsertGuaDan == "add")
                        BaseLib.TradeDataManager.StockKRX.GuaDanDataList.Add(guadan);
                    else
                        BaseLib.TradeDataManager.StockKRX.GuaDanDataList.Insert(0, guadan);
                }

            }
            catch (Exception err)
            {
                BaseLib.GlobalFunctions.logException(err);
            }
        }


        /// <summary>
        /// 保存新加坡挂单数据
        /// </summary>
        /// <param name="guadan"></param>
        private void addGuaDanInfoStockSGXQ(BaseLib.Bean.GuaDanInfo guadan, string addOrInsertGuaDan)
        {
            try
            {
                // Singapore orders go to the StockSGXQ list, with the same add-or-insert rule.
                lock (BaseLib.TradeDataManager.StockSGXQ.GuaDanDataList)
                {
                    if (addOrInsertGuaDan == "add")
                        BaseLib.TradeDataManager.StockSGXQ.GuaDanDataList.Add(guadan);
                    else
                        BaseLib.TradeDataManager.StockSGXQ.GuaDanDataList.Insert(0, guadan);
                }

            }
            catch (Exception err)
            {
                BaseLib.GlobalFunctions.logException(err);
            }
        }

        #endregion


        /// <summary>
        /// addGuaDanInfoStock
        /// 股票[保存挂单数据]
        /// </summary>
        /// <param name="guadan"></param>
        private void addGuaDanInfoStock(BaseLib.Bean.GuaDanInfo guadan, string addOrInsertGuaDan)
        {
            try
            {
                // The target list is found by the order's own exchange code, so jiaoyisuo_code
                // must already be set on guadan.
                TradeDataInfo tradeTataInfo = TradeDataManager.Instance[guadan.jiaoyisuo_code];
                lock (tradeTataInfo.GuaDanDataList)
                {
                    if (addOrInsertGuaDan == "add")
                        tradeTataInfo.GuaDanDataList.Add(guadan);
                    else
                        tradeTataInfo.GuaDanDataList.Insert(0, guadan);
                }
            }
            catch (Exception err)
            {
                BaseLib.GlobalFunctions.logException(err);
            }
        }
        #endregion
        #region 



        #region A股挂单数据推送处理

        /// <summary>
        /// updateGuaDanDataByWeituoInfoStockCN
        /// A股[加载委托数据]
        /// </summary>
        /// <param name="info"></param>
        public void updateGuaDanDataByWeituoInfoStockCN(WeiTuoInfo info, string addOrInsertGuaDan = "insert")
        {
            try
            {
                // Orders without an order number are ignored, since the order number is the only
                // key used to find an existing resting order.
                if (info == null || GlobalFunctions.isNull(info.orderNo))
                    return;
                GuaDanInfo guadanInfo = null;
                lock (GlobalValues.GuaDanDataListStockCN)
                {
                    // The existing resting order is looked up under the list lock; the decision
                    // below uses this snapshot.
                    guadanInfo = GlobalValues.GuaDanDataListStockCN.FirstOrDefault(p => p.orderNo == info.orderNo);
                }
                // An unknown order with none of the five listed statuses is new. It is converted,
                // added on the UI thread using the caller's add-or-insert choice (default
                // "insert", meaning front), and its full tradeNumber is reported as added volume.
                if (guadanInfo == null && info.status != GlobalConstants.TRADE_STATUS_WANQUAN && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    //新增委托
                    GuaDanInfo newGuadanInfo = changeWeiTuoToGuaDan(info);

                    main.Invoke(new System.Action(() =>
                    {
                        addGuaDanInfoStockCN(newGuadanInfo, addOrInsertGuaDan);//新增新加委托单
                    }));

                    // Volume listeners receive price, buy/sell direction and quantity; a null
                    // OnUpdateOrderVol skips the event.
                    GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Add, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(info.tradeNumber));//添加
                }
                else if (info.status != GlobalConstants.TRADE_STATUS_WANQUAN && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    //更新委托状态
                    updateGuadanData(info, guadanInfo, TradeType.StockCN);
                }
                else
                {
                    // An order with one of the five listed statuses reduces volume by its
                    // remaining restNumber, but only if it was in the list. It is then removed on
                    // the UI thread; the code's comment names this as fully filled or cancelled.
                    if (guadanInfo != null)
                        GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Reduce, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber));//撤消
                    //全部成交、已撤单,从表格中删除
                    main.Invoke(new System.Action(() =>
                    {
                        lock (GlobalValues.GuaDanDataListStockCN)
                        {
                            GlobalValues.GuaDanDataListStockCN.Remove(guadanInfo);
                        }
                    }));
                }
            }
            catch (Exception err)
            {
                BaseLib.GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// updateGuaDanDataByWeituoInfoSpotGold
        /// 现货金[加载委托数据]
        /// </summary>
        /// <param name="info"></param>
        public void updateGuaDanDataByWeituoInfoSpotGold(WeiTuoInfo info)
        {
            try
            {
                // Works like the A-share handler, but on the spot list; new orders are always
                // placed by time, since addGuaDanInfoSpotGold has no add-or-insert option.
                if (info == null || GlobalFunctions.isNull(info.orderNo))
                    return;
                GuaDanInfo guadanInfo = null;
                lock (GlobalValues.GuaDanDataListSpot)
                {
                    guadanInfo = GlobalValues.GuaDanDataListSpot.FirstOrDefault(p => p.orderNo == info.orderNo);
                }
                // Same rule: not found and none of the five listed statuses means a new resting
                // order, added with its full tradeNumber as volume.
                if (guadanInfo == null && info.status != GlobalConstants.TRADE_STATUS_WANQUAN && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    //新增委托
                    GuaDanInfo newGuadanInfo = changeWeiTuoToGuaDan(info);

                    main.Invoke(new System.Action(() =>
                    {
                        addGuaDanInfoSpotGold(newGuadanInfo);//新增新加委托单
                    }));

                    GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Add, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(info.tradeNumber));//添加
                }
                else if (info.status != GlobalConstants.TRADE_STATUS_WANQUAN && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    // A known order still in a non-final status has its existing row updated, as a
                    // spot order.
                    updateGuadanData(info, guadanInfo, TradeType.Spot);
                }
                else
                {
                    // For the final statuses, the reduction uses the row's remaining quantity.
                    // Removal is queued on the UI thread even when no row was found.
                    if (guadanInfo != null)
                        GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Reduce, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber));//撤消
                    main.Invoke(new System.Action(() =>
                    {
                        lock (GlobalValues.GuaDanDataListSpot)
                        {
                            GlobalValues.GuaDanDataListSpot.Remove(guadanInfo);
                        }
                    }));
                }
            }
            catch (Exception err)
            {
                BaseLib.GlobalFunctions.logException(err);
            }
        }

      
       


        #endregion

        #endregion
    }
}
