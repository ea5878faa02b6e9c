/*
 * Keeps fill summaries and applies incoming futures fills. Stock totals are kept in two ways. One
 * way merges a single fill into the per-exchange total that has the same code and buy/sell side.
 * The other rebuilds the totals for a trade type by grouping its whole detail list. New totals go
 * through AddChengjiaoTotalData, run via the main object's Invoke. The futures insert helpers keep
 * rows for the same contract next to each other. generateFilledDataInner parses a futures fill
 * message and drops repeats, then records the detail before updating positions, totals and the
 * matching order; a fill with no matching order is queued.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Merges one stock fill into the per-exchange total keyed by code and buy/sell side. If
        /// that total is missing, it creates one instead.
        /// </summary>
        private  void UpdateStockChengJiaoTotal(ChengJiaoDetailInfo info)
        {
            try
            {
                // The exchange code selects the exchange's data. If no data exists for it, the
                // fill is logged and left out of every total.
                TradeDataInfo dataInfo = BaseLib.TradeDataManager.Instance[info.jiaoyisuo_code];
                if (dataInfo == null)
                {
                    GlobalFunctions.logOperation("未找到股票TradeDataInfo 交易所:" + info.jiaoyisuo_code);
                    return;
                }


                ChengJiaoInfo totalchengjiaoInfo = null;
                // The list is locked only for the search. The merge below locks the found total
                // itself.
                lock (dataInfo.ChengJiaoDataList)
                {
                    totalchengjiaoInfo = dataInfo.ChengJiaoDataList.FirstOrDefault(p => p.code == info.code && p.buySale == info.buySale);
                }
                // Averages get two more decimals than the instrument's quote precision, so a quote
                // with 2 decimals shows the average with 4. A code without stock info counts as a
                // quote with no decimals, so its fill still reaches the summary.
                int dotLength = BaseLib.GlobalFunctions.getMoneyDotLength(BaseLib.GlobalFunctions.GetStockInfo(info.code, dataInfo.TradeType)) + 2;
                if (totalchengjiaoInfo != null)
                {
                    lock (totalchengjiaoInfo)
                    {
                        // Volume-weighted average, e.g. a total of 100 at 10.00 plus a fill of 50
                        // at 10.30 gives (515 + 1000) / 150 = 10.10. If both quantities are zero
                        // the division throws, the catch logs it, and the total is left unchanged.
                        totalchengjiaoInfo.ActOkAdvPrice = ((info.okAdvPrice.Decimal() * info.okNumber.Int() + totalchengjiaoInfo.ActOkAdvPrice.Decimal() * totalchengjiaoInfo.ActOkAdvNumber.Int())
                            / (decimal)(info.okNumber.Int() + totalchengjiaoInfo.ActOkAdvNumber.Int()))
                            .ToString();
                        // This must come after the average, because the average above reads the
                        // old quantity.
                        totalchengjiaoInfo.ActOkAdvNumber = (info.okNumber.Int() + totalchengjiaoInfo.ActOkAdvNumber.Int()).ToString();

                        // The unrounded values stay in the Act fields so later merges don't build
                        // up rounding error; only the shown fields are formatted.
                        totalchengjiaoInfo.okAdvPrice = GlobalFunctions.getFormatMoney(totalchengjiaoInfo.ActOkAdvPrice, dotLength);
                        totalchengjiaoInfo.okNumber = totalchengjiaoInfo.ActOkAdvNumber;
                        // Commission is a plain running sum, kept at the global money precision
                        // instead of the instrument's.
                        totalchengjiaoInfo.shouxufei = GlobalFunctions.getFormatMoney((totalchengjiaoInfo.shouxufei.Decimal() + info.shouxufei.Decimal()).ToString(), GlobalValues.moneyDotLen);
                    }
                }
                else
                {

                    // The first fill for this code and side starts the total. Its time is the
                    // current time, not the fill time.
                    totalchengjiaoInfo = new ChengJiaoInfo();
                    totalchengjiaoInfo.code = info.code;
                    totalchengjiaoInfo.name = info.name;
                    totalchengjiaoInfo.buySale = info.buySale;
                    totalchengjiaoInfo.jiaoyisuo_code = info.jiaoyisuo_code;
                    totalchengjiaoInfo.ActOkAdvPrice = info.okAdvPrice;
                    totalchengjiaoInfo.okAdvPrice = GlobalFunctions.getFormatMoney(totalchengjiaoInfo.ActOkAdvPrice, dotLength);
                    totalchengjiaoInfo.ActOkAdvNumber = info.okNumber;
                    totalchengjiaoInfo.okNumber = info.okNumber;
                    totalchengjiaoInfo.codeType = info.codeType;
                    totalchengjiaoInfo.shouxufei = info.shouxufei;
                    totalchengjiaoInfo.accountNo = info.accountNo;
                    totalchengjiaoInfo.currencyName = info.currencyName;
                    totalchengjiaoInfo.currencyNo = info.currencyNo;
                    totalchengjiaoInfo.time = GlobalFunctions.getCurrentTime();
                    totalchengjiaoInfo.tradeAddress = info.tradeAddress;
                    // The insert runs through the main object's Invoke rather than on the calling
                    // thread.
                    main.frontServerObj.main.Invoke(new Action(() =>
                    {
                        AddChengjiaoTotalData(totalchengjiaoInfo);
                    }));
                }
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            
        }
        /// <summary>
        /// Rebuilds the stock totals for one trade type from every detail row, grouped by code and
        /// buy/sell side.
        /// </summary>
        private  void UpdateStockChengJiaoTotal(TradeType type)
        {
            try
            {
                BaseLib.TradeDataInfo dataInfo = BaseLib.TradeDataManager.Instance[type];
                if (dataInfo == null)
                {
                    BaseLib.GlobalFunctions.logOperation("未找到股票TradeDataInfo 交易所:" + type);
                    return;
                }


                // The query is lazy and only runs in the foreach below. Every group has at least
                // one row, so FirstOrDefault always returns the group's first detail, which
                // supplies the descriptive fields.
                var results = dataInfo.ChengJiaoDetailDataList.GroupBy(x => new { x.code, x.buySale })
                    .Select(x => new ChengJiaoInfo
                    {
                        code = x.Key.code,
                        buySale = x.Key.buySale,
                        name = x.FirstOrDefault().name,
                        jiaoyisuo_code = x.FirstOrDefault().jiaoyisuo_code,
                        codeType = x.FirstOrDefault().codeType,
                        accountNo = x.FirstOrDefault().accountNo,
                        currencyName = x.FirstOrDefault().currencyName,
                        currencyNo = x.FirstOrDefault().currencyNo,
                        time = GlobalFunctions.getCurrentTime(),
                        tradeAddress = x.FirstOrDefault().tradeAddress,
                        ActOkAdvNumber = x.Sum(y => y.okNumber.Int()).ToString(),
                        ActOkAdvPrice = (x.Sum(y => y.okAdvPrice.Decimal() * y.okNumber.Int()) / (decimal)x.Sum(y => y.okNumber.Int())).ToString(),
                        shouxufei = GlobalFunctions.getFormatMoney(x.Sum(y => y.shouxufei.Decimal()).ToString(), GlobalValues.moneyDotLen)

                    });
                foreach (var item in results)
                {
                    // Unlike the single-fill path, a code with no stock info is skipped here and
                    // gets no total.
                    BaseLib.StockInfo info = BaseLib.GlobalFunctions.GetStockInfo(item.code, dataInfo.TradeType);
                    if (info == null)
                    {
                        BaseLib.GlobalFunctions.logOperation("未找到股票 code:" + item.code);
                        continue;
                    }
                    // The average is shown with two more decimals than the stock's own precision.
                    int dotLength = info.dotLength + 2;
                    item.okNumber = item.ActOkAdvNumber;
                    item.okAdvPrice = BaseLib.GlobalFunctions.getFormatMoney(item.ActOkAdvPrice, dotLength);
                    // Each rebuilt total is inserted one at a time through the main object's
                    // Invoke.
                    main.frontServerObj.main.Invoke(new Action(() =>
                    {
                        AddChengjiaoTotalData(item);
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Rebuilds stock totals for every stock trade type in turn.
        /// </summary>
        public void UpdateStockChengJiaoTotal()
        {
            try
            {
                foreach (TradeType type in BaseLib.TradeDataManager.StockTradeTypeList)
                {
                    // The per-type method catches its own exceptions, so one failing type doesn't
                    // stop the later ones.
                    UpdateStockChengJiaoTotal(type);
                }
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Inserts a total into the global list so that rows for the same code stay next to each
        /// other.
        /// </summary>
        private  void updateChengjiaoTotalDataFutures(BaseLib.ChengJiaoInfo chengjiaoTotalInfo)
        {
            try
            {
                // Only the first row with the same code is found; the side of that row is not
                // checked.
                int index = -1;
                //合约code
                for (int i = 0; i < GlobalValues.ChengJiaoDataList.Count; i++)
                {
                    if (GlobalValues.ChengJiaoDataList[i].code.Equals(chengjiaoTotalInfo.code))
                    {
                        index = i;
                        break;
                    }
                }
                if (index != -1)
                {
                    // A buy goes right after the matched row and a sell right before it. For
                    // example, with [A sell, B buy], a new A buy goes to index 1, giving [A sell,
                    // A buy, B buy].
                    if (chengjiaoTotalInfo.buySale.Equals(GlobalConstants.TRADE_BUYSALE_BUY))
                    {
                        lock (GlobalValues.ChengJiaoDataList) { GlobalValues.ChengJiaoDataList.Insert(index + 1, chengjiaoTotalInfo); }
                    }
                    else
                    {
                        lock (GlobalValues.ChengJiaoDataList) { GlobalValues.ChengJiaoDataList.Insert(index, chengjiaoTotalInfo); }
                    }
                }
                else
                {
                    // A code with no row yet goes to the top of the list.
                    lock (GlobalValues.ChengJiaoDataList) { GlobalValues.ChengJiaoDataList.Insert(0, chengjiaoTotalInfo); }
                }
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Inserts a total into its exchange's list with the same rule as the global helper above:
        /// buy after the first same-code row, sell before it, and a new code at the top.
        /// </summary>
        private  void AddChengjiaoTotalData(BaseLib.ChengJiaoInfo chengjiaoTotalInfo)
        {
            try
            {
                // The list is picked by the total's exchange code. If there is no data for it, the
                // total is logged and dropped.
                TradeDataInfo dataInfo =  TradeDataManager.Instance[chengjiaoTotalInfo.jiaoyisuo_code];
                
                if (dataInfo == null)
                {
                    GlobalFunctions.logOperation("未找到股票TradeDataInfo 交易所:" + chengjiaoTotalInfo.jiaoyisuo_code);
                    return;
                }
                int index = -1;
                //合约code
                for (int i = 0; i < dataInfo.ChengJiaoDataList.Count; i++)
                {
                    if (dataInfo.ChengJiaoDataList[i].code.Equals(chengjiaoTotalInfo.code))
                    {
                        index = i;
                        break;
                    }
                }
                // The search ran without the lock, so the index is only locked at insert time.
                if (index != -1)
                {
                    // Keeping buys after and sells before the matched row keeps each code's rows
                    // together.
                    if (chengjiaoTotalInfo.buySale.Equals(GlobalConstants.TRADE_BUYSALE_BUY))
                    {
                        lock (dataInfo.ChengJiaoDataList) { dataInfo.ChengJiaoDataList.Insert(index + 1, chengjiaoTotalInfo); }
                    }
                    else
                    {
                        lock (dataInfo.ChengJiaoDataList) { dataInfo.ChengJiaoDataList.Insert(index, chengjiaoTotalInfo); }
                    }
                }
                else
                {
                    lock (dataInfo.ChengJiaoDataList) { dataInfo.ChengJiaoDataList.Insert(0, chengjiaoTotalInfo); }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Inserts a total into the domestic futures list, grouping by contract code and then by
        /// the open/close flag.
        /// </summary>
        private  void updateChengjiaoTotalDataFuturesInner(BaseLib.ChengJiaoInfo chengjiaoTotalInfo)
        {
            try
            {
                int index = -1;
                int index1 = -1;
                // index ends at the first row with the same code and the same open/close flag. If
                // no row has both, it ends at the last row with the same code, because the loop
                // only breaks on a full match.
                for (int i = 0; i < BaseLib.GlobalValues.ChengJiaoDataListFuturesCN.Count; i++)
                {
                    //查找代码
                    if (BaseLib.GlobalValues.ChengJiaoDataListFuturesCN[i].code.Equals(chengjiaoTotalInfo.code))
                    {
                        index = i;
                        // For example, with [X open(0), X close(1)], a new X close entry matches
                        // at i = 1, so index = index1 = 1.
                        if (BaseLib.GlobalValues.ChengJiaoDataListFuturesCN[i].addReduce == chengjiaoTotalInfo.addReduce)
                        {
                            index1 = i;
                            break;
                        }

                    }
                }
                if (index != -1)
                {
                    // With a full match, a buy goes after the matched row and a sell before it, as
                    // in the non-futures helpers.
                    if (index1 != -1)
                    {
                        if (chengjiaoTotalInfo.buySale.Equals(BaseLib.GlobalConstants.TRADE_BUYSALE_BUY))
                        {
                            lock (BaseLib.GlobalValues.ChengJiaoDataListFuturesCN)
                            {
                                BaseLib.GlobalValues.ChengJiaoDataListFuturesCN.Insert(index + 1, chengjiaoTotalInfo);
                            }
                        }
                        else
                        {
                            lock (BaseLib.GlobalValues.ChengJiaoDataListFuturesCN)
                            {
                                BaseLib.GlobalValues.ChengJiaoDataListFuturesCN.Insert(index, chengjiaoTotalInfo);
                            }
                        }
                    }
                    else//如果开平仓标志不相同，则插入到前面
                    {
                        lock (BaseLib.GlobalValues.ChengJiaoDataListFuturesCN)
                        {
                            // Here index points at the last row of this code. The new flag's row
                            // goes just before it and so still stays inside the code's block.
                            BaseLib.GlobalValues.ChengJiaoDataListFuturesCN.Insert(index, chengjiaoTotalInfo);
                        }
                    }
                }
                else
                {
                    lock (BaseLib.GlobalValues.ChengJiaoDataListFuturesCN)
                    {
                        // A contract with no row yet goes to the top.
                        BaseLib.GlobalValues.ChengJiaoDataListFuturesCN.Insert(0, chengjiaoTotalInfo);
                    }
                }
            }catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Same grouping rule as the domestic futures helper, applied to the Ine total list: code
        /// first, then open/close flag, with buys after and sells before a full match.
        /// </summary>
        private  void updateChengjiaoTotalDataFuturesIne(BaseLib.ChengJiaoInfo chengjiaoTotalInfo)
        {
            try
            {
                int index = -1;
                int index1 = -1;
                // When only the code matches, index ends at the last such row. When code and flag
                // both match, index is the first full match.
                for (int i = 0; i < BaseLib.GlobalValues.ChengJiaoDataListTotalIne.Count; i++)
                {
                    //查找代码
                    if (BaseLib.GlobalValues.ChengJiaoDataListTotalIne[i].code.Equals(chengjiaoTotalInfo.code))
                    {
                        index = i;
                        if (BaseLib.GlobalValues.ChengJiaoDataListTotalIne[i].addReduce == chengjiaoTotalInfo.addReduce)
                        {
                            index1 = i;
                            break;
                        }

                    }
                }
                if (index != -1)
                {
                    if (index1 != -1)
                    {
                        if (chengjiaoTotalInfo.buySale.Equals(BaseLib.GlobalConstants.TRADE_BUYSALE_BUY))
                        {
                            lock (BaseLib.GlobalValues.ChengJiaoDataListTotalIne)
                            {
                                BaseLib.GlobalValues.ChengJiaoDataListTotalIne.Insert(index + 1, chengjiaoTotalInfo);
                            }
                        }
                        else
                        {
                            lock (BaseLib.GlobalValues.ChengJiaoDataListTotalIne)
                            {
                                BaseLib.GlobalValues.ChengJiaoDataListTotalIne.Insert(index, chengjiaoTotalInfo);
                            }
                        }
                    }
                    else//如果开平仓标志不相同，则插入到前面
                    {
                        lock (BaseLib.GlobalValues.ChengJiaoDataListTotalIne)
                        {
                            // A new open/close flag for a known code is placed just before the
                            // last row of that code.
                            BaseLib.GlobalValues.ChengJiaoDataListTotalIne.Insert(index, chengjiaoTotalInfo);
                        }
                    }
                }
                else
                {
                    lock (BaseLib.GlobalValues.ChengJiaoDataListTotalIne)
                    {
                        // An unseen contract starts at the top of the list.
                        BaseLib.GlobalValues.ChengJiaoDataListTotalIne.Insert(0, chengjiaoTotalInfo);
                    }
                }
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Turns one domestic futures fill message into a detail record and spreads it to the
        /// detail list, positions, totals and the matching order.
        /// </summary>
        public  void generateFilledDataInner(NetInfo obj)
        {
            try
            {
                // The flag marks that a fill is being handled. Each exit path resets it, and the
                // finally block resets it again.
                filledDataOnDoingFlag = true;

                FilledResponseInfo responseInfo = new FilledResponseInfo();
                // The message payload is parsed from the infoT text.
                responseInfo.MyReadString(obj.infoT);
                lock (GlobalValues.ChengJiaoDetailDataListFuturesCN)
                {
                    // A fill counts as already seen when the trimmed fill number, fill time and
                    // local number all match an existing detail row. Any one of them differing
                    // lets it through.
                    BaseLib.Bean.ChengJiaoDetailInfo cjInfo = GlobalValues.ChengJiaoDetailDataListFuturesCN.Where(p => p.filledNo == responseInfo.filledNo.Trim() && p.time == responseInfo.filledTime && p.localNo == responseInfo.localNo).FirstOrDefault();
                    if (cjInfo != null)
                    {
                        GlobalFunctions.logOperation("成交数据已经处理过了：filledNo=" + responseInfo.filledNo + ";localNo=" + obj.localSystemCode + ";systemNo=" + obj.systemCode);
                        filledDataOnDoingFlag = false;
                        return;
                    }
                }

                // A fill for an unknown contract is logged and dropped. The finally block still
                // clears the flag.
                CommonClassLib.UseContract cu = GlobalFunctions.getContractInfoFuturesInner(responseInfo.code);
                if (cu==null)
                {
                    GlobalFunctions.logOperation("generateFilledDataInner处理合约不存在！" + (obj).MyToString());
                    return;
                }
                // The price precision comes from the contract and is used to format the fill price
                // below.
                int dotLength = 0;
                if (cu != null)
                {
                    dotLength = GlobalFunctions.getMoneyDotLength(cu);
                }
                
                
                BaseLib.Bean.ChengJiaoDetailInfo info = new BaseLib.Bean.ChengJiaoDetailInfo();

                info.accountNo = responseInfo.accountNo;
                info.buySale = GlobalFunctions.getBuySaleByCode(responseInfo.buySale);
                info.code = responseInfo.code;
                info.jiaoyisuo_code = responseInfo.exchangeCode;                 
                // The stock info may be missing. Name, currency name and exchange then stay null,
                // while the currency number and type come from the contract.
                StockInfo expInfo = GlobalFunctions.getStockInfoFuturesInner(responseInfo.code);
                if (cu != null)
                {
                    info.name = expInfo?.name;             
                    info.currencyNo = cu.CommodityFCurrencyNo;
                    info.currencyName = expInfo?.currencyNo;
                    info.tradeAddress = expInfo?.jiaoyisuo;
                    info.codeType = getHeYueTypeName(cu.FCommodityType);
                }

                info.filledNo = responseInfo.filledNo.Trim();
                info.okNumber = responseInfo.filledNumber;
                info.pingcangNumber = "0";
                // The fill price is kept to the contract's own precision, not the extra two
                // decimals used for averages.
                info.okAdvPrice = GlobalFunctions.getFormatMoney(responseInfo.filledPrice, dotLength);
                info.orderNo = responseInfo.orderNo.Trim();
               
                // An empty commission is stored as zero so later sums can parse it.
                info.shouxufei = GlobalFunctions.getFormatMoney(BaseLib.GlobalFunctions.isNull(responseInfo.commsion)?"0":responseInfo.commsion, BaseLib.GlobalValues.moneyDotLen);
                info.systemNo = responseInfo.systemNo;
                info.time = responseInfo.filledTime;             
                info.date = responseInfo.filledDate;
                info.localNo = obj.localSystemCode;
                info.tradeType = GlobalFunctions.getOrderTypeByCd(responseInfo.orderType);
                info.deliveryDate = responseInfo.deliveryDate;
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(responseInfo.deliveryDate);
                info.addReduce = GlobalFunctions.getAddReduceByCode(responseInfo.addReduce);
                info.zuheType = GlobalConstants.TRADE_ZUHETYPE_DANTUI_HEYUE;
               

                // Only option contracts get a royalty.
                if (info.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                {
                    decimal uv = GlobalFunctions.getRealUnitValue(cu);
                    // Royalty is the real price times unit value times quantity. For example, a
                    // price of 2.5 with a unit value of 10 and a quantity of 3 gives 75.
                    decimal royalty =  GlobalFunctions.getRealPrice(cu,GlobalFunctions.PaseDecimal( info.okAdvPrice)) * uv * GlobalFunctions.PaseInt(info.okNumber);
                    if(info.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        // A buy pays the royalty, so it is stored as negative, e.g. -75, while a
                        // sell keeps +75.
                        royalty *= -1;
                    }
                    info.royalty = GlobalFunctions.getFormatMoney(royalty.ToString(), GlobalValues.moneyDotLen);
                    
                }
                // The matching order is found by local number. It supplies the order price and is
                // also indexed by exchange plus order number if that key is not there yet.
                BaseLib.Bean.WeiTuoInfo weituoInfo = BaseLib.GlobalFunctions.getWeituoInfoByLocalNo(info.localNo);
                if (weituoInfo != null)
                {
                    info.tradePrice = weituoInfo.tradePrice;
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, weituoInfo);
                    }
                }
                // The detail goes to the top of the shared list through the main object's Invoke,
                // under the same lock the repeat check uses.
                main.Invoke(new Action(() =>
                {
                    lock (GlobalValues.ChengJiaoDetailDataListFuturesCN)
                    {
                        GlobalValues.ChengJiaoDetailDataListFuturesCN.Insert(0, info);

                    }
                }));
                // While data is loading, positions and totals are not updated fill by fill.
                if (!main.frontServerConnectionObj_CITT.isLoadDataFlag)
                {
                    updateChicangByFilledDataInnerNew(info);
                    generateChengJiaoTotalDataAccordingToChengJiaoDetailInfoInner(info);
                }               
                // If the order isn't known yet, the fill is queued so it can be applied to the
                // order later.
                if (!updateWeituoByChengjiaodetailInner(info))
                {
                    waitUpdateWeituoInfoChengJiaoDetailInfoListInner.Add(info);
                }

                // The flag is cleared before the position refresh and the sound, so those steps
                // don't count as handling the fill.
                filledDataOnDoingFlag = false;

                // Outside loading, every new fill asks the server for a fresh position list.
                if (!main.frontServerConnectionObj_CITT.isLoadDataFlag)
                {
                    main.frontServerConnectionObj_CITT.requestHoldList();
                }

                // The fill sound plays only when the common notice setting is "1". It runs through
                // the main object's Invoke.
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
                GlobalFunctions.logException(ex);
            }
            finally
            {
                // Also clears the flag after an exception or an early return.
                filledDataOnDoingFlag = false;
            }
        }

        /// <summary>
        /// Applies a fill to its order: weighted average price, filled quantity, commission, status
        /// and the list of fill numbers. It returns false only when no order exists or an exception
        /// is thrown; the caller then queues the fill.
        /// </summary>
        private bool updateWeituoByChengjiaodetailInner(ChengJiaoDetailInfo info)
        {
            try
            {
                BaseLib.Bean.WeiTuoInfo weituoInfo = BaseLib.GlobalFunctions.getWeituoInfoByLocalNo(info.localNo);
                // Fill numbers are kept as "a;b;". Adding ";" in front lets the search match whole
                // numbers only: fill "2" doesn't match in ";12;". A repeat fill or a completed
                // order returns true, so the fill isn't queued.
                if (weituoInfo != null)
                {
                    //存在的成交单，取消
                    if ((";" + weituoInfo.filledNos).IndexOf(";" + info.filledNo + ";") >= 0 || weituoInfo.status == GlobalConstants.TRADE_STATUS_WANQUAN)
                    {
                        return true;
                    }
                    // An order already filled in full is clamped to its order quantity and marked
                    // complete, and this fill is not added.
                    if (GlobalFunctions.PaseInt(weituoInfo.okNumber) >= GlobalFunctions.PaseInt(weituoInfo.tradeNumber))
                    {
                        weituoInfo.okNumber = weituoInfo.tradeNumber;
                        weituoInfo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                        return true;
                    }
                    // The first fill sets the average price directly.
                    if (BaseLib.GlobalFunctions.isNull(weituoInfo.ActOkAdvPrice))
                    {
                        weituoInfo.ActOkAdvPrice = info.okAdvPrice;
                    }
                    else
                    {
                        // Weighted average, e.g. 4 at 100 plus a fill of 2 at 103 gives (400 +
                        // 206) / 6 = 101. It reads okNumber before that is raised below.
                        weituoInfo.ActOkAdvPrice = ((GlobalFunctions.PaseInt(weituoInfo.okNumber) * GlobalFunctions.PaseDecimal(weituoInfo.ActOkAdvPrice) + GlobalFunctions.PaseInt(info.okNumber) * GlobalFunctions.PaseDecimal(info.okAdvPrice)) / ((GlobalFunctions.PaseInt(weituoInfo.okNumber) + GlobalFunctions.PaseInt(info.okNumber)))).ToString();
                    }
                    weituoInfo.okAdvPrice = BaseLib.GlobalFunctions.getFormatMoney(weituoInfo.ActOkAdvPrice, BaseLib.GlobalFunctions.getMoneyDotLength(BaseLib.GlobalFunctions.getContractInfoFuturesInner(info.code)) + 2);
                    // The quantity is raised only after the average, since the average uses the
                    // old quantity.
                    weituoInfo.okNumber = (BaseLib.GlobalFunctions.PaseInt(weituoInfo.okNumber) + BaseLib.GlobalFunctions.PaseInt(info.okNumber)).ToString();                   
                    weituoInfo.shouxufei = (GlobalFunctions.PaseDecimal(weituoInfo.shouxufei) + GlobalFunctions.PaseDecimal(info.shouxufei)).ToString();
                    // The status compares the texts of the filled and ordered quantities. Any
                    // mismatch, including overfill, is marked partially filled.
                    if (weituoInfo.okNumber == weituoInfo.tradeNumber)
                    {
                        weituoInfo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                    }
                    else
                    {
                        weituoInfo.status = GlobalConstants.TRADE_STATUS_BUFEN;
                    }
                    // The fill number is added with a trailing ";" so that later repeat checks
                    // match it.
                    weituoInfo.filledNos += info.filledNo + ";";

                    // Only orders tied to a strategy pass the update on to the strategy trigger
                    // logic.
                    if (!GlobalFunctions.isNull(weituoInfo.strategyId))
                    {
                        main.strategyTriggerLogic.updateStrategyOrderDataByDetailWeiTuoInfo(weituoInfo);
                    }
                    // Passes the updated order to updateGuaDanDataInnerByWeituoInfo with the
                    // "insert" mode.
                    updateGuaDanDataInnerByWeituoInfo(weituoInfo, "insert");
                    return true;
                }
                return false;
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
                // An exception reports the fill as not applied, so the caller queues it.
                return false;
            }
        }
    }
}
