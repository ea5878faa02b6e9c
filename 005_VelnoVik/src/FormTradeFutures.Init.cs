/*
 * Builds the futures trading form's working parts: it resets the order inputs of the active buy or
 * sell tab, fills the order price from the current quote when follow-price is ticked, sets up the
 * buy and sell five-level quote grids inside panel_FiveMarket, fills their bound row lists and the
 * order-type combo boxes, and creates the side menu tree. The methods share form state: stock,
 * buyColor and saleColor, popUpListBuy and popUpListSale, and orderTypeList. initFiveMarket must
 * assign the two colors before the grid setup methods copy them into cell styles, and it ends with
 * initPopupList, which replaces each grid's one-row placeholder list with five rows. Every method
 * wraps its body in try/catch and passes any exception to GlobalFunctions.logException instead of
 * letting it reach the caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using BaseLib;

namespace VelnoVik
{
    public partial class FormTradeFutures : DummyDoc, FormInterface
    {
        #region 界面还原默认数据
        /// <summary>
        /// 清除委托输入框数据
        /// </summary>
        public void clearOrderData()
        {
            // Only the order panel of the selected tab is reset: index 0 is the buy side and index
            // 1 the sell side, and any other index changes nothing. Each combo goes back to its
            // first entry and the price, quantity and trigger boxes are emptied.
            try
            {
                if (tabControl_TradeFutures_Trade.SelectedIndex == 0)
                {
                    // For the order type combo, entry 0 is the first item initOrderType adds (IP
                    // "1"). This setter throws if the combo has no items yet, so the rest of the
                    // reset is skipped and the exception is only logged.
                    comboBox_OrderType_TradeFutures_Buy.SelectedIndex = 0;
                    comboBox_ValidDate_TradeFutures_Buy.SelectedIndex = 0;
                    this.textBox_TradeFutures_Buy_OrderPrice.Text = "";
                    this.textBox_TradeFutures_Buy_OrderNumber.Text = "";
                    this.textBox_TradeFutures_Buy_TriggerPrice.Text = "";


                    // Runs after the price box is emptied, so with follow-price ticked and a stock
                    // loaded the box is filled again straight away from the quote instead of
                    // staying blank.
                    updateFollowPrice();
                }
                else if (tabControl_TradeFutures_Trade.SelectedIndex == 1)
                {
                    comboBox_OrderType_TradeFutures_Sale.SelectedIndex = 0;
                    comboBox_ValidDate_TradeFutures_Sale.SelectedIndex = 0;
                    this.textBox_TradeFutures_Sale_OrderPrice.Text = "";
                    this.textBox_TradeFutures_Sale_OrderNumber.Text = "";
                    this.textBox_TradeFutures_Sale_TriggerPrice.Text = "";


                    // Same refill as on the buy side; here it reads stock.buyPrice through
                    // updateFollowPriceReal.
                    updateFollowPrice();
                }
            }
            catch (Exception ex)
            {
                // A failure part-way leaves whatever fields were already cleared in their cleared
                // state.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 初始化五档行情
        /// <summary>
        /// 委买卖设置跟随价格
        /// </summary>
        private void updateFollowPriceReal()
        {
            // Writes directly to form controls, so it must run on the UI thread; updateFollowPrice
            // is the entry point that makes sure of that. Nothing changes while stock is null, for
            // example right after clearPopupList.
            try
            {
                if (stock != null)
                {
                    if (tabControl_TradeFutures_Trade.SelectedIndex == 0)
                    {
                        //買入

                        if (this.checkBox_TradeFutures_Buy_Price.Checked)
                        {
                            // A buy order follows stock.salePrice, passed through
                            // getMarketHideData before it is shown. It is applied only when the
                            // buy-side follow checkbox is ticked; otherwise the user's typed price
                            // is left alone.
                            this.textBox_TradeFutures_Buy_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        }
                    }
                    else if (tabControl_TradeFutures_Trade.SelectedIndex == 1)
                    {
                        //賣出

                        if (this.checkBox_TradeFutures_Sale_Price.Checked)
                        {
                            // Mirror of the buy case: a sell order follows stock.buyPrice, and
                            // only when the sell-side follow checkbox is ticked.
                            this.textBox_TradeFutures_Sale_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 委买卖设置跟随价格
        /// </summary>
        private void updateFollowPrice()
        {
            // Lets callers on any thread request the update. When InvokeRequired is true, Invoke
            // runs updateFollowPriceReal on the UI thread and blocks the calling thread until it
            // finishes; on the UI thread the call is direct.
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

        /// <summary>
        /// 初始化五档行情-卖出
        /// </summary>
        private void initFiveMarketSale()
        {
            // The grid is bound to a one-row placeholder list before the column loop, so the loop
            // styles whatever columns exist after that binding. initPopupListSale later swaps the
            // placeholder for the five real rows.
            try
            {
                this.fiveMarketSale.ReadOnly = true;
                fiveMarketSale.Name = "dataGridView_FiveMarketSale";
                fiveMarketSale.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                fiveMarketSale.Dock = System.Windows.Forms.DockStyle.Top;

                fiveMarketSale.ScrollBars = ScrollBars.None;
                this.fiveMarketSale.Tag = 9999;

                BindingList<PopupInfo> listPopup = new BindingList<PopupInfo>();
                listPopup.Add(new PopupInfo());
                // Binding has to happen before the column loop below; if it were moved after the
                // loop, the loop would see the grid's columns as they stood before binding.
                this.fiveMarketSale.DataSource = listPopup;

                fiveMarketSale.ColumnHeadersVisible = false;


                // brush_back_data is set right after this call, so any back color setStyle leaves
                // there is replaced before the styles below read it.
                this.fiveMarketSale.setStyle(GlobalValues.DrabetorGe, true);

                ColorConverter cc = new ColorConverter();
                // "Control" is a known color name, so ColorConverter returns the system Control
                // color. Every back and selection-back color set below copies this value.
                this.fiveMarketSale.brush_back_data = (Color)cc.ConvertFromString("Control");
                // Fixed layout by column index: column 0 is 52 px wide, column 1 is 88 px and
                // column 2 is 80 px, for 220 px visible. Every column from index 3 on is hidden.
                // Selection colors equal the normal colors, so selecting a cell does not change
                // how it looks.
                for (int i = 0; i < this.fiveMarketSale.Columns.Count; i++)
                {
                    if (i == 0)
                    {
                        this.fiveMarketSale.Columns[i].Width = 52;

                        DataGridViewCellStyle columnStyle = new DataGridViewCellStyle();
                        columnStyle.BackColor = this.fiveMarketSale.brush_back_data;
                        columnStyle.ForeColor = this.fiveMarketSale.brush_font_data;

                        columnStyle.SelectionBackColor = this.fiveMarketSale.brush_back_data;
                        columnStyle.SelectionForeColor = this.fiveMarketSale.brush_font_data;

                        columnStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        columnStyle.Padding = new Padding(0, 0, 0, 0);
                        this.fiveMarketSale.Columns[i].DefaultCellStyle = columnStyle;
                    }
                    else if (i == 1)
                    {
                        this.fiveMarketSale.Columns[i].Width = 88;

                        DataGridViewCellStyle columnStyle = new DataGridViewCellStyle();
                        columnStyle.BackColor = this.fiveMarketSale.brush_back_data;
                        // RowsDefaultCellStyle, set further down, takes precedence over a column's
                        // DefaultCellStyle in WinForms style inheritance. On this grid its
                        // saleColor foreground therefore wins over the buyColor given here.
                        columnStyle.ForeColor = this.buyColor;

                        columnStyle.SelectionBackColor = this.fiveMarketSale.brush_back_data;
                        columnStyle.SelectionForeColor = this.buyColor;

                        columnStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        // Column 1 gets 1 px of padding on each side, and column 2 below gets 1 px
                        // left and 2 px right, keeping right-aligned numbers off the cell edge.
                        columnStyle.Padding = new Padding(1, 0, 1, 0);
                        this.fiveMarketSale.Columns[i].DefaultCellStyle = columnStyle;
                    }
                    else if (i == 2)
                    {
                        this.fiveMarketSale.Columns[i].Width = 80;

                        DataGridViewCellStyle columnStyle = new DataGridViewCellStyle();
                        columnStyle.BackColor = this.fiveMarketSale.brush_back_data;
                        columnStyle.ForeColor = this.buyColor;

                        columnStyle.SelectionBackColor = this.fiveMarketSale.brush_back_data;
                        columnStyle.SelectionForeColor = this.buyColor;

                        columnStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        columnStyle.Padding = new Padding(1, 0, 2, 0);
                        this.fiveMarketSale.Columns[i].DefaultCellStyle = columnStyle;
                    }
                    else
                    {
                        // Only the first three bound properties are shown, and any further
                        // PopupInfo property in the data source stays hidden.
                        this.fiveMarketSale.Columns[i].Visible = false;
                    }
                }

                DataGridViewCellStyle style = new DataGridViewCellStyle();
                style.BackColor = this.fiveMarketSale.brush_back_data;
                style.ForeColor = this.fiveMarketSale.brush_font_data;

                style.SelectionBackColor = this.fiveMarketSale.brush_back_data;
                style.SelectionForeColor = this.fiveMarketSale.brush_font_data;

                style.Alignment = DataGridViewContentAlignment.MiddleRight;
                // This grid-wide default is last in the style inheritance chain, so it only
                // supplies values the row and column defaults leave unset.
                this.fiveMarketSale.DefaultCellStyle = style;

                DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
                rowStyle.BackColor = this.fiveMarketSale.brush_back_data;
                rowStyle.ForeColor = this.saleColor;

                rowStyle.SelectionBackColor = this.fiveMarketSale.brush_back_data;
                rowStyle.SelectionForeColor = this.saleColor;

                rowStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // Because row defaults outrank column defaults, every cell on this grid, column 0
                // included, is drawn in saleColor unless CellFormatting or a cell's own style
                // changes it.
                this.fiveMarketSale.RowsDefaultCellStyle = rowStyle;

                // Each of the five quote rows is 20 px high, so the rows take 100 of the 101 px
                // set as the grid height below.
                this.fiveMarketSale.RowTemplate.Height = 20;
                this.fiveMarketSale.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                this.fiveMarketSale.Font = new Font(GlobalValues.DrabetorGe.hangQing_Font_Name, 11f, FontStyle.Bold);

                this.fiveMarketSale.AllowUserToResizeColumns = false;
                this.fiveMarketSale.AllowUserToResizeRows = false;
                this.fiveMarketSale.VirtualMode = true;
                this.fiveMarketSale.GridColor = System.Drawing.Color.DarkRed;


                this.fiveMarketSale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.fiveMarketSale.CellBorderStyle = DataGridViewCellBorderStyle.None;
                // Order matters here: setting CellBorderStyle resets every advanced border side,
                // so the single bottom line must be set afterwards. Swapping the two lines would
                // remove the row separators, which are drawn in the DarkRed GridColor.
                this.fiveMarketSale.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;

                // The handler is added on every call, so running this method twice would make each
                // event fire the handler twice. The same applies to the mouse handlers below.
                this.fiveMarketSale.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_FiveMarketSale_CellFormatting);

                this.fiveMarketSale.ReadOnly = true;
                this.fiveMarketSale.Enabled = true;
                this.fiveMarketSale.Height = 101;

                this.fiveMarketSale.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.fiveMarketSale_CellMouseClick);
                this.fiveMarketSale.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.fiveMarketSale_CellMouseDoubleClick);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化五档行情-买入
        /// </summary>
        private void initFiveMarketBuy()
        {
            // Same setup as initFiveMarketSale, with these differences: AllowUserToAddRows and
            // AutoGenerateColumns are set explicitly, VirtualMode is not set, the row foreground
            // is buyColor and the grid is 103 px high.
            try
            {
                this.fiveMarketBuy.ReadOnly = true;
                fiveMarketBuy.Name = "dataGridView_FiveMarketBuy";
                fiveMarketBuy.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                fiveMarketBuy.Dock = System.Windows.Forms.DockStyle.Top;

                fiveMarketBuy.ScrollBars = ScrollBars.None;
                fiveMarketBuy.AllowUserToAddRows = true;
                // With AutoGenerateColumns on, binding the placeholder list creates one column per
                // public PopupInfo property. The index-based loop below depends on the order of
                // those columns.
                fiveMarketBuy.AutoGenerateColumns = true;
                this.fiveMarketBuy.Tag = 9999;

                BindingList<PopupInfo> listPopup = new BindingList<PopupInfo>();
                listPopup.Add(new PopupInfo());
                this.fiveMarketBuy.DataSource = listPopup;

                fiveMarketBuy.ColumnHeadersVisible = false;


                this.fiveMarketBuy.setStyle(GlobalValues.DrabetorGe, true);

                ColorConverter cc = new ColorConverter();
                this.fiveMarketBuy.brush_back_data = (Color)cc.ConvertFromString("Control");
                // Same index layout as the sell grid: widths 52, 88 and 80, and columns from index
                // 3 on hidden.
                for (int i = 0; i < this.fiveMarketBuy.Columns.Count; i++)
                {
                    if (i == 0)
                    {
                        this.fiveMarketBuy.Columns[i].Width = 52;

                        DataGridViewCellStyle columnStyle = new DataGridViewCellStyle();
                        columnStyle.BackColor = this.fiveMarketBuy.brush_back_data;
                        columnStyle.ForeColor = this.fiveMarketBuy.brush_font_data;

                        columnStyle.SelectionBackColor = this.fiveMarketBuy.brush_back_data;
                        columnStyle.SelectionForeColor = this.fiveMarketBuy.brush_font_data;

                        columnStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        columnStyle.Padding = new Padding(0, 0, 0, 0);
                        this.fiveMarketBuy.Columns[i].DefaultCellStyle = columnStyle;
                    }
                    else if (i == 1)
                    {
                        this.fiveMarketBuy.Columns[i].Width = 88;

                        DataGridViewCellStyle columnStyle = new DataGridViewCellStyle();
                        columnStyle.BackColor = this.fiveMarketBuy.brush_back_data;
                        // Row defaults take precedence over this column style too, but on this
                        // grid the row style also uses buyColor, so the visible result is the
                        // same.
                        columnStyle.ForeColor = this.buyColor;

                        columnStyle.SelectionBackColor = this.fiveMarketBuy.brush_back_data;
                        columnStyle.SelectionForeColor = this.buyColor;

                        columnStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        columnStyle.Padding = new Padding(1, 0, 1, 0);
                        this.fiveMarketBuy.Columns[i].DefaultCellStyle = columnStyle;
                    }
                    else if (i == 2)
                    {
                        this.fiveMarketBuy.Columns[i].Width = 80;

                        DataGridViewCellStyle columnStyle = new DataGridViewCellStyle();
                        columnStyle.BackColor = this.fiveMarketBuy.brush_back_data;
                        columnStyle.ForeColor = this.buyColor;

                        columnStyle.SelectionBackColor = this.fiveMarketBuy.brush_back_data;
                        columnStyle.SelectionForeColor = this.buyColor;

                        columnStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        columnStyle.Padding = new Padding(1, 0, 2, 0);
                        this.fiveMarketBuy.Columns[i].DefaultCellStyle = columnStyle;
                    }
                    else
                    {
                        this.fiveMarketBuy.Columns[i].Visible = false;
                    }
                }

                DataGridViewCellStyle style = new DataGridViewCellStyle();
                style.BackColor = this.fiveMarketBuy.brush_back_data;
                style.ForeColor = this.fiveMarketBuy.brush_font_data;

                style.SelectionBackColor = this.fiveMarketBuy.brush_back_data;
                style.SelectionForeColor = this.fiveMarketBuy.brush_font_data;

                style.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.fiveMarketBuy.DefaultCellStyle = style;

                DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
                rowStyle.BackColor = this.fiveMarketBuy.brush_back_data;
                // buyColor foreground for every cell, column 0 included, since
                // RowsDefaultCellStyle outranks the column-0 style above.
                rowStyle.ForeColor = this.buyColor;

                rowStyle.SelectionBackColor = this.fiveMarketBuy.brush_back_data;
                rowStyle.SelectionForeColor = this.buyColor;

                rowStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.fiveMarketBuy.RowsDefaultCellStyle = rowStyle;

                this.fiveMarketBuy.RowTemplate.Height = 20;
                this.fiveMarketBuy.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                this.fiveMarketBuy.Font = new Font(GlobalValues.DrabetorGe.hangQing_Font_Name, 11f, FontStyle.Bold);

                this.fiveMarketBuy.AllowUserToResizeColumns = false;
                this.fiveMarketBuy.AllowUserToResizeRows = false;
                this.fiveMarketBuy.GridColor = System.Drawing.Color.DarkRed;


                this.fiveMarketBuy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.fiveMarketBuy.CellBorderStyle = DataGridViewCellBorderStyle.None;
                this.fiveMarketBuy.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;

                this.fiveMarketBuy.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_FiveMarketBuy_CellFormatting);

                this.fiveMarketBuy.ReadOnly = true;
                this.fiveMarketBuy.Enabled = true;
                // 103 px against 100 px for five 20 px rows, 2 px more than the sell grid.
                this.fiveMarketBuy.Height = 103;

                this.fiveMarketBuy.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.fiveMarketBuy_CellMouseClick);
                this.fiveMarketBuy.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.fiveMarketBuy_CellMouseDoubleClick);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化五档行情
        /// </summary>
        private void initFiveMarket()
        {
            // The two colors must be assigned first: initFiveMarketBuy and initFiveMarketSale copy
            // them into DataGridViewCellStyle objects, and since Color is a struct, changing the
            // fields later would not update those styles. The CellFormatting handlers read the
            // fields each time they run.
            try
            {
                ColorConverter cc = new ColorConverter();
                this.buyColor = (Color)cc.ConvertFromString("#FFFF2D2D");
                this.saleColor = (Color)cc.ConvertFromString("#FF00AE00");
                Label label_Mid = new Label();
                // All three controls are docked Top. WinForms docks controls in reverse of their
                // order in Controls, so the order of these Add calls decides how the two grids and
                // the spacer label stack vertically.
                panel_FiveMarket.Controls.Add(this.fiveMarketBuy);

                panel_FiveMarket.Controls.Add(this.fiveMarketSale);

                panel_FiveMarket.Controls.Add(label_Mid);


                initFiveMarketBuy();

                initFiveMarketSale();

                label_Mid.Dock = DockStyle.Top;
                // The label is a 20 px docked spacer with no text set.
                label_Mid.Height = 20;

                // Runs after both grids are configured and replaces each grid's one-row
                // placeholder with a five-row list. From then on popUpListBuy and popUpListSale
                // are the lists bound to the grids.
                initPopupList();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        #region 五档字母额色设置
        /// <summary>
        ///五档卖出数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_FiveMarketSale_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            // Runs for every cell as it is formatted. For rows 0 to 4 and any column after 0, the
            // foreground is forced to saleColor. Column 0 keeps its inherited style, and any row
            // at index 5 or beyond is left as it is. Example: row 2, column 1 becomes saleColor;
            // row 2, column 0 is unchanged. A row index not below Rows.Count returns at once.
            try
            {
                if (e == null || e.RowIndex >= this.fiveMarketSale.Rows.Count)
                {
                    return;
                }

                if (e.RowIndex < 5 && e.ColumnIndex > 0)
                {
                    e.CellStyle.ForeColor = this.saleColor;
                    e.CellStyle.SelectionForeColor = this.saleColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 五档买入数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_FiveMarketBuy_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            // Buy-grid counterpart of the sell handler. Rows 0 to 4 with column index above 0 are
            // drawn in buyColor, column 0 is untouched, and an out-of-range row returns early.
            try
            {
                if (e == null || e.RowIndex >= this.fiveMarketBuy.Rows.Count)
                {
                    return;
                }
                if (e.RowIndex < 5 && e.ColumnIndex > 0)
                {
                    e.CellStyle.ForeColor = this.buyColor;
                    e.CellStyle.SelectionForeColor = this.buyColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// 初始化五档列表
        /// </summary>
        private void initPopupListSale()
        {
            // Creates a new list each call and rebinds the sell grid to it, discarding the
            // previous popUpListSale. Rows are added from level 5 down to level 1 (text keys
            // ending _Name_5 to _Name_1), so level 1 is the last row. Price and quantity start as
            // FiveMarket_SpaceString until quote data replaces them.
            try
            {
                popUpListSale = new BindingList<PopupInfo>();
                ColorConverter cc = new ColorConverter();
                Color redColor = (Color)cc.ConvertFromString("#FFFF2D2D");
                Color greenColor = (Color)cc.ConvertFromString("#FF00AE00");
                //卖出
                PopupInfo popInfo = new PopupInfo();
                popInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_5");
                popInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                // Each sell row sets all three cellFontColor fields to greenColor, the same ARGB
                // value initFiveMarket gives saleColor.
                popInfo.cellFontColor_name = greenColor;
                popInfo.cellFontColor_price = greenColor;
                popInfo.cellFontColor_quantity = greenColor;
                popUpListSale.Add(popInfo);

                popInfo = new PopupInfo();
                popInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_4");
                popInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popInfo.cellFontColor_name = greenColor;
                popInfo.cellFontColor_price = greenColor;
                popInfo.cellFontColor_quantity = greenColor;
                popUpListSale.Add(popInfo);

                popInfo = new PopupInfo();
                popInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_3");
                popInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popInfo.cellFontColor_name = greenColor;
                popInfo.cellFontColor_price = greenColor;
                popInfo.cellFontColor_quantity = greenColor;
                popUpListSale.Add(popInfo);

                popInfo = new PopupInfo();
                popInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_2");
                popInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popInfo.cellFontColor_name = greenColor;
                popInfo.cellFontColor_price = greenColor;
                popInfo.cellFontColor_quantity = greenColor;
                popUpListSale.Add(popInfo);

                popInfo = new PopupInfo();
                popInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_1");
                popInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popInfo.cellFontColor_name = greenColor;
                popInfo.cellFontColor_price = greenColor;
                popInfo.cellFontColor_quantity = greenColor;
                popUpListSale.Add(popInfo);

                // Rebinding here replaces the placeholder list. Code that still holds the old list
                // no longer affects what the grid shows.
                this.fiveMarketSale.DataSource = popUpListSale;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
       

        /// <summary>
        /// 初始化五档盘列表
        /// </summary>
        private void initPopupListBuy()
        {
            try
            {
                // Buy counterpart: a new list with levels 1 to 5 in top-to-bottom order (keys
                // _Name_1 to _Name_5), placeholder price and quantity, and all three color fields
                // set to redColor.
                popUpListBuy = new BindingList<PopupInfo>();
                ColorConverter cc = new ColorConverter();
                Color redColor = (Color)cc.ConvertFromString("#FFFF2D2D");
                Color greenColor = (Color)cc.ConvertFromString("#FF00AE00");
                //买入
                PopupInfo popInfo = new PopupInfo();
                popInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_1");
                popInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                // redColor uses the same ARGB value initFiveMarket gives buyColor.
                popInfo.cellFontColor_name = redColor;
                popInfo.cellFontColor_price = redColor;
                popInfo.cellFontColor_quantity = redColor;
                popUpListBuy.Add(popInfo);

                popInfo = new PopupInfo();
                popInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_2");
                popInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popInfo.cellFontColor_name = redColor;
                popInfo.cellFontColor_price = redColor;
                popInfo.cellFontColor_quantity = redColor;
                popUpListBuy.Add(popInfo);

                popInfo = new PopupInfo();
                popInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_3");
                popInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popInfo.cellFontColor_name = redColor;
                popInfo.cellFontColor_price = redColor;
                popInfo.cellFontColor_quantity = redColor;
                popUpListBuy.Add(popInfo);

                popInfo = new PopupInfo();
                popInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_4");
                popInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popInfo.cellFontColor_name = redColor;
                popInfo.cellFontColor_price = redColor;
                popInfo.cellFontColor_quantity = redColor;
                popUpListBuy.Add(popInfo);

                popInfo = new PopupInfo();
                popInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_5");
                popInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popInfo.cellFontColor_name = redColor;
                popInfo.cellFontColor_price = redColor;
                popInfo.cellFontColor_quantity = redColor;
                popUpListBuy.Add(popInfo);

                // Same rebinding rule as the sell list: popUpListBuy is now the grid's data
                // source, so later edits must go through this field.
                this.fiveMarketBuy.DataSource = popUpListBuy;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 初始化类型
        /// </summary>
        private void initPopupList()
        {
            // Sell first, then buy. Each has its own try/catch, so a failure building one list is
            // logged and the other list is still built.
            try
            {
                // 卖出类型
                this.initPopupListSale();
                // 买入类型
                this.initPopupListBuy();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 清除五档
        /// </summary>
        private void clearPopupList()
        {
            // Blanks the price and quantity of each named row in both lists while keeping the
            // level names, then clears stock. Both lists must already exist: if either is null,
            // reading Count throws, the exception is logged and stock is not cleared.
            try
            {
                // 买入list
                for (int i = 0; i < this.popUpListBuy.Count; i++)
                {
                    if (popUpListBuy[i].name != "")
                    {
                        this.popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
                        this.popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                    }
                }

                // 卖出list
                for (int i = 0; i < this.popUpListSale.Count; i++)
                {
                    if (popUpListSale[i].name != "")
                    {
                        this.popUpListSale[i].price = GlobalConstants.FiveMarket_SpaceString;
                        this.popUpListSale[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                    }
                }

                // Cleared last, so updateFollowPriceReal stops copying quote prices into the order
                // boxes only after both lists are blanked. A failure in either loop leaves stock
                // set.
                this.stock = null;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始化类型列表
        /// </summary>
        private void initOrderType()
        {
            try
            {
                // Appends five order types coded "1" to "5" in the IP field, each with names in
                // three languages. Each call adds all five again, so calling it twice gives
                // duplicate entries.
                ServerInfo info = new ServerInfo();
                info.IP = "1";
                info.Name_en_US = "Limit";
                info.Name_zh_CN = "限价盘";
                info.Name_zh_TW = "限价盘";
                orderTypeList.Add(info);
                info = new ServerInfo();
                info.IP = "2";
                info.Name_en_US = "Limit(ELO)";
                info.Name_zh_CN = "增强限价盘";
                info.Name_zh_TW = "增强限价盘";
                orderTypeList.Add(info);
                info = new ServerInfo();
                info.IP = "3";
                info.Name_en_US = "Limit(SLO)";
                info.Name_zh_CN = "特别限价盘";
                info.Name_zh_TW = "特别限价盘";
                orderTypeList.Add(info);
                info = new ServerInfo();
                info.IP = "4";
                info.Name_en_US = "AO-Atauction";
                info.Name_zh_CN = "竞价盘";
                info.Name_zh_TW = "竞价盘";
                orderTypeList.Add(info);
                info = new ServerInfo();
                info.IP = "5";
                info.Name_en_US = "AL-Atauction";
                info.Name_zh_CN = "限价竞价盘";
                info.Name_zh_TW = "现价竞价盘";
                orderTypeList.Add(info);

                // Both combo boxes are bound to the same list. The sell combo box gets its own
                // BindingContext, so each keeps a separate CurrencyManager and selection.
                this.comboBox_OrderType_TradeFutures_Buy.DataSource = this.orderTypeList;
                // The shown property depends on the current language. If
                // getOrderTypeListDisplayMember returns an empty string, the combo falls back to
                // each item's ToString.
                this.comboBox_OrderType_TradeFutures_Buy.DisplayMember = getOrderTypeListDisplayMember();
                // ValueMember "IP" makes SelectedValue return the code string, for example "4" for
                // the fourth entry.
                this.comboBox_OrderType_TradeFutures_Buy.ValueMember = "IP";
                this.comboBox_OrderType_TradeFutures_Buy.SelectedIndex = 0;

                this.comboBox_OrderType_TradeFutures_Sale.BindingContext = new BindingContext();
                this.comboBox_OrderType_TradeFutures_Sale.DataSource = this.orderTypeList;
                this.comboBox_OrderType_TradeFutures_Sale.DisplayMember = getOrderTypeListDisplayMember();
                this.comboBox_OrderType_TradeFutures_Sale.ValueMember = "IP";
                this.comboBox_OrderType_TradeFutures_Sale.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Maps GlobalValues.currentLanguage, by exact case-sensitive string comparison, to a
        /// ServerInfo property name: "zh-CN" maps to Name_zh_CN, "zh-TW" to Name_zh_TW and "en-US"
        /// to Name_en_US. Any other value, such as "en-GB" or "ZH-CN", leads to an empty string.
        /// </summary>
        private string getOrderTypeListDisplayMember()
        {
            try
            {
                string memberToDisplay = "";
                if (GlobalValues.currentLanguage == "zh-CN")
                {
                    //简体中文
                    memberToDisplay = "Name_zh_CN";
                }
                else if (GlobalValues.currentLanguage == "zh-TW")
                {
                    //繁体中文
                    memberToDisplay = "Name_zh_TW";
                }
                else if (GlobalValues.currentLanguage == "en-US")
                {
                    //英文
                    memberToDisplay = "Name_en_US";
                }
                return memberToDisplay;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // Also an empty string on failure, so both an unknown language and an exception
                // give the same ToString fallback in the combo boxes.
                return "";
            }
        }

        #region 初始化二级菜单
        /// <summary>
        /// Appends seven top-level nodes. Each Name is a key that can be used to find the node in
        /// the Nodes collection, and each Text is a fixed Chinese label that, unlike the order
        /// types, does not change with the current language. Calling this again adds a second set
        /// of nodes.
        /// </summary>
        private void initTreeView()
        {
            try
            {
                TreeNode treeNode = new TreeNode();
                treeNode.Text = "期货买入";
                treeNode.Name = "Buy";
                TreeNode treeNode2 = new TreeNode();
                treeNode2.Text = "期货卖出";
                treeNode2.Name = "Sale";

                this.treeView_Menu.Nodes.Add(treeNode);
                this.treeView_Menu.Nodes.Add(treeNode2);

                TreeNode treeNode3 = new TreeNode();
                treeNode3.Text = "委托查询";
                treeNode3.Name = "Order";
                this.treeView_Menu.Nodes.Add(treeNode3);

                TreeNode treeNode4 = new TreeNode();
                treeNode4.Text = "挂单查询";
                treeNode4.Name = "GuaDan";
                this.treeView_Menu.Nodes.Add(treeNode4);

                TreeNode treeNode5 = new TreeNode();
                treeNode5.Text = "成交查询";
                treeNode5.Name = "Fill";
                this.treeView_Menu.Nodes.Add(treeNode5);

                TreeNode treeNode6 = new TreeNode();
                treeNode6.Text = "持仓查询";
                treeNode6.Name = "Hold";
                this.treeView_Menu.Nodes.Add(treeNode6);

                TreeNode treeNode7 = new TreeNode();
                treeNode7.Text = "资金查询";
                treeNode7.Name = "Account";
                this.treeView_Menu.Nodes.Add(treeNode7);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
