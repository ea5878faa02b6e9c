namespace VelnoVik.Tractor
{
    partial class Block_Groups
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
            this.btnOnOff = new BaseLib.ZDButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkGroupAdd = new VelnoVik.Tractor.BlueLinkLabel();
            this.linkGroupRemove = new VelnoVik.Tractor.BlueLinkLabel();
            this.gridViewGroups = new BaseLib.DoubleBufferDataGridView();
            this.labTitle = new VelnoVik.Tractor.GoldenLabel();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new BaseLib.ZDDataGridViewColumn.ZDCheckBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColAccountCnt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Dgv_Groups_Strategy = new System.Windows.Forms.DataGridViewLinkColumn();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGroups)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOnOff
            // 
            this.btnOnOff.alpha = 255;
            this.btnOnOff.arc = 2;
            this.btnOnOff.BorderColor = System.Drawing.Color.Silver;
            this.btnOnOff.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOnOff.Location = new System.Drawing.Point(11, 1);
            this.btnOnOff.Name = "btnOnOff";
            this.btnOnOff.needDrawXuXian = false;
            this.btnOnOff.Size = new System.Drawing.Size(48, 23);
            this.btnOnOff.TabIndex = 0;
            this.btnOnOff.Text = "启用";
            this.btnOnOff.UseVisualStyleBackColor = true;
            this.btnOnOff.Click += new System.EventHandler(this.btnOnOff_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gridViewGroups, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labTitle, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(198, 114);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.linkGroupAdd);
            this.panel1.Controls.Add(this.btnOnOff);
            this.panel1.Controls.Add(this.linkGroupRemove);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(198, 30);
            this.panel1.TabIndex = 0;
            // 
            // linkGroupAdd
            // 
            this.linkGroupAdd.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(175)))), ((int)(((byte)(197)))));
            this.linkGroupAdd.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.linkGroupAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(175)))), ((int)(((byte)(197)))));
            this.linkGroupAdd.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(175)))), ((int)(((byte)(197)))));
            this.linkGroupAdd.Location = new System.Drawing.Point(132, 3);
            this.linkGroupAdd.Name = "linkGroupAdd";
            this.linkGroupAdd.Size = new System.Drawing.Size(24, 24);
            this.linkGroupAdd.TabIndex = 6;
            this.linkGroupAdd.Click += new System.EventHandler(this.linkGroupAdd_Click);
            // 
            // linkGroupRemove
            // 
            this.linkGroupRemove.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(175)))), ((int)(((byte)(197)))));
            this.linkGroupRemove.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.linkGroupRemove.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(175)))), ((int)(((byte)(197)))));
            this.linkGroupRemove.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(175)))), ((int)(((byte)(197)))));
            this.linkGroupRemove.Location = new System.Drawing.Point(166, 3);
            this.linkGroupRemove.Name = "linkGroupRemove";
            this.linkGroupRemove.Size = new System.Drawing.Size(24, 24);
            this.linkGroupRemove.TabIndex = 5;
            this.linkGroupRemove.Click += new System.EventHandler(this.linkGroupRemove_Click);
            // 
            // gridViewGroups
            // 
            this.gridViewGroups.AllowUserToAddRows = false;
            this.gridViewGroups.AllowUserToDeleteRows = false;
            this.gridViewGroups.AllowUserToResizeRows = false;
            this.gridViewGroups.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewGroups.brush_back_data = System.Drawing.Color.Empty;
            this.gridViewGroups.brush_font_data = System.Drawing.Color.Empty;
            this.gridViewGroups.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewGroups.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column3,
            this.Column2,
            this.ColAccountCnt,
            this.Col_Dgv_Groups_Strategy});
            this.gridViewGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridViewGroups.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gridViewGroups.Location = new System.Drawing.Point(3, 78);
            this.gridViewGroups.MultiSelect = false;
            this.gridViewGroups.Name = "gridViewGroups";
            this.gridViewGroups.RowHeadersVisible = false;
            this.gridViewGroups.RowTemplate.Height = 23;
            this.gridViewGroups.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridViewGroups.Size = new System.Drawing.Size(192, 33);
            this.gridViewGroups.TabIndex = 3;
            // 
            // labTitle
            // 
            this.labTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labTitle.AutoSize = true;
            this.labTitle.Font = new System.Drawing.Font("宋体", 11F);
            this.labTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(234)))), ((int)(((byte)(1)))));
            this.labTitle.Location = new System.Drawing.Point(58, 35);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(82, 15);
            this.labTitle.TabIndex = 4;
            this.labTitle.Text = "策略下单组";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "GroupID";
            this.Column1.HeaderText = "GroupID";
            this.Column1.Name = "Column1";
            this.Column1.Visible = false;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column3.HeaderText = "选择";
            this.Column3.Name = "Column3";
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column3.Width = 40;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "GroupName";
            this.Column2.HeaderText = "组名";
            this.Column2.Name = "Column2";
            // 
            // ColAccountCnt
            // 
            this.ColAccountCnt.DataPropertyName = "AccountCnt";
            this.ColAccountCnt.HeaderText = "账号数";
            this.ColAccountCnt.Name = "ColAccountCnt";
            this.ColAccountCnt.ReadOnly = true;
            // 
            // Col_Dgv_Groups_Strategy
            // 
            this.Col_Dgv_Groups_Strategy.DataPropertyName = "StrategyID";
            this.Col_Dgv_Groups_Strategy.HeaderText = "下单策略";
            this.Col_Dgv_Groups_Strategy.Name = "Col_Dgv_Groups_Strategy";
            this.Col_Dgv_Groups_Strategy.ReadOnly = true;
            this.Col_Dgv_Groups_Strategy.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col_Dgv_Groups_Strategy.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Block_Groups
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Block_Groups";
            this.Size = new System.Drawing.Size(198, 114);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGroups)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BaseLib.ZDButton btnOnOff;
        private BaseLib.DoubleBufferDataGridView gridViewGroups;
        private GoldenLabel labTitle;
        private BlueLinkLabel linkGroupRemove;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private BaseLib.ZDDataGridViewColumn.ZDCheckBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColAccountCnt;
        private System.Windows.Forms.DataGridViewLinkColumn Col_Dgv_Groups_Strategy;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private BlueLinkLabel linkGroupAdd;

    }
}
