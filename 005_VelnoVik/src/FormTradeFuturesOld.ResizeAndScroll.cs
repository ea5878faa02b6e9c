/*
 * Lays out and sizes the old-style futures order form and keeps its horizontal scrolling in step
 * with that layout. ResetPnl runs when the form is first shown and on each later size change. It
 * measures the font, places the buttons, labels and panels, and ends by calling RstScrollBar. The
 * fold button and the "all" radio button both route through SwitchPanelVisible, which widens or
 * collapses the foldable table columns and then also resets the scroll bar. The same file also
 * handles price-box formatting, settings persistence, skin colours and forwarding of switch-menu
 * clicks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;

namespace VelnoVik
{
    public partial class FormTradeFuturesOld: DummyDoc, FormInterface
    {
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// When the price box loses focus, its text is rewritten through GetTextFomatting with the
        /// current stock, and then the maximum order quantity is recalculated from that formatted
        /// price. Any exception is logged, so focus changes never raise errors to the user.
        /// </summary>
        private void textBox_OrderPrice_Leave(object sender, EventArgs e)
        {
            try
            {
                textBox_OrderPrice.Text = GlobalFunctions.GetTextFomatting(stock, textBox_OrderPrice.Text);
                updateMaxOrderQuantity();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_triggerPrice_Leave(object sender, EventArgs e)
        {
            try
            {
                // The trigger price gets the same formatting as the order price, but nothing is
                // recalculated afterwards.
                textBox_triggerPrice.Text = GlobalFunctions.GetTextFomatting(stock, textBox_triggerPrice.Text);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Forwards a switch-menu click to InfoHandler as a Common_SwitchSynchroForm message, with
        /// the clicked sender as the payload. When nobody has subscribed, the click is silently
        /// ignored.
        /// </summary>
        private void switchMenu1_MenuItemClick(object sender, InfoEvent e)
        {
            if (InfoHandler == null)
            {
                return;
            }
            InfoData info = new InfoData();
            info.Info = sender;
            info.InfoType = InfoType.Common_SwitchSynchroForm;
            InfoHandler(this, new InfoEvent(info));
        }

        /// <summary>
        /// Each change made through the up/down price control recalculates the maximum order
        /// quantity straight away, so the user does not have to leave the box first.
        /// </summary>
        private void textBox_OrderPrice_UserControlValueChanged(object sender, ZDTextBoxWithUpDown.TextChangeEventArgs e)
        {
            try
            {
                updateMaxOrderQuantity();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormTradeFuturesOld_SizeChanged(object sender, EventArgs e)
        {

        }

        private void FormTradeFuturesOld_ResizeBegin(object sender, EventArgs e)
        {


        }

        private void FormTradeFuturesOld_ResizeEnd(object sender, EventArgs e)
        {
        }
        #region 参数设置
        /// <summary>
        /// Loads the quick-order multiple and the default order type from the self-parameter
        /// settings dictionary.
        /// </summary>
        public void paramSet()
        {
            try
            {
                textBox_quickorder_rate.Text = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_Multiple_Futures", GlobalValues.SelfParamSetConfig);
                string defaultOrderType = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderType_futures", GlobalValues.SelfParamSetConfig);
                if (!string.IsNullOrEmpty(defaultOrderType))
                {
                    // The stored order type is one-based, so "3" selects index 2. Values outside
                    // the combo box's item range leave the current selection unchanged.
                    int index = GlobalFunctions.PaseInt(defaultOrderType) - 1;
                    if (index >= 0 && index < comboBox_OrderType_TradeFutures_1.Items.Count)
                    {
                        comboBox_OrderType_TradeFutures_1.SelectedIndex = index;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Saves the new quick-order multiple into the settings dictionary. If the new-style
        /// futures form is open, its paramSet is then called so that it reads the same value again
        /// and both forms stay in sync.
        /// </summary>
        private void textBox_quickorder_rate_UserControlValueChanged(object sender, ZDTextBoxWithUpDown.TextChangeEventArgs e)
        {
            try
            {
                GlobalFunctions.updateDictionaryValue("quickfutures", "quick_Multiple_Futures", textBox_quickorder_rate.Text, GlobalValues.SelfParamSetConfig, true);
                if (GlobalFunctions.FormIsExist(FormTradeFuturesNew.FORM_KEY))
                {
                    FormTradeFuturesNew form = GlobalFunctions.getFormByFormKey(FormTradeFuturesNew.FORM_KEY) as FormTradeFuturesNew;
                    form.paramSet();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        protected override void OnFontChanged(EventArgs e)
        {
            try
            {
                base.OnFontChanged(e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

      
        /// <summary>
        /// Layout is rebuilt only after the form is shown, because ResetPnl depends on the real
        /// font and control sizes.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ResetPnl();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
               
                base.OnSizeChanged(e);
                if (panel_trade != null)//避免初始化时自动调用此方法，此时函数未初始化。
                {
                    ResetPnl();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Uses the measured height of one CJK glyph in the current font as the unit for all
        /// vertical spacing, so the layout scales with font size. For example, a height of 20 gives
        /// rows of 36, 26 and 30 pixels and top panels 40 pixels tall. The method must finish by
        /// calling RstScrollBar, because the table size it sets here decides whether scrolling is
        /// needed.
        /// </summary>
        private void ResetPnl()
        {
            SizeF fontSize = this.CreateGraphics().MeasureString("国", this.Font);
            zdButton_buy.Top = (int)fontSize.Height;
            zdButton_sale.Top = zdButton_buy.Top;
            // The sell button sits 6 pixels to the right of the buy button, on the same row.
            zdButton_sale.Left = zdButton_buy.Left + zdButton_buy.Width + 6;
            //查询最大可报
            lbl_BuyMaxVol.Top = zdButton_buy.Top + zdButton_buy.Height + 6;
            lbl_BuyMaxVol.Left = zdButton_buy.Left;
            lbl_BuyMaxVol.TextAlign = ContentAlignment.TopCenter;
            // Each max-volume label is centred under its button and matched to that button's
            // width.
            lbl_BuyMaxVol.Width = zdButton_buy.Width;
            lbl_SaleMaxVol.Top = lbl_BuyMaxVol.Top;
            lbl_SaleMaxVol.Left = zdButton_sale.Left;
            lbl_SaleMaxVol.TextAlign = ContentAlignment.TopCenter;
            lbl_SaleMaxVol.Width = zdButton_sale.Width;
            int space = 5;//内容框距离前标签的距离5
            // Each caption label is 5 pixels wider than the input it describes, which lines the
            // captions up with their columns.
            label_exchange.Width = comboBox_exchange.Width + space;
            label_commondity.Width = comboBox_commondity.Width + space;
            label_contractNo.Width = comboBox_contract.Width + space;
            label_direct.Width = textBox_direct.Width + space;
            label_kaiping.Width = comboBox_KaiPing_Buy.Width + space;
            label_orderType.Width = comboBox_OrderType_TradeFutures_1.Width + space;
            label_orderPrice.Width = textBox_OrderPrice.Width + space;
            label_orderQuantity.Width = textBox_orderQuantity.Width + space;
            label_triggerPrice.Width = textBox_triggerPrice.Width + space;
            label_validate.Width = comboBox_ValidDate_TradeFutures_1.Width + space;
            label_maxShow.Width = textBox_showVol.Width + space;
            label_minFillVol.Width = textBox_minFilledVol.Width + space;
            panel_trade.Dock = DockStyle.Fill;
            //剥离下单panel
            panel_trade.Top = 0;
            panel_trade.Left = switchMenu1.Width;
            panel_trade_btn.Dock = DockStyle.None;
            FormTradeTable_TradeFutures_Buy.Top = 0;
            FormTradeTable_TradeFutures_Buy.Left = 0;
            //标准高度
            FormTradeTable_TradeFutures_Buy.RowStyles[0].Height = (int)(fontSize.Height * 1.8);
            FormTradeTable_TradeFutures_Buy.RowStyles[1].Height = (int)(fontSize.Height * 1.3);
            FormTradeTable_TradeFutures_Buy.RowStyles[2].Height = (int)(fontSize.Height * 1.5);
            FormTradeTable_TradeFutures_Buy.RowStyles[3].SizeType = SizeType.AutoSize;
            // The table's width reaches the right edge of the button panel, and its height reaches
            // the bottom of the follow-price check box. RstScrollBar later overrides this height.
            FormTradeTable_TradeFutures_Buy.Width = panel_trade_btn.Width + panel_trade_btn.Left;
            FormTradeTable_TradeFutures_Buy.Height = checkBox_FollowPrice.Height + checkBox_FollowPrice.Top;
            //剥离快速下单参数设置
            panel_quickorder.Dock = DockStyle.None;
            panel_quickorder.Top = 0;
            panel_quickorder.Left = label_exchange.Left;
            panel_quickorder.Height = (int)(fontSize.Height * 2);
            // Each width is chained so that a panel reaches the right edge of its last child. This
            // lets the quick-order strip shrink to fit its contents, and pnl_switch is then placed
            // 5 pixels after that strip.
            panel_quickorder_rate.Width = textBox_quickorder_rate.Left + textBox_quickorder_rate.Width;
            panel_quickorder_num.Width = panel_quickorder_rate.Left + panel_quickorder_rate.Width;
            panel_quickorder_num.Left = checkBox_quick_order_futures.Left + checkBox_quick_order_futures.Width;
            panel_quickorder.Width = panel_quickorder_num.Left + panel_quickorder_num.Width;
            panel_quickorder.BringToFront();

            //切换全简显示
            pnl_switch.Dock = DockStyle.None;
            pnl_switch.Left = panel_quickorder.Left + panel_quickorder.Width+5;
            pnl_switch.Top = 0;
            // pnl_switch ends where the fold button starts.
            pnl_switch.Width = btn_Fold.Left;
            pnl_switch.Height = (int)(fontSize.Height * 2);
            pnl_switch.BringToFront();

            //重置panel_trade
            this.panel_trade.Width = this.Width-switchMenu1.Width;
            this.panel_trade.Height = this.Height;
            RstScrollBar();
        }
        #region 皮肤
        /// <summary>
        /// Reapplies skin colours after the base skin change. The direction box is coloured only
        /// when its text exactly matches the buy or sell constant; any other text keeps its current
        /// colour.
        /// </summary>
        public override void changeFormSkinNo()
        {
            base.changeFormSkinNo();
            hScrollbar.ChannelColor = GlobalValues.MarketBackColor;
            hScrollbar.BtnBackColor = GlobalValues.MarketBackColor;
            hScrollbar.BtnDragColor = GlobalValues.BtnDragColor;
            hScrollbar.BtnDragEnterColor = GlobalValues.BtnDragEnterColor;
            hScrollbar.BtnForeColor = GlobalValues.DataGridGridColor;

            lbl_BuyMaxVol.ForeColor = GlobalValues.buyForeColor;
            lbl_SaleMaxVol.ForeColor = GlobalValues.saleForeColor;
            if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
            {
                textBox_direct.ForeColor = GlobalValues.buyForeColor;
            }
            else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
            {
                textBox_direct.ForeColor = GlobalValues.saleForeColor;
            }
        }
        #endregion
        /// <summary>
        /// Pages left by LargeChange, clamped at Minimum. For example, with Value 100 and
        /// LargeChange 266 the result would be -166, so Value is set to 0.
        /// </summary>
        private void hScrollbar_LeftBtnClick(object sender, EventArgs e)
        {
            int newRst = this.hScrollbar.Value - this.hScrollbar.LargeChange;
            if (newRst >= this.hScrollbar.Minimum)
            {
                this.hScrollbar.Value = newRst;
            }
            else
            {
                this.hScrollbar.Value = this.hScrollbar.Minimum;
            }
        }

        /// <summary>
        /// Pages right by LargeChange, clamped at Maximum so the table never scrolls past its right
        /// edge.
        /// </summary>
        private void hScrollbar_RightBtnClick(object sender, EventArgs e)
        {
            int newRst = this.hScrollbar.Value + this.hScrollbar.LargeChange;
            if (newRst <= this.hScrollbar.Maximum)
            {
                this.hScrollbar.Value = newRst;
            }
            else
            {
                this.hScrollbar.Value = this.hScrollbar.Maximum;
            }
        }

        /// <summary>
        /// Scrolling moves the table left by the scroll value, so a Value of 400 shifts its left
        /// edge to -400.
        /// </summary>
        private void hScrollbar_ValueChanged(object sender, EventArgs e)
        {
            this.FormTradeTable_TradeFutures_Buy.Left = 0 - hScrollbar.Value;
        }
        //折叠列
        private void btn_Fold_Click(object sender, EventArgs e)
        {
            try
            {
                // If the first foldable column is not absolutely sized, the columns count as
                // expanded. The click therefore asks for the opposite state, which makes the
                // button a toggle.
                bool nf = !(FormTradeTable_TradeFutures_Buy.ColumnStyles[needFoldColumnsIndex[0]].SizeType == SizeType.Absolute);
                SwitchPanelVisible(!nf);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        private void SwitchPanelVisible(bool visible)
        {
            try
            {
                // Returns early when the columns are already in the requested state, so repeated
                // calls do not reset the data source or the scroll bar.
                if (!(FormTradeTable_TradeFutures_Buy.ColumnStyles[needFoldColumnsIndex[0]].SizeType == SizeType.Absolute) == visible)
                {
                    return;
                }
                this.panelVisible = visible;
                if (visible)
                {
                    foreach (int columnIndex in needFoldColumnsIndex)
                    {
                        // Column 5 stays at absolute width 0 unless CanUseINEFlag is set, so it
                        // remains hidden even in the full view.
                        if (columnIndex == 5 && !GlobalValues.CanUseINEFlag) //ine paipind 
                            continue;
                        FormTradeTable_TradeFutures_Buy.ColumnStyles[columnIndex].SizeType = SizeType.AutoSize;
                    }
                    this.textBox_showVol.Visible = true;
                    // The full view offers the complete list of order types, and the folded view
                    // switches to the short list.
                    comboBox_OrderType_TradeFutures_1.DataSource = orderTypeAll;
                }
                else
                {
                    comboBox_OrderType_TradeFutures_1.DataSource = orderTypeSimple;
                    foreach (int columnIndex in needFoldColumnsIndex)
                    {
                        FormTradeTable_TradeFutures_Buy.ColumnStyles[columnIndex].SizeType = SizeType.Absolute;
                        FormTradeTable_TradeFutures_Buy.ColumnStyles[columnIndex].Width = 0;
                    }
                    // Clears the display-volume and minimum-filled-volume boxes before they are
                    // hidden, so their values are not kept while they cannot be seen.
                    this.textBox_showVol.Text = string.Empty;
                    this.textBox_minFilledVol.Text = string.Empty;
                    this.textBox_showVol.Visible = false;
                }
                btn_Fold.Text = visible ? "<" : ">";
                string tipclose = "panel_tip_lbl_tip_clickOpen";
                string tipOpen = "panel_tip_lbl_tip_clickClose";
                // The tooltip describes the action the next click will perform: "click close" when
                // the columns are open, "click open" when they are folded.
                string tipKey = visible ? tipOpen: tipclose;
                GlobalValues.ZDToolTip.SetDescribe(btn_Fold, tipKey, true);
                //切换
                FormTradeTable_TradeFutures_Buy.Width = panel_trade_btn.Width + panel_trade_btn.Left;
                //重置滚动条
                RstScrollBar();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Shows the scroll bar only when the table is wider than the trade panel. For example, a
        /// table 1200 wide in an 800-wide panel gives Maximum 400, SmallChange 12 and LargeChange
        /// 400*800/1200 = 266. The table is also shortened by the scroll bar's height. Value always
        /// returns to 0, so any layout change scrolls the table back to its left edge.
        /// </summary>
        private void RstScrollBar()
        {
            int allWidth = FormTradeTable_TradeFutures_Buy.Width;
            if (allWidth > panel_trade.Width)
            {
                this.hScrollbar.Visible = true;
                this.hScrollbar.Minimum = 0;
                this.hScrollbar.Maximum = allWidth - panel_trade.Width;
                this.hScrollbar.SmallChange = (int)(hScrollbar.Maximum * 0.03);
                this.hScrollbar.LargeChange = (this.hScrollbar.Maximum * panel_trade.Width) / allWidth;
                this.hScrollbar.Value = 0;
                FormTradeTable_TradeFutures_Buy.Height = this.Height - this.hScrollbar.Height;
            }
            else
            {
                hScrollbar.Value = 0;
                this.hScrollbar.Visible = false;
                FormTradeTable_TradeFutures_Buy.Height = this.Height;
            }
            this.Refresh();

        }
        #region  切换全简显示

        private void rdoSimply_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rdoAll_CheckedChanged(object sender, EventArgs e)
        {
            // Expands the columns when "all" is checked and folds them when it becomes unchecked.
            SwitchPanelVisible(rdoAll.Checked);
        }
        #endregion


    }
}
