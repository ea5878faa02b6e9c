namespace FenneLio
{
    partial class FormMarketSelfList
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGrid_HangQing = new BaseLib.DoubleBufferDataGridView();
            this.tabControl_HangQing = new BaseLib.TabControlEx();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.switchMarketMenu1 = new BaseLib.SwitchMenu();
            this.button_selectOption = new BaseLib.ZDButton();
            this.button_selfmarket = new BaseLib.ZDButton();
            this.panel_tabControl_HangQing = new BaseLib.PanelWithCustomBorder();
            this.zdHoldInfoControl1 = new BaseLib.UITools.ZDHoldInfoControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlHold = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HangQing)).BeginInit();
            this.tabControl_HangQing.SuspendLayout();
            this.panel_tabControl_HangQing.SuspendLayout();
            this.pnlHold.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGrid_HangQing
            // 
            this.dataGrid_HangQing.AllowDrop = true;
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
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_HangQing.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGrid_HangQing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_HangQing.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_HangQing.Location = new System.Drawing.Point(0, 24);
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
            this.dataGrid_HangQing.Size = new System.Drawing.Size(373, 294);
            this.dataGrid_HangQing.TabIndex = 2;
            this.dataGrid_HangQing.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGrid_HangQing_CellMouseDoubleClick);
            this.dataGrid_HangQing.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGrid_HangQing_CellMouseDown);
            this.dataGrid_HangQing.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGrid_HangQing_MouseMove);
            this.dataGrid_HangQing.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGrid_HangQing_DragDrop);
            this.dataGrid_HangQing.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGrid_HangQing_DragEnter);
            // 
            // tabControl_HangQing
            // 
            this.tabControl_HangQing.ArrowColor = System.Drawing.Color.DimGray;
            this.tabControl_HangQing.BackColor = System.Drawing.Color.Transparent;
            this.tabControl_HangQing.BaseColor = System.Drawing.Color.DimGray;
            this.tabControl_HangQing.Border = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabControl_HangQing.BorderColor = System.Drawing.Color.DarkGray;
            this.tabControl_HangQing.Controls.Add(this.tabPage3);
            this.tabControl_HangQing.Controls.Add(this.tabPage4);
            this.tabControl_HangQing.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl_HangQing.IsDelayRefresh = false;
            this.tabControl_HangQing.Location = new System.Drawing.Point(0, 0);
            this.tabControl_HangQing.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl_HangQing.MouseWheelSwitch = false;
            this.tabControl_HangQing.Name = "tabControl_HangQing";
            this.tabControl_HangQing.SelectedIndex = 0;
            this.tabControl_HangQing.Size = new System.Drawing.Size(471, 24);
            this.tabControl_HangQing.TabIndex = 37;
            // 
            // tabPage3
            // 
            this.tabPage3.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage3.Location = new System.Drawing.Point(1, 25);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(469, 0);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage4.Location = new System.Drawing.Point(1, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(469, 0);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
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
            this.switchMarketMenu1.Margin = new System.Windows.Forms.Padding(0);
            this.switchMarketMenu1.Name = "switchMarketMenu1";
            this.switchMarketMenu1.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.switchMarketMenu1.SelectedMenuType = BaseLib.SwitchMenu.MenuType.Market;
            this.switchMarketMenu1.SelectedName = "MarketSelf";
            this.switchMarketMenu1.Size = new System.Drawing.Size(106, 318);
            this.switchMarketMenu1.TabIndex = 38;
            this.switchMarketMenu1.MenuItemClick += new BaseLib.InfoEvent.InfoEventHander(this.switchMarketMenu1_MenuItemClick);
            // 
            // button_selectOption
            // 
            this.button_selectOption.alpha = 255;
            this.button_selectOption.arc = 2;
            this.button_selectOption.AutoSize = true;
            this.button_selectOption.BorderColor = System.Drawing.Color.Silver;
            this.button_selectOption.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_selectOption.Location = new System.Drawing.Point(432, 1);
            this.button_selectOption.Margin = new System.Windows.Forms.Padding(0);
            this.button_selectOption.Name = "button_selectOption";
            this.button_selectOption.needDrawXuXian = false;
            this.button_selectOption.Size = new System.Drawing.Size(66, 22);
            this.button_selectOption.TabIndex = 39;
            this.button_selectOption.Text = "选择期权";
            this.button_selectOption.UseVisualStyleBackColor = false;
            this.button_selectOption.Visible = false;
            this.button_selectOption.Click += new System.EventHandler(this.button_SelectOption_Click);
            // 
            // button_selfmarket
            // 
            this.button_selfmarket.alpha = 255;
            this.button_selfmarket.arc = 2;
            this.button_selfmarket.AutoSize = true;
            this.button_selfmarket.BorderColor = System.Drawing.Color.Silver;
            this.button_selfmarket.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_selfmarket.Location = new System.Drawing.Point(470, 1);
            this.button_selfmarket.Margin = new System.Windows.Forms.Padding(0);
            this.button_selfmarket.Name = "button_selfmarket";
            this.button_selfmarket.needDrawXuXian = false;
            this.button_selfmarket.Size = new System.Drawing.Size(87, 22);
            this.button_selfmarket.TabIndex = 40;
            this.button_selfmarket.Text = "自选行情管理";
            this.button_selfmarket.UseVisualStyleBackColor = false;
            this.button_selfmarket.Click += new System.EventHandler(this.button_selfmarket_Click);
            // 
            // panel_tabControl_HangQing
            // 
            this.panel_tabControl_HangQing.BorderColor = System.Drawing.Color.Silver;
            this.panel_tabControl_HangQing.BorderWidth = 1;
            this.panel_tabControl_HangQing.Controls.Add(this.tabControl_HangQing);
            this.panel_tabControl_HangQing.Controls.Add(this.button_selfmarket);
            this.panel_tabControl_HangQing.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_tabControl_HangQing.DownBorderFlag = true;
            this.panel_tabControl_HangQing.LeftBorderFlag = false;
            this.panel_tabControl_HangQing.Location = new System.Drawing.Point(0, 0);
            this.panel_tabControl_HangQing.Margin = new System.Windows.Forms.Padding(0);
            this.panel_tabControl_HangQing.Name = "panel_tabControl_HangQing";
            this.panel_tabControl_HangQing.RightBorderFlag = false;
            this.panel_tabControl_HangQing.Size = new System.Drawing.Size(373, 24);
            this.panel_tabControl_HangQing.TabIndex = 41;
            this.panel_tabControl_HangQing.UpBorderFlag = false;
            this.panel_tabControl_HangQing.SizeChanged += new System.EventHandler(this.panel_tabControl_HangQing_SizeChanged);
            // 
            // zdHoldInfoControl1
            // 
            this.zdHoldInfoControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zdHoldInfoControl1.Location = new System.Drawing.Point(0, 0);
            this.zdHoldInfoControl1.Name = "zdHoldInfoControl1";
            this.zdHoldInfoControl1.Size = new System.Drawing.Size(300, 318);
            this.zdHoldInfoControl1.TabIndex = 42;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(406, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 318);
            this.splitter1.TabIndex = 44;
            this.splitter1.TabStop = false;
            // 
            // pnlHold
            // 
            this.pnlHold.Controls.Add(this.zdHoldInfoControl1);
            this.pnlHold.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlHold.Location = new System.Drawing.Point(106, 0);
            this.pnlHold.Name = "pnlHold";
            this.pnlHold.Size = new System.Drawing.Size(300, 318);
            this.pnlHold.TabIndex = 45;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.dataGrid_HangQing);
            this.pnlMain.Controls.Add(this.button_selectOption);
            this.pnlMain.Controls.Add(this.panel_tabControl_HangQing);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(409, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(373, 318);
            this.pnlMain.TabIndex = 46;
            // 
            // FormMarketSelfList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(782, 318);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlHold);
            this.Controls.Add(this.switchMarketMenu1);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "FormMarketSelfList";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "自选行情";
            this.ToolTipText = "";
            this.Activated += new System.EventHandler(this.FormMarketSelfList_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMarketSelfList_FormClosing);
            this.Load += new System.EventHandler(this.FormMarketSelfList_Load);
            this.SizeChanged += new System.EventHandler(this.FormMarketSelfList_SizeChanged);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormMarketSelfList_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormMarketSelfList_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HangQing)).EndInit();
            this.tabControl_HangQing.ResumeLayout(false);
            this.panel_tabControl_HangQing.ResumeLayout(false);
            this.panel_tabControl_HangQing.PerformLayout();
            this.pnlHold.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private BaseLib.DoubleBufferDataGridView dataGrid_HangQing;

        private BaseLib.TabControlEx tabControl_HangQing;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;

        private BaseLib.SwitchMenu switchMarketMenu1;

        private BaseLib.ZDButton button_selectOption;
        private BaseLib.ZDButton button_selfmarket;
        private BaseLib.PanelWithCustomBorder panel_tabControl_HangQing;
        private BaseLib.UITools.ZDHoldInfoControl zdHoldInfoControl1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pnlHold;
        private System.Windows.Forms.Panel pnlMain;
    }
}
