namespace BaseLib
{
    partial class FormScreenManage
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv_main = new DoubleBufferDataGridView();
            this.colTabName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_main)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_main
            // 
            this.dgv_main.AddScrollRowCount = true;
            this.dgv_main.brush_back_data = System.Drawing.Color.Empty;
            this.dgv_main.brush_font_data = System.Drawing.Color.Empty;
            this.dgv_main.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_main.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTabName});
            this.dgv_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_main.Font = new System.Drawing.Font("新宋体", 9F);
            this.dgv_main.Location = new System.Drawing.Point(0, 0);
            this.dgv_main.Name = "dgv_main";
            this.dgv_main.RowTemplate.Height = 23;
            this.dgv_main.Size = new System.Drawing.Size(409, 377);
            this.dgv_main.TabIndex = 2;
            this.dgv_main.UseCustomerScrollBar = true;
            this.dgv_main.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_main_CellDoubleClick);
            this.dgv_main.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_main_CellMouseClick);
            this.dgv_main.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgv_main_CellValidating);
            this.dgv_main.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_main_MouseDown);
            // 
            // colTabName
            // 
            this.colTabName.DataPropertyName = "FileName";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colTabName.DefaultCellStyle = dataGridViewCellStyle1;
            this.colTabName.HeaderText = "FileName";
            this.colTabName.Name = "colTabName";
            // 
            // FormScreenManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 377);
            this.Controls.Add(this.dgv_main);
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FormScreenManage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormScreenManager";
            this.Load += new System.EventHandler(this.FormScreenManage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_main)).EndInit();
            this.ResumeLayout(false);
        }

        private DoubleBufferDataGridView dgv_main;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTabName;
    }
}
