namespace FenneLio
{
    partial class FormRelatedStock
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel_RelatedStock = new System.Windows.Forms.TableLayoutPanel();
            this.label_RelatedCode = new System.Windows.Forms.Label();
            this.panel_buttons = new System.Windows.Forms.Panel();
            this.button_Cancel = new BaseLib.ZDButton();
            this.button_Open = new BaseLib.ZDButton();
            this.panel_Number = new System.Windows.Forms.Panel();
            this.zdComboBoxBack_RelatedStock = new BaseLib.ZDComboBoxBack();
            this.panel_data = new System.Windows.Forms.Panel();
            this.dataGridView_relatedlist = new BaseLib.DoubleBufferDataGridView();
            this.panel_old = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_RelatedStock.SuspendLayout();
            this.panel_buttons.SuspendLayout();
            this.panel_data.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_relatedlist)).BeginInit();
            this.panel_old.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_RelatedStock
            // 
            this.tableLayoutPanel_RelatedStock.ColumnCount = 4;
            this.tableLayoutPanel_RelatedStock.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel_RelatedStock.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel_RelatedStock.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_RelatedStock.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_RelatedStock.Controls.Add(this.label_RelatedCode, 0, 1);
            this.tableLayoutPanel_RelatedStock.Controls.Add(this.panel_buttons, 0, 3);
            this.tableLayoutPanel_RelatedStock.Controls.Add(this.panel_Number, 2, 2);
            this.tableLayoutPanel_RelatedStock.Controls.Add(this.zdComboBoxBack_RelatedStock, 1, 1);
            this.tableLayoutPanel_RelatedStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_RelatedStock.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_RelatedStock.Name = "tableLayoutPanel_RelatedStock";
            this.tableLayoutPanel_RelatedStock.RowCount = 5;
            this.tableLayoutPanel_RelatedStock.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_RelatedStock.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_RelatedStock.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_RelatedStock.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel_RelatedStock.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_RelatedStock.Size = new System.Drawing.Size(257, 134);
            this.tableLayoutPanel_RelatedStock.TabIndex = 24;
            // 
            // label_RelatedCode
            // 
            this.label_RelatedCode.AutoSize = true;
            this.label_RelatedCode.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_RelatedCode.Location = new System.Drawing.Point(8, 23);
            this.label_RelatedCode.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.label_RelatedCode.Name = "label_RelatedCode";
            this.label_RelatedCode.Size = new System.Drawing.Size(89, 16);
            this.label_RelatedCode.TabIndex = 11;
            this.label_RelatedCode.Text = "相关股票代码：";
            this.label_RelatedCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_buttons
            // 
            this.tableLayoutPanel_RelatedStock.SetColumnSpan(this.panel_buttons, 3);
            this.panel_buttons.Controls.Add(this.button_Cancel);
            this.panel_buttons.Controls.Add(this.button_Open);
            this.panel_buttons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_buttons.Location = new System.Drawing.Point(3, 65);
            this.panel_buttons.Name = "panel_buttons";
            this.panel_buttons.Size = new System.Drawing.Size(214, 44);
            this.panel_buttons.TabIndex = 22;
            // 
            // button_Cancel
            // 
            this.button_Cancel.alpha = 255;
            this.button_Cancel.arc = 2;
            this.button_Cancel.BorderColor = System.Drawing.Color.Silver;
            this.button_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Cancel.Location = new System.Drawing.Point(120, 11);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.needDrawXuXian = false;
            this.button_Cancel.Size = new System.Drawing.Size(75, 30);
            this.button_Cancel.TabIndex = 23;
            this.button_Cancel.Text = "取 消";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_Open
            // 
            this.button_Open.alpha = 255;
            this.button_Open.arc = 2;
            this.button_Open.BorderColor = System.Drawing.Color.Silver;
            this.button_Open.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Open.Location = new System.Drawing.Point(25, 11);
            this.button_Open.Name = "button_Open";
            this.button_Open.needDrawXuXian = false;
            this.button_Open.Size = new System.Drawing.Size(75, 30);
            this.button_Open.TabIndex = 22;
            this.button_Open.Text = "确 定";
            this.button_Open.UseVisualStyleBackColor = true;
            this.button_Open.Click += new System.EventHandler(this.button_Open_Click);
            // 
            // panel_Number
            // 
            this.panel_Number.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Number.Location = new System.Drawing.Point(200, 42);
            this.panel_Number.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Number.Name = "panel_Number";
            this.panel_Number.Size = new System.Drawing.Size(20, 20);
            this.panel_Number.TabIndex = 31;
            // 
            // zdComboBoxBack_RelatedStock
            // 
            this.zdComboBoxBack_RelatedStock.arc = 4;
            this.zdComboBoxBack_RelatedStock.BackColor = System.Drawing.Color.White;
            this.zdComboBoxBack_RelatedStock.Color1 = System.Drawing.Color.White;
            this.zdComboBoxBack_RelatedStock.Color2 = System.Drawing.Color.Gainsboro;
            this.zdComboBoxBack_RelatedStock.Color3 = System.Drawing.Color.White;
            this.zdComboBoxBack_RelatedStock.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.zdComboBoxBack_RelatedStock.ColorBorder = System.Drawing.Color.White;
            this.zdComboBoxBack_RelatedStock.ColorDropButton = System.Drawing.Color.White;
            this.zdComboBoxBack_RelatedStock.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.zdComboBoxBack_RelatedStock.DropDownHeight = 200;
            this.zdComboBoxBack_RelatedStock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zdComboBoxBack_RelatedStock.DropDownWidth = 94;
            this.zdComboBoxBack_RelatedStock.IsDroppedDown = false;
            this.zdComboBoxBack_RelatedStock.Location = new System.Drawing.Point(100, 20);
            this.zdComboBoxBack_RelatedStock.Margin = new System.Windows.Forms.Padding(0);
            this.zdComboBoxBack_RelatedStock.MaxDropDownItems = 8;
            this.zdComboBoxBack_RelatedStock.Name = "zdComboBoxBack_RelatedStock";
            this.zdComboBoxBack_RelatedStock.ReadOnly = false;
            this.zdComboBoxBack_RelatedStock.SelectedIndex = -1;
            this.zdComboBoxBack_RelatedStock.SelectedItem = null;
            this.zdComboBoxBack_RelatedStock.Size = new System.Drawing.Size(94, 22);
            this.zdComboBoxBack_RelatedStock.Soreted = false;
            this.zdComboBoxBack_RelatedStock.TabIndex = 32;
            this.zdComboBoxBack_RelatedStock.SelectedIndexChanged += new System.EventHandler(this.zdComboBoxBack_RelatedStock_SelectedIndexChanged);
            // 
            // panel_data
            // 
            this.panel_data.Controls.Add(this.dataGridView_relatedlist);
            this.panel_data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_data.Location = new System.Drawing.Point(0, 4);
            this.panel_data.Name = "panel_data";
            this.panel_data.Size = new System.Drawing.Size(257, 69);
            this.panel_data.TabIndex = 26;
            // 
            // dataGridView_relatedlist
            // 
            this.dataGridView_relatedlist.BackgroundColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_relatedlist.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_relatedlist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_relatedlist.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_relatedlist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_relatedlist.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_relatedlist.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.dataGridView_relatedlist.Name = "dataGridView_relatedlist";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_relatedlist.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_relatedlist.RowTemplate.Height = 23;
            this.dataGridView_relatedlist.Size = new System.Drawing.Size(257, 69);
            this.dataGridView_relatedlist.TabIndex = 2;
            // 
            // panel_old
            // 
            this.panel_old.Controls.Add(this.tableLayoutPanel_RelatedStock);
            this.panel_old.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_old.Location = new System.Drawing.Point(0, 73);
            this.panel_old.Name = "panel_old";
            this.panel_old.Size = new System.Drawing.Size(257, 134);
            this.panel_old.TabIndex = 27;
            this.panel_old.Visible = false;
            // 
            // FormRelatedStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(257, 207);
            this.Controls.Add(this.panel_data);
            this.Controls.Add(this.panel_old);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRelatedStock";
            this.Text = "打开相关股票";
            this.ToolTipText = "";
            this.Load += new System.EventHandler(this.FormRelatedStock_Load);
            this.tableLayoutPanel_RelatedStock.ResumeLayout(false);
            this.tableLayoutPanel_RelatedStock.PerformLayout();
            this.panel_buttons.ResumeLayout(false);
            this.panel_data.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_relatedlist)).EndInit();
            this.panel_old.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_RelatedStock;
        private System.Windows.Forms.Label label_RelatedCode;
        private System.Windows.Forms.Panel panel_Number;
        private System.Windows.Forms.Panel panel_buttons;
        private BaseLib.ZDButton button_Cancel;
        private BaseLib.ZDButton button_Open;
        private BaseLib.ZDComboBoxBack zdComboBoxBack_RelatedStock;
        private System.Windows.Forms.Panel panel_data;
        private System.Windows.Forms.Panel panel_old;
        private BaseLib.DoubleBufferDataGridView dataGridView_relatedlist;
    }
}
