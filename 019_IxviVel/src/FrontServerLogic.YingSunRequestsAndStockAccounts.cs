/*
 * Builds smart take-profit/stop-loss requests from a filled order plus the user's settings,
 * converts such requests back into locally stored settings, and applies pushed funding-account
 * snapshots for HK, AM, A-share and spot accounts. The request builder turns tick counts into
 * absolute trigger prices, snaps each one onto the contract's tick grid, then derives the order
 * prices by offsetting the triggers by the slippage ticks. The account handlers share one flow:
 * parse the payload, find the account's index in a global list, drop stale pushes by comparing a
 * status counter kept per index, rewrite the cached account's formatted money fields, and then
 * schedule refreshes for whichever trading forms are open. Every method catches its own exceptions
 * and logs them. The builders return null on failure and the handlers just stop.
 */
using BaseLib;
using System;
using System.Collections.Concurrent;
using CommonClassLib;
using System.Threading.Tasks;
using System.Threading;
using System.Windows.Forms;
using VelnoVik;
using ValneNia;
using SystemLogin;
using BaseLib.Bean;
using BaseLib.bean;

namespace IxviVel
{
    /// <summary>
    /// 前端响应服务端操作逻辑处理类
    /// </summary>
    public partial class FrontServerLogic
    {
        #region 智能止盈止损相关方法
        /// <summary>
        /// 通过委托单和智能止盈止损设置信息生成智能止盈止损请求信息用于网络传输
        /// </summary>
        /// <param name="weituo"></param>
        /// <param name="yingsun"></param>
        /// <returns></returns>
        public YingSunRequestInfo generateYingsunRequestInfoByWeituoAndChaoDanInfo(WeiTuoInfo weituo, YingSunSetInfo yingsun)
        {
            // Any exception in the lookups or arithmetic below, including a missing quote record,
            // is logged and turns into a null result, so callers must check for null before
            // sending.
            try
            {
                // Both the contract and the quote record are looked up by the filled order's code
                // and exchange. The contract feeds the getRealPrice conversions and the quote
                // record feeds the tick-size and decimal-length lookups.
                var contract = GlobalFunctions.getContractInfoByCodeAndExchange(weituo.code, weituo.jiaoyisuo_code);
                var stockInfoFutures = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(weituo.code, weituo.jiaoyisuo_code);
                // stockInfoFutures is dereferenced here, so a missing quote record ends the method
                // through the catch block before the later null checks are reached.
                var moneyLength = GlobalFunctions.getMoneyDotLength(stockInfoFutures, GlobalFunctions.PaseDecimal(stockInfoFutures.currPrice));
                var infoRequest = new YingSunRequestInfo();
                // The order's buy/sell name is stored as a code. The check near the end of the
                // method maps it back with getBuySaleByCode before comparing it to
                // TRADE_BUYSALE_BUY.
                infoRequest.buySale = GlobalFunctions.getBuySaleByName(weituo.buySale);
                infoRequest.isPermanent = "0";
                infoRequest.contractNo = contract.code;
                infoRequest.exchangeNo = contract.FExchangeNo;
                // The shared counter is incremented before it is read, so each generated request
                // takes the next number and no two requests in a session reuse the same local
                // number.
                ++GlobalValues.maxYingSunLocalNo;
                infoRequest.localNo = GlobalValues.maxYingSunLocalNo.ToString();
                // The protected quantity is the filled quantity of the order (okNumber), not the
                // quantity originally ordered.
                infoRequest.orderQuantity = weituo.okNumber;
                infoRequest.status = "0";
                infoRequest.stopLossDot = yingsun.stopLossDot;
                infoRequest.stopProfitDot = yingsun.stopProfitDot;
                // This tick size is taken at the current market price and is only a fallback. Each
                // branch below replaces it with the tick at the price it is adjusting, because
                // getMinPriceChange takes a price argument.
                var minPriceVary = GlobalFunctions.getMinPriceChange(stockInfoFutures.currPrice, stockInfoFutures, true);
                infoRequest.traceFlag = "0";
                decimal minPriceChange = GlobalFunctions.PaseDecimal(minPriceVary);
                // 根据滑点信息得到止损止盈价格
                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {// 买开的止损止盈逻辑
                    // stopLossPrice in the settings is used here as a number of ticks away from
                    // the fill price, not as an absolute price. A zero or unparsable value leaves
                    // the request's stop-loss price unset.
                    if (Math.Abs(GlobalFunctions.PaseDecimal(yingsun.stopLossPrice)) > decimal.Zero)
                    {// 止损价格 大于0 的时候设置止损价格
                        // traceFlag "0" means a fixed stop whose trigger is computed from the fill
                        // price. Any other value copies the trailing-stop fields through
                        // unchanged.
                        if (yingsun.traceFlag == "0")
                        {
                            if (stockInfoFutures != null)
                            {
                                minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(weituo.okAdvPrice, stockInfoFutures, true));
                            }

                            // For a buy, the stop loss sits below the fill price: fill minus
                            // (ticks × tick size), passed through the contract's real-price
                            // conversion and back to display form.
                            var display = GlobalFunctions.getDisplayPrice(stockInfoFutures, GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(weituo.okAdvPrice)) - GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(yingsun.stopLossPrice) * minPriceChange));

                            // Only the fractional part is tested against the tick grid, so the
                            // snap below assumes the integer part is already a multiple of the
                            // tick.
                            var len = display - (int)display;

                            var mod1 = len % minPriceChange;
                            if (mod1 != decimal.Zero)
                            {
                                // A buy stop loss is rounded up to the next tick, which moves it
                                // toward the fill price. For example, with a tick of 0.05, 100.37
                                // leaves a remainder of 0.02 and becomes 100.37 − 0.02 + 0.05 =
                                // 100.40.
                                display = display - mod1 + minPriceChange;
                            }
                            // The snapped price is formatted with the decimal length derived from
                            // the quote record at the start of the method.
                            infoRequest.stopLossPrice = GlobalFunctions.getFormatMoney(display.ToString(), moneyLength);
                        }
                        else
                        {
                            // For a trailing stop, stopLossPrice is passed on as the user entered
                            // it, with no tick conversion or snapping. The open price and trace
                            // difference are carried along so the trail can be followed from them.
                            infoRequest.stopLossPrice = yingsun.stopLossPrice;
                            infoRequest.stopLossDot = yingsun.stopLossDot;
                            infoRequest.openPrice = yingsun.openPrice;
                            infoRequest.tracePriceDiff = yingsun.tracePriceDiff;
                            // Marks the request as trailing. Only the stop-loss side can set this
                            // flag. The take-profit branches never change it from the "0" set
                            // above.
                            infoRequest.traceFlag = "1";
                        }
                    }
                    // As with the stop loss, stopProfitPrice is a tick count, and a zero value
                    // leaves the take-profit price unset.
                    if (Math.Abs(GlobalFunctions.PaseDecimal(yingsun.stopProfitPrice)) > decimal.Zero)
                    {// 止盈价格 大于0 的时候设置止盈价格
                        if (stockInfoFutures != null)
                        {
                            minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(weituo.okAdvPrice, stockInfoFutures, true));
                        }

                        // For a buy, the take profit sits above the fill price: fill plus (ticks ×
                        // tick size).
                        var display = GlobalFunctions.getDisplayPrice(stockInfoFutures, GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(weituo.okAdvPrice)) + GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(yingsun.stopProfitPrice) * minPriceChange));

                        var len = display - (int)display;

                        var mod1 = len % minPriceChange;
                        if (mod1 != decimal.Zero)
                        {
                            // A buy take profit is rounded down to the tick, again toward the fill
                            // price. With a tick of 0.05, 102.37 becomes 102.35.
                            display = display - mod1;
                        }
                        infoRequest.stopProfitPrice = GlobalFunctions.getFormatMoney(display.ToString(), moneyLength);
                    }
                }
                else
                {// 卖开的相关逻辑
                    // The sell side mirrors the buy side: the stop loss goes above the fill price
                    // and the take profit below it.
                    if (Math.Abs(GlobalFunctions.PaseDecimal(yingsun.stopLossPrice)) > decimal.Zero)
                    {// 止损价格 大于0 的时候设置止损价格
                        if (yingsun.traceFlag == "0")
                        {
                            if (stockInfoFutures != null)
                            {
                                minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(weituo.okAdvPrice, stockInfoFutures, true));
                            }

                            // For a sell, the stop loss is fill plus (ticks × tick size), because
                            // the loss on a short position grows as the price rises.
                            var display = GlobalFunctions.getDisplayPrice(stockInfoFutures, GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(weituo.okAdvPrice)) + GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(yingsun.stopLossPrice) * minPriceChange));

                            var len = display - (int)display;

                            var mod1 = len % minPriceChange;
                            if (mod1 != decimal.Zero)
                            {
                                // A sell stop loss is rounded down to the tick, which is toward
                                // the fill price, for example 100.37 → 100.35 with a 0.05 tick.
                                display = display - mod1;
                            }
                            infoRequest.stopLossPrice = GlobalFunctions.getFormatMoney(display.ToString(), moneyLength);
                        }
                        else
                        {
                            // This is the same trailing pass-through as on the buy side. The flag
                            // and fields are copied unchanged.
                            infoRequest.stopLossPrice = yingsun.stopLossPrice;
                            infoRequest.stopLossDot = yingsun.stopLossDot;
                            infoRequest.openPrice = yingsun.openPrice;
                            infoRequest.tracePriceDiff = yingsun.tracePriceDiff;
                            infoRequest.traceFlag = "1";
                        }
                    }
                    if (Math.Abs(GlobalFunctions.PaseDecimal(yingsun.stopProfitPrice)) > decimal.Zero)
                    {// 止盈价格 大于0 的时候设置止盈价格
                        if (stockInfoFutures != null)
                        {
                            minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(weituo.okAdvPrice, stockInfoFutures, true));
                        }

                        // For a sell, the take profit is fill minus (ticks × tick size).
                        var display = GlobalFunctions.getDisplayPrice(stockInfoFutures, GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(weituo.okAdvPrice)) - GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(yingsun.stopProfitPrice) * minPriceChange));

                        var len = display - (int)display;

                        var mod1 = len % minPriceChange;
                        if (mod1 != decimal.Zero)
                        {
                            // A sell take profit is rounded up to the tick, toward the fill price:
                            // with a 0.05 tick, 97.63 becomes 97.65. On both sides every fixed
                            // trigger is snapped toward the entry price, never away from it.
                            display = display - mod1 + minPriceChange;
                        }
                        infoRequest.stopProfitPrice = GlobalFunctions.getFormatMoney(display.ToString(), moneyLength);
                    }
                }

                // Trigger type and order type are copied from the settings without any check.
                infoRequest.triggerType = yingsun.triggerType;
                infoRequest.orderType = yingsun.orderType;
                infoRequest.userId = GlobalValues.CurrentUserFutures;
                // The request's yingsunNo is left empty.
                infoRequest.yingsunNo = "";
                // The account number is filled only when a funding account matches the quote
                // record. Otherwise accountNo stays at the default of YingSunRequestInfo.
                var cj = GlobalFunctions.getZiJinInfoByStockInfo(stockInfoFutures);
                if (cj != null)
                {
                    infoRequest.accountNo = cj.accountNo;
                }
                // Every request built here is marked with closeFlag "1", and status "0" was set
                // earlier.
                infoRequest.closeFlag = "1";
                // Order prices default to zero. A side without a trigger price keeps 0, formatted
                // below as a zero amount.
                decimal loss = 0M;
                decimal profit = 0M;
                // Order prices are derived from the trigger prices computed above plus the
                // slippage ticks in stopLossDot/stopProfitDot. For a buy position, both orders are
                // placed below their triggers.
                if (GlobalFunctions.getBuySaleByCode(infoRequest.buySale) == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    if (!GlobalFunctions.isNull(infoRequest.stopLossPrice))
                    {
                        loss = GlobalFunctions.PaseDecimal(infoRequest.stopLossPrice);
                        if (!GlobalFunctions.isNull(infoRequest.stopLossDot))
                        {
                            if (stockInfoFutures != null)
                            {
                                // The tick size is re-read at the stop-loss trigger price, not at
                                // the fill price.
                                minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(infoRequest.stopLossPrice, stockInfoFutures, true));
                            }
                            // Buy side: the order price is trigger minus (dot × tick). For
                            // example, a trigger of 100.40 with 2 dots and a 0.05 tick gives
                            // 100.30, assuming the real/display conversions leave the values as
                            // they are.
                            loss = GlobalFunctions.getDisplayPrice(stockInfoFutures, GlobalFunctions.getRealPrice(contract, loss) - GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(infoRequest.stopLossDot) * minPriceChange));
                        }
                    }
                    if (!GlobalFunctions.isNull(infoRequest.stopProfitPrice))
                    {
                        profit = GlobalFunctions.PaseDecimal(infoRequest.stopProfitPrice);
                        if (!GlobalFunctions.isNull(infoRequest.stopProfitDot))
                        {
                            if (stockInfoFutures != null)
                            {
                                minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(infoRequest.stopProfitPrice, stockInfoFutures, true));
                            }
                            // The take-profit order of a buy position is also offset downward from
                            // its trigger, by stopProfitDot ticks.
                            profit = GlobalFunctions.getDisplayPrice(stockInfoFutures, GlobalFunctions.getRealPrice(contract, profit) - GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(infoRequest.stopProfitDot) * minPriceChange));
                        }
                    }
                }
                else
                {
                    // For a sell position, both order prices are offset upward from their triggers
                    // by the dot count.
                    if (!GlobalFunctions.isNull(infoRequest.stopLossPrice))
                    {
                        loss = GlobalFunctions.PaseDecimal(infoRequest.stopLossPrice);
                        if (!GlobalFunctions.isNull(infoRequest.stopLossDot))
                        {
                            if (stockInfoFutures != null)
                            {
                                minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(infoRequest.stopLossPrice, stockInfoFutures, true));
                            }
                            // Sell side: the order price is trigger plus (dot × tick). For
                            // example, a trigger of 100.35 with 2 dots and a 0.05 tick gives
                            // 100.45.
                            loss = GlobalFunctions.getDisplayPrice(stockInfoFutures, GlobalFunctions.getRealPrice(contract, loss) + GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(infoRequest.stopLossDot) * minPriceChange));
                        }
                    }
                    if (!GlobalFunctions.isNull(infoRequest.stopProfitPrice))
                    {
                        profit = GlobalFunctions.PaseDecimal(infoRequest.stopProfitPrice);
                        if (!GlobalFunctions.isNull(infoRequest.stopProfitDot))
                        {
                            if (stockInfoFutures != null)
                            {
                                minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(infoRequest.stopProfitPrice, stockInfoFutures, true));
                            }
                            // The take-profit order of a sell position is likewise raised by
                            // stopProfitDot ticks above its trigger.
                            profit = GlobalFunctions.getDisplayPrice(stockInfoFutures, GlobalFunctions.getRealPrice(contract, profit) + GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(infoRequest.stopProfitDot) * minPriceChange));
                        }
                    }
                }
                // The order prices are formatted to the contract's decimal length and then parsed
                // back to decimal, so they keep only that many decimals.
                infoRequest.stopLossOrderPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(loss.ToString(), moneyLength));
                infoRequest.stopProfitOrderPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(profit.ToString(), moneyLength));
                return infoRequest;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }

        /// <summary>
        /// 通过智能止盈止损请求信息数据生成本地智能止盈止损设置保留值存储使用
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public YingSunSetInfo generateYingsunSetInfoByYingsunRequestInfo(YingSunRequestInfo info)
        {
            // Any failure, such as a contract with no quote record when its name is read, is
            // logged and yields null.
            try
            {
                // _contractInfo is looked up here but is not read in this method.
                var _contractInfo = GlobalFunctions.getContractInfoByCodeAndExchange(info.contractNo, info.exchangeNo);
                var stockInfoFutures = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.contractNo, info.exchangeNo);
                // The buy/sell code and the status code are mapped back to display names,
                // isPermanent becomes validity, and the contract and exchange names come from the
                // quote record. Cancelled and filled quantities always start at "0".
                YingSunSetInfo yingsun = new YingSunSetInfo()
                {
                    buySale = GlobalFunctions.getBuySaleByCode(info.buySale),
                    validity = info.isPermanent,
                    canceledQuantity = "0",
                    contractName = stockInfoFutures.name,
                    contractNo = info.contractNo,
                    exchangeName = stockInfoFutures.jiaoyisuo,
                    exchangeNo = info.exchangeNo,
                    filledQuantity = "0",
                    localNo = info.localNo,
                    orderQuantity = info.orderQuantity,
                    status = GlobalFunctions.getYingSunSetStatusNameByCode(info.status),
                    stopLossDot = info.stopLossDot,
                    stopLossPrice = info.stopLossPrice,
                    stopProfitDot = info.stopProfitDot,
                    stopProfitPrice = info.stopProfitPrice,
                    triggerType = info.triggerType,
                    userId = info.userId,
                    yingsunNo = info.yingsunNo,
                    orderType = info.orderType,
                    stopLossOrderPrice = info.stopLossOrderPrice,
                    stopProfitOrderPrice = info.stopProfitOrderPrice,
                    closeFlag = info.closeFlag,
                    traceFlag = info.traceFlag,
                    tracePriceDiff = info.tracePriceDiff,
                    openPrice = info.openPrice
                };
                // All other fields, including the trailing-stop fields and the computed order
                // prices, are copied as they are.
                return yingsun;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }
        #endregion

        #region 目前在使用的前端更新界面时操作方法 服务器推送账户信息相关方法
        /// <summary>
        /// 服务端响应的相关处理业务逻辑 资金账户 港股交易方面
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public void doReceivedResponseInfoLastAccountStockHK(CommonClassLib.NetInfo obj)
        {
            // Parse errors, list lookups and form calls all fall into the catch block, which logs
            // the exception and drops the push.
            try
            {
                CommonClassLib.AccountInfo resObj = new CommonClassLib.AccountInfo();
                // The account snapshot is deserialized from the network payload's infoT string.
                resObj.MyReadString(obj.infoT);
                // 判断是否是当前登录用户存在的资金账号
                int indexTemp = -1;
                // A linear search finds the account in the HK funding list. Only the first entry
                // with a matching accountNo is used.
                for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                {
                    if (GlobalValues.ZiJinDataListStockHK[i].accountNo == resObj.accountNo)
                    {
                        indexTemp = i;
                        break;
                    }
                }
                // Pushes for accounts that are not in the current user's HK list are ignored.
                if (indexTemp == -1)
                {
                    return;
                }

                // 16.判断 (添加账户状态判断) 
                if (resObj.status == 0 || resObj.status <= listCurrStatusStockHK[indexTemp])
                {//  1,0次序进行主推账户数据 0标识 主推数据
                    // Status 0 is always dropped. Otherwise a push is applied only if its status
                    // is strictly greater than the last one stored at this index. If the stored
                    // value is 2, a push with status 2 is skipped and one with 3 is applied.
                    return;
                }
                // listCurrStatusStockHK is indexed in parallel with ZiJinDataListStockHK, so the
                // two lists must keep the same order and length.
                listCurrStatusStockHK[indexTemp] = resObj.status;

                // 进行实际的数据处理操作
                BaseLib.Bean.ZiJinInfo item = GlobalValues.ZiJinDataListStockHK[indexTemp];
                {// 资金账户更新块
                    // Every amount is formatted with the single global money decimal length, not a
                    // per-currency length.
                    var moneydot = GlobalValues.moneyDotLen;
                    item.freezenMoney = GlobalFunctions.getFormatMoney(resObj.frozenDeposit.ToString(), moneydot);
                    item.inMoney = GlobalFunctions.getFormatMoney(resObj.inMoney.ToString(), moneydot);
                    item.operationMoney = GlobalFunctions.getFormatMoney(resObj.fee.ToString(), moneydot);
                    item.outMoney = GlobalFunctions.getFormatMoney(resObj.outMoney.ToString(), moneydot);
                    item.prePingYing = GlobalFunctions.getFormatMoney(resObj.expiredProfit.ToString(), moneydot);
                    item.todayAccount = GlobalFunctions.getFormatMoney(resObj.money.ToString(), moneydot);
                    // 维持保证金
                    item.keepDeposit = GlobalFunctions.getFormatMoney(resObj.keepDeposit.ToString(), moneydot);
                    // 未平仓盈亏
                    item.unaccountProfit = GlobalFunctions.getFormatMoney(resObj.unaccountProfit.ToString(), moneydot);
                    // 未到期盈亏
                    item.unexpiredProfit = GlobalFunctions.getFormatMoney(resObj.unexpiredProfit.ToString(), moneydot);
                    // 权利金
                    item.royalty = GlobalFunctions.getFormatMoney(resObj.royalty.ToString(), moneydot);
                    // 可用 available
                    item.todayCanUse = GlobalFunctions.getFormatMoney(resObj.available.ToString(), moneydot);
                    // 今结余
                    item.todayTotal = GlobalFunctions.getFormatMoney(resObj.todayTotal.ToString(), moneydot);
                    // This copies the already formatted todayTotal string, so sorting by it still
                    // sees the text produced by getFormatMoney.
                    item.TodayTotalServerValue = item.todayTotal; // 保存服务器的原始值 以便DataGridView 正确的排序

                    item.BorrowValue = GlobalFunctions.getFormatMoney(resObj.BorrowValue.ToString(), moneydot);
                    item.MarginLimit = GlobalFunctions.getFormatMoney(resObj.MarginLimit.ToString(), moneydot);
                    item.T1 = GlobalFunctions.getFormatMoney(resObj.T1.ToString(), moneydot);
                    item.T2 = GlobalFunctions.getFormatMoney(resObj.T2.ToString(), moneydot);
                    item.T3 = GlobalFunctions.getFormatMoney(resObj.T3.ToString(), moneydot);
                    item.TN = GlobalFunctions.getFormatMoney(resObj.TN.ToString(), moneydot);
                    item.FCanCashOut = GlobalFunctions.getFormatMoney(resObj.canCashOut.ToString(), moneydot);
                    // Unlike the other fields, the raw server value is kept next to the formatted
                    // text.
                    item.FCanCashOutServerValue = resObj.canCashOut;
                    item.FCrossMax = GlobalFunctions.getFormatMoney(resObj.FCrossMax.ToString(), moneydot);
                    // 卖出冻结
                    item.SellFreezenMoney = GlobalFunctions.getFormatMoney(resObj.SellFreezenMoney.ToString(), moneydot);
                    item.SellInterest = GlobalFunctions.getFormatMoney(resObj.SellInterest.ToString(), moneydot);
                }
                //FormTradeStockHK

                // 准备开启 显示界面信息的操作线程
                if (GlobalFunctions.FormIsExist(1002))
                {
                    // Each refresh waits on a worker thread and then marshals the form call onto
                    // the UI thread through main.BeginInvoke, so form controls are only touched on
                    // that thread.
                    Task task = new Task(() =>
                    {
                        Thread.Sleep(1000);
                        main.BeginInvoke(new Action(() =>
                        {
                            // Form existence is checked again after the delay because the form may
                            // have been closed during the one-second wait.
                            if (GlobalFunctions.FormIsExist(1002))
                            {
                                FormTradeStockHK form = GlobalFunctions.getFormByFormKey(1002) as FormTradeStockHK;
                                // This calls form.updateAccountInfo() with no null check on the
                                // cast result.
                                form.updateAccountInfo();
                            }
                        }));
                    });
                    task.Start();
                }
                //FormTradeStockOld
                if (GlobalFunctions.FormIsExist(1046))
                {
                    Task task = new Task(() =>
                    {
                        Thread.Sleep(1000);
                        main.BeginInvoke(new Action(() =>
                        {
                            if (GlobalFunctions.FormIsExist(1046))
                            {
                                // The check uses the literal key 1046, but the lookup uses
                                // FormTradeStockOld.FORM_KEY. The two must stay equal for this
                                // refresh to reach the form.
                                FormTradeStockOld form = GlobalFunctions.getFormByFormKey(FormTradeStockOld.FORM_KEY) as FormTradeStockOld;
                                form.updateMaxOrderQuantity();
                            }
                        }));
                    });
                    task.Start();
                }
                // 港股新交易界面
                if (GlobalFunctions.FormIsExist(1044))
                {
                    var task = new Task(() =>
                    {
                        Thread.Sleep(1000);
                        main.BeginInvoke(new Action(() =>
                        {
                            if (GlobalFunctions.FormIsExist(1044))
                            {
                                // The new HK trading form refreshes its maximum order quantity
                                // after the account change.
                                var form = GlobalFunctions.getFormByFormKey(FormTradeStockNew.FORM_KEY) as FormTradeStockNew;
                                form.updateMaxOrderQuantity();
                            }
                        }));
                    });
                    task.Start();
                }
                // 闪电落单的相关逻辑
                if (GlobalFunctions.FormIsExist(1039))
                {
                    Task task = new Task(() =>
                    {
                        Thread.Sleep(1000);
                        main.BeginInvoke(new Action(() =>
                        {
                            if (GlobalFunctions.FormIsExist(1039))
                            {
                                // The lightning-order form re-checks its order type once the
                                // account figures have changed.
                                FormLightningHandOrder form = GlobalFunctions.getFormByFormKey(FormLightningHandOrder.FORM_KEY) as FormLightningHandOrder;
                                form.checkOrderType();
                            }
                        }));
                    });
                    task.Start();
                }
                // 资金互转界面处理逻辑
                if (GlobalFunctions.FormIsExist(1037))
                {
                    // The fund-transfer form is refreshed without the delay, through a direct
                    // BeginInvoke onto the UI thread.
                    main.BeginInvoke(new Action(() =>
                    {
                        if (GlobalFunctions.FormIsExist(1037))
                        {
                            FormAccessMoney form = GlobalFunctions.getFormByFormKey(1037) as FormAccessMoney;
                            form.AccountCurrencyNo_SelectedIndexChanged();
                        }
                    }));
                }
                // 资金申请和资金转出界面处理逻辑
                if (GlobalFunctions.FormIsExist(1067) || GlobalFunctions.FormIsExist(1036))
                {
                    // The money-apply and money-transfer forms share one delayed task with a
                    // longer 1200 ms wait. Either open form triggers it, and each form is checked
                    // and null-guarded on its own.
                    Task task = new Task(() =>
                    {
                        Thread.Sleep(1200);
                        main.BeginInvoke(new Action(() =>
                        {
                            if (GlobalFunctions.FormIsExist(1036))
                            {
                                FormMoneyApply form = GlobalFunctions.getFormByFormKey(1036) as FormMoneyApply;
                                if (form != null)
                                {
                                    form.IntoCurrency_SelectedIndexChanged();
                                    form.OutCurrency_SelectedIndexChanged();
                                }
                            }
                            if (GlobalFunctions.FormIsExist(1067))
                            {
                                FormMoneyTransfer form = GlobalFunctions.getFormByFormKey(FormMoneyTransfer.FORM_KEY) as FormMoneyTransfer;
                                if (form != null)
                                {
                                    form.OutCurrency_SelectedIndexChanged();
                                }
                            }
                        }));
                    });
                    // Each open form gets its own task started here. These refreshes run after
                    // this method returns, and their order depends on the timers and the UI queue.
                    task.Start();
                }
                //刷新多账户快速组建单下单界面的最大可下单量
                main.UpdateTradeWinMaxOrderQuantity();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 服务端响应的相关处理业务逻辑 资金账户 港股AM交易方面
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public void doReceivedResponseInfoLastAccountStockAM(CommonClassLib.NetInfo obj)
        {
            // This handler follows the same flow as the HK handler but refreshes only the AM
            // trading form.
            try
            {
                CommonClassLib.AccountInfo resObj = new CommonClassLib.AccountInfo();
                resObj.MyReadString(obj.infoT);
                // 判断是否是当前登录用户存在的资金账号
                int indexTemp = -1;
                // AM pushes are matched against the HK funding list, not a separate list.
                for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                {
                    if (GlobalValues.ZiJinDataListStockHK[i].accountNo == resObj.accountNo)
                    {
                        indexTemp = i;
                        break;
                    }
                }
                // Accounts that are not in the HK funding list are ignored.
                if (indexTemp == -1)
                {
                    return;
                }

                // 16.判断 (添加账户状态判断) 
                if (resObj.status == 0 || resObj.status <= listCurrStatusStockHK[indexTemp])
                {//  1,0次序进行主推账户数据 0标识 主推数据
                    // The status gate uses listCurrStatusStockHK, the counter the HK handler also
                    // writes. After either handler accepts a status, an equal or lower status for
                    // that account is rejected by both.
                    return;
                }
                // Records the accepted status so that later pushes at or below it are dropped.
                listCurrStatusStockHK[indexTemp] = resObj.status;

                // 进行实际的数据处理操作
                BaseLib.Bean.ZiJinInfo item = GlobalValues.ZiJinDataListStockHK[indexTemp];
                {// 资金账户更新块
                    // Every amount uses the global money decimal length.
                    var moneydot = GlobalValues.moneyDotLen;
                    item.freezenMoney = GlobalFunctions.getFormatMoney(resObj.frozenDeposit.ToString(), moneydot);
                    item.inMoney = GlobalFunctions.getFormatMoney(resObj.inMoney.ToString(), moneydot);
                    item.operationMoney = GlobalFunctions.getFormatMoney(resObj.fee.ToString(), moneydot);
                    item.outMoney = GlobalFunctions.getFormatMoney(resObj.outMoney.ToString(), moneydot);
                    item.prePingYing = GlobalFunctions.getFormatMoney(resObj.expiredProfit.ToString(), moneydot);
                    // Unlike the HK handler, this one also sets promiseMoney from the deposit
                    // field and does not set TodayTotalServerValue.
                    item.promiseMoney = GlobalFunctions.getFormatMoney(resObj.deposit.ToString(), moneydot);
                    item.todayAccount = GlobalFunctions.getFormatMoney(resObj.money.ToString(), moneydot);
                    // 维持保证金
                    item.keepDeposit = GlobalFunctions.getFormatMoney(resObj.keepDeposit.ToString(), moneydot);
                    // 未平仓盈亏
                    item.unaccountProfit = GlobalFunctions.getFormatMoney(resObj.unaccountProfit.ToString(), moneydot);
                    // 未到期盈亏
                    item.unexpiredProfit = GlobalFunctions.getFormatMoney(resObj.unexpiredProfit.ToString(), moneydot);
                    // 使用resObj.royalty
                    item.royalty = GlobalFunctions.getFormatMoney(resObj.royalty.ToString(), moneydot);
                    // 可用 available
                    item.todayCanUse = GlobalFunctions.getFormatMoney(resObj.available.ToString(), moneydot);
                    // 今结余
                    item.todayTotal = GlobalFunctions.getFormatMoney(resObj.todayTotal.ToString(), moneydot);

                    // The margin, settlement-day (T1/T2/T3/TN) and cash-out fields are written in
                    // the same way as in the HK handler.
                    item.BorrowValue = GlobalFunctions.getFormatMoney(resObj.BorrowValue.ToString(), moneydot);
                    item.MarginLimit = GlobalFunctions.getFormatMoney(resObj.MarginLimit.ToString(), moneydot);
                    item.T1 = GlobalFunctions.getFormatMoney(resObj.T1.ToString(), moneydot);
                    item.T2 = GlobalFunctions.getFormatMoney(resObj.T2.ToString(), moneydot);
                    item.T3 = GlobalFunctions.getFormatMoney(resObj.T3.ToString(), moneydot);
                    item.TN = GlobalFunctions.getFormatMoney(resObj.TN.ToString(), moneydot);
                    item.FCanCashOut = GlobalFunctions.getFormatMoney(resObj.canCashOut.ToString(), moneydot);
                    // Keeps the unformatted cash-out value next to its formatted text.
                    item.FCanCashOutServerValue = resObj.canCashOut;
                    item.FCrossMax = GlobalFunctions.getFormatMoney(resObj.FCrossMax.ToString(), moneydot);
                    // 卖出冻结
                    item.SellFreezenMoney = GlobalFunctions.getFormatMoney(resObj.SellFreezenMoney.ToString(), moneydot);
                    item.SellInterest = GlobalFunctions.getFormatMoney(resObj.SellInterest.ToString(), moneydot);
                }

                // 准备开启 显示界面信息的操作线程
                if (GlobalFunctions.FormIsExist(1016) )
                {
                    // The AM trading form refreshes after a one-second delay, through the UI
                    // thread.
                    Task task = new Task(() =>
                    {
                        Thread.Sleep(1000);
                        main.BeginInvoke(new Action(() =>
                        {
                            // The form is checked again because it may have closed during the
                            // wait.
                            if (GlobalFunctions.FormIsExist(1016))
                            {
                                FormTradeStockAM form = GlobalFunctions.getFormByFormKey(1016) as FormTradeStockAM;
                                form.updateAccountInfo();
                            }
                        }));
                    });
                    task.Start();
                }
                
            }
            catch (Exception ex)
            {
                // Exceptions are logged and the push is dropped. A change already written to the
                // cached account stays in place.
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 服务端响应的相关处理业务逻辑 资金账户  A股交易方面
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public void doReceivedResponseInfoLastAccountStockCN(CommonClassLib.NetInfo obj)
        {
            // Any exception is logged and the push is abandoned.
            try
            {
                CommonClassLib.AccountInfo resObj = new CommonClassLib.AccountInfo();
                // The snapshot is parsed from the payload, as in the other handlers.
                resObj.MyReadString(obj.infoT);
                // 判断是否是当前登录用户存在的资金账号
                int indexTemp = -1;
                // The account is looked up in the A-share funding list by account number. The
                // first match wins.
                for (int i = 0; i < GlobalValues.ZiJinDataListStockCN.Count; i++)
                {
                    if (GlobalValues.ZiJinDataListStockCN[i].accountNo == resObj.accountNo)
                    {
                        indexTemp = i;
                        break;
                    }
                }
                // Pushes for accounts that are not in the A-share list are ignored.
                if (indexTemp == -1)
                {
                    return;
                }

                // 16.判断 (添加账户状态判断) 
                if (GlobalValues.isTradeStockCN == true)// 如果是A股交易界面 比较特殊
                {
                    // The status gate applies only while isTradeStockCN is true. Otherwise every
                    // matching push, including status 0, overwrites the cached account.
                    if (resObj.status == 0 || resObj.status <= listCurrStatusStockCN[indexTemp])
                    {//  1,0次序进行主推账户数据 0标识 主推数据
                        return;
                    }

                    // The status is recorded only inside the gated branch, so pushes applied while
                    // the flag is false leave the counter unchanged.
                    listCurrStatusStockCN[indexTemp] = resObj.status;
                }

                // 进行实际的数据处理操作
                BaseLib.Bean.ZiJinInfo item = GlobalValues.ZiJinDataListStockCN[indexTemp];
                {// 资金账户更新块
                    // Only a reduced field set is written here. The day's total goes into
                    // userBalance and not into todayTotal.
                    var moneydot = GlobalValues.moneyDotLen;
                    item.freezenMoney = GlobalFunctions.getFormatMoney(resObj.frozenDeposit.ToString(), moneydot);
                    item.inMoney = GlobalFunctions.getFormatMoney(resObj.inMoney.ToString(), moneydot);
                    item.operationMoney = GlobalFunctions.getFormatMoney(resObj.fee.ToString(), moneydot);
                    item.outMoney = GlobalFunctions.getFormatMoney(resObj.outMoney.ToString(), moneydot);
                    item.prePingYing = GlobalFunctions.getFormatMoney(resObj.expiredProfit.ToString(), moneydot);
                    item.userBalance = GlobalFunctions.getFormatMoney(resObj.todayTotal.ToString(), moneydot);
                    // The available amount is stored as todayCanUse, as in the other handlers.
                    item.todayCanUse = GlobalFunctions.getFormatMoney(resObj.available.ToString(), moneydot);
                }


                // 准备开启 显示界面信息的操作线程
                if (GlobalFunctions.FormIsExist(1010))
                {
                    // The A-share trading form refreshes its account display one second later, on
                    // the UI thread.
                    Task task = new Task(() =>
                    {
                        Thread.Sleep(1000);
                        main.BeginInvoke(new Action(() =>
                        {
                            // The form is checked again after the delay because it may have been
                            // closed meanwhile.
                            if (GlobalFunctions.FormIsExist(1010))
                            {
                                FormTradeStockCN form = GlobalFunctions.getFormByFormKey(1010) as FormTradeStockCN;
                                form.updateAccountInfo();
                            }
                        }));
                    });
                    // The task starts right away. Its sleep, not the caller, sets when the refresh
                    // runs.
                    task.Start();
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 服务端响应的相关处理业务逻辑 资金账户  现货交易方面
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public void doReceivedResponseInfoLastAccountSpot(CommonClassLib.NetInfo obj)
        {
            // Failures are logged and swallowed, the same as in the other account handlers.
            try
            {
                CommonClassLib.AccountInfo resObj = new CommonClassLib.AccountInfo();
                // The payload is parsed into the same AccountInfo type as the stock handlers use.
                resObj.MyReadString(obj.infoT);
                // 判断是否是当前登录用户存在的资金账号
                int indexTemp = -1;
                // The account is matched against the spot funding list.
                for (int i = 0; i < GlobalValues.ZiJinDataListSpot.Count; i++)
                {
                    if (GlobalValues.ZiJinDataListSpot[i].accountNo == resObj.accountNo)
                    {
                        indexTemp = i;
                        break;
                    }
                }
                // Accounts that are not in the spot list are dropped.
                if (indexTemp == -1)
                {
                    return;
                }

                // 16.判断 (添加账户状态判断) 
                if (resObj.status == 0 || resObj.status <= listCurrStatusSpotGold[indexTemp])
                {//  1,0次序进行主推账户数据 0标识 主推数据
                    // The same rule applies: status 0 or a status at or below the last recorded
                    // one for this index is dropped.
                    return;
                }
                // The spot counter list must stay index-aligned with ZiJinDataListSpot.
                listCurrStatusSpotGold[indexTemp] = resObj.status;

                // 进行实际的数据处理操作
                BaseLib.Bean.ZiJinInfo item = GlobalValues.ZiJinDataListSpot[indexTemp];
                {// 资金账户更新块
                    // The same reduced field set as the A-share handler is written, again with
                    // userBalance taken from todayTotal.
                    var moneydot = GlobalValues.moneyDotLen;
                    item.freezenMoney = GlobalFunctions.getFormatMoney(resObj.frozenDeposit.ToString(), moneydot);
                    item.inMoney = GlobalFunctions.getFormatMoney(resObj.inMoney.ToString(), moneydot);
                    item.operationMoney = GlobalFunctions.getFormatMoney(resObj.fee.ToString(), moneydot);
                    item.outMoney = GlobalFunctions.getFormatMoney(resObj.outMoney.ToString(), moneydot);
                    item.prePingYing = GlobalFunctions.getFormatMoney(resObj.expiredProfit.ToString(), moneydot);
                    item.userBalance = GlobalFunctions.getFormatMoney(resObj.todayTotal.ToString(), moneydot);
                    // No form refresh is scheduled for spot accounts, so open views pick up these
                    // values only when they redraw for some other reason.
                    item.todayCanUse = GlobalFunctions.getFormatMoney(resObj.available.ToString(), moneydot);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and the push is discarded.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

    }
}
