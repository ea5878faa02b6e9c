
namespace BaseLib.CommonForm
{
    partial class FormTradeTimes
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlTradeTimes = new System.Windows.Forms.Panel();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnCancel = new ZDButton();
            this.btnConfirm = new ZDButton();
            this.btnAdd = new ZDButton();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblTradeTime = new System.Windows.Forms.Label();
            this.lblRunTimes = new System.Windows.Forms.Label();
            this.lblTradeTimes = new System.Windows.Forms.Label();
            this.pnlFooter.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTradeTimes
            // 
            this.pnlTradeTimes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTradeTimes.Location = new System.Drawing.Point(0, 84);
            this.pnlTradeTimes.Name = "pnlTradeTimes";
            this.pnlTradeTimes.Size = new System.Drawing.Size(284, 121);
            this.pnlTradeTimes.TabIndex = 0;
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnCancel);
            this.pnlFooter.Controls.Add(this.btnConfirm);
            this.pnlFooter.Controls.Add(this.btnAdd);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 205);
            this.pnlFooter.Margin = new System.Windows.Forms.Padding(5);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(284, 40);
            this.pnlFooter.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.alpha = 255;
            this.btnCancel.arc = 2;
            this.btnCancel.BorderColor = System.Drawing.Color.Silver;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Location = new System.Drawing.Point(184, 6);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.needDrawXuXian = false;
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.alpha = 255;
            this.btnConfirm.arc = 2;
            this.btnConfirm.BorderColor = System.Drawing.Color.Silver;
            this.btnConfirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfirm.Location = new System.Drawing.Point(105, 6);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.needDrawXuXian = false;
            this.btnConfirm.Size = new System.Drawing.Size(75, 28);
            this.btnConfirm.TabIndex = 0;
            this.btnConfirm.Text = "OK";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.alpha = 255;
            this.btnAdd.arc = 2;
            this.btnAdd.BorderColor = System.Drawing.Color.Silver;
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.Location = new System.Drawing.Point(26, 6);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.needDrawXuXian = false;
            this.btnAdd.Size = new System.Drawing.Size(75, 28);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "ADD";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblTradeTime);
            this.pnlHeader.Controls.Add(this.lblRunTimes);
            this.pnlHeader.Controls.Add(this.lblTradeTimes);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 4);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Padding = new System.Windows.Forms.Padding(5);
            this.pnlHeader.Size = new System.Drawing.Size(284, 80);
            this.pnlHeader.TabIndex = 3;
            // 
            // lblTradeTime
            // 
            this.lblTradeTime.AutoSize = true;
            this.lblTradeTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTradeTime.Location = new System.Drawing.Point(5, 25);
            this.lblTradeTime.Name = "lblTradeTime";
            this.lblTradeTime.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.lblTradeTime.Size = new System.Drawing.Size(66, 12);
            this.lblTradeTime.TabIndex = 2;
            this.lblTradeTime.Text = "label1";
            this.lblTradeTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRunTimes
            // 
            this.lblRunTimes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblRunTimes.Location = new System.Drawing.Point(5, 55);
            this.lblRunTimes.Name = "lblRunTimes";
            this.lblRunTimes.Size = new System.Drawing.Size(274, 20);
            this.lblRunTimes.TabIndex = 1;
            this.lblRunTimes.Text = "label1";
            this.lblRunTimes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTradeTimes
            // 
            this.lblTradeTimes.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTradeTimes.Location = new System.Drawing.Point(5, 5);
            this.lblTradeTimes.Name = "lblTradeTimes";
            this.lblTradeTimes.Size = new System.Drawing.Size(274, 20);
            this.lblTradeTimes.TabIndex = 0;
            this.lblTradeTimes.Text = "label1";
            this.lblTradeTimes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormTradeTimes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 245);
            this.Controls.Add(this.pnlTradeTimes);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlFooter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormTradeTimes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormTradeTimes";
            this.ToolTipText = "";
            this.Load += new System.EventHandler(this.FormTradeTimes_Load);
            this.pnlFooter.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTradeTimes;
        private System.Windows.Forms.Panel pnlFooter;
        private ZDButton btnCancel;
        private ZDButton btnConfirm;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblTradeTimes;
        private System.Windows.Forms.Label lblRunTimes;
        private System.Windows.Forms.Label lblTradeTime;
        private ZDButton btnAdd;
    }
}
