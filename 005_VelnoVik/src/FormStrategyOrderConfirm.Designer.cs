namespace VelnoVik
{
    partial class FormStrategyOrderConfirm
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle columnHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel_Strategy = new System.Windows.Forms.Panel();
            this.panel_button = new System.Windows.Forms.Panel();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Confirm = new System.Windows.Forms.Button();
            this.groupBox_Top = new System.Windows.Forms.GroupBox();
            this.dataGrid_detail = new BaseLib.DoubleBufferDataGridView();
            this.label_Seldetail = new System.Windows.Forms.Label();
            this.Table_Detail = new System.Windows.Forms.TableLayoutPanel();
            this.txt_StategyCode = new System.Windows.Forms.TextBox();
            this.lbl_OrderType = new System.Windows.Forms.Label();
            this.lbl_StategyName = new System.Windows.Forms.Label();
            this.lbl_StategyCode = new System.Windows.Forms.Label();
            this.lbl_Direction = new System.Windows.Forms.Label();
            this.lbl_KaiPin = new System.Windows.Forms.Label();
            this.lbl_Price = new System.Windows.Forms.Label();
            this.txt_StategyName = new System.Windows.Forms.TextBox();
            this.txt_Direction = new System.Windows.Forms.TextBox();
            this.txt_KaiPin = new System.Windows.Forms.TextBox();
            this.txt_OrderType = new System.Windows.Forms.TextBox();
            this.txt_Price = new System.Windows.Forms.TextBox();
            this.txt_MaxNumber = new System.Windows.Forms.TextBox();
            this.txt_Number = new System.Windows.Forms.TextBox();
            this.lbl_MaxNumber = new System.Windows.Forms.Label();
            this.lbl_Number = new System.Windows.Forms.Label();
            this.panel_Strategy.SuspendLayout();
            this.panel_button.SuspendLayout();
            this.groupBox_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_detail)).BeginInit();
            this.Table_Detail.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Strategy
            // 
            this.panel_Strategy.BackColor = System.Drawing.Color.Transparent;
            this.panel_Strategy.Controls.Add(this.panel_button);
            this.panel_Strategy.Controls.Add(this.groupBox_Top);
            this.panel_Strategy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Strategy.Location = new System.Drawing.Point(0, 4);
            this.panel_Strategy.Name = "panel_Strategy";
            this.panel_Strategy.Size = new System.Drawing.Size(429, 377);
            this.panel_Strategy.TabIndex = 0;
            // 
            // panel_button
            // 
            this.panel_button.Controls.Add(this.btn_Cancel);
            this.panel_button.Controls.Add(this.btn_Confirm);
            this.panel_button.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_button.Location = new System.Drawing.Point(0, 306);
            this.panel_button.Name = "panel_button";
            this.panel_button.Size = new System.Drawing.Size(429, 71);
            this.panel_button.TabIndex = 1;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackColor = System.Drawing.Color.Gold;
            this.btn_Cancel.Location = new System.Drawing.Point(247, 15);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(98, 40);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.Text = "取 消";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Confirm
            // 
            this.btn_Confirm.BackColor = System.Drawing.Color.Gold;
            this.btn_Confirm.Location = new System.Drawing.Point(92, 15);
            this.btn_Confirm.Name = "btn_Confirm";
            this.btn_Confirm.Size = new System.Drawing.Size(98, 40);
            this.btn_Confirm.TabIndex = 0;
            this.btn_Confirm.Text = "确 定";
            this.btn_Confirm.UseVisualStyleBackColor = false;
            this.btn_Confirm.Click += new System.EventHandler(this.btn_Confirm_Click);
            // 
            // groupBox_Top
            // 
            this.groupBox_Top.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_Top.Controls.Add(this.dataGrid_detail);
            this.groupBox_Top.Controls.Add(this.label_Seldetail);
            this.groupBox_Top.Controls.Add(this.Table_Detail);
            this.groupBox_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_Top.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Top.Name = "groupBox_Top";
            this.groupBox_Top.Size = new System.Drawing.Size(429, 336);
            this.groupBox_Top.TabIndex = 0;
            this.groupBox_Top.TabStop = false;
            this.groupBox_Top.Text = "委托信息";
            // 
            // dataGrid_detail
            // 
            columnHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            columnHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_detail.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.dataGrid_detail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_detail.DefaultCellStyle = defaultCellStyle;
            this.dataGrid_detail.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGrid_detail.Location = new System.Drawing.Point(3, 221);
            this.dataGrid_detail.Name = "dataGrid_detail";
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_detail.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGrid_detail.RowTemplate.Height = 23;
            this.dataGrid_detail.Size = new System.Drawing.Size(423, 88);
            this.dataGrid_detail.TabIndex = 12;
            // 
            // label_Seldetail
            // 
            this.label_Seldetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_Seldetail.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Seldetail.Location = new System.Drawing.Point(3, 199);
            this.label_Seldetail.Margin = new System.Windows.Forms.Padding(3);
            this.label_Seldetail.Name = "label_Seldetail";
            this.label_Seldetail.Size = new System.Drawing.Size(423, 22);
            this.label_Seldetail.TabIndex = 11;
            this.label_Seldetail.Text = "选中策略的明细信息：";
            this.label_Seldetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Table_Detail
            // 
            this.Table_Detail.BackColor = System.Drawing.Color.Transparent;
            this.Table_Detail.ColumnCount = 4;
            this.Table_Detail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 158F));
            this.Table_Detail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 142F));
            this.Table_Detail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.Table_Detail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Table_Detail.Controls.Add(this.txt_StategyCode, 1, 0);
            this.Table_Detail.Controls.Add(this.lbl_OrderType, 0, 4);
            this.Table_Detail.Controls.Add(this.lbl_StategyName, 0, 1);
            this.Table_Detail.Controls.Add(this.lbl_StategyCode, 0, 0);
            this.Table_Detail.Controls.Add(this.lbl_Direction, 0, 2);
            this.Table_Detail.Controls.Add(this.lbl_KaiPin, 0, 3);
            this.Table_Detail.Controls.Add(this.lbl_Price, 0, 5);
            this.Table_Detail.Controls.Add(this.txt_StategyName, 1, 1);
            this.Table_Detail.Controls.Add(this.txt_Direction, 1, 2);
            this.Table_Detail.Controls.Add(this.txt_KaiPin, 1, 3);
            this.Table_Detail.Controls.Add(this.txt_OrderType, 1, 4);
            this.Table_Detail.Controls.Add(this.txt_Price, 1, 5);
            this.Table_Detail.Controls.Add(this.txt_MaxNumber, 1, 7);
            this.Table_Detail.Controls.Add(this.txt_Number, 1, 6);
            this.Table_Detail.Controls.Add(this.lbl_MaxNumber, 0, 7);
            this.Table_Detail.Controls.Add(this.lbl_Number, 0, 6);
            this.Table_Detail.Dock = System.Windows.Forms.DockStyle.Top;
            this.Table_Detail.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.Table_Detail.Location = new System.Drawing.Point(3, 17);
            this.Table_Detail.Margin = new System.Windows.Forms.Padding(0);
            this.Table_Detail.Name = "Table_Detail";
            this.Table_Detail.RowCount = 9;
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Table_Detail.Size = new System.Drawing.Size(423, 182);
            this.Table_Detail.TabIndex = 10;
            // 
            // txt_StategyCode
            // 
            this.txt_StategyCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Table_Detail.SetColumnSpan(this.txt_StategyCode, 3);
            this.txt_StategyCode.Cursor = System.Windows.Forms.Cursors.No;
            this.txt_StategyCode.Enabled = false;
            this.txt_StategyCode.Location = new System.Drawing.Point(158, 0);
            this.txt_StategyCode.Margin = new System.Windows.Forms.Padding(0);
            this.txt_StategyCode.Name = "txt_StategyCode";
            this.txt_StategyCode.ReadOnly = true;
            this.txt_StategyCode.Size = new System.Drawing.Size(251, 21);
            this.txt_StategyCode.TabIndex = 46;
            // 
            // lbl_OrderType
            // 
            this.lbl_OrderType.AutoSize = true;
            this.lbl_OrderType.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_OrderType.Location = new System.Drawing.Point(0, 88);
            this.lbl_OrderType.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_OrderType.Name = "lbl_OrderType";
            this.lbl_OrderType.Size = new System.Drawing.Size(53, 22);
            this.lbl_OrderType.TabIndex = 39;
            this.lbl_OrderType.Text = "订单类型";
            this.lbl_OrderType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_StategyName
            // 
            this.lbl_StategyName.AutoSize = true;
            this.lbl_StategyName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_StategyName.Location = new System.Drawing.Point(0, 22);
            this.lbl_StategyName.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_StategyName.Name = "lbl_StategyName";
            this.lbl_StategyName.Size = new System.Drawing.Size(53, 22);
            this.lbl_StategyName.TabIndex = 34;
            this.lbl_StategyName.Text = "策略名称";
            this.lbl_StategyName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_StategyCode
            // 
            this.lbl_StategyCode.AutoSize = true;
            this.lbl_StategyCode.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_StategyCode.Location = new System.Drawing.Point(3, 0);
            this.lbl_StategyCode.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lbl_StategyCode.Name = "lbl_StategyCode";
            this.lbl_StategyCode.Size = new System.Drawing.Size(53, 22);
            this.lbl_StategyCode.TabIndex = 14;
            this.lbl_StategyCode.Text = "策略代码";
            this.lbl_StategyCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Direction
            // 
            this.lbl_Direction.AutoSize = true;
            this.lbl_Direction.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Direction.Location = new System.Drawing.Point(0, 44);
            this.lbl_Direction.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Direction.Name = "lbl_Direction";
            this.lbl_Direction.Size = new System.Drawing.Size(53, 22);
            this.lbl_Direction.TabIndex = 0;
            this.lbl_Direction.Text = "买卖方向";
            this.lbl_Direction.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_KaiPin
            // 
            this.lbl_KaiPin.AutoSize = true;
            this.lbl_KaiPin.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_KaiPin.Location = new System.Drawing.Point(0, 66);
            this.lbl_KaiPin.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_KaiPin.Name = "lbl_KaiPin";
            this.lbl_KaiPin.Size = new System.Drawing.Size(53, 22);
            this.lbl_KaiPin.TabIndex = 2;
            this.lbl_KaiPin.Text = "开平方向";
            this.lbl_KaiPin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Price
            // 
            this.lbl_Price.AutoSize = true;
            this.lbl_Price.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Price.Location = new System.Drawing.Point(0, 110);
            this.lbl_Price.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Price.Name = "lbl_Price";
            this.lbl_Price.Size = new System.Drawing.Size(53, 22);
            this.lbl_Price.TabIndex = 4;
            this.lbl_Price.Text = "委托价格";
            this.lbl_Price.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_StategyName
            // 
            this.txt_StategyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Table_Detail.SetColumnSpan(this.txt_StategyName, 3);
            this.txt_StategyName.Cursor = System.Windows.Forms.Cursors.No;
            this.txt_StategyName.Enabled = false;
            this.txt_StategyName.Location = new System.Drawing.Point(158, 22);
            this.txt_StategyName.Margin = new System.Windows.Forms.Padding(0);
            this.txt_StategyName.Name = "txt_StategyName";
            this.txt_StategyName.ReadOnly = true;
            this.txt_StategyName.Size = new System.Drawing.Size(251, 21);
            this.txt_StategyName.TabIndex = 43;
            // 
            // txt_Direction
            // 
            this.txt_Direction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Table_Detail.SetColumnSpan(this.txt_Direction, 3);
            this.txt_Direction.Cursor = System.Windows.Forms.Cursors.No;
            this.txt_Direction.Enabled = false;
            this.txt_Direction.Location = new System.Drawing.Point(158, 44);
            this.txt_Direction.Margin = new System.Windows.Forms.Padding(0);
            this.txt_Direction.Name = "txt_Direction";
            this.txt_Direction.ReadOnly = true;
            this.txt_Direction.Size = new System.Drawing.Size(251, 21);
            this.txt_Direction.TabIndex = 47;
            // 
            // txt_KaiPin
            // 
            this.txt_KaiPin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Table_Detail.SetColumnSpan(this.txt_KaiPin, 3);
            this.txt_KaiPin.Cursor = System.Windows.Forms.Cursors.No;
            this.txt_KaiPin.Enabled = false;
            this.txt_KaiPin.Location = new System.Drawing.Point(158, 66);
            this.txt_KaiPin.Margin = new System.Windows.Forms.Padding(0);
            this.txt_KaiPin.Name = "txt_KaiPin";
            this.txt_KaiPin.ReadOnly = true;
            this.txt_KaiPin.Size = new System.Drawing.Size(251, 21);
            this.txt_KaiPin.TabIndex = 48;
            // 
            // txt_OrderType
            // 
            this.txt_OrderType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Table_Detail.SetColumnSpan(this.txt_OrderType, 3);
            this.txt_OrderType.Cursor = System.Windows.Forms.Cursors.No;
            this.txt_OrderType.Enabled = false;
            this.txt_OrderType.Location = new System.Drawing.Point(158, 88);
            this.txt_OrderType.Margin = new System.Windows.Forms.Padding(0);
            this.txt_OrderType.Name = "txt_OrderType";
            this.txt_OrderType.ReadOnly = true;
            this.txt_OrderType.Size = new System.Drawing.Size(251, 21);
            this.txt_OrderType.TabIndex = 49;
            // 
            // txt_Price
            // 
            this.txt_Price.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Table_Detail.SetColumnSpan(this.txt_Price, 3);
            this.txt_Price.Cursor = System.Windows.Forms.Cursors.No;
            this.txt_Price.Enabled = false;
            this.txt_Price.Location = new System.Drawing.Point(158, 110);
            this.txt_Price.Margin = new System.Windows.Forms.Padding(0);
            this.txt_Price.Name = "txt_Price";
            this.txt_Price.ReadOnly = true;
            this.txt_Price.Size = new System.Drawing.Size(251, 21);
            this.txt_Price.TabIndex = 50;
            // 
            // txt_MaxNumber
            // 
            this.txt_MaxNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Table_Detail.SetColumnSpan(this.txt_MaxNumber, 3);
            this.txt_MaxNumber.Cursor = System.Windows.Forms.Cursors.No;
            this.txt_MaxNumber.Enabled = false;
            this.txt_MaxNumber.Location = new System.Drawing.Point(158, 154);
            this.txt_MaxNumber.Margin = new System.Windows.Forms.Padding(0);
            this.txt_MaxNumber.Name = "txt_MaxNumber";
            this.txt_MaxNumber.ReadOnly = true;
            this.txt_MaxNumber.Size = new System.Drawing.Size(251, 21);
            this.txt_MaxNumber.TabIndex = 51;
            // 
            // txt_Number
            // 
            this.txt_Number.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Table_Detail.SetColumnSpan(this.txt_Number, 3);
            this.txt_Number.Cursor = System.Windows.Forms.Cursors.No;
            this.txt_Number.Enabled = false;
            this.txt_Number.Location = new System.Drawing.Point(158, 132);
            this.txt_Number.Margin = new System.Windows.Forms.Padding(0);
            this.txt_Number.Name = "txt_Number";
            this.txt_Number.ReadOnly = true;
            this.txt_Number.Size = new System.Drawing.Size(251, 21);
            this.txt_Number.TabIndex = 45;
            // 
            // lbl_MaxNumber
            // 
            this.lbl_MaxNumber.AutoSize = true;
            this.lbl_MaxNumber.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_MaxNumber.Location = new System.Drawing.Point(0, 154);
            this.lbl_MaxNumber.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_MaxNumber.Name = "lbl_MaxNumber";
            this.lbl_MaxNumber.Size = new System.Drawing.Size(113, 22);
            this.lbl_MaxNumber.TabIndex = 8;
            this.lbl_MaxNumber.Text = "主动合约最大下单量";
            this.lbl_MaxNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Number
            // 
            this.lbl_Number.AutoSize = true;
            this.lbl_Number.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Number.Location = new System.Drawing.Point(0, 132);
            this.lbl_Number.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Number.Name = "lbl_Number";
            this.lbl_Number.Size = new System.Drawing.Size(53, 22);
            this.lbl_Number.TabIndex = 40;
            this.lbl_Number.Text = "委托数量";
            this.lbl_Number.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormStrategyOrderConfirm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(429, 381);
            this.Controls.Add(this.panel_Strategy);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStrategyOrderConfirm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "策略单确认";
            this.ToolTipText = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormStrategyOrderConfirm_FormClosing);
            this.Load += new System.EventHandler(this.FormStrategyOrderConfirm_Load);
            this.panel_Strategy.ResumeLayout(false);
            this.panel_button.ResumeLayout(false);
            this.groupBox_Top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_detail)).EndInit();
            this.Table_Detail.ResumeLayout(false);
            this.Table_Detail.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_Strategy;
        private System.Windows.Forms.GroupBox groupBox_Top;
        private System.Windows.Forms.TableLayoutPanel Table_Detail;
        private System.Windows.Forms.TextBox txt_StategyCode;
        private System.Windows.Forms.Label lbl_Number;
        private System.Windows.Forms.Label lbl_OrderType;
        private System.Windows.Forms.Label lbl_StategyName;
        private System.Windows.Forms.Label lbl_StategyCode;
        private System.Windows.Forms.Label lbl_MaxNumber;
        private System.Windows.Forms.Label lbl_Direction;
        private System.Windows.Forms.Label lbl_KaiPin;
        private System.Windows.Forms.Label lbl_Price;
        private System.Windows.Forms.TextBox txt_StategyName;
        private System.Windows.Forms.TextBox txt_Number;
        private System.Windows.Forms.TextBox txt_Direction;
        private System.Windows.Forms.TextBox txt_KaiPin;
        private System.Windows.Forms.TextBox txt_OrderType;
        private System.Windows.Forms.TextBox txt_Price;
        private System.Windows.Forms.TextBox txt_MaxNumber;
        private BaseLib.DoubleBufferDataGridView dataGrid_detail;
        private System.Windows.Forms.Label label_Seldetail;
        private System.Windows.Forms.Panel panel_button;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Confirm;
    }
}
