/*
 * Handles front-server pushes for accounts and orders. Account pushes are parsed into AccountInfo
 * and copied as formatted strings into cached ZiJinInfo fund records, but only when their status
 * is newer than the stored one. After an update, each open trading or money window gets a delayed
 * refresh that is marshalled to the UI thread through main. System-number pushes attach the
 * server's system number to an order record that is found by its local number, then index that
 * record by exchange plus system number. The generate methods fill a caller-supplied WeiTuoInfo
 * for one market, register it in weituoDataDicLocal by local code, and insert it at the head of
 * that market's order list.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using VelnoVik;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WeifenLuo.WinFormsUI.Docking;
using IxviVel;

/// <summary>
/// 因FormMain代码太长，从FormMain中获取前置数据解析，贴现处理的代码段
/// </summary>
namespace IxviVel
{
    public partial class FrontServerLogic
    {


        #region 资金

        /// <summary>
        /// 解析账户信息
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoLastAccount(NetInfo obj)
        {
            try
            {
                // MyReadString fills the AccountInfo from the raw payload in obj.infoT; a parse
                // failure is caught and logged by the outer catch.
                AccountInfo antInfo = new AccountInfo();
                antInfo.MyReadString(obj.infoT);

                // The account is searched in ZiJinDataList first and in ZiJinDataINEList only if
                // that fails; index is reused by both searches, so it always refers to the list
                // that zjInfo is later taken from.
                int index = -1;
                for (int i = 0; i < GlobalValues.ZiJinDataList.Count; i++)
                {
                    if (GlobalValues.ZiJinDataList[i].accountNo == antInfo.accountNo)
                    {
                        index = i;
                        break;
                    }
                }
                // zjInfo is a reference to the cached record itself, so every assignment below
                // changes the shared entry that the trading windows read.
                ZiJinInfo zjInfo = null;
                if (index == -1)
                {
                    for (int i = 0; i < GlobalValues.ZiJinDataINEList.Count; i++)
                    {
                        if (GlobalValues.ZiJinDataINEList[i].accountNo == antInfo.accountNo)
                        {
                            index = i;
                            break;
                        }
                    }
                    // An account found in neither list is dropped with no log, so pushes for
                    // accounts not yet cached have no effect.
                    if (index == -1)
                    {
                        return;
                    }
                    else
                    {
                        zjInfo = GlobalValues.ZiJinDataINEList[index];
                    }
                }
                else
                {
                    zjInfo = GlobalValues.ZiJinDataList[index];
                }

                // A status of 0 is never applied.
                if (antInfo.status == 0)
                {
                    return;
                }
                // The status acts as an increasing version number: only a strictly greater value
                // is applied. For example, with a stored 5, a push with 5 or 4 returns here, and a
                // push with 6 goes on and stores 6, so repeated or late pushes cannot overwrite
                // newer amounts.
                if (antInfo.status <= zjInfo.status)
                {
                    return;
                }
                // The status is stored before the amounts are formatted, so a push whose
                // formatting throws still advances the stored status, and a resend with the same
                // status is then skipped.
                zjInfo.status = antInfo.status;//状态信息更新

                // Every amount uses the one global decimal count moneyDotLen rather than a
                // per-contract length. Each numeric field is turned into a string with ToString
                // and then formatted by getFormatMoney.
                int len = GlobalValues.moneyDotLen;
                //更新金额
                zjInfo.freezenMoney = GlobalFunctions.getFormatMoney(antInfo.frozenDeposit.ToString(), len);//冻结金额
                zjInfo.inMoney = GlobalFunctions.getFormatMoney(antInfo.inMoney.ToString(), len);//入金金额
                zjInfo.operationMoney = GlobalFunctions.getFormatMoney(antInfo.fee.ToString(), len);//手续费
                zjInfo.outMoney = GlobalFunctions.getFormatMoney(antInfo.outMoney.ToString(), len);//提金金额
                zjInfo.prePingYing = GlobalFunctions.getFormatMoney(antInfo.expiredProfit.ToString(), len);//平仓盈亏
                zjInfo.promiseMoney = GlobalFunctions.getFormatMoney(antInfo.deposit.ToString(), len);//保证金
                zjInfo.todayAccount = GlobalFunctions.getFormatMoney(antInfo.money.ToString(), len);//账户金额
                zjInfo.keepDeposit = GlobalFunctions.getFormatMoney(antInfo.keepDeposit.ToString(), len);//占用保证金
                zjInfo.unaccountProfit = GlobalFunctions.getFormatMoney(antInfo.unaccountProfit.ToString(), len);//未结算盈亏
                zjInfo.unexpiredProfit = GlobalFunctions.getFormatMoney(antInfo.unexpiredProfit.ToString(), len);//持仓盈亏

                // The royalty is formatted the same way as the other amounts and kept in the same
                // record.
                zjInfo.royalty = GlobalFunctions.getFormatMoney(antInfo.royalty.ToString(), len);//权利金

                //当前窗体是期货窗体，更新页面显示
                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFutures))
                {
                    // Each open window gets its own Task, which sleeps for one second off the UI
                    // thread and then queues the refresh on the UI thread through
                    // main.BeginInvoke. This keeps the network thread from blocking and gives the
                    // other pushes in the same burst time to land first.
                    Task task = new Task(() =>
                    {
                        Thread.Sleep(1000);

                        // The window's existence is checked again inside the UI callback because
                        // it may have been closed during the one-second delay; without this check,
                        // the cast could yield null and the call would throw on the UI thread.
                        main.BeginInvoke(new Action(() =>
                        {
                            //刷新
                            if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFutures))
                            {
                                FormTradeFutures curr = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeFutures) as FormTradeFutures;
                                curr.updateAccountInfo();
                            }
                        }));
                    });
                    // new Task does not run until Start is called, so leaving this line out would
                    // silently skip the refresh.
                    task.Start();

                }

                // The older futures window refreshes only its maximum order quantity, not its
                // account panel. It gets its own delayed task, so several open windows each
                // refresh on their own.
                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFuturesOld))
                {
                    Task task = new Task(() =>
                    {
                        Thread.Sleep(1000);

                        main.BeginInvoke(new Action(() =>
                        {
                            //刷新
                            if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFuturesOld))
                            {
                                FormTradeFuturesOld curr = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeFuturesOld) as FormTradeFuturesOld;
                                curr.updateMaxOrderQuantity();
                            }
                        }));
                    });
                    task.Start();
                }

                //当前窗体是新的期货窗体，刷新最大下单量
                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFuturesNew))
                {
                    Task task = new Task(() =>
                    {
                        Thread.Sleep(1000);

                        main.BeginInvoke(new Action(() =>
                        {
                            //刷新
                            if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFuturesNew))
                            {
                                FormTradeFuturesNew futuresNew = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeFuturesNew) as FormTradeFuturesNew;
                                futuresNew.updateMaxOrderQuantity();
                            }
                        }));
                    });
                    task.Start();
                }

                // The lightning order window re-runs checkOrderType after the same one-second
                // delay, so it re-evaluates against the updated funds.
                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormLightningHandOrder))
                {
                    Task task = new Task(() =>
                    {
                        Thread.Sleep(1000);
                        main.BeginInvoke(new Action(() =>
                        {
                            if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormLightningHandOrder))
                            {
                                FormLightningHandOrder frm = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormLightningHandOrder) as FormLightningHandOrder;
                                frm.checkOrderType();
                            }
                        }));
                    });
                    task.Start();
                }


                // One task serves both money windows. It waits 1200 ms, longer than the trading
                // windows, and inside the callback it checks each window again and null-checks the
                // cast before re-running its currency-selection handlers to recompute the amounts
                // available.
                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormMoneyTransfer) || GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormMoneyApply))
                {
                    Task task = new Task(() =>
                    {
                        // Apart from running last, the longer delay has no other effect here; the
                        // callbacks are independent of each other.
                        Thread.Sleep(1200);

                        main.BeginInvoke(new Action(() =>
                        {
                            //出入金申请
                            if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormMoneyApply))
                            {
                                FormMoneyApply frmMoneyApply = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormMoneyApply) as FormMoneyApply;
                                if (frmMoneyApply != null)
                                {
                                    frmMoneyApply.IntoCurrency_SelectedIndexChanged();
                                    frmMoneyApply.OutCurrency_SelectedIndexChanged();
                                }
                            }

                            //当前窗体是出金页面，刷新最大可操作余额
                            if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormMoneyTransfer))
                            {
                                FormMoneyTransfer frmExtractMoney = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormMoneyTransfer) as FormMoneyTransfer;
                                if (frmExtractMoney != null)
                                {
                                    frmExtractMoney.OutCurrency_SelectedIndexChanged();
                                }
                            }
                        }));
                    });
                    task.Start();
                }

                // This call is made at once on the calling thread, not delayed or marshalled, so
                // main's method must be safe to call from wherever the push handler runs.
                main.UpdateTradeWinMaxOrderQuantity();
            }
            catch (Exception ex)
            {
                // Any exception, whether from parsing, formatting or scheduling, is logged and
                // swallowed, so one bad push never stops the caller's receive loop.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Handles account pushes for the ZiJinDataListFuturesCN list only. Unlike the method
        /// above, it keeps each account's last applied status in listCurrStatusFuturesCN, a
        /// parallel list indexed like the fund list, rather than in ZiJinInfo.status.
        /// </summary>
        public void doReceivedResponseInfoLastAccountInner(NetInfo obj)
        {
            try
            {
                AccountInfo antInfo = new AccountInfo();
                antInfo.MyReadString(obj.infoT);

                // Only the domestic futures list is searched; an account not in it is ignored.
                int index = -1;
                for (int i = 0; i < GlobalValues.ZiJinDataListFuturesCN.Count; i++)
                {
                    if (GlobalValues.ZiJinDataListFuturesCN[i].accountNo == antInfo.accountNo)
                    {
                        index = i;
                        break;
                    }
                }
                if (index == -1)
                {
                    return;
                }

                if (antInfo.status == 0)
                {
                    return;
                }
                // listCurrStatusFuturesCN must have the same order and length as
                // ZiJinDataListFuturesCN. If it is shorter, this index throws, and the exception
                // is logged. Only a strictly greater status is applied: for example, stored 3
                // against incoming 3 returns, and incoming 4 is applied.
                if (antInfo.status <= listCurrStatusFuturesCN[index])
                {
                    return;
                }
                // The status is recorded before the amounts are written, with the same consequence
                // on a formatting failure as in the method above.
                listCurrStatusFuturesCN[index] = antInfo.status;//状态信息更新

                // The amounts below are formatted in the same way and with the same global decimal
                // count as in the method above.
                ZiJinInfo zjInfo = GlobalValues.ZiJinDataListFuturesCN[index];

                int len = GlobalValues.moneyDotLen;
                //更新金额
                zjInfo.freezenMoney = GlobalFunctions.getFormatMoney(antInfo.frozenDeposit.ToString(), len);//冻结金额
                zjInfo.inMoney = GlobalFunctions.getFormatMoney(antInfo.inMoney.ToString(), len);//入金金额
                zjInfo.operationMoney = GlobalFunctions.getFormatMoney(antInfo.fee.ToString(), len);//手续费
                zjInfo.outMoney = GlobalFunctions.getFormatMoney(antInfo.outMoney.ToString(), len);//提金金额
                zjInfo.prePingYing = GlobalFunctions.getFormatMoney(antInfo.expiredProfit.ToString(), len);//平仓盈亏
                zjInfo.promiseMoney = GlobalFunctions.getFormatMoney(antInfo.deposit.ToString(), len);//保证金
                zjInfo.todayAccount = GlobalFunctions.getFormatMoney(antInfo.money.ToString(), len);//账户金额
                zjInfo.keepDeposit = GlobalFunctions.getFormatMoney(antInfo.keepDeposit.ToString(), len);//占用保证金
                zjInfo.unaccountProfit = GlobalFunctions.getFormatMoney(antInfo.unaccountProfit.ToString(), len);//未结算盈亏
                zjInfo.unexpiredProfit = GlobalFunctions.getFormatMoney(antInfo.unexpiredProfit.ToString(), len);//持仓盈亏
                zjInfo.royalty = GlobalFunctions.getFormatMoney(antInfo.royalty.ToString(), len);//权利金

                //当前窗体是期货窗体，更新页面显示
                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFuturesCN))
                {
                    // Only the domestic futures window is refreshed, after the same one-second
                    // delay and the same re-check on the UI thread.
                    Task task = new Task(() =>
                    {
                        Thread.Sleep(1000);
                        main.BeginInvoke(new Action(() =>
                        {
                            //刷新
                            if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFuturesCN))
                            {
                                FormTradeFuturesCN forms = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeFuturesCN) as FormTradeFuturesCN;
                                forms.updateAccountInfo();
                            }
                        }));
                    });
                    task.Start();

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 单号返回

        /// <summary>
        /// 解析单号返回处理数据
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoSystemNo(NetInfo obj)
        {
            // Links a server system number to an order already known by its local number. Only
            // orders that the local-number lookup finds are indexed by system number.
            try
            {
                //委托数据
                OrderInfo ord = new OrderInfo();
                // The payload is parsed only to get the contract code, direction and strategy id
                // used to pick the right order.
                ord.MyReadString(obj.infoT);

                WeiTuoInfo updInfo = null;
                bool isFind = false;

                // Strategy orders are detected by the local-number prefix. Their lookup key is the
                // local code with ord.strategyId appended, so for these orders the strategy id is
                // part of the registered key.
                if (obj.localSystemCode.StartsWith(GlobalConstants.STRATEGY_ORDER_LOCALNO_START))
                {
                    // A null result leaves isFind false, so nothing is indexed.
                    updInfo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode + ord.strategyId);
                    if (updInfo != null)
                    {
                        // When the strategy product type is "D", the system number goes on the
                        // strategy record itself. When the lookup returns null, the ?. operator
                        // yields null, which is not "D", so the leg path below is taken.
                        if (GlobalFunctions.GetStockInfoStrategy(ord.code)?.productType == "D")
                        {
                            updInfo.systemNo = obj.systemCode;
                            isFind = true;
                        }
                        else
                        {
                            // Otherwise the system number goes on the first leg in WeiTuoDataList
                            // that matches the code and the converted direction. updInfo is
                            // replaced by that leg, so the leg, not the parent, is what gets
                            // indexed. If two legs have the same code and direction, only the
                            // first is updated.
                            updInfo = updInfo.WeiTuoDataList.FirstOrDefault(p => p.code == ord.code && p.buySale == GlobalFunctions.getBuySaleByCode(ord.buySale));
                            if (updInfo != null)
                            {
                                updInfo.systemNo = obj.systemCode;
                                isFind = true;
                            }
                        }
                    }
                }
                else
                {
                    // For ordinary orders, the local code from the push alone is the lookup key.
                    updInfo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode);
                    if (updInfo != null)
                    {
                        updInfo.systemNo = obj.systemCode;
                        isFind = true;
                    }
                }

                // The index key is the exchange code, the split character and the system code. An
                // existing entry is kept, so the first order mapped to a key wins, and later
                // pushes with the same key leave it unchanged.
                if (isFind)
                {
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode, updInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 区分股票

        #region 国内股票
        /// <summary>
        /// 将CLIENTTYPE.OrderInfo数据转为WeiTuoInfo格式
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public void generateWeiTuoInfoByOrderInfoStockCN(WeiTuoInfo weituo, NetInfo obj)
        {
            // Fills the caller's WeiTuoInfo in place from the order payload. It records the order
            // as newly requested with nothing filled, then registers and lists it.
            try
            {
                // Every field below comes from this parsed payload or from obj's routing fields
                // (local code, account, client).
                OrderInfo ord = new OrderInfo();
                ord.MyReadString(obj.infoT);

                weituo.localNo = obj.localSystemCode;
                weituo.accountNo = obj.accountNo;
                weituo.userId = obj.clientNo;

                weituo.code = ord.code;

                // The contract comes from the general stock table, but the display name comes from
                // the HK stock-info lookup.
                ContractStockHK contractInfo = GlobalFunctions.getContractInfoStock(ord.code);
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(ord.code);

                //根据品种代码获取小数点后保留长度
                int len = 0;
                // With no contract, len stays 0, so prices are formatted with zero decimals and
                // the currency fields are left unset.
                if (contractInfo != null)
                {
                    len = GlobalFunctions.getMoneyDotLength(contractInfo);
                    weituo.currencyName = contractInfo.FCurrencyNo;
                    weituo.currencyNo = contractInfo.FCurrencyNo;
                }
                // The ?. operator tolerates a missing stock entry by leaving the name null.
                weituo.name = stockInfo?.name;
                weituo.jiaoyisuo_code = ord.exchangeCode;
                weituo.buySale = GlobalFunctions.getBuySaleByCode(ord.buySale);
                weituo.orderType = getOrderTypeByCdStockCN(ord.priceType);
                weituo.priceType = ord.priceType;  // 价格类型：（LMT 限价委托，MKT 市价委托）
                weituo.tradePrice = GlobalFunctions.getFormatMoney(ord.orderPrice, len);
                // On exchange "SZ", price types "A" and "B" show an empty price, replacing the
                // value just formatted above.
                if (weituo.jiaoyisuo_code == "SZ")
                {
                    if (ord.priceType == "A" || ord.priceType == "B")
                    {
                        weituo.tradePrice = "";
                    }
                }
                // The quantity is copied as received, with no formatting.
                weituo.tradeNumber = ord.orderNumber;
                // The isTradeStockCN flag controls two fields. When it is true, the placing user
                // comes from the order and the trade type from FIsRiskOrder. When it is false, the
                // account number is used and the trade type is the market constant.
                if (GlobalValues.isTradeStockCN)
                {
                    weituo.xiadanUser = ord.userId;
                }
                else
                {
                    weituo.xiadanUser = obj.accountNo;
                }

                // This is the same flag as above; it is tested twice, once for the user and once
                // for the trade type.
                if (GlobalValues.isTradeStockCN)
                {
                    weituo.tradeType = getTradeTypeNameByCode(ord.FIsRiskOrder);
                }
                else
                {
                    weituo.tradeType = GlobalConstants.TRADE_TRADETYPE_MARKET;
                }

                // Every new order starts as requested, with a filled quantity of "0" and a fee of
                // zero. The fee uses the global money decimals, not the contract's len.
                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                weituo.okNumber = "0";
                weituo.validDate = GlobalFunctions.getValidateByCode(ord.validDate);
                // When isNull reports the trigger price missing, "0" is formatted in its place, so
                // the field is never empty.
                weituo.triggerPrice = GlobalFunctions.getFormatMoney(GlobalFunctions.isNull(ord.triggerPrice) ? "0" : ord.triggerPrice, len);
                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                // Registration by local code keeps an existing entry. The list insert below runs
                // either way, so a repeated local code adds a second list row while the dictionary
                // still points to the first object.
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(obj.localSystemCode))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(obj.localSystemCode, weituo);
                }
                // Inserting at index 0 keeps this list newest first.
                GlobalValues.WeiTuoDataListStockCN.Insert(0, weituo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 现货
        /// <summary>
        /// The spot-market version of the order builder. Its results go to WeiTuoDataListSpot, and
        /// it also maps the open/close code.
        /// </summary>
        public void generateWeiTuoInfoByOrderInfoSpot(WeiTuoInfo weituo, NetInfo obj)
        {
            try
            {
                OrderInfo ord = new OrderInfo();
                ord.MyReadString(obj.infoT);
                weituo.localNo = obj.localSystemCode;
                weituo.accountNo = obj.accountNo;
                weituo.userId = obj.clientNo;

                weituo.code = ord.code;
                // The contract comes from the general stock table, and the name comes from the
                // spot stock-info lookup.
                ContractStockHK contractInfo = GlobalFunctions.getContractInfoStock(ord.code);
                StockInfo stockInfo = GlobalFunctions.getStockInfoSpotGold(ord.code);

                //根据品种代码获取小数点后保留长度
                int len = 0;
                if (contractInfo != null)
                {
                    len = GlobalFunctions.getMoneyDotLength(contractInfo);
                    weituo.currencyName = contractInfo.FCurrencyNo;
                    weituo.currencyNo = contractInfo.FCurrencyNo;
                }
                // Unlike the domestic-stock method, there is no ?. here, so a missing stock entry
                // throws and the exception is logged.
                weituo.name = stockInfo.name;
                // The exchange comes from the push's routing field obj.exchangeCode, not from the
                // order payload.
                weituo.jiaoyisuo_code = obj.exchangeCode;
                weituo.buySale = GlobalFunctions.getBuySaleByCode(ord.buySale);
                weituo.orderType = getOrderTypeByCdStockCN(ord.priceType);
                weituo.priceType = ord.priceType;  // 价格类型：（LMT 限价委托，MKT 市价委托）
                weituo.tradePrice = GlobalFunctions.getFormatMoney(ord.orderPrice, len);
                weituo.tradeNumber = ord.orderNumber;

                weituo.xiadanUser = ord.userId;

                // The open/close codes "0" to "3" map, in that order, to the auto, open, close and
                // close-today constants.
                if (ord.addReduce == "0")
                {
                    weituo.addReduce = GlobalConstants.TRADE_KAIPING_AUTO;
                }
                else if (ord.addReduce == "1")
                {
                    weituo.addReduce = GlobalConstants.TRADE_KAIPING_KAICANG;
                }
                else if (ord.addReduce == "2")
                {
                    weituo.addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
                }
                else if (ord.addReduce == "3")
                {
                    weituo.addReduce = GlobalConstants.TRADE_KAIPING_PINGJIN;
                }
                else
                {
                    // Any other code is stored unchanged.
                    weituo.addReduce = ord.addReduce;
                }

                // Spot orders always get the market trade type; FIsRiskOrder is not consulted.
                weituo.tradeType = GlobalConstants.TRADE_TRADETYPE_MARKET;

                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                weituo.okNumber = "0";
                weituo.validDate = GlobalFunctions.getValidateByCode(ord.validDate);
                weituo.triggerPrice = GlobalFunctions.getFormatMoney(GlobalFunctions.isNull(ord.triggerPrice) ? "0" : ord.triggerPrice, len);
                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                if (!GlobalValues.weituoDataDicLocal.ContainsKey(obj.localSystemCode))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(obj.localSystemCode, weituo);
                }
                // The insert is done under a lock on the list object itself, so other code must
                // lock on the same list for this to serialize access.
                lock (GlobalValues.WeiTuoDataListSpot)
                {
                    GlobalValues.WeiTuoDataListSpot.Insert(0, weituo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 股票港股
        /// <summary>
        /// 将CLIENTTYPE.OrderInfo数据转为WeiTuoInfo格式
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public void generateWeiTuoInfoByOrderInfoStockHK(WeiTuoInfo weituo, NetInfo obj)
        {
            // The HK-stock version of the order builder. It uses the HK contract table and
            // order-type mapping, and it adds the list row to TradeDataManager.StockHKEX.
            try
            {
                OrderInfo ord = new OrderInfo();
                ord.MyReadString(obj.infoT);

                weituo.localNo = obj.localSystemCode;
                weituo.accountNo = obj.accountNo;
                weituo.userId = obj.clientNo;

                weituo.code = ord.code;

                #region 港股买卖方向需要区分红股、奇股
                // The raw addReduce code is kept, and GetOrderTradeTypeDesc turns it into the
                // description shown as the order trade type.
                weituo.addReduce = ord.addReduce;
                weituo.OrderTradeType = GlobalFunctions.GetOrderTradeTypeDesc(weituo.addReduce);
                #endregion

                // With no HK contract, len is 0 and the currency fields stay unset, as in the
                // other builders.
                ContractStockHK contractInfo = GlobalFunctions.getContractInfoStockHK(ord.code);
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(ord.code);

                //根据品种代码获取小数点后保留长度
                int len = 0;
                if (contractInfo != null)
                {
                    len = GlobalFunctions.getMoneyDotLength(contractInfo);
                    weituo.currencyName = contractInfo.FCurrencyNo;
                    weituo.currencyNo = contractInfo.FCurrencyNo;
                }
                weituo.name = stockInfo.name;
                weituo.jiaoyisuo_code = ord.exchangeCode;
                weituo.buySale = GlobalFunctions.getBuySaleByCode(ord.buySale);
                // The order type text comes from the HK mapping, while the raw price type is kept
                // alongside it.
                weituo.orderType = GlobalFunctions.getOrderTypeByCdStockHK(ord.priceType);
                weituo.priceType = ord.priceType;  //  意愿条件（SO增强限价盘，LO限价盘，ME市价盘）
                weituo.tradePrice = GlobalFunctions.getFormatMoney(ord.orderPrice, len);
                // Price types "2" and "6" show an empty price.
                if (weituo.priceType == "2" || weituo.priceType == "6")
                {
                    weituo.tradePrice = "";
                }
                weituo.tradeNumber = ord.orderNumber;

                weituo.xiadanUser = ord.userId;
                weituo.tradeType = getTradeTypeNameByCode(ord.FIsRiskOrder);
                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                weituo.okNumber = "0";
                weituo.validDate = GlobalFunctions.getValidateByCode(ord.validDate);
                weituo.triggerPrice = GlobalFunctions.getFormatMoney(GlobalFunctions.isNull(ord.triggerPrice) ? "0" : ord.triggerPrice, len);
                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                if (!GlobalValues.weituoDataDicLocal.ContainsKey(obj.localSystemCode))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(obj.localSystemCode, weituo);
                }
                // The insert is made under a lock on the HK order list.
                lock (TradeDataManager.StockHKEX.WeiTuoDataList)
                {
                    TradeDataManager.StockHKEX.WeiTuoDataList.Insert(0, weituo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 股票美股
        /// <summary>
        /// 将CLIENTTYPE.OrderInfo数据转为WeiTuoInfo格式
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public void generateWeiTuoInfoByOrderInfoStockAM(WeiTuoInfo weituo, NetInfo obj)
        {
            // The US-stock version of the order builder. It takes the exchange from the stock info
            // instead of from the order, and it never blanks the price.
            try
            {
                OrderInfo ord = new OrderInfo();
                ord.MyReadString(obj.infoT);

                weituo.localNo = obj.localSystemCode;
                weituo.accountNo = obj.accountNo;
                weituo.userId = obj.clientNo;

                weituo.code = ord.code;

                #region 美股买卖方向
                // As in the HK builder, the raw code and its description are both kept.
                weituo.addReduce = ord.addReduce;
                weituo.OrderTradeType = GlobalFunctions.GetOrderTradeTypeDesc(weituo.addReduce);
                #endregion
                // The contract comes from the US table, but the name and exchange come from the HK
                // stock-info lookup.
                ContractStockHK contractInfo = GlobalFunctions.getContractInfoStockAM(ord.code);
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(ord.code);

                //根据品种代码获取小数点后保留长度
                int len = 0;
                if (contractInfo != null)
                {
                    len = GlobalFunctions.getMoneyDotLength(contractInfo);
                    weituo.currencyName = contractInfo.FCurrencyNo;
                    weituo.currencyNo = contractInfo.FCurrencyNo;
                }
                weituo.name = stockInfo.name;
                // stockInfo.jiaoyisuo supplies the exchange code, so this method depends on the
                // stock entry for both the name and the exchange.
                weituo.jiaoyisuo_code = stockInfo.jiaoyisuo;
                weituo.buySale = GlobalFunctions.getBuySaleByCode(ord.buySale);
                // The US mapping turns the price type into order-type text; no price type clears
                // tradePrice here.
                weituo.orderType = GlobalFunctions.getOrderTypeByCdStockAM(ord.priceType);
                weituo.priceType = ord.priceType;  //  意愿条件（SO增强限价盘，LO限价盘，ME市价盘）
                weituo.tradePrice = GlobalFunctions.getFormatMoney(ord.orderPrice, len);
                weituo.tradeNumber = ord.orderNumber;

                weituo.xiadanUser = ord.userId;
                weituo.tradeType = getTradeTypeNameByCode(ord.FIsRiskOrder);
                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                weituo.okNumber = "0";
                weituo.validDate = GlobalFunctions.getValidateByCode(ord.validDate);
                weituo.triggerPrice = GlobalFunctions.getFormatMoney(GlobalFunctions.isNull(ord.triggerPrice) ? "0" : ord.triggerPrice, len);
                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                if (!GlobalValues.weituoDataDicLocal.ContainsKey(obj.localSystemCode))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(obj.localSystemCode, weituo);
                }
                // The insert is made under a lock on TradeDataManager.StockNASD's order list.
                lock (TradeDataManager.StockNASD.WeiTuoDataList)
                {
                    TradeDataManager.StockNASD.WeiTuoDataList.Insert(0, weituo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 韩股
        /// <summary>
        /// 将CLIENTTYPE.OrderInfo数据转为WeiTuoInfo格式
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public void generateWeiTuoInfoByOrderInfoStockKRX(WeiTuoInfo weituo, NetInfo obj)
        {
            // The KRX version of the order builder. It is the same as the HK builder except for
            // the contract table and the list, and it does not fill addReduce or OrderTradeType.
            try
            {
                OrderInfo ord = new OrderInfo();
                ord.MyReadString(obj.infoT);

                weituo.localNo = obj.localSystemCode;
                weituo.accountNo = obj.accountNo;
                weituo.userId = obj.clientNo;

                weituo.code = ord.code;
                // The contract comes from the KRX table, which drives len and the currency fields.
                ContractStockHK contractInfo = GlobalFunctions.getContractInfoStockKRX(ord.code);
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(ord.code);

                //根据品种代码获取小数点后保留长度
                int len = 0;
                if (contractInfo != null)
                {
                    len = GlobalFunctions.getMoneyDotLength(contractInfo);
                    weituo.currencyName = contractInfo.FCurrencyNo;
                    weituo.currencyNo = contractInfo.FCurrencyNo;
                }
                weituo.name = stockInfo.name;
                weituo.jiaoyisuo_code = ord.exchangeCode;
                weituo.buySale = GlobalFunctions.getBuySaleByCode(ord.buySale);
                // The HK order-type mapping is reused for KRX price types.
                weituo.orderType = GlobalFunctions.getOrderTypeByCdStockHK(ord.priceType);
                weituo.priceType = ord.priceType;  //  意愿条件（SO增强限价盘，LO限价盘，ME市价盘）
                weituo.tradePrice = GlobalFunctions.getFormatMoney(ord.orderPrice, len);
                // As for HK, price types "2" and "6" show an empty price.
                if (weituo.priceType == "2" || weituo.priceType == "6")
                {
                    weituo.tradePrice = "";
                }
                weituo.tradeNumber = ord.orderNumber;

                weituo.xiadanUser = ord.userId;
                weituo.tradeType = getTradeTypeNameByCode(ord.FIsRiskOrder);
                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                weituo.okNumber = "0";
                weituo.validDate = GlobalFunctions.getValidateByCode(ord.validDate);
                weituo.triggerPrice = GlobalFunctions.getFormatMoney(GlobalFunctions.isNull(ord.triggerPrice) ? "0" : ord.triggerPrice, len);
                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                if (!GlobalValues.weituoDataDicLocal.ContainsKey(obj.localSystemCode))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(obj.localSystemCode, weituo);
                }
                // The insert is made under a lock on TradeDataManager.StockKRX's order list.
                lock (TradeDataManager.StockKRX.WeiTuoDataList)
                {
                    TradeDataManager.StockKRX.WeiTuoDataList.Insert(0, weituo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 新加坡
        /// <summary>
        /// 将CLIENTTYPE.OrderInfo数据转为WeiTuoInfo格式
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public void generateWeiTuoInfoByOrderInfoStockSGXQ(WeiTuoInfo weituo, NetInfo obj)
        {
            // The SGXQ version of the order builder. It uses its own contract table and order-type
            // mapping, with the HK stock-info lookup for the name.
            try
            {
                OrderInfo ord = new OrderInfo();
                ord.MyReadString(obj.infoT);

                weituo.localNo = obj.localSystemCode;
                weituo.accountNo = obj.accountNo;
                weituo.userId = obj.clientNo;

                weituo.code = ord.code;
                // The contract comes from the SGXQ table, which drives len and the currency
                // fields.
                ContractStockHK contractInfo = GlobalFunctions.getContractInfoStockSGXQ(ord.code);
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(ord.code);

                //根据品种代码获取小数点后保留长度
                int len = 0;
                if (contractInfo != null)
                {
                    len = GlobalFunctions.getMoneyDotLength(contractInfo);
                    weituo.currencyName = contractInfo.FCurrencyNo;
                    weituo.currencyNo = contractInfo.FCurrencyNo;
                }
                weituo.name = stockInfo.name;
                weituo.jiaoyisuo_code = ord.exchangeCode;
                weituo.buySale = GlobalFunctions.getBuySaleByCode(ord.buySale);
                // The SGXQ mapping turns the price type into order-type text.
                weituo.orderType = GlobalFunctions.getOrderTypeByCdStockSGXQ(ord.priceType);
                weituo.priceType = ord.priceType;  //  意愿条件（SO增强限价盘，LO限价盘，ME市价盘）
                weituo.tradePrice = GlobalFunctions.getFormatMoney(ord.orderPrice, len);
                // Price types "2" and "6" show an empty price, as in the HK and KRX builders.
                if (weituo.priceType == "2" || weituo.priceType == "6")
                {
                    weituo.tradePrice = "";
                }
                weituo.tradeNumber = ord.orderNumber;

                weituo.xiadanUser = ord.userId;
                weituo.tradeType = getTradeTypeNameByCode(ord.FIsRiskOrder);
                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                weituo.okNumber = "0";
                weituo.validDate = GlobalFunctions.getValidateByCode(ord.validDate);
                weituo.triggerPrice = GlobalFunctions.getFormatMoney(GlobalFunctions.isNull(ord.triggerPrice) ? "0" : ord.triggerPrice, len);
                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(obj.localSystemCode))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(obj.localSystemCode, weituo);
                }
                // The insert is made under a lock on TradeDataManager.StockSGXQ's order list,
                // newest first.
                lock (TradeDataManager.StockSGXQ.WeiTuoDataList)
                {
                    TradeDataManager.StockSGXQ.WeiTuoDataList.Insert(0, weituo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #endregion
    }
}
