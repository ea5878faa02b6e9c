/*
 * Shows two grids of broker codes for one stock under a header with a fold button: buy codes fill
 * four columns at the left, and sale codes fill four right-aligned columns. Lists arrive through
 * the global broker-list event and are only stored there. LoadDataSource paints them into an
 * off-screen bitmap, and the panel's Paint handler copies that bitmap out; it runs on market
 * change, resize, style refresh and stock change. Mouse moves hit-test the same layout to show the
 * hovered broker's name as a tooltip. Folding collapses the control to its header and stops
 * redrawing until it is unfolded.
 */
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls.Custom;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace BaseLib.TelnoRio.Controls.Custom.MultiLevel
{
    public class MLBrokerControl : ZDBaseUserControl
    {
        /// <summary>
        /// Shared by all instances: each code is centred in its cell and cut off rather than
        /// wrapped when it is wider than the column.
        /// </summary>
        static StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

        private Bitmap buffer;
        private Graphics g;

        private SolidBrush brushNormal = new SolidBrush(GlobalValues.SystemColorConfig.DefaultForeColor);
        private SolidBrush brushBuyOdd = new SolidBrush(GlobalValues.SystemColorConfig.BrokerConifg.BuyOddRowBackColor);
        private SolidBrush brushBuyEven = new SolidBrush(GlobalValues.SystemColorConfig.BrokerConifg.BuyEvenRowRowBackColor);
        private SolidBrush brushSellOdd = new SolidBrush(GlobalValues.SystemColorConfig.BrokerConifg.SaleOddRowBackColor);
        private SolidBrush brushSellEven = new SolidBrush(GlobalValues.SystemColorConfig.BrokerConifg.SaleEvenRowRowBackColor);

        /// <summary>
        /// Cell size is scaled for DPI once, when the type is first used, and the same values serve
        /// both grids and hit-testing.
        /// </summary>
        private static int rowHeight = 18.ToDpiSize();
        private static int columnWidth = 33.ToDpiSize();
        /// <summary>
        /// Each grid is four columns wide. rowCount is recomputed on each redraw and kept between
        /// minRowCount and maxRowCount, so at most 40 codes per side are drawn.
        /// </summary>
        private int columnCount = 4;
        private int maxRowCount = 10;
        private int minRowCount = 1;
        private int rowCount;
        /// <summary>
        /// Replaced whole by incoming broker lists and set to null on stock change; a null list
        /// draws as empty.
        /// </summary>
        List<string> curBuyBrokerList = new List<string>();
        List<string> curSaleBrokerList = new List<string>();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private ZDLabelControl label1;
        private ZDButton button_fold;
        private System.Windows.Forms.Panel panel_broker;
        private ZDLabelControl zdLabelControl1;

        StockInfo currentStockInfo;
        /// <summary>
        /// Switching stock moves the OnMarketChanged subscription from the old stock to the new one
        /// and clears both lists, so the previous stock's codes are not drawn for the new one. The
        /// grid stays blank until new lists arrive and a later redraw runs.
        /// </summary>
        StockInfo CurrentStockInfo
        {
            get
            {
                return currentStockInfo;
            }
            set
            {
                if (currentStockInfo == value)
                {
                    return;
                }

                if (currentStockInfo != null)
                {
                    currentStockInfo.OnMarketChanged -= CurrentStockInfo_OnMarketChanged;
                }

                this.curBuyBrokerList = null;
                this.curSaleBrokerList = null;
                currentStockInfo = value;

                if (currentStockInfo != null)
                {
                    currentStockInfo.OnMarketChanged += CurrentStockInfo_OnMarketChanged;
                }

                LoadDataSource();
            }
        }

        string selectedBroker;
        public string SelectedBroker
        {
            get { return selectedBroker; }
            set
            {
                // Runs when the value changes, and also for a repeated value unless IsNull reports
                // it, so moving within one cell re-shows the same tooltip on each mouse move.
                if (selectedBroker != value || (!value.IsNull()))
                {
                    selectedBroker = value;
                    string tmpString = selectedBroker;

                    // The tooltip shows the broker's name from BrokerDataDic; an unknown code or a
                    // cleared selection shows empty text.
                    if (!value.IsNull() && GlobalValues.BrokerDataDic.ContainsKey(tmpString))
                    {
                        tmpString = GlobalValues.BrokerDataDic[tmpString];
                    }
                    else
                    {
                        tmpString = "";
                    }

                    GlobalValues.ZDToolTip.Show(tmpString);
                }
            }
        }

        bool fold;
        public bool Fold
        {
            get
            {
                return fold;
            }
            set
            {
                fold = value;
                if (fold)
                {
                    button_fold.ImageOptions.Image = SystemImageConfig.GetObject("ml_down");
                }
                else
                {
                    button_fold.ImageOptions.Image = SystemImageConfig.GetObject("ml_up");
                }
                // The height is the header plus padding, plus the grid rows only when unfolded;
                // with rowCount 3 and rowHeight 18 the grid adds 54. Changing Height raises
                // OnSizeChanged, which redraws the grid when unfolding.
                this.Height = this.panel1.Height + (fold ? 0 : rowHeight * rowCount) + this.Padding.Top + this.Padding.Bottom;
            }
        }

        public MLBrokerControl()
        {
            InitializeComponent();

            // The broker-list event is static, so it keeps a reference to this control until
            // Control_Disposed removes the handler.
            this.Disposed += Control_Disposed;

            GlobalEvents.OnMarketBrokerListReceived += GlobalEvents_OnMarketBrokerListReceived;
        }

        public void SetMarketInfo(StockInfo stock)
        {
            CurrentStockInfo = stock;
        }

        public override void RefreshStyle(bool isTradeForm = false)
        {
            // New brushes pick up the current colour scheme, and LoadDataSource below repaints the
            // grid with them.
            brushNormal = new SolidBrush(GlobalValues.SystemColorConfig.DefaultForeColor);
            brushBuyOdd = new SolidBrush(GlobalValues.SystemColorConfig.BrokerConifg.BuyOddRowBackColor);
            brushBuyEven = new SolidBrush(GlobalValues.SystemColorConfig.BrokerConifg.BuyEvenRowRowBackColor);
            brushSellOdd = new SolidBrush(GlobalValues.SystemColorConfig.BrokerConifg.SaleOddRowBackColor);
            brushSellEven = new SolidBrush(GlobalValues.SystemColorConfig.BrokerConifg.SaleEvenRowRowBackColor);
            this.button_fold.Appearance.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
            this.button_fold.AppearanceHovered.ForeColor = GlobalValues.SystemColorConfig.MainTitleForeColor;

            if (fold)
            {
                button_fold.ImageOptions.Image = SystemImageConfig.GetObject("ml_down");
            }
            else
            {
                button_fold.ImageOptions.Image = SystemImageConfig.GetObject("ml_up");
            }
            LoadDataSource();
        }

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);
                panel_broker.Font = ZDFontConfig.FontTahoma.Font9;
                label1.Text = "Common_FiveTen_BuyBroker".ResourceValue();
                zdLabelControl1.Text = "Common_FiveTen_SaleBroker".ResourceValue();
                label1.Font = ZDFontConfig.FontDefault.Font10;
                zdLabelControl1.Font = ZDFontConfig.FontDefault.Font10;
                button_fold.Width = 30.ToDpiSize();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                base.OnSizeChanged(e);

                // A zero-height control cannot back a bitmap, so the redraw is skipped. rowCount 0
                // also makes the next Fold height leave out the grid rows.
                if (this.Height <= 0)
                {
                    rowCount = 0;
                    return;
                }

                label1.Width = columnWidth * columnCount;
                // The sale label shares the right side of the header with the fold button, so it
                // is narrowed by the button width to keep the pair over the sale columns.
                zdLabelControl1.Width = columnWidth * columnCount - button_fold.Width;
                LoadDataSource();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void button_fold_Click(object sender, EventArgs e)
        {
            Fold = !Fold;
        }

        private void panel_broker_Paint(object sender, PaintEventArgs e)
        {
            if (buffer == null)
            {
                return;
            }
            // The whole grid is drawn in LoadDataSource; painting only copies the bitmap, whose
            // origin is the panel's top-left corner.
            e.Graphics.DrawImage(buffer, new Point(0, 0));
        }

        private void panel_broker_MouseMove(object sender, MouseEventArgs e)
        {
            MouseMoveBroker(e.Location);
        }

        private void panel_broker_MouseLeave(object sender, EventArgs e)
        {
            // Clears the selection so the tooltip text is emptied when the pointer leaves.
            SelectedBroker = "";
        }

        private void MouseMoveBroker(Point point)
        {
            try
            {
                // Exceptions are swallowed here so a failed hit-test does not interrupt a mouse
                // move or a redraw.
                SelectedBroker = MouseEnterBroker(point.X, point.Y);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Maps a point in panel_broker coordinates to the code drawn there. It returns empty text
        /// when folded, outside the control, between the two grids or past the end of a list. Cells
        /// are filled column by column, so a cell's index is column * rowCount + row. Any
        /// exception, such as from a list cleared to null, also gives empty text.
        /// </summary>
        public string MouseEnterBroker(double x, double y)
        {
            try
            {
                if (fold)
                {
                    return "";
                }
                if (x < 0 || x > this.Width || y < 0 || y > this.Height)
                {
                    return "";
                }

                // Buy and sale cells hit-test the same way: row from y and column from x, in whole
                // cells; points at or right of the right-aligned sale columns map to the sale list.
                int i = (int)Math.Floor(y / rowHeight);
                int j = (int)Math.Floor(x / columnWidth);
                // The sale grid is right-aligned: with Width 319 and columnWidth 33, saleStart is
                // 187, so x 200 and y 40 with rowCount 3 give column 0, row 2 and sale index 2.
                int saleStart = this.Width - (columnWidth * columnCount);

                if (x >= saleStart)
                {
                    j = (int)Math.Floor((x - saleStart) / columnWidth);
                    int indexSale = j * rowCount + i;
                    if (indexSale >= curSaleBrokerList.Count)
                    {
                        return "";
                    }
                    return curSaleBrokerList[indexSale];
                }
                else if (j < columnCount)
                {
                    // Buy columns start at x 0. For x 70, y 40 and rowCount 3, j is 2, i is 2 and
                    // the index is 8. An x between the buy grid's end and saleStart gives j of
                    // columnCount or more and ends in empty text.
                    int indexBuy = j * rowCount + i;
                    if (indexBuy >= curBuyBrokerList.Count)
                    {
                        return "";
                    }

                    return curBuyBrokerList[indexBuy];
                }
            }
            catch (Exception)
            {

            }
            return "";
        }

        /// <summary>
        /// Removes both subscriptions so neither event keeps calling into a disposed control.
        /// </summary>
        void Control_Disposed(object sender, EventArgs e)
        {
            GlobalEvents.OnMarketBrokerListReceived -= GlobalEvents_OnMarketBrokerListReceived;

            if (currentStockInfo != null)
            {
                currentStockInfo.OnMarketChanged -= CurrentStockInfo_OnMarketChanged;
            }
        }

        void CurrentStockInfo_OnMarketChanged(object sender, EventArgs e)
        {
            try
            {
                var stock = sender as StockInfo;
                if (stock == null)
                {
                    return;
                }

                // Events whose sender is not the stock currently shown cause no redraw.
                if (!stock.IsEquals(this.currentStockInfo))
                {
                    return;
                }

                LoadDataSource();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        void GlobalEvents_OnMarketBrokerListReceived(BaseLib.Bean.BrokerMarketDataInfo info)
        {
            try
            {
                if (info == null)
                {
                    return;
                }

                if (this.currentStockInfo == null)
                {
                    return;
                }

                if (this.currentStockInfo.code != info.code)
                {
                    return;
                }

                // Buy and sale lists arrive separately, marked 1 and 2, and other values are
                // ignored. Storing a list does not redraw it; it appears on the next
                // LoadDataSource.
                if (info.buySale == "1")
                {
                    curBuyBrokerList = info.BrokerList;
                }
                else if (info.buySale == "2")
                {
                    curSaleBrokerList = info.BrokerList;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Releases the previous buffer and its Graphics before allocating a blank bitmap the size
        /// of the whole control, so each redraw starts from an empty canvas.
        /// </summary>
        private void ClearChart()
        {
            if (g != null)
            {
                g.Dispose();
                g = null;
            }

            if (buffer != null)
            {
                buffer.Dispose();
                buffer = null;
            }

            buffer = new Bitmap(this.Width, this.Height);
            g = Graphics.FromImage(buffer);
        }

        /// <summary>
        /// Rebuilds the off-screen bitmap from both lists and resizes the control to fit the rows.
        /// Setting Height raises OnSizeChanged, which calls back into this method. The first bitmap
        /// was sized with the old height, so the nested pass rebuilds it at the new size, and the
        /// chain stops once Height no longer changes.
        /// </summary>
        private void LoadDataSource()
        {
            try
            {
                if (fold)
                {
                    return;
                }

                // When called from a thread other than the one that created the control, the work
                // reruns on that thread through a blocking Invoke, because the control's size and
                // children may only be changed there.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => { LoadDataSource(); }));
                    return;
                }

                ClearChart();

                int buyCount = curBuyBrokerList == null ? 0 : curBuyBrokerList.Count;
                int saleCount = curSaleBrokerList == null ? 0 : curSaleBrokerList.Count;

                // Rows come from the longer list spread over four columns, then are clamped to 1
                // to 10 rows. 10 codes give ceil(10/4) = 3 rows; 50 codes give 10 rows, and only
                // the first 40 are drawn. Empty lists still leave one blank row.
                rowCount = (int)Math.Ceiling(Math.Max(buyCount, saleCount) * 1.0 / columnCount);
                rowCount = Math.Min(rowCount, maxRowCount);
                rowCount = Math.Max(rowCount, minRowCount);

                int rowExistHeight = rowHeight * rowCount;

                this.Height = this.panel1.Height + rowExistHeight + this.Padding.Top + this.Padding.Bottom;

                for (int i = 0; i < columnCount; i++)
                {
                    int x = i * columnWidth;
                    RectangleF emptyRectangle = new RectangleF(x, 0, columnWidth, rowExistHeight);
                    // Each column's background is filled over all rows first, in alternating even
                    // and odd colours, so cells past the end of the list still show the column
                    // band.
                    g.FillRectangle(i % 2 == 0 ? brushBuyEven : brushBuyOdd, emptyRectangle);

                    for (int j = 0; j < rowCount; j++)
                    {
                        if (curBuyBrokerList == null)
                        {
                            break;
                        }
                        // Column-major order: with rowCount 3, index 4 lands in column 1, row 1.
                        int indexBuy = i * rowCount + j;
                        if (indexBuy >= curBuyBrokerList.Count)
                        {
                            break;
                        }

                        string broker = curBuyBrokerList[indexBuy];
                        var tmpRect = new RectangleF(x, j * rowHeight, columnWidth, rowHeight);

                        g.DrawString(broker, panel_broker.Font, brushNormal, tmpRect, format);
                    }

                }

                for (int i = 0; i < columnCount; i++)
                {
                    // Sale columns are right-aligned to the control width, matching saleStart in
                    // MouseEnterBroker.
                    int x = this.Width - (columnWidth * columnCount) + i * columnWidth;
                    RectangleF emptyRectangle = new RectangleF(x, 0, columnWidth, rowExistHeight);
                    g.FillRectangle(i % 2 == 0 ? brushSellEven : brushSellOdd, emptyRectangle);

                    for (int j = 0; j < rowCount; j++)
                    {
                        if (curSaleBrokerList == null)
                        {
                            break;
                        }
                        int indexSale = i * rowCount + j;
                        if (indexSale >= curSaleBrokerList.Count)
                        {
                            break;
                        }

                        string broker = curSaleBrokerList[indexSale];

                        var tmpRect = new RectangleF(x, j * rowHeight, columnWidth, rowHeight);

                        g.DrawString(broker, panel_broker.Font, brushNormal, tmpRect, format);
                    }
                }

                panel_broker.Invalidate(false);
                // After a redraw the cell under the pointer may hold a different code, so the
                // tooltip is refreshed from the current mouse position.
                if (panel_broker.Visible)
                {
                    MouseMoveBroker(panel_broker.PointToClient(MousePosition));
                }

                return;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a header docked at the top over a panel that fills the rest. The buy label
        /// docks left; the fold button and sale label dock right, with the button outermost.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.zdLabelControl1 = new ZDLabelControl();
            this.label1 = new ZDLabelControl();
            this.button_fold = new ZDButton();
            this.panel_broker = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.zdLabelControl1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.button_fold);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(319, 25);
            this.panel1.TabIndex = 2;
            // 
            // zdLabelControl1
            // 
            this.zdLabelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zdLabelControl1.Appearance.Options.UseFont = true;
            this.zdLabelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.zdLabelControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.zdLabelControl1.Location = new System.Drawing.Point(176, 0);
            this.zdLabelControl1.Name = "zdLabelControl1";
            this.zdLabelControl1.Size = new System.Drawing.Size(113, 25);
            this.zdLabelControl1.TabIndex = 3;
            this.zdLabelControl1.Text = "zdLabelControl1";
            this.zdLabelControl1.UseCustomerStyle = true;
            // 
            // label1
            // 
            this.label1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Appearance.Options.UseFont = true;
            this.label1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(113, 25);
            this.label1.TabIndex = 2;
            this.label1.Text = "label1";
            this.label1.UseCustomerStyle = true;
            // 
            // button_fold
            // 
            this.button_fold.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.button_fold.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_fold.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.button_fold.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.button_fold.Location = new System.Drawing.Point(289, 0);
            this.button_fold.Name = "button_fold";
            this.button_fold.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.button_fold.Size = new System.Drawing.Size(30, 25);
            this.button_fold.TabIndex = 1;
            this.button_fold.UseCustomerStyle = true;
            this.button_fold.Click += new System.EventHandler(this.button_fold_Click);
            // 
            // panel_broker
            // 
            this.panel_broker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_broker.Location = new System.Drawing.Point(0, 25);
            this.panel_broker.Margin = new System.Windows.Forms.Padding(0);
            this.panel_broker.Name = "panel_broker";
            this.panel_broker.Size = new System.Drawing.Size(319, 281);
            this.panel_broker.TabIndex = 3;
            this.panel_broker.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_broker_Paint);
            this.panel_broker.MouseLeave += new System.EventHandler(this.panel_broker_MouseLeave);
            this.panel_broker.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_broker_MouseMove);
            // 
            // MLBrokerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_broker);
            this.Controls.Add(this.panel1);
            this.Name = "MLBrokerControl";
            this.Size = new System.Drawing.Size(319, 306);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
