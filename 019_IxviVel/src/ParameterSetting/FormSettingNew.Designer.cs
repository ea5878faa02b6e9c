namespace IxviVel.ParameterSetting
{
    partial class FormSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetting));
            this.panel_FormParamSet_btn = new BaseLib.PanelWithCustomBorder();
            this.button_close = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_save = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_msg = new System.Windows.Forms.Label();
            this.panel_itemContainer = new System.Windows.Forms.Panel();
            this.panel_FormParamSet_btn.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_FormParamSet_btn
            // 
            this.panel_FormParamSet_btn.BorderColor = System.Drawing.Color.Silver;
            this.panel_FormParamSet_btn.BorderWidth = 2;
            this.panel_FormParamSet_btn.Controls.Add(this.button_close);
            this.panel_FormParamSet_btn.Controls.Add(this.label_msg);
            this.panel_FormParamSet_btn.Controls.Add(this.button_save);
            this.panel_FormParamSet_btn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_FormParamSet_btn.DownBorderFlag = false;
            this.panel_FormParamSet_btn.LeftBorderFlag = false;
            this.panel_FormParamSet_btn.Location = new System.Drawing.Point(136, 554);
            this.panel_FormParamSet_btn.Margin = new System.Windows.Forms.Padding(0);
            this.panel_FormParamSet_btn.Name = "panel_FormParamSet_btn";
            this.panel_FormParamSet_btn.RightBorderFlag = false;
            this.panel_FormParamSet_btn.Size = new System.Drawing.Size(1054, 52);
            this.panel_FormParamSet_btn.TabIndex = 19;
            this.panel_FormParamSet_btn.UpBorderFlag = false;
            // 
            // button_close
            // 
            this.button_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_close.Font = new System.Drawing.Font("宋体", 9F);
            this.button_close.Location = new System.Drawing.Point(493, 13);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(80, 28);
            this.button_close.TabIndex = 3;
            this.button_close.Text = "关 闭";
            this.button_close.UseCustomerStyle = false;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // button_save
            // 
            this.button_save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_save.Font = new System.Drawing.Font("宋体", 9F);
            this.button_save.Location = new System.Drawing.Point(373, 13);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(80, 28);
            this.button_save.TabIndex = 3;
            this.button_save.Text = "保 存";
            this.button_save.UseCustomerStyle = false;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(136, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.panel1.Size = new System.Drawing.Size(1054, 554);
            this.panel1.TabIndex = 21;
            // 
            // label_msg
            // 
            this.label_msg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_msg.Location = new System.Drawing.Point(14, 13);
            this.label_msg.Margin = new System.Windows.Forms.Padding(14, 0, 0, 0);
            this.label_msg.Name = "label_msg";
            this.label_msg.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.label_msg.Size = new System.Drawing.Size(212, 28);
            this.label_msg.TabIndex = 14;
            this.label_msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_msg.Visible = false;
            // 
            // panel_itemContainer
            // 
            this.panel_itemContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_itemContainer.Location = new System.Drawing.Point(0, 0);
            this.panel_itemContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panel_itemContainer.Name = "panel_itemContainer";
            this.panel_itemContainer.Size = new System.Drawing.Size(136, 606);
            this.panel_itemContainer.TabIndex = 22;
            // 
            // FormSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1190, 606);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel_FormParamSet_btn);
            this.Controls.Add(this.panel_itemContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FormSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormMain";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSetting_FormClosing);
            this.Load += new System.EventHandler(this.FormSetting_Load);
            this.panel_FormParamSet_btn.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private BaseLib.PanelWithCustomBorder panel_FormParamSet_btn;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_close;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_save;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel_itemContainer;
        private System.Windows.Forms.Label label_msg;
    }
}
