/*
 * Sets up the Hong Kong stock trading form's order inputs, its two five-level quote grids and its
 * left-hand menu. initFiveMarket builds the quote panel: it styles a buy grid and a sale grid,
 * then replaces their one-row placeholder data with five-row lists from initPopupList.
 * CellFormatting handlers recolour those grids while they paint, and clearPopupList blanks their
 * prices and quantities and drops the current stock. clearOrderData and updateFollowPrice share
 * the stock and account fields, filling the price box of the active tab from the quote when its
 * follow checkbox is ticked. initOrderType and initTreeView fill the order-type combo boxes and
 * the menu tree.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BaseLib;
using BaseLib.Bean;

namespace VelnoVik
{
    public partial class FormTradeStockHK : DummyDoc, FormInterface
    {
        /// <summary>
        /// Resets only the tab that is showing: index 0 is the buy tab, index 1 the sale tab, and
        /// any other index leaves everything alone. The order type goes back to the first entry of
        /// orderTypeList, which is the limit order once initOrderType has run. Exceptions are
        /// logged, not rethrown.
        /// </summary>
        public void clearOrderData()
        {
            try
            {
                if (tabControl_StockHK_Trade.SelectedIndex == 0)
                {
                    comboBox_OrderType_StockHK_Buy.SelectedIndex = 0;
                    textBox_StockHK_Buy_OrderPrice.Text = "";
                    textBox_StockHK_Buy_OrderQuantity.Text = "";
                    // Runs after the price box is cleared, so if the buy follow-price checkbox is
                    // ticked and a stock is loaded, the box is filled again at once and the clear
                    // has no visible effect on the price.
                    updateFollowPrice();
                }
                else if (tabControl_StockHK_Trade.SelectedIndex == 1)
                {
                    comboBox_OrderType_StockHK_Sale.SelectedIndex = 0;
                    textBox_StockHK_Sale_OrderPrice.Text = "";
                    textBox_StockHK_Sale_OrderQuantity.Text = "";
                    // Same refill as the buy branch, driven by the sale tab's follow-price
                    // checkbox.
                    updateFollowPrice();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Must run on the UI thread because it writes text boxes; updateFollowPrice takes care of
        /// that. With no stock loaded the price boxes are left untouched, and a null account leaves
        /// the FMortgageMoney box untouched.
        /// </summary>
        private void updateFollowPriceReal()
        {
            try
            {
                if (stock != null)
                {
                    // Only the visible tab's price box follows the quote, and only while its
                    // checkbox is ticked; if the box is unticked, the price the user typed stays.
                    if (tabControl_StockHK_Trade.SelectedIndex == 0)
                    {
                        if (checkBox_TradeStockHK_Buy_Price.Checked)
                        {
                            // The buy tab takes the stock's salePrice and the sale tab its
                            // buyPrice, so each side is filled from the opposite side of the
                            // quote.
                            textBox_StockHK_Buy_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        }
                    }
                    else if (tabControl_StockHK_Trade.SelectedIndex == 1)
                    {
                        if (checkBox_TradeStockHK_Sale_Price.Checked)
                        {
                            textBox_StockHK_Sale_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        }
                    }
                }
                // This runs whichever tab is active and whether or not a stock is loaded.
                if (account != null)
                {
                    textBox_FMortgageMoney.Text = account.FMortgageMoney;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Wraps updateFollowPriceReal so it can be called from any thread. Invoke is synchronous,
        /// so when called off the UI thread the caller waits until the boxes have been updated.
        /// </summary>
        private void updateFollowPrice()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        updateFollowPriceReal();
                    }));
                }
                else
                {
                    updateFollowPriceReal();
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        
        #region  五档行情相关

        /// <summary>
        /// Styles the sale grid as a read-only strip with no scroll bars and no column headers;
        /// call it only after the grid has been added to the panel, as initFiveMarket does. The
        /// one-element list bound here exists so the grid generates its PopupInfo columns for the
        /// styling loop; initPopupListSale binds the real five-row list later.
        /// </summary>
        private void initFiveMarketSale()
        {
            try
            {
                fiveMarketSale.ReadOnly = true;
                fiveMarketSale.Name = "dataGridView_FiveMarketSale";
                fiveMarketSale.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                fiveMarketSale.Dock = DockStyle.Top;
                fiveMarketSale.ScrollBars = ScrollBars.None;
                fiveMarketSale.Tag = 9999;
                BindingList<PopupInfo> list_currency = new BindingList<PopupInfo>();
                list_currency.Add(new PopupInfo() { });
                fiveMarketSale.DataSource = list_currency;
                //设置隐藏列头
                fiveMarketSale.ColumnHeadersVisible = false;
                // Runs before the colour overrides below, so the background set after this call is
                // the one that every column, cell and row style in this method reads.
                fiveMarketSale.setStyle(GlobalValues.DrabetorGe, true);

                ColorConverter cc = new ColorConverter();
                // ColorConverter resolves the known-colour name "Control" to the system control
                // colour, so the grid blends with the form's background.
                fiveMarketSale.brush_back_data = (Color)cc.ConvertFromString("Control");

                // 设置列样式
                for (int i = 0; i < fiveMarketSale.Columns.Count; i++)
                {
                    if (i == 0)
                    {
                        // Only the first three generated columns are shown: 52 + 88 + 80 = 220
                        // pixels in all. Every later column is hidden, so adding a field to
                        // PopupInfo adds no visible column.
                        fiveMarketSale.Columns[i].Width = 52;
                        DataGridViewCellStyle cs_buy1 = new DataGridViewCellStyle();
                        cs_buy1.BackColor = fiveMarketSale.brush_back_data;
                        // brush_font_data is not set in this method, so the name column uses
                        // whatever value the grid already holds after setStyle.
                        cs_buy1.ForeColor = fiveMarketSale.brush_font_data;
                        cs_buy1.SelectionBackColor = fiveMarketSale.brush_back_data;
                        cs_buy1.SelectionForeColor = fiveMarketSale.brush_font_data;
                        cs_buy1.Alignment = DataGridViewContentAlignment.MiddleRight;
                        cs_buy1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
                        fiveMarketSale.Columns[i].DefaultCellStyle = cs_buy1;
                    }
                    else if (i == 1)
                    {
                        fiveMarketSale.Columns[i].Width = 88;
                        DataGridViewCellStyle cs_buy2 = new DataGridViewCellStyle();
                        cs_buy2.BackColor = fiveMarketSale.brush_back_data;
                        cs_buy2.ForeColor = buyColor;
                        cs_buy2.SelectionBackColor = fiveMarketSale.brush_back_data;
                        cs_buy2.SelectionForeColor = buyColor;
                        cs_buy2.Alignment = DataGridViewContentAlignment.MiddleRight;
                        cs_buy2.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
                        fiveMarketSale.Columns[i].DefaultCellStyle = cs_buy2;
                    }
                    else if (i == 2)
                    {
                        fiveMarketSale.Columns[i].Width = 80;
                        DataGridViewCellStyle cs_buy3 = new DataGridViewCellStyle();
                        cs_buy3.BackColor = fiveMarketSale.brush_back_data;
                        cs_buy3.ForeColor = buyColor;
                        cs_buy3.SelectionBackColor = fiveMarketSale.brush_back_data;
                        cs_buy3.SelectionForeColor = buyColor;
                        cs_buy3.Alignment = DataGridViewContentAlignment.MiddleRight;
                        cs_buy3.Padding = new System.Windows.Forms.Padding(1, 0, 2, 0);
                        fiveMarketSale.Columns[i].DefaultCellStyle = cs_buy3;
                    }
                    else
                    {
                        // Hidden rather than removed, so the column indexes used by the click
                        // handlers and by CellFormatting keep their meaning.
                        fiveMarketSale.Columns[i].Visible = false;
                    }
                }

                // Add cell style
                DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
                // This is the grid-wide fallback, used only for properties that no row or column
                // style sets.
                cellStyle.BackColor = fiveMarketSale.brush_back_data;
                cellStyle.ForeColor = fiveMarketSale.brush_font_data;
                cellStyle.SelectionBackColor = fiveMarketSale.brush_back_data;
                cellStyle.SelectionForeColor = fiveMarketSale.brush_font_data;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                fiveMarketSale.DefaultCellStyle = cellStyle;

                DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
                rowStyle.BackColor = fiveMarketSale.brush_back_data;
                // RowsDefaultCellStyle has higher priority than a column's DefaultCellStyle, so
                // this sale colour replaces the buyColor foreground set on columns 1 and 2; their
                // padding still comes from the column styles, because this style sets none.
                rowStyle.ForeColor = saleColor;
                rowStyle.SelectionBackColor = fiveMarketSale.brush_back_data;
                rowStyle.SelectionForeColor = saleColor;
                rowStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                fiveMarketSale.RowsDefaultCellStyle = rowStyle;
                // Five rows at 20 pixels take 100 of the 101 pixels given to the grid further
                // down.
                fiveMarketSale.RowTemplate.Height = 20;
                fiveMarketSale.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                //设置全部样式
                fiveMarketSale.Font = new Font(GlobalValues.DrabetorGe.hangQing_Font_Name, 11, FontStyle.Bold);
                fiveMarketSale.AllowUserToResizeColumns = false;
                fiveMarketSale.AllowUserToResizeRows = false;

                // Set only on the sale grid; the buy grid keeps the default mode.
                fiveMarketSale.VirtualMode = true;

                fiveMarketSale.GridColor = Color.DarkRed;
                fiveMarketSale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                fiveMarketSale.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
                fiveMarketSale.AdvancedCellBorderStyle.Bottom = System.Windows.Forms.DataGridViewAdvancedCellBorderStyle.Single;
                // The handler repaints the foreground on each format pass, so the sale colour
                // holds even if the styles above are changed.
                fiveMarketSale.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_FiveMarketSale_CellFormatting);
                fiveMarketSale.ReadOnly = true;

                fiveMarketSale.Enabled = true;
                // With scroll bars off, this height limits the grid to the five quote rows.
                fiveMarketSale.Height = 101;

                // The click handlers are attached here and nowhere else in this file, so calling
                // this method twice would attach them twice and run each handler twice per click.
                fiveMarketSale.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.fiveMarketSale_CellMouseClick);
                fiveMarketSale.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.fiveMarketSale_CellMouseDoubleClick);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Mirror of initFiveMarketSale for the buy grid, with the same column widths, background
        /// and one-row placeholder binding. It uses buyColor for the row style and is given a
        /// height of 103 instead of 101.
        /// </summary>
        private void initFiveMarketBuy()
        {
            try
            {
                fiveMarketBuy.ReadOnly = true;
                fiveMarketBuy.Name = "dataGridView_FiveMarketBuy";
                fiveMarketBuy.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                fiveMarketBuy.Dock = DockStyle.Top;
                fiveMarketBuy.ScrollBars = ScrollBars.None;
                // With adding allowed, the grid may show an extra new-row line after the bound
                // rows; with five rows bound, that line gets index 5.
                fiveMarketBuy.AllowUserToAddRows = true;
                fiveMarketBuy.AutoGenerateColumns = true;
                fiveMarketBuy.Tag = 9999;
                BindingList<PopupInfo> list_currency = new BindingList<PopupInfo>();
                list_currency.Add(new PopupInfo() { });
                fiveMarketBuy.DataSource = list_currency;
                //设置隐藏列头
                fiveMarketBuy.ColumnHeadersVisible = false;
                fiveMarketBuy.setStyle(GlobalValues.DrabetorGe, true);
                ColorConverter cc = new ColorConverter();
                fiveMarketBuy.brush_back_data = (Color)cc.ConvertFromString("Control");

                // 设置列样式
                for (int i = 0; i < fiveMarketBuy.Columns.Count; i++)
                {
                    if (i == 0)
                    {
                        fiveMarketBuy.Columns[i].Width = 52;
                        DataGridViewCellStyle cs_buy1 = new DataGridViewCellStyle();
                        cs_buy1.BackColor = fiveMarketBuy.brush_back_data;
                        cs_buy1.ForeColor = fiveMarketBuy.brush_font_data;
                        cs_buy1.SelectionBackColor = fiveMarketBuy.brush_back_data;
                        cs_buy1.SelectionForeColor = fiveMarketBuy.brush_font_data;
                        cs_buy1.Alignment = DataGridViewContentAlignment.MiddleRight;
                        cs_buy1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
                        fiveMarketBuy.Columns[i].DefaultCellStyle = cs_buy1;
                    }
                    else if (i == 1)
                    {
                        fiveMarketBuy.Columns[i].Width = 88;
                        DataGridViewCellStyle cs_buy2 = new DataGridViewCellStyle();
                        cs_buy2.BackColor = fiveMarketBuy.brush_back_data;
                        cs_buy2.ForeColor = buyColor;
                        cs_buy2.SelectionBackColor = fiveMarketBuy.brush_back_data;
                        cs_buy2.SelectionForeColor = buyColor;
                        cs_buy2.Alignment = DataGridViewContentAlignment.MiddleRight;
                        cs_buy2.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
                        fiveMarketBuy.Columns[i].DefaultCellStyle = cs_buy2;
                    }
                    else if (i == 2)
                    {
                        fiveMarketBuy.Columns[i].Width = 80;
                        DataGridViewCellStyle cs_buy3 = new DataGridViewCellStyle();
                        cs_buy3.BackColor = fiveMarketBuy.brush_back_data;
                        cs_buy3.ForeColor = buyColor;
                        cs_buy3.SelectionBackColor = fiveMarketBuy.brush_back_data;
                        cs_buy3.SelectionForeColor = buyColor;
                        cs_buy3.Alignment = DataGridViewContentAlignment.MiddleRight;
                        cs_buy3.Padding = new System.Windows.Forms.Padding(1, 0, 2, 0);
                        fiveMarketBuy.Columns[i].DefaultCellStyle = cs_buy3;
                    }
                    else
                    {
                        fiveMarketBuy.Columns[i].Visible = false;
                    }
                }

                // Add cell style
                DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
                cellStyle.BackColor = fiveMarketBuy.brush_back_data;
                cellStyle.ForeColor = fiveMarketBuy.brush_font_data;
                cellStyle.SelectionBackColor = fiveMarketBuy.brush_back_data;
                cellStyle.SelectionForeColor = fiveMarketBuy.brush_font_data;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                fiveMarketBuy.DefaultCellStyle = cellStyle;

                DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
                rowStyle.BackColor = fiveMarketBuy.brush_back_data;
                // Here the row style and the column styles agree on buyColor, so every visible
                // cell is drawn in the buy colour.
                rowStyle.ForeColor = buyColor;
                rowStyle.SelectionBackColor = fiveMarketBuy.brush_back_data;
                rowStyle.SelectionForeColor = buyColor;
                rowStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                fiveMarketBuy.RowsDefaultCellStyle = rowStyle;
                fiveMarketBuy.RowTemplate.Height = 20;
                fiveMarketBuy.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                //设置全部样式
                fiveMarketBuy.Font = new Font(GlobalValues.DrabetorGe.hangQing_Font_Name, 11, FontStyle.Bold);
                fiveMarketBuy.AllowUserToResizeColumns = false;
                fiveMarketBuy.AllowUserToResizeRows = false;

                fiveMarketBuy.GridColor = Color.DarkRed;
                fiveMarketBuy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                fiveMarketBuy.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
                fiveMarketBuy.AdvancedCellBorderStyle.Bottom = System.Windows.Forms.DataGridViewAdvancedCellBorderStyle.Single;
                // Attaches the buy handler, which colours rows 0 to 4 only, so the extra new-row
                // line at index 5 is not recoloured by it.
                fiveMarketBuy.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_FiveMarketBuy_CellFormatting);
                fiveMarketBuy.ReadOnly = true;

                fiveMarketBuy.Enabled = true;
                // Two pixels taller than the sale grid; five 20-pixel rows use 100 of them.
                fiveMarketBuy.Height = 103;

                fiveMarketBuy.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.fiveMarketBuy_CellMouseClick);
                fiveMarketBuy.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.fiveMarketBuy_CellMouseDoubleClick);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The two colours must be set first, because both grid initializers copy buyColor and
        /// saleColor into their cell styles, and a later change would not reach those styles. The
        /// grids are added to the panel before they are styled, and their real data is bound last
        /// by initPopupList.
        /// </summary>
        private void initFiveMarket()
        {
            try
            {
                ColorConverter cc = new ColorConverter();
                // buyColor is parsed from the same string as colRed in initPopupListBuy, and
                // saleColor from the same string as colGreen in initPopupListSale.
                buyColor = (Color)cc.ConvertFromString("#FFFF2D2D");
                saleColor = (Color)cc.ConvertFromString("#FF00AE00");

                Label label_middle = new Label();
           
                // All three controls dock to the top, and WinForms docks the last-added control
                // first, so the label ends up at the top of the panel, the sale grid below it and
                // the buy grid at the bottom.
                panel_FiveMarket.Controls.Add(fiveMarketBuy);
                panel_FiveMarket.Controls.Add(fiveMarketSale);
                panel_FiveMarket.Controls.Add(label_middle);

                initFiveMarketBuy();
                initFiveMarketSale();

                // The label's 20 pixels match one grid row and act as a spacer in the panel.
                label_middle.Dock = DockStyle.Top;
                label_middle.Height = 20;
                // Replaces the one-row placeholders bound during styling with the five-row sale
                // and buy lists.
                initPopupList();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Rows past the grid's row count are ignored. For rows 0 to 4, every column except the
        /// first is forced to the sale colour, both normal and selected, so selection never changes
        /// the colour of the text.
        /// </summary>
        void DataGridView_FiveMarketSale_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (e == null || e.RowIndex >= fiveMarketSale.Rows.Count)
                {
                    return;
                }
                // Column 0 is skipped here; in the sale grid it still gets the sale colour from
                // the rows' default style.
                if (e.RowIndex < 5 && e.ColumnIndex > 0)
                {
                    e.CellStyle.ForeColor = saleColor;
                    e.CellStyle.SelectionForeColor = saleColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same rule as the sale handler, using buyColor: rows 0 to 4 and columns after the first.
        /// A row at index 5 or later keeps the colour given by the styles.
        /// </summary>
        void DataGridView_FiveMarketBuy_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (e == null || e.RowIndex >= fiveMarketBuy.Rows.Count)
                {
                    return;
                }
                if (e.RowIndex < 5 && e.ColumnIndex > 0)
                {
                    e.CellStyle.ForeColor = buyColor;
                    e.CellStyle.SelectionForeColor = buyColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds a new five-row list each time it is called and binds it, so rows held from an
        /// earlier call are no longer shown. Each row starts with its localized label and the
        /// placeholder text from GlobalConstants in both price and quantity.
        /// </summary>
        private void initPopupListSale()
        {
            try
            {
                // Replaces any earlier list, so clearPopupList and any other reader must use this
                // field and not a list kept from before.
                popUpListSale = new BindingList<PopupInfo>();
                ColorConverter cc = new ColorConverter();
                Color colRed = (Color)cc.ConvertFromString("#FFFF2D2D");
                Color colGreen = (Color)cc.ConvertFromString("#FF00AE00");
                PopupInfo info = new PopupInfo();
                // The keys run from _5 down to _1, so the fifth level is the first row and the
                // first level the last, the reverse of the buy list.
                info.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_5");
                info.price = GlobalConstants.FiveMarket_SpaceString;
                info.quantity = GlobalConstants.FiveMarket_SpaceString;
                info.cellFontColor_name = colGreen;
                info.cellFontColor_price = colGreen;
                info.cellFontColor_quantity = colGreen;
                popUpListSale.Add(info);
                info = new PopupInfo();
                info.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_4");
                info.price = GlobalConstants.FiveMarket_SpaceString;
                info.quantity = GlobalConstants.FiveMarket_SpaceString;
                info.cellFontColor_name = colGreen;
                info.cellFontColor_price = colGreen;
                info.cellFontColor_quantity = colGreen;
                popUpListSale.Add(info);
                info = new PopupInfo();
                info.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_3");
                info.price = GlobalConstants.FiveMarket_SpaceString;
                info.quantity = GlobalConstants.FiveMarket_SpaceString;
                info.cellFontColor_name = colGreen;
                info.cellFontColor_price = colGreen;
                info.cellFontColor_quantity = colGreen;
                popUpListSale.Add(info);
                info = new PopupInfo();
                info.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_2");
                info.price = GlobalConstants.FiveMarket_SpaceString;
                info.quantity = GlobalConstants.FiveMarket_SpaceString;
                info.cellFontColor_name = colGreen;
                info.cellFontColor_price = colGreen;
                info.cellFontColor_quantity = colGreen;
                popUpListSale.Add(info);
                info = new PopupInfo();
                info.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_1");
                info.price = GlobalConstants.FiveMarket_SpaceString;
                info.quantity = GlobalConstants.FiveMarket_SpaceString;
                info.cellFontColor_name = colGreen;
                info.cellFontColor_price = colGreen;
                info.cellFontColor_quantity = colGreen;
                popUpListSale.Add(info);
                // Rebinding replaces the one-row list set up in initFiveMarketSale.
                fiveMarketSale.DataSource = popUpListSale;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same construction as initPopupListSale, but with keys _1 to _5 in ascending order, so
        /// the first buy level is the top row.
        /// </summary>
        private void initPopupListBuy()
        {
            try
            {
                popUpListBuy = new BindingList<PopupInfo>();
                ColorConverter cc = new ColorConverter();
                Color colRed = (Color)cc.ConvertFromString("#FFFF2D2D");
                Color colGreen = (Color)cc.ConvertFromString("#FF00AE00");
                PopupInfo info = new PopupInfo();
                // The label comes from GlobalFunctions.getTxtByKey, so it follows the loaded
                // language resources.
                info.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_1");
                info.price = GlobalConstants.FiveMarket_SpaceString;
                info.quantity = GlobalConstants.FiveMarket_SpaceString;
                info.cellFontColor_name = colRed;
                info.cellFontColor_price = colRed;
                info.cellFontColor_quantity = colRed;
                popUpListBuy.Add(info);
                info = new PopupInfo();
                info.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_2");
                info.price = GlobalConstants.FiveMarket_SpaceString;
                info.quantity = GlobalConstants.FiveMarket_SpaceString;
                info.cellFontColor_name = colRed;
                info.cellFontColor_price = colRed;
                info.cellFontColor_quantity = colRed;
                popUpListBuy.Add(info);
                info = new PopupInfo();
                info.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_3");
                info.price = GlobalConstants.FiveMarket_SpaceString;
                info.quantity = GlobalConstants.FiveMarket_SpaceString;
                info.cellFontColor_name = colRed;
                info.cellFontColor_price = colRed;
                info.cellFontColor_quantity = colRed;
                popUpListBuy.Add(info);
                info = new PopupInfo();
                info.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_4");
                info.price = GlobalConstants.FiveMarket_SpaceString;
                info.quantity = GlobalConstants.FiveMarket_SpaceString;
                info.cellFontColor_name = colRed;
                info.cellFontColor_price = colRed;
                info.cellFontColor_quantity = colRed;
                popUpListBuy.Add(info);
                info = new PopupInfo();
                info.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_5");
                info.price = GlobalConstants.FiveMarket_SpaceString;
                info.quantity = GlobalConstants.FiveMarket_SpaceString;
                info.cellFontColor_name = colRed;
                info.cellFontColor_price = colRed;
                info.cellFontColor_quantity = colRed;
                popUpListBuy.Add(info);
                // After this, popUpListBuy is the grid's data source, so writes to its items are
                // what the grid shows.
                fiveMarketBuy.DataSource = popUpListBuy;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sale is built first, then buy; if the sale step throws, it logs its own exception and
        /// the buy list is still built.
        /// </summary>
        private void initPopupList()
        {
            try
            {
                initPopupListSale();
                initPopupListBuy();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Blanks the quote values in both lists but keeps every row, label and colour, so the
        /// grids keep their five-row shape. Must run after initPopupList; before that a null list
        /// throws and the exception is only logged.
        /// </summary>
        private void clearPopupList()
        {
            try
            {
                // Only rows with a non-empty name are reset; price and quantity both go back to
                // the placeholder text.
                for (int i = 0; i < popUpListBuy.Count; i++)
                {
                    if (popUpListBuy[i].name != "")
                    {
                        popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
                        popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                    }
                }
                for (int i = 0; i < popUpListSale.Count; i++)
                {
                    if (popUpListSale[i].name != "")
                    {
                        popUpListSale[i].price = GlobalConstants.FiveMarket_SpaceString;
                        popUpListSale[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                    }
                }
                // With stock cleared, updateFollowPriceReal stops filling the price boxes until a
                // new stock is assigned.
                stock = null;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 左侧菜单相关

        /// <summary>
        /// Appends the five order types to orderTypeList and binds both order-type combos to that
        /// one list. Calling it again appends another five entries, so it is meant to run once.
        /// </summary>
        private void initOrderType()
        {
            try
            {
                //Limit 1  Limit(ELO) 2    Limit(SLO) 3    AO-Atauction 4    AL-Atauction 5
                ServerInfo s0 = new ServerInfo();
                s0.IP = "1";
                s0.Name_en_US = "Limit";
                s0.Name_zh_CN = "限价盘";
                s0.Name_zh_TW = "限价盘";
                // The code of each order type is stored in the IP field, and ValueMember "IP"
                // below makes that code each combo's SelectedValue.
                orderTypeList.Add(s0);

                ServerInfo s1 = new ServerInfo();
                s1.IP = "2";
                s1.Name_en_US = "Limit(ELO)";
                s1.Name_zh_CN = "增强限价盘";
                s1.Name_zh_TW = "增强限价盘";
                orderTypeList.Add(s1);

                ServerInfo s2 = new ServerInfo();
                s2.IP = "3";
                s2.Name_en_US = "Limit(SLO)";
                s2.Name_zh_CN = "特别限价盘";
                s2.Name_zh_TW = "特别限价盘";
                orderTypeList.Add(s2);

                ServerInfo s3 = new ServerInfo();
                s3.IP = "4";
                s3.Name_en_US = "AO-Atauction";
                s3.Name_zh_CN = "竞价盘";
                s3.Name_zh_TW = "竞价盘";
                orderTypeList.Add(s3);

                ServerInfo s4 = new ServerInfo();
                s4.IP = "5";
                s4.Name_en_US = "AL-Atauction";
                s4.Name_zh_CN = "限价竞价盘";
                s4.Name_zh_TW = "限价竞价盘";
                orderTypeList.Add(s4);



                // DisplayMember follows the current UI language; ValueMember is always the code.
                comboBox_OrderType_StockHK_Buy.DataSource = orderTypeList;
                comboBox_OrderType_StockHK_Buy.DisplayMember = getOrderTypeListDisplayMember();
                comboBox_OrderType_StockHK_Buy.ValueMember = "IP";
                // Index 0 is the limit order with code "1", the same entry clearOrderData returns
                // to.
                comboBox_OrderType_StockHK_Buy.SelectedIndex = 0;

                // The sale combo is bound to the same list object as the buy combo, not to a copy.
                comboBox_OrderType_StockHK_Sale.DataSource = orderTypeList;
                comboBox_OrderType_StockHK_Sale.DisplayMember = getOrderTypeListDisplayMember();
                comboBox_OrderType_StockHK_Sale.ValueMember = "IP";
                comboBox_OrderType_StockHK_Sale.SelectedIndex = 0;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Maps the current language to the ServerInfo property to show: zh-CN, zh-TW or en-US. For
        /// any other language it returns an empty string, and an empty DisplayMember makes the
        /// combo show each item's ToString text.
        /// </summary>
        private string getOrderTypeListDisplayMember()
        { 
            try
            {
                string name_key = "";
                if (GlobalValues.currentLanguage == "zh-CN")
                {
                    name_key = "Name_zh_CN";
                }
                else if (GlobalValues.currentLanguage == "zh-TW")
                {
                    name_key = "Name_zh_TW";
                }
                else if (GlobalValues.currentLanguage == "en-US")
                {
                    name_key = "Name_en_US";
                }
                // name_key is still "" here when no language matched.
                return name_key;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return "";
            }

        }

        /// <summary>
        /// Adds seven top-level nodes in a fixed order: Buy, Sale, Order, GuaDan, Fill, Hold and
        /// Account. Each node's Name, not its display text, is the stable key for finding it in
        /// treeView_Menu.Nodes, and calling the method again adds a second set.
        /// </summary>
        private void initTreeView()
        {
            try
            {
                // The display text of every node is a fixed Chinese literal, not a getTxtByKey
                // lookup, so the menu text does not follow the language setting.
                TreeNode Buy = new TreeNode();
                Buy.Text =  "港股买入";
                Buy.Name = "Buy";
                TreeNode Sale = new TreeNode();
                Sale.Text =   "港股卖出";
                Sale.Name = "Sale";
                treeView_Menu.Nodes.Add(Buy);
                treeView_Menu.Nodes.Add(Sale);

                // No node has children; every menu entry sits at the root of the tree.
                TreeNode node_weituoQueryAll = new TreeNode();
                node_weituoQueryAll.Text = "委托查询";
                node_weituoQueryAll.Name = "Order";

                treeView_Menu.Nodes.Add(node_weituoQueryAll);

                TreeNode GuaDan = new TreeNode();
                GuaDan.Text = "挂单查询";
                GuaDan.Name = "GuaDan";
                treeView_Menu.Nodes.Add(GuaDan);

                TreeNode node_chengjiao = new TreeNode();
                node_chengjiao.Text = "成交查询";
                node_chengjiao.Name = "Fill";
                treeView_Menu.Nodes.Add(node_chengjiao);


                TreeNode node_chicang = new TreeNode();
                node_chicang.Text = "持仓查询";
                node_chicang.Name = "Hold";
                treeView_Menu.Nodes.Add(node_chicang);


                TreeNode node_zijin = new TreeNode();
                node_zijin.Text = "资金查询";
                node_zijin.Name = "Account";
                treeView_Menu.Nodes.Add(node_zijin);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        }
}
