namespace FenvoTia
{
    partial class FormGuYiPay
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
            this.label_currency = new System.Windows.Forms.Label();
            this.zdTextBoxBack_inMoney = new BaseLib.ZDTextBoxBack();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label_inMoney = new System.Windows.Forms.Label();
            this.zdComboBoxBack_currency = new BaseLib.ZDComboBoxBack();
            this.panel1 = new System.Windows.Forms.Panel();
            this.zdButton_cancel = new BaseLib.ZDButton();
            this.zdButton_inMoney = new BaseLib.ZDButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_currency
            // 
            this.label_currency.AutoSize = true;
            this.label_currency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_currency.Location = new System.Drawing.Point(3, 0);
            this.label_currency.Name = "label_currency";
            this.label_currency.Size = new System.Drawing.Size(114, 27);
            this.label_currency.TabIndex = 0;
            this.label_currency.Text = "选择币种";
            this.label_currency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // zdTextBoxBack_inMoney
            // 
            this.zdTextBoxBack_inMoney.BackColor = System.Drawing.Color.Black;
            this.zdTextBoxBack_inMoney.BorderColor = System.Drawing.Color.Silver;
            this.zdTextBoxBack_inMoney.CanFuShu = false;
            this.zdTextBoxBack_inMoney.IsIntData = true;
            this.zdTextBoxBack_inMoney.Location = new System.Drawing.Point(120, 27);
            this.zdTextBoxBack_inMoney.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBoxBack_inMoney.MinChangedValue = (new decimal(new int[] {
            0,
            0,
            0,
            0}));
            this.zdTextBoxBack_inMoney.MouseWheelChangeValue = false;
            this.zdTextBoxBack_inMoney.MultiLine = false;
            this.zdTextBoxBack_inMoney.Name = "zdTextBoxBack_inMoney";
            this.zdTextBoxBack_inMoney.needSelectAll = false;
            this.zdTextBoxBack_inMoney.PassworChar = '\0';
            this.zdTextBoxBack_inMoney.ReadOnly = false;
            this.zdTextBoxBack_inMoney.Size = new System.Drawing.Size(133, 22);
            this.zdTextBoxBack_inMoney.stockInfo = null;
            this.zdTextBoxBack_inMoney.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.label_inMoney, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_currency, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.zdTextBoxBack_inMoney, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.zdComboBoxBack_currency, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 30);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(284, 54);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // label_inMoney
            // 
            this.label_inMoney.AutoSize = true;
            this.label_inMoney.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_inMoney.Location = new System.Drawing.Point(3, 27);
            this.label_inMoney.Name = "label_inMoney";
            this.label_inMoney.Size = new System.Drawing.Size(114, 27);
            this.label_inMoney.TabIndex = 2;
            this.label_inMoney.Text = "入金金额";
            this.label_inMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // zdComboBoxBack_currency
            // 
            this.zdComboBoxBack_currency.arc = 4;
            this.zdComboBoxBack_currency.BackColor = System.Drawing.Color.White;
            this.zdComboBoxBack_currency.Color1 = System.Drawing.Color.White;
            this.zdComboBoxBack_currency.Color2 = System.Drawing.Color.Gainsboro;
            this.zdComboBoxBack_currency.Color3 = System.Drawing.Color.White;
            this.zdComboBoxBack_currency.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.zdComboBoxBack_currency.ColorBorder = System.Drawing.Color.White;
            this.zdComboBoxBack_currency.ColorDropButton = System.Drawing.Color.White;
            this.zdComboBoxBack_currency.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.zdComboBoxBack_currency.DropDownHeight = 200;
            this.zdComboBoxBack_currency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zdComboBoxBack_currency.DropDownWidth = 133;
            this.zdComboBoxBack_currency.IsDroppedDown = false;
            this.zdComboBoxBack_currency.Location = new System.Drawing.Point(120, 3);
            this.zdComboBoxBack_currency.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.zdComboBoxBack_currency.MaxDropDownItems = 8;
            this.zdComboBoxBack_currency.Name = "zdComboBoxBack_currency";
            this.zdComboBoxBack_currency.ReadOnly = false;
            this.zdComboBoxBack_currency.SelectedIndex = -1;
            this.zdComboBoxBack_currency.SelectedItem = null;
            this.zdComboBoxBack_currency.Size = new System.Drawing.Size(133, 22);
            this.zdComboBoxBack_currency.Soreted = false;
            this.zdComboBoxBack_currency.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.zdButton_cancel);
            this.panel1.Controls.Add(this.zdButton_inMoney);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 84);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(284, 50);
            this.panel1.TabIndex = 2;
            // 
            // zdButton_cancel
            // 
            this.zdButton_cancel.alpha = ((byte)(255));
            this.zdButton_cancel.arc = 2;
            this.zdButton_cancel.BorderColor = System.Drawing.Color.Silver;
            this.zdButton_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_cancel.Location = new System.Drawing.Point(157, 13);
            this.zdButton_cancel.Name = "zdButton_cancel";
            this.zdButton_cancel.needDrawXuXian = false;
            this.zdButton_cancel.Size = new System.Drawing.Size(75, 34);
            this.zdButton_cancel.TabIndex = 1;
            this.zdButton_cancel.Text = "取消";
            this.zdButton_cancel.UseVisualStyleBackColor = true;
            this.zdButton_cancel.Click += new System.EventHandler(this.zdButton_cancel_Click);
            // 
            // zdButton_inMoney
            // 
            this.zdButton_inMoney.alpha = ((byte)(255));
            this.zdButton_inMoney.arc = 2;
            this.zdButton_inMoney.BorderColor = System.Drawing.Color.Silver;
            this.zdButton_inMoney.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_inMoney.Location = new System.Drawing.Point(59, 13);
            this.zdButton_inMoney.Name = "zdButton_inMoney";
            this.zdButton_inMoney.needDrawXuXian = false;
            this.zdButton_inMoney.Size = new System.Drawing.Size(75, 34);
            this.zdButton_inMoney.TabIndex = 0;
            this.zdButton_inMoney.Text = "入金";
            this.zdButton_inMoney.UseVisualStyleBackColor = true;
            this.zdButton_inMoney.Click += new System.EventHandler(this.zdButton_inMoney_Click);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(284, 26);
            this.panel2.TabIndex = 3;
            // 
            // FormGuYiPay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 149);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGuYiPay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "网银转账入金";
            this.ToolTipText = "";
            this.Load += new System.EventHandler(this.FormGuYiPay_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_currency;
        private BaseLib.ZDTextBoxBack zdTextBoxBack_inMoney;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label_inMoney;
        private BaseLib.ZDComboBoxBack zdComboBoxBack_currency;
        private System.Windows.Forms.Panel panel1;
        private BaseLib.ZDButton zdButton_cancel;
        private BaseLib.ZDButton zdButton_inMoney;
        private System.Windows.Forms.Panel panel2;
    }
}
