/*
 * Turns incoming fill reports into display records and keeps the shared position and working-order
 * lists in GlobalValues up to date. Each stock fill handler follows the same path. It parses a
 * NetInfo payload into a FilledResponseInfo and drops it if the same exchange, order number and
 * fill number is already listed. It then builds a ChengJiaoDetailInfo, links the order number to
 * its order record, appends the record on the UI thread through main.Invoke, and may show a popup
 * and play a sound. The position helpers build a hold from a fill, sum the held volume for a fill
 * number, or remove an old hold from both the keyed dictionary and the display list. The insertion
 * helpers place a working order so that a list already ordered descending by system number, local
 * number or time stays that way.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using HPSocketCS;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using IxviVel.Common;

namespace IxviVel
{
    /// <summary>
    /// 前置服务器逻辑
    /// </summary>
    public partial class FrontServerLogic
    {
        /// <summary>
        /// 根据最新的成交删除一个以前的持仓
        /// </summary>
        /// <param name="totalInfo">以前的合计信息</param>
        /// <param name="totalInfoDisplay">界面上以前的合计信息</param>
        /// <param name="detailInfo">要删除的一个网络端传递过来的持仓动作值，成交如果是开仓则增加一个持仓，如果是平仓则相应减少一个持仓</param>
        /// <param name="detailInfoDisplay">界面上以前的持仓数据</param>
        /// <param name="pingcangNum">平仓的数量</param>
        /// <param name="dotLength">小数保留位数，根据不同合约交易所的不同而不同</param>
        /// <param name="needDeleteOldDetail">是否需要删除以前的持仓明细</param>
        private void updateChicangTotalByDetail_reduce(ChiCangInfo totalInfo, ChiCangInfo totalInfoDisplay, HoldDetailResponseInfo detailInfo, ChiCangDetailInfo detailInfoDisplay, int pingcangNum, int dotLength, UseContract heyueTmpInfo, bool needDeleteOldDetail)
        {
            // Any exception while removing is logged and swallowed, so the caller gets no sign
            // that the hold was left in place.
            try
            {
                // When needDeleteOldDetail is false the method does nothing at all.
                if (needDeleteOldDetail)
                {
                    //删除以前的持仓详细数据
                    main.Invoke(new Action(() => 
                    {
                        // The key joins exchange, contract and match number with
                        // ExchangeAndContract_SplitChar and must equal the key the entry was
                        // stored under, or TryRemove finds nothing. The out argument reuses
                        // detailInfo, which only overwrites this method's local parameter, not the
                        // caller's reference.
                        GlobalValues.holdDetailDataDic.TryRemove(detailInfo.FExchangeNo + GlobalConstants.ExchangeAndContract_SplitChar + detailInfo.FContractNo + GlobalConstants.ExchangeAndContract_SplitChar + detailInfo.FMatchNo, out detailInfo);
                        // Removal from the display list uses the object passed in, so
                        // detailInfoDisplay should be the instance held in ChiCangDetailDataList.
                        // Both removals run in one delegate on the UI thread, so the dictionary
                        // and the display list change together from the UI's side.
                        GlobalValues.ChiCangDetailDataList.Remove(detailInfoDisplay);
                    }));
                }
            }
            catch (Exception err)
            {
                // Only logged; no state is rolled back.
                GlobalFunctions.logException(err);
            }
        }


        /// <summary>
        /// Returns the total FHoldVol of holdDetailList entries whose FContractNo equals the row's
        /// code and whose FMatchNo equals its filledNo. For example, two matching entries holding 3
        /// and 2 give 5. No match, or any exception, gives 0.
        /// </summary>
        private int getPingcangNumByChicangDetailInfo(ChiCangDetailInfo newInfoDisplay)
        {
            // Starts at 0 so that a failure falls through to a 0 result.
            int pingcangNum = 0;
            try
            {
                // LME rows and all other rows run the same query; the branches differ only in
                // which list object is locked while it runs.
                if (newInfoDisplay.jiaoyisuo_code == "LME")
                {
                    lock (GlobalValues.ChiCangDetailDataList)
                    {
                        // FindAll copies the matching entries and Sum adds their FHoldVol. Sum
                        // over int is checked, so an overflowing total throws OverflowException,
                        // which is caught and leaves the result at 0.
                        pingcangNum = GlobalValues.holdDetailList.FindAll(p => p.FContractNo == newInfoDisplay.code
                                                                                     && p.FMatchNo == newInfoDisplay.filledNo
                                                                          ).Sum(p => p.FHoldVol);
                    }
                }
                else
                {
                    // Locking holdDetailList itself keeps writers that lock the same object from
                    // changing it during FindAll.
                    lock (GlobalValues.holdDetailList)
                    {
                        pingcangNum = GlobalValues.holdDetailList.FindAll(p => p.FContractNo == newInfoDisplay.code
                                                                                   && p.FMatchNo == newInfoDisplay.filledNo
                                                                          ).Sum(p => p.FHoldVol);
                    }
                }

            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
            // The caller cannot tell "nothing held" from "lookup failed": both return 0.
            return pingcangNum;
        }

        /// <summary>
        /// 根据成交信息，增加一个持仓信息
        /// </summary>
        /// <param name="chengjiaoDetailInfo">成交信息，用于从中读取要持仓的信息</param>
        /// <param name="responseInfo">成交信息，用于从中读取要持仓的信息</param>
        /// <param name="heyueInfo">合约信息，用于从中读取要持仓的信息</param>
        /// <param name="holdInfo">返回的持仓明细</param>
        /// <param name="info">返回的持仓明细，用于界面显示</param>
        /// <returns>返回</returns>
        private bool addNewChiCangDetailInfoByChengJiaoDetailInfo(ChengJiaoDetailInfo chengjiaoDetailInfo, FilledResponseInfo responseInfo, UseContract heyueInfo, out HoldDetailResponseInfo holdInfo, out ChiCangDetailInfo info)
        {
            // Both out objects are created before the try, so the caller always gets non-null
            // instances, even when the method returns false with only some fields set.
            holdInfo = new HoldDetailResponseInfo();
            info = new ChiCangDetailInfo();
            try
            {
                holdInfo.deliveryDate = chengjiaoDetailInfo.deliveryDate;
                holdInfo.FAccount = chengjiaoDetailInfo.accountNo;
                holdInfo.FClientNo = responseInfo.userId;
                // FCode comes from the fill detail, while the contract number below is derived
                // from the contract record.
                holdInfo.FCode = chengjiaoDetailInfo.code;
                holdInfo.FCurrencyNo = heyueInfo.CommodityFCurrencyNo;
                holdInfo.FCommodityNo = heyueInfo.FCommodityType;
                // FContractNo is heyueInfo.code with every occurrence of FCommodityType removed;
                // for example, code "CL2312" with commodity "CL" gives "2312". An empty or null
                // FCommodityType makes Replace throw, which is caught and returns false.
                holdInfo.FContractNo = heyueInfo.code.Replace(heyueInfo.FCommodityType, "");
                holdInfo.FCurrencyName = chengjiaoDetailInfo.currencyName;
                holdInfo.FDirect = responseInfo.buySale;
                holdInfo.FExchangeNo = heyueInfo.FExchangeNo;
                // The fill price is parsed once, and the same decimal becomes FHoldPrice, so a new
                // hold starts with both prices equal to the fill price.
                holdInfo.FForciblyClosePrice = GlobalFunctions.PaseDecimal(responseInfo.filledPrice);
                holdInfo.FHoldPrice = holdInfo.FForciblyClosePrice;
                holdInfo.FHoldType = "1";
                // FHoldVol is the parsed fill quantity. The display okNumber is later built from
                // this value, so it shows what PaseInt returned rather than the raw filledNumber
                // text.
                holdInfo.FHoldVol = GlobalFunctions.PaseInt(responseInfo.filledNumber);
                holdInfo.FMatchDate = responseInfo.filledDate;
                // The fill number becomes FMatchNo, the third part of the holdDetailDataDic key
                // and the field getPingcangNumByChicangDetailInfo matches against.
                holdInfo.FMatchNo = responseInfo.filledNo;
                info.accountNo = chengjiaoDetailInfo.accountNo;
                info.buySale = chengjiaoDetailInfo.buySale;
                // A hold built from a live fill is marked with the today position type.
                info.chicangType = GlobalConstants.TRADE_CHICANG_TYPE_TODAY;
                info.code = chengjiaoDetailInfo.code;
                info.codeType = getHeYueTypeName(heyueInfo.FCommodityType);
                // The delivery date is formatted first because the contract-name lookup below is
                // given the formatted value, not the raw one.
                info.deliveryDate = GlobalFunctions.getDateDisplay(chengjiaoDetailInfo.deliveryDate);
                info.filledNo = chengjiaoDetailInfo.filledNo;
                info.systemNo = chengjiaoDetailInfo.systemNo;
                info.localNo = chengjiaoDetailInfo.localNo;
                info.jiaoyisuo_code = chengjiaoDetailInfo.jiaoyisuo_code;
                info.name = GlobalFunctions.getContractName(chengjiaoDetailInfo.code, info.deliveryDate);
                // The display prices keep the raw filledPrice string, unlike the hold record,
                // which stores the parsed decimal.
                info.okAdvPrice = responseInfo.filledPrice;
                info.okNumber = holdInfo.FHoldVol.ToString();
                info.openPrice = responseInfo.filledPrice;
                info.tradeAddress = chengjiaoDetailInfo.tradeAddress;
                info.zuheType = chengjiaoDetailInfo.zuheType;
                info.tradeAccountNo = chengjiaoDetailInfo.tradeAccountNo;
                info.toubao = chengjiaoDetailInfo.toubao;

                // True only when every assignment above has completed.
                return true;
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
                return false;
            }
        }

        /// <summary>
        /// 成交回报处理（港股）
        /// </summary>
        /// <param name="obj">网络命令通用类</param>
        public void doReceivedResponseInfoFilledStockHK(NetInfo obj)
        {
            // A parse or lookup failure anywhere below is logged and that fill report is dropped.
            try
            {
                FilledResponseInfo responseInfo = new FilledResponseInfo();
                responseInfo.MyReadString(obj.infoT);
                // A fill counts as already handled when the list holds a record with the same
                // exchange code, order number and fill number. A repeated report then only writes
                // a log line.
                lock (GlobalValues.ChengJiaoDetailDataListStockHK)
                {
                    if (GlobalValues.ChengJiaoDetailDataListStockHK.FirstOrDefault(p => p.jiaoyisuo_code == responseInfo.exchangeCode
                                                                               && p.orderNo == responseInfo.orderNo
                                                                               && p.filledNo == responseInfo.filledNo
                                                                               ) != null)
                    {
                        //成交信息已经处理过了，直接返回
                        GlobalFunctions.logOperation("成交数据已经处理过了：filledNo=" + responseInfo.filledNo + ";localNo=" + obj.localSystemCode + ";systemNo=" + obj.systemCode);
                        return;
                    }
                }

                // Fill types "C" and "T" both mark a move fill. Such a fill gets tradeType "调期单"
                // and no popup, but it still triggers the sound.
                bool isMoveType = false;
                if (responseInfo.filledType == "C")
                {
                    isMoveType = true;
                }
                else if (responseInfo.filledType == "T")
                {
                    isMoveType = true;
                }

                var contractInfo = GlobalFunctions.getContractInfoStockHK(responseInfo.code);
                // Without contract info the price is formatted with 0 decimals, and name,
                // currency, trade address and type stay unset.
                int dotLength = 0;
                if (contractInfo != null)
                {
                    dotLength = GlobalFunctions.getMoneyDotLength(contractInfo, 0);
                }

                var info = new ChengJiaoDetailInfo();
                info.accountNo = responseInfo.accountNo;
                info.buySale = getBuySaleByCode(responseInfo.buySale);
                info.code = responseInfo.code;
                info.jiaoyisuo_code = responseInfo.exchangeCode;
                if (contractInfo != null)
                {
                    info.name = contractInfo.FCommodityName;
                    info.currencyNo = contractInfo.FCurrencyNo;
                    info.currencyName = contractInfo.FCurrencyName;
                    info.tradeAddress = contractInfo.FExchangeNo;
                    info.codeType = contractInfo.FCommodityType;
                }

                info.filledNo = responseInfo.filledNo;
                info.okNumber = responseInfo.filledNumber;
                // A new fill record starts with nothing closed against it.
                info.pingcangNumber = "0";
                // The fill price uses the contract's decimal count, while the commission below
                // uses the global moneyDotLen.
                info.okAdvPrice = GlobalFunctions.getFormatMoney(responseInfo.filledPrice, dotLength);
                info.orderNo = responseInfo.orderNo;
                info.shouxufei = GlobalFunctions.getFormatMoney(responseInfo.commsion, GlobalValues.moneyDotLen);
                info.systemNo = responseInfo.systemNo;
                info.time = responseInfo.filledTime;
                info.localNo = obj.localSystemCode;
                // The Hong Kong order-type mapping is applied first and then replaced for move
                // fills.
                info.tradeType = GlobalFunctions.getOrderTypeByCdStockHK(responseInfo.orderType);
                if (!isMoveType)
                {
                }
                else
                {
                    //转换撮合状态 "调期单"
                    info.tradeType = "调期单";
                }

                info.deliveryDate = responseInfo.deliveryDate;
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(responseInfo.deliveryDate);

                // tradePrice is built from responseInfo.errorCode formatted to dotLength decimals.
                // If the result is not empty and parses to zero, or fails to parse (TryParse
                // leaves 0), it is cleared, so "0.00" becomes "".
                info.tradePrice = GlobalFunctions.getFormatMoney(responseInfo.errorCode, dotLength);
                if (!GlobalFunctions.isNull(info.tradePrice))
                {
                    decimal tmpMoney = 0;
                    decimal.TryParse(info.tradePrice, out tmpMoney);
                    if (tmpMoney == 0)
                    {
                        //如果是空价格的话，备注就传递为空
                        info.tradePrice = "";
                    }
                }

                // When no order is registered under exchange plus order number, the order is
                // looked up by exchange plus system number and registered under the order-number
                // key. If the lookup returns null nothing is added, and TryAdd keeps any entry
                // another thread added in between.
                if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                {
                    var weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                    if (weituoInfo != null)
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, weituoInfo);
                    }
                }

                // The record is appended on the UI thread only after all its fields are set, so
                // the row is complete when it enters the bound list.
                main.Invoke(new Action(() =>
                {
                    GlobalValues.ChengJiaoDetailDataListStockHK.Add(info);
                }));

                // The popup appears only when the setting is exactly "1" and the fill is not a
                // move fill. Its text joins order number, formatted price, quantity, the unit text
                // looked up by key, and the contract name.
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filledwin_flag", GlobalValues.SelfParamSetConfig) == "1" && !isMoveType)
                {
                    //弹出消息框
                    string msgTmp = "定单" + info.orderNo
                 + "以价格" + info.okAdvPrice
                 + "成交" + info.okNumber
                 + GlobalFunctions.getTxtByKey("Common_UnitName_Stock", (string[])null)
                 + info.name;
                    main.Invoke(new Action(() =>
                    {
                        ShowFilledWindow(msgTmp);
                    }));
                }

                // The sound setting is checked on its own, so move fills also play it.
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filled_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke(new Action(() =>
                    {
                        GlobalFunctions.playVoice(GlobalValues.filledSoundPlayer, GlobalValues.filledSoundFile);
                    }));
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 成交回报处理（美股）
        /// </summary>
        /// <param name="obj">网络命令通用类</param>
        public void doReceivedResponseInfoFilledStockAM(NetInfo obj)
        {
            // Same flow as the Hong Kong handler, except that the exchange code comes from the US
            // contract record whenever one is found.
            try
            {
                FilledResponseInfo responseInfo = new FilledResponseInfo();
                responseInfo.MyReadString(obj.infoT);
                // The contract is looked up before the duplicate check to choose the exchange code
                // to compare: the contract's FExchangeNo when found, otherwise the response's
                // exchangeCode. Records are stored with the same choice, so a repeated fill
                // compares equal.
                var dupContractInfo = GlobalFunctions.getContractInfoStockAM(responseInfo.code);
                string dupExchangeCode = dupContractInfo != null ? dupContractInfo.FExchangeNo : responseInfo.exchangeCode;
                lock (GlobalValues.ChengJiaoDetailDataListStockAM)
                {
                    if (GlobalValues.ChengJiaoDetailDataListStockAM.FirstOrDefault(p => p.jiaoyisuo_code == dupExchangeCode
                                                                               && p.orderNo == responseInfo.orderNo
                                                                               && p.filledNo == responseInfo.filledNo
                                                                               ) != null)
                    {
                        //成交信息已经处理过了，直接返回
                        GlobalFunctions.logOperation("美股成交数据已经处理过了：filledNo=" + responseInfo.filledNo + ";localNo=" + obj.localSystemCode + ";systemNo=" + obj.systemCode);
                        return;
                    }
                }

                // As in the other handlers, "C" and "T" fills are move fills.
                bool isMoveType = false;
                if (responseInfo.filledType == "C")
                {
                    isMoveType = true;
                }
                else if (responseInfo.filledType == "T")
                {
                    isMoveType = true;
                }

                // Looked up again here for the decimal count and display fields; this gives the
                // same result as the lookup above for the same code.
                var contractInfo = GlobalFunctions.getContractInfoStockAM(responseInfo.code);
                int dotLength = 0;
                if (contractInfo != null)
                {
                    dotLength = GlobalFunctions.getMoneyDotLength(contractInfo, 0);
                }

                var info = new ChengJiaoDetailInfo();
                info.accountNo = responseInfo.accountNo;
                info.buySale = getBuySaleByCode(responseInfo.buySale);
                info.code = responseInfo.code;
                info.jiaoyisuo_code = responseInfo.exchangeCode;
                if (contractInfo != null)
                {
                    info.name = contractInfo.FCommodityName;
                    info.currencyNo = contractInfo.FCurrencyNo;
                    info.currencyName = contractInfo.FCurrencyName;
                    info.tradeAddress = contractInfo.FExchangeNo;
                    info.codeType = contractInfo.FCommodityType;
                    // Overrides the response's exchange code with the contract's, which also feeds
                    // the order-number key built below.
                    info.jiaoyisuo_code = contractInfo.FExchangeNo;
                }

                info.filledNo = responseInfo.filledNo;
                info.okNumber = responseInfo.filledNumber;
                info.pingcangNumber = "0";
                info.okAdvPrice = GlobalFunctions.getFormatMoney(responseInfo.filledPrice, dotLength);
                info.orderNo = responseInfo.orderNo;
                info.shouxufei = GlobalFunctions.getFormatMoney(responseInfo.commsion, GlobalValues.moneyDotLen);
                info.systemNo = responseInfo.systemNo;
                info.time = responseInfo.filledTime;
                info.localNo = obj.localSystemCode;
                // The order type is mapped by the US helper and replaced below for move fills.
                info.tradeType = GlobalFunctions.getOrderTypeByCdStockAM(responseInfo.orderType);

                if (!isMoveType)
                {
                }
                else
                {
                    //转换撮合状态 "调期单"
                    info.tradeType = "调期单";
                }

                info.deliveryDate = responseInfo.deliveryDate;
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(responseInfo.deliveryDate);

                // Same clearing rule as the other handlers: a zero or unparseable value becomes
                // "".
                info.tradePrice = GlobalFunctions.getFormatMoney(responseInfo.errorCode, dotLength);
                if (!GlobalFunctions.isNull(info.tradePrice))
                {
                    decimal tmpMoney = 0;
                    decimal.TryParse(info.tradePrice, out tmpMoney);
                    if (tmpMoney == 0)
                    {
                        //如果是空价格的话，备注就传递为空
                        info.tradePrice = "";
                    }
                }

                // The key here uses the exchange code that may have been replaced by the
                // contract's, so it matches records stored by this handler.
                if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                {
                    var weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                    if (weituoInfo != null)
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, weituoInfo);
                    }
                }

                // The record is appended on the UI thread once complete.
                main.Invoke(new Action(() =>
                {
                    GlobalValues.ChengJiaoDetailDataListStockAM.Add(info);
                }));

                // The popup is skipped for move fills and when the setting is not "1".
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filledwin_flag", GlobalValues.SelfParamSetConfig) == "1" && !isMoveType)
                {
                    //弹出消息框
                    string msgTmp = "定单" + info.orderNo
                 + "以价格" + info.okAdvPrice
                 + "成交" + info.okNumber
                 + GlobalFunctions.getTxtByKey("Common_UnitName_Stock", (string[])null)
                 + info.name;
                    main.Invoke(new Action(() =>
                    {
                        ShowFilledWindow(msgTmp);
                    }));
                }

                // The sound follows its own setting, regardless of fill type.
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filled_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke(new Action(() =>
                    {
                        GlobalFunctions.playVoice(GlobalValues.filledSoundPlayer, GlobalValues.filledSoundFile);
                    }));
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 成交回报处理（A股）
        /// </summary>
        /// <param name="obj">网络命令通用类</param>
        public void doReceivedResponseInfoFilledStockCN(NetInfo obj)
        {
            try
            {
                FilledResponseInfo responseInfo = new FilledResponseInfo();
                responseInfo.MyReadString(obj.infoT);
                // The duplicate check compares the raw response exchange code, unlike the US
                // handler.
                lock (GlobalValues.ChengJiaoDetailDataListStockCN)
                {
                    if (GlobalValues.ChengJiaoDetailDataListStockCN.FirstOrDefault(p => p.jiaoyisuo_code == responseInfo.exchangeCode
                                                                               && p.orderNo == responseInfo.orderNo
                                                                               && p.filledNo == responseInfo.filledNo
                                                                               ) != null)
                    {
                        //成交信息已经处理过了，直接返回
                        GlobalFunctions.logOperation("成交数据已经处理过了：filledNo=" + responseInfo.filledNo + ";localNo=" + obj.localSystemCode + ";systemNo=" + obj.systemCode);
                        return;
                    }
                }

                bool isMoveType = false;
                if (responseInfo.filledType == "C")
                {
                    isMoveType = true;
                }
                else if (responseInfo.filledType == "T")
                {
                    isMoveType = true;
                }

                // A-share contract info comes from getContractInfoStock; when it is missing,
                // dotLength stays 0.
                var contractInfo = GlobalFunctions.getContractInfoStock(responseInfo.code);
                int dotLength = 0;
                if (contractInfo != null)
                {
                    dotLength = GlobalFunctions.getMoneyDotLength(contractInfo, 0);
                }

                var info = new ChengJiaoDetailInfo();
                info.accountNo = responseInfo.accountNo;
                info.buySale = getBuySaleByCode(responseInfo.buySale);
                info.code = responseInfo.code;
                info.jiaoyisuo_code = responseInfo.exchangeCode;
                if (contractInfo != null)
                {
                    info.name = contractInfo.FCommodityName;
                    info.currencyNo = contractInfo.FCurrencyNo;
                    info.currencyName = contractInfo.FCurrencyName;
                    info.tradeAddress = contractInfo.FExchangeNo;
                    info.codeType = contractInfo.FCommodityType;
                }
                info.filledNo = responseInfo.filledNo;
                info.okNumber = responseInfo.filledNumber;
                info.pingcangNumber = "0";
                info.okAdvPrice = GlobalFunctions.getFormatMoney(responseInfo.filledPrice, dotLength);
                info.orderNo = responseInfo.orderNo;
                info.shouxufei = GlobalFunctions.getFormatMoney(responseInfo.commsion, GlobalValues.moneyDotLen);
                info.systemNo = responseInfo.systemNo;
                info.time = responseInfo.filledTime;
                info.localNo = obj.localSystemCode;
                // The order type is mapped by this class's own getOrderTypeByCdStockCN rather than
                // a GlobalFunctions helper.
                info.tradeType = getOrderTypeByCdStockCN(responseInfo.orderType);
                if (!isMoveType)
                {
                }
                else
                {
                    //转换撮合状态 "调期单"
                    info.tradeType = "调期单";
                }

                info.deliveryDate = responseInfo.deliveryDate;
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(responseInfo.deliveryDate);

                // Same clearing rule: a zero or unparseable value becomes "".
                info.tradePrice = GlobalFunctions.getFormatMoney(responseInfo.errorCode, dotLength);
                if (!GlobalFunctions.isNull(info.tradePrice))
                {
                    decimal tmpMoney = 0;
                    decimal.TryParse(info.tradePrice, out tmpMoney);
                    if (tmpMoney == 0)
                    {
                        //如果是空价格的话，备注就传递为空
                        info.tradePrice = "";
                    }
                }

                // The order record is linked under exchange plus order number when it is not
                // already there.
                if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                {
                    var weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                    if (weituoInfo != null)
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, weituoInfo);
                    }
                }

                // The record is appended on the UI thread once complete.
                main.Invoke(new Action(() =>
                {
                    GlobalValues.ChengJiaoDetailDataListStockCN.Add(info);
                }));

                // The popup is shown for non-move fills when the setting is "1".
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filledwin_flag", GlobalValues.SelfParamSetConfig) == "1" && !isMoveType)
                {
                    //弹出消息框
                    string msgTmp = "定单" + info.orderNo
                 + "以价格" + info.okAdvPrice
                 + "成交" + info.okNumber
                 + GlobalFunctions.getTxtByKey("Common_UnitName_Stock", (string[])null)
                 + info.name;
                    main.Invoke(new Action(() =>
                    {
                        ShowFilledWindow(msgTmp);
                    }));
                }

                // The sound is played when its own setting is "1".
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filled_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke(new Action(() =>
                    {
                        GlobalFunctions.playVoice(GlobalValues.filledSoundPlayer, GlobalValues.filledSoundFile);
                    }));
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 增加一个期货的挂单
        /// </summary>
        /// <param name="guadan">挂单信息</param>
        private void addGuaDanInfoFutures(GuaDanInfo guadan)
        {
            try
            {
                // Holding the list lock during the scan keeps indexes stable for other code that
                // locks the same list.
                lock (GlobalValues.GuaDanDataList)
                {
                    // An empty list takes the new order directly.
                    if (GlobalValues.GuaDanDataList.Count == 0)
                    {
                        GlobalValues.GuaDanDataList.Add(guadan);
                    }
                    else
                    {
                        // The scan runs from the end toward the front. The new order goes right
                        // after the first item found whose systemNo is greater, or at index 0 if
                        // there is none. For example, ["30","20","10"] plus "15": "10" is not
                        // greater, "20" is, so Insert(2) gives ["30","20","15","10"], while "40"
                        // goes to index 0.
                        var idx = GlobalValues.GuaDanDataList.Count - 1;
                        while (idx >= 0)
                        {
                            // String CompareTo compares text, not numbers, so "9" ranks above "10"
                            // unless the numbers have the same width. An equal systemNo is not
                            // greater, so the new order lands before existing equal entries.
                            if (GlobalValues.GuaDanDataList[idx].systemNo.CompareTo(guadan.systemNo) > 0)
                            {
                                //表示新增数据为大数据
                                if (idx == GlobalValues.GuaDanDataList.Count - 1)
                                {
                                    // At the last index, Add and Insert(idx + 1) put the item in
                                    // the same place.
                                    GlobalValues.GuaDanDataList.Add(guadan);
                                }
                                else
                                {
                                    GlobalValues.GuaDanDataList.Insert(idx + 1, guadan);
                                }
                                break;
                            }
                            else
                            {
                                // Reaching index 0 with no greater item means the new order is the
                                // largest, so it goes to the head. idx then becomes -1 and the
                                // loop ends.
                                if (idx == 0)
                                {
                                    GlobalValues.GuaDanDataList.Insert(idx, guadan);
                                }
                            }
                            idx--;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // The order is not added if anything throws.
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 增加一个国内期货的挂单
        /// </summary>
        /// <param name="guadan">挂单信息</param>
        private void addGuaDanInfoFuturesCN(GuaDanInfo guadan)
        {
            try
            {
                // Same placement rule as the futures list, with localNo as the sort key.
                lock (GlobalValues.GuaDanDataListFuturesCN)
                {
                    if (GlobalValues.GuaDanDataListFuturesCN.Count == 0)
                    {
                        GlobalValues.GuaDanDataListFuturesCN.Add(guadan);
                    }
                    else
                    {
                        var idx = GlobalValues.GuaDanDataListFuturesCN.Count - 1;
                        while (idx >= 0)
                        {
                            // This is text comparison of localNo, with the same width caveat as
                            // for systemNo; equal keys are placed before the existing ones.
                            if (GlobalValues.GuaDanDataListFuturesCN[idx].localNo.CompareTo(guadan.localNo) > 0)
                            {
                                //表示新增数据为大数据
                                if (idx == GlobalValues.GuaDanDataListFuturesCN.Count - 1)
                                {
                                    // Add at the last index is the same as inserting just after
                                    // it.
                                    GlobalValues.GuaDanDataListFuturesCN.Add(guadan);
                                }
                                else
                                {
                                    GlobalValues.GuaDanDataListFuturesCN.Insert(idx + 1, guadan);
                                }
                                break;
                            }
                            else
                            {
                                if (idx == 0)
                                {
                                    // No greater localNo was found, so the new order becomes the
                                    // head.
                                    GlobalValues.GuaDanDataListFuturesCN.Insert(idx, guadan);
                                }
                            }
                            idx--;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 增加一个股票的委托资料（A股）
        /// </summary>
        /// <param name="guadan">增加的挂单</param>
        private void addGuaDanInfoStockCN(GuaDanInfo guadan)
        {
            try
            {
                // Same placement rule, but ordered by parsed time, with the latest at the front.
                lock (GlobalValues.GuaDanDataListStockCN)
                {
                    if (GlobalValues.GuaDanDataListStockCN.Count == 0)
                    {
                        GlobalValues.GuaDanDataListStockCN.Add(guadan);
                    }
                    else
                    {
                        var idx = GlobalValues.GuaDanDataListStockCN.Count - 1;
                        while (idx >= 0)
                        {
                            // Both times are parsed on each pass. Text that cannot be parsed
                            // throws FormatException, which is caught below, so the order is not
                            // added. A null time converts to DateTime.MinValue and therefore sorts
                            // to the end.
                            DateTime dtNew = Convert.ToDateTime(guadan.time);
                            DateTime dtL = Convert.ToDateTime(GlobalValues.GuaDanDataListStockCN[idx].time);
                            // Only a strictly later existing time stops the scan, so orders with
                            // equal times are placed before the existing ones.
                            if (DateTime.Compare(dtL, dtNew) > 0)
                            {
                                //表示新增数据为大数据
                                if (idx == GlobalValues.GuaDanDataListStockCN.Count - 1)
                                {
                                    GlobalValues.GuaDanDataListStockCN.Add(guadan);
                                }
                                else
                                {
                                    GlobalValues.GuaDanDataListStockCN.Insert(idx + 1, guadan);
                                }
                                break;
                            }
                            else
                            {
                                if (idx == 0)
                                {
                                    // No existing order is later, so the new one goes to the head.
                                    GlobalValues.GuaDanDataListStockCN.Insert(idx, guadan);
                                }
                            }
                            idx--;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // A parse failure is logged here, and the order stays out of the list.
                GlobalFunctions.logException(err);
            }
        }

    }
}
