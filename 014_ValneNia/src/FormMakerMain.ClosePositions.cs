/*
 * Turns a selected holding on the main form's holdings view into closing orders, through two close
 * buttons. Each click handler reads the selected grid row, looks up the commodity and its funds
 * account, asks the user to confirm, and calls Order once for each side to be closed. Order packs
 * the values into an OrderInfo, stores its string form in a NetInfo and raises InfoHandler with an
 * InfoData, so whatever handles InfoHandler receives the order. Every handler and Order log
 * exceptions instead of throwing them, so a failure just ends the click. The tab-change handler
 * shows the market close button only on the futures page it serves.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;
using BaseLib.Bean;


namespace ValneNia
{
    public partial class FormMakerMain : DummyDoc, FormInterface
    {
        /// <summary>
        /// Closes the whole futures position of the selected row at market. It acts only when the
        /// futures holdings page is active; on any other page the click does nothing. The checks
        /// run in this order: order-type support, user confirmation, funds account, then one order
        /// for each nonzero side.
        /// </summary>
        private void btnMarketPingCang_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体市价平仓按钮操作");
                string accountNo = "";
                string localNo = "";
                string orderCommand = "";
                BuySellDirection buySale = BuySellDirection.None;
                string orderPrice = "";
                string orderVol = "";
                string priceType = "";
                string userType = "";
                StockInfo tmpCommdity = null;
                if (this.tab_HoldList.SelectedTab == this.tabPage_holdOut)
                {
                    if (this.dgv_holdList_out.SelectedRows != null && this.dgv_holdList_out.SelectedRows.Count > 0)
                    {
                        // Only the first selected row is used, even when several rows are
                        // selected.
                        ChiCangInfo chicang = this.dgv_holdList_out.SelectedRows[0].DataBoundItem as ChiCangInfo;
                        tmpCommdity = GlobalFunctions.getStockInfoFutures(chicang.code);
                        // Support is decided by the exchange and commodity of the looked-up
                        // StockInfo, not of the grid row. The two string arguments are fixed for
                        // this check.
                        if (!GlobalFunctions.checkIsSupportOrderType(tmpCommdity.jiaoyisuo, tmpCommdity.commodityNo, "2", "1"))//判断是否支持改条市价委托单
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062"));
                            return;
                        }

                        // Button2 is Cancel here, so the dialog opens with Cancel as the default
                        // and pressing Enter aborts the close.
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100344"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        {
                            return;
                        }
                        // The account is resolved after the confirmation, so a missing account is
                        // reported only once the user has agreed. The message is filled with the
                        // commodity's currency number.
                        ZiJinInfo _tmpZiJinInfo = GlobalFunctions.getZiJinInfoByStockInfo(tmpCommdity);
                        if (_tmpZiJinInfo != null)
                            accountNo = _tmpZiJinInfo.accountNo;
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { tmpCommdity.currencyNo }));
                            return;
                        }
                        orderCommand = CommandCode.ORDER;

                        // priceType and userType are shared by both sides. orderPrice is not
                        // assigned in this handler and reaches Order as it was initialized.
                        priceType = "2";
                        userType = TradeType.Futures.GetDescription();
                       
                        // Long and short quantities are handled independently, so a row holding
                        // both sides produces two orders. Example: totalHoldBuyNumber 3 and
                        // totalHoldSaleNumber 2 give a Sell of 3 and then a Buy of 2, each with
                        // its own local number. A side is skipped without a message when
                        // YingSunSetMsg returns false.
                        if (GlobalFunctions.PaseInt(chicang.totalHoldBuyNumber) > 0)//平键卖单
                        {
                            // The local number is drawn before the YingSunSetMsg check, so one is
                            // consumed even when this side sends nothing.
                            localNo = GlobalFunctions.getNextLocalNumberFutures();
                            buySale = BuySellDirection.Sell;
                            orderVol = chicang.totalHoldBuyNumber;
                            if (GlobalFunctions.YingSunSetMsg(tmpCommdity.code, buySale, orderVol))//设置盈损单判断
                                Order(tmpCommdity, accountNo, orderCommand, localNo, buySale, orderPrice, orderVol, priceType, userType);
                        }
                        if (GlobalFunctions.PaseInt(chicang.totalHoldSaleNumber) > 0)//平建买单
                        {
                            localNo = GlobalFunctions.getNextLocalNumberFutures();                            
                            buySale = BuySellDirection.Buy;
                            orderVol = chicang.totalHoldSaleNumber;
                            if (GlobalFunctions.YingSunSetMsg(tmpCommdity.code, buySale, orderVol))//设置盈损单判断
                                Order(tmpCommdity, accountNo, orderCommand, localNo, buySale, orderPrice, orderVol, priceType, userType);
                        }
                    }
                    else
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100028"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                }                    
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Closes the selected holding at the opposite quote. On the futures page it closes both
        /// sides, as the market handler does, but with quoted prices and priceType "1". When the
        /// futures page is not selected and the stock page is, it sells the sellable volume of a
        /// long stock holding with priceType "7".
        /// </summary>
        private void btnCounterPingCang_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体对价平仓按钮操作");
                string accountNo = "";
                string localNo = "";
                string orderCommand = "";
                BuySellDirection buySale = BuySellDirection.None;
                string orderPrice = "";
                string orderVol = "";
                string priceType = "";
                string userType = "";
                // Stays true except in the stock branch, where declining the partial-volume prompt
                // clears it.
                bool isNeedOrder = true;
                StockInfo tmpCommdity = null;

                #region 期货持仓对价
                if (this.tab_HoldList.SelectedTab == this.tabPage_holdOut)
                {
                    if (this.dgv_holdList_out.SelectedRows != null && this.dgv_holdList_out.SelectedRows.Count > 0)
                    {
                        ChiCangInfo chicang = this.dgv_holdList_out.SelectedRows[0].DataBoundItem as ChiCangInfo;
                        tmpCommdity = GlobalFunctions.getStockInfoFutures(chicang.code);
                        // When the looked-up commodity code differs from the row's code, the
                        // handler ends with no message and no order.
                        if (chicang.code == tmpCommdity.code)
                        {                            
                            // When both a long and a short quantity are above zero, the short
                            // check runs second and overwrites this price with the sale quote. The
                            // zero check below also tests the buy quote when a long quantity is held,
                            // and each order block re-reads its own side's quote before sending.
                            if (GlobalFunctions.PaseInt(chicang.totalHoldBuyNumber) > 0)
                                orderPrice = GlobalFunctions.getMarketHideData(tmpCommdity.buyPrice);
                            if (GlobalFunctions.PaseInt(chicang.totalHoldSaleNumber) > 0)
                                orderPrice = GlobalFunctions.getMarketHideData(tmpCommdity.salePrice);
                            // This check runs before the confirmation dialog, so a zero quote
                            // stops the close without asking the user. Example: long 2, short 0
                            // and a buy quote of 0 show the no-price message and return.
                            if (GlobalFunctions.PaseDecimal(orderPrice) == 0 || (GlobalFunctions.PaseInt(chicang.totalHoldBuyNumber) > 0 && GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(tmpCommdity.buyPrice)) == 0))
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100457"));
                                return;
                            }
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345")
                                , GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                            {
                                return;
                            }

                            ZiJinInfo _tmpZiJinInfo = GlobalFunctions.getZiJinInfoByStockInfo(tmpCommdity);
                            if (_tmpZiJinInfo != null)
                                accountNo = _tmpZiJinInfo.accountNo;
                            else
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { tmpCommdity.currencyNo }));
                                return;
                            }

                            if (isNeedOrder)
                            {
                                orderCommand = CommandCode.ORDER;

                                priceType = "1";
                                userType = TradeType.Futures.GetDescription();

                                // Closing a long sends a Sell priced at buyPrice, and closing a
                                // short sends a Buy priced at salePrice. Both sides use the one
                                // account found for the commodity.
                                if (GlobalFunctions.PaseInt(chicang.totalHoldBuyNumber) > 0)//平键卖单
                                {
                                    localNo = GlobalFunctions.getNextLocalNumberFutures();
                                    buySale = BuySellDirection.Sell;
                                    orderVol = chicang.totalHoldBuyNumber;
                                    orderPrice = GlobalFunctions.getMarketHideData(tmpCommdity.buyPrice);
                                    if (GlobalFunctions.YingSunSetMsg(tmpCommdity.code, buySale, orderVol))//设置盈损单判断
                                        Order(tmpCommdity, accountNo, orderCommand, localNo, buySale, orderPrice, orderVol, priceType, userType);
                                }
                                if (GlobalFunctions.PaseInt(chicang.totalHoldSaleNumber) > 0)//平键买单
                                {
                                    localNo = GlobalFunctions.getNextLocalNumberFutures();
                                    buySale = BuySellDirection.Buy;
                                    orderVol = chicang.totalHoldSaleNumber;
                                    orderPrice = GlobalFunctions.getMarketHideData(tmpCommdity.salePrice);
                                    if (GlobalFunctions.YingSunSetMsg(tmpCommdity.code, buySale, orderVol))//设置盈损单判断
                                        Order(tmpCommdity, accountNo, orderCommand, localNo, buySale, orderPrice, orderVol, priceType, userType);
                                }
                            }
                        }
                    }
                    else
                    {
                        // The no-selection message here uses a different content key from the
                        // market handler's.
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100029"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                        return;
                    }
                }
                #endregion
                #region 股票持仓
                else if (tab_hold_stock.SelectedTab == tabPage_hold_stockhk)
                {
                    if (dgv_holdList_stock.SelectedRows != null && dgv_holdList_stock.SelectedRows.Count > 0)
                    {
                        string error = "";
                        string marketType = GlobalConstants.MarketType_StockHK;
                        priceType = "7";
                        // The local number is drawn before the trade-time and holding checks, so
                        // every click on a selected row consumes one, even if the handler returns
                        // early.
                        localNo = GlobalFunctions.getNextLocalNumberStockHK();
                        // istradeCan fills error through ref, and that text is shown unchanged
                        // when trading is refused for this market type.
                        if (!GlobalFunctions.istradeCan(marketType, ref error))
                        {
                            MessageBox.Show(error);
                            return;
                        }
                        HoldInfoDispStockHK holdinfo = this.dgv_holdList_stock.SelectedRows[0].DataBoundItem as HoldInfoDispStockHK;
                        // Only non-short holdings can be closed here. A holding whose FDirect
                        // equals the sale direction is refused with a message.
                        if (holdinfo != null && holdinfo.FDirect == GlobalConstants.HOLD_DIRECTORY_SALE)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100683"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                            return;
                        }
                        tmpCommdity = GlobalFunctions.getStockInfoStockHK(holdinfo.FCommodityNo);
                        if (holdinfo.FCommodityNo == tmpCommdity.code)
                        {
                            // Only the buy quote is checked, because this branch only ever sells.
                            orderPrice = GlobalFunctions.getMarketHideData(tmpCommdity.buyPrice); //对价价格用买卖五档买一价
                            if (GlobalFunctions.PaseDecimal(orderPrice) == 0)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100457"));
                                return;
                            }
                            // A zero sellable volume is refused before the confirmation dialog
                            // appears.
                            if (GlobalFunctions.PaseInt(holdinfo.FCanTradeVol) == 0)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"), GlobalFunctions.getTxtByKey("Msg_Title_200004"));
                                return;
                            }
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345")
                                , GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                            {
                                return;
                            }
                            ZiJinInfo _tmpZiJinInfo = GlobalFunctions.getZiJinInfoByStockInfo(tmpCommdity);
                            if (_tmpZiJinInfo != null)
                                accountNo = _tmpZiJinInfo.accountNo;
                            else
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { tmpCommdity.currencyNo }));
                                return;
                            }
                            // When part of the holding cannot be sold, the user is asked whether
                            // to sell just the sellable part. Example: FHoldVol 1000 and
                            // FCanTradeVol 600 bring up the prompt; OK sells 600, and Cancel sends
                            // nothing.
                            if (GlobalFunctions.PaseInt(holdinfo.FCanTradeVol) < GlobalFunctions.PaseInt(holdinfo.FHoldVol))
                            {
                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015")
                                , GlobalFunctions.getTxtByKey("Msg_Title_200004"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                                {
                                    isNeedOrder = false;
                                }
                            }
                            if (isNeedOrder)
                            {
                                userType = TradeType.StockHK.GetDescription();
                                orderCommand = CommandCode.OrderStockHK;
                                buySale = BuySellDirection.Sell;
                                orderVol = holdinfo.FCanTradeVol;
                                // The price is read again after the dialogs instead of reusing the
                                // value checked above.
                                orderPrice = GlobalFunctions.getMarketHideData(tmpCommdity.buyPrice); //对价价格用买卖五档买一价
                                Order(tmpCommdity, accountNo, orderCommand, localNo, buySale, orderPrice, orderVol, priceType, userType);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100029"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds and dispatches one order. The NetInfo carries routing data (account, client,
        /// exchange, command, local number), and the OrderInfo carries the order itself. kaiping is
        /// optional and is copied unchanged into addReduce; the handlers here never pass it.
        /// </summary>
        public void Order(StockInfo stockInfo, string accountNo, string orderCommand, string localNo, BuySellDirection buySale, string orderPrice, string orderVol, string priceType, string userType,string kaiping="")
        {
            try
            {
                NetInfo ni = new NetInfo();
                // Account and client come from one of three branches chosen by market type. For
                // MarketType_StockCN, isTradeStockCN chooses between two pairs: the passed account
                // with a user id looked up by type, or the current stock user with userType itself
                // as the client.
                if (stockInfo.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    if (GlobalValues.isTradeStockCN)
                    {
                        ni.accountNo = accountNo;
                        ni.clientNo = GlobalFunctions.GetUserIdByUserType(userType);
                    }
                    else
                    {
                        ni.accountNo = GlobalValues.CurrentUserStockCN;
                        ni.clientNo = userType;
                    }
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    // For MarketType_FuturesInner the passed account is kept, and InnerTradeFlag
                    // picks which current user becomes the client.
                    ni.accountNo = accountNo;
                    if (GlobalValues.InnerTradeFlag)
                        ni.clientNo = GlobalValues.CurrentUserFutures;
                    else
                        ni.clientNo = GlobalValues.CurrentUserFuturesInner;
                }
                else
                {
                    ni.accountNo = accountNo;
                    ni.clientNo = GlobalFunctions.GetUserIdByUserType(userType);
                }
                ni.exchangeCode = stockInfo.jiaoyisuo;
                ni.code = orderCommand;
                ni.todayCanUse = userType; //该类型便于区分
                ni.localSystemCode = localNo;
                OrderInfo oi = new OrderInfo();
                // For MarketType_StockAM the order's exchange code is left unset, while
                // ni.exchangeCode is always set above.
                if (stockInfo.MarketType != GlobalConstants.MarketType_StockAM)
                {
                    oi.exchangeCode = stockInfo.jiaoyisuo;
                }
                // The Spot override runs after the branches above, so it replaces whatever client
                // they chose. oi.accountNo is copied from ni afterwards and is not affected by it.
                if (stockInfo.MarketType == GlobalConstants.MarketType_Spot)
                    ni.clientNo = TradeType.Spot.GetDescription();
                oi.code = stockInfo.code;
                oi.buySale = buySale.GetValue();
                oi.orderNumber = orderVol;
                oi.orderPrice = orderPrice;
                oi.priceType = priceType;
                oi.FIsRiskOrder = "C"; //对外版 风险
                oi.accountNo = ni.accountNo;
                oi.validDate = "1";
                oi.addReduce = kaiping;
                // oi.userId follows the same InnerTradeFlag split as the client. With the flag set
                // it is looked up by type; otherwise it reuses ni.clientNo, which holds
                // CurrentUserFuturesInner at that point.
                if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    if (GlobalValues.InnerTradeFlag)
                        oi.userId = GlobalFunctions.GetUserIdByUserType(userType);
                    else
                        oi.userId = ni.clientNo;
                }
                else
                    oi.userId = GlobalFunctions.GetUserIdByUserType(userType);
                // The serialized form is taken here, so every oi field must be set before this
                // line.
                ni.infoT = oi.MyToString();
                InfoData id = new InfoData();
                id.Info = ni;
                id.InfoType = 1089;
                // InfoHandler is called directly with this form as the sender. Any exception it
                // raises is caught and logged below, so callers get no sign of a failed send.
                InfoHandler(this, new InfoEvent(id));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void tab_HoldList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The button is shown only while the futures page is selected, matching
                // btnMarketPingCang_Click, which acts only on that page.
                this.btnMarketPingCang.Visible = this.tab_HoldList.SelectedTab == this.tabPage_holdOut;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Disposes the components container only on explicit disposal, then always calls the base
        /// so it can release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
