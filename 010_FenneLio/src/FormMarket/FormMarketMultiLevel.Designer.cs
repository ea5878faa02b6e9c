namespace FenneLio.FormMarket
{
    partial class FormMarketMultiLevel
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMarketMultiLevel));
            this.mlFillDetailControl1 = new BaseLib.TelnoRio.Controls.Custom.MultiLevel.MLFillDetailControl();
            this.mlBrokerControl1 = new BaseLib.TelnoRio.Controls.Custom.MultiLevel.MLBrokerControl();
            this.mlPriceListControl1 = new BaseLib.TelnoRio.Controls.Custom.MultiLevel.MLPriceLevelsControl();
            this.mlMarketInfoControl1 = new BaseLib.TelnoRio.Controls.Custom.MultiLevel.MLMarketInfoControl();
            this.mlBaseInfoControl1 = new BaseLib.TelnoRio.Controls.Custom.MultiLevel.MLBaseInfoControl();
            this.SuspendLayout();
            // 
            // mlFillDetailControl1
            // 
            this.mlFillDetailControl1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.mlFillDetailControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mlFillDetailControl1.Location = new System.Drawing.Point(0, 647);
            this.mlFillDetailControl1.Name = "mlFillDetailControl1";
            this.mlFillDetailControl1.Padding = new System.Windows.Forms.Padding(0, 3, 2, 0);
            this.mlFillDetailControl1.Size = new System.Drawing.Size(406, 0);
            this.mlFillDetailControl1.TabIndex = 8;
            this.mlFillDetailControl1.UseCustomerStyle = true;
            // 
            // mlBrokerControl1
            // 
            this.mlBrokerControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.mlBrokerControl1.Fold = false;
            this.mlBrokerControl1.Location = new System.Drawing.Point(0, 603);
            this.mlBrokerControl1.Name = "mlBrokerControl1";
            this.mlBrokerControl1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.mlBrokerControl1.SelectedBroker = "";
            this.mlBrokerControl1.Size = new System.Drawing.Size(406, 44);
            this.mlBrokerControl1.TabIndex = 9;
            this.mlBrokerControl1.UseCustomerStyle = true;
            this.mlBrokerControl1.Paint += new System.Windows.Forms.PaintEventHandler(this.mlBrokerControl1_Paint);
            // 
            // mlPriceListControl1
            // 
            this.mlPriceListControl1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.mlPriceListControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.mlPriceListControl1.Fold = false;
            this.mlPriceListControl1.LevelCount = 10;
            this.mlPriceListControl1.Location = new System.Drawing.Point(0, 137);
            this.mlPriceListControl1.Name = "mlPriceListControl1";
            this.mlPriceListControl1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.mlPriceListControl1.Size = new System.Drawing.Size(406, 466);
            this.mlPriceListControl1.TabIndex = 7;
            this.mlPriceListControl1.UseCustomerStyle = true;
            this.mlPriceListControl1.OnMarketLevelClick += new BaseLib.MarketLevelClickEventHandler(this.mlPriceListControl1_OnMarketLevelClick);
            this.mlPriceListControl1.Paint += new System.Windows.Forms.PaintEventHandler(this.mlPriceListControl1_Paint);
            // 
            // mlMarketInfoControl1
            // 
            this.mlMarketInfoControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.mlMarketInfoControl1.Location = new System.Drawing.Point(0, 52);
            this.mlMarketInfoControl1.Name = "mlMarketInfoControl1";
            this.mlMarketInfoControl1.Padding = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.mlMarketInfoControl1.Size = new System.Drawing.Size(406, 85);
            this.mlMarketInfoControl1.TabIndex = 6;
            this.mlMarketInfoControl1.UseCustomerStyle = true;
            this.mlMarketInfoControl1.Paint += new System.Windows.Forms.PaintEventHandler(this.mlMarketInfoControl1_Paint);
            // 
            // mlBaseInfoControl1
            // 
            this.mlBaseInfoControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.mlBaseInfoControl1.Fold = true;
            this.mlBaseInfoControl1.Location = new System.Drawing.Point(0, 0);
            this.mlBaseInfoControl1.Margin = new System.Windows.Forms.Padding(0);
            this.mlBaseInfoControl1.Name = "mlBaseInfoControl1";
            this.mlBaseInfoControl1.Padding = new System.Windows.Forms.Padding(5, 3, 0, 1);
            this.mlBaseInfoControl1.Size = new System.Drawing.Size(406, 52);
            this.mlBaseInfoControl1.TabIndex = 5;
            this.mlBaseInfoControl1.UseCustomerStyle = true;
            this.mlBaseInfoControl1.Paint += new System.Windows.Forms.PaintEventHandler(this.mlBaseInfoControl1_Paint);
            // 
            // FormMarketMultiLevel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(406, 476);
            this.Controls.Add(this.mlFillDetailControl1);
            this.Controls.Add(this.mlBrokerControl1);
            this.Controls.Add(this.mlPriceListControl1);
            this.Controls.Add(this.mlMarketInfoControl1);
            this.Controls.Add(this.mlBaseInfoControl1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMarketMultiLevel";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.WidthVariable = false;
            this.Load += new System.EventHandler(this.ZDMultiLevelControl_Load);
            this.SizeChanged += new System.EventHandler(this.ZDMultiLevelControl_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion

        private BaseLib.TelnoRio.Controls.Custom.MultiLevel.MLFillDetailControl mlFillDetailControl1;
        private BaseLib.TelnoRio.Controls.Custom.MultiLevel.MLBrokerControl mlBrokerControl1;
        private BaseLib.TelnoRio.Controls.Custom.MultiLevel.MLPriceLevelsControl mlPriceListControl1;
        private BaseLib.TelnoRio.Controls.Custom.MultiLevel.MLMarketInfoControl mlMarketInfoControl1;
        private BaseLib.TelnoRio.Controls.Custom.MultiLevel.MLBaseInfoControl mlBaseInfoControl1;
    }
}
