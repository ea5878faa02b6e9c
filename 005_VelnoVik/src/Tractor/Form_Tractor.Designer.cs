using BaseLib;
namespace VelnoVik.Tractor
{
    partial class Form_Tractor
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.block_Groups1 = new Block_Groups("1,4");
            this.block_Groups2 = new Block_Groups("2,3");
            this.block_GroupSummary1 = new Block_GroupSummary("1,4");
            this.block_GroupSummary2 = new Block_GroupSummary("2,3");
            this.layout_main = new System.Windows.Forms.TableLayoutPanel();
            this.tabControlEx1 = new BaseLib.TabControlEx();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.layout_left_tab1 = new System.Windows.Forms.TableLayoutPanel();
            this.block_Trade1 = new Block_Trade();
            this.block_Data1 = new Block_Data();
            this.layout_left_tab1_bottom = new System.Windows.Forms.TableLayoutPanel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.layout_left_tab2 = new System.Windows.Forms.TableLayoutPanel();
            this.block_Trade2 = new Block_Trade();
            this.layout_left_page2_bottom = new System.Windows.Forms.TableLayoutPanel();
            this.layout_right = new System.Windows.Forms.TableLayoutPanel();
            this.block_Data2 = new Block_Data();
            this.layout_right_bottom = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.block_CurrentUser1 = new Block_CurrentUser();
            this.block_ExceptionMembers1 = new Block_ExceptionMembers();
            this.panel_tractor_log = new System.Windows.Forms.Panel();
            this.btnShowLog = new ZDButton();
            this.btnToTrade = new System.Windows.Forms.Label();
            this.layout_right_top = new System.Windows.Forms.TableLayoutPanel();
            this.block_Trade3 = new Block_Trade();
            this.labExceptionalTitle = new GoldenLabel();
            this.layout_main.SuspendLayout();
            this.tabControlEx1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.layout_left_tab1.SuspendLayout();
            this.layout_left_tab1_bottom.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.layout_left_tab2.SuspendLayout();
            this.layout_left_page2_bottom.SuspendLayout();
            this.layout_right.SuspendLayout();
            this.layout_right_bottom.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_tractor_log.SuspendLayout();
            this.layout_right_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // block_Groups1
            // 
            this.block_Groups1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.block_Groups1.Location = new System.Drawing.Point(3, 3);
            this.block_Groups1.Name = "block_Groups1";
            this.block_Groups1.Size = new System.Drawing.Size(316, 130);
            this.block_Groups1.TabIndex = 0;
            this.block_Groups1.Title = "策略下单组";
            // 
            // block_Groups2
            // 
            this.block_Groups2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.block_Groups2.Location = new System.Drawing.Point(3, 3);
            this.block_Groups2.Name = "block_Groups2";
            this.block_Groups2.Size = new System.Drawing.Size(316, 265);
            this.block_Groups2.TabIndex = 0;
            this.block_Groups2.Title = "策略下单组";
            // 
            // block_GroupSummary1
            // 
            this.block_GroupSummary1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.block_GroupSummary1.Location = new System.Drawing.Point(325, 3);
            this.block_GroupSummary1.Name = "block_GroupSummary1";
            this.block_GroupSummary1.Size = new System.Drawing.Size(316, 130);
            this.block_GroupSummary1.Style = "1,4";
            this.block_GroupSummary1.TabIndex = 1;
            // 
            // block_GroupSummary2
            // 
            this.block_GroupSummary2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.block_GroupSummary2.Location = new System.Drawing.Point(325, 3);
            this.block_GroupSummary2.Name = "block_GroupSummary2";
            this.block_GroupSummary2.Size = new System.Drawing.Size(316, 265);
            this.block_GroupSummary2.Style = "2,3";
            this.block_GroupSummary2.TabIndex = 1;
            // 
            // layout_main
            // 
            this.layout_main.ColumnCount = 2;
            this.layout_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layout_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layout_main.Controls.Add(this.tabControlEx1, 0, 0);
            this.layout_main.Controls.Add(this.layout_right, 1, 0);
            this.layout_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout_main.Location = new System.Drawing.Point(0, 0);
            this.layout_main.Margin = new System.Windows.Forms.Padding(0);
            this.layout_main.Name = "layout_main";
            this.layout_main.RowCount = 1;
            this.layout_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layout_main.Size = new System.Drawing.Size(1304, 383);
            this.layout_main.TabIndex = 0;
            // 
            // tabControlEx1
            // 
            this.tabControlEx1.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tabControlEx1.Border = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlEx1.Controls.Add(this.tabPage1);
            this.tabControlEx1.Controls.Add(this.tabPage2);
            this.tabControlEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlEx1.Location = new System.Drawing.Point(0, 0);
            this.tabControlEx1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControlEx1.Name = "tabControlEx1";
            this.tabControlEx1.SelectedIndex = 0;
            this.tabControlEx1.Size = new System.Drawing.Size(652, 383);
            this.tabControlEx1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.layout_left_tab1);
            this.tabPage1.Location = new System.Drawing.Point(1, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(650, 357);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "主账号下单";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // layout_left_tab1
            // 
            this.layout_left_tab1.ColumnCount = 1;
            this.layout_left_tab1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layout_left_tab1.Controls.Add(this.block_Trade1, 0, 0);
            this.layout_left_tab1.Controls.Add(this.block_Data1, 0, 1);
            this.layout_left_tab1.Controls.Add(this.layout_left_tab1_bottom, 0, 2);
            this.layout_left_tab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout_left_tab1.Location = new System.Drawing.Point(3, 3);
            this.layout_left_tab1.Margin = new System.Windows.Forms.Padding(0);
            this.layout_left_tab1.Name = "layout_left_tab1";
            this.layout_left_tab1.RowCount = 3;
            this.layout_left_tab1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.layout_left_tab1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layout_left_tab1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layout_left_tab1.Size = new System.Drawing.Size(644, 351);
            this.layout_left_tab1.TabIndex = 0;
            this.layout_left_tab1.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.layout_left_tab1_CellPaint);
            // 
            // block_Trade1
            // 
            this.block_Trade1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.block_Trade1.Location = new System.Drawing.Point(3, 3);
            this.block_Trade1.Name = "block_Trade1";
            this.block_Trade1.Size = new System.Drawing.Size(638, 74);
            this.block_Trade1.TabIndex = 0;
            // 
            // block_Data1
            // 
            this.block_Data1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.block_Data1.Location = new System.Drawing.Point(3, 83);
            this.block_Data1.Name = "block_Data1";
            this.block_Data1.Size = new System.Drawing.Size(638, 129);
            this.block_Data1.Style = Block_Data.DataStyle.Order;
            this.block_Data1.TabIndex = 1;
            // 
            // layout_left_tab1_bottom
            // 
            this.layout_left_tab1_bottom.ColumnCount = 2;
            this.layout_left_tab1_bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layout_left_tab1_bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layout_left_tab1_bottom.Controls.Add(this.block_Groups1, 0, 0);
            this.layout_left_tab1_bottom.Controls.Add(this.block_GroupSummary1, 1, 0);
            this.layout_left_tab1_bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout_left_tab1_bottom.Location = new System.Drawing.Point(0, 215);
            this.layout_left_tab1_bottom.Margin = new System.Windows.Forms.Padding(0);
            this.layout_left_tab1_bottom.Name = "layout_left_tab1_bottom";
            this.layout_left_tab1_bottom.RowCount = 1;
            this.layout_left_tab1_bottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layout_left_tab1_bottom.Size = new System.Drawing.Size(644, 136);
            this.layout_left_tab1_bottom.TabIndex = 2;
            this.layout_left_tab1_bottom.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.layout_left_tab1_bottom_CellPaint);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.layout_left_tab2);
            this.tabPage2.Location = new System.Drawing.Point(1, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(650, 357);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "组策略下单";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // layout_left_tab2
            // 
            this.layout_left_tab2.ColumnCount = 1;
            this.layout_left_tab2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layout_left_tab2.Controls.Add(this.block_Trade2, 0, 0);
            this.layout_left_tab2.Controls.Add(this.layout_left_page2_bottom, 0, 1);
            this.layout_left_tab2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout_left_tab2.Location = new System.Drawing.Point(3, 3);
            this.layout_left_tab2.Margin = new System.Windows.Forms.Padding(0);
            this.layout_left_tab2.Name = "layout_left_tab2";
            this.layout_left_tab2.RowCount = 2;
            this.layout_left_tab2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.layout_left_tab2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layout_left_tab2.Size = new System.Drawing.Size(644, 351);
            this.layout_left_tab2.TabIndex = 0;
            this.layout_left_tab2.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.layout_left_tab2_CellPaint);
            // 
            // block_Trade2
            // 
            this.block_Trade2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.block_Trade2.Location = new System.Drawing.Point(3, 3);
            this.block_Trade2.Name = "block_Trade2";
            this.block_Trade2.Size = new System.Drawing.Size(638, 74);
            this.block_Trade2.TabIndex = 0;
            // 
            // layout_left_page2_bottom
            // 
            this.layout_left_page2_bottom.ColumnCount = 2;
            this.layout_left_page2_bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layout_left_page2_bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layout_left_page2_bottom.Controls.Add(this.block_Groups2, 0, 0);
            this.layout_left_page2_bottom.Controls.Add(this.block_GroupSummary2, 1, 0);
            this.layout_left_page2_bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout_left_page2_bottom.Location = new System.Drawing.Point(0, 80);
            this.layout_left_page2_bottom.Margin = new System.Windows.Forms.Padding(0);
            this.layout_left_page2_bottom.Name = "layout_left_page2_bottom";
            this.layout_left_page2_bottom.RowCount = 1;
            this.layout_left_page2_bottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layout_left_page2_bottom.Size = new System.Drawing.Size(644, 271);
            this.layout_left_page2_bottom.TabIndex = 1;
            this.layout_left_page2_bottom.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.layout_left_page2_bottom_CellPaint);
            // 
            // layout_right
            // 
            this.layout_right.ColumnCount = 1;
            this.layout_right.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layout_right.Controls.Add(this.block_Data2, 0, 1);
            this.layout_right.Controls.Add(this.layout_right_bottom, 0, 2);
            this.layout_right.Controls.Add(this.layout_right_top, 0, 0);
            this.layout_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout_right.Location = new System.Drawing.Point(652, 0);
            this.layout_right.Margin = new System.Windows.Forms.Padding(0);
            this.layout_right.Name = "layout_right";
            this.layout_right.RowCount = 3;
            this.layout_right.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.layout_right.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layout_right.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layout_right.Size = new System.Drawing.Size(652, 383);
            this.layout_right.TabIndex = 1;
            this.layout_right.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.layout_right_CellPaint);
            // 
            // block_Data2
            // 
            this.block_Data2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.block_Data2.Location = new System.Drawing.Point(3, 108);
            this.block_Data2.Name = "block_Data2";
            this.block_Data2.Size = new System.Drawing.Size(646, 133);
            this.block_Data2.Style = Block_Data.DataStyle.Order;
            this.block_Data2.TabIndex = 1;
            // 
            // layout_right_bottom
            // 
            this.layout_right_bottom.ColumnCount = 3;
            this.layout_right_bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.layout_right_bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.layout_right_bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.layout_right_bottom.Controls.Add(this.panel1, 0, 0);
            this.layout_right_bottom.Controls.Add(this.block_ExceptionMembers1, 1, 0);
            this.layout_right_bottom.Controls.Add(this.panel_tractor_log, 2, 0);
            this.layout_right_bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout_right_bottom.Location = new System.Drawing.Point(0, 244);
            this.layout_right_bottom.Margin = new System.Windows.Forms.Padding(0);
            this.layout_right_bottom.Name = "layout_right_bottom";
            this.layout_right_bottom.RowCount = 1;
            this.layout_right_bottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layout_right_bottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 139F));
            this.layout_right_bottom.Size = new System.Drawing.Size(652, 139);
            this.layout_right_bottom.TabIndex = 2;
            this.layout_right_bottom.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.layout_right_bottom_CellPaint);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.block_CurrentUser1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(194, 133);
            this.panel1.TabIndex = 0;
            // 
            // block_CurrentUser1
            // 
            this.block_CurrentUser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.block_CurrentUser1.Location = new System.Drawing.Point(0, 0);
            this.block_CurrentUser1.Name = "block_CurrentUser1";
            this.block_CurrentUser1.Size = new System.Drawing.Size(194, 133);
            this.block_CurrentUser1.TabIndex = 0;
            // 
            // block_ExceptionMembers1
            // 
            this.block_ExceptionMembers1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.block_ExceptionMembers1.Location = new System.Drawing.Point(203, 3);
            this.block_ExceptionMembers1.Name = "block_ExceptionMembers1";
            this.block_ExceptionMembers1.Size = new System.Drawing.Size(310, 133);
            this.block_ExceptionMembers1.TabIndex = 1;
            // 
            // panel_tractor_log
            // 
            this.panel_tractor_log.Controls.Add(this.btnShowLog);
            this.panel_tractor_log.Controls.Add(this.btnToTrade);
            this.panel_tractor_log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_tractor_log.Location = new System.Drawing.Point(519, 3);
            this.panel_tractor_log.Name = "panel_tractor_log";
            this.panel_tractor_log.Size = new System.Drawing.Size(130, 133);
            this.panel_tractor_log.TabIndex = 2;
            // 
            // btnShowLog
            // 
            this.btnShowLog.alpha = ((byte)(255));
            this.btnShowLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowLog.arc = 2;
            this.btnShowLog.BorderColor = System.Drawing.Color.Silver;
            this.btnShowLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShowLog.Location = new System.Drawing.Point(55, 26);
            this.btnShowLog.Name = "btnShowLog";
            this.btnShowLog.needDrawXuXian = false;
            this.btnShowLog.Size = new System.Drawing.Size(75, 23);
            this.btnShowLog.TabIndex = 26;
            this.btnShowLog.Text = "查看日志";
            this.btnShowLog.UseVisualStyleBackColor = true;
            this.btnShowLog.Click += new System.EventHandler(this.btnShowLog_Click);
            // 
            // btnToTrade
            // 
            this.btnToTrade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnToTrade.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnToTrade.Location = new System.Drawing.Point(55, 0);
            this.btnToTrade.Name = "btnToTrade";
            this.btnToTrade.Size = new System.Drawing.Size(75, 23);
            this.btnToTrade.TabIndex = 3;
            this.btnToTrade.Text = "打开交易";
            this.btnToTrade.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnToTrade.Click += new System.EventHandler(this.btnToTrade_Click);
            // 
            // layout_right_top
            // 
            this.layout_right_top.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout_right_top.ColumnCount = 1;
            this.layout_right_top.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layout_right_top.Controls.Add(this.block_Trade3, 0, 1);
            this.layout_right_top.Controls.Add(this.labExceptionalTitle, 0, 0);
            this.layout_right_top.Location = new System.Drawing.Point(3, 3);
            this.layout_right_top.Name = "layout_right_top";
            this.layout_right_top.RowCount = 2;
            this.layout_right_top.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.layout_right_top.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.layout_right_top.Size = new System.Drawing.Size(646, 99);
            this.layout_right_top.TabIndex = 3;
            this.layout_right_top.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.layout_right_top_CellPaint);
            // 
            // block_Trade3
            // 
            this.block_Trade3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.block_Trade3.Location = new System.Drawing.Point(3, 25);
            this.block_Trade3.Name = "block_Trade3";
            this.block_Trade3.Size = new System.Drawing.Size(640, 114);
            this.block_Trade3.TabIndex = 1;
            // 
            // labExceptionalTitle
            // 
            this.labExceptionalTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labExceptionalTitle.AutoSize = true;
            this.labExceptionalTitle.Font = new System.Drawing.Font("宋体", 11F);
            this.labExceptionalTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(234)))), ((int)(((byte)(1)))));
            this.labExceptionalTitle.Location = new System.Drawing.Point(297, 3);
            this.labExceptionalTitle.Name = "labExceptionalTitle";
            this.labExceptionalTitle.Size = new System.Drawing.Size(52, 15);
            this.labExceptionalTitle.TabIndex = 2;
            this.labExceptionalTitle.Text = "异常单";
            // 
            // Form_Tractor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1304, 383);
            this.Controls.Add(this.layout_main);
            this.Name = "Form_Tractor";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "FormTractor1";
            this.ToolTipText = "";
            this.layout_main.ResumeLayout(false);
            this.tabControlEx1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.layout_left_tab1.ResumeLayout(false);
            this.layout_left_tab1_bottom.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.layout_left_tab2.ResumeLayout(false);
            this.layout_left_page2_bottom.ResumeLayout(false);
            this.layout_right.ResumeLayout(false);
            this.layout_right_bottom.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel_tractor_log.ResumeLayout(false);
            this.layout_right_top.ResumeLayout(false);
            this.layout_right_top.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel layout_main;
        private BaseLib.TabControlEx tabControlEx1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel layout_left_tab1;
        private Block_Trade block_Trade1;
        private Block_Data block_Data1;
        private System.Windows.Forms.TableLayoutPanel layout_left_tab1_bottom;
        private Block_Groups block_Groups1;
        private Block_GroupSummary block_GroupSummary1;
        private System.Windows.Forms.TableLayoutPanel layout_left_tab2;
        private Block_Trade block_Trade2;
        private System.Windows.Forms.TableLayoutPanel layout_left_page2_bottom;
        private Block_Groups block_Groups2;
        private Block_GroupSummary block_GroupSummary2;
        private System.Windows.Forms.TableLayoutPanel layout_right;
        private Block_Data block_Data2;
        private System.Windows.Forms.TableLayoutPanel layout_right_bottom;
        private System.Windows.Forms.Panel panel1;
        private Block_CurrentUser block_CurrentUser1;
        private Block_ExceptionMembers block_ExceptionMembers1;
        private System.Windows.Forms.TableLayoutPanel layout_right_top;
        private Block_Trade block_Trade3;
        private GoldenLabel labExceptionalTitle;
        private System.Windows.Forms.Panel panel_tractor_log;
        private System.Windows.Forms.Label btnToTrade;
        private ZDButton btnShowLog;
    }
}
