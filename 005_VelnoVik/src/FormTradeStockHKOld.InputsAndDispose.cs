/*
 * Event handlers for the HK stock trading form's input controls and buttons, plus the form's
 * disposal. Text-box events reformat or normalise what the user typed. A change of direction
 * recomputes the follow price and the maximum order quantity, then raises changeflag. The buy and
 * sell buttons hand off to the order routines. The menu click is passed on to InfoHandler
 * listeners. Most handlers catch any exception and log it through GlobalFunctions.logException
 * rather than letting it reach the UI.
 */
using System;
using System.Data;
using System.Windows.Forms;

using BaseLib;
using ZalveVia.Trading.CTP;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Collections.Concurrent;

namespace VelnoVik
{
    public partial class FormTradeStockHKOld : DummyDoc, FormInterface
    {
        #region 非程序内调用事件
        private void zdTextBox_Code_Enter(object sender, EventArgs e)
        {
            try
            {
                // On focus entry, the existing code is fully selected so that typing replaces it.
                // An empty box is left untouched.
                if (zdTextBox_Code.Text.Length > 0)
                {
                    zdTextBox_Code.textBox.Select(0, zdTextBox_Code.Text.Length);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_direct_UserControlValueChanged(object sender, ZDTextBoxTouMing.TextChangeEventArgs e)
        {
            try
            {
                // The follow price is updated before the maximum quantity. changeflag is only set
                // if both updates finish, because an exception jumps straight to the catch.
                updateFollowPrice();
                updateMaxOrderQuantity();
                changeflag = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// This overload does the same work as the one above, but for the ZDTextBoxBack event
        /// argument type.
        /// </summary>
        private void textBox_direct_UserControlValueChanged(object sender, ZDTextBoxBack.TextChangeEventArgs e)
        {
            try
            {
                updateFollowPrice();
                updateMaxOrderQuantity();
                changeflag = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_orderQuantity_UserControlValueChanged(object sender, ZDTextBoxBack.TextChangeEventArgs e)
        {
            try
            {
                // The helper label shows the formatted quantity only when the text has no comma,
                // the box has focus, and it holds more than three characters. For example, "12000"
                // while focused gets a formatted label, while "120" or "12,000" clears it.
                if (textBox_orderQuantity.Text.IndexOf(",") < 0)
                {               
                    if (textBox_orderQuantity.Focused && textBox_orderQuantity.Text.Length > 3)
                    {
                        label_orderQty.Text = GlobalFunctions.getTextFomatting(textBox_orderQuantity.Text);
                    }
                    else
                    {
                        label_orderQty.Text = "";
                    }
                }
                else
                {
                    label_orderQty.Text = "";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void zdButton_sale_Click(object sender, EventArgs e)
        {
            try
            {
                // A failure while placing the order is only logged, not shown to the user.
                DoOrderSale();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

       
        private void zdButton_buy_Click(object sender, EventArgs e)
        {
            try
            {
                DoOrderBuy();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void textBox_orderQuantity_Enter(object sender, EventArgs e)
        {
            try
            {
                // Thousands separators are stripped on entry so the user edits the plain digits.
                textBox_orderQuantity.Text = textBox_orderQuantity.Text.Replace(",", "");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 程序内调用事件

        private void cmb_userId_KeyUp(object sender, KeyEventArgs e)
        {
            // The event is forwarded with the form itself as sender, so the form's KeyUp handler
            // sees this, not the combo box.
            FormTradeStockHKOld_KeyUp(this, e);
        }

        private void textBox_pwd_KeyUp(object sender, KeyEventArgs e)
        {
            FormTradeStockHKOld_KeyUp(this, e);
        }

        private void textBox_quickorder_rate_Leave(object sender, EventArgs e)
        {
            try
            {
                ZDTextBoxBack txb = textBox_quickorder_rate;
                // When focus leaves, a rate that PaseInt reads as 0 is reset to 1.
                if (GlobalFunctions.PaseInt(txb.Text) == 0)
                {
                    txb.Text = "1";
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_OrderPrice_Leave(object sender, EventArgs e)
        {
            try
            {
                // When focus leaves, the price is reformatted according to the current stock.
                textBox_OrderPrice.Text = GlobalFunctions.GetTextFomatting(stock, textBox_OrderPrice.Text);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        private void switchMenu1_MenuItemClick(object sender, BaseLib.InfoEvent e)
        {
            // If nothing is subscribed to InfoHandler, the click is dropped.
            if (InfoHandler == null) return;
            BaseLib.InfoData data1 = new BaseLib.InfoData();
            // The clicked menu sender is passed along as the Info payload of a
            // Common_SwitchSynchroForm message.
            data1.Info = sender;
            data1.InfoType = InfoType.Common_SwitchSynchroForm;
            this.InfoHandler(this, new BaseLib.InfoEvent(data1));
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit dispose. base.Dispose runs
            // in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
