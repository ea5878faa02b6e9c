/*
 * A tab strip of five docked labels that selects which search view is active and tells listeners
 * when the choice changes. A label click sets SearchType, whose setter repaints the labels through
 * SetMenuByType and then raises SearchMenu_Changed. Each label's Tag marks its state: "1" when
 * selected, null otherwise, so hover effects touch only unselected labels. OnLoad localizes the
 * captions, sizes each label to its text and applies the initial selection.
 */
using System;
using System.Windows.Forms;

using BaseLib;
using BaseLib.DraraVio;
using WPF = WPFFiveTen;

namespace BaseLib.Menu
{
    public class ZDSearchMenu : UserControl
    {
        public ZDSearchMenu()
        {
            InitializeComponent();
        }

        #region 查看历史信息
        /// <summary>
        /// Raised with this control as sender only after the labels are recolored, and only when
        /// the value actually changes.
        /// </summary>
        public event EventHandler SearchMenu_Changed;

        ZDEnumCls.SearchType winSearchType = ZDEnumCls.SearchType.Weituo;
        public ZDEnumCls.SearchType SearchType
        {
            get { return winSearchType; }
            set
            {
                // Assigning the current value does nothing, so clicking the already selected label
                // neither recolors nor raises the event.
                if (winSearchType != value)
                {
                    winSearchType = value;
                    SetMenuByType(winSearchType);
                    if (SearchMenu_Changed != null)
                    {
                        SearchMenu_Changed(this, new EventArgs());
                    }
                }
            }
        }
        #endregion 查看历史信息

        /// <summary>
        /// labAssets is added first to pnlMenu, so among the left-docked labels it docks last and
        /// sits rightmost; its right edge is the width of the whole strip, e.g. 372 + 93 = 465 with
        /// the designer sizes.
        /// </summary>
        public int TabHeadWidth
        {
            get
            {
                return labAssets.Location.X + labAssets.Width;
            }
        }

        /// <summary>
        /// DrawBorder takes left, top, right, bottom in that order, so only the right edge is
        /// drawn, a one-pixel line between adjacent labels.
        /// </summary>
        private void label_Paint(object sender, PaintEventArgs e)
        {
            //draw the border
            ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle, GlobalValues.SystemColorConfig.TradeGridLineColor, 1, ButtonBorderStyle.None,
                GlobalValues.SystemColorConfig.TradeGridLineColor, 1, ButtonBorderStyle.None,
                GlobalValues.SystemColorConfig.TradeGridLineColor, 1, ButtonBorderStyle.Solid,
                GlobalValues.SystemColorConfig.TradeGridLineColor, 1, ButtonBorderStyle.None);
        }

        /// <summary>
        /// Senders are matched by reference; an unknown sender changes nothing.
        /// </summary>
        private void label_Click(object sender, EventArgs e)
        {
            if (sender == labOrderList)
            {
                SearchType = ZDEnumCls.SearchType.Weituo;
            }
            else if (sender == labQueuedList)
            {
                SearchType = ZDEnumCls.SearchType.Guadan;
            }
            else if (sender == labDeals)
            {
                SearchType = ZDEnumCls.SearchType.Filled;
            }
            else if (sender == labHolds)
            {
                SearchType = ZDEnumCls.SearchType.Hold;
            }
            else if (sender == labAssets)
            {
                SearchType = ZDEnumCls.SearchType.Account;
            }
        }

        private void label_MouseEnter(object sender, EventArgs e)
        {
            Label lbl = (sender as Label);
            // A selected label has Tag "1" and keeps its selected colors while hovered.
            if (lbl.Tag == null)
            {
                // Mode 2 changes only BackColor and leaves Tag null, so MouseLeave can restore the
                // label with mode 0.
                this.SetLabelSelected(lbl, 2);
            }
        }

        private void label_MouseLeave(object sender, EventArgs e)
        {
            Label lbl = (sender as Label);
            if (lbl.Tag == null)
            {
                this.SetLabelSelected(lbl, 0);
            }
        }

        /// <summary>
        /// Reapplies the current SystemColorConfig colors to the panel and labels without changing
        /// SearchType or raising the event.
        /// </summary>
        public void RstMenuColor()
        {
            pnlMenu.BackColor = GlobalValues.SystemColorConfig.TradeTabBackColor;
            SetMenuByType(this.SearchType);
        }

        private void SetMenuByType(ZDEnumCls.SearchType type)
        {
            // Every label is reset first because mode 0 clears Tag; without this a previously
            // selected label would keep Tag "1" and ignore hover. A type not matched below leaves
            // no label selected.
            SetLabelSelected(labOrderList, 0);
            SetLabelSelected(labQueuedList, 0);
            SetLabelSelected(labDeals, 0);
            SetLabelSelected(labHolds, 0);
            SetLabelSelected(labAssets, 0);
            if (type == ZDEnumCls.SearchType.Weituo)
            {
                SetLabelSelected(labOrderList, 1);
            }
            else if (type == ZDEnumCls.SearchType.Guadan)
            {
                SetLabelSelected(labQueuedList, 1);
            }
            else if (type == ZDEnumCls.SearchType.Filled)
            {
                SetLabelSelected(labDeals, 1);
            }
            else if (type == ZDEnumCls.SearchType.Hold)
            {
                SetLabelSelected(labHolds, 1);
            }
            else if (type == ZDEnumCls.SearchType.Account)
            {
                SetLabelSelected(labAssets, 1);
            }
        }

        /// <summary>
        /// Mode 1 selects, mode 2 is the hover look, and any other value, including 0, restores the
        /// unselected look.
        /// </summary>
        private void SetLabelSelected(Label lbl, int mode)
        {
            if (mode == 1)
            {
                lbl.ForeColor = GlobalValues.SystemColorConfig.TradeTabPageSelectForeColor;
                lbl.BackColor = GlobalValues.SystemColorConfig.TradeTabPageSelectBackColor;
                lbl.Tag = "1";
            }
            else if (mode == 2)
            {
                lbl.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
            }
            else
            {
                lbl.ForeColor = GlobalValues.SystemColorConfig.TradeTabForeColor;
                lbl.BackColor = GlobalValues.SystemColorConfig.TradeTabBackColor;
                lbl.Tag = null;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            labOrderList.Text = GlobalFunctions.getTxtByKey("FormSearchOrder_Title", null);
            labQueuedList.Text = GlobalFunctions.getTxtByKey("FormSearchGuaDan_Title", null);
            labDeals.Text = GlobalFunctions.getTxtByKey("FormSearchFill_Title", null);
            labHolds.Text = GlobalFunctions.getTxtByKey("FormSearchHold_Title", null);
            labAssets.Text = GlobalFunctions.getTxtByKey("FormSearchAccount_Title", null);
            // Each width is the measured text width plus 20 pixels of padding, e.g. 56 becomes 76;
            // because the labels dock left, this also moves the later labels and changes
            // TabHeadWidth.
            labOrderList.Width = GlobalFunctions.GetFontWidth(labOrderList.Text, labOrderList.Font) + 20;
            labQueuedList.Width = GlobalFunctions.GetFontWidth(labQueuedList.Text, labQueuedList.Font) + 20;
            labDeals.Width = GlobalFunctions.GetFontWidth(labDeals.Text, labDeals.Font) + 20;
            labHolds.Width = GlobalFunctions.GetFontWidth(labHolds.Text, labHolds.Font) + 20;
            labAssets.Width = GlobalFunctions.GetFontWidth(labAssets.Text, labAssets.Font) + 20;
            // The setter never runs for the initial Weituo value, so the first selection is
            // applied here.
            SetMenuByType(winSearchType);
        }

        #region Dispose
        /// <summary>
        /// components is only disposed when disposing is true and it is not null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMenu = new System.Windows.Forms.Panel();
            this.labAssets = new System.Windows.Forms.Label();
            this.labHolds = new System.Windows.Forms.Label();
            this.labDeals = new System.Windows.Forms.Label();
            this.labQueuedList = new System.Windows.Forms.Label();
            this.labOrderList = new System.Windows.Forms.Label();
            this.pnlMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMenu
            // 
            this.pnlMenu.Controls.Add(this.labAssets);
            this.pnlMenu.Controls.Add(this.labHolds);
            this.pnlMenu.Controls.Add(this.labDeals);
            this.pnlMenu.Controls.Add(this.labQueuedList);
            this.pnlMenu.Controls.Add(this.labOrderList);
            this.pnlMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMenu.Location = new System.Drawing.Point(0, 0);
            this.pnlMenu.Margin = new System.Windows.Forms.Padding(4, 2, 4, 5);
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.pnlMenu.Size = new System.Drawing.Size(800, 28);
            this.pnlMenu.TabIndex = 5;
            // 
            // labAssets
            // 
            this.labAssets.Dock = System.Windows.Forms.DockStyle.Left;
            this.labAssets.Location = new System.Drawing.Point(372, 3);
            this.labAssets.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labAssets.Name = "labAssets";
            this.labAssets.Size = new System.Drawing.Size(93, 22);
            this.labAssets.TabIndex = 9;
            this.labAssets.Text = "资金查询";
            this.labAssets.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labAssets.Click += new System.EventHandler(this.label_Click);
            this.labAssets.Paint += new System.Windows.Forms.PaintEventHandler(this.label_Paint);
            this.labAssets.MouseEnter += new System.EventHandler(this.label_MouseEnter);
            this.labAssets.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // labHolds
            // 
            this.labHolds.Dock = System.Windows.Forms.DockStyle.Left;
            this.labHolds.Location = new System.Drawing.Point(279, 3);
            this.labHolds.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labHolds.Name = "labHolds";
            this.labHolds.Size = new System.Drawing.Size(93, 22);
            this.labHolds.TabIndex = 8;
            this.labHolds.Text = "持仓查询";
            this.labHolds.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labHolds.Click += new System.EventHandler(this.label_Click);
            this.labHolds.Paint += new System.Windows.Forms.PaintEventHandler(this.label_Paint);
            this.labHolds.MouseEnter += new System.EventHandler(this.label_MouseEnter);
            this.labHolds.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // labDeals
            // 
            this.labDeals.Dock = System.Windows.Forms.DockStyle.Left;
            this.labDeals.Location = new System.Drawing.Point(186, 3);
            this.labDeals.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labDeals.Name = "labDeals";
            this.labDeals.Size = new System.Drawing.Size(93, 22);
            this.labDeals.TabIndex = 7;
            this.labDeals.Text = "成交查询";
            this.labDeals.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labDeals.Click += new System.EventHandler(this.label_Click);
            this.labDeals.Paint += new System.Windows.Forms.PaintEventHandler(this.label_Paint);
            this.labDeals.MouseEnter += new System.EventHandler(this.label_MouseEnter);
            this.labDeals.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // labQueuedList
            // 
            this.labQueuedList.Dock = System.Windows.Forms.DockStyle.Left;
            this.labQueuedList.Location = new System.Drawing.Point(93, 3);
            this.labQueuedList.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labQueuedList.Name = "labQueuedList";
            this.labQueuedList.Size = new System.Drawing.Size(93, 22);
            this.labQueuedList.TabIndex = 6;
            this.labQueuedList.Text = "挂单查询";
            this.labQueuedList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labQueuedList.Click += new System.EventHandler(this.label_Click);
            this.labQueuedList.Paint += new System.Windows.Forms.PaintEventHandler(this.label_Paint);
            this.labQueuedList.MouseEnter += new System.EventHandler(this.label_MouseEnter);
            this.labQueuedList.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // labOrderList
            // 
            this.labOrderList.Dock = System.Windows.Forms.DockStyle.Left;
            this.labOrderList.Location = new System.Drawing.Point(0, 3);
            this.labOrderList.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labOrderList.Name = "labOrderList";
            this.labOrderList.Size = new System.Drawing.Size(93, 22);
            this.labOrderList.TabIndex = 5;
            this.labOrderList.Text = "委托查询";
            this.labOrderList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labOrderList.Click += new System.EventHandler(this.label_Click);
            this.labOrderList.Paint += new System.Windows.Forms.PaintEventHandler(this.label_Paint);
            this.labOrderList.MouseEnter += new System.EventHandler(this.label_MouseEnter);
            this.labOrderList.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // ZDSearchMenu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlMenu);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "ZDSearchMenu";
            this.Size = new System.Drawing.Size(800, 28);
            this.pnlMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlMenu;
        private System.Windows.Forms.Label labHolds;
        private System.Windows.Forms.Label labDeals;
        private System.Windows.Forms.Label labQueuedList;
        private System.Windows.Forms.Label labOrderList;
        private System.Windows.Forms.Label labAssets;
    }
}
