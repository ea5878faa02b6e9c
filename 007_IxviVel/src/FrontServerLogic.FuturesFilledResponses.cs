/*
 * Processes pushed fill messages for two futures channels: the INE handler and the
 * domestic-futures handler each parse a message, drop it if an identical fill is already listed,
 * and build a display row. Each handler then updates fill totals, maps the order number to order
 * info, and inserts the row at the head of its own shared list. Depending on settings, it also
 * shows a popup and plays a sound. The private methods turn a fill into a hold record plus display
 * row, offset it against opposite-direction holdings in GlobalValues.holdDetailList, delete
 * holdings closed in full, and add any remaining volume as a new detail row. Shared lists are
 * locked one at a time, and changes to them go through main.Invoke.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.DataManager.Contract;
using CommonClassLib;
using CTPInvoke;
using CTPInvoke.Bean;
using GroupTradeLib;
using GroupTradeLib.DataManage;
using HPSocketCS;
using ValneNia.Bean;
using ValneNia.WPF;
using FenneLio;
using VelnoVik;
using SystemLogin;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using UFXQuoteLib;
using WpfPicture.ShowPopWindow;
using WpfPicture.ShowPopWindow.Entity;
using ZDSkinManager.ffl.function;
using IxviVel.Bean;
using IxviVel.GroupOrder.DataManage.Bean;
using IxviVel.GroupTradeLib;
using IxviVel.Local.DataManage;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// 上海能源成交主推 处理
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoFilledINE(NetInfo obj)
        {
            // Any exception in parsing or processing is caught at the end and logged, so a bad
            // message drops only that one fill.
            try
            {
                FilledResponseInfo responseInfo = new FilledResponseInfo();
                // Fills every field of responseInfo from the raw message text in obj.infoT; all
                // later steps read from it.
                responseInfo.MyReadString(obj.infoT);
                
                lock (GlobalValues.ChengJiaoDataListDetailIne)
                {
                    // A fill counts as already processed only when both filledNo and time match a
                    // listed row. The same filledNo with a different time is handled as a new
                    // fill.
                    if (GlobalValues.ChengJiaoDataListDetailIne.FirstOrDefault(p => p.filledNo == responseInfo.filledNo && p.time == responseInfo.filledTime) != null)
                    {
                        // Returns before any totals, order mapping, popup or sound, so a repeated
                        // push has no side effects beyond this log line.
                        GlobalFunctions.logOperation("上海能源成交数据已经处理过了：filledNo=" + responseInfo.filledNo + ";localNo=" + obj.localSystemCode + ";systemNo=" + obj.systemCode);
                        return;
                    }
                }

                // Fill types "C" and "T" both mark the fill as 调期. The flag overrides tradeType
                // below and suppresses the popup, but not the sound.
                bool isTiaoqi = false;
                if (responseInfo.filledType == "C")//调期成交单
                {
                    isTiaoqi = true;
                }
                else if (responseInfo.filledType == "T")//调期成交单
                {
                    isTiaoqi = true;
                }

                //写入成交数据列表
                UseContract heyueInfo = GlobalFunctions.getContractInfoByCodeAndExchange(responseInfo.code, responseInfo.exchangeCode);
                // The stock record is looked up on its own, so it can be null even when the
                // contract is found; name and currency then stay null.
                StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(responseInfo.code, responseInfo.exchangeCode);
                // When the contract is unknown, 0 is passed as the price precision, and name,
                // currency, tradeAddress and codeType are left unset.
                int dotLength = 0;
                if (heyueInfo != null)
                {
                    dotLength = GlobalFunctions.getMoneyDotLength(heyueInfo);
                }
                ChengJiaoDetailInfo info = new ChengJiaoDetailInfo();
                info.accountNo = responseInfo.accountNo;
                // The buy/sell code from the message is converted to its display value. The hold
                // record built later keeps the raw code instead.
                info.buySale = getBuySaleByCode(responseInfo.buySale);
                info.code = responseInfo.code;
                info.jiaoyisuo_code = responseInfo.exchangeCode;
                info.addReduce = GlobalFunctions.getAddReduceByCode(responseInfo.addReduce);
                // With no contract, codeType stays unset, so the option royalty block below is
                // skipped for this fill.
                if (heyueInfo != null)
                {
                    // The name comes from stockInfo, which may be missing even when heyueInfo is found.
                    info.name = stockInfo != null ? stockInfo.name : null;
                    // For INE the currency is the commission currency taken from the stock record,
                    // and currencyName repeats that same code.
                    info.currencyNo = stockInfo != null ? ContractDataManager.GetCommissionCurrencyCode(stockInfo) : null;
                    info.currencyName = info.currencyNo;
                    info.tradeAddress = heyueInfo.FExchangeNo;
                    info.codeType = getHeYueTypeName(heyueInfo.FCommodityType);
                }
                info.filledNo = responseInfo.filledNo;
                info.okNumber = responseInfo.filledNumber;
                // The closed quantity on a new fill row always starts at "0".
                info.pingcangNumber = "0";
                info.okAdvPrice = GlobalFunctions.getFormatMoney(responseInfo.filledPrice, dotLength);
                info.orderNo = responseInfo.orderNo;
                // Commission is formatted with the global money precision, not the contract's
                // price precision used for the fill price.
                info.shouxufei = GlobalFunctions.getFormatMoney(responseInfo.commsion, GlobalValues.moneyDotLen);
                info.systemNo = responseInfo.systemNo;
                info.time = responseInfo.filledTime;
                info.date = responseInfo.filledDate;
                // localNo comes from the message envelope, not from the parsed body.
                info.localNo = obj.localSystemCode;
                info.tradeType = getOrderTypeByCd(responseInfo.orderType);
                if (isTiaoqi)
                {
                    // This replaces whatever order type getOrderTypeByCd returned.
                    info.tradeType = "调期单";
                }
                info.deliveryDate = responseInfo.deliveryDate;
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(responseInfo.deliveryDate);

                // The trade price display value is read from the message's errorCode field and
                // formatted with the contract precision.
                info.tradePrice = GlobalFunctions.getFormatMoney(responseInfo.errorCode, dotLength);
                if (!GlobalFunctions.isNull(info.tradePrice))
                {
                    decimal d = 0;
                    // If TryParse fails, d stays 0, so text that does not parse is cleared just
                    // like a zero value.
                    decimal.TryParse(info.tradePrice, out d);
                    // For example "0.00" and "abc" both end up as an empty string, while "12.5" is
                    // kept.
                    if (d == 0)
                    {
                        info.tradePrice = "";
                    }
                }

                //权利金=成交价*数量*单位*期权数量
                if (info.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                {
                    // Worked example: if getRealPrice gives 5, the unit value is 10 and 3 lots
                    // filled, the royalty is 5 × 10 × 3 = 150. A buy turns it into -150.
                    decimal tmpDecimal = GlobalFunctions.getRealUnitValue(heyueInfo);
                    decimal royalty = GlobalFunctions.getRealPrice(heyueInfo, GlobalFunctions.PaseDecimal(info.okAdvPrice)) * tmpDecimal * GlobalFunctions.PaseInt(info.okNumber);//权利金=成交价*数量*单位*期权数量
                    if (info.buySale == GlobalConstants.TRADE_BUYSALE_BUY)//买
                    {
                        royalty = royalty * -1;//权力金为负数
                    }
                    // Royalty is formatted with the global money precision.
                    info.royalty = GlobalFunctions.getFormatMoney(royalty.ToString(), GlobalValues.moneyDotLen);
                }

                //增加成交总汇数据
                generateChengJiaoTotalDataAccordingToChengJiaoDetailInfoIne(info);

                //增加orderno对应的委托信息
                string orderKey = info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo;
                // If no order is mapped under exchange plus order number, the order is looked up
                // by exchange plus system number. It is then stored under the order-number key, so
                // later lookups by order number succeed.
                if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(orderKey))
                {
                    string systemKey = info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo;
                    WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(systemKey);
                    // When the lookup finds nothing, no mapping is added and the fill is still
                    // recorded.
                    if (weituoInfo != null)
                    {
                        // TryAdd leaves an entry that is already under this key untouched.
                        GlobalValues.weituoDataDicOrderNo.TryAdd(orderKey, weituoInfo);
                    }
                }
                
                // Index 0 keeps the newest fill first. The insert goes through main.Invoke, and
                // the lock is still taken because the duplicate check reads the list from the
                // calling thread.
                main.Invoke(new Action(() =>
                   {
                       lock (GlobalValues.ChengJiaoDataListDetailIne)
                       {
                           GlobalValues.ChengJiaoDataListDetailIne.Insert(0, info);
                       }
                   }));

                //提示
                //系统参数设置：成交窗体弹出提示，成交窗体提示框弹出时，伴音提示
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filledwin_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    {
                        // The popup needs the popup setting to be "1" and is never shown for 调期
                        // fills.
                        if (!isTiaoqi)
                        {
                            ShowOrderFilledMsg(info, false);
                        }
                    }
                }
                // The sound setting is checked on its own, so the sound plays for 调期 fills as well
                // when its flag is "1".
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
                // Only logged; the caller gets no signal that the fill was dropped.
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 国内期货成交主推 处理
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoFilledInner(NetInfo obj)
        {
            // Same flow as the INE handler, but it uses the domestic-futures list, the Inner
            // totals builder and a different currency source.
            try
            {
                FilledResponseInfo responseInfo = new FilledResponseInfo();
                // Parsing fills responseInfo from obj.infoT before any other step.
                responseInfo.MyReadString(obj.infoT);

                lock (GlobalValues.ChengJiaoDetailDataListFuturesCN)
                {
                    // Duplicates are detected by the filledNo and time pair, checked only against
                    // the domestic list, not the INE list.
                    if (GlobalValues.ChengJiaoDetailDataListFuturesCN.FirstOrDefault(p => p.filledNo == responseInfo.filledNo && p.time == responseInfo.filledTime) != null)
                    {
                        GlobalFunctions.logOperation("国内期货成交数据已经处理过了：filledNo=" + responseInfo.filledNo + ";localNo=" + obj.localSystemCode + ";systemNo=" + obj.systemCode);
                        // An early return skips totals, order mapping and notifications.
                        return;
                    }
                }

                // Types "C" and "T" both set the 调期 flag.
                bool isTiaoqi = false;
                if (responseInfo.filledType == "C")//调期成交单
                {
                    isTiaoqi = true;
                }
                else if (responseInfo.filledType == "T")//调期成交单
                {
                    isTiaoqi = true;
                }

                //写入成交数据列表
                CommonClassLib.UseContract heyueInfo = GlobalFunctions.getContractInfoByCodeAndExchange(responseInfo.code, responseInfo.exchangeCode);
                // stockInfo may be null while heyueInfo is found, leaving the name and
                // currencyName null.
                StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(responseInfo.code, responseInfo.exchangeCode);
                int dotLength = 0;
                if (heyueInfo != null)
                {
                    // Price precision comes from the contract and stays 0 when no contract is
                    // found.
                    dotLength = GlobalFunctions.getMoneyDotLength(heyueInfo);
                }
                ChengJiaoDetailInfo info = new ChengJiaoDetailInfo();
                info.accountNo = responseInfo.accountNo;
                info.buySale = getBuySaleByCode(responseInfo.buySale);
                info.code = responseInfo.code;
                info.jiaoyisuo_code = responseInfo.exchangeCode;
                info.addReduce = GlobalFunctions.getAddReduceByCode(responseInfo.addReduce);
                if (heyueInfo != null)
                {
                    info.name = stockInfo != null ? stockInfo.name : null;
                    // Unlike INE, the currency code comes from the contract's commodity currency,
                    // and currencyName comes from the stock record's currency code.
                    info.currencyNo = heyueInfo.CommodityFCurrencyNo;
                    info.currencyName = stockInfo != null ? stockInfo.currencyNo : null;
                    info.tradeAddress = heyueInfo.FExchangeNo;
                    // codeType is set only here; with no contract the option royalty step is
                    // skipped.
                    info.codeType = getHeYueTypeName(heyueInfo.FCommodityType);
                }
                info.filledNo = responseInfo.filledNo;
                info.okNumber = responseInfo.filledNumber;
                info.pingcangNumber = "0";
                // The fill price is formatted with the contract precision, and commission with the
                // global money precision.
                info.okAdvPrice = GlobalFunctions.getFormatMoney(responseInfo.filledPrice, dotLength);
                info.orderNo = responseInfo.orderNo;
                info.shouxufei = GlobalFunctions.getFormatMoney(responseInfo.commsion, GlobalValues.moneyDotLen);
                info.systemNo = responseInfo.systemNo;
                info.time = responseInfo.filledTime;
                info.date = responseInfo.filledDate;
                // localNo is taken from the envelope rather than the message body.
                info.localNo = obj.localSystemCode;
                info.tradeType = getOrderTypeByCd(responseInfo.orderType);
                if (isTiaoqi)
                {
                    info.tradeType = "调期单";
                }
                info.deliveryDate = responseInfo.deliveryDate;
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(responseInfo.deliveryDate);

                // The trade price display value comes from the errorCode field of the message.
                info.tradePrice = GlobalFunctions.getFormatMoney(responseInfo.errorCode, dotLength);
                if (!GlobalFunctions.isNull(info.tradePrice))
                {
                    decimal d = 0;
                    // A failed parse leaves d at 0, so both non-numeric text and zero become an
                    // empty string.
                    decimal.TryParse(info.tradePrice, out d);
                    if (d==0)
                    {
                        info.tradePrice = "";
                    }
                }
                //权利金=成交价*数量*单位*期权数量
                if (info.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                {
                    // The royalty is real price times unit value times quantity, negated for buys,
                    // as in the INE handler.
                    decimal tmpDecimal = GlobalFunctions.getRealUnitValue(heyueInfo);
                    decimal royalty = GlobalFunctions.getRealPrice(heyueInfo, GlobalFunctions.PaseDecimal(info.okAdvPrice)) * tmpDecimal * GlobalFunctions.PaseInt(info.okNumber);//权利金=成交价*数量*单位*期权数量
                    if (info.buySale == GlobalConstants.TRADE_BUYSALE_BUY)//买
                    {
                        royalty = royalty * -1;//权力金为负数
                    }
                    // Formatted with the global money precision.
                    info.royalty = GlobalFunctions.getFormatMoney(royalty.ToString(), GlobalValues.moneyDotLen);
                }

                //增加成交总汇数据
                generateChengJiaoTotalDataAccordingToChengJiaoDetailInfoInner(info);

                //增加orderno对应的委托信息
                string orderKey = info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo;
                // If the order-number key is missing, the order info found by system number is
                // registered under it; nothing is added when that lookup returns null.
                if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(orderKey))
                {
                    string systemKey = info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo;
                    WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(systemKey);
                    if (weituoInfo != null)
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(orderKey, weituoInfo);
                    }
                }

                // The new row goes first in the domestic list, inserted via main.Invoke while
                // holding that list's lock.
                main.Invoke(new Action(() =>
                   {
                       lock (GlobalValues.ChengJiaoDetailDataListFuturesCN)
                       {
                           GlobalValues.ChengJiaoDetailDataListFuturesCN.Insert(0, info);
                       }
                   }));

                //提示
                //系统参数设置：成交窗体弹出提示，成交窗体提示框弹出时，伴音提示
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filledwin_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    {
                        // No popup for 调期 fills, even when the popup setting is on.
                        if (!isTiaoqi)
                        {
                            ShowOrderFilledMsg(info, false);
                        }
                    }
                }
                // The sound depends only on its own setting and ignores the 调期 flag.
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
                // Any failure is logged and the fill is not retried.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Synchronized locks on this instance, so concurrent calls run one after another. It
        /// builds a hold record and display row from the fill, then offsets them against opposite
        /// holdings, but only if building succeeded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        private void updateChicangByFilledData(ChengJiaoDetailInfo info, FilledResponseInfo responseInfo, UseContract heyueInfo)
        {
            try
            {
                // These starting objects are replaced by the out parameters of the builder.
                HoldDetailResponseInfo holdInfo = new HoldDetailResponseInfo();
                ChiCangDetailInfo holdInfoDisplay = new ChiCangDetailInfo();
                if (addNewChiCangDetailInfoByChengJiaoDetailInfo(info, responseInfo, heyueInfo, out holdInfo, out holdInfoDisplay))
                {
                    updateChicangByChicangDetailData(holdInfoDisplay, holdInfo, heyueInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据几个参数更新持仓及子明细(平仓给holdInfo）
        /// </summary>
        private void updateChicangByChicangDetailData(ChiCangDetailInfo newInfoDisplay, HoldDetailResponseInfo newInfo, UseContract heyueInfo)
        {
            try
            {
                // Uses the carry precision of the contract, which is passed on to the closing
                // routine.
                int dotLength = GlobalFunctions.getMoneyDotLength_Carry(heyueInfo);

                // Sums the volume of every opposite-direction holding for the same code (on LME,
                // also the same delivery date).
                int pingcangNum = getPingcangNumByChicangDetailInfo(newInfoDisplay);//当前持仓汇总下对价格的所有对手方序号持仓合计

                // Example: a fill of 5 against 8 opposite lots closes all 5 and adds no row.
                // Against 2 lots it closes 2 and adds a row of 3. Against 0 lots it adds the full
                // 5.
                if (pingcangNum >= GlobalFunctions.PaseInt(newInfoDisplay.okNumber))//全部平仓
                {
                    pingcangByChicangDetailInfo(newInfo, newInfoDisplay, dotLength, heyueInfo);

                }
                else//部分平仓
                {
                    if (pingcangNum > 0)
                    {
                        // The closing routine runs before FHoldVol is reduced, so it starts from
                        // the full fill volume and stops when no opposite holding is left.
                        pingcangByChicangDetailInfo(newInfo, newInfoDisplay, dotLength, heyueInfo);

                        // The remainder is computed only after closing, so both the hold record
                        // and its display row carry just the unmatched volume.
                        newInfo.FHoldVol = newInfo.FHoldVol - pingcangNum;//剩余量减少
                        newInfoDisplay.okNumber = (GlobalFunctions.PaseInt(newInfoDisplay.okNumber) - pingcangNum).ToString();//量减少
                    }

                    // The remaining or unmatched position is added as a new detail row through
                    // main.Invoke.
                    main.Invoke(new Action(() =>
                    {
                        addChiCangDetailData(newInfoDisplay, newInfo);
                    }));
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 平持仓明细，holdInfo里返回的是待保存的holdinfo
        /// </summary>
        /// <param name="holdDetailInfo"></param>
        /// <param name="holdDetailInfoDisplay"></param>
        /// <param name="dotLength"></param>
        /// <param name="heyueInfo"></param>
        private void pingcangByChicangDetailInfo(HoldDetailResponseInfo holdDetailInfo, ChiCangDetailInfo holdDetailInfoDisplay, int dotLength, UseContract heyueInfo)
        {
            try
            {
                HoldDetailResponseInfo tmpInfo;
                // The quantity still to close starts as the new position's whole volume.
                int tmpPingcangNum = holdDetailInfo.FHoldVol;//需要平仓数量
                tmpInfo = null;
                // LME holdings must also match on delivery date: the new record's date has its
                // dashes removed, while the holding's date is compared as stored.
                if (holdDetailInfo.FExchangeNo == "LME")
                {
                    lock (GlobalValues.holdDetailList)
                    {
                        tmpInfo = GlobalValues.holdDetailList.FirstOrDefault(p => p.FCode == holdDetailInfo.FCode && p.FDirect != holdDetailInfo.FDirect && GlobalFunctions.Nvl(p.deliveryDate) == GlobalFunctions.Nvl(holdDetailInfo.deliveryDate).Replace("-", ""));//持仓主list中找到对应持仓
                    }
                }
                else
                {
                    lock (GlobalValues.holdDetailList)
                    {
                        tmpInfo = GlobalValues.holdDetailList.FirstOrDefault(p => p.FCode == holdDetailInfo.FCode && p.FDirect != holdDetailInfo.FDirect);//持仓主list中找到对应持仓
                    }
                }
                // Opposite holdings are used up in list order until the quantity is covered or
                // none is left.
                while (tmpInfo != null && tmpPingcangNum > 0)
                {
                    lock (GlobalValues.ChiCangDetailDataList)
                    {
                        // The display row is matched by code and by the holding's FMatchNo against
                        // filledNo. If no row matches, the holding is not reduced and the loop stops.
                        holdDetailInfoDisplay = GlobalValues.ChiCangDetailDataList.FirstOrDefault(p => p.code == tmpInfo.FCode && p.filledNo == GlobalFunctions.Nvl(tmpInfo.FMatchNo));
                    }
                    ChiCangInfo chicangInfo = null;
                    ChiCangInfo detailInfoDisplay = null;
                    if (holdDetailInfoDisplay != null)
                    {
                        int pingcangNum;
                        bool isPinE;
                        // Example: with 5 to close, a holding of 3 is fully closed and marked for
                        // deletion, leaving 2. A holding of 8 drops to 3, its row shows 3, and 0
                        // is left.
                        if (tmpInfo.FHoldVol <= tmpPingcangNum)
                        {
                            isPinE = true;
                            pingcangNum = tmpInfo.FHoldVol;
                            tmpPingcangNum = tmpPingcangNum - tmpInfo.FHoldVol;
                        }
                        else
                        {
                            isPinE = false;
                            pingcangNum = tmpPingcangNum;
                            tmpInfo.FHoldVol = tmpInfo.FHoldVol - tmpPingcangNum;
                            // Locks the display row itself while its quantity text is rewritten.
                            lock (holdDetailInfoDisplay)
                            {
                                holdDetailInfoDisplay.okNumber = (GlobalFunctions.PaseInt(holdDetailInfoDisplay.okNumber) - tmpPingcangNum).ToString();
                            }
                            tmpPingcangNum = 0;

                        }
                        // isPinE is passed as needDeleteOldDetail, so only fully closed holdings
                        // are removed; partial reductions were already applied above.
                        updateChicangTotalByDetail_reduce(chicangInfo, detailInfoDisplay, tmpInfo, holdDetailInfoDisplay, pingcangNum, dotLength, heyueInfo, isPinE);
                    }
                    else
                    {
                        // Without a matching display row the holding is left untouched and closing
                        // ends, even if quantity remains.
                        break;
                    }
                    // The search is repeated only while quantity remains. It relies on the fully
                    // closed holding already being removed by main.Invoke; otherwise the same
                    // holding would be matched again.
                    if (tmpPingcangNum > 0)
                    {
                        //为了快速找到相关联的持仓汇总信息
                        if (holdDetailInfo.FExchangeNo == "LME")
                        {
                            lock (GlobalValues.holdDetailList)
                            {
                                tmpInfo = GlobalValues.holdDetailList.FirstOrDefault(p => p.FCode == holdDetailInfo.FCode && p.FDirect != holdDetailInfo.FDirect && GlobalFunctions.Nvl(p.deliveryDate) == GlobalFunctions.Nvl(holdDetailInfo.deliveryDate).Replace("-", ""));//持仓主list中找到对应持仓
                            }
                        }
                        else
                        {
                            lock (GlobalValues.holdDetailList)
                            {
                                tmpInfo = GlobalValues.holdDetailList.FirstOrDefault(p => p.FCode == holdDetailInfo.FCode && p.FDirect != holdDetailInfo.FDirect);//持仓主list中找到对应持仓
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged, and any holdings already reduced stay reduced.
                GlobalFunctions.logException(ex);
            }
        }

        //全部平仓时删除对应的持仓明细
        private void updateChicangTotalByDetail_reduce(ChiCangInfo totalInfo, ChiCangInfo totalInfoDisplay, HoldDetailResponseInfo detailInfo, ChiCangDetailInfo detailInfoDisplay, int pingcangNum, int dotLength, UseContract heyueTmpInfo, bool needDeleteOldDetail)
        {
            try
            {
                // Does nothing for a partial close. For a full close, the display row is removed
                // from both display lists and the hold record from holdDetailList, on the UI
                // thread, each under its own lock.
                if (needDeleteOldDetail)
                {
                    main.Invoke(new Action(() =>
                    {
                        //删除持仓明细的list集合
                        lock (GlobalValues.ChiCangDetailDataList)
                        {
                            GlobalValues.ChiCangDetailDataList.Remove(detailInfoDisplay);
                        }
                        lock (TradeDataManager.Futures.HoldDetailList)
                        {
                            // The same display object is removed from this second list as well, so
                            // both views drop the closed holding.
                            TradeDataManager.Futures.HoldDetailList.Remove(detailInfoDisplay);
                        }
                        lock (GlobalValues.holdDetailList)
                        {
                            GlobalValues.holdDetailList.Remove(detailInfo);
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        /// <summary>
        /// 获取对手方持仓数量合计
        /// </summary>
        /// <param name="newInfoDisplay"></param>
        /// <returns></returns>
        private int getPingcangNumByChicangDetailInfo(ChiCangDetailInfo newInfoDisplay)
        {
            // Stays 0 if the query throws, so the new fill is then treated as having nothing to
            // offset and is added whole.
            int ret = 0;
            try
            {
                //只需要判断持仓对手方序号，不需要判断持仓序号
                if (newInfoDisplay.jiaoyisuo_code == "LME")
                {
                    lock (GlobalValues.holdDetailList)
                    {
                        // On LME a holding counts only if it has a delivery date equal to the
                        // display row's date with its dashes removed. The row's buy/sell display
                        // name is converted back to the raw code before the direction comparison.
                        ret = GlobalValues.holdDetailList.FindAll(p => p.FCode == newInfoDisplay.code && p.FDirect != getBuySaleByName(newInfoDisplay.buySale) && !GlobalFunctions.isNull(p.deliveryDate) && GlobalFunctions.nvl(p.deliveryDate) == GlobalFunctions.nvl(newInfoDisplay.deliveryDate).Replace("-", "")).Sum(p => p.FHoldVol);
                    }
                }
                else
                {
                    lock (GlobalValues.holdDetailList)
                    {
                        // Other exchanges match on code and opposite direction only and sum the
                        // volume of all such holdings.
                        ret = GlobalValues.holdDetailList.FindAll(p => p.FCode == newInfoDisplay.code && p.FDirect != getBuySaleByName(newInfoDisplay.buySale)).Sum(p => p.FHoldVol);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return ret;
        }


        /// <summary>
        /// 添加持仓数据(持仓明细)
        /// </summary>
        /// <param name="chengjiaoDetailInfo"></param>
        private bool addNewChiCangDetailInfoByChengJiaoDetailInfo(ChengJiaoDetailInfo chengjiaoDetailInfo, FilledResponseInfo responseInfo, UseContract heyueInfo, out CommonClassLib.HoldDetailResponseInfo holdInfo, out ChiCangDetailInfo info)
        {
            // The out objects are created before the try, so the caller gets non-null objects even
            // when false is returned.
            holdInfo = new CommonClassLib.HoldDetailResponseInfo();
            info = new ChiCangDetailInfo();
            try
            {
                holdInfo.deliveryDate = chengjiaoDetailInfo.deliveryDate;
                holdInfo.FAccount = chengjiaoDetailInfo.accountNo;
                holdInfo.FClientNo = responseInfo.userId;
                holdInfo.FCode = chengjiaoDetailInfo.code;
                // heyueInfo must not be null; a null contract throws here and the method returns
                // false, so no position is updated.
                holdInfo.FCurrencyNo = heyueInfo.CommodityFCurrencyNo;
                holdInfo.FCommodityNo = heyueInfo.FCommodityType;
                // The contract part is the code with the commodity text removed, e.g. "CL2409"
                // with commodity "CL" gives "2409".
                holdInfo.FContractNo = heyueInfo.code.Replace(heyueInfo.FCommodityType, "");
                holdInfo.FCurrencyName = chengjiaoDetailInfo.currencyName;
                // FDirect keeps the raw buy/sell code from the message, which is what the
                // opposite-direction searches compare against.
                holdInfo.FDirect = responseInfo.buySale;
                holdInfo.FExchangeNo = heyueInfo.FExchangeNo;
                holdInfo.FForciblyClosePrice = GlobalFunctions.PaseDecimal(responseInfo.filledPrice);
                // Both the forced-close price and the hold price are set to the parsed fill price.
                holdInfo.FHoldPrice = holdInfo.FForciblyClosePrice;
                holdInfo.FHoldType = "1";
                // Volume is parsed from the message's filled quantity, and the display quantity
                // below copies this parsed value.
                holdInfo.FHoldVol = GlobalFunctions.PaseInt(responseInfo.filledNumber);
                holdInfo.FMatchDate = responseInfo.filledDate;
                // The match number is the fill number; the closing loop pairs holdings with
                // display rows through it.
                holdInfo.FMatchNo = responseInfo.filledNo;



                info.accountNo = chengjiaoDetailInfo.accountNo;
                info.buySale = chengjiaoDetailInfo.buySale;
                // Positions created from a fill are always typed as today's positions.
                info.chicangType = GlobalConstants.TRADE_CHICANG_TYPE_TODAY;
                info.code = chengjiaoDetailInfo.code;
                info.codeType = getHeYueTypeName(heyueInfo.FCommodityType);
                // The display row holds the formatted delivery date, while the hold record keeps
                // the raw one; the LME matching removes dashes to compare them.
                info.deliveryDate = GlobalFunctions.getDateDisplay(chengjiaoDetailInfo.deliveryDate);
                info.filledNo = chengjiaoDetailInfo.filledNo;
                info.systemNo = chengjiaoDetailInfo.systemNo;
                info.localNo = chengjiaoDetailInfo.localNo;
                info.jiaoyisuo_code = chengjiaoDetailInfo.jiaoyisuo_code;
                // The contract name is resolved with the formatted delivery date, not copied from
                // the fill row.
                info.name = GlobalFunctions.getContractName(chengjiaoDetailInfo.jiaoyisuo_code, chengjiaoDetailInfo.code, info.deliveryDate);
                info.okAdvPrice = responseInfo.filledPrice;
                info.okNumber = holdInfo.FHoldVol.ToString();
                // Both the open price and the fill price on the display row keep the unformatted
                // price text from the message.
                info.openPrice = responseInfo.filledPrice;


                info.tradeAddress = chengjiaoDetailInfo.tradeAddress;
                info.zuheType = chengjiaoDetailInfo.zuheType;
                info.tradeAccountNo = chengjiaoDetailInfo.tradeAccountNo;
                info.toubao = chengjiaoDetailInfo.toubao;


                // true tells the caller to go on and offset the new position against existing
                // holdings.
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }




    }
}
