namespace BaseLib.TelnoRio.Controls.Custom.MultiLevel
{
    partial class MLBaseInfoControl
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.button_fold = new BaseLib.TelnoRio.Controls.ZDButton();
            this.label1 = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.panel4 = new System.Windows.Forms.Panel();
            this.button_left = new BaseLib.TelnoRio.Controls.ZDButton();
            this.button_right = new BaseLib.TelnoRio.Controls.ZDButton();
            this.panel_trade_tiem = new System.Windows.Forms.Panel();
            this.lbl_trade_time = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.zdLabelControl1 = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.lbl_last_trade_day = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel_trade_tiem.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.button_fold);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(5, 29);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(467, 22);
            this.panel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Appearance.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Appearance.Options.UseFont = true;
            this.label2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(437, 22);
            this.label2.TabIndex = 1;
            this.label2.Text = "label2";
            this.label2.UseCustomerStyle = true;
            // 
            // button_fold
            // 
            this.button_fold.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.button_fold.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_fold.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.button_fold.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.button_fold.Location = new System.Drawing.Point(437, 0);
            this.button_fold.Name = "button_fold";
            this.button_fold.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.button_fold.Size = new System.Drawing.Size(30, 22);
            this.button_fold.TabIndex = 2;
            this.button_fold.UseCustomerStyle = true;
            this.button_fold.Click += new System.EventHandler(this.button_fold_Click);
            // 
            // label1
            // 
            this.label1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.label1.Appearance.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Appearance.Options.UseBackColor = true;
            this.label1.Appearance.Options.UseFont = true;
            this.label1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(407, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            this.label1.UseCustomerStyle = true;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.button_left);
            this.panel4.Controls.Add(this.button_right);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(5, 3);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(467, 26);
            this.panel4.TabIndex = 3;
            // 
            // button_left
            // 
            this.button_left.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.button_left.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_left.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.button_left.Location = new System.Drawing.Point(407, 0);
            this.button_left.Name = "button_left";
            this.button_left.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.button_left.Size = new System.Drawing.Size(30, 26);
            this.button_left.TabIndex = 1;
            this.button_left.UseCustomerStyle = true;
            this.button_left.Click += new System.EventHandler(this.button_left_Click);
            // 
            // button_right
            // 
            this.button_right.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.button_right.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_right.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.button_right.Location = new System.Drawing.Point(437, 0);
            this.button_right.Name = "button_right";
            this.button_right.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.button_right.Size = new System.Drawing.Size(30, 26);
            this.button_right.TabIndex = 0;
            this.button_right.UseCustomerStyle = true;
            this.button_right.Click += new System.EventHandler(this.button_right_Click);
            // 
            // panel_trade_tiem
            // 
            this.panel_trade_tiem.BackColor = System.Drawing.Color.Transparent;
            this.panel_trade_tiem.Controls.Add(this.lbl_trade_time);
            this.panel_trade_tiem.Controls.Add(this.zdLabelControl1);
            this.panel_trade_tiem.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_trade_tiem.Location = new System.Drawing.Point(5, 51);
            this.panel_trade_tiem.Margin = new System.Windows.Forms.Padding(0);
            this.panel_trade_tiem.Name = "panel_trade_tiem";
            this.panel_trade_tiem.Size = new System.Drawing.Size(467, 28);
            this.panel_trade_tiem.TabIndex = 1;
            // 
            // lbl_trade_time
            // 
            this.lbl_trade_time.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_trade_time.Appearance.Options.UseFont = true;
            this.lbl_trade_time.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbl_trade_time.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_trade_time.Location = new System.Drawing.Point(20, 0);
            this.lbl_trade_time.Name = "lbl_trade_time";
            this.lbl_trade_time.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.lbl_trade_time.Size = new System.Drawing.Size(447, 28);
            this.lbl_trade_time.TabIndex = 3;
            this.lbl_trade_time.Text = "zdLabelControl4";
            this.lbl_trade_time.UseCustomerStyle = true;
            // 
            // zdLabelControl1
            // 
            this.zdLabelControl1.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.zdLabelControl1.Appearance.Options.UseImageAlign = true;
            this.zdLabelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.zdLabelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.zdLabelControl1.Location = new System.Drawing.Point(0, 0);
            this.zdLabelControl1.Name = "zdLabelControl1";
            this.zdLabelControl1.Size = new System.Drawing.Size(20, 28);
            this.zdLabelControl1.TabIndex = 2;
            this.zdLabelControl1.UseCustomerStyle = true;
            // 
            // lbl_last_trade_day
            // 
            this.lbl_last_trade_day.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_last_trade_day.Appearance.Options.UseFont = true;
            this.lbl_last_trade_day.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbl_last_trade_day.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_last_trade_day.Location = new System.Drawing.Point(5, 79);
            this.lbl_last_trade_day.Name = "lbl_last_trade_day";
            this.lbl_last_trade_day.Size = new System.Drawing.Size(467, 20);
            this.lbl_last_trade_day.TabIndex = 1;
            this.lbl_last_trade_day.Text = "zdLabelControl2";
            this.lbl_last_trade_day.UseCustomerStyle = true;
            // 
            // MLBaseInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_last_trade_day);
            this.Controls.Add(this.panel_trade_tiem);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel4);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MLBaseInfoControl";
            this.Padding = new System.Windows.Forms.Padding(5, 3, 0, 1);
            this.Size = new System.Drawing.Size(472, 107);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel_trade_tiem.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BaseLib.TelnoRio.Controls.ZDLabelControl label1;
        private System.Windows.Forms.Panel panel1;
        private BaseLib.TelnoRio.Controls.ZDLabelControl label2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel_trade_tiem;
        private BaseLib.TelnoRio.Controls.ZDLabelControl zdLabelControl1;
        private BaseLib.TelnoRio.Controls.ZDButton button_left;
        private BaseLib.TelnoRio.Controls.ZDButton button_right;
        private BaseLib.TelnoRio.Controls.ZDLabelControl lbl_last_trade_day;
        private BaseLib.TelnoRio.Controls.ZDLabelControl lbl_trade_time;
        private BaseLib.TelnoRio.Controls.ZDButton button_fold;
    }
}
