using BaseLib.TelnoRio.Controls;

namespace BaseLib.TelnoRio.Forms
{
    partial class FormDrawOrder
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
            this.btnBuy = new BaseLib.TelnoRio.Controls.ZDButton();
            this.btnSell = new BaseLib.TelnoRio.Controls.ZDButton();
            this.btnClose = new BaseLib.TelnoRio.Controls.ZDButton();
            this.btnOppo = new BaseLib.TelnoRio.Controls.ZDButton();
            this.btnRemove = new BaseLib.TelnoRio.Controls.ZDButton();
            this.labVol = new System.Windows.Forms.Label();
            this.nudVolume = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.cbGoOnTime = new System.Windows.Forms.ComboBox();
            this.cbPriceType = new BaseLib.TelnoRio.Controls.ZDComboBoxEdit();
            this.btnExpand = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.nudPriceFloat = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.panel_container = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudVolume.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPriceType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPriceFloat.Properties)).BeginInit();
            this.panel_container.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBuy
            // 
            this.btnBuy.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBuy.Location = new System.Drawing.Point(316, 3);
            this.btnBuy.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(29, 28);
            this.btnBuy.TabIndex = 3;
            this.btnBuy.Text = "买";
            this.btnBuy.UseCustomerStyle = false;
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // btnSell
            // 
            this.btnSell.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSell.Location = new System.Drawing.Point(351, 3);
            this.btnSell.Name = "btnSell";
            this.btnSell.Size = new System.Drawing.Size(29, 28);
            this.btnSell.TabIndex = 4;
            this.btnSell.Text = "卖";
            this.btnSell.UseCustomerStyle = false;
            this.btnSell.Click += new System.EventHandler(this.btnSell_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Location = new System.Drawing.Point(386, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(29, 28);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "平";
            this.btnClose.UseCustomerStyle = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOppo
            // 
            this.btnOppo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOppo.Location = new System.Drawing.Point(421, 3);
            this.btnOppo.Name = "btnOppo";
            this.btnOppo.Size = new System.Drawing.Size(29, 28);
            this.btnOppo.TabIndex = 6;
            this.btnOppo.Text = "反";
            this.btnOppo.UseCustomerStyle = false;
            this.btnOppo.ForeColorChanged += new System.EventHandler(this.btnOppo_ForeColorChanged);
            this.btnOppo.Click += new System.EventHandler(this.btnOppo_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRemove.Location = new System.Drawing.Point(473, 3);
            this.btnRemove.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(29, 28);
            this.btnRemove.TabIndex = 10;
            this.btnRemove.Text = "删";
            this.btnRemove.UseCustomerStyle = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // labVol
            // 
            this.labVol.AutoSize = true;
            this.labVol.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labVol.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labVol.Location = new System.Drawing.Point(5, 0);
            this.labVol.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.labVol.Name = "labVol";
            this.labVol.Size = new System.Drawing.Size(29, 12);
            this.labVol.TabIndex = 11;
            this.labVol.Text = "手数";
            // 
            // nudVolume
            // 
            this.nudVolume.Dock = System.Windows.Forms.DockStyle.Left;
            this.nudVolume.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudVolume.Location = new System.Drawing.Point(37, 3);
            this.nudVolume.Name = "nudVolume";
            this.nudVolume.NeedResetSize = true;
            this.nudVolume.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudVolume.Properties.Appearance.Options.UseFont = true;
            this.nudVolume.Properties.AutoHeight = false;
            this.nudVolume.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.nudVolume.Properties.IsFloatValue = false;
            this.nudVolume.Properties.Mask.EditMask = "\\d{1,2}?";
            this.nudVolume.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.nudVolume.Properties.MaxValue = new decimal(new int[] { 99, 0, 0, 0 });
            this.nudVolume.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudVolume.Size = new System.Drawing.Size(70, 28);
            this.nudVolume.TabIndex = 13;
            this.nudVolume.UseCustomerStyle = false;
            // 
            // cbGoOnTime
            // 
            this.cbGoOnTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGoOnTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbGoOnTime.FormattingEnabled = true;
            this.cbGoOnTime.Location = new System.Drawing.Point(3, 37);
            this.cbGoOnTime.Name = "cbGoOnTime";
            this.cbGoOnTime.Size = new System.Drawing.Size(54, 22);
            this.cbGoOnTime.TabIndex = 14;
            this.cbGoOnTime.Visible = false;
            this.cbGoOnTime.SelectedIndexChanged += new System.EventHandler(this.cbGoOnTime_SelectedIndexChanged);
            // 
            // cbPriceType
            // 
            this.cbPriceType.Location = new System.Drawing.Point(113, 3);
            this.cbPriceType.Name = "cbPriceType";
            this.cbPriceType.NeedResetSize = true;
            this.cbPriceType.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbPriceType.Properties.Appearance.Options.UseFont = true;
            this.cbPriceType.Properties.AutoHeight = false;
            this.cbPriceType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbPriceType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbPriceType.Size = new System.Drawing.Size(75, 28);
            this.cbPriceType.TabIndex = 15;
            this.cbPriceType.UseCustomerStyle = false;
            this.cbPriceType.SelectedIndexChanged += new System.EventHandler(this.cbPriceType_SelectedIndexChanged);
            // 
            // btnExpand
            // 
            this.btnExpand.Font = new System.Drawing.Font("SimSun-ExtB", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExpand.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnExpand.Location = new System.Drawing.Point(289, 3);
            this.btnExpand.Name = "btnExpand";
            this.btnExpand.Size = new System.Drawing.Size(14, 28);
            this.btnExpand.TabIndex = 16;
            this.btnExpand.Text = "<";
            this.btnExpand.UseCustomerStyle = false;
            this.btnExpand.UseVisualStyleBackColor = true;
            this.btnExpand.Click += new System.EventHandler(this.btnExpand_Click);
            // 
            // nudPriceFloat
            // 
            this.nudPriceFloat.IsIntData = false;
            this.nudPriceFloat.Location = new System.Drawing.Point(233, 3);
            this.nudPriceFloat.Name = "nudPriceFloat";
            this.nudPriceFloat.NeedResetSize = true;
            this.nudPriceFloat.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudPriceFloat.Properties.Appearance.Options.UseFont = true;
            this.nudPriceFloat.Properties.AutoHeight = false;
            this.nudPriceFloat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.nudPriceFloat.Size = new System.Drawing.Size(50, 28);
            this.nudPriceFloat.TabIndex = 17;
            this.nudPriceFloat.UseCustomerStyle = false;
            // 
            // panel_container
            // 
            this.panel_container.Controls.Add(this.labVol);
            this.panel_container.Controls.Add(this.nudVolume);
            this.panel_container.Controls.Add(this.cbPriceType);
            this.panel_container.Controls.Add(this.label1);
            this.panel_container.Controls.Add(this.nudPriceFloat);
            this.panel_container.Controls.Add(this.btnExpand);
            this.panel_container.Controls.Add(this.btnBuy);
            this.panel_container.Controls.Add(this.btnSell);
            this.panel_container.Controls.Add(this.btnClose);
            this.panel_container.Controls.Add(this.btnOppo);
            this.panel_container.Controls.Add(this.btnRemove);
            this.panel_container.Controls.Add(this.cbGoOnTime);
            this.panel_container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_container.Location = new System.Drawing.Point(0, 0);
            this.panel_container.Name = "panel_container";
            this.panel_container.Size = new System.Drawing.Size(520, 42);
            this.panel_container.TabIndex = 18;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(201, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 18;
            this.label1.Text = "超价";
            // 
            // FormDrawOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 42);
            this.Controls.Add(this.panel_container);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDrawOrder";
            this.Text = "云端条件单";
            this.UseCustomerStyle = false;
            this.Load += new System.EventHandler(this.FormDrawOrder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudVolume.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPriceType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPriceFloat.Properties)).EndInit();
            this.panel_container.ResumeLayout(false);
            this.panel_container.PerformLayout();
            this.ResumeLayout(false);
        }

        private BaseLib.TelnoRio.Controls.ZDButton btnBuy;
        private BaseLib.TelnoRio.Controls.ZDButton btnSell;
        private BaseLib.TelnoRio.Controls.ZDButton btnClose;
        private BaseLib.TelnoRio.Controls.ZDButton btnOppo;
        private BaseLib.TelnoRio.Controls.ZDButton btnRemove;
        private System.Windows.Forms.Label labVol;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit nudVolume;
        private System.Windows.Forms.ComboBox cbGoOnTime;
        private BaseLib.TelnoRio.Controls.ZDComboBoxEdit cbPriceType;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btnExpand;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit nudPriceFloat;
        private System.Windows.Forms.FlowLayoutPanel panel_container;
        private System.Windows.Forms.Label label1;
    }
}
