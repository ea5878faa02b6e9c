namespace VelnoVik
{
    partial class FormStrategySet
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
            this.btn_Close = new BaseLib.ZDButton();
            this.btn_save = new BaseLib.ZDButton();
            this.chk_4 = new BaseLib.ZDCheckBoxEX();
            this.chk_3 = new BaseLib.ZDCheckBoxEX();
            this.label_msg2 = new System.Windows.Forms.Label();
            this.chk_2 = new BaseLib.ZDCheckBoxEX();
            this.chk_1 = new BaseLib.ZDCheckBoxEX();
            this.label_ms1 = new System.Windows.Forms.Label();
            this.panel_StrategySet.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_StrategySet
            // 
            this.panel_StrategySet.Controls.Add(this.btn_Close);
            this.panel_StrategySet.Controls.Add(this.btn_save);
            this.panel_StrategySet.Controls.Add(this.chk_4);
            this.panel_StrategySet.Controls.Add(this.chk_3);
            this.panel_StrategySet.Controls.Add(this.label_msg2);
            this.panel_StrategySet.Controls.Add(this.chk_2);
            this.panel_StrategySet.Controls.Add(this.chk_1);
            this.panel_StrategySet.Controls.Add(this.label_ms1);
            this.panel_StrategySet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_StrategySet.Location = new System.Drawing.Point(0, 4);
            this.panel_StrategySet.Margin = new System.Windows.Forms.Padding(0);
            this.panel_StrategySet.Name = "panel_StrategySet";
            this.panel_StrategySet.Size = new System.Drawing.Size(370, 190);
            this.panel_StrategySet.TabIndex = 0;
            // 
            // btn_Close
            // 
            this.btn_Close.alpha = ((byte)(255));
            this.btn_Close.arc = 2;
            this.btn_Close.BorderColor = System.Drawing.Color.Silver;
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_Close.Location = new System.Drawing.Point(161, 143);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.needDrawXuXian = false;
            this.btn_Close.Size = new System.Drawing.Size(66, 32);
            this.btn_Close.TabIndex = 7;
            this.btn_Close.Text = "关 闭";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_save
            // 
            this.btn_save.alpha = ((byte)(255));
            this.btn_save.arc = 2;
            this.btn_save.BorderColor = System.Drawing.Color.Silver;
            this.btn_save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_save.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_save.Location = new System.Drawing.Point(40, 143);
            this.btn_save.Name = "btn_save";
            this.btn_save.needDrawXuXian = false;
            this.btn_save.Size = new System.Drawing.Size(66, 32);
            this.btn_save.TabIndex = 6;
            this.btn_save.Text = "保 存";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // chk_4
            // 
            this.chk_4.AutoSize = true;
            this.chk_4.Location = new System.Drawing.Point(25, 111);
            this.chk_4.Name = "chk_4";
            this.chk_4.ReadOnly = false;
            this.chk_4.Size = new System.Drawing.Size(141, 24);
            this.chk_4.TabIndex = 5;
            this.chk_4.Text = "触发追单时声音提示";
            this.chk_4.UseVisualStyleBackColor = true;
            // 
            // chk_3
            // 
            this.chk_3.AutoSize = true;
            this.chk_3.Location = new System.Drawing.Point(25, 88);
            this.chk_3.Name = "chk_3";
            this.chk_3.ReadOnly = false;
            this.chk_3.Size = new System.Drawing.Size(190, 24);
            this.chk_3.TabIndex = 4;
            this.chk_3.Text = "主被动腿下单失败时声音提示";
            this.chk_3.UseVisualStyleBackColor = true;
            // 
            // label_msg2
            // 
            this.label_msg2.AutoSize = true;
            this.label_msg2.Location = new System.Drawing.Point(10, 72);
            this.label_msg2.Name = "label_msg2";
            this.label_msg2.Size = new System.Drawing.Size(53, 12);
            this.label_msg2.TabIndex = 3;
            this.label_msg2.Text = "声音提示";
            // 
            // chk_2
            // 
            this.chk_2.AutoSize = true;
            this.chk_2.Location = new System.Drawing.Point(25, 47);
            this.chk_2.Name = "chk_2";
            this.chk_2.ReadOnly = false;
            this.chk_2.Size = new System.Drawing.Size(104, 24);
            this.chk_2.TabIndex = 2;
            this.chk_2.Text = "内盘时间保护";
            this.chk_2.UseVisualStyleBackColor = true;
            // 
            // chk_1
            // 
            this.chk_1.AutoSize = true;
            this.chk_1.Location = new System.Drawing.Point(25, 24);
            this.chk_1.Name = "chk_1";
            this.chk_1.ReadOnly = false;
            this.chk_1.Size = new System.Drawing.Size(252, 24);
            this.chk_1.TabIndex = 1;
            this.chk_1.Text = "自定义策略单被动腿下单失败时平主动腿";
            this.chk_1.UseVisualStyleBackColor = true;
            // 
            // label_ms1
            // 
            this.label_ms1.AutoSize = true;
            this.label_ms1.Location = new System.Drawing.Point(10, 8);
            this.label_ms1.Name = "label_ms1";
            this.label_ms1.Size = new System.Drawing.Size(53, 12);
            this.label_ms1.TabIndex = 0;
            this.label_ms1.Text = "辅助功能";
            // 
            // FormStrategySet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 194);
            this.Controls.Add(this.panel_StrategySet);
            this.Name = "FormStrategySet";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormStrategySet";
            this.ToolTipText = "";
            this.Load += new System.EventHandler(this.FormStrategySet_Load);
            this.panel_StrategySet.ResumeLayout(false);
            this.panel_StrategySet.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_StrategySet;
        private System.Windows.Forms.Label label_ms1;
        private BaseLib.ZDCheckBoxEX chk_4;
        private BaseLib.ZDCheckBoxEX chk_3;
        private System.Windows.Forms.Label label_msg2;
        private BaseLib.ZDCheckBoxEX chk_2;
        private BaseLib.ZDCheckBoxEX chk_1;
        private BaseLib.ZDButton btn_save;
        private BaseLib.ZDButton btn_Close;
    }
}
