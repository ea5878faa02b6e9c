/*
 * Fills and submits orders in an older trade form for HK, US and KRX stocks. It loads the code,
 * direction, price and quantity fields from the selected stock, a holding or a clicked quote
 * level, and keeps the price following the quote. Orders, sync requests and logout are handed to
 * InfoHandler as InfoData messages. On activation, WindowActived may publish the form as the
 * shared trade form, reload the stock and set the follow-price box; doWinActive then runs
 * fillStockData and, when auto-fill is enabled in SelfParamSetConfig, fillOrderData. The methods
 * share the current stock, receivedStockInfo, oldHeyue and two markers: fillStockData raises
 * contractchangeflag on a contract switch, direction edits raise changeflag, and fillOrderData
 * reads and clears both. Most handlers wrap their body in a try block that logs exceptions through
 * logException.
 */
using FenneLio;
using System;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using BaseLib.Bean;
using TelnoRio.Common;


namespace VelnoVik
{
    public partial class FormTradeStockOld : BaseLib.DummyDoc, BaseLib.FormInterface
    {


        /// <summary>
        /// Builds a US-stock order for the holding's whole tradeable volume and sends it through
        /// InfoHandler as TradeStockAM_Send_OrderInfo. The validation call receives FCanTradeVol
        /// parsed to an int. If validation fails, doEnterFlag is cleared and nothing is sent. When
        /// common_order_notice_flag is "1", a confirmation box is shown first, and Cancel returns
        /// before anything is sent.
        /// </summary>
        private void DoOrderClearShortSellAM(BaseLib.StockInfo stock, BaseLib.Bean.HoldInfoDispStockHK hold)
        {
            try
            {
                GlobalFunctions.logOperation("美股交易窗体老版卖空操作");
                if (GlobalFunctions.StockTradeValidateClearShortSellAM(stock, GlobalFunctions.PaseInt(hold.FCanTradeVol)))
                {
                    // The NetInfo envelope carries routing data. The account comes from the fund
                    // record matched to the stock, clientNo is the current US user, and
                    // localSystemCode takes the next local number from GlobalFunctions.
                    CommonClassLib.NetInfo inputinfo = new CommonClassLib.NetInfo();
                    inputinfo.accountNo = BaseLib.GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    inputinfo.code = CommonClassLib.CommandCode.OrderStockHK;
                    inputinfo.clientNo = BaseLib.GlobalValues.CurrentUserStockAM;
                    inputinfo.todayCanUse = FormTradeStockHK.userType;
                    inputinfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockAM();
                    inputinfo.exchangeCode = stock.jiaoyisuo;
                    CommonClassLib.OrderInfo order1 = new CommonClassLib.OrderInfo();
                    order1.code = stock.code;
                    order1.buySale = "1";//1-买进，2 卖出
                    // The quantity is the holding's FCanTradeVol string as it stands, so the whole
                    // tradeable position goes into one order. The price is read raw from the price
                    // box, with no formatting or check here.
                    order1.orderNumber = hold.FCanTradeVol;
                    order1.orderPrice = this.textBox_OrderPrice.Text;
                    // priceType is the value of the ComboboxInfo selected in the order-type box. A
                    // null selection throws here, and the outer catch logs it, so no order is
                    // sent.
                    order1.priceType = ((BaseLib.Bean.ComboboxInfo)comboBox_OrderType_StockHK_Buy.SelectedItem).value;
                    order1.FIsRiskOrder = "C";//委托时此字段可随意填
                    order1.accountNo = inputinfo.accountNo;//账号
                    order1.validDate = "1";//EOrderValidType_GTC
                    order1.userId = inputinfo.clientNo;
                    // The order fields are serialized by MyToString into infoT on the next line.
                    // Any field assigned to order1 after that call would not reach the message.
                    order1.addReduce = "2";
                    inputinfo.infoT = order1.MyToString();

                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", BaseLib.GlobalValues.SelfParamSetConfig) == "1")
                    {
                        ContractStockHK contract = GlobalFunctions.getContractInfoStockAM(order1.code);
                        // The confirmation text is built from localized labels looked up by key,
                        // with one indented line per field and the begin and end texts around
                        // them.
                        string msg = BaseLib.GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin") + "\r\n\r\n" +
                                "    " + BaseLib.GlobalFunctions.getTxtByKey("Common_label_Name_1") + stock.name + "\r\n" +
                                "    " + BaseLib.GlobalFunctions.getTxtByKey("Common_label_Code_1") + order1.code + "\r\n" +
                                "    " + BaseLib.GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + BaseLib.GlobalFunctions.getBuySaleByCode(order1.buySale) + "\r\n" +
                                "    " + BaseLib.GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + comboBox_OrderType_StockHK_Buy.Text + "\r\n";
                        // The price line is added only when the selected order type value is "1".
                        // For other types the prompt leaves out whatever is in the price box.
                        if (((BaseLib.Bean.ComboboxInfo)comboBox_OrderType_StockHK_Buy.SelectedItem).value == "1")
                            msg += "    " + BaseLib.GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + order1.orderPrice + "\r\n";
                        msg += "    " + BaseLib.GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + order1.orderNumber + "\r\n";
                        msg += "    " + BaseLib.GlobalFunctions.getTxtByKey("Common_Order_TradeType_ClearSell_Confirm") + "\r\n";
                        msg += BaseLib.GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");

                        // Cancel returns before the InfoData is built, so nothing is sent and
                        // doEnterFlag keeps its current value.
                        if (System.Windows.Forms.MessageBox.Show(msg, BaseLib.GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    BaseLib.InfoData info = new InfoData();
                    info.Info = inputinfo;
                    info.InfoType = InfoType.TradeStockAM_Send_OrderInfo;

                   // The form does no network work itself; the order leaves it only as an
                   // InfoEvent raised on InfoHandler.
                   this.InfoHandler(this, new InfoEvent(info));
                }
                else
                {
                    // Clearing doEnterFlag is the only effect when validation rejects the order.
                    doEnterFlag = false;
                }

            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }
      

        /// <summary>
        /// Resets order entry to defaults: the default order type, empty price and quantity, and
        /// direction Buy in the buy color.
        /// </summary>
        public void clearOrderData()
        {
            try
            {
                SetDefaultSelectedStockOrderType(this.comboBox_OrderType_StockHK_Buy);
                this.textBox_orderQuantity.Text = "";
                this.textBox_OrderPrice.Text = "";
                this.textBox_direct.Text = BaseLib.GlobalConstants.TRADE_BUYSALE_BUY;
                this.textBox_direct.ForeColor = BaseLib.GlobalValues.buyForeColor;
                // This must come after the direction assignment, because setting
                // textBox_direct.Text runs textBox_direct_TextChanged, which sets changeflag to
                // true. Without this line, the next fillOrderData would treat the reset as a
                // direction change and refill the quantity.
                changeflag = false;
            }
            catch (Exception er)
            {
                BaseLib.GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// On close, sets the shared active-form key to -1 and clears both the HK and US form
        /// references, since one instance can serve as both. It then removes the form by AddKey and
        /// passes the history-clear handler to RegisterHistoryLoginInfoClear with false.
        /// </summary>
        private void FormTradeStockHKOld_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股美股交易窗体新版关闭操作");
                GlobalValues.activedTradeFormKey = -1;
                GlobalValues.FormTradeStockHK = null;
                GlobalValues.FormTradeStockAM = null;
                BaseLib.GlobalFunctions.RemoveForm(AddKey);
                BaseLib.GlobalFunctions.RegisterHistoryLoginInfoClear(GlobalValues_HistoryLoginInfoClear, false);
            }
            catch (System.Exception er)
            {
                BaseLib.GlobalFunctions.logException(er);
            }
        }

       
        /// <summary>
        /// Activation only clears changeflag, so a direction edit made before the form regained
        /// focus does not force the next fillOrderData to recompute the quantity.
        /// </summary>
        private void FormTradeStockHKOld_Activated(object sender, EventArgs e)
        {
            try
            {
                changeflag = false;
            }
            catch (System.Exception er)
            {
                BaseLib.GlobalFunctions.logException(er);
            }
        }
        public void WindowActived(bool isManualFlag = false)
        {
            try
            {
                if (!BaseLib.GlobalValues.linkageFlag) return;

                // A floating form that is neither the float pane's active content nor activated is
                // skipped, so background floating panes do not take over the shared trade-form
                // state.
                if (this.IsFloat && (object)this.FloatPane.ActiveContent != this && !this.IsActivated) return;

                GlobalFunctions.logOperation("港股美股交易窗体老版激活处理" );
                // Only in trade model 1 does this form register itself as the active trade form
                // for both HK and US and broadcast a form-sync message.
                if (BaseLib.GlobalValues.CurrentTradeModel == 1)
                {
                    BaseLib.GlobalValues.activedTradeFormKey = GetFromKey();
                    BaseLib.GlobalValues.FormTradeStockHK = this;
                    BaseLib.GlobalValues.FormTradeStockAM = this;
                    SynchroForm();
                }

                // The stock is reloaded only when the globally selected stock differs from this
                // form's stock and is not null. A null global selection keeps the current stock.
                if (this.stock != BaseLib.GlobalValues.currSelectedStockInfo && BaseLib.GlobalValues.currSelectedStockInfo != null)
                {
                    initDataByCode(BaseLib.GlobalValues.currSelectedStockInfo.code);
                }

                // The box mirrors the stored common_order_sameprice_flag. When Checked actually
                // changes, checkBox_FollowPrice_CheckedChanged runs, which writes the same flag
                // back and broadcasts a follow-price sync.
                if (BaseLib.GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", BaseLib.GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_FollowPrice.Checked = true;
                }
                else
                {
                    checkBox_FollowPrice.Checked = false;
                }
                updateFollowPrice();

                // doWinActive applies its own linkage check, then runs the stock fill and,
                // depending on configuration, the order fill.
                doWinActive();
            }
            catch (System.Exception er)
            {
                BaseLib.GlobalFunctions.logException(er);
            }
        }
        /// <summary>
        /// Broadcasts Common_SynchroForm with this form's key. needSynForm is cleared around the
        /// send, so any nested call to SynchroForm made while handling the message fails the check
        /// and sends nothing. The flag is restored after the send and again in the catch, so a
        /// failure does not leave syncing turned off.
        /// </summary>
        public void SynchroForm()
        {
            try
            {
                if (!BaseLib.GlobalValues.linkageFlag) return;

                if ((object)this.InfoHandler != null && BaseLib.GlobalValues.needSynForm)
                {
                    GlobalValues.needSynForm = false;
                    BaseLib.InfoData info = new BaseLib.InfoData();
                    info.InfoType = InfoType.Common_SynchroForm;
                    info.Info = GetFromKey();
                    InfoHandler(this, new BaseLib.InfoEvent(info));
                    GlobalValues.needSynForm = true;
                }
            }
            catch (System.Exception er)
            {
                BaseLib.GlobalFunctions.logException(er);
                GlobalValues.needSynForm = true;
            }
        }


        /// <summary>
        /// 当用户选择快速输入框时，将自动输入框锁定；并且显示快捷输入框
        /// </summary>
        private void checkBox_quick_order_stockHK_Click(Object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股美股交易窗体新版快速下单选择操作" );
                bool checkedFlag = checkBox_quick_order_stockHK.Checked;

                // Quick mode disables code entry, locks the price and quantity boxes and shows the
                // quick-quantity panel. Unchecking reverses all four.
                this.zdTextBox_Code.Enabled = !checkedFlag;
                this.textBox_OrderPrice.textBox.IsLock = checkedFlag;
                this.textBox_orderQuantity.textBox.IsLock = checkedFlag;


                this.panel_quickorder_num.Visible = checkedFlag;

                // Only the unchecked path calls changeOrderType(false). Entering quick mode leaves
                // the order type as it is.
                if (!checkedFlag)
                {
                    changeOrderType(false);
                }

            }
            catch (System.Exception er)
            {
                BaseLib.GlobalFunctions.logException(er);
            }
            
        }

        private void checkBox_FollowPrice_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation(  "港股美股交易窗体新版跟价选择操作");
                // The box state is stored as "1" or "0" under common_order_sameprice_flag. Other
                // forms are then told through SynFollowPrice before this form's own price box is
                // refreshed.
                BaseLib.GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", checkBox_FollowPrice.Checked ? "1" : "0", BaseLib.GlobalValues.SelfParamSetConfig, true);
                SynFollowPrice();
                updateFollowPrice();
            }
            catch (System.Exception er)
            {
                BaseLib.GlobalFunctions.logException(er);
            }
        }
        /// <summary>
        /// 供管理人员处理跟随价格的设置
        /// </summary>
        private void do_ChangeFollowPriceSet()
        {
            try
            {
                // The flag is read on the calling thread before marshaling. The check box and
                // price are then set through Invoke when called off the UI thread, and directly
                // otherwise.
                string common_order_sameprice_flag = BaseLib.GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", BaseLib.GlobalValues.SelfParamSetConfig);
                if(this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() => 
                        {
                            if (common_order_sameprice_flag == "1")
                            {
                                checkBox_FollowPrice.Checked = true;
                            }
                            else
                            {
                                checkBox_FollowPrice.Checked = false;
                            }
                            // updateFollowPriceReal is called directly here because this lambda
                            // already runs on the UI thread.
                            updateFollowPriceReal();
                        
                        }));
                }
                else
                {
                    if (common_order_sameprice_flag == "1")
                    {
                        checkBox_FollowPrice.Checked = true;
                    }
                    else
                    {
                        checkBox_FollowPrice.Checked = false;
                    }
                    updateFollowPriceReal();
                }

            }
            catch (System.Exception er)
            {
                BaseLib.GlobalFunctions.logException(er);
            }
        }
        /// <summary>
        /// 同步处理窗口
        /// </summary>
        private void SynFollowPrice()
        {
            try
            {
                if ((object)this.InfoHandler != null)
                {
                    BaseLib.InfoData info = new BaseLib.InfoData();
                    info.InfoType = InfoType.Common_SynchroFollowPrice;
                    // The payload is an empty string, so the type Common_SynchroFollowPrice is all
                    // the message conveys.
                    info.Info = "";
                    InfoHandler(this, new BaseLib.InfoEvent(info));

                }

            }
            catch (System.Exception er)
            {
                BaseLib.GlobalFunctions.logException(er);
            }
        }
        /// <summary>
        /// Callers may be on any thread, so this marshals updateFollowPriceReal through Invoke when
        /// the control requires it.
        /// </summary>
        private void updateFollowPrice()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        updateFollowPriceReal();
                    }));
                }
                else
                {
                    updateFollowPriceReal();
                }
            }
            catch (System.Exception er)
            {
                BaseLib.GlobalFunctions.logException(er);
            }
        }
        /// <summary>
        /// Follow price takes the opposite side of the quote: a Buy gets stock.salePrice and a Sell
        /// gets stock.buyPrice, each passed through getMarketHideData. Nothing changes when there
        /// is no stock, the price box is disabled, follow-price is off, or the direction text
        /// matches neither constant.
        /// </summary>
        private void updateFollowPriceReal()
        {
            try
            {
                if (stock != null && textBox_OrderPrice.Enabled)
                {
                    if (this.textBox_direct.Text == BaseLib.GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        if (checkBox_FollowPrice.Checked)
                            this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                    }
                    else if (this.textBox_direct.Text == BaseLib.GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        if (checkBox_FollowPrice.Checked)
                            this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                    }
                }
            }
            catch (System.Exception er)
            {
                BaseLib.GlobalFunctions.logException(er);
            }
        }
        public void updateMarketPrice(BaseLib.StockInfo stockInfo, CommonClassLib.MarketInfo marketData)
        {
            try
            {
                // Quotes with a null stock or null market data are ignored, as are stocks whose
                // displayFlag is false. Otherwise the follow price is refreshed from this form's
                // own stock, not from stockInfo.
                if(null==stockInfo||null==marketData||!stockInfo.displayFlag)
                {
                    return;
                }
                updateFollowPrice();

            }
            catch (System.Exception er)
            {
                BaseLib.GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// Sets the market combo from CurrentStockTradeType, mapping 0, 1 and 2 to indices 0, 1 and
        /// 2; other values leave it unchanged. fillStockData may then overwrite that index from the
        /// stock's MarketType when the contract changes.
        /// </summary>
        public void doWinActive()
        {
            try
            {
                //联动处理
                if (!BaseLib.GlobalValues.linkageFlag) return;

                if (BaseLib.GlobalValues.CurrentStockTradeType == 0)
                {
                    comboBox_StockType_Deposit.SelectedIndex = 0;
                }
                else if (BaseLib.GlobalValues.CurrentStockTradeType == 1)
                {
                    comboBox_StockType_Deposit.SelectedIndex = 1;
                }
                else if (BaseLib.GlobalValues.CurrentStockTradeType == 2)
                {
                    comboBox_StockType_Deposit.SelectedIndex = 2;
                }

                fillStockData();
                // With common_order_autofill_flag "1", fillOrderData fills direction, price and
                // quantity. Otherwise price and quantity are cleared, and the direction is left as
                // it is.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", BaseLib.GlobalValues.SelfParamSetConfig) == "1")
                {
                    fillOrderData();
                }
                else
                {
                    this.textBox_OrderPrice.Text = "";
                    this.textBox_orderQuantity.Text = "";
                }
            }
            catch (System.Exception er)
            {
                BaseLib.GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// 根据界面选择自动填充界面
        /// </summary>
        public void fillStockData()
        {
            try
            {
                // A call made while a fill is running returns at once. Its finally block still
                // runs, however.
                if (onfillingflag) return;

                onfillingflag = true;
                // With no received stock there is nothing to apply. needInitStockInfo is cleared
                // so the finally block does not call this method again.
                if (null == receivedStockInfo)
                {
                    needInitStockInfo = false;
                    return;
                }

                // A contract switch is detected by code: a null current stock or a different code
                // adopts receivedStockInfo. The market combo is then set from MarketType (HK 0, US
                // 1, KRX 2), the price and quantity boxes are bound to the stock, and
                // contractchangeflag is raised for fillOrderData.
                if (null == stock || stock.code != receivedStockInfo.code)
                {
                    stock = receivedStockInfo;//合约发生变化
                    //如果传递过来是空，返回
                    if (null == receivedStockInfo) return;
                    // 自动设置对应市场
                    if (stock.MarketType == BaseLib.GlobalConstants.MarketType_StockHK)
                    {
                        comboBox_StockType_Deposit.SelectedIndex = 0;
                    }
                    else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        comboBox_StockType_Deposit.SelectedIndex = 1;
                    }
                    else if (stock.MarketType == GlobalConstants.MarketType_KRX)
                    {
                        comboBox_StockType_Deposit.SelectedIndex = 2;
                    }

                    this.textBox_OrderPrice.stockInfo = stock;
                    this.textBox_orderQuantity.stockInfo = stock;
                    needInitStockInfo = false;

                    contractchangeflag = true;
                }
                else
                {
                    // Same code as the current stock: the fill stops here, so the contract lookups
                    // and oldHeyue keep their earlier values.
                    needInitStockInfo = false;
                    return;
                }

                if (stock != null)
                {
                    // Refreshes the follow price for the newly adopted stock before the code box
                    // is filled.
                    updateMarketPrice(stock, stock.marketData);
                }

                if (stock == null) return;

                //查找合约信息
                if (BaseLib.GlobalValues.ContractDataDicStockHK.ContainsKey(stock.commodityNo))
                {
                    // The HK, US and KRX contract dictionaries are checked in that order by
                    // commodityNo. If more than one holds the key, the last match sets the code
                    // and name boxes.
                    CommonClassLib.ContractStockHK contract = BaseLib.GlobalValues.ContractDataDicStockHK[stock.commodityNo];
                    zdTextBox_Code.Text = contract.FCommodityNo;
                    textBox_StockHK_Name.Text = stock.name;


                }
                if (BaseLib.GlobalValues.ContractDataDicStockAM.ContainsKey(stock.commodityNo))
                {
                    CommonClassLib.ContractStockHK contract = BaseLib.GlobalValues.ContractDataDicStockAM[stock.commodityNo];
                    zdTextBox_Code.Text = contract.FCommodityNo;
                    textBox_StockHK_Name.Text = stock.name;

                }
                if (BaseLib.GlobalValues.ContractDataDicStockKRX.ContainsKey(stock.commodityNo))
                {
                    CommonClassLib.ContractStockHK contract = BaseLib.GlobalValues.ContractDataDicStockKRX[stock.commodityNo];
                    zdTextBox_Code.Text = contract.FCommodityNo;
                    textBox_StockHK_Name.Text = stock.name;

                }

                // oldHeyue records the displayed contract code, or "" when the code box is empty.
                // fillOrderData and fillOrderPrice compare it with stock.code to decide whether to
                // clear the price.
                if (this.zdTextBox_Code.Text!=null&& this.zdTextBox_Code.Text != "")
                {
                    oldHeyue = this.zdTextBox_Code.Text;
                }
                else
                {
                    oldHeyue = "";
                }
                return;
            }
            catch (Exception c)
            {
                BaseLib.GlobalFunctions.logException(c);
                return;
            }
            finally
            {
                this.onfillingflag = false;
                // The finally block calls this method again when needInitStockInfo is still true,
                // after the flag is reset. The retry stops only once a path sets needInitStockInfo
                // to false. Those paths are the contract-change branch, the same-code branch and
                // the null receivedStockInfo return.
                if (needInitStockInfo)
                {
                    //If Some StockInfo is not subscribe, Get it again;
                    fillStockData();
                }
            }
        }
        /// <summary>
        /// 初始化委托价格
        /// </summary>
        private void fillOrderPrice()
        {
            try
            {
                // With no stock the price box is left alone and the method returns.
                if (null == stock)
                {
                    if (!isClickActive && stock != null && this.PreviousStockInfo != null && (stock.code != this.PreviousStockInfo.code))
                    {
                        this.textBox_OrderPrice.Text = "";
                    }
                    return;
                }
                else
                {
                    // Order type values "2" and "6" skip the price fill. For those types, the
                    // price is cleared only when oldHeyue differs from stock.code. A null
                    // SelectedValue throws here and is logged.
                    if (comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "2" && comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "6")
                    {
                        // common_order_default_orderPrice selects the price source. "1" uses the
                        // last price, and "2" uses the opposite side (sale for Buy, buy for Sell).
                        // "3" uses the same side (buy for Buy, sale for Sell). "4" clears the
                        // price only on a contract change. Any other value, including an empty
                        // one, behaves like "2".
                        string autoFillDefulatOrder = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderPrice", BaseLib.GlobalValues.SelfParamSetConfig);
                        if (autoFillDefulatOrder == "1")
                        {
                            this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.currPrice);
                        }
                        else if (autoFillDefulatOrder == "2")
                        {
                            if (this.textBox_direct.Text == BaseLib.GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                            }
                            else
                            {
                                this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                            }
                        }
                        else if (autoFillDefulatOrder == "3")
                        {
                            if (this.textBox_direct.Text == BaseLib.GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                            }
                            else
                            {
                                this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                            }
                        }
                        else if (autoFillDefulatOrder == "4")
                        {
                            if (contractchangeflag)
                            {
                                // With "4" and no contract change, the price box is left
                                // untouched, so a typed price survives direction and quote
                                // changes.
                                this.textBox_OrderPrice.Text = "";
                            }
                        }
                        else
                        {
                            if (this.textBox_direct.Text == BaseLib.GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                            }
                            else
                            {
                                this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                            }
                        }
                    }
                    else
                    {
                        if (oldHeyue != stock.code)
                        {
                            this.textBox_OrderPrice.Text = "";
                        }
                    }

                }
            }
            catch (System.Exception er)
            {
                BaseLib.GlobalFunctions.logException(er);
            }
        }
        /// <summary>
        /// Fills direction, price and quantity for the current stock, then clears both change flags
        /// and recalculates the maximum quantity. The quantity is recomputed only when the
        /// direction changed, the contract changed or the quantity box is empty; otherwise the
        /// typed quantity is kept.
        /// </summary>
        public void fillOrderData()
        {
            try
            {
                if (null == stock)
                {
                    return;
                }

                // The direction is set first because the price and quantity steps below read
                // textBox_direct.Text.
                GlobalFunctions.fillDirect(this.textBox_direct);

                // The price is cleared on a contract change before fillOrderPrice runs. Modes that
                // write no value, such as "4" or order types "2" and "6", then show an empty box
                // instead of the previous contract's price.
                if (oldHeyue != stock.code)
                {
                    this.textBox_OrderPrice.Text = "";
                }

                fillOrderPrice();
                // Thousands separators are stripped so the current quantity can be passed as the
                // default volume; for example "1,000" becomes "1000".
                string common_defaultorder_volume = this.textBox_orderQuantity.Text.Replace(",", "");
                if (changeflag || contractchangeflag || string.IsNullOrEmpty(common_defaultorder_volume))
                {
                    // For HK (index 0) or a selected value "3", the quantity is refilled from
                    // getDefaultOrderNumber, with side "1" for Buy and "2" for Sell.
                    if (this.comboBox_StockType_Deposit.SelectedIndex == 0 || this.comboBox_StockType_Deposit.SelectedValue.ToString() == "3")//港股可以直接填充，无需判定默认把握量
                    {
                        if (this.textBox_direct.Text == BaseLib.GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "1", common_defaultorder_volume, false, contractchangeflag));
                        }
                        else
                        {
                            this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "2", common_defaultorder_volume, false, contractchangeflag));
                        }
                    }
                    else if (this.comboBox_StockType_Deposit.SelectedIndex == 1 || this.comboBox_StockType_Deposit.SelectedValue.ToString() == "2")//美股需要判定是否有把握量，没有的话就清空
                    {
                        // For US (index 1) or value "2", the quantity is refilled only when
                        // common_order_autofillnumber_flag is "1" and DefaultOrderQualityDic holds
                        // the key trade type + split char + code. Every other case empties the
                        // quantity.
                        if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofillnumber_flag", BaseLib.GlobalValues.SelfParamSetConfig) == "1")
                        {
                            string tradeType = stock.TradeType.GetValue();
                            if (DefaultOrderQualityInfo.DefaultOrderQualityDic.ContainsKey(tradeType + GlobalConstants.ExchangeAndContract_SplitChar + stock.code))
                            {
                                if (this.textBox_direct.Text == BaseLib.GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "1", common_defaultorder_volume, false, contractchangeflag));
                                }
                                else
                                {
                                    this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "2", common_defaultorder_volume, false, contractchangeflag));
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
                    else//其余合约（无对应持仓）
                    {
                        // Any other market selection always ends with an empty quantity box.
                        this.textBox_orderQuantity.Text = "";
                    }

                }
                // Both flags are cleared even when the quantity was kept. The next fill therefore
                // treats the form as unchanged until a direction edit or a contract switch raises
                // them again.
                changeflag = false;
                contractchangeflag = false;

                // The maximum quantity is recomputed last, after direction, price and quantity are
                // in place.
                updateMaxOrderQuantity();

            }
            catch (System.Exception er)
            {
                BaseLib.GlobalFunctions.logException(er);
            }
        }
        /// <summary>
        /// Prepares an order that closes the given holding. A null holding does nothing.
        /// </summary>
        public void FillHold(BaseLib.Bean.HoldInfoDispStockHK chicang)
        {
            try
            {
                if (null != chicang)
                {

                    // The stock is looked up with getStockInfoStockHK for any market when the
                    // holding's code differs from the current stock. The contract lookup below
                    // branches on MarketType, and any market other than HK or KRX goes to the US
                    // lookup.
                    if (null == stock || stock.code != chicang.FCommodityNo)
                    {
                        stock = GlobalFunctions.getStockInfoStockHK(chicang.FCommodityNo);
                    }

                    ContractStockHK contractStockHK;
                    if (stock.MarketType == BaseLib.GlobalConstants.MarketType_StockHK)
                    {
                        contractStockHK = GlobalFunctions.getContractInfoStockHK(stock.code);
                    }
                    else if (stock.MarketType == GlobalConstants.MarketType_KRX)
                    {
                        contractStockHK = GlobalFunctions.getContractInfoStockKRX(stock.code);
                    }
                    else
                    {
                        contractStockHK = GlobalFunctions.getContractInfoStockAM(stock.code);
                    }

                    zdTextBox_Code.Text = contractStockHK.FCommodityNo;

                    //界面赋值
                    if (chicang.FDirect == GlobalConstants.HOLD_DIRECTORY_BUY)
                    {
                        this.textBox_direct.Text = BaseLib.GlobalConstants.TRADE_BUYSALE_SALE;
                        this.textBox_direct.ForeColor = BaseLib.GlobalValues.saleForeColor;
                    }
                    else
                    {
                        this.textBox_direct.Text = BaseLib.GlobalConstants.TRADE_BUYSALE_BUY;
                        this.textBox_direct.ForeColor = BaseLib.GlobalValues.buyForeColor;
                    }

                    SetDefaultSelectedStockOrderType(this.comboBox_OrderType_StockHK_Buy);
                    // Whichever direction was chosen, the quantity is the holding's FCanTradeVol
                    // formatted by getTextFomatting, after the order type is reset to its default.
                    if (this.textBox_direct.Text == BaseLib.GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(chicang.FCanTradeVol);
                    }
                    else
                    {
                        this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(chicang.FCanTradeVol);
                    }
                }
            }
            catch (System.Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        private void textBox_direct_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is swallowed, so the direction box changes only through the
            // key-up and mouse handlers and through code.
            e.Handled = true;
        }
        /// <summary>
        /// A direction change refreshes the follow price and the maximum quantity, and sets
        /// changeflag so the next fillOrderData recomputes the quantity for the new side.
        /// </summary>
        private void textBox_direct_TextChanged(Object sender, System.EventArgs e)
        {
            try
            {
                updateFollowPrice();
                updateMaxOrderQuantity();
                changeflag = true;
            }
            catch (System.Exception er)
            {
                BaseLib.GlobalFunctions.logException(er);
            }
        }

        private void textBox_direct_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Up or Down are passed to textBox_direct_MouseDoubleClick with null arguments. 1
                // and keypad 1 select Buy, and 2 and keypad 2 select Sell, each with its color;
                // other keys change nothing.
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    textBox_direct_MouseDoubleClick(null, null);
                }
                else if (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1)
                {
                    this.textBox_direct.Text = BaseLib.GlobalConstants.TRADE_BUYSALE_BUY;
                    this.textBox_direct.ForeColor = BaseLib.GlobalValues.buyForeColor;
                }
                else if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2)
                {
                    this.textBox_direct.Text = BaseLib.GlobalConstants.TRADE_BUYSALE_SALE;
                    this.textBox_direct.ForeColor = BaseLib.GlobalValues.saleForeColor;
                }
                e.Handled = true;
            }
            catch (System.Exception er)
            {
                BaseLib.GlobalFunctions.logException(er);
            }
        }
        /// <summary>
        /// Fills the order from a clicked quote-level entry. BuyOrSale 0 sets Buy and any other
        /// value sets Sell. The order type returns to its default, and the price is the entry's
        /// price with every "*" removed.
        /// </summary>
        public void fillFiveOrderData(PopupInfo fiveInfo)
        {
            try
            {
                if (fiveInfo.BuyOrSale == 0)
                {
                    this.textBox_direct.Text = BaseLib.GlobalConstants.TRADE_BUYSALE_BUY;
                    this.textBox_direct.ForeColor = BaseLib.GlobalValues.buyForeColor;
                }
                else
                {
                    this.textBox_direct.Text = BaseLib.GlobalConstants.TRADE_BUYSALE_SALE;
                    this.textBox_direct.ForeColor = BaseLib.GlobalValues.saleForeColor;
                }
                SetDefaultSelectedStockOrderType(this.comboBox_OrderType_StockHK_Buy);
                this.textBox_OrderPrice.Text = fiveInfo.price.Replace("*", "");

                // Unlike fillOrderData, the quantity here is recomputed every time. The fourth
                // argument is true and the contract-change argument is false, and the current
                // quantity without commas is passed as the default volume.
                string common_defaultorder_volume = this.textBox_orderQuantity.Text.Replace(",", "");
                if (this.textBox_direct.Text == BaseLib.GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "1", common_defaultorder_volume, true, false));
                }
                else
                {
                    this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "2", common_defaultorder_volume, true, false));
                }
            }
            catch (System.Exception er)
            {
                BaseLib.GlobalFunctions.logException(er);
            }

            
        }

        /// <summary>
        /// Clears the current stock, then sends Common_Send_ExitInfo through InfoHandler, carrying
        /// an UNLOGIN NetInfo for the current HK user and the form's user type.
        /// </summary>
        public void doExitLogin()
        {
            try
            {
                this.stock = null;
                BaseLib.InfoData info = new BaseLib.InfoData();
                info.InfoType = InfoType.Common_Send_ExitInfo;
                CommonClassLib.NetInfo outc = new CommonClassLib.NetInfo();
                outc.code = CommonClassLib.CommandCode.UNLOGIN;
                outc.clientNo = BaseLib.GlobalValues.CurrentUserStockHK;
                outc.todayCanUse = FormTradeStockHK.userType;
                info.Info = outc;
                this.InfoHandler(this, new BaseLib.InfoEvent(info));
            }
            catch (System.Exception er)
            {
                BaseLib.GlobalFunctions.logException(er);
            }
        }

        private void lbl_Exit_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation( "港股交易窗体老版退出登录操作");
                // Logout runs only when the user confirms with OK; the prompt text and title come
                // from localized keys.
                if (MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100222"), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200009"), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    doExitLogin();
                }
            }
            catch (System.Exception er)
            {
                BaseLib.GlobalFunctions.logException(er);
            }

        }
        /// <summary>
        /// 其他模块通知退出登录
        /// </summary>
        public void exitLogin()
        {
            try
            {
                
                // Only shows the login view; unlike doExitLogin, this path sends no message and
                // leaves the stock as it is.
                this.showLogin();
            }
            catch (System.Exception er)
            {
                BaseLib.GlobalFunctions.logException(er);
            }
        }
        /// <summary>
        /// 清除历史
        /// </summary>
        private void lbl_historyClear_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation( "港股交易窗体老版清除用户名历史纪录操作");
                // Clears saved login history for TradeType.StockHK.
                GlobalFunctions.ClearHistoryLogin(TradeType.StockHK, null);
            }
            catch (System.Exception er)
            {
                BaseLib.GlobalFunctions.logException(er);
            }
        }
        void GlobalValues_HistoryLoginInfoClear(TradeType type)
        {
            try
            {
            }
            catch (System.Exception er)
            {
                BaseLib.GlobalFunctions.logException(er);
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
