/*
 * Refreshes the close-position area for a spot holding and resets the quick-order inputs for the
 * current stock. It also routes order cancellation by trade or market type, lays out the buttons
 * and labels, and forwards selection changes. The shared stock field drives the reset, the
 * position lookup and the cancel. Reset ends by calling the position lookup that matches the
 * market type, so its display is refreshed after the inputs are cleared. Every handler catches
 * exceptions and logs them, leaving the form usable.
 */
using System;

using System.Linq;
using System.Windows.Forms;
using BaseLib;
 

namespace VelnoVik
{
    public partial class FormLightningHandOrder : BaseLib.TelnoRio.Forms.FormLayoutContentBase,BaseLib.FormInterface
    {
        /// <summary>
        /// 现货
        /// </summary>
        private void searchSpotChiCang()
        {
            try
            {
                // With no stock selected, nothing is touched, so the labels keep whatever they
                // showed before.
                if (this.stock != null)
                {
                    string strInfo;
                    decimal wNum;

                    // Only the first spot holding whose commodity number equals the stock code is
                    // used; any further matches are ignored.
                    var spotStock = GlobalValues.ChiCangDetailDataListSpot.FirstOrDefault(p => p.FCommodityNo == this.stock.code);
                    if (spotStock != null)
                    {
                        strInfo = "";

                        // Text is added only for a positive hold volume. A zero or unparsable
                        // volume leaves the label empty, but the close button is still enabled
                        // below.
                        if (GlobalFunctions.PaseInt(spotStock.FHoldVol) > 0)
                        {
                            strInfo += string.Format(GlobalFunctions.getTxtByKey("FormLightningHandOrder_label_pingcangNum_buydesc"), spotStock.FHoldVol);
                        }

                        // The close button's price text is the holding's open price as a string.
                        btn_PingCang.PriceText = spotStock.openPrice;

                        label_pingcangNum.Text = strInfo;

                        label_FuYing.Visible = true;

                        wNum = GlobalFunctions.PaseDecimal(spotStock.preFuYing);
                        //解决小数点比小数点后多一位显示问题，小数设置成1后，并且小数点为0
                        wNum = GlobalFunctions.FormatDecimal(wNum, 1, 0);

                        // Zero counts as non-negative, so a flat result gets the buy color just
                        // like a gain. The hold-volume label is colored to match.
                        if (wNum >= 0)
                        {
                            label_FuYing.ForeColor = GlobalValues.buyForeColor;
                            label_pingcangNum.ForeColor = GlobalValues.buyForeColor;
                        }
                        else
                        {
                            label_FuYing.ForeColor = GlobalValues.saleForeColor;
                            label_pingcangNum.ForeColor = GlobalValues.saleForeColor;
                        }

                        label_FuYing.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel_LightningOrder_label_FuYing") + wNum.ToString();

                        btn_PingCang.Enabled = true;
                    }
                    else
                    {
                        // With no matching holding, the label shows the "none" text in the main
                        // font color. The price is cleared, the result label is hidden and closing
                        // is disabled.
                        label_pingcangNum.Text = GlobalFunctions.getTxtByKey("FormLightningHandOrder_label_pingcangNum_Nonedesc");
                        label_pingcangNum.ForeColor = GlobalValues.MainFontColor;
                        btn_PingCang.PriceText = "";
                        label_FuYing.Visible = false;
                        btn_PingCang.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    
        private void linkLabel_SetAgain_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("便捷下单窗体重置按钮操作");
                if (this.stock != null)
                {
                    this.textBox_stockCode.Text = this.stock.code;
                    this.label_stockName.Text = string.Format("{0} {1}", this.stock.jiaoyisuo, this.stock.name);

                    // An empty price or the "—" placeholder both count as having no current price.
                    if (string.IsNullOrEmpty(this.stock.currPrice) || this.stock.currPrice == "—")
                    {
                        this.label_currentPrice.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel_LightningOrder_label_currentPriceNone");
                    }
                    else
                    {
                        this.label_currentPrice.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel_LightningOrder_label_currentPrice") + this.stock.currPrice;
                    }

                    // For FuturesOut the quantity is always 1. For other markets it is the lot
                    // size, falling back to 1 when the lot size parses to 0 (for example an empty
                    // value).
                    if (this.stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        this.textBox_orderNumber.Text = "1";
                    }
                    else
                    {
                        var wNum = GlobalFunctions.PaseInt(this.stock.FLotSize);

                        if (wNum == 0)
                        {
                            this.textBox_orderNumber.Text = "1";
                        }
                        else
                        {
                            this.textBox_orderNumber.Text = GlobalFunctions.getTextFomatting(wNum.ToString());
                        }
                    }
                }
                else
                {
                    this.textBox_stockCode.Text = "";
                    this.label_stockName.Text = "";
                    this.label_currentPrice.Text = "";
                    this.textBox_orderNumber.Text = "1";
                }

                // The price combo goes back to its first entry only while the lock panel shows the
                // unlock image. A locked price choice survives the reset. This is a reference
                // comparison of image objects.
                if (panel_lockPrice.BackgroundImage == unlockImage)
                {
                    comboBox_orderPrice_lightningHang.SelectedIndex = 0;
                }

                // The beyond input is unchecked, emptied and disabled together, so it cannot keep
                // a stale value.
                this.checkBox_beyond.Checked = false;
                this.textBox_beyond.Text = "";
                this.textBox_beyond.Enabled = false;

                this.textBox_stopLossPrice.Text = "";
                this.textBox_stopProfitPrice.Text = "";
                this.txt_ZhiSunPrice.Text = "";

                // Each else binds to the nearest if, so these form one chain under the null check.
                // Spot goes to the spot lookup, and any market type not listed goes to the stock
                // lookup.
                if (this.stock != null)
                    if (this.stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                        searchChiCang();
                    else if (this.stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                        searchInnerChiCang();
                    else if (this.stock.MarketType == GlobalConstants.MarketType_Spot)
                        searchSpotChiCang();
                    else
                        searchChiCangStock();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        private void linkLabel_cancelguadan_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("便捷下单窗体撤挂单操作");
                if (stock == null)
                    return;

                // Trade type is tested before market type, so a Futures or FuturesCNOut stock
                // takes those cancel paths whatever its market type. Only the last fallback
                // cancels everything, with false passed.
                if (stock.TradeType == TradeType.Futures)
                    cancelSelectStock();
                else if (stock.TradeType == TradeType.FuturesCNOut)
                    cancelSelectIne();
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                    cancelSelectInnerStock();
                else if (stock.MarketType == GlobalConstants.MarketType_Spot)
                    cancelSelectSpotStock();
                else
                {
                    //强制全撤
                    cancelstockAll(false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            // The base call runs first so the new font is in effect before the layout is
            // recomputed.
            base.OnFontChanged(e);
            ResizeForm();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Running the checkbox handler once with its current state brings the dependent
            // controls in line before the first layout.
            checkBox_ZuiJia_CheckedChanged(checkBox_ZuiJia, new EventArgs());
            ResizeForm();
        }

        private void ResizeForm()
        {
            // The four quick-quantity buttons sit in one row at the top, each 1 pixel right of the
            // previous one. With Num1 at left 0 and every width 40, the lefts are 0, 41, 82 and
            // 123.
            button_Num1.Top = 0;
            button_Num2.Top = button_Num1.Top;
            button_Num2.Left = button_Num1.Left + button_Num1.Width + 1;
            button_Num5.Top = button_Num1.Top;
            button_Num5.Left = button_Num2.Left + button_Num2.Width + 1;
            button_Num10.Top = button_Num1.Top;
            button_Num10.Left = button_Num5.Left + button_Num5.Width + 1;
            // Each next button starts 1.2 widths of the previous one to the right. With Buy at
            // left 10 and width 100, Sale lands at 130, so a 20 pixel gap when widths match.
            btn_Sale.Left = btn_Buy.Left + (int)(btn_Buy.Width * 1.2);
            btn_PingCang.Left = btn_Sale.Left + (int)(btn_Sale.Width * 1.2);

            // Each count label is sized to the panel height and its button's width, then aligned
            // under that button's left edge.
            label_buyNum.Height = panel_labels.Height;
            label_buyNum.Width = btn_Buy.Width;

            label_saleNum.Height = panel_labels.Height;
            label_saleNum.Width = btn_Sale.Width;

            label_pingcangNum.Height = panel_labels.Height;
            label_pingcangNum.Width = btn_PingCang.Width;

            label_buyNum.Left = btn_Buy.Left;
            label_saleNum.Left = btn_Sale.Left;
            label_pingcangNum.Left = btn_PingCang.Left;

            lbl_ZhiSunPrice.Dock = DockStyle.Left;
            // The label is widened to reach the right edge of the stop-loss label. The panel
            // docked left after it then starts in the same column.
            lbl_ZhiSunPrice.Width = label_stopLossPrice_LightningHand.Left + label_stopLossPrice_LightningHand.Width;
            panel_ZhiSunPrice.Dock = DockStyle.Left;
        }


        private void Handler_SelectedStockInfoChanged()
        {
            try
            {
                // The currently selected stock is read from the base form's handler and passed on
                // as InfoData tagged with this form's key.
                BaseLib.StockInfo stock = base.BaseForm.handler.CurrSelectedStockInfo;
                this.SendInfoToFrom(new InfoData { InfoType = FormLightningHandOrder.FORM_KEY, Info = stock });
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only on an explicit dispose, while the base
            // dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
