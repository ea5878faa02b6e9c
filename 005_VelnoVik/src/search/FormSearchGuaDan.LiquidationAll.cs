/*
 * Closes every holding shown on the selected tab by sending orders in the opposite direction. The
 * button handler resets the shared cancel state, runs a cancel step, and only then calls
 * LiquidationAll. CanCancelOrderList checks the hold list, asks for confirmation, records each
 * holding's tradable volume in stockHoldHis, and queues resting orders that oppose a holding in
 * CancelOrderDic. LiquidationAll loops over the holdings for the selected market, adds back the
 * unfilled volume of orders marked as cancelled, prices each order five price steps through the
 * market, and passes it to Order. Order reads this.stockInfo, so every caller sets that field to
 * the contract first; the packaged order leaves through the InfoHandler event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;

namespace VelnoVik.search {
    public partial class FormSearchGuaDan : DummyDoc, FormInterface {

        /// <summary>
        /// Resets CancelAllFlag and CancelOrderDic so results from an earlier click cannot carry
        /// over, then runs the cancel step. LiquidationAll is reached only when that step returns
        /// true and CancelAllFlag is still false afterwards. An exception is logged and swallowed,
        /// so nothing is sent once the cancel step throws.
        /// </summary>
        private void button_LiquidationAll_Click(object sender, EventArgs e) {
            try {
                GlobalValues.CancelAllFlag = false;
                GlobalValues.CancelOrderDic.Clear();
                if (this.CancelBeforeLiquidationAll()) {
                    if (!GlobalValues.CancelAllFlag)    // 如果取消结果不是取消完全成功，那么终止继续下单.
                    {
                        this.LiquidationAll();
                    }
                }
            } catch (Exception err) {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Picks the market by comparing the selected tab's text with each tab page's text, so at
        /// most one branch runs, and nothing is sent when no text matches. Each branch fills the
        /// shared locals below and calls Order once for each side it closes. The three stock
        /// branches read stockHoldHis and CancelOrderDic, which must be filled before this runs;
        /// the two futures branches use position totals instead. An exception stops the rest of the
        /// loop and is only logged.
        /// </summary>
        public void LiquidationAll() {
            try {
                GlobalFunctions.logOperation("持仓查询窗体全部清仓按钮操作");

                // These locals are shared by every loop iteration, so a field that a branch does
                // not set keeps the value it had for the previous order.
                string account = "";
                string localNo = "";
                string exchangeAndStockCode = "";
                string buySale = "";
                string price = "";
                string volume = "";
                string orderType = "";

                string userType = "";

                // 港股通.
                if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageStockHK.Text) {
                    // Skips a holding when it has no quote record, when its code does not match
                    // the record's code, or when GetCanTradePrice finds no non-zero price.
                    foreach (var holdInfo in TradeDataManager.StockHKEX.ChiCangDataList) {
                        this.stockInfo = GlobalFunctions.getStockInfoStockHK(holdInfo.FCommodityNo);
                        if (stockInfo == null) {
                            continue;
                        }
                        if (holdInfo.FCommodityNo != stockInfo.code) {
                            continue;
                        }

                        if (GlobalFunctions.PaseDecimal(GetCanTradePrice(holdInfo.FDirect, stockInfo)) == decimal.Zero) {
                            continue;
                        }

                        // 01.生成报单指令所需的各参数.
                        ZiJinInfo zijinInfo = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                        if (zijinInfo == null) {
                            continue;
                        }
                        account = zijinInfo.accountNo;
                        // Sellable volume is the tradable volume from the hold list plus the
                        // unfilled part (tradeNumber minus okNumber) of each queued order for this
                        // code whose status shows it as cancelled. For example, 500 tradable plus
                        // a cancelled 300-share order with 100 filled gives 700. Orders still
                        // waiting for cancellation add nothing.
                        int stockHoldCanUseCount = GlobalFunctions.PaseInt(this.stockHoldHis[stockInfo.code]);
                        stockHoldCanUseCount +=
                            GlobalValues.CancelOrderDic.Where(
                                x => x.Key.code == stockInfo.code && (x.Key.status == GlobalConstants.TRADE_STATUS_YICHEDAN || x.Key.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)).Sum(
                                    x => GlobalFunctions.PaseInt(x.Key.tradeNumber) - GlobalFunctions.PaseInt(x.Key.okNumber));
                        // Nothing is sent when the total is zero or negative.
                        if (stockHoldCanUseCount <= 0) continue;

                        userType = FormTradeStockHK.userType;  // 港股通下单.

                        localNo = GlobalFunctions.getNextLocalNumberStockHK();
                        exchangeAndStockCode = CommandCode.OrderStockHK;
                        // The stock branches only close long holdings, so each order is a sell
                        // ("2", the code IsSameBuySaleDirection uses for sell).
                        buySale = "2";

                        volume = stockHoldCanUseCount.ToString();

                        orderType = "7";

                        // The limit price is five minimum price steps below the bid, so the sell
                        // crosses the spread. A bid of 10.00 with a 0.01 step gives 9.95,
                        // formatted to the stock's decimal places.
                        decimal tempPriceSlice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo));
                        int movePerGrid = 5;
                        price = GlobalFunctions.getFormatMoney(
                            (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(this.stockInfo.buyPrice))
                             - tempPriceSlice * movePerGrid).ToString(), GlobalFunctions.getMoneyDotLength(stockInfo, decimal.Zero));

                        this.Order(
                            account,
                            exchangeAndStockCode,
                            localNo,
                            buySale,
                            price,
                            volume,
                            orderType,
                            userType);
                    }
                } else if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageStockAM.Text) {
                    // Unlike the HK branch, these holdings are not filtered by quote availability
                    // or code match before ordering.
                    foreach (var holdInfo in TradeDataManager.StockNASD.ChiCangDataList) {
                        this.stockInfo = GlobalFunctions.getStockInfoStockHK(holdInfo.FCommodityNo);

                        // 01.生成报单指令所需的各参数.
                        ZiJinInfo zijinInfo = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                        if (zijinInfo == null) {
                            continue;
                        }
                        account = zijinInfo.accountNo;

                        int stockHoldCanUseCount = GlobalFunctions.PaseInt(this.stockHoldHis[stockInfo.code]);
                        stockHoldCanUseCount +=
                            GlobalValues.CancelOrderDic.Where(
                                x => x.Key.code == stockInfo.code && (x.Key.status == GlobalConstants.TRADE_STATUS_YICHEDAN || x.Key.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)).Sum(
                                    x => GlobalFunctions.PaseInt(x.Key.tradeNumber) - GlobalFunctions.PaseInt(x.Key.okNumber));

                        if (stockHoldCanUseCount <= 0) continue;

                        userType = FormTradeStockAM.userType;  // 美股下单.

                        localNo = GlobalFunctions.getNextLocalNumberStockAM();
                        // All three stock branches use the same command code; only userType, the
                        // local-number sequence, order type and price differ.
                        exchangeAndStockCode = CommandCode.OrderStockHK;
                        buySale = "2";

                        volume = stockHoldCanUseCount.ToString();

                        // With order type "2" the price is left empty, so no offset is computed
                        // and Order sends an empty price.
                        orderType = "2";
                        price = "";
                        this.Order(
                            account,
                            exchangeAndStockCode,
                            localNo,
                            buySale,
                            price,
                            volume,
                            orderType,
                            userType);
                    }
                } else if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageStockCN.Text) {
                    // A-share holdings come from the detail list in GlobalValues, not from
                    // TradeDataManager.
                    foreach (var holdInfo in GlobalValues.ChiCangDetailDataListStockCN) {
                        this.stockInfo = GlobalFunctions.getStockInfoStockHK(holdInfo.FCommodityNo);

                        // 01.生成报单指令所需的各参数.
                        ZiJinInfo zijinInfo = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                        if (zijinInfo == null) {
                            continue;
                        }
                        account = zijinInfo.accountNo;
                        // When A-share trading is off, the order goes under the current A-share
                        // user instead of the resolved account. Order applies a similar
                        // substitution when userType is "2".
                        if (!GlobalValues.isTradeStockCN) {
                            account = GlobalValues.CurrentUserStockCN;
                        }

                        int stockHoldCanUseCount = GlobalFunctions.PaseInt(this.stockHoldHis[stockInfo.code]);
                        stockHoldCanUseCount +=
                            GlobalValues.CancelOrderDic.Where(
                                x => x.Key.code == stockInfo.code && (x.Key.status == GlobalConstants.TRADE_STATUS_YICHEDAN || x.Key.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)).Sum(
                                    x => GlobalFunctions.PaseInt(x.Key.tradeNumber) - GlobalFunctions.PaseInt(x.Key.okNumber));

                        if (stockHoldCanUseCount <= 0) continue;

                        this.stockInfo = GlobalFunctions.getStockInfoStockHK(holdInfo.FCommodityNo);

                        userType = FormTradeStockCN.userType;  // A股下单.

                        localNo = GlobalFunctions.getNextLocalNumberStockCN();
                        exchangeAndStockCode = CommandCode.OrderStockHK;
                        buySale = "2";

                        volume = stockHoldCanUseCount.ToString();

                        orderType = "6";

                        // Same pricing as the HK branch: five price steps below the bid.
                        decimal tempPriceSlice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo));
                        int movePerGrid = 5;
                        price = GlobalFunctions.getFormatMoney(
                            (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(this.stockInfo.buyPrice))
                             - tempPriceSlice * movePerGrid).ToString(), GlobalFunctions.getMoneyDotLength(stockInfo, decimal.Zero));

                        this.Order(
                            account,
                            exchangeAndStockCode,
                            localNo,
                            buySale,
                            price,
                            volume,
                            orderType,
                            userType);
                    }
                } else if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageFutures.Text) {
                    // Combines futures position details into one row per contract code. LME rows
                    // count only when they are today's positions; rows from other exchanges always
                    // count. buyNum and saleNum are the summed filled volumes (okNumber) for each
                    // side. For example, buys of 3 and 2 with a sell of 1 give buyNum 5 and
                    // saleNum 1.
                    var fcharv = from x in GlobalValues.ChiCangDetailDataList
                                 where x.jiaoyisuo_code != "LME" ||
                                       x.chicangType == GlobalConstants.TRADE_CHICANG_TYPE_TODAY
                                 group x by new { x.code }
                                     into g
                                     select
                                         new
                                         {
                                             code = g.Key.code,
                                             buyNum = g.Where(x => x.buySale == GlobalConstants.TRADE_BUYSALE_BUY).Sum(m => GlobalFunctions.PaseInt(m.okNumber)),
                                             saleNum = g.Where(x => x.buySale == GlobalConstants.TRADE_BUYSALE_SALE).Sum(m => GlobalFunctions.PaseInt(m.okNumber))
                                         };
                    // Only the net position is closed, so long and short lots that offset each
                    // other on a contract are left alone by this loop.
                    foreach (var temp in fcharv) {
                        // 查找对应的stockinfo.
                        this.stockInfo = GlobalFunctions.getStockInfoFutures(temp.code);

                        // 01.生成报单指令所需的各参数.
                        ZiJinInfo zijinInfo = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                        if (zijinInfo == null) {
                            continue;
                        }
                        account = zijinInfo.accountNo;

                        orderType = "2";  // 默认是对手价下单.

                        // Futures use the general order command, not the stock one.
                        exchangeAndStockCode = CommandCode.ORDER;

                        userType = FormTradeFutures.userType;

                        // When checkIsSupportOrderType returns false for this contract, the order
                        // switches to type "1" with an explicit price: the bid, or the last price
                        // when the bid is zero. The contract is skipped when both are zero. When
                        // the check passes, price is not set here.
                        if ((temp.buyNum > temp.saleNum)) {
                            if (!GlobalFunctions.checkIsSupportOrderType(this.stockInfo.jiaoyisuo, this.stockInfo.commodityNo,
                                "2", "1")) {
                                orderType = "1";
                                price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                                if (GlobalFunctions.PaseDecimal(price) == decimal.Zero) {
                                    price = GlobalFunctions.getMarketHideData(stockInfo.currPrice);
                                }
                                if (GlobalFunctions.PaseDecimal(price) == decimal.Zero) {
                                    continue;
                                }
                                decimal tempPriceSlice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo));
                                int movePerGrid = 5;
                                // The offset is taken from the price chosen above.
                                price = GlobalFunctions.getFormatMoney(
                                    (GlobalFunctions.PaseDecimal(
                                        price)
                                     - tempPriceSlice * movePerGrid).ToString(), GlobalFunctions.getMoneyDotLength(stockInfo, decimal.Zero));
                            }
                            // Each side that is sent takes its own local number from the futures
                            // sequence.
                            localNo = GlobalFunctions.getNextLocalNumberFutures();
                            buySale = "2";
                            // Volume is the net long size, so buyNum 5 and saleNum 1 close 4 lots
                            // with a sell.
                            volume = (temp.buyNum - temp.saleNum).ToString();

                            this.Order(
                                account,
                                exchangeAndStockCode,
                                localNo,
                                buySale,
                                price,
                                volume,
                                orderType,
                                userType);
                        }

                        // Net short positions are bought back at best ask plus five ticks; equal
                        // buy and sell totals send nothing.
                        if (temp.saleNum > temp.buyNum) {
                            // Works like the long case in reverse: the fallback starts from the
                            // ask and adds the offset. An ask of 100.0 with a 0.5 step gives
                            // 102.5.
                            if (!GlobalFunctions.checkIsSupportOrderType(this.stockInfo.jiaoyisuo, this.stockInfo.commodityNo,
                                "2", "1")) {
                                orderType = "1";
                                price = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                                if (GlobalFunctions.PaseDecimal(price) == decimal.Zero) {
                                    price = GlobalFunctions.getMarketHideData(stockInfo.currPrice);
                                }
                                if (GlobalFunctions.PaseDecimal(price) == decimal.Zero) {
                                    continue;
                                }
                                decimal tempPriceSlice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo));
                                int movePerGrid = 5;
                                price = GlobalFunctions.getFormatMoney(
                                    (GlobalFunctions.PaseDecimal(
                                        price)
                                     + tempPriceSlice * movePerGrid).ToString(), GlobalFunctions.getMoneyDotLength(stockInfo, decimal.Zero));
                            }
                            localNo = GlobalFunctions.getNextLocalNumberFutures();
                            buySale = "1";
                            // Volume is the net short size, sent as a buy ("1").
                            volume = (temp.saleNum - temp.buyNum).ToString();

                            this.Order(
                                account,
                                exchangeAndStockCode,
                                localNo,
                                buySale,
                                price,
                                volume,
                                orderType,
                                userType);
                        }
                    }
                } else if (this.tabControl_GuaDanSearch.SelectedTab.Text == this.tabPageFuturesCN.Text) {
                    // This branch does its own empty-list check and confirmation. Cancel, which is
                    // the default button, sends nothing.
                    if (GlobalValues.ChiCangDataCNList.Count == 0) {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100455"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                        return;
                    }
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100344"), GlobalFunctions.getTxtByKey("Msg_Title_200000"),
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel) {
                        return;
                    }

                    // Long and short totals are closed separately, so a contract holding both
                    // sides gets two orders, each with its own local number.
                    foreach (HoldInfoInner temp in GlobalValues.ChiCangDataCNList) {
                        // 查找对应的stockinfo.
                        StockInfo tempStockInfo = GlobalFunctions.getStockInfoFuturesInner(temp.code);
                        // The field must be set because Order reads the exchange and contract code
                        // from this.stockInfo, not from its arguments.
                        this.stockInfo = tempStockInfo;

                        // 01.生成报单指令所需的各参数.
                        ZiJinInfo zijinInfo = GlobalFunctions.getZiJinInfoByStockInfo(tempStockInfo);
                        if (zijinInfo == null) {
                            continue;
                        }
                        account = zijinInfo.accountNo;

                        exchangeAndStockCode = CommandCode.ORDER;

                        orderType = "1";

                        userType = FormTradeFuturesCN.userType;

                        // Long totals are sold at five price steps below the bid. This branch has
                        // no order-type support check and no last-price fallback.
                        if ((temp.totalHoldBuyNumber > 0)) {
                            localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                            buySale = "2";
                            volume = temp.totalHoldBuyNumber.ToString();

                            orderType = "1";
                            decimal tempPriceSlice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(tempStockInfo));
                            int movePerGrid = 5;
                            price = GlobalFunctions.getFormatMoney(
                                (GlobalFunctions.PaseDecimal(
                                    GlobalFunctions.getMarketHideData(tempStockInfo.buyPrice))
                                 - tempPriceSlice * movePerGrid).ToString(), GlobalFunctions.getMoneyDotLength(tempStockInfo, decimal.Zero));

                            this.Order(
                                account,
                                exchangeAndStockCode,
                                localNo,
                                buySale,
                                price,
                                volume,
                                orderType,
                                userType);
                        }

                        // Short totals are bought back at five price steps above the ask. A
                        // contract can reach both blocks in one pass.
                        if (temp.totalHoldSaleNumber > 0) {
                            localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                            buySale = "1";
                            volume = temp.totalHoldSaleNumber.ToString();

                            orderType = "1";
                            decimal tempPriceSlice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(tempStockInfo));
                            int movePerGrid = 5;
                            price = GlobalFunctions.getFormatMoney(
                                (GlobalFunctions.PaseDecimal(
                                        GlobalFunctions.getMarketHideData(tempStockInfo.salePrice))
                                 + tempPriceSlice * movePerGrid)
                                    .ToString(), GlobalFunctions.getMoneyDotLength(tempStockInfo, decimal.Zero));

                            this.Order(
                                account,
                                exchangeAndStockCode,
                                localNo,
                                buySale,
                                price,
                                volume,
                                orderType,
                                userType);
                        }
                    }
                }
            } catch (Exception err) {
                GlobalFunctions.logException(err);
            }
        }

        #region 一键报单.

        /// <summary>
        /// 生成下单指令,并发送给服务器.
        /// </summary>
        /// <param name="accountNo">账户.</param>
        /// <param name="orderCommand">下单指令.</param>
        /// <param name="localNo">本地编号.</param>
        /// <param name="buySale">买卖方向.</param>
        /// <param name="orderPrice">下单价格.</param>
        /// <param name="orderVol">下单数量.</param>
        /// <param name="priceType">价格类型.</param>
        /// <param name="userType">账户类型.</param>
        /// <param name="kaiping">开平标志.</param>
        public void Order(string accountNo, string orderCommand, string localNo, string buySale, string orderPrice, string orderVol, string priceType, string userType, string kaiping = "") {
            // Builds the envelope (NetInfo) and the serialized order body (OrderInfo) from the
            // arguments plus this.stockInfo, then hands them to Order(InfoData) as a
            // close-position send. Every call in this file leaves kaiping empty, so addReduce is
            // sent empty.
            try {
                NetInfo info = new NetInfo();
                // For userType "2" with A-share trading off, the account becomes the current
                // A-share user and clientNo is the userType string itself. In every other case,
                // the given account is used and clientNo is looked up from the user type.
                if (userType == "2") {
                    if (GlobalValues.isTradeStockCN) {
                        info.accountNo = accountNo;
                        info.clientNo = GlobalFunctions.GetUserIdByUserType(userType);
                    } else {
                        info.accountNo = GlobalValues.CurrentUserStockCN;
                        info.clientNo = userType;
                    }
                } else {
                    info.accountNo = accountNo;
                    info.clientNo = GlobalFunctions.GetUserIdByUserType(userType);
                }
                info.exchangeCode = stockInfo.jiaoyisuo;
                info.code = orderCommand;
                // todayCanUse carries the user type in the envelope.
                info.todayCanUse = userType;
                info.localSystemCode = localNo;

                OrderInfo orderInfo = new OrderInfo();
                // The exchange code is left out of the order body for US-market stocks, although
                // the envelope above still carries it.
                if (stockInfo.MarketType != GlobalConstants.MarketType_StockAM) {
                    orderInfo.exchangeCode = stockInfo.jiaoyisuo;
                }
                orderInfo.code = stockInfo.code;
                orderInfo.buySale = buySale;
                orderInfo.orderNumber = orderVol;
                orderInfo.orderPrice = orderPrice;
                orderInfo.priceType = priceType;
                // FIsRiskOrder "C" and validDate "1" are set the same way for every order sent by
                // this method.
                orderInfo.FIsRiskOrder = "C";
                // The body takes its account from the envelope, so the A-share substitution above
                // also applies inside the serialized order.
                orderInfo.accountNo = info.accountNo;
                orderInfo.validDate = "1";
                orderInfo.addReduce = kaiping;
                orderInfo.userId = GlobalFunctions.GetUserIdByUserType(userType);
                // The order body travels as a string inside the envelope, so it must be complete
                // before this line.
                info.infoT = orderInfo.MyToString();

                InfoData data = new InfoData();
                data.Info = info;
                data.InfoType = InfoType.Pingcang_Send_OrderInfo;
                Order(data);
            } catch (Exception err) {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Raises InfoHandler with this form as the sender. An exception here is logged and not
        /// rethrown, so the caller cannot tell that the send failed.
        /// </summary>
        public void Order(InfoData data) {
            try {
                this.InfoHandler(this, new InfoEvent(data));
            } catch (Exception err) {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Checks and prepares a stock liquidation, returning false after a message when the hold
        /// list is empty, the market is closed, or the user cancels a dialog. Along the way it
        /// stores each holding's tradable volume in stockHoldHis. For each resting order that
        /// opposes a holding, it adds the order record to CancelOrderDic (value false) and, with
        /// its StockInfo, to needCancelWeituoList. orderType 1 turns on the missing-price check.
        /// </summary>
        private bool CanCancelOrderList(BindingList<HoldInfoDispStockHK> holdList, BindingList<GuaDanInfo> restingOrderList,
            List<KeyValuePair<WeiTuoInfo, StockInfo>> needCancelWeituoList, int orderType = 1) {
            try {
                // 01. 判断持仓列表是否有数据，无数据的话直接返回提示.
                if (holdList.Count == 0) {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100454"),
                        GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                    return false;
                }

                // The trading-hours check uses the market of the last holding only. HK and US
                // markets are checked; other markets skip the check.
                this.stockInfo = GlobalFunctions.getStockInfoStockHK(holdList.LastOrDefault().FCommodityNo);
                // 市场为港股通，美股，判断是否交易时段，是否为交易日进行判断.
                if (this.stockInfo.MarketType == GlobalConstants.MarketType_StockHK ||
                    this.stockInfo.MarketType == GlobalConstants.MarketType_StockAM) {
                    string tip = "";
                    if (GlobalFunctions.istradeCan(this.stockInfo.MarketType, ref tip) == false) {
                        MessageBox.Show(tip);
                        return false;
                    }
                }

                // 2. 确认对话框.
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100455"),
                    GlobalFunctions.getTxtByKey("Msg_Title_200000"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel) {
                    return false;
                }
                // ToDictionary throws on a repeated FCommodityNo; the catch below then logs it and
                // returns false.
                this.stockHoldHis = holdList.ToDictionary(x => x.FCommodityNo, y => y.FCanTradeVol);
                if (restingOrderList.Count == 0)  // 如果挂单记录为空，直接返回真.
                {
                    return true;
                }

                bool isFirst = true;
                // Only orders in the three listed statuses can be cancelled; orders in any other
                // status are left untouched.
                List<GuaDanInfo> restingOrderList2 = restingOrderList.Where(x => x.status == GlobalConstants.TRADE_STATUS_YIPAIDUI
                    || x.status == GlobalConstants.TRADE_STATUS_BUFEN || x.status == GlobalConstants.TRADE_STATUS_DAISONGCHU).ToList();
                foreach (var holdInfo in holdList) {
                    this.stockInfo = GlobalFunctions.getStockInfoStockHK(holdInfo.FCommodityNo);
                    if (stockInfo == null) {
                        continue;
                    }
                    if (holdInfo.FCommodityNo != stockInfo.code) continue;

                    // With orderType 1, a holding without a usable price is left out of
                    // cancellation. The first such holding asks once whether to go on: Cancel
                    // returns false, and OK skips this holding and any later ones without asking
                    // again.
                    if (((orderType == 1)) &&
                        (GlobalFunctions.PaseDecimal(GetCanTradePrice(holdInfo.FDirect, stockInfo)) == decimal.Zero)) {
                        if (isFirst) {
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100460"),
                                GlobalFunctions.getTxtByKey("Msg_Title_200000"),
                                MessageBoxButtons.OKCancel) ==
                                DialogResult.Cancel) {
                                return false;
                            }
                            isFirst = false;
                        }
                        continue;
                    }

                    foreach (GuaDanInfo guaDanInfo in restingOrderList2) {
                        // 取消与持仓方向相反的挂单.
                        if (holdInfo.FCommodityNo != guaDanInfo.code) continue;
                        // IsSameBuySaleDirection accepts both hold and trade direction codes, so a
                        // long holding cancels resting sell orders and keeps resting buys.
                        if (this.IsSameBuySaleDirection(holdInfo.FDirect, guaDanInfo.buySale)) continue;

                        // The order record is looked up by exchange, the split character and the
                        // order number; an order with no record is not queued for cancellation.
                        WeiTuoInfo weiTuoInfo = GlobalFunctions.getWeituoInfoByOrderNo(stockInfo.jiaoyisuo + GlobalConstants.ExchangeAndContract_SplitChar + guaDanInfo.orderNo);
                        if (weiTuoInfo != null) {
                            // CancelOrderDic is keyed by the order record, and LiquidationAll
                            // later reads each key's status and volumes from it.
                            GlobalValues.CancelOrderDic.Add(weiTuoInfo, false);
                            needCancelWeituoList.Add(new KeyValuePair<WeiTuoInfo, StockInfo>(weiTuoInfo, stockInfo));
                        }
                    }
                }
                return true;
            } catch (Exception err) {
                GlobalFunctions.logException(err);
                return false;
            }
        }

        /// <summary>
        /// 获取可操作的策略单价格.
        /// </summary>
        /// <param name="buySaleDirect">买卖方向.</param>
        /// <param name="cstockInfo">parameter description.</param>
        /// <returns>return value.</returns>
        private string GetCanTradePrice(string buySaleDirect, StockInfo cstockInfo) {
            // Returns the ask for a long direction and the bid for a short one, accepting either
            // hold or trade direction codes; any other direction leaves the price empty. When that
            // price parses to zero, the last price is returned instead, and it may also be zero.
            // An exception returns "0", which callers treat as no price.
            try {
                string canTradePrice = "";
                if (buySaleDirect == GlobalConstants.HOLD_DIRECTORY_BUY || buySaleDirect == GlobalConstants.TRADE_BUYSALE_BUY) {
                    canTradePrice = GlobalFunctions.getMarketHideData(cstockInfo.salePrice);
                } else if (buySaleDirect == GlobalConstants.HOLD_DIRECTORY_SALE || buySaleDirect == GlobalConstants.TRADE_BUYSALE_SALE) {
                    canTradePrice = GlobalFunctions.getMarketHideData(cstockInfo.buyPrice);
                }
                if (GlobalFunctions.PaseDecimal(canTradePrice) == decimal.Zero) {
                    return GlobalFunctions.getMarketHideData(cstockInfo.currPrice);
                }
                return canTradePrice;
            } catch (Exception err) {
                GlobalFunctions.logException(err);
                return "0";
            }
        }

        #endregion 一键报单.

        /// <summary>
        /// 是否是相同的买卖方向.
        /// </summary>
        /// <param name="direction1">direction1.</param>
        /// <param name="direction2">direction2.</param>
        /// <returns>return value.</returns>
        private bool IsSameBuySaleDirection(string direction1, string direction2) {
            // Maps both arguments to "1" for buy and "2" for sell, so a hold code and a trade code
            // for the same side compare equal. Unknown values map to different markers ("-1" and
            // "-2"), so two unrecognized directions never count as the same. An unknown hold
            // direction against any order therefore returns false.
            try {
                if (direction1 == GlobalConstants.TRADE_BUYSALE_BUY || direction1 == GlobalConstants.HOLD_DIRECTORY_BUY) {
                    direction1 = "1";
                } else if (direction1 == GlobalConstants.TRADE_BUYSALE_SALE || direction1 == GlobalConstants.HOLD_DIRECTORY_SALE) {
                    direction1 = "2";
                } else {
                    direction1 = "-1";
                }
                if (direction2 == GlobalConstants.TRADE_BUYSALE_BUY || direction2 == GlobalConstants.HOLD_DIRECTORY_BUY) {
                    direction2 = "1";
                } else if (direction2 == GlobalConstants.TRADE_BUYSALE_SALE || direction2 == GlobalConstants.HOLD_DIRECTORY_SALE) {
                    direction2 = "2";
                } else {
                    direction2 = "-2";
                }

                return direction1 == direction2;
            } catch (Exception err) {
                GlobalFunctions.logException(err);
                return false;
            }
        }

        /// <summary>
        /// Forwards to the market-close button handler with a null sender and null event arguments,
        /// so that handler must not depend on either.
        /// </summary>
        private void toolStripMenuItem_MarketClose_Click(object sender, EventArgs e) {
            try {
                button_MarketPingCang_Click(null, null);
            } catch (Exception err) {
                GlobalFunctions.logException(err);
            }
        }
    }
}
