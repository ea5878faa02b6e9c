/*
 * Sets up and drives the grids of the strategy form: a strategy market list, order and
 * order-detail grids, several hold and fill grids, and a run log. initDataGridView gives each grid
 * the shared base setup in BaseInitDataGridView and then attaches that grid's own handlers.
 * Selecting or clicking a market row writes shared state (GlobalValues.currSelectedStockInfo,
 * GlobalValues.StrategyInfo, GlobalValues.currMouseClickBuySale and the form's currentStockInfo)
 * and then refills the order data through fillOrderData. Dragging a market row reorders both the
 * grid's BindingList and the global StrategySelfDefineMarketDataListAll in the same way, then
 * saves the global list. The CellFormatting handlers color cells by column name from the row's
 * bound object, and clicking an order or fill row selects the market row with the same code.
 */
using BaseLib;
using BaseLib.Bean;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelnoVik
{
    /// <summary>
    /// 策略 &amp; 国际期货窗体
    /// </summary>
    public partial class FormStrategy3 : DummyDoc, FormInterface
    {
        /// <summary>
        /// 初始化DataGridView对象
        /// </summary>
        public void initDataGridView()
        {
            // Each grid first gets BaseInitDataGridView, which loads its columns from the given
            // column file, and only then are handlers attached. An exception part way through is
            // logged and stops the rest, so later grids stay without setup. Handlers are added
            // with +=, so a second call would attach each handler again and every event would then
            // fire twice.
            try
            {           
                // The market list is the only grid that gets drag handlers; CellMouseDown records
                // the press position that MouseMove later compares against to decide when a drag
                // starts.
                BaseInitDataGridView(dgv_StrategyList, GlobalValues.ColumnDisplayFile_HangQing_StrategyList);
                dgv_StrategyList.SelectionChanged += new System.EventHandler(this.DataGridView_Market_SelectionChanged);
                dgv_StrategyList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_Market_CellClick);
                dgv_StrategyList.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(DataGridView_Market_CellFormatting);
                dgv_StrategyList.DragEnter += new System.Windows.Forms.DragEventHandler(DataGridView_Market_DragEnter);
                dgv_StrategyList.DragDrop += new System.Windows.Forms.DragEventHandler(DataGridView_Market_DragDrop);
                dgv_StrategyList.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_Market_MouseMove);
                dgv_StrategyList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_Market_CellMouseDown);
                // Clicking an order row selects the market row with the same code; the formatter
                // colors buySale, status and okNumber.
                BaseInitDataGridView(dgv_OrderList, GlobalValues.ColumnDisplayFile_Order_StrategyOrder);
                dgv_OrderList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Dgv_OrderList_CellClick);
                // Orders and order details share one formatter that reads each row as WeiTuoInfo,
                // so both grids are expected to be bound to that type.
                dgv_OrderList.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_WeituoFutures_CellFormatting);
                BaseInitDataGridView(dgv_OrderListDetail, GlobalValues.ColumnDisplayFile_Order_StrategyDetailOrder);
                dgv_OrderListDetail.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_WeituoFutures_CellFormatting);
                //初始化持仓列表
                BaseInitDataGridView(dgv_HoldList, GlobalValues.ColumnDisplayFile_Hold_StrategyHold);
                dgv_HoldList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Dgv_HoldList_CellClick);
                // These three hold grids get only the base setup; of them, only dgv_holdList_out
                // gets a formatter, which reads rows as ChiCangDetailInfo.
                BaseInitDataGridView(dgv_holdList_in, GlobalValues.ColumnDisplayFile_Hold_FuturesCN);
                BaseInitDataGridView(dgv_holdList_spot, GlobalValues.ColumnDisplayFile_Hold_SpotGold);
                BaseInitDataGridView(dgv_holdList_out, GlobalValues.ColumnDisplayFile_Hold_Futures);
                dgv_holdList_out.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_HoldFutures_CellFormatting);

                //初始化已委托表格
                BaseInitDataGridView(dgv_FillList, GlobalValues.ColumnDisplayFile_Fill_StrategyFill);
                // Clicking a fill row selects the market row with the same code.
                dgv_FillList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(Dgv_FillList_CellClick);
                // The strategy fill list shares the formatter used by dgv_fill_out_total, so its
                // rows are read as ChengJiaoInfo.
                dgv_FillList.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(DataGridView_FillFuturesTotal_CellFormatting);
                //上面-成交汇总
                BaseInitDataGridView(dgv_fill_in_total, GlobalValues.ColumnDisplayFile_Fill_FuturesCNTotal);
                // The domestic summary formatter adds an addReduce color on top of the buySale and
                // okNumber colors.
                dgv_fill_in_total.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_FillFuturesCNTotal_CellFormatting);

                BaseInitDataGridView(dgv_fill_in_detail, GlobalValues.ColumnDisplayFile_Fill_FuturesCN);
                // The domestic detail grid uses the same coloring rules as its summary grid, but
                // reads rows as ChengJiaoDetailInfo.
                dgv_fill_in_detail.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_FillFuturesCN_CellFormatting);
                // The spot fill grid gets only the base setup and no formatter, so it shows
                // default colors.
                BaseInitDataGridView(dgv_FillList_spot, GlobalValues.ColumnDisplayFile_Fill_SpotGold);
                //期货
                BaseInitDataGridView(dgv_fill_out_total, GlobalValues.ColumnDisplayFile_Fill_FuturesTotal);
                // The outer futures summary shares the formatter that the strategy fill list uses.
                dgv_fill_out_total.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_FillFuturesTotal_CellFormatting);

                BaseInitDataGridView(dgv_fill_out_detail, GlobalValues.ColumnDisplayFile_Fill_Futures);
                // Detail rows are read as ChengJiaoDetailInfo, and only buySale and okNumber are
                // colored.
                dgv_fill_out_detail.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_FillFutures_CellFormatting);

                //初始化运行日志栏
                BaseInitDataGridView(dgv_RunLog, GlobalValues.ColumnDisplayFile_Strategy_Runlog);
                // The run log is shown as plain wrapped text: no header, no cell borders, and each
                // row grows in height to fit its visible content.
                dgv_RunLog.ColumnHeadersVisible = false;//不显示表头
                dgv_RunLog.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.True;//自动换行
                dgv_RunLog.AllowUserToResizeRows = true;//行可以伸缩
                dgv_RunLog.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;//自动高度
                dgv_RunLog.CellBorderStyle = DataGridViewCellBorderStyle.None;
                //最后一列单元格必须设置为自动
                if (dgv_RunLog.Columns.Contains("logContent"))
                {
                    // The logContent column fills the remaining width so long lines wrap rather
                    // than scroll. The Contains check makes this do nothing if the column file has
                    // no such column.
                    dgv_RunLog.Columns["logContent"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }

            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// 初始化dataGridView的基础方法
        /// </summary>
        private void BaseInitDataGridView(DoubleBufferDataGridView gridView, String initColumnFilePath = "")
        {
            // Base setup shared by every grid: borderless, read-only, accepting drops, and showing
            // only the columns loaded from the column file, since auto-generation is off. With the
            // default empty path, or any path GlobalFunctions.isNull rejects, no columns are
            // loaded at all. AllowDrop is set on every grid, but only the market list has DragDrop
            // handlers attached. Errors are logged, and the grid is left partly set up.
            try
            {
                gridView.BorderStyle = BorderStyle.None;
                gridView.ReadOnly = true;
                gridView.AllowDrop = true;//通过拖拽调整行情显示顺序
                gridView.AutoGenerateColumns = false;//不自动创建列

                if (!GlobalFunctions.isNull(initColumnFilePath))
                {
                    // Columns are built here from the file; the handlers attached later find
                    // columns by name, so names in the column files must match the names tested in
                    // those handlers.
                    gridView.InitColumns(initColumnFilePath, false);
                }
                gridView.Margin = new Padding(0, 0, 0, 0);
                gridView.setSearchListStyle(GlobalValues.DrabetorGe);
                gridView.VirtualMode = true; //启用虚拟模式 ,动态处理单元格的需求
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 改变当前选中股票行情信息方法
        /// </summary>
  
        public void changeSelectedStockInfo()
        {
            // Order data is always cleared first, so every exit below leaves the order grids empty
            // unless fillOrderData runs at the end. With no selection, the panel is reset and
            // GlobalValues.StrategyInfo is cleared. When currType is 6, the global selection is
            // also cleared and synced. Otherwise the global selected quote is updated only under
            // the conditions below. Then the strategy state is set from the row or reset,
            // depending on whether the row carries strategyInfo.
            try
            {
                GlobalFunctions.logOperation("策略行情窗体行情列表选中行改变操作");
                //清除数据
                clearOrderData();
                //判断
                if (dgv_StrategyList == null || dgv_StrategyList.SelectedRows == null || dgv_StrategyList.SelectedRows.Count == 0)
                {
                    this.panel1.Visible = true;
                    SetPanelHeight(16);
                    GlobalValues.StrategyInfo = null;
                    //同步股票行情信息
                    if (GlobalValues.currType == 6)
                    {
                        GlobalValues.currSelectedStockInfo = null;
                        SynchroStockInfo();
                    }
                    return;
                }

                StockInfo stockInfo = dgv_StrategyList.SelectedRows[0].DataBoundItem as StockInfo;
                // These colors are written to the row's own style, so they apply again whenever
                // that row is selected later, not only now.
                dgv_StrategyList.SelectedRows[0].DefaultCellStyle.SelectionBackColor = GlobalValues.MarketDataSelectedBackColor;
                dgv_StrategyList.SelectedRows[0].DefaultCellStyle.SelectionForeColor = GlobalValues.MarketDataSelectedForeColor;
                // The global selection changes only for a row with a code, when currType is 6,
                // when the row is a different object from the current selection, and when no data
                // load is running. This comparison is by reference, so reselecting the same
                // StockInfo object does nothing here. currMouseDoubleClickFlag is set before the
                // new selection is stored and synced.
                if (stockInfo != null && !GlobalFunctions.isNull(stockInfo.code) && GlobalValues.currType == 6 && GlobalValues.currSelectedStockInfo != stockInfo && !GlobalValues.IsLoadingDataFlag)
                {
                    if (GlobalValues.currSelectedStockInfo == null)
                    {
                        GlobalFunctions.logOperation("当前选中行情改变！旧的=null,新的=" + stockInfo.code);
                    }
                    else
                    {
                        GlobalFunctions.logOperation("当前选中行情改变！旧的=" + GlobalValues.currSelectedStockInfo.code + ",新的=" + stockInfo.code);
                    }
                    GlobalValues.currMouseDoubleClickFlag = true;
                    GlobalValues.currSelectedStockInfo = stockInfo;

                    //同步股票行情信息
                    SynchroStockInfo();
                }
                // A row without strategyInfo resets the strategy state in the same way as an empty
                // selection. currentStockInfo keeps its old value in that case, and the order
                // grids stay empty.
                if (stockInfo == null || stockInfo.strategyInfo == null)
                {
                    this.panel1.Visible = true;
                    SetPanelHeight(16);
                    GlobalValues.StrategyInfo = null;
                    return;
                }
                else
                {
                    // The order of steps matters: the global strategy and currentStockInfo are set
                    // before fillOrderData, which runs last.
                    GlobalValues.StrategyInfo = stockInfo.strategyInfo;
                    this.panel1.Visible = true;
                    currentStockInfo = stockInfo;
                    fillOrderData();
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// 行情列表选中行改变时，触发该行为
        /// </summary>       
        private void DataGridView_Market_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Selection changes are handled entirely by changeSelectedStockInfo, which also
                // runs after a drag-drop selects the moved row.
                changeSelectedStockInfo();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 行情列表单击事件
        /// </summary>      
        private void DataGridView_Market_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货行情窗体单击一条行情数据操作");
                // Header clicks (RowIndex -1) and out-of-range rows are ignored, as are rows that
                // have no code or no strategyInfo.
                if (e == null || e.RowIndex < 0 || e.RowIndex >= dgv_StrategyList.Rows.Count)
                {
                    return;
                }
                StockInfo stockInfo = dgv_StrategyList.Rows[e.RowIndex].DataBoundItem as StockInfo;//选中行的值--策略行情
                if (stockInfo == null || String.IsNullOrEmpty(stockInfo.code) || stockInfo.strategyInfo == null)
                {
                    return;
                }
                //买入卖出标志
                if (dgv_StrategyList.Columns[e.ColumnIndex].Name == "buyPrice" || dgv_StrategyList.Columns[e.ColumnIndex].Name == "buyNumber")//买入
                {
                    // The clicked column decides the trade side: 1 for buyPrice or buyNumber, 2
                    // for salePrice or saleNumber, and 0 for any other column. For example,
                    // clicking a salePrice cell stores 2.
                    GlobalValues.currMouseClickBuySale = 1;
                }
                else if (dgv_StrategyList.Columns[e.ColumnIndex].Name == "salePrice" || dgv_StrategyList.Columns[e.ColumnIndex].Name == "saleNumber")//卖出
                {
                    GlobalValues.currMouseClickBuySale = 2;
                }
                else
                {
                    GlobalValues.currMouseClickBuySale = 0;
                }
                //-------单一合约列表点击普通表格时
                currentStockInfo = stockInfo;
                fillOrderData();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 行情列表自定义单元格格式化事件
        /// </summary>       
        private void DataGridView_Market_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                //需要根据列名，动态设置某列单元格的字体颜色：
                DoubleBufferDataGridView gridView = sender as DoubleBufferDataGridView;
                // Colors come from the per-row Color_ properties of the bound StockInfo.
                // SelectionForeColor is copied from ForeColor so a selected row keeps the price
                // color, and only the selection background changes. upDown and upDownPercent share
                // Color_upDown. Any column not listed keeps the default style.
                if (e == null || e.RowIndex >= gridView.Rows.Count)
                {
                    return;
                }
                string columnName = gridView.Columns[e.ColumnIndex].Name;
                StockInfo stockInTable = gridView.Rows[e.RowIndex].DataBoundItem as StockInfo;
                //买入价：buyPrice、卖出价：salePrice、最新价：currPrice、
                //昨收价：close、开盘价：open、最高价：high、最低价：low
                //涨跌：upDown、涨跌幅：upDownPercent
                if (columnName == "currPrice")
                {
                    e.CellStyle.ForeColor = stockInTable.Color_currPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "buyPrice")
                {
                    e.CellStyle.ForeColor = stockInTable.Color_buyPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "salePrice")
                {
                    e.CellStyle.ForeColor = stockInTable.Color_salePrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "high")
                {
                    e.CellStyle.ForeColor = stockInTable.Color_highPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "low")
                {
                    e.CellStyle.ForeColor = stockInTable.Color_lowPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "open")
                {
                    e.CellStyle.ForeColor = stockInTable.Color_openPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "close")
                {
                    e.CellStyle.ForeColor = stockInTable.Color_closePrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "upDown")
                {
                    e.CellStyle.ForeColor = stockInTable.Color_upDown;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "upDownPercent")
                {
                    e.CellStyle.ForeColor = stockInTable.Color_upDown;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Moves the dragged StockInfo to the drop position in the grid's BindingList and in the
        /// global strategy list, then saves. It needs at least two rows, a
        /// BindingList&lt;StockInfo&gt; data source, and a StockInfo payload. Otherwise it returns
        /// without doing anything.
        /// </summary>
        private void DataGridView_Market_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView gridView = sender as DoubleBufferDataGridView;
                if (gridView == null || gridView.Rows.Count < 2)
                {
                    return;
                }
                BindingList<StockInfo> list = gridView.DataSource as BindingList<StockInfo>;
                if (list == null)
                {
                    return;
                }
                StockInfo data = (StockInfo)e.Data.GetData(typeof(StockInfo));
                if (data == null)
                {
                    return;
                }
                int DropRowIndex = 0;      // 用来记录拖动的数据将要放置的索引   
                // DragEventArgs X and Y are screen coordinates, so the row rectangles are
                // converted to screen space for comparison. topRect is the first displayed row,
                // and bottomRect is the last one, found as first plus displayed count minus one.
                Rectangle topRect = gridView.RectangleToScreen(gridView.GetRowDisplayRectangle(gridView.FirstDisplayedScrollingRowIndex, false));
                Rectangle bottomRect = gridView.RectangleToScreen(gridView.GetRowDisplayRectangle(gridView.FirstDisplayedScrollingRowIndex - 1 + gridView.DisplayedRowCount(true), false));
                Point mousePoint = new Point();
                mousePoint.X = e.X;
                mousePoint.Y = e.Y;
                bool insertBeforeFlag = true;
                // Dropping above the visible rows targets row 0 and inserts before it; dropping
                // below them targets the last row and inserts after it.
                if (e.Y < topRect.Y)
                {//拖动至顶部边界：
                    DropRowIndex = 0;
                    insertBeforeFlag = true;
                }
                else if (e.Y > bottomRect.Y + bottomRect.Height)
                {//拖动至底部边界
                    DropRowIndex = gridView.Rows.Count - 1;
                    insertBeforeFlag = false;
                }
                else
                {
                    // Within the visible area, the row under the cursor is the target. The lower
                    // half of a row inserts after it and the upper half inserts before it. For
                    // example, with a row at Y 200 and height 22, a drop at Y 212 gives 12 >= 11,
                    // so the item goes after. If no row contains the point, index 0 and
                    // insert-before are kept.
                    for (int i = 0; i < gridView.RowCount; i++) // 遍历每一行，以判断鼠标放在哪行   
                    {
                        Rectangle rowRectangle = gridView.GetRowDisplayRectangle(i, false);
                        Rectangle RectangleToScreen = gridView.RectangleToScreen(rowRectangle);
                        if (RectangleToScreen.Contains(mousePoint.X, mousePoint.Y))
                        {
                            if (mousePoint.Y - RectangleToScreen.Y >= RectangleToScreen.Height / 2)
                            {
                                insertBeforeFlag = false;
                            }
                            else
                            {
                                insertBeforeFlag = true;
                            }
                            DropRowIndex = i;
                            break;
                        }
                    }
                }
                // The target is kept as an object, not an index, because removing the dragged item
                // shifts later rows. Its position is found again with IndexOf after the removal.
                // For example, from [A,B,C,D], dropping A on the lower half of C removes A to give
                // [B,C,D]. C is then at 1, so A goes in at 2, giving [B,C,A,D].
                StockInfo target = list[DropRowIndex];
                // Dropping a row onto itself changes nothing, so nothing is saved.
                if (data == target)
                {
                    //没变
                    return;
                }
                list.Remove(data);
                DropRowIndex = list.IndexOf(target);
                if (insertBeforeFlag)
                {
                    list.Insert(DropRowIndex, data);
                }
                else
                {
                    DropRowIndex = DropRowIndex + 1;
                    list.Insert(DropRowIndex, data);
                }
                // Selecting the moved row raises SelectionChanged, which runs
                // changeSelectedStockInfo for it.
                gridView.Rows[DropRowIndex].Selected = true;
                //修改全局存储：
                int index = GlobalFunctions.GetStrategySelfDefineIndex(data);
                StrategyOptional strategy = GlobalValues.StrategySelfDefineMarketDataListAll[index];
                GlobalValues.StrategySelfDefineMarketDataListAll.RemoveAt(index);
                int DropRowIndex2 = GlobalFunctions.GetStrategySelfDefineIndex(target);
                if (insertBeforeFlag)
                {
                    GlobalValues.StrategySelfDefineMarketDataListAll.Insert(DropRowIndex2, strategy);
                }
                else
                {
                    DropRowIndex2 = DropRowIndex2 + 1;
                    GlobalValues.StrategySelfDefineMarketDataListAll.Insert(DropRowIndex2, strategy);
                }
                GlobalFunctions.SaveStrategySelfDefine();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Any drag entering the grid is shown as a move; DragDrop checks that the payload really
        /// is a StockInfo.
        /// </summary>
        private void DataGridView_Market_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                e.Effect = DragDropEffects.Move;
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Starts a drag when the left button is held with a row selected and the cursor has moved
        /// more than 10 pixels on either axis from the press point. Both points are cell-relative
        /// mouse positions. The payload is the first selected row's bound item, which DragDrop
        /// reads back as StockInfo.
        /// </summary>
        private void DataGridView_Market_MouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                //如果不是鼠标左键的拖动行为，直接返回    
                DoubleBufferDataGridView gridView = sender as DoubleBufferDataGridView;
                if (gridView == null || e.RowIndex < 0)
                {
                    return;
                }
                if (e.Button == MouseButtons.Left && gridView.SelectedRows != null && gridView.SelectedRows.Count > 0)
                {
                    if (Math.Abs(mouseDownPosition.X - e.X) > 10 || Math.Abs(mouseDownPosition.Y - e.Y) > 10)
                    {
                        // 设置需要拖动的数据，我们这里是跟踪被选中的数据
                        gridView.DoDragDrop(gridView.SelectedRows[0].DataBoundItem, DragDropEffects.Move);
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 单元格单击事件--用于存储鼠标按下时的位置
        /// </summary>
        private void DataGridView_Market_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Stored for MouseMove, which measures the 10-pixel drag threshold from this
                // point.
                mouseDownPosition = new Point(e.X, e.Y);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 委托列表选中行改变时，触发该行为
        /// </summary>       
        private void dgv_OrderList_SelectionChanged(object sender, EventArgs e)
        {
            // Refreshes the order detail grid for the newly selected order through
            // bindWeituoDetailDataList.
            try
            {
                //设置详细数据
                bindWeituoDetailDataList();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// Colors order cells. buySale gets the buy or sale color only for the two trade constants,
        /// and any other value keeps the default. Status takes its color from getStatusColor.
        /// okNumber turns red when PaseInt gives more than 0, so "3" is red and "0" keeps the
        /// default.
        /// </summary>
        private void DataGridView_WeituoFutures_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                //需要根据列名，动态设置某列单元格的字体颜色：
                DoubleBufferDataGridView gridView = sender as DoubleBufferDataGridView;
                if (e == null || e.RowIndex >= gridView.Rows.Count)
                {
                    return;
                }
                WeiTuoInfo weituoInTable = gridView.Rows[e.RowIndex].DataBoundItem as WeiTuoInfo;

                if (gridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if (weituoInTable.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (weituoInTable.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (gridView.Columns[e.ColumnIndex].Name == "status")
                {
                    e.CellStyle.ForeColor = GlobalFunctions.getStatusColor(weituoInTable.status);
                }
                else if (gridView.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    if (GlobalFunctions.PaseInt(weituoInTable.okNumber) > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 持仓详情格式化
        /// </summary>
        private void DataGridView_HoldFutures_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            // Colors hold rows by direction. It compares against the Hold_Direct_ constants, not
            // the trade buy/sale constants, and any other direction keeps the default color.
            try
            {
                //需要根据列名，动态设置某列单元格的字体颜色：
                DoubleBufferDataGridView gridView = sender as DoubleBufferDataGridView;
                if (e == null || e.RowIndex >= gridView.Rows.Count)
                {
                    return;
                }
                ChiCangDetailInfo chicangInTable = gridView.Rows[e.RowIndex].DataBoundItem as ChiCangDetailInfo;
                if (gridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if (chicangInTable.buySale == GlobalConstants.Hold_Direct_Buy)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (chicangInTable.buySale == GlobalConstants.Hold_Direct_Sale)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// 已委托-总
        /// </summary>
        private void DataGridView_FillFuturesTotal_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            // Uses the same rules as the order formatter but has no status column: buySale gets
            // the buy or sale color, and a positive okNumber is red.
            try
            {
                //需要根据列名，动态设置某列单元格的字体颜色：
                DoubleBufferDataGridView gridView = sender as DoubleBufferDataGridView;
                if (e == null || e.RowIndex >= gridView.Rows.Count)
                {
                    return;
                }
                ChengJiaoInfo chengjiaoInTable = gridView.Rows[e.RowIndex].DataBoundItem as ChengJiaoInfo;

                if (gridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if (chengjiaoInTable.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (chengjiaoInTable.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (gridView.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    if (GlobalFunctions.PaseInt(chengjiaoInTable.okNumber) > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// 成交-明细
        /// </summary>
        private void DataGridView_FillFutures_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            // Uses the same buySale and okNumber coloring as the summary formatter, applied to
            // fill detail rows read as ChengJiaoDetailInfo.
            try
            {
                //需要根据列名，动态设置某列单元格的字体颜色：
                DoubleBufferDataGridView gridView = sender as DoubleBufferDataGridView;
                if (e == null || e.RowIndex >= gridView.Rows.Count)
                {
                    return;
                }
                ChengJiaoDetailInfo chengjiaoInTable = gridView.Rows[e.RowIndex].DataBoundItem as ChengJiaoDetailInfo;
                if (gridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if (chengjiaoInTable.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (chengjiaoInTable.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (gridView.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    if (GlobalFunctions.PaseInt(chengjiaoInTable.okNumber) > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// 国内期货成交-汇总
        /// </summary>
        private void DataGridView_FillFuturesCNTotal_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            // The same as the fill summary, plus addReduce: TRADE_KAIPING_KAICANG gets the buy
            // color, and any other value, including an empty one, gets the sale color.
            try
            {
                //需要根据列名，动态设置某列单元格的字体颜色：
                DoubleBufferDataGridView gridView = sender as DoubleBufferDataGridView;
                if (e == null || e.RowIndex >= gridView.Rows.Count)
                {
                    return;
                }
                ChengJiaoInfo chengjiaocnInTable = gridView.Rows[e.RowIndex].DataBoundItem as ChengJiaoInfo;
                if (gridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if (chengjiaocnInTable.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (chengjiaocnInTable.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (gridView.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    if (GlobalFunctions.PaseInt(chengjiaocnInTable.okNumber) > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
                else if (gridView.Columns[e.ColumnIndex].Name == "addReduce")
                {
                    if (chengjiaocnInTable.addReduce == GlobalConstants.TRADE_KAIPING_KAICANG)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 国内期货成交-明细
        /// </summary>
        private void DataGridView_FillFuturesCN_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            // Uses the same rules as the domestic summary formatter, applied to detail rows read
            // as ChengJiaoDetailInfo.
            try
            {
                //需要根据列名，动态设置某列单元格的字体颜色：
                DoubleBufferDataGridView gridView = sender as DoubleBufferDataGridView;
                if (e == null || e.RowIndex >= gridView.Rows.Count)
                {
                    return;
                }
                ChengJiaoDetailInfo chengjiaocnInTable = gridView.Rows[e.RowIndex].DataBoundItem as ChengJiaoDetailInfo;

                if (gridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if (chengjiaocnInTable.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (chengjiaocnInTable.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (gridView.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    if (GlobalFunctions.PaseInt(chengjiaocnInTable.okNumber) > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
                else if (gridView.Columns[e.ColumnIndex].Name == "addReduce")
                {
                    if (chengjiaocnInTable.addReduce == GlobalConstants.TRADE_KAIPING_KAICANG)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 单击事件
        /// </summary>      
        private void Dgv_OrderList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Uses the grid's current selection rather than the clicked index, then selects the
            // market row whose code matches the order's code through SelectMarketByStockInfo. Rows
            // that are not WeiTuoInfo are skipped.
            try
            {
                GlobalFunctions.logOperation("委托窗体单击一条策略委托数据操作");
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;
                if (dataGridView.SelectedRows != null && dataGridView.SelectedRows.Count > 0)
                {
                    WeiTuoInfo wt = dataGridView.SelectedRows[0].DataBoundItem as WeiTuoInfo;
                    if (wt != null)
                    {
                        SelectMarketByStockInfo(wt.code);
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 单击事件
        /// </summary>      
        private void Dgv_FillList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Works like the order click: the selected fill row's code is passed to
            // SelectMarketByStockInfo, and rows that are not ChengJiaoInfo are skipped.
            try
            {
                GlobalFunctions.logOperation("成交查询窗体国际期货单击一条汇总数据操作");
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;
                if (dataGridView.SelectedRows != null && dataGridView.SelectedRows.Count > 0)
                {
                    ChengJiaoInfo chengjiao = dataGridView.SelectedRows[0].DataBoundItem as ChengJiaoInfo;
                    if (chengjiao != null)
                    {
                        SelectMarketByStockInfo(chengjiao.code);
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
    }
}
