using System;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;

namespace ValneNia
{
    partial class FormMakerFillView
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



        #region 自动生成的代码



        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dgv_StrategyList = new BaseLib.DoubleBufferDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_StrategyList)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_StrategyList
            // 
            this.dgv_StrategyList.brush_back_data = System.Drawing.Color.Empty;
            this.dgv_StrategyList.brush_font_data = System.Drawing.Color.Empty;
            this.dgv_StrategyList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_StrategyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_StrategyList.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgv_StrategyList.Location = new System.Drawing.Point(0, 0);
            this.dgv_StrategyList.Margin = new System.Windows.Forms.Padding(0);
            this.dgv_StrategyList.Name = "dgv_StrategyList";
            this.dgv_StrategyList.RowTemplate.Height = 23;
            this.dgv_StrategyList.Size = new System.Drawing.Size(708, 359);
            this.dgv_StrategyList.TabIndex = 0;
            // 
            // FormMakerFillView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(708, 359);
            this.Controls.Add(this.dgv_StrategyList);
            this.Name = "FormMakerFillView";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "FormMakerFillView";
            this.ToolTipText = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMakerFillView_FormClosing);
            this.Load += new System.EventHandler(this.FormMakerFillView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_StrategyList)).EndInit();
            this.ResumeLayout(false);

        }



        #endregion


        public event BaseLib.InfoEvent.
            InfoEventHander InfoHandler;

        public BaseLib.DoubleBufferDataGridView dgv_StrategyList;
    }
}
