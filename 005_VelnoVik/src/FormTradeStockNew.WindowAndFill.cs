/*
 * Runs the order-entry side of a stock trading window for three markets, picking each market's
 * contract data by the stock's MarketType. When the window is activated, WindowActived syncs other
 * windows and the follow-price checkbox, then calls doWinActive. doWinActive calls fillStockData
 * to adopt the newly received stock, then fillOrderData and fillOrderPrice to fill in direction,
 * price and quantity. Four fields carry state between these calls: changeflag, contractchangeflag,
 * onfillingflag and needInitStockInfo, which control when price and quantity are recomputed and
 * guard against re-entry. Orders, logout and sync requests leave the form only as InfoData
 * messages raised through InfoHandler.
 */
using BaseLib;
using CommonClassLib;
using ZalveVia.Trading.CTP;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using TelnoRio.Common;
using System;
using System.Linq;
using System.Windows.Forms;
namespace VelnoVik
{
    public partial class FormTradeStockNew : DummyDoc, FormInterface
    {

        /// <summary>
        /// Set to true whenever the direction text changes; fillOrderData then recomputes the
        /// quantity even if the box already holds one. Cleared on activation and at the end of
        /// fillOrderData.
        /// </summary>
        private bool changeflag;

        /// <summary>
        /// Set by fillStockData when it switches to a stock with a different code. fillOrderData
        /// then recomputes the quantity and passes the flag on to getDefaultOrderNumber, and
        /// fillOrderPrice uses it to clear the price in mode "4". fillOrderData clears it after
        /// use.
        /// </summary>
        private bool contractchangeflag;

        private bool isClickActive;

        /// <summary>
        /// When this is still true at the end of fillStockData, the finally block runs
        /// fillStockData again. Both code-comparison branches of fillStockData reset it to false.
        /// </summary>
        private bool needInitStockInfo;

        /// <summary>
        /// Re-entry guard for fillStockData: a nested call made while a fill is already running
        /// returns at once. The finally block always clears it.
        /// </summary>
        private bool onfillingflag;

        /// <summary>
        /// Shows the contract's commodity number. It is disabled while quick-order mode is on.
        /// </summary>
        private BaseLib.Input.ZDTextBox zdTextBox_Code;

        /// <summary>
        /// Visible only while the quick-order checkbox is checked.
        /// </summary>
        private Panel panel_quickorder_num;

        /// <summary>
        /// Set to the stock name whenever fillStockData finds the stock's commodity number in one
        /// of the contract dictionaries.
        /// </summary>
        private Label textBox_StockHK_Name;

        /// <summary>
        /// Sends a sell order for the full tradable volume of the long position on the current
        /// stock, with an optional confirmation dialog first. Any exception is logged and nothing
        /// is sent.
        /// </summary>
        private void DoOrderSaleAM2()
        {
            try
            {
                GlobalFunctions.logOperation("美股交易窗体老版下卖单操作");
                // Takes the first position whose code matches the current stock and whose
                // direction is buy. Its FCanTradeVol becomes the order quantity, so this sell
                // closes what can currently be traded.
                BaseLib.Bean.HoldInfoDispStockHK holdInfoDispStockHK = TradeDataManager.StockNASD.ChiCangDataList.FirstOrDefault((BaseLib.Bean.HoldInfoDispStockHK x) => x.FCommodityNo == this.stock.code && x.FDirect == GlobalConstants.HOLD_DIRECTORY_BUY);
                NetInfo netInfo = new NetInfo();
                netInfo.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(this.stock).accountNo;
                netInfo.code = CommandCode.OrderStockHK;
                netInfo.clientNo = GlobalValues.CurrentUserStockAM;
                netInfo.todayCanUse = FormTradeStockHK.userType;
                netInfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockAM();
                netInfo.exchangeCode = this.stock.jiaoyisuo;
                OrderInfo orderInfo = new OrderInfo();
                orderInfo.code = this.stock.code;
                // "2" is the sell side. It is the same code that fillOrderData and
                // fillFiveOrderData pass to getDefaultOrderNumber for selling.
                orderInfo.buySale = "2";
                orderInfo.orderNumber = holdInfoDispStockHK.FCanTradeVol;
                orderInfo.orderPrice = this.textBox_OrderPrice.Text;
                // The price type is the value of the ComboboxInfo currently selected in the
                // order-type combobox.
                orderInfo.priceType = (this.comboBox_OrderType_StockHK_Buy.SelectedItem as BaseLib.Bean.ComboboxInfo).value;
                orderInfo.FIsRiskOrder = "C";
                orderInfo.accountNo = netInfo.accountNo;
                orderInfo.validDate = "1";
                orderInfo.userId = netInfo.clientNo;
                // Serialises the order into the payload. This must come after every orderInfo
                // field is set, because later changes to orderInfo would not reach netInfo.
                netInfo.infoT = orderInfo.MyToString();
                // The confirmation dialog is shown only when the user setting
                // common_order_notice_flag is "1". With any other value the order is sent straight
                // away.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    GlobalFunctions.getContractInfoStockAM(orderInfo.code);
                    GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin", null);
                    string confirmMessage = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin", null) + "\r\n\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Name_1", null) + this.stock.name + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Code_1", null) + orderInfo.code + "\r\n    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale", null) + GlobalFunctions.getBuySaleByCode(orderInfo.buySale) + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1", null) + this.comboBox_OrderType_StockHK_Buy.Text + "\r\n";
                    // The price line appears in the confirmation only when the order type value is
                    // "1"; for other types the price is left out of the message.
                    if ((this.comboBox_OrderType_StockHK_Buy.SelectedItem as BaseLib.Bean.ComboboxInfo).value == "1")
                    {
                        confirmMessage = confirmMessage + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1", null) + orderInfo.orderPrice + "\r\n";
                    }
                    confirmMessage = confirmMessage + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1", null) + orderInfo.orderNumber + "\r\n";
                    confirmMessage += GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End", null);
                    // Cancel returns before the message is built, so no order is dispatched.
                    if (MessageBox.Show(confirmMessage, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title", null), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                InfoData infoData = new InfoData();
                infoData.Info = netInfo;
                infoData.InfoType = InfoType.TradeStockAM_Send_OrderInfo;
                // The order is handed to the listener as a TradeStockAM_Send_OrderInfo message,
                // with the NetInfo as its payload.
                this.InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// On close, resets the global active-form key to -1 and clears the global form reference.
        /// It then removes this form from the registry under its AddKey and calls
        /// RegisterHistoryLoginInfoClear with this form's handler and false.
        /// </summary>
        private void FormTradeStockHKOld_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股美股交易窗体新版关闭操作");
                GlobalValues.activedTradeFormKey = -1;
                GlobalValues.FormTradeStockHK = null;
                GlobalFunctions.RemoveForm(this.AddKey);
                GlobalFunctions.RegisterHistoryLoginInfoClear(new Action<TradeType>(this.GlobalValues_HistoryLoginInfoClear), false);
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Activation resets changeflag, so a direction change made before activation does not by
        /// itself force the next fill to overwrite the quantity.
        /// </summary>
        private void FormTradeStockHKOld_Activated(object sender, EventArgs e)
        {
            try
            {
                this.changeflag = false;
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Does nothing when linkage is off, or when the window floats and is neither its pane's
        /// active content nor activated. Otherwise it may register this form as the global trade
        /// form, loads the globally selected stock if it differs, applies the saved follow-price
        /// setting, and runs doWinActive.
        /// </summary>
        public void WindowActived(bool isManualFlag = false)
        {
            try
            {
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                if (base.IsFloat && base.FloatPane.ActiveContent != this && !base.IsActivated)
                {
                    return;
                }
                GlobalFunctions.logOperation("港股美股交易窗体新版激活处理");
                // In trade model 2 this one form is registered as both global stock trade forms,
                // and then other windows are asked to sync to its key.
                if (GlobalValues.CurrentTradeModel == 2)
                {
                    GlobalValues.activedTradeFormKey = base.GetFromKey();
                    GlobalValues.FormTradeStockHK = this;
                    GlobalValues.FormTradeStockAM = this;
                    this.SynchroForm();
                }
                // Compares object references, not codes, so a different StockInfo instance for the
                // same code still triggers initDataByCode. A null global selection is ignored.
                if (this.stock != GlobalValues.currSelectedStockInfo && GlobalValues.currSelectedStockInfo != null)
                {
                    this.initDataByCode(GlobalValues.currSelectedStockInfo.code);
                }
                // Changing Checked raises CheckedChanged only when the value actually changes.
                // That handler writes the setting back and broadcasts it again.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    this.checkBox_FollowPrice.Checked = true;
                }
                else
                {
                    this.checkBox_FollowPrice.Checked = false;
                }
                // Both steps run after the checkbox is set, so the price follows the current
                // setting and doWinActive fills in the newly selected stock.
                this.updateFollowPrice();
                this.doWinActive();
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Asks other windows to sync to this form's key, with GlobalValues.needSynForm acting as a
        /// global re-entry guard.
        /// </summary>
        public void SynchroForm()
        {
            try
            {
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                // The guard is cleared before the event is raised, so any SynchroForm call
                // triggered by a listener during the broadcast returns without sending. It is
                // restored afterwards.
                if (this.InfoHandler != null && GlobalValues.needSynForm)
                {
                    GlobalValues.needSynForm = false;
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.Common_SynchroForm;
                    infoData.Info = base.GetFromKey();
                    this.InfoHandler(this, new InfoEvent(infoData));
                    GlobalValues.needSynForm = true;
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
                // Restoring the guard here as well keeps an exception in a listener from leaving
                // syncing switched off for good.
                GlobalValues.needSynForm = true;
            }
        }

        /// <summary>
        /// Quick-order mode disables the code box, locks price and quantity, and shows the
        /// quick-quantity panel. Leaving the mode calls changeOrderType(false).
        /// </summary>
        private void checkBox_quick_order_stockHK_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股美股交易窗体新版快速下单选择操作");
                bool @checked = this.checkBox_quick_order_stockHK.Checked;
                this.zdTextBox_Code.Enabled = !@checked;
                this.textBox_OrderPrice.textBox.IsLock = @checked;
                this.textBox_orderQuantity.textBox.IsLock = @checked;
                this.panel_quickorder_num.Visible = @checked;
                if (!@checked)
                {
                    this.changeOrderType(false);
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Saves the new state as "1" or "0" in the user settings (the final argument is true),
        /// tells other windows to re-read it, then refreshes this form's price.
        /// </summary>
        private void checkBox_FollowPrice_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股美股交易窗体新版跟价选择操作");
                GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", this.checkBox_FollowPrice.Checked ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                this.SynFollowPrice();
                this.updateFollowPrice();
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Applies the saved follow-price setting to the checkbox and price, running on the UI
        /// thread through Invoke when called from another thread. The setting is read on the
        /// calling thread before the switch.
        /// </summary>
        private void do_ChangeFollowPriceSet()
        {
            try
            {
                string samePriceSetting = GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig);
                if (base.InvokeRequired)
                {
                    base.Invoke(new Action(delegate
                    {
                        // Setting Checked here raises CheckedChanged only on an actual change.
                        // That handler saves and broadcasts the value again.
                        if (samePriceSetting == "1")
                        {
                            checkBox_FollowPrice.Checked = true;
                        }
                        else
                        {
                            checkBox_FollowPrice.Checked = false;
                        }
                        updateFollowPriceReal();
                    }));
                }
                else
                {
                    if (samePriceSetting == "1")
                    {
                        this.checkBox_FollowPrice.Checked = true;
                    }
                    else
                    {
                        this.checkBox_FollowPrice.Checked = false;
                    }
                    this.updateFollowPriceReal();
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// The payload is empty: the message type alone tells listeners to re-read the follow-price
        /// setting, as do_ChangeFollowPriceSet does.
        /// </summary>
        private void SynFollowPrice()
        {
            try
            {
                if (this.InfoHandler != null)
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.Common_SynchroFollowPrice;
                    infoData.Info = "";
                    this.InfoHandler(this, new InfoEvent(infoData));
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Marshals updateFollowPriceReal onto the UI thread when needed. Invoke is synchronous, so
        /// the caller waits until the price is written.
        /// </summary>
        private void updateFollowPrice()
        {
            try
            {
                if (base.InvokeRequired)
                {
                    base.Invoke(new Action(delegate
                    {
                        updateFollowPriceReal();
                    }));
                }
                else
                {
                    this.updateFollowPriceReal();
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Writes the price only when a stock is loaded, the price box is enabled and following is
        /// on. Buying takes stock.salePrice and selling takes stock.buyPrice, i.e. the opposite
        /// side of the book. Any other direction text leaves the price untouched.
        /// </summary>
        private void updateFollowPriceReal()
        {
            try
            {
                if (this.stock != null && this.textBox_OrderPrice.Enabled)
                {
                    if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY && this.checkBox_FollowPrice.Checked)
                    {
                        // getMarketHideData formats the raw price before it is shown; the same
                        // call is used wherever a market price reaches the box.
                        this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(this.stock.salePrice);
                    }
                    else if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE && this.checkBox_FollowPrice.Checked)
                    {
                        this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(this.stock.buyPrice);
                    }
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Market-data entry point. It returns when either argument is null or the stock is not
        /// flagged for display; otherwise it only refreshes the follow price from the stock's own
        /// fields, since marketData is checked for null but not read.
        /// </summary>
        public void updateMarketPrice(StockInfo stockInfo, MarketInfo marketData)
        {
            try
            {
                if (stockInfo == null || marketData == null || !stockInfo.displayFlag)
                {
                    return;
                }
                this.updateFollowPrice();
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        public void doWinActive()
        {
            try
            {
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                // Trade types 0, 1 and 2 map to deposit-type indexes 0, 1 and 2, the same indexes
                // fillStockData uses for the three markets. Any other value leaves the selection
                // unchanged.
                if (GlobalValues.CurrentStockTradeType == 0)
                {
                    this.comboBox_StockType_Deposit.SelectedIndex = 0;
                }
                else if (GlobalValues.CurrentStockTradeType == 1)
                {
                    this.comboBox_StockType_Deposit.SelectedIndex = 1;
                }
                else if (GlobalValues.CurrentStockTradeType == 2)
                {
                    this.comboBox_StockType_Deposit.SelectedIndex = 2;
                }
                // fillStockData must run first: it sets stock and contractchangeflag, and
                // fillOrderData reads both.
                this.fillStockData();
                // The autofill setting "1" fills direction, price and quantity; any other value
                // blanks price and quantity instead.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    this.fillOrderData();
                }
                else
                {
                    this.textBox_OrderPrice.Text = "";
                    this.textBox_orderQuantity.Text = "";
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Adopts receivedStockInfo as the current stock when its code differs. It then sets the
        /// market type, binds the stock to the input boxes and shows the contract code and name.
        /// </summary>
        public void fillStockData()
        {
            try
            {
                if (this.onfillingflag)
                {
                    return;
                }
                this.onfillingflag = true;
                // With nothing received the method returns at once. The finally block still clears
                // onfillingflag.
                if (this.receivedStockInfo == null)
                {
                    return;
                }
                // Example: current stock code A and received code B means B is adopted and
                // contractchangeflag is set. If the received code is also A, the method returns
                // here and keeps the current stock and the user's entries.
                if (this.stock == null || this.stock.code != this.receivedStockInfo.code)
                {
                    this.stock = this.receivedStockInfo;
                    // Index 0, 1 and 2 correspond to the HK, AM and KRX market types. This matches
                    // the trade-type mapping in doWinActive and the index checks in fillOrderData.
                    if (this.stock.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        this.comboBox_StockType_Deposit.SelectedIndex = 0;
                    }
                    else if (this.stock.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        this.comboBox_StockType_Deposit.SelectedIndex = 1;
                    }
                    else if (this.stock.MarketType == GlobalConstants.MarketType_KRX)
                    {
                        this.comboBox_StockType_Deposit.SelectedIndex = 2;
                    }
                    // The price and quantity boxes get the new stock so that their own formatting
                    // and validation follow it.
                    this.textBox_OrderPrice.stockInfo = this.stock;
                    this.textBox_orderQuantity.stockInfo = this.stock;
                    this.needInitStockInfo = false;
                    this.contractchangeflag = true;
                }
                else
                {
                    this.needInitStockInfo = false;
                    return;
                }
                if (this.stock != null)
                {
                    this.updateMarketPrice(this.stock, this.stock.marketData);
                }
                if (this.stock == null)
                {
                    return;
                }
                // The commodity number is looked up in all three contract dictionaries in turn. If
                // it appears in more than one, the last match sets the text; if it appears in
                // none, the code box keeps its previous text.
                if (GlobalValues.ContractDataDicStockHK.ContainsKey(this.stock.commodityNo))
                {
                    ContractStockHK contractStockHK = GlobalValues.ContractDataDicStockHK[this.stock.commodityNo];
                    this.zdTextBox_Code.Text = contractStockHK.FCommodityNo;
                    this.textBox_StockHK_Name.Text = this.stock.name;
                }
                if (GlobalValues.ContractDataDicStockAM.ContainsKey(this.stock.commodityNo))
                {
                    ContractStockHK contractStockHK = GlobalValues.ContractDataDicStockAM[this.stock.commodityNo];
                    this.zdTextBox_Code.Text = contractStockHK.FCommodityNo;
                    this.textBox_StockHK_Name.Text = this.stock.name;
                }
                if (GlobalValues.ContractDataDicStockKRX.ContainsKey(this.stock.commodityNo))
                {
                    ContractStockHK contractStockHK = GlobalValues.ContractDataDicStockKRX[this.stock.commodityNo];
                    this.zdTextBox_Code.Text = contractStockHK.FCommodityNo;
                    this.textBox_StockHK_Name.Text = this.stock.name;
                }
                // oldHeyue stores the displayed code. fillOrderData and fillOrderPrice compare it
                // with stock.code to decide whether to clear the price.
                if (this.zdTextBox_Code.Text != "")
                {
                    this.oldHeyue = this.zdTextBox_Code.Text;
                }
                else
                {
                    this.oldHeyue = "";
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
            finally
            {
                // Clearing the guard before the re-run check lets the recursive call go ahead when
                // needInitStockInfo is still set.
                this.onfillingflag = false;
                if (this.needInitStockInfo)
                {
                    this.fillStockData();
                }
            }
        }

        /// <summary>
        /// Chooses the default order price from the user setting common_order_default_orderPrice,
        /// unless the selected order type is "2" or "6".
        /// </summary>
        private void fillOrderPrice()
        {
            try
            {
                // Without a stock there is nothing to price, and the method returns without
                // writing to the box.
                if (this.stock == null)
                {
                    if (!this.isClickActive && this.stock != null && this.PreviousStockInfo != null && this.stock.code != this.PreviousStockInfo.code)
                    {
                        this.textBox_OrderPrice.Text = "";
                    }
                    return;
                }
                // For order types "2" and "6" no default price is filled in. The price is only
                // cleared when the displayed code differs from the stock code.
                if (this.comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "2" && this.comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "6")
                {
                    string iniValueFromDic = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderPrice", GlobalValues.SelfParamSetConfig);
                    // Mode "1" uses the last price, mode "2" the opposite side, mode "3" the same
                    // side, and mode "4" blanks the price only after a contract change. Any other
                    // value, including a missing one, acts like "2".
                    if (iniValueFromDic == "1")
                    {
                        this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(this.stock.currPrice);
                    }
                    else if (iniValueFromDic == "2")
                    {
                        if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(this.stock.salePrice);
                        }
                        else
                        {
                            this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(this.stock.buyPrice);
                        }
                    }
                    else if (iniValueFromDic == "3")
                    {
                        // Same-side pricing: a buy takes the bid (buyPrice) and a sell takes the
                        // ask (salePrice), the reverse of mode "2".
                        if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(this.stock.buyPrice);
                        }
                        else
                        {
                            this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(this.stock.salePrice);
                        }
                    }
                    else if (iniValueFromDic == "4")
                    {
                        // In mode "4" the user's price is kept unless the stock has just changed.
                        if (this.contractchangeflag)
                        {
                            this.textBox_OrderPrice.Text = "";
                        }
                    }
                    else if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(this.stock.salePrice);
                    }
                    else
                    {
                        this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(this.stock.buyPrice);
                    }
                }
                else if (this.oldHeyue != this.stock.code)
                {
                    this.textBox_OrderPrice.Text = "";
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Fills direction, price and quantity for the current stock, then clears both change flags
        /// and refreshes the maximum quantity. It returns at once when no stock is loaded.
        /// </summary>
        public void fillOrderData()
        {
            try
            {
                if (this.stock == null)
                {
                    return;
                }
                GlobalFunctions.fillDirect(this.textBox_direct);
                // A price left over from a previous code is cleared before fillOrderPrice runs, so
                // the order types "2" and "6" never keep a stale price.
                if (this.oldHeyue != this.stock.code)
                {
                    this.textBox_OrderPrice.Text = "";
                }
                this.fillOrderPrice();
                // Thousands separators are removed before the value is passed on; for example
                // "1,000" becomes "1000".
                string currentQuantity = this.textBox_orderQuantity.Text.Replace(",", "");
                // The quantity is recomputed only after a direction change, after a stock change,
                // or when the box is empty. Otherwise the user's quantity stays.
                if (this.changeflag || this.contractchangeflag || string.IsNullOrEmpty(currentQuantity))
                {
                    // Deposit index 0 or value "3" always gets a default quantity for the side,
                    // with "1" for buy and "2" for sell. The || operator skips SelectedValue
                    // whenever the index already matches.
                    if (this.comboBox_StockType_Deposit.SelectedIndex == 0 || this.comboBox_StockType_Deposit.SelectedValue.ToString() == "3")
                    {
                        if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(this.stock, "1", currentQuantity, false, contractchangeflag));
                        }
                        else
                        {
                            this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(this.stock, "2", currentQuantity, false, contractchangeflag));
                        }
                    }
                    else if (this.comboBox_StockType_Deposit.SelectedIndex == 1 || this.comboBox_StockType_Deposit.SelectedValue.ToString() == "2")
                    {
                        // For deposit index 1 or value "2", a default is filled only when the
                        // autofill-number setting is "1" and a default is stored under the trade
                        // type value plus the split character plus the stock code. Otherwise the
                        // box is blanked.
                        if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofillnumber_flag", GlobalValues.SelfParamSetConfig) == "1")
                        {
                            string value = this.stock.TradeType.GetValue();
                            if (BaseLib.Bean.DefaultOrderQualityInfo.DefaultOrderQualityDic.ContainsKey(value + GlobalConstants.ExchangeAndContract_SplitChar + this.stock.code))
                            {
                                if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(this.stock, "1", currentQuantity, false, contractchangeflag));
                                }
                                else
                                {
                                    this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(this.stock, "2", currentQuantity, false, contractchangeflag));
                                }
                            }
                            else
                            {
                                this.textBox_orderQuantity.Text = "";
                            }
                        }
                        else
                        {
                            this.textBox_orderQuantity.Text = "";
                        }
                    }
                    else
                    {
                        this.textBox_orderQuantity.Text = "";
                    }
                }
                // Both flags are cleared only after the quantity decision, so each change forces a
                // recomputation once.
                this.changeflag = false;
                this.contractchangeflag = false;
                this.updateMaxOrderQuantity();
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Loads a position into the form to close it. It switches the stock if needed, shows the
        /// contract code, sets the opposite direction and uses the tradable volume as quantity. A
        /// null position does nothing.
        /// </summary>
        public void FillHold(BaseLib.Bean.HoldInfoDispStockHK chicang)
        {
            try
            {
                if (chicang != null)
                {
                    if (this.stock == null || this.stock.code != chicang.FCommodityNo)
                    {
                        this.stock = GlobalFunctions.getStockInfoStockHK(chicang.FCommodityNo);
                    }
                    ContractStockHK contractStockHK;
                    // Any market type other than HK or KRX takes the AM contract lookup.
                    if (this.stock.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        contractStockHK = GlobalFunctions.getContractInfoStockHK(this.stock.code);
                    }
                    else if (this.stock.MarketType == GlobalConstants.MarketType_KRX)
                    {
                        contractStockHK = GlobalFunctions.getContractInfoStockKRX(this.stock.code);
                    }
                    else
                    {
                        contractStockHK = GlobalFunctions.getContractInfoStockAM(this.stock.code);
                    }
                    this.zdTextBox_Code.Text = contractStockHK.FCommodityNo;
                    // A long position produces a sell and any other direction produces a buy, each
                    // with its matching colour. Setting the text raises TextChanged, which sets
                    // changeflag.
                    if (chicang.FDirect == GlobalConstants.HOLD_DIRECTORY_BUY)
                    {
                        this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                        this.textBox_direct.ForeColor = GlobalValues.saleForeColor;
                    }
                    else
                    {
                        this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                        this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
                    }
                    this.SetDefaultSelectedStockOrderType(this.comboBox_OrderType_StockHK_Buy);
                    // Either direction fills the position's FCanTradeVol, formatted for display.
                    if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(chicang.FCanTradeVol);
                    }
                    else
                    {
                        this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(chicang.FCanTradeVol);
                    }
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Marking every key press as handled blocks typing, so the direction changes only through
        /// the KeyUp shortcuts, the double-click handler and code.
        /// </summary>
        private void textBox_direct_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// After a direction change the follow price and maximum quantity are recomputed for the
        /// new side. Setting changeflag makes the next fillOrderData refresh the quantity.
        /// </summary>
        private void textBox_direct_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.updateFollowPrice();
                this.updateMaxOrderQuantity();
                this.changeflag = true;
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        private void textBox_direct_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Up and Down toggle the direction through the double-click handler, called with
                // null arguments. The keys 1 and 2 (main row or keypad) select buy and sell. Other
                // keys do nothing.
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    this.textBox_direct_MouseDoubleClick(null, null);
                }
                else if (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1)
                {
                    this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2)
                {
                    this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    this.textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                e.Handled = true;
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Fills the form from a clicked price-ladder entry: direction, default order type, price
        /// and a default quantity.
        /// </summary>
        public void fillFiveOrderData(PopupInfo fiveInfo)
        {
            try
            {
                // BuyOrSale 0 means buy; any other value means sell.
                if (fiveInfo.BuyOrSale == 0)
                {
                    this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else
                {
                    this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    this.textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                this.SetDefaultSelectedStockOrderType(this.comboBox_OrderType_StockHK_Buy);
                // Asterisks in the ladder price are removed before the price goes into the box.
                this.textBox_OrderPrice.Text = fiveInfo.price.Replace("*", "");
                string currentQuantity = this.textBox_orderQuantity.Text.Replace(",", "");
                if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    // This call passes true and false for the last two arguments, while
                    // fillOrderData passes false and contractchangeflag.
                    this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(this.stock, "1", currentQuantity, true, false));
                }
                else
                {
                    this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(this.stock, "2", currentQuantity, true, false));
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// After confirmation it drops the current stock and sends an UNLOGIN message for the
        /// current HK user. The global user is cleared only after the dispatch, so the message
        /// still carries the user id.
        /// </summary>
        private void lbl_Exit_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体老版退出登录操作");
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100222", null), GlobalFunctions.getTxtByKey("Msg_Title_200009", null), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    this.stock = null;
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.Common_Send_ExitInfo;
                    NetInfo netInfo = new NetInfo();
                    netInfo.code = CommandCode.UNLOGIN;
                    netInfo.clientNo = GlobalValues.CurrentUserStockHK;
                    netInfo.todayCanUse = FormTradeStockHK.userType;
                    infoData.Info = netInfo;
                    this.InfoHandler(this, new InfoEvent(infoData));
                    GlobalValues.CurrentUserStockHK = "";
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        public void exitLogin()
        {
            try
            {
                this.showLogin();
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        private void lbl_historyClear_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体老版清除用户名历史纪录操作");
                // Clears the saved login history for the StockAM trade type.
                GlobalFunctions.ClearHistoryLogin(TradeType.StockAM, null);
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        private void GlobalValues_HistoryLoginInfoClear(TradeType type)
        {
            try
            {
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        private void cmb_userId_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cmb_userId_Leave(object sender, EventArgs e)
        {
        }

        private void checkBox_SaveUser_CheckedChanged(object sender, EventArgs e)
        {
        }
    }


}
