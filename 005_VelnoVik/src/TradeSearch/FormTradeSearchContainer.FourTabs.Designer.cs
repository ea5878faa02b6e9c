using BaseLib.TelnoRio.Controls;
namespace VelnoVik.TradeSearch
{
    partial class FormTradeSearchContainer
    {
        ///<summary>
        /// 必需的设计器变量。
        ///</summary>
        private System.ComponentModel.IContainer components = null;

        ///<summary>
        /// 清理所有正在使用的资源。
        ///</summary>
        ///<param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        ///<summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        ///</summary>
        private void InitializeComponent()
        {
            this.tab_search = new ZDTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.tab_search)).BeginInit();
            this.tab_search.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab_search
            // 
            this.tab_search.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tab_search.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tab_search.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_search.Location = new System.Drawing.Point(0, 0);
            this.tab_search.Name = "tab_search";
            this.tab_search.PaintStyleName = "Office2003";
            this.tab_search.SelectedTabPage = null;
            this.tab_search.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.tab_search.Size = new System.Drawing.Size(536, 416);
            this.tab_search.TabIndex = 1;
            this.tab_search.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage4});
            this.tab_search.TabPageWidth = 80;
            this.tab_search.UseCustomerStyle = true;
            this.tab_search.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tab_search_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(536, 416);
            this.xtraTabPage1.Text = "xtraTabPage1";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(628, 339);
            this.xtraTabPage2.Text = "xtraTabPage2";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(628, 339);
            this.xtraTabPage3.Text = "xtraTabPage3";
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(628, 339);
            this.xtraTabPage4.Text = "xtraTabPage4";
            // 
            // FormTradeSearchContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 416);
            this.Controls.Add(this.tab_search);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FormTradeSearchContainer";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "FormTradeSearchContainer";
            ((System.ComponentModel.ISupportInitialize)(this.tab_search)).EndInit();
            this.tab_search.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ZDTabControl tab_search;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
    }
}
