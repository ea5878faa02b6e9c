using BaseLib;
using BaseLib.TelnoRio.Controls;

namespace FenneLio
{
    partial class FormSelfDefineManage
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelfDefineManage));
            this.label_ItemManage = new System.Windows.Forms.Label();
            this.label_SelectedContract = new System.Windows.Forms.Label();
            this.panel_SelfDefineManage = new System.Windows.Forms.Panel();
            this.dgv_tabList = new BaseLib.DoubleBufferDataGridView();
            this.colTabName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_DeleteAll = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_close = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_Delete = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_AddItem = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_Bottom = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_Top = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_Down = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_Up = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.panel_Contractlist = new System.Windows.Forms.Panel();
            this.dataGridView_Contractlist = new BaseLib.TelnoRio.Controls.ZDGridControl();
            this.gv_dataGridView_Contractlist = new BaseLib.TelnoRio.Controls.ZDGridView();
            this.panel_AddButton = new System.Windows.Forms.TableLayoutPanel();
            this.panel_SelfDefineManage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_tabList)).BeginInit();
            this.panel_Contractlist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Contractlist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGridView_Contractlist)).BeginInit();
            this.panel_AddButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_ItemManage
            // 
            this.label_ItemManage.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_ItemManage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ItemManage.Location = new System.Drawing.Point(6, 6);
            this.label_ItemManage.Name = "label_ItemManage";
            this.label_ItemManage.Size = new System.Drawing.Size(154, 17);
            this.label_ItemManage.TabIndex = 0;
            this.label_ItemManage.Text = "已有自选栏：";
            // 
            // label_SelectedContract
            // 
            this.label_SelectedContract.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_SelectedContract.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SelectedContract.Location = new System.Drawing.Point(0, 0);
            this.label_SelectedContract.Name = "label_SelectedContract";
            this.label_SelectedContract.Size = new System.Drawing.Size(406, 17);
            this.label_SelectedContract.TabIndex = 7;
            this.label_SelectedContract.Text = "选中自选栏已经添加的合约：";
            // 
            // panel_SelfDefineManage
            // 
            this.panel_SelfDefineManage.Controls.Add(this.dgv_tabList);
            this.panel_SelfDefineManage.Controls.Add(this.label_ItemManage);
            this.panel_SelfDefineManage.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_SelfDefineManage.Location = new System.Drawing.Point(0, 0);
            this.panel_SelfDefineManage.Name = "panel_SelfDefineManage";
            this.panel_SelfDefineManage.Padding = new System.Windows.Forms.Padding(6, 6, 2, 0);
            this.panel_SelfDefineManage.Size = new System.Drawing.Size(162, 393);
            this.panel_SelfDefineManage.TabIndex = 8;
            this.panel_SelfDefineManage.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_SelfDefineManage_Paint);
            // 
            // dgv_tabList
            // 
            this.dgv_tabList.AddScrollRowCount = true;
            this.dgv_tabList.brush_back_data = System.Drawing.Color.Empty;
            this.dgv_tabList.brush_font_data = System.Drawing.Color.Empty;
            this.dgv_tabList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_tabList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTabName});
            this.dgv_tabList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_tabList.Font = new System.Drawing.Font("新宋体", 9F);
            this.dgv_tabList.Location = new System.Drawing.Point(6, 23);
            this.dgv_tabList.Name = "dgv_tabList";
            this.dgv_tabList.RowTemplate.Height = 23;
            this.dgv_tabList.Size = new System.Drawing.Size(154, 370);
            this.dgv_tabList.TabIndex = 1;
            this.dgv_tabList.UseCustomerScrollBar = true;
            this.dgv_tabList.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgv_tabList_CellBeginEdit);
            this.dgv_tabList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_tabList_CellDoubleClick);
            // 
            // colTabName
            // 
            this.colTabName.DataPropertyName = "Name";
            this.colTabName.HeaderText = "Name";
            this.colTabName.Name = "colTabName";
            // 
            // button_DeleteAll
            // 
            this.button_DeleteAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_DeleteAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.button_DeleteAll.Font = new System.Drawing.Font("宋体", 9F);
            this.button_DeleteAll.Location = new System.Drawing.Point(3, 298);
            this.button_DeleteAll.Name = "button_DeleteAll";
            this.button_DeleteAll.Size = new System.Drawing.Size(96, 28);
            this.button_DeleteAll.TabIndex = 18;
            this.button_DeleteAll.Text = "删除全部";
            this.button_DeleteAll.UseCustomerStyle = false;
            this.button_DeleteAll.Click += new System.EventHandler(this.button_DeleteAll_Click);
            // 
            // btn_close
            // 
            this.btn_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_close.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_close.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_close.Location = new System.Drawing.Point(3, 263);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(96, 28);
            this.btn_close.TabIndex = 17;
            this.btn_close.Text = "关 闭";
            this.btn_close.UseCustomerStyle = false;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // button_Delete
            // 
            this.button_Delete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Delete.Dock = System.Windows.Forms.DockStyle.Top;
            this.button_Delete.Font = new System.Drawing.Font("宋体", 9F);
            this.button_Delete.Location = new System.Drawing.Point(3, 228);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new System.Drawing.Size(96, 28);
            this.button_Delete.TabIndex = 16;
            this.button_Delete.Text = "Delete Item";
            this.button_Delete.UseCustomerStyle = false;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // button_AddItem
            // 
            this.button_AddItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_AddItem.Dock = System.Windows.Forms.DockStyle.Top;
            this.button_AddItem.Font = new System.Drawing.Font("宋体", 9F);
            this.button_AddItem.Location = new System.Drawing.Point(3, 193);
            this.button_AddItem.Name = "button_AddItem";
            this.button_AddItem.Size = new System.Drawing.Size(96, 28);
            this.button_AddItem.TabIndex = 15;
            this.button_AddItem.Text = "添加自选栏";
            this.button_AddItem.UseCustomerStyle = false;
            this.button_AddItem.Click += new System.EventHandler(this.button_AddItem_Click);
            // 
            // button_Bottom
            // 
            this.button_Bottom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Bottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.button_Bottom.Font = new System.Drawing.Font("宋体", 9F);
            this.button_Bottom.Location = new System.Drawing.Point(3, 158);
            this.button_Bottom.Name = "button_Bottom";
            this.button_Bottom.Size = new System.Drawing.Size(96, 28);
            this.button_Bottom.TabIndex = 14;
            this.button_Bottom.Text = "移至尾条";
            this.button_Bottom.UseCustomerStyle = false;
            this.button_Bottom.Click += new System.EventHandler(this.button_Bottom_Click);
            // 
            // button_Top
            // 
            this.button_Top.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.button_Top.Font = new System.Drawing.Font("宋体", 9F);
            this.button_Top.Location = new System.Drawing.Point(3, 123);
            this.button_Top.Name = "button_Top";
            this.button_Top.Size = new System.Drawing.Size(96, 28);
            this.button_Top.TabIndex = 13;
            this.button_Top.Text = "移至首条";
            this.button_Top.UseCustomerStyle = false;
            this.button_Top.Click += new System.EventHandler(this.button_Top_Click);
            // 
            // button_Down
            // 
            this.button_Down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Down.Dock = System.Windows.Forms.DockStyle.Top;
            this.button_Down.Font = new System.Drawing.Font("宋体", 9F);
            this.button_Down.Location = new System.Drawing.Point(3, 88);
            this.button_Down.Name = "button_Down";
            this.button_Down.Size = new System.Drawing.Size(96, 28);
            this.button_Down.TabIndex = 12;
            this.button_Down.Text = "下 移(↓)";
            this.button_Down.UseCustomerStyle = false;
            this.button_Down.Click += new System.EventHandler(this.button_Down_Click);
            // 
            // button_Up
            // 
            this.button_Up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Up.Dock = System.Windows.Forms.DockStyle.Top;
            this.button_Up.Font = new System.Drawing.Font("宋体", 9F);
            this.button_Up.Location = new System.Drawing.Point(3, 53);
            this.button_Up.Name = "button_Up";
            this.button_Up.Size = new System.Drawing.Size(96, 28);
            this.button_Up.TabIndex = 11;
            this.button_Up.Text = "上 移(↑)";
            this.button_Up.UseCustomerStyle = false;
            this.button_Up.Click += new System.EventHandler(this.button_Up_Click);
            // 
            // panel_Contractlist
            // 
            this.panel_Contractlist.Controls.Add(this.dataGridView_Contractlist);
            this.panel_Contractlist.Controls.Add(this.label_SelectedContract);
            this.panel_Contractlist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Contractlist.Location = new System.Drawing.Point(264, 0);
            this.panel_Contractlist.Name = "panel_Contractlist";
            this.panel_Contractlist.Size = new System.Drawing.Size(406, 393);
            this.panel_Contractlist.TabIndex = 10;
            // 
            // dataGridView_Contractlist
            // 
            this.dataGridView_Contractlist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_Contractlist.Location = new System.Drawing.Point(0, 17);
            this.dataGridView_Contractlist.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dataGridView_Contractlist.MainView = this.gv_dataGridView_Contractlist;
            this.dataGridView_Contractlist.Name = "dataGridView_Contractlist";
            this.dataGridView_Contractlist.Size = new System.Drawing.Size(406, 376);
            this.dataGridView_Contractlist.TabIndex = 8;
            this.dataGridView_Contractlist.UseCustomerStyle = true;
            this.dataGridView_Contractlist.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_dataGridView_Contractlist});
            // 
            // gv_dataGridView_Contractlist
            // 
            this.gv_dataGridView_Contractlist.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gv_dataGridView_Contractlist.GridControl = this.dataGridView_Contractlist;
            this.gv_dataGridView_Contractlist.Name = "gv_dataGridView_Contractlist";
            this.gv_dataGridView_Contractlist.strFilePath = null;
            // 
            // panel_AddButton
            // 
            this.panel_AddButton.ColumnCount = 1;
            this.panel_AddButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panel_AddButton.Controls.Add(this.button_DeleteAll, 0, 8);
            this.panel_AddButton.Controls.Add(this.button_Up, 0, 1);
            this.panel_AddButton.Controls.Add(this.btn_close, 0, 7);
            this.panel_AddButton.Controls.Add(this.button_Down, 0, 2);
            this.panel_AddButton.Controls.Add(this.button_Delete, 0, 6);
            this.panel_AddButton.Controls.Add(this.button_Top, 0, 3);
            this.panel_AddButton.Controls.Add(this.button_AddItem, 0, 5);
            this.panel_AddButton.Controls.Add(this.button_Bottom, 0, 4);
            this.panel_AddButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_AddButton.Location = new System.Drawing.Point(162, 0);
            this.panel_AddButton.Name = "panel_AddButton";
            this.panel_AddButton.RowCount = 9;
            this.panel_AddButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.panel_AddButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.panel_AddButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.panel_AddButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.panel_AddButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.panel_AddButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.panel_AddButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.panel_AddButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.panel_AddButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panel_AddButton.Size = new System.Drawing.Size(102, 393);
            this.panel_AddButton.TabIndex = 11;
            // 
            // FormSelfDefineManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 393);
            this.Controls.Add(this.panel_Contractlist);
            this.Controls.Add(this.panel_AddButton);
            this.Controls.Add(this.panel_SelfDefineManage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelfDefineManage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "自选行情管理";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAddSelfDefine_FormClosing);
            this.Load += new System.EventHandler(this.FormAddSelfDefine_Load);
            this.panel_SelfDefineManage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_tabList)).EndInit();
            this.panel_Contractlist.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Contractlist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGridView_Contractlist)).EndInit();
            this.panel_AddButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_ItemManage;
        private System.Windows.Forms.Label label_SelectedContract;
        private System.Windows.Forms.Panel panel_SelfDefineManage;
        private System.Windows.Forms.Panel panel_Contractlist;
        private System.Windows.Forms.TableLayoutPanel panel_AddButton;
        private BaseLib.DoubleBufferDataGridView dgv_tabList;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTabName;
        private ZDGridControl dataGridView_Contractlist;
        private ZDGridView gv_dataGridView_Contractlist;
        private ZDSimpleButton button_Up;
        private ZDSimpleButton button_Down;
        private ZDSimpleButton button_Top;
        private ZDSimpleButton button_Bottom;
        private ZDSimpleButton button_AddItem;
        private ZDSimpleButton button_Delete;
        private ZDSimpleButton btn_close;
        private ZDSimpleButton button_DeleteAll;
    }
}
