/*
 * Turns fill (execution) messages from the server into ChengJiaoDetailInfo rows for the stock
 * markets handled as HK, AM, CN, KRX and SGXQ. Each handler parses NetInfo.infoT and drops a fill
 * already listed with the same filledNo and time. It then fills a row from the response plus
 * contract and stock lookups and registers the matching order under its order number. Next it
 * inserts the row at the top of that market's list on the UI thread through main.Invoke.
 * Afterwards it may show a popup and play a sound according to SelfParamSetConfig flags, and all
 * handlers except CN call UpdateStockChengJiaoTotal.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using CommonClassLib;
using BaseLib;
using BaseLib.Bean;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Handles one fill for the StockHKEX list. Most work runs on the calling thread; the list
        /// insertion and the sound are sent to the UI thread with Invoke, which waits, so this call
        /// blocks until the UI thread has run them.
        /// </summary>
        public void doReceivedResponseInfoFilledStockHK(NetInfo obj)
        {
            try
            {
                FilledResponseInfo responseInfo = new FilledResponseInfo();
                // Every field used below comes from this parse; if it throws, the catch at the end
                // logs the exception and no row is added.
                responseInfo.MyReadString(obj.infoT);

                // Locks the same list object that the UI-thread insertion locks, so this scan
                // never overlaps an insertion.
                lock (TradeDataManager.StockHKEX.ChengJiaoDetailDataList)
                {
                    // A fill counts as already processed only when both filledNo and time match.
                    // Example: with a listed row "F1" at "10:00:01", a repeat of "F1" at
                    // "10:00:01" returns here, but "F1" at "10:00:02" is treated as a new fill.
                    if (TradeDataManager.StockHKEX.ChengJiaoDetailDataList.FirstOrDefault(p => p.filledNo == responseInfo.filledNo && p.time == responseInfo.filledTime) != null)
                    {
                        GlobalFunctions.logOperation("成交数据已经处理过了：filledNo=" + responseInfo.filledNo + ";localNo=" + obj.localSystemCode + ";systemNo=" + obj.systemCode);
                        // The early return releases the lock and also skips the popup, the sound
                        // and the total update.
                        return;
                    }
                }


                // Fill types "C" and "T" both set the flag; any other value, null included, leaves
                // it false.
                bool isChuZhang = false;

                if (responseInfo.filledType == "C")
                {
                    isChuZhang = true;
                }
                else if (responseInfo.filledType == "T")
                {
                    isChuZhang = true;
                }

                ContractStockHK contractInfo = GlobalFunctions.getContractInfoStockHK(responseInfo.code);
                // When the contract is not found, dotLen stays 0, so okAdvPrice and tradePrice are
                // formatted with no decimal places.
                int dotLen = 0;
                if (contractInfo != null)
                {
                    dotLen = GlobalFunctions.getMoneyDotLength(contractInfo);
                }

                ChengJiaoDetailInfo info = new ChengJiaoDetailInfo();
                info.accountNo = responseInfo.accountNo;
                // The response carries a buy/sell code; getBuySaleByCode maps it to the value
                // stored in the row.
                info.buySale = GlobalFunctions.getBuySaleByCode(responseInfo.buySale);
                info.code = responseInfo.code;
                info.jiaoyisuo_code = responseInfo.exchangeCode;
                info.addReduce = responseInfo.addReduce;
                info.OrderTradeType = GlobalFunctions.GetOrderTradeTypeDesc(info.addReduce);

                // Stock info is looked up every time, but its fields are copied only inside the
                // contract check below.
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(responseInfo.code);
                // Name, currencies, exchange and commodity type are set only when the contract
                // lookup succeeded; otherwise they keep the ChengJiaoDetailInfo defaults.
                // currencyNo comes from the contract while currencyName comes from the stock
                // info's currencyNo.
                if (contractInfo != null)
                {
                    info.name = stockInfo.name;
                    info.currencyNo = contractInfo.FCurrencyNo;
                    info.currencyName = stockInfo.currencyNo;
                    info.tradeAddress = contractInfo.FExchangeNo;
                    info.codeType = contractInfo.FCommodityType;
                }
  

                info.filledNo = responseInfo.filledNo;
                info.okNumber = responseInfo.filledNumber;
                // A newly received fill starts with pingcangNumber "0".
                info.pingcangNumber = "0";
                info.okAdvPrice = GlobalFunctions.getFormatMoney(responseInfo.filledPrice, dotLen);
                info.orderNo = responseInfo.orderNo;
                // The commission uses the global moneyDotLen rather than the contract's dotLen, so
                // its decimals are the same for every code.
                info.shouxufei = GlobalFunctions.getFormatMoney(responseInfo.commsion, GlobalValues.moneyDotLen);
                info.systemNo = responseInfo.systemNo;
                info.time = responseInfo.filledTime;
                info.date = responseInfo.filledDate;
                info.localNo = obj.localSystemCode;
                // The HK order-type mapping sets tradeType here, and it may be replaced just below
                // for fill types "C" and "T".
                info.tradeType = GlobalFunctions.getOrderTypeByCdStockHK(responseInfo.orderType);
                // Only this handler copies FillBrokerList into the row.
                info.FillBrokerList = responseInfo.FillBrokerList;
                if (isChuZhang)
                {
                    // Fills of type "C" or "T" replace the mapped order type with this fixed
                    // label; the same flag also suppresses the popup further down.
                    info.tradeType = "调期单";
                }
                info.deliveryDate = responseInfo.deliveryDate;
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(responseInfo.deliveryDate);
                // tradePrice is built from the response's errorCode field, formatted to dotLen
                // decimals.
                info.tradePrice = GlobalFunctions.getFormatMoney(responseInfo.errorCode, dotLen);
                // Keeps tradePrice only when it parses to a nonzero decimal. TryParse leaves 0 on
                // failure, so both "0.00" and text that is not a number become "", while "12.50"
                // is kept.
                if (GlobalFunctions.isNull(info.tradePrice) == false)
                {
                    decimal tradepriceNumber = 0;
                    decimal.TryParse(info.tradePrice, out tradepriceNumber);
                    if (tradepriceNumber == 0)
                    {
                        info.tradePrice = "";
                    }
                }

                // Order-dictionary keys are exchange code + split char + number. When no entry
                // exists under this fill's order number, the order is found by its system number
                // and also stored under the order-number key. Example: exchange "X", orderNo "O1",
                // systemNo "S9": X+split+O1 is missing, so X+split+S9 is looked up and stored
                // under X+split+O1.
                if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                {
                    WeiTuoInfo weiTuoInfo = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                    if (weiTuoInfo != null)
                    {
                        // TryAdd never overwrites; if another thread stored this key after the
                        // check above, that entry stays and this call just returns false.
                        GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, weiTuoInfo);
                    }
                }

                // Invoke waits for the UI thread, so the row is already in the list before the
                // popup, the sound and the total update run. Inserting at index 0 keeps the newest
                // fills first.
                main.Invoke(new Action(() =>
                {
                    lock (TradeDataManager.StockHKEX.ChengJiaoDetailDataList)
                    {
                        TradeDataManager.StockHKEX.ChengJiaoDetailDataList.Insert(0, info);
                    }
                }));

                // The popup appears only when the config value is exactly "1" and the fill is not
                // of type "C" or "T".
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filledwin_flag", GlobalValues.SelfParamSetConfig) == "1" && isChuZhang == false)
                {
                    ShowOrderFilledMsg(info, true);
                }
                // The sound flag is checked on its own and does not depend on the fill type;
                // playback also runs on the UI thread.
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filled_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke(new Action(() => { GlobalFunctions.playVoice(GlobalValues.filledSoundPlayer, GlobalValues.filledSoundFile); }));
                }
                // Totals are updated only after the row has been listed; an exception in any
                // earlier step skips this call.
                UpdateStockChengJiaoTotal(info);
            }
            catch (Exception E)
            {
                // The exception is logged and swallowed. Work already done, such as a dictionary
                // entry or an inserted row, is not undone.
                GlobalFunctions.logException(E);
            }
        }
        /// <summary>
        /// Follows the same flow as the HK handler but uses the StockNASD list, the AM contract
        /// lookup and the AM order-type mapping.
        /// </summary>
        public void doReceivedResponseInfoFilledStockAM(NetInfo obj)
        {
            try
            {
                FilledResponseInfo responseInfo = new FilledResponseInfo();
                responseInfo.MyReadString(obj.infoT);

                // Locks the StockNASD list, the same object its insertion below locks.
                lock (TradeDataManager.StockNASD.ChengJiaoDetailDataList)
                {
                    // Applies the same filledNo-plus-time duplicate rule against the StockNASD
                    // rows.
                    if (TradeDataManager.StockNASD.ChengJiaoDetailDataList.FirstOrDefault(p => p.filledNo == responseInfo.filledNo && p.time == responseInfo.filledTime) != null)
                    {
                        GlobalFunctions.logOperation("美股成交数据已经处理过了：filledNo=" + responseInfo.filledNo + ";localNo=" + obj.localSystemCode + ";systemNo=" + obj.systemCode);
                        return;
                    }
                }


                // As in the HK handler, fill types "C" and "T" mark the fill for the fixed
                // tradeType label and suppress the popup.
                bool isChuZhang = false;

                if (responseInfo.filledType == "C")
                {
                    isChuZhang = true;
                }
                else if (responseInfo.filledType == "T")
                {
                    isChuZhang = true;
                }

                // The contract comes from the AM lookup; its dotLen sets the price decimals, with
                // 0 when it is not found.
                ContractStockHK contractInfo = GlobalFunctions.getContractInfoStockAM(responseInfo.code);
                int dotLen = 0;
                if (contractInfo != null)
                {
                    dotLen = GlobalFunctions.getMoneyDotLength(contractInfo);
                }

                ChengJiaoDetailInfo info = new ChengJiaoDetailInfo();
                info.accountNo = responseInfo.accountNo;
                info.buySale = GlobalFunctions.getBuySaleByCode(responseInfo.buySale);
                info.code = responseInfo.code;
                info.jiaoyisuo_code = responseInfo.exchangeCode;
                info.addReduce = responseInfo.addReduce;
                info.OrderTradeType = GlobalFunctions.GetOrderTradeTypeDesc(info.addReduce);

                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(responseInfo.code);
                if (contractInfo != null)
                {
                    info.name = stockInfo.name;
                    info.currencyNo = contractInfo.FCurrencyNo;
                    info.currencyName = stockInfo.currencyNo;
                    info.tradeAddress = contractInfo.FExchangeNo;
                    info.codeType = contractInfo.FCommodityType;
                    // Unlike the other handlers, this one replaces the exchange code with the
                    // contract's FExchangeNo when the contract exists. The order-dictionary keys
                    // below are then built from that exchange, not from the response's
                    // exchangeCode.
                    info.jiaoyisuo_code = contractInfo.FExchangeNo;
                }

                info.filledNo = responseInfo.filledNo;
                info.okNumber = responseInfo.filledNumber;
                info.pingcangNumber = "0";
                info.okAdvPrice = GlobalFunctions.getFormatMoney(responseInfo.filledPrice, dotLen);
                info.orderNo = responseInfo.orderNo;
                info.shouxufei = GlobalFunctions.getFormatMoney(responseInfo.commsion, GlobalValues.moneyDotLen);
                info.systemNo = responseInfo.systemNo;
                info.time = responseInfo.filledTime;
                info.date = responseInfo.filledDate;
                info.localNo = obj.localSystemCode;
                // The order type is mapped with the AM-specific mapping before the "C"/"T"
                // override.
                info.tradeType = GlobalFunctions.getOrderTypeByCdStockAM(responseInfo.orderType);
                if (isChuZhang)
                {
                    info.tradeType = "调期单";
                }
                info.deliveryDate = responseInfo.deliveryDate;
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(responseInfo.deliveryDate);
                // Uses the same zero-blanking rule: a trade price that parses to 0 or fails to
                // parse becomes "".
                info.tradePrice = GlobalFunctions.getFormatMoney(responseInfo.errorCode, dotLen);
                if (GlobalFunctions.isNull(info.tradePrice) == false)
                {
                    decimal tradepriceNumber = 0;
                    decimal.TryParse(info.tradePrice, out tradepriceNumber);
                    if (tradepriceNumber == 0)
                    {
                        info.tradePrice = "";
                    }
                }

                // The keys use jiaoyisuo_code as it stands after the contract override above.
                if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                {
                    WeiTuoInfo weiTuoInfo = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                    if (weiTuoInfo != null)
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, weiTuoInfo);
                    }
                }


                // Inserts at the top of the StockNASD list on the UI thread, under the same lock
                // as the duplicate check.
                main.Invoke(new Action(() =>
                {
                    lock (TradeDataManager.StockNASD.ChengJiaoDetailDataList)
                    {
                        TradeDataManager.StockNASD.ChengJiaoDetailDataList.Insert(0, info);
                    }
                }));

                // Popup and sound follow the same flags and the same "C"/"T" rule as the HK
                // handler.
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filledwin_flag", GlobalValues.SelfParamSetConfig) == "1" && isChuZhang == false)
                {
                    ShowOrderFilledMsg(info, true);
                }
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filled_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke(new Action(() => { GlobalFunctions.playVoice(GlobalValues.filledSoundPlayer, GlobalValues.filledSoundFile); }));
                }
                // Totals are updated after the row has been listed.
                UpdateStockChengJiaoTotal(info);
            }
            catch (Exception E)
            {
                // Any failure is logged and does not reach the caller.
                GlobalFunctions.logException(E);
            }
        }
        /// <summary>
        /// Handles a CN fill with the same flow, but the rows go to
        /// GlobalValues.ChengJiaoDetailDataListStockCN. It leaves addReduce and OrderTradeType
        /// unset, maps the order type with this class's getOrderTypeByCdStockCN and does not call
        /// UpdateStockChengJiaoTotal.
        /// </summary>
        public void doReceivedResponseInfoFilledStockCN(NetInfo obj)
        {
            try
            {
                FilledResponseInfo responseInfo = new FilledResponseInfo();
                responseInfo.MyReadString(obj.infoT);

                // Locks the global CN list, the same object that the UI-thread insertion locks.
                lock (GlobalValues.ChengJiaoDetailDataListStockCN)
                {
                    if (GlobalValues.ChengJiaoDetailDataListStockCN.FirstOrDefault(p => p.filledNo == responseInfo.filledNo && p.time == responseInfo.filledTime) != null)
                    {
                        GlobalFunctions.logOperation("成交数据已经处理过了：filledNo=" + responseInfo.filledNo + ";localNo=" + obj.localSystemCode + ";systemNo=" + obj.systemCode);
                        return;
                    }
                }


                bool isChuZhang = false;

                if (responseInfo.filledType == "C")
                {
                    isChuZhang = true;
                }
                else if (responseInfo.filledType == "T")
                {
                    isChuZhang = true;
                }

                // The contract comes from getContractInfoStock; dotLen stays 0 when it is not
                // found.
                ContractStockHK contractInfo = GlobalFunctions.getContractInfoStock(responseInfo.code);
                int dotLen = 0;
                if (contractInfo != null)
                {
                    dotLen = GlobalFunctions.getMoneyDotLength(contractInfo);
                }

                ChengJiaoDetailInfo info = new ChengJiaoDetailInfo();
                info.accountNo = responseInfo.accountNo;
                info.buySale = GlobalFunctions.getBuySaleByCode(responseInfo.buySale);
                info.code = responseInfo.code;
                // In this handler the exchange code is the response's own value, which the
                // order-dictionary keys below use.
                info.jiaoyisuo_code = responseInfo.exchangeCode;

                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(responseInfo.code);
                if (contractInfo != null)
                {
                    info.name = stockInfo.name;
                    info.currencyNo = contractInfo.FCurrencyNo;
                    info.currencyName = stockInfo.currencyNo;
                    info.tradeAddress = contractInfo.FExchangeNo;
                    info.codeType = contractInfo.FCommodityType;
                }

                info.filledNo = responseInfo.filledNo;
                info.okNumber = responseInfo.filledNumber;
                info.pingcangNumber = "0";
                info.okAdvPrice = GlobalFunctions.getFormatMoney(responseInfo.filledPrice, dotLen);
                info.orderNo = responseInfo.orderNo;
                info.shouxufei = GlobalFunctions.getFormatMoney(responseInfo.commsion, GlobalValues.moneyDotLen);
                info.systemNo = responseInfo.systemNo;
                info.time = responseInfo.filledTime;
                info.date = responseInfo.filledDate;
                info.localNo = obj.localSystemCode;
                // Order types are mapped by this class's own CN method, not by a GlobalFunctions
                // mapping.
                info.tradeType = getOrderTypeByCdStockCN(responseInfo.orderType);
                if (isChuZhang)
                {
                    info.tradeType = "调期单";
                }
                info.deliveryDate = responseInfo.deliveryDate;
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(responseInfo.deliveryDate);
                // A trade price that parses to 0 or does not parse becomes "".
                info.tradePrice = GlobalFunctions.getFormatMoney(responseInfo.errorCode, dotLen);
                if (GlobalFunctions.isNull(info.tradePrice) == false)
                {
                    decimal tradepriceNumber = 0;
                    decimal.TryParse(info.tradePrice, out tradepriceNumber);
                    if (tradepriceNumber == 0)
                    {
                        info.tradePrice = "";
                    }
                }

                if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                {
                    WeiTuoInfo weiTuoInfo = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                    if (weiTuoInfo != null)
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, weiTuoInfo);
                    }
                }

                // Inserts into the global CN list at index 0 on the UI thread.
                main.Invoke(new Action(() =>
                {
                    lock (GlobalValues.ChengJiaoDetailDataListStockCN)
                    {
                        GlobalValues.ChengJiaoDetailDataListStockCN.Insert(0, info);
                    }
                }));

                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filledwin_flag", GlobalValues.SelfParamSetConfig) == "1" && isChuZhang == false)
                {
                    ShowOrderFilledMsg(info, true);
                }
                // The sound plays whenever its flag is "1"; the method then ends without a total
                // update.
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filled_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke(new Action(() => { GlobalFunctions.playVoice(GlobalValues.filledSoundPlayer, GlobalValues.filledSoundFile); }));
                }
            }
            catch (Exception E)
            {
                // Exceptions are logged and swallowed, as in the other handlers.
                GlobalFunctions.logException(E);
            }
        }
        /// <summary>
        /// Handles a KRX fill in the same way on the StockKRX list, using the KRX contract lookup
        /// but the HK order-type mapping. Like CN, it leaves addReduce and OrderTradeType unset.
        /// </summary>
        public void doReceivedResponseInfoFilledStockKRX(NetInfo obj)
        {
            try
            {
                FilledResponseInfo responseInfo = new FilledResponseInfo();
                responseInfo.MyReadString(obj.infoT);

                // Duplicate check under the StockKRX list lock, using the same filledNo-plus-time
                // rule.
                lock (TradeDataManager.StockKRX.ChengJiaoDetailDataList)
                {
                    if (TradeDataManager.StockKRX.ChengJiaoDetailDataList.FirstOrDefault(p => p.filledNo == responseInfo.filledNo && p.time == responseInfo.filledTime) != null)
                    {
                        GlobalFunctions.logOperation("成交数据已经处理过了：filledNo=" + responseInfo.filledNo + ";localNo=" + obj.localSystemCode + ";systemNo=" + obj.systemCode);
                        return;
                    }
                }


                bool isChuZhang = false;

                if (responseInfo.filledType == "C")
                {
                    isChuZhang = true;
                }
                else if (responseInfo.filledType == "T")
                {
                    isChuZhang = true;
                }

                // KRX contract lookup; its dotLen sets okAdvPrice and tradePrice decimals.
                ContractStockHK contractInfo = GlobalFunctions.getContractInfoStockKRX(responseInfo.code);
                int dotLen = 0;
                if (contractInfo != null)
                {
                    dotLen = GlobalFunctions.getMoneyDotLength(contractInfo);
                }

                ChengJiaoDetailInfo info = new ChengJiaoDetailInfo();
                info.accountNo = responseInfo.accountNo;
                info.buySale = GlobalFunctions.getBuySaleByCode(responseInfo.buySale);
                info.code = responseInfo.code;
                // The exchange code stays the response's value and feeds the order-dictionary
                // keys.
                info.jiaoyisuo_code = responseInfo.exchangeCode;

                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(responseInfo.code);
                if (contractInfo != null)
                {
                    info.name = stockInfo.name;
                    info.currencyNo = contractInfo.FCurrencyNo;
                    info.currencyName = stockInfo.currencyNo;
                    info.tradeAddress = contractInfo.FExchangeNo;
                    info.codeType = contractInfo.FCommodityType;
                }

                info.filledNo = responseInfo.filledNo;
                info.okNumber = responseInfo.filledNumber;
                info.pingcangNumber = "0";
                info.okAdvPrice = GlobalFunctions.getFormatMoney(responseInfo.filledPrice, dotLen);
                info.orderNo = responseInfo.orderNo;
                info.shouxufei = GlobalFunctions.getFormatMoney(responseInfo.commsion, GlobalValues.moneyDotLen);
                info.systemNo = responseInfo.systemNo;
                info.time = responseInfo.filledTime;
                info.date = responseInfo.filledDate;
                info.localNo = obj.localSystemCode;
                // Order types are mapped with the HK mapping, then overridden for fill types "C"
                // and "T".
                info.tradeType = GlobalFunctions.getOrderTypeByCdStockHK(responseInfo.orderType);
                if (isChuZhang)
                {
                    info.tradeType = "调期单";
                }
                info.deliveryDate = responseInfo.deliveryDate;
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(responseInfo.deliveryDate);
                // The zero-blanking rule applies here too.
                info.tradePrice = GlobalFunctions.getFormatMoney(responseInfo.errorCode, dotLen);
                if (GlobalFunctions.isNull(info.tradePrice) == false)
                {
                    decimal tradepriceNumber = 0;
                    decimal.TryParse(info.tradePrice, out tradepriceNumber);
                    if (tradepriceNumber == 0)
                    {
                        info.tradePrice = "";
                    }
                }

                if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                {
                    WeiTuoInfo weiTuoInfo = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                    if (weiTuoInfo != null)
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, weiTuoInfo);
                    }
                }

                // UI-thread insertion at the top of the StockKRX list.
                main.Invoke(new Action(() =>
                {
                    lock (TradeDataManager.StockKRX.ChengJiaoDetailDataList)
                    {
                        TradeDataManager.StockKRX.ChengJiaoDetailDataList.Insert(0, info);
                    }
                }));

                // No popup for fills of type "C" or "T", even when the popup flag is "1".
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filledwin_flag", GlobalValues.SelfParamSetConfig) == "1" && isChuZhang == false)
                {
                    ShowOrderFilledMsg(info, true);
                }
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filled_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke(new Action(() => { GlobalFunctions.playVoice(GlobalValues.filledSoundPlayer, GlobalValues.filledSoundFile); }));
                }
                // Updates totals once the row is listed.
                UpdateStockChengJiaoTotal(info);
            }
            catch (Exception E)
            {
                // The failure is logged; rows and dictionary entries already added stay.
                GlobalFunctions.logException(E);
            }
        }
        /// <summary>
        /// Handles an SGXQ fill in the same way on the StockSGXQ list, with the SGXQ contract
        /// lookup and SGXQ order-type mapping; addReduce and OrderTradeType are left unset.
        /// </summary>
        public void doReceivedResponseInfoFilledStockSGXQ(NetInfo obj)
        {
            try
            {
                FilledResponseInfo responseInfo = new FilledResponseInfo();
                responseInfo.MyReadString(obj.infoT);

                // Duplicate check under the StockSGXQ list lock.
                lock (TradeDataManager.StockSGXQ.ChengJiaoDetailDataList)
                {
                    if (TradeDataManager.StockSGXQ.ChengJiaoDetailDataList.FirstOrDefault(p => p.filledNo == responseInfo.filledNo && p.time == responseInfo.filledTime) != null)
                    {
                        GlobalFunctions.logOperation("成交数据已经处理过了：filledNo=" + responseInfo.filledNo + ";localNo=" + obj.localSystemCode + ";systemNo=" + obj.systemCode);
                        return;
                    }
                }


                bool isChuZhang = false;

                if (responseInfo.filledType == "C")
                {
                    isChuZhang = true;
                }
                else if (responseInfo.filledType == "T")
                {
                    isChuZhang = true;
                }

                // SGXQ contract lookup; when it is missing, prices get 0 decimals and the
                // contract-derived fields stay unset.
                ContractStockHK contractInfo = GlobalFunctions.getContractInfoStockSGXQ(responseInfo.code);
                int dotLen = 0;
                if (contractInfo != null)
                {
                    dotLen = GlobalFunctions.getMoneyDotLength(contractInfo);
                }

                ChengJiaoDetailInfo info = new ChengJiaoDetailInfo();
                info.accountNo = responseInfo.accountNo;
                info.buySale = GlobalFunctions.getBuySaleByCode(responseInfo.buySale);
                info.code = responseInfo.code;
                // The response's exchange code is kept and used in the order-dictionary keys.
                info.jiaoyisuo_code = responseInfo.exchangeCode;

                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(responseInfo.code);
                if (contractInfo != null)
                {
                    info.name = stockInfo.name;
                    info.currencyNo = contractInfo.FCurrencyNo;
                    info.currencyName = stockInfo.currencyNo;
                    info.tradeAddress = contractInfo.FExchangeNo;
                    info.codeType = contractInfo.FCommodityType;
                }

                info.filledNo = responseInfo.filledNo;
                info.okNumber = responseInfo.filledNumber;
                info.pingcangNumber = "0";
                info.okAdvPrice = GlobalFunctions.getFormatMoney(responseInfo.filledPrice, dotLen);
                info.orderNo = responseInfo.orderNo;
                info.shouxufei = GlobalFunctions.getFormatMoney(responseInfo.commsion, GlobalValues.moneyDotLen);
                info.systemNo = responseInfo.systemNo;
                info.time = responseInfo.filledTime;
                info.date = responseInfo.filledDate;
                info.localNo = obj.localSystemCode;
                // SGXQ order-type mapping, then the "C"/"T" override.
                info.tradeType = GlobalFunctions.getOrderTypeByCdStockSGXQ(responseInfo.orderType);
                if (isChuZhang)
                {
                    info.tradeType = "调期单";
                }
                info.deliveryDate = responseInfo.deliveryDate;
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(responseInfo.deliveryDate);
                // tradePrice is blanked when it is zero or does not parse.
                info.tradePrice = GlobalFunctions.getFormatMoney(responseInfo.errorCode, dotLen);
                if (GlobalFunctions.isNull(info.tradePrice) == false)
                {
                    decimal tradepriceNumber = 0;
                    decimal.TryParse(info.tradePrice, out tradepriceNumber);
                    if (tradepriceNumber == 0)
                    {
                        info.tradePrice = "";
                    }
                }

                if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                {
                    WeiTuoInfo weiTuoInfo = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                    if (weiTuoInfo != null)
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, weiTuoInfo);
                    }
                }

                // UI-thread insertion at index 0 of the StockSGXQ list.
                main.Invoke(new Action(() =>
                {
                    lock (TradeDataManager.StockSGXQ.ChengJiaoDetailDataList)
                    {
                        TradeDataManager.StockSGXQ.ChengJiaoDetailDataList.Insert(0, info);
                    }
                }));

                // The popup needs the flag "1" and a fill type other than "C" or "T".
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filledwin_flag", GlobalValues.SelfParamSetConfig) == "1" && isChuZhang == false)
                {
                    ShowOrderFilledMsg(info, true);
                }
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filled_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke(new Action(() => { GlobalFunctions.playVoice(GlobalValues.filledSoundPlayer, GlobalValues.filledSoundFile); }));
                }
                // Totals are updated after the row is in the list.
                UpdateStockChengJiaoTotal(info);
            }
            catch (Exception E)
            {
                // Any exception ends this fill's handling and is only logged.
                GlobalFunctions.logException(E);
            }
        }
    }
}
