using BaseLib;
namespace IxviVel
{
    partial class FormSystemMsgone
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
            this.tabControl_StockParamSet = new BaseLib.TabControlEx();
            this.tabPage_SystemMsg = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.textBoxBack_SystemMsgDetail = new BaseLib.TextBoxBack();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label_SystemMsgTitle = new System.Windows.Forms.Label();
            this.doubleBufferDataGridView_systemMsg = new BaseLib.DoubleBufferDataGridView();
            this.tabPage_personalMsg = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.textBoxBack_personalMsgDetail = new BaseLib.TextBoxBack();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label_personalMsgTitle = new System.Windows.Forms.Label();
            this.doubleBufferDataGridView_personalMsg = new BaseLib.DoubleBufferDataGridView();
            this.tabPage_instantMsg = new System.Windows.Forms.TabPage();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.textBoxBack_instantMsgDetail = new BaseLib.TextBoxBack();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label_instantMsgTitle = new System.Windows.Forms.Label();
            this.doubleBufferDataGridView_instantMsg = new BaseLib.DoubleBufferDataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_instantMsg = new System.Windows.Forms.Label();
            this.label_personalMsg = new System.Windows.Forms.Label();
            this.label_systemMsg = new System.Windows.Forms.Label();
            this.tabControl_StockParamSet.SuspendLayout();
            this.tabPage_SystemMsg.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doubleBufferDataGridView_systemMsg)).BeginInit();
            this.tabPage_personalMsg.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doubleBufferDataGridView_personalMsg)).BeginInit();
            this.tabPage_instantMsg.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doubleBufferDataGridView_instantMsg)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl_StockParamSet
            // 
            this.tabControl_StockParamSet.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl_StockParamSet.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tabControl_StockParamSet.Border = System.Windows.Forms.AnchorStyles.None;
            this.tabControl_StockParamSet.Controls.Add(this.tabPage_SystemMsg);
            this.tabControl_StockParamSet.Controls.Add(this.tabPage_personalMsg);
            this.tabControl_StockParamSet.Controls.Add(this.tabPage_instantMsg);
            this.tabControl_StockParamSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_StockParamSet.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl_StockParamSet.IsDelayRefresh = false;
            this.tabControl_StockParamSet.ItemSize = new System.Drawing.Size(0, 1);
            this.tabControl_StockParamSet.Location = new System.Drawing.Point(0, 50);
            this.tabControl_StockParamSet.MouseWheelSwitch = false;
            this.tabControl_StockParamSet.Name = "tabControl_StockParamSet";
            this.tabControl_StockParamSet.SelectedIndex = 0;
            this.tabControl_StockParamSet.Size = new System.Drawing.Size(744, 291);
            this.tabControl_StockParamSet.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl_StockParamSet.TabIndex = 4;
            // 
            // tabPage_SystemMsg
            // 
            this.tabPage_SystemMsg.Controls.Add(this.panel2);
            this.tabPage_SystemMsg.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_SystemMsg.Location = new System.Drawing.Point(1, 4);
            this.tabPage_SystemMsg.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_SystemMsg.Name = "tabPage_SystemMsg";
            this.tabPage_SystemMsg.Size = new System.Drawing.Size(742, 286);
            this.tabPage_SystemMsg.TabIndex = 3;
            this.tabPage_SystemMsg.Text = "港股快速下单";
            this.tabPage_SystemMsg.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.doubleBufferDataGridView_systemMsg);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(742, 286);
            this.panel2.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.textBoxBack_SystemMsgDetail);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(391, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(351, 286);
            this.panel3.TabIndex = 5;
            // 
            // textBoxBack_SystemMsgDetail
            // 
            this.textBoxBack_SystemMsgDetail.AutoSelectDigit = false;
            this.textBoxBack_SystemMsgDetail.BackColor = System.Drawing.Color.White;
            this.textBoxBack_SystemMsgDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxBack_SystemMsgDetail.CanFuShu = false;
            this.textBoxBack_SystemMsgDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxBack_SystemMsgDetail.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBoxBack_SystemMsgDetail.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxBack_SystemMsgDetail.IsIntData = true;
            this.textBoxBack_SystemMsgDetail.IsLock = false;
            this.textBoxBack_SystemMsgDetail.Location = new System.Drawing.Point(0, 40);
            this.textBoxBack_SystemMsgDetail.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxBack_SystemMsgDetail.MouseWheelChangeValue = false;
            this.textBoxBack_SystemMsgDetail.Multiline = true;
            this.textBoxBack_SystemMsgDetail.Name = "textBoxBack_SystemMsgDetail";
            this.textBoxBack_SystemMsgDetail.needSelectAll = false;
            this.textBoxBack_SystemMsgDetail.ReadOnly = true;
            this.textBoxBack_SystemMsgDetail.Size = new System.Drawing.Size(351, 246);
            this.textBoxBack_SystemMsgDetail.stockInfo = null;
            this.textBoxBack_SystemMsgDetail.TabIndex = 3;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.label_SystemMsgTitle);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(351, 40);
            this.panel4.TabIndex = 2;
            // 
            // label_SystemMsgTitle
            // 
            this.label_SystemMsgTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_SystemMsgTitle.AutoSize = true;
            this.label_SystemMsgTitle.Location = new System.Drawing.Point(163, 11);
            this.label_SystemMsgTitle.Name = "label_SystemMsgTitle";
            this.label_SystemMsgTitle.Size = new System.Drawing.Size(29, 12);
            this.label_SystemMsgTitle.TabIndex = 0;
            this.label_SystemMsgTitle.Text = "标题";
            this.label_SystemMsgTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // doubleBufferDataGridView_systemMsg
            // 
            this.doubleBufferDataGridView_systemMsg.BackgroundColor = System.Drawing.Color.White;
            this.doubleBufferDataGridView_systemMsg.brush_back_data = System.Drawing.Color.Empty;
            this.doubleBufferDataGridView_systemMsg.brush_font_data = System.Drawing.Color.Empty;
            this.doubleBufferDataGridView_systemMsg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.doubleBufferDataGridView_systemMsg.Dock = System.Windows.Forms.DockStyle.Left;
            this.doubleBufferDataGridView_systemMsg.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.doubleBufferDataGridView_systemMsg.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferDataGridView_systemMsg.Name = "doubleBufferDataGridView_systemMsg";
            this.doubleBufferDataGridView_systemMsg.RowTemplate.Height = 23;
            this.doubleBufferDataGridView_systemMsg.Size = new System.Drawing.Size(391, 286);
            this.doubleBufferDataGridView_systemMsg.TabIndex = 3;
            this.doubleBufferDataGridView_systemMsg.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.doubleBufferDataGridView_systemMsg_CellClick);
            // 
            // tabPage_personalMsg
            // 
            this.tabPage_personalMsg.Controls.Add(this.panel5);
            this.tabPage_personalMsg.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_personalMsg.Location = new System.Drawing.Point(1, 4);
            this.tabPage_personalMsg.Name = "tabPage_personalMsg";
            this.tabPage_personalMsg.Size = new System.Drawing.Size(742, 286);
            this.tabPage_personalMsg.TabIndex = 7;
            this.tabPage_personalMsg.Text = "美股快速下单";
            this.tabPage_personalMsg.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(742, 286);
            this.panel5.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.textBoxBack_personalMsgDetail);
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Controls.Add(this.doubleBufferDataGridView_personalMsg);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(742, 286);
            this.panel6.TabIndex = 5;
            // 
            // textBoxBack_personalMsgDetail
            // 
            this.textBoxBack_personalMsgDetail.AutoSelectDigit = false;
            this.textBoxBack_personalMsgDetail.BackColor = System.Drawing.Color.White;
            this.textBoxBack_personalMsgDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxBack_personalMsgDetail.CanFuShu = false;
            this.textBoxBack_personalMsgDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxBack_personalMsgDetail.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBoxBack_personalMsgDetail.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxBack_personalMsgDetail.IsIntData = true;
            this.textBoxBack_personalMsgDetail.IsLock = false;
            this.textBoxBack_personalMsgDetail.Location = new System.Drawing.Point(391, 40);
            this.textBoxBack_personalMsgDetail.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxBack_personalMsgDetail.MouseWheelChangeValue = false;
            this.textBoxBack_personalMsgDetail.Multiline = true;
            this.textBoxBack_personalMsgDetail.Name = "textBoxBack_personalMsgDetail";
            this.textBoxBack_personalMsgDetail.needSelectAll = false;
            this.textBoxBack_personalMsgDetail.ReadOnly = true;
            this.textBoxBack_personalMsgDetail.Size = new System.Drawing.Size(351, 246);
            this.textBoxBack_personalMsgDetail.stockInfo = null;
            this.textBoxBack_personalMsgDetail.TabIndex = 5;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.White;
            this.panel7.Controls.Add(this.label_personalMsgTitle);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(391, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(351, 40);
            this.panel7.TabIndex = 4;
            // 
            // label_personalMsgTitle
            // 
            this.label_personalMsgTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_personalMsgTitle.AutoSize = true;
            this.label_personalMsgTitle.Location = new System.Drawing.Point(163, 11);
            this.label_personalMsgTitle.Name = "label_personalMsgTitle";
            this.label_personalMsgTitle.Size = new System.Drawing.Size(29, 12);
            this.label_personalMsgTitle.TabIndex = 0;
            this.label_personalMsgTitle.Text = "标题";
            this.label_personalMsgTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // doubleBufferDataGridView_personalMsg
            // 
            this.doubleBufferDataGridView_personalMsg.BackgroundColor = System.Drawing.Color.White;
            this.doubleBufferDataGridView_personalMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.doubleBufferDataGridView_personalMsg.brush_back_data = System.Drawing.Color.Empty;
            this.doubleBufferDataGridView_personalMsg.brush_font_data = System.Drawing.Color.Empty;
            this.doubleBufferDataGridView_personalMsg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.doubleBufferDataGridView_personalMsg.Dock = System.Windows.Forms.DockStyle.Left;
            this.doubleBufferDataGridView_personalMsg.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.doubleBufferDataGridView_personalMsg.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferDataGridView_personalMsg.Name = "doubleBufferDataGridView_personalMsg";
            this.doubleBufferDataGridView_personalMsg.RowTemplate.Height = 23;
            this.doubleBufferDataGridView_personalMsg.Size = new System.Drawing.Size(391, 286);
            this.doubleBufferDataGridView_personalMsg.TabIndex = 6;
            this.doubleBufferDataGridView_personalMsg.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.doubleBufferDataGridView_personalMsg_CellClick_1);
            // 
            // tabPage_instantMsg
            // 
            this.tabPage_instantMsg.Controls.Add(this.panel8);
            this.tabPage_instantMsg.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_instantMsg.Location = new System.Drawing.Point(1, 4);
            this.tabPage_instantMsg.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_instantMsg.Name = "tabPage_instantMsg";
            this.tabPage_instantMsg.Size = new System.Drawing.Size(742, 286);
            this.tabPage_instantMsg.TabIndex = 0;
            this.tabPage_instantMsg.Text = "韩股快速下单";
            this.tabPage_instantMsg.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.panel9);
            this.panel8.Controls.Add(this.doubleBufferDataGridView_instantMsg);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(742, 286);
            this.panel8.TabIndex = 2;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.textBoxBack_instantMsgDetail);
            this.panel9.Controls.Add(this.panel10);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(390, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(352, 286);
            this.panel9.TabIndex = 6;
            // 
            // textBoxBack_instantMsgDetail
            // 
            this.textBoxBack_instantMsgDetail.AutoSelectDigit = false;
            this.textBoxBack_instantMsgDetail.BackColor = System.Drawing.Color.White;
            this.textBoxBack_instantMsgDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxBack_instantMsgDetail.CanFuShu = false;
            this.textBoxBack_instantMsgDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxBack_instantMsgDetail.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBoxBack_instantMsgDetail.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxBack_instantMsgDetail.IsIntData = true;
            this.textBoxBack_instantMsgDetail.IsLock = false;
            this.textBoxBack_instantMsgDetail.Location = new System.Drawing.Point(0, 40);
            this.textBoxBack_instantMsgDetail.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxBack_instantMsgDetail.MouseWheelChangeValue = false;
            this.textBoxBack_instantMsgDetail.Multiline = true;
            this.textBoxBack_instantMsgDetail.Name = "textBoxBack_instantMsgDetail";
            this.textBoxBack_instantMsgDetail.needSelectAll = false;
            this.textBoxBack_instantMsgDetail.ReadOnly = true;
            this.textBoxBack_instantMsgDetail.Size = new System.Drawing.Size(352, 246);
            this.textBoxBack_instantMsgDetail.stockInfo = null;
            this.textBoxBack_instantMsgDetail.TabIndex = 3;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.White;
            this.panel10.Controls.Add(this.label_instantMsgTitle);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(352, 40);
            this.panel10.TabIndex = 2;
            // 
            // label_instantMsgTitle
            // 
            this.label_instantMsgTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_instantMsgTitle.AutoSize = true;
            this.label_instantMsgTitle.Location = new System.Drawing.Point(151, 15);
            this.label_instantMsgTitle.Name = "label_instantMsgTitle";
            this.label_instantMsgTitle.Size = new System.Drawing.Size(29, 12);
            this.label_instantMsgTitle.TabIndex = 0;
            this.label_instantMsgTitle.Text = "标题";
            this.label_instantMsgTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // doubleBufferDataGridView_instantMsg
            // 
            this.doubleBufferDataGridView_instantMsg.BackgroundColor = System.Drawing.Color.White;
            this.doubleBufferDataGridView_instantMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.doubleBufferDataGridView_instantMsg.brush_back_data = System.Drawing.Color.Empty;
            this.doubleBufferDataGridView_instantMsg.brush_font_data = System.Drawing.Color.Empty;
            this.doubleBufferDataGridView_instantMsg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.doubleBufferDataGridView_instantMsg.Dock = System.Windows.Forms.DockStyle.Left;
            this.doubleBufferDataGridView_instantMsg.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.doubleBufferDataGridView_instantMsg.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferDataGridView_instantMsg.Name = "doubleBufferDataGridView_instantMsg";
            this.doubleBufferDataGridView_instantMsg.RowTemplate.Height = 23;
            this.doubleBufferDataGridView_instantMsg.Size = new System.Drawing.Size(390, 286);
            this.doubleBufferDataGridView_instantMsg.TabIndex = 3;
            this.doubleBufferDataGridView_instantMsg.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.doubleBufferDataGridView_instantMsg_CellClick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.label_instantMsg);
            this.panel1.Controls.Add(this.label_personalMsg);
            this.panel1.Controls.Add(this.label_systemMsg);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(744, 46);
            this.panel1.TabIndex = 3;
            // 
            // label_instantMsg
            // 
            this.label_instantMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_instantMsg.AutoSize = true;
            this.label_instantMsg.Location = new System.Drawing.Point(310, 17);
            this.label_instantMsg.Name = "label_instantMsg";
            this.label_instantMsg.Size = new System.Drawing.Size(53, 12);
            this.label_instantMsg.TabIndex = 0;
            this.label_instantMsg.Text = "即时消息";
            this.label_instantMsg.Click += new System.EventHandler(this.label_instantMsg_Click);
            this.label_instantMsg.MouseEnter += new System.EventHandler(this.label_instantMsg_MouseEnter);
            this.label_instantMsg.MouseLeave += new System.EventHandler(this.label_instantMsg_MouseLeave);
            // 
            // label_personalMsg
            // 
            this.label_personalMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_personalMsg.AutoSize = true;
            this.label_personalMsg.Location = new System.Drawing.Point(159, 17);
            this.label_personalMsg.Name = "label_personalMsg";
            this.label_personalMsg.Size = new System.Drawing.Size(53, 12);
            this.label_personalMsg.TabIndex = 0;
            this.label_personalMsg.Text = "个人消息";
            this.label_personalMsg.Click += new System.EventHandler(this.label_personal_Click);
            this.label_personalMsg.MouseEnter += new System.EventHandler(this.label_personal_MouseEnter);
            this.label_personalMsg.MouseLeave += new System.EventHandler(this.label_personal_MouseLeave);
            // 
            // label_systemMsg
            // 
            this.label_systemMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_systemMsg.AutoSize = true;
            this.label_systemMsg.Location = new System.Drawing.Point(16, 17);
            this.label_systemMsg.Name = "label_systemMsg";
            this.label_systemMsg.Size = new System.Drawing.Size(53, 12);
            this.label_systemMsg.TabIndex = 0;
            this.label_systemMsg.Text = "系统消息";
            this.label_systemMsg.Click += new System.EventHandler(this.label_systemMsg_Click);
            this.label_systemMsg.MouseEnter += new System.EventHandler(this.label_systemMsg_MouseEnter);
            this.label_systemMsg.MouseLeave += new System.EventHandler(this.label_systemMsg_MouseLeave);
            // 
            // FormSystemMsgone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(744, 341);
            this.Controls.Add(this.tabControl_StockParamSet);
            this.Controls.Add(this.panel1);
            this.Name = "FormSystemMsgone";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统消息";
            this.ToolTipText = "";
            this.Load += new System.EventHandler(this.FormSystemMsgone_Load);
            this.tabControl_StockParamSet.ResumeLayout(false);
            this.tabPage_SystemMsg.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doubleBufferDataGridView_systemMsg)).EndInit();
            this.tabPage_personalMsg.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doubleBufferDataGridView_personalMsg)).EndInit();
            this.tabPage_instantMsg.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doubleBufferDataGridView_instantMsg)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private TabControlEx tabControl_StockParamSet;
        private System.Windows.Forms.TabPage tabPage_SystemMsg;
        private System.Windows.Forms.TabPage tabPage_personalMsg;
        private System.Windows.Forms.TabPage tabPage_instantMsg;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_instantMsg;
        private System.Windows.Forms.Label label_personalMsg;
        private System.Windows.Forms.Label label_systemMsg;
        private System.Windows.Forms.Panel panel2;
        private DoubleBufferDataGridView doubleBufferDataGridView_systemMsg;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel3;
        private TextBoxBack textBoxBack_SystemMsgDetail;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label_SystemMsgTitle;
        private System.Windows.Forms.Panel panel6;
        private TextBoxBack textBoxBack_personalMsgDetail;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label_personalMsgTitle;
        private DoubleBufferDataGridView doubleBufferDataGridView_personalMsg;
        private System.Windows.Forms.Panel panel9;
        private TextBoxBack textBoxBack_instantMsgDetail;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label_instantMsgTitle;
        private DoubleBufferDataGridView doubleBufferDataGridView_instantMsg;


    }
}
