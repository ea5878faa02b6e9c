/*
 * Applies front-server responses to the client's in-memory trading state: fund (account)
 * snapshots, system numbers assigned to submitted orders, and the order rows built for each
 * market. Fund handlers find the account's ZiJinInfo row by account number and drop stale
 * snapshots using a per-row status counter. They then copy formatted amounts into the row and
 * queue refreshes of any open trading or fund-transfer window on the UI thread through main.
 * System-number handlers find the locally created order by local number, or a strategy child by
 * route code, set its systemNo, and index it in weituoDataDicSystemNo under exchange code, split
 * char and system code. The generate methods fill a caller-supplied WeiTuoInfo from the decoded
 * OrderInfo and contract data, register it in weituoDataDicLocal by local number, and put it at
 * the top of that market's order list. Every handler logs and swallows its own exceptions.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BaseLib;
using BaseLib.bean;
using BaseLib.Bean;
using CommonClassLib;
using VelnoVik;

namespace IxviVel
{
    /// <summary>
    /// 前置服务器相关逻辑
    /// </summary>
    public partial class FrontServerLogic
    {
        #region 接收前置服务器的相应

        /// <summary>
        /// (最新)资金请求的响应
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoLastAccount(NetInfo obj)
        {
            // Any exception, including one from decoding infoT, is logged and swallowed. A failure
            // part-way through the amount copying leaves the fields already assigned in place.
            try
            {
                AccountInfo accountinfo = new AccountInfo();
                // Decodes the response payload text into an AccountInfo; all later matching and
                // copying read from this object.
                accountinfo.MyReadString(obj.infoT);

                // -1 means no fund row matches. The found index is also used into listCurrStatus,
                // which this method reads as parallel to ZiJinDataList.
                int currIndex = -1;
                // Linear scan; the first row whose accountNo equals the response's wins, so
                // duplicate account numbers later in the list are never updated.
                for (int i = 0; i < GlobalValues.ZiJinDataList.Count; i++)
                {
                    if (GlobalValues.ZiJinDataList[i].accountNo == accountinfo.accountNo)
                    {
                        currIndex = i;
                        break;
                    }
                }

                // A response for an account with no fund row is discarded; no row is created here.
                if (currIndex == -1) return;

                // status works as a sequence number. 0 is always ignored, and only a value
                // strictly greater than the last one applied to this row is accepted. Example:
                // last applied 5, then a response with 5 or 4 is dropped and one with 6 goes
                // through.
                if (accountinfo.status == 0 || accountinfo.status <= listCurrStatus[currIndex])
                {
                    return;
                }

                // Stores the accepted status first, so a repeat of the same snapshot that arrives
                // later fails the check above.
                listCurrStatus[currIndex] = accountinfo.status;

                ZiJinInfo zijin = GlobalValues.ZiJinDataList[currIndex];
                // The shared money decimal length is used for every amount, whatever the account's
                // currency.
                int moneyLen = GlobalValues.moneyDotLen;
                // Field names differ between the two types: frozenDeposit goes to freezenMoney,
                // fee to operationMoney, expiredProfit to prePingYing, deposit to promiseMoney and
                // money to todayAccount. Each value is turned to a string and then formatted.
                zijin.freezenMoney = GlobalFunctions.getFormatMoney(accountinfo.frozenDeposit.ToString(), moneyLen);
                zijin.inMoney = GlobalFunctions.getFormatMoney(accountinfo.inMoney.ToString(), moneyLen);
                zijin.operationMoney = GlobalFunctions.getFormatMoney(accountinfo.fee.ToString(), moneyLen);
                zijin.outMoney = GlobalFunctions.getFormatMoney(accountinfo.outMoney.ToString(), moneyLen);
                zijin.prePingYing = GlobalFunctions.getFormatMoney(accountinfo.expiredProfit.ToString(), moneyLen);
                zijin.promiseMoney = GlobalFunctions.getFormatMoney(accountinfo.deposit.ToString(), moneyLen);
                zijin.todayAccount = GlobalFunctions.getFormatMoney(accountinfo.money.ToString(), moneyLen);
                zijin.keepDeposit = GlobalFunctions.getFormatMoney(accountinfo.keepDeposit.ToString(), moneyLen);
                zijin.unaccountProfit = GlobalFunctions.getFormatMoney(accountinfo.unaccountProfit.ToString(), moneyLen);
                zijin.unexpiredProfit = GlobalFunctions.getFormatMoney(accountinfo.unexpiredProfit.ToString(), moneyLen);
                zijin.royalty = GlobalFunctions.getFormatMoney(accountinfo.royalty.ToString(), moneyLen);

                // Refreshes the futures trading window only if form key 1003 is currently open.
                if (GlobalFunctions.FormIsExist(1003))
                {
                    // Runs on a background task: waits one second, then marshals the refresh onto
                    // the UI thread with BeginInvoke, so this handler returns without waiting.
                    Action notify = () =>
                    {
                        System.Threading.Thread.Sleep(1000);
                        main.BeginInvoke(new Action(() =>
                        {
                            // Checked again on the UI thread because the window may have been
                            // closed during the one-second delay.
                            if (GlobalFunctions.FormIsExist(1003))
                            {
                                (GlobalFunctions.getFormByFormKey(1003) as FormTradeFutures).updateAccountInfo();
                            }
                        }));
                    };

                    // The task is started and not awaited. An exception thrown inside it does not
                    // reach this method's catch block.
                    Task trd = new Task(notify);
                    trd.Start();
                }

                //如果资金调拨的窗口存在，那么需要更新窗口信息
                if (GlobalFunctions.FormIsExist(1036))
                {
                    // Unlike the trading window, the fund-transfer window (form key 1036) is
                    // refreshed at once through BeginInvoke, with no delay.
                    main.BeginInvoke(new Action(() =>
                    {
                        // The `as` cast gives null if the form is gone or of another type, and the
                        // null check then skips the refresh.
                        FormMoneyApply apply = ((GlobalFunctions.getFormByFormKey(1036) as FormMoneyApply));
                        if (apply != null)
                        {
                            // Re-running both currency selection handlers makes the transfer
                            // window re-read the in and out currency figures.
                            apply.IntoCurrency_SelectedIndexChanged();
                            apply.OutCurrency_SelectedIndexChanged();
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                // Logged only. The caller learns nothing of the failure, and listCurrStatus may
                // already hold the new status.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// (最新)资金请求的响应
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoLastAccountInner(NetInfo obj)
        {
            // Same flow as the handler above but on the domestic futures fund list and its own
            // status list, listCurrStatusFuturesCN. It refreshes form key 1015 only and never
            // touches the fund-transfer window.
            try
            {
                AccountInfo accountinfo = new AccountInfo();
                // Payload decoding is the same as for the main fund list; only the target
                // collections differ.
                accountinfo.MyReadString(obj.infoT);

                int currIndex = -1;
                // First match by account number in ZiJinDataListFuturesCN; its index is also used
                // into listCurrStatusFuturesCN.
                for (int i = 0; i < GlobalValues.ZiJinDataListFuturesCN.Count; i++)
                {
                    if (GlobalValues.ZiJinDataListFuturesCN[i].accountNo == accountinfo.accountNo)
                    {
                        currIndex = i;
                        break;
                    }
                }

                // Unknown account: response discarded.
                if (currIndex == -1) return;

                // Same ordering rule: status 0 or a status not above the last applied one for this
                // row is ignored.
                if (accountinfo.status == 0 || accountinfo.status <= listCurrStatusFuturesCN[currIndex])
                {
                    return;
                }

                // Recorded before copying, so a repeated snapshot is rejected on arrival.
                listCurrStatusFuturesCN[currIndex] = accountinfo.status;

                ZiJinInfo zijin = GlobalValues.ZiJinDataListFuturesCN[currIndex];
                // Formatting uses the same shared money decimal length as the main fund list.
                int moneyLen = GlobalValues.moneyDotLen;
                zijin.freezenMoney = GlobalFunctions.getFormatMoney(accountinfo.frozenDeposit.ToString(), moneyLen);
                zijin.inMoney = GlobalFunctions.getFormatMoney(accountinfo.inMoney.ToString(), moneyLen);
                zijin.operationMoney = GlobalFunctions.getFormatMoney(accountinfo.fee.ToString(), moneyLen);
                zijin.outMoney = GlobalFunctions.getFormatMoney(accountinfo.outMoney.ToString(), moneyLen);
                zijin.prePingYing = GlobalFunctions.getFormatMoney(accountinfo.expiredProfit.ToString(), moneyLen);
                zijin.promiseMoney = GlobalFunctions.getFormatMoney(accountinfo.deposit.ToString(), moneyLen);
                zijin.todayAccount = GlobalFunctions.getFormatMoney(accountinfo.money.ToString(), moneyLen);
                zijin.keepDeposit = GlobalFunctions.getFormatMoney(accountinfo.keepDeposit.ToString(), moneyLen);
                zijin.unaccountProfit = GlobalFunctions.getFormatMoney(accountinfo.unaccountProfit.ToString(), moneyLen);
                zijin.unexpiredProfit = GlobalFunctions.getFormatMoney(accountinfo.unexpiredProfit.ToString(), moneyLen);
                zijin.royalty = GlobalFunctions.getFormatMoney(accountinfo.royalty.ToString(), moneyLen);

                // Refresh is queued only while the domestic futures trading window is open.
                if (GlobalFunctions.FormIsExist(1015))
                {
                    // Delays one second on a pool thread, then updates the window on the UI thread
                    // without blocking this handler.
                    Action notify = () =>
                    {
                        System.Threading.Thread.Sleep(1000);
                        main.BeginInvoke(new Action(() =>
                        {
                            // The window may have closed during the delay, so its presence is
                            // checked again.
                            if (GlobalFunctions.FormIsExist(1015))
                            {
                                (GlobalFunctions.getFormByFormKey(1015) as FormTradeFuturesCN).updateAccountInfo();
                            }
                        }));
                    };

                    // Fire-and-forget; faults inside the task are not logged by the catch below.
                    Task trd = new Task(notify);
                    trd.Start();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and otherwise ignored.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 【系统号相应超时处理】委托单的响应处理
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoSystemNo(NetInfo obj)
        {
            // Links the exchange system number in obj.systemCode to a locally known order so later
            // responses can be matched by exchange and system number.
            try
            {
                OrderInfo info = new OrderInfo();
                // The order payload is decoded only for strategyId and code; the system number and
                // lookup keys come from obj itself.
                info.MyReadString(obj.infoT);

                WeiTuoInfo weituoInfo = null;
                bool isFind = false;

                // A local number with the strategy prefix marks a strategy order. Its parent is
                // looked up by the local number with strategyId appended, not by the bare local
                // number.
                if (obj.localSystemCode.StartsWith(GlobalConstants.STRATEGY_ORDER_LOCALNO_START))
                {
                    weituoInfo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode + info.strategyId);
                    if (weituoInfo != null)
                    {
                        //如果是便宜单，那么系统号返回是父级别的系统号，同时父级别的委托单状态也会更新，需要做一下特殊处理						
                        StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(info.code);
                        // For product type "D" the returned system number belongs to the parent,
                        // so the parent itself gets systemNo. If stockInfo is null the child
                        // branch is taken.
                        if (stockInfo != null && stockInfo.productType == "D")
                        {
                            weituoInfo.systemNo = obj.systemCode;
                            isFind = true;
                        }
                        else
                        {
                            // Otherwise the target is the child order under the parent whose
                            // routeCode matches the response. weituoInfo is replaced by that
                            // child, so the child, not the parent, gets indexed below. If no child
                            // matches, nothing is indexed.
                            weituoInfo = weituoInfo.WeiTuoDataList.FirstOrDefault(m => m.routeCode == obj.routeCode);
                            if (weituoInfo != null)
                            {
                                weituoInfo.systemNo = obj.systemCode;
                                isFind = true;
                            }
                        }
                    }
                }
                else
                {
                    // Plain orders are looked up by the exact local number; an unknown local
                    // number leaves everything untouched.
                    weituoInfo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode);
                    if (weituoInfo != null)
                    {
                        weituoInfo.systemNo = obj.systemCode;
                        isFind = true;
                    }
                }

                // isFind is true only when some order received the system number in one of the
                // branches above.
                if (isFind)
                {
                    // The key is exchange code, split char, then system code. An order already
                    // indexed under that key keeps its place; later orders with the same key are
                    // not stored.
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode, weituoInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions, for example from a null localSystemCode, are logged and the response
                // is dropped.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Fills the caller's WeiTuoInfo for a mainland stock order from the request payload and
        /// contract data, registers it by local number, and puts it first in WeiTuoDataListStockCN.
        /// </summary>
        public void generateWeiTuoInfoByOrderInfoStockCN(WeiTuoInfo weituo, NetInfo obj)
        {
            try
            {
                OrderInfo info = new OrderInfo();
                // All order fields except the identifiers below come from this decoded payload.
                info.MyReadString(obj.infoT);

                weituo.localNo = obj.localSystemCode;
                weituo.accountNo = obj.accountNo;
                weituo.userId = obj.clientNo;
                weituo.code = info.code;

                // With no contract found, dotLen stays 0, the currency fields keep whatever the
                // caller set, and the name becomes an empty string.
                ContractStockHK contract = GlobalFunctions.getContractInfoStock(info.code);
                int dotLen = 0;
                if (contract != null)
                {
                    dotLen = GlobalFunctions.getMoneyDotLength(contract, 0);
                    weituo.currencyName = contract.FCurrencyName;
                    weituo.currencyNo = contract.FCurrencyNo;
                }

                weituo.name = contract != null ? contract.FCommodityName : "";
                weituo.jiaoyisuo_code = info.exchangeCode;
                weituo.buySale = getBuySaleByCode(info.buySale);
                // The order type label uses a stock-CN specific mapping of priceType; the raw
                // priceType is kept as well on the next line.
                weituo.orderType = getOrderTypeByCdStockCN(info.priceType);
                weituo.priceType = info.priceType;
                weituo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, dotLen);
                //深交所市价委托时价格显示为空
                if (weituo.jiaoyisuo_code == "SZ" && (info.priceType == "A" || info.priceType == "B"))
                {
                    weituo.tradePrice = "";
                }

                weituo.tradeNumber = info.orderNumber;
                //如果不是投资者系统，那么就使用账户则替换掉交易员
                if (GlobalValues.isTradeStockCN)
                {
                    weituo.xiadanUser = info.userId;
                }
                else
                {
                    weituo.xiadanUser = obj.accountNo;
                }
                if (GlobalValues.isTradeStockCN)
                {
                    weituo.tradeType = getTradeTypeNameByCode(info.FIsRiskOrder);
                }
                else
                {
                    weituo.tradeType = GlobalConstants.TRADE_TRADETYPE_MARKET;
                }

                // A new row always starts in the requested status with zero filled quantity; later
                // responses move it on.
                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                weituo.okNumber = "0";
                weituo.validDate = getValidateByCode(info.validDate);
                // A missing trigger price becomes "0" before formatting, so the column always
                // holds a number.
                weituo.triggerPrice = GlobalFunctions.getFormatMoney(GlobalFunctions.isNull(info.triggerPrice) ? "0" : info.triggerPrice, dotLen);
                // Fee starts at zero, formatted with the shared money decimal length rather than
                // the contract's.
                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                // Only the first order registered under a local number stays in the dictionary,
                // but the list insert below still runs. A repeat call therefore adds a second row
                // that the dictionary does not point to.
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(obj.localSystemCode))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(obj.localSystemCode, weituo);
                }

                // Inserting at index 0 keeps the list newest-first.
                GlobalValues.WeiTuoDataListStockCN.Insert(0, weituo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same construction as the mainland stock version, with three differences: contract data
        /// from the Hong Kong lookup, placing user always info.userId, and trade type always mapped
        /// from FIsRiskOrder.
        /// </summary>
        public void generateWeiTuoInfoByOrderInfoStockHK(WeiTuoInfo weituo, NetInfo obj)
        {
            try
            {
                OrderInfo info = new OrderInfo();
                info.MyReadString(obj.infoT);

                weituo.localNo = obj.localSystemCode;
                weituo.accountNo = obj.accountNo;
                weituo.userId = obj.clientNo;
                weituo.code = info.code;

                // A missing contract leaves dotLen at 0 and the name empty, as in the mainland
                // version.
                ContractStockHK contract = GlobalFunctions.getContractInfoStockHK(info.code);
                int dotLen = 0;
                if (contract != null)
                {
                    dotLen = GlobalFunctions.getMoneyDotLength(contract, 0);
                    weituo.currencyName = contract.FCurrencyName;
                    weituo.currencyNo = contract.FCurrencyNo;
                }

                weituo.name = contract != null ? contract.FCommodityName : "";
                weituo.jiaoyisuo_code = info.exchangeCode;
                weituo.buySale = getBuySaleByCode(info.buySale);
                weituo.orderType = GlobalFunctions.getOrderTypeByCdStockHK(info.priceType);
                weituo.priceType = info.priceType;
                weituo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, dotLen);
                //市价委托时价格显示为空
                if (weituo.priceType == "2" || weituo.priceType == "6")
                {
                    weituo.tradePrice = "";
                }
                weituo.tradeNumber = info.orderNumber;
                weituo.xiadanUser = info.userId;
                weituo.tradeType = getTradeTypeNameByCode(info.FIsRiskOrder);
                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                weituo.okNumber = "0";
                weituo.validDate = getValidateByCode(info.validDate);
                // An empty trigger price is treated as "0".
                weituo.triggerPrice = GlobalFunctions.getFormatMoney(GlobalFunctions.isNull(info.triggerPrice) ? "0" : info.triggerPrice, dotLen);
                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                // First registration per local number wins; the row is inserted either way.
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(obj.localSystemCode))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(obj.localSystemCode, weituo);
                }

                // Newest order first in the Hong Kong stock list.
                GlobalValues.WeiTuoDataListStockHK.Insert(0, weituo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Third stock variant, with contract lookup and order-type mapping of its own. It blanks
        /// no price type, so the formatted order price is always shown.
        /// </summary>
        public void generateWeiTuoInfoByOrderInfoStockAM(WeiTuoInfo weituo, NetInfo obj)
        {
            try
            {
                OrderInfo info = new OrderInfo();
                info.MyReadString(obj.infoT);

                weituo.localNo = obj.localSystemCode;
                weituo.accountNo = obj.accountNo;
                weituo.userId = obj.clientNo;
                weituo.code = info.code;

                // Contract data comes from this variant's own lookup; a missing contract again
                // means dotLen 0 and an empty name.
                ContractStockHK contract = GlobalFunctions.getContractInfoStockAM(info.code);
                int dotLen = 0;
                if (contract != null)
                {
                    dotLen = GlobalFunctions.getMoneyDotLength(contract, 0);
                    weituo.currencyName = contract.FCurrencyName;
                    weituo.currencyNo = contract.FCurrencyNo;
                }

                weituo.name = contract != null ? contract.FCommodityName : "";
                weituo.jiaoyisuo_code = info.exchangeCode;
                weituo.buySale = getBuySaleByCode(info.buySale);
                weituo.orderType = GlobalFunctions.getOrderTypeByCdStockAM(info.priceType);
                weituo.priceType = info.priceType;
                weituo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, dotLen);
                weituo.tradeNumber = info.orderNumber;
                weituo.xiadanUser = info.userId;
                weituo.tradeType = getTradeTypeNameByCode(info.FIsRiskOrder);
                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                weituo.okNumber = "0";
                weituo.validDate = getValidateByCode(info.validDate);
                // An empty trigger price falls back to "0".
                weituo.triggerPrice = GlobalFunctions.getFormatMoney(GlobalFunctions.isNull(info.triggerPrice) ? "0" : info.triggerPrice, dotLen);
                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                // First registration per local number wins in weituoDataDicLocal.
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(obj.localSystemCode))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(obj.localSystemCode, weituo);
                }

                // Newest order first in this variant's stock list.
                GlobalValues.WeiTuoDataListStockAM.Insert(0, weituo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Builds a futures order row. Beyond the stock fields it copies MaxShow and MinQty. For
        /// domestic exchanges it also recomputes open/close and writes it back into the request
        /// payload.
        /// </summary>
        public void generateWeiTuoInfoByOrderInfoFutures(WeiTuoInfo weituo, NetInfo obj)
        {
            try
            {
                OrderInfo info = new OrderInfo();
                info.MyReadString(obj.infoT);

                weituo.localNo = obj.localSystemCode;
                weituo.accountNo = obj.accountNo;
                weituo.userId = obj.clientNo;
                weituo.code = info.code;

                // dotLen and the currency fields come from the futures contract. If none is found,
                // dotLen stays 0 and the currency fields are left as the caller set them.
                UseContract contract = GlobalFunctions.getContractInfoFutures(info.code);
                int dotLen = 0;
                if (contract != null)
                {
                    dotLen = GlobalFunctions.getMoneyDotLength(contract);
                    weituo.currencyName = contract.CurrencyFName;
                    weituo.currencyNo = contract.CommodityFCurrencyNo;
                }

                weituo.name = contract != null ? contract.ContractFName : "";
                weituo.jiaoyisuo_code = info.exchangeCode;
                weituo.buySale = getBuySaleByCode(info.buySale);
                weituo.orderType = getOrderTypeByCd(info.priceType);
                weituo.priceType = info.priceType;
                //市价单的时候委托价格为空
                if (weituo.priceType == "1" || weituo.priceType == "3")
                {
                    // tradePrice is set only for price types "1" and "3". For every other type it
                    // keeps whatever value the caller's object had, which leaves market orders
                    // without a price.
                    weituo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, dotLen);
                }
                weituo.tradeNumber = info.orderNumber;
                weituo.xiadanUser = info.userId;
                weituo.tradeType = getTradeTypeNameByCode(info.FIsRiskOrder);
                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                weituo.okNumber = "0";
                // Unlike the stock versions, validity is mapped by the shared GlobalFunctions
                // helper rather than this class's own.
                weituo.validDate = GlobalFunctions.getValidateByCode(info.validDate);
                weituo.MaxShow = info.MaxShow;
                weituo.MinQty = info.MinQty;

                // An empty trigger price is formatted as "0".
                weituo.triggerPrice = GlobalFunctions.getFormatMoney(GlobalFunctions.isNull(info.triggerPrice) ? "0" : info.triggerPrice, dotLen);
                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                //domestic
                if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code))
                {
                    // The requested open/close code is set on the row first, so the row passed to
                    // the server helper carries it. That helper's result then replaces it.
                    weituo.addReduce = info.addReduce;
                    weituo.addReduce = server.setKaiPingByWeiTuoInfo(weituo);
                    // The recomputed name is turned back into a code. Re-serializing into
                    // obj.infoT changes the caller's NetInfo, so anything that reads obj
                    // afterwards sees the adjusted open/close value.
                    info.addReduce = GlobalFunctions.getAddReduceByName(weituo.addReduce);
                    //这个地方需要把info赋值给NetInfo
                    obj.infoT = info.MyToString();
                }

                // Registers the row by local number unless that number is already present; the
                // list insert below runs regardless.
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(obj.localSystemCode))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(obj.localSystemCode, weituo);
                }
                // Newest-first insert into the main futures order list.
                GlobalValues.WeiTuoDataList.Insert(0, weituo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Domestic futures variant of the futures builder. It always formats the order price, sets
        /// no currency fields, copies no MaxShow/MinQty, and inserts into WeiTuoDataListFuturesCN.
        /// </summary>
        public void generateWeiTuoInfoByOrderInfoFuturesCN(WeiTuoInfo weituo, NetInfo obj)
        {
            try
            {
                OrderInfo info = new OrderInfo();
                info.MyReadString(obj.infoT);

                weituo.localNo = obj.localSystemCode;
                weituo.accountNo = obj.accountNo;
                weituo.userId = obj.clientNo;
                weituo.code = info.code;

                // Uses the same futures contract lookup as the main futures builder; only dotLen
                // is taken from it.
                UseContract contract = GlobalFunctions.getContractInfoFutures(info.code);
                int dotLen = 0;
                if (contract != null)
                {
                    dotLen = GlobalFunctions.getMoneyDotLength(contract);
                }

                weituo.name = contract != null ? contract.ContractFName : "";
                weituo.jiaoyisuo_code = info.exchangeCode;
                weituo.buySale = getBuySaleByCode(info.buySale);
                weituo.orderType = getOrderTypeByCd(info.priceType);
                weituo.priceType = info.priceType;
                // The price is formatted for every price type here, market orders included.
                weituo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, dotLen);
                weituo.tradeNumber = info.orderNumber;
                weituo.xiadanUser = info.userId;
                weituo.tradeType = getTradeTypeNameByCode(info.FIsRiskOrder);
                weituo.validDate = GlobalFunctions.getValidateByCode(info.validDate);
                weituo.triggerPrice = GlobalFunctions.getFormatMoney(GlobalFunctions.isNull(info.triggerPrice) ? "0" : info.triggerPrice, dotLen);
                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                // Initial requested status and zero filled quantity, as in the other builders.
                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                weituo.okNumber = "0";

                //domestic
                if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code))
                {
                    weituo.addReduce = info.addReduce;
                    weituo.addReduce = server.setKaiPingByWeiTuoInfo(weituo);
                    info.addReduce = GlobalFunctions.getAddReduceByName(weituo.addReduce);
                    //这个地方需要把info赋值给NetInfo
                    obj.infoT = info.MyToString();
                }

                // First registration per local number wins; the list insert below runs regardless.
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(obj.localSystemCode))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(obj.localSystemCode, weituo);
                }
                // Newest order first in the domestic futures list.
                GlobalValues.WeiTuoDataListFuturesCN.Insert(0, weituo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 【系统号相应超时处理】委托单的响应处理-股票
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoSystemNoStockCN(NetInfo obj)
        {
            // Same matching as the futures system-number handler, but the product type check uses
            // the Hong Kong stock info lookup.
            try
            {
                OrderInfo info = new OrderInfo();
                info.MyReadString(obj.infoT);

                WeiTuoInfo weituoInfo = null;
                bool isFind = false;

                // A strategy prefix means the parent is found by local number plus strategyId.
                if (obj.localSystemCode.StartsWith(GlobalConstants.STRATEGY_ORDER_LOCALNO_START))
                {
                    weituoInfo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode + info.strategyId);
                    if (weituoInfo != null)
                    {
                        //如果是便宜单，那么系统号返回是父级别的系统号，同时父级别的委托单状态也会更新，需要做一下特殊处理						
                        StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(info.code);
                        // Product type "D" gives the system number to the parent; anything else,
                        // or no stock info, targets the child with the matching routeCode.
                        if (stockInfo != null && stockInfo.productType == "D")
                        {
                            weituoInfo.systemNo = obj.systemCode;
                            isFind = true;
                        }
                        else
                        {
                            // The child replaces the parent in weituoInfo, so the child is what
                            // gets indexed.
                            weituoInfo = weituoInfo.WeiTuoDataList.FirstOrDefault(m => m.routeCode == obj.routeCode);
                            if (weituoInfo != null)
                            {
                                weituoInfo.systemNo = obj.systemCode;
                                isFind = true;
                            }
                        }
                    }
                }
                else
                {
                    // Plain orders are matched by exact local number only.
                    weituoInfo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode);
                    if (weituoInfo != null)
                    {
                        weituoInfo.systemNo = obj.systemCode;
                        isFind = true;
                    }
                }

                if (isFind)
                {
                    // Key is exchange code, split char and system code; an existing entry under
                    // that key is kept.
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode, weituoInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the response is dropped.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 【系统号相应超时处理】委托单的响应处理-股票
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoSystemNoStockHK(NetInfo obj)
        {
            // Same flow as the mainland stock handler. For plain, non-strategy orders it also
            // moves the row to the to-be-sent status and recolours it.
            try
            {
                OrderInfo info = new OrderInfo();
                info.MyReadString(obj.infoT);

                WeiTuoInfo weituoInfo = null;
                bool isFind = false;

                if (obj.localSystemCode.StartsWith(GlobalConstants.STRATEGY_ORDER_LOCALNO_START))
                {
                    // Strategy parent lookup key is the local number plus strategyId.
                    weituoInfo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode + info.strategyId);
                    if (weituoInfo != null)
                    {
                        //如果是便宜单，那么系统号返回是父级别的系统号，同时父级别的委托单状态也会更新，需要做一下特殊处理						
                        StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(info.code);
                        // The "D" product type check decides parent versus route-matched child, as
                        // above.
                        if (stockInfo != null && stockInfo.productType == "D")
                        {
                            weituoInfo.systemNo = obj.systemCode;
                            isFind = true;
                        }
                        else
                        {
                            // The matched child becomes the order that is indexed; no match means
                            // nothing is indexed.
                            weituoInfo = weituoInfo.WeiTuoDataList.FirstOrDefault(m => m.routeCode == obj.routeCode);
                            if (weituoInfo != null)
                            {
                                weituoInfo.systemNo = obj.systemCode;
                                isFind = true;
                            }
                        }
                    }
                }
                else
                {
                    weituoInfo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode);
                    if (weituoInfo != null)
                    {
                        weituoInfo.systemNo = obj.systemCode;
						// Only plain orders get this status change; strategy parents and children
						// keep their current status.
						weituoInfo.status = GlobalConstants.TRADE_STATUS_DAISONGCHU;
						// The font colour is recomputed from the new status so the grid shows it
						// in the matching colour.
						weituoInfo.cellFontColor = getStatusColor(GlobalFunctions.nvl(weituoInfo.status));
						isFind = true;
                    }
                }

                if (isFind)
                {
                    // First order indexed under an exchange and system number key wins.
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode, weituoInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 【系统号相应超时处理】委托单的响应处理-股票
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoSystemNoStockAM(NetInfo obj)
        {
            // Same as the Hong Kong handler, including the status and colour change for plain
            // orders.
            try
            {
                OrderInfo info = new OrderInfo();
                info.MyReadString(obj.infoT);

                WeiTuoInfo weituoInfo = null;
                bool isFind = false;

                if (obj.localSystemCode.StartsWith(GlobalConstants.STRATEGY_ORDER_LOCALNO_START))
                {
                    // Strategy orders: parent found by local number plus strategyId.
                    weituoInfo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode + info.strategyId);
                    if (weituoInfo != null)
                    {
                        //如果是便宜单，那么系统号返回是父级别的系统号，同时父级别的委托单状态也会更新，需要做一下特殊处理						
                        StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(info.code);
                        // Product type comes from the Hong Kong stock info lookup here too.
                        if (stockInfo != null && stockInfo.productType == "D")
                        {
                            weituoInfo.systemNo = obj.systemCode;
                            isFind = true;
                        }
                        else
                        {
                            // Route-code match selects the child that receives and is indexed by
                            // the system number.
                            weituoInfo = weituoInfo.WeiTuoDataList.FirstOrDefault(m => m.routeCode == obj.routeCode);
                            if (weituoInfo != null)
                            {
                                weituoInfo.systemNo = obj.systemCode;
                                isFind = true;
                            }
                        }
                    }
                }
                else
                {
                    // Plain orders matched by exact local number.
                    weituoInfo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode);
                    if (weituoInfo != null)
                    {
                        weituoInfo.systemNo = obj.systemCode;
                        // The to-be-sent status is set before the colour is computed, since the
                        // colour is derived from the status.
                        weituoInfo.status = GlobalConstants.TRADE_STATUS_DAISONGCHU;
                        weituoInfo.cellFontColor = getStatusColor(GlobalFunctions.nvl(weituoInfo.status));
                        isFind = true;
                    }
                }

                if (isFind)
                {
                    // Existing entries under the same exchange and system number key are not
                    // replaced.
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode, weituoInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 更新止盈止损单的属性值
        /// </summary>
        /// <param name="yingsunset"></param>
        /// <param name="info"></param>
        void updateYingsunsetInfoByYingSunResponseInfo(YingSunSetInfo yingsunset, YingSunResponseInfo info)
        {
            // Only the stop-profit/stop-loss row's status changes; it is set to the name mapped
            // from the response's status code.
            try
            {
                // The status name is mapped from the response code by the shared lookup helper.
                yingsunset.status = GlobalFunctions.getYingSunSetStatusNameByCode(info.status);
                string tip = GlobalFunctions.getTxtByKey("Msg_Content_100396");
                main.Invoke(new Action(() =>
                {
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion
    }
}
