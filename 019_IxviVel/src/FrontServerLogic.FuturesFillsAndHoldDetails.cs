/***********************************************
 * 说明：前置通讯端数据处理
 * ************************************************/
using CommonClassLib;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonFunction;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        #region 成交回报相关

        /// <summary>
        /// Turns one Shanghai energy exchange fill message into a fill detail row. The message is
        /// decoded from obj.infoT and dropped if it was already handled. Otherwise the row is
        /// enriched from the contract and stock lookups, and the fill totals are updated from it.
        /// The row is then inserted at the top of the INE fill list on the UI thread, and the
        /// optional popup and sound are raised. Every step runs inside one try, so a failure
        /// part-way skips everything after it.
        /// </summary>
        public void doReceivedResponseInfoFilledINE(NetInfo obj)
        {
            try
            {
                FilledResponseInfo responseInfo = new FilledResponseInfo();
                // MyReadString fills every field used below from the raw text, so nothing else in
                // this method reads obj.infoT.
                responseInfo.MyReadString(obj.infoT);
                // The list is locked only for the duplicate scan and then released. The row is
                // added much later, inside main.Invoke.
                lock (GlobalValues.ChengJiaoDataListDetailIne)
                {
                    // A fill counts as a repeat only when both filledNo and filledTime match a
                    // stored row. The same filledNo with a different time is processed again.
                    if (GlobalValues.ChengJiaoDataListDetailIne.FirstOrDefault(p => p.filledNo == responseInfo.filledNo && p.time == responseInfo.filledTime) != null)
                    {
                        GlobalFunctions.logOperation("上海能源成交数据已经处理过了：filledNo=" + responseInfo.filledNo + ";localNo=" + obj.localSystemCode + ";systemNo=" + obj.systemCode);
                        return;
                    }
                }
                //调期单特殊处理
                bool isTiaoQiOrder = false;
                // Fill types "C" and "T" both mark a 调期单. The flag later replaces tradeType and
                // suppresses the popup, but not the sound.
                if (responseInfo.filledType == "C")
                {
                    isTiaoQiOrder = true;
                }
                else if (responseInfo.filledType == "T")
                {
                    isTiaoQiOrder = true;
                }
                //调期单特殊处理
                UseContract heyueInfo = GlobalFunctions.getContractInfoByCodeAndExchange(responseInfo.code, responseInfo.exchangeCode);//合约信息
                StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(responseInfo.code, responseInfo.exchangeCode);
                // Stays 0 when the contract is unknown, so the price fields below are then
                // formatted with a precision of 0.
                int lenTmpContract = 0;
                if (heyueInfo != null)
                {
                    lenTmpContract = GlobalFunctions.getMoneyDotLength(heyueInfo);
                }
                ChengJiaoDetailInfo info = new ChengJiaoDetailInfo();
                info.accountNo = responseInfo.accountNo;
                // The buy/sell and open/close codes from the message are turned into display names
                // here. Later comparisons such as TRADE_BUYSALE_BUY work on these names, not on
                // the raw codes.
                info.buySale = GlobalFunctions.getBuySaleByCode(responseInfo.buySale);//买卖类型
                info.code = responseInfo.code;
                info.jiaoyisuo_code = responseInfo.exchangeCode;
                info.addReduce = GlobalFunctions.getAddReduceByCode(responseInfo.addReduce);//增加减少          
                if (heyueInfo != null)
                {
                    // stockInfo may be missing even when the contract is found.
                    info.name = stockInfo?.name;
                    // codeType is only assigned inside this contract check. When the contract is
                    // unknown, the option premium branch below is skipped.
                    info.currencyNo = heyueInfo.CommodityFCurrencyNo;
                    info.currencyName = stockInfo?.currencyNo;
                    info.tradeAddress = heyueInfo.FExchangeNo;
                    info.codeType = getHeYueTypeName(heyueInfo.FCommodityType);//合约类型
                }
                info.filledNo = responseInfo.filledNo;
                info.okNumber = responseInfo.filledNumber;
                // A new fill starts with nothing closed against it.
                info.pingcangNumber = "0";
                // The fill price uses the contract's own precision, but the commission on the next
                // lines uses the global moneyDotLen.
                info.okAdvPrice = GlobalFunctions.getFormatMoney(responseInfo.filledPrice, lenTmpContract);
                info.orderNo = responseInfo.orderNo;
                info.shouxufei = GlobalFunctions.getFormatMoney(responseInfo.commsion, GlobalValues.moneyDotLen);
                info.systemNo = responseInfo.systemNo;
                info.time = responseInfo.filledTime;

                info.date = responseInfo.filledDate;
                info.localNo = obj.localSystemCode;
                info.tradeType = getOrderTypeByCd(responseInfo.orderType);//成交类型  

                if (isTiaoQiOrder)
                {
                    // Overrides the order-type name from getOrderTypeByCd, so a 调期单 always shows
                    // as such whatever its order type.
                    info.tradeType = "调期单";
                }
                info.deliveryDate = responseInfo.deliveryDate;//交割日期
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(responseInfo.deliveryDate);
                // tradePrice is formatted from the message's errorCode field with the contract
                // precision.
                info.tradePrice = GlobalFunctions.getFormatMoney(responseInfo.errorCode, lenTmpContract);//成交价
                if (!GlobalFunctions.isNull(info.tradePrice))
                {
                    decimal price;
                    decimal.TryParse(info.tradePrice, out price);
                    // A value that fails to parse also leaves price at 0, so both a zero and
                    // unparsable text end up as an empty tradePrice.
                    if (price == (decimal)0.0)
                    {
                        info.tradePrice = "";
                    }
                }
                if (info.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                {
                    decimal unit = GlobalFunctions.getRealUnitValue(heyueInfo);
                    // premium = real price × unit × filled lots. For example, a real price of 2.5,
                    // a unit of 10 and 3 lots give 75.
                    decimal royalty = GlobalFunctions.getRealPrice(heyueInfo, GlobalFunctions.PaseDecimal(info.okAdvPrice)) * unit * GlobalFunctions.PaseInt(info.okNumber);
                    if (info.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        // A buy pays the premium, so it is stored as negative. The 75 above
                        // becomes -75 for a buy and stays 75 for a sell.
                        royalty *= -1;
                    }
                    info.royalty = GlobalFunctions.getFormatMoney(royalty.ToString(), GlobalValues.moneyDotLen);
                }

                // Totals are generated from the detail before the detail row is added to the list.
                // Any duplicate check there cannot see this row yet.
                generateChengJiaoTotalDataAccordingToChengJiaoDetailInfoIne(info);

                // The order map is keyed by exchange + split char + order number. If that key is
                // missing, the order is looked up by system number and stored again under the
                // order-number key, so later lookups by order number succeed.
                if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                {
                    WeiTuoInfo tmpInfo = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                    if (tmpInfo != null)
                    {
                        // TryAdd leaves an existing entry in place if another thread added the
                        // same key in the meantime.
                        GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, tmpInfo);
                    }
                }

                //给成交列表数据源增加一条
                main.Invoke(new Action(() =>
                {
                    // The list is changed only on the UI thread through main.Invoke. It is still
                    // locked, because the duplicate check above reads it from the calling thread.
                    lock (GlobalValues.ChengJiaoDataListDetailIne)
                    {
                        // Inserting at index 0 keeps the newest fill first.
                        GlobalValues.ChengJiaoDataListDetailIne.Insert(0, info);
                    }
                }));
                //成交弹窗提醒
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filledwin_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    if (!isTiaoQiOrder)
                    {
                        // The popup is shown for ordinary fills only. The sound below plays for
                        // every fill, including a 调期单.
                        ShowOrderFilledMsg(info, false);
                    }
                }
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filled_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke(new Action(() =>
                    {
                        GlobalFunctions.playVoice(GlobalValues.filledSoundPlayer, GlobalValues.filledSoundFile);
                    }));
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed. The caller gets no signal that the fill was
                // not stored.
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Handles domestic futures fills exactly as the INE handler does. It differs in two ways:
        /// duplicates are checked and rows inserted in ChengJiaoDetailDataListFuturesCN, and the
        /// totals are built by generateChengJiaoTotalDataAccordingToChengJiaoDetailInfoInner.
        /// </summary>
        public void doReceivedResponseInfoFilledInner(NetInfo obj)
        {
            try
            {
                FilledResponseInfo responseInfo = new FilledResponseInfo();
                responseInfo.MyReadString(obj.infoT);
                lock (GlobalValues.ChengJiaoDetailDataListFuturesCN)
                {
                    // A repeat is matched on filledNo plus filledTime. On a match, the message is
                    // logged and nothing else happens.
                    if (GlobalValues.ChengJiaoDetailDataListFuturesCN.FirstOrDefault(p => p.filledNo == responseInfo.filledNo && p.time == responseInfo.filledTime) != null)
                    {
                        GlobalFunctions.logOperation("国内期货成交数据已经处理过了：filledNo=" + responseInfo.filledNo + ";localNo=" + obj.localSystemCode + ";systemNo=" + obj.systemCode);
                        return;
                    }
                }
                //调期单特殊处理
                bool isTiaoQiOrder = false;
                // Either "C" or "T" makes the fill a 调期单.
                if (responseInfo.filledType == "C")
                {
                    isTiaoQiOrder = true;
                }
                else if (responseInfo.filledType == "T")
                {
                    isTiaoQiOrder = true;
                }
                //调期单特殊处理
                UseContract heyueInfo = GlobalFunctions.getContractInfoByCodeAndExchange(responseInfo.code, responseInfo.exchangeCode);//合约信息
                StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(responseInfo.code, responseInfo.exchangeCode);
                int lenTmpContract = 0;
                if (heyueInfo != null)
                {
                    // When the contract lookup fails, the precision stays 0 and name, currency,
                    // exchange and codeType stay unset on the row.
                    lenTmpContract = GlobalFunctions.getMoneyDotLength(heyueInfo);
                }
                ChengJiaoDetailInfo info = new ChengJiaoDetailInfo();
                info.accountNo = responseInfo.accountNo;
                info.buySale = GlobalFunctions.getBuySaleByCode(responseInfo.buySale);//买卖类型
                info.code = responseInfo.code;
                info.jiaoyisuo_code = responseInfo.exchangeCode;
                info.addReduce = GlobalFunctions.getAddReduceByCode(responseInfo.addReduce);//增加减少          
                if (heyueInfo != null)
                {
                    info.name = stockInfo?.name;
                    info.currencyNo = heyueInfo.CommodityFCurrencyNo;
                    info.currencyName = stockInfo?.currencyNo;
                    info.tradeAddress = heyueInfo.FExchangeNo;
                    info.codeType = getHeYueTypeName(heyueInfo.FCommodityType);//合约类型
                }
                info.filledNo = responseInfo.filledNo;
                info.okNumber = responseInfo.filledNumber;
                info.pingcangNumber = "0";
                // The average fill price uses contract precision, while the commission below uses
                // moneyDotLen.
                info.okAdvPrice = GlobalFunctions.getFormatMoney(responseInfo.filledPrice, lenTmpContract);
                info.orderNo = responseInfo.orderNo;
                info.shouxufei = GlobalFunctions.getFormatMoney(responseInfo.commsion, GlobalValues.moneyDotLen);
                info.systemNo = responseInfo.systemNo;
                info.time = responseInfo.filledTime;
                info.date = responseInfo.filledDate;
                info.localNo = obj.localSystemCode;
                info.tradeType = getOrderTypeByCd(responseInfo.orderType);//成交类型  
                if (isTiaoQiOrder)
                {
                    info.tradeType = "调期单";
                }
                info.deliveryDate = responseInfo.deliveryDate;//交割日期
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(responseInfo.deliveryDate);
                // This is a copy of the formatted errorCode field. It is cleared when it parses to
                // zero or cannot be parsed.
                info.tradePrice = GlobalFunctions.getFormatMoney(responseInfo.errorCode, lenTmpContract);//成交价
                if (!GlobalFunctions.isNull(info.tradePrice))
                {
                    decimal price;
                    decimal.TryParse(info.tradePrice, out price);
                    if (price == (decimal)0.0)
                    {
                        info.tradePrice = "";
                    }
                }
                if (info.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                {
                    decimal unit = GlobalFunctions.getRealUnitValue(heyueInfo);
                    // For options, the premium is real price × unit × lots, and a buy turns the
                    // premium negative.
                    decimal royalty = GlobalFunctions.getRealPrice(heyueInfo, GlobalFunctions.PaseDecimal(info.okAdvPrice)) * unit * GlobalFunctions.PaseInt(info.okNumber);
                    if (info.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        royalty *= -1;
                    }
                    info.royalty = GlobalFunctions.getFormatMoney(royalty.ToString(), GlobalValues.moneyDotLen);
                }

                // The domestic totals must be updated before the row is inserted at the top of the
                // domestic list.
                generateChengJiaoTotalDataAccordingToChengJiaoDetailInfoInner(info);

                if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                {
                    // When the order-number key is missing, the order is found by exchange plus
                    // system number and mapped under the order number.
                    WeiTuoInfo tmpInfo = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                    if (tmpInfo != null)
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, tmpInfo);
                    }
                }

                //给成交列表数据源增加一条
                main.Invoke(new Action(() =>
                {
                    // The insert happens on the UI thread, and the lock guards against the
                    // duplicate scan that runs off the UI thread.
                    lock (GlobalValues.ChengJiaoDetailDataListFuturesCN)
                    {
                        GlobalValues.ChengJiaoDetailDataListFuturesCN.Insert(0, info);
                    }
                }));
                //成交弹窗提醒
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filledwin_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    // No popup is shown for a 调期单, but the sound check below still applies to it.
                    if (!isTiaoQiOrder)
                    {
                        ShowOrderFilledMsg(info, false);
                    }
                }
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filled_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    // The sound plays through main.Invoke, so it uses the UI thread like the list
                    // insert.
                    main.Invoke(new Action(() =>
                    {
                        GlobalFunctions.playVoice(GlobalValues.filledSoundPlayer, GlobalValues.filledSoundFile);
                    }));
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Synchronized locks on this instance, so only one fill at a time can build a position row
        /// and close opposite holdings. Without it, two fills could draw on the same old holding.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void updateChicangByFilledData(ChengJiaoDetailInfo info, FilledResponseInfo responseInfo, UseContract heyueInfo)
        {
            try
            {
                //持仓原始信息
                HoldDetailResponseInfo newInfo = new HoldDetailResponseInfo();
                //持仓界面显示信息
                ChiCangDetailInfo newInfoDisplay = new ChiCangDetailInfo();
                //新增一条
                bool success = addNewChiCangDetailInfoByChengJiaoDetailInfo(info, responseInfo, heyueInfo, out newInfo, out newInfoDisplay);
                //平仓
                if (success)
                {
                    // Netting runs only when both out objects were built. A false result means the
                    // exception was already logged and no position change is made.
                    updateChicangByChicangDetailData(newInfoDisplay, newInfo, heyueInfo);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Nets a newly built position against opposite holdings of the same code. If the opposite
        /// volume covers the new lots, all new lots are used for closing and no new row is kept.
        /// Otherwise, whatever is left over is added as a new position row.
        /// </summary>
        private void updateChicangByChicangDetailData(ChiCangDetailInfo newInfoDisplay, HoldDetailResponseInfo newInfo, UseContract heyueInfo)
        {
            try
            {
                // Uses the carry precision of the contract. It is only passed on to the closing
                // helpers.
                int dotLength = GlobalFunctions.getMoneyDotLength_Carry(heyueInfo);
                //要平仓的数量
                int pingcangNum = getPingcangNumByChicangDetailInfo(newInfoDisplay);
                //如果要平仓的数量大于等于新持仓的数量，就直接对旧持仓进行挨个平仓
                if (pingcangNum >= GlobalFunctions.PaseInt(newInfoDisplay.okNumber))
                {
                    // Example: a new 5-lot buy facing 7 opposite lots closes 5 of them, and the
                    // new buy row is never added.
                    pingcangByChicangDetailInfo(newInfo, newInfoDisplay, dotLength, heyueInfo);
                }
                else
                {
                    //如果要平仓的数量小于新持仓的数量，就直接对旧持仓进行挨个平仓，然后修改新持仓的数量，将当前的持仓加入到新持仓后面
                    if (pingcangNum > 0)
                    {
                        //对持仓进行平仓
                        pingcangByChicangDetailInfo(newInfo, newInfoDisplay, dotLength, heyueInfo);
                        //根据相应的持仓来减少持仓数量，注意下面updateChicangTotalByDetail方法的实现
                        newInfo.FHoldVol -= pingcangNum;
                        // Example: a new 5-lot buy facing 3 opposite lots closes all 3, and the
                        // new row is added with FHoldVol and okNumber both set to 2.
                        newInfoDisplay.okNumber = (GlobalFunctions.PaseInt(newInfoDisplay.okNumber) - pingcangNum).ToString();
                    }
                    //newInfoDisplay和newInfo都要加进去
                    main.Invoke(new Action(() =>
                    {
                        // The row is added on the UI thread, after any closing above has finished.
                        addChiCangDetailData(newInfoDisplay, newInfo);
                    }));
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Closes up to FHoldVol lots of the given new holding against opposite-direction holdings,
        /// one holding at a time in list order. Each pass takes the first opposite hold record and
        /// a matching display row. It then either uses that record up and removes it, or lowers its
        /// volume and stops.
        /// </summary>
        private void pingcangByChicangDetailInfo(HoldDetailResponseInfo holdDetailInfo, ChiCangDetailInfo holdDetailInfoDisplay, int dotLength, UseContract heyueInfo)
        {
            try
            {
                // lastNum is the number of new lots still left to net. The loop ends when it
                // reaches 0 or no opposite holding remains.
                int lastNum = holdDetailInfo.FHoldVol;
                HoldDetailResponseInfo tmpInfo = null;
                //从充足到不充足
                if (holdDetailInfo.FExchangeNo == "LME")
                {
                    lock (GlobalValues.holdDetailList)
                    {
                        // LME holdings only net against holdings with a non-empty, equal delivery
                        // date. Other exchanges match on code and opposite direction alone.
                        tmpInfo = GlobalValues.holdDetailList.FirstOrDefault(p => p.FCode == holdDetailInfo.FCode && p.FDirect != holdDetailInfo.FDirect && !GlobalFunctions.isNull(p.deliveryDate) && GlobalFunctions.nvl(p.deliveryDate) == GlobalFunctions.nvl(holdDetailInfo.deliveryDate));
                    }
                }
                else
                {
                    lock (GlobalValues.holdDetailList)
                    {
                        tmpInfo = GlobalValues.holdDetailList.FirstOrDefault(p => p.FCode == holdDetailInfo.FCode && p.FDirect != holdDetailInfo.FDirect);
                    }
                }
                // A fully used record disappears from holdDetailList before the next lookup,
                // because main.Invoke inside the reduce call runs synchronously. The same record
                // is therefore not picked again.
                while ((tmpInfo != null) && (lastNum > 0))
                {
                    ChiCangDetailInfo toPingcangInfo = null;
                    lock (GlobalValues.ChiCangDetailDataList)
                    {
                        toPingcangInfo = GlobalValues.ChiCangDetailDataList.FirstOrDefault(p => p.code == tmpInfo.FCode && GlobalFunctions.getBuySaleByName(p.buySale) == tmpInfo.FDirect && p.filledNo != holdDetailInfo.FMatchNo);//持仓不能直去与自己平仓
                    }
                    ChiCangInfo totalInfo = null;
                    ChiCangInfo totalInfoDisplay = null;
                    // If no display row matches, nothing is closed and the loop stops; else the
                    // same tmpInfo would be found again on every pass.
                    if (toPingcangInfo != null)
                    {
                        int pingcangNum = 0;
                        bool needDeleteOldDetail = false;
                        // Example: 4 lots left against a holding of 3 closes all 3 and removes the
                        // holding, leaving 1 lot for the next pass.
                        if (tmpInfo.FHoldVol <= lastNum)
                        {
                            needDeleteOldDetail = true;
                            pingcangNum = tmpInfo.FHoldVol;
                            lastNum -= tmpInfo.FHoldVol;
                        }
                        else
                        {
                            pingcangNum = lastNum;
                            // Example: 2 lots left against a holding of 5 leaves 3 on both the
                            // hold record and its display row. Nothing is removed, and the loop
                            // ends.
                            tmpInfo.FHoldVol -= lastNum;
                            lock (toPingcangInfo)
                            {
                                // The display row is locked while its okNumber text is read and
                                // rewritten, because the update is not done on the UI thread.
                                toPingcangInfo.okNumber = (GlobalFunctions.PaseInt(toPingcangInfo.okNumber) - lastNum).ToString();
                            }
                            lastNum = 0;
                        }
                        // Both total arguments are passed as null. Only needDeleteOldDetail has an
                        // effect in the callee shown here.
                        updateChicangTotalByDetail_reduce(totalInfo, totalInfoDisplay, tmpInfo, toPingcangInfo, pingcangNum, dotLength, heyueInfo, needDeleteOldDetail);
                    }
                    else
                    {
                        // Without this break, the same tmpInfo would be found again on every pass.
                        break;
                    }
                    // The next opposite holding is fetched only while lots remain, using the same
                    // LME rule as the first lookup.
                    if (lastNum > 0)
                    {
                        if (holdDetailInfo.FExchangeNo == "LME")
                        {
                            lock (GlobalValues.holdDetailList)
                            {
                                tmpInfo = GlobalValues.holdDetailList.FirstOrDefault(p => p.FCode == holdDetailInfo.FCode && p.FDirect != holdDetailInfo.FDirect && !GlobalFunctions.isNull(p.deliveryDate) && GlobalFunctions.nvl(p.deliveryDate) == GlobalFunctions.nvl(holdDetailInfo.deliveryDate));
                            }
                        }
                        else
                        {
                            lock (GlobalValues.holdDetailList)
                            {
                                tmpInfo = GlobalValues.holdDetailList.FirstOrDefault(p => p.FCode == holdDetailInfo.FCode && p.FDirect != holdDetailInfo.FDirect);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        ///因为是处理持仓，所以detailInfo都是旧数据，detailInfoDisplay也是旧数据
        /// </summary>
        /// <param name="detailInfo"></param>
        /// <param name="detailInfoDisplay"></param>
        /// <param name="pingcangNum">当前持仓要用来平仓的数量</param>
        /// <param name="dotLength">保留小数点数量</param>
        private void updateChicangTotalByDetail_reduce(ChiCangInfo totalInfo, ChiCangInfo totalInfoDisplay, HoldDetailResponseInfo detailInfo, ChiCangDetailInfo detailInfoDisplay, int pingcangNum, int dotLength, UseContract heyueTmpInfo, bool needDeleteOldDetail)
        {
            // For a fully used holding, removes its display row and its raw hold record from every
            // list that holds them. A partly used holding has already been changed in place by the
            // caller.
            try
            {
                if (needDeleteOldDetail)
                {
                    // The removals run on the UI thread through main.Invoke, which blocks until
                    // they finish. That lets the caller's next lookup see the shrunk list.
                    main.Invoke(new Action(() =>
                    {
                        lock (GlobalValues.ChiCangDetailDataList)
                        {
                            // The same display object is removed both from the global detail list
                            // and from TradeDataManager's futures list. Both must go, or a closed
                            // holding would stay in one view.
                            GlobalValues.ChiCangDetailDataList.Remove(detailInfoDisplay);
                        }
                        lock (TradeDataManager.Futures.HoldDetailList)
                        {
                            TradeDataManager.Futures.HoldDetailList.Remove(detailInfoDisplay);
                        }
                        lock (GlobalValues.holdDetailList)
                        {
                            // Removing the raw record is what stops pingcangByChicangDetailInfo
                            // from matching this holding again.
                            GlobalValues.holdDetailList.Remove(detailInfo);
                        }
                    }));
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Sums FHoldVol over all opposite-direction hold records for the new row's code. The
        /// caller uses it to decide whether the new lots are fully or partly netted. It returns 0
        /// when nothing matches or on an exception.
        /// </summary>
        private int getPingcangNumByChicangDetailInfo(ChiCangDetailInfo newInfoDisplay)
        {
            int result = 0;
            try
            {
                if (newInfoDisplay.jiaoyisuo_code == "LME")
                {
                    lock (GlobalValues.holdDetailList)
                    {
                        // The display row stores its delivery date as produced by getDateDisplay.
                        // Dashes are removed from it before comparing with the raw date of a hold
                        // record. LME records with an empty date never count.
                        result = GlobalValues.holdDetailList.FindAll(p => p.FCode == newInfoDisplay.code && p.FDirect != GlobalFunctions.getBuySaleByName(newInfoDisplay.buySale) && !GlobalFunctions.isNull(p.deliveryDate) && GlobalFunctions.nvl(p.deliveryDate) == GlobalFunctions.nvl(newInfoDisplay.deliveryDate).Replace("-", "")).Sum(p => p.FHoldVol);
                    }
                }
                else
                {
                    lock (GlobalValues.holdDetailList)
                    {
                        // The display buy/sell name is turned back into a direction code here,
                        // because hold records store FDirect as the raw code.
                        result = GlobalValues.holdDetailList.FindAll(p => p.FCode == newInfoDisplay.code && p.FDirect != GlobalFunctions.getBuySaleByName(newInfoDisplay.buySale)).Sum(p => p.FHoldVol);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            return result;
        }

        /// <summary>
        /// Builds the raw hold record and the display row for a new position from one fill. Both
        /// out objects are created before the try, so the caller always receives non-null objects.
        /// It returns false, and only logs, when building fails, for example when heyueInfo is
        /// null.
        /// </summary>
        private bool addNewChiCangDetailInfoByChengJiaoDetailInfo(ChengJiaoDetailInfo chengjiaoDetailInfo, FilledResponseInfo responseInfo, UseContract heyueInfo, out HoldDetailResponseInfo holdInfo, out ChiCangDetailInfo info)
        {
            holdInfo = new HoldDetailResponseInfo();
            info = new ChiCangDetailInfo();
            try
            {
                holdInfo.deliveryDate = chengjiaoDetailInfo.deliveryDate;
                holdInfo.FAccount = chengjiaoDetailInfo.accountNo;
                holdInfo.FClientNo = responseInfo.userId;
                holdInfo.FCode = chengjiaoDetailInfo.code;
                // heyueInfo is dereferenced without a check, so an unknown contract throws here
                // and the method returns false.
                holdInfo.FCurrencyNo = heyueInfo.CommodityFCurrencyNo;
                holdInfo.FCommodityNo = heyueInfo.FCommodityType;
                // The contract number is the code with the commodity text removed. For example,
                // code AB2412 with commodity type AB gives 2412.
                holdInfo.FContractNo = heyueInfo.code.Replace(heyueInfo.FCommodityType, "");
                holdInfo.FCurrencyName = chengjiaoDetailInfo.currencyName;
                // FDirect keeps the raw buy/sell code from the message, while the display row
                // below takes the converted name from the fill row.
                holdInfo.FDirect = responseInfo.buySale;
                holdInfo.FExchangeNo = heyueInfo.FExchangeNo;
                // The fill price serves as both the forced-close price and the hold price of the
                // new position.
                holdInfo.FForciblyClosePrice = GlobalFunctions.PaseDecimal(responseInfo.filledPrice);
                holdInfo.FHoldPrice = holdInfo.FForciblyClosePrice;
                holdInfo.FHoldType = "1";
                // The position volume is the filled lot count. Netting later lowers this field
                // when part of it closes old holdings.
                holdInfo.FHoldVol = GlobalFunctions.PaseInt(responseInfo.filledNumber);
                holdInfo.FMatchDate = responseInfo.filledDate;
                // The fill number becomes FMatchNo, so the closing loop can keep this new position
                // from netting with its own display row.
                holdInfo.FMatchNo = responseInfo.filledNo;

                info.accountNo = chengjiaoDetailInfo.accountNo;
                info.buySale = chengjiaoDetailInfo.buySale;
                // A position created from a fill is always marked as today's position.
                info.chicangType = GlobalConstants.TRADE_CHICANG_TYPE_TODAY;
                info.code = chengjiaoDetailInfo.code;
                info.codeType = getHeYueTypeName(heyueInfo.FCommodityType);
                // The display date is formatted, while holdInfo keeps the raw date.
                // getPingcangNumByChicangDetailInfo strips dashes to compare them.
                info.deliveryDate = GlobalFunctions.getDateDisplay(chengjiaoDetailInfo.deliveryDate);
                info.filledNo = chengjiaoDetailInfo.filledNo;
                info.systemNo = chengjiaoDetailInfo.systemNo;
                info.localNo = chengjiaoDetailInfo.localNo;
                info.jiaoyisuo_code = chengjiaoDetailInfo.jiaoyisuo_code;
                // The name is looked up again by exchange, code and formatted delivery date,
                // instead of being copied from the fill row.
                info.name = GlobalFunctions.getContractName(chengjiaoDetailInfo.jiaoyisuo_code, chengjiaoDetailInfo.code, info.deliveryDate);
                info.okAdvPrice = responseInfo.filledPrice;
                // okNumber is copied from FHoldVol, so both start equal. The partial-close path
                // then lowers them together.
                info.okNumber = holdInfo.FHoldVol.ToString();
                info.openPrice = responseInfo.filledPrice;
                info.tradeAddress = chengjiaoDetailInfo.tradeAddress;
                info.zuheType = chengjiaoDetailInfo.zuheType;
                info.tradeAccountNo = chengjiaoDetailInfo.tradeAccountNo;
                info.toubao = chengjiaoDetailInfo.toubao;
                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                // On failure, the out objects may be only partly filled. The caller skips netting
                // when false is returned.
                return false;
            }
        }
        #endregion
    }
}
