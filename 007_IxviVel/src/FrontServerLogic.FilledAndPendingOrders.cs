/*
 * Turns fill messages from the server into fill rows, and keeps each market's pending-order list
 * in step with order status changes. The two fill handlers parse NetInfo.infoT into a
 * FilledResponseInfo and skip a fill already listed with the same number and time. They then build
 * a ChengJiaoDetailInfo, cache the matching WeiTuoInfo under exchange plus order number, and
 * insert the row at the head of its list on main's thread, with an optional popup and sound. The
 * add helpers put a GuaDanInfo into one market's list under that list's lock; two of them keep a
 * sorted order. The update methods use an order's status to add, update or remove its pending
 * entry, and raise OnUpdateOrderVol so the order-book volume follows.
 */
using BaseLib.Bean;
using BaseLib;
using BaseLib.DataManager.Contract;
using System;
using System.Collections.Generic;
using System.Linq;
using CommonClassLib;
using DevExpress.XtraEditors;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        #region 接收成交数据


        /// <summary>
        /// 换股价格中心的成交数据
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoFilledStock(NetInfo obj)
        {
            // Any exception in parsing, lookup or UI work is logged in the catch below and not
            // rethrown, so that fill is dropped.
            try
            {
                // The per-exchange data is chosen by the message's exchangeCode. Its
                // ChengJiaoDetailDataList serves both as the duplicate check below and as the list
                // the new row is inserted into.
                BaseLib.TradeDataInfo tradeTataInfo = BaseLib.TradeDataManager.Instance[obj.exchangeCode];
                // 解析成交数据 
                FilledResponseInfo filledInfo = new FilledResponseInfo();
                // MyReadString fills filledInfo's fields from the raw infoT text; every later
                // field comes from this object, except localNo, which comes from obj.
                filledInfo.MyReadString(obj.infoT);
                // 成交数据已经处理过了
                lock (tradeTataInfo.ChengJiaoDetailDataList)
                {
                    // A fill counts as a duplicate only when filledNo and filledTime both match a
                    // listed row. A resent fill is logged and ignored, while the same number with
                    // a different time is treated as a new fill.
                    if (tradeTataInfo.ChengJiaoDetailDataList.FirstOrDefault(p => p.filledNo == filledInfo.filledNo && p.time == filledInfo.filledTime) != null)
                    {
                        GlobalFunctions.logOperation("成交数据已经处理过了：filledNo=" + filledInfo.filledNo + ";localNo=" + obj.localSystemCode + ";systemNo=" + obj.systemCode);
                        return;
                    }
                }
                // filledType "C" and "T" both set the flag. Flagged rows get the trade type "调期单"
                // and no popup; any other filledType leaves the flag false.
                bool flagDispalyMore = false;
                if (filledInfo.filledType == "C")
                {
                    flagDispalyMore = true;
                }
                else if (filledInfo.filledType == "T")
                {
                     flagDispalyMore = true;
                }
                // 获取品种信息             
                ContractStockHK contractInfo = GlobalFunctions.GetContractInfo(tradeTataInfo.ContractDataDic, filledInfo.code);
                // When no contract is found, the dot length stays 0, and both okAdvPrice and
                // tradePrice are formatted with it.
                int moneyDotLength = 0;
                if (contractInfo != null)
                {
                    moneyDotLength = GlobalFunctions.getMoneyDotLength(contractInfo, 0M);
                }
                // 设置成交
                ChengJiaoDetailInfo chengjiaoDetail = new ChengJiaoDetailInfo();
                chengjiaoDetail.accountNo = filledInfo.accountNo;
                chengjiaoDetail.buySale = getBuySaleByCode(filledInfo.buySale);
                chengjiaoDetail.code = filledInfo.code;
                chengjiaoDetail.jiaoyisuo_code = filledInfo.exchangeCode;
                // si is read only inside the contractInfo check. Without a contract, name,
                // currency, exchange and commodity type are left unset on the row.
                StockInfo si = GlobalFunctions.getStockInfoStockHK(filledInfo.code);
                if (contractInfo != null)
                {
                    chengjiaoDetail.name = si.name;
                    // The currency code comes from the commission currency of the stock info, and
                    // the currency name is the same code.
                    chengjiaoDetail.currencyNo = ContractDataManager.GetCommissionCurrencyCode(si);
                    chengjiaoDetail.currencyName = chengjiaoDetail.currencyNo;
                    chengjiaoDetail.tradeAddress = contractInfo.FExchangeNo;
                    chengjiaoDetail.codeType = contractInfo.FCommodityType;
                }
                chengjiaoDetail.filledNo = filledInfo.filledNo;
                chengjiaoDetail.okNumber = filledInfo.filledNumber;
                // A new fill starts with a pingcangNumber of "0".
                chengjiaoDetail.pingcangNumber = "0";
                // The fill price uses the contract's dot length, while the commission on the next
                // lines uses the global moneyDotLen.
                chengjiaoDetail.okAdvPrice = GlobalFunctions.getFormatMoney(filledInfo.filledPrice, moneyDotLength);
                chengjiaoDetail.orderNo = filledInfo.orderNo;
                chengjiaoDetail.shouxufei = GlobalFunctions.getFormatMoney(filledInfo.commsion, GlobalValues.moneyDotLen);
                chengjiaoDetail.systemNo = filledInfo.systemNo;
                chengjiaoDetail.time = filledInfo.filledTime;
                chengjiaoDetail.date = filledInfo.filledDate;
                chengjiaoDetail.localNo = obj.localSystemCode;
                // The order-type code is mapped through the HK stock table, and the C/T flag can
                // overwrite the result just below.
                chengjiaoDetail.tradeType = GlobalFunctions.getOrderTypeByCdStockHK(filledInfo.orderType);
                if (flagDispalyMore)
                {
                    chengjiaoDetail.tradeType = "调期单";
                }
                chengjiaoDetail.deliveryDate = filledInfo.deliveryDate;
                chengjiaoDetail.deliveryDateDisplay = GlobalFunctions.getDateDisplay(filledInfo.deliveryDate);
                chengjiaoDetail.tradePrice = GlobalFunctions.getFormatMoney(filledInfo.errorCode, moneyDotLength);

                //显示成交均价
                if (!GlobalFunctions.isNull(chengjiaoDetail.tradePrice))
                {
                    // If the formatted text does not parse, TryParse leaves priceNumber at 0. So a
                    // value such as "0.00" or an unparsable one both end up as an empty
                    // tradePrice, and no average price is shown.
                    decimal priceNumber = 0M;
                    decimal.TryParse(chengjiaoDetail.tradePrice, out priceNumber);
                    if (priceNumber == 0M)
                    {
                        chengjiaoDetail.tradePrice = "";
                    }
                }


                // 保存系统委托和委托订单的对应关系
                string contractAndOrderNo = chengjiaoDetail.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + chengjiaoDetail.orderNo;
                // The key is exchange code + split char + orderNo. On a miss, the order is found
                // by exchange + systemNo and cached under the orderNo key, so later lookups by
                // order number hit directly. TryAdd keeps an entry that was already added under
                // that key.
                if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(contractAndOrderNo))
                {
                    // 改进通过交易所代码+系统合同号 快速获取到对应的委托信息
                    WeiTuoInfo weiTuoInfo = GlobalFunctions.getWeituoInfoBySystemNo(chengjiaoDetail.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + chengjiaoDetail.systemNo);
                    if (weiTuoInfo != null)
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(contractAndOrderNo, weiTuoInfo);
                    }
                }

                // Invoke runs the insert on main's thread and waits for it. The lock still guards
                // against the duplicate scan above, which runs on the calling thread. Inserting at
                // index 0 keeps the newest fill first.
                main.Invoke(new Action(() =>
                {
                    lock (tradeTataInfo.ChengJiaoDetailDataList)
                    {
                        tradeTataInfo.ChengJiaoDetailDataList.Insert(0, chengjiaoDetail);  // 插入到表的最前面
                    }

                }));
                // 成交窗口显示                
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filledwin_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    // The popup needs the setting common_notice_filledwin_flag to equal "1" and
                    // the row not to be C/T. The true argument marks this as the stock path; the
                    // spot handler passes false.
                    if (!flagDispalyMore)
                    {
                        ShowOrderFilledMsg(chengjiaoDetail, true);
                    }
                }
                // 成交声音通知
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filled_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    // The sound depends only on common_notice_filled_flag, so C/T fills still play
                    // it. It runs on main's thread like the list insert.
                    main.Invoke(new Action(() =>
                    {
                        GlobalFunctions.playVoice(GlobalValues.filledSoundPlayer, GlobalValues.filledSoundFile);
                    }));
                }

                // The stock totals are updated after the row is queued; the spot handler has no
                // matching step.
                UpdateStockChengJiaoTotal(chengjiaoDetail);

            }
            catch (Exception ex)
            {
                // Failures are only logged; the caller gets no error.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 现货的成交数据
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoFilledSpot(NetInfo obj)
        {
            // Same flow as the stock handler, but it works on the shared
            // GlobalValues.ChengJiaoDetailDataListSpot instead of a per-exchange list.
            try
            {
                // 解析成交数据 
                FilledResponseInfo filledInfo = new FilledResponseInfo();
                // Parsing is identical to the stock path; only the lookups and the target list
                // differ.
                filledInfo.MyReadString(obj.infoT);

                // 成交数据已经处理过了
                lock (GlobalValues.ChengJiaoDetailDataListSpot)
                {
                    // Duplicates are matched on filledNo and filledTime against the spot list
                    // only.
                    if (GlobalValues.ChengJiaoDetailDataListSpot.FirstOrDefault(p => p.filledNo == filledInfo.filledNo && p.time == filledInfo.filledTime) != null)
                    {
                        GlobalFunctions.logOperation("成交数据已经处理过了：filledNo=" + filledInfo.filledNo + ";localNo=" + obj.localSystemCode + ";systemNo=" + obj.systemCode);
                        return;
                    }
                }
                bool flagDispalyMore = false;
                if (filledInfo.filledType == "C")
                {
                    flagDispalyMore = true;
                }
                else if (filledInfo.filledType == "T")
                {
                    flagDispalyMore = true;
                }
                // 获取品种信息             
                ContractStockHK contractInfo = GlobalFunctions.getContractInfoStock(filledInfo.code);
                int moneyDotLength = 0;
                if (contractInfo != null)
                {
                    moneyDotLength = GlobalFunctions.getMoneyDotLength(contractInfo, 0M);
                }
                // 设置成交
                ChengJiaoDetailInfo chengjiaoDetail = new ChengJiaoDetailInfo();
                chengjiaoDetail.accountNo = filledInfo.accountNo;
                chengjiaoDetail.buySale = getBuySaleByCode(filledInfo.buySale);
                chengjiaoDetail.code = filledInfo.code;
                chengjiaoDetail.jiaoyisuo_code = filledInfo.exchangeCode;
                // Spot rows read stock info from the spot-gold table. This is used only when a
                // contract exists.
                StockInfo si = GlobalFunctions.getStockInfoSpotGold(filledInfo.code);
                if (contractInfo != null)
                {
                    chengjiaoDetail.name = si.name;
                    // Unlike the stock path, currencyNo comes from the contract and currencyName
                    // from the stock info, so the two can differ.
                    chengjiaoDetail.currencyNo = contractInfo.FCurrencyNo;
                    chengjiaoDetail.currencyName = si.currencyNo;
                    chengjiaoDetail.tradeAddress = contractInfo.FExchangeNo;
                    chengjiaoDetail.codeType = contractInfo.FCommodityType;
                }
                chengjiaoDetail.filledNo = filledInfo.filledNo;
                chengjiaoDetail.okNumber = filledInfo.filledNumber;
                chengjiaoDetail.pingcangNumber = "0";
                chengjiaoDetail.okAdvPrice = GlobalFunctions.getFormatMoney(filledInfo.filledPrice, moneyDotLength);
                chengjiaoDetail.orderNo = filledInfo.orderNo;
                chengjiaoDetail.shouxufei = GlobalFunctions.getFormatMoney(filledInfo.commsion, GlobalValues.moneyDotLen);
                chengjiaoDetail.systemNo = filledInfo.systemNo;
                chengjiaoDetail.time = filledInfo.filledTime;
                chengjiaoDetail.date = filledInfo.filledDate;
                chengjiaoDetail.localNo = obj.localSystemCode;
                // Every spot fill gets the fixed limit-order type constant unless the C/T flag
                // overrides it.
                chengjiaoDetail.tradeType = GlobalConstants.TRADE_ORDERTYPE_STOCKCN_LIMIT;
                if (flagDispalyMore)
                {
                    chengjiaoDetail.tradeType = "调期单";
                }
                chengjiaoDetail.deliveryDate = filledInfo.deliveryDate;
                chengjiaoDetail.deliveryDateDisplay = GlobalFunctions.getDateDisplay(filledInfo.deliveryDate);
                // The same zero-to-empty rule as the stock path applies to tradePrice.
                chengjiaoDetail.tradePrice = GlobalFunctions.getFormatMoney(filledInfo.errorCode, moneyDotLength);
                //显示成交均价
                if (!GlobalFunctions.isNull(chengjiaoDetail.tradePrice))
                {
                    decimal priceNumber = 0M;
                    decimal.TryParse(chengjiaoDetail.tradePrice, out priceNumber);
                    if (priceNumber == 0M)
                    {
                        chengjiaoDetail.tradePrice = "";
                    }
                }
                // 保存系统委托和委托订单的对应关系
                string contractAndOrderNo = chengjiaoDetail.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + chengjiaoDetail.orderNo;
                // Links the order number to the order found by system number, as in the stock
                // handler.
                if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(contractAndOrderNo))
                {
                    // 改进通过交易所代码+系统合同号 快速获取到对应的委托信息
                    WeiTuoInfo weiTuoInfo = GlobalFunctions.getWeituoInfoBySystemNo(chengjiaoDetail.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + chengjiaoDetail.systemNo);
                    if (weiTuoInfo != null)
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(contractAndOrderNo, weiTuoInfo);
                    }
                }
                // The spot row is inserted at the head of the list on main's thread, under the
                // spot list's lock.
                main.Invoke(new Action(() =>
                {
                    lock (GlobalValues.ChengJiaoDetailDataListSpot)
                    {
                        GlobalValues.ChengJiaoDetailDataListSpot.Insert(0, chengjiaoDetail);  // 插入到表的最前面
                    }

                }));
                // 成交窗口显示                
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filledwin_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    if (!flagDispalyMore) // 调期单不要弹出来
                    {
                        // false marks the popup as the non-stock variant.
                        ShowOrderFilledMsg(chengjiaoDetail, false);
                    }
                }
                // 成交声音通知
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filled_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke(new Action(() =>
                    {
                        GlobalFunctions.playVoice(GlobalValues.filledSoundPlayer, GlobalValues.filledSoundFile);
                    }));
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and the spot fill is dropped.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 挂单数据接收处理
        /// <summary>
        /// 期货的挂单
        /// </summary>
        /// <param name="guadan"></param>
        /// <param name="addOrInsertGuaDan"></param>
        void addGuaDanInfoFutures(GuaDanInfo guadan, string addOrInsertGuaDan)
        {
            // Shared by the futures add helpers: errors are logged, not raised.
            try
            {
                lock (GlobalValues.GuaDanDataList)
                {
                    // Only the exact string "add" appends. Any other value, including null,
                    // prepends, so the newest entry shows first.
                    if (addOrInsertGuaDan == "add")
                    {
                        GlobalValues.GuaDanDataList.Add(guadan);
                    }
                    else
                    {
                        GlobalValues.GuaDanDataList.Insert(0, guadan);    // 插入到表的最前面
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// ine中国上海
        /// </summary>
        /// <param name="guadan"></param>
        private void addGuaDanINEInfoFutures(GuaDanInfo guadan)
        {
            // Keeps GuaDanDataListIne sorted with systemNo descending from the front, in contrast
            // to the plain append or prepend of the other futures helpers.
            try
            {
                lock (GlobalValues.GuaDanDataListIne)
                {
                    // An empty list takes the entry directly, because the loop below would not
                    // run.
                    if (GlobalValues.GuaDanDataListIne.Count == 0)
                    {
                        GlobalValues.GuaDanDataListIne.Add(guadan);
                    }
                    else
                    {
                        // 倒序排列 很小的往后增加
                        for (int i = GlobalValues.GuaDanDataListIne.Count - 1; i >= 0; i--)
                        {
                            // Scans from the tail for the first entry whose systemNo compares
                            // greater as a string, and inserts just after it. Example: list
                            // 30,20,10 with new 15: "10" is not greater, "20" is, so it goes in at
                            // index 2, giving 30,20,15,10. A new 20 passes the equal 20 and lands
                            // after 30.
                            if (GlobalValues.GuaDanDataListIne[i].systemNo.CompareTo(guadan.systemNo)>0)
                            {
                                // When the greater entry is already the last one, the new entry is
                                // appended.
                                if (i == GlobalValues.GuaDanDataListIne.Count - 1)
                                {
                                    GlobalValues.GuaDanDataListIne.Add(guadan);
                                    break;
                                }
                                GlobalValues.GuaDanDataListIne.Insert(i + 1, guadan);
                                break;
                            }
                            // No entry compared greater, so the new systemNo is the largest and
                            // goes to the front. The loop then ends because i becomes -1.
                            if(i==0)
                            {
                                GlobalValues.GuaDanDataListIne.Insert(i, guadan);    // 插入到表的最前面
                            }
                               
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // A null systemNo on a listed entry throws inside CompareTo; it is logged here and
                // the entry is not added.
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 中金所
        /// </summary>
        /// <param name="guadan"></param>
        /// <param name="addOrInsertGuaDan"></param>
        void addGuaDanInfoFuturesCN(GuaDanInfo guadan, string addOrInsertGuaDan)
        {
            try
            {
                lock (GlobalValues.GuaDanDataListFuturesCN)
                {
                    // Same add/insert rule as the futures list, applied to
                    // GuaDanDataListFuturesCN.
                    if (addOrInsertGuaDan == "add")
                    {
                        GlobalValues.GuaDanDataListFuturesCN.Add(guadan);
                    }
                    else
                    {
                        GlobalValues.GuaDanDataListFuturesCN.Insert(0, guadan);    // 插入到表的最前面
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        ///  A股挂单数据
        /// </summary>
        /// <param name="guadan"></param>
        /// <param name="addOrInsertGuaDan"></param>
        void addGuaDanInfoStockCN(GuaDanInfo guadan, string addOrInsertGuaDan)
        {
            try
            {
                lock (GlobalValues.GuaDanDataListStockCN)
                {
                    lock (GlobalValues.GuaDanDataListStockCN)
                    {
                        // "add" appends to the A-share pending list, and anything else puts the
                        // entry at index 0.
                        if (addOrInsertGuaDan == "add")
                        {
                            GlobalValues.GuaDanDataListStockCN.Add(guadan);
                        }
                        else
                        {
                            GlobalValues.GuaDanDataListStockCN.Insert(0, guadan);    // 插入到表的最前面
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
        /// 现货的挂单
        /// </summary>
        /// <param name="guadan"></param>
        void addGuaDanInfoSpotGold(GuaDanInfo guadan)
        {
            // Keeps the spot pending list sorted with time descending from the front, and ignores
            // any add/insert choice.
            try
            {
                lock (GlobalValues.GuaDanDataListSpot)
                {
                    // The first entry goes straight in.
                    if (GlobalValues.GuaDanDataListSpot.Count == 0)
                    {
                        GlobalValues.GuaDanDataListSpot.Add(guadan);
                    }
                    else
                    {
                        // 倒序排列 很小的往后增加
                        for (int i = (GlobalValues.GuaDanDataListSpot.Count - 1); i >= 0; i--)
                        {
                            // Both times are parsed again on each step. An unparsable time throws,
                            // which is logged below, and the entry is not added.
                            DateTime guaDanInsertOrderTime = Convert.ToDateTime(guadan.time);
                            DateTime guaDanListOrderTime = Convert.ToDateTime(GlobalValues.GuaDanDataListSpot[i].time);
                            // Inserts after the first entry from the tail that is later than the
                            // new one. Example: 10:05,10:03,10:01 with new 10:02 gives
                            // 10:05,10:03,10:02,10:01. If no entry is later, the new one goes to
                            // index 0.
                            if (DateTime.Compare(guaDanListOrderTime, guaDanInsertOrderTime) > 0)
                            {
                                if (i == GlobalValues.GuaDanDataListSpot.Count - 1)
                                {
                                    GlobalValues.GuaDanDataListSpot.Add(guadan);
                                    break;
                                }
                                GlobalValues.GuaDanDataListSpot.Insert(i + 1, guadan);
                                break;
                            }
                            if (i == 0)
                            {
                                // Reached only when no listed time is later, so the newest order
                                // sits first.
                                GlobalValues.GuaDanDataListSpot.Insert(i, guadan);    // 插入到表的最前面
                            }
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
        /// 港股的挂单
        /// </summary>
        /// <param name="guadan"></param>
        /// <param name="addOrInsertGuaDan"></param>
        void addGuaDanInfoStockHK(GuaDanInfo guadan, string addOrInsertGuaDan)
        {
            try
            {
                // The list is fixed to the HK market object in TradeDataManager, whatever the
                // entry's own exchange code is.
                lock (TradeDataManager.StockHKEX.GuaDanDataList)
                {
                    if (addOrInsertGuaDan == "add")
                    {
                        TradeDataManager.StockHKEX.GuaDanDataList.Add(guadan);
                    }
                    else
                    {
                        TradeDataManager.StockHKEX.GuaDanDataList.Insert(0, guadan);    // 插入到表的最前面
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 美股的挂单
        /// </summary>
        /// <param name="guadan"></param>
        /// <param name="addOrInsertGuaDan"></param>
        void addGuaDanInfoStockAM(GuaDanInfo guadan, string addOrInsertGuaDan)
        {
            try
            {
                // The list is fixed to the NASD market object; same add/insert rule.
                lock (TradeDataManager.StockNASD.GuaDanDataList)
                {
                    if (addOrInsertGuaDan == "add")
                    {
                        TradeDataManager.StockNASD.GuaDanDataList.Add(guadan);
                    }
                    else
                    {
                        TradeDataManager.StockNASD.GuaDanDataList.Insert(0, guadan);    // 插入到表的最前面
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        ///  韩国交易所代码
        /// </summary>
        /// <param name="guadan"></param>
        /// <param name="addOrInsertGuaDan"></param>
        void addGuaDanInfoStockKRX(GuaDanInfo guadan, string addOrInsertGuaDan)
        {
            try
            {
                // The list is fixed to the KRX market object; same add/insert rule.
                lock (TradeDataManager.StockKRX.GuaDanDataList)
                {
                    if (addOrInsertGuaDan == "add")
                    {
                        TradeDataManager.StockKRX.GuaDanDataList.Add(guadan);
                    }
                    else
                    {
                        TradeDataManager.StockKRX.GuaDanDataList.Insert(0, guadan);    // 插入到表的最前面
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        ///  新加坡交易所代码
        /// </summary>
        /// <param name="guadan"></param>
        /// <param name="addOrInsertGuaDan"></param>
        void addGuaDanInfoStockSGXQ(GuaDanInfo guadan, string addOrInsertGuaDan)
        {
            try
            {
                // The list is fixed to the SGXQ market object; same add/insert rule.
                lock (TradeDataManager.StockSGXQ.GuaDanDataList)
                {
                    if (addOrInsertGuaDan == "add")
                    {
                        TradeDataManager.StockSGXQ.GuaDanDataList.Add(guadan);
                    }
                    else
                    {
                        TradeDataManager.StockSGXQ.GuaDanDataList.Insert(0, guadan);    // 插入到表的最前面
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 添加股票的挂单
        /// </summary>
        /// <param name="guadan"></param>
        /// <param name="addOrInsertGuaDan"></param>
        void addGuaDanInfoStock(GuaDanInfo guadan, string addOrInsertGuaDan)
        {
            try
            {
                // The target list is chosen by the entry's own jiaoyisuo_code, so one helper
                // serves every exchange that the TradeDataManager indexer knows.
                string jiaoyiSuo = guadan.jiaoyisuo_code;
                var stockData = BaseLib.TradeDataManager.Instance[jiaoyiSuo];
                lock (stockData.GuaDanDataList)
                {
                    if (addOrInsertGuaDan == "add")
                    {
                        stockData.GuaDanDataList.Add(guadan);
                    }
                    else
                    {
                        stockData.GuaDanDataList.Insert(0, guadan);    // 插入到表的最前面
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据成交变化传过来的委托数据同步到挂单中
        /// </summary>
        /// <param name="info"></param>  
        public void updateGuaDanDataByWeituoInfoStockCN(WeiTuoInfo info, string addOrInsertGuaDan = "insert") //insert表示插入到挂单的最前面
        {
            try
            {
                // Without an order number there is nothing to match against the pending list, so
                // the update is skipped.
                if (info == null || GlobalFunctions.isNull(info.orderNo))
                {
                    return;
                }
                // 根据委托id获取到跟单信息   可能有瑕疵
                GuaDanInfo guadanInfo = null;
                // The lookup is by orderNo alone under the list lock. The lock is released before
                // the list is changed below.
                lock (GlobalValues.GuaDanDataListStockCN)
                {
                    guadanInfo = GlobalValues.GuaDanDataListStockCN.FirstOrDefault(p => p.orderNo == info.orderNo);
                }
                // The five listed statuses end an order's pending life. A non-final order with no
                // entry gets a new one; a non-final order with an entry is passed to
                // updateGuadanData as TradeType.guPiao; a final status leads to removal.
                if (guadanInfo == null && info.status != GlobalConstants.TRADE_STATUS_WANQUAN && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                     && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    // 增加挂单
                    GuaDanInfo newGuadanInfo = changeWeiTuoToGuaDan(info);
                    // The new entry is added on main's thread. The default "insert" puts it at the
                    // front of the A-share list.
                    main.Invoke(new Action(() =>
                    {
                        addGuaDanInfoStockCN(newGuadanInfo, addOrInsertGuaDan);
                    }));

                    // Reports a volume Add at the order's price and side, using its full
                    // tradeNumber.
                    GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Add, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(info.tradeNumber)); // 更新盘口挂单


                }
                else if (info.status != GlobalConstants.TRADE_STATUS_WANQUAN && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                    && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    // 修改挂单数据
                    updateGuadanData(info, guadanInfo, TradeType.guPiao);
                }
                else
                {
                    // For a final status, an Update carrying the entry's restNumber is raised only
                    // when an entry was found.
                    if (guadanInfo != null)
                    {
                        GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Update, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber)); // 更新盘口挂单

                    }
                    // 删除挂单 
                    main.Invoke(new Action(() =>
                    {
                        // Removal runs on main's thread under the same list lock.
                        lock (GlobalValues.GuaDanDataListStockCN)
                        {
                            GlobalValues.GuaDanDataListStockCN.Remove(guadanInfo);
                        }
                    }));
                }

            }
            catch (Exception ex)
            {
                // Errors anywhere in the sync are logged and the list is left as it was at that
                // point.
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 现货金的
        /// </summary>
        /// <param name="info"></param>
        public void updateGuaDanDataByWeituoInfoSpotGold(WeiTuoInfo info)
        {
            try
            {
                // Same rules as the A-share sync, applied to the spot list.
                if (info == null || GlobalFunctions.isNull(info.orderNo))
                {
                    return;
                }
                // 根据委托id获取到跟单信息   可能有瑕疵
                GuaDanInfo guadanInfo = null;
                // The spot entry is matched by orderNo only.
                lock (GlobalValues.GuaDanDataListSpot)
                {
                    guadanInfo = GlobalValues.GuaDanDataListSpot.FirstOrDefault(p => p.orderNo == info.orderNo);
                }
                // Same five final statuses. A non-final order with an entry is updated with
                // TradeType.xianHuo.
                if (guadanInfo == null && info.status != GlobalConstants.TRADE_STATUS_WANQUAN && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                    && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    // 增加挂单
                    GuaDanInfo newGuadanInfo = changeWeiTuoToGuaDan(info);
                    // A new spot entry goes through the time-sorted insert, not through a front
                    // insert.
                    main.Invoke(new Action(() =>
                    {
                        addGuaDanInfoSpotGold(newGuadanInfo);
                    }));

                    // The order-book volume gains the order's full tradeNumber at its price and
                    // side.
                    GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Add, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(info.tradeNumber)); // 更新盘口挂单

                }
                else if (info.status != GlobalConstants.TRADE_STATUS_WANQUAN && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                     && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    // 修改挂单数据
                    updateGuadanData(info, guadanInfo, TradeType.xianHuo);
                }
                else
                {
                    // When a final order had an entry, its remaining quantity is reported before
                    // removal.
                    if (guadanInfo != null)
                    {
                        GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Update, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber)); // 更新盘口挂单

                    }
                    // 删除挂单 
                    main.Invoke(new Action(() =>
                    {
                        // The entry is dropped from the spot list on main's thread.
                        lock (GlobalValues.GuaDanDataListSpot)
                        {
                            GlobalValues.GuaDanDataListSpot.Remove(guadanInfo);
                        }
                    }));
                }

            }
            catch (Exception ex)
            {
                // Failures are logged only.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
