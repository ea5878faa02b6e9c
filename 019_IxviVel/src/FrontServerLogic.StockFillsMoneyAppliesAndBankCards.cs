/*
 * Turns server responses into the client-side records that trading and money windows display. Fill
 * responses for stocks become ChengJiaoDetailInfo rows. Each row is linked to its WeiTuoInfo
 * through a key of exchange code, split character and system number, the same key addOrderData
 * stores, so the order's accumulated shouxufei and any matching GuaDanInfo are refreshed.
 * Money-apply and deposit-goods lists are cleared and rebuilt from serialized text. Later
 * single-record callbacks patch status in place and assume those lists are already loaded. Rows
 * bound to the UI are added through main.Invoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonFunction;
using CommonClassLib;
using VelnoVik;
using BaseLib.bean;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
namespace IxviVel
{
    /// <summary>
    /// 服务器逻辑处理类
    /// </summary>
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Builds one fill row from the response, fills it from contract and stock data, copies
        /// order details into it when the order is known, then puts it at the top of this
        /// exchange's fill list. When the contract is unknown it hands over to
        /// addFilledDataNoContractStock and adds nothing itself.
        /// </summary>
        public void addFilledDataStock(FilledResponseInfo tmpInfo)
        {
            try
            {
                // The TradeDataInfo picked by exchange code supplies the contract dictionary, the
                // GuaDanDataList and the ChengJiaoDetailDataList used below. Every write in this
                // method therefore lands in that one exchange's data.
                TradeDataInfo tradeDataInfo = TradeDataManager.Instance[tmpInfo.exchangeCode];

                ChengJiaoDetailInfo info = new ChengJiaoDetailInfo();

                info.filledNo = tmpInfo.filledNo;
                info.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.buySale);
                info.deliveryDate = tmpInfo.deliveryDate;
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(tmpInfo.deliveryDate);
                info.code = tmpInfo.code;
                info.jiaoyisuo_code = tmpInfo.exchangeCode;

                // The contract is looked up by code within the chosen exchange's ContractDataDic
                // only.
                ContractStockHK contractInfo = GlobalFunctions.GetContractInfo(tradeDataInfo.ContractDataDic,info.code);

                if (contractInfo == null)//为空说明变化后的代码没有同步到客户端, 此处再次查询合约列表
                {
                    // The early return means the formatting, order linking and insertion below
                    // never run for this response.
                    addFilledDataNoContractStock(tmpInfo);
                    return;
                }
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(info.code);
                // decimalLen stays 0 unless stock info is found, so without it the fill price is
                // formatted with no decimal places.
                int decimalLen = 0;
                if (contractInfo != null && stockInfo != null)
                {
                    info.name = stockInfo.name;
                    // Price precision comes from getDotLen applied to the stock's parsed
                    // oldTradePrice, not from the fill price itself.
                    decimalLen = stockInfo.getDotLen(GlobalFunctions.PaseDecimal(stockInfo.oldTradePrice));
                    info.currencyName = contractInfo.FCurrencyNo;  //货币币种
                    info.currencyNo = contractInfo.FCurrencyNo;  //货币币种
                    info.tradeAddress = contractInfo.FExchangeNo;  //交易地点
                    info.codeType = contractInfo.FCommodityType;  //交易品种
                }
                info.HTSCode = tmpInfo.HTSCode;
                info.localNo = tmpInfo.localNo;
                info.systemNo = tmpInfo.systemNo;
                // okAdvPrice is a formatted string. It is also what tradePrice copies for
                // filledType "C" or "T" when no order is found.
                info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice,decimalLen);
                info.okNumber = tmpInfo.filledNumber;
                // A fresh fill starts with pingcangNumber "0".
                info.pingcangNumber = "0";
                // An empty orderNo or the value "0" both count as no order number and are stored
                // as an empty string.
                if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    info.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    info.orderNo = "";
                }
                // The commission is formatted with the global money precision. This string is
                // later parsed back when it is added into the order's total.
                info.shouxufei = GlobalFunctions.getFormatMoney(tmpInfo.commsion,BaseLib.GlobalValues.moneyDotLen);
                info.time = tmpInfo.filledTime;
                info.date = tmpInfo.filledDate;
                info.accountNo = tmpInfo.accountNo;
                info.cellFontColor = getBuySaleFontColor(info.buySale);
                info.tradeAccountNo = info.accountNo;
                // For filledType "C" or "T" the row gets the fixed tradeType label, the fill price
                // as tradePrice, and the single-leg zuheType. If the order lookup below succeeds,
                // tradePrice and tradeType are overwritten by the order's values.
                if (tmpInfo.filledType == "C" || tmpInfo.filledType == "T")
                {
                    info.tradeType = "调期单";
                    info.tradePrice = info.okAdvPrice;
                    info.zuheType = GlobalConstants.TRADE_ZUHETYPE_DANTUI_HEYUE;
                }

                //直接查询委托列表，根据系统号查询
                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                // When the order is known, its localNo, systemNo, price and type replace the
                // values taken from the fill response.
                if (weituoInfo != null)
                {
                    info.localNo = weituoInfo.localNo;
                    info.systemNo = weituoInfo.systemNo;
                    info.tradePrice = weituoInfo.tradePrice;
                    info.tradeType = weituoInfo.orderType;
                    //成交手续费为从委托列表中将该笔委托相关的所有成交手续费相加获得

                    if (GlobalValues.isFrushFilledDataList == false)
                    {
                        // Skipped while isFrushFilledDataList is true, so a list refresh does not
                        // add fees a second time. Otherwise both strings are parsed, summed and
                        // reformatted. For example, an order total of "1.50" plus a fill fee of
                        // "0.25" becomes 1.75, written back with moneyDotLen places.
                        weituoInfo.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(weituoInfo.shouxufei) + GlobalFunctions.PaseDecimal(info.shouxufei)).ToString(), GlobalValues.moneyDotLen);
                    }


                    // A GuaDanInfo is searched only when the order has an orderNo. The search runs
                    // under a lock on the exchange's GuaDanDataList, the same object other code
                    // locks.
                    GuaDanInfo guaDanInfo = null;
                    if (!GlobalFunctions.isNull(weituoInfo.orderNo))
                    {
                        lock (tradeDataInfo.GuaDanDataList)
                        {
                            guaDanInfo = tradeDataInfo.GuaDanDataList.Where((p) => { return p.orderNo == weituoInfo.orderNo; }).FirstOrDefault();
                        }
                    }
                    if (guaDanInfo != null)
                    {
                        guaDanInfo.okAdvPrice = weituoInfo.okAdvPrice;
                        guaDanInfo.okNumber = weituoInfo.okNumber;
                        // restNumber is the order quantity minus the filled quantity, both parsed
                        // as ints. For example, tradeNumber "1000" and okNumber "400" give "600".
                        // okNumber is copied as the order currently holds it; this method does not
                        // change it.
                        guaDanInfo.restNumber = (GlobalFunctions.PaseInt(weituoInfo.tradeNumber) - GlobalFunctions.PaseInt(weituoInfo.okNumber)).ToString();
                        guaDanInfo.status = weituoInfo.status;//订单状态
                        guaDanInfo.shouxufei = weituoInfo.shouxufei;//手续费
                    }
                }

                // main.Invoke runs the insertion on the UI thread and waits for it. Inserting at
                // index 0 keeps the newest fill at the top of the list.
                main.Invoke(new Action(() =>
                {
                    lock (tradeDataInfo.ChengJiaoDetailDataList)
                    {
                        tradeDataInfo.ChengJiaoDetailDataList.Insert(0, info);
                    }
                }));
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so a failed fill is simply not added and
                // the caller continues.
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Rebuilds the global money-apply list from the serialized response. The list is cleared
        /// before parsing, so a parse exception leaves it empty. Each item is inserted at index 0,
        /// which reverses server order: items A, B, C end up as C, B, A.
        /// </summary>
        public void doReceivedMoneyApplyDataListFutures(NetInfo obj)
        {
            try
            {
                GlobalValues.moneyApplyDataList.Clear();
                List<MoneyApplyResponseInfo> items = CommonFunction.CommonFunction.ObjectListFromString<MoneyApplyResponseInfo>(MoneyApplyResponseInfo.MyPropToString(), obj.infoT);
                if (items.Count > 0)
                {
                    //组织货币列表
                    for (int i = 0; i < items.Count; i++)
                    {
                        MoneyApplyResponseInfo tmp = items[i];
                        MoneyApplyDisplayInfo tmpDisplayInfo = new MoneyApplyDisplayInfo();
                        tmpDisplayInfo.applyDateTime = tmp.applyDateTime;
                        tmpDisplayInfo.clientNo = tmp.clientNo;
                        tmpDisplayInfo.currencyNo = tmp.currencyNo;

                        tmpDisplayInfo.memo = tmp.memo;
                        // The stored decimal is parsed back from the string formatted with
                        // moneyDotLen, rather than taken directly from tmp.money.
                        tmpDisplayInfo.money = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(tmp.money.ToString(), GlobalValues.moneyDotLen));
                        tmpDisplayInfo.sequenceNo = tmp.sequenceNo;
                        // Codes become display text through the Futures status mapping. This is
                        // why later status checks compare against display constants such as
                        // MONEY_APPLY_STATUS_SUBMIT.
                        tmpDisplayInfo.applyStatus = GlobalFunctions.getApplyStatusByCodeFutures(tmp.applyStatus);
                        tmpDisplayInfo.inMethod = GlobalFunctions.getInMethodByCode(tmp.inMethod);
                        tmpDisplayInfo.moneyUsing = GlobalFunctions.getMoneyUsingByCode(tmp.moneyUsing);
                        tmpDisplayInfo.type = GlobalFunctions.getInOutTypeByCode(tmp.type);
                        tmpDisplayInfo.inAccountNo = tmp.inAccountNo;
                        GlobalValues.moneyApplyDataList.Insert(0, tmpDisplayInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

            }
        }

        /// <summary>
        /// Same rebuild as the Futures variant, but it targets moneyApplyDataListStockHK. It
        /// formats money with a fixed 2 places and uses the StockHK status and in/out type
        /// mappings; the in-method and money-using mappings are shared.
        /// </summary>
        public void doReceivedMoneyApplyDataListStockHK(NetInfo obj)
        {
            try
            {
                // Cleared before parsing, so a failed parse leaves this list empty and the
                // reversed-insertion order applies as in the Futures variant.
                GlobalValues.moneyApplyDataListStockHK.Clear();
                List<MoneyApplyResponseInfo> items = CommonFunction.CommonFunction.ObjectListFromString<MoneyApplyResponseInfo>(MoneyApplyResponseInfo.MyPropToString(), obj.infoT);
                if (items.Count > 0)
                {
                    //组织货币列表
                    for (int i = 0; i < items.Count; i++)
                    {
                        MoneyApplyResponseInfo tmp = items[i];
                        MoneyApplyDisplayInfo tmpDisplayInfo = new MoneyApplyDisplayInfo();
                        tmpDisplayInfo.applyDateTime = tmp.applyDateTime;
                        tmpDisplayInfo.clientNo = tmp.clientNo;
                        tmpDisplayInfo.currencyNo = tmp.currencyNo;

                        tmpDisplayInfo.memo = tmp.memo;
                        tmpDisplayInfo.money = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(tmp.money.ToString(), 2));
                        tmpDisplayInfo.sequenceNo = tmp.sequenceNo;
                        tmpDisplayInfo.applyStatus = GlobalFunctions.getApplyStatusByCodeStockHK(tmp.applyStatus);
                        tmpDisplayInfo.inMethod = GlobalFunctions.getInMethodByCode(tmp.inMethod);
                        tmpDisplayInfo.moneyUsing = GlobalFunctions.getMoneyUsingByCode(tmp.moneyUsing);
                        tmpDisplayInfo.type = GlobalFunctions.getInOutTypeByCodeStockHK(tmp.type);
                        tmpDisplayInfo.inAccountNo = tmp.inAccountNo;
                        GlobalValues.moneyApplyDataListStockHK.Insert(0, tmpDisplayInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

            }
        }
        /// <summary>
        /// 查询存货申请记录港股接口回调处理
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedDepositGoodsDataListStockHK(NetInfo obj)
        {
            try
            {
                // The deposit-goods list follows the same clear-then-rebuild pattern, with each
                // item inserted at index 0 so server order is reversed.
                GlobalValues.depositGoodsDataListStockHK.Clear();
                List<GoodsApplyResponseInfo> items = CommonFunction.CommonFunction.ObjectListFromString<GoodsApplyResponseInfo>(GoodsApplyResponseInfo.MyPropToString(), obj.infoT);
                if (items.Count > 0)
                {
                    for (int i = 0; i < items.Count; i++)
                    {
                        GoodsApplyResponseInfo tmp = items[i];
                        DepositGoodsDisplayInfo tmpDisplayInfo = new DepositGoodsDisplayInfo();
                        tmpDisplayInfo.applyDateTime = tmp.applyDateTime;
                        tmpDisplayInfo.clientNo = tmp.clientNo;
                        tmpDisplayInfo.memo = tmp.memo;
                        tmpDisplayInfo.seqNo = tmp.seqNo;
                        tmpDisplayInfo.accountNo = tmp.accountNo;
                        tmpDisplayInfo.code = tmp.code;
                        // The display name is filled only when the stock is known to the client;
                        // otherwise it stays unset.
                        var stockInfoStockHK = GlobalFunctions.getStockInfoStockHK(tmp.code);
                        if (stockInfoStockHK != null)
                        {
                            tmpDisplayInfo.name = stockInfoStockHK.name;
                        }                        
                        tmpDisplayInfo.opponentInfo = tmp.opponentInfo;
                        tmpDisplayInfo.payWay = GlobalFunctions.getDepositGoodsPayWayByCodeStockHK(tmp.payWay);
                        tmpDisplayInfo.quantity = tmp.quantity;
                        // settleMoney stays a string, formatted to a fixed 2 decimal places.
                        tmpDisplayInfo.settleMoney = GlobalFunctions.getFormatMoney(tmp.settleMoney,2);
                        // Status uses the same StockHK apply-status mapping as money applies. That
                        // is why doReceivedDepositGoodsInfoStockHK compares against
                        // MONEY_APPLY_STATUS_StockHK_ShenQing.
                        tmpDisplayInfo.status = GlobalFunctions.getApplyStatusByCodeStockHK(tmp.status);
                        tmpDisplayInfo.type = GlobalFunctions.getDepositGoodsTypeByCodeStockHK(tmp.type);
                        GlobalValues.depositGoodsDataListStockHK.Insert(0, tmpDisplayInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Applies one money-apply status update. It first tries to match an existing row by
        /// sequenceNo. If there is no match, or no sequenceNo, it falls back to the row at index 0,
        /// but only while that row still shows the submit status. The fallback writes the server's
        /// sequenceNo and time into that row so later updates match it directly.
        /// </summary>
        public void doReceivedMoneyApplyInfoFutures(NetInfo obj)
        {
            try
            {
                MoneyApplyResponseInfo tmp = new MoneyApplyResponseInfo();
                tmp.MyReadString(obj.infoT);

                //更新页面显示申请状态
                if (!GlobalFunctions.isNull(tmp.sequenceNo))
                {
                    // The match is made on the display list filled by
                    // doReceivedMoneyApplyDataListFutures, so updates that arrive before that list
                    // is loaded find nothing.
                    MoneyApplyDisplayInfo info = GlobalValues.moneyApplyDataList.Where((p) => { return p.sequenceNo == tmp.sequenceNo; }).FirstOrDefault();
                    if (info != null)
                    {
                        info.applyStatus = GlobalFunctions.getApplyStatusByCodeFutures(tmp.applyStatus);
                    }
                    else
                    {
                        // Only index 0 is considered, the slot rows are inserted into. A row that
                        // has moved past the submit status is left untouched.
                        if (GlobalValues.moneyApplyDataList.Count > 0 && GlobalValues.moneyApplyDataList[0].applyStatus == GlobalConstants.MONEY_APPLY_STATUS_SUBMIT)
                        {
                            info = GlobalValues.moneyApplyDataList[0];
                            info.applyStatus = GlobalFunctions.getApplyStatusByCodeFutures(tmp.applyStatus);
                            info.applyDateTime = tmp.applyDateTime;
                            info.sequenceNo = tmp.sequenceNo;
                        }
                    }

                }
                else
                {
                    // With no sequenceNo in the response, the same index-0 fallback applies, and
                    // the row takes over whatever sequenceNo value the response carries.
                    if (GlobalValues.moneyApplyDataList.Count > 0 && GlobalValues.moneyApplyDataList[0].applyStatus == GlobalConstants.MONEY_APPLY_STATUS_SUBMIT)
                    {
                        MoneyApplyDisplayInfo info = GlobalValues.moneyApplyDataList[0];
                        info.applyStatus = GlobalFunctions.getApplyStatusByCodeFutures(tmp.applyStatus);
                        info.applyDateTime = tmp.applyDateTime;
                        info.sequenceNo = tmp.sequenceNo;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

            }
        }
        /// <summary>
        /// StockHK counterpart of the Futures status update. It reads moneyApplyDataListStockHK and
        /// uses MONEY_APPLY_STATUS_StockHK_ShenQing as the pending status for the index-0 fallback.
        /// </summary>
        public void doReceivedMoneyApplyInfoStockHK(NetInfo obj)
        {
            try
            {
                MoneyApplyResponseInfo tmp = new MoneyApplyResponseInfo();
                tmp.MyReadString(obj.infoT);

                //更新页面显示申请状态
                if (!GlobalFunctions.isNull(tmp.sequenceNo))
                {
                    MoneyApplyDisplayInfo info = GlobalValues.moneyApplyDataListStockHK.Where((p) => { return p.sequenceNo == tmp.sequenceNo; }).FirstOrDefault();
                    if (info != null)
                    {
                        info.applyStatus = GlobalFunctions.getApplyStatusByCodeStockHK(tmp.applyStatus);
                    }
                    else
                    {
                        // Index 0 is adopted only while its status still equals the StockHK
                        // pending constant; otherwise the update is dropped.
                        if (GlobalValues.moneyApplyDataListStockHK.Count > 0 && GlobalValues.moneyApplyDataListStockHK[0].applyStatus == GlobalConstants.MONEY_APPLY_STATUS_StockHK_ShenQing)
                        {
                            info = GlobalValues.moneyApplyDataListStockHK[0];
                            info.applyStatus = GlobalFunctions.getApplyStatusByCodeStockHK(tmp.applyStatus);
                            info.applyDateTime = tmp.applyDateTime;
                            info.sequenceNo = tmp.sequenceNo;
                        }
                    }

                }
                else
                {
                    if (GlobalValues.moneyApplyDataListStockHK.Count > 0 && GlobalValues.moneyApplyDataListStockHK[0].applyStatus == GlobalConstants.MONEY_APPLY_STATUS_StockHK_ShenQing)
                    {
                        MoneyApplyDisplayInfo info = GlobalValues.moneyApplyDataListStockHK[0];
                        info.applyStatus = GlobalFunctions.getApplyStatusByCodeStockHK(tmp.applyStatus);
                        info.applyDateTime = tmp.applyDateTime;
                        info.sequenceNo = tmp.sequenceNo;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

            }
        }
        /// <summary>
        /// The list goes to the open money window that asks for it (FormMoneyApply 1036, FormStockMoney 1068).
        /// There is no try block here, so parse errors reach the caller.
        /// </summary>
        public void doReceivedClientBankCardList(NetInfo obj)
        {
            // The response is parsed once, and the same list object goes to both windows when both
            // are open.
            List<BankInfo> listData = CommonFunction.CommonFunction.ObjectListFromString<BankInfo>(BankInfo.MyPropToString(), obj.infoT);
            if (GlobalFunctions.FormIsExist(1036))
                (GlobalFunctions.getFormByFormKey(1036) as FormMoneyApply).bindClientBankCard(listData);
            if (GlobalFunctions.FormIsExist(1068))
                (GlobalFunctions.getFormByFormKey(1068) as FormStockMoney).bindClientBankCard(listData);
        }
        /// <summary>
        /// Parses one card from the response and passes it to the window under key 1036 only;
        /// FormStockMoney is not updated here.
        /// </summary>
        public void doReceivedAddBankCard(NetInfo obj)
        {
            // The "as BankInfo" cast yields null if the parsed object is of another type, and that
            // null is what addClientBankCard receives.
            BankInfo tmpInfo = CommonFunction.CommonFunction.ObectFromString<BankInfo>(BankInfo.MyPropToString(), obj.infoT) as BankInfo;
            (GlobalFunctions.getFormByFormKey(1036) as FormMoneyApply).addClientBankCard(tmpInfo);
        }
        /// <summary>
        /// Deletion also goes only to the window under key 1036, which removes the card from its
        /// own list.
        /// </summary>
        public void doReceivedDelBankCard(NetInfo obj)
        {
            BankInfo tmpInfo = CommonFunction.CommonFunction.ObectFromString<BankInfo>(BankInfo.MyPropToString(), obj.infoT) as BankInfo;
            (GlobalFunctions.getFormByFormKey(1036) as FormMoneyApply).delClientBankCard(tmpInfo);
        }
        /// <summary>
        /// 存货申请接口回调处理
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedDepositGoodsInfoStockHK(NetInfo obj)
        {
            // Updates a deposit-goods row's status from a single response. It matches by seqNo, or
            // else falls back to the row at index 0 while that row still shows the StockHK pending
            // status, as the money-apply handlers do.
            try
            {
                GoodsApplyResponseInfo tmp = new GoodsApplyResponseInfo();
                tmp.MyReadString(obj.infoT);

                //更新页面显示申请状态
                if (!GlobalFunctions.isNull(tmp.seqNo))
                {
                    // Searches the list built by doReceivedDepositGoodsDataListStockHK, so it
                    // depends on that list having been loaded first.
                    DepositGoodsDisplayInfo info = GlobalValues.depositGoodsDataListStockHK.Where((p) => { return p.seqNo == tmp.seqNo; }).FirstOrDefault();
                    if (info != null)
                    {
                        info.status = GlobalFunctions.getApplyStatusByCodeStockHK(tmp.status);
                    }
                    else
                    {
                        // The fallback writes status, time and seqNo into the index-0 row, so
                        // later responses for the same request match it by seqNo.
                        if (GlobalValues.depositGoodsDataListStockHK.Count > 0 && GlobalValues.depositGoodsDataListStockHK[0].status == GlobalConstants.MONEY_APPLY_STATUS_StockHK_ShenQing)
                        {
                            info = GlobalValues.depositGoodsDataListStockHK[0];
                            info.status = GlobalFunctions.getApplyStatusByCodeStockHK(tmp.status);
                            info.applyDateTime = tmp.applyDateTime;
                            info.seqNo = tmp.seqNo;
                        }
                    }

                }
                else
                {
                    if (GlobalValues.depositGoodsDataListStockHK.Count > 0 && GlobalValues.depositGoodsDataListStockHK[0].status == GlobalConstants.MONEY_APPLY_STATUS_StockHK_ShenQing)
                    {
                        DepositGoodsDisplayInfo info = GlobalValues.depositGoodsDataListStockHK[0];
                        info.status = GlobalFunctions.getApplyStatusByCodeStockHK(tmp.status);
                        info.applyDateTime = tmp.applyDateTime;
                        info.seqNo = tmp.seqNo;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

            }
        }

        /// <summary>
        /// A variant of addFilledDataStock. The contract comes from getContractInfoStockAM, the row
        /// records addReduce with its description, and every row and order link goes into
        /// TradeDataManager.StockNASD's lists whatever the fill's exchange.
        /// </summary>
        public void addFilledDataStockAM(FilledResponseInfo tmpInfo)
        {
            try
            {
                ChengJiaoDetailInfo info = new ChengJiaoDetailInfo();

                info.filledNo = tmpInfo.filledNo;
                info.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.buySale);
                info.deliveryDate = tmpInfo.deliveryDate;
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(tmpInfo.deliveryDate);
                info.code = tmpInfo.code;
                info.addReduce = tmpInfo.addReduce;
                // OrderTradeType is the display description of addReduce, produced by
                // GetOrderTradeTypeDesc.
                info.OrderTradeType = GlobalFunctions.GetOrderTradeTypeDesc(info.addReduce);

                //查询代码信息
                ContractStockHK contractInfo = GlobalFunctions.getContractInfoStockAM(info.code);

                // As in addFilledDataStock, an unknown contract hands the fill to
                // addFilledDataNoContractStock and ends this method.
                if (contractInfo == null)//为空说明变化后的代码没有同步到客户端, 此处再次查询合约列表
                {
                    addFilledDataNoContractStock(tmpInfo);
                    return;
                }
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(info.code);
                int decimalLen = 0;
                if (contractInfo != null && stockInfo != null)
                {
                    info.name = stockInfo.name;
                    decimalLen = stockInfo.getDotLen(GlobalFunctions.PaseDecimal(stockInfo.oldTradePrice));
                    info.currencyName = contractInfo.FCurrencyNo;  //货币币种
                    info.currencyNo = contractInfo.FCurrencyNo;  //货币币种
                    info.tradeAddress = contractInfo.FExchangeNo;  //交易地点
                    info.codeType = contractInfo.FCommodityType;  //交易品种
                    // jiaoyisuo_code is set only inside this block, from the contract's
                    // FExchangeNo. The order key built below therefore relies on both the contract
                    // and the stock lookups having succeeded.
                    info.jiaoyisuo_code = contractInfo.FExchangeNo;
                }
                info.HTSCode = tmpInfo.HTSCode;
                info.localNo = tmpInfo.localNo;
                info.systemNo = tmpInfo.systemNo;
                info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, decimalLen);
                info.okNumber = tmpInfo.filledNumber;
                info.pingcangNumber = "0";
                if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    info.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    info.orderNo = "";
                }
                info.shouxufei = GlobalFunctions.getFormatMoney(tmpInfo.commsion, BaseLib.GlobalValues.moneyDotLen);
                info.time = tmpInfo.filledTime;
                info.date = tmpInfo.filledDate;
                info.accountNo = tmpInfo.accountNo;
                info.cellFontColor = getBuySaleFontColor(info.buySale);
                info.tradeAccountNo = info.accountNo;
                if (tmpInfo.filledType == "C" || tmpInfo.filledType == "T")
                {
                    info.tradeType = "调期单";
                    info.tradePrice = info.okAdvPrice;
                    info.zuheType = GlobalConstants.TRADE_ZUHETYPE_DANTUI_HEYUE;
                }

                //直接查询委托列表，根据系统号查询
                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                if (weituoInfo != null)
                {
                    info.localNo = weituoInfo.localNo;
                    info.systemNo = weituoInfo.systemNo;
                    info.tradePrice = weituoInfo.tradePrice;
                    info.tradeType = weituoInfo.orderType;
                    //成交手续费为从委托列表中将该笔委托相关的所有成交手续费相加获得


                    if (GlobalValues.isFrushFilledDataList == false)
                    {
                        // Fee accumulation follows the same rule as addFilledDataStock: it is
                        // skipped during a list refresh, and otherwise parsed, summed and
                        // reformatted with moneyDotLen.
                        weituoInfo.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(weituoInfo.shouxufei) + GlobalFunctions.PaseDecimal(info.shouxufei)).ToString(), GlobalValues.moneyDotLen);
                    }


                    GuaDanInfo guaDanInfo = null;
                    if (!GlobalFunctions.isNull(weituoInfo.orderNo))
                    {
                        // The pending-order lookup always uses StockNASD's GuaDanDataList and
                        // locks that list while reading it.
                        lock (TradeDataManager.StockNASD.GuaDanDataList)
                        {
                            guaDanInfo = TradeDataManager.StockNASD.GuaDanDataList.Where((p) => { return p.orderNo == weituoInfo.orderNo; }).FirstOrDefault();
                        }
                    }
                    if (guaDanInfo != null)
                    {
                        guaDanInfo.okAdvPrice = weituoInfo.okAdvPrice;
                        guaDanInfo.okNumber = weituoInfo.okNumber;
                        // Remaining quantity equals ordered minus filled, parsed as ints; 500
                        // ordered and 200 filled leave "300".
                        guaDanInfo.restNumber = (GlobalFunctions.PaseInt(weituoInfo.tradeNumber) - GlobalFunctions.PaseInt(weituoInfo.okNumber)).ToString();
                        guaDanInfo.status = weituoInfo.status;//订单状态
                        guaDanInfo.shouxufei = weituoInfo.shouxufei;//手续费
                    }
                }

                //添加隔夜成交到对应市场的成交数据
                main.Invoke(new Action(() =>
                {
                    // The fill always goes to the top of StockNASD's ChengJiaoDetailDataList,
                    // inserted on the UI thread under that list's lock.
                    lock (TradeDataManager.StockNASD.ChengJiaoDetailDataList)
                    {
                        TradeDataManager.StockNASD.ChengJiaoDetailDataList.Insert(0, info);
                    }
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Creates or updates an order record from an order response. An existing WeiTuoInfo is
        /// mutated in place, so the dictionaries and display lists that already hold it see the new
        /// values without being touched again. Only new orders are added to the display lists.
        /// </summary>
        public void addOrderData(OrderResponseInfo tmpInfo)
        {
            try
            {
                WeiTuoInfo info = null;
                bool isAdd = false;
                // The lookup key is the exchange code, the split character and the system number,
                // the same key the fill handlers use to find the order.
                info = GlobalFunctions.getWeituoInfoBySystemNo(tmpInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + tmpInfo.systemNo);

                if (info == null)
                {
                    info = new WeiTuoInfo();
                    isAdd = true;
                }

                // The index keys below are rebuilt from info after this update, so they use the
                // updated jiaoyisuo_code, systemNo, localNo and orderNo.
                updateWeituoInfoByOrderResponseInfo(info, tmpInfo);

                // ContainsKey followed by TryAdd never replaces an entry; the first object stored
                // under a key stays there.
                if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo))
                {
                    GlobalValues.weituoDataDicSystemNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo, info);
                }
                // The local index is keyed by localNo alone, with no exchange prefix.
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(info.localNo))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(info.localNo, info);
                }
                // The orderNo index is filled only once orderNo is non-empty, so an order that
                // receives its number in a later response is indexed then.
                if (!string.IsNullOrEmpty(info.orderNo))
                {
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, info);
                    }
                }

                // Only newly created orders are added to the display lists, on the UI thread, so
                // repeated responses for the same order do not duplicate rows.
                if (isAdd)
                {
                    main.Invoke(new Action(() =>
                    {
                        // Orders whose exchange matches IsFuturesCNOut are appended to
                        // WeiTuoDataListIne in both branches. For other exchanges, orders with a
                        // strategyId go to the top of WeiTuoDataList and orders without one are
                        // appended to its end.
                        if (!string.IsNullOrEmpty(info.strategyId) == true)
                        {
                            if (ExchangeCode.IsFuturesCNOut(info.jiaoyisuo_code))
                            {
                                lock (GlobalValues.WeiTuoDataListIne)
                                {
                                    GlobalValues.WeiTuoDataListIne.Add(info);
                                }
                            }
                            else
                            {
                                lock (GlobalValues.WeiTuoDataList)
                                {
                                    GlobalValues.WeiTuoDataList.Insert(0, info);
                                }
                            }
                        }
                        else
                        {
                            if (ExchangeCode.IsFuturesCNOut(info.jiaoyisuo_code))
                            {
                                lock (GlobalValues.WeiTuoDataListIne)
                                {
                                    GlobalValues.WeiTuoDataListIne.Add(info);
                                }
                            }
                            else
                            {
                                lock (GlobalValues.WeiTuoDataList)
                                {
                                    GlobalValues.WeiTuoDataList.Add(info);
                                }
                            }
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

            }
        }
    }
}
