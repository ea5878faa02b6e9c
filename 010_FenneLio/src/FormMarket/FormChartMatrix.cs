/*
 * Shows a grid of embedded chart forms, one stock per cell, and pages through the stock list of a
 * DataGridInfo. ResetContent(gridInfo, stockInfo) sets startIndex and endIndex so that the first
 * page begins at the chosen stock. PageUp and PageDown, and drag events from the cells, then move
 * that window backward or forward, wrapping around the list. Each page goes through
 * ResetContent(list), which keeps or replaces each cell form through the GetContent factory.
 * ToMinute, ToKLine and ToTick swap that factory to change the chart type of every cell, and
 * ResetTable changes the grid shape. The selected cell is held in position and framed in red by
 * the cell paint handler.
 */
using BaseLib;
using BaseLib.TelnoRio.Forms;
using DevExpress.XtraSplashScreen;
using FenneLio.FormMarket;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FenneLio.FormMarket
{
    /// <summary>
    /// 图表联动容器
    /// </summary>
    public partial class FormChartMatrix : FormLayoutContentBase
    {
        /// <summary>
        /// Cell of SelectForm, read by table_CellPaint; being a struct it starts at (0,0), so cell
        /// (0,0) is framed before any selection is made.
        /// </summary>
        TableLayoutPanelCellPosition position;

        private FormMarketBaseForm selectForm;
        /// <summary>
        /// 选中的窗口
        /// </summary>
        public FormMarketBaseForm SelectForm
        {
            get { return selectForm; }
            set
            {
                // Returning early on an unchanged form skips the cell lookup and the repaint.
                if (selectForm == value) return;
                selectForm = value;
                // A null form maps to (-1,-1), which matches no cell, so no frame is drawn.
                position = selectForm == null ? new TableLayoutPanelCellPosition(-1, -1) : table.GetCellPosition(selectForm);
                // Repainting the table makes table_CellPaint move the red frame to the new cell.
                table.Invalidate();
            }
        }
        public FormChartMatrix()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Cells start as minute charts; ToKLine and ToTick swap this factory.
            GetContent = GetContentMinute;
        }

        /// <summary>
        /// 鼠标滚轮事件：切换显示个股
        /// </summary>
        void Container_OnChartDrag(object sender, ChartDragEventArgs e)
        {
            // An upward drag shows the previous page; any other direction shows the next page.
            if (e.IsUp)
                ResetContentForward();
            else
                ResetContentBackward();
        }

        /// <summary>
        /// 点击个股窗口事件：选中该个股窗口
        /// </summary>
        void Container_OnMarketClick(object sender, MarketClickEventArgs e)
        {
            // The click is passed to the shared handler before the clicked cell becomes the
            // selection.
            BaseForm.handler.OnMarketClickEvent(sender, e);
            SelectForm = sender as FormMarketBaseForm;
            this.Focus();
        }

        /// <summary>
        /// 画布容器筛选框
        /// </summary>
        void table_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Width and height are reduced by 1 so the right and bottom edges of the frame stay
            // inside the cell.
            try
            {
                //选中当前个股的窗口  
                if (e.Row == position.Row && e.Column == position.Column)
                    e.Graphics.DrawRectangle(Pens.Red, e.CellBounds.X,
                        e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 向前重置个股画布
        /// </summary>
        private void ResetContentForward()
        {
            try
            {
                // Page size is the number of cells, e.g. 2 rows by 2 columns gives 4.
                int count = table.RowStyles.Count * table.ColumnStyles.Count;
                List<StockInfo> pageStocks = new List<StockInfo>();

                // With an empty list the page stays empty, and ResetContent then closes every cell
                // form.
                if (gridInfo.StockDataCollection.Count > 0)
                {
                    if (count >= gridInfo.StockDataCollection.Count)
                        pageStocks.AddRange(gridInfo.StockDataCollection);
                    else
                    {
                        // Walks backward from the stock before startIndex, wrapping past 0, and
                        // inserts at the front so the page stays in list order; with 10 stocks,
                        // startIndex 3 and 4 cells it takes 2,1,0,9 and yields [9,0,1,2].
                        for (int i = 0; i < count; i++)
                        {
                            //列表个股代码
                            int index = startIndex - i - 1;
                            // One wrap is enough while startIndex is 0 or more, because index is
                            // then at least -count and count is below Count in this branch.
                            if (index < 0)
                                index += gridInfo.StockDataCollection.Count;
                            pageStocks.Insert(0, gridInfo.StockDataCollection[index]);
                        }
                    }
                    // The window now runs from the first to the last page stock, e.g. startIndex 9
                    // and endIndex 2, so the next backward page starts at 3; IndexOf gives the
                    // first position if a stock occurs twice.
                    startIndex = gridInfo.StockDataCollection.IndexOf(pageStocks[0]);
                    endIndex = gridInfo.StockDataCollection.IndexOf(pageStocks[pageStocks.Count - 1]);
                }
                ResetContent(pageStocks);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 向后重置个股画布
        /// </summary>
        private void ResetContentBackward()
        {
            try
            {
                int count = table.RowStyles.Count * table.ColumnStyles.Count;
                List<StockInfo> pageStocks = new List<StockInfo>();

                //表格不为空，根据起始位置重置目标个股
                if (gridInfo.StockDataCollection.Count > 0)
                {
                    if (count >= gridInfo.StockDataCollection.Count)
                        pageStocks.AddRange(gridInfo.StockDataCollection);
                    else
                    {
                        // Advances endIndex with wrap-around and appends, so the page starts just
                        // after the previous last stock; with 10 stocks, endIndex 6 and 4 cells it
                        // takes 7,8,9,0.
                        for (int i = 0; i < count; i++)
                        {
                            //列表个股代码
                            endIndex = (endIndex + 1) %
                                gridInfo.StockDataCollection.Count;
                            pageStocks.Add(gridInfo.StockDataCollection[endIndex]);
                        }
                    }
                    // endIndex already points at the last appended stock, so only startIndex is
                    // recomputed.
                    startIndex = gridInfo.StockDataCollection.IndexOf(pageStocks[0]);
                }
                ResetContent(pageStocks);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 个股窗口更新显示
        /// </summary>
        private void ResetContent(List<StockInfo> stockLsit)
        {
            try
            {
                // Stored so that chart type switches, SetStockInfo and SetRequestMarketList work
                // on the stocks shown.
                currentStockList = stockLsit;
                for (int i = 0; i < table.RowStyles.Count; i++)
                {
                    for (int j = 0; j < table.ColumnStyles.Count; j++)
                    {
                        Control control = table.GetControlFromPosition(j, i);
                        // Cells map to list positions row by row: with 3 columns, row 1 column 2
                        // gets index 5.
                        int stockIndex = i * table.ColumnStyles.Count + j;

                        FormMarketBaseForm content = control as FormMarketBaseForm;
                        // Cells beyond the end of the list have their form closed instead of
                        // filled.
                        if (stockIndex >= stockLsit.Count)
                        {
                            content?.Close();
                            continue;
                        }

                        // The factory returns the same form when it already has the wanted chart
                        // type, so only cells of another type are rebuilt.
                        FormMarketBaseForm newContent = GetContent.Invoke(content);
                        if (newContent != content)
                        {
                            //控件被替换
                            if (control != null)
                            {
                                table.Controls.Remove(content);
                                content.Close();
                            }

                            // The new form is embedded as a borderless child that fills its cell
                            // and reports drags and clicks back to this matrix.
                            newContent.Dock = DockStyle.Fill;
                            newContent.TopLevel = false;
                            newContent.FormBorderStyle = FormBorderStyle.None;
                            newContent.Margin = new Padding(1);
                            newContent.BaseForm = BaseForm;

                            newContent.OnChartDrag += Container_OnChartDrag;
                            newContent.OnMarketClick += Container_OnMarketClick;
                            //禁用订阅
                            newContent.RegisterStockInfoChanged = false;
                            //禁用关闭按钮
                            newContent.SupportClose = false;

                            table.Controls.Add(newContent, j, i);
                            newContent.Show();
                        }
                        // The stock is set on every pass, for kept and new forms alike;
                        // BringToFront also moves the form to index 0 of table.Controls, which
                        // ResetTable depends on.
                        newContent.CurrentStockInfo = stockLsit[stockIndex];
                        newContent.BringToFront();

                    }
                }

                // After every page change the selection returns to the top-left cell.
                SelectForm = table.GetControlFromPosition(0, 0) as FormMarketBaseForm;

                //应用容器的请求队列
                GlobalValues.CurrentLayoutForm.SendMarketDataRequestMessageReal();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void FormChartMatrix_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns the given form unchanged when it is already a minute chart; the result is null
        /// only if creating a new one throws.
        /// </summary>
        private FormMarketBaseForm GetContentMinute(FormMarketBaseForm source)
        {
            try
            {
                if (source is FormPicMinute) return source;

                return new FormPicMinute();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return null;
        }
        /// <summary>
        /// Same reuse rule as GetContentMinute, for K-line charts.
        /// </summary>
        private FormMarketBaseForm GetContentKLine(FormMarketBaseForm source)
        {
            try
            {
                if (source is FormPicKLine) return source;

                return new FormPicKLine();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return null;
        }
        /// <summary>
        /// Same reuse rule as GetContentMinute, for tick charts.
        /// </summary>
        private FormMarketBaseForm GetContentTick(FormMarketBaseForm source)
        {
            try
            {
                if (source is FormPicTicks) return source;

                return new FormPicTicks();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return null;
        }
        /// <summary>
        /// 快捷键
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // PageUp shows the previous page and PageDown the next; returning true stops
                // further handling of the key.
                if (keyData == (Keys.Prior))//上一只股票
                {
                    ResetContentForward();
                    return true;
                }
                else if (keyData == (Keys.Next))//下一只股票
                {
                    ResetContentBackward();
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        public override void SetRequestMarketList(bool floatFlag)
        {
            try
            {
                // floatFlag picks the floating request list; otherwise the shown stocks go to the
                // shared handler's list.
                if (floatFlag)
                    LayoutHandler.RequestFloatMarketList.AddRange(currentStockList);
                else
                    BaseForm.handler.RequestMarketList.AddRange(currentStockList);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reshapes the grid to rowCount by colCount with equal percentage sizes and moves the
        /// existing cell forms into the new shape in row-major order, closing any that no longer
        /// fit; a rowCount below 1 is raised to 1.
        /// </summary>
        public void ResetTable(int rowCount, int colCount)
        {
            //行
            rowCount = Math.Max(rowCount, 1);
            table.RowCount = rowCount;
            // Integer percent: 3 rows give 33 each.
            int rowHeight = (100 / rowCount);
            // Styles are added or removed at the end to match the count, then every remaining
            // style is resized.
            int offsetRow = rowCount - table.RowStyles.Count;
            if (offsetRow > 0)
            {
                for (int i = 0; i < offsetRow; i++)
                {
                    table.RowStyles.Add(new RowStyle(SizeType.Percent, rowHeight));
                }
            }
            else if (offsetRow < 0)
            {
                for (int i = 0; i < -offsetRow; i++)
                {
                    table.RowStyles.RemoveAt(table.RowStyles.Count - 1);
                }
            }
            for (int i = 0; i < rowCount; i++)
            {
                table.RowStyles[i].Height = rowHeight;
            }

            //列
            table.ColumnCount = colCount;
            int columnWidth = (100 / colCount);
            int offsetColumn = colCount - table.ColumnStyles.Count;
            if (offsetColumn > 0)
            {
                for (int i = 0; i < offsetColumn; i++)
                {
                    table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, columnWidth));
                }
            }
            else if (offsetColumn < 0)
            {
                for (int i = 0; i < -offsetColumn; i++)
                {
                    table.ColumnStyles.RemoveAt(table.ColumnStyles.Count - 1);
                }
            }
            for (int i = 0; i < colCount; i++)
            {
                table.ColumnStyles[i].Width = columnWidth;
            }

            //Controls
            int controlsCount = table.RowCount * table.ColumnCount;
            List<Control> cells = new List<Control>();
            // BringToFront in ResetContent leaves the last cell first in table.Controls, so
            // inserting each control at the front restores row-major order.
            foreach (Control item in table.Controls)
            {
                cells.Insert(0, item);
            }
            table.Controls.Clear();


            // Extra forms are dropped from the end, which holds the highest cells: going from 2x2
            // to 1x3 closes the form in row 1 column 1.
            int offsetControlCount = cells.Count - controlsCount;
            for (int i = 0; i < offsetControlCount; i++)
            {
                Control more = cells[cells.Count - 1];
                (more as Form)?.Close();

                cells.Remove(more);
            }
            for (int i = 0; i < table.RowStyles.Count; i++)
            {
                for (int j = 0; j < table.ColumnStyles.Count; j++)
                {
                    int index = i * table.ColumnStyles.Count + j;
                    // Cells left without a form stay empty.
                    if (cells.Count <= index)
                        break;
                    table.Controls.Add(cells[index], j, i);
                }
            }
        }

        /// <summary>
        /// 清空原有窗口，添加新整组个股
        /// </summary>
        public void ResetContent(DataGridInfo gridInfo, StockInfo stockInfo)
        {
            this.gridInfo = gridInfo;

            //获取当前个股的下标
            int index = Math.Max(this.gridInfo.StockDataCollection.IndexOf(stockInfo), 0);
            // A stock that is not in the list gives IndexOf -1, which is raised to 0, so the page
            // then starts at the first stock.
            if (this.gridInfo.StockDataCollection.Count == 0)
            {
                startIndex = -1;
                endIndex = -1;

            }
            else
            {
                // endIndex is set just before index so that the first step of ResetContentBackward
                // lands on index; with 10 stocks and index 3 the page is 3,4,5,6, and with index 0
                // endIndex wraps to 9.
                startIndex = (index + 1) % this.gridInfo.StockDataCollection.Count;
                endIndex = index - 1;
                if (endIndex < 0)
                    endIndex = this.gridInfo.StockDataCollection.Count - 1;
            }

            ResetContentBackward();
        }

        /// <summary>
        /// List positions of the first and last stocks on the current page.
        /// </summary>
        int startIndex;
        int endIndex;
        /// <summary>
        /// Stocks shown, in row-major cell order.
        /// </summary>
        List<StockInfo> currentStockList;
        DataGridInfo gridInfo;
        public void ToMinute()
        {
            // Delegate equality compares target and method, so this detects that minute charts are
            // already shown.
            if (GetContent == GetContentMinute) return;

            SplashScreenManager.ShowDefaultWaitForm(this);
            // pictureBox1 fills the form and is raised above the table while the cells are
            // rebuilt, then lowered again.
            pictureBox1.BringToFront();
            GetContent = GetContentMinute;
            ResetContent(currentStockList);
            pictureBox1.SendToBack();
            SplashScreenManager.CloseDefaultWaitForm();
        }

        public void ToKLine(string KLineType)
        {
            SplashScreenManager.ShowDefaultWaitForm(this);
            pictureBox1.BringToFront();
            // Cells are rebuilt only when switching from another chart type, but the K-line type
            // is applied to every K-line cell on each call.
            if (GetContent != GetContentKLine)
            {
                GetContent = GetContentKLine;
                ResetContent(currentStockList);
            }
            foreach (var item in table.Controls.OfType<FormPicKLine>())
            {
                item.ChangeKLineType(KLineType);
                item.InitForm();
            }
            pictureBox1.SendToBack();
            SplashScreenManager.CloseDefaultWaitForm();
        }

        public void ToTick()
        {
            if (GetContent == GetContentTick) return;

            SplashScreenManager.ShowDefaultWaitForm(this);
            pictureBox1.BringToFront();
            GetContent = GetContentTick;
            ResetContent(currentStockList);
            pictureBox1.SendToBack();
            SplashScreenManager.CloseDefaultWaitForm();
        }

        public void SetStockInfo()
        {
            try
            {
                if (selectForm == null) return;
                selectForm.CurrentStockInfo = GlobalValues.currSelectedStockInfo;

                // Row-major index of the selected cell, e.g. row 1 column 0 with 2 columns gives
                // 2, so the stored page stays in step with the cell.
                int index = position.Row * table.ColumnStyles.Count + position.Column;
                currentStockList[index] = GlobalValues.currSelectedStockInfo;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Factory that receives a cell's current form, or null for an empty cell; ResetContent
        /// replaces the cell when the returned form is a different object.
        /// </summary>
        public Func<FormMarketBaseForm, FormMarketBaseForm> GetContent;
    }
}
