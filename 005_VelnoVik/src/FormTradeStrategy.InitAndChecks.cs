/*
 * Sets up the strategy form's five-level quote panel and handles its buy order button.
 * initFiveMarket parses the two fill colours into fields, adds and styles the sale and buy grids,
 * then gives each grid a five-row list of PopupInfo entries whose price and quantity start as
 * FiveMarket_SpaceString. clearPopupList blanks those cells again and drops the current stock,
 * which stops updateFollowPrice from copying prices into the order boxes until a stock is set
 * again. The buy button checks the input, builds a NetInfo with a serialized OrderInfo, may ask
 * for confirmation, raises InfoHandler, and then clears the entry fields unless a setting keeps
 * them.
 */
using System;
using System.Windows.Forms;
using CommonClassLib;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BaseLib.Bean;

using BaseLib;

namespace VelnoVik
{
    public partial class FormTradeStrategy : DummyDoc, FormInterface
    {
        #region 盘口 卖一二三四五

        /// <summary>
        /// Order matters here: the colour fields must be set before the grid setup reads them, and
        /// both grids must exist in the panel before initPopupList rebinds them to their five-row
        /// lists.
        /// </summary>
        private void initFiveMarket()
        {
            try
            {
                // buyColor and saleColor are form fields; initFiveMarketBuy, initFiveMarketSale
                // and both CellFormatting handlers read them, so this assignment has to run before
                // those methods.
                ColorConverter convert = new ColorConverter();
                buyColor = (Color)convert.ConvertFromString("#FFFF2D2D");
                saleColor = (Color)convert.ConvertFromString("#FF00AE00");

                Label label_split = new Label();
                // All three controls dock to Top, and WinForms stacks Top-docked controls by their
                // order in Controls, so reordering these Add calls changes the vertical order of
                // the two grids and the spacer label.
                panel_FiveMarket.Controls.Add(fiveMarketBuy);
                panel_FiveMarket.Controls.Add(fiveMarketSale);
                panel_FiveMarket.Controls.Add(label_split);

                initFiveMarketBuy();
                initFiveMarketSale();

                label_split.Dock = DockStyle.Top;
                label_split.Height = 20;

                // This replaces the one-row lists the grid setup bound with the five-row sale and
                // buy lists.
                initPopupList();
            }
            catch (Exception ex)
            {
                // An exception here is only logged, so the panel can be left partly built, for
                // example with grids added but not yet rebound.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化DataGridView
        /// </summary>
        private void initFiveMarketSale()
        {
            try
            {
                fiveMarketSale.ReadOnly = true;

                fiveMarketSale.Name = "dataGridView_FiveMarketSale";
                fiveMarketSale.Margin = new Padding(0, 0, 0, 0);
                fiveMarketSale.Dock = DockStyle.Top;
                fiveMarketSale.ScrollBars = ScrollBars.None;
                fiveMarketSale.Tag = 9999;

                // This one-row list is a placeholder. Binding it makes the grid generate its
                // columns from PopupInfo so the loop below has columns to size and style.
                // initPopupListSale later replaces it with the real list.
                BindingList<PopupInfo> list_sales = new BindingList<PopupInfo>();
                list_sales.Add(new PopupInfo());
                fiveMarketSale.DataSource = list_sales;
                fiveMarketSale.ColumnHeadersVisible = false;
                // brush_back_data is assigned after setStyle, so the column styles below use the
                // "Control" value and not whatever setStyle left there.
                fiveMarketSale.setStyle(GlobalValues.DrabetorGe, true);

                ColorConverter convert = new ColorConverter();
                // "Control" is a known-colour name, so the background follows the system control
                // colour.
                fiveMarketSale.brush_back_data = (Color)convert.ConvertFromString("Control");

                // Only the first three generated columns are shown, at widths 52, 88 and 80 pixels
                // (220 in total). Every later column is hidden, so which PopupInfo properties
                // appear depends on the order in which the grid generates columns.
                for (int i = 0; i < fiveMarketSale.Columns.Count; i++)
                {
                    if (i == 0)
                    {
                        // Column 0 uses the grid's plain font colour. Its padding is zero, while
                        // columns 1 and 2 get one or two pixels of side padding.
                        fiveMarketSale.Columns[i].Width = 52;
                        DataGridViewCellStyle CellStyle_ = new DataGridViewCellStyle();
                        CellStyle_.BackColor = fiveMarketSale.brush_back_data;
                        CellStyle_.ForeColor = fiveMarketSale.brush_font_data;
                        CellStyle_.SelectionBackColor = fiveMarketSale.brush_back_data;
                        CellStyle_.SelectionForeColor = fiveMarketSale.brush_font_data;
                        CellStyle_.Alignment = DataGridViewContentAlignment.MiddleRight;
                        CellStyle_.Padding = new Padding(0, 0, 0, 0);

                        fiveMarketSale.Columns[i].DefaultCellStyle = CellStyle_;

                    }
                    else if (i == 1)
                    {
                        fiveMarketSale.Columns[i].Width = 88;

                        DataGridViewCellStyle CellStyle_ = new DataGridViewCellStyle();
                        CellStyle_.BackColor = fiveMarketSale.brush_back_data;
                        // This buyColor is set on the column's DefaultCellStyle.
                        // RowsDefaultCellStyle below ranks above column styles in DataGridView
                        // style inheritance, so its ForeColor is the one rows actually show.
                        CellStyle_.ForeColor = buyColor;
                        CellStyle_.SelectionBackColor = fiveMarketSale.brush_back_data;
                        CellStyle_.SelectionForeColor = buyColor;
                        CellStyle_.Alignment = DataGridViewContentAlignment.MiddleRight;
                        CellStyle_.Padding = new Padding(1, 0, 1, 0);

                        fiveMarketSale.Columns[i].DefaultCellStyle = CellStyle_;
                    }
                    else if (i == 2)
                    {
                        fiveMarketSale.Columns[i].Width = 80;

                        DataGridViewCellStyle CellStyle_ = new DataGridViewCellStyle();
                        CellStyle_.BackColor = fiveMarketSale.brush_back_data;
                        CellStyle_.ForeColor = buyColor;
                        CellStyle_.SelectionBackColor = fiveMarketSale.brush_back_data;
                        CellStyle_.SelectionForeColor = buyColor;
                        CellStyle_.Alignment = DataGridViewContentAlignment.MiddleRight;
                        CellStyle_.Padding = new Padding(1, 0, 2, 0);
                        fiveMarketSale.Columns[i].DefaultCellStyle = CellStyle_;
                    }
                    else
                    {
                        fiveMarketSale.Columns[i].Visible = false;
                    }
                }

                // This grid-wide default is the lowest level of style inheritance. It fills in any
                // property that the row and column styles leave unset.
                DataGridViewCellStyle CellStyle_2 = new DataGridViewCellStyle();
                CellStyle_2.BackColor = fiveMarketSale.brush_back_data;
                CellStyle_2.ForeColor = fiveMarketSale.brush_font_data;
                CellStyle_2.SelectionBackColor = fiveMarketSale.brush_back_data;
                CellStyle_2.SelectionForeColor = fiveMarketSale.brush_font_data;
                CellStyle_2.Alignment = DataGridViewContentAlignment.MiddleRight;
                fiveMarketSale.DefaultCellStyle = CellStyle_2;

                // In WinForms, RowsDefaultCellStyle outranks each column's DefaultCellStyle, so
                // saleColor becomes the text colour of every column in this grid. Padding and
                // alignment still come from the column styles, because this style leaves padding
                // unset.
                DataGridViewCellStyle CellStyle_3 = new DataGridViewCellStyle();
                CellStyle_3.BackColor = fiveMarketSale.brush_back_data;
                CellStyle_3.ForeColor = saleColor;
                CellStyle_3.SelectionBackColor = fiveMarketSale.brush_back_data;
                CellStyle_3.SelectionForeColor = saleColor;
                CellStyle_3.Alignment = DataGridViewContentAlignment.MiddleRight;

                fiveMarketSale.RowsDefaultCellStyle = CellStyle_3;
                fiveMarketSale.RowTemplate.Height = 20;
                fiveMarketSale.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;


                // The font family comes from GlobalValues.DrabetorGe.hangQing_Font_Name at a fixed
                // 11-point bold size. Rows stay 20 pixels high whatever font that name resolves
                // to.
                fiveMarketSale.Font = new Font(GlobalValues.DrabetorGe.hangQing_Font_Name, 11, FontStyle.Bold);

                fiveMarketSale.AllowUserToResizeColumns = false;
                fiveMarketSale.AllowUserToResizeRows = false;
                fiveMarketSale.VirtualMode = true;


                fiveMarketSale.GridColor = System.Drawing.Color.DarkRed;
                fiveMarketSale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                // Setting CellBorderStyle to None resets every side of AdvancedCellBorderStyle.
                // The Bottom line must come after it, or the single bottom line between rows would
                // be cleared.
                fiveMarketSale.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
                fiveMarketSale.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;

                // The handler is added on each call, so running this setup twice would attach it
                // twice.
                fiveMarketSale.CellFormatting += new DataGridViewCellFormattingEventHandler(this.DataGridView_FiveMarketSale_CellFormatting);
                fiveMarketSale.ReadOnly = true;
                // A disabled grid takes no focus, clicks or selection, so the ladder is
                // display-only.
                fiveMarketSale.Enabled = false;
                // ScrollBars is None and the height is fixed, so rows that do not fit in this
                // height cannot be scrolled into view.
                fiveMarketSale.Height = 101;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Mirrors initFiveMarketSale, with these differences: it sets AllowUserToAddRows and
        /// AutoGenerateColumns explicitly, uses buyColor for RowsDefaultCellStyle, leaves
        /// VirtualMode unset, and uses a height of 103.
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
                fiveMarketBuy.AllowUserToAddRows = true;
                fiveMarketBuy.AutoGenerateColumns = true;
                fiveMarketBuy.Tag = 9999;

                // Same placeholder binding as in the sale grid. It gives the loop generated
                // columns, and initPopupListBuy later replaces the list.
                BindingList<PopupInfo> list = new BindingList<PopupInfo>();
                list.Add(new PopupInfo());
                fiveMarketBuy.DataSource = list;
                fiveMarketBuy.ColumnHeadersVisible = false;
                fiveMarketBuy.setStyle(GlobalValues.DrabetorGe, true);

                ColorConverter convert = new ColorConverter();
                fiveMarketBuy.brush_back_data = (Color)convert.ConvertFromString("Control");

                for (int i = 0; i < fiveMarketBuy.Columns.Count; i++)
                {
                    if (i == 0)
                    {
                        fiveMarketBuy.Columns[i].Width = 52;

                        DataGridViewCellStyle CellStyle_ = new DataGridViewCellStyle();
                        CellStyle_.BackColor = fiveMarketBuy.brush_back_data;
                        CellStyle_.ForeColor = fiveMarketBuy.brush_font_data;
                        CellStyle_.SelectionBackColor = fiveMarketBuy.brush_back_data;
                        CellStyle_.SelectionForeColor = fiveMarketBuy.brush_font_data;
                        CellStyle_.Alignment = DataGridViewContentAlignment.MiddleRight;
                        CellStyle_.Padding = new Padding(0, 0, 0, 0);

                        fiveMarketBuy.Columns[i].DefaultCellStyle = CellStyle_;

                    }
                    else if (i == 1)
                    {
                        fiveMarketBuy.Columns[i].Width = 88;

                        DataGridViewCellStyle CellStyle_ = new DataGridViewCellStyle();
                        CellStyle_.BackColor = fiveMarketBuy.brush_back_data;
                        CellStyle_.ForeColor = buyColor;
                        CellStyle_.SelectionBackColor = fiveMarketBuy.brush_back_data;
                        CellStyle_.SelectionForeColor = buyColor;
                        CellStyle_.Alignment = DataGridViewContentAlignment.MiddleRight;
                        CellStyle_.Padding = new Padding(1, 0, 1, 0);

                        fiveMarketBuy.Columns[i].DefaultCellStyle = CellStyle_;
                    }
                    else if (i == 2)
                    {
                        fiveMarketBuy.Columns[i].Width = 80;

                        DataGridViewCellStyle CellStyle_ = new DataGridViewCellStyle();
                        CellStyle_.BackColor = fiveMarketBuy.brush_back_data;
                        CellStyle_.ForeColor = buyColor;
                        CellStyle_.SelectionBackColor = fiveMarketBuy.brush_back_data;
                        CellStyle_.SelectionForeColor = buyColor;
                        CellStyle_.Alignment = DataGridViewContentAlignment.MiddleRight;
                        CellStyle_.Padding = new Padding(1, 0, 2, 0);
                        fiveMarketBuy.Columns[i].DefaultCellStyle = CellStyle_;
                    }
                    else
                    {
                        fiveMarketBuy.Columns[i].Visible = false;
                    }
                }

                DataGridViewCellStyle CellStyle_2 = new DataGridViewCellStyle();
                CellStyle_2.BackColor = fiveMarketBuy.brush_back_data;
                CellStyle_2.ForeColor = fiveMarketBuy.brush_font_data;
                CellStyle_2.SelectionBackColor = fiveMarketBuy.brush_back_data;
                CellStyle_2.SelectionForeColor = fiveMarketBuy.brush_font_data;
                CellStyle_2.Alignment = DataGridViewContentAlignment.MiddleRight;
                fiveMarketBuy.DefaultCellStyle = CellStyle_2;

                DataGridViewCellStyle CellStyle_3 = new DataGridViewCellStyle();
                CellStyle_3.BackColor = fiveMarketBuy.brush_back_data;
                // Because RowsDefaultCellStyle outranks column styles, buyColor is the text colour
                // of every column in this grid, including column 0.
                CellStyle_3.ForeColor = buyColor;
                CellStyle_3.SelectionBackColor = fiveMarketBuy.brush_back_data;
                CellStyle_3.SelectionForeColor = buyColor;
                CellStyle_3.Alignment = DataGridViewContentAlignment.MiddleRight;

                fiveMarketBuy.RowsDefaultCellStyle = CellStyle_3;
                fiveMarketBuy.RowTemplate.Height = 20;
                fiveMarketBuy.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;


                fiveMarketBuy.Font = new Font(GlobalValues.DrabetorGe.hangQing_Font_Name, 11, FontStyle.Bold);

                fiveMarketBuy.AllowUserToResizeColumns = false;
                fiveMarketBuy.AllowUserToResizeRows = false;

                fiveMarketBuy.GridColor = System.Drawing.Color.DarkRed;
                fiveMarketBuy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                fiveMarketBuy.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
                fiveMarketBuy.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;

                // As with the sale grid, the handler is added again on each call to this method.
                fiveMarketBuy.CellFormatting += new DataGridViewCellFormattingEventHandler(this.DataGridView_FiveMarketBuy_CellFormatting);

                fiveMarketBuy.ReadOnly = true;
                fiveMarketBuy.Enabled = false;
                fiveMarketBuy.Height = 103;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// This runs each time a sale-grid cell is painted. It reapplies saleColor per cell, on top
        /// of the inherited styles.
        /// </summary>
        private void DataGridView_FiveMarketSale_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // The check skips indexes at or past Rows.Count, which can come with a negative or
                // out-of-range index during layout.
                if (e == null || e.RowIndex >= fiveMarketSale.Rows.Count)
                {
                    return;
                }

                // Only rows 0 to 4 (the five price levels) and columns after 0 are recoloured.
                // Column 0 and any row past the fifth keep the inherited colour. For example, row
                // 2, column 1 gets saleColor, and row 2, column 0 does not.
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
        /// Same as the sale handler, with buyColor applied to rows 0 to 4 and columns after 0.
        /// </summary>
        private void DataGridView_FiveMarketBuy_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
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
        /// Builds the five sale rows and binds them to fiveMarketSale. The list is held in
        /// popUpListSale so clearPopupList can reset the same objects later.
        /// </summary>
        private void initPopupListSale()
        {
            try
            {
                this.popUpListSale = new BindingList<PopupInfo>();
                ColorConverter convert = new ColorConverter();
                // These locals hide the form fields of the same names. They are parsed from the
                // same two strings, so the values match the fields.
                Color buyColor = (Color)convert.ConvertFromString("#FFFF2D2D");
                Color saleColor = (Color)convert.ConvertFromString("#FF00AE00");
                PopupInfo popupInfo = new PopupInfo();
                // The labels are added with keys _5 down to _1, so the sale grid shows level 5 at
                // the top and level 1 at the bottom, next to the buy grid, which runs 1 to 5.
                popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_5", null);
                // Price and quantity start as FiveMarket_SpaceString, the same value
                // clearPopupList writes back. Each row also carries its own font colours in the
                // cellFontColor fields.
                popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.cellFontColor_name = saleColor;
                popupInfo.cellFontColor_price = saleColor;
                popupInfo.cellFontColor_quantity = saleColor;
                this.popUpListSale.Add(popupInfo);
                popupInfo = new PopupInfo();
                popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_4", null);
                popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.cellFontColor_name = saleColor;
                popupInfo.cellFontColor_price = saleColor;
                popupInfo.cellFontColor_quantity = saleColor;
                this.popUpListSale.Add(popupInfo);
                popupInfo = new PopupInfo();
                popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_3", null);
                popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.cellFontColor_name = saleColor;
                popupInfo.cellFontColor_price = saleColor;
                popupInfo.cellFontColor_quantity = saleColor;
                this.popUpListSale.Add(popupInfo);
                popupInfo = new PopupInfo();
                popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_2", null);
                popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.cellFontColor_name = saleColor;
                popupInfo.cellFontColor_price = saleColor;
                popupInfo.cellFontColor_quantity = saleColor;
                this.popUpListSale.Add(popupInfo);
                popupInfo = new PopupInfo();
                popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_1", null);
                popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.cellFontColor_name = saleColor;
                popupInfo.cellFontColor_price = saleColor;
                popupInfo.cellFontColor_quantity = saleColor;
                this.popUpListSale.Add(popupInfo);
                // Rebinding replaces the one-row placeholder list from initFiveMarketSale.
                // popUpListSale and the grid now refer to the same BindingList.
                fiveMarketSale.DataSource = this.popUpListSale;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds the five buy rows, in level order 1 to 5, and binds them to fiveMarketBuy through
        /// popUpListBuy.
        /// </summary>
        private void initPopupListBuy()
        {
            try
            {
                this.popUpListBuy = new BindingList<PopupInfo>();
                ColorConverter convert = new ColorConverter();
                Color buyColor = (Color)convert.ConvertFromString("#FFFF2D2D");
                Color saleColor = (Color)convert.ConvertFromString("#FF00AE00");
                PopupInfo popupInfo = new PopupInfo();
                // Unlike the sale list, the labels run from _1 to _5, so buy level 1 is the top
                // row.
                popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_1", null);
                popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.cellFontColor_name = buyColor;
                popupInfo.cellFontColor_price = buyColor;
                popupInfo.cellFontColor_quantity = buyColor;
                this.popUpListBuy.Add(popupInfo);
                popupInfo = new PopupInfo();
                popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_2", null);
                popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.cellFontColor_name = buyColor;
                popupInfo.cellFontColor_price = buyColor;
                popupInfo.cellFontColor_quantity = buyColor;
                this.popUpListBuy.Add(popupInfo);
                popupInfo = new PopupInfo();
                popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_3", null);
                popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.cellFontColor_name = buyColor;
                popupInfo.cellFontColor_price = buyColor;
                popupInfo.cellFontColor_quantity = buyColor;
                this.popUpListBuy.Add(popupInfo);
                popupInfo = new PopupInfo();
                popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_4", null);
                popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.cellFontColor_name = buyColor;
                popupInfo.cellFontColor_price = buyColor;
                popupInfo.cellFontColor_quantity = buyColor;
                this.popUpListBuy.Add(popupInfo);
                popupInfo = new PopupInfo();
                popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_5", null);
                popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.cellFontColor_name = buyColor;
                popupInfo.cellFontColor_price = buyColor;
                popupInfo.cellFontColor_quantity = buyColor;
                this.popUpListBuy.Add(popupInfo);
                // After this line, popUpListBuy is the list that clearPopupList iterates.
                fiveMarketBuy.DataSource = this.popUpListBuy;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void initPopupList()
        {
            try
            {
                // Each callee catches its own exceptions, so a failure while building the sale
                // list does not stop the buy list from being built.
                initPopupListSale();
                initPopupListBuy();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清空五档盘口行情数据
        /// </summary>
        void clearPopupList()
        {
            try
            {
                // The loop resets the same PopupInfo objects the grids are bound to, not new ones,
                // so the grids keep the same lists. Both lists must already exist: a call before
                // initPopupList throws on Count, and that exception is only logged.
                for (int i = 0; i < this.popUpListBuy.Count; i++)
                {
                    // Rows whose name is an empty string keep their current price and quantity. A
                    // null name still counts as different from "" and is reset.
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
                // With stock null, updateFollowPriceReal does nothing, and the buy button's reads
                // of this.stock throw until a new stock is set.
                stock = null;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Wraps checkData with the buy-side code. An exception inside validation returns false, so
        /// the order is treated as invalid and not sent.
        /// </summary>
        private bool checkDataBuy()
        {
            try
            {
                // "1" is the same buy code that button_Strategy_Buy_Click writes into
                // orderInfo.buySale.
                return checkData("1");
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
                return false;
            }
        }

        private bool checkDataSale()
        {
            try
            {
                // "2" is passed as the sale-side code. The shown code writes "1" for buy orders.
                return checkData("2");
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
                return false;
            }
        }
        #endregion 盘口 卖一二三四五

        #region 买入、卖出 右侧按键

        /// <summary>
        /// Resets only the order fields of the tab that is currently selected: index 0 is the buy
        /// tab and index 1 is the sale tab. Any other index leaves everything unchanged.
        /// </summary>
        public void clearOrderData()
        {
            try
            {
                if (tabControl_TradeStrategy_Trade.SelectedIndex == 0)
                {
                    // Setting SelectedIndex to 0 throws if the combo box has no items. The catch
                    // logs it, and the remaining fields on that tab are then not reset.
                    comboBox_OrderType_TradeFutures_Buy.SelectedIndex = 0;
                    comboBox_ValidDate_TradeFutures_Buy.SelectedIndex = 0;
                    textBox_TradeFutures_Buy_OrderPrice.Text = "";
                    textBox_TradeFutures_Buy_OrderNumber.Text = "";
                    comboBox_KaiPing_Buy.SelectedIndex = 0;
                    // The price box was just emptied, but updateFollowPrice fills it again
                    // straight away from the current stock if the follow-price box on this tab is
                    // checked.
                    updateFollowPrice();
                }
                else if (tabControl_TradeStrategy_Trade.SelectedIndex == 1)
                {
                    comboBox_OrderType_TradeFutures_Sale.SelectedIndex = 0;
                    comboBox_ValidDate_TradeFutures_Sale.SelectedIndex = 0;
                    textBox_TradeFutures_Sale_OrderPrice.Text = "";
                    textBox_TradeFutures_Sale_OrderNumber.Text = "";
                    comboBox_KaiPing_Sale.SelectedIndex = 0;
                    updateFollowPrice();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Copies the opposite side's price into the active tab's price box, but only when a stock
        /// is set and that tab's follow-price box is checked. The tab that is not selected is never
        /// updated.
        /// </summary>
        private void updateFollowPriceReal()
        {
            try
            {
                if (stock != null)
                {
                    if (tabControl_TradeStrategy_Trade.SelectedIndex == 0 && checkBox_TradeFutures_Buy_Price.Checked)
                    {
                        // A buy order takes stock.salePrice and a sale order takes stock.buyPrice,
                        // each formatted by getMarketHideData before it is shown.
                        textBox_TradeFutures_Buy_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                    }
                    else if (tabControl_TradeStrategy_Trade.SelectedIndex == 1 && checkBox_TradeFutures_Sale_Price.Checked)
                    {
                        textBox_TradeFutures_Sale_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                    }

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Controls may only be touched on the UI thread, so calls from another thread are sent
        /// there through Invoke. That caller waits until the update has run.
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

        /// <summary>
        /// 买入按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Strategy_Buy_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略交易窗体买入按钮操作");
                // The order is built only when showLogin() returns false and checkDataBuy()
                // returns true. Otherwise the click has no further effect.
                if(!showLogin())
                if (checkDataBuy())
                {

                    NetInfo netInfo = new NetInfo();

                    netInfo.code = CommandCode.ORDER;
                    netInfo.todayCanUse = FormTradeFutures.userType;
                    netInfo.clientNo = GlobalValues.CurrentUserFutures;
                    // A new local number is taken before the confirmation dialog, so an order
                    // cancelled at that dialog still uses up a number.
                    netInfo.localSystemCode = GlobalFunctions.getNextLocalNumberStrategy();
                    // A null stock makes this line throw. The catch at the end logs it, and
                    // nothing is sent.
                    netInfo.exchangeCode = this.stock.jiaoyisuo;

                    CommonClassLib.OrderInfo orderInfo = new CommonClassLib.OrderInfo();
                    orderInfo.exchangeCode = this.stock.jiaoyisuo;
                    orderInfo.code = this.stock.code;
                    orderInfo.orderNumber = textBox_TradeFutures_Buy_OrderNumber.Text;
                    orderInfo.orderPrice = textBox_TradeFutures_Buy_OrderPrice.Text;
                    // The order type comes from the selected ComboboxInfo's value, while the
                    // confirmation shows the combo box's Text. If no ComboboxInfo is selected, the
                    // cast gives null and the dereference throws.
                    orderInfo.priceType = (comboBox_OrderType_TradeFutures_Buy.SelectedItem as BaseLib.Bean.ComboboxInfo).value;
                    orderInfo.buySale = "1";
                    orderInfo.FIsRiskOrder = "C";
                    // The open/close choice is taken from the combo box's displayed Text, not from
                    // a value.
                    orderInfo.addReduce = comboBox_KaiPing_Buy.Text;
                    orderInfo.accountNo = netInfo.accountNo;
                    orderInfo.userId = netInfo.clientNo;
                    // orderInfo is serialized into infoT here, so any change to orderInfo after
                    // this line would not reach the message that is sent.
                    netInfo.infoT = orderInfo.MyToString();

                    // The confirmation step runs only when common_order_notice_flag is exactly
                    // "1". Any other value, or a missing value, sends the order without asking.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        UseContract contract = GlobalFunctions.getContractInfoByStockInfo(this.stock);
                        // sendList is a form field that is reused on every click and must have at
                        // least eight slots (indexes 0 to 7). The confirmation dialog receives the
                        // same array.
                        sendList[0] = orderInfo.code;
                        sendList[1] = contract.ContractFName;
                        sendList[2] = GlobalFunctions.getBuySaleByCode(orderInfo.buySale);
                        sendList[3] = orderInfo.addReduce;
                        sendList[4] = comboBox_OrderType_TradeFutures_Buy.Text;
                        sendList[5] = orderInfo.orderPrice;
                        sendList[6] = orderInfo.orderNumber;
                        sendList[7] = "";
                        FormStrategyOrderConfirm frm = new FormStrategyOrderConfirm(sendList);
                        // Only Cancel stops the order. Every other dialog result goes on to send
                        // it.
                        if (frm.ShowDialog() == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    // This is the step that hands the order on to the strategy handler. Every field
                    // of netInfo and orderInfo above must be filled in before this call.
                    InfoHandler(this, new InfoEvent(new InfoData { Info = netInfo, InfoType = InfoType.TradeStrategy_Send_OrderInfo }));

                    // The entry fields are kept only when common_order_keep_data_flag is "1".
                    // Otherwise clearOrderData resets the selected tab after the order is sent.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        clearOrderData();
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // Any exception while building, confirming or sending is only logged. The user
                // gets no message, and the entry fields keep what was typed.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
