/*
 * Builds stop-profit/stop-loss requests from a filled order and its setting, and maps such
 * requests back into display records with names in place of codes. It also merges server
 * order-status pushes into local order rows and applies account-funds pushes to the shared funds
 * lists. Request building takes a number from the shared counter GlobalValues.maxYingSunLocalNo
 * and snaps computed prices to the instrument's tick grid. The push handlers share per-account
 * status arrays that only let newer updates through. They marshal view refreshes onto the UI
 * thread through main. Each method catches, logs and swallows its own exceptions.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using StockCNLib;
using FenneLio;
using VelnoVik;
using CommonFunction;
using BaseLib.bean;
using CommonClassLib;
using StockCNLib.Bean;
using IxviVel.DockManger;
using PIGFIVETEN;
using IxviVel.证显配置;
using VelnoVik.OptionalStock;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Stop-loss and take-profit values in the setting are tick counts that are multiplied by
        /// the tick size and offset from the fill average price okAdvPrice. The trailing stop-loss
        /// case is the exception: its values are copied as given. Order prices for when the
        /// triggers fire are then derived from the trigger prices. Any exception is logged and the
        /// method returns null, so callers must check for null.
        /// </summary>
        public YingSunRequestInfo generateYingsunRequestInfoByWeituoAndChaoDanInfo(WeiTuoInfo weituo, YingSunSetInfo yingsun)
        {
            try
            {
                UseContract heyue = GlobalFunctions.getContractInfoFutures(weituo.code);
                StockInfo currStockInfo = GlobalFunctions.getStockInfoFutures(weituo.code);
                // Decimal places used when formatting every price placed in this request, derived
                // from the instrument at its current price.
                int dotLen = GlobalFunctions.getMoneyDotLength(currStockInfo, GlobalFunctions.PaseDecimal(currStockInfo.currPrice));

                YingSunRequestInfo request = new YingSunRequestInfo();
                // weituo.buySale holds a direction name, which the branches below compare with
                // TRADE_BUYSALE_BUY, while request.buySale gets the code form; the protection
                // block converts it back with getBuySaleByCode.
                request.buySale = GlobalFunctions.getBuySaleByName(weituo.buySale);
                request.isPermanent = "0";
                request.contractNo = heyue.code;
                request.exchangeNo = heyue.FExchangeNo;
                // The shared counter is advanced before anything else can fail, so a number is
                // used up even when a later step throws and null is returned.
                GlobalValues.maxYingSunLocalNo++;
                request.localNo = GlobalValues.maxYingSunLocalNo.ToString();
                // The protected quantity is the filled quantity okNumber, not the quantity
                // originally ordered.
                request.orderQuantity = weituo.okNumber;
                request.status = "0";
                // The dot fields are copied unchanged from the setting; the protection block below
                // uses them as tick offsets for the order prices.
                request.stopLossDot = yingsun.stopLossDot;
                request.stopProfitDot = yingsun.stopProfitDot;

                // Tick size at the current price is only a fallback. Each branch below replaces it
                // with the tick at the fill price when stock info is present.
                String minPriceChange = GlobalFunctions.getMinPriceChange(currStockInfo.currPrice, currStockInfo, true);
                request.traceFlag = "0";
                decimal minCD = GlobalFunctions.PaseDecimal(minPriceChange);
                // tmp holds a candidate price. yu is the remainder of its fractional part against
                // the tick, and is used to snap tmp onto the tick grid.
                decimal tmp, yu;
                //止盈止损价 
                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    //止损
                    if (Math.Abs(GlobalFunctions.PaseDecimal(yingsun.stopLossPrice)) > 0)
                    {
                        // A traceFlag of "0" means a fixed stop: the stop-loss sits stopLossPrice
                        // ticks below the fill price for a buy. A zero value in the outer check
                        // leaves request.stopLossPrice unset.
                        if (yingsun.traceFlag == "0")
                        {
                            if (currStockInfo != null)
                            {
                                // The tick is looked up for the price passed in, so it is read at
                                // the fill average price rather than the current price.
                                minPriceChange = GlobalFunctions.getMinPriceChange(weituo.okAdvPrice, currStockInfo, true);
                                minCD = GlobalFunctions.PaseDecimal(minPriceChange);
                            }
                            tmp = GlobalFunctions.getDisplayPrice(currStockInfo, GlobalFunctions.getRealPrice(heyue, GlobalFunctions.PaseDecimal(weituo.okAdvPrice)) - GlobalFunctions.getRealPrice(heyue, GlobalFunctions.PaseDecimal(yingsun.stopLossPrice) * minCD));//成交价 - 止损差=止损价
                            // Rounds a buy stop-loss up toward the fill price. With tmp 99.87 and
                            // minCD 0.05, yu is 0.87 % 0.05 = 0.02, so tmp becomes 99.87 - 0.02 +
                            // 0.05 = 99.90.
                            yu = (tmp - (int)tmp) % minCD;
                            if (yu != 0)
                            {
                                tmp = tmp - yu + minCD;
                            }
                            request.stopLossPrice = GlobalFunctions.getFormatMoney(tmp.ToString(), dotLen);
                        }
                        else
                        {
                            // In trailing mode no tick arithmetic happens: the setting's values
                            // pass through as they are, and traceFlag "1" marks the request as
                            // trailing.
                            request.stopLossPrice = yingsun.stopLossPrice;
                            request.stopLossDot = yingsun.stopLossDot;
                            request.openPrice = yingsun.openPrice;
                            request.tracePriceDiff = yingsun.tracePriceDiff;
                            request.traceFlag = "1";
                        }
                    }
                    //止盈
                    if (Math.Abs(GlobalFunctions.PaseDecimal(yingsun.stopProfitPrice)) > 0)
                    {
                        // For a buy, take-profit lies stopProfitPrice ticks above the fill price.
                        if (currStockInfo != null)
                        {
                            minPriceChange = GlobalFunctions.getMinPriceChange(weituo.okAdvPrice, currStockInfo, true);
                            minCD = GlobalFunctions.PaseDecimal(minPriceChange);
                        }
                        tmp = GlobalFunctions.getDisplayPrice(currStockInfo, GlobalFunctions.getRealPrice(heyue, GlobalFunctions.PaseDecimal(weituo.okAdvPrice)) + GlobalFunctions.getRealPrice(heyue, GlobalFunctions.PaseDecimal(yingsun.stopProfitPrice) * minCD));//成交价 + 止盈差=止盈价
                        // Rounds a buy take-profit down toward the fill price. With 100.87 and a
                        // tick of 0.05, yu is 0.02 and the price becomes 100.85. In all four
                        // branches, snapping moves the price toward the fill price.
                        yu = (tmp - (int)tmp) % minCD;
                        if (yu != 0)
                        {
                            tmp -= yu;
                        }
                        request.stopProfitPrice = GlobalFunctions.getFormatMoney(tmp.ToString(), dotLen);
                    }

                }
                else
                {
                    //止损
                    if (Math.Abs(GlobalFunctions.PaseDecimal(yingsun.stopLossPrice)) > 0)
                    {
                        // For a sell, the fixed stop-loss lies above the fill price.
                        if (yingsun.traceFlag == "0")
                        {
                            if (currStockInfo != null)
                            {
                                minPriceChange = GlobalFunctions.getMinPriceChange(weituo.okAdvPrice, currStockInfo, true);
                                minCD = GlobalFunctions.PaseDecimal(minPriceChange);
                            }
                            tmp = GlobalFunctions.getDisplayPrice(currStockInfo, GlobalFunctions.getRealPrice(heyue, GlobalFunctions.PaseDecimal(weituo.okAdvPrice)) + GlobalFunctions.getRealPrice(heyue, GlobalFunctions.PaseDecimal(yingsun.stopLossPrice) * minCD));//成交价 + 止损差=止损价
                            // Rounds down, toward the fill price, the mirror of the buy
                            // take-profit case.
                            yu = (tmp - (int)tmp) % minCD;
                            if (yu != 0)
                            {
                                tmp -= yu;
                            }
                            request.stopLossPrice = GlobalFunctions.getFormatMoney(tmp.ToString(), dotLen);
                        }
                        else
                        {
                            // Same pass-through of trailing parameters as on the buy side.
                            request.stopLossPrice = yingsun.stopLossPrice;
                            request.stopLossDot = yingsun.stopLossDot;
                            request.openPrice = yingsun.openPrice;
                            request.tracePriceDiff = yingsun.tracePriceDiff;
                            request.traceFlag = "1";
                        }
                    }
                    //止盈
                    if (Math.Abs(GlobalFunctions.PaseDecimal(yingsun.stopProfitPrice)) > 0)
                    {
                        // For a sell, take-profit lies below the fill price.
                        if (currStockInfo != null)
                        {
                            minPriceChange = GlobalFunctions.getMinPriceChange(weituo.okAdvPrice, currStockInfo, true);
                            minCD = GlobalFunctions.PaseDecimal(minPriceChange);
                        }
                        tmp = GlobalFunctions.getDisplayPrice(currStockInfo, GlobalFunctions.getRealPrice(heyue, GlobalFunctions.PaseDecimal(weituo.okAdvPrice)) - GlobalFunctions.getRealPrice(heyue, GlobalFunctions.PaseDecimal(yingsun.stopProfitPrice) * minCD));//成交价 - 止盈差=止盈价
                        // Rounds up, toward the fill price, the mirror of the buy stop-loss case.
                        yu = (tmp - (int)tmp) % minCD;
                        if (yu != 0)
                        {
                            tmp = tmp - yu + minCD;
                        }
                        request.stopProfitPrice = GlobalFunctions.getFormatMoney(tmp.ToString(), dotLen);
                    }
                }
                // Trigger and order types stay in code form here;
                // generateYingsunSetInfoByYingsunRequestInfo turns them into names.
                request.triggerType = yingsun.triggerType;
                request.orderType = yingsun.orderType;
                request.userId = GlobalValues.CurrentUserFutures;
                request.yingsunNo = "";
                // The account number comes from the funds record matched to this instrument. If
                // none is found, accountNo stays unset.
                ZiJinInfo zijin = GlobalFunctions.getZiJinInfoByStockInfo(currStockInfo);
                if (zijin != null)
                {
                    request.accountNo = zijin.accountNo;
                }
                // Every request built here carries closeFlag "1". The reverse mapping goes through
                // getCloseFlagByCd.
                request.closeFlag = "1";

                //止盈止损保护
                string securityPriceFuhao = "";
                string probablePriceFuhao = "";
                decimal securityPrice = 0;
                decimal probablePrice = 0;
                string probableOperation = "";
                // Computes the order prices to use once a trigger fires. Closing a buy position is
                // a sell, so both order prices sit the configured dot count of ticks below their
                // trigger prices. For a sell position they sit above.
                if (GlobalFunctions.getBuySaleByCode(request.buySale) == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    //止损操作
                    probableOperation = GlobalConstants.TRADE_BUYSALE_SALE;
                    securityPriceFuhao = "<=";
                    probablePriceFuhao = ">=";
                    // An empty stop-loss price leaves securityPrice at 0, so stopLossOrderPrice
                    // ends up as a formatted zero.
                    if (!GlobalFunctions.isNull(request.stopLossPrice))
                    {
                        securityPrice = GlobalFunctions.PaseDecimal(request.stopLossPrice);
                        if (!GlobalFunctions.isNull(request.stopLossDot))
                        {
                            if (currStockInfo != null)
                            {
                                // The tick is re-read at the trigger price itself, because
                                // getMinPriceChange takes a price.
                                minPriceChange = GlobalFunctions.getMinPriceChange(request.stopLossPrice, currStockInfo, true);
                                minCD = GlobalFunctions.PaseDecimal(minPriceChange);
                            }
                            // Example before the getRealPrice and getDisplayPrice conversions:
                            // trigger 99.90, stopLossDot "2" and tick 0.05 give 99.90 - 0.10 =
                            // 99.80.
                            securityPrice = GlobalFunctions.getDisplayPrice(currStockInfo, GlobalFunctions.getRealPrice(heyue, securityPrice) - GlobalFunctions.getRealPrice(heyue, GlobalFunctions.PaseDecimal(request.stopLossDot) * minCD));
                        }
                    }
                    //止盈操作
                    if (!GlobalFunctions.isNull(request.stopProfitPrice))
                    {
                        // An empty take-profit price leaves probablePrice at 0, as for the
                        // stop-loss.
                        probablePrice = GlobalFunctions.PaseDecimal(request.stopProfitPrice);
                        if (!GlobalFunctions.isNull(request.stopProfitDot))
                        {
                            if (currStockInfo != null)
                            {
                                minPriceChange = GlobalFunctions.getMinPriceChange(request.stopProfitPrice, currStockInfo, true);
                                minCD = GlobalFunctions.PaseDecimal(minPriceChange);
                            }
                            probablePrice = GlobalFunctions.getDisplayPrice(currStockInfo, GlobalFunctions.getRealPrice(heyue, probablePrice) - GlobalFunctions.getRealPrice(heyue, GlobalFunctions.PaseDecimal(request.stopProfitDot) * minCD));
                        }
                    }
                }
                else
                {
                    //止损操作
                    probableOperation = GlobalConstants.TRADE_BUYSALE_BUY;
                    securityPriceFuhao = ">=";
                    probablePriceFuhao = "<=";
                    // Sell side: closing is a buy, so the offsets below are added rather than
                    // subtracted.
                    if (!GlobalFunctions.isNull(request.stopLossPrice))
                    {
                        securityPrice = GlobalFunctions.PaseDecimal(request.stopLossPrice);
                        if (!GlobalFunctions.isNull(request.stopLossDot))
                        {
                            if (currStockInfo != null)
                            {
                                minPriceChange = GlobalFunctions.getMinPriceChange(request.stopLossPrice, currStockInfo, true);
                                minCD = GlobalFunctions.PaseDecimal(minPriceChange);
                            }
                            // Example before the conversions: trigger 100.10, two ticks of 0.05
                            // give 100.20.
                            securityPrice = GlobalFunctions.getDisplayPrice(currStockInfo, GlobalFunctions.getRealPrice(heyue, securityPrice) + GlobalFunctions.getRealPrice(heyue, GlobalFunctions.PaseDecimal(request.stopLossDot) * minCD));
                        }
                    }
                    //止盈操作
                    if (!GlobalFunctions.isNull(request.stopProfitPrice))
                    {
                        probablePrice = GlobalFunctions.PaseDecimal(request.stopProfitPrice);
                        if (!GlobalFunctions.isNull(request.stopProfitDot))
                        {
                            if (currStockInfo != null)
                            {
                                minPriceChange = GlobalFunctions.getMinPriceChange(request.stopProfitPrice, currStockInfo, true);
                                minCD = GlobalFunctions.PaseDecimal(minPriceChange);
                            }
                            probablePrice = GlobalFunctions.getDisplayPrice(currStockInfo, GlobalFunctions.getRealPrice(heyue, probablePrice) + GlobalFunctions.getRealPrice(heyue, GlobalFunctions.PaseDecimal(request.stopProfitDot) * minCD));
                        }
                    }
                }
                // Both order prices go through the same dotLen formatting as the text prices
                // before being stored as decimals.
                request.stopLossOrderPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(securityPrice.ToString(), dotLen));
                request.stopProfitOrderPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(probablePrice.ToString(), dotLen));
                return request;
            }
            catch (Exception err)
            {
                // Logged and swallowed; the counter increment above is not undone.
                GlobalFunctions.logException(err);
                return null;
            }
        }
        /// <summary>
        /// Builds the display record for a request. Codes for direction, validity, status, trigger
        /// type, order type and close flag become names through GlobalFunctions lookups. Contract
        /// and exchange names are read from the contract record. Filled and canceled counts start
        /// at "0", and prices, trailing fields and order prices are copied as they are. Any
        /// exception is logged and null is returned.
        /// </summary>
        public YingSunSetInfo generateYingsunSetInfoByYingsunRequestInfo(YingSunRequestInfo info)
        {
            try
            {
                UseContract heyue = GlobalFunctions.getContractInfoFutures(info.contractNo);
                YingSunSetInfo response = new YingSunSetInfo()
                {
                    buySale = GlobalFunctions.getBuySaleByCode(info.buySale),
                    validity = GlobalFunctions.getValidityByCode(info.isPermanent),
                    canceledQuantity = "0",
                    contractName = heyue.ContractFName,
                    contractNo = info.contractNo,
                    exchangeName = heyue.FName,
                    exchangeNo = info.exchangeNo,
                    filledQuantity = "0",
                    localNo = info.localNo,
                    orderQuantity = info.orderQuantity,
                    status = GlobalFunctions.getYingSunSetStatusNameByCode(info.status),
                    stopLossDot = info.stopLossDot,
                    stopLossPrice = info.stopLossPrice,
                    stopProfitDot = info.stopProfitDot,
                    stopProfitPrice = info.stopProfitPrice,
                    triggerType = GlobalFunctions.getYingSunSetTriggerTypeNameByCode(info.triggerType),
                    userId = info.userId,
                    yingsunNo = info.yingsunNo,
                    orderType = GlobalFunctions.getOrderTypeByCd(info.orderType),
                    stopLossOrderPrice = info.stopLossOrderPrice,
                    stopProfitOrderPrice = info.stopProfitOrderPrice,
                    closeFlag = GlobalFunctions.getCloseFlagByCd(info.closeFlag),
                    traceFlag = info.traceFlag,
                    tracePriceDiff = info.tracePriceDiff,
                    openPrice = info.openPrice
                };
                return response;
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
                return null;
            }
        }
        /// <summary>
        /// Merges a server status push into the local order row. Two guards keep updates monotonic:
        /// the fill count never goes backward, and the status order only rises unless the push is a
        /// cancellation. If the fill count is unchanged, only the status is re-evaluated; otherwise
        /// the fill fields are rewritten first. The row's color is then refreshed, the
        /// pending-order grid updated, and an optional sound played on cancel.
        /// </summary>
        private void updateWeituoInfoByOrderStatusInfo(OrderStatusInfo responseInfo, UseContract heyue, WeiTuoInfo weituo, int dotLen)
        {
            try
            {
                //成交数量以服务器为准
                if (GlobalFunctions.PaseInt(weituo.okNumber) > responseInfo.filledNumber)
                {
                    // A push reporting fewer fills than already recorded is stale and is dropped.
                    // For example, local okNumber "6" against a pushed filledNumber of 4 returns
                    // here.
                    return;
                }
                //状态为已撤单可强制执行
                if (responseInfo.status == -1)
                { }
                else
                {
                    //当前委托状态大于要插入服务器的委托状态则不处理
                    if (weituo.statusOrder == -1 || weituo.statusOrder > responseInfo.status)
                    {
                        // A push with status -1 bypasses this check. Otherwise, a local
                        // statusOrder of -1, or one higher than the pushed status, drops the push.
                        return;
                    }
                }
                // Stored before branching, so the next push is compared against this status.
                weituo.statusOrder = responseInfo.status;
                // Text comparison: the fill count is unchanged, so only the status can move. This
                // relies on okNumber having the same form as int.ToString, so "6" matches 6 but
                // "06" would not.
                if (weituo.okNumber == responseInfo.filledNumber.ToString())
                {
                    if (responseInfo.filledNumber == 0)//未成交
                    {
                        // For commodity type "S", an unfilled order is never marked canceled in
                        // this path.
                        if (heyue.FCommodityType == "S")
                        {
                            //贵金属有成交时返回的状态为“已撤单”
                            //当有全部成交并已标识为“已全部成交”那用不用再标识为“已撤单”
                        }
                        else
                        {
                            // With nothing filled, only a push flagged as canceled changes the
                            // status.
                            if (responseInfo.isCanceled == "1")
                            {
                                weituo.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                            }
                        }
                    }
                    else
                    {
                        // tradeNumber and okNumber are compared as text; equality means the whole
                        // order is filled.
                        if (weituo.tradeNumber == weituo.okNumber)
                        {
                            weituo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                        }
                        else
                        {
                            //部成撤成
                            if (responseInfo.isCanceled == "1")
                            {
                                // Some fills plus the cancel flag give the
                                // partially-filled-then-canceled status.
                                weituo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                            }
                        }
                    }
                }
                else
                {
                    // The fill count changed: the average price is formatted with the contract's
                    // dotLen, while the unformatted value is kept in ActOkAdvPrice. The fee uses
                    // the global money decimals instead.
                    weituo.okAdvPrice = GlobalFunctions.getFormatMoney(responseInfo.filledAdvPrice.ToString(), dotLen);
                    weituo.ActOkAdvPrice = responseInfo.filledAdvPrice.ToString();
                    weituo.okNumber = responseInfo.filledNumber.ToString();
                    weituo.cellFontColor4 = getOkNumberColor(weituo.okNumber);
                    weituo.shouxufei = GlobalFunctions.getFormatMoney(responseInfo.filledTotalFee.ToString(), GlobalValues.moneyDotLen);
                    // The new status depends on the prior local status. A row already marked
                    // partially canceled or canceled can still become fully filled once okNumber
                    // reaches tradeNumber.
                    if (weituo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                    {
                        if (weituo.tradeNumber == weituo.okNumber)
                        {
                            weituo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                        }
                    }
                    else if (weituo.status == GlobalConstants.TRADE_STATUS_YICHEDAN)
                    {
                        if (weituo.tradeNumber == weituo.okNumber)
                        {
                            weituo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                        }
                        else if (responseInfo.filledNumber > 0)
                        {
                            // A row marked canceled that now shows fills becomes
                            // partially-filled-then-canceled.
                            weituo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                        }
                    }
                    else
                    {
                        // Example for an order still open: with tradeNumber "10", a push of 6
                        // fills and no cancel flag gives the partial status. A later push of 10
                        // fills gives the fully-filled status.
                        if (responseInfo.isCanceled == "1")
                        {
                            if (weituo.tradeNumber == weituo.okNumber)
                            {
                                weituo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                            }
                            else
                            {
                                weituo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                            }
                        }
                        else
                        {
                            if (weituo.tradeNumber == weituo.okNumber)
                            {
                                weituo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                            }
                            else
                            {
                                weituo.status = GlobalConstants.TRADE_STATUS_BUFEN;
                            }
                        }
                    }
                }
                // Color follows the final status. The exchange code decides which pending-order
                // grid, inner or outer futures, receives the row.
                weituo.cellFontColor = getStatusColor(weituo.status);
                if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code))
                {
                    updateGuaDanDataInnerByWeituoInfo(weituo);
                }
                else
                {
                    updateGuaDanDataByWeituoInfo(weituo);
                }
                if (responseInfo.isCanceled == "1")
                {
                    // The cancel sound plays only when the config entry is "1". It plays for every
                    // accepted push carrying the cancel flag.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_notice_canceled_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        // Control.Invoke runs playback on main's UI thread and makes this thread
                        // wait until that delegate returns.
                        main.Invoke(new Action(() =>
                        {
                            GlobalFunctions.playVoice(GlobalValues.canceledSoundPlayer, GlobalValues.canceledSoundFile);
                        }));
                    }
                }
            }
            catch (Exception err)
            {
                // Logged only; changes already written to weituo before the exception stay in
                // place.
                GlobalFunctions.logException(err);
            }
        }
        /// <summary>
        /// 港股账户状态变动推送数据处理
        /// </summary>
        /// <param name="obj">Obj.</param>
        public void doReceivedResponseInfoLastAccountStockHK(NetInfo obj)
        {
            // Any failure in parsing or updating is logged and the push is dropped.
            try
            {
                AccountInfo info = new AccountInfo();
                // MyReadString fills the AccountInfo from the push's text payload.
                info.MyReadString(obj.infoT);
                int accountCurrIndex = -1;
                // Linear search by accountNo; the first match wins.
                for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                {
                    if (GlobalValues.ZiJinDataListStockHK[i].accountNo == info.accountNo)
                    {
                        accountCurrIndex = i;
                        break;
                    }
                }

                // A push for an account not in the list is ignored.
                if (accountCurrIndex == -1)
                    return;
                // listCurrStatusStockHK is parallel by index to ZiJinDataListStockHK, so it must
                // have an entry for every list index. status acts as an increasing version: with 5
                // stored, a push carrying 0 or 5 is dropped, while 6 is applied and stored.
                if (info.status == 0 || info.status <= listCurrStatusStockHK[accountCurrIndex])
                {
                    return;
                }
                listCurrStatusStockHK[accountCurrIndex] = info.status;

                ZiJinInfo Item = GlobalValues.ZiJinDataListStockHK[accountCurrIndex];
                int moneyDotLen = GlobalValues.moneyDotLen;
                // Each amount is formatted with the global moneyDotLen. Several names differ
                // between the two types: fee goes to operationMoney, expiredProfit to prePingYing,
                // deposit to promiseMoney, money to todayAccount, available to todayCanUse and
                // canCashOut to FCanCashOut.
                Item.freezenMoney = GlobalFunctions.getFormatMoney(info.frozenDeposit.ToString(), moneyDotLen);
                Item.inMoney = GlobalFunctions.getFormatMoney(info.inMoney.ToString(), moneyDotLen);
                Item.operationMoney = GlobalFunctions.getFormatMoney(info.fee.ToString(), moneyDotLen);
                Item.outMoney = GlobalFunctions.getFormatMoney(info.outMoney.ToString(), moneyDotLen);
                Item.prePingYing = GlobalFunctions.getFormatMoney(info.expiredProfit.ToString(), moneyDotLen);
                Item.promiseMoney = GlobalFunctions.getFormatMoney(info.deposit.ToString(), moneyDotLen);
                Item.todayAccount = GlobalFunctions.getFormatMoney(info.money.ToString(), moneyDotLen);
                Item.keepDeposit = GlobalFunctions.getFormatMoney(info.keepDeposit.ToString(), moneyDotLen);
                Item.unaccountProfit = GlobalFunctions.getFormatMoney(info.unaccountProfit.ToString(), moneyDotLen);
                Item.unexpiredProfit = GlobalFunctions.getFormatMoney(info.unexpiredProfit.ToString(), moneyDotLen);
                Item.royalty = GlobalFunctions.getFormatMoney(info.royalty.ToString(), moneyDotLen);
                Item.todayCanUse = GlobalFunctions.getFormatMoney(info.available.ToString(), moneyDotLen);
                Item.todayTotal = GlobalFunctions.getFormatMoney(info.todayTotal.ToString(), moneyDotLen);
                Item.BorrowValue = GlobalFunctions.getFormatMoney(info.BorrowValue.ToString(), moneyDotLen);
                Item.MarginLimit = GlobalFunctions.getFormatMoney(info.MarginLimit.ToString(), moneyDotLen);
                Item.T1 = GlobalFunctions.getFormatMoney(info.T1.ToString(), moneyDotLen);
                Item.T2 = GlobalFunctions.getFormatMoney(info.T2.ToString(), moneyDotLen);
                Item.T3 = GlobalFunctions.getFormatMoney(info.T3.ToString(), moneyDotLen);
                Item.TN = GlobalFunctions.getFormatMoney(info.TN.ToString(), moneyDotLen);
                Item.FCanCashOut = GlobalFunctions.getFormatMoney(info.canCashOut.ToString(), moneyDotLen);

                // The trade view refresh runs on a Task that sleeps one second off the UI thread,
                // then posts to main with BeginInvoke. The form is checked again there because it
                // may have closed during the delay.
                if (GlobalFunctions.FormIsExist((int)FormKeys.FormTradeStockHK))
                {
                    Action act = () =>
                    {
                        System.Threading.Thread.Sleep(1000);
                        main.BeginInvoke(new Action(() =>
                        {
                            if (GlobalFunctions.FormIsExist((int)FormKeys.FormTradeStockHK))
                            {
                                (GlobalFunctions.getFormByFormKey((int)FormKeys.FormTradeStockHK) as FormTradeStockHK).updateAccountInfo();
                            }
                        }));
                    };
                    Task task = new Task(act);
                    task.Start();
                }
                // The deposit and withdrawal view is refreshed without delay, posted to the UI
                // thread and rechecked there.
                if (GlobalFunctions.FormIsExist((int)FormKeys.FormAccessMoney))
                {
                    main.BeginInvoke(new Action(() =>
                    {
                        if (GlobalFunctions.FormIsExist((int)FormKeys.FormAccessMoney))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormKeys.FormAccessMoney) as FormAccessMoney).AccountCurrencyNo_SelectedIndexChanged();
                        }
                    }));
                }
                if (GlobalFunctions.FormIsExist((int)FormKeys.FormMoneyApply))
                {
                    main.BeginInvoke(new Action(() =>
                    {
                        // Here the null result of the as-cast serves as the existence check, and
                        // both currency handlers are rerun.
                        FormMoneyApply form = (GlobalFunctions.getFormByFormKey((int)FormKeys.FormMoneyApply) as FormMoneyApply);
                        if (form != null)
                        {
                            form.IntoCurrency_SelectedIndexChanged();
                            form.OutCurrency_SelectedIndexChanged();
                        }
                    }));
                }
            }
            catch (Exception err)
            {
                // Logged and swallowed, like the other handlers.
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 美股账户状态变动推送数据处理
        /// </summary>
        /// <param name="obj">Obj.</param>
        public void doReceivedResponseInfoLastAccountStockAM(NetInfo obj)
        {
            // Parsing, index lookup, status gate and field formatting follow the HK handler step
            // for step. Afterward only the FormTradeStockAM view is refreshed.
            try
            {
                AccountInfo info = new AccountInfo();
                info.MyReadString(obj.infoT);
                int accountCurrIndex = -1;
                for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                {
                    if (GlobalValues.ZiJinDataListStockHK[i].accountNo == info.accountNo)
                    {
                        accountCurrIndex = i;
                        break;
                    }
                }

                if (accountCurrIndex == -1)
                    return;
                // Same version rule as the HK handler: a status of 0, or one not above the stored
                // value, drops the push.
                if (info.status == 0 || info.status <= listCurrStatusStockHK[accountCurrIndex])
                {
                    return;
                }
                listCurrStatusStockHK[accountCurrIndex] = info.status;

                ZiJinInfo Item = GlobalValues.ZiJinDataListStockHK[accountCurrIndex];
                int moneyDotLen = GlobalValues.moneyDotLen;
                Item.freezenMoney = GlobalFunctions.getFormatMoney(info.frozenDeposit.ToString(), moneyDotLen);
                Item.inMoney = GlobalFunctions.getFormatMoney(info.inMoney.ToString(), moneyDotLen);
                Item.operationMoney = GlobalFunctions.getFormatMoney(info.fee.ToString(), moneyDotLen);
                Item.outMoney = GlobalFunctions.getFormatMoney(info.outMoney.ToString(), moneyDotLen);
                Item.prePingYing = GlobalFunctions.getFormatMoney(info.expiredProfit.ToString(), moneyDotLen);
                Item.promiseMoney = GlobalFunctions.getFormatMoney(info.deposit.ToString(), moneyDotLen);
                Item.todayAccount = GlobalFunctions.getFormatMoney(info.money.ToString(), moneyDotLen);
                Item.keepDeposit = GlobalFunctions.getFormatMoney(info.keepDeposit.ToString(), moneyDotLen);
                Item.unaccountProfit = GlobalFunctions.getFormatMoney(info.unaccountProfit.ToString(), moneyDotLen);
                Item.unexpiredProfit = GlobalFunctions.getFormatMoney(info.unexpiredProfit.ToString(), moneyDotLen);
                Item.royalty = GlobalFunctions.getFormatMoney(info.royalty.ToString(), moneyDotLen);
                Item.todayCanUse = GlobalFunctions.getFormatMoney(info.available.ToString(), moneyDotLen);
                Item.todayTotal = GlobalFunctions.getFormatMoney(info.todayTotal.ToString(), moneyDotLen);
                Item.BorrowValue = GlobalFunctions.getFormatMoney(info.BorrowValue.ToString(), moneyDotLen);
                Item.MarginLimit = GlobalFunctions.getFormatMoney(info.MarginLimit.ToString(), moneyDotLen);
                Item.T1 = GlobalFunctions.getFormatMoney(info.T1.ToString(), moneyDotLen);
                Item.T2 = GlobalFunctions.getFormatMoney(info.T2.ToString(), moneyDotLen);
                Item.T3 = GlobalFunctions.getFormatMoney(info.T3.ToString(), moneyDotLen);
                Item.TN = GlobalFunctions.getFormatMoney(info.TN.ToString(), moneyDotLen);
                Item.FCanCashOut = GlobalFunctions.getFormatMoney(info.canCashOut.ToString(), moneyDotLen);

                // Same one-second delayed refresh as the HK handler, with a recheck on the UI
                // thread in case the form has closed.
                if (GlobalFunctions.FormIsExist((int)FormKeys.FormTradeStockAM))
                {
                    Action act = () =>
                    {
                        System.Threading.Thread.Sleep(1000);
                        main.BeginInvoke(new Action(() =>
                        {
                            if (GlobalFunctions.FormIsExist((int)FormKeys.FormTradeStockAM))
                            {
                                (GlobalFunctions.getFormByFormKey((int)FormKeys.FormTradeStockAM) as FormTradeStockAM).updateAccountInfo();
                            }
                        }));
                    };
                    Task task = new Task(act);
                    task.Start();
                }
            }
            catch (Exception err)
            {
                // Logged and swallowed.
                GlobalFunctions.logException(err);
            }
        }
        /// <summary>
        /// A股账户状态变动推送数据处理
        /// </summary>
        /// <param name="obj">Obj.</param>
        public void doReceivedResponseInfoLastAccountStockCN(NetInfo obj)
        {
            // Matches against ZiJinDataListStockCN and its parallel status array
            // listCurrStatusStockCN, then writes fewer fields than the HK handler.
            try
            {
                AccountInfo info = new AccountInfo();
                info.MyReadString(obj.infoT);
                int accountCurrIndex = -1;
                for (int i = 0; i < GlobalValues.ZiJinDataListStockCN.Count; i++)
                {
                    if (GlobalValues.ZiJinDataListStockCN[i].accountNo == info.accountNo)
                    {
                        accountCurrIndex = i;
                        break;
                    }
                }

                // Pushes for accounts not in the list are ignored.
                if (accountCurrIndex == -1)
                    return;

                //A股交易登录账号不判断状态
                if (GlobalValues.isTradeStockCN)
                {
                    // The version gate applies only when isTradeStockCN is true. Otherwise every
                    // push for a matched account is applied, and the stored status is left
                    // unchanged.
                    if (info.status == 0 || info.status <= listCurrStatusStockCN[accountCurrIndex])
                    {
                        return;
                    }
                    listCurrStatusStockCN[accountCurrIndex] = info.status;
                }

                // Only seven fields are written. Unlike the HK handler, todayTotal lands in
                // userBalance.
                ZiJinInfo Item = GlobalValues.ZiJinDataListStockCN[accountCurrIndex];
                int moneyDotLen = GlobalValues.moneyDotLen;
                Item.freezenMoney = GlobalFunctions.getFormatMoney(info.frozenDeposit.ToString(), moneyDotLen);
                Item.inMoney = GlobalFunctions.getFormatMoney(info.inMoney.ToString(), moneyDotLen);
                Item.operationMoney = GlobalFunctions.getFormatMoney(info.fee.ToString(), moneyDotLen);
                Item.outMoney = GlobalFunctions.getFormatMoney(info.outMoney.ToString(), moneyDotLen);
                Item.prePingYing = GlobalFunctions.getFormatMoney(info.expiredProfit.ToString(), moneyDotLen);
                Item.userBalance = GlobalFunctions.getFormatMoney(info.todayTotal.ToString(), moneyDotLen);
                Item.todayCanUse = GlobalFunctions.getFormatMoney(info.available.ToString(), moneyDotLen);

                // One-second delayed refresh of the trade view, rechecked on the UI thread before
                // calling updateAccountInfo.
                if (GlobalFunctions.FormIsExist((int)FormKeys.FormTradeStockCN))
                {
                    Action act1 = () =>
                    {
                        System.Threading.Thread.Sleep(1000);
                        main.BeginInvoke(new Action(() =>
                        {
                            if (GlobalFunctions.FormIsExist((int)FormKeys.FormTradeStockCN))
                            {
                                (GlobalFunctions.getFormByFormKey((int)FormKeys.FormTradeStockCN) as FormTradeStockCN).updateAccountInfo();
                            }
                        }));
                    };
                    Task task1 = new Task(act1);
                    task1.Start();
                }
            }
            catch (Exception err)
            {
                // Logged and swallowed.
                GlobalFunctions.logException(err);
            }
        }
    }
}
