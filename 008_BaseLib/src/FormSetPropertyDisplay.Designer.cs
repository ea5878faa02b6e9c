using System.Windows.Forms;

namespace BaseLib
{
    partial class FormSetPropertyDisplay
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
            this.panel_ButtonList = new System.Windows.Forms.Panel();
            this.button_close = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_Ok = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_HideAll = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_viewAll = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.dataGridView_ColumnHead = new BaseLib.TelnoRio.Controls.ZDGridControl();
            this.gv_dataGridView_ColumnHead = new BaseLib.TelnoRio.Controls.ZDGridView();
            this.panel_ButtonList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ColumnHead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGridView_ColumnHead)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_ButtonList
            // 
            this.panel_ButtonList.BackColor = System.Drawing.Color.Transparent;
            this.panel_ButtonList.Controls.Add(this.button_close);
            this.panel_ButtonList.Controls.Add(this.button_Ok);
            this.panel_ButtonList.Controls.Add(this.button_HideAll);
            this.panel_ButtonList.Controls.Add(this.button_viewAll);
            this.panel_ButtonList.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_ButtonList.ForeColor = System.Drawing.Color.Transparent;
            this.panel_ButtonList.Location = new System.Drawing.Point(269, 0);
            this.panel_ButtonList.Name = "panel_ButtonList";
            this.panel_ButtonList.Size = new System.Drawing.Size(108, 411);
            this.panel_ButtonList.TabIndex = 1;
            // 
            // button_close
            // 
            this.button_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_close.Font = new System.Drawing.Font("宋体", 9F);
            this.button_close.ForeColor = System.Drawing.Color.Black;
            this.button_close.Location = new System.Drawing.Point(15, 144);
            this.button_close.Margin = new System.Windows.Forms.Padding(70, 3, 17, 3);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(80, 24);
            this.button_close.TabIndex = 32;
            this.button_close.Text = "关 闭";
            this.button_close.UseCustomerStyle = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // button_Ok
            // 
            this.button_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Ok.Font = new System.Drawing.Font("宋体", 9F);
            this.button_Ok.ForeColor = System.Drawing.Color.Black;
            this.button_Ok.Location = new System.Drawing.Point(15, 114);
            this.button_Ok.Margin = new System.Windows.Forms.Padding(70, 3, 17, 3);
            this.button_Ok.Name = "button_Ok";
            this.button_Ok.Size = new System.Drawing.Size(80, 24);
            this.button_Ok.TabIndex = 31;
            this.button_Ok.Text = "确 定";
            this.button_Ok.UseCustomerStyle = true;
            this.button_Ok.Click += new System.EventHandler(this.button_Ok_Click);
            // 
            // button_HideAll
            // 
            this.button_HideAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.button_HideAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_HideAll.Font = new System.Drawing.Font("宋体", 9F);
            this.button_HideAll.ForeColor = System.Drawing.Color.Black;
            this.button_HideAll.Location = new System.Drawing.Point(15, 84);
            this.button_HideAll.Margin = new System.Windows.Forms.Padding(70, 3, 17, 3);
            this.button_HideAll.Name = "button_HideAll";
            this.button_HideAll.Size = new System.Drawing.Size(80, 24);
            this.button_HideAll.TabIndex = 30;
            this.button_HideAll.Text = "隐藏全部";
            this.button_HideAll.UseCustomerStyle = true;
            this.button_HideAll.Click += new System.EventHandler(this.button_HideAll_Click);
            // 
            // button_viewAll
            // 
            this.button_viewAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.button_viewAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_viewAll.Font = new System.Drawing.Font("宋体", 9F);
            this.button_viewAll.ForeColor = System.Drawing.Color.Black;
            this.button_viewAll.Location = new System.Drawing.Point(15, 54);
            this.button_viewAll.Margin = new System.Windows.Forms.Padding(70, 3, 17, 3);
            this.button_viewAll.Name = "button_viewAll";
            this.button_viewAll.Size = new System.Drawing.Size(80, 24);
            this.button_viewAll.TabIndex = 29;
            this.button_viewAll.Text = "显示全部";
            this.button_viewAll.UseCustomerStyle = true;
            this.button_viewAll.Click += new System.EventHandler(this.button_viewAll_Click);
            // 
            // dataGridView_ColumnHead
            // 
            this.dataGridView_ColumnHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_ColumnHead.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_ColumnHead.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dataGridView_ColumnHead.MainView = this.gv_dataGridView_ColumnHead;
            this.dataGridView_ColumnHead.Name = "dataGridView_ColumnHead";
            this.dataGridView_ColumnHead.Size = new System.Drawing.Size(269, 411);
            this.dataGridView_ColumnHead.TabIndex = 2;
            this.dataGridView_ColumnHead.UseCustomerStyle = true;
            this.dataGridView_ColumnHead.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_dataGridView_ColumnHead});
            // 
            // gv_dataGridView_ColumnHead
            // 
            this.gv_dataGridView_ColumnHead.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gv_dataGridView_ColumnHead.GridControl = this.dataGridView_ColumnHead;
            this.gv_dataGridView_ColumnHead.Name = "gv_dataGridView_ColumnHead";
            this.gv_dataGridView_ColumnHead.strFilePath = null;
            // 
            // FormSetPropertyDisplay
            // 
            this.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 411);
            this.Controls.Add(this.dataGridView_ColumnHead);
            this.Controls.Add(this.panel_ButtonList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetPropertyDisplay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置列头显示";
            this.UseCustomerStyle = false;
            this.Load += new System.EventHandler(this.FormSetColumnHead_Load);
            this.panel_ButtonList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ColumnHead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGridView_ColumnHead)).EndInit();
            this.ResumeLayout(false);

        }

        private Panel panel_ButtonList;
        private TelnoRio.Controls.ZDSimpleButton button_Ok;
        private TelnoRio.Controls.ZDSimpleButton button_HideAll;
        private TelnoRio.Controls.ZDSimpleButton button_viewAll;
        private TelnoRio.Controls.ZDSimpleButton button_close;
        private TelnoRio.Controls.ZDGridControl dataGridView_ColumnHead;
        private TelnoRio.Controls.ZDGridView gv_dataGridView_ColumnHead;
        #endregion
    }
}
