/*
 * Sets up and handles the fill-detail side of the order search form. It configures the KRX fill
 * grid and its events, builds the shared right-click menus for the fill and fill-total grids, and
 * routes refresh, column-header and export commands. Which grid, column file or refresh request
 * applies is decided each time by comparing the selected tab's Text with the known tab pages.
 * Refresh sends an InfoData request through InfoHandler, clears the matching shared detail lists
 * and marks the refresh in GlobalValues. Export asks for an .xlsx path, removes any existing file
 * there and hands the path to outportFilledDetailDataList.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.Menu;
using BaseLib.ZDMenuTrip;
using DevExpress.Skins;
using Microsoft.Office.Interop.Excel;
using FenneLio;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace VelnoVik.search
{
	public partial class FormSearchGuaDan : DummyDoc, FormInterface
	{

		private void initDataGridStockKRX_Fill()
		{
			try
			{
				dataGrid_FillStockKRX.BorderStyle = BorderStyle.None;
				dataGrid_FillStockKRX.ReadOnly = true;
				dataGrid_FillStockKRX.AllowDrop = false;
				dataGrid_FillStockKRX.Margin = new Padding(0, 0, 0, 0);
				dataGrid_FillStockKRX.Columns.Clear();
				dataGrid_FillStockKRX.InitColumns(GlobalValues.ColumnDisplayFile_Fill_StockKRX, false);
				dataGrid_FillStockKRX.AutoGenerateColumns = false;
				dataGrid_FillStockKRX.setSearchListStyle(GlobalValues.DrabetorGe);
				dataGrid_FillStockKRX.VirtualMode = true;
				dataGrid_FillStockKRX.CellDoubleClick += new DataGridViewCellEventHandler(DataGridView_FillStockKRX_CellDoubleClick);
				dataGrid_FillStockKRX.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_FillStockKRX_CellFormatting);
				dataGrid_FillStockKRX.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGrid_FillStockKRX_RowsAdded);
				dataGrid_FillStockKRX.CellClick += new DataGridViewCellEventHandler(dataGrid_FillStockKRX_CellClick);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// On double-click of a data row, reads the bound ChengJiaoDetailInfo and looks its code up
		/// with getStockInfoStockHK. The stock goes to sendStockInfo only when one is found and
		/// InfoHandler is set. Header clicks (RowIndex -1) and rows with an empty code do nothing.
		/// </summary>
		private void DataGridView_FillStockKRX_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("成交查询窗体双击一条港股成交数据操作");
				DoubleBufferDataGridView grid = sender as DoubleBufferDataGridView;
				if (e != null && e.RowIndex >= 0 && e.RowIndex < grid.Rows.Count)
				{
					ChengJiaoDetailInfo detail = grid.Rows[e.RowIndex].DataBoundItem as ChengJiaoDetailInfo;
					if (detail != null && !string.IsNullOrEmpty(detail.code))
					{
						StockInfo stockInfoStockHK = GlobalFunctions.getStockInfoStockHK(detail.code);
						if (stockInfoStockHK != null && InfoHandler != null)
						{
							sendStockInfo(stockInfoStockHK);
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
		/// Colours cells at paint time. The buySale column uses buyForeColor or saleForeColor when
		/// the value equals the buy or sale constant; any other value keeps the default colour.
		/// okNumber turns red when PaseInt gives more than zero, so "3" gives 3 and is red, while
		/// "0" is not. If an exception is thrown here, it is logged and the cell keeps its default
		/// style.
		/// </summary>
		private void DataGridView_FillStockKRX_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				DoubleBufferDataGridView grid = sender as DoubleBufferDataGridView;
				if (e != null && e.RowIndex >= 0 && e.RowIndex < grid.Rows.Count)
				{
					_ = e.ColumnIndex;
					ChengJiaoDetailInfo detail = grid.Rows[e.RowIndex].DataBoundItem as ChengJiaoDetailInfo;
					if (grid.Columns[e.ColumnIndex].Name == "buySale")
					{
						if (detail.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
						{
							e.CellStyle.ForeColor = GlobalValues.buyForeColor;
						}
						else if (detail.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
						{
							e.CellStyle.ForeColor = GlobalValues.saleForeColor;
						}
					}
					else if (grid.Columns[e.ColumnIndex].Name == "okNumber" && GlobalFunctions.PaseInt(detail.okNumber) > 0)
					{
						e.CellStyle.ForeColor = Color.Red;
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Runs for every batch of added rows and hands the grid to displayDataGridRow with 0. A
		/// failure there is logged so it does not escape the event.
		/// </summary>
		private void dataGrid_FillStockKRX_RowsAdded(object sender, EventArgs e)
		{
			try
			{
				GlobalFunctions.displayDataGridRow(sender as DoubleBufferDataGridView, 0);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Works from the selection rather than e.RowIndex, so the stock sent is that of
		/// SelectedRows[0]. Nothing is sent when no row is selected or the bound item is not a
		/// ChengJiaoDetailInfo.
		/// </summary>
		private void dataGrid_FillStockKRX_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("成交查询窗体港股单击一条数据操作");
				DoubleBufferDataGridView grid = sender as DoubleBufferDataGridView;
				if (grid.SelectedRows != null && grid.SelectedRows.Count > 0)
				{
					ChengJiaoDetailInfo detail = grid.SelectedRows[0].DataBoundItem as ChengJiaoDetailInfo;
					if (detail != null)
					{
						StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(detail.code);
						sendStockInfo(stockInfo);
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Builds the refresh item only. It is not placed in a menu here;
		/// MarketPopMenu_Fill_Opening inserts it when the fill menu opens, so this must run before
		/// that menu first opens.
		/// </summary>
		private void InitFillContentMenuItem()
		{
			toolStripMenuItem_FillRefresh = new ToolStripMenuItem();
			toolStripMenuItem_FillRefresh.Name = "toolStripMenuItem_Refresh";
			toolStripMenuItem_FillRefresh.Size = new Size(120, 22);
			toolStripMenuItem_FillRefresh.Text = GlobalFunctions.getTxtByKey("FormSearchFill_button_Frush", null);
			toolStripMenuItem_FillRefresh.Click += new EventHandler(toolStripMenuItem_FillRefresh_Click);
		}

		/// <summary>
		/// Reuses the refresh button's logic. Passing null sender and args works because
		/// button_Frush_Click reads neither.
		/// </summary>
		private void toolStripMenuItem_FillRefresh_Click(object sender, EventArgs e)
		{
			try
			{
				button_Frush_Click(null, null);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Refreshes the fill data of the active tab. Each branch first requires a logged-in user
		/// for that market, showing a message and stopping if there is none. It then sends the
		/// matching FillSearch_Send_FrushInfo request, records the refresh with FreshBtnSet and
		/// clears cached detail lists. If the selected tabs match no branch, nothing happens.
		/// </summary>
		private void button_Frush_Click(object sender, EventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("成交查询窗体刷新按钮操作");
				// Stock tab with the HK sub-tab. The HKEX and NASD lists are cleared together, and
				// the CN stock list as well when isTradeStockCN is set; the StockCN branch mirrors
				// this the other way round.
				if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageStock.Text && tabControl_GuaDanStockSearch.SelectedTab.Text == tabPageStockHK.Text)
				{
					if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
					{
						MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100058", null));
						return;
					}
					InfoData infoData = new InfoData();
					infoData.InfoType = InfoType.FillSearch_Send_FrushInfoStockHK;
					InfoHandler(this, new InfoEvent(infoData));
					FreshBtnSet();
					TradeDataManager.StockHKEX.ChengJiaoDetailDataList.Clear();
					TradeDataManager.StockNASD.ChengJiaoDetailDataList.Clear();
					if (GlobalValues.isTradeStockCN)
					{
						GlobalValues.ChengJiaoDetailDataListStockCN.Clear();
					}
				}
				else if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageFutures.Text)
				{
					if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
					{
						MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100059", null));
						return;
					}
					InfoData futuresInfo = new InfoData();
					futuresInfo.InfoType = InfoType.FillSearch_Send_FrushInfoFutures;
					// Unlike the stock branches, the futures lists are cleared and
					// isFrushFuturesCN is raised before the request goes through InfoHandler.
					GlobalValues.ChengJiaoDetailDataList.Clear();
					GlobalValues.TiaoqiDetailDataList.Clear();
					GlobalValues.isFrushFuturesCN = true;
					InfoHandler(this, new InfoEvent(futuresInfo));
					FreshBtnSet();
				}
				else if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageFuturesCN.Text)
				{
					// Which login is required depends on InnerTradeFlag: without the flag the
					// inner futures user must be set, with it the futures user. Both cases show
					// the same message.
					if (!GlobalValues.InnerTradeFlag && string.IsNullOrEmpty(GlobalValues.CurrentUserFuturesInner))
					{
						MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100059", null));
						return;
					}
					if (GlobalValues.InnerTradeFlag && string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
					{
						MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100059", null));
						return;
					}
					InfoData futuresInnerInfo = new InfoData();
					futuresInnerInfo.InfoType = InfoType.FillSearch_Send_FrushInfoFuturesInner;
					GlobalValues.ChengJiaoDetailDataListFuturesCN.Clear();
					// With InnerTradeFlag set, isFrushFutures is also raised before the request is
					// sent.
					if (GlobalValues.InnerTradeFlag)
					{
						GlobalValues.isFrushFutures = true;
					}
					InfoHandler(this, new InfoEvent(futuresInnerInfo));
					FreshBtnSet();
				}
				else if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageStockCN.Text)
				{
					if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockCN))
					{
						MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100060", null));
						return;
					}
					InfoData stockCNInfo = new InfoData();
					stockCNInfo.InfoType = InfoType.FillSearch_Send_FrushInfoStockCN;
					InfoHandler(this, new InfoEvent(stockCNInfo));
					FreshBtnSet();
					GlobalValues.ChengJiaoDetailDataListStockCN.Clear();
					if (GlobalValues.isTradeStockCN)
					{
						TradeDataManager.StockHKEX.ChengJiaoDetailDataList.Clear();
						TradeDataManager.StockNASD.ChengJiaoDetailDataList.Clear();
					}
				}
				else if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageStock.Text && tabControl_GuaDanStockSearch.SelectedTab.Text == tabPageStockAM.Text)
				{
					if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockAM))
					{
						MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100061", null));
						return;
					}
					InfoData stockAMInfo = new InfoData();
					stockAMInfo.InfoType = InfoType.FillSearch_Send_FrushInfoStockAM;
					InfoHandler(this, new InfoEvent(stockAMInfo));
					FreshBtnSet();
					TradeDataManager.StockHKEX.ChengJiaoDetailDataList.Clear();
					TradeDataManager.StockNASD.ChengJiaoDetailDataList.Clear();
					if (GlobalValues.isTradeStockCN)
					{
						GlobalValues.ChengJiaoDetailDataListStockCN.Clear();
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Stamps the shared refresh state in GlobalValues: the click time, this form's key from
		/// GetFromKey, and SearchFormIsFreshing set to true.
		/// </summary>
		private void FreshBtnSet()
		{
			GlobalValues.SearchFormClickFreshDt = DateTime.Now;
			GlobalValues.ClickFreshFormKey = GetFromKey();
			GlobalValues.SearchFormIsFreshing = true;
		}

		/// <summary>
		/// Creates one ZDContextMenuStrip shared by all seven fill grids, holding column-header,
		/// export and skin items. The refresh and auto-size items are added when the menu opens.
		/// Its height of 66 fits three 22-pixel items.
		/// </summary>
		private void initContentMenu_Fill()
		{
			try
			{
				toolStripMenuItem_SetColumnHead_Fill = new ToolStripMenuItem();
				toolStripMenuItem_DataExport_Fill = new ToolStripMenuItem();
				toolStripMenuItem_StyleSelf_Fill = new ToolStripMenuItem();
				toolStripMenuItem_SetSkin = new SetSkinMenu(InfoHandler, this);
				MarketPopMenu_Fill = new ZDContextMenuStrip();
				dataGrid_FillFutures.ContextMenuStrip = MarketPopMenu_Fill;
				dataGrid_FillStockHK.ContextMenuStrip = MarketPopMenu_Fill;
				dataGrid_FillStockCN.ContextMenuStrip = MarketPopMenu_Fill;
				dataGrid_FillStockAM.ContextMenuStrip = MarketPopMenu_Fill;
				dataGrid_FillSpotGold.ContextMenuStrip = MarketPopMenu_Fill;
				dataGrid_FillStockKRX.ContextMenuStrip = MarketPopMenu_Fill;
				dataGrid_FillINE.ContextMenuStrip = MarketPopMenu_Fill;
				MarketPopMenu_Fill.Items.AddRange(new ToolStripItem[]
				{
					toolStripMenuItem_SetColumnHead_Fill,
					toolStripMenuItem_DataExport_Fill,
					toolStripMenuItem_SetSkin
				});
				MarketPopMenu_Fill.Name = "MarketPopMenu";
				MarketPopMenu_Fill.Size = new Size(181, 66);
				MarketPopMenu_Fill.Opening += new CancelEventHandler(MarketPopMenu_Fill_Opening);
				toolStripMenuItem_SetColumnHead_Fill.Name = "toolStripMenuItem_SetColumnHead";
				toolStripMenuItem_SetColumnHead_Fill.Size = new Size(120, 22);
				toolStripMenuItem_SetColumnHead_Fill.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1", null);
				toolStripMenuItem_SetColumnHead_Fill.Click += new EventHandler(toolStripMenuItem_SetColumnHead_Fill_Click);
				toolStripMenuItem_DataExport_Fill.Name = "toolStripMenuItem_DataExport";
				toolStripMenuItem_DataExport_Fill.Size = new Size(120, 22);
				toolStripMenuItem_DataExport_Fill.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_DataExport_1", null);
				toolStripMenuItem_DataExport_Fill.Click += new EventHandler(toolStripMenuItem_DataExport_Fill_Click);
				toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
				toolStripMenuItem_SetSkin.Size = new Size(120, 22);
				toolStripMenuItem_SetSkin.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1", null);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Builds a second shared menu for the futures total, CN total and TiaoQi grids, with only
		/// column-header and skin items (2 × 22 = 44 pixels high). It assigns new objects to the
		/// same toolStripMenuItem_SetColumnHead_Fill and toolStripMenuItem_SetSkin fields as
		/// initContentMenu_Fill. After both run, those fields refer to whichever menu was built
		/// last, while each menu keeps its own item instances.
		/// </summary>
		private void initContentMenuFilledTotal_Fill()
		{
			try
			{
				toolStripMenuItem_SetColumnHead_Fill = new ToolStripMenuItem();
				toolStripMenuItem_SetSkin = new SetSkinMenu(InfoHandler, this);
				toolStripMenuItem_StyleSelf_Fill = new ToolStripMenuItem();
				MarketPopMenuFilledTotal_Fill = new ZDContextMenuStrip();
				dataGrid_FillFuturesTotal.ContextMenuStrip = MarketPopMenuFilledTotal_Fill;
				dataGrid_FillFuturesCN_Total.ContextMenuStrip = MarketPopMenuFilledTotal_Fill;
				dataGrid_FillFutures_TiaoQi.ContextMenuStrip = MarketPopMenuFilledTotal_Fill;
				MarketPopMenuFilledTotal_Fill.Items.AddRange(new ToolStripItem[]
				{
					toolStripMenuItem_SetColumnHead_Fill,
					toolStripMenuItem_SetSkin
				});
				MarketPopMenuFilledTotal_Fill.Name = "MarketPopMenuFilledTotal";
				MarketPopMenuFilledTotal_Fill.Size = new Size(181, 44);
				MarketPopMenuFilledTotal_Fill.Opening += new CancelEventHandler(MarketPopMenu_Opening);
				toolStripMenuItem_SetColumnHead_Fill.Name = "toolStripMenuItem_SetColumnHead";
				toolStripMenuItem_SetColumnHead_Fill.Size = new Size(120, 22);
				toolStripMenuItem_SetColumnHead_Fill.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1", null);
				toolStripMenuItem_SetColumnHead_Fill.Click += new EventHandler(toolStripMenuItem_SetColumnHead_Fill_Click);
				toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
				toolStripMenuItem_SetSkin.Size = new Size(120, 22);
				toolStripMenuItem_SetSkin.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1", null);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Each time the menu opens, adds the refresh item at the top and the auto-size item at the
		/// end. A ToolStripItem has one owner at a time, so adding it here moves it out of any
		/// other strip that held it.
		/// </summary>
		private void MarketPopMenu_Fill_Opening(object sender, CancelEventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("挂单查询窗体成交查询打开右键菜单操作");
				ContextMenuStrip menu = sender as ContextMenuStrip;
				if (menu == null)
				{
					return;
				}
				_ = menu.SourceControl;
				menu.Items.Insert(0, toolStripMenuItem_FillRefresh);
				menu.Items.Add(toolStripMenuItem_AutoSizeColumnsWidth);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Picks the grid and its column display file from the selected tabs. For example, the
		/// Futures main tab with the INE sub-tab gives dataGrid_FillINE and
		/// ColumnDisplayFile_Fill_INE, and any other futures sub-tab gives the general futures
		/// grid. FuturesCN maps to its total grid. When nothing matches, grid stays null and no
		/// dialog opens.
		/// </summary>
		private void toolStripMenuItem_SetColumnHead_Fill_Click(object sender, EventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("成交查询窗体右键菜单设置列头显示操作");
				DoubleBufferDataGridView grid = null;
				string columnFile = "";
				string mainTabText = tabControl_GuaDanSearch.SelectedTab.Text;
				string stockTabText = tabControl_GuaDanStockSearch.SelectedTab.Text;
				string futuresTabText = tabControlEx_futures.SelectedTab.Text;
				string stockHKText = tabPageStockHK.Text;
				string futuresText = tabPageFutures.Text;
				string stockCNText = tabPageStockCN.Text;
				string futuresCNText = tabPageFuturesCN.Text;
				string stockAMText = tabPageStockAM.Text;
				string stockKRXText = tabPageStockKRX.Text;
				if (mainTabText == tabPageStock.Text && stockTabText == stockHKText)
				{
					columnFile = GlobalValues.ColumnDisplayFile_Fill_StockHK;
					grid = dataGrid_FillStockHK;
				}
				else if (mainTabText == futuresText)
				{
					if (futuresTabText == tabPage_INE.Text)
					{
						columnFile = GlobalValues.ColumnDisplayFile_Fill_INE;
						grid = dataGrid_FillINE;
					}
					else
					{
						columnFile = GlobalValues.ColumnDisplayFile_Fill_Futures;
						grid = dataGrid_FillFutures;
					}
				}
				else if (mainTabText == stockCNText)
				{
					columnFile = GlobalValues.ColumnDisplayFile_Fill_StockCN;
					grid = dataGrid_FillStockCN;
				}
				else if (mainTabText == futuresCNText)
				{
					columnFile = GlobalValues.ColumnDisplayFile_Fill_FuturesCNTotal;
					grid = dataGrid_FillFuturesCN_Total;
				}
				else if (mainTabText == tabPageStock.Text && stockTabText == stockAMText)
				{
					columnFile = GlobalValues.ColumnDisplayFile_Fill_StockAM;
					grid = dataGrid_FillStockAM;
				}
				else if (mainTabText == tabPageStock.Text && stockTabText == stockKRXText)
				{
					columnFile = GlobalValues.ColumnDisplayFile_Fill_StockKRX;
					grid = dataGrid_FillStockKRX;
				}
				// The conditions short-circuit, so the dialog opens only for a resolved grid and
				// file. Column_Head_Changed, carrying the column file path, is sent only after the
				// user confirms with OK and an InfoHandler is attached.
				if (grid != null && columnFile != "" && new FormSetColumnHead(GetFromKey(), columnFile, grid).ShowDialog() == DialogResult.OK && InfoHandler != null)
				{
					InfoData infoData = new InfoData();
					infoData.InfoType = InfoType.Column_Head_Changed;
					infoData.Info = columnFile;
					InfoHandler(this, new InfoEvent(infoData));
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Exports the fill details to an Excel file the user chooses. The suggested name is
		/// localised for zh-CN and zh-TW and falls back to English.
		/// </summary>
		private void toolStripMenuItem_DataExport_Fill_Click(object sender, EventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("成交查询窗体右键菜单数据导出操作");
				string fileName = "";
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.InitialDirectory = "C://";
				saveFileDialog.Filter = "excel files (*.xlsx)|*.xlsx";
				saveFileDialog.FilterIndex = 1;
				saveFileDialog.RestoreDirectory = true;
				string defaultName;
				if (GlobalValues.currentLanguage == "zh-CN")
				{
					defaultName = "成交明细_" + DateTime.Now.ToString("yyyyMMdd");
				}
				else if (GlobalValues.currentLanguage == "zh-TW")
				{
					defaultName = "成交明細_" + DateTime.Now.ToString("yyyyMMdd");
				}
				else
				{
					defaultName = "Filldetail_" + DateTime.Now.ToString("yyyyMMdd");
				}
				// Appends _1, _2 and so on until the name is free. For example, when
				// Filldetail_yyyyMMdd.xlsx and Filldetail_yyyyMMdd_1.xlsx exist, the suggestion
				// becomes Filldetail_yyyyMMdd_2.xlsx. File.Exists resolves the bare name against
				// the current working directory.
				int index = 1;
				while (File.Exists(defaultName + ".xlsx"))
				{
					if (GlobalValues.currentLanguage == "zh-CN")
					{
						defaultName = "成交明细_" + DateTime.Now.ToString("yyyyMMdd") + "_" + index;
					}
					else if (GlobalValues.currentLanguage == "zh-TW")
					{
						defaultName = "成交明細_" + DateTime.Now.ToString("yyyyMMdd") + "_" + index;
					}
					else
					{
						defaultName = "Filldetail_" + DateTime.Now.ToString("yyyyMMdd") + "_" + index;
					}
					index++;
				}
				saveFileDialog.FileName = defaultName + ".xlsx";
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					fileName = saveFileDialog.FileName;
				}
				else
				{
					return;
				}
				// An existing file at the chosen path is deleted first. If that fails, the user is
				// told and the export stops before outportFilledDetailDataList runs.
				try
				{
					if (File.Exists(fileName))
					{
						File.Delete(fileName);
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100419", null));
					GlobalFunctions.logException(ex);
					return;
				}
				outportFilledDetailDataList(fileName);
				MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100055", null));
			}
			catch (Exception ex2)
			{
				// Any other failure, including one from the export itself, shows the raw exception
				// message and is logged.
				MessageBox.Show(ex2.Message);
				GlobalFunctions.logException(ex2);
			}
		}

		/// <summary>
		/// Starts Excel through COM by creating the instance registered under the given class ID
		/// and casting it to the Interop Application type, then applies the three display options.
		/// It returns null when creation fails, so callers must check the result before use.
		/// </summary>
		public Microsoft.Office.Interop.Excel.Application CreateExcelApp(bool isVisible, bool isDisplayAlerts, bool isAlertBeforeOverwriting)
		{
			try
			{
				Microsoft.Office.Interop.Excel.Application excelApp = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
				excelApp.Visible = isVisible;
				excelApp.DisplayAlerts = isDisplayAlerts;
				excelApp.AlertBeforeOverwriting = isAlertBeforeOverwriting;
				return excelApp;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
				return null;
			}
		}
	}
}
