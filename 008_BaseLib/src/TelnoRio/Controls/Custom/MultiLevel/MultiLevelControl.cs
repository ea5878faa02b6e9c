/*
 * Stacks five market-detail panels in one user control and feeds them all the same stock. The
 * designer code docks the base info, market info, price level and broker panels to the top in that
 * order and lets the fill detail panel take the remaining height, and SetMarketInfo forwards one
 * StockInfo to every panel.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;

namespace BaseLib.TelnoRio.Controls.Custom.MultiLevel
{
    public class MultiLevelControl : ZDBaseUserControl
    {
        public MultiLevelControl()
        {
            // The panels are added fill panel first and base info last because WinForms docks
            // controls in reverse order of addition, which puts base info at the very top.
            InitializeComponent();
        }

        /// <summary>
        /// The stock is passed unchanged to all five panels, one after another.
        /// </summary>
        public void SetMarketInfo(StockInfo stock)
        {
            this.mlBaseInfoControl1.SetMarketInfo(stock);
            this.mlMarketInfoControl1.SetMarketInfo(stock);
            this.mlPriceListControl1.SetMarketInfo(stock);
            this.mlBrokerControl1.SetMarketInfo(stock);
            this.mlFillDetailControl1.SetMarketInfo(stock);
        }

        /// <summary>
        /// Left empty, so a style refresh is not passed on to the child panels from here.
        /// </summary>
        public override void RefreshStyle(bool isTradeForm = false)
        {
        }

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
            // Only the designer container is disposed here; the child panels, as members of
            // Controls, are disposed by base.Dispose.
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
            this.mlBaseInfoControl1 = new BaseLib.TelnoRio.Controls.Custom.MultiLevel.MLBaseInfoControl();
            this.mlMarketInfoControl1 = new BaseLib.TelnoRio.Controls.Custom.MultiLevel.MLMarketInfoControl();
            this.mlPriceListControl1 = new BaseLib.TelnoRio.Controls.Custom.MultiLevel.MLPriceLevelsControl();
            this.mlFillDetailControl1 = new BaseLib.TelnoRio.Controls.Custom.MultiLevel.MLFillDetailControl();
            this.mlBrokerControl1 = new BaseLib.TelnoRio.Controls.Custom.MultiLevel.MLBrokerControl();
            this.SuspendLayout();
            // 
            // mlBaseInfoControl1
            // 
            this.mlBaseInfoControl1.AutoSize = true;
            this.mlBaseInfoControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.mlBaseInfoControl1.Location = new System.Drawing.Point(0, 0);
            this.mlBaseInfoControl1.Margin = new System.Windows.Forms.Padding(0);
            this.mlBaseInfoControl1.Name = "mlBaseInfoControl1";
            this.mlBaseInfoControl1.Size = new System.Drawing.Size(467, 120);
            this.mlBaseInfoControl1.TabIndex = 0;
            this.mlBaseInfoControl1.UseCustomerStyle = true;
            // 
            // mlMarketInfoControl1
            // 
            this.mlMarketInfoControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.mlMarketInfoControl1.Location = new System.Drawing.Point(0, 120);
            this.mlMarketInfoControl1.Name = "mlMarketInfoControl1";
            this.mlMarketInfoControl1.Size = new System.Drawing.Size(467, 108);
            this.mlMarketInfoControl1.TabIndex = 1;
            this.mlMarketInfoControl1.UseCustomerStyle = true;
            // 
            // mlPriceListControl1
            // 
            this.mlPriceListControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.mlPriceListControl1.Fold = false;
            this.mlPriceListControl1.LevelCount = 10;
            this.mlPriceListControl1.Location = new System.Drawing.Point(0, 228);
            this.mlPriceListControl1.Name = "mlPriceListControl1";
            this.mlPriceListControl1.Size = new System.Drawing.Size(467, 100);
            this.mlPriceListControl1.TabIndex = 2;
            this.mlPriceListControl1.UseCustomerStyle = true;
            // 
            // mlFillDetailControl1
            // 
            this.mlFillDetailControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mlFillDetailControl1.Location = new System.Drawing.Point(0, 371);
            this.mlFillDetailControl1.Name = "mlFillDetailControl1";
            this.mlFillDetailControl1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.mlFillDetailControl1.Size = new System.Drawing.Size(467, 310);
            this.mlFillDetailControl1.TabIndex = 3;
            this.mlFillDetailControl1.UseCustomerStyle = true;
            // 
            // mlBrokerControl1
            // 
            this.mlBrokerControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.mlBrokerControl1.Fold = false;
            this.mlBrokerControl1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.mlBrokerControl1.Location = new System.Drawing.Point(0, 328);
            this.mlBrokerControl1.Name = "mlBrokerControl1";
            this.mlBrokerControl1.SelectedBroker = null;
            this.mlBrokerControl1.Size = new System.Drawing.Size(467, 43);
            this.mlBrokerControl1.TabIndex = 4;
            this.mlBrokerControl1.UseCustomerStyle = true;
            // 
            // MultiLevelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mlFillDetailControl1);
            this.Controls.Add(this.mlBrokerControl1);
            this.Controls.Add(this.mlPriceListControl1);
            this.Controls.Add(this.mlMarketInfoControl1);
            this.Controls.Add(this.mlBaseInfoControl1);
            this.Name = "MultiLevelControl";
            this.Size = new System.Drawing.Size(467, 681);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MLBaseInfoControl mlBaseInfoControl1;
        private MLMarketInfoControl mlMarketInfoControl1;
        private MLPriceLevelsControl mlPriceListControl1;
        private MLFillDetailControl mlFillDetailControl1;
        private MLBrokerControl mlBrokerControl1;
    }
}
