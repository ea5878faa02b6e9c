/*
 * Builds the two five-level quote grids (asks and bids) of the futures trading form, keeps the
 * active order page's price box following the held quote, resets order inputs and runs the buy and
 * sale checks. initFiveMarket sets the two side colours, places both grids and a spacer label on
 * the panel, styles each grid, and then binds each grid to a five-row PopupInfo list. Those lists
 * and the held stock quote are shared with clearPopupList, which blanks the quote rows and drops
 * the quote so that follow-price updates stop. clearOrderData and any worker thread reach
 * updateFollowPriceReal through updateFollowPrice, which moves the work onto the UI thread. Each
 * method catches its own exceptions and logs them instead of passing them to the caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using ZalveVia.Trading.CTP;

namespace VelnoVik
{
    /// <summary>
    /// 交易窗口控件
    /// </summary>
    public partial class FormTradeFuturesCN : DummyDoc, FormInterface
    {
        /// <summary>
        /// 清掉报单数据
        /// </summary>
        public void clearOrderData()
        {
            // Only the tab now shown is reset. Index 0 is the buy page and index 1 the sale page;
            // any other index leaves every field as it is.
            try
            {
                if (tabControl_TradeFutures_Trade.SelectedIndex == 0)
                {
                    // Each selector goes back to its first entry, so each combo box must already
                    // hold at least one item. If one is empty, the assignment throws, the rest of
                    // the page is not reset and the exception is only logged.
                    comboBox_OrderType_TradeFutures_Buy.SelectedIndex = 0;
                    comboBox_ValidDate_TradeFutures_Buy.SelectedIndex = 0;
                    textBox_TradeFutures_Buy_OrderPrice.Text = "";
                    textBox_TradeFutures_Buy_OrderNumber.Text = "";
                    comboBox_KaiPing_Buy.SelectedIndex = 0;
                    // This runs after the price box has been emptied. If this page's follow box is
                    // checked and a quote is held, the price is written back at once; otherwise
                    // the box stays blank.
                    updateFollowPrice();
                }
                else if (tabControl_TradeFutures_Trade.SelectedIndex == 1)
                {
                    comboBox_OrderType_TradeFutures_Sale.SelectedIndex = 0;
                    comboBox_ValidDate_TradeFutures_Sale.SelectedIndex = 0;
                    textBox_TradeFutures_Sale_OrderPrice.Text = "";
                    textBox_TradeFutures_Sale_OrderNumber.Text = "";
                    comboBox_KaiPing_Sale.SelectedIndex = 0;
                    updateFollowPrice();
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Copies the opposite side of the held quote into the active page's price box. The buy
        /// page takes stock.salePrice and the sale page takes stock.buyPrice, each passed through
        /// GlobalFunctions.getMarketHideData first. Nothing is written when stock is null, when
        /// that page's follow box is unchecked, or when another tab is selected. It touches
        /// controls, so it must run on the UI thread; in this code it is reached only through
        /// updateFollowPrice.
        /// </summary>
        private void updateFollowPriceReal()
        {
            try
            {
                if (this.stock != null)
                {
                    if (tabControl_TradeFutures_Trade.SelectedIndex == 0 && this.checkBox_TradeFutures_Buy_Price.Checked)
                    {
                        this.textBox_TradeFutures_Buy_OrderPrice.Text = GlobalFunctions.getMarketHideData(this.stock.salePrice);
                    }
                    else if (tabControl_TradeFutures_Trade.SelectedIndex == 1 && this.checkBox_TradeFutures_Sale_Price.Checked)
                    {
                        this.textBox_TradeFutures_Sale_OrderPrice.Text = GlobalFunctions.getMarketHideData(this.stock.buyPrice);
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }


        private void updateFollowPrice()
        {
            try
            {
                // This can be called from any thread. Off the UI thread the update is marshalled
                // with Invoke, and on the UI thread it runs directly.
                if (this.InvokeRequired)
                {
                    // Invoke is synchronous, so the calling thread waits until the UI thread has
                    // written the price box.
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
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        #region 初始化五档行情
        private void initFiveMarketSale()
        {
            try
            {
                // Styles the ask grid. The grid is first bound to a one-item placeholder list so
                // that columns are built from PopupInfo before the loop below sizes them.
                // initPopupListSale later swaps in the real five-row list.
                fiveMarketSale.ReadOnly = true;
                this.fiveMarketSale.Name = "dataGridView_FiveMarketSale";
                this.fiveMarketSale.Margin = new Padding(0, 0, 0, 0);
                this.fiveMarketSale.Dock = DockStyle.Top;
                this.fiveMarketSale.ScrollBars = ScrollBars.None;
                this.fiveMarketSale.Tag = 9999;

                BindingList<PopupInfo> list = new BindingList<PopupInfo>();
                list.Add(new PopupInfo());
                this.fiveMarketSale.DataSource = list;

                this.fiveMarketSale.ColumnHeadersVisible = false;
                // brush_back_data is assigned after setStyle, so the system Control colour set
                // here is the back colour that every style built below copies.
                this.fiveMarketSale.setStyle(GlobalValues.DrabetorGe, true);

                System.Drawing.ColorConverter cc = new System.Drawing.ColorConverter();
                this.fiveMarketSale.brush_back_data = (Color)cc.ConvertFromString("Control");
                // Only the first three columns are shown, at 52, 88 and 80 pixels (220 in all).
                // Any further column is hidden. Columns are taken by position, so which PopupInfo
                // fields appear depends on the order in which the columns were generated.
                for (int i = 0; i < this.fiveMarketSale.Columns.Count; i++)
                {
                    if (i == 0)
                    {
                        this.fiveMarketSale.Columns[i].Width = 52;

                        DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
                        columnHeaderStyle.BackColor = this.fiveMarketSale.brush_back_data;
                        columnHeaderStyle.ForeColor = this.fiveMarketSale.brush_font_data;
                        // The selection colours equal the normal ones, so a clicked row shows no
                        // highlight.
                        columnHeaderStyle.SelectionBackColor = this.fiveMarketSale.brush_back_data;
                        columnHeaderStyle.SelectionForeColor = this.fiveMarketSale.brush_font_data;
                        columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        columnHeaderStyle.Padding = new Padding(0, 0, 0, 0);
                        this.fiveMarketSale.Columns[i].DefaultCellStyle = columnHeaderStyle;
                    }
                    else if (i == 1)
                    {
                        this.fiveMarketSale.Columns[i].Width = 88;
                        DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
                        columnHeaderStyle.BackColor = this.fiveMarketSale.brush_back_data;
                        columnHeaderStyle.ForeColor = this.buyColor;
                        columnHeaderStyle.SelectionBackColor = this.fiveMarketSale.brush_back_data;
                        columnHeaderStyle.SelectionForeColor = this.buyColor;
                        columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        columnHeaderStyle.Padding = new Padding(1, 0, 1, 0);
                        this.fiveMarketSale.Columns[i].DefaultCellStyle = columnHeaderStyle;
                    }
                    else if (i == 2)
                    {
                        this.fiveMarketSale.Columns[i].Width = 80;

                        DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
                        columnHeaderStyle.BackColor = this.fiveMarketSale.brush_back_data;
                        columnHeaderStyle.ForeColor = this.buyColor;
                        columnHeaderStyle.SelectionBackColor = this.fiveMarketSale.brush_back_data;
                        columnHeaderStyle.SelectionForeColor = this.buyColor;
                        columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        columnHeaderStyle.Padding = new Padding(1, 0, 2, 0);
                        this.fiveMarketSale.Columns[i].DefaultCellStyle = columnHeaderStyle;
                    }
                    else
                    {
                        this.fiveMarketSale.Columns[i].Visible = false;
                    }
                }

                DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
                defaultCellStyle.BackColor = this.fiveMarketSale.brush_back_data;
                defaultCellStyle.ForeColor = this.fiveMarketSale.brush_font_data;
                defaultCellStyle.SelectionBackColor = this.fiveMarketSale.brush_back_data;
                defaultCellStyle.SelectionForeColor = this.fiveMarketSale.brush_font_data;
                defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.fiveMarketSale.DefaultCellStyle = defaultCellStyle;

                // In WinForms cell-style inheritance, RowsDefaultCellStyle ranks above the column
                // styles set in the loop. Its fore colour therefore reaches every column, while
                // the column padding, which this style leaves unset, still comes through.
                DataGridViewCellStyle rowCellStyle = new DataGridViewCellStyle();
                rowCellStyle.BackColor = this.fiveMarketSale.brush_back_data;
                rowCellStyle.ForeColor = this.saleColor;
                rowCellStyle.SelectionBackColor = this.fiveMarketSale.brush_back_data;
                rowCellStyle.SelectionForeColor = this.saleColor;
                rowCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.fiveMarketSale.RowsDefaultCellStyle = rowCellStyle;

                // Five rows at 20 pixels fill 100 of the 101-pixel height set below. With scroll
                // bars off, exactly the five quote levels are visible.
                this.fiveMarketSale.RowTemplate.Height = 20;
                this.fiveMarketSale.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                this.fiveMarketSale.Font = new Font(GlobalValues.DrabetorGe.hangQing_Font_Name, 11, FontStyle.Bold);

                this.fiveMarketSale.AllowUserToResizeColumns = false;
                this.fiveMarketSale.AllowUserToResizeRows = false;
                this.fiveMarketSale.VirtualMode = true;
                this.fiveMarketSale.GridColor = Color.DarkRed;
                this.fiveMarketSale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.fiveMarketSale.CellBorderStyle = DataGridViewCellBorderStyle.None;
                this.fiveMarketSale.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
                // The CellFormatting handler runs after style inheritance at paint time. The
                // colour it sets on the first five rows is the one those cells show.
                this.fiveMarketSale.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(DataGridView_FiveMarketSale_CellFormatting);
                this.fiveMarketSale.ReadOnly = true;
                this.fiveMarketSale.Enabled = true;
                this.fiveMarketSale.Height = 101;//5 * 20 + 1;

                // Handlers are attached with +=, so this method must run once per grid. A second
                // call would attach them again, and each click would then run them twice.
                this.fiveMarketSale.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.fiveMarketSale_CellMouseClick);
                this.fiveMarketSale.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.fiveMarketSale_CellMouseDoubleClick);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void initFiveMarketBuy()
        {
            try
            {
                // Builds the bid grid in the same way as the ask grid, with these differences:
                // rows default to buyColor, AllowUserToAddRows and AutoGenerateColumns are set
                // explicitly, VirtualMode is not set, and the height is 103.
                fiveMarketBuy.ReadOnly = true;
                this.fiveMarketBuy.Name = "dataGridView_FiveMarketBuy";
                this.fiveMarketBuy.Margin = new Padding(0, 0, 0, 0);
                this.fiveMarketBuy.Dock = DockStyle.Top;
                this.fiveMarketBuy.ScrollBars = ScrollBars.None;
                this.fiveMarketBuy.AllowUserToAddRows = true;
                this.fiveMarketBuy.AutoGenerateColumns = true;
                this.fiveMarketBuy.Tag = 9999;

                BindingList<PopupInfo> list = new BindingList<PopupInfo>();
                list.Add(new PopupInfo());
                this.fiveMarketBuy.DataSource = list;

                this.fiveMarketBuy.ColumnHeadersVisible = false;
                this.fiveMarketBuy.setStyle(GlobalValues.DrabetorGe, true);
                
                System.Drawing.ColorConverter cc = new System.Drawing.ColorConverter();
                // This is set after setStyle, as on the ask grid, so the column, default and row
                // styles below all copy the Control colour.
                this.fiveMarketBuy.brush_back_data = (Color)cc.ConvertFromString("Control");
                for (int i = 0; i < this.fiveMarketBuy.Columns.Count; i++)
                {
                    if (i == 0)
                    {
                        this.fiveMarketBuy.Columns[i].Width = 52;
                        
                        DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
                        columnHeaderStyle.BackColor = this.fiveMarketBuy.brush_back_data;
                        columnHeaderStyle.ForeColor = this.fiveMarketBuy.brush_font_data;
                        columnHeaderStyle.SelectionBackColor = this.fiveMarketBuy.brush_back_data;
                        columnHeaderStyle.SelectionForeColor = this.fiveMarketBuy.brush_font_data;
                        columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        columnHeaderStyle.Padding = new Padding(0, 0, 0, 0);
                        this.fiveMarketBuy.Columns[i].DefaultCellStyle = columnHeaderStyle;
                    }
                    else if (i == 1)
                    {
                        this.fiveMarketBuy.Columns[i].Width = 88;
                        DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
                        columnHeaderStyle.BackColor = this.fiveMarketBuy.brush_back_data;
                        columnHeaderStyle.ForeColor = this.buyColor;
                        columnHeaderStyle.SelectionBackColor = this.fiveMarketBuy.brush_back_data;
                        columnHeaderStyle.SelectionForeColor = this.buyColor;
                        columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        columnHeaderStyle.Padding = new Padding(1, 0, 1, 0);
                        this.fiveMarketBuy.Columns[i].DefaultCellStyle = columnHeaderStyle;
                    }
                    else if (i == 2)
                    {
                        this.fiveMarketBuy.Columns[i].Width = 80;
                        
                        DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
                        columnHeaderStyle.BackColor = this.fiveMarketBuy.brush_back_data;
                        columnHeaderStyle.ForeColor = this.buyColor;
                        columnHeaderStyle.SelectionBackColor = this.fiveMarketBuy.brush_back_data;
                        columnHeaderStyle.SelectionForeColor = this.buyColor;
                        columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        columnHeaderStyle.Padding = new Padding(1, 0, 2, 0);
                        this.fiveMarketBuy.Columns[i].DefaultCellStyle = columnHeaderStyle;
                    }
                    else
                    {
                        this.fiveMarketBuy.Columns[i].Visible = false;
                    }
                }

                DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
                defaultCellStyle.BackColor = this.fiveMarketBuy.brush_back_data;
                defaultCellStyle.ForeColor = this.fiveMarketBuy.brush_font_data;
                defaultCellStyle.SelectionBackColor = this.fiveMarketBuy.brush_back_data;
                defaultCellStyle.SelectionForeColor = this.fiveMarketBuy.brush_font_data;
                defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.fiveMarketBuy.DefaultCellStyle = defaultCellStyle;

                DataGridViewCellStyle rowCellStyle = new DataGridViewCellStyle();
                rowCellStyle.BackColor = this.fiveMarketBuy.brush_back_data;
                rowCellStyle.ForeColor = this.buyColor;
                rowCellStyle.SelectionBackColor = this.fiveMarketBuy.brush_back_data;
                rowCellStyle.SelectionForeColor = this.buyColor;
                rowCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // Because row defaults outrank column styles, every column of this grid draws in
                // buyColor unless a CellFormatting handler changes it.
                this.fiveMarketBuy.RowsDefaultCellStyle = rowCellStyle;

                this.fiveMarketBuy.RowTemplate.Height = 20;
                this.fiveMarketBuy.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                this.fiveMarketBuy.Font = new Font(GlobalValues.DrabetorGe.hangQing_Font_Name, 11, FontStyle.Bold);

                this.fiveMarketBuy.AllowUserToResizeColumns = false;
                this.fiveMarketBuy.AllowUserToResizeRows = false;
                this.fiveMarketBuy.GridColor = Color.DarkRed;
                this.fiveMarketBuy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.fiveMarketBuy.CellBorderStyle = DataGridViewCellBorderStyle.None;
                this.fiveMarketBuy.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
                // Like the ask grid, this attaches handlers with +=, so calling the method more
                // than once would add duplicate formatting and click handlers.
                this.fiveMarketBuy.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_FiveMarketBuy_CellFormatting);
                this.fiveMarketBuy.ReadOnly = true;
                this.fiveMarketBuy.Enabled = true;
                this.fiveMarketBuy.Height = 103;//5 * 20 + 3;

                this.fiveMarketBuy.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.fiveMarketBuy_CellMouseClick);
                this.fiveMarketBuy.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.fiveMarketBuy_CellMouseDoubleClick);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// Entry point for the quote panel, and the order of its steps matters. The colour fields
        /// come first because both grid initialisers read buyColor and saleColor. initPopupList
        /// runs last, so the five-row lists replace the one-row placeholders only after the columns
        /// exist and have been styled.
        /// </summary>
        private void initFiveMarket()
        {
            try
            {
                System.Drawing.ColorConverter cc = new System.Drawing.ColorConverter();
                // The same two colour strings are parsed again in initPopupListSale and
                // initPopupListBuy, so a colour change has to be made in all three places.
                buyColor = (Color)cc.ConvertFromString("#FFFF2D2D");
                saleColor = (Color)cc.ConvertFromString("#FF00AE00");

                Label label1 = new Label();

                // All three controls are docked to the top, and WinForms docks the last-added
                // control first. From the top down, the panel therefore shows the 20-pixel spacer
                // label, then the ask grid, then the bid grid.
                panel_FiveMarket.Controls.Add(this.fiveMarketBuy);
                panel_FiveMarket.Controls.Add(this.fiveMarketSale);
                panel_FiveMarket.Controls.Add(label1);

                initFiveMarketBuy();
                initFiveMarketSale();

                label1.Dock = DockStyle.Top;
                label1.Height = 20;

                // Runs after both grids exist, because it assigns their DataSource.
                initPopupList();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        #endregion

        /// <summary>
        /// 五档行情格式调整
        /// </summary>
        private void DataGridView_FiveMarketSale_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // A null event or a row index past the grid's current row count is ignored, so no
                // cell is recoloured for a row the grid no longer holds.
                if (e == null || e.RowIndex >= this.fiveMarketSale.Rows.Count)
                {
                    return;
                }

                // Only the first five rows are recoloured, and only columns after the first.
                // Column 0 keeps the colour it gets from the inherited styles, which on this grid
                // is the row default saleColor.
                if (e.RowIndex < 5 && e.ColumnIndex > 0)
                {
                    e.CellStyle.ForeColor = this.saleColor;
                    e.CellStyle.SelectionForeColor = this.saleColor;
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void DataGridView_FiveMarketBuy_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Same guard as the ask handler; this event belongs to the bid grid, so its own
                // row count is checked.
                if (e == null || e.RowIndex >= this.fiveMarketBuy.Rows.Count)
                {
                    return;
                }

                // This handler differs from the ask handler only in using buyColor, so the first
                // five bid rows draw in the bid colour in every column after the first.
                if (e.RowIndex < 5 && e.ColumnIndex > 0)
                {
                    e.CellStyle.ForeColor = this.buyColor;
                    e.CellStyle.SelectionForeColor = this.buyColor;
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        #region 数据绑定相关内容
        //绑定买入卖出五档行情数据显示
        private void initPopupListSale()
        {
            try
            {
                // Builds five ask rows from level 5 down to level 1. Level 1 ends up as the bottom
                // row of the ask grid, directly above the bid grid's top row. Each label comes
                // from the localised text table, and price and quantity start as
                // FiveMarket_SpaceString.
                this.popUpListSale = new BindingList<PopupInfo>();
                System.Drawing.ColorConverter cc = new System.Drawing.ColorConverter();

                // These locals shadow the buyColor and saleColor fields, and the rows below take
                // their colours from the locals, not from the fields.
                Color buyColor = (Color)cc.ConvertFromString("#FFFF2D2D");
                Color saleColor = (Color)cc.ConvertFromString("#FF00AE00");

                PopupInfo info5 = new PopupInfo();
                info5.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_5");
                info5.price = GlobalConstants.FiveMarket_SpaceString;
                info5.quantity = GlobalConstants.FiveMarket_SpaceString;
                info5.cellFontColor_name = saleColor;
                info5.cellFontColor_price = saleColor;
                info5.cellFontColor_quantity = saleColor;
                this.popUpListSale.Add(info5);

                PopupInfo info4 = new PopupInfo();
                info4.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_4");
                info4.price = GlobalConstants.FiveMarket_SpaceString;
                info4.quantity = GlobalConstants.FiveMarket_SpaceString;
                info4.cellFontColor_name = saleColor;
                info4.cellFontColor_price = saleColor;
                info4.cellFontColor_quantity = saleColor;
                this.popUpListSale.Add(info4);

                PopupInfo info3 = new PopupInfo();
                info3.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_3");
                info3.price = GlobalConstants.FiveMarket_SpaceString;
                info3.quantity = GlobalConstants.FiveMarket_SpaceString;
                info3.cellFontColor_name = saleColor;
                info3.cellFontColor_price = saleColor;
                info3.cellFontColor_quantity = saleColor;
                this.popUpListSale.Add(info3);

                PopupInfo info2 = new PopupInfo();
                info2.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_2");
                info2.price = GlobalConstants.FiveMarket_SpaceString;
                info2.quantity = GlobalConstants.FiveMarket_SpaceString;
                info2.cellFontColor_name = saleColor;
                info2.cellFontColor_price = saleColor;
                info2.cellFontColor_quantity = saleColor;
                this.popUpListSale.Add(info2);

                PopupInfo info1 = new PopupInfo();
                info1.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_1");
                info1.price = GlobalConstants.FiveMarket_SpaceString;
                info1.quantity = GlobalConstants.FiveMarket_SpaceString;
                info1.cellFontColor_name = saleColor;
                info1.cellFontColor_price = saleColor;
                info1.cellFontColor_quantity = saleColor;
                this.popUpListSale.Add(info1);

                // Rebinding replaces the one-row placeholder set in initFiveMarketSale.
                // popUpListSale is kept as a field so that clearPopupList can blank the same
                // objects this grid shows.
                this.fiveMarketSale.DataSource = this.popUpListSale;
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void initPopupListBuy()
        {
            try
            {
                // Bid rows are added from level 1 up to level 5. Level 1 is therefore the top row
                // of the bid grid, sitting just under the ask grid's level 1 row.
                this.popUpListBuy = new BindingList<PopupInfo>();
                System.Drawing.ColorConverter cc = new System.Drawing.ColorConverter();

                // As in the ask list, these locals shadow the colour fields; every bid row uses
                // the local buyColor.
                Color buyColor = (Color)cc.ConvertFromString("#FFFF2D2D");
                Color saleColor = (Color)cc.ConvertFromString("#FF00AE00");

                PopupInfo info1 = new PopupInfo();
                info1.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_1");
                info1.price = GlobalConstants.FiveMarket_SpaceString;
                info1.quantity = GlobalConstants.FiveMarket_SpaceString;
                info1.cellFontColor_name = buyColor;
                info1.cellFontColor_price = buyColor;
                info1.cellFontColor_quantity = buyColor;
                this.popUpListBuy.Add(info1);

                PopupInfo info2 = new PopupInfo();
                info2.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_2");
                info2.price = GlobalConstants.FiveMarket_SpaceString;
                info2.quantity = GlobalConstants.FiveMarket_SpaceString;
                info2.cellFontColor_name = buyColor;
                info2.cellFontColor_price = buyColor;
                info2.cellFontColor_quantity = buyColor;
                this.popUpListBuy.Add(info2);

                PopupInfo info3 = new PopupInfo();
                info3.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_3");
                info3.price = GlobalConstants.FiveMarket_SpaceString;
                info3.quantity = GlobalConstants.FiveMarket_SpaceString;
                info3.cellFontColor_name = buyColor;
                info3.cellFontColor_price = buyColor;
                info3.cellFontColor_quantity = buyColor;
                this.popUpListBuy.Add(info3);

                PopupInfo info4 = new PopupInfo();
                info4.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_4");
                info4.price = GlobalConstants.FiveMarket_SpaceString;
                info4.quantity = GlobalConstants.FiveMarket_SpaceString;
                info4.cellFontColor_name = buyColor;
                info4.cellFontColor_price = buyColor;
                info4.cellFontColor_quantity = buyColor;
                this.popUpListBuy.Add(info4);

                PopupInfo info5 = new PopupInfo();
                info5.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_5");
                info5.price = GlobalConstants.FiveMarket_SpaceString;
                info5.quantity = GlobalConstants.FiveMarket_SpaceString;
                info5.cellFontColor_name = buyColor;
                info5.cellFontColor_price = buyColor;
                info5.cellFontColor_quantity = buyColor;
                this.popUpListBuy.Add(info5);

                // This replaces the placeholder bound in initFiveMarketBuy and keeps popUpListBuy
                // for clearPopupList.
                this.fiveMarketBuy.DataSource = this.popUpListBuy;
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }


        private void initPopupList()
        {
            try
            {
                // The ask list is built first, then the bid list. Each catches its own exceptions,
                // so a failure while building one still leaves the other built and bound.
                initPopupListSale();
                initPopupListBuy();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }


        private void clearPopupList()
        {
            try
            {
                // Blanks price and quantity on each row whose name is not the empty string, and
                // keeps the labels. Both lists must already exist; if either is still null, the
                // loop throws, the exception is logged, and stock keeps its old value.
                for (int i = 0; i < this.popUpListBuy.Count; i++)
                {
                    if (this.popUpListBuy[i].name != "")
                    {
                        this.popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
                        this.popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                    }
                }

                for (int i = 0; i < this.popUpListSale.Count; i++)
                {
                    if (this.popUpListSale[i].name != "")
                    {
                        this.popUpListSale[i].price = GlobalConstants.FiveMarket_SpaceString;
                        this.popUpListSale[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                    }
                }
                // The quote is cleared only after both lists are blanked. Until a new quote is
                // assigned, updateFollowPriceReal then has nothing to copy and leaves the price
                // boxes alone.
                this.stock = null;
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        #endregion 数据绑定相关内容

        private string getOrderTypeListDisplayMember()
        {
            try
            {
                // Maps the current UI language to the name of the property a list control should
                // display. zh-CN, zh-TW and en-US each select their own Name_ property. Any other
                // language, or an exception, yields an empty string, and in WinForms an empty
                // DisplayMember makes the list show each item's ToString().
                String valueForDisplayMember = "";
                if (GlobalValues.currentLanguage == "zh-CN")
                {
                    valueForDisplayMember = "Name_zh_CN";
                }
                else if (GlobalValues.currentLanguage == "zh-TW")
                {
                    valueForDisplayMember = "Name_zh_TW";
                }
                else if (GlobalValues.currentLanguage == "en-US")
                {
                    valueForDisplayMember = "Name_en_US";
                }

                return valueForDisplayMember;
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
                return "";
            }
        }

        /// <summary>
        /// 检查买入或者卖出数据
        /// </summary>
        /// <returns></returns>
        private bool checkDataBuy()
        {
            try
            {
                // Passes the code "1" to the shared checkData. If checkData throws, the exception
                // is logged and false is returned, so the caller treats it as failed input rather
                // than an error.
                return checkData("1");
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
                return false;
            }
        }

        private bool checkDataSale()
        {
            try
            {
                // Same as checkDataBuy but passes "2"; a thrown exception is likewise logged and
                // reported as false.
                return checkData("2");
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
                return false;
            }
        }
    }
}
