namespace BaseLib.UITools
{
    partial class SmartSearchTool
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
            this.pnlInput = new System.Windows.Forms.Panel();
            this.zdSearchInput = new BaseLib.TelnoRio.Controls.ZDAutoMatchTextEdit();
            this.lblSmartMode = new System.Windows.Forms.Label();
            this.pnlSwitch = new System.Windows.Forms.Panel();
            this.picOnOff = new System.Windows.Forms.PictureBox();
            this.pnlInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zdSearchInput.Properties)).BeginInit();
            this.pnlSwitch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOnOff)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInput
            // 
            this.pnlInput.Controls.Add(this.zdSearchInput);
            this.pnlInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInput.Location = new System.Drawing.Point(105, 0);
            this.pnlInput.Margin = new System.Windows.Forms.Padding(0);
            this.pnlInput.Name = "pnlInput";
            this.pnlInput.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.pnlInput.Size = new System.Drawing.Size(155, 24);
            this.pnlInput.TabIndex = 1;
            // 
            // zdSearchInput
            // 
            this.zdSearchInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zdSearchInput.Location = new System.Drawing.Point(0, 2);
            this.zdSearchInput.Margin = new System.Windows.Forms.Padding(0);
            this.zdSearchInput.Name = "zdSearchInput";
            this.zdSearchInput.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zdSearchInput.Properties.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.zdSearchInput.Properties.Appearance.Options.UseFont = true;
            this.zdSearchInput.Properties.Appearance.Options.UseForeColor = true;
            this.zdSearchInput.Properties.AutoHeight = false;
            this.zdSearchInput.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)9)});
            this.zdSearchInput.Properties.NullText = "";
            this.zdSearchInput.Size = new System.Drawing.Size(155, 20);
            this.zdSearchInput.TabIndex = 0;
            this.zdSearchInput.TradeType = TradeType.None;
            this.zdSearchInput.UseCustomerStyle = true;
            this.zdSearchInput.ValueChanged += new System.Action<object, StockInfo>(this.zdSearchInput_ValueChanged);
            // 
            // lblSmartMode
            // 
            this.lblSmartMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSmartMode.Location = new System.Drawing.Point(0, 0);
            this.lblSmartMode.Name = "lblSmartMode";
            this.lblSmartMode.Size = new System.Drawing.Size(65, 24);
            this.lblSmartMode.TabIndex = 2;
            this.lblSmartMode.Text = "智能键盘";
            this.lblSmartMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSmartMode.TextChanged += new System.EventHandler(this.lblSmartMode_TextChanged);
            // 
            // pnlSwitch
            // 
            this.pnlSwitch.Controls.Add(this.lblSmartMode);
            this.pnlSwitch.Controls.Add(this.picOnOff);
            this.pnlSwitch.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSwitch.Location = new System.Drawing.Point(0, 0);
            this.pnlSwitch.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSwitch.Name = "pnlSwitch";
            this.pnlSwitch.Size = new System.Drawing.Size(105, 24);
            this.pnlSwitch.TabIndex = 3;
            this.pnlSwitch.Visible = false;
            // 
            // picOnOff
            // 
            this.picOnOff.Dock = System.Windows.Forms.DockStyle.Right;
            this.picOnOff.Location = new System.Drawing.Point(65, 0);
            this.picOnOff.Name = "picOnOff";
            this.picOnOff.Padding = new System.Windows.Forms.Padding(4, 7, 8, 5);
            this.picOnOff.Size = new System.Drawing.Size(40, 24);
            this.picOnOff.TabIndex = 3;
            this.picOnOff.TabStop = false;
            this.picOnOff.Click += new System.EventHandler(this.picOnOff_Click);
            // 
            // SmartSearchTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlInput);
            this.Controls.Add(this.pnlSwitch);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SmartSearchTool";
            this.Size = new System.Drawing.Size(260, 24);
            this.pnlInput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zdSearchInput.Properties)).EndInit();
            this.pnlSwitch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picOnOff)).EndInit();
            this.ResumeLayout(false);

        }

        private BaseLib.TelnoRio.Controls.ZDAutoMatchTextEdit zdSearchInput;
        private System.Windows.Forms.Panel pnlInput;
        private System.Windows.Forms.Label lblSmartMode;
        private System.Windows.Forms.Panel pnlSwitch;
        private System.Windows.Forms.PictureBox picOnOff;
    }
}
