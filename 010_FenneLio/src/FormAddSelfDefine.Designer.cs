namespace FenneLio
{
    partial class FormAddSelfDefine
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddSelfDefine));
            this.panel_listButton = new System.Windows.Forms.Panel();
            this.btn_close = new BaseLib.ZDButton();
            this.btn_Contractlist_deleteall = new BaseLib.ZDButton();
            this.btn_Contractlist_delete = new BaseLib.ZDButton();
            this.btn_Contractlist_bottom = new BaseLib.ZDButton();
            this.btn_Contractlist_top = new BaseLib.ZDButton();
            this.btn_Contractlist_down = new BaseLib.ZDButton();
            this.btn_Contractlist_up = new BaseLib.ZDButton();
            this.panel_Contractlist = new System.Windows.Forms.Panel();
            this.label_SelectedContract = new System.Windows.Forms.Label();
            this.dataGridView_Contractlist = new BaseLib.DoubleBufferDataGridView();
            this.panel_AddButton = new System.Windows.Forms.Panel();
            this.button_DeleteAll = new BaseLib.ZDButton();
            this.button_Delete = new BaseLib.ZDButton();
            this.button_AddSelfDefine = new BaseLib.ZDButton();
            this.button_AddItem = new BaseLib.ZDButton();
            this.button_Bottom = new BaseLib.ZDButton();
            this.button_Top = new BaseLib.ZDButton();
            this.button_Down = new BaseLib.ZDButton();
            this.button_Up = new BaseLib.ZDButton();
            this.panel_AddSelfDefine = new System.Windows.Forms.Panel();
            this.label_AddItem = new System.Windows.Forms.Label();
            this.listBox_AddSelfDefine = new System.Windows.Forms.ListBox();
            this.panel_listButton.SuspendLayout();
            this.panel_Contractlist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Contractlist)).BeginInit();
            this.panel_AddButton.SuspendLayout();
            this.panel_AddSelfDefine.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_listButton
            // 
            this.panel_listButton.Controls.Add(this.btn_close);
            this.panel_listButton.Controls.Add(this.btn_Contractlist_deleteall);
            this.panel_listButton.Controls.Add(this.btn_Contractlist_delete);
            this.panel_listButton.Controls.Add(this.btn_Contractlist_bottom);
            this.panel_listButton.Controls.Add(this.btn_Contractlist_top);
            this.panel_listButton.Controls.Add(this.btn_Contractlist_down);
            this.panel_listButton.Controls.Add(this.btn_Contractlist_up);
            this.panel_listButton.Location = new System.Drawing.Point(573, 13);
            this.panel_listButton.Name = "panel_listButton";
            this.panel_listButton.Size = new System.Drawing.Size(83, 324);
            this.panel_listButton.TabIndex = 11;
            // 
            // btn_close
            // 
            this.btn_close.alpha = 255;
            this.btn_close.arc = 2;
            this.btn_close.BorderColor = System.Drawing.Color.Silver;
            this.btn_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_close.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_close.Location = new System.Drawing.Point(5, 215);
            this.btn_close.Name = "btn_close";
            this.btn_close.needDrawXuXian = false;
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 13;
            this.btn_close.Text = "关 闭";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // btn_Contractlist_deleteall
            // 
            this.btn_Contractlist_deleteall.alpha = 255;
            this.btn_Contractlist_deleteall.arc = 2;
            this.btn_Contractlist_deleteall.BorderColor = System.Drawing.Color.Silver;
            this.btn_Contractlist_deleteall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Contractlist_deleteall.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_Contractlist_deleteall.Location = new System.Drawing.Point(5, 185);
            this.btn_Contractlist_deleteall.Name = "btn_Contractlist_deleteall";
            this.btn_Contractlist_deleteall.needDrawXuXian = false;
            this.btn_Contractlist_deleteall.Size = new System.Drawing.Size(75, 23);
            this.btn_Contractlist_deleteall.TabIndex = 12;
            this.btn_Contractlist_deleteall.Text = "删除全部";
            this.btn_Contractlist_deleteall.UseVisualStyleBackColor = true;
            this.btn_Contractlist_deleteall.Click += new System.EventHandler(this.btn_Contractlist_deleteall_Click);
            // 
            // btn_Contractlist_delete
            // 
            this.btn_Contractlist_delete.alpha = 255;
            this.btn_Contractlist_delete.arc = 2;
            this.btn_Contractlist_delete.BorderColor = System.Drawing.Color.Silver;
            this.btn_Contractlist_delete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Contractlist_delete.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_Contractlist_delete.Location = new System.Drawing.Point(5, 155);
            this.btn_Contractlist_delete.Name = "btn_Contractlist_delete";
            this.btn_Contractlist_delete.needDrawXuXian = false;
            this.btn_Contractlist_delete.Size = new System.Drawing.Size(75, 23);
            this.btn_Contractlist_delete.TabIndex = 11;
            this.btn_Contractlist_delete.Text = "删除选中";
            this.btn_Contractlist_delete.UseVisualStyleBackColor = true;
            this.btn_Contractlist_delete.Click += new System.EventHandler(this.btn_Contractlist_delete_Click);
            // 
            // btn_Contractlist_bottom
            // 
            this.btn_Contractlist_bottom.alpha = 255;
            this.btn_Contractlist_bottom.arc = 2;
            this.btn_Contractlist_bottom.BorderColor = System.Drawing.Color.Silver;
            this.btn_Contractlist_bottom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Contractlist_bottom.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_Contractlist_bottom.Location = new System.Drawing.Point(5, 125);
            this.btn_Contractlist_bottom.Name = "btn_Contractlist_bottom";
            this.btn_Contractlist_bottom.needDrawXuXian = false;
            this.btn_Contractlist_bottom.Size = new System.Drawing.Size(75, 23);
            this.btn_Contractlist_bottom.TabIndex = 10;
            this.btn_Contractlist_bottom.Text = "移至尾条";
            this.btn_Contractlist_bottom.UseVisualStyleBackColor = true;
            this.btn_Contractlist_bottom.Click += new System.EventHandler(this.btn_Contractlist_bottom_Click);
            // 
            // btn_Contractlist_top
            // 
            this.btn_Contractlist_top.alpha = 255;
            this.btn_Contractlist_top.arc = 2;
            this.btn_Contractlist_top.BorderColor = System.Drawing.Color.Silver;
            this.btn_Contractlist_top.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Contractlist_top.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_Contractlist_top.Location = new System.Drawing.Point(5, 95);
            this.btn_Contractlist_top.Name = "btn_Contractlist_top";
            this.btn_Contractlist_top.needDrawXuXian = false;
            this.btn_Contractlist_top.Size = new System.Drawing.Size(75, 23);
            this.btn_Contractlist_top.TabIndex = 9;
            this.btn_Contractlist_top.Text = "移至首条";
            this.btn_Contractlist_top.UseVisualStyleBackColor = true;
            this.btn_Contractlist_top.Click += new System.EventHandler(this.btn_Contractlist_top_Click);
            // 
            // btn_Contractlist_down
            // 
            this.btn_Contractlist_down.alpha = 255;
            this.btn_Contractlist_down.arc = 2;
            this.btn_Contractlist_down.BorderColor = System.Drawing.Color.Silver;
            this.btn_Contractlist_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Contractlist_down.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_Contractlist_down.Location = new System.Drawing.Point(5, 65);
            this.btn_Contractlist_down.Name = "btn_Contractlist_down";
            this.btn_Contractlist_down.needDrawXuXian = false;
            this.btn_Contractlist_down.Size = new System.Drawing.Size(75, 23);
            this.btn_Contractlist_down.TabIndex = 8;
            this.btn_Contractlist_down.Text = "下 移(↓)";
            this.btn_Contractlist_down.UseVisualStyleBackColor = true;
            this.btn_Contractlist_down.Click += new System.EventHandler(this.btn_Contractlist_down_Click);
            // 
            // btn_Contractlist_up
            // 
            this.btn_Contractlist_up.alpha = 255;
            this.btn_Contractlist_up.arc = 2;
            this.btn_Contractlist_up.BorderColor = System.Drawing.Color.Silver;
            this.btn_Contractlist_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Contractlist_up.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_Contractlist_up.Location = new System.Drawing.Point(4, 35);
            this.btn_Contractlist_up.Name = "btn_Contractlist_up";
            this.btn_Contractlist_up.needDrawXuXian = false;
            this.btn_Contractlist_up.Size = new System.Drawing.Size(75, 23);
            this.btn_Contractlist_up.TabIndex = 7;
            this.btn_Contractlist_up.Text = "上 移(↑)";
            this.btn_Contractlist_up.UseVisualStyleBackColor = true;
            this.btn_Contractlist_up.Click += new System.EventHandler(this.btn_Contractlist_up_Click);
            // 
            // panel_Contractlist
            // 
            this.panel_Contractlist.Controls.Add(this.label_SelectedContract);
            this.panel_Contractlist.Controls.Add(this.dataGridView_Contractlist);
            this.panel_Contractlist.Location = new System.Drawing.Point(237, 12);
            this.panel_Contractlist.Name = "panel_Contractlist";
            this.panel_Contractlist.Size = new System.Drawing.Size(334, 325);
            this.panel_Contractlist.TabIndex = 10;
            // 
            // label_SelectedContract
            // 
            this.label_SelectedContract.AutoSize = true;
            this.label_SelectedContract.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_SelectedContract.Location = new System.Drawing.Point(0, 0);
            this.label_SelectedContract.Name = "label_SelectedContract";
            this.label_SelectedContract.Size = new System.Drawing.Size(161, 12);
            this.label_SelectedContract.TabIndex = 7;
            this.label_SelectedContract.Text = "选中自选栏已经添加的行情：";
            // 
            // dataGridView_Contractlist
            // 
            this.dataGridView_Contractlist.AddScrollRowCount = true;
            this.dataGridView_Contractlist.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_Contractlist.brush_back_data = System.Drawing.Color.Empty;
            this.dataGridView_Contractlist.brush_font_data = System.Drawing.Color.Empty;
            this.dataGridView_Contractlist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Contractlist.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataGridView_Contractlist.Font = new System.Drawing.Font("新宋体", 9F);
            this.dataGridView_Contractlist.Location = new System.Drawing.Point(0, 19);
            this.dataGridView_Contractlist.Name = "dataGridView_Contractlist";
            this.dataGridView_Contractlist.RowTemplate.Height = 23;
            this.dataGridView_Contractlist.Size = new System.Drawing.Size(334, 306);
            this.dataGridView_Contractlist.TabIndex = 4;
            this.dataGridView_Contractlist.UseCustomerScrollBar = true;
            // 
            // panel_AddButton
            // 
            this.panel_AddButton.Controls.Add(this.button_DeleteAll);
            this.panel_AddButton.Controls.Add(this.button_Delete);
            this.panel_AddButton.Controls.Add(this.button_AddSelfDefine);
            this.panel_AddButton.Controls.Add(this.button_AddItem);
            this.panel_AddButton.Controls.Add(this.button_Bottom);
            this.panel_AddButton.Controls.Add(this.button_Top);
            this.panel_AddButton.Controls.Add(this.button_Down);
            this.panel_AddButton.Controls.Add(this.button_Up);
            this.panel_AddButton.Location = new System.Drawing.Point(145, 13);
            this.panel_AddButton.Name = "panel_AddButton";
            this.panel_AddButton.Size = new System.Drawing.Size(88, 325);
            this.panel_AddButton.TabIndex = 9;
            // 
            // button_DeleteAll
            // 
            this.button_DeleteAll.alpha = 255;
            this.button_DeleteAll.arc = 2;
            this.button_DeleteAll.BorderColor = System.Drawing.Color.Silver;
            this.button_DeleteAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_DeleteAll.DisabledBackColor = System.Drawing.Color.Black;
            this.button_DeleteAll.Location = new System.Drawing.Point(6, 271);
            this.button_DeleteAll.Name = "button_DeleteAll";
            this.button_DeleteAll.needDrawXuXian = false;
            this.button_DeleteAll.Size = new System.Drawing.Size(75, 23);
            this.button_DeleteAll.TabIndex = 18;
            this.button_DeleteAll.Text = "删除全部";
            this.button_DeleteAll.UseVisualStyleBackColor = true;
            this.button_DeleteAll.Visible = false;
            this.button_DeleteAll.Click += new System.EventHandler(this.button_DeleteAll_Click);
            // 
            // button_Delete
            // 
            this.button_Delete.alpha = 255;
            this.button_Delete.arc = 2;
            this.button_Delete.BorderColor = System.Drawing.Color.Silver;
            this.button_Delete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Delete.DisabledBackColor = System.Drawing.Color.Black;
            this.button_Delete.Location = new System.Drawing.Point(6, 241);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.needDrawXuXian = false;
            this.button_Delete.Size = new System.Drawing.Size(75, 23);
            this.button_Delete.TabIndex = 17;
            this.button_Delete.Text = "删除选中";
            this.button_Delete.UseVisualStyleBackColor = true;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // button_AddSelfDefine
            // 
            this.button_AddSelfDefine.alpha = 255;
            this.button_AddSelfDefine.arc = 2;
            this.button_AddSelfDefine.BorderColor = System.Drawing.Color.Silver;
            this.button_AddSelfDefine.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_AddSelfDefine.DisabledBackColor = System.Drawing.Color.Black;
            this.button_AddSelfDefine.Location = new System.Drawing.Point(6, 181);
            this.button_AddSelfDefine.Name = "button_AddSelfDefine";
            this.button_AddSelfDefine.needDrawXuXian = false;
            this.button_AddSelfDefine.Size = new System.Drawing.Size(75, 35);
            this.button_AddSelfDefine.TabIndex = 16;
            this.button_AddSelfDefine.Text = "加入自选";
            this.button_AddSelfDefine.UseVisualStyleBackColor = true;
            this.button_AddSelfDefine.Click += new System.EventHandler(this.button_AddSelfDefine_Click);
            // 
            // button_AddItem
            // 
            this.button_AddItem.alpha = 255;
            this.button_AddItem.arc = 2;
            this.button_AddItem.BorderColor = System.Drawing.Color.Silver;
            this.button_AddItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_AddItem.DisabledBackColor = System.Drawing.Color.Black;
            this.button_AddItem.Location = new System.Drawing.Point(6, 151);
            this.button_AddItem.Name = "button_AddItem";
            this.button_AddItem.needDrawXuXian = false;
            this.button_AddItem.Size = new System.Drawing.Size(75, 23);
            this.button_AddItem.TabIndex = 15;
            this.button_AddItem.Text = "添加自选栏";
            this.button_AddItem.UseVisualStyleBackColor = true;
            this.button_AddItem.Click += new System.EventHandler(this.button_AddItem_Click);
            // 
            // button_Bottom
            // 
            this.button_Bottom.alpha = 255;
            this.button_Bottom.arc = 2;
            this.button_Bottom.BorderColor = System.Drawing.Color.Silver;
            this.button_Bottom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Bottom.DisabledBackColor = System.Drawing.Color.Black;
            this.button_Bottom.Location = new System.Drawing.Point(6, 121);
            this.button_Bottom.Name = "button_Bottom";
            this.button_Bottom.needDrawXuXian = false;
            this.button_Bottom.Size = new System.Drawing.Size(75, 23);
            this.button_Bottom.TabIndex = 14;
            this.button_Bottom.Text = "移至尾条";
            this.button_Bottom.UseVisualStyleBackColor = true;
            this.button_Bottom.Click += new System.EventHandler(this.button_Bottom_Click);
            // 
            // button_Top
            // 
            this.button_Top.alpha = 255;
            this.button_Top.arc = 2;
            this.button_Top.BorderColor = System.Drawing.Color.Silver;
            this.button_Top.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Top.DisabledBackColor = System.Drawing.Color.Black;
            this.button_Top.Location = new System.Drawing.Point(6, 91);
            this.button_Top.Name = "button_Top";
            this.button_Top.needDrawXuXian = false;
            this.button_Top.Size = new System.Drawing.Size(75, 23);
            this.button_Top.TabIndex = 13;
            this.button_Top.Text = "移至首条";
            this.button_Top.UseVisualStyleBackColor = true;
            this.button_Top.Click += new System.EventHandler(this.button_Top_Click);
            // 
            // button_Down
            // 
            this.button_Down.alpha = 255;
            this.button_Down.arc = 2;
            this.button_Down.BorderColor = System.Drawing.Color.Silver;
            this.button_Down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Down.DisabledBackColor = System.Drawing.Color.Black;
            this.button_Down.Location = new System.Drawing.Point(6, 61);
            this.button_Down.Name = "button_Down";
            this.button_Down.needDrawXuXian = false;
            this.button_Down.Size = new System.Drawing.Size(75, 23);
            this.button_Down.TabIndex = 12;
            this.button_Down.Text = "下 移(↓)";
            this.button_Down.UseVisualStyleBackColor = true;
            this.button_Down.Click += new System.EventHandler(this.button_Down_Click);
            // 
            // button_Up
            // 
            this.button_Up.alpha = 255;
            this.button_Up.arc = 2;
            this.button_Up.BorderColor = System.Drawing.Color.Silver;
            this.button_Up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Up.DisabledBackColor = System.Drawing.Color.Black;
            this.button_Up.Location = new System.Drawing.Point(6, 31);
            this.button_Up.Name = "button_Up";
            this.button_Up.needDrawXuXian = false;
            this.button_Up.Size = new System.Drawing.Size(75, 23);
            this.button_Up.TabIndex = 11;
            this.button_Up.Text = "上 移(↑)";
            this.button_Up.UseVisualStyleBackColor = true;
            this.button_Up.Click += new System.EventHandler(this.button_Up_Click);
            // 
            // panel_AddSelfDefine
            // 
            this.panel_AddSelfDefine.Controls.Add(this.label_AddItem);
            this.panel_AddSelfDefine.Controls.Add(this.listBox_AddSelfDefine);
            this.panel_AddSelfDefine.Location = new System.Drawing.Point(12, 12);
            this.panel_AddSelfDefine.Name = "panel_AddSelfDefine";
            this.panel_AddSelfDefine.Size = new System.Drawing.Size(130, 326);
            this.panel_AddSelfDefine.TabIndex = 8;
            // 
            // label_AddItem
            // 
            this.label_AddItem.AutoSize = true;
            this.label_AddItem.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_AddItem.Location = new System.Drawing.Point(0, 0);
            this.label_AddItem.Name = "label_AddItem";
            this.label_AddItem.Size = new System.Drawing.Size(113, 12);
            this.label_AddItem.TabIndex = 0;
            this.label_AddItem.Text = "选择要加入自选栏：";
            // 
            // listBox_AddSelfDefine
            // 
            this.listBox_AddSelfDefine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listBox_AddSelfDefine.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBox_AddSelfDefine.FormattingEnabled = true;
            this.listBox_AddSelfDefine.ItemHeight = 16;
            this.listBox_AddSelfDefine.Items.AddRange(new object[] {
            "111",
            "122",
            "123"});
            this.listBox_AddSelfDefine.Location = new System.Drawing.Point(0, 18);
            this.listBox_AddSelfDefine.Name = "listBox_AddSelfDefine";
            this.listBox_AddSelfDefine.Size = new System.Drawing.Size(130, 308);
            this.listBox_AddSelfDefine.TabIndex = 1;
            this.listBox_AddSelfDefine.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listBox_AddSelfDefine_MouseClick);
            this.listBox_AddSelfDefine.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox_AddSelfDefine_DrawItem);
            this.listBox_AddSelfDefine.DoubleClick += new System.EventHandler(this.listBox_AddSelfDefine_DoubleClick);
            // 
            // FormAddSelfDefine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(669, 343);
            this.Controls.Add(this.panel_listButton);
            this.Controls.Add(this.panel_Contractlist);
            this.Controls.Add(this.panel_AddButton);
            this.Controls.Add(this.panel_AddSelfDefine);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAddSelfDefine";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "加入自选";
            this.ToolTipText = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAddSelfDefine_FormClosing);
            this.Load += new System.EventHandler(this.FormAddSelfDefine_Load);
            this.panel_listButton.ResumeLayout(false);
            this.panel_Contractlist.ResumeLayout(false);
            this.panel_Contractlist.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Contractlist)).EndInit();
            this.panel_AddButton.ResumeLayout(false);
            this.panel_AddSelfDefine.ResumeLayout(false);
            this.panel_AddSelfDefine.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_AddItem;//提示用的文字
        private System.Windows.Forms.ListBox listBox_AddSelfDefine;//显示自选栏项目的列表
        private BaseLib.DoubleBufferDataGridView dataGridView_Contractlist;
        private System.Windows.Forms.Label label_SelectedContract;//提示用的文字
        private System.Windows.Forms.Panel panel_AddSelfDefine;
        private System.Windows.Forms.Panel panel_AddButton;
        private System.Windows.Forms.Panel panel_Contractlist;
        private System.Windows.Forms.Panel panel_listButton;
        private BaseLib.ZDButton button_Up;
        private BaseLib.ZDButton button_Down;
        private BaseLib.ZDButton button_Top;
        private BaseLib.ZDButton button_AddSelfDefine;
        private BaseLib.ZDButton button_AddItem;
        private BaseLib.ZDButton button_Bottom;
        private BaseLib.ZDButton button_Delete;
        private BaseLib.ZDButton button_DeleteAll;
        private BaseLib.ZDButton btn_Contractlist_up;
        private BaseLib.ZDButton btn_Contractlist_down;
        private BaseLib.ZDButton btn_Contractlist_top;
        private BaseLib.ZDButton btn_Contractlist_bottom;
        private BaseLib.ZDButton btn_Contractlist_delete;
        private BaseLib.ZDButton btn_Contractlist_deleteall;
        private BaseLib.ZDButton btn_close;
    }
}
