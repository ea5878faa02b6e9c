using BaseLib;
namespace FenneLio
{
    partial class FormFuturesCNList
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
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

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.switchMarketMenu1 = new BaseLib.SwitchMenu();
            this.dataGrid_HangQing = new DoubleBufferDataGridView();
            this.tabControl_HangQing = new BaseLib.TabControlEx();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabCommondityName = new BaseLib.TabControlEx();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.zdHoldInfoControl1 = new BaseLib.UITools.ZDHoldInfoControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlHold = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HangQing)).BeginInit();
            this.tabControl_HangQing.SuspendLayout();
            this.tabCommondityName.SuspendLayout();
            this.pnlHold.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // switchMarketMenu1
            // 
            this.switchMarketMenu1.BackColor = System.Drawing.Color.Black;
            this.switchMarketMenu1.BorderColor = System.Drawing.Color.Empty;
            this.switchMarketMenu1.ContainerBackColor = System.Drawing.Color.Empty;
            this.switchMarketMenu1.Dock = System.Windows.Forms.DockStyle.Left;
            this.switchMarketMenu1.ItemBackColor = System.Drawing.Color.Empty;
            this.switchMarketMenu1.ItemForeColor = System.Drawing.Color.Empty;
            this.switchMarketMenu1.ItemMouseEnterBackColor = System.Drawing.Color.Empty;
            this.switchMarketMenu1.ItemMouseEnterForeColor = System.Drawing.Color.Empty;
            this.switchMarketMenu1.ItemSelectBackColor = System.Drawing.Color.Empty;
            this.switchMarketMenu1.ItemSelectForeColor = System.Drawing.Color.Empty;
            this.switchMarketMenu1.Location = new System.Drawing.Point(0, 0);
            this.switchMarketMenu1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.switchMarketMenu1.Name = "switchMarketMenu1";
            this.switchMarketMenu1.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.switchMarketMenu1.SelectedMenuType = BaseLib.SwitchMenu.MenuType.Market;
            this.switchMarketMenu1.SelectedName = "MarketInnerFutures";
            this.switchMarketMenu1.Size = new System.Drawing.Size(106, 306);
            this.switchMarketMenu1.TabIndex = 38;
            this.switchMarketMenu1.MenuItemClick += new BaseLib.InfoEvent.InfoEventHander(this.switchMarketMenu1_MenuItemClick);
            // 
            // dataGrid_HangQing
            // 
            this.dataGrid_HangQing.BackgroundColor = System.Drawing.Color.Black;
            this.dataGrid_HangQing.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_HangQing.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HangQing.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid_HangQing.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_HangQing.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGrid_HangQing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_HangQing.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_HangQing.Location = new System.Drawing.Point(0, 26);
            this.dataGrid_HangQing.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGrid_HangQing.Name = "dataGrid_HangQing";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HangQing.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGrid_HangQing.RowTemplate.Height = 23;
            this.dataGrid_HangQing.ShowCellErrors = false;
            this.dataGrid_HangQing.ShowCellToolTips = false;
            this.dataGrid_HangQing.ShowEditingIcon = false;
            this.dataGrid_HangQing.ShowRowErrors = false;
            this.dataGrid_HangQing.Size = new System.Drawing.Size(283, 254);
            this.dataGrid_HangQing.TabIndex = 39;
            this.dataGrid_HangQing.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_HangQing_CellClick);
            this.dataGrid_HangQing.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_Market_CellFormatting);
            this.dataGrid_HangQing.Scroll += new System.Windows.Forms.ScrollEventHandler(this.DataGridView_Market_Scroll);
            this.dataGrid_HangQing.SelectionChanged += new System.EventHandler(this.DataGridView_Market_SelectionChanged);
            this.dataGrid_HangQing.SizeChanged += new System.EventHandler(this.DataGridView_Market_SizeChanged);
            // 
            // tabControl_HangQing
            // 
            this.tabControl_HangQing.ArrowColor = System.Drawing.Color.DimGray;
            this.tabControl_HangQing.BackColor = System.Drawing.Color.Transparent;
            this.tabControl_HangQing.BaseColor = System.Drawing.Color.Gray;
            this.tabControl_HangQing.Border = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_HangQing.BorderColor = System.Drawing.Color.DarkGray;
            this.tabControl_HangQing.Controls.Add(this.tabPage1);
            this.tabControl_HangQing.Controls.Add(this.tabPage2);
            this.tabControl_HangQing.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl_HangQing.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl_HangQing.IsDelayRefresh = false;
            this.tabControl_HangQing.Location = new System.Drawing.Point(0, 0);
            this.tabControl_HangQing.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl_HangQing.MouseWheelSwitch = false;
            this.tabControl_HangQing.Name = "tabControl_HangQing";
            this.tabControl_HangQing.SelectedIndex = 0;
            this.tabControl_HangQing.Size = new System.Drawing.Size(283, 26);
            this.tabControl_HangQing.TabIndex = 40;
            // 
            // tabPage1
            // 
            this.tabPage1.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage1.Location = new System.Drawing.Point(1, 25);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(281, 0);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage2.Location = new System.Drawing.Point(1, 25);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(281, 0);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabCommondityName
            // 
            this.tabCommondityName.ArrowColor = System.Drawing.Color.DimGray;
            this.tabCommondityName.BackColor = System.Drawing.Color.Transparent;
            this.tabCommondityName.BaseColor = System.Drawing.Color.DimGray;
            this.tabCommondityName.Border = System.Windows.Forms.AnchorStyles.None;
            this.tabCommondityName.BorderColor = System.Drawing.Color.DarkGray;
            this.tabCommondityName.Controls.Add(this.tabPage3);
            this.tabCommondityName.Controls.Add(this.tabPage4);
            this.tabCommondityName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabCommondityName.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabCommondityName.IsDelayRefresh = false;
            this.tabCommondityName.Location = new System.Drawing.Point(0, 280);
            this.tabCommondityName.Margin = new System.Windows.Forms.Padding(0);
            this.tabCommondityName.MouseWheelSwitch = false;
            this.tabCommondityName.Name = "tabCommondityName";
            this.tabCommondityName.SelectedIndex = 0;
            this.tabCommondityName.Size = new System.Drawing.Size(283, 26);
            this.tabCommondityName.TabIndex = 41;
            this.tabCommondityName.SelectedIndexChanged += new System.EventHandler(this.tabCommondityName_SelectedIndexChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage3.Location = new System.Drawing.Point(1, 25);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(281, 0);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage4.Location = new System.Drawing.Point(1, 25);
            this.tabPage4.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(281, 0);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // zdHoldInfoControl1
            // 
            this.zdHoldInfoControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zdHoldInfoControl1.Location = new System.Drawing.Point(0, 0);
            this.zdHoldInfoControl1.Name = "zdHoldInfoControl1";
            this.zdHoldInfoControl1.Size = new System.Drawing.Size(300, 306);
            this.zdHoldInfoControl1.TabIndex = 42;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(406, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 306);
            this.splitter1.TabIndex = 44;
            this.splitter1.TabStop = false;
            // 
            // pnlHold
            // 
            this.pnlHold.Controls.Add(this.zdHoldInfoControl1);
            this.pnlHold.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlHold.Location = new System.Drawing.Point(106, 0);
            this.pnlHold.Name = "pnlHold";
            this.pnlHold.Size = new System.Drawing.Size(300, 306);
            this.pnlHold.TabIndex = 45;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.dataGrid_HangQing);
            this.pnlMain.Controls.Add(this.tabControl_HangQing);
            this.pnlMain.Controls.Add(this.tabCommondityName);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(409, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(283, 306);
            this.pnlMain.TabIndex = 46;
            // 
            // FormFuturesCNList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(692, 306);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlHold);
            this.Controls.Add(this.switchMarketMenu1);
            this.Name = "FormFuturesCNList";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "国内期货行情";
            this.ToolTipText = "";
            this.Activated += new System.EventHandler(this.FormFuturesCNList_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormFuturesCNList_FormClosing);
            this.Load += new System.EventHandler(this.FormFuturesCNList_Load);
            this.SizeChanged += new System.EventHandler(this.FormFuturesCNList_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HangQing)).EndInit();
            this.tabControl_HangQing.ResumeLayout(false);
            this.tabCommondityName.ResumeLayout(false);
            this.pnlHold.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        #endregion
        private SwitchMenu switchMarketMenu1;
        private BaseLib.TabControlEx tabControl_HangQing;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private BaseLib.TabControlEx tabCommondityName;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private BaseLib.UITools.ZDHoldInfoControl zdHoldInfoControl1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pnlHold;
        private System.Windows.Forms.Panel pnlMain;
    }
}
