/*
 * Sets up and resets the controls of the domestic-stock trading form: the two five-level quote
 * grids and their row lists, the menu tree, and the validation of the buy order. initFiveMarket is
 * the entry point for the quote panel. It sets the two shared colours, adds both grids and a
 * spacer label to panel_FiveMarket, styles each grid, and then binds five-row PopupInfo lists,
 * which clearPopupList later blanks in place. The CellFormatting handlers recolour cells whenever
 * a grid formats them for display. checkDataBuy validates the buy fields in a fixed order and
 * fills the shared stock field, which clearPopupList sets back to null. Every method catches and
 * logs its own exceptions, so none of them throws to its caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZalveVia.Trading.CTP;
using BaseLib;

namespace VelnoVik
{
    //国内股票交易
    public partial class FormTradeStockCN : DummyDoc, FormInterface
    {
        /// <summary>
        /// Resets only the order fields of the tab that is currently selected: index 0 clears the
        /// buy fields and index 1 clears the sale fields. Any other tab index leaves everything
        /// unchanged and skips updateFollowPrice.
        /// </summary>
        public void clearOrderData()
        {
            try
            {
                // The buy and sale branches do the same work on their own controls, so a change to
                // one branch usually has to be made in the other as well.
                if (tabControl_StockCN_Trade.SelectedIndex == 0) //买入
                {
                    {
                        // Index 0 of the order-type combo is also the case in which checkDataBuy
                        // requires a price, so after a reset a price must be entered again before
                        // a buy passes validation.
                        comboBox_OrderType_StockCN_Buy.SelectedIndex = 0;
                        textBox_StockHK_Buy_OrderPrice.Text = "";
                        textBox_StockHK_Buy_OrderQuantity.Text = "";
                        //更新跟随
                        updateFollowPrice();
                    }
                }
                else if(tabControl_StockCN_Trade.SelectedIndex == 1) //卖出
                {
                    {
                        comboBox_OrderType_StockCN_Sale.SelectedIndex = 0;
                        textBox_StockHK_Sale_OrderPrice.Text = "";
                        textBox_StockHK_Sale_OrderQuantity.Text = "";
                        //更新跟随
                        updateFollowPrice();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so a partial reset (for example, the combo reset but the
                // text boxes not cleared) is possible and is not reported to the caller.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Styles the sale-side grid. It expects saleColor and buyColor to be set already, which
        /// initFiveMarket does before it calls this method; with unset colours the styles would
        /// carry default Color values.
        /// </summary>
        private void initFiveMarketSale()
        {
            try
            {
                // ReadOnly is set here and again near the end of the method; both assignments set
                // it to true.
                fiveMarketSale.ReadOnly = true;
                fiveMarketSale.Name = "dataGridView_FiveMarketSale";
                fiveMarketSale.Margin = new Padding(0, 0, 0, 0);
                fiveMarketSale.Dock = DockStyle.Top;
                fiveMarketSale.ScrollBars = ScrollBars.None;
                fiveMarketSale.Tag = 9999;
                // A one-row placeholder list is bound so that PopupInfo columns exist before the
                // loop below styles them by index; initPopupListSale later replaces this source
                // with the real five-row list.
                var biList = new BindingList<PopupInfo>();
                biList.Add(new PopupInfo());
                fiveMarketSale.DataSource = biList;
                fiveMarketSale.ColumnHeadersVisible = false;
                // setStyle runs before brush_back_data is assigned below, and the column styles
                // read brush_back_data, so the value those styles use is the system "Control"
                // colour set on the next lines.
                fiveMarketSale.setStyle(GlobalValues.DrabetorGe, true);
                var conv = new System.Drawing.ColorConverter();
                // ColorConverter resolves the name "Control" to the system colour of that name, so
                // the grid background follows the Windows control colour.
                fiveMarketSale.brush_back_data = ((System.Drawing.Color)(conv.ConvertFromString("Control")));
                // Columns are styled by position, so this depends on PopupInfo producing name,
                // price and quantity as columns 0, 1 and 2. Visible width is 52 + 88 + 80 = 220
                // pixels, and every column past index 2 is hidden.
                for (int i = 0; i < fiveMarketSale.Columns.Count; i++)
                {
                    if (i == 0) //名称
                    {
                        fiveMarketSale.Columns[i].Width = 52;
                        var cellStyle_ = new DataGridViewCellStyle();
                        cellStyle_.BackColor = fiveMarketSale.brush_back_data;
                        cellStyle_.ForeColor = fiveMarketSale.brush_font_data;
                        cellStyle_.SelectionBackColor = fiveMarketSale.brush_back_data;
                        cellStyle_.SelectionForeColor = fiveMarketSale.brush_font_data;
                        cellStyle_.Alignment = DataGridViewContentAlignment.MiddleRight;
                        cellStyle_.Padding = new Padding(0, 0, 0, 0);
                        fiveMarketSale.Columns[i].DefaultCellStyle = cellStyle_;
                    }
                    else if (i == 1) //价格
                    {
                        fiveMarketSale.Columns[i].Width = 88;
                        var cellStyle_ = new DataGridViewCellStyle();
                        cellStyle_.BackColor = fiveMarketSale.brush_back_data;
                        cellStyle_.ForeColor = buyColor;
                        cellStyle_.SelectionBackColor = fiveMarketSale.brush_back_data;
                        cellStyle_.SelectionForeColor = buyColor;
                        cellStyle_.Alignment = DataGridViewContentAlignment.MiddleRight;
                        cellStyle_.Padding = new Padding(1, 0, 1, 0);
                        fiveMarketSale.Columns[i].DefaultCellStyle = cellStyle_;
                    }
                    else if (i == 2) //数量
                    {
                        fiveMarketSale.Columns[i].Width = 80;
                        var cellStyle_ = new DataGridViewCellStyle();
                        cellStyle_.BackColor = fiveMarketSale.brush_back_data;
                        cellStyle_.ForeColor = buyColor;
                        cellStyle_.SelectionBackColor = fiveMarketSale.brush_back_data;
                        cellStyle_.SelectionForeColor = buyColor;
                        cellStyle_.Alignment = DataGridViewContentAlignment.MiddleRight;
                        cellStyle_.Padding = new Padding(1, 0, 2, 0);
                        fiveMarketSale.Columns[i].DefaultCellStyle = cellStyle_;
                    }
                    else //隐藏
                    {
                        // Hiding works by index rather than by name, so any column generated after
                        // quantity is hidden, whatever it holds.
                        fiveMarketSale.Columns[i].Visible = false;
                    }
                }
                // The grid-wide default style is the lowest level of the WinForms style chain.
                // Column and row styles override it wherever they set a value.
                var cellStyle = new DataGridViewCellStyle();
                cellStyle.BackColor = fiveMarketSale.brush_back_data;
                cellStyle.ForeColor = fiveMarketSale.brush_font_data;
                cellStyle.SelectionBackColor = fiveMarketSale.brush_back_data;
                cellStyle.SelectionForeColor = fiveMarketSale.brush_font_data;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                fiveMarketSale.DefaultCellStyle = cellStyle;
                // RowsDefaultCellStyle outranks the column DefaultCellStyle objects set above, so
                // its ForeColor is the one rows show until CellFormatting changes it. Width and
                // padding still come from the column styles, because this style does not set them.
                cellStyle = new DataGridViewCellStyle();
                cellStyle.BackColor = fiveMarketSale.brush_back_data;
                cellStyle.ForeColor = saleColor;
                cellStyle.SelectionBackColor = fiveMarketSale.brush_back_data;
                cellStyle.SelectionForeColor = saleColor;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                fiveMarketSale.RowsDefaultCellStyle = cellStyle;
                fiveMarketSale.RowTemplate.Height = 20;
                fiveMarketSale.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                fiveMarketSale.Font = new Font(GlobalValues.DrabetorGe.hangQing_Font_Name, 11, FontStyle.Bold);
                fiveMarketSale.AllowUserToResizeColumns = false;
                fiveMarketSale.AllowUserToResizeRows = false;
                // Only the sale grid sets VirtualMode here; the buy grid leaves it at the
                // control's default.
                fiveMarketSale.VirtualMode = true;
                fiveMarketSale.GridColor = Color.DarkRed;
                fiveMarketSale.BorderStyle = BorderStyle.FixedSingle;
                fiveMarketSale.CellBorderStyle = DataGridViewCellBorderStyle.None;
                fiveMarketSale.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
                // The handler is attached after the styles are built, so on each formatting pass
                // it can overwrite the ForeColor that the style chain produced.
                fiveMarketSale.CellFormatting += DataGridView_FiveMarketSale_CellFormatting;
                fiveMarketSale.ReadOnly = true;
                fiveMarketSale.Enabled = true; //可点击
                fiveMarketSale.Height = 101;
                //注册事件
                fiveMarketSale.CellMouseClick += fiveMarketSale_CellMouseClick;
                fiveMarketSale.CellMouseDoubleClick += fiveMarketSale_CellMouseDoubleClick;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Styles the buy-side grid in the same way as initFiveMarketSale, with three differences:
        /// it sets AllowUserToAddRows and AutoGenerateColumns explicitly, it uses buyColor for
        /// RowsDefaultCellStyle, and it is 103 pixels tall instead of 101.
        /// </summary>
        private void initFiveMarketBuy()
        {
            try
            {
                fiveMarketBuy.ReadOnly = true;
                fiveMarketBuy.Name = "dataGridView_FiveMarketBuy";
                fiveMarketBuy.Margin = new Padding(0, 0, 0, 0);
                fiveMarketBuy.Dock = DockStyle.Top;
                fiveMarketBuy.ScrollBars = ScrollBars.None;
                // AutoGenerateColumns must be true for the DataSource binding below to create the
                // PopupInfo columns that the index loop expects.
                fiveMarketBuy.AllowUserToAddRows = true;
                fiveMarketBuy.AutoGenerateColumns = true;
                fiveMarketBuy.Tag = 9999;
                var biList = new BindingList<PopupInfo>();
                biList.Add(new PopupInfo());
                fiveMarketBuy.DataSource = biList;
                fiveMarketBuy.ColumnHeadersVisible = false;
                fiveMarketBuy.setStyle(GlobalValues.DrabetorGe, true);
                var conv = new System.Drawing.ColorConverter();
                fiveMarketBuy.brush_back_data = ((System.Drawing.Color)(conv.ConvertFromString("Control")));
                for (int i = 0; i < fiveMarketBuy.Columns.Count; i++)
                {
                    if (i == 0) //名称
                    {
                        fiveMarketBuy.Columns[i].Width = 52;
                        var cellStyle_ = new DataGridViewCellStyle();
                        cellStyle_.BackColor = fiveMarketBuy.brush_back_data;
                        cellStyle_.ForeColor = fiveMarketBuy.brush_font_data;
                        cellStyle_.SelectionBackColor = fiveMarketBuy.brush_back_data;
                        cellStyle_.SelectionForeColor = fiveMarketBuy.brush_font_data;
                        cellStyle_.Alignment = DataGridViewContentAlignment.MiddleRight;
                        cellStyle_.Padding = new Padding(0, 0, 0, 0);
                        fiveMarketBuy.Columns[i].DefaultCellStyle = cellStyle_;
                    }
                    else if (i == 1) //价格
                    {
                        fiveMarketBuy.Columns[i].Width = 88;
                        var cellStyle_ = new DataGridViewCellStyle();
                        cellStyle_.BackColor = fiveMarketBuy.brush_back_data;
                        cellStyle_.ForeColor = buyColor;
                        cellStyle_.SelectionBackColor = fiveMarketBuy.brush_back_data;
                        cellStyle_.SelectionForeColor = buyColor;
                        cellStyle_.Alignment = DataGridViewContentAlignment.MiddleRight;
                        cellStyle_.Padding = new Padding(1, 0, 1, 0);
                        fiveMarketBuy.Columns[i].DefaultCellStyle = cellStyle_;
                    }
                    else if (i == 2) //数量
                    {
                        fiveMarketBuy.Columns[i].Width = 80;
                        var cellStyle_ = new DataGridViewCellStyle();
                        cellStyle_.BackColor = fiveMarketBuy.brush_back_data;
                        cellStyle_.ForeColor = buyColor;
                        cellStyle_.SelectionBackColor = fiveMarketBuy.brush_back_data;
                        cellStyle_.SelectionForeColor = buyColor;
                        cellStyle_.Alignment = DataGridViewContentAlignment.MiddleRight;
                        cellStyle_.Padding = new Padding(1, 0, 2, 0);
                        fiveMarketBuy.Columns[i].DefaultCellStyle = cellStyle_;
                    }
                    else //隐藏
                    {
                        fiveMarketBuy.Columns[i].Visible = false;
                    }
                }
                var cellStyle = new DataGridViewCellStyle();
                cellStyle.BackColor = fiveMarketBuy.brush_back_data;
                cellStyle.ForeColor = fiveMarketBuy.brush_font_data;
                cellStyle.SelectionBackColor = fiveMarketBuy.brush_back_data;
                cellStyle.SelectionForeColor = fiveMarketBuy.brush_font_data;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                fiveMarketBuy.DefaultCellStyle = cellStyle;
                cellStyle = new DataGridViewCellStyle();
                cellStyle.BackColor = fiveMarketBuy.brush_back_data;
                cellStyle.ForeColor = buyColor;
                cellStyle.SelectionBackColor = fiveMarketBuy.brush_back_data;
                cellStyle.SelectionForeColor = buyColor;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                fiveMarketBuy.RowsDefaultCellStyle = cellStyle;
                fiveMarketBuy.RowTemplate.Height = 20;
                fiveMarketBuy.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                fiveMarketBuy.Font = new Font(GlobalValues.DrabetorGe.hangQing_Font_Name, 11, FontStyle.Bold);
                fiveMarketBuy.AllowUserToResizeColumns = false;
                fiveMarketBuy.AllowUserToResizeRows = false;
                fiveMarketBuy.GridColor = Color.DarkRed;
                fiveMarketBuy.BorderStyle = BorderStyle.FixedSingle;
                fiveMarketBuy.CellBorderStyle = DataGridViewCellBorderStyle.None;
                fiveMarketBuy.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
                // This handler applies buyColor, matching the RowsDefaultCellStyle set above, so
                // the buy grid's price and quantity cells stay buyColor either way.
                fiveMarketBuy.CellFormatting += DataGridView_FiveMarketBuy_CellFormatting;
                fiveMarketBuy.ReadOnly = true;
                fiveMarketBuy.Enabled = true; //可点击
                fiveMarketBuy.Height = 103;
                //注册事件
                fiveMarketBuy.CellMouseClick += fiveMarketBuy_CellMouseClick;
                fiveMarketBuy.CellMouseDoubleClick += fiveMarketBuy_CellMouseDoubleClick;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Order matters here. The colours are set first because both grid init methods copy them
        /// into cell styles, and the grids are styled before initPopupList binds the real five-row
        /// lists.
        /// </summary>
        private void initFiveMarket()
        {
            try
            {
                // buyColor and saleColor are fields shared with both init methods and both
                // CellFormatting handlers. Any later change to them only affects the styles built
                // after the change.
                var color_convertor = new System.Drawing.ColorConverter();
                buyColor = (Color)(color_convertor.ConvertFromString("#FFFF2D2D"));  //红色
                saleColor = (Color)(color_convertor.ConvertFromString("#FF00AE00"));  //绿色
                Label mylabel = new Label(); //五档行情分隔符
                // All three controls dock to the top of panel_FiveMarket, so their vertical
                // stacking follows their order in the panel's Controls collection; reordering
                // these Add calls changes the layout.
                panel_FiveMarket.Controls.Add(fiveMarketBuy);  //买
                panel_FiveMarket.Controls.Add(fiveMarketSale);  //卖
                panel_FiveMarket.Controls.Add(mylabel);  //五档分割
                // Each grid is added to the panel before it is styled, so it has a parent when its
                // DataSource and columns are set up.
                initFiveMarketBuy();  //买
                initFiveMarketSale(); //卖
                mylabel.Dock = DockStyle.Top;
                mylabel.Height = 20;
                // Replaces the placeholder single-row sources with the five-level lists that the
                // CellFormatting row check (RowIndex < 5) is built around.
                initPopupList();
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// Runs whenever the sale grid formats a cell. Cells in rows 0 to 4 outside the name column
        /// get saleColor for both normal and selected text; the name column keeps its style colour.
        /// </summary>
        private void DataGridView_FiveMarketSale_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Guards against a null argument and against a row index past the current row
                // count, for example while the grid is being rebound.
                if (e == null || e.RowIndex >= this.fiveMarketSale.Rows.Count)
                {
                    return;
                }
                // ColumnIndex > 0 excludes the name column and includes the price, quantity and
                // any hidden columns. RowIndex < 5 covers the five quote levels.
                if (e.RowIndex < 5 && e.ColumnIndex > 0)
                {
                    //设置颜色                
                    e.CellStyle.ForeColor = saleColor;
                    e.CellStyle.SelectionForeColor = saleColor;
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// Mirror of the sale handler for the buy grid, using buyColor for the same rows and
        /// columns.
        /// </summary>
        private void DataGridView_FiveMarketBuy_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (e == null || e.RowIndex >= this.fiveMarketBuy.Rows.Count)
                {
                    return;
                }
                // With the five-row list bound, every data row passes this check, so each price
                // and quantity cell is painted in buyColor.
                if (e.RowIndex < 5 && e.ColumnIndex > 0)
                {
                    //设置颜色
                    e.CellStyle.ForeColor = buyColor;
                    e.CellStyle.SelectionForeColor = buyColor;
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// Builds the five sale rows and binds them to fiveMarketSale. Each row gets a localized
        /// label from getTxtByKey, a placeholder price and quantity, and changeColor for all three
        /// font-colour fields.
        /// </summary>
        private void initPopupListSale()
        {
            try
            {
                // A new list is created on each call, and popUpListSale is the same list that
                // clearPopupList later walks to blank the rows.
                popUpListSale = new BindingList<PopupInfo>();
                var color_convertor = new System.Drawing.ColorConverter();
                Color stopUpDownColor = (Color)(color_convertor.ConvertFromString("#FFFF2D2D"));  //红色
                Color changeColor = (Color)(color_convertor.ConvertFromString("#FF00AE00"));  //绿色
                PopupInfo bi;
                // Sale rows are added from key _5 down to key _1, so row 0 holds the _5 label and
                // row 4 holds the _1 label.
                bi = new PopupInfo(); //第5远
                bi.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_5");
                bi.price = GlobalConstants.FiveMarket_SpaceString;
                bi.quantity = GlobalConstants.FiveMarket_SpaceString;
                bi.cellFontColor_name = changeColor;
                bi.cellFontColor_price = changeColor;
                bi.cellFontColor_quantity = changeColor;
                popUpListSale.Add(bi);
                bi = new PopupInfo(); //第4远
                bi.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_4");
                bi.price = GlobalConstants.FiveMarket_SpaceString;
                bi.quantity = GlobalConstants.FiveMarket_SpaceString;
                bi.cellFontColor_name = changeColor;
                bi.cellFontColor_price = changeColor;
                bi.cellFontColor_quantity = changeColor;
                popUpListSale.Add(bi);
                bi = new PopupInfo(); //第3远
                bi.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_3");
                bi.price = GlobalConstants.FiveMarket_SpaceString;
                bi.quantity = GlobalConstants.FiveMarket_SpaceString;
                bi.cellFontColor_name = changeColor;
                bi.cellFontColor_price = changeColor;
                bi.cellFontColor_quantity = changeColor;
                popUpListSale.Add(bi);
                bi = new PopupInfo(); //第2远
                bi.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_2");
                bi.price = GlobalConstants.FiveMarket_SpaceString;
                bi.quantity = GlobalConstants.FiveMarket_SpaceString;
                bi.cellFontColor_name = changeColor;
                bi.cellFontColor_price = changeColor;
                bi.cellFontColor_quantity = changeColor;
                popUpListSale.Add(bi);
                bi = new PopupInfo(); //第1远
                bi.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_1");
                bi.price = GlobalConstants.FiveMarket_SpaceString;
                bi.quantity = GlobalConstants.FiveMarket_SpaceString;
                bi.cellFontColor_name = changeColor;
                bi.cellFontColor_price = changeColor;
                bi.cellFontColor_quantity = changeColor;
                popUpListSale.Add(bi);
                // Binding last means the grid sees a fully built list in one step instead of one
                // update per Add.
                fiveMarketSale.DataSource = popUpListSale;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// Builds the five buy rows in the same way as the sale list. Here the order is ascending,
        /// so row 0 holds the _1 label and row 4 the _5 label, and all colour fields use
        /// stopUpDownColor.
        /// </summary>
        private void initPopupListBuy()
        {
            try
            {
                popUpListBuy = new BindingList<PopupInfo>();
                var color_convertor = new System.Drawing.ColorConverter();
                Color stopUpDownColor = (Color)(color_convertor.ConvertFromString("#FFFF2D2D"));  //红色
                Color changeColor = (Color)(color_convertor.ConvertFromString("#FF00AE00"));  //绿色
                PopupInfo bi;
                // Each PopupInfo is a new object, so changing one row's price or quantity later
                // does not affect the other rows.
                bi = new PopupInfo(); //第1远
                bi.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_1");
                bi.price = GlobalConstants.FiveMarket_SpaceString;
                bi.quantity = GlobalConstants.FiveMarket_SpaceString;
                bi.cellFontColor_name = stopUpDownColor;
                bi.cellFontColor_price = stopUpDownColor;
                bi.cellFontColor_quantity = stopUpDownColor;
                popUpListBuy.Add(bi);
                bi = new PopupInfo(); //第2远
                bi.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_2");
                bi.price = GlobalConstants.FiveMarket_SpaceString;
                bi.quantity = GlobalConstants.FiveMarket_SpaceString;
                bi.cellFontColor_name = stopUpDownColor;
                bi.cellFontColor_price = stopUpDownColor;
                bi.cellFontColor_quantity = stopUpDownColor;
                popUpListBuy.Add(bi);
                bi = new PopupInfo(); //第3远
                bi.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_3");
                bi.price = GlobalConstants.FiveMarket_SpaceString;
                bi.quantity = GlobalConstants.FiveMarket_SpaceString;
                bi.cellFontColor_name = stopUpDownColor;
                bi.cellFontColor_price = stopUpDownColor;
                bi.cellFontColor_quantity = stopUpDownColor;
                popUpListBuy.Add(bi);
                bi = new PopupInfo(); //第4远
                bi.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_4");
                bi.price = GlobalConstants.FiveMarket_SpaceString;
                bi.quantity = GlobalConstants.FiveMarket_SpaceString;
                bi.cellFontColor_name = stopUpDownColor;
                bi.cellFontColor_price = stopUpDownColor;
                bi.cellFontColor_quantity = stopUpDownColor;
                popUpListBuy.Add(bi);
                bi = new PopupInfo(); //第5远
                bi.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_5");
                bi.price = GlobalConstants.FiveMarket_SpaceString;
                bi.quantity = GlobalConstants.FiveMarket_SpaceString;
                bi.cellFontColor_name = stopUpDownColor;
                bi.cellFontColor_price = stopUpDownColor;
                bi.cellFontColor_quantity = stopUpDownColor;
                popUpListBuy.Add(bi);
                // popUpListBuy stays referenced by the field, which lets clearPopupList reset the
                // rows in place without rebinding the grid.
                fiveMarketBuy.DataSource = popUpListBuy;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// Sale is built before buy, and each method catches its own errors, so a failure in one
        /// does not stop the other from being built.
        /// </summary>
        private void initPopupList()
        {
            try
            {
                initPopupListSale();
                initPopupListBuy();
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// Resets the quotes by writing the placeholder string back into price and quantity on the
        /// existing rows of both lists, instead of rebuilding the lists. It then drops the cached
        /// stock so that the next checkDataBuy looks the code up again.
        /// </summary>
        private void clearPopupList()
        {
            try
            {
                for (int i = 0; i < this.popUpListBuy.Count; i++)
                {
                    // Only rows that pass this name check are reset; labels and colours are never
                    // touched here.
                    if(this.popUpListBuy[i].name != "")
                    {
                        popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
                        popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                    }
                }
                for (int i = 0; i < this.popUpListSale.Count; i++)
                {
                    if (this.popUpListSale[i].name != "")
                    {
                        popUpListSale[i].price = GlobalConstants.FiveMarket_SpaceString;
                        popUpListSale[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                    }
                }
                // Setting stock to null is what makes checkDataBuy replace it with the instrument
                // found for the code currently in the text box.
                stock = null;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        //买方向价格类型
        private string getOrderTypeListDisplayMember()
        {
            // Returns the name of the property to use as the combo's display member for the
            // current UI language: "zh-CN", "zh-TW" and "en-US" map to Name_zh_CN, Name_zh_TW and
            // Name_en_US.
            try
            {
                string displayMember = "";
                if (GlobalValues.currentLanguage == "zh-CN")
                {
                    displayMember = "Name_zh_CN";
                }
                else if (GlobalValues.currentLanguage == "zh-TW")
                {
                    displayMember = "Name_zh_TW";

                }
                else if (GlobalValues.currentLanguage == "en-US")
                {
                    displayMember = "Name_en_US";
                }
                // For any other language, and on an exception, the result is the empty string, so
                // callers receive no language-specific member in that case.
                return displayMember;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return "";
            }
        }

        /// <summary>
        /// Adds seven top-level nodes in a fixed order. Text is the fixed Chinese caption that is
        /// shown, and is not passed through getTxtByKey. Name is the key that TreeNodeCollection
        /// lookups by key match against.
        /// </summary>
        private void initTreeView()
        {
            try
            {
                // The display order of the menu is the order of the Add calls, so new entries
                // appear where they are added.
                TreeNode Node_Buy = new TreeNode();
                Node_Buy.Text = @"国内股票买入";
                Node_Buy.Name = "Buy";
                TreeNode Node_Sale = new TreeNode();
                Node_Sale.Text = @"国内股票卖出";
                Node_Sale.Name = "Sale";
                treeView_Menu.Nodes.Add(Node_Buy);
                treeView_Menu.Nodes.Add(Node_Sale);
                TreeNode Node_Order = new TreeNode();
                Node_Order.Text = @"委托查询";
                Node_Order.Name = "Order";
                treeView_Menu.Nodes.Add(Node_Order);
                TreeNode Node_GuaDan = new TreeNode();
                Node_GuaDan.Text = @"挂单查询";
                Node_GuaDan.Name = "GuaDan";
                treeView_Menu.Nodes.Add(Node_GuaDan);
                TreeNode Node_Fill = new TreeNode();
                Node_Fill.Text = @"成交查询";
                Node_Fill.Name = "Fill";
                treeView_Menu.Nodes.Add(Node_Fill);
                TreeNode Node_Hold = new TreeNode();
                Node_Hold.Text = @"持仓查询";
                Node_Hold.Name = "Hold";
                treeView_Menu.Nodes.Add(Node_Hold);
                TreeNode Node_Account = new TreeNode();
                Node_Account.Text = @"资金查询";
                Node_Account.Name = "Account";
                treeView_Menu.Nodes.Add(Node_Account);
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// Validates the buy tab in a fixed order and stops at the first failure: code, instrument
        /// lookup, fund account, price (limit type only), quantity present, quantity above 0,
        /// quantity at most 1,000,000, and quantity as a whole number of lots. Each failure shows a
        /// localized message and returns false; most also move focus to the offending box.
        /// </summary>
        private bool checkDataBuy()
        {
            try
            {
                // Trim means a code made only of spaces is treated as empty.
                if (textBox_StockHK_Buy_Code.Text.Trim() == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100016"));
                    this.textBox_StockHK_Buy_Code.Focus();
                    return false;
                }

                //港股合约
                StockInfo stockTemp = GlobalFunctions.getStockInfoStockHK(textBox_StockHK_Buy_Code.Text.Trim());

                // The stock field is filled only when it is null, so a stock already cached (for
                // example, from an earlier check) is kept, and later checks use it instead of
                // stockTemp.
                if (stockTemp == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100211"));
                    this.textBox_StockHK_Buy_Code.Focus();
                    return false;
                }
                // stock is assigned before the fund and lot checks, so it stays set even if a
                // later check fails.
                if (stock == null)
                {
                    stock = stockTemp;
                }
                //检查资金账户
                if (GlobalFunctions.getZiJinInfoByStockInfo(stock) == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stock.currencyNo));
                    return false;
                }
                //检查订单类型
                if (comboBox_OrderType_StockCN_Buy.SelectedIndex == 0) //限价单的才检查价格
                {
                    // The price checks run only when the order type is index 0, so a price typed
                    // for another type is never validated here.
                    if (textBox_StockHK_Buy_OrderPrice.Text.Trim() == "")
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100017"));
                        this.textBox_StockHK_Buy_OrderPrice.Focus();
                        return false;
                    }
                    // A price of 0 or below is rejected. For example, "0" or "-1.5" fails here,
                    // while "12.34" passes.
                    if (GlobalFunctions.PaseDecimal(textBox_StockHK_Buy_OrderPrice.Text.Trim()) <= 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100018"));
                        this.textBox_StockHK_Buy_OrderPrice.Focus();
                        return false;
                    }
                }

                // The quantity is required for every order type, unlike the price.
                if (textBox_StockHK_Buy_OrderQuantity.Text.Trim() == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100019"));
                    this.textBox_StockHK_Buy_OrderQuantity.Focus();
                    return false;
                }

                // The quantity is parsed once into numTemp, and the range and lot checks that
                // follow all use that value.
                int numTemp = GlobalFunctions.PaseInt(textBox_StockHK_Buy_OrderQuantity.Text.Trim());
                if (numTemp <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100020"));
                    this.textBox_StockHK_Buy_OrderQuantity.Focus();
                    return false;
                }
                // The upper limit is inclusive: 1,000,000 passes and 1,000,001 is rejected.
                if (numTemp > 1000000)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100053"));
                    this.textBox_StockHK_Buy_OrderQuantity.Focus();
                    return false;
                }
                // The quantity must be an exact multiple of the lot size. With FLotSize "100", a
                // quantity of 300 gives 300 % 100 = 0 and passes, while 250 gives 50 and is
                // rejected with the lot size shown in the message. If the lot size parses to 0,
                // the modulo throws and the catch returns false.
                if (numTemp % GlobalFunctions.PaseInt(stock.FLotSize) != 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100021", stock.FLotSize));
                    textBox_StockHK_Buy_OrderQuantity.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // An exception here counts as a failed check, so the order is not accepted. The
                // user sees no message, and the error is only logged.
                GlobalFunctions.logException(ex);
                return false;
            }
        }

    }
}
