/*
 * Copies the quick-order settings from the form's controls into the shared config object, and
 * edits a list that maps quick keys to default order quantities. Save runs Check first, then
 * writes price-change keys and offsets, cancel-order keys, clear-position options, the multiple
 * and the auto-cancel flags into config.QuickOrder and config.Common, and finishes with
 * SaveDefaultNumQuickKeyList. The add and delete handlers change
 * config.QuickOrder.DefaultNumQuickKeyList in place when clicked. BindControlTip attaches tooltip
 * text keys to four controls. Save, BindControlTip and the click handlers all catch exceptions and
 * log them instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using VelnoVik.SetDefaultNum;
using DevExpress.XtraEditors.Controls;
using BaseLib.TelnoRio.Controls;
using DevExpress.XtraGrid.Views.Layout.Events;
using DevExpress.XtraEditors;

namespace IxviVel.ParameterSetting
{
    public partial class FormSettingQuickOrder : ZDBaseForm, ISave
    {
        #region ISave成员
        /// <summary>
        /// Writes into config only when Check passes; it reads control values and does not persist
        /// anything else itself.
        /// </summary>
        public void Save()
        {
            try
            {
                // The operation is logged before validation, so a save attempt is recorded even
                // when Check rejects it.
                GlobalFunctions.logOperation("参数设置窗体保存按钮操作");
                // When Check returns false nothing is assigned and this method shows no message of
                // its own.
                if (Check())
                {
                    //开仓改价下单参数设置
                    config.QuickOrder.SalePriceBuy_4.Key = zdTextBox_SalePrice_Buy_4.Key;
                    // The offset is kept as raw text, not parsed here.
                    config.QuickOrder.SalePriceBuy_4.PriceOffset = zdTextBox_Beyond_Diff_4.Text;
                    config.QuickOrder.BuyPriceSale_4.Key = zdTextBox_BuyPrice_Sale_4.Key;
                    // Both opening keys of a level take their offset from the same Beyond_Diff
                    // box, so SalePriceBuy_4 and BuyPriceSale_4 always get equal offsets.
                    config.QuickOrder.BuyPriceSale_4.PriceOffset = zdTextBox_Beyond_Diff_4.Text;

                    config.QuickOrder.SalePriceBuy_3.Key = zdTextBox_SalePrice_Buy_3.Key;
                    config.QuickOrder.SalePriceBuy_3.PriceOffset = zdTextBox_Beyond_Diff_3.Text;
                    config.QuickOrder.BuyPriceSale_3.Key = zdTextBox_BuyPrice_Sale_3.Key;
                    config.QuickOrder.BuyPriceSale_3.PriceOffset = zdTextBox_Beyond_Diff_3.Text;

                    config.QuickOrder.SalePriceBuy_2.Key = zdTextBox_SalePrice_Buy_2.Key;
                    config.QuickOrder.SalePriceBuy_2.PriceOffset = zdTextBox_Beyond_Diff_2.Text;
                    config.QuickOrder.BuyPriceSale_2.Key = zdTextBox_BuyPrice_Sale_2.Key;
                    config.QuickOrder.BuyPriceSale_2.PriceOffset = zdTextBox_Beyond_Diff_2.Text;

                    config.QuickOrder.SalePriceBuy_1.Key = zdTextBox_SalePrice_Buy_1.Key;
                    config.QuickOrder.SalePriceBuy_1.PriceOffset = zdTextBox_Beyond_Diff_1.Text;
                    config.QuickOrder.BuyPriceSale_1.Key = zdTextBox_BuyPrice_Sale_1.Key;
                    config.QuickOrder.BuyPriceSale_1.PriceOffset = zdTextBox_Beyond_Diff_1.Text;
                    //平仓改价下单参数设置
                    config.QuickOrder.BuyPriceBuy_1.Key = zdTextBox_BuyPrice_Buy_1.Key;
                    // Closing keys pair up the same way, with each BuyPriceBuy_n and
                    // SalePriceSale_n sharing one Beyond_Same_n box.
                    config.QuickOrder.BuyPriceBuy_1.PriceOffset = zdTextBox_Beyond_Same_1.Text;
                    config.QuickOrder.SalePriceSale_1.Key = zdTextBox_SalePrice_Sale_1.Key;
                    config.QuickOrder.SalePriceSale_1.PriceOffset = zdTextBox_Beyond_Same_1.Text;
                    config.QuickOrder.BuyPriceBuy_2.Key = zdTextBox_BuyPrice_Buy_2.Key;
                    config.QuickOrder.BuyPriceBuy_2.PriceOffset = zdTextBox_Beyond_Same_2.Text;
                    config.QuickOrder.SalePriceSale_2.Key = zdTextBox_SalePrice_Sale_2.Key;
                    config.QuickOrder.SalePriceSale_2.PriceOffset = zdTextBox_Beyond_Same_2.Text;

                    config.QuickOrder.BuyPriceBuy_3.Key = zdTextBox_BuyPrice_Buy_3.Key;
                    config.QuickOrder.BuyPriceBuy_3.PriceOffset = zdTextBox_Beyond_Same_3.Text;
                    config.QuickOrder.SalePriceSale_3.Key = zdTextBox_SalePrice_Sale_3.Key;
                    config.QuickOrder.SalePriceSale_3.PriceOffset = zdTextBox_Beyond_Same_3.Text;
                    config.QuickOrder.BuyPriceBuy_4.Key = zdTextBox_BuyPrice_Buy_4.Key;
                    config.QuickOrder.BuyPriceBuy_4.PriceOffset = zdTextBox_Beyond_Same_4.Text;
                    config.QuickOrder.SalePriceSale_4.Key = zdTextBox_SalePrice_Sale_4.Key;
                    config.QuickOrder.SalePriceSale_4.PriceOffset = zdTextBox_Beyond_Same_4.Text;
                    //一键撤单参数设置
                    config.Common.CancelOrderBuyQuickKey = txt__order_cancel_buy_quickkey.Key;
                    config.Common.CancelOrderSellQuickKey = txt_order_cancel_sell_quickkey.Key;
                    config.Common.CancelOrderLatestQuickKey = txt_order_cancel_latest_quickkey.Key;
                    config.Common.CancelOrderAllQuickKey = txt_order_cancel_all_quickkey.Key;
                    config.Common.CancelOrderSelectQuickKey = txt_order_cancel_select_quickkey.Key;
                    // The combo's SelectedValue is stored as it is, with no mapping.
                    config.Common.CancelOrderOptionValue = comboBox_order_cancel_option_buysell.SelectedValue;
                    //清仓单参数设置
                    config.QuickOrder.ClearPositionQuickKey = txt_clearposition_quickkey.Key;
                    config.QuickOrder.ClearPositionPriceOption = comboBox_orderPrice_clear.SelectedValue;
                    // Unlike the price-change offsets, this offset is converted to an integer
                    // through Int before it is stored.
                    config.QuickOrder.ClearPositionPriceOffset = txt_clearposition_priceoffset.Text.Int();
                    config.QuickOrder.ClearPositionIsNeedNotice = chk_clearposition_notice.Checked;

                    //默认下单手数设置
                    config.QuickOrder.Multiple = zdTextBoxBack_Multiple_Futures.Text;//倍数
                    config.QuickOrder.IsSupportDecimal = zdCheckBox_Multiple_Futures.Checked;//支持小数
                    //双向/单向挂单自动撤单设置
                    config.QuickOrder.IsAutoCance = checkBox_common_kaiman_auto_cancel_flag.Checked;
                    config.QuickOrder.IsPingCangAutoCance = checkBox_common_pingcang_auto_cancel_flag.Checked;
                    //新增的平仓设置
                    config.QuickOrder.PingCangCancelMethod = comboBox_common_pingcang_cancel_method.ItemIndex.ToString();

                    // This is the only step in Save that touches the default-quantity list, and it
                    // runs last, after every field above has been assigned.
                    config.QuickOrder.SaveDefaultNumQuickKeyList();
                }
            }
            catch (Exception ex)
            {
                // Assignments run in order, so an exception partway through leaves config partly
                // updated; it is logged and not rethrown.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        private void zdButton_DefaultNumSet_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("参数设置窗体打开下单默认数量设置窗体");
                // Opens a separate modal settings dialog; ShowDialog blocks this form until that
                // dialog closes.
                VelnoVik.SetDefaultNum.FormSetting form = new VelnoVik.SetDefaultNum.FormSetting();
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void BindControlTip()
        {
            try
            {
                // MsgLabel is passed with every call as the place where the described text is
                // shown.
                GlobalValues.ZDToolTip.SetDescribe(checkBox_common_kaiman_auto_cancel_flag, "FormParamSet_ControlTip_Common_Kaiman_Auto_Cancel_Flag", MsgLabel);
                GlobalValues.ZDToolTip.SetDescribe(checkBox_common_pingcang_auto_cancel_flag, "FormParamSet_ControlTip_Common_Pingcang_Auto_Cancel_Flag", MsgLabel);
                // The label and its combo box share one tip key, so both show the same
                // description.
                GlobalValues.ZDToolTip.SetDescribe(lbl_pingcang, "FormParamSet_ControlTip_Common_Pingcang_Cancel_Method", MsgLabel);
                GlobalValues.ZDToolTip.SetDescribe(comboBox_common_pingcang_cancel_method, "FormParamSet_ControlTip_Common_Pingcang_Cancel_Method", MsgLabel);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Four checks run in order, and each one shows a message by resource key and returns
        /// without adding.
        /// </summary>
        private void btn_add_quickkey_Click(object sender, EventArgs e)
        {
            try
            {
                // Emptiness is tested on Text, while the duplicate test below compares Key.
                if (txt_quickkey_key.Text.IsNull())
                {
                    "Msg_Content_100854".ShowMessageBoxKey();
                    return;
                }
                // A key may appear only once: with F1→5 already in the list, adding F1 again is
                // rejected here.
                if (config.QuickOrder.DefaultNumQuickKeyList.FirstOrDefault(x => x.Key == txt_quickkey_key.Key) != null)
                {
                    "Msg_Content_100855".ShowMessageBoxKey();
                    return;
                }
                // A quantity of 0 or less is rejected.
                if (txt_quickkey_num.Text.Int() <= 0)
                {
                    "Msg_Content_100856".ShowMessageBoxKey();
                    return;
                }
                // Quantities must also be unique: with F1→5 in the list, adding F2→5 is rejected
                // here.
                if (config.QuickOrder.DefaultNumQuickKeyList.FirstOrDefault(x => x.DefaultNum == txt_quickkey_num.Text.Int()) != null)
                {
                    "Msg_Content_100857".ShowMessageBoxKey();
                    return;
                }

                DefaultRateQuickKey modify = new DefaultRateQuickKey();
                modify.Key = txt_quickkey_key.Key;
                modify.DefaultNum = txt_quickkey_num.Text.Int();
                // The new entry goes straight into the config list, before Save is called.
                config.QuickOrder.DefaultNumQuickKeyList.Add(modify);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_delete_quickkey_Click(object sender, EventArgs e)
        {
            try
            {
                // The as cast gives null instead of throwing if the focused row is not a
                // DefaultRateQuickKey.
                DefaultRateQuickKey selectedQuickKey = gridView1.GetFocusedRow() as DefaultRateQuickKey;
                // Only the focused entry is removed, directly from the config list.
                config.QuickOrder.DefaultNumQuickKeyList.Remove(selectedQuickKey);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form is always disposed, whichever branch ran.
            base.Dispose(disposing);
        }
    }
}
