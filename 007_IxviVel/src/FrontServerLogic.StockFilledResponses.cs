/*
 * Turns filled-trade responses for five stock markets into ChengJiaoDetailInfo rows and adds each
 * row, newest first, to that market's fill list. Every handler takes the same path: parse
 * obj.infoT into a FilledResponseInfo, drop it if a row with the same filledNo and filledTime is
 * already listed, build the row from the response plus contract and stock lookups, link the order
 * number to a known order in weituoDataDicOrderNo, insert through main.Invoke, then run the popup
 * and sound notices switched on in SelfParamSetConfig. The fill lists are shared, so each is
 * locked both for the duplicate search and for the insert. All but the mainland handler end by
 * passing the row to UpdateStockChengJiaoTotal, and each handler catches and logs any exception,
 * leaving steps already done in place.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.CommandMessage;
using BaseLib.DataManager.Contract;
using CommonClassLib;
using DevExpress.XtraEditors;
using FenneLio;
using FenneLio.StockHK;
using VelnoVik;
using VelnoVik.StockHK;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        #region -- 港股 --
        /// <summary>
        /// Handles one fill for the StockHKEX list and is the only handler here that copies
        /// FillBrokerList onto the row. A duplicate fill returns with nothing changed; otherwise
        /// the method ends with UpdateStockChengJiaoTotal.
        /// </summary>
        public void doReceivedResponseInfoFilledStockHK(NetInfo obj)
        {
            try
            {
                // The fill arrives as text in obj.infoT, and MyReadString fills every field the
                // later steps read, so it has to run before the duplicate search.
                FilledResponseInfo responseInfo = new FilledResponseInfo();
                responseInfo.MyReadString(obj.infoT);
                // This is the same list object the delegate below locks for its insert, so the
                // search cannot run while that insert is in progress.
                lock (TradeDataManager.StockHKEX.ChengJiaoDetailDataList)
                {
                    // A fill counts as already handled only when both filledNo and time match. The
                    // same filledNo with a different filledTime is treated as a new fill and gets
                    // its own row.
                    ChengJiaoDetailInfo chengjiaoinfo =
                        TradeDataManager.StockHKEX.ChengJiaoDetailDataList.FirstOrDefault(
                            p => p.filledNo == responseInfo.filledNo && p.time == responseInfo.filledTime);
                    if (chengjiaoinfo != null)
                    {
                        // A repeat is only logged, with the local and system codes taken from the
                        // network envelope, and the method returns before any row, notice or total
                        // is touched.
                        GlobalFunctions.logOperation("成交数据已经处理过了：filledNo=" + responseInfo.filledNo + ";localNo=" +
                                                     obj.localSystemCode + ";systemNo=" + obj.systemCode);
                        return;
                    }
                }

                // isLeiBieChange becomes true when filledType is "C" or "T"; any other value, null
                // included, leaves it false. Such fills later get the fixed trade type 调期单 and no
                // popup, though the sound can still play.
                bool isLeiBieChange = false;
                if (responseInfo.filledType == "C")
                {
                    isLeiBieChange = true;
                }
                if (responseInfo.filledType == "T")
                {
                    isLeiBieChange = true;
                }

                // The contract may be unknown. Then dotLen stays 0, so the fill price is formatted
                // with no decimals, and the name, currency, exchange and commodity-type fields
                // below stay unset.
                ContractStockHK contractInfo = GlobalFunctions.getContractInfoStockHK(responseInfo.code);
                int dotLen = 0;
                if (contractInfo != null)
                {
                    // The decimal count is taken once per fill and reused for both okAdvPrice and
                    // tradePrice further down.
                    dotLen = GlobalFunctions.getMoneyDotLength(contractInfo, 0M);
                }

                ChengJiaoDetailInfo info = new ChengJiaoDetailInfo();
                info.accountNo = responseInfo.accountNo;
                info.buySale = getBuySaleByCode(responseInfo.buySale);
                info.code = responseInfo.code;
                info.jiaoyisuo_code = responseInfo.exchangeCode;
                info.addReduce = responseInfo.addReduce;
                // OrderTradeType is derived from addReduce through GetOrderTradeTypeDesc. The
                // mainland, StockKRX and StockSGXQ handlers set neither field.
                info.OrderTradeType = GlobalFunctions.GetOrderTradeTypeDesc(info.addReduce);
               

                // The stock is fetched whether or not the contract was found, but its fields are
                // only read inside the contractInfo check below.
                StockInfo stock = GlobalFunctions.getStockInfoStockHK(responseInfo.code);

                if (contractInfo != null)
                {
                    info.name = stock.name;
                    // currencyNo is the commission currency code of the stock, and currencyName is
                    // set to that same code rather than to a separate name.
                    info.currencyNo = ContractDataManager.GetCommissionCurrencyCode(stock);
                    info.currencyName =info.currencyNo;
                    info.tradeAddress = contractInfo.FExchangeNo;
                    info.codeType = contractInfo.FCommodityType;
                }
                info.filledNo = responseInfo.filledNo;
                info.okNumber = responseInfo.filledNumber;
                // A new fill starts with nothing closed against it, so pingcangNumber is the
                // string "0".
                info.pingcangNumber = "0";
                info.okAdvPrice = GlobalFunctions.getFormatMoney(responseInfo.filledPrice, dotLen);
                info.orderNo = responseInfo.orderNo;

                // The commission is formatted with the global moneyDotLen, not the contract's
                // dotLen, so fee and price can show different decimal counts.
                info.shouxufei = GlobalFunctions.getFormatMoney(responseInfo.commsion, GlobalValues.moneyDotLen);

                info.systemNo = responseInfo.systemNo;
                info.time = responseInfo.filledTime;
                info.date = responseInfo.filledDate;
                // localNo comes from the network envelope, not from the parsed response.
                info.localNo = obj.localSystemCode;

                // The order type code is mapped first and then overwritten below for "C" and "T"
                // fills, so the override must stay after this line.
                info.tradeType = GlobalFunctions.getOrderTypeByCdStockHK(responseInfo.orderType);

                info.FillBrokerList = responseInfo.FillBrokerList;

                if (isLeiBieChange)
                {
                    info.tradeType = "调期单";
                }
                info.deliveryDate = responseInfo.deliveryDate;
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(responseInfo.deliveryDate);
                // tradePrice is formatted with the contract's dotLen; the block below blanks it
                // when it does not hold a non-zero amount.
                info.tradePrice = GlobalFunctions.getFormatMoney(responseInfo.errorCode, dotLen);
                if (!GlobalFunctions.isNull(info.tradePrice))
                {
                    Decimal price = 0M;
                    // TryParse leaves price at 0 when the text does not parse, so both a zero
                    // value such as "0.00" and text that is not a number end up as an empty
                    // tradePrice.
                    Decimal.TryParse(info.tradePrice, out price);
                    if (price == 0M)
                    {
                        info.tradePrice = "";
                    }
                }

                // Orders are keyed by exchange code, split char and number. When the orderNo key
                // is missing, the order found under the systemNo key is stored under the orderNo
                // key too. Example: jiaoyisuo_code "X", orderNo "10", systemNo "S7": key X+sep+10
                // is absent, the order found under X+sep+S7 is added under X+sep+10.
                if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                {
                    WeiTuoInfo weituoInfoTemp = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                    if (weituoInfoTemp != null)
                    {
                        // TryAdd returns false instead of throwing when another thread added the
                        // same key after the ContainsKey check, and the existing entry is kept.
                        GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, weituoInfoTemp);
                    }
                }

                // The insert goes through main.Invoke and locks the list again inside the
                // delegate; inserting at index 0 keeps the list newest-first.
                main.Invoke(
                    (Action)(() =>
                    {
                        lock (TradeDataManager.StockHKEX.ChengJiaoDetailDataList)
                        {
                            TradeDataManager.StockHKEX.ChengJiaoDetailDataList.Insert(0, info); //将成交相应数据添加到界面的列表中
                        }
                    }));
                //如果参数配置中，消息提示设置里面选择了成交时弹出窗口提示，则弹出新窗口
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filledwin_flag",
                    GlobalValues.SelfParamSetConfig) == "1")
                {
                    // Fills flagged by isLeiBieChange never pop up, even when the popup setting is
                    // on.
                    if (!isLeiBieChange)
                    {
                        ShowOrderFilledMsg(info, true); //弹出窗口提示信息
                    }
                }
                // The sound uses its own setting and, unlike the popup, plays for "C" and "T"
                // fills too; playback also goes through main.Invoke.
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filled_flag",
                    GlobalValues.SelfParamSetConfig) == "1")
                {

                    main.Invoke((Action)(() => { GlobalFunctions.playVoice(GlobalValues.filledSoundPlayer, GlobalValues.filledSoundFile); }));
                }

                // Totals are updated only after the row is listed and the notices have run, so an
                // exception in any earlier step leaves the totals unchanged.
                UpdateStockChengJiaoTotal(info);
            }
            catch (Exception ex)
            {
                // Any exception from the steps above is logged and swallowed, so the caller never
                // sees a failed fill, and steps already done, such as the insert, are not undone.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion -- 港股 --

        #region -- 美股 --
        /// <summary>
        /// Handles one fill for the StockNASD list in the same order as the StockHKEX handler. It
        /// differs in the contract lookup, the order-type mapping, the lack of FillBrokerList and
        /// the exchange-code override when the contract is known.
        /// </summary>
        public void doReceivedResponseInfoFilledStockAM(NetInfo obj)
        {
            try
            {
                FilledResponseInfo responseInfo = new FilledResponseInfo();
                responseInfo.MyReadString(obj.infoT);
                // Duplicates are searched only in the StockNASD list; a matching fill in another
                // market's list does not stop this one.
                lock (TradeDataManager.StockNASD.ChengJiaoDetailDataList)
                {
                    ChengJiaoDetailInfo chengjiaoinfo =
                        TradeDataManager.StockNASD.ChengJiaoDetailDataList.FirstOrDefault(
                            p => p.filledNo == responseInfo.filledNo && p.time == responseInfo.filledTime);
                    if (chengjiaoinfo != null)
                    {
                        GlobalFunctions.logOperation("美股成交数据已经处理过了：filledNo=" + responseInfo.filledNo + ";localNo=" +
                                                     obj.localSystemCode + ";systemNo=" + obj.systemCode);
                        return;
                    }
                }

                bool isLeiBieChange = false;
                if (responseInfo.filledType == "C")
                {
                    isLeiBieChange = true;
                }
                if (responseInfo.filledType == "T")
                {
                    isLeiBieChange = true;
                }

                // The lookup returns a ContractStockHK for this market too, so the same
                // getMoneyDotLength call and contract fields apply.
                ContractStockHK contractInfo = GlobalFunctions.getContractInfoStockAM(responseInfo.code);
                int dotLen = 0;
                if (contractInfo != null)
                {
                    dotLen = GlobalFunctions.getMoneyDotLength(contractInfo, 0M);
                }

                ChengJiaoDetailInfo info = new ChengJiaoDetailInfo();
                info.accountNo = responseInfo.accountNo;
                info.buySale = getBuySaleByCode(responseInfo.buySale);
                info.code = responseInfo.code;
                info.jiaoyisuo_code = responseInfo.exchangeCode;
                info.addReduce = responseInfo.addReduce;
                info.OrderTradeType = GlobalFunctions.GetOrderTradeTypeDesc(info.addReduce);


                StockInfo stock = GlobalFunctions.getStockInfoStockHK(responseInfo.code);

                if (contractInfo != null)
                {
                    info.name = stock.name;
                    info.currencyNo = ContractDataManager.GetCommissionCurrencyCode(stock);
                    info.currencyName = info.currencyNo;
                    info.tradeAddress = contractInfo.FExchangeNo;
                    info.codeType = contractInfo.FCommodityType;
                    // With a known contract, jiaoyisuo_code is replaced by the contract's
                    // FExchangeNo. The weituoDataDicOrderNo keys below are built from this
                    // replaced code, not from the response's exchangeCode.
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

                // getOrderTypeByCdStockAM maps the order type here; the "C" and "T" override below
                // still replaces its result.
                info.tradeType = GlobalFunctions.getOrderTypeByCdStockAM(responseInfo.orderType);

                if (isLeiBieChange)
                {
                    info.tradeType = "调期单";
                }
                info.deliveryDate = responseInfo.deliveryDate;
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(responseInfo.deliveryDate);
                // The same zero-or-unparseable rule blanks tradePrice here.
                info.tradePrice = GlobalFunctions.getFormatMoney(responseInfo.errorCode, dotLen);
                if (!GlobalFunctions.isNull(info.tradePrice))
                {
                    Decimal price = 0M;
                    Decimal.TryParse(info.tradePrice, out price);
                    if (price == 0M)
                    {
                        info.tradePrice = "";
                    }
                }

                // Because of the exchange-code override above, these keys may not match those
                // built from the response's exchangeCode when the contract is known.
                if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                {
                    WeiTuoInfo weituoInfoTemp = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                    if (weituoInfoTemp != null)
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, weituoInfoTemp);
                    }
                }

                // The row goes to the head of the StockNASD list, under the same lock used by the
                // duplicate search.
                main.Invoke(
                    (Action)(() =>
                    {
                        lock (TradeDataManager.StockNASD.ChengJiaoDetailDataList)
                        {
                            TradeDataManager.StockNASD.ChengJiaoDetailDataList.Insert(0, info); //将成交相应数据添加到界面的列表中
                        }
                    }));
                //如果参数配置中，消息提示设置里面选择了成交时弹出窗口提示，则弹出新窗口
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filledwin_flag",
                    GlobalValues.SelfParamSetConfig) == "1")
                {
                    // Fills flagged by isLeiBieChange get no popup here either.
                    if (!isLeiBieChange)
                    {
                        ShowOrderFilledMsg(info, true); //弹出窗口提示信息
                    }
                }
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filled_flag",
                    GlobalValues.SelfParamSetConfig) == "1")
                {

                    // The sound setting is checked separately from the popup and ignores
                    // isLeiBieChange.
                    main.Invoke((Action)(() => { GlobalFunctions.playVoice(GlobalValues.filledSoundPlayer, GlobalValues.filledSoundFile); }));
                }

                // Totals are updated last, after the insert and notices, as in the StockHKEX
                // handler.
                UpdateStockChengJiaoTotal(info);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed; work already done is kept.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion -- 美股 --

        #region -- 大陆 --
        /// <summary>
        /// Handles a fill for the mainland list held in GlobalValues.ChengJiaoDetailDataListStockCN
        /// rather than in TradeDataManager. It sets neither addReduce nor OrderTradeType, fills the
        /// currency fields differently and does not call UpdateStockChengJiaoTotal.
        /// </summary>
        public void doReceivedResponseInfoFilledStockCN(NetInfo obj)
        {
            try
            {
                FilledResponseInfo responseInfo = new FilledResponseInfo();
                responseInfo.MyReadString(obj.infoT);
                // The GlobalValues list is locked here and again for the insert below.
                lock (GlobalValues.ChengJiaoDetailDataListStockCN)
                {
                    ChengJiaoDetailInfo chengjiaoinfo =
                        GlobalValues.ChengJiaoDetailDataListStockCN.FirstOrDefault(
                            p => p.filledNo == responseInfo.filledNo && p.time == responseInfo.filledTime);
                    if (chengjiaoinfo != null)
                    {
                        GlobalFunctions.logOperation("成交数据已经处理过了：filledNo=" + responseInfo.filledNo + ";localNo=" +
                                                     obj.localSystemCode + ";systemNo=" + obj.systemCode);
                        return;
                    }
                }

                bool isLeiBieChange = false;
                if (responseInfo.filledType == "C")
                {
                    isLeiBieChange = true;
                }
                if (responseInfo.filledType == "T")
                {
                    isLeiBieChange = true;
                }

                // The contract comes from getContractInfoStock; if it is null, dotLen stays 0 and
                // the descriptive fields stay unset.
                ContractStockHK contractInfo = GlobalFunctions.getContractInfoStock(responseInfo.code);
                int dotLen = 0;
                if (contractInfo != null)
                {
                    dotLen = GlobalFunctions.getMoneyDotLength(contractInfo, 0M);
                }

                ChengJiaoDetailInfo info = new ChengJiaoDetailInfo();
                info.accountNo = responseInfo.accountNo;
                info.buySale = getBuySaleByCode(responseInfo.buySale);
                info.code = responseInfo.code;
                info.jiaoyisuo_code = responseInfo.exchangeCode;

                StockInfo stock = GlobalFunctions.getStockInfoStockHK(responseInfo.code);

                if (contractInfo != null)
                {
                    info.name = stock.name;
                    // currencyNo comes from the contract's FCurrencyNo and currencyName from
                    // stock.currencyNo, not from the commission currency code the other handlers
                    // use.
                    info.currencyNo = contractInfo.FCurrencyNo;
                    info.currencyName = stock.currencyNo;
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

                // getOrderTypeByCdStockCN is called on this class, not on GlobalFunctions; the "C"
                // and "T" override follows it.
                info.tradeType = getOrderTypeByCdStockCN(responseInfo.orderType);
                if (isLeiBieChange)
                {
                    info.tradeType = "调期单";
                }
                info.deliveryDate = responseInfo.deliveryDate;
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(responseInfo.deliveryDate);
                // A zero or unparseable formatted value is blanked below, as in the other
                // handlers.
                info.tradePrice = GlobalFunctions.getFormatMoney(responseInfo.errorCode, dotLen);
                if (!GlobalFunctions.isNull(info.tradePrice))
                {
                    Decimal price = 0M;
                    Decimal.TryParse(info.tradePrice, out price);
                    if (price == 0M)
                    {
                        info.tradePrice = "";
                    }
                }

                // The order-number link uses the response's exchangeCode, since this handler does
                // not replace it.
                if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                {
                    WeiTuoInfo weituoInfoTemp = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                    if (weituoInfoTemp != null)
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, weituoInfoTemp);
                    }
                }

                // The row goes to the head of the GlobalValues list through main.Invoke.
                main.Invoke(
                    (Action)(() =>
                    {
                        lock (GlobalValues.ChengJiaoDetailDataListStockCN)
                        {
                            GlobalValues.ChengJiaoDetailDataListStockCN.Insert(0, info); //将成交相应数据添加到界面的列表中
                        }
                    }));
                //如果参数配置中，消息提示设置里面选择了成交时弹出窗口提示，则弹出新窗口
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filledwin_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    if (!isLeiBieChange)
                    {
                        ShowOrderFilledMsg(info, true); //弹出窗口提示信息
                    }
                }
                // The sound plays for every fill when this setting is "1", including "C" and "T"
                // fills.
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filled_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke((Action)(() => { GlobalFunctions.playVoice(GlobalValues.filledSoundPlayer, GlobalValues.filledSoundFile); }));
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed; since no totals call exists here, nothing
                // else is skipped after a failure.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion -- 大陆 --

        #region -- 韩股成交回报 --
        /// <summary>
        /// Handles a fill for the StockKRX list. It maps order types through
        /// getOrderTypeByCdStockHK, copies no FillBrokerList, sets neither addReduce nor
        /// OrderTradeType, and ends with UpdateStockChengJiaoTotal.
        /// </summary>
        public void doReceivedResponseInfoFilledStockKRX(NetInfo obj)
        {
            try
            {
                FilledResponseInfo responseInfo = new FilledResponseInfo();
                responseInfo.MyReadString(obj.infoT);
                lock (TradeDataManager.StockKRX.ChengJiaoDetailDataList)
                {
                    ChengJiaoDetailInfo chengjiaoinfo =
                        TradeDataManager.StockKRX.ChengJiaoDetailDataList.FirstOrDefault(
                            p => p.filledNo == responseInfo.filledNo && p.time == responseInfo.filledTime);
                    if (chengjiaoinfo != null)
                    {
                        GlobalFunctions.logOperation("成交数据已经处理过了：filledNo=" + responseInfo.filledNo + ";localNo=" +
                                                     obj.localSystemCode + ";systemNo=" + obj.systemCode);
                        return;
                    }
                }

                bool isLeiBieChange = false;
                if (responseInfo.filledType == "C")
                {
                    isLeiBieChange = true;
                }
                if (responseInfo.filledType == "T")
                {
                    isLeiBieChange = true;
                }

                // The contract comes from getContractInfoStockKRX; a null result leaves dotLen at
                // 0.
                ContractStockHK contractInfo = GlobalFunctions.getContractInfoStockKRX(responseInfo.code);
                int dotLen = 0;
                if (contractInfo != null)
                {
                    dotLen = GlobalFunctions.getMoneyDotLength(contractInfo, 0M);
                }

                ChengJiaoDetailInfo info = new ChengJiaoDetailInfo();
                info.accountNo = responseInfo.accountNo;
                info.buySale = getBuySaleByCode(responseInfo.buySale);
                info.code = responseInfo.code;
                info.jiaoyisuo_code = responseInfo.exchangeCode;

                StockInfo stock = GlobalFunctions.getStockInfoStockHK(responseInfo.code);

                if (contractInfo != null)
                {
                    info.name = stock.name;
                    // currencyNo and currencyName both take the stock's commission currency code.
                    info.currencyNo = ContractDataManager.GetCommissionCurrencyCode(stock);
                    info.currencyName = info.currencyNo;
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
                
                // The order type is mapped with getOrderTypeByCdStockHK, and the "C" and "T"
                // override below replaces it when needed.
                info.tradeType = GlobalFunctions.getOrderTypeByCdStockHK(responseInfo.orderType);

                if (isLeiBieChange)
                {
                    info.tradeType = "调期单";
                }
                info.deliveryDate = responseInfo.deliveryDate;
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(responseInfo.deliveryDate);
                info.tradePrice = GlobalFunctions.getFormatMoney(responseInfo.errorCode, dotLen);
                if (!GlobalFunctions.isNull(info.tradePrice))
                {
                    Decimal price = 0M;
                    Decimal.TryParse(info.tradePrice, out price);
                    if (price == 0M)
                    {
                        info.tradePrice = "";
                    }
                }

                // The response's exchangeCode is kept, so keys here use it directly.
                if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                {
                    WeiTuoInfo weituoInfoTemp = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                    if (weituoInfoTemp != null)
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, weituoInfoTemp);
                    }
                }

                // The row goes to the head of the StockKRX list under the same lock as the
                // duplicate search.
                main.Invoke(
                    (Action)(() =>
                    {
                        lock (TradeDataManager.StockKRX.ChengJiaoDetailDataList)
                        {
                            TradeDataManager.StockKRX.ChengJiaoDetailDataList.Insert(0, info); //将成交相应数据添加到界面的列表中
                        }
                    }));
                //如果参数配置中，消息提示设置里面选择了成交时弹出窗口提示，则弹出新窗口
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filledwin_flag",
                    GlobalValues.SelfParamSetConfig) == "1")
                {
                    if (!isLeiBieChange)
                    {
                        ShowOrderFilledMsg(info, true); //弹出窗口提示信息
                    }
                }
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filled_flag",
                    GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke((Action)(() => { GlobalFunctions.playVoice(GlobalValues.filledSoundPlayer, GlobalValues.filledSoundFile); }));
                }

                // Totals are updated after the insert and notices.
                UpdateStockChengJiaoTotal(info);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed; work already done is kept.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion -- 韩股成交回报 --


        #region -- 成交回报 --
        /// <summary>
        /// Handles a fill for the StockSGXQ list. It follows the StockKRX path, but takes its
        /// contract from getContractInfoStockSGXQ and maps order types through
        /// getOrderTypeByCdStockSGXQ.
        /// </summary>
        public void doReceivedResponseInfoFilledStockSGXQ(NetInfo obj)
        {
            try
            {
                FilledResponseInfo responseInfo = new FilledResponseInfo();
                responseInfo.MyReadString(obj.infoT);
                lock (TradeDataManager.StockSGXQ.ChengJiaoDetailDataList)
                {
                    ChengJiaoDetailInfo chengjiaoinfo =
                        TradeDataManager.StockSGXQ.ChengJiaoDetailDataList.FirstOrDefault(
                            p => p.filledNo == responseInfo.filledNo && p.time == responseInfo.filledTime);
                    if (chengjiaoinfo != null)
                    {
                        GlobalFunctions.logOperation("成交数据已经处理过了：filledNo=" + responseInfo.filledNo + ";localNo=" +
                                                     obj.localSystemCode + ";systemNo=" + obj.systemCode);
                        return;
                    }
                }

                bool isLeiBieChange = false;
                if (responseInfo.filledType == "C")
                {
                    isLeiBieChange = true;
                }
                if (responseInfo.filledType == "T")
                {
                    isLeiBieChange = true;
                }

                // A null contract leaves dotLen at 0, so prices are formatted with no decimals.
                ContractStockHK contractInfo = GlobalFunctions.getContractInfoStockSGXQ(responseInfo.code);
                int dotLen = 0;
                if (contractInfo != null)
                {
                    dotLen = GlobalFunctions.getMoneyDotLength(contractInfo, 0M);
                }

                ChengJiaoDetailInfo info = new ChengJiaoDetailInfo();
                info.accountNo = responseInfo.accountNo;
                info.buySale = getBuySaleByCode(responseInfo.buySale);
                info.code = responseInfo.code;
                info.jiaoyisuo_code = responseInfo.exchangeCode;

                StockInfo stock = GlobalFunctions.getStockInfoStockHK(responseInfo.code);

                if (contractInfo != null)
                {
                    info.name = stock.name;
                    info.currencyNo = ContractDataManager.GetCommissionCurrencyCode(stock);
                    info.currencyName = info.currencyNo;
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

                // The mapped order type is replaced by the fixed 调期单 label for "C" and "T" fills.
                info.tradeType = GlobalFunctions.getOrderTypeByCdStockSGXQ(responseInfo.orderType);

                if (isLeiBieChange)
                {
                    info.tradeType = "调期单";
                }
                info.deliveryDate = responseInfo.deliveryDate;
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(responseInfo.deliveryDate);
                // Zero or unparseable formatted values end up as an empty tradePrice.
                info.tradePrice = GlobalFunctions.getFormatMoney(responseInfo.errorCode, dotLen);
                if (!GlobalFunctions.isNull(info.tradePrice))
                {
                    Decimal price = 0M;
                    Decimal.TryParse(info.tradePrice, out price);
                    if (price == 0M)
                    {
                        info.tradePrice = "";
                    }
                }

                // The order found under the systemNo key is also stored under the orderNo key when
                // that key is missing.
                if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                {
                    WeiTuoInfo weituoInfoTemp = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                    if (weituoInfoTemp != null)
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, weituoInfoTemp);
                    }
                }

                // The row goes to the head of the StockSGXQ list through main.Invoke.
                main.Invoke(
                    (Action)(() =>
                    {
                        lock (TradeDataManager.StockSGXQ.ChengJiaoDetailDataList)
                        {
                            TradeDataManager.StockSGXQ.ChengJiaoDetailDataList.Insert(0, info); //将成交相应数据添加到界面的列表中
                        }
                    }));
                //如果参数配置中，消息提示设置里面选择了成交时弹出窗口提示，则弹出新窗口
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filledwin_flag",
                    GlobalValues.SelfParamSetConfig) == "1")
                {
                    if (!isLeiBieChange)
                    {
                        ShowOrderFilledMsg(info, true); //弹出窗口提示信息
                    }
                }
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filled_flag",
                    GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke((Action)(() => { GlobalFunctions.playVoice(GlobalValues.filledSoundPlayer, GlobalValues.filledSoundFile); }));
                }

                // Totals are updated last, after the notices.
                UpdateStockChengJiaoTotal(info);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed; steps already done stay in place.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion -- 成交回报 --
    }
}
