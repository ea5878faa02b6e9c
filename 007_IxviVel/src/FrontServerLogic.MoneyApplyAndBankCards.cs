/*
 * Turns server replies into the trading screen's data: fills for Hong Kong stock and the stock
 * exchange handled by addFilledDataStockAM, the money-apply and deposit-goods lists and their
 * status updates, client bank cards, and order records. Fill handlers build a ChengJiaoDetailInfo,
 * enrich it from contract and stock info, match it to an existing WeiTuoInfo by exchange code plus
 * system number, and copy that order's progress onto its GuaDanInfo. List handlers clear a
 * GlobalValues list and rebuild it. Status handlers then update those rows by sequence number or
 * adopt the newest row. UI-bound lists are changed inside main.Invoke under a lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib.Language;
using CommonFunction;
using BaseLib;
using BaseLib.Bean;
using BaseLib.bean;
using BaseLib.SkinManager;
using BaseLib.updateRate;
using BaseLib.Msg;
using HPSocketCS;
using FenneLio;
using VelnoVik;
using SystemLogin;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Records one Hong Kong stock fill in the trade detail list of the exchange named by
        /// tmpInfo.exchangeCode. Fills whose contract can't be found go to
        /// addFilledDataNoContractStock instead.
        /// </summary>
        public void addFilledDataStock(CommonClassLib.FilledResponseInfo tmpInfo)
        {
            try
            {
                // The indexer is used without a null check, so an unknown exchange code ends in
                // the catch block below and the fill is only logged.
                TradeDataInfo tmpContractManager = TradeDataManager.Instance[tmpInfo.exchangeCode];

                //放入成交明细
                ChengJiaoDetailInfo info = new ChengJiaoDetailInfo();
                info.filledNo = tmpInfo.filledNo;//成交编号
                info.buySale = getBuySaleByCode(tmpInfo.buySale);//买卖方向
                info.deliveryDate = tmpInfo.deliveryDate;//合约交割日期
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(tmpInfo.deliveryDate);//合约交割日期
                info.code = tmpInfo.code;//合约代码
                info.jiaoyisuo_code = tmpInfo.exchangeCode;//交易所编码


                // Nothing below this return sees a fill without contract info, so tmpContractInfo
                // is never null after this point.
                ContractStockHK tmpContractInfo = GlobalFunctions.GetContractInfo(tmpContractManager.ContractDataDic, info.code);
                if (null == tmpContractInfo)
                {
                    //2010年7月29日，由于单手续费合约的成交，没有对应的合约信息，无法进行处理，故强制添加合约信息
                    addFilledDataNoContractStock(tmpInfo);
                    return;
                }

                // Stock info can be missing even when the contract exists. In that case name,
                // currency, trade address and contract type stay unset and the price is formatted
                // with zero decimals.
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(info.code);
                // Decimal places used to format the fill price. It stays 0 unless stock info is
                // found.
                int dotLenTmp = 0;

                if (null != tmpContractInfo && null != stockInfo)
                {
                    info.name = stockInfo.name;//合约名称
                  
                    // Precision is taken from the stock's previous trade price, so the fill price
                    // shows the same number of decimals as the quote.
                    dotLenTmp = stockInfo.getDotLen(GlobalFunctions.PaseDecimal(stockInfo.oldTradePrice));

                    // The commission currency is used for both code and display name, so this
                    // column shows the code rather than a localized name.
                    info.currencyNo = BaseLib.DataManager.Contract.ContractDataManager.GetCommissionCurrencyCode(stockInfo);//币种编码
                    info.currencyName = info.currencyNo;//币种名称
                    info.tradeAddress = tmpContractInfo.FExchangeNo;//交易地点
                    info.codeType = tmpContractInfo.FCommodityType; //20100722,增加合约类型         
                }

                // All fields from here on come straight from the server record and are set whether
                // or not stock info was found.
                info.HTSCode = tmpInfo.HTSCode;//成交汇丰编号
                info.localNo = tmpInfo.localNo;//本地序号
                info.systemNo = tmpInfo.systemNo;//系统号
                // The price string is formatted with dotLenTmp decimals; with dotLenTmp 3, a fill
                // at 12.5 displays as 12.500.
                info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, dotLenTmp);//成交价
                info.okNumber = tmpInfo.filledNumber;//成交数量
                info.pingcangNumber = "0";//平仓量
                // An order number of "0" is treated the same as a missing one, so both display as
                // an empty string.
                if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    info.orderNo = tmpInfo.orderNo;//委托号
                }
                else
                {
                    info.orderNo = "";//委托号
                }
                info.shouxufei = GlobalFunctions.getFormatMoney(tmpInfo.commsion, GlobalValues.moneyDotLen);//手续费
                info.time = tmpInfo.filledTime;//成交时间
                info.date = tmpInfo.filledDate;//成交日期
                info.accountNo = tmpInfo.accountNo;//资金账号
                info.cellFontColor = getBuySaleFontColor(info.buySale);
                info.tradeAccountNo = info.accountNo;//交易账号


                // Fill types C and T are labelled as roll orders, priced at the fill price and
                // marked as a single-leg contract. A matching order found below overwrites
                // tradeType and tradePrice again.
                if (tmpInfo.filledType == "C" || tmpInfo.filledType == "T")  //两种类型都有位置移动情况
                {
                    info.tradeType = "调期单";
                    info.tradePrice = info.okAdvPrice;
                    info.zuheType = GlobalConstants.TRADE_ZUHETYPE_DANTUI_HEYUE; //20100822
                }



                // The order dictionary key is exchange code, split character and system number,
                // the same key addOrderData registers orders under.
                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);

                if (null != weituoInfo)
                {
                    info.localNo = weituoInfo.localNo;
                    info.systemNo = weituoInfo.systemNo;
                    info.tradePrice = weituoInfo.tradePrice;//交易价
                    info.tradeType = weituoInfo.orderType;//委托类型
                    // The fill's commission is added to its order only while isFrushFilledDataList
                    // is false. When the flag is true the order's commission is left as it is.
                    // Example: order 1.50 plus fill 0.75 gives 2.25 at two money decimals.
                    if (!AccountManager.StockHK.isFrushFilledDataList)
                    {
                        // Both values are parsed to decimal, summed and formatted back to a string
                        // with GlobalValues.moneyDotLen decimals.
                        weituoInfo.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(weituoInfo.shouxufei) + GlobalFunctions.PaseDecimal(info.shouxufei)).ToString(), GlobalValues.moneyDotLen);//委托手续费
                    }


                    // The pending-order row is found by the order's order number. Its progress is
                    // copied from weituoInfo, not from this fill, so it reflects whatever the
                    // order record holds now.
                    GuaDanInfo guaDanInfo = null;
                    if (!GlobalFunctions.isNull(weituoInfo.orderNo))
                    {
                        // GuaDanDataList is shared with other threads, so the search runs under
                        // the same lock object used when the list is changed.
                        lock (tmpContractManager.GuaDanDataList)
                        {
                            guaDanInfo = tmpContractManager.GuaDanDataList.FirstOrDefault(p => p.orderNo == weituoInfo.orderNo);
                        }
                    }

                    if (null != guaDanInfo)
                    {
                        guaDanInfo.okAdvPrice = weituoInfo.okAdvPrice;
                        guaDanInfo.okNumber = weituoInfo.okNumber;
                        // Remaining quantity is ordered minus filled, e.g. tradeNumber 1000 and
                        // okNumber 400 give restNumber "600".
                        guaDanInfo.restNumber = (GlobalFunctions.PaseInt(weituoInfo.tradeNumber) - GlobalFunctions.PaseInt(weituoInfo.okNumber)).ToString();
                        guaDanInfo.status = weituoInfo.status;
                        guaDanInfo.shouxufei = weituoInfo.shouxufei;
                    }

                }

                // Invoke runs the insert on the UI thread and waits for it. Inserting at index 0
                // keeps the newest fill at the top of the detail list.
                main.Invoke(new Action(delegate()
                {
                    lock (tmpContractManager.ChengJiaoDetailDataList)
                    {
                        tmpContractManager.ChengJiaoDetailDataList.Insert(0, info);
                    }
                }));
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Rebuilds the futures money-apply list from a server reply that serializes a list of
        /// MoneyApplyResponseInfo records.
        /// </summary>
        public void doReceivedMoneyApplyDataListFutures(NetInfo obj)
        {
            try
            {
                // The list is cleared before parsing. If parsing or mapping throws, the list stays
                // empty or partly filled and the error is only logged.
                GlobalValues.moneyApplyDataList.Clear();
                // The property layout from MyPropToString tells ObjectListFromString how to split
                // infoT into MoneyApplyResponseInfo objects.
                List<MoneyApplyResponseInfo> tmpList = CommonFunction.CommonFunction.ObjectListFromString<MoneyApplyResponseInfo>(MoneyApplyResponseInfo.MyPropToString(), obj.infoT);

                if (tmpList.Count > 0)
                {
                    for (int i = 0; i < tmpList.Count; i++)
                    {
                        MoneyApplyResponseInfo tmpInfo = tmpList[i];
                        MoneyApplyDisplayInfo displayInfo = new MoneyApplyDisplayInfo();
                        displayInfo.applyDateTime = tmpInfo.applyDateTime;
                        displayInfo.clientNo = tmpInfo.clientNo;
                        displayInfo.currencyNo = tmpInfo.currencyNo;
                        displayInfo.memo = tmpInfo.memo;
                        // Money is formatted to GlobalValues.moneyDotLen decimals and parsed back,
                        // so the display value carries the account's money precision as a decimal.
                        displayInfo.money = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(tmpInfo.money.ToString(), GlobalValues.moneyDotLen));
                        displayInfo.sequenceNo = tmpInfo.sequenceNo;
                        displayInfo.applyStatus = GlobalFunctions.getApplyStatusByCodeFutures(tmpInfo.applyStatus);
                        displayInfo.inMethod = GlobalFunctions.getInMethodByCode(tmpInfo.inMethod);
                        displayInfo.moneyUsing = GlobalFunctions.getMoneyUsingByCode(tmpInfo.moneyUsing);
                        displayInfo.type = GlobalFunctions.getInOutTypeByCode(tmpInfo.type);
                        displayInfo.inAccountNo = tmpInfo.inAccountNo;
                        // Each row is inserted at index 0, so the list ends up in the reverse of
                        // server order: the last record received is shown first.
                        GlobalValues.moneyApplyDataList.Insert(0, displayInfo);                      
                    }
                }

            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Same rebuild as the futures version, but for the Hong Kong stock list, with its own
        /// status and in/out type code tables.
        /// </summary>
        public void doReceivedMoneyApplyDataListStockHK(NetInfo obj)
        {
            try
            {
                // This list is separate from the futures list, so the two markets never mix rows.
                GlobalValues.moneyApplyDataListStockHK.Clear();
                List<MoneyApplyResponseInfo> tmpList = CommonFunction.CommonFunction.ObjectListFromString<MoneyApplyResponseInfo>(MoneyApplyResponseInfo.MyPropToString(), obj.infoT);

                if (tmpList.Count > 0)
                {
                    for (int i = 0; i < tmpList.Count; i++)
                    {
                        MoneyApplyResponseInfo tmpInfo = tmpList[i];
                        MoneyApplyDisplayInfo displayInfo = new MoneyApplyDisplayInfo();
                        displayInfo.applyDateTime = tmpInfo.applyDateTime;
                        displayInfo.clientNo = tmpInfo.clientNo;
                        displayInfo.currencyNo = tmpInfo.currencyNo;
                        displayInfo.memo = tmpInfo.memo;
                        // Hong Kong stock amounts are always shown with two decimals here, unlike
                        // the futures list, which uses moneyDotLen.
                        displayInfo.money = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(tmpInfo.money.ToString(), 2));
                        displayInfo.sequenceNo = tmpInfo.sequenceNo;
                        displayInfo.applyStatus = GlobalFunctions.getApplyStatusByCodeStockHK(tmpInfo.applyStatus);
                        displayInfo.inMethod = GlobalFunctions.getInMethodByCode(tmpInfo.inMethod);
                        displayInfo.moneyUsing = GlobalFunctions.getMoneyUsingByCode(tmpInfo.moneyUsing);
                        displayInfo.type = GlobalFunctions.getInOutTypeByCodeStockHK(tmpInfo.type);
                        displayInfo.inAccountNo = tmpInfo.inAccountNo;
                        GlobalValues.moneyApplyDataListStockHK.Insert(0, displayInfo);
                    }
                }

            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Rebuilds the Hong Kong stock deposit-goods list from a serialized list of
        /// GoodsApplyResponseInfo. Rows end up in reverse server order because each is inserted at
        /// index 0.
        /// </summary>
        public void doReceivedDepositGoodsDataListStockHK(NetInfo obj)
        {
            try
            {
                // Clearing first means a failed parse leaves the list empty or partial, with the
                // error only logged.
                GlobalValues.depositGoodsDataListStockHK.Clear();
                List<GoodsApplyResponseInfo> tmpList = CommonFunction.CommonFunction.ObjectListFromString<GoodsApplyResponseInfo>(GoodsApplyResponseInfo.MyPropToString(), obj.infoT);

                if (tmpList.Count > 0)
                {
                    for (int i = 0; i < tmpList.Count; i++)
                    {
                        GoodsApplyResponseInfo tmpInfo = tmpList[i];
                        DepositGoodsDisplayInfo displayInfo = new DepositGoodsDisplayInfo();
                        displayInfo.applyDateTime = tmpInfo.applyDateTime;
                        displayInfo.clientNo = tmpInfo.clientNo;
                        displayInfo.memo = tmpInfo.memo;
                        displayInfo.seqNo = tmpInfo.seqNo;
                        displayInfo.accountNo = tmpInfo.accountNo;
                        displayInfo.code = tmpInfo.code;
                        // The stock name is looked up by code and left unset when the code is
                        // unknown locally.
                        StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(tmpInfo.code);
                        if (null != stockInfo)
                        {
                            displayInfo.name = stockInfo.name;
                        }
                        displayInfo.opponentInfo = tmpInfo.opponentInfo;
                        displayInfo.payWay = GlobalFunctions.getDepositGoodsPayWayByCodeStockHK(tmpInfo.payWay);
                        displayInfo.quantity = tmpInfo.quantity;
                        // settleMoney stays a string, formatted to two decimals, unlike the money
                        // field of the money-apply lists, which is a decimal.
                        displayInfo.settleMoney = GlobalFunctions.getFormatMoney(tmpInfo.settleMoney, 2);
                        displayInfo.status = GlobalFunctions.getApplyStatusByCodeStockHK(tmpInfo.status);
                        displayInfo.type = GlobalFunctions.getDepositGoodsTypeByCodeStockHK(tmpInfo.type);

                        GlobalValues.depositGoodsDataListStockHK.Insert(0, displayInfo);
                    }
                }

            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Applies one futures money-apply status update to the list built by
        /// doReceivedMoneyApplyDataListFutures.
        /// </summary>
        public void doReceivedMoneyApplyInfoFutures(NetInfo obj)
        {
            try
            {
                MoneyApplyResponseInfo tmpResponseInfo = new MoneyApplyResponseInfo();
                tmpResponseInfo.MyReadString(obj.infoT);
                // With a sequence number, a row already carrying that number only gets its status
                // changed. If no row has it, the newest row is adopted, but only while it is still
                // in submitted status.
                if (!GlobalFunctions.isNull(tmpResponseInfo.sequenceNo))
                {
                    // FirstOrDefault takes the first row with this sequence number; if several
                    // share it, later ones are not touched.
                    MoneyApplyDisplayInfo tmpInfo = GlobalValues.moneyApplyDataList.FirstOrDefault(p => p.sequenceNo == tmpResponseInfo.sequenceNo);
                    if (null != tmpInfo)
                    {
                        tmpInfo.applyStatus = GlobalFunctions.getApplyStatusByCodeFutures(tmpResponseInfo.applyStatus);
                    }
                    else if (GlobalValues.moneyApplyDataList.Count > 0 && GlobalValues.moneyApplyDataList[0].applyStatus == GlobalConstants.MONEY_APPLY_STATUS_SUBMIT)
                    {
                        // Adopting row 0 gives a just-submitted request its server sequence
                        // number. Example: a local row at index 0 in submitted status receives
                        // sequence "1024" and applyDateTime from the reply, so later updates find
                        // it by sequence number.
                        tmpInfo = GlobalValues.moneyApplyDataList[0];
                        tmpInfo.applyStatus = GlobalFunctions.getApplyStatusByCodeFutures(tmpResponseInfo.applyStatus);
                        tmpInfo.applyDateTime = tmpResponseInfo.applyDateTime;
                        tmpInfo.sequenceNo = tmpResponseInfo.sequenceNo;
                    }
                }
                else if (GlobalValues.moneyApplyDataList.Count > 0 && GlobalValues.moneyApplyDataList[0].applyStatus == GlobalConstants.MONEY_APPLY_STATUS_SUBMIT)
                {
                    // A reply without a sequence number can only update the newest row, and only
                    // while that row is still in submitted status. Otherwise the reply is ignored.
                    MoneyApplyDisplayInfo tmpInfo = GlobalValues.moneyApplyDataList[0];
                    tmpInfo.applyStatus = GlobalFunctions.getApplyStatusByCodeFutures(tmpResponseInfo.applyStatus);
                    tmpInfo.applyDateTime = tmpResponseInfo.applyDateTime;
                    tmpInfo.sequenceNo = tmpResponseInfo.sequenceNo;
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Hong Kong stock counterpart of doReceivedMoneyApplyInfoFutures. It matches or adopts a
        /// row the same way, but the adoptable state is MONEY_APPLY_STATUS_StockHK_ShenQing and it
        /// uses the Hong Kong status table.
        /// </summary>
        public void doReceivedMoneyApplyInfoStockHK(NetInfo obj)
        {
            try
            {
                MoneyApplyResponseInfo tmpResponseInfo = new MoneyApplyResponseInfo();
                tmpResponseInfo.MyReadString(obj.infoT);
                if (!GlobalFunctions.isNull(tmpResponseInfo.sequenceNo))
                {
                    // The search is over moneyApplyDataListStockHK, so it only finds rows built by
                    // doReceivedMoneyApplyDataListStockHK or added to that list elsewhere.
                    MoneyApplyDisplayInfo tmpInfo = GlobalValues.moneyApplyDataListStockHK.FirstOrDefault(p => p.sequenceNo == tmpResponseInfo.sequenceNo);
                    if (null != tmpInfo)
                    {
                        tmpInfo.applyStatus = GlobalFunctions.getApplyStatusByCodeStockHK(tmpResponseInfo.applyStatus);
                    }
                    else if (GlobalValues.moneyApplyDataListStockHK.Count > 0 && GlobalValues.moneyApplyDataListStockHK[0].applyStatus == GlobalConstants.MONEY_APPLY_STATUS_StockHK_ShenQing)
                    {
                        // Only the newest row can be adopted. An older pending row that lacks a
                        // sequence number is never matched by this path.
                        tmpInfo = GlobalValues.moneyApplyDataListStockHK[0];
                        tmpInfo.applyStatus = GlobalFunctions.getApplyStatusByCodeStockHK(tmpResponseInfo.applyStatus);
                        tmpInfo.applyDateTime = tmpResponseInfo.applyDateTime;
                        tmpInfo.sequenceNo = tmpResponseInfo.sequenceNo;
                    }
                }
                else if (GlobalValues.moneyApplyDataListStockHK.Count > 0 && GlobalValues.moneyApplyDataListStockHK[0].applyStatus == GlobalConstants.MONEY_APPLY_STATUS_StockHK_ShenQing)
                {
                    // With no sequence number in the reply, the newest pending row takes the
                    // reply's status, time and (empty) sequence number.
                    MoneyApplyDisplayInfo tmpInfo = GlobalValues.moneyApplyDataListStockHK[0];
                    tmpInfo.applyStatus = GlobalFunctions.getApplyStatusByCodeStockHK(tmpResponseInfo.applyStatus);
                    tmpInfo.applyDateTime = tmpResponseInfo.applyDateTime;
                    tmpInfo.sequenceNo = tmpResponseInfo.sequenceNo;
                }

            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Parses the client's bank cards and hands them to the money-apply form looked up by form
        /// key 1036.
        /// </summary>
        public void doReceivedClientBankCardList(NetInfo obj)
        {
            // No exception handling here: a parse error, or a null result from the form lookup or
            // the as cast, is thrown to the caller.
            List<BankInfo> tmpList = CommonFunction.CommonFunction.ObjectListFromString<BankInfo>(BankInfo.MyPropToString(), obj.infoT);
            
            (GlobalFunctions.getFormByFormKey(1036) as FormMoneyApply).bindClientBankCard(tmpList);
        }

        /// <summary>
        /// Passes one newly added bank card to the money-apply form. Like the list handler, it has
        /// no try/catch.
        /// </summary>
        public void doReceivedAddBankCard(NetInfo obj)
        {
            BankInfo tmpInfo = CommonFunction.CommonFunction.ObectFromString<BankInfo>(BankInfo.MyPropToString(), obj.infoT) as BankInfo;

            (GlobalFunctions.getFormByFormKey(1036) as FormMoneyApply).addClientBankCard(tmpInfo);
        }

        /// <summary>
        /// Passes one removed bank card to the money-apply form. Which card is removed is decided
        /// by delClientBankCard.
        /// </summary>
        public void doReceivedDelBankCard(NetInfo obj)
        {
            BankInfo tmpInfo = CommonFunction.CommonFunction.ObectFromString<BankInfo>(BankInfo.MyPropToString(), obj.infoT) as BankInfo;
            (GlobalFunctions.getFormByFormKey(1036) as FormMoneyApply).delClientBankCard(tmpInfo);
        }

        /// <summary>
        /// Applies one Hong Kong stock deposit-goods status update, matching by seqNo or adopting
        /// the newest pending row, as the money-apply handlers do.
        /// </summary>
        public void doReceivedDepositGoodsInfoStockHK(NetInfo obj)
        {
            try
            {
                GoodsApplyResponseInfo tmpResponseInfo = new GoodsApplyResponseInfo();
                tmpResponseInfo.MyReadString(obj.infoT);
                // seqNo is the identifier here; the list row keeps the same name, so matching
                // compares seqNo on both sides.
                if (!GlobalFunctions.isNull(tmpResponseInfo.seqNo))
                {
                    DepositGoodsDisplayInfo tmpInfo = GlobalValues.depositGoodsDataListStockHK.FirstOrDefault(p => p.seqNo == tmpResponseInfo.seqNo);
                    if (null != tmpInfo)
                    {
                        tmpInfo.status = GlobalFunctions.getApplyStatusByCodeStockHK(tmpResponseInfo.status);
                    }
                    else if (GlobalValues.depositGoodsDataListStockHK.Count > 0 && GlobalValues.depositGoodsDataListStockHK[0].status == GlobalConstants.MONEY_APPLY_STATUS_StockHK_ShenQing)
                    {
                        // The newest row is adopted only while its status still equals the Hong
                        // Kong stock pending-application status.
                        tmpInfo = GlobalValues.depositGoodsDataListStockHK[0];
                        tmpInfo.status = GlobalFunctions.getApplyStatusByCodeStockHK(tmpResponseInfo.status);
                        tmpInfo.applyDateTime = tmpResponseInfo.applyDateTime;
                        tmpInfo.seqNo = tmpResponseInfo.seqNo;
                    }
                }
                else if (GlobalValues.depositGoodsDataListStockHK.Count > 0 && GlobalValues.depositGoodsDataListStockHK[0].status == GlobalConstants.MONEY_APPLY_STATUS_StockHK_ShenQing)
                {
                    // A reply without seqNo updates the newest pending row's status and time, or
                    // nothing if row 0 is no longer pending.
                    DepositGoodsDisplayInfo tmpInfo = GlobalValues.depositGoodsDataListStockHK[0];
                    tmpInfo.status = GlobalFunctions.getApplyStatusByCodeStockHK(tmpResponseInfo.status);
                    tmpInfo.applyDateTime = tmpResponseInfo.applyDateTime;
                    tmpInfo.seqNo = tmpResponseInfo.seqNo;
                }

            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Fill handler for the market whose contracts come from getContractInfoStockAM. It adds
        /// the open/close type and takes the exchange code from the contract rather than the reply.
        /// </summary>
        public void addFilledDataStockAM(CommonClassLib.FilledResponseInfo tmpInfo)
        {
            try
            {
                //放入成交明细
                ChengJiaoDetailInfo info = new ChengJiaoDetailInfo();
                info.filledNo = tmpInfo.filledNo;//成交编号
                info.buySale = getBuySaleByCode(tmpInfo.buySale);//买卖方向
                info.deliveryDate = tmpInfo.deliveryDate;//合约交割日期
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(tmpInfo.deliveryDate);//合约交割日期
                info.code = tmpInfo.code;//合约代码
                // addReduce carries the open/close type of the fill: 1 opens a position and 2
                // closes one. GetOrderTradeTypeDesc turns it into display text.
                info.addReduce = tmpInfo.addReduce; // 20150210 增加成交返回的 OpenCloseTypeV2，1开仓  2平仓
                info.OrderTradeType = GlobalFunctions.GetOrderTradeTypeDesc(info.addReduce);


                // Contracts here come from getContractInfoStockAM, not from a per-exchange
                // TradeDataInfo, and a miss again falls back to addFilledDataNoContractStock.
                ContractStockHK tmpContractInfo = GlobalFunctions.getContractInfoStockAM(info.code);
                if (null == tmpContractInfo)
                {
                    //2010年7月29日，由于单手续费合约的成交，没有对应的合约信息，无法进行处理，故强制添加合约信息
                    addFilledDataNoContractStock(tmpInfo);
                    return;
                }

                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(info.code);
                int dotLenTmp = 0;

                // Stock info is still read through getStockInfoStockHK. When it is missing,
                // jiaoyisuo_code below stays unset as well.
                if (null != tmpContractInfo && null != stockInfo)
                {
                    info.name = stockInfo.name;//合约名称
                    dotLenTmp = stockInfo.getDotLen(GlobalFunctions.PaseDecimal(stockInfo.oldTradePrice));
                    info.currencyNo = BaseLib.DataManager.Contract.ContractDataManager.GetCommissionCurrencyCode(stockInfo);//币种编码
                    info.currencyName = info.currencyNo;//币种名称
                    info.tradeAddress = tmpContractInfo.FExchangeNo;//交易地点
                    info.codeType = tmpContractInfo.FCommodityType; //20100722,增加合约类型
                    // Unlike addFilledDataStock, the exchange code comes from the contract, so the
                    // order lookup key below depends on this branch having run.
                    info.jiaoyisuo_code = tmpContractInfo.FExchangeNo;//交易所编码   
                }

                info.HTSCode = tmpInfo.HTSCode;//成交汇丰编号
                info.localNo = tmpInfo.localNo;//本地序号
                info.systemNo = tmpInfo.systemNo;//系统号
                info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, dotLenTmp);//成交价
                info.okNumber = tmpInfo.filledNumber;//成交数量
                info.pingcangNumber = "0";//平仓量
                if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    info.orderNo = tmpInfo.orderNo;//委托号
                }
                else
                {
                    info.orderNo = "";//委托号
                }
                info.shouxufei = GlobalFunctions.getFormatMoney(tmpInfo.commsion, GlobalValues.moneyDotLen);//手续费
                info.time = tmpInfo.filledTime;//成交时间
                info.date = tmpInfo.filledDate;//成交日期
                info.accountNo = tmpInfo.accountNo;//资金账号
                info.cellFontColor = getBuySaleFontColor(info.buySale);
                info.tradeAccountNo = info.accountNo;//交易账号


                if (tmpInfo.filledType == "C" || tmpInfo.filledType == "T")  //两种类型都有位置移动情况
                {
                    info.tradeType = "调期单";
                    info.tradePrice = info.okAdvPrice;
                    info.zuheType = GlobalConstants.TRADE_ZUHETYPE_DANTUI_HEYUE; //20100822
                }



                // If jiaoyisuo_code was not set, the key starts with an empty or null exchange
                // part and the order lookup will normally miss, leaving localNo and tradeType as
                // taken from the fill.
                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);

                if (null != weituoInfo)
                {
                    info.localNo = weituoInfo.localNo;
                    info.systemNo = weituoInfo.systemNo;
                    info.tradePrice = weituoInfo.tradePrice;//交易价
                    info.tradeType = weituoInfo.orderType;//委托类型
                    if (!AccountManager.StockHK.isFrushFilledDataList)
                    {
                        weituoInfo.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(weituoInfo.shouxufei) + GlobalFunctions.PaseDecimal(info.shouxufei)).ToString(), GlobalValues.moneyDotLen);//委托手续费
                    }


                    GuaDanInfo guaDanInfo = null;
                    if (!GlobalFunctions.isNull(weituoInfo.orderNo))
                    {
                        // Pending orders are searched in the StockHKEX trade data under its list
                        // lock.
                        lock (TradeDataManager.StockHKEX.GuaDanDataList)
                        {
                            guaDanInfo = TradeDataManager.StockHKEX.GuaDanDataList.FirstOrDefault(p => p.orderNo == weituoInfo.orderNo);
                        }
                    }

                    if (null != guaDanInfo)
                    {
                        guaDanInfo.okAdvPrice = weituoInfo.okAdvPrice;
                        guaDanInfo.okNumber = weituoInfo.okNumber;
                        guaDanInfo.restNumber = (GlobalFunctions.PaseInt(weituoInfo.tradeNumber) - GlobalFunctions.PaseInt(weituoInfo.okNumber)).ToString();
                        guaDanInfo.status = weituoInfo.status;
                        guaDanInfo.shouxufei = weituoInfo.shouxufei;
                    }

                }

                // The finished fill is inserted at the top of the StockNASD detail list on the UI
                // thread, under that list's lock.
                main.Invoke(new Action(delegate()
                {
                    lock (TradeDataManager.StockNASD.ChengJiaoDetailDataList)
                    {
                        TradeDataManager.StockNASD.ChengJiaoDetailDataList.Insert(0, info);
                    }
                }));
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Creates or updates the WeiTuoInfo for one order response and registers it in the three
        /// order lookup dictionaries. Only brand-new orders are added to a display list.
        /// </summary>
        public void addOrderData(CommonClassLib.OrderResponseInfo tmpInfo)
        {
            try
            {
                WeiTuoInfo info = null;
                bool isNewInfo = false;

                // Lookup uses the reply's exchange code and system number, so repeated replies for
                // the same order update one shared object in place.
                info = GlobalFunctions.getWeituoInfoBySystemNo(tmpInfo.exchangeCode+ GlobalConstants.ExchangeAndContract_SplitChar + tmpInfo.systemNo);
                if (null == info)
                {
                    info = new WeiTuoInfo();
                    isNewInfo = true;
                }

                // Fills the record from the response. The dictionary keys below use the exchange
                // code, system number, local number and order number as set by this call.
                updateWeituoInfoByOrderResponseInfo(info, tmpInfo);
                // ContainsKey followed by TryAdd never replaces an existing entry, so a key
                // already mapped to another object keeps that object.
                if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo))
                {
                    GlobalValues.weituoDataDicSystemNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo, info);
                }
                // The local-number index has no exchange prefix, so local numbers are used as keys
                // across all exchanges.
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(info.localNo))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(info.localNo, info);
                }
                // An order number may arrive only in a later response. Once it is non-empty it is
                // indexed, e.g. under the exchange code plus split character plus "A123".
                if (!string.IsNullOrEmpty(info.orderNo) && !GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                {
                    GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, info);
                }

                // Existing orders are already in a display list and only change in place, so only
                // new ones are added, avoiding duplicate rows.
                if (isNewInfo)
                {
                    // Adding runs on the UI thread because these lists are bound to the order
                    // view.
                    main.Invoke(new Action(delegate()
                    {
                        // 只绑定委托界面已显示的列表
                        if (!string.IsNullOrEmpty(info.strategyId))
                        {
                            // Orders on exchanges that ExchangeCode.IsFuturesCNOut accepts go to
                            // WeiTuoDataListIne and are always appended at the end.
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
                                    // An order with a strategy id is inserted at the top of the
                                    // main order list.
                                    GlobalValues.WeiTuoDataList.Insert(0, info);
                                }
                            }
                        }
                        else
                        {
                            // 只绑定委托界面已显示的列表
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
                                    // An order without a strategy id is appended at the end of the
                                    // main order list.
                                    GlobalValues.WeiTuoDataList.Add(info);
                                }
                            }
                        }
                    }));
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }
    }
}
