/*
 * Runs a quick order panel for one selected contract. It shows the prices for the chosen price
 * mode on the buy and sell buttons, the maximum order quantity for each side, pending-order totals
 * and the open position with its profit, and it sends orders. fillStock picks the contract unless
 * the lock is on, fillOrderData copies it into the controls and sets isChanged, and the price
 * combo handler saves the mode into priceType and intoPrice and also sets isChanged. The getMaxNum
 * loop recomputes maximum quantities whenever isChanged is set, and every 200 ms it pushes a full
 * refresh onto the UI thread through Invoke. Fields such as stock, isChanged, priceType and
 * intoPrice are written on the UI thread and read by that loop, while Order builds an OrderInfo,
 * wraps it in a NetInfo and raises it as an event.
 */
namespace VelnoVik
{
    using BaseLib;
    using BaseLib.Bean;
    using BaseLib.TelnoRio.Controls;
    using BaseLib.TelnoRio.Forms;
    using CommonClassLib;
    using DevExpress.XtraEditors;
    using System;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormLightningHandOrder : FormLayoutContentBase, FormInterface
    {
        /// <summary>
        /// Shows the open position for the current contract in the close-position area: the
        /// quantity text in a direction color, the open price on the close button, and a profit
        /// label colored by its sign. getMaxNum calls it during its UI pass for the FuturesOut
        /// market type, while other market types use their own holding lookups. When no matching
        /// holding exists, the close button is disabled and the profit label is hidden. Exceptions
        /// are logged and leave the controls as they were.
        /// </summary>
        private void searchChiCang()
        {
            try
            {
                if (this.stock != null)
                {
                    // Contracts of this trade type are looked up in ChiCangDataListIne, whose
                    // entries keep separate buy and sell open prices and profits. All others use
                    // ChiCangDataList, which has one combined open price and profit. In both cases
                    // the first entry whose code matches is used.
                    if (this.stock.TradeType == TradeType.FuturesCNOut)
                    {
                        HoldInfoInner inner = GlobalValues.ChiCangDataListIne.FirstOrDefault<HoldInfoInner>(p => (p.code == this.stock.code));
                        if (inner != null)
                        {
                            string holdDesc = "";
                            decimal fuying = 0M;
                            // Buy side wins here. When both quantities are positive, only the buy
                            // quantity, buy open price and buy profit are shown. If neither is
                            // positive, the text stays empty and the profit stays 0, which gets
                            // the non-negative color.
                            if (inner.totalHoldBuyNumber > 0)
                            {
                                holdDesc = holdDesc + string.Format(GlobalFunctions.getTxtByKey("FormLightningHandOrder_label_pingcangNum_buydesc", null), inner.totalHoldBuyNumber);
                                this.btn_PingCang.PriceText = inner.openPriceBuy;
                                fuying = GlobalFunctions.PaseDecimal(inner.fuyingBuy);
                                this.label_pingcangNum.ForeColor = GlobalValues.buyForeColor;
                            }
                            else
                            {
                                if (inner.totalHoldSaleNumber > 0)
                                {
                                    holdDesc = holdDesc + string.Format(GlobalFunctions.getTxtByKey("FormLightningHandOrder_label_pingcangNum_saledesc", null), inner.totalHoldSaleNumber);
                                    this.btn_PingCang.PriceText = inner.openPriceSale;
                                    fuying = GlobalFunctions.PaseDecimal(inner.fuyingSale);
                                    this.label_pingcangNum.ForeColor = GlobalValues.saleForeColor;
                                }
                            }
                            this.label_pingcangNum.Text = holdDesc;
                            this.label_FuYing.Visible = true;
                            // The sign test below runs on the value returned by FormatDecimal, not
                            // on the raw parsed profit, so the color follows what is displayed.
                            fuying = GlobalFunctions.FormatDecimal(fuying, 1, 0);
                            // Zero and positive profit use the buy color; negative profit uses the
                            // sell color.
                            if (fuying >= 0M)
                            {
                                this.label_FuYing.ForeColor = GlobalValues.buyForeColor;
                            }
                            else
                            {
                                this.label_FuYing.ForeColor = GlobalValues.saleForeColor;
                            }
                            this.label_FuYing.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel_LightningOrder_label_FuYing", null) + fuying.ToString();
                            this.btn_PingCang.Enabled = true;
                            this.label_pingcangNum.Enabled = true;
                        }
                        else
                        {
                            // No holding: the label falls back to the "none" text in the default
                            // font color, and the close price is cleared so the previous
                            // contract's open price is not left on the button.
                            this.label_pingcangNum.Text = GlobalFunctions.getTxtByKey("FormLightningHandOrder_label_pingcangNum_Nonedesc", null);
                            this.label_pingcangNum.ForeColor = GlobalValues.MainFontColor;
                            this.btn_PingCang.PriceText = "";
                            this.label_FuYing.Visible = false;
                            this.btn_PingCang.Enabled = false;
                        }
                    }
                    else
                    {
                        ChiCangInfo chiCang = GlobalValues.ChiCangDataList.FirstOrDefault<ChiCangInfo>(p => (p.code == this.stock.code));
                        if (chiCang != null)
                        {
                            string chiCangDesc = "";
                            // Quantities here are strings parsed with PaseInt. Unlike the branch
                            // above, both sides can be listed: with 3 bought and 2 sold, the text
                            // holds the buy description followed by the sell description, and the
                            // label ends up in the sell color because that color is assigned last.
                            if (GlobalFunctions.PaseInt(chiCang.totalHoldBuyNumber) > 0)
                            {
                                chiCangDesc = chiCangDesc + string.Format(GlobalFunctions.getTxtByKey("FormLightningHandOrder_label_pingcangNum_buydesc", null), chiCang.totalHoldBuyNumber);
                                this.label_pingcangNum.ForeColor = GlobalValues.buyForeColor;
                            }
                            if (GlobalFunctions.PaseInt(chiCang.totalHoldSaleNumber) > 0)
                            {
                                chiCangDesc = chiCangDesc + string.Format(GlobalFunctions.getTxtByKey("FormLightningHandOrder_label_pingcangNum_saledesc", null), chiCang.totalHoldSaleNumber);
                                this.label_pingcangNum.ForeColor = GlobalValues.saleForeColor;
                            }
                            // The open price is set and the close button enabled whenever a
                            // matching entry exists, even if both parsed quantities are zero.
                            this.btn_PingCang.PriceText = chiCang.openPrice;
                            this.label_pingcangNum.Text = chiCangDesc;
                            this.label_FuYing.Visible = true;
                            decimal chiCangFuying = GlobalFunctions.PaseDecimal(chiCang.fuying);
                            chiCangFuying = GlobalFunctions.FormatDecimal(chiCangFuying, 1, 0);
                            if (chiCangFuying >= 0M)
                            {
                                this.label_FuYing.ForeColor = GlobalValues.buyForeColor;
                            }
                            else
                            {
                                this.label_FuYing.ForeColor = GlobalValues.saleForeColor;
                            }
                            this.label_FuYing.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel_LightningOrder_label_FuYing", null) + chiCangFuying.ToString();
                            this.btn_PingCang.Enabled = true;
                            this.label_pingcangNum.Enabled = true;
                        }
                        else
                        {
                            this.label_pingcangNum.Text = GlobalFunctions.getTxtByKey("FormLightningHandOrder_label_pingcangNum_Nonedesc", null);
                            this.label_pingcangNum.ForeColor = GlobalValues.MainFontColor;
                            this.btn_PingCang.PriceText = "";
                            this.label_FuYing.Visible = false;
                            this.btn_PingCang.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Sends one order by putting an OrderInfo inside a NetInfo and raising it through
        /// DummyDoc.TriggerEvent as an InfoEvent. The method returns nothing and reports failures
        /// only to the log. orderCommand goes into the NetInfo code, while the order's own code is
        /// taken from this.stock, so a contract must be set; with a null stock the access throws
        /// inside the try and is only logged. kaiping defaults to empty and is copied into
        /// addReduce.
        /// </summary>
        public void Order(string accountNo, string orderCommand, string localNo, string buySale, string orderPrice, string orderVol, string priceType, string userType, string kaiping = "")
        {
            try
            {
                NetInfo netInfo = new NetInfo();
                // Account resolution: user type "2" with isTradeStockCN false sends under
                // GlobalValues.CurrentUserStockCN and puts the raw user type in clientNo, ignoring
                // the accountNo argument. Every other case uses the given accountNo and the user
                // id mapped from the user type.
                if (userType == "2")
                {
                    if (GlobalValues.isTradeStockCN)
                    {
                        netInfo.accountNo = accountNo;
                        netInfo.clientNo = GlobalFunctions.GetUserIdByUserType(userType);
                    }
                    else
                    {
                        netInfo.accountNo = GlobalValues.CurrentUserStockCN;
                        netInfo.clientNo = userType;
                    }
                }
                else
                {
                    netInfo.accountNo = accountNo;
                    netInfo.clientNo = GlobalFunctions.GetUserIdByUserType(userType);
                }
                netInfo.exchangeCode = this.stock.jiaoyisuo;
                netInfo.code = orderCommand;
                netInfo.localSystemCode = localNo;
                OrderInfo orderInfo = new OrderInfo();
                // For the StockAM market type, the order carries no exchange code; the NetInfo
                // wrapper still carries it.
                if(this.stock.MarketType != GlobalConstants.MarketType_StockAM)
                {
                    orderInfo.exchangeCode = this.stock.jiaoyisuo;
                }
                orderInfo.code = this.stock.code;
                orderInfo.buySale = buySale;
                orderInfo.orderNumber = orderVol;
                orderInfo.orderPrice = orderPrice;
                orderInfo.priceType = priceType;
                orderInfo.FIsRiskOrder = "C";
                // Copies the account that was resolved above, so the order and its wrapper agree
                // even when the CurrentUserStockCN branch replaced accountNo.
                orderInfo.accountNo = netInfo.accountNo;
                orderInfo.validDate = "1";
                orderInfo.addReduce = kaiping;
                orderInfo.userId = GlobalFunctions.GetUserIdByUserType(userType);
                // The order is sent as the text produced by MyToString at this point, so any
                // OrderInfo field set after this line would not be part of what is sent.
                netInfo.infoT = orderInfo.MyToString();
                InfoData infoData = new InfoData();
                infoData.Info = netInfo;
                infoData.InfoType = 0x487;
                DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Toggles the contract lock. The image currently shown serves as the state: if it is the
        /// lock image the panel unlocks, otherwise it locks, and isLocked follows. While locked,
        /// the code text box is disabled and fillStock keeps the current contract instead of taking
        /// the globally selected one. The tooltip text key is swapped together with the state.
        /// </summary>
        private void button_lock_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("便捷下单窗体是否锁定合约操作");
                if (this.panel_lock.BackgroundImage == this.lockImage)
                {
                    this.panel_lock.BackgroundImage = this.unlockImage;
                    this.isLocked = false;
                    this.textBox_stockCode.Enabled = true;
                    this.toolTip_lock.SetToolTip(this.panel_lock, GlobalFunctions.getTxtByKey("FormLightningHandOrder_lock_lock", null));
                }
                else
                {
                    this.panel_lock.BackgroundImage = this.lockImage;
                    this.isLocked = true;
                    this.textBox_stockCode.Enabled = false;
                    this.toolTip_lock.SetToolTip(this.panel_lock, GlobalFunctions.getTxtByKey("FormLightningHandOrder_lock_unlock", null));
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Toggles the price lock. Unlocking always works and makes the price combo editable again.
        /// Locking needs a preset entry (SelectedIndex not -1); with a typed custom price the click
        /// does nothing. While isLockedOrderPrice is set, fillStock and fillOrderData skip
        /// resetting the combo to the configured default, so the chosen price mode survives a
        /// change of contract.
        /// </summary>
        private void panel_lockPrice_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("便捷下单窗体委托价格是否锁定合约操作");
                if (this.panel_lockPrice.BackgroundImage == this.lockImage)
                {
                    this.panel_lockPrice.BackgroundImage = this.unlockImage;
                    this.toolTip_lock.SetToolTip(this.panel_lockPrice, GlobalFunctions.getTxtByKey("FormLightningHandOrder_lockPrice_lock", null));
                    this.comboBox_orderPrice_lightningHang.ReadOnly = false;
                    this.isLockedOrderPrice = false;
                }
                else if (this.comboBox_orderPrice_lightningHang.SelectedIndex != -1)
                {
                    this.panel_lockPrice.BackgroundImage = this.lockImage;
                    this.toolTip_lock.SetToolTip(this.panel_lockPrice, GlobalFunctions.getTxtByKey("FormLightningHandOrder_lockPrice_unlock", null));
                    this.comboBox_orderPrice_lightningHang.ReadOnly = true;
                    this.isLockedOrderPrice = true;
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Writes the prices implied by the price combo onto the buy and sell buttons and refreshes
        /// the quantity labels through showMaxOrderNumber, then updates the current-price label.
        /// Index 2 uses the current price for both sides, index 3 is a market order with no price
        /// text, and any other index, including -1 for a typed price, uses the combo text. It
        /// returns at once when there is no contract.
        /// </summary>
        public void checkOrderType()
        {
            try
            {
                if (this.stock == null)
                {
                    return;
                }
                // Index 0 buys at lastSalePrice and sells at lastBuyPrice; index 1 swaps them.
                // Each quote passes through getMarketHideData first, and the quantity label for
                // each side is computed from the same text just written to its button.
                if (this.comboBox_orderPrice_lightningHang.SelectedIndex == 0)
                {
                    this.btn_Buy.PriceText = GlobalFunctions.getMarketHideData(this.stock.lastSalePrice);
                    this.showMaxOrderNumber(BuySellDirection.Buy, this.btn_Buy.PriceText, "");
                    this.btn_Sale.PriceText = GlobalFunctions.getMarketHideData(this.stock.lastBuyPrice);
                    this.showMaxOrderNumber(BuySellDirection.Sell, this.btn_Sale.PriceText, "");
                }
                else if (this.comboBox_orderPrice_lightningHang.SelectedIndex == 1)
                {
                    this.btn_Buy.PriceText = GlobalFunctions.getMarketHideData(this.stock.lastBuyPrice);
                    this.showMaxOrderNumber(BuySellDirection.Buy, this.btn_Buy.PriceText, "");
                    this.btn_Sale.PriceText = GlobalFunctions.getMarketHideData(this.stock.lastSalePrice);
                    this.showMaxOrderNumber(BuySellDirection.Sell, this.btn_Sale.PriceText, "");
                }
                else if (this.comboBox_orderPrice_lightningHang.SelectedIndex == 2)
                {
                    this.btn_Buy.PriceText = this.stock.currPrice;
                    this.showMaxOrderNumber(BuySellDirection.Buy, this.stock.currPrice, "");
                    this.btn_Sale.PriceText = this.stock.currPrice;
                    this.showMaxOrderNumber(BuySellDirection.Sell, this.stock.currPrice, "");
                }
                else if (this.comboBox_orderPrice_lightningHang.SelectedIndex == 3)
                {
                    // For a market order the price text is cleared, and the market order type is
                    // passed to showMaxOrderNumber in place of a price.
                    this.btn_Buy.PriceText = "";
                    this.showMaxOrderNumber(BuySellDirection.Buy, "", GlobalConstants.TRADE_ORDERTYPE_MARKET);
                    this.btn_Sale.PriceText = "";
                    this.showMaxOrderNumber(BuySellDirection.Sell, "", GlobalConstants.TRADE_ORDERTYPE_MARKET);
                }
                else
                {
                    this.btn_Buy.PriceText = this.comboBox_orderPrice_lightningHang.Text;
                    this.btn_Sale.PriceText = this.comboBox_orderPrice_lightningHang.Text;
                    // An empty custom price clears both quantity labels instead of computing them
                    // with no price.
                    if (string.IsNullOrEmpty(this.comboBox_orderPrice_lightningHang.Text.ToString()))
                    {
                        this.label_buyNum.Text = "";
                        this.label_saleNum.Text = "";
                    }
                    else
                    {
                        this.showMaxOrderNumber(BuySellDirection.Buy, this.btn_Buy.PriceText, "");
                        this.showMaxOrderNumber(BuySellDirection.Sell, this.btn_Sale.PriceText, "");
                    }
                }
                // An empty current price or the dash placeholder shows the "no price" text instead
                // of appending the dash.
                if (string.IsNullOrEmpty(this.stock.currPrice) || (this.stock.currPrice == "—"))
                {
                    this.label_currentPrice.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel_LightningOrder_label_currentPriceNone", null);
                }
                else
                {
                    this.label_currentPrice.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel_LightningOrder_label_currentPrice", null) + this.stock.currPrice;
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Refresh loop that runs while isFushTask is true. Each pass recomputes the maximum
        /// quantities only when isChanged is set, then sends a full panel refresh to the UI thread
        /// with Invoke and sleeps 200 ms, so the panel refreshes at most about five times a second.
        /// Clearing isFushTask stops the loop after the current pass. Because the try wraps the
        /// whole loop, an exception is logged and also ends the loop.
        /// </summary>
        private void getMaxNum()
        {
            try
            {
                while (this.isFushTask)
                {
                    // The contract is read once per pass: fillStock may set the field to null on
                    // the UI thread at any moment.
                    StockInfo current = this.stock;
                    if ((current != null) && this.isChanged)
                    {
                        // The flag is cleared before the work, not after it. A change made while
                        // the quantities are being computed sets it again and causes one more pass
                        // instead of being lost.
                        this.isChanged = false;
                        string buyPrice = GlobalFunctions.getMarketHideData(current.buyPrice);
                        string salePrice = GlobalFunctions.getMarketHideData(current.salePrice);
                        // priceType mirrors the combo index saved by the combo's change handler. 0
                        // buys at salePrice and sells at buyPrice, 1 does the reverse, 2 uses
                        // currPrice for both sides, 3 is a market order, and anything else, such
                        // as -1 for a typed price, uses intoPrice, the saved combo text. The
                        // returned label strings go to maxBuyNum and maxSaleNum, while
                        // countMaxOrderNumber also stores the raw numbers.
                        if (this.priceType == 0)
                        {
                            this.maxBuyNum = this.countMaxOrderNumber(BuySellDirection.Buy, salePrice, "");
                            this.maxSaleNum = this.countMaxOrderNumber(BuySellDirection.Sell, buyPrice, "");
                        }
                        else if (this.priceType == 1)
                        {
                            this.maxBuyNum = this.countMaxOrderNumber(BuySellDirection.Buy, buyPrice, "");
                            this.maxSaleNum = this.countMaxOrderNumber(BuySellDirection.Sell, salePrice, "");
                        }
                        else if (this.priceType == 2)
                        {
                            this.maxBuyNum = this.countMaxOrderNumber(BuySellDirection.Buy, current.currPrice, "");
                            this.maxSaleNum = this.countMaxOrderNumber(BuySellDirection.Sell, current.currPrice, "");
                        }
                        else if (this.priceType == 3)
                        {
                            this.maxBuyNum = this.countMaxOrderNumber(BuySellDirection.Buy, "", GlobalConstants.TRADE_ORDERTYPE_MARKET);
                            this.maxSaleNum = this.countMaxOrderNumber(BuySellDirection.Sell, "", GlobalConstants.TRADE_ORDERTYPE_MARKET);
                        }
                        else
                        {
                            this.maxBuyNum = this.countMaxOrderNumber(BuySellDirection.Buy, this.intoPrice, "");
                            this.maxSaleNum = this.countMaxOrderNumber(BuySellDirection.Sell, this.intoPrice, "");
                        }
                    }
                    // Invoke blocks until the UI thread has run the lambda, so the sleep starts
                    // only after the refresh has finished. The lambda reads this.stock again
                    // rather than the snapshot and null-checks it, since the contract may have
                    // changed in the meantime.
                    if (this.IsDisposed == false)
                    {
                        this.Invoke(new Action(() => {
                            // The order matters. checkOrderType first sets the button prices from
                            // the last quotes. filledRequestInfo then overwrites them for indices
                            // 0 to 3 with the current buy and sale quotes and refreshes the
                            // pending-order totals. The holdings for the market type are shown
                            // last.
                            this.checkOrderType();
                            this.filledRequestInfo();
                            if (this.stock != null)
                            {
                                // Each return leaves only the lambda, not the loop. It limits each
                                // pass to one holdings lookup, with searchChiCangStock as the
                                // fallback for any other market type.
                                if (this.stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                                {
                                    searchChiCang();
                                    return;
                                }
                                if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                                {
                                    searchInnerChiCang();
                                    return;
                                }
                                if (stock.MarketType == GlobalConstants.MarketType_Spot)
                                {
                                    searchSpotChiCang();
                                    return;
                                }
                                this.searchChiCangStock();
                            }
                        }));
                    }
                    Thread.Sleep(200);
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Chooses the contract the panel works on from GlobalValues.currSelectedStockInfo. If the
        /// lock is on and a contract is already held, nothing changes, including the price combo.
        /// The old contract is kept in previousStockInfo first. A main contract is replaced by its
        /// MainReferenceStockInfo, and with no selection the stock becomes null, which most methods
        /// here check for and then skip. It only sets fields; fillOrderData fills the controls and
        /// sets isChanged.
        /// </summary>
        public void fillStock()
        {
            try
            {
                if (this.isLocked && (this.stock != null))
                {
                    return;
                }
                this.previousStockInfo = this.stock;
                if ((GlobalValues.currSelectedStockInfo != null) && GlobalValues.currSelectedStockInfo.IsMain)
                {
                    this.stock = GlobalValues.currSelectedStockInfo.MainReferenceStockInfo;
                }
                else
                {
                    this.stock = GlobalValues.currSelectedStockInfo;
                }
                // Unless the price is locked, the combo is reset to the configured default. "1"
                // selects index 2 (current price), "2" index 0, "3" index 1, "4" index -1 (no
                // preset, for a typed price), and any other value index 0. If the index actually
                // changes, the combo's change handler below records the new mode and sets
                // isChanged.
                if (!this.isLockedOrderPrice)
                {
                    string defaultOrderPrice = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderPrice", GlobalValues.SelfParamSetConfig);
                    if (defaultOrderPrice == "1")
                    {
                        this.comboBox_orderPrice_lightningHang.SelectedIndex = 2;
                    }
                    else if (defaultOrderPrice == "2")
                    {
                        this.comboBox_orderPrice_lightningHang.SelectedIndex = 0;
                    }
                    else if (defaultOrderPrice == "3")
                    {
                        this.comboBox_orderPrice_lightningHang.SelectedIndex = 1;
                    }
                    else if (defaultOrderPrice == "4")
                    {
                        this.comboBox_orderPrice_lightningHang.SelectedIndex = -1;
                    }
                    else
                    {
                        this.comboBox_orderPrice_lightningHang.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Copies the current contract into the controls: the code box, the exchange and name
        /// label, the current price, the default price mode, the open/close selector and the order
        /// quantity. It does nothing when no contract is set.
        /// </summary>
        public void fillOrderData()
        {
            try
            {
                if (this.stock != null)
                {
                    // The code box text from before the overwrite is compared with the new code.
                    // When they differ, for example "" on the first fill or a switch from one code
                    // to another, isChanged is set so the refresh loop recomputes the maximum
                    // quantities for the new contract.
                    string input = "";
                    if (this.textBox_stockCode.Text != "")
                    {
                        input = this.textBox_stockCode.Text;
                    }
                    this.textBox_stockCode.Text = this.stock.code;
                    this.label_stockName.Text = string.Format("{0} {1}", this.stock.jiaoyisuo, this.stock.name);
                    if (string.IsNullOrEmpty(this.stock.currPrice) || (this.stock.currPrice == "—"))
                    {
                        this.label_currentPrice.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel_LightningOrder_label_currentPriceNone", null);
                    }
                    else
                    {
                        this.label_currentPrice.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel_LightningOrder_label_currentPrice", null) + this.stock.currPrice;
                    }
                    if (input != this.stock.code)
                    {
                        this.isChanged = true;
                    }
                    if (!this.isLockedOrderPrice)
                    {
                        // Same mapping from setting to index as in fillStock; both places have to
                        // change together or the two entry points will pick different default
                        // modes.
                        string defaultOrderPrice = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderPrice", GlobalValues.SelfParamSetConfig);
                        if (defaultOrderPrice == "1")
                        {
                            this.comboBox_orderPrice_lightningHang.SelectedIndex = 2;
                        }
                        else if (defaultOrderPrice == "2")
                        {
                            this.comboBox_orderPrice_lightningHang.SelectedIndex = 0;
                        }
                        else if (defaultOrderPrice == "3")
                        {
                            this.comboBox_orderPrice_lightningHang.SelectedIndex = 1;
                        }
                        else if (defaultOrderPrice == "4")
                        {
                            this.comboBox_orderPrice_lightningHang.SelectedIndex = -1;
                        }
                        else
                        {
                            this.comboBox_orderPrice_lightningHang.SelectedIndex = 0;
                        }
                    }
                    // For these two market types, the first entry of the buy open/close selector
                    // is selected on every fill.
                    if ((this.stock.MarketType == GlobalConstants.MarketType_FuturesInner) || (this.stock.MarketType == GlobalConstants.MarketType_Spot))
                    {
                        this.comboBox_KaiPing_Buy.SelectedIndex = 0;
                    }
                    ZDSpinEdit edit = this.textBox_orderNumber;
                    // Thousands separators are removed only for the emptiness test;
                    // getDefaultOrderNumber below still receives the raw text.
                    string orderNumber = edit.Text.Replace(",", "");
                    // Futures and spot: an empty quantity becomes 1. Otherwise
                    // getDefaultOrderNumber works from the current text for the buy side, and
                    // getTextFomatting formats its result.
                    if ((this.stock.MarketType == GlobalConstants.MarketType_FuturesOut) || ((this.stock.MarketType == GlobalConstants.MarketType_FuturesInner) || (this.stock.MarketType == GlobalConstants.MarketType_Spot)))
                    {
                        if (string.IsNullOrEmpty(orderNumber))
                        {
                            edit.Text = "1";
                        }
                        else
                        {
                            edit.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(this.stock, GlobalConstants.TRADE_BUYSALE_BUY, edit.Text, false));
                        }
                    }
                    else if (ZDExtensionMethods.Contains(TradeType.Option, this.stock.TradeType))
                    {
                        // Options: with the autofill flag set to "1", the default quantity comes
                        // from getDefaultOrderNumber. Otherwise the lot size is used, and a lot
                        // size that PaseInt turns into 0 falls back to 1; for example, FLotSize
                        // "100" gives the formatted text of 100. Market types that match none of
                        // these branches keep whatever quantity is already in the box.
                        if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofillnumber_flag", GlobalValues.SelfParamSetConfig) == "1")
                        {
                            edit.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(this.stock, "1", "", false, true));
                        }
                        else
                        {
                            int lotSize = GlobalFunctions.PaseInt(this.stock.FLotSize);
                            if (lotSize == 0)
                            {
                                edit.Text = "1";
                            }
                            else
                            {
                                edit.Text = GlobalFunctions.getTextFomatting(lotSize.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Refreshes the button prices from the live buy and sale quotes, then the current-price
        /// label and the pending-order totals. Index 0 buys at salePrice and sells at buyPrice,
        /// index 1 does the reverse, index 2 uses currPrice, and index 3 clears both. Any other
        /// index leaves the custom price that checkOrderType wrote untouched.
        /// </summary>
        private void filledRequestInfo()
        {
            try
            {
                if (this.stock != null)
                {
                    if (this.comboBox_orderPrice_lightningHang.SelectedIndex == 0)
                    {
                        this.btn_Buy.PriceText = GlobalFunctions.getMarketHideData(this.stock.salePrice);
                        this.btn_Sale.PriceText = GlobalFunctions.getMarketHideData(this.stock.buyPrice);
                    }
                    else if (this.comboBox_orderPrice_lightningHang.SelectedIndex == 1)
                    {
                        this.btn_Buy.PriceText = GlobalFunctions.getMarketHideData(this.stock.buyPrice);
                        this.btn_Sale.PriceText = GlobalFunctions.getMarketHideData(this.stock.salePrice);
                    }
                    else if (this.comboBox_orderPrice_lightningHang.SelectedIndex == 2)
                    {
                        this.btn_Buy.PriceText = this.stock.currPrice;
                        this.btn_Sale.PriceText = this.stock.currPrice;
                    }
                    else if (this.comboBox_orderPrice_lightningHang.SelectedIndex == 3)
                    {
                        this.btn_Buy.PriceText = "";
                        this.btn_Sale.PriceText = "";
                    }
                    if (string.IsNullOrEmpty(this.stock.currPrice) || (this.stock.currPrice == "—"))
                    {
                        this.label_currentPrice.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel_LightningOrder_label_currentPriceNone", null);
                    }
                    else
                    {
                        this.label_currentPrice.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel_LightningOrder_label_currentPrice", null) + this.stock.currPrice;
                    }
                    // Pending-order totals by market: FuturesOut has its own routine, FuturesInner
                    // and Spot share getInnerguadanTotal, and every other market type uses
                    // getstockguadanTotal. The return for Spot only skips that stock fallback.
                    if (this.stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        this.getguadanTotal();
                    }
                    else if (this.stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        this.getInnerguadanTotal();
                    }
                    else
                    {
                        if (stock.MarketType == GlobalConstants.MarketType_Spot)
                        {
                            getInnerguadanTotal();
                            return;
                        }
                        this.getstockguadanTotal();
                    }
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Returns the maximum-quantity label for one side: a localized prefix followed by the
        /// number, such as the prefix with "25" appended. As a side effect, the number is stored in
        /// maxFuturesBuyNum or maxFuturesSaleNum. With no contract, no usable price, or an
        /// exception before the store, it returns "" and the stored numbers keep their previous
        /// values.
        /// </summary>
        public string countMaxOrderNumber(BuySellDirection buySale, string orderPrice, string marketType)
        {
            try
            {
                string label = "";
                if (this.stock == null)
                {
                    return label;
                }
                if (buySale == BuySellDirection.Buy)
                {
                    label = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_BuyMaxVol", null);
                }
                else
                {
                    label = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_SaleMaxVol", null);
                }
                // Market and stop-market orders carry no price of their own, so a reference price
                // is picked in order: currPrice, then the opposite quote (salePrice for a buy,
                // buyPrice for a sell), then oldTradePrice, moving on each time isNull reports the
                // value empty. For example, a market buy with an empty current price and a
                // salePrice of "10.5" is sized at what getMarketHideData returns for "10.5".
                if ((marketType == GlobalConstants.TRADE_ORDERTYPE_MARKET) || (marketType == GlobalConstants.TRADE_ORDERTYPE_STOPMARKET))
                {
                    orderPrice = this.stock.currPrice;
                    if (GlobalFunctions.isNull(orderPrice))
                    {
                        if (buySale == BuySellDirection.Buy)
                        {
                            orderPrice = GlobalFunctions.getMarketHideData(this.stock.salePrice);
                        }
                        else
                        {
                            orderPrice = GlobalFunctions.getMarketHideData(this.stock.buyPrice);
                        }
                        if (GlobalFunctions.isNull(orderPrice))
                        {
                            orderPrice = GlobalFunctions.getMarketHideData(this.stock.oldTradePrice);
                        }
                    }
                }
                // A limit order with an empty price, or a market order with none of the three
                // prices, returns "" without calculating.
                if (GlobalFunctions.isNull(orderPrice))
                {
                    return "";
                }
                long maxNumber = 0L;
                // Only these markets compute a number. For any other market, maxNumber stays 0, the
                // label shows only the prefix, and the stored maximum becomes 0.
                if ((this.stock.MarketType == GlobalConstants.MarketType_FuturesOut))
                {
                    // Futures are sized by exchange and code; the stock markets pass the whole
                    // contract object to their calculators.
                    maxNumber = GlobalFunctions.calMaxOrderNumberFutures(this.stock.jiaoyisuo, this.stock.code, buySale, orderPrice);
                    label = label + maxNumber;
                }
                else if (this.stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    maxNumber = GlobalFunctions.calMaxOrderQuantityStockHK(this.stock, buySale, orderPrice, "1", "7");
                    label = label + maxNumber;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    maxNumber = GlobalFunctions.calMaxOrderQuantityStockAM(stock, buySale, orderPrice, "1", "1");
                    label = label + maxNumber;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_KRX)
                {
                    maxNumber = GlobalFunctions.calMaxOrderQuantityStockKRX(stock, buySale, orderPrice, "1", "1");
                    label = label + maxNumber;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_SGQ)
                {
                    maxNumber = GlobalFunctions.calMaxOrderQuantityStockSGQ(stock, buySale, orderPrice, "1", "1");
                    label = label + maxNumber;
                }
                if (buySale == BuySellDirection.Buy)
                {
                    this.maxFuturesBuyNum = maxNumber;
                }
                else
                {
                    this.maxFuturesSaleNum = maxNumber;
                }
                return label;
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
                return "";
            }
        }

        /// <summary>
        /// Handles any change of the price combo, whether the user made it or code set
        /// SelectedIndex. It refreshes the button prices, warns about market orders on StockAM when
        /// the notice flag is on, then saves the index and text for the refresh loop and sets
        /// isChanged so the loop recomputes the quantities.
        /// </summary>
        private void comboBox_orderPrice_lightningHang_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("便捷下单窗体委托价格变动操作");
                this.checkOrderType();
                // Index 3 is the market order entry. The notice box is opened with Show, not as a
                // dialog, so the handler does not wait for it and the rest of the method runs at
                // once; the box stays topmost and centered on the screen.
                if ((comboBox_orderPrice_lightningHang.SelectedIndex == 3) && (stock != null) && (stock.MarketType == GlobalConstants.MarketType_StockAM) && (GlobalValues.isStockAMMarketOrderNoticeFlag))
                {
                    FormMsgWithCheckBox box = new FormMsgWithCheckBox();
                    string content = GlobalFunctions.getTxtByKey("Msg_Content_100467", null);
                    string checkContent = GlobalFunctions.getTxtByKey("Msg_Content_100468", null);
                    string title = GlobalFunctions.getTxtByKey("Msg_Title_200005", null);
                    box.Init(content, checkContent, title, false);
                    box.TopMost = true;
                    box.StartPosition = FormStartPosition.CenterScreen;
                    box.ShowInTaskbar = false;
                    box.Show();
                }
                // priceType and intoPrice are the copies that the loop's non-UI part reads; that
                // part never reads the combo itself.
                this.priceType = this.comboBox_orderPrice_lightningHang.SelectedIndex;
                this.intoPrice = this.comboBox_orderPrice_lightningHang.Text;
                // The price lock icon is hidden while no preset is selected, which matches
                // panel_lockPrice_Click refusing to lock in that state.
                this.panel_lockPrice.Visible = !(this.comboBox_orderPrice_lightningHang.SelectedIndex == -1);
                this.isChanged = true;
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }
    }
}
