using System;
using BaseLib;

namespace FenneLio.FormMarket
{
    partial class FormMarketListFutures
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(690, 431);
            this.Name = "FormMarketListFutures";
            this.Text = "FormMarketListFutures";
            this.ResumeLayout(false);
        }

        #region 构造及初始化菜单

        private void InitMenu()
        {
            try
            {
                //相关期权
                this.toolStripMenuItem_RelatedOptions = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_RelatedOptions.Name = "toolStripMenuItem_RelatedOptions";
                this.toolStripMenuItem_RelatedOptions.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_RelatedOptions.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_RelatedOptions_1", null);
                this.toolStripMenuItem_RelatedOptions.Click += new System.EventHandler(this.toolStripMenuItem_RelatedOptions_Click);

            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        private void toolStripMenuItem_RelatedOptions_Click(object sender, EventArgs e)
        {

        }

        #endregion
    }
}
