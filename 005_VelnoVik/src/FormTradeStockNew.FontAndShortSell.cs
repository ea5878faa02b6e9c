/*
 * Lays out the order-entry controls again whenever the font changes, placing each sell button
 * beside its buy partner and each clear-short-sell button beside short-sell, with a max-volume
 * label under each. The two short-sell buttons call order helpers and log any exception instead of
 * letting it escape. Disposal releases the designer components.
 */
using System;
using System.Windows.Forms;
using BaseLib;
using FenneLio;
using System.Drawing;


namespace VelnoVik
{
    public partial class FormTradeStockNew : DummyDoc, FormInterface
    {
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // An oldFontSize of zero means no font change has been recorded yet, so the panel and
            // checkbox are re-positioned only on a later change to a different size.
            if (oldFontSize != 0 && oldFontSize != this.Font.Size)
            {
                panel4.Dock = DockStyle.None;
                panel4.AutoSize = true;
                panel4.Left = zdTextBox_Code.Left + zdTextBox_Code.Width + 1;
                checkBox_FollowPrice.Left = textBox_OrderPrice.Left + textBox_OrderPrice.Width + 1;
                FormTradeTable_TradeFutures_Buy.AutoSize = true;
            }

            // The sale button sits 5 pixels right of buy; a buy button at Left 10 and Width 80
            // puts sale at Left 95.
            zdButton_sale.Left = zdButton_buy.Left + zdButton_buy.Width + 5;
            lbl_BuyMaxVol.Width = zdButton_buy.Width;
            lbl_BuyMaxVol.Top = zdButton_buy.Top + zdButton_buy.Height + 1;
            lbl_BuyMaxVol.Left = zdButton_buy.Left;

            lbl_SaleMaxVol.Width = zdButton_sale.Width;
            lbl_SaleMaxVol.Top = lbl_BuyMaxVol.Top;
            lbl_SaleMaxVol.Left = zdButton_sale.Left;


            zdButton_clearShortSell.Left = zdButton_shortSell.Left + zdButton_shortSell.Width + 5;
            lbl_ShortSellMaxVol.Width = zdButton_shortSell.Width;
            lbl_ShortSellMaxVol.Top = zdButton_shortSell.Top + zdButton_shortSell.Height + 1;
            lbl_ShortSellMaxVol.Left = zdButton_shortSell.Left;

            lbl_ClearShortSellMaxVol.Width = zdButton_clearShortSell.Width;
            lbl_ClearShortSellMaxVol.Top = lbl_ShortSellMaxVol.Top;
            lbl_ClearShortSellMaxVol.Left = zdButton_clearShortSell.Left;

            // This is stored last so the next call compares against the size just applied.
            oldFontSize = this.Font.Size;
        }

        private void zdButton_shortSell_Click(object sender, EventArgs e)
        {
            try
            {
                DoOrderShortSell(stock);
            }
            catch (Exception err)
            {
                // The error is logged rather than rethrown, so a failed order leaves the form
                // open.
                GlobalFunctions.logException(err);
            }
        }

        private void zdButton_clearShortSell_Click(object sender, EventArgs e)
        {
            try
            {
                DoOrderClearShortSell(stock);
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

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
