/*
 * Shows the largest quantity that can be bought or sold for the current instrument `stock`. Also
 * handles the form's show, activate and key events, takes a price picked from the five-level
 * quote, and swaps the chase-price and stop-profit/loss rows. For the current code it sends
 * cancel-all requests against one of four pending-order lists, sums the remaining pending quantity
 * per direction, and formats the quantity box. The methods share the `stock` field, the global
 * pending-order lists and a few labels. The pending totals are computed on the calling thread and
 * written to the labels through `Invoke`, so those methods can run from a worker thread.
 */
using BaseLib;
using ZalveVia.Trading.CTP;
using DevExpress.XtraEditors;
using TelnoRio.Common;
using FenneLio;
using System;
using System.Linq;
using System.Windows.Forms;
using BaseLib.TelnoRio.Forms;

using GC = System.Drawing.Graphics;
using BaseLib.TelnoRio.Controls;
using BaseLib.Bean;
namespace VelnoVik
{
    /// <summary>
    /// 便捷下单窗体
    /// </summary>
    public partial class FormLightningHandOrder : FormLayoutContentBase, FormInterface
    {
        #region 方法
        /// <summary>
        /// 计算买入或卖出数量
        /// </summary>
        /// <param name="buySale"></param>
        public void showMaxOrderNumber(BuySellDirection buySale, string orderPrice, string marketType)
        {
            // Any exception in the calculation is logged and swallowed, so both quantity labels
            // keep whatever text they had before.
            try
            {

                // The localized prefix is chosen by direction; the buy key serves Buy and every
                // other direction uses the sell key.
                string txtdesc = "";
                if (buySale == BuySellDirection.Buy)
                {
                    txtdesc = GlobalFunctions.getTxtByKey("FormLightningHandOrder_panel_labels_label_buyNum_buydesc");
                }
                else {
                    txtdesc = GlobalFunctions.getTxtByKey("FormLightningHandOrder_panel_labels_label_buyNum_saledesc");
                }
                //市价买入的时候判断要出现的单位，外盘只展示单位
                #region
                if (marketType == GlobalConstants.TRADE_ORDERTYPE_MARKET)
                {
                    // For market orders the caller's price is discarded and the current price is
                    // used. If that is empty, the opposite side's quote is used (ask for a buy,
                    // bid for a sell), then the last trade price, each through getMarketHideData.
                    // Example: a market buy with empty currPrice and salePrice "12.5" ends with
                    // orderPrice = getMarketHideData("12.5").
                    orderPrice = stock.currPrice;
                    if (GlobalFunctions.isNull(orderPrice))
                    {
                        if (buySale == BuySellDirection.Buy)
                            orderPrice = GlobalFunctions.getMarketHideData(stock.salePrice);
                        else
                            orderPrice = GlobalFunctions.getMarketHideData(stock.buyPrice); 
                        if (GlobalFunctions.isNull(orderPrice))
                            orderPrice = GlobalFunctions.getMarketHideData(stock.oldTradePrice);
                    }
                }
                #endregion

                // With no usable price only the label for the requested direction is blanked; the
                // other direction's label is left untouched.
                if (GlobalFunctions.isNull(orderPrice))
                {
                    if (buySale == BuySellDirection.Buy){
                          label_buyNum.Text = "";
                    }
                    else
                    {
                          label_saleNum.Text = "";
                    }
                    return;
                }
                // For external futures one call fills both maxima through ref arguments, and only
                // the one for the requested direction is shown, followed by the lot unit text.
                if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    // Both variables start at 0 because ref arguments must be definitely assigned;
                    // if the call leaves them unchanged, the label shows 0.
                    long maxbuyQty = 0;
                    long maxsellQty = 0;
                    GlobalFunctions.calMaxOrderNumberFutures(stock, orderPrice, ref maxbuyQty, ref maxsellQty);

                    if (buySale == BuySellDirection.Buy)
                    {
                          label_buyNum.Text = txtdesc + maxbuyQty + GlobalFunctions.getTxtByKey("Common_stock_unit_lot_1");
                    }
                    else
                    {
                          label_saleNum.Text = txtdesc+ maxsellQty + GlobalFunctions.getTxtByKey("Common_stock_unit_lot_1");
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockHK
                    || stock.MarketType == GlobalConstants.MarketType_StockAM
                    || stock.MarketType == GlobalConstants.MarketType_StockCN
                    || stock.MarketType == GlobalConstants.MarketType_KRX
                    || stock.MarketType == GlobalConstants.MarketType_SGQ)
                {
                    // For the listed stock markets a single quantity is computed for the requested
                    // direction, and it is used for both buy and sell despite the variable's name.
                    // Market types outside both branches leave the labels unchanged.
                    long maxsellQty = GlobalFunctions.calMaxOrderQuantityStockHK(stock, buySale, orderPrice,"","1");
                    if (buySale == BuySellDirection.Buy)
                    {
                          label_buyNum.Text = txtdesc + maxsellQty + GlobalFunctions.getTxtByKey("Common_stock_unit_lot_1");
                    }
                    else
                    {
                          label_saleNum.Text = txtdesc + maxsellQty + GlobalFunctions.getTxtByKey("Common_stock_unit_lot_1");
                    }

                    // This block sets the final text for stock markets. Buy shows prefix plus
                    // quantity in the buy color only when the quantity is above 0, otherwise
                    // blank. Sell always shows prefix plus quantity, including 0, in the sell
                    // color. Neither keeps the lot unit text.
                    if (buySale == BuySellDirection.Buy)
                    {
                        if (maxsellQty > 0)
                        {
                              label_buyNum.Text = GlobalFunctions.getTxtByKey("FormLightningHandOrder_panel_labels_label_buyNum_buydesc") + maxsellQty;
                              label_buyNum.ForeColor = GlobalValues.buyForeColor;
                        }
                        else
                        {
                              label_buyNum.Text = "";
                        }
                    }
                    else
                    {
                          label_saleNum.Text = GlobalFunctions.getTxtByKey("FormLightningHandOrder_panel_labels_label_buyNum_saledesc") + maxsellQty;
                          label_saleNum.ForeColor = GlobalValues.saleForeColor;
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        #endregion
        #region 委托限制模块
  
 



        /// <summary>
        /// 窗体打开显示事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormLightningHandOrder_Shown(object sender, EventArgs e)
        {
            // getMaxNum runs on a thread-pool task, so focus moves to the quantity box without
            // waiting for it. This catch covers only creating and starting the task; exceptions
            // thrown inside getMaxNum stay on the task.
            try
            {
                var task = new System.Threading.Tasks.Task(() => {
                    getMaxNum();
                });
                task.Start();
                this.textBox_orderNumber.Focus();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }


        /// <summary>
        /// 窗体KeyUp事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormLightningHandOrder_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // The configured shortcut key jumps to the quantity box from anywhere in the form.
                if (e.KeyCode.IsEquals(GlobalValues.ParameterConfig.Common.LocationNumberQuickKey))
                {
                    this.textBox_orderNumber.Focus();
                }
                // Return and Tab advance focus along quantity, 1, 2, 5, 10 buttons, price combo,
                // then Buy. When Buy or any other control has focus, nothing moves.
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    if (this.textBox_orderNumber.Focused)
                    {
                        this.button_Num1.Focus();
                    }
                    else if (this.button_Num1.Focused)
                    {
                        this.button_Num2.Focus();
                    }
                    else if (this.button_Num2.Focused)
                    {
                        this.button_Num5.Focus();
                    }
                    else if (this.button_Num5.Focused)
                    {
                        this.button_Num10.Focus();
                    }
                    else if (this.button_Num10.Focused)
                    {
                        this.comboBox_orderPrice_lightningHang.Focus();
                    }
                    else if (this.comboBox_orderPrice_lightningHang.Focused)
                    {
                        this.btn_Buy.Focus();
                    }
                }
                // B and S are checked on every KeyUp whatever control has focus. They call the buy
                // and sell click handlers directly, with null sender and arguments.
                if (e.KeyCode == Keys.B)
                {
                    GlobalFunctions.logOperation("便捷下单窗体B键买入操作");
                    btn_Buy_Click(null, null);
                }
                else if (e.KeyCode == Keys.S)
                {
                    GlobalFunctions.logOperation("便捷下单窗体S键卖出操作");
                    btn_Sale_Click(null, null);
                }

            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// 打开条件单窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel_startCondition_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Clicking this link only records the operation in the log.
                GlobalFunctions.logOperation("便捷下单窗体打开条件单操作");
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }


  

        private void FormLightningHandOrder_Activated(object sender, EventArgs e)
        {
            try
            {
                // Each activation calls do_login_success again. When no instrument is selected
                // globally, the form is cleared.
                GlobalFunctions.logOperation("便捷下单窗体激活操作");
                do_login_success();
                if (GlobalValues.currSelectedStockInfo == null)
                {
                    ClearData();
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// 选择5档盘口数据
        /// </summary>
        /// <param name="fiveInfo"></param>
        public void fillFiveOrderData(PopupInfo fiveInfo)
        {
            try
            {
                // Without a current instrument a picked quote is ignored.
                if (this.stock == null)
                    return;
                // A temporary TextBox holds the price with every '*' removed, e.g. "*12.30"
                // becomes "12.30". intoPrice gets this value before the dash check, so a "—" quote
                // is stored in intoPrice unchanged.
                TextBox tmp = new TextBox();
                tmp.Text = fiveInfo.price.Replace("*", "");
                intoPrice = tmp.Text;

               
                // The change handler is detached only while the selection is reset to -1, so
                // clearing the selection does not run it. It is reattached before the price text
                // is assigned below.
                this.comboBox_orderPrice_lightningHang.EditValueChanged -= comboBox_orderPrice_lightningHang_EditValueChanged;
                this.comboBox_orderPrice_lightningHang.SelectedIndex = -1;
                this.comboBox_orderPrice_lightningHang.EditValueChanged += comboBox_orderPrice_lightningHang_EditValueChanged;
                // A dash quote means no price and becomes empty text in the combo and both
                // buttons.
                if (tmp.Text == "—")
                {
                    tmp.Text = "";
                }

                this.comboBox_orderPrice_lightningHang.Text = tmp.Text;
                // Buy and sell buttons always show the same picked price.
                this.btn_Buy.PriceText =tmp.Text;
                this.btn_Sale.PriceText = tmp.Text;
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        #endregion

        #region 【追价模式下设置已创建】



        private void checkBox_ZuiJia_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("便捷下单窗体是否选择追价操作");
                // Checking chase mode clears stop-loss and stop-profit text and shows the chase
                // row at 24 * scaleRate. It matches the stop-loss label and panel heights to the
                // chase panel, hides the profit/loss panel and collapses row 0. Unchecking clears
                // the chase stop price, restores row 0 and collapses row 1, so only one of the two
                // rows is visible.
                if (checkBox_ZuiJia.Checked)
                {
                    this.textBox_stopLossPrice.Text = "";
                    this.textBox_stopProfitPrice.Text = "";
                    panel_ZuiJia.Visible = true;
                    tableLayoutPanel_stoploss.RowStyles[1].Height = 24 * scaleRate;
                    lbl_ZhiSunPrice.Height = panel_ZuiJia.Height;
                    panel_ZhiSunPrice.Height = panel_ZuiJia.Height;
                    panel_yingSun.Visible = false;
                    tableLayoutPanel_stoploss.RowStyles[0].Height = 0;
                }
                else
                {
                    this.txt_ZhiSunPrice.Text = "";
                    panel_yingSun.Visible = true;
                    tableLayoutPanel_stoploss.RowStyles[0].Height = 24 * scaleRate;
                    panel_ZuiJia.Visible = false;
                    tableLayoutPanel_stoploss.RowStyles[1].Height = 0;
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Asks for every pending order of the current code in GuaDanDataList to be cancelled. With
        /// a null list nothing happens and no message appears. If the list holds no order for the
        /// code, a message is shown instead. This method only raises the request through
        /// DummyDoc.TriggerEvent.
        /// </summary>
        public void cancelSelectStock() {
            try
            {
                if (GlobalValues.GuaDanDataList != null)
                {
                  
                    // Only existence is checked here; the found order itself is not used, and the
                    // event carries just the code.
                    var pendingOrder = GlobalValues.GuaDanDataList.FirstOrDefault(p => p.code == stock.code);
                    if (pendingOrder == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100008"));
                        return;
                    }
                    // Confirmation is asked only when the setting reads exactly "1". Any other
                    // value sends the request without asking, and Cancel in the dialog stops it.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag",GlobalValues.SelfParamSetConfig)== "1")
                    {
                        //请注意，确认全撤指定的股票吗
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            return;
                    }

                
                    //TriggerEvent
                    InfoData info = new InfoData();
                    // The InfoType tells receivers which market's pending orders to cancel. Info
                    // carries only the instrument code.
                    info.InfoType = InfoType.LightningHang_Send_CancelSelStock;
                    info.Info = stock.code;
                    DummyDoc.TriggerEvent(this, new InfoEvent(info));
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Same flow as cancelSelectStock, but it checks GuaDanDataListIne and sends
        /// LightningHang_Send_CancelSelIneStock.
        /// </summary>
        public void cancelSelectIne()
        {
            try
            {
                if (GlobalValues.GuaDanDataListIne != null)
                {

                    var pendingOrder = GlobalValues.GuaDanDataListIne.FirstOrDefault(p => p.code == stock.code);
                    if (pendingOrder == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100008"));
                        return;
                    }
                    // The same common_cancel_notice_flag setting governs confirmation for every
                    // market's cancel-all.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        //请注意，确认全撤指定的股票吗
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            return;
                    }


                    //TriggerEvent
                    InfoData info = new InfoData();
                    info.InfoType = InfoType.LightningHang_Send_CancelSelIneStock;
                    info.Info = stock.code;
                    DummyDoc.TriggerEvent(this, new InfoEvent(info));
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 撤销期货委托
        /// </summary>
        public void cancelSelectInnerStock()
        {
            // Same check-confirm-raise sequence against GuaDanDataListFuturesCN, as a domestic
            // futures request.
            try
            {
                if (GlobalValues.GuaDanDataListFuturesCN != null)
                {

                    var pendingOrder = GlobalValues.GuaDanDataListFuturesCN.FirstOrDefault(p => p.code == stock.code);
                    if (pendingOrder == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100008"));
                        return;
                    }
                    if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        //请注意，确认全撤指定的股票吗
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            return;
                    }


                    //TriggerEvent
                    InfoData info = new InfoData();
                    // This request type differs from the stock and Ine variants, so receivers can
                    // route it to the futures pending orders.
                    info.InfoType = InfoType.LightningHang_Send_CancelSelInnerStock;
                    info.Info = stock.code;
                    DummyDoc.TriggerEvent(this, new InfoEvent(info));
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }



        /// <summary>
        /// Same sequence against GuaDanDataListSpot, sending LightningHang_Send_CancelSelSpotStock.
        /// </summary>
        public void cancelSelectSpotStock()
        {
            try
            {
                if (GlobalValues.GuaDanDataListSpot != null)
                {

                    var pendingOrder = GlobalValues.GuaDanDataListSpot.FirstOrDefault(p => p.code == stock.code);
                    if (pendingOrder == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100008"));
                        return;
                    }
                    if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        //请注意，确认全撤指定的股票吗
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            return;
                    }


                    //TriggerEvent
                    InfoData info = new InfoData();
                    info.InfoType = InfoType.LightningHang_Send_CancelSelSpotStock;
                    info.Info = stock.code;
                    DummyDoc.TriggerEvent(this, new InfoEvent(info));
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        #endregion


        #region 获取挂单总量


        /// <summary>
        /// 获取挂单总量
        /// </summary>
        public void getguadanTotal()
        {
            try
            {
                // With no instrument the method returns before touching the labels, so earlier
                // totals stay visible.
                if (stock == null)
                {
                    return;
                }
                // Instruments of trade type FuturesCNOut are summed from GuaDanDataListIne
                // instead; every other trade type uses GuaDanDataList here.
                if (stock.TradeType == TradeType.FuturesCNOut)
                {
                    this.getguadanTotalIne();
                    return;
                }
                // Remaining quantities of matching orders are summed per side, parsed by PaseInt.
                // Any buySale value other than the buy constant counts as sale. Example:
                // (buy,"3"), (buy,"2"), (sell,"4") for the code give 5 buy and 4 sell.
                int intbuyNum = 0;
                int intsaleNum = 0;
                // The index loop reads Count on every pass and compares each order's code with the
                // current instrument's code.
                for (int i = 0; i < GlobalValues.GuaDanDataList.Count; i++)
                {
                    var task = GlobalValues.GuaDanDataList[i];
                    if (task.code == stock.code)
                    {
                        if (task.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            intbuyNum += GlobalFunctions.PaseInt(task.restNumber);
                      
                        }
                        else
                        {
                            intsaleNum += GlobalFunctions.PaseInt(task.restNumber);
                        }
                    }


                }
                // The text is built before switching threads: the localized format is filled with
                // the buy total, then the sell total.
                var tmpView = string.Format(GlobalFunctions.getTxtByKey("FormLightningHandOrder_lbl_guadanView_desc"), intbuyNum, intsaleNum);

                // Invoke runs the label update synchronously on the UI thread, so this method may
                // be called from a worker thread and waits until the update finishes.
                this.Invoke((Action)(() =>
                {
                    // The summary label and the cancel link are shown together when either total
                    // is above 0, and hidden together when both are 0.
                    if (intbuyNum > 0 || intsaleNum > 0)
                    {
                        this.lbl_guadanView.Text = tmpView;
                        this.lbl_guadanView.Visible = true;
                        this.linkLabel_cancelguadan.Visible = true;
                    }
                    else
                    {
                        this.lbl_guadanView.Visible = false;
                        this.linkLabel_cancelguadan.Visible = false;
                    }
                }));

            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }

        }


        /// <summary>
        /// 全站交易增加显示挂单信息
        /// </summary>
        public void getguadanTotalIne()
        {
            try
            {
                if (stock == null)
                {
                    return;
                }
                // Counters start at 0 for each call; totals are recomputed from the whole list
                // each time rather than updated incrementally.
                int intbuyNum = 0;
                int intsaleNum = 0;
                // The list is chosen only here; this method does not check the trade type itself
                // and trusts its caller, such as getguadanTotal.
                for (int i = 0; i < GlobalValues.GuaDanDataListIne.Count; i++)
                {
                    var task = GlobalValues.GuaDanDataListIne[i];
                    if (task.code == stock.code)
                    {
                        if (task.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            intbuyNum += GlobalFunctions.PaseInt(task.restNumber);

                        }
                        else
                        {
                            intsaleNum += GlobalFunctions.PaseInt(task.restNumber);
                        }
                    }


                }
                // It uses the same format key and the same two labels as the other totals, so
                // whichever total method runs last decides what is shown.
                var tmpView = string.Format(GlobalFunctions.getTxtByKey("FormLightningHandOrder_lbl_guadanView_desc"), intbuyNum, intsaleNum);

                this.Invoke((Action)(() =>
                {
                    if (intbuyNum > 0 || intsaleNum > 0)
                    {
                        this.lbl_guadanView.Text = tmpView;
                        this.lbl_guadanView.Visible = true;
                        this.linkLabel_cancelguadan.Visible = true;
                    }
                    else
                    {
                        this.lbl_guadanView.Visible = false;
                        this.linkLabel_cancelguadan.Visible = false;
                    }
                }));

            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// 获取期货挂单总量
        /// </summary>
        public void getInnerguadanTotal()
        {
            try
            {
                if (stock == null)
                {
                    return;
                }
                // The domestic futures totals are not reached through getguadanTotal; they are
                // computed only when this method is called directly.
                int intbuyNum = 0;
                int intsaleNum = 0;
                // Orders of GuaDanDataListFuturesCN are matched by code, and non-buy sides count
                // as sale exactly as in the other totals.
                for (int i = 0; i < GlobalValues.GuaDanDataListFuturesCN.Count; i++)
                {
                    var task = GlobalValues.GuaDanDataListFuturesCN[i];
                    if (task.code == stock.code)
                    {
                        if (task.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            intbuyNum += GlobalFunctions.PaseInt(task.restNumber);

                        }
                        else
                        {
                            intsaleNum += GlobalFunctions.PaseInt(task.restNumber);
                        }
                    }


                }
                var tmpView = string.Format(GlobalFunctions.getTxtByKey("FormLightningHandOrder_lbl_guadanView_desc"), intbuyNum, intsaleNum);

                // Like the other totals, the label update is marshalled to the UI thread and shows
                // or hides the label and cancel link as one pair.
                this.Invoke((Action)(() =>
                {
                    if (intbuyNum > 0 || intsaleNum > 0)
                    {
                        this.lbl_guadanView.Text = tmpView;
                        this.lbl_guadanView.Visible = true;
                        this.linkLabel_cancelguadan.Visible = true;
                    }
                    else
                    {
                        this.lbl_guadanView.Visible = false;
                        this.linkLabel_cancelguadan.Visible = false;
                    }
                }));

            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }







        #endregion



        #region 委托数量 委托价格输入限制


        /// <summary>
        /// 数量控件点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_orderNumber_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicking strips the thousands separators so the raw digits can be edited.
                // TextChanged is detached during the assignment, because otherwise its formatting
                // would immediately put the separators back.
                string rawNumber = this.textBox_orderNumber.Text.Replace(",", "");
                this.textBox_orderNumber.TextChanged -= textBox_orderNumber_TextChanged;
                this.textBox_orderNumber.Text = rawNumber;
                this.textBox_orderNumber.TextChanged += textBox_orderNumber_TextChanged;
            }
            catch (System.Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// 数量控件内容改变事件  控制格式化  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_orderNumber_TextChanged(object sender, EventArgs e)
        {

            try
            {
                string rawNumber = this.textBox_orderNumber.Text.Replace(",", "");
                // The caret is remembered as its distance from the end, because formatting adds or
                // removes separators before it. Example: "12345" with the caret after "12" gives
                // 3; if the formatter returns "12,345" (length 6), the caret goes to 3, still
                // before "345".
                int caretFromEnd = this.textBox_orderNumber.Text.Length - this.textBox_orderNumber.SelectionStart;

                this.textBox_orderNumber.Text = GlobalFunctions.getTextFomatting(rawNumber);
                // Math.Max keeps the caret at 0 or beyond when the formatted text is shorter than
                // the remembered distance.
                this.textBox_orderNumber.SelectionStart = Math.Max(0, this.textBox_orderNumber.Text.Length - caretFromEnd);
            }
            catch (System.Exception ee)
            {
                GlobalFunctions.logException(ee);
            }

        }

        /// <summary>
        /// 数量控件失去焦点事件 控制格式化 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_orderNumber_Leave(object sender, EventArgs e)
        {
            try
            {
                // On leaving, the text is passed to the formatter as it stands, without first
                // removing separators as the TextChanged handler does.
                this.textBox_orderNumber.Text = GlobalFunctions.getTextFomatting(this.textBox_orderNumber.Text);
            }
            catch (System.Exception ee)
            {
                GlobalFunctions.logException(ee);
            }

        }







        #endregion
    }
}
