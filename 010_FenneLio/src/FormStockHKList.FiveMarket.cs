/*
 * Sets up the form's two five-level quote grids, one for buy levels and one for sell levels, and
 * the lists of rows they display. initFiveMarketBuy and initFiveMarketSale style each grid and
 * bind it to a one-row placeholder list so columns exist to style. They also attach the formatting
 * and mouse handlers. initPopupList then swaps in five-row BindingLists (popUpListSale,
 * popUpListBuy) and sizes each grid from the rowHeight set earlier, so it must run after the two
 * init methods. The CellFormatting handlers recolor cells with the shared buyColor and saleColor
 * fields, and clearPopupList blanks prices and quantities in both lists; every method logs
 * exceptions instead of throwing.
 */
using BaseLib;
using CommonFunction;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;

namespace FenneLio
{
    public partial class FormStockHKList : DummyDoc, FormInterface
    {
		/// <summary>
		/// change the end buyfiveMarket's 5 grid's pattern
		/// </summary>
		private void initFiveMarketBuy()
		{
			try
			{
				// ReadOnly is assigned again near the end of the method, so both assignments must
				// change if the grid is ever meant to be editable.
				this.fiveMarketBuy.ReadOnly = true;
				fiveMarketBuy.Name = "dataGridView_FiveMarketBuy";
				fiveMarketBuy.Margin = new Padding(0, 0, 0, 0);
				fiveMarketBuy.Dock = DockStyle.Top;
				fiveMarketBuy.ScrollBars = ScrollBars.None;
				this.fiveMarketBuy.AllowUserToAddRows = true;
                this.fiveMarketBuy.AutoGenerateColumns = true;
				this.fiveMarketBuy.Tag = 9999;

                // A single empty PopupInfo is bound so that AutoGenerateColumns builds columns
                // from PopupInfo before the loop below styles them by index; initPopupListBuy
                // later replaces this list with the real five rows.
                BindingList<PopupInfo> tmpListBind = new BindingList<PopupInfo>();
                tmpListBind.Add(new PopupInfo());
                this.fiveMarketBuy.DataSource = tmpListBind;

				this.fiveMarketBuy.ColumnHeadersVisible = false;
				// brush_back_data is assigned right after this call, so the system "Control" color
				// set next is the value left in that field, whatever setFiveStyle put there.
				fiveMarketBuy.setFiveStyle(GlobalValues.DrabetorGe);
                System.Drawing.ColorConverter cc = new System.Drawing.ColorConverter();
				fiveMarketBuy.brush_back_data = (Color)cc.ConvertFromString("Control");

				// Columns are styled by their position in the generated order: 0 is 52 px wide, 1
				// is 88 px and 2 is 80 px, so the visible width is 220 px; every column after
				// index 2 is hidden.
				for (int i = 0; i < this.fiveMarketBuy.Columns.Count; i++)
				{

					if (i == 0)
					{
						this.fiveMarketBuy.Columns[i].Width = 52;
                        DataGridViewCellStyle orderStyle = new DataGridViewCellStyle();
						// All backgrounds come from dataGrid_HangQing rather than from this grid,
						// so that grid must already be created and styled before this method runs.
						orderStyle.BackColor = this.dataGrid_HangQing.brush_back_data;
						orderStyle.ForeColor = this.dataGrid_HangQing.brush_font_data;

						orderStyle.SelectionBackColor = this.dataGrid_HangQing.brush_back_data;
						orderStyle.SelectionForeColor = this.dataGrid_HangQing.brush_font_data;

						orderStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
						orderStyle.Padding = new Padding(0, 0, 0, 0);
						this.fiveMarketBuy.Columns[i].DefaultCellStyle = orderStyle;
					}
					else if (i == 1)
					{
						this.fiveMarketBuy.Columns[i].Width = 88;
                        DataGridViewCellStyle orderCellStyle = new DataGridViewCellStyle();
						orderCellStyle.BackColor = this.dataGrid_HangQing.brush_back_data;
						orderCellStyle.ForeColor = this.buyColor;

						orderCellStyle.SelectionBackColor = this.dataGrid_HangQing.brush_back_data;
						orderCellStyle.SelectionForeColor = this.buyColor;

						orderCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
						// Padding is one pixel on each side here and (1, 0, 2, 0) in column 2,
						// which leaves two pixels on the right edge of the last visible column.
						orderCellStyle.Padding = new Padding(1, 0, 1, 0);
						this.fiveMarketBuy.Columns[i].DefaultCellStyle = orderCellStyle;
					}
					else if (i == 2)
					{
						this.fiveMarketBuy.Columns[i].Width = 80;
                        DataGridViewCellStyle orderCellStyle = new DataGridViewCellStyle();
						orderCellStyle.BackColor = this.dataGrid_HangQing.brush_back_data;
						orderCellStyle.ForeColor = this.buyColor;

						orderCellStyle.SelectionBackColor = this.dataGrid_HangQing.brush_back_data;
						orderCellStyle.SelectionForeColor = this.buyColor;

						orderCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
						orderCellStyle.Padding = new Padding(1, 0, 2, 0);
						this.fiveMarketBuy.Columns[i].DefaultCellStyle = orderCellStyle;
					}
					else
					{
						this.fiveMarketBuy.Columns[i].Visible = false;
					}
				}

                // The grid-level default repeats the buy color so any cell not covered by a column
                // style still shows in it.
                DataGridViewCellStyle orderCellStyle2 = new DataGridViewCellStyle();
				orderCellStyle2.BackColor = this.dataGrid_HangQing.brush_back_data;
				orderCellStyle2.ForeColor = this.buyColor;

				orderCellStyle2.SelectionBackColor = this.dataGrid_HangQing.brush_back_data;
				orderCellStyle2.SelectionForeColor = this.buyColor;

				orderCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
				this.fiveMarketBuy.DefaultCellStyle = orderCellStyle2;

                // WinForms resolves RowsDefaultCellStyle ahead of a column's DefaultCellStyle, so
                // these colors apply to all visible columns, column 0 included; widths and the
                // per-column paddings still hold because this style sets no padding.
                DataGridViewCellStyle orderCellStyle3 = new DataGridViewCellStyle();
				orderCellStyle3.BackColor = this.dataGrid_HangQing.brush_back_data;
				orderCellStyle3.ForeColor = this.buyColor;

				orderCellStyle3.SelectionBackColor = this.dataGrid_HangQing.brush_back_data;
				orderCellStyle3.SelectionForeColor = this.buyColor;

				orderCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
				this.fiveMarketBuy.RowsDefaultCellStyle = orderCellStyle3;

                // Font objects are immutable, so a new one is built with the same family and style
                // at 10 points and then assigned.
                Font fiveMarketSaleFont = new Font(this.fiveMarketBuy.Font.FontFamily.Name, Convert.ToSingle(10), this.fiveMarketBuy.Font.Style);
				this.fiveMarketBuy.Font = fiveMarketSaleFont;

				// rowHeight drives both the row template and the grid height computed in
				// initPopupListBuy, which is 18 * 5 + 3 = 93 px, or 94 px under the "hei" style.
				this.fiveMarketBuy.rowHeight = 18;
				this.fiveMarketBuy.RowTemplate.Height = this.fiveMarketBuy.rowHeight;
				this.fiveMarketBuy.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
				this.fiveMarketBuy.AllowUserToResizeColumns = false;
				this.fiveMarketBuy.AllowUserToResizeRows = false;
				this.fiveMarketBuy.GridColor = System.Drawing.Color.DarkRed;
                this.fiveMarketBuy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                // Turning off cell borders and then setting only the bottom edge to Single draws a
                // horizontal line under each row in the DarkRed GridColor.
                this.fiveMarketBuy.CellBorderStyle = DataGridViewCellBorderStyle.None;
                this.fiveMarketBuy.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;

				// Handlers are added with +=, so each extra call to this method adds another
				// subscription and the handler then runs once per subscription.
				this.fiveMarketBuy.CellFormatting += new DataGridViewCellFormattingEventHandler(this.DataGridView_FiveMarketBuy_CellFormatting);

				// 只读
				this.fiveMarketBuy.ReadOnly = true;
				this.fiveMarketBuy.Enabled = true;
				this.fiveMarketBuy.CellMouseClick += new DataGridViewCellMouseEventHandler(this.fiveMarketBuy_CellMouseClick);
				this.fiveMarketBuy.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(fiveMarketBuy_CellMouseDoubleClick);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// change fiveMarketSale's style
		/// </summary>
		private void initFiveMarketSale()
		{
			try
			{
				// Unlike the buy grid, AllowUserToAddRows and AutoGenerateColumns are not set
				// here, so the control's own settings for them stay in effect.
				this.fiveMarketSale.ReadOnly = true;

				this.fiveMarketSale.Name = "dataGridView_FiveMarketSale";
				this.fiveMarketSale.Margin = new Padding(0, 0, 0, 0);
				this.fiveMarketSale.Dock = DockStyle.Top;
				this.fiveMarketSale.ScrollBars = ScrollBars.None;

				this.fiveMarketSale.Tag = 9999;

                // Same placeholder binding as the buy grid; initPopupListSale replaces it with the
                // five sell rows.
                BindingList<PopupInfo> tmpListBind = new BindingList<PopupInfo>();
                tmpListBind.Add(new PopupInfo());
                this.fiveMarketSale.DataSource = tmpListBind;

				this.fiveMarketSale.ColumnHeadersVisible = false;
				fiveMarketSale.setFiveStyle(GlobalValues.DrabetorGe);
                System.Drawing.ColorConverter cc = new System.Drawing.ColorConverter();
				fiveMarketSale.brush_back_data = (Color)cc.ConvertFromString("Control");
				for (int i = 0; i < this.fiveMarketSale.Columns.Count; i++)
				{

					// Column layout matches the buy grid exactly, 52, 88 and 80 px, so the two
					// grids line up; only the text color differs, using saleColor.
					if (i == 0)
					{
						this.fiveMarketSale.Columns[i].Width = 52;
                        DataGridViewCellStyle orderStyle = new DataGridViewCellStyle();
						orderStyle.BackColor = this.dataGrid_HangQing.brush_back_data;
						orderStyle.ForeColor = this.dataGrid_HangQing.brush_font_data;

						orderStyle.SelectionBackColor = this.dataGrid_HangQing.brush_back_data;
						orderStyle.SelectionForeColor = this.dataGrid_HangQing.brush_font_data;

						orderStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
						orderStyle.Padding = new Padding(0, 0, 0, 0);
						this.fiveMarketSale.Columns[i].DefaultCellStyle = orderStyle;
					}
					else if (i == 1)
					{
						this.fiveMarketSale.Columns[i].Width = 88;
                        DataGridViewCellStyle orderCellStyle = new DataGridViewCellStyle();
						orderCellStyle.BackColor = this.dataGrid_HangQing.brush_back_data;
						orderCellStyle.ForeColor = this.saleColor;

						orderCellStyle.SelectionBackColor = this.dataGrid_HangQing.brush_back_data;
						orderCellStyle.SelectionForeColor = this.saleColor;

						orderCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
						orderCellStyle.Padding = new Padding(1, 0, 1, 0);
						this.fiveMarketSale.Columns[i].DefaultCellStyle = orderCellStyle;
					}
					else if (i == 2)
					{
						this.fiveMarketSale.Columns[i].Width = 80;
                        DataGridViewCellStyle orderCellStyle = new DataGridViewCellStyle();
						orderCellStyle.BackColor = this.dataGrid_HangQing.brush_back_data;
						orderCellStyle.ForeColor = this.saleColor;

						orderCellStyle.SelectionBackColor = this.dataGrid_HangQing.brush_back_data;
						orderCellStyle.SelectionForeColor = this.saleColor;

						orderCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
						orderCellStyle.Padding = new Padding(1, 0, 2, 0);
						this.fiveMarketSale.Columns[i].DefaultCellStyle = orderCellStyle;
					}
					else
					{
						this.fiveMarketSale.Columns[i].Visible = false;
					}
				}

                // Here the grid-level default uses the data font color from dataGrid_HangQing,
                // whereas the buy grid uses buyColor; the rows style below still applies
                // saleColor.
                DataGridViewCellStyle orderCellStyle2 = new DataGridViewCellStyle();
				orderCellStyle2.BackColor = this.dataGrid_HangQing.brush_back_data;
				orderCellStyle2.ForeColor = this.dataGrid_HangQing.brush_font_data;

				orderCellStyle2.SelectionBackColor = this.dataGrid_HangQing.brush_back_data;
				orderCellStyle2.SelectionForeColor = this.dataGrid_HangQing.brush_font_data;

				orderCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
				this.fiveMarketSale.DefaultCellStyle = orderCellStyle2;

                DataGridViewCellStyle orderCellStyle3 = new DataGridViewCellStyle();
				orderCellStyle3.BackColor = this.dataGrid_HangQing.brush_back_data;
				orderCellStyle3.ForeColor = this.saleColor;

				orderCellStyle3.SelectionBackColor = this.dataGrid_HangQing.brush_back_data;
				orderCellStyle3.SelectionForeColor = this.saleColor;

				orderCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
				this.fiveMarketSale.RowsDefaultCellStyle = orderCellStyle3;

                Font fiveMarketSaleFont = new Font(this.fiveMarketSale.Font.FontFamily.Name, Convert.ToSingle(10), this.fiveMarketSale.Font.Style);
				this.fiveMarketSale.Font = fiveMarketSaleFont;

				// The value 18 is read back by initPopupListSale to size this grid as 18 * 5 + 3 =
				// 93 px.
				this.fiveMarketSale.rowHeight = 18;
				this.fiveMarketSale.RowTemplate.Height = this.fiveMarketSale.rowHeight;
				this.fiveMarketSale.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
				this.fiveMarketSale.AllowUserToResizeColumns = false;
				this.fiveMarketSale.AllowUserToResizeRows = false;
				// VirtualMode is turned on only for the sale grid.
				this.fiveMarketSale.VirtualMode = true;

				this.fiveMarketSale.GridColor = System.Drawing.Color.DarkRed;
                this.fiveMarketSale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.fiveMarketSale.CellBorderStyle = DataGridViewCellBorderStyle.None;
                this.fiveMarketSale.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;

				// Each call adds one more handler for formatting, click and double-click, as with
				// the buy grid.
				this.fiveMarketSale.CellFormatting += new DataGridViewCellFormattingEventHandler(this.DataGridView_FiveMarketSale_CellFormatting);

				// 只读
				this.fiveMarketSale.ReadOnly = true;
				this.fiveMarketSale.Enabled = true;
				this.fiveMarketSale.CellMouseClick += new DataGridViewCellMouseEventHandler(this.fiveMarketSale_CellMouseClick);
				this.fiveMarketSale.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(fiveMarketSale_CellMouseDoubleClick);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}


		/// <summary>
		/// 初始化五档弹出菜单
		/// </summary>
		private void initPopupList()
		{
			try
			{
                // The sale list is built first, then the buy list; each replaces the placeholder
                // data source bound in the matching init method.
                initPopupListSale();
                initPopupListBuy();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// 初始化卖出五档弹出菜单
		/// </summary>
		private void initPopupListSale()
		{
			try
			{
				// A new BindingList is created on every call, so any earlier list object held
				// elsewhere is no longer the one shown by the grid.
				this.popUpListSale = new BindingList<PopupInfo>();
				ColorConverter cc = new ColorConverter();
				Color cc_price = (Color)cc.ConvertFromString("#FFFF2D2D");
				Color cc_quantity = (Color)cc.ConvertFromString("#FF00AE00");

				PopupInfo sleInfo = null;

				// 卖5
				sleInfo = new PopupInfo();
				// Rows are added from level 5 down to level 1, so index 0 holds level 5 and index
				// 4 holds level 1; code that fills prices by index must follow this reversed
				// order.
				sleInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_5");
				// Price and quantity start as the placeholder string until quote data is written
				// into them.
				sleInfo.price = GlobalConstants.FiveMarket_SpaceString;
				sleInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
				// All three color fields of every sell row take the second converted color; the
				// buy rows use the first.
				sleInfo.cellFontColor_name = cc_quantity;
				sleInfo.cellFontColor_price = cc_quantity;
				sleInfo.cellFontColor_quantity = cc_quantity;
				this.popUpListSale.Add(sleInfo);

				// 卖4
				sleInfo = new PopupInfo();
				sleInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_4");
				sleInfo.price = GlobalConstants.FiveMarket_SpaceString;
				sleInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
				sleInfo.cellFontColor_name = cc_quantity;
				sleInfo.cellFontColor_price = cc_quantity;
				sleInfo.cellFontColor_quantity = cc_quantity;
				this.popUpListSale.Add(sleInfo);

				// 卖3
				sleInfo = new PopupInfo();
				sleInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_3");
				sleInfo.price = GlobalConstants.FiveMarket_SpaceString;
				sleInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
				sleInfo.cellFontColor_name = cc_quantity;
				sleInfo.cellFontColor_price = cc_quantity;
				sleInfo.cellFontColor_quantity = cc_quantity;
				this.popUpListSale.Add(sleInfo);

				// 卖2
				sleInfo = new PopupInfo();
				sleInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_2");
				sleInfo.price = GlobalConstants.FiveMarket_SpaceString;
				sleInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
				sleInfo.cellFontColor_name = cc_quantity;
				sleInfo.cellFontColor_price = cc_quantity;
				sleInfo.cellFontColor_quantity = cc_quantity;
				this.popUpListSale.Add(sleInfo);

				// 卖1
				sleInfo = new PopupInfo();
				sleInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_1");
				sleInfo.price = GlobalConstants.FiveMarket_SpaceString;
				sleInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
				sleInfo.cellFontColor_name = cc_quantity;
				sleInfo.cellFontColor_price = cc_quantity;
				sleInfo.cellFontColor_quantity = cc_quantity;
				this.popUpListSale.Add(sleInfo);

				// Binding the five-row list replaces the one-row placeholder.
				fiveMarketSale.DataSource = popUpListSale;

				// Five rows of rowHeight plus 3 px: with rowHeight 18 this gives 93 px, enough to
				// show every row without the scroll bars that initFiveMarketSale turned off.
				fiveMarketSale.Height = fiveMarketSale.rowHeight * 5 + 3;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// 初始化买入五档弹出菜单
		/// </summary>
		private void initPopupListBuy()
		{
			try
			{
				// Unlike the sell list, buy levels are added in ascending order, so index 0 is
				// level 1 and index 4 is level 5.
				this.popUpListBuy = new BindingList<PopupInfo>();
				ColorConverter cc = new ColorConverter();
				Color cc_price = (Color)cc.ConvertFromString("#FFFF2D2D");
				Color cc_quontity = (Color)cc.ConvertFromString("#FF00AE00");

                PopupInfo tmpInfo = new PopupInfo();
				// Level names come from the text lookup keyed by level, so the displayed labels
				// follow the current language table.
				tmpInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_1");
				tmpInfo.price = GlobalConstants.FiveMarket_SpaceString;
				tmpInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                tmpInfo.cellFontColor_name = cc_price;
                tmpInfo.cellFontColor_price = cc_price;
                tmpInfo.cellFontColor_quantity = cc_price;
				popUpListBuy.Add(tmpInfo);

				// 买2
				tmpInfo = new PopupInfo();
				tmpInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_2");
				tmpInfo.price = GlobalConstants.FiveMarket_SpaceString;
				tmpInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                tmpInfo.cellFontColor_name = cc_price;
                tmpInfo.cellFontColor_price = cc_price;
                tmpInfo.cellFontColor_quantity = cc_price;
				popUpListBuy.Add(tmpInfo);

				// 买3
				tmpInfo = new PopupInfo();
				tmpInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_3");
				tmpInfo.price = GlobalConstants.FiveMarket_SpaceString;
				tmpInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                tmpInfo.cellFontColor_name = cc_price;
                tmpInfo.cellFontColor_price = cc_price;
                tmpInfo.cellFontColor_quantity = cc_price;
				popUpListBuy.Add(tmpInfo);

				// 买4
				tmpInfo = new PopupInfo();
				tmpInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_4");
				tmpInfo.price = GlobalConstants.FiveMarket_SpaceString;
				tmpInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                tmpInfo.cellFontColor_name = cc_price;
                tmpInfo.cellFontColor_price = cc_price;
                tmpInfo.cellFontColor_quantity = cc_price;
				popUpListBuy.Add(tmpInfo);

				// 买5
				tmpInfo = new PopupInfo();
				tmpInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_5");
				tmpInfo.price = GlobalConstants.FiveMarket_SpaceString;
				tmpInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                tmpInfo.cellFontColor_name = cc_price;
                tmpInfo.cellFontColor_price = cc_price;
                tmpInfo.cellFontColor_quantity = cc_price;
				popUpListBuy.Add(tmpInfo);

				// Binding replaces the one-row placeholder set in initFiveMarketBuy.
				fiveMarketBuy.DataSource = popUpListBuy;
				// Under the "hei" style the buy grid gets one extra pixel, 18 * 5 + 4 = 94 px,
				// while every other style uses 93 px like the sell grid.
				if (GlobalValues.selectedStyle == "hei")
				{
					fiveMarketBuy.Height = fiveMarketBuy.rowHeight * 5 + 4;
				}
				else
				{
					fiveMarketBuy.Height = fiveMarketBuy.rowHeight * 5 + 3;
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}



		/// <summary>
		/// designate 买盘的cell字体颜色
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DataGridView_FiveMarketBuy_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{

			try
			{
				// Returns when there are no event args or when the row index is past the bound
				// rows, so formatting never indexes beyond the list.
				if (e == null || e.RowIndex >= this.fiveMarketBuy.Rows.Count)
				{
					return;
				}
				// Only the first five rows and columns after 0 are recolored, so the level-name
				// column keeps its column style; setting the selection color too keeps the text
				// color unchanged when a row is selected.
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

		/// <summary>
		/// designate 卖盘的cell字体颜色
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DataGridView_FiveMarketSale_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				// Same guard as the buy handler, checked against the sell grid's row count.
				if (e == null || e.RowIndex >= this.fiveMarketSale.Rows.Count)
				{
					return;
				}
				// Sell prices and quantities in the first five rows are forced to saleColor on
				// every paint, whatever color the styles set earlier.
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
		/// 清空五档数据
		/// </summary>
		private void clearPopupList()
		{
			try
			{
				// Rows whose name is empty are skipped; for the rest only price and quantity go
				// back to the placeholder string and the level name is kept.
				for (int i = 0; i < popUpListBuy.Count; i++)
				{
					if (popUpListBuy[i].name != "")
					{
						popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
                        popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
					}
				}
				// If initPopupList has not run, these lists are null; the resulting exception is
				// caught and logged, and nothing is cleared.
				for (int i = 0; i < popUpListSale.Count; i++)
				{
					if (popUpListSale[i].name != "")
					{
						popUpListSale[i].price = GlobalConstants.FiveMarket_SpaceString;
						popUpListSale[i].quantity = GlobalConstants.FiveMarket_SpaceString;
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

	}
}
