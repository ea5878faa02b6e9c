/*
 * Handles the input and layout events of the futures trading form. Quantity fields lose their
 * thousands separators while being edited and get them back when left, and a side label previews
 * the grouped value while typing. A typed contract code is resolved to its stock info, and the
 * price and quantity boxes are rebound to it. The order panel folds and unfolds with a hover tip.
 * Price edits call updateMaxOrderQuantity, the direction box calls updateFollowPrice, and the
 * quick-order multiple is saved to the shared parameter dictionary and pushed to another open form
 * through its paramSet.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using DevExpress.XtraGrid.Columns;
using GroupTradeLib;

namespace VelnoVik
{
    public partial class FormTradeFuturesNew : DummyDoc, FormInterface
    {

        #region 窗体自身事件

        private void comboBox_ValidDate_TradeFutures_1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Exceptions are caught and logged here, as in most handlers below, so a failing UI
            // step does not escape the event.
            try
            {
                // The third entry of the validity combo clears and locks the display-volume entry.
                // Any other entry re-enables both the text box and its up-down control, though the
                // text stays empty until the user types again.
                if (comboBox_ValidDate_TradeFutures_1.SelectedIndex == 2)
                {
                    textBox_showVol.Text = "";
                    textBox_showVol.Enabled = false;
                    numericUpDown_showVol.Enabled = false;
                }
                else
                {
                    textBox_showVol.Enabled = true;
                    numericUpDown_showVol.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        private void FormLoginPanel_button_Login_Click(object sender, EventArgs e)
        {
            // Forwards to button_Login_Click with a null sender and null args, so that handler
            // must not read either argument.
            button_Login_Click(null, null);
        }

        private void zdButton_buy_Click(object sender, EventArgs e)
        {
            try
            {
                DoOrderBuy();
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        private void zdButton_sale_Click(object sender, EventArgs e)
        {
            try
            {
                DoOrderSale();
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        private void textBox_orderQuantity_Enter(object sender, EventArgs e)
        {
            try
            {
                // Commas are stripped on focus so the user edits a bare number; the Leave handler
                // puts the grouping back.
                textBox_orderQuantity.Text = textBox_orderQuantity.Text.Replace(",", "");
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        private void textBox_orderQuantity_Leave(object sender, EventArgs e)
        {
            try
            {
                // Reapplies formatting on leaving. If the result still contains no comma, the
                // preview label is cleared. If it does contain one, the label is left untouched.
                textBox_orderQuantity.Text = BaseLib.GlobalFunctions.getTextFomatting(textBox_orderQuantity.Text);
                if (textBox_orderQuantity.Text.IndexOf(",") < 0)
                {
                    label_orderNum.Text = "";
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        private void textBox_orderQuantity_UserControlValueChanged(object sender, ZDTextBoxWithUpDown.TextChangeEventArgs e)
        {
            try
            {
                // The preview shows only while the box has focus, its text has no comma, and it is
                // longer than three characters. Typing "12345" fills label_orderNum with the
                // formatted value, while "123", an unfocused box, or text already holding a comma
                // clears the label.
                if (textBox_orderQuantity.Text.IndexOf(",") < 0)
                {
                    if (textBox_orderQuantity.Focused && textBox_orderQuantity.Text.Length > 3)
                    {
                        label_orderNum.Text = BaseLib.GlobalFunctions.getTextFomatting(textBox_orderQuantity.Text);
                    }
                    else
                    {
                        label_orderNum.Text = "";
                    }
                }
                else
                {
                    label_orderNum.Text = "";
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        private void textBox_showVol_Enter(object sender, EventArgs e)
        {
            try
            {
                // Same comma handling as the order quantity box, applied to the display volume.
                textBox_showVol.Text = textBox_showVol.Text.Replace(",", "");
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        private void textBox_showVol_Leave(object sender, EventArgs e)
        {
            try
            {
                // On leaving, the display volume is reformatted, and label_ShowNum is cleared when
                // the result has no comma.
                textBox_showVol.Text = BaseLib.GlobalFunctions.getTextFomatting(textBox_showVol.Text);
                if (textBox_showVol.Text.IndexOf(",") < 0)
                {
                    label_ShowNum.Text = "";
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        private void textBox_showVol_UserControlValueChanged(object sender, ZDTextBoxWithUpDown.TextChangeEventArgs e)
        {
            try
            {
                // Same preview rule as the order quantity box, with label_ShowNum as the target:
                // focused, no comma, and more than three characters.
                if (textBox_showVol.Text.IndexOf(",") < 0)
                {
                    if (textBox_showVol.Focused && textBox_showVol.Text.Length > 3)
                    {
                        label_ShowNum.Text = BaseLib.GlobalFunctions.getTextFomatting(textBox_showVol.Text);
                    }
                    else
                    {
                        label_ShowNum.Text = "";
                    }
                }
                else
                {
                    label_ShowNum.Text = "";
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        private void textBox_minFilledVol_Enter(object sender, EventArgs e)
        {
            try
            {
                // Same comma handling as the order quantity box, applied to the minimum filled
                // volume.
                textBox_minFilledVol.Text = textBox_minFilledVol.Text.Replace(",", "");
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        private void textBox_minFilledVol_Leave(object sender, EventArgs e)
        {
            try
            {
                // On leaving, the minimum filled volume is reformatted, and label_FillNum is
                // cleared when the result has no comma.
                textBox_minFilledVol.Text = BaseLib.GlobalFunctions.getTextFomatting(textBox_minFilledVol.Text);
                if (textBox_minFilledVol.Text.IndexOf(",") < 0)
                {
                    label_FillNum.Text = "";
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        private void textBox_minFilledVol_UserControlValueChanged(object sender, ZDTextBoxWithUpDown.TextChangeEventArgs e)
        {
            try
            {
                // Same preview rule as the order quantity box, with label_FillNum as the target.
                if (textBox_minFilledVol.Text.IndexOf(",") < 0)
                {
                    if (textBox_minFilledVol.Focused && textBox_minFilledVol.Text.Length > 3)
                    {
                        label_FillNum.Text = BaseLib.GlobalFunctions.getTextFomatting(textBox_minFilledVol.Text);
                    }
                    else
                    {
                        label_FillNum.Text = "";
                    }
                }
                else
                {
                    label_FillNum.Text = "";
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        private void numericUpDown_quickorder_rate_NumericUpDownValueChanged(object sender, EventArgs e)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("港股交易窗体老版下单量倍数上下变动操作");
                ZDNumericUpDown upDown = sender as ZDNumericUpDown;
                // Only reacts when the sender really is a ZDNumericUpDown; any other sender is
                // ignored.
                if (upDown != null)
                {
                    ZDTextBoxWithUpDown textbox = this.textBox_quickorder_rate;
                    // The rate box is detached from any contract before stepping. The step is 1,
                    // or 0.1 when quick_Decimal_FuturesCN in the quickfutures section reads "1".
                    textbox.stockInfo = null;
                    double addValue = 1;
                    string decimalValue = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_Decimal_FuturesCN", GlobalValues.SelfParamSetConfig);
                    if (decimalValue == "1")
                    {
                        addValue = 0.1;
                    }
                    BaseLib.GlobalFunctions.NumericUpDownValueChangeSet(textbox, upDown, addValue, false);
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        private void textBox_direct_UserControlValueChanged(object sender, ZDTextBoxBack.TextChangeEventArgs e)
        {
            try
            {
                // A direction change refreshes the follow price and raises changeflag so other
                // code can see the edit.
                updateFollowPrice();
                changeflag = true;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        private void cmb_userId_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void textBox_pwd_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void textBox_quickorder_rate_Leave(object sender, EventArgs e)
        {
            try
            {
                ZDTextBoxWithUpDown textbox = textBox_quickorder_rate;
                // A multiple that parses to zero is reset to "1" when the box loses focus.
                if (GlobalFunctions.PaseDecimal(textbox.Text) == 0)
                {
                    textbox.Text = "1";
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        private void textBox_OrderPrice_Leave(object sender, EventArgs e)
        {
            try
            {
                // The price is reformatted against the current contract in stock.
                // updateMaxOrderQuantity then runs so the maximum-volume display follows the
                // committed price.
                textBox_OrderPrice.Text = BaseLib.GlobalFunctions.GetTextFomatting(stock, textBox_OrderPrice.Text);
                updateMaxOrderQuantity();
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        private void textBox_triggerPrice_Leave(object sender, EventArgs e)
        {
            try
            {
                // The trigger price is formatted against the same contract but, unlike the order
                // price, does not trigger a maximum-quantity update.
                textBox_triggerPrice.Text = BaseLib.GlobalFunctions.GetTextFomatting(stock, textBox_triggerPrice.Text);
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }


        #endregion


        #region 买卖窗口显示、隐藏控制代码



        private void btn_Fold_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggles from the panel's current visibility, so each click flips it.
                SwitchPanelVisible(!this.tableLayoutPanel_TradeFutures_New.Visible);
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 买卖窗口的Visible更改（含提示文字）
        /// </summary>
        /// <param name="visible"></param>
        private void SwitchPanelVisible(bool visible)
        {
            // A request matching the current visibility returns before anything is written, so
            // panelVisible and the global flag change only on a real switch.
            try
            {
                //值相同就不改
                if (this.tableLayoutPanel_TradeFutures_New.Visible == visible)
                {
                    return;
                }
                // The form field and GlobalValues.isTradeFuturesNewClickOpen are set together so
                // both track the panel.
                panelVisible = visible;
                GlobalValues.isTradeFuturesNewClickOpen = visible;
                this.tableLayoutPanel_TradeFutures_New.Visible = visible;
                // When open, the button shows "∧" and the tip offers to close; when folded, it
                // shows "∨" and the tip offers to open. Both texts come from getTxtByKey.
                this.btn_Fold.Text = tableLayoutPanel_TradeFutures_New.Visible ? "∧" : "∨";
                string openTip = BaseLib.GlobalFunctions.getTxtByKey("panel_tip_lbl_tip_clickOpen");
                string closeTip = BaseLib.GlobalFunctions.getTxtByKey("panel_tip_lbl_tip_clickClose");

                this.lbl_tip.Text = tableLayoutPanel_TradeFutures_New.Visible ? closeTip : openTip;
                this.lbl_tip.ForeColor = Color.Black;
                this.lbl_tip.BackColor = Color.LightGoldenrodYellow;

            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 鼠标进入时把提示框控件显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Fold_MouseEnter(object sender, EventArgs e)
        {
            // The tip panel fills panel5 beside the fold button, starts one pixel right of it, and
            // is brought to the front so neighbouring controls do not cover it.
            try
            {
                this.panel_tip.Width = panel5.Width - this.btn_Fold.Width;
                this.panel_tip.Height = panel5.Height;
                //把控件的字色跟背景色进行更改
                this.lbl_tip.ForeColor = Color.Black;
                this.lbl_tip.BackColor = Color.LightGoldenrodYellow;
                this.panel_tip.Left = this.btn_Fold.Left + this.btn_Fold.Width + 1;
                this.panel_tip.Visible = true;
                this.panel_tip.BringToFront();
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 光标离开后把提示框隐藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Fold_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // The tip is hidden on leave, so it is visible only while the pointer is over the
                // button.
                this.panel_tip.Visible = false;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }


        #region 此窗口内的邦定

        /// <summary>
        /// zdTextBox第二种输入邦定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zdTextBox_Code_UserControlValueChanged(object sender, BaseLib.Input.ZDTextBox.TextChangeEventArgs e)
        {
            try
            {
                // Only the text before the first ASCII colon is kept, then before the first
                // full-width colon. For example, "ABC:XYZ" becomes "ABC". The trimmed code is what
                // gets looked up.
                string stockCode = this.zdTextBox_Code.Text.Trim();
                //是判断是否含有:号，如果含有，说明有两种性质的市场代码，则只取靠前的
                //通过文本框中输入判定市场
                if (stockCode.IndexOf(":") != -1) // 判断字符串是否含有":"
                {
                    stockCode = stockCode.Substring(0, stockCode.IndexOf(":"));
                }
                if (stockCode.IndexOf("：") != -1) // 判断字符串是否含有"："
                {
                    stockCode = stockCode.Substring(0, stockCode.IndexOf("："));
                }
                //输入的字符串里通过查找，获取市场的StockInfo
                StockInfo stk = BaseLib.GlobalFunctions.getStockInfoFutures(stockCode);
                //根据合约设置开平（平今换成开平）下拉框状态
                if (stk != null)
                {
                    // The open/close combo is editable only when the contract's jiaoyisuo equals
                    // "NY-INE"; other contracts make it read-only. An unresolved code leaves its
                    // state unchanged.
                    if (stk.jiaoyisuo == "NY-INE")
                    {
                        comboBox_KaiPing_Buy.ReadOnly = false;
                    }
                    else
                    {
                        comboBox_KaiPing_Buy.ReadOnly = true;
                    }
                }

                // Three cases follow. A different contract of the FuturesOut market rebinds the
                // form: stock is replaced and the price and quantity boxes point at it before
                // initDataByCode loads data for its code. The same contract only normalises the
                // code text and name. Anything else, such as no match or another market type,
                // clears the name box.
                if (stk != null && stk != this.stock && stk.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    //用日志提示
                    BaseLib.GlobalFunctions.logOperation("国际期货交易窗体新版合约选择操作");
                    //更正窗体内部代码
                    this.zdTextBox_Code.Text = stockCode;

                    //更新当前市场
                    this.textBox_StockHK_Name.Text = stk.name;
                    this.contractchangeflag = true;
                    this.stock = stk;
                    this.textBox_OrderPrice.stockInfo = stock;
                    this.textBox_orderQuantity.stockInfo = stock;
                    this.contractchangeflag = true;
                    initDataByCode(stk.code);
                }
                else if (stk != null && stk.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    this.zdTextBox_Code.Text = stockCode;
                    this.textBox_StockHK_Name.Text = stk.name;
                }
                else
                {
                    this.textBox_StockHK_Name.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }


        private void zdTextBox_Code_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty box is left alone, with no lookup or refocus.
                if (string.IsNullOrEmpty(zdTextBox_Code.Text))
                {
                    return;
                }

                //解决bug1.6525，传来的是代码但由于文本框未激活故不会出提示框；因此根据文本框当前选中值进行赋值
                this.zdTextBox_Code.Text = zdTextBox_Code.textBox.getSelectedItemText();

                // Leaving again with the code already remembered in previousCode stops here
                // without validation.
                if (zdTextBox_Code.Text == previousCode)
                {
                    return;
                }

                // Without a loaded futures contract dictionary there is nothing to validate
                // against.
                if (GlobalValues.ContractDataDicFutures == null || GlobalValues.ContractDataDicFutures.Count == 0)
                {
                    return;
                }

                // An unknown code sends focus back to the box and is remembered in previousCode.
                // Leaving a second time with the same text therefore returns at the check above
                // instead of refocusing again.
                if (!GlobalValues.ContractDataDicFutures.ContainsKey(this.zdTextBox_Code.Text))
                {
                    this.zdTextBox_Code.Focus();
                    previousCode = this.zdTextBox_Code.Text;
                }

            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        #endregion


        #endregion


        #region 交易信息栏目

        private void switchMenu1_MenuItemClick(object sender, InfoEvent e)
        {
            // With no subscriber, the click is dropped.
            if (InfoHandler == null)
            {
                return;
            }
            // The clicked menu item is sent as Info with type Common_SwitchSynchroForm, with this
            // form as the event sender.
            InfoData infoData = new InfoData();
            infoData.Info = sender;
            infoData.InfoType = InfoType.Common_SwitchSynchroForm;

            InfoHandler(this, new InfoEvent(infoData));
        }
        #endregion

        private void textBox_OrderPrice_UserControlValueChanged(object sender, ZDTextBoxWithUpDown.TextChangeEventArgs e)
        {
            try
            {
                // Typing in the price box also recomputes the maximum quantity, not only leaving
                // it.
                updateMaxOrderQuantity();
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        private void textBox_quickorder_rate_UserControlValueChanged(object sender, ZDTextBoxWithUpDown.TextChangeEventArgs e)
        {
            try
            {
                // The multiple is stored under quick_Multiple_Futures in the quickfutures section.
                // If the form registered under key 1020 is open and is a FormTradeFuturesOld, its
                // paramSet reloads the stored settings.
                BaseLib.GlobalFunctions.updateDictionaryValue("quickfutures", "quick_Multiple_Futures", this.textBox_quickorder_rate.Text, BaseLib.GlobalValues.SelfParamSetConfig, true);
                if (BaseLib.GlobalFunctions.FormIsExist(1020))
                {
                    FormTradeFuturesOld formToChange = BaseLib.GlobalFunctions.getFormByFormKey(1020) as FormTradeFuturesOld;
                    if (formToChange != null)
                    {
                        formToChange.paramSet();
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        public void paramSet()
        {
            try
            {
                // Reloads the multiple from the shared dictionary into the rate box.
                this.textBox_quickorder_rate.Text = BaseLib.GlobalFunctions.getIniValueFromDic("quickfutures", "quick_Multiple_Futures", GlobalValues.SelfParamSetConfig);
                string str_defaultOrderType = GlobalFunctions.getIniValueFromDic("common",
                        "common_order_default_orderType_futures", GlobalValues.SelfParamSetConfig);
                if (!string.IsNullOrEmpty(str_defaultOrderType))
                {
                    // The stored default order type is 1-based, so "2" selects index 1. An empty
                    // setting or an index outside the combo's items keeps the current selection.
                    int defaultIndex = GlobalFunctions.PaseInt(str_defaultOrderType) - 1;
                    if (defaultIndex >= 0 && defaultIndex < this.comboBox_OrderType_TradeFutures_1.Items.Count)
                    {
                        this.comboBox_OrderType_TradeFutures_1.SelectedIndex = defaultIndex;
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 窗体字体改变
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFontChanged(EventArgs e)
        {
            // The layout is rebuilt after the base font change, since control sizes may have
            // moved. The trigger price label spans panel5 minus two pixels at the fold button's
            // top, and the follow-price checkbox sits one pixel right of the price box.
            base.OnFontChanged(e);

            this.label_triggerPrice.Width = this.panel5.Width - 2;
            this.label_triggerPrice.Height = this.btn_Fold.Height + 2;
            this.label_triggerPrice.Left = 0;
            this.label_triggerPrice.Top = this.btn_Fold.Top;

            this.checkBox_FollowPrice.Top = this.textBox_OrderPrice.Top;
            this.checkBox_FollowPrice.Left = this.textBox_OrderPrice.Left + this.textBox_OrderPrice.Width + 1;

            this.FormTradeTable_TradeFutures_Buy.AutoSize = true;

            // The sell button is placed one pixel right of the buy button. This must happen before
            // lbl_SaleMaxVol copies its Left below.
            this.zdButton_sale.Left = this.zdButton_buy.Left + this.zdButton_buy.Width + 1;

            // Each maximum-volume label takes its button's width and sits one pixel below it, with
            // both labels sharing the buy label's Top.
            this.lbl_BuyMaxVol.Width = this.zdButton_buy.Width;
            this.lbl_BuyMaxVol.Top = this.zdButton_buy.Top + this.zdButton_buy.Height + 1;
            this.lbl_BuyMaxVol.Left = this.zdButton_buy.Left;

            this.lbl_SaleMaxVol.Width = this.zdButton_sale.Width;
            this.lbl_SaleMaxVol.Top = this.lbl_BuyMaxVol.Top;
            this.lbl_SaleMaxVol.Left = this.zdButton_sale.Left;
        }
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on explicit disposal and when it exists;
            // the base class disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
