/*
 * Builds the form's five-level quote panel and keeps the order inputs in step with it.
 * initFiveMarket sets the buy and sell colours, stacks a spacer label, the sell grid and the buy
 * grid in one panel, styles each grid, and then binds each grid to a five-row list of placeholder
 * quotes. The selected tab (0 for buy, 1 for sell) decides which order fields clearOrderData
 * resets and which quote price updateFollowPrice copies in. The stock field is shared state:
 * checkDataBuy fills it when it is empty, clearPopupList empties it, and follow-price updates do
 * nothing while it is null. Every method catches its own exceptions and logs them instead of
 * throwing.
 */
using BaseLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace VelnoVik
{
	public partial class FormTradeStockAM : DummyDoc, FormInterface
	{
		/// <summary>
		/// Resets the active tab's order type to its first entry and empties the price and quantity
		/// boxes; any tab index other than 0 or 1 leaves everything as it is. The closing
		/// updateFollowPrice call refills the price at once when that tab's follow-price box is
		/// checked, so a cleared price may not stay empty.
		/// </summary>
		public void clearOrderData()
		{
			try
			{
				if (this.tabControl_StockHK_Trade.SelectedIndex == 0)
				{
					this.comboBox_OrderType_StockHK_Buy.SelectedIndex = 0;
					this.textBox_StockHK_Buy_OrderPrice.Text = "";
					this.textBox_StockHK_Buy_OrderQuantity.Text = "";
					this.updateFollowPrice();
				}
				else if (this.tabControl_StockHK_Trade.SelectedIndex == 1)
				{
					this.comboBox_OrderType_StockHK_Sale.SelectedIndex = 0;
					this.textBox_StockHK_Sale_OrderPrice.Text = "";
					this.textBox_StockHK_Sale_OrderQuantity.Text = "";
					this.updateFollowPrice();
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Copies the opposite side of the quote into the order price: a buy order follows the
		/// stock's salePrice and a sell order follows its buyPrice. Nothing changes when no stock
		/// is loaded or the active tab's follow box is unchecked. The value passes through
		/// getMarketHideData before it is shown.
		/// </summary>
		private void updateFollowPriceReal()
		{
			try
			{
				if (this.stock != null)
				{
					if (this.tabControl_StockHK_Trade.SelectedIndex == 0 && this.checkBox_TradeStockHK_Buy_Price.Checked)
					{
						this.textBox_StockHK_Buy_OrderPrice.Text = GlobalFunctions.getMarketHideData(this.stock.salePrice);
					}
					else if (this.tabControl_StockHK_Trade.SelectedIndex == 1 && this.checkBox_TradeStockHK_Sale_Price.Checked)
					{
						this.textBox_StockHK_Sale_OrderPrice.Text = GlobalFunctions.getMarketHideData(this.stock.buyPrice);
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Can be called from a worker thread. Invoke runs the update synchronously on the form's
		/// thread, so the caller waits until the textbox is written. Calls already on the UI thread
		/// go straight through.
		/// </summary>
		private void updateFollowPrice()
		{
			try
			{
				if (base.InvokeRequired)
				{
					base.Invoke(new Action(() =>
					{
						this.updateFollowPriceReal();
					}));
				}
				else
				{
					this.updateFollowPriceReal();
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Styles the sell grid. A one-row BindingList is bound first so the grid has columns for
		/// the loop below to size and colour; initPopupList later swaps in the real five-row list.
		/// Columns 0, 1 and 2 stay visible at 52, 88 and 80 pixels wide, and every column after
		/// index 2 is hidden.
		/// </summary>
		private void initFiveMarketSale()
		{
			try
			{
				this.fiveMarketSale.ReadOnly = true;
				this.fiveMarketSale.Name = "dataGridView_FiveMarketSale";
				this.fiveMarketSale.Margin = new Padding(0);
				this.fiveMarketSale.Dock = DockStyle.Top;
				this.fiveMarketSale.ScrollBars = ScrollBars.None;
				this.fiveMarketSale.Tag = 9999;
				BindingList<PopupInfo> bindingList;
				bindingList = new BindingList<PopupInfo>();
				bindingList.Add(new PopupInfo());
				this.fiveMarketSale.DataSource = bindingList;
				this.fiveMarketSale.ColumnHeadersVisible = false;
				// setStyle runs first and its background is then replaced with the system Control
				// colour. The column styles built in the loop read brush_back_data, so this
				// override has to come before the loop or the columns would keep the setStyle
				// background.
				this.fiveMarketSale.setStyle(GlobalValues.DrabetorGe, true);
				ColorConverter colorConverter = new ColorConverter();
				this.fiveMarketSale.brush_back_data = (Color)colorConverter.ConvertFromString("Control");
				// Background and selection background are set to the same value in each column
				// style, so a selected row looks the same as an unselected one.
				for (int i = 0; i < this.fiveMarketSale.Columns.Count; i++)
				{
					if (i == 0)
					{
						this.fiveMarketSale.Columns[i].Width = 52;
						DataGridViewCellStyle dataGridViewCellStyle;
						dataGridViewCellStyle = new DataGridViewCellStyle();
						dataGridViewCellStyle.BackColor = this.fiveMarketSale.brush_back_data;
						dataGridViewCellStyle.ForeColor = this.fiveMarketSale.brush_font_data;
						dataGridViewCellStyle.SelectionBackColor = this.fiveMarketSale.brush_back_data;
						dataGridViewCellStyle.SelectionForeColor = this.fiveMarketSale.brush_font_data;
						dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
						dataGridViewCellStyle.Padding = new Padding(0);
						this.fiveMarketSale.Columns[i].DefaultCellStyle = dataGridViewCellStyle;
					}
					else if (i == 1)
					{
						this.fiveMarketSale.Columns[i].Width = 88;
						DataGridViewCellStyle dataGridViewCellStyle2;
						dataGridViewCellStyle2 = new DataGridViewCellStyle();
						dataGridViewCellStyle2.BackColor = this.fiveMarketSale.brush_back_data;
						dataGridViewCellStyle2.ForeColor = this.buyColor;
						dataGridViewCellStyle2.SelectionBackColor = this.fiveMarketSale.brush_back_data;
						dataGridViewCellStyle2.SelectionForeColor = this.buyColor;
						dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
						dataGridViewCellStyle2.Padding = new Padding(1, 0, 1, 0);
						this.fiveMarketSale.Columns[i].DefaultCellStyle = dataGridViewCellStyle2;
					}
					else if (i == 2)
					{
						this.fiveMarketSale.Columns[i].Width = 80;
						DataGridViewCellStyle dataGridViewCellStyle3;
						dataGridViewCellStyle3 = new DataGridViewCellStyle();
						dataGridViewCellStyle3.BackColor = this.fiveMarketSale.brush_back_data;
						dataGridViewCellStyle3.ForeColor = this.buyColor;
						dataGridViewCellStyle3.SelectionBackColor = this.fiveMarketSale.brush_back_data;
						dataGridViewCellStyle3.SelectionForeColor = this.buyColor;
						dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
						dataGridViewCellStyle3.Padding = new Padding(1, 0, 2, 0);
						this.fiveMarketSale.Columns[i].DefaultCellStyle = dataGridViewCellStyle3;
					}
					else
					{
						// Every column after index 2 is hidden, whatever else the bound item type
						// exposes.
						this.fiveMarketSale.Columns[i].Visible = false;
					}
				}
				DataGridViewCellStyle dataGridViewCellStyle4;
				dataGridViewCellStyle4 = new DataGridViewCellStyle();
				dataGridViewCellStyle4.BackColor = this.fiveMarketSale.brush_back_data;
				dataGridViewCellStyle4.ForeColor = this.fiveMarketSale.brush_font_data;
				dataGridViewCellStyle4.SelectionBackColor = this.fiveMarketSale.brush_back_data;
				dataGridViewCellStyle4.SelectionForeColor = this.fiveMarketSale.brush_font_data;
				dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
				this.fiveMarketSale.DefaultCellStyle = dataGridViewCellStyle4;
				// The row default style carries the sell colour. At paint time the CellFormatting
				// handler recolours columns 1 and up of the first five rows in saleColor anyway.
				DataGridViewCellStyle dataGridViewCellStyle5;
				dataGridViewCellStyle5 = new DataGridViewCellStyle();
				dataGridViewCellStyle5.BackColor = this.fiveMarketSale.brush_back_data;
				dataGridViewCellStyle5.ForeColor = this.saleColor;
				dataGridViewCellStyle5.SelectionBackColor = this.fiveMarketSale.brush_back_data;
				dataGridViewCellStyle5.SelectionForeColor = this.saleColor;
				dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
				this.fiveMarketSale.RowsDefaultCellStyle = dataGridViewCellStyle5;
				this.fiveMarketSale.RowTemplate.Height = 20;
				this.fiveMarketSale.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
				this.fiveMarketSale.Font = new Font(GlobalValues.DrabetorGe.hangQing_Font_Name, 11f, FontStyle.Bold);
				this.fiveMarketSale.AllowUserToResizeColumns = false;
				this.fiveMarketSale.AllowUserToResizeRows = false;
				this.fiveMarketSale.VirtualMode = true;
				this.fiveMarketSale.GridColor = Color.DarkRed;
				this.fiveMarketSale.BorderStyle = BorderStyle.FixedSingle;
				this.fiveMarketSale.CellBorderStyle = DataGridViewCellBorderStyle.None;
				this.fiveMarketSale.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
				// The handler is attached once, here, so calling this method a second time would
				// attach it twice.
				this.fiveMarketSale.CellFormatting += this.DataGridView_FiveMarketSale_CellFormatting;
				this.fiveMarketSale.ReadOnly = true;
				// A disabled grid takes no clicks, selection or scrolling, so it works only as a
				// display. ReadOnly is set again here as well as at the top.
				this.fiveMarketSale.Enabled = false;
				this.fiveMarketSale.Height = 101;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Mirrors the sell grid setup, with these differences: the row default colour is buyColor,
		/// AllowUserToAddRows and AutoGenerateColumns are set explicitly, VirtualMode is not turned
		/// on, and the height is 103 instead of 101.
		/// </summary>
		private void initFiveMarketBuy()
		{
			try
			{
				this.fiveMarketBuy.ReadOnly = true;
				this.fiveMarketBuy.Name = "dataGridView_FiveMarketBuy";
				this.fiveMarketBuy.Margin = new Padding(0);
				this.fiveMarketBuy.Dock = DockStyle.Top;
				this.fiveMarketBuy.ScrollBars = ScrollBars.None;
				this.fiveMarketBuy.AllowUserToAddRows = true;
				this.fiveMarketBuy.AutoGenerateColumns = true;
				this.fiveMarketBuy.Tag = 9999;
				BindingList<PopupInfo> bindingList;
				bindingList = new BindingList<PopupInfo>();
				bindingList.Add(new PopupInfo());
				this.fiveMarketBuy.DataSource = bindingList;
				this.fiveMarketBuy.ColumnHeadersVisible = false;
				// As in the sell grid, the Control background must replace the setStyle background
				// before the column loop copies brush_back_data into each column style.
				this.fiveMarketBuy.setStyle(GlobalValues.DrabetorGe, true);
				ColorConverter colorConverter = new ColorConverter();
				this.fiveMarketBuy.brush_back_data = (Color)colorConverter.ConvertFromString("Control");
				for (int i = 0; i < this.fiveMarketBuy.Columns.Count; i++)
				{
					if (i == 0)
					{
						this.fiveMarketBuy.Columns[i].Width = 52;
						DataGridViewCellStyle dataGridViewCellStyle;
						dataGridViewCellStyle = new DataGridViewCellStyle();
						dataGridViewCellStyle.BackColor = this.fiveMarketBuy.brush_back_data;
						dataGridViewCellStyle.ForeColor = this.fiveMarketBuy.brush_font_data;
						dataGridViewCellStyle.SelectionBackColor = this.fiveMarketBuy.brush_back_data;
						dataGridViewCellStyle.SelectionForeColor = this.fiveMarketBuy.brush_font_data;
						dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
						dataGridViewCellStyle.Padding = new Padding(0);
						this.fiveMarketBuy.Columns[i].DefaultCellStyle = dataGridViewCellStyle;
					}
					else if (i == 1)
					{
						this.fiveMarketBuy.Columns[i].Width = 88;
						DataGridViewCellStyle dataGridViewCellStyle2;
						dataGridViewCellStyle2 = new DataGridViewCellStyle();
						dataGridViewCellStyle2.BackColor = this.fiveMarketBuy.brush_back_data;
						dataGridViewCellStyle2.ForeColor = this.buyColor;
						dataGridViewCellStyle2.SelectionBackColor = this.fiveMarketBuy.brush_back_data;
						dataGridViewCellStyle2.SelectionForeColor = this.buyColor;
						dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
						dataGridViewCellStyle2.Padding = new Padding(1, 0, 1, 0);
						this.fiveMarketBuy.Columns[i].DefaultCellStyle = dataGridViewCellStyle2;
					}
					else if (i == 2)
					{
						this.fiveMarketBuy.Columns[i].Width = 80;
						DataGridViewCellStyle dataGridViewCellStyle3;
						dataGridViewCellStyle3 = new DataGridViewCellStyle();
						dataGridViewCellStyle3.BackColor = this.fiveMarketBuy.brush_back_data;
						dataGridViewCellStyle3.ForeColor = this.buyColor;
						dataGridViewCellStyle3.SelectionBackColor = this.fiveMarketBuy.brush_back_data;
						dataGridViewCellStyle3.SelectionForeColor = this.buyColor;
						dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
						dataGridViewCellStyle3.Padding = new Padding(1, 0, 2, 0);
						this.fiveMarketBuy.Columns[i].DefaultCellStyle = dataGridViewCellStyle3;
					}
					else
					{
						this.fiveMarketBuy.Columns[i].Visible = false;
					}
				}
				DataGridViewCellStyle dataGridViewCellStyle4;
				dataGridViewCellStyle4 = new DataGridViewCellStyle();
				dataGridViewCellStyle4.BackColor = this.fiveMarketBuy.brush_back_data;
				dataGridViewCellStyle4.ForeColor = this.fiveMarketBuy.brush_font_data;
				dataGridViewCellStyle4.SelectionBackColor = this.fiveMarketBuy.brush_back_data;
				dataGridViewCellStyle4.SelectionForeColor = this.fiveMarketBuy.brush_font_data;
				dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
				this.fiveMarketBuy.DefaultCellStyle = dataGridViewCellStyle4;
				DataGridViewCellStyle dataGridViewCellStyle5;
				dataGridViewCellStyle5 = new DataGridViewCellStyle();
				dataGridViewCellStyle5.BackColor = this.fiveMarketBuy.brush_back_data;
				dataGridViewCellStyle5.ForeColor = this.buyColor;
				dataGridViewCellStyle5.SelectionBackColor = this.fiveMarketBuy.brush_back_data;
				dataGridViewCellStyle5.SelectionForeColor = this.buyColor;
				dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
				this.fiveMarketBuy.RowsDefaultCellStyle = dataGridViewCellStyle5;
				this.fiveMarketBuy.RowTemplate.Height = 20;
				this.fiveMarketBuy.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
				this.fiveMarketBuy.Font = new Font(GlobalValues.DrabetorGe.hangQing_Font_Name, 11f, FontStyle.Bold);
				this.fiveMarketBuy.AllowUserToResizeColumns = false;
				this.fiveMarketBuy.AllowUserToResizeRows = false;
				this.fiveMarketBuy.GridColor = Color.DarkRed;
				this.fiveMarketBuy.BorderStyle = BorderStyle.FixedSingle;
				this.fiveMarketBuy.CellBorderStyle = DataGridViewCellBorderStyle.None;
				this.fiveMarketBuy.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
				// The buy-side handler forces buyColor onto the price and quantity columns of the
				// first five rows on every paint.
				this.fiveMarketBuy.CellFormatting += this.DataGridView_FiveMarketBuy_CellFormatting;
				this.fiveMarketBuy.ReadOnly = true;
				this.fiveMarketBuy.Enabled = false;
				this.fiveMarketBuy.Height = 103;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Wires the quote panel together. The colours are set first because initFiveMarketBuy and
		/// initFiveMarketSale copy buyColor and saleColor into their cell styles. The real lists
		/// are bound last, after both grids are styled.
		/// </summary>
		private void initFiveMarket()
		{
			try
			{
				ColorConverter colorConverter = new ColorConverter();
				// These literals are repeated in initPopupListBuy and initPopupListSale for the
				// per-row colours. Changing one place without the other leaves the grid styles and
				// the row data in different colours.
				this.buyColor = (Color)colorConverter.ConvertFromString("#FFFF2D2D");
				this.saleColor = (Color)colorConverter.ConvertFromString("#FF00AE00");
				Label label;
				label = new Label();
				// Dock-Top controls are docked in reverse of the order they were added. The label
				// added last therefore sits at the very top, with the sell grid below it and the
				// buy grid at the bottom.
				this.panel_FiveMarket.Controls.Add(this.fiveMarketBuy);
				this.panel_FiveMarket.Controls.Add(this.fiveMarketSale);
				this.panel_FiveMarket.Controls.Add(label);
				this.initFiveMarketBuy();
				this.initFiveMarketSale();
				// The label only serves as a 20-pixel spacer, the same height as one grid row.
				label.Dock = DockStyle.Top;
				label.Height = 20;
				// This replaces the one-row placeholder lists bound during the grid setup.
				this.initPopupList();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Runs for each cell as it is painted. In the first five rows, every column except column
		/// 0 is forced to saleColor for both the normal and the selected foreground, whatever
		/// colour the column and row styles gave it. A null argument or a row index past the grid's
		/// rows is ignored.
		/// </summary>
		private void DataGridView_FiveMarketSale_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				if (e != null && e.RowIndex < this.fiveMarketSale.Rows.Count)
				{
					if (e.RowIndex < 5 && e.ColumnIndex > 0)
					{
						e.CellStyle.ForeColor = this.saleColor;
						e.CellStyle.SelectionForeColor = this.saleColor;
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Buy-side counterpart of the sell handler: the first five rows get buyColor in every
		/// column after column 0.
		/// </summary>
		private void DataGridView_FiveMarketBuy_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				if (e != null && e.RowIndex < this.fiveMarketBuy.Rows.Count)
				{
					if (e.RowIndex < 5 && e.ColumnIndex > 0)
					{
						e.CellStyle.ForeColor = this.buyColor;
						e.CellStyle.SelectionForeColor = this.buyColor;
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Builds the five sell rows with their label keys running from _5 down to _1. Because the
		/// sell grid sits directly above the buy grid, the row labelled _1 ends up next to the buy
		/// list's first row. Price and quantity start as FiveMarket_SpaceString, the same value
		/// clearPopupList restores.
		/// </summary>
		private void initPopupListSale()
		{
			try
			{
				this.popUpListSale = new BindingList<PopupInfo>();
				ColorConverter colorConverter = new ColorConverter();
				// This is the same colour literal as saleColor in initFiveMarket, built separately
				// for the per-row colour fields.
				Color saleFontColor = (Color)colorConverter.ConvertFromString("#FF00AE00");
				PopupInfo popupInfo = new PopupInfo();
				popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_5", null);
				popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
				popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
				popupInfo.cellFontColor_name = saleFontColor;
				popupInfo.cellFontColor_price = saleFontColor;
				popupInfo.cellFontColor_quantity = saleFontColor;
				this.popUpListSale.Add(popupInfo);
				popupInfo = new PopupInfo();
				popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_4", null);
				popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
				popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
				popupInfo.cellFontColor_name = saleFontColor;
				popupInfo.cellFontColor_price = saleFontColor;
				popupInfo.cellFontColor_quantity = saleFontColor;
				this.popUpListSale.Add(popupInfo);
				popupInfo = new PopupInfo();
				popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_3", null);
				popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
				popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
				popupInfo.cellFontColor_name = saleFontColor;
				popupInfo.cellFontColor_price = saleFontColor;
				popupInfo.cellFontColor_quantity = saleFontColor;
				this.popUpListSale.Add(popupInfo);
				popupInfo = new PopupInfo();
				popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_2", null);
				popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
				popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
				popupInfo.cellFontColor_name = saleFontColor;
				popupInfo.cellFontColor_price = saleFontColor;
				popupInfo.cellFontColor_quantity = saleFontColor;
				this.popUpListSale.Add(popupInfo);
				popupInfo = new PopupInfo();
				popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_1", null);
				popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
				popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
				popupInfo.cellFontColor_name = saleFontColor;
				popupInfo.cellFontColor_price = saleFontColor;
				popupInfo.cellFontColor_quantity = saleFontColor;
				this.popUpListSale.Add(popupInfo);
				// Rebinding replaces the placeholder list. The list is kept in popUpListSale so
				// clearPopupList can edit the rows in place.
				this.fiveMarketSale.DataSource = this.popUpListSale;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Builds the five buy rows in ascending key order, _1 through _5, so the _1 row sits at
		/// the top of the buy grid, just under the sell grid's _1 row.
		/// </summary>
		private void initPopupListBuy()
		{
			try
			{
				this.popUpListBuy = new BindingList<PopupInfo>();
				ColorConverter colorConverter = new ColorConverter();
				Color buyFontColor = (Color)colorConverter.ConvertFromString("#FFFF2D2D");
				PopupInfo popupInfo = new PopupInfo();
				popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_1", null);
				popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
				popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
				popupInfo.cellFontColor_name = buyFontColor;
				popupInfo.cellFontColor_price = buyFontColor;
				popupInfo.cellFontColor_quantity = buyFontColor;
				this.popUpListBuy.Add(popupInfo);
				popupInfo = new PopupInfo();
				popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_2", null);
				popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
				popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
				popupInfo.cellFontColor_name = buyFontColor;
				popupInfo.cellFontColor_price = buyFontColor;
				popupInfo.cellFontColor_quantity = buyFontColor;
				this.popUpListBuy.Add(popupInfo);
				popupInfo = new PopupInfo();
				popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_3", null);
				popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
				popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
				popupInfo.cellFontColor_name = buyFontColor;
				popupInfo.cellFontColor_price = buyFontColor;
				popupInfo.cellFontColor_quantity = buyFontColor;
				this.popUpListBuy.Add(popupInfo);
				popupInfo = new PopupInfo();
				popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_4", null);
				popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
				popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
				popupInfo.cellFontColor_name = buyFontColor;
				popupInfo.cellFontColor_price = buyFontColor;
				popupInfo.cellFontColor_quantity = buyFontColor;
				this.popUpListBuy.Add(popupInfo);
				popupInfo = new PopupInfo();
				popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_5", null);
				popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
				popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
				popupInfo.cellFontColor_name = buyFontColor;
				popupInfo.cellFontColor_price = buyFontColor;
				popupInfo.cellFontColor_quantity = buyFontColor;
				this.popUpListBuy.Add(popupInfo);
				// The list is kept in popUpListBuy so later code can change its rows without
				// rebinding.
				this.fiveMarketBuy.DataSource = this.popUpListBuy;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// popUpListSale and popUpListBuy stay null until this runs. A failure inside either
		/// builder is logged there, so the other builder still runs.
		/// </summary>
		private void initPopupList()
		{
			try
			{
				this.initPopupListSale();
				this.initPopupListBuy();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Puts price and quantity back to FiveMarket_SpaceString in every row whose name is not
		/// empty, then drops the loaded stock so updateFollowPriceReal stops filling in prices. If
		/// the lists were never built, the null list throws; the exception is logged and the stock
		/// is kept.
		/// </summary>
		private void clearPopupList()
		{
			try
			{
				for (int i = 0; i < this.popUpListBuy.Count; i++)
				{
					// Rows whose name is an empty string are left untouched; a null name is not
					// equal to "", so such a row is still reset.
					if (this.popUpListBuy[i].name != "")
					{
						this.popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
						this.popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
					}
				}
				for (int j = 0; j < this.popUpListSale.Count; j++)
				{
					if (this.popUpListSale[j].name != "")
					{
						this.popUpListSale[j].price = GlobalConstants.FiveMarket_SpaceString;
						this.popUpListSale[j].quantity = GlobalConstants.FiveMarket_SpaceString;
					}
				}
				this.stock = null;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Picks the property name shown by the order-type list for the current UI language, for
		/// example "zh-TW" gives "Name_zh_TW". Any language other than the three listed returns an
		/// empty string.
		/// </summary>
		private string getOrderTypeListDisplayMember()
		{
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
				return displayMember;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
				return "";
			}
		}

		/// <summary>
		/// Checks the buy inputs in a fixed order. The first failure shows a localized message,
		/// usually moves focus to the faulty box, and returns false, so the later checks are
		/// skipped.
		/// </summary>
		private bool checkDataBuy()
		{
			try
			{
				if (this.textBox_StockHK_Buy_Code.Text.Trim() == "")
				{
					MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100016", null));
					this.textBox_StockHK_Buy_Code.Focus();
					return false;
				}
				// The code must resolve to a known stock. The lookup only fills this.stock when no
				// stock is loaded, so a stock that is already loaded is kept and used for the
				// later checks even if the typed code differs.
				StockInfo stockInfoStockHK = GlobalFunctions.getStockInfoStockHK(this.textBox_StockHK_Buy_Code.Text.Trim());
				if (stockInfoStockHK == null)
				{
					MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100211", null));
					this.textBox_StockHK_Buy_Code.Focus();
					return false;
				}
				if (this.stock == null)
				{
					this.stock = stockInfoStockHK;
				}
				// A null result from getZiJinInfoByStockInfo for the stock stops validation. The
				// stock's currencyNo is inserted into the message, and no field receives focus.
				if (GlobalFunctions.getZiJinInfoByStockInfo(this.stock) == null)
				{
					string[] currencyArgs = new string[]
					{
						this.stock.currencyNo
					};
					MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", currencyArgs));
					return false;
				}
				if (this.textBox_StockHK_Buy_OrderPrice.Text.Trim() == "")
				{
					MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100017", null));
					this.textBox_StockHK_Buy_OrderPrice.Focus();
					return false;
				}
				// The parsed price must be above zero, so 0 and negative values are refused here
				// after the empty check.
				if (GlobalFunctions.PaseDecimal(this.textBox_StockHK_Buy_OrderPrice.Text.Trim()) <= 0m)
				{
					MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100018", null));
					this.textBox_StockHK_Buy_OrderPrice.Focus();
					return false;
				}
				if (this.textBox_StockHK_Buy_OrderQuantity.Text.Trim() == "")
				{
					MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100019", null));
					this.textBox_StockHK_Buy_OrderQuantity.Focus();
					return false;
				}
				// The parsed quantity must be above zero.
				if (GlobalFunctions.PaseInt(this.textBox_StockHK_Buy_OrderQuantity.Text.Trim()) <= 0)
				{
					MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100020", null));
					this.textBox_StockHK_Buy_OrderQuantity.Focus();
					return false;
				}
				// The quantity has to be a whole multiple of the stock's lot size. For example,
				// with FLotSize "500", a quantity of 1500 leaves 0 and passes, while 1200 leaves
				// 200 and is refused. If FLotSize parses to 0, the % throws DivideByZeroException,
				// and the catch returns false with no message shown.
				if (GlobalFunctions.PaseInt(this.textBox_StockHK_Buy_OrderQuantity.Text.Trim()) % GlobalFunctions.PaseInt(this.stock.FLotSize) != 0)
				{
					string[] lotSizeArgs = new string[]
					{
						this.stock.FLotSize
					};
					MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100021", lotSizeArgs));
					this.textBox_StockHK_Buy_OrderQuantity.Focus();
					return false;
				}
				// Reached only when every check above has passed.
				return true;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
				return false;
			}
		}
	}
}
