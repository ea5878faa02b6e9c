using System;
namespace IxviVel
{
    partial class FormSystemMsgDetail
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
            this.label_Title = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBoxBack_Detail = new BaseLib.TextBoxBack();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Title
            // 
            this.label_Title.AutoSize = true;
            this.label_Title.Location = new System.Drawing.Point(157, 12);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(29, 12);
            this.label_Title.TabIndex = 0;
            this.label_Title.Text = "标题";
            this.label_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label_Title);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(373, 40);
            this.panel1.TabIndex = 0;
            this.panel1.Resize += new System.EventHandler(this.panel1_Resize);
            // 
            // textBoxBack_Detail
            // 
            this.textBoxBack_Detail.AutoSelectDigit = false;
            this.textBoxBack_Detail.CanFuShu = false;
            this.textBoxBack_Detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxBack_Detail.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBoxBack_Detail.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxBack_Detail.IsIntData = true;
            this.textBoxBack_Detail.IsLock = false;
            this.textBoxBack_Detail.Location = new System.Drawing.Point(0, 44);
            this.textBoxBack_Detail.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxBack_Detail.MouseWheelChangeValue = false;
            this.textBoxBack_Detail.Multiline = true;
            this.textBoxBack_Detail.Name = "textBoxBack_Detail";
            this.textBoxBack_Detail.needSelectAll = false;
            this.textBoxBack_Detail.ReadOnly = true;
            this.textBoxBack_Detail.Size = new System.Drawing.Size(373, 284);
            this.textBoxBack_Detail.stockInfo = null;
            this.textBoxBack_Detail.TabIndex = 1;
            // 
            // FormSystemMsgDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(373, 328);
            this.Controls.Add(this.textBoxBack_Detail);
            this.Controls.Add(this.panel1);
            this.Name = "FormSystemMsgDetail";
            this.ToolTipText = "";
            this.Text = "详情信息";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSystemMsgDetail_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSystemMsgDetail_FormClosed);
            this.Load += new System.EventHandler(this.FormSystemMsgDetail_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Label label_Title;
        private System.Windows.Forms.Panel panel1;
        private BaseLib.TextBoxBack textBoxBack_Detail;        

        #endregion        
    }
}
