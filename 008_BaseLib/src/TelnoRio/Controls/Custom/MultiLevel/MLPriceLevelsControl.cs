/*
 * Shows a multi-level order book: LevelCount sell rows sit above LevelCount buy rows in a
 * DataGridView bound to a BindingList of MarketPriceLevelInfo. SetMarketInfo assigns a StockInfo
 * and subscribes to its OnMarketChanged. Each change copies prices, quantities and quantity
 * fractions into the existing rows through LoadDataSource, which first moves to the UI thread.
 * Price text is coloured against the stock's compareBasePrice, the last column is painted as
 * right-aligned quantity bars, and a line separates the sell half from the buy half. The header
 * panel picks 1, 5 or 10 levels from a context menu and can fold the grid away; both recompute the
 * control height.
 */
using BaseLib.Bean;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Controls.Custom.MultiLevel
{
    /// <summary>
    /// 多级盘口控件
    /// </summary>
    [DefaultEvent("OnMarketLevelClick")]
    public class MLPriceLevelsControl : ZDBaseUserControl
    {
        /// <summary>
        /// Largest integer quantity in the current PriceLevelInfoDic, set by LoadDataSource. It is
        /// the denominator for every QuantityPCT, and CellPainting draws no bar while it is zero.
        /// </summary>
        private int maxQuantity;
        private ContextMenuStrip MarketPopMenu;

        /// <summary>
        /// Pens and brushes used by the custom painting. RefreshStyle rebuilds them with the
        /// current theme colours, so these initial values only last until the first RefreshStyle
        /// call.
        /// </summary>
        private Pen penBorder = new Pen(GlobalValues.SystemColorConfig.DefaultBorderColor);
        private SolidBrush brushNormal = new SolidBrush(GlobalValues.SystemColorConfig.DefaultForeColor);
        private SolidBrush brushBuy = new SolidBrush(GlobalValues.SystemColorConfig.DefaultConfig.BuyColor);
        private SolidBrush brushSell = new SolidBrush(GlobalValues.SystemColorConfig.DefaultConfig.SaleColor);
        private SolidBrush brushBackColor = new SolidBrush(GlobalValues.SystemColorConfig.DefaultBackColor);
        /// <summary>
        /// The rows are rebuilt only when LevelCount changes and are otherwise updated in place.
        /// OnLoad binds this list to the grid.
        /// </summary>
        private BindingList<MarketPriceLevelInfo> dataSource = new BindingList<MarketPriceLevelInfo>();

        #region 展示行数
        private int levelCount = 10;
        public int LevelCount
        {
            get { return levelCount; }
            set
            {
                // Order matters: InitDataSource rebuilds the rows for the new count,
                // LoadDataSource fills them from the current stock, and only then is the height
                // recomputed.
                this.levelCount = value;
                this.lbl_level.Text = value.ToString();
                this.InitDataSource();
                this.LoadDataSource();
                // The height fits two rows per level plus the header panel and padding. Example: 5
                // levels, 22 px rows, a 25 px panel and no padding give 10*22+25 = 245; when
                // folded it is 25.
                this.Height = ((this.fold ? 0 : levelCount * 2) * this.gcMain.RowTemplate.Height) + this.panel1.Height + this.Padding.Top + this.Padding.Bottom;
            }
        }
        #endregion
        #region 盘口折叠
        private bool fold;

        public bool Fold
        {
            get { return fold; }
            set
            {
                // While folded the button shows ml_down, otherwise ml_up; RefreshStyle repeats
                // this choice after a theme change.
                this.fold = value;
                if (this.fold)
                {
                    this.button_fold.ImageOptions.Image = SystemImageConfig.GetObject("ml_down");
                }
                else
                {
                    this.button_fold.ImageOptions.Image = SystemImageConfig.GetObject("ml_up");
                }
                // Same height formula as LevelCount, with zero grid rows while folded.
                this.Height = ((this.fold ? 0 : levelCount * 2) * this.gcMain.RowTemplate.Height) + this.panel1.Height + this.Padding.Top + this.Padding.Bottom;
            }
        }
        #endregion

        #region 当前行情信息

        private StockInfo currentStockInfo;

        /// <summary>
        /// The setter skips the same instance, so the handler is never attached twice. It detaches
        /// from the old stock before switching, reloads even for null (which blanks every row), and
        /// subscribes only to a non-null stock.
        /// </summary>
        private StockInfo CurrentStockInfo
        {
            get { return currentStockInfo; }
            set
            {
                if (this.currentStockInfo == value)
                { return; }
                if (this.currentStockInfo != null)
                {
                    // Removing a freshly created delegate works because delegate equality compares
                    // target and method.
                    this.currentStockInfo.OnMarketChanged -= new EventHandler(CurrentStockInfo_OnMarketChanged);
                }
                this.currentStockInfo = value;
                LoadDataSource();

                if (this.currentStockInfo == null)
                {
                    return;
                }

                this.currentStockInfo.OnMarketChanged += new EventHandler(CurrentStockInfo_OnMarketChanged);
            }
        }
        #endregion

        /// <summary>
        /// 设置行情信息
        /// </summary>
        /// <param name="stock"></param>
        public void SetMarketInfo(StockInfo stock)
        {
            CurrentStockInfo = stock;
        }


        #region 初始化

        /// <summary>
        /// 初始化
        /// </summary>
        public MLPriceLevelsControl()
        {
            InitializeComponent();
            // User painting with double buffering keeps redraws smooth while market updates arrive
            // often.
            this.SetStyle(ControlStyles.UserPaint
           | ControlStyles.ResizeRedraw
           | ControlStyles.SupportsTransparentBackColor
           | ControlStyles.AllPaintingInWmPaint
           | ControlStyles.OptimizedDoubleBuffer, true);

            // The menu is built here, before OnLoad, because RefreshStyle (reached through
            // InitView) sets MarketPopMenu.Renderer and lbl_level_Click shows it.
            this.InitContentMenu();

            // Unhooking on dispose stops the stock from holding and refreshing a disposed control.
            this.Disposed += new EventHandler(Control_Disposed);
        }

        /// <summary>
        /// 加载盘口
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);

                // Exceptions in this block are logged and not rethrown, so a failure leaves the
                // control partly initialised.
                this.label1.Text = ZDExtensionMethods.ResourceValue("Common_FiveTen_Title");
                this.label1.Font = ZDFontConfig.FontDefault.Font10;
                // InitView must run first: it sets RowTemplate.Height, which the LevelCount setter
                // uses to compute the height.
                this.InitView();
                // Builds 20 rows (10 sell, 10 buy) before the list is bound to the grid.
                this.LevelCount = 10;
                this.gcMain.DataSource = this.dataSource;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化表格样式
        /// </summary>
        private void InitView()
        {
            try
            {
                this.gcMain.Font = ZDFontConfig.FontTahoma.Font10;
                this.gcMain.BorderStyle = BorderStyle.None;
                this.gcMain.CellBorderStyle = DataGridViewCellBorderStyle.None;
                this.gcMain.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                this.gcMain.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                this.gcMain.Enabled = true;
                this.gcMain.ReadOnly = true;
                this.gcMain.AllowDrop = false;
                this.gcMain.AutoGenerateColumns = false;
                this.gcMain.VirtualMode = true;
                this.gcMain.ColumnHeadersVisible = false;
                this.gcMain.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                this.gcMain.AllowUserToAddRows = false;
                this.gcMain.AllowUserToDeleteRows = false;
                this.gcMain.AllowUserToResizeRows = false;
                this.gcMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.gcMain.MultiSelect = false;
                this.gcMain.RowHeadersVisible = false;
                this.gcMain.AllowUserToResizeColumns = false;
                this.gcMain.AllowUserToOrderColumns = true;
                this.gcMain.ShowCellErrors = false;
                this.gcMain.ShowCellToolTips = false;
                this.gcMain.ShowEditingIcon = false;
                this.gcMain.ShowRowErrors = false;
                this.gcMain.EnableHeadersVisualStyles = false;
                // Row height is 22 DPI-scaled pixels; the height formula and the separator line
                // depend on it.
                this.gcMain.RowTemplate.Height = ZDExtensionMethods.ToDpiSize(22);
                this.gcMain.ColumnHeadersHeight = this.gcMain.RowTemplate.Height;
                this.gcMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                this.gcMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

                this.Column1.DefaultCellStyle.Font = ZDFontConfig.FontDefault.Font10;
                this.Column3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.Column4.Resizable = DataGridViewTriState.False;
                // Column4 keeps a fixed width of 25 scaled pixels, and Fill mode shares the rest
                // among the other columns.
                this.Column4.MinimumWidth = ZDExtensionMethods.ToDpiSize(25);
                this.Column4.Width = this.Column4.MinimumWidth;

                this.RefreshStyle(false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // With this style the window and its children are painted bottom to top with
                // double buffering.
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        /// <summary>
        /// 刷新样式
        /// </summary>
        public override void RefreshStyle(bool isTradeForm = false)
        {
            this.MarketPopMenu.Renderer = GlobalValues.SystemColorConfig.DefaultMenuRender;

            // BackColor is set before brushBackColor is created from it, so the bar column
            // background matches the grid rows.
            this.BackColor = GlobalValues.SystemColorConfig.MarketGridConfig.RowBackColor;
            penBorder = new Pen(GlobalValues.SystemColorConfig.DefaultBorderColor);
            brushNormal = new SolidBrush(GlobalValues.SystemColorConfig.DefaultForeColor);
            brushBuy = new SolidBrush(GlobalValues.SystemColorConfig.DefaultConfig.BuyColor);
            brushSell = new SolidBrush(GlobalValues.SystemColorConfig.DefaultConfig.SaleColor);
            brushBackColor = new SolidBrush(this.BackColor);

            this.gcMain.BackgroundColor = GlobalValues.SystemColorConfig.MarketGridConfig.RowBackColor;
            this.gcMain.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
            // Grid lines and selection colours equal the background, so no cell borders or row
            // highlight show.
            this.gcMain.GridColor = this.gcMain.BackgroundColor;
            this.gcMain.DefaultCellStyle.BackColor = this.gcMain.BackgroundColor;
            this.gcMain.DefaultCellStyle.ForeColor = this.gcMain.ForeColor;
            this.gcMain.DefaultCellStyle.SelectionBackColor = this.gcMain.BackgroundColor;
            this.gcMain.DefaultCellStyle.SelectionForeColor = this.gcMain.ForeColor;

            this.button_fold.Appearance.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
            this.button_fold.AppearanceHovered.ForeColor = GlobalValues.SystemColorConfig.MainTitleForeColor;
            if (fold)
            {
                this.button_fold.ImageOptions.Image = SystemImageConfig.GetObject("ml_down");
            }
            else
            {
                this.button_fold.ImageOptions.Image = SystemImageConfig.GetObject("ml_up");
            }
        }
        /// <summary>
        /// 页面摧毁时候移除事件
        /// </summary>
        private void Control_Disposed(object sender, EventArgs e)
        {
            if (currentStockInfo != null)
            {
                currentStockInfo.OnMarketChanged -= new EventHandler(CurrentStockInfo_OnMarketChanged);
            }
        }
        /// <summary>
        /// 绘制五档盘口刻度线
        /// </summary>
        private void gcMain_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws the separator at the bottom of the last sell row. Example: 10 levels with
                // 22 px rows put it at y = 220. Only horizontal scrolling is enabled, so rows do
                // not scroll vertically away from this line.
                e.Graphics.DrawLine(this.penBorder, 0, this.LevelCount * this.gcMain.RowTemplate.Height, this.gcMain.Width, this.LevelCount * this.gcMain.RowTemplate.Height);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 加载数据

        /// <summary>
        /// 行情改变
        /// </summary>
        private void CurrentStockInfo_OnMarketChanged(object sender, EventArgs e)
        {
            try
            {
                // Events from any other stock, or with a sender that is not a StockInfo, are
                // ignored. The handler may run off the UI thread, and LoadDataSource handles that.
                StockInfo stock = sender as StockInfo;
                if (stock == null)
                    return;

                if (!stock.IsEquals(currentStockInfo))
                    return;

                LoadDataSource();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 内部函数
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitDataSource()
        {
            this.dataSource.Clear();
            // Sell rows run from the highest level down, then buy rows run up. Example: with
            // LevelCount 3 the order is Sell3, Sell2, Sell1, Buy1, Buy2, Buy3, so both level-1
            // rows meet at the separator line.
            for (int i = this.LevelCount; i > 0; i--)
            {
                this.dataSource.Add(new MarketPriceLevelInfo(BuySellDirection.Sell, i));
            }

            for (int i = 1; i <= this.LevelCount; i++)
            {
                this.dataSource.Add(new MarketPriceLevelInfo(BuySellDirection.Buy, i));
            }
        }

        /// <summary>
        /// 加载数据绑定源
        /// </summary>
        private void LoadDataSource()
        {
            if (this.InvokeRequired)
            {
                // Invoke is synchronous: the calling thread waits while the UI thread reruns this
                // method.
                this.Invoke(new Action(() => { LoadDataSource(); }));
                return;
            }

            // With no stock or an empty dictionary, every row is blanked with the placeholder
            // string and a zero fraction.
            if (this.currentStockInfo == null || this.currentStockInfo.PriceLevelInfoDic.Count == 0)
            {
                foreach (MarketPriceLevelInfo item in dataSource)
                {
                    item.Price = GlobalConstants.FiveMarket_SpaceString;
                    item.Quantity = GlobalConstants.FiveMarket_SpaceString;
                    item.QuantityPCT = 0;
                }

                return;
            }

            // The dictionary is non-empty here, so Max has at least one value.
            this.maxQuantity = this.currentStockInfo.PriceLevelInfoDic.Values.Max(x => x.Quantity.Int());
            // When every quantity is zero, rows are blanked, which also avoids dividing by zero
            // below.
            if (this.maxQuantity == 0)
            {
                foreach (MarketPriceLevelInfo item in dataSource)
                {
                    item.Price = GlobalConstants.FiveMarket_SpaceString;
                    item.Quantity = GlobalConstants.FiveMarket_SpaceString;
                    item.QuantityPCT = 0;
                }

                return;
            }

            foreach (MarketPriceLevelInfo item in dataSource)
            {
                // The key is the direction's enum name followed by the level, e.g. Buy and 3 give
                // "Buy3"; levels missing from the dictionary are blanked.
                string key = item.Direct.ToString() + item.Level;
                if (this.currentStockInfo.PriceLevelInfoDic.ContainsKey(key))
                {
                    item.Price = this.currentStockInfo.PriceLevelInfoDic[key].Price;
                    item.Quantity = this.currentStockInfo.PriceLevelInfoDic[key].Quantity;
                    // Fraction of the largest quantity, e.g. 50 against a maximum of 200 gives
                    // 0.25.
                    item.QuantityPCT = item.Quantity.Int() * 1.0m / this.maxQuantity;
                }
                else
                {
                    item.Price = GlobalConstants.FiveMarket_SpaceString;
                    item.Quantity = GlobalConstants.FiveMarket_SpaceString;
                    item.QuantityPCT = 0;
                }
            }
        }
        #endregion

        #region 控件事件

        /// <summary>
        /// 设置格式
        /// </summary>
        private void gcMain_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Negative indexes are header cells and carry no bound row.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            MarketPriceLevelInfo pLevel = gcMain.Rows[e.RowIndex].DataBoundItem as MarketPriceLevelInfo;
            if (pLevel == null)
                return;

            // Without a stock there is no compareBasePrice, so default styling is kept.
            if (this.currentStockInfo == null)
                return;

            // Only the price column is coloured: above compareBasePrice uses the buy colour, below
            // uses the sale colour, and equal or null prices use the default colour. The selection
            // colour is set the same so a selected row looks unchanged.
            if (e.ColumnIndex == this.Column2.Index)
            {
                if (pLevel.Price.IsMarketNull())
                {
                    e.CellStyle.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                }
                else if (pLevel.Price.Decimal() > this.currentStockInfo.compareBasePrice)
                {
                    e.CellStyle.ForeColor = GlobalValues.SystemColorConfig.DefaultConfig.BuyColor;
                }
                else if (pLevel.Price.Decimal() < this.currentStockInfo.compareBasePrice)
                {
                    e.CellStyle.ForeColor = GlobalValues.SystemColorConfig.DefaultConfig.SaleColor;
                }
                else
                {
                    e.CellStyle.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                }
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
            }
        }

        /// <summary>
        /// 绘制
        /// </summary>
        private void gcMain_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                MarketPriceLevelInfo pLevel = gcMain.Rows[e.RowIndex].DataBoundItem as MarketPriceLevelInfo;
                if (pLevel == null)
                    return;

                // Only Column4 is custom painted; the other columns use default painting.
                if (e.ColumnIndex != this.Column4.Index)
                    return;

                // The background is filled first so the raw QuantityPCT value is never shown as
                // text.
                e.Graphics.FillRectangle(brushBackColor, e.CellBounds);

                // Setting Handled stops the grid from painting the cell's own content over the
                // blank background.
                if (pLevel.QuantityPCT == 0 || this.maxQuantity == 0)
                {
                    e.Handled = true;
                    return;
                }

                Brush brush = brushNormal;
                // The bar colour follows the same comparison against compareBasePrice as the price
                // text.
                if (pLevel.Price.Decimal() > this.currentStockInfo.compareBasePrice)
                {
                    brush = this.brushBuy;
                }
                else if (pLevel.Price.Decimal() < this.currentStockInfo.compareBasePrice)
                {
                    brush = this.brushSell;
                }
                // The bar is right-aligned, at least 1 px wide and inset 8 px top and bottom.
                // Example: a 100 px cell with fraction 0.25 gives a 25 px bar starting at x+75; a
                // 22 px row gives a 6 px tall bar.
                float width = (float)(pLevel.QuantityPCT * e.CellBounds.Width);
                width = Math.Max(width, 1);
                e.Graphics.FillRectangle(brush, e.CellBounds.X + (e.CellBounds.Width - (float)width), e.CellBounds.Y + 8, (float)width, e.CellBounds.Height - 16);
                e.Handled = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 单击委托价格
        /// </summary>
        private void gcMain_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                // Clicks are ignored until a stock is set, so subscribers always receive a
                // non-null stock.
                if (currentStockInfo == null)
                {
                    return;
                }

                MarketPriceLevelInfo pLevel = gcMain.Rows[e.RowIndex].DataBoundItem as MarketPriceLevelInfo;
                if (pLevel == null)
                    return;

                // Subscribers get the clicked row, the current stock and a fixed -1 as the third
                // argument.
                OnMarketLevelClick?.Invoke(this, new ZDMarketLevelClickEventArgs(pLevel, currentStockInfo, -1));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 内部函数

        #region 内容菜单
        private void InitContentMenu()
        {
            try
            {
                this.MarketPopMenu = new ContextMenuStrip();
                this.MarketPopMenu.Name = "MarketPopMenu";
                this.MarketPopMenu.Size = new System.Drawing.Size(181, 22);

                // Each menu item's lambda captures its own i, so clicking an item sets LevelCount
                // to that item's value.
                List<int> items = new List<int>() { 1, 5, 10 };
                items.ForEach(i =>
                {
                    ToolStripMenuItem Item1 = new ToolStripMenuItem();
                    Item1.Text = i.ToString();
                    Item1.Click += (object sender, EventArgs e) => { this.LevelCount = i; };
                    this.MarketPopMenu.Items.Add(Item1);
                });
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion


        #endregion
        private void button_fold_Click(object sender, EventArgs e)
        {
            // The Fold setter updates the icon and the height.
            this.Fold = !this.Fold;
        }

        private void lbl_level_Click(object sender, EventArgs e)
        {
            // Opens the menu at the label's left edge, at its bottom in screen coordinates.
            this.MarketPopMenu.Show(this.lbl_level.PointToScreen(new Point(0, this.lbl_level.Bottom)));
        }

        /// <summary>
        /// Raised only from gcMain_CellMouseClick.
        /// </summary>
        public event MarketLevelClickEventHandler OnMarketLevelClick;

        #region 组件设计器生成的代码

        private IContainer components;
        private DataGridView gcMain;
        private Panel panel1;
        private ZDButton button_fold;
        private ZDLabelControl label1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private ZDLabelControl lbl_level;

        /// <summary>
        /// base.Dispose raises the Disposed event, which Control_Disposed uses to unhook the market
        /// event.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns bind by DataPropertyName to LevelTitle, Price, Quantity and QuantityPCT. The row
        /// height of 23 set here is replaced by InitView, and lbl_level shows "1" until the
        /// LevelCount setter updates it.
        /// </summary>
        private void InitializeComponent()
        {
            this.gcMain = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new ZDLabelControl();
            this.lbl_level = new ZDLabelControl();
            this.button_fold = new ZDButton();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcMain
            // 
            this.gcMain.AllowUserToAddRows = false;
            this.gcMain.AllowUserToDeleteRows = false;
            this.gcMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gcMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
            this.gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMain.Location = new System.Drawing.Point(0, 25);
            this.gcMain.MultiSelect = false;
            this.gcMain.Name = "gcMain";
            this.gcMain.RowTemplate.Height = 23;
            this.gcMain.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.gcMain.Size = new System.Drawing.Size(359, 407);
            this.gcMain.TabIndex = 0;
            this.gcMain.VirtualMode = true;
            this.gcMain.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gcMain_CellFormatting);
            this.gcMain.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gcMain_CellMouseClick);
            this.gcMain.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.gcMain_CellPainting);
            this.gcMain.Paint += new System.Windows.Forms.PaintEventHandler(this.gcMain_Paint);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "LevelTitle";
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Price";
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "Quantity";
            this.Column3.HeaderText = "Column3";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "QuantityPCT";
            this.Column4.HeaderText = "Column4";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lbl_level);
            this.panel1.Controls.Add(this.button_fold);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(359, 25);
            this.panel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Appearance.Options.UseFont = true;
            this.label1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(304, 25);
            this.label1.TabIndex = 2;
            this.label1.Text = "label1";
            this.label1.UseCustomerStyle = true;
            // 
            // lbl_level
            // 
            this.lbl_level.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_level.Appearance.Options.UseFont = true;
            this.lbl_level.Appearance.Options.UseTextOptions = true;
            this.lbl_level.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_level.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_level.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_level.Location = new System.Drawing.Point(304, 0);
            this.lbl_level.Name = "lbl_level";
            this.lbl_level.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lbl_level.Size = new System.Drawing.Size(25, 25);
            this.lbl_level.TabIndex = 3;
            this.lbl_level.Text = "1";
            this.lbl_level.UseCustomerStyle = true;
            this.lbl_level.Click += new System.EventHandler(this.lbl_level_Click);
            // 
            // button_fold
            // 
            this.button_fold.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.button_fold.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_fold.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.button_fold.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.button_fold.Location = new System.Drawing.Point(329, 0);
            this.button_fold.Name = "button_fold";
            this.button_fold.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.button_fold.Size = new System.Drawing.Size(30, 25);
            this.button_fold.TabIndex = 1;
            this.button_fold.UseCustomerStyle = true;
            this.button_fold.Click += new System.EventHandler(this.button_fold_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "LevelTitle";
            this.dataGridViewTextBoxColumn1.HeaderText = "Column1";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 106;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Prcie";
            this.dataGridViewTextBoxColumn2.HeaderText = "Column2";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 106;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Quantity";
            this.dataGridViewTextBoxColumn3.HeaderText = "Column3";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 106;
            // 
            // MLPriceLevelsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcMain);
            this.Controls.Add(this.panel1);
            this.Name = "MLPriceLevelsControl";
            this.Size = new System.Drawing.Size(359, 432);
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
