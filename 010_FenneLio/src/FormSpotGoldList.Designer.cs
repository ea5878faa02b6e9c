namespace FenneLio
{
    partial class FormSpotGoldList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGrid_HangQing = new BaseLib.DoubleBufferDataGridView();
            this.switchMarketMenu1 = new BaseLib.SwitchMenu();
            this.tabPage_SpotGold = new System.Windows.Forms.TabPage();
            this.tabControl_HangQing = new BaseLib.TabControlEx();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HangQing)).BeginInit();
            this.tabControl_HangQing.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGrid_HangQing
            // 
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
            this.dataGrid_HangQing.Location = new System.Drawing.Point(82, 24);
            this.dataGrid_HangQing.Margin = new System.Windows.Forms.Padding(0);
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
            this.dataGrid_HangQing.Size = new System.Drawing.Size(556, 238);
            this.dataGrid_HangQing.TabIndex = 2;
            // 
            // switchMarketMenu1
            // 
            this.switchMarketMenu1.BackColor = System.Drawing.Color.Black;
            this.switchMarketMenu1.Dock = System.Windows.Forms.DockStyle.Left;
            this.switchMarketMenu1.Location = new System.Drawing.Point(0, 0);
            this.switchMarketMenu1.Name = "switchMarketMenu1";
            this.switchMarketMenu1.SelectedMenuType = BaseLib.SwitchMenu.MenuType.Market;
            this.switchMarketMenu1.SelectedName = "MarketSpotGold";
            this.switchMarketMenu1.Size = new System.Drawing.Size(82, 262);
            this.switchMarketMenu1.TabIndex = 37;
            this.switchMarketMenu1.MenuItemClick += new BaseLib.InfoEvent.InfoEventHander(this.switchMarketMenu1_MenuItemClick);
            // 
            // tabPage_SpotGold
            // 
            this.tabPage_SpotGold.Location = new System.Drawing.Point(1, 25);
            this.tabPage_SpotGold.Name = "tabPage_SpotGold";
            this.tabPage_SpotGold.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_SpotGold.Size = new System.Drawing.Size(554, 0);
            this.tabPage_SpotGold.TabIndex = 0;
            this.tabPage_SpotGold.Text = "上金所";
            this.tabPage_SpotGold.UseVisualStyleBackColor = true;
            // 
            // tabControl_HangQing
            // 
            this.tabControl_HangQing.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tabControl_HangQing.BackColor = System.Drawing.Color.Black;
            this.tabControl_HangQing.BaseColor = System.Drawing.Color.Silver;
            this.tabControl_HangQing.Controls.Add(this.tabPage_SpotGold);
            this.tabControl_HangQing.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl_HangQing.Location = new System.Drawing.Point(82, 0);
            this.tabControl_HangQing.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl_HangQing.Name = "tabControl_HangQing";
            this.tabControl_HangQing.SelectedIndex = 0;
            this.tabControl_HangQing.Size = new System.Drawing.Size(556, 24);
            this.tabControl_HangQing.TabIndex = 36;
            this.tabControl_HangQing.SelectedIndexChanged += new System.EventHandler(this.tabControl_HangQing_SelectedIndexChanged);
            // 
            // FormSpotGoldList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(638, 262);
            this.Controls.Add(this.dataGrid_HangQing);
            this.Controls.Add(this.tabControl_HangQing);
            this.Controls.Add(this.switchMarketMenu1);
            this.Name = "FormSpotGoldList";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "黄金现货行情";
            this.ToolTipText = "";
            this.Activated += new System.EventHandler(this.FormSpotGoldList_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSpotGoldList_FormClosing);
            this.Load += new System.EventHandler(this.FormSpotGoldList_Load);
            this.SizeChanged += new System.EventHandler(this.FormSpotGoldList_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HangQing)).EndInit();
            this.tabControl_HangQing.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BaseLib.DoubleBufferDataGridView dataGrid_HangQing;
        private BaseLib.TabControlEx tabControl_HangQing;
        private System.Windows.Forms.TabPage tabPage_SpotGold;
        private BaseLib.SwitchMenu switchMarketMenu1;


    }
}
