/*
 * Hosts a ZDMarketGridView next to a custom vertical scroll bar and keeps the two in step. Setting
 * View moves the grid into panel3 and hooks its row, scroll and reset events. Each of those events
 * calls ResetScrollBarValue, which recomputes the bar's range. One bar step covers unitValue rows,
 * so moving the bar sets the grid's first displayed row, and grid scrolling maps the pixel offset
 * back into bar steps. Clicks in a strip at the top right of the header set global left or right
 * flags before the click is passed on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Controls {
    /// <summary>
    /// 行情GridView的容器。
    /// </summary>
    public class ZDMarketGridViewContainer : ZDBaseUserControl {
        private ZDMarketGridView view;

        /// <summary>
        /// Grid rows per scroll bar step. ResetScrollBarValue recomputes it; the bar's value is
        /// multiplied by it to get a row and the grid's offset is divided by it to get a bar value.
        /// </summary>
        private int unitValue = 1;

        /// <summary>
        /// Shared by every instance. Panel3_Paint overwrites its alignment and flags on each paint,
        /// so the initializer's settings last only until the first paint.
        /// </summary>
        private static StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Far };

        private System.ComponentModel.IContainer components;
        private Panel panel_right;
        private Panel panel3;
        private ZDVScrollBar zdvScrollBar1;
        private Panel panel1;

        public ZDMarketGridViewContainer() {
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets ZDMarketGridView.
        /// </summary>
        public ZDMarketGridView View {
            get { return view; }
            set {
                // Returning early on the same instance keeps the handlers from being subscribed
                // twice.
                if (view == value) {
                    return;
                }

                // The old grid is unhooked and removed first, so a replaced grid no longer drives
                // this scroll bar.
                if (view != null) {
                    view.OnResetScrollInfo -= View_OnResetScrollInfo;
                    view.Scroll -= View_Scroll;
                    view.RowsAdded -= View_RowsAdded;
                    view.RowsRemoved -= View_RowsRemoved;
                    panel3.Controls.Remove(view);
                    panel3.MouseClick -= Panel3_MouseClick;
                    panel3.Paint -= Panel3_Paint;
                }

                view = value;

                if (view != null) {
                    panel3.Controls.Add(view);

                    view.OnResetScrollInfo += View_OnResetScrollInfo;
                    view.Scroll += View_Scroll;
                    view.RowsAdded += View_RowsAdded;
                    view.RowsRemoved += View_RowsRemoved;

                    // Matches the spacer above the bar to the grid header, so the bar starts below
                    // the headers.
                    panel1.Height = view.ColumnHeadersHeight;
                    panel3.MouseClick += Panel3_MouseClick;
                    panel3.Paint += Panel3_Paint;
                }
            }
        }

        /// <summary>
        /// 绘画显示
        /// </summary>
        private void Panel3_Paint(object sender, PaintEventArgs e) {
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.DirectionRightToLeft;

            // With right-to-left direction and Near alignment, the marker sits at the right end of
            // a 26 px strip that stops 3 px short of the edge.
            e.Graphics.DrawString("<>", ZDFontConfig.FontYaHei.FontBold10,
                this.view.BrushArrowForeColor,
                new RectangleF(0, 0, this.Width - 3, 26), format);
        }

        /// <summary>
        /// 鼠标单机事件
        /// </summary>
        private void Panel3_MouseClick(object sender, MouseEventArgs e) {
            // Uses the cursor position relative to this control rather than e.Location, which is
            // relative to panel3. The rightmost 15 scaled px of the top 26 set the right flag; the
            // 15 px beside them set the left flag.
            Point point = this.PointToClient(Control.MousePosition);
            if (point.Y <= (26).ToDpiSize() && point.X >= this.Width - (15).ToDpiSize() && point.Y >= 0 && point.X <= this.Width) {
                GlobalValues.rightClickFlag = true;
            }

            //增加左键事件判断
            if (point.Y <= (26).ToDpiSize() && point.X >= this.Width - (30).ToDpiSize() &&
                point.Y >= 0 && point.X <= this.Width - (15).ToDpiSize()) {
                GlobalValues.leftClickFlag = true;
            }

            // The click is forwarded only when a flag is set; the flags are not cleared here.
            if (GlobalValues.rightClickFlag || GlobalValues.leftClickFlag) {
                base.OnMouseClick(e);
            }
        }

        private void View_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e) {
            this.ResetScrollBarValue();
        }

        private void View_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) {
            this.ResetScrollBarValue();
        }

        private void vScrollBar1_ValueChanged(object sender, EventArgs e) {
            try {
                // When the grid is no taller than its headers, no rows can be scrolled, so it is
                // skipped.
                if (this.view.Height <= this.view.ColumnHeadersHeight) {
                    return;
                }

                // For example, bar value 4 with unitValue 3 makes row 12 the first displayed row.
                view.FirstDisplayedScrollingRowIndex = (zdvScrollBar1.Value) * this.unitValue;
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        private void View_OnResetScrollInfo(object sender, EventArgs e) {
            this.ResetScrollBarValue();
        }

        private void View_Scroll(object sender, ScrollEventArgs e) {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll) {
                // The header height is used as the per-row height. For example, offset 200, header
                // 20 and unitValue 2 give bar value 5.
                zdvScrollBar1.Value = (int)((this.view.VerticalScrollingOffset * 1.0) / this.view.ColumnHeadersHeight / this.unitValue);
            }
        }

        /// <summary>
        /// 在单位行模式下，重置滚动条滑块的长度
        /// </summary>
        private void ResetScrollBarValue() {
            if (this.Height <= this.panel1.Height) {
                return;
            }

            if (this.View == null) {
                return;
            }

            // When every visible row fits below the header, the bar is hidden and its range is
            // left unchanged.
            if (this.view.Height >=
                this.view.Rows.GetRowsHeight(DataGridViewElementStates.Visible) + this.view.ColumnHeadersHeight) {
                this.zdvScrollBar1.Visible = false;
                return;
            }

            // 行数
            int rowCount = (this.view.Rows.GetRowsHeight(DataGridViewElementStates.Visible) + this.view.ColumnHeadersHeight
                            - this.view.Rows.GetRowsHeight(DataGridViewElementStates.Displayed)) / this.view.ColumnHeadersHeight;

            // 表头高度
            this.panel1.Height = view.ColumnHeadersHeight - 1;
            // temporary is the bar's height in pixels, and the bar's maximum is kept below it.
            // rowCount is the hidden height divided by the header height.
            int temporary = this.panel_right.Height - this.panel1.Height;
            this.zdvScrollBar1.Height = temporary;

            this.unitValue = 1;
            int maxValue = rowCount;
            // The loop keeps the largest i, up to the displayed row count, that divides rowCount
            // with a quotient below temporary. With rowCount 120, temporary 50 and 10 displayed
            // rows, unitValue becomes 10 and maxValue 12.
            if (maxValue >= temporary) {
                // maximum of the scroll bar's value
                for (int i = 1, rows = this.view.DisplayedRowCount(false); i <= rows; i++) {
                    if (rowCount % i == 0 && (rowCount / i < temporary)) {
                        maxValue = rowCount / i;
                        this.unitValue = i;
                    }
                }

                // This handles the case where no divisor fit. With rowCount 101 and temporary 50,
                // unitValue climbs to 3, giving maxValue 33.
                while (maxValue >= temporary) {
                    this.unitValue++;
                    maxValue = rowCount / this.unitValue;
                }
            }

            this.zdvScrollBar1.MaxValue = maxValue;
            this.zdvScrollBar1.Visible = true;
            // The current offset is re-expressed in the new unit, so the thumb keeps its place.
            this.zdvScrollBar1.Value = (int)((this.view.VerticalScrollingOffset * 1.0) / this.view.ColumnHeadersHeight / this.unitValue);
        }

        public override void RefreshStyle(bool isTradeForm = false) {
            base.RefreshStyle(isTradeForm);
            // View must be set before this is called, since the grid's arrow brush is replaced
            // here.
            this.view.BrushArrowForeColor = new SolidBrush(GlobalValues.SystemColorConfig.MainTitleForeColor);
            this.panel1.BackColor = GlobalValues.SystemColorConfig.MarketGridConfig.RowBackColor;
            this.zdvScrollBar1.RefreshStyle();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a 5 px right panel holds a top spacer and the scroll bar filling the
        /// rest, and panel3 fills the remaining space for the grid.
        /// </summary>
        private void InitializeComponent() {
            this.panel_right = new Panel();
            this.zdvScrollBar1 = new ZDVScrollBar();
            this.panel1 = new Panel();
            this.panel3 = new Panel();
            this.panel_right.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_right
            // 
            this.panel_right.Controls.Add(this.zdvScrollBar1);
            this.panel_right.Controls.Add(this.panel1);
            this.panel_right.Dock = DockStyle.Right;
            this.panel_right.Location = new Point(675, 0);
            this.panel_right.Name = "panel_right";
            this.panel_right.Size = new Size(5, 412);
            this.panel_right.TabIndex = 1;
            // 
            // zdvScrollBar1
            // 
            this.zdvScrollBar1.Dock = DockStyle.Fill;
            this.zdvScrollBar1.Location = new Point(0, 20);
            this.zdvScrollBar1.Name = "zdvScrollBar1";
            this.zdvScrollBar1.Size = new Size(5, 392);
            this.zdvScrollBar1.TabIndex = 2;
            this.zdvScrollBar1.Value = 0;
            this.zdvScrollBar1.ValueChanged += new EventHandler(this.vScrollBar1_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(5, 20);
            this.panel1.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(675, 412);
            this.panel3.TabIndex = 2;
            // 
            // ZDMarketGridViewContainer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel_right);
            this.Name = "ZDMarketGridViewContainer";
            this.Size = new Size(680, 412);
            this.panel_right.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
