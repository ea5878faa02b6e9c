/*
 * Shows three message lists in one read-only grid, with a tab strip choosing which shared global
 * list the grid binds to. Each row is custom-sized and custom-drawn: a title region with the
 * message title on the left and its insert time on the right sits above the detail text. The
 * height handler records in a dictionary whether a row's detail fits at the grid's minimum row
 * height, and the draw handler reads that record to decide whether to paint the detail itself. A
 * left click toggles which single message is expanded, and a data refresh makes both handlers run
 * again.
 */
namespace VelnoVik
{
    using BaseLib;
    using BaseLib.TelnoRio.Controls;
    using CommonClassLib;
    using DevExpress.LookAndFeel;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraTab;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormMessage : ZDBaseForm
    {
        /// <summary>
        /// The one message shown at full height, or null when every row is collapsed.
        /// </summary>
        private ZDMessage expandMessage;
        private IContainer components;
        private System.Windows.Forms.Panel panel1;
        private BaseLib.TelnoRio.Controls.ZDTabControl tab;
        private XtraTabPage xtraTabPage1;
        private XtraTabPage xtraTabPage2;
        private XtraTabPage xtraTabPage3;
        private DevExpress.XtraGrid.GridControl zdMessageViewControl1;
        private GridView gridView1;
        private GridColumn gridColumn1;
        private RepositoryItemMemoEdit repositoryItemMemoEdit1;
        /// <summary>
        /// True when the message's content height equalled the minimum row height in the last
        /// height pass. Only the height handler writes it, and entries are not removed.
        /// </summary>
        private System.Collections.Generic.Dictionary<ZDMessage, bool> dic = new System.Collections.Generic.Dictionary<ZDMessage, bool>();
        private int padLeft = 10;
        private int padTop = 10;
        private int titleHeight = 30;
        /// <summary>
        /// Vertical space reserved above the detail for the title line, separate from titleHeight,
        /// which is the height of the title's own draw area.
        /// </summary>
        private int titleRegion = 40;
        private Brush brushTitle = new SolidBrush(GlobalValues.SystemColorConfig.BtnForeColor);
        private Brush brushTime = new SolidBrush(GlobalValues.SystemColorConfig.MainTitleForeColor);
        private Brush brushContent = new SolidBrush(GlobalValues.SystemColorConfig.DefaultForeColor);

        public FormMessage()
        {
            this.InitializeComponent();
        }

        private void FormMessage_Load(object sender, EventArgs e)
        {
            try
            {
                this.LookAndFeel.UseDefaultLookAndFeel = true;
                this.Text = GlobalFunctions.getTxtByKey("label_systemMsg", null);
                this.xtraTabPage1.Text = this.Text;
                this.xtraTabPage2.Text = GlobalFunctions.getTxtByKey("label_instantMsg", null);
                this.xtraTabPage3.Text = GlobalFunctions.getTxtByKey("label_personal", null);
                this.tab_SelectedPageChanged(null, null);
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Starts from the content-based height that RowAutoHeight supplies. With a minimum height
        /// of 20, a single-line row becomes 20 + 40 = 60. A multi-line row with auto height 80
        /// becomes 120 when expanded and is cut back to 60 otherwise.
        /// </summary>
        private void gridView1_CalcRowHeight(object sender, RowHeightEventArgs e)
        {
            ZDMessage row = this.gridView1.GetRow(e.RowHandle) as ZDMessage;
            if (row != null)
            {
                int minRowHeight = 0;
                minRowHeight = (this.gridView1.GetViewInfo() as GridViewInfo).MinRowHeight;
                this.dic[row] = e.RowHeight == minRowHeight;
                if (e.RowHeight == minRowHeight)
                {
                    e.RowHeight += this.titleRegion;
                }
                else if (this.expandMessage == row)
                {
                    e.RowHeight += this.titleRegion;
                }
                else
                {
                    e.RowHeight = minRowHeight + this.titleRegion;
                }
            }
        }

        /// <summary>
        /// The title and time share one rectangle offset by padLeft/padTop; the time differs only
        /// by far alignment.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if ((e.RowHandle >= 0) && (e.Column.VisibleIndex >= 0))
            {
                ZDMessage row = this.gridView1.GetRow(e.RowHandle) as ZDMessage;
                if (row != null)
                {
                    StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
                    format.Trimming = StringTrimming.EllipsisCharacter;
                    format.LineAlignment = StringAlignment.Center;
                    RectangleF layoutRectangle = new RectangleF((float) (((CustomDrawEventArgs) e).Bounds.X + this.padLeft), (float) (((CustomDrawEventArgs) e).Bounds.Y + this.padTop), (float) (((CustomDrawEventArgs) e).Bounds.Width - this.padLeft), (float) this.titleHeight);
                    e.Graphics.DrawString(row.msgTitle, GlobalValues.MainFontYaHeiBig, this.brushTitle, layoutRectangle, format);
                    format.Alignment = StringAlignment.Far;
                    e.Graphics.DrawString(row.insertTime, GlobalValues.MainFontYaHeiNomal, this.brushTime, layoutRectangle, format);
                    // Assigning FormatFlags replaces NoWrap, so the detail drawn below can wrap.
                    format.FormatFlags = StringFormatFlags.DisplayFormatControl;
                    format.Trimming = StringTrimming.None;
                    // Only collapsed multi-line rows are painted here, into the area under the
                    // title region of the shortened row. Handled stops the default memo drawing.
                    // Other rows fall through to the default drawing, which the column's bottom
                    // alignment places under the title.
                    if (((row != this.expandMessage) && this.dic.ContainsKey(row)) && !this.dic[row])
                    {
                        e.Graphics.DrawString(row.msgDetail, e.Appearance.Font, this.brushContent, (RectangleF) new Rectangle(((CustomDrawEventArgs) e).Bounds.X, ((CustomDrawEventArgs) e).Bounds.Y + this.titleRegion, ((CustomDrawEventArgs) e).Bounds.Width, ((CustomDrawEventArgs) e).Bounds.Height - this.titleRegion));
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Clicking the expanded row collapses it; clicking another row moves the expansion there,
        /// so at most one row is expanded. RefreshData makes the grid recompute heights and
        /// repaint.
        /// </summary>
        private void gridView1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                GridView view = sender as GridView;
                GridHitInfo info = view.CalcHitInfo(new Point(e.X, e.Y));
                if (info.InRow && (info.RowHandle >= 0))
                {
                    ZDMessage row = view.GetRow(info.RowHandle) as ZDMessage;
                    if (this.expandMessage == row)
                    {
                        this.expandMessage = null;
                    }
                    else
                    {
                        this.expandMessage = row;
                    }
                    this.gridView1.RefreshData();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The single column binds msgDetail through a memo editor. RowAutoHeight lets
        /// CalcRowHeight receive a content-based height, and SelectedTabPage is set before
        /// SelectedPageChanged is attached.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.tab = new BaseLib.TelnoRio.Controls.ZDTabControl();
            this.xtraTabPage1 = new XtraTabPage();
            this.xtraTabPage2 = new XtraTabPage();
            this.xtraTabPage3 = new XtraTabPage();
            this.zdMessageViewControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new GridView();
            this.gridColumn1 = new GridColumn();
            this.repositoryItemMemoEdit1 = new RepositoryItemMemoEdit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize) this.tab).BeginInit();
            this.tab.SuspendLayout();
            ((ISupportInitialize) this.zdMessageViewControl1).BeginInit();
            ((ISupportInitialize) this.gridView1).BeginInit();
            ((ISupportInitialize) this.repositoryItemMemoEdit1).BeginInit();
            base.SuspendLayout();
            this.panel1.Controls.Add(this.tab);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x3db, 0x18);
            this.panel1.TabIndex = 0;
            this.tab.AppearancePage.Header.Font = new System.Drawing.Font("微软雅黑", 9f);
            this.tab.AppearancePage.Header.Options.UseFont = true;
            this.tab.AppearancePage.Header.Options.UseTextOptions = true;
            this.tab.AppearancePage.Header.TextOptions.HAlignment = HorzAlignment.Center;
            this.tab.BorderStyle = BorderStyles.NoBorder;
            this.tab.BorderStylePage = BorderStyles.NoBorder;
            this.tab.Dock = DockStyle.Top;
            this.tab.HeaderAutoFill = DefaultBoolean.True;
            this.tab.Location = new Point(0, 0);
            this.tab.Margin = new Padding(0);
            this.tab.MultiLine = DefaultBoolean.False;
            this.tab.Name = "tab";
            this.tab.PaintStyleName = "Office2003";
            this.tab.SelectedTabPage = this.xtraTabPage1;
            this.tab.Size = new Size(0x3db, 0x1c);
            this.tab.TabIndex = 3;
            this.tab.TabPages.AddRange(new XtraTabPage[] { this.xtraTabPage1, this.xtraTabPage2, this.xtraTabPage3 });
            this.tab.UseCustomerStyle = false;
            this.tab.SelectedPageChanged += new TabPageChangedEventHandler(this.tab_SelectedPageChanged);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new Size(0x3db, 2);
            this.xtraTabPage1.Text = "系统消息";
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new Size(0x3db, 2);
            this.xtraTabPage2.Text = "即时消息";
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new Size(0x3db, 2);
            this.xtraTabPage3.Text = "个人消息";
            this.zdMessageViewControl1.Dock = DockStyle.Fill;
            this.zdMessageViewControl1.Location = new Point(0, 0x18);
            this.zdMessageViewControl1.MainView = this.gridView1;
            this.zdMessageViewControl1.Name = "zdMessageViewControl1";
            this.zdMessageViewControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemMemoEdit1 });
            this.zdMessageViewControl1.Size = new Size(0x3db, 0x265);
            this.zdMessageViewControl1.TabIndex = 1;
            this.zdMessageViewControl1.ViewCollection.AddRange(new BaseView[] { this.gridView1 });
            this.gridView1.Columns.AddRange(new GridColumn[] { this.gridColumn1 });
            this.gridView1.FocusRectStyle = DrawFocusRectStyle.CellFocus;
            this.gridView1.GridControl = this.zdMessageViewControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView1.OptionsView.RowAutoHeight = true;
            this.gridView1.OptionsView.ShowColumnHeaders = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            this.gridView1.CustomDrawCell += new RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            this.gridView1.CalcRowHeight += new RowHeightEventHandler(this.gridView1_CalcRowHeight);
            this.gridView1.MouseDown += new MouseEventHandler(this.gridView1_MouseDown);
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.VAlignment = VertAlignment.Bottom;
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColumn1.FieldName = "msgDetail";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x3db, 0x27d);
            base.Controls.Add(this.zdMessageViewControl1);
            base.Controls.Add(this.panel1);
            base.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            base.Name = "FormMessage";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FormMessage";
            base.Load += new EventHandler(this.FormMessage_Load);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize) this.tab).EndInit();
            this.tab.ResumeLayout(false);
            ((ISupportInitialize) this.zdMessageViewControl1).EndInit();
            ((ISupportInitialize) this.gridView1).EndInit();
            ((ISupportInitialize) this.repositoryItemMemoEdit1).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Ignores its arguments, so Load can call it with nulls to bind the first list. A page
        /// matching none of the three leaves the current data source in place.
        /// </summary>
        private void tab_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            try
            {
                if (this.tab.SelectedTabPage == this.xtraTabPage1)
                {
                    this.zdMessageViewControl1.DataSource = GlobalValues.systemMsgList;
                }
                else if (this.tab.SelectedTabPage == this.xtraTabPage2)
                {
                    this.zdMessageViewControl1.DataSource = GlobalValues.publicMsgList;
                }
                else if (this.tab.SelectedTabPage == this.xtraTabPage3)
                {
                    this.zdMessageViewControl1.DataSource = GlobalValues.personMsgList;
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }
    }
}
