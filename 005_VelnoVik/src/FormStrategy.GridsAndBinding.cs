/*
 * Drives the strategy window's data grids: formatting handlers color cells from each row's bound
 * object, click handlers jump the market grid to the clicked row's code, and binding methods
 * attach shared global lists to the grids. A row drag on the market grid is split across handlers:
 * cell mouse-down stores `mouseDownPosition`, mouse-move starts the drag once the pointer passes a
 * 10-pixel threshold, drag-enter allows a move, and drop reorders both the grid's
 * `BindingList<StockInfo>` and `GlobalValues.StrategySelfDefineMarketDataListAll`, then saves.
 * Loading, reloading, logout and market-data requests are not done here; they are raised as
 * `InfoData` events through `InfoHandler`. Every handler catches and logs its own exceptions.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoVik
{
	public partial class FormStrategy : DummyDoc, FormInterface
	{
		/// <summary>
		/// Picks the fore color for price and change columns from color properties precomputed on
		/// the row's `StockInfo`, so this handler never compares prices itself. `upDown` and
		/// `upDownPercent` share `Color_upDown`. Columns not listed keep the grid's default style.
		/// </summary>
		private void DataGridView_Market_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				DoubleBufferDataGridView doubleBufferDataGridView = sender as DoubleBufferDataGridView;
				// Row indexes at or past the current row count are skipped, so formatting never
				// reads a row that is not in `Rows`.
				if (e != null && e.RowIndex < doubleBufferDataGridView.Rows.Count)
				{
					string name = doubleBufferDataGridView.Columns[e.ColumnIndex].Name;
					StockInfo stockInfo = doubleBufferDataGridView.Rows[e.RowIndex].DataBoundItem as StockInfo;
					if (name == "currPrice")
					{
						e.CellStyle.ForeColor = stockInfo.Color_currPrice;
						// The selection color is set to match so a selected row still shows the
						// price color instead of the grid's selection default.
						e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
					}
					else if (name == "buyPrice")
					{
						e.CellStyle.ForeColor = stockInfo.Color_buyPrice;
						e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
					}
					else if (name == "salePrice")
					{
						e.CellStyle.ForeColor = stockInfo.Color_salePrice;
						e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
					}
					else if (name == "high")
					{
						e.CellStyle.ForeColor = stockInfo.Color_highPrice;
						e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
					}
					else if (name == "low")
					{
						e.CellStyle.ForeColor = stockInfo.Color_lowPrice;
						e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
					}
					else if (name == "open")
					{
						e.CellStyle.ForeColor = stockInfo.Color_openPrice;
						e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
					}
					else if (name == "close")
					{
						e.CellStyle.ForeColor = stockInfo.Color_closePrice;
						e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
					}
					else if (name == "upDown")
					{
						e.CellStyle.ForeColor = stockInfo.Color_upDown;
						e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
					}
					else if (name == "upDownPercent")
					{
						e.CellStyle.ForeColor = stockInfo.Color_upDown;
						e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Works out an anchor row and whether to drop before or after it from the drop point,
		/// moves the dragged item next to that anchor, reselects it, and repeats the same move on
		/// the global self-defined list so the two orders match before saving.
		/// </summary>
		private void DataGridView_Market_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				DoubleBufferDataGridView d = sender as DoubleBufferDataGridView;
				// With fewer than two rows there is nothing to reorder.
				if (d == null || d.Rows.Count < 2)
				{
					return;
				}

				BindingList<StockInfo> bindingList = (d.DataSource as BindingList<StockInfo>);
				if (bindingList == null)
				{
					return;
				}

				// The payload is the `StockInfo` that the mouse-move handler passed to
				// `DoDragDrop`.
				StockInfo item = (StockInfo)e.Data.GetData(typeof(StockInfo));
				if (item == null)
				{
					return;
				}

				int targetIndex = 0;
				// `DragEventArgs` X and Y are screen coordinates, so row rectangles are converted
				// with `RectangleToScreen` before comparing. The last visible row index is the
				// first displayed index plus the displayed count minus one; for example, first row
				// 5 with 10 rows shown gives row 14.
				Rectangle firstRowRect = d.RectangleToScreen(d.GetRowDisplayRectangle(d.FirstDisplayedScrollingRowIndex, false));
				Rectangle lastRowRect = d.RectangleToScreen(d.GetRowDisplayRectangle(d.FirstDisplayedScrollingRowIndex - 1 + d.DisplayedRowCount(true), false));
				Point point = default(Point);
				point.X = e.X;
				point.Y = e.Y;
				bool insertBefore = true;
				// A drop above the first visible row goes before row 0. A drop below the bottom of
				// the last visible row goes after the last row.
				if (e.Y < firstRowRect.Y)
				{
					targetIndex = 0;
					insertBefore = true;
				}
				else if (e.Y > lastRowRect.Y + lastRowRect.Height)
				{
					targetIndex = d.Rows.Count - 1;
					insertBefore = false;
				}
				else
				{
					// Finds the row under the pointer; the upper half means before and the lower
					// half means after. For example, with a row height of 22 and a pointer 11
					// pixels into the row, 11 >= 22/2 gives after. If no row contains the point,
					// the defaults are kept: before row 0.
					for (int i = 0; i < d.RowCount; i++)
					{
						Rectangle rowDisplayRectangle = d.GetRowDisplayRectangle(i, false);
						Rectangle rowRect = d.RectangleToScreen(rowDisplayRectangle);
						if (rowRect.Contains(point.X, point.Y))
						{
							int offsetInRow = point.Y - rowRect.Y;
							if (offsetInRow >= rowRect.Height / 2)
							{
								insertBefore = false;
							}
							else
							{
								insertBefore = true;
							}
							targetIndex = i;
							break;
						}
					}
				}
				// The anchor is captured as an object, not an index. Dropping an item onto itself
				// changes nothing.
				StockInfo stockInfo = bindingList[targetIndex];
				if (item == stockInfo)
				{
					return;
				}

				// The item is removed before the anchor's index is looked up again, because
				// removal shifts later rows. For example, with the item at 2 and the anchor at 5,
				// the anchor moves to 4; before inserts at 4 and after inserts at 5.
				bindingList.Remove(item);
				targetIndex = bindingList.IndexOf(stockInfo);
				if (insertBefore)
				{
					bindingList.Insert(targetIndex, item);
				}
				else
				{
					targetIndex++;
					bindingList.Insert(targetIndex, item);
				}
				// `targetIndex` now holds the item's final position, so its row is selected.
				d.Rows[targetIndex].Selected = true;
				// The same remove-then-look-up order is applied to the global list. The moved
				// entry is read before `RemoveAt`, and the anchor's index is found after the
				// removal so it reflects the shift.
				int strategySelfDefineIndex = GlobalFunctions.GetStrategySelfDefineIndex(item);
				StrategyOptional value = GlobalValues.StrategySelfDefineMarketDataListAll[strategySelfDefineIndex];
				GlobalValues.StrategySelfDefineMarketDataListAll.RemoveAt(strategySelfDefineIndex);
				int selfDefineTargetIndex = GlobalFunctions.GetStrategySelfDefineIndex(stockInfo);
				if (insertBefore)
				{
					GlobalValues.StrategySelfDefineMarketDataListAll.Insert(selfDefineTargetIndex, value);
				}
				else
				{
					selfDefineTargetIndex++;
					GlobalValues.StrategySelfDefineMarketDataListAll.Insert(selfDefineTargetIndex, value);
				}
				// Persists the new order of the self-defined list.
				GlobalFunctions.SaveStrategySelfDefine();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Allows a move effect so a drop can take place on the market grid.
		/// </summary>
		private void DataGridView_Market_DragEnter(object sender, DragEventArgs e)
		{
			try
			{
				e.Effect = DragDropEffects.Move;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// A drag starts only for a left-button move over a data row while a row is selected, and
		/// only once the pointer is more than 10 pixels from `mouseDownPosition` on either axis.
		/// Both positions come from cell mouse events. The first selected row's bound item becomes
		/// the payload.
		/// </summary>
		private void DataGridView_Market_MouseMove(object sender, DataGridViewCellMouseEventArgs e)
		{
			try
			{
				DoubleBufferDataGridView doubleBufferDataGridView = sender as DoubleBufferDataGridView;
				if (doubleBufferDataGridView != null && e.RowIndex >= 0 && e.Button == MouseButtons.Left && doubleBufferDataGridView.SelectedRows != null && doubleBufferDataGridView.SelectedRows.Count > 0 && (Math.Abs(mouseDownPosition.X - e.X) > 10 || Math.Abs(mouseDownPosition.Y - e.Y) > 10))
				{
					doubleBufferDataGridView.DoDragDrop(doubleBufferDataGridView.SelectedRows[0].DataBoundItem, DragDropEffects.Move);
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Records the reference point for the drag threshold checked in the mouse-move handler.
		/// </summary>
		private void DataGridView_Market_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			try
			{
				mouseDownPosition = new Point(e.X, e.Y);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Any change of the selected order refreshes the detail grid below it.
		/// </summary>
		private void dgv_OrderList_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				bindWeituoDetailDataList();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// On the order grid, the side column uses the buy or sell colors, the status column takes
		/// its color from `getStatusColor`, and the filled-quantity column turns red when its
		/// parsed value is above zero. A side value matching neither constant keeps the default
		/// color.
		/// </summary>
		private void DataGridView_WeituoFutures_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				DoubleBufferDataGridView doubleBufferDataGridView = sender as DoubleBufferDataGridView;
				if (e != null && e.RowIndex < doubleBufferDataGridView.Rows.Count)
				{
					_ = e.ColumnIndex;
					WeiTuoInfo weiTuoInfo = doubleBufferDataGridView.Rows[e.RowIndex].DataBoundItem as WeiTuoInfo;
					if (doubleBufferDataGridView.Columns[e.ColumnIndex].Name == "buySale")
					{
						if (weiTuoInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
						{
							e.CellStyle.ForeColor = GlobalValues.buyForeColor;
						}
						else if (weiTuoInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
						{
							e.CellStyle.ForeColor = GlobalValues.saleForeColor;
						}
					}
					else if (doubleBufferDataGridView.Columns[e.ColumnIndex].Name == "status")
					{
						e.CellStyle.ForeColor = GlobalFunctions.getStatusColor(weiTuoInfo.status);
					}
					else if (doubleBufferDataGridView.Columns[e.ColumnIndex].Name == "okNumber" && GlobalFunctions.PaseInt(weiTuoInfo.okNumber) > 0)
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
		/// Hold rows compare their side against `Hold_Direct_Buy`/`Hold_Direct_Sale`, not the trade
		/// side constants used by the order and fill grids.
		/// </summary>
		private void DataGridView_HoldFutures_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				DoubleBufferDataGridView doubleBufferDataGridView = sender as DoubleBufferDataGridView;
				if (e != null && e.RowIndex < doubleBufferDataGridView.Rows.Count)
				{
					_ = e.ColumnIndex;
					ChiCangDetailInfo chiCangDetailInfo = doubleBufferDataGridView.Rows[e.RowIndex].DataBoundItem as ChiCangDetailInfo;
					if (doubleBufferDataGridView.Columns[e.ColumnIndex].Name == "buySale")
					{
						if (chiCangDetailInfo.buySale == GlobalConstants.Hold_Direct_Buy)
						{
							e.CellStyle.ForeColor = GlobalValues.buyForeColor;
						}
						else if (chiCangDetailInfo.buySale == GlobalConstants.Hold_Direct_Sale)
						{
							e.CellStyle.ForeColor = GlobalValues.saleForeColor;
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
		/// Colors the side and filled-quantity columns of fill summary rows using the same rules as
		/// the order grid.
		/// </summary>
		private void DataGridView_FillFuturesTotal_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				DoubleBufferDataGridView doubleBufferDataGridView = sender as DoubleBufferDataGridView;
				if (e != null && e.RowIndex < doubleBufferDataGridView.Rows.Count)
				{
					_ = e.ColumnIndex;
					ChengJiaoInfo chengJiaoInfo = doubleBufferDataGridView.Rows[e.RowIndex].DataBoundItem as ChengJiaoInfo;
					if (doubleBufferDataGridView.Columns[e.ColumnIndex].Name == "buySale")
					{
						if (chengJiaoInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
						{
							e.CellStyle.ForeColor = GlobalValues.buyForeColor;
						}
						else if (chengJiaoInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
						{
							e.CellStyle.ForeColor = GlobalValues.saleForeColor;
						}
					}
					else if (doubleBufferDataGridView.Columns[e.ColumnIndex].Name == "okNumber" && GlobalFunctions.PaseInt(chengJiaoInfo.okNumber) > 0)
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
		/// Applies the same side and filled-quantity coloring to individual fill rows.
		/// </summary>
		private void DataGridView_FillFutures_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				DoubleBufferDataGridView doubleBufferDataGridView = sender as DoubleBufferDataGridView;
				if (e != null && e.RowIndex < doubleBufferDataGridView.Rows.Count)
				{
					_ = e.ColumnIndex;
					ChengJiaoDetailInfo chengJiaoDetailInfo = doubleBufferDataGridView.Rows[e.RowIndex].DataBoundItem as ChengJiaoDetailInfo;
					if (doubleBufferDataGridView.Columns[e.ColumnIndex].Name == "buySale")
					{
						if (chengJiaoDetailInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
						{
							e.CellStyle.ForeColor = GlobalValues.buyForeColor;
						}
						else if (chengJiaoDetailInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
						{
							e.CellStyle.ForeColor = GlobalValues.saleForeColor;
						}
					}
					else if (doubleBufferDataGridView.Columns[e.ColumnIndex].Name == "okNumber" && GlobalFunctions.PaseInt(chengJiaoDetailInfo.okNumber) > 0)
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
		/// Fill summary rules, plus an `addReduce` column: `TRADE_KAIPING_KAICANG` gets the buy
		/// color and every other value gets the sell color.
		/// </summary>
		private void DataGridView_FillFuturesCNTotal_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				DoubleBufferDataGridView doubleBufferDataGridView = sender as DoubleBufferDataGridView;
				if (e != null && e.RowIndex < doubleBufferDataGridView.Rows.Count)
				{
					_ = e.ColumnIndex;
					ChengJiaoInfo chengJiaoInfo = doubleBufferDataGridView.Rows[e.RowIndex].DataBoundItem as ChengJiaoInfo;
					if (doubleBufferDataGridView.Columns[e.ColumnIndex].Name == "buySale")
					{
						if (chengJiaoInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
						{
							e.CellStyle.ForeColor = GlobalValues.buyForeColor;
						}
						else if (chengJiaoInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
						{
							e.CellStyle.ForeColor = GlobalValues.saleForeColor;
						}
					}
					else if (doubleBufferDataGridView.Columns[e.ColumnIndex].Name == "okNumber")
					{
						if (GlobalFunctions.PaseInt(chengJiaoInfo.okNumber) > 0)
						{
							e.CellStyle.ForeColor = Color.Red;
						}
					}
					else if (doubleBufferDataGridView.Columns[e.ColumnIndex].Name == "addReduce")
					{
						if (chengJiaoInfo.addReduce == GlobalConstants.TRADE_KAIPING_KAICANG)
						{
							e.CellStyle.ForeColor = GlobalValues.buyForeColor;
						}
						else
						{
							e.CellStyle.ForeColor = GlobalValues.saleForeColor;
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
		/// Fill detail counterpart of the previous handler, with the same `addReduce` rule.
		/// </summary>
		private void DataGridView_FillFuturesCN_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				DoubleBufferDataGridView doubleBufferDataGridView = sender as DoubleBufferDataGridView;
				if (e != null && e.RowIndex < doubleBufferDataGridView.Rows.Count)
				{
					_ = e.ColumnIndex;
					ChengJiaoDetailInfo chengJiaoDetailInfo = doubleBufferDataGridView.Rows[e.RowIndex].DataBoundItem as ChengJiaoDetailInfo;
					if (doubleBufferDataGridView.Columns[e.ColumnIndex].Name == "buySale")
					{
						if (chengJiaoDetailInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
						{
							e.CellStyle.ForeColor = GlobalValues.buyForeColor;
						}
						else if (chengJiaoDetailInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
						{
							e.CellStyle.ForeColor = GlobalValues.saleForeColor;
						}
					}
					else if (doubleBufferDataGridView.Columns[e.ColumnIndex].Name == "okNumber")
					{
						if (GlobalFunctions.PaseInt(chengJiaoDetailInfo.okNumber) > 0)
						{
							e.CellStyle.ForeColor = Color.Red;
						}
					}
					else if (doubleBufferDataGridView.Columns[e.ColumnIndex].Name == "addReduce")
					{
						if (chengJiaoDetailInfo.addReduce == GlobalConstants.TRADE_KAIPING_KAICANG)
						{
							e.CellStyle.ForeColor = GlobalValues.buyForeColor;
						}
						else
						{
							e.CellStyle.ForeColor = GlobalValues.saleForeColor;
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
		/// Logs the click, then selects the market row whose code matches the first selected order.
		/// Rows whose bound item is not a `WeiTuoInfo` are ignored.
		/// </summary>
		private void Dgv_OrderList_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("委托窗体单击一条策略委托数据操作");
				DoubleBufferDataGridView doubleBufferDataGridView = sender as DoubleBufferDataGridView;
				if (doubleBufferDataGridView.SelectedRows != null && doubleBufferDataGridView.SelectedRows.Count > 0)
				{
					WeiTuoInfo weiTuoInfo = doubleBufferDataGridView.SelectedRows[0].DataBoundItem as WeiTuoInfo;
					if (weiTuoInfo != null)
					{
						SelectMarketByStockInfo(weiTuoInfo.code);
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Same jump-to-market behavior, keyed on the selected fill summary's code.
		/// </summary>
		private void Dgv_FillList_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("成交查询窗体国际期货单击一条汇总数据操作");
				DoubleBufferDataGridView doubleBufferDataGridView = sender as DoubleBufferDataGridView;
				if (doubleBufferDataGridView.SelectedRows != null && doubleBufferDataGridView.SelectedRows.Count > 0)
				{
					ChengJiaoInfo chengJiaoInfo = doubleBufferDataGridView.SelectedRows[0].DataBoundItem as ChengJiaoInfo;
					if (chengJiaoInfo != null)
					{
						SelectMarketByStockInfo(chengJiaoInfo.code);
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Same jump-to-market behavior, keyed on the selected hold row's code.
		/// </summary>
		private void Dgv_HoldList_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("持仓查询窗体单击一条国际期货持仓数据操作");
				DoubleBufferDataGridView doubleBufferDataGridView = sender as DoubleBufferDataGridView;
				if (doubleBufferDataGridView.SelectedRows != null && doubleBufferDataGridView.SelectedRows.Count > 0)
				{
					ChiCangInfo chiCangInfo = doubleBufferDataGridView.SelectedRows[0].DataBoundItem as ChiCangInfo;
					if (chiCangInfo != null)
					{
						SelectMarketByStockInfo(chiCangInfo.code);
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Does nothing while `IsLoadingDataFlag` is set. Builds a `MARKET01` request and raises it
		/// through `InfoHandler` with info type 2026. The value returned by
		/// `generateMarketRequestStringByDataGridInfo` is not stored, and the sent log is written
		/// only when a handler is attached.
		/// </summary>
		private void sendMarketDataRequestMessageReal()
		{
			try
			{
				if (!GlobalValues.IsLoadingDataFlag)
				{
					NetInfo netInfo = new NetInfo();
					netInfo.code = CommandCode.MARKET01;
					GlobalFunctions.generateMarketRequestStringByDataGridInfo(null, null);
					netInfo.todayCanUse = "+T";
					if (InfoHandler != null)
					{
						InfoData infoData = new InfoData();
						infoData.InfoType = 2026;
						infoData.Info = netInfo;
						InfoHandler(this, new InfoEvent(infoData));
						GlobalFunctions.logSended("请求策略行情：");
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Does not rebind the market grid itself; it raises a `Strategy_Load_ReLoadList` event and
		/// leaves reloading to whoever handles it.
		/// </summary>
		public void BindMarketDataList()
		{
			try
			{
				try
				{
					InfoData infoData = new InfoData();
					infoData.InfoType = InfoType.Strategy_Load_ReLoadList;
					InfoHandler(this, new InfoEvent(infoData));
				}
				catch (Exception ex)
				{
					GlobalFunctions.logException(ex);
				}
			}
			catch (Exception ex2)
			{
				GlobalFunctions.logException(ex2);
			}
		}

		/// <summary>
		/// Takes a snapshot of `WeiTuoDataListStrategy` on the calling thread, then on the UI
		/// thread clears and refills the shared display list. `DataSource` is assigned only while
		/// it is null, so the grid stays bound to the same list object and the refill shows up
		/// through that binding. `Invoke` blocks the caller until the UI update is finished.
		/// </summary>
		public void bindWeituoDataList()
		{
			try
			{
				List<WeiTuoInfo> item = GlobalValues.WeiTuoDataListStrategy.ToList();
				if (InvokeRequired)
				{
					Invoke((Action)delegate
					{
						GlobalValues.WeiTuoDataListStrategyShow.Clear();
						if (item.Count > 0)
						{
							foreach (WeiTuoInfo value in item)
							{
								GlobalValues.WeiTuoDataListStrategyShow.Add(value);
							}
						}
						if (dgv_OrderList.DataSource == null)
						{
							dgv_OrderList.DataSource = GlobalValues.WeiTuoDataListStrategyShow;
						}
					});
					return;
				}
				GlobalValues.WeiTuoDataListStrategyShow.Clear();
				if (item.Count > 0)
				{
					foreach (WeiTuoInfo order in item)
					{
						GlobalValues.WeiTuoDataListStrategyShow.Add(order);
					}
				}
				if (dgv_OrderList.DataSource == null)
				{
					dgv_OrderList.DataSource = GlobalValues.WeiTuoDataListStrategyShow;
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Shows the selected order's child `WeiTuoDataList` in the detail grid. When the checkbox
		/// is checked, a new list filtered by `ShowOrderOnly` is bound instead. The `addReduce`
		/// column is shown only when `hasInnerContract` is true for the order's strategy. On the
		/// UI-thread path the detail grid is cleared even when nothing is selected; the invoked
		/// path clears it only when a row is selected.
		/// </summary>
		public void bindWeituoDetailDataList()
		{
			try
			{
				if (InvokeRequired)
				{
					Invoke((Action)delegate
					{
						if (dgv_OrderList != null && dgv_OrderList.SelectedRows.Count != 0)
						{
							WeiTuoInfo weiTuoInfo = dgv_OrderList.SelectedRows[0].DataBoundItem as WeiTuoInfo;
							dgv_OrderListDetail.DataSource = null;
							if (checkBox_showOrderDeatilOnly.Checked)
							{
								dgv_OrderListDetail.DataSource = weiTuoInfo.WeiTuoDataList.Where((WeiTuoInfo x) => ShowOrderOnly(x)).ToList();
							}
							else
							{
								dgv_OrderListDetail.DataSource = weiTuoInfo.WeiTuoDataList;
							}
							if (dgv_OrderListDetail.Columns.Contains("addReduce"))
							{
								dgv_OrderListDetail.Columns["addReduce"].Visible = GlobalFunctions.hasInnerContract(weiTuoInfo.strategyInfo);
							}
						}
					});
					return;
				}
				dgv_OrderListDetail.DataSource = null;
				if (dgv_OrderList != null && dgv_OrderList.SelectedRows.Count != 0)
				{
					WeiTuoInfo selectedOrder = dgv_OrderList.SelectedRows[0].DataBoundItem as WeiTuoInfo;
					if (selectedOrder != null)
					{
						if (checkBox_showOrderDeatilOnly.Checked)
						{
							dgv_OrderListDetail.DataSource = selectedOrder.WeiTuoDataList.Where((WeiTuoInfo x) => ShowOrderOnly(x)).ToList();
						}
						else
						{
							dgv_OrderListDetail.DataSource = selectedOrder.WeiTuoDataList;
						}
						if (dgv_OrderListDetail.Columns.Contains("addReduce"))
						{
							dgv_OrderListDetail.Columns["addReduce"].Visible = GlobalFunctions.hasInnerContract(selectedOrder.strategyInfo);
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
		/// Attaches each grid to its global list. The order grid gets the same
		/// `WeiTuoDataListStrategyShow` instance that `bindWeituoDataList` refills, so later
		/// refills appear without rebinding.
		/// </summary>
		public void BindData()
		{
			try
			{
				dgv_StrategyList.DataSource = GlobalValues.StrategyMarketDataList;
				dgv_OrderList.DataSource = GlobalValues.WeiTuoDataListStrategyShow;
				dgv_HoldList.DataSource = GlobalValues.StrategyHoldDataList;
				dgv_FillList.DataSource = GlobalValues.StrategyFillDataList;
				dgv_holdList_in.DataSource = GlobalValues.ChiCangDataCNList;
				dgv_holdList_spot.DataSource = GlobalValues.ChiCangDetailDataListSpot;
				dgv_holdList_out.DataSource = GlobalValues.ChiCangDataList;
				dgv_fill_in_total.DataSource = GlobalValues.ChengJiaoDataListFuturesCN;
				dgv_fill_in_detail.DataSource = GlobalValues.ChengJiaoDetailDataListFuturesCN;
				dgv_FillList_spot.DataSource = GlobalValues.ChengJiaoDetailDataListSpot;
				dgv_fill_out_total.DataSource = GlobalValues.ChengJiaoDataList;
				dgv_fill_out_detail.DataSource = GlobalValues.ChengJiaoDetailDataList;
				dgv_RunLog.DataSource = GlobalValues.StrategyRunLogList;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Requests strategy data for one trade type by raising `Strategy_Load_Data` with the type
		/// as the payload.
		/// </summary>
		private void RequestStrategyData(TradeType tradeType)
		{
			try
			{
				InfoData infoData = new InfoData();
				infoData.InfoType = InfoType.Strategy_Load_Data;
				infoData.Info = tradeType;
				InfoHandler(this, new InfoEvent(infoData));
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Raises `Strategy_User_LogOut` for the given trade type; the logout itself is done by the
		/// event handler.
		/// </summary>
		private void LogOutStrategyData(TradeType tradeType)
		{
			try
			{
				InfoData infoData = new InfoData();
				infoData.InfoType = InfoType.Strategy_User_LogOut;
				infoData.Info = tradeType;
				InfoHandler(this, new InfoEvent(infoData));
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Scans the market grid rows in order, selects the first one whose bound `StockInfo` has
		/// the same code, and scrolls it into view with `displayDataGridRow`. If no row matches,
		/// nothing changes.
		/// </summary>
		public void SelectMarketByStockInfo(StockInfo stock)
		{
			try
			{
				foreach (DataGridViewRow row in dgv_StrategyList.Rows)
				{
					if ((row.DataBoundItem as StockInfo).code == stock.code)
					{
						row.Selected = true;
						GlobalFunctions.displayDataGridRow(dgv_StrategyList, row.Index);
						break;
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Resolves the code to a `StockInfo` through `GetStockInfoStrategy`, then uses the
		/// row-matching overload above.
		/// </summary>
		public void SelectMarketByStockInfo(string strategyCode)
		{
			try
			{
				StockInfo stockInfo = GlobalFunctions.GetStockInfoStrategy(strategyCode);
				SelectMarketByStockInfo(stockInfo);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Skipped while `IsLoadingDataFlag` is set; otherwise the selection change on the market
		/// grid is handed to `GlobalFunctions`.
		/// </summary>
		public void ChangeSelectedStockInfoByType(string type)
		{
			try
			{
				if (!GlobalValues.IsLoadingDataFlag)
				{
					GlobalFunctions.ChangeSelectedStockInfoByType(type, dgv_StrategyList);
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
	}
}
