/*
 * Keeps aggregated fill rows, one per code and buySale, each with a quantity-weighted average
 * price and a summed fee. It also turns incoming fill reports into detail rows and folds them into
 * their orders. For stocks, each exchange's TradeDataInfo holds both the detail list and the total
 * list. Totals are either folded in one fill at a time or rebuilt per trade type from all details,
 * and new rows enter the list through main.Invoke so that rows of one code stay adjacent. The
 * futures variants apply the same neighbour-insertion rule to global lists, and the inner ones
 * also match on addReduce. generateFilledDataInner parses a fill, drops repeats, records the
 * detail, updates positions and totals unless data is still loading, and then updates the order or
 * queues the fill until the order appears.
 */
using System;
using System.Collections.Generic;
using BaseLib;
using CommonClassLib;
using BaseLib.Bean;
using System.Linq;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// 更新汇总成交数据
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private void UpdateStockChengJiaoTotal(BaseLib.Bean.ChengJiaoDetailInfo info)
        {
            try
            {
                BaseLib.TradeDataInfo tradeInfo = BaseLib.TradeDataManager.Instance[info.jiaoyisuo_code];

                // The fill's exchange code selects the per-exchange data holder; without one there
                // is no list to total into, so the fill is only logged.
                if (tradeInfo == null)
                {
                    GlobalFunctions.logOperation(string.Format("未找到股票TradeDataInfo 交易所:{0}", info.jiaoyisuo_code));

                    return;
                }

                ChengJiaoInfo totalchengjiaoInfo = null;
                // 同一个交易所下， 先找到相同代码/买卖的累加行
                lock (tradeInfo.ChengJiaoDataList)
                {
                    // Totals are keyed by code plus buySale, so a buy and a sell of the same code
                    // keep separate rows; only this lookup runs under the list lock, and the
                    // update below locks the found row instead.
                    totalchengjiaoInfo = tradeInfo.ChengJiaoDataList.FirstOrDefault(p => p.code == info.code && p.buySale == info.buySale);
                }

                //根据证券代码区分小数点，一般情况都是股票或个股期权要特殊对待
                int dotLen = BaseLib.GlobalFunctions.getMoneyDotLength(BaseLib.GlobalFunctions.GetStockInfo(info.code, tradeInfo.TradeType)) + 2;
                // 找到后累加
                if (totalchengjiaoInfo != null)
                {
                    // 加锁 。 防止其他线程应为取消或者成交 正在操作
                    lock (totalchengjiaoInfo)
                    {
                        // Volume-weighted average of the running total and the new fill, computed
                        // before the quantity changes on the next line because it needs the old
                        // ActOkAdvNumber. Example: a total of 10 at 5.00 and a fill of 30 at 6.00
                        // give (30×6.00 + 10×5.00) / 40 = 5.75. If both quantities are zero the
                        // decimal division throws, and the catch below only logs it, leaving the
                        // row unchanged.
                        totalchengjiaoInfo.ActOkAdvPrice = ((info.okAdvPrice.Decimal() * info.okNumber.Int() + totalchengjiaoInfo.ActOkAdvPrice.Decimal() * totalchengjiaoInfo.ActOkAdvNumber.Int()) / (info.okNumber.Int() + totalchengjiaoInfo.ActOkAdvNumber.Int())).ToString();
                        totalchengjiaoInfo.ActOkAdvNumber = (info.okNumber.Int() + totalchengjiaoInfo.ActOkAdvNumber.Int()).ToString();
                        // The Act fields keep unrounded values; okAdvPrice and okNumber are the
                        // display copies, with the price rounded to dotLen, the instrument's money
                        // digits plus two extra places.
                        totalchengjiaoInfo.okAdvPrice = GlobalFunctions.getFormatMoney(totalchengjiaoInfo.ActOkAdvPrice, dotLen);
                        totalchengjiaoInfo.okNumber = totalchengjiaoInfo.ActOkAdvNumber;
                        // Fees are summed and rounded to the global money precision, not to
                        // dotLen.
                        totalchengjiaoInfo.shouxufei = GlobalFunctions.getFormatMoney((totalchengjiaoInfo.shouxufei.Decimal() + info.shouxufei.Decimal()).ToString(), GlobalValues.moneyDotLen);
                    }
                }
                else
                {
                    // 否则就是新数据 增加一行存储

                    totalchengjiaoInfo = new ChengJiaoInfo();
                    // A new row copies the fill's identity and first values; the Act fields start
                    // equal to the fill so that later fills can be weighted against them.
                    totalchengjiaoInfo.code = info.code;
                    totalchengjiaoInfo.name = info.name;
                    totalchengjiaoInfo.buySale = info.buySale;
                    totalchengjiaoInfo.jiaoyisuo_code = info.jiaoyisuo_code;
                    totalchengjiaoInfo.ActOkAdvPrice = info.okAdvPrice;
                    totalchengjiaoInfo.okAdvPrice = BaseLib.GlobalFunctions.getFormatMoney(totalchengjiaoInfo.ActOkAdvPrice, dotLen);
                    totalchengjiaoInfo.ActOkAdvNumber = info.okNumber;
                    totalchengjiaoInfo.okNumber = info.okNumber;
                    totalchengjiaoInfo.codeType = info.codeType;
                    totalchengjiaoInfo.shouxufei = info.shouxufei;
                    totalchengjiaoInfo.accountNo = info.accountNo;
                    totalchengjiaoInfo.currencyName = info.currencyName;
                    totalchengjiaoInfo.currencyNo = info.currencyNo;
                    // The row's time is the local time of creation, not the fill's time.
                    totalchengjiaoInfo.time = BaseLib.GlobalFunctions.getCurrentTime();
                    totalchengjiaoInfo.tradeAddress = info.tradeAddress;

                    // The new row reaches the exchange's list only through the delegate passed to
                    // main.frontServerObj.main.Invoke, where AddChengjiaoTotalData places it
                    // beside rows of the same code.
                    main.frontServerObj.main.Invoke(new Action(() =>
                    {

                        AddChengjiaoTotalData(totalchengjiaoInfo);

                    }));
                }
            }
            catch (Exception e)
            {
                // Failures are logged here and not rethrown.
                GlobalFunctions.logException(e);
            }
        }


        /// <summary>
        /// Rebuilds totals for one trade type from its whole detail list instead of folding in a
        /// single fill; every group is handed to AddChengjiaoTotalData, which inserts rows and does
        /// not replace existing ones.
        /// </summary>
        private void UpdateStockChengJiaoTotal(BaseLib.TradeType type)
        {
            try
            {

                TradeDataInfo tradeInfo = TradeDataManager.Instance[type];
                if (tradeInfo == null)
                {
                    GlobalFunctions.logOperation($"未找到股票TradeDataInfo 交易所:{type}");

                    return;
                }

                // Details are grouped by code and buySale. Descriptive fields come from the first
                // detail of each group, quantity and fee are summed, and the price is the
                // quantity-weighted mean. Example: 100 at 2.50 and 300 at 2.70 give ActOkAdvNumber
                // 400 and ActOkAdvPrice (250 + 810) / 400 = 2.65. The Select is lazy, so each
                // group is built as the loop reaches it, and a group whose quantities sum to zero
                // throws and ends this trade type.
                foreach (ChengJiaoInfo totalchengjiaoInfo in tradeInfo.ChengJiaoDetailDataList.GroupBy(x => new { x.code, x.buySale }).Select(x => new ChengJiaoInfo
                {
                    code = x.Key.code,
                    buySale = x.Key.buySale,
                    name = x.FirstOrDefault().name,
                    jiaoyisuo_code = x.FirstOrDefault().jiaoyisuo_code,
                    codeType = x.FirstOrDefault().codeType,
                    accountNo = x.FirstOrDefault().accountNo,
                    currencyName = x.FirstOrDefault().currencyName,
                    currencyNo = x.FirstOrDefault().currencyNo,
                    time = BaseLib.GlobalFunctions.getCurrentTime(),
                    tradeAddress = x.FirstOrDefault().tradeAddress,
                    ActOkAdvNumber = x.Sum(y => y.okNumber.Int()).ToString(),
                    ActOkAdvPrice = (x.Sum(y => y.okAdvPrice.Decimal() * y.okNumber.Int()) / x.Sum(y => y.okNumber.Int())).ToString(),
                    shouxufei = x.Sum(y => y.shouxufei.Decimal()).ToString()

                }))
                {
                    // Groups whose code has no StockInfo for this trade type are logged and
                    // skipped, so they get no total row.
                    StockInfo stockinfo = GlobalFunctions.GetStockInfo(totalchengjiaoInfo.code, tradeInfo.TradeType);
                    if (stockinfo == null)
                    {
                        GlobalFunctions.logOperation("未找到股票 code:" + totalchengjiaoInfo.code);
                        continue;
                    }
                    // Here the price precision is the stock's own dotLength plus two, and the
                    // summed fee keeps its raw decimal string without getFormatMoney, unlike the
                    // per-fill path.
                    int dotLen = stockinfo.dotLength + 2;


                    totalchengjiaoInfo.okNumber = totalchengjiaoInfo.ActOkAdvNumber;
                    totalchengjiaoInfo.okAdvPrice = BaseLib.GlobalFunctions.getFormatMoney(totalchengjiaoInfo.ActOkAdvPrice, dotLen);
                    // Each row is queued separately; foreach gives each iteration its own loop
                    // variable, so each lambda adds its own row.
                    main.frontServerObj.main.Invoke(new Action(() =>
                    {

                        AddChengjiaoTotalData(totalchengjiaoInfo);
                    }));
                }


            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Public entry point that rebuilds totals for every type in
        /// TradeDataManager.StockTradeTypeList; each per-type call logs its own exceptions, so one
        /// failing type does not stop the rest.
        /// </summary>
        public void UpdateStockChengJiaoTotal()
        {
            try
            {
                foreach (var type in TradeDataManager.StockTradeTypeList)
                {
                    UpdateStockChengJiaoTotal(type);
                }

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }

        }


        /// <summary>
        /// 更新汇总成交数据 - 外盘期货
        /// </summary>
        /// <param name="chengjiaoTotalInfo"></param>
        private void updateChengjiaoTotalDataFutures(ChengJiaoInfo chengjiaoTotalInfo)
        {
            try
            {
                // flag holds the index of the first row with the same code, or -1 when the code
                // has no row yet.
                int flag = -1;
                for (int i = 0; i < GlobalValues.ChengJiaoDataList.Count; i++)
                {
                    if (GlobalValues.ChengJiaoDataList[i].code.Equals(chengjiaoTotalInfo.code))
                    {
                        flag = i;
                        break;
                    }
                }
                if (flag != -1)
                {
                    // A buy row goes directly after that first row, and a sell row takes its index
                    // and pushes it down one. Example: with code A first at index 2, a buy lands
                    // at 3 and a sell at 2, and either way the rows of A stay adjacent.
                    if (chengjiaoTotalInfo.buySale.Equals(GlobalConstants.TRADE_BUYSALE_BUY))
                    {
                        //买的时候放在对应卖的上面
                        lock (GlobalValues.ChengJiaoDataList)
                            GlobalValues.ChengJiaoDataList.Insert(flag + 1, chengjiaoTotalInfo);
                    }
                    else
                    {
                        lock (GlobalValues.ChengJiaoDataList)
                            GlobalValues.ChengJiaoDataList.Insert(flag, chengjiaoTotalInfo);
                    }
                }
                else
                {
                    // A code not yet present goes to the top of the list.
                    lock (GlobalValues.ChengJiaoDataList)
                        GlobalValues.ChengJiaoDataList.Insert(0, chengjiaoTotalInfo);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }


        /// <summary>
        /// Same neighbour-insertion rule as updateChengjiaoTotalDataFutures, but on the total list
        /// of the exchange named by the row's jiaoyisuo_code; both stock total paths call it
        /// through Invoke.
        /// </summary>
        private void AddChengjiaoTotalData(ChengJiaoInfo chengjiaoTotalInfo)
        {
            try
            {
                TradeDataInfo tradeTypeInfo = TradeDataManager.Instance[chengjiaoTotalInfo.jiaoyisuo_code];
                if (tradeTypeInfo == null)
                {
                    GlobalFunctions.logOperation($"未找到股票TradeDataInfo 交易所:{chengjiaoTotalInfo.jiaoyisuo_code}");

                    return;
                }

                int flag = -1;
                for (int i = 0; i < tradeTypeInfo.ChengJiaoDataList.Count; i++)
                {
                    if (tradeTypeInfo.ChengJiaoDataList[i].code.Equals(chengjiaoTotalInfo.code))
                    {
                        flag = i;
                        break;
                    }
                }
                if (flag != -1)
                {
                    if (chengjiaoTotalInfo.buySale.Equals(GlobalConstants.TRADE_BUYSALE_BUY))
                    {
                        //买的时候放在对应卖的上面
                        lock (tradeTypeInfo.ChengJiaoDataList)
                            tradeTypeInfo.ChengJiaoDataList.Insert(flag + 1, chengjiaoTotalInfo);
                    }
                    else
                    {
                        lock (tradeTypeInfo.ChengJiaoDataList)
                            tradeTypeInfo.ChengJiaoDataList.Insert(flag, chengjiaoTotalInfo);
                    }
                }
                else
                {
                    // An unseen code goes to index 0, so the newest code shows first.
                    lock (tradeTypeInfo.ChengJiaoDataList)
                        tradeTypeInfo.ChengJiaoDataList.Insert(0, chengjiaoTotalInfo);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }



        /// <summary>
        /// Places a total row in ChengJiaoDataListFuturesCN next to rows of the same code,
        /// preferring a row that also shares addReduce.
        /// </summary>
        private void updateChengjiaoTotalDataFuturesInner(ChengJiaoInfo chengjiaoTotalInfo)
        {
            try
            {
                int flag1 = -1;
                int flag2 = -1;
                // flag1 moves to each row with a matching code until one also matches addReduce;
                // there flag2 is set and the scan stops. With no addReduce match, flag1 ends on
                // the last row of that code. Example: rows [X with another addReduce at 0, X with
                // the same addReduce at 1] give flag1 = flag2 = 1, so a buy is inserted at 2 and a
                // sell at 1.
                for (int i = 0; i < GlobalValues.ChengJiaoDataListFuturesCN.Count; i++)
                {
                    if (GlobalValues.ChengJiaoDataListFuturesCN[i].code.Equals(chengjiaoTotalInfo.code))
                    {
                        flag1 = i;
                        if (GlobalValues.ChengJiaoDataListFuturesCN[i].addReduce == chengjiaoTotalInfo.addReduce)
                        {
                            flag2 = i;
                            break;
                        }
                    }
                }
                if (flag1 != -1)
                {
                    if (flag2 != -1)
                    {
                        if (chengjiaoTotalInfo.buySale.Equals(GlobalConstants.TRADE_BUYSALE_BUY))
                        {
                            //买的时候放在对应卖的上面
                            lock (GlobalValues.ChengJiaoDataListFuturesCN)
                                GlobalValues.ChengJiaoDataListFuturesCN.Insert(flag1 + 1, chengjiaoTotalInfo);
                        }
                        else
                        {
                            lock (GlobalValues.ChengJiaoDataListFuturesCN)
                                GlobalValues.ChengJiaoDataListFuturesCN.Insert(flag1, chengjiaoTotalInfo);
                        }
                    }
                    else
                    {
                        // Same code but no addReduce match: the row goes in front of the last row
                        // of that code, whatever its buySale.
                        lock (GlobalValues.ChengJiaoDataListFuturesCN)
                            GlobalValues.ChengJiaoDataListFuturesCN.Insert(flag1, chengjiaoTotalInfo);
                    }
                }
                else
                {
                    // No row has this code yet, so the new row goes on top.
                    lock (GlobalValues.ChengJiaoDataListFuturesCN)
                        GlobalValues.ChengJiaoDataListFuturesCN.Insert(0, chengjiaoTotalInfo);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 更新汇总成交数据 - 国内期货
        /// </summary>
        /// <param name="chengjiaoTotalInfo"></param>
        private void updateChengjiaoTotalDataFuturesIne(ChengJiaoInfo chengjiaoTotalInfo)
        {
            try
            {
                // Same search and placement as updateChengjiaoTotalDataFuturesInner, applied to
                // ChengJiaoDataListTotalIne: match on code first, then on addReduce; buys go after
                // the matched index and sells at it.
                int flag1 = -1;
                int flag2 = -1;
                for (int i = 0; i < GlobalValues.ChengJiaoDataListTotalIne.Count; i++)
                {
                    if (GlobalValues.ChengJiaoDataListTotalIne[i].code.Equals(chengjiaoTotalInfo.code))
                    {
                        flag1 = i;
                        if (GlobalValues.ChengJiaoDataListTotalIne[i].addReduce == chengjiaoTotalInfo.addReduce)
                        {
                            flag2 = i;
                            break;
                        }
                    }
                }
                if (flag1 != -1)
                {
                    if (flag2 != -1)
                    {
                        if (chengjiaoTotalInfo.buySale.Equals(GlobalConstants.TRADE_BUYSALE_BUY))
                        {
                            //买的时候放在对应卖的上面
                            lock (GlobalValues.ChengJiaoDataListTotalIne)
                                GlobalValues.ChengJiaoDataListTotalIne.Insert(flag1 + 1, chengjiaoTotalInfo);
                        }
                        else
                        {
                            lock (GlobalValues.ChengJiaoDataListTotalIne)
                                GlobalValues.ChengJiaoDataListTotalIne.Insert(flag1, chengjiaoTotalInfo);
                        }
                    }
                    else
                    {
                        lock (GlobalValues.ChengJiaoDataListTotalIne)
                            GlobalValues.ChengJiaoDataListTotalIne.Insert(flag1, chengjiaoTotalInfo);
                    }
                }
                else
                {
                    lock (GlobalValues.ChengJiaoDataListTotalIne)
                        GlobalValues.ChengJiaoDataListTotalIne.Insert(0, chengjiaoTotalInfo);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }


        /// <summary>
        /// 全新架构的成交回报
        /// </summary>
        /// <param name="obj"></param>
        public void generateFilledDataInner(NetInfo obj)
        {
            try
            {
                // filledDataOnDoingFlag marks that a fill is being processed. It is cleared on the
                // duplicate return and before the hold-list request, and finally clears it on
                // every path.
                this.filledDataOnDoingFlag = true;

                // The fill arrives as text in obj.infoT, and MyReadString parses it into the
                // response fields.
                FilledResponseInfo filledResponseInfo = new FilledResponseInfo();
                ((NetParent)filledResponseInfo).MyReadString(obj.infoT);
                //如果已经存在这条成交记录就不再处理了
                lock (GlobalValues.ChengJiaoDetailDataListFuturesCN)
                {
                    // A fill counts as handled when a detail with the same trimmed filledNo, fill
                    // time and localNo is already in the detail list; such repeats are logged and
                    // dropped before any state changes.
                    if (GlobalValues.ChengJiaoDetailDataListFuturesCN.FirstOrDefault(p => p.filledNo == filledResponseInfo.filledNo.Trim() && p.time == filledResponseInfo.filledTime && p.localNo == filledResponseInfo.localNo) != null)
                    {
                        GlobalFunctions.logOperation("成交数据已经处理过了：filledNo=" + filledResponseInfo.filledNo + ";localNo=" + obj.localSystemCode + ";systemNo=" + obj.systemCode);

                        this.filledDataOnDoingFlag = false;
                        return;
                    }
                }
                // Without the contract there is no price precision or contract type, so the fill
                // is logged and dropped; finally still resets the flag.
                UseContract contractInfo = GlobalFunctions.getContractInfoFuturesInner(filledResponseInfo.code);
                if (contractInfo == null)
                {
                    GlobalFunctions.logOperation("generateFilledDataInner处理合约不存在！" + obj.MyToString());
                    return;
                }

                //价格要用的位数
                int mDotLen = 0;
                if (contractInfo != null)
                {
                    // mDotLen is this contract's price precision, used below to round the fill
                    // price.
                    mDotLen = GlobalFunctions.getMoneyDotLength(contractInfo);
                }


                ChengJiaoDetailInfo chengjiaoDetailInfo = new ChengJiaoDetailInfo();
                chengjiaoDetailInfo.accountNo = filledResponseInfo.accountNo;//资金账号
                chengjiaoDetailInfo.buySale = GlobalFunctions.getBuySaleByCode(filledResponseInfo.buySale);
                chengjiaoDetailInfo.code = filledResponseInfo.code;
                chengjiaoDetailInfo.jiaoyisuo_code = filledResponseInfo.exchangeCode;
                {
                    // Name, currency name and trade address come from the StockInfo and stay null
                    // when it is missing; the currency number and contract type come from the
                    // contract.
                    StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesInner(filledResponseInfo.code);
                    if (contractInfo != null)
                    {
                        chengjiaoDetailInfo.name = stockInfo?.name;

                        chengjiaoDetailInfo.currencyNo = contractInfo.CommodityFCurrencyNo;
                        chengjiaoDetailInfo.currencyName = stockInfo?.currencyNo;
                        chengjiaoDetailInfo.tradeAddress = stockInfo?.jiaoyisuo;
                        chengjiaoDetailInfo.codeType = getHeYueTypeName(contractInfo.FCommodityType);
                    }
                }
                // filledNo is trimmed so it matches the trimmed value used in the duplicate check
                // and the entries in the order's filledNos.
                chengjiaoDetailInfo.filledNo = filledResponseInfo.filledNo.Trim();

                chengjiaoDetailInfo.okNumber = filledResponseInfo.filledNumber;//成交数量
                chengjiaoDetailInfo.pingcangNumber = "0";//平仓数量

                chengjiaoDetailInfo.okAdvPrice = GlobalFunctions.getFormatMoney(filledResponseInfo.filledPrice, mDotLen);//成交平均价格
                chengjiaoDetailInfo.orderNo = filledResponseInfo.orderNo.Trim();//委托编号，相当于订单号
                // A null commission is treated as zero before it is rounded to the global money
                // precision.
                chengjiaoDetailInfo.shouxufei = GlobalFunctions.getFormatMoney(GlobalFunctions.isNull(filledResponseInfo.commsion) ? "0" : filledResponseInfo.commsion, GlobalValues.moneyDotLen);//手续费
                chengjiaoDetailInfo.systemNo = filledResponseInfo.systemNo;
                chengjiaoDetailInfo.time = filledResponseInfo.filledTime;//成交时间
                chengjiaoDetailInfo.date = filledResponseInfo.filledDate;
                // localNo comes from the envelope's localSystemCode; it is the key used to find
                // the order below and in updateWeituoByChengjiaodetailInner.
                chengjiaoDetailInfo.localNo = obj.localSystemCode;
                chengjiaoDetailInfo.tradeType = GlobalFunctions.getOrderTypeByCd(filledResponseInfo.orderType);//交易类型
                chengjiaoDetailInfo.deliveryDate = filledResponseInfo.deliveryDate;//交割月
                chengjiaoDetailInfo.deliveryDateDisplay = GlobalFunctions.getDateDisplay(filledResponseInfo.deliveryDate);
                chengjiaoDetailInfo.addReduce = GlobalFunctions.getAddReduceByCode(filledResponseInfo.addReduce);
                chengjiaoDetailInfo.zuheType = GlobalConstants.TRADE_ZUHETYPE_DANTUI_HEYUE;//组合交易类型默认为单腿合约

                // For options, a royalty is the real price times the real unit value times the
                // filled quantity, negated for a buy. Example: if getRealPrice gives 12.5, the
                // unit value is 10 and 2 lots fill, a buy records -250.00 and a sell 250.00.
                if (chengjiaoDetailInfo.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                {
                    decimal unitValue = GlobalFunctions.getRealUnitValue(contractInfo);
                    decimal deRoyalty = GlobalFunctions.getRealPrice(contractInfo, chengjiaoDetailInfo.okAdvPrice.PaseDecimal()) * unitValue * chengjiaoDetailInfo.okNumber.PaseInt();
                    //如果是买入 金额就为负数
                    if (chengjiaoDetailInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY) deRoyalty *= decimal.MinusOne;
                    chengjiaoDetailInfo.royalty = GlobalFunctions.getFormatMoney(deRoyalty.ToString(), GlobalValues.moneyDotLen);
                }

                // When the order is already known, its order price is copied, and the order is
                // also indexed by exchange code, split char and exchange order number if that key
                // is absent.
                WeiTuoInfo lastWeituoInfo = GlobalFunctions.getWeituoInfoByLocalNo(chengjiaoDetailInfo.localNo);
                if (lastWeituoInfo != null)
                {
                    chengjiaoDetailInfo.tradePrice = lastWeituoInfo.tradePrice;

                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(chengjiaoDetailInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + chengjiaoDetailInfo.orderNo))
                        GlobalValues.weituoDataDicOrderNo.TryAdd(chengjiaoDetailInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + chengjiaoDetailInfo.orderNo, lastWeituoInfo);
                }

                // The detail goes to index 0 of the detail list inside the delegate passed to
                // main.Invoke, so the newest fill is first; this is the list the duplicate check
                // reads.
                main.Invoke(new Action(() =>
                {
                    lock (GlobalValues.ChengJiaoDetailDataListFuturesCN)
                    {
                        GlobalValues.ChengJiaoDetailDataListFuturesCN.Insert(0, chengjiaoDetailInfo);
                    }
                }));

                // While isLoadDataFlag is set, positions and totals are not updated per fill and
                // no hold-list request is made.
                if (!main.frontServerConnectionObj_CITT.isLoadDataFlag)
                {
                    updateChicangByFilledDataInnerNew(chengjiaoDetailInfo);

                    generateChengJiaoTotalDataAccordingToChengJiaoDetailInfoInner(chengjiaoDetailInfo);
                }

                // When the order cannot be found or its update throws, the detail is parked in
                // waitUpdateWeituoInfoChengJiaoDetailInfoListInner so it can be applied later.
                if (!updateWeituoByChengjiaodetailInner(chengjiaoDetailInfo))
                    waitUpdateWeituoInfoChengJiaoDetailInfoListInner.Add(chengjiaoDetailInfo);



                this.filledDataOnDoingFlag = false;

                //成交之后，请求更新一下持仓数据；此处时序性非常重要
                if (!main.frontServerConnectionObj_CITT.isLoadDataFlag)
                {
                    // The hold list is requested only after the detail, positions, totals and
                    // order have all been updated.
                    main.frontServerConnectionObj_CITT.requestHoldList();
                }

                // The fill sound plays only when the common_notice_filled_flag setting equals 1.
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filled_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    this.main.Invoke(new Action(() =>
                    {
                        GlobalFunctions.playVoice(GlobalValues.filledSoundPlayer, GlobalValues.filledSoundFile);
                    }));
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            finally
            {
                this.filledDataOnDoingFlag = false;
            }
        }

		/// <summary>
		/// 收到成交后更新订单状态
		/// </summary>
		/// <param name="info"></param>
        private bool updateWeituoByChengjiaodetailInner(ChengJiaoDetailInfo info)
        {
            try
            {
                // The order is found by localNo. The result tells generateFilledDataInner whether
                // the fill was applied or ignored (true) or must wait for its order (false).
                WeiTuoInfo lastWeituoInfo = GlobalFunctions.getWeituoInfoByLocalNo(info.localNo);
                if (lastWeituoInfo != null)
                {
                    // filledNos holds fill numbers, each followed by ";", and the added leading
                    // ";" lets the first entry match too. Example: "F1;F2;" becomes ";F1;F2;",
                    // which contains ";F2;". A fill already listed, or an order already complete,
                    // changes nothing.
                    if ((";" + lastWeituoInfo.filledNos).IndexOf(";" + info.filledNo + ";") >= 0 || lastWeituoInfo.status == GlobalConstants.TRADE_STATUS_WANQUAN)
                    {
                        return true;
                    }

                    // An order already filled to its trade quantity is clamped to that quantity
                    // and marked complete without adding this fill.
                    if (lastWeituoInfo.okNumber.PaseInt() >= lastWeituoInfo.tradeNumber.PaseInt())
                    {
                        lastWeituoInfo.okNumber = lastWeituoInfo.tradeNumber;
                        lastWeituoInfo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                        return true;
                    }

                    //成交价要四舍五入，处理显示问题
                    if (GlobalFunctions.isNull(lastWeituoInfo.ActOkAdvPrice))
                    {
                        lastWeituoInfo.ActOkAdvPrice = info.okAdvPrice;
                    }
                    else
                    {
                        // Weighted average of the previous filled quantity at its average and the
                        // new fill, computed before okNumber grows below. Example: 2 lots at 100
                        // plus a fill of 3 at 105 give (200 + 315) / 5 = 103.
                        lastWeituoInfo.ActOkAdvPrice = (((decimal)lastWeituoInfo.okNumber.PaseInt() * lastWeituoInfo.ActOkAdvPrice.PaseDecimal() + (decimal)info.okNumber.PaseInt() * info.okAdvPrice.PaseDecimal()) / ((decimal)(lastWeituoInfo.okNumber.PaseInt() + info.okNumber.PaseInt()))).ToString();
                    }
                    // The display price uses the contract's money precision plus two places; the
                    // unrounded value stays in ActOkAdvPrice.
                    lastWeituoInfo.okAdvPrice = GlobalFunctions.getFormatMoney(lastWeituoInfo.ActOkAdvPrice, GlobalFunctions.getMoneyDotLength(GlobalFunctions.getContractInfoFuturesInner(info.code)) + 2);//成交平均价格
                    lastWeituoInfo.okNumber = (lastWeituoInfo.okNumber.PaseInt() + info.okNumber.PaseInt()).ToString();
                    lastWeituoInfo.shouxufei = (lastWeituoInfo.shouxufei.PaseDecimal() + info.shouxufei.PaseDecimal()).ToString();

                    // Completion is decided by comparing the quantity strings; any other result
                    // marks the order partly filled.
                    if (lastWeituoInfo.okNumber == lastWeituoInfo.tradeNumber)
                    {
                        lastWeituoInfo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                    }
                    else
                    {
                        lastWeituoInfo.status = GlobalConstants.TRADE_STATUS_BUFEN;
                    }

                    // Recording the fill number makes the duplicate test above skip this fill next
                    // time.
                    lastWeituoInfo.filledNos = lastWeituoInfo.filledNos + info.filledNo + ";";

                    // Orders carrying a strategyId also update that strategy's order data.
                    if (!GlobalFunctions.isNull(lastWeituoInfo.strategyId))
                    {
                        main.strategyTriggerLogic.updateStrategyOrderDataByDetailWeiTuoInfo(lastWeituoInfo);
                    }

                    // The pending-order view is refreshed from the updated order with the "insert"
                    // action.
                    updateGuaDanDataInnerByWeituoInfo(lastWeituoInfo,"insert");

                    return true;
                }
                // No order has this localNo yet, so the caller queues the fill.
                return false;
            }
            catch (Exception e)
            {
                // A failure returns false, so the caller queues the detail as if the order were
                // missing.
                GlobalFunctions.logException(e);
                return false;
            }
        }
    }
}
