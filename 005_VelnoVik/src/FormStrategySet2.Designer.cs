namespace VelnoVik
{
    partial class FormStrategySet2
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_StrategySet = new System.Windows.Forms.Panel();
            this.btn_Close = new BaseLib.TelnoRio.Controls.ZDButton();
            this.btn_save = new BaseLib.TelnoRio.Controls.ZDButton();
            this.chk_4 = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.chk_3 = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.label_msg2 = new System.Windows.Forms.Label();
            this.panel_StrategySet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk_4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_3.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_StrategySet
            // 
            this.panel_StrategySet.Controls.Add(this.btn_Close);
            this.panel_StrategySet.Controls.Add(this.btn_save);
            this.panel_StrategySet.Controls.Add(this.chk_4);
            this.panel_StrategySet.Controls.Add(this.chk_3);
            this.panel_StrategySet.Controls.Add(this.label_msg2);
            this.panel_StrategySet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_StrategySet.Location = new System.Drawing.Point(0, 4);
            this.panel_StrategySet.Margin = new System.Windows.Forms.Padding(0);
            this.panel_StrategySet.Name = "panel_StrategySet";
            this.panel_StrategySet.Size = new System.Drawing.Size(302, 188);
            this.panel_StrategySet.TabIndex = 0;
            // 
            // btn_Close
            // 
            this.btn_Close.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Close.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_Close.Appearance.Options.UseFont = true;
            this.btn_Close.Appearance.Options.UseForeColor = true;
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.Location = new System.Drawing.Point(171, 127);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(93, 28);
            this.btn_Close.TabIndex = 31;
            this.btn_Close.Text = "关闭";
            this.btn_Close.UseCustomerStyle = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_save
            // 
            this.btn_save.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_save.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_save.Appearance.Options.UseFont = true;
            this.btn_save.Appearance.Options.UseForeColor = true;
            this.btn_save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_save.Location = new System.Drawing.Point(40, 127);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(93, 28);
            this.btn_save.TabIndex = 30;
            this.btn_save.Text = "保存";
            this.btn_save.UseCustomerStyle = false;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // chk_4
            // 
            this.chk_4.Location = new System.Drawing.Point(30, 86);
            this.chk_4.Name = "chk_4";
            this.chk_4.Properties.Caption = "触发追单时声音提示";
            this.chk_4.Size = new System.Drawing.Size(141, 19);
            this.chk_4.TabIndex = 5;
            this.chk_4.UseCustomerStyle = false;
            // 
            // chk_3
            // 
            this.chk_3.Location = new System.Drawing.Point(30, 56);
            this.chk_3.Name = "chk_3";
            this.chk_3.Properties.Caption = "主被动腿下单失败时声音提示";
            this.chk_3.Size = new System.Drawing.Size(190, 19);
            this.chk_3.TabIndex = 4;
            this.chk_3.UseCustomerStyle = false;
            // 
            // label_msg2
            // 
            this.label_msg2.AutoSize = true;
            this.label_msg2.Location = new System.Drawing.Point(12, 23);
            this.label_msg2.Name = "label_msg2";
            this.label_msg2.Size = new System.Drawing.Size(59, 12);
            this.label_msg2.TabIndex = 3;
            this.label_msg2.Text = "声音提示:";
            // 
            // FormStrategySet2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(302, 192);
            this.Controls.Add(this.panel_StrategySet);
            this.Name = "FormStrategySet2";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "声音提示设置";
            this.ToolTipText = "";
            this.Load += new System.EventHandler(this.FormStrategySet_Load);
            this.panel_StrategySet.ResumeLayout(false);
            this.panel_StrategySet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk_4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_3.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_StrategySet;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit chk_4;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit chk_3;
        private System.Windows.Forms.Label label_msg2;
        private BaseLib.TelnoRio.Controls.ZDButton btn_Close;
        private BaseLib.TelnoRio.Controls.ZDButton btn_save;
    }
}
