namespace VelnoVik.Tractor
{
    partial class Block_ExceptionMembers
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel_BlockException = new System.Windows.Forms.TableLayoutPanel();
            this.gridViewLogs = new BaseLib.DoubleBufferDataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labTitle = new GoldenLabel();
            this.tableLayoutPanel_BlockException.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLogs)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_BlockException
            // 
            this.tableLayoutPanel_BlockException.ColumnCount = 1;
            this.tableLayoutPanel_BlockException.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_BlockException.Controls.Add(this.gridViewLogs, 0, 1);
            this.tableLayoutPanel_BlockException.Controls.Add(this.labTitle, 0, 0);
            this.tableLayoutPanel_BlockException.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_BlockException.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_BlockException.Name = "tableLayoutPanel_BlockException";
            this.tableLayoutPanel_BlockException.RowCount = 2;
            this.tableLayoutPanel_BlockException.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_BlockException.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_BlockException.Size = new System.Drawing.Size(161, 181);
            this.tableLayoutPanel_BlockException.TabIndex = 0;
            // 
            // gridViewLogs
            // 
            this.gridViewLogs.AllowUserToAddRows = false;
            this.gridViewLogs.AllowUserToDeleteRows = false;
            this.gridViewLogs.AllowUserToResizeRows = false;
            this.gridViewLogs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewLogs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewLogs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
            this.gridViewLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridViewLogs.Location = new System.Drawing.Point(3, 33);
            this.gridViewLogs.MultiSelect = false;
            this.gridViewLogs.Name = "gridViewLogs";
            this.gridViewLogs.RowHeadersVisible = false;
            this.gridViewLogs.RowTemplate.Height = 23;
            this.gridViewLogs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridViewLogs.Size = new System.Drawing.Size(155, 150);
            this.gridViewLogs.TabIndex = 5;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.DataPropertyName = "GroupID";
            this.Column1.HeaderText = "组名";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.DataPropertyName = "LoginUser";
            this.Column2.HeaderText = "账号";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column3.DataPropertyName = "Status";
            this.Column3.HeaderText = "状态";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "GroupID";
            this.Column4.HeaderText = "";
            this.Column4.Name = "Column4";
            this.Column4.Visible = false;
            // 
            // labTitle
            // 
            this.labTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labTitle.AutoSize = true;
            this.labTitle.Font = new System.Drawing.Font("宋体", 11F);
            this.labTitle.ForeColor = System.Drawing.Color.FromArgb(255, 234, 1);
            this.labTitle.Location = new System.Drawing.Point(32, 7);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(97, 15);
            this.labTitle.TabIndex = 4;
            this.labTitle.Text = "账号异常监控";
            // 
            // Block_ExceptionMembers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel_BlockException);
            this.Name = "Block_ExceptionMembers";
            this.Size = new System.Drawing.Size(161, 181);
            this.tableLayoutPanel_BlockException.ResumeLayout(false);
            this.tableLayoutPanel_BlockException.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLogs)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_BlockException;
        private GoldenLabel labTitle;
        private BaseLib.DoubleBufferDataGridView gridViewLogs;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
    }
}
