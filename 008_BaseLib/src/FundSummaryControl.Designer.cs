using System.Drawing;
using System.Windows.Forms;

namespace BaseLib
{
    partial class FundSummaryControl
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
            this.panel_container = new BaseLib.PanelWithCustomBorder();
            this.panel_AccountItem1 = new BaseLib.PanelWithCustomBorder();
            this.lbl_AccountValue1 = new System.Windows.Forms.Label();
            this.lbl_AccountTitle1 = new System.Windows.Forms.Label();
            this.panel_AccountItem2 = new BaseLib.PanelWithCustomBorder();
            this.lbl_AccountValue2 = new System.Windows.Forms.Label();
            this.lbl_AccountTitle2 = new System.Windows.Forms.Label();
            this.panel_Switch = new BaseLib.PanelWithCustomBorder();
            this.label_summary = new System.Windows.Forms.Label();
            this.label_independent = new System.Windows.Forms.Label();
            this.panel_container.SuspendLayout();
            this.panel_AccountItem1.SuspendLayout();
            this.panel_AccountItem2.SuspendLayout();
            this.panel_Switch.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_container
            // 
            this.panel_container.BorderColor = System.Drawing.Color.Silver;
            this.panel_container.BorderWidth = 2;
            this.panel_container.Controls.Add(this.panel_AccountItem1);
            this.panel_container.Controls.Add(this.panel_AccountItem2);
            this.panel_container.Controls.Add(this.panel_Switch);
            this.panel_container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_container.DownBorderFlag = false;
            this.panel_container.LeftBorderFlag = false;
            this.panel_container.Location = new System.Drawing.Point(0, 0);
            this.panel_container.Margin = new System.Windows.Forms.Padding(0);
            this.panel_container.Name = "panel_container";
            this.panel_container.RightBorderFlag = false;
            this.panel_container.Size = new System.Drawing.Size(385, 50);
            this.panel_container.TabIndex = 0;
            this.panel_container.UpBorderFlag = false;
            // 
            // panel_AccountItem1
            // 
            this.panel_AccountItem1.BorderColor = System.Drawing.Color.White;
            this.panel_AccountItem1.BorderWidth = 2;
            this.panel_AccountItem1.Controls.Add(this.lbl_AccountValue1);
            this.panel_AccountItem1.Controls.Add(this.lbl_AccountTitle1);
            this.panel_AccountItem1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_AccountItem1.DownBorderFlag = false;
            this.panel_AccountItem1.LeftBorderFlag = false;
            this.panel_AccountItem1.Location = new System.Drawing.Point(24, 0);
            this.panel_AccountItem1.Margin = new System.Windows.Forms.Padding(0);
            this.panel_AccountItem1.Name = "panel_AccountItem1";
            this.panel_AccountItem1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panel_AccountItem1.RightBorderFlag = false;
            this.panel_AccountItem1.Size = new System.Drawing.Size(233, 50);
            this.panel_AccountItem1.TabIndex = 17;
            this.panel_AccountItem1.UpBorderFlag = false;
            // 
            // lbl_AccountValue1
            // 
            this.lbl_AccountValue1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_AccountValue1.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_AccountValue1.ForeColor = System.Drawing.Color.Transparent;
            this.lbl_AccountValue1.Location = new System.Drawing.Point(3, 23);
            this.lbl_AccountValue1.Name = "lbl_AccountValue1";
            this.lbl_AccountValue1.Size = new System.Drawing.Size(227, 27);
            this.lbl_AccountValue1.TabIndex = 2;
            this.lbl_AccountValue1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_AccountTitle1
            // 
            this.lbl_AccountTitle1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_AccountTitle1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbl_AccountTitle1.Location = new System.Drawing.Point(3, 0);
            this.lbl_AccountTitle1.Name = "lbl_AccountTitle1";
            this.lbl_AccountTitle1.Size = new System.Drawing.Size(227, 23);
            this.lbl_AccountTitle1.TabIndex = 3;
            this.lbl_AccountTitle1.Text = "资金1";
            this.lbl_AccountTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_AccountItem2
            // 
            this.panel_AccountItem2.BorderColor = System.Drawing.Color.White;
            this.panel_AccountItem2.BorderWidth = 2;
            this.panel_AccountItem2.Controls.Add(this.lbl_AccountValue2);
            this.panel_AccountItem2.Controls.Add(this.lbl_AccountTitle2);
            this.panel_AccountItem2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_AccountItem2.DownBorderFlag = false;
            this.panel_AccountItem2.LeftBorderFlag = false;
            this.panel_AccountItem2.Location = new System.Drawing.Point(257, 0);
            this.panel_AccountItem2.Margin = new System.Windows.Forms.Padding(0);
            this.panel_AccountItem2.Name = "panel_AccountItem2";
            this.panel_AccountItem2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panel_AccountItem2.RightBorderFlag = false;
            this.panel_AccountItem2.Size = new System.Drawing.Size(128, 50);
            this.panel_AccountItem2.TabIndex = 20;
            this.panel_AccountItem2.UpBorderFlag = false;
            // 
            // lbl_AccountValue2
            // 
            this.lbl_AccountValue2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_AccountValue2.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_AccountValue2.ForeColor = System.Drawing.Color.Transparent;
            this.lbl_AccountValue2.Location = new System.Drawing.Point(3, 23);
            this.lbl_AccountValue2.Name = "lbl_AccountValue2";
            this.lbl_AccountValue2.Size = new System.Drawing.Size(122, 27);
            this.lbl_AccountValue2.TabIndex = 2;
            this.lbl_AccountValue2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_AccountValue2.TextChanged += new System.EventHandler(this.lbl_AccountValue2_TextChanged);
            // 
            // lbl_AccountTitle2
            // 
            this.lbl_AccountTitle2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_AccountTitle2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbl_AccountTitle2.Location = new System.Drawing.Point(3, 0);
            this.lbl_AccountTitle2.Name = "lbl_AccountTitle2";
            this.lbl_AccountTitle2.Size = new System.Drawing.Size(122, 23);
            this.lbl_AccountTitle2.TabIndex = 3;
            this.lbl_AccountTitle2.Text = "资金2";
            this.lbl_AccountTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_Switch
            // 
            this.panel_Switch.BorderColor = System.Drawing.Color.Silver;
            this.panel_Switch.BorderWidth = 2;
            this.panel_Switch.Controls.Add(this.label_summary);
            this.panel_Switch.Controls.Add(this.label_independent);
            this.panel_Switch.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_Switch.DownBorderFlag = false;
            this.panel_Switch.LeftBorderFlag = false;
            this.panel_Switch.Location = new System.Drawing.Point(0, 0);
            this.panel_Switch.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Switch.Name = "panel_Switch";
            this.panel_Switch.RightBorderFlag = false;
            this.panel_Switch.Size = new System.Drawing.Size(24, 50);
            this.panel_Switch.TabIndex = 1;
            this.panel_Switch.UpBorderFlag = false;
            // 
            // label_summary
            // 
            this.label_summary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_summary.Location = new System.Drawing.Point(0, 24);
            this.label_summary.Name = "label_summary";
            this.label_summary.Size = new System.Drawing.Size(24, 26);
            this.label_summary.TabIndex = 1;
            this.label_summary.Text = "总";
            this.label_summary.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_summary.Click += new System.EventHandler(this.label_summary_Click);
            // 
            // label_independent
            // 
            this.label_independent.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_independent.Location = new System.Drawing.Point(0, 0);
            this.label_independent.Name = "label_independent";
            this.label_independent.Size = new System.Drawing.Size(24, 24);
            this.label_independent.TabIndex = 0;
            this.label_independent.Text = "单";
            this.label_independent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_independent.Click += new System.EventHandler(this.label_independent_Click);
            // 
            // FundSummaryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_container);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FundSummaryControl";
            this.Size = new System.Drawing.Size(385, 50);
            this.Load += new System.EventHandler(this.FundSummaryControl_Load);
            this.panel_container.ResumeLayout(false);
            this.panel_AccountItem1.ResumeLayout(false);
            this.panel_AccountItem2.ResumeLayout(false);
            this.panel_Switch.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private PanelWithCustomBorder panel_container;
        private PanelWithCustomBorder panel_Switch;
        private Label label_summary;
        private Label label_independent;
        private PanelWithCustomBorder panel_AccountItem1;
        public Label lbl_AccountValue1;
        public Label lbl_AccountTitle1;
        private PanelWithCustomBorder panel_AccountItem2;
        private Label lbl_AccountValue2;
        private Label lbl_AccountTitle2;

    }
}
