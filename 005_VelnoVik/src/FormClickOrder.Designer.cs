using System;

namespace VelnoVik
{
    public partial class FormClickOrder
    {
        private System.Windows.Forms.TableLayoutPanel FormModifyTable_HK;
        private System.Windows.Forms.Label label_OrderPrice;
        private System.Windows.Forms.Label label_OrderNumber;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_Order;       
        private BaseLib.ZDTextBoxTouMing textBox_OrderPrice;
        private BaseLib.ZDTextBoxTouMing textBox_OrderNumber;
        private BaseLib.ZDNumericUpDown numericUpDown_OrderNumber;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.FormModifyTable_HK = new System.Windows.Forms.TableLayoutPanel();
            this.label_OrderPrice = new System.Windows.Forms.Label();
            this.label_OrderNumber = new System.Windows.Forms.Label();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_Order = new System.Windows.Forms.Button();
            this.textBox_OrderPrice = new BaseLib.ZDTextBoxTouMing();
            this.textBox_OrderNumber = new BaseLib.ZDTextBoxTouMing();
            this.numericUpDown_OrderNumber = new BaseLib.ZDNumericUpDown();
            this.FormModifyTable_HK.SuspendLayout();
            this.SuspendLayout();
            // 
            // FormModifyTable_HK
            // 
            this.FormModifyTable_HK.ColumnCount = 4;
            this.FormModifyTable_HK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.FormModifyTable_HK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.FormModifyTable_HK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.FormModifyTable_HK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormModifyTable_HK.Controls.Add(this.label_OrderPrice, 0, 0);
            this.FormModifyTable_HK.Controls.Add(this.label_OrderNumber, 0, 2);
            this.FormModifyTable_HK.Controls.Add(this.button_Cancel, 1, 4);
            this.FormModifyTable_HK.Controls.Add(this.button_Order, 0, 4);
            this.FormModifyTable_HK.Controls.Add(this.textBox_OrderPrice, 1, 0);
            this.FormModifyTable_HK.Controls.Add(this.textBox_OrderNumber, 1, 2);
            this.FormModifyTable_HK.Controls.Add(this.numericUpDown_OrderNumber, 2, 2);
            this.FormModifyTable_HK.Location = new System.Drawing.Point(3, 7);
            this.FormModifyTable_HK.Name = "FormModifyTable_HK";
            this.FormModifyTable_HK.RowCount = 5;
            this.FormModifyTable_HK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormModifyTable_HK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.FormModifyTable_HK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormModifyTable_HK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.FormModifyTable_HK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.FormModifyTable_HK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.FormModifyTable_HK.Size = new System.Drawing.Size(236, 124);
            this.FormModifyTable_HK.TabIndex = 23;
            // 
            // label_OrderPrice
            // 
            this.label_OrderPrice.AutoSize = true;
            this.label_OrderPrice.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_OrderPrice.Location = new System.Drawing.Point(24, 0);
            this.label_OrderPrice.Name = "label_OrderPrice";
            this.label_OrderPrice.Size = new System.Drawing.Size(65, 22);
            this.label_OrderPrice.TabIndex = 11;
            this.label_OrderPrice.Text = "委托价格：";
            // 
            // label_OrderNumber
            // 
            this.label_OrderNumber.AutoSize = true;
            this.label_OrderNumber.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_OrderNumber.Location = new System.Drawing.Point(24, 27);
            this.label_OrderNumber.Name = "label_OrderNumber";
            this.label_OrderNumber.Size = new System.Drawing.Size(65, 22);
            this.label_OrderNumber.TabIndex = 14;
            this.label_OrderNumber.Text = "委托数量：";
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.button_Cancel.BackColor = System.Drawing.Color.Gold;
            this.button_Cancel.Location = new System.Drawing.Point(114, 74);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 30);
            this.button_Cancel.TabIndex = 21;
            this.button_Cancel.Text = "取 消";
            this.button_Cancel.UseVisualStyleBackColor = false;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_Order
            // 
            this.button_Order.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.button_Order.BackColor = System.Drawing.Color.Gold;
            this.button_Order.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_Order.Location = new System.Drawing.Point(14, 74);
            this.button_Order.Name = "button_Order";
            this.button_Order.Size = new System.Drawing.Size(75, 30);
            this.button_Order.TabIndex = 20;
            this.button_Order.Text = "下 单";
            this.button_Order.UseVisualStyleBackColor = false;
            this.button_Order.Click += new System.EventHandler(this.button_Order_Click);
            // 
            // textBox_OrderPrice
            // 
            this.textBox_OrderPrice.BackColor = System.Drawing.Color.Transparent;
            this.textBox_OrderPrice.BorderColor = System.Drawing.Color.Silver;          
            this.textBox_OrderPrice.Location = new System.Drawing.Point(92, 0);
            this.textBox_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_OrderPrice.Name = "textBox_OrderPrice";
            this.textBox_OrderPrice.needSelectAll = false;
            this.textBox_OrderPrice.PassworChar = '\0';
            this.textBox_OrderPrice.Size = new System.Drawing.Size(100, 22);
            this.textBox_OrderPrice.TabIndex = 22;
            // 
            // textBox_OrderNumber
            // 
            this.textBox_OrderNumber.BackColor = System.Drawing.Color.Transparent;
            this.textBox_OrderNumber.BorderColor = System.Drawing.Color.Silver;
            this.textBox_OrderNumber.Location = new System.Drawing.Point(92, 27);
            this.textBox_OrderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_OrderNumber.Name = "textBox_OrderNumber";
            this.textBox_OrderNumber.needSelectAll = false;
            this.textBox_OrderNumber.PassworChar = '\0';
            this.textBox_OrderNumber.Size = new System.Drawing.Size(100, 22);
            this.textBox_OrderNumber.TabIndex = 23;
            // 
            // numericUpDown_OrderNumber
            // 
            this.numericUpDown_OrderNumber.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_OrderNumber.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_OrderNumber.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_OrderNumber.Location = new System.Drawing.Point(192, 27);
            this.numericUpDown_OrderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_OrderNumber.Name = "numericUpDown_OrderNumber";
            this.numericUpDown_OrderNumber.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_OrderNumber.TabIndex = 24;
            this.numericUpDown_OrderNumber.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_OrderNumber.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_OrderNumber_ValueChanged);
            // 
            // FormClickOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(230, 125);
            this.Controls.Add(this.FormModifyTable_HK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormClickOrder";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "下单";
            this.ToolTipText = "";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormClickOrder_Load);
            this.FormModifyTable_HK.ResumeLayout(false);
            this.FormModifyTable_HK.PerformLayout();
            this.ResumeLayout(false);

        }


    }
}
