namespace ValneNia.UserControls {
    partial class FundItemDisplayControl {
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

        private void InitializeComponent()
        {
            this.doubleBufferDataGridView1 = new BaseLib.DoubleBufferDataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.doubleBufferDataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // doubleBufferDataGridView1
            // 
            this.doubleBufferDataGridView1.AutoGenerateColumns = false;
            this.doubleBufferDataGridView1.AllowUserToAddRows = false;
            this.doubleBufferDataGridView1.AllowUserToDeleteRows = false;
            this.doubleBufferDataGridView1.AllowUserToResizeRows = false;
            this.doubleBufferDataGridView1.brush_back_data = System.Drawing.Color.Empty;
            this.doubleBufferDataGridView1.brush_font_data = System.Drawing.Color.Empty;
            this.doubleBufferDataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.doubleBufferDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferDataGridView1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.doubleBufferDataGridView1.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferDataGridView1.Margin = new System.Windows.Forms.Padding(0);
            this.doubleBufferDataGridView1.MultiSelect = false;
            this.doubleBufferDataGridView1.Name = "doubleBufferDataGridView1";
            this.doubleBufferDataGridView1.RowHeadersVisible = false;
            this.doubleBufferDataGridView1.RowTemplate.Height = 23;
            this.doubleBufferDataGridView1.Size = new System.Drawing.Size(241, 186);
            this.doubleBufferDataGridView1.TabIndex = 219;
            this.doubleBufferDataGridView1.VirtualMode = true;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Title";
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.Width = 70;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Value";
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column2.Width = 70;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "CurrencyNo";
            this.Column3.HeaderText = "Column3";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // FundItemDisplayControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.doubleBufferDataGridView1);
            this.Name = "FundItemDisplayControl";
            this.Size = new System.Drawing.Size(241, 186);
            this.Load += new System.EventHandler(this.FundItemDisplayControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.doubleBufferDataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BaseLib.DoubleBufferDataGridView doubleBufferDataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
    }
}
