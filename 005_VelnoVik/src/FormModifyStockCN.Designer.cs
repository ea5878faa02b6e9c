namespace VelnoVik
{
    partial class FormModifyStockCN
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_stockCN = new System.Windows.Forms.Panel();
            this.panel_buttons = new System.Windows.Forms.Panel();
            this.button_ModifyFutures_Modify = new BaseLib.ZDButton();
            this.button_ModifyFutures_Cancel = new BaseLib.ZDButton();
            this.label_ModifyHK_OrderNumber = new System.Windows.Forms.Label();
            this.FormModifyTable_HK = new System.Windows.Forms.TableLayoutPanel();
            this.label_ModifyHK_OrderPrice = new System.Windows.Forms.Label();
            this.textBox_ModifyHK_OrderNumber = new BaseLib.ZDTextBoxBack();
            this.textBox_ModifyHK_OrderPrice = new BaseLib.ZDTextBoxBack();
            this.panel_Number = new System.Windows.Forms.Panel();
            this.numericUpDown_ModifyHK_OrderNumber = new BaseLib.ZDNumericUpDown();
            this.panel_Price = new System.Windows.Forms.Panel();
            this.numericUpDown_ModifyHK_OrderPrice = new BaseLib.ZDNumericUpDown();
            this.panel_stockCN.SuspendLayout();
            this.panel_buttons.SuspendLayout();
            this.FormModifyTable_HK.SuspendLayout();
            this.panel_Number.SuspendLayout();
            this.panel_Price.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_stockCN
            // 
            this.panel_stockCN.Controls.Add(this.FormModifyTable_HK);
            this.panel_stockCN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_stockCN.Location = new System.Drawing.Point(0, 4);
            this.panel_stockCN.Margin = new System.Windows.Forms.Padding(0);
            this.panel_stockCN.Name = "panel_stockCN";
            this.panel_stockCN.Size = new System.Drawing.Size(220, 105);
            this.panel_stockCN.TabIndex = 23;
            // 
            // panel_buttons
            // 
            this.FormModifyTable_HK.SetColumnSpan(this.panel_buttons, 3);
            this.panel_buttons.Controls.Add(this.button_ModifyFutures_Cancel);
            this.panel_buttons.Controls.Add(this.button_ModifyFutures_Modify);
            this.panel_buttons.Location = new System.Drawing.Point(3, 57);
            this.panel_buttons.Name = "panel_buttons";
            this.panel_buttons.Size = new System.Drawing.Size(206, 44);
            this.panel_buttons.TabIndex = 24;
            // 
            // button_ModifyFutures_Modify
            // 
            this.button_ModifyFutures_Modify.alpha = 255;
            this.button_ModifyFutures_Modify.arc = 2;
            this.button_ModifyFutures_Modify.BorderColor = System.Drawing.Color.Silver;
            this.button_ModifyFutures_Modify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ModifyFutures_Modify.Location = new System.Drawing.Point(30, 5);
            this.button_ModifyFutures_Modify.Name = "button_ModifyFutures_Modify";
            this.button_ModifyFutures_Modify.needDrawXuXian = false;
            this.button_ModifyFutures_Modify.Size = new System.Drawing.Size(75, 30);
            this.button_ModifyFutures_Modify.TabIndex = 22;
            this.button_ModifyFutures_Modify.Text = "改 单";
            this.button_ModifyFutures_Modify.UseVisualStyleBackColor = true;
            this.button_ModifyFutures_Modify.Click += new System.EventHandler(this.button_ModifyHK_Modify_Click);
            // 
            // button_ModifyFutures_Cancel
            // 
            this.button_ModifyFutures_Cancel.alpha = 255;
            this.button_ModifyFutures_Cancel.arc = 2;
            this.button_ModifyFutures_Cancel.BorderColor = System.Drawing.Color.Silver;
            this.button_ModifyFutures_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ModifyFutures_Cancel.Location = new System.Drawing.Point(127, 5);
            this.button_ModifyFutures_Cancel.Name = "button_ModifyFutures_Cancel";
            this.button_ModifyFutures_Cancel.needDrawXuXian = false;
            this.button_ModifyFutures_Cancel.Size = new System.Drawing.Size(75, 30);
            this.button_ModifyFutures_Cancel.TabIndex = 23;
            this.button_ModifyFutures_Cancel.Text = "取 消";
            this.button_ModifyFutures_Cancel.UseVisualStyleBackColor = true;
            this.button_ModifyFutures_Cancel.Click += new System.EventHandler(this.button_ModifyHK_Cancel_Click);
            // 
            // label_ModifyHK_OrderNumber
            // 
            this.label_ModifyHK_OrderNumber.AutoSize = true;
            this.label_ModifyHK_OrderNumber.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_ModifyHK_OrderNumber.Location = new System.Drawing.Point(24, 27);
            this.label_ModifyHK_OrderNumber.Name = "label_ModifyHK_OrderNumber";
            this.label_ModifyHK_OrderNumber.Size = new System.Drawing.Size(65, 22);
            this.label_ModifyHK_OrderNumber.TabIndex = 14;
            this.label_ModifyHK_OrderNumber.Text = "委托数量：";
            this.label_ModifyHK_OrderNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormModifyTable_HK
            // 
            this.FormModifyTable_HK.ColumnCount = 4;
            this.FormModifyTable_HK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.FormModifyTable_HK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.FormModifyTable_HK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.FormModifyTable_HK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormModifyTable_HK.Controls.Add(this.label_ModifyHK_OrderPrice, 0, 0);
            this.FormModifyTable_HK.Controls.Add(this.label_ModifyHK_OrderNumber, 0, 2);
            this.FormModifyTable_HK.Controls.Add(this.panel_buttons, 0, 4);
            this.FormModifyTable_HK.Controls.Add(this.textBox_ModifyHK_OrderNumber, 1, 2);
            this.FormModifyTable_HK.Controls.Add(this.textBox_ModifyHK_OrderPrice, 1, 0);
            this.FormModifyTable_HK.Controls.Add(this.panel_Number, 2, 2);
            this.FormModifyTable_HK.Controls.Add(this.panel_Price, 2, 0);
            this.FormModifyTable_HK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormModifyTable_HK.Location = new System.Drawing.Point(0, 0);
            this.FormModifyTable_HK.Name = "FormModifyTable_HK";
            this.FormModifyTable_HK.RowCount = 6;
            this.FormModifyTable_HK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormModifyTable_HK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.FormModifyTable_HK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormModifyTable_HK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.FormModifyTable_HK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.FormModifyTable_HK.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.FormModifyTable_HK.Size = new System.Drawing.Size(220, 105);
            this.FormModifyTable_HK.TabIndex = 22;
            // 
            // label_ModifyHK_OrderPrice
            // 
            this.label_ModifyHK_OrderPrice.AutoSize = true;
            this.label_ModifyHK_OrderPrice.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_ModifyHK_OrderPrice.Location = new System.Drawing.Point(24, 0);
            this.label_ModifyHK_OrderPrice.Name = "label_ModifyHK_OrderPrice";
            this.label_ModifyHK_OrderPrice.Size = new System.Drawing.Size(65, 22);
            this.label_ModifyHK_OrderPrice.TabIndex = 11;
            this.label_ModifyHK_OrderPrice.Text = "委托价格：";
            this.label_ModifyHK_OrderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_ModifyHK_OrderNumber
            // 
            this.textBox_ModifyHK_OrderNumber.BackColor = System.Drawing.Color.Black;
            this.textBox_ModifyHK_OrderNumber.BorderColor = System.Drawing.Color.Silver;
            this.textBox_ModifyHK_OrderNumber.CanFuShu = false;
            this.textBox_ModifyHK_OrderNumber.IsIntData = true;
            this.textBox_ModifyHK_OrderNumber.Location = new System.Drawing.Point(92, 27);
            this.textBox_ModifyHK_OrderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_ModifyHK_OrderNumber.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_ModifyHK_OrderNumber.MouseWheelChangeValue = false;
            this.textBox_ModifyHK_OrderNumber.MultiLine = false;
            this.textBox_ModifyHK_OrderNumber.Name = "textBox_ModifyHK_OrderNumber";
            this.textBox_ModifyHK_OrderNumber.needSelectAll = false;
            this.textBox_ModifyHK_OrderNumber.PassworChar = '\0';
            this.textBox_ModifyHK_OrderNumber.ReadOnly = false;
            this.textBox_ModifyHK_OrderNumber.Size = new System.Drawing.Size(100, 22);
            this.textBox_ModifyHK_OrderNumber.stockInfo = null;
            this.textBox_ModifyHK_OrderNumber.TabIndex = 26;
            this.textBox_ModifyHK_OrderNumber.Enter += new System.EventHandler(this.textBox_ModifyHK_OrderNumber_Enter);
            this.textBox_ModifyHK_OrderNumber.Leave += new System.EventHandler(this.textBox_ModifyHK_OrderNumber_Leave);
            // 
            // textBox_ModifyHK_OrderPrice
            // 
            this.textBox_ModifyHK_OrderPrice.BackColor = System.Drawing.Color.Black;
            this.textBox_ModifyHK_OrderPrice.BorderColor = System.Drawing.Color.Silver;
            this.textBox_ModifyHK_OrderPrice.CanFuShu = false;
            this.textBox_ModifyHK_OrderPrice.IsIntData = true;
            this.textBox_ModifyHK_OrderPrice.Location = new System.Drawing.Point(92, 0);
            this.textBox_ModifyHK_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_ModifyHK_OrderPrice.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_ModifyHK_OrderPrice.MouseWheelChangeValue = true;
            this.textBox_ModifyHK_OrderPrice.MultiLine = false;
            this.textBox_ModifyHK_OrderPrice.Name = "textBox_ModifyHK_OrderPrice";
            this.textBox_ModifyHK_OrderPrice.needSelectAll = false;
            this.textBox_ModifyHK_OrderPrice.PassworChar = '\0';
            this.textBox_ModifyHK_OrderPrice.ReadOnly = false;
            this.textBox_ModifyHK_OrderPrice.Size = new System.Drawing.Size(100, 22);
            this.textBox_ModifyHK_OrderPrice.stockInfo = null;
            this.textBox_ModifyHK_OrderPrice.TabIndex = 29;
            // 
            // panel_Number
            // 
            this.panel_Number.Controls.Add(this.numericUpDown_ModifyHK_OrderNumber);
            this.panel_Number.Location = new System.Drawing.Point(192, 27);
            this.panel_Number.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Number.Name = "panel_Number";
            this.panel_Number.Size = new System.Drawing.Size(20, 22);
            this.panel_Number.TabIndex = 31;
            // 
            // numericUpDown_ModifyHK_OrderNumber
            // 
            this.numericUpDown_ModifyHK_OrderNumber.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_ModifyHK_OrderNumber.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_ModifyHK_OrderNumber.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDown_ModifyHK_OrderNumber.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_ModifyHK_OrderNumber.Location = new System.Drawing.Point(0, 0);
            this.numericUpDown_ModifyHK_OrderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_ModifyHK_OrderNumber.Name = "numericUpDown_ModifyHK_OrderNumber";
            this.numericUpDown_ModifyHK_OrderNumber.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_ModifyHK_OrderNumber.TabIndex = 0;
            this.numericUpDown_ModifyHK_OrderNumber.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_ModifyHK_OrderNumber.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_ModifyHK_OrderNumber_NumericUpDownValueChanged);
            // 
            // panel_Price
            // 
            this.panel_Price.Controls.Add(this.numericUpDown_ModifyHK_OrderPrice);
            this.panel_Price.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Price.Location = new System.Drawing.Point(192, 0);
            this.panel_Price.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Price.Name = "panel_Price";
            this.panel_Price.Size = new System.Drawing.Size(20, 22);
            this.panel_Price.TabIndex = 32;
            // 
            // numericUpDown_ModifyHK_OrderPrice
            // 
            this.numericUpDown_ModifyHK_OrderPrice.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_ModifyHK_OrderPrice.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_ModifyHK_OrderPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDown_ModifyHK_OrderPrice.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_ModifyHK_OrderPrice.Location = new System.Drawing.Point(0, 0);
            this.numericUpDown_ModifyHK_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_ModifyHK_OrderPrice.Name = "numericUpDown_ModifyHK_OrderPrice";
            this.numericUpDown_ModifyHK_OrderPrice.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_ModifyHK_OrderPrice.TabIndex = 0;
            this.numericUpDown_ModifyHK_OrderPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_ModifyHK_OrderPrice.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_ModifyHK_OrderPrice_ValueChanged);
            // 
            // FormModifyStockCN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(220, 109);
            this.Controls.Add(this.panel_stockCN);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormModifyStockCN";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "改单";
            this.ToolTipText = "";
            this.Load += new System.EventHandler(this.FormModifyHK_Load);
            this.panel_stockCN.ResumeLayout(false);
            this.panel_buttons.ResumeLayout(false);
            this.FormModifyTable_HK.ResumeLayout(false);
            this.FormModifyTable_HK.PerformLayout();
            this.panel_Number.ResumeLayout(false);
            this.panel_Price.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_stockCN;
        private System.Windows.Forms.TableLayoutPanel FormModifyTable_HK;
        private System.Windows.Forms.Label label_ModifyHK_OrderPrice;
        private System.Windows.Forms.Label label_ModifyHK_OrderNumber;
        private System.Windows.Forms.Panel panel_buttons;
        private BaseLib.ZDButton button_ModifyFutures_Cancel;
        private BaseLib.ZDButton button_ModifyFutures_Modify;
        private BaseLib.ZDTextBoxBack textBox_ModifyHK_OrderNumber;
        private BaseLib.ZDTextBoxBack textBox_ModifyHK_OrderPrice;
        private System.Windows.Forms.Panel panel_Number;
        private BaseLib.ZDNumericUpDown numericUpDown_ModifyHK_OrderNumber;
        private System.Windows.Forms.Panel panel_Price;
        private BaseLib.ZDNumericUpDown numericUpDown_ModifyHK_OrderPrice;
    }
}
