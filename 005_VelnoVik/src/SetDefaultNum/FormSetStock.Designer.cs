using System;
namespace VelnoVik.SetDefaultNum
{
    partial class FormSetStock
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private BaseLib.TelnoRio.Controls.ZDLabelControl lbl_stockHKsalenum;
        private BaseLib.TelnoRio.Controls.ZDLabelControl lbl_stockHKbuynum;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_stockHK;
        private BaseLib.TelnoRio.Controls.ZDLabelControl label_Code_stockHK;
        private BaseLib.TelnoRio.Controls.ZDAutoMatchTextEdit zdTextBox_searchStockHK;
        private BaseLib.TelnoRio.Controls.ZDLabelControl label_Name_stockHK;
        private BaseLib.TelnoRio.Controls.ZDTextEdit zdTextBoxBack_stockHKName;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_buyNum;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_saleNum;
        private BaseLib.TelnoRio.Controls.ZDLabelControl label_exchange_stockHK;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit FormXiaDanNumSetone_zdCheckBox_Clean;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_stockType;
        private BaseLib.TelnoRio.Controls.ZDLabelControl label_batchStock;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel_stockHK = new System.Windows.Forms.TableLayoutPanel();
            this.label_Code_stockHK = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.zdTextBox_searchStockHK = new BaseLib.TelnoRio.Controls.ZDAutoMatchTextEdit();
            this.label_Name_stockHK = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.zdTextBoxBack_stockHKName = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.textBox_buyNum = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.lbl_stockHKbuynum = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.lbl_stockHKsalenum = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.textBox_saleNum = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.label_batchStock = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.comboBox_stockType = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.label_exchange_stockHK = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.FormXiaDanNumSetone_zdCheckBox_Clean = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.tableLayoutPanel_stockHK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_searchStockHK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBoxBack_stockHKName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_buyNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_saleNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_stockType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormXiaDanNumSetone_zdCheckBox_Clean.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_stockHK
            // 
            this.tableLayoutPanel_stockHK.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel_stockHK.ColumnCount = 5;
            this.tableLayoutPanel_stockHK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.tableLayoutPanel_stockHK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel_stockHK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.tableLayoutPanel_stockHK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel_stockHK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_stockHK.Controls.Add(this.label_Code_stockHK, 0, 2);
            this.tableLayoutPanel_stockHK.Controls.Add(this.zdTextBox_searchStockHK, 1, 2);
            this.tableLayoutPanel_stockHK.Controls.Add(this.label_Name_stockHK, 2, 2);
            this.tableLayoutPanel_stockHK.Controls.Add(this.zdTextBoxBack_stockHKName, 3, 2);
            this.tableLayoutPanel_stockHK.Controls.Add(this.textBox_buyNum, 1, 4);
            this.tableLayoutPanel_stockHK.Controls.Add(this.lbl_stockHKbuynum, 0, 4);
            this.tableLayoutPanel_stockHK.Controls.Add(this.lbl_stockHKsalenum, 2, 4);
            this.tableLayoutPanel_stockHK.Controls.Add(this.textBox_saleNum, 3, 4);
            this.tableLayoutPanel_stockHK.Controls.Add(this.comboBox_stockType, 1, 0);
            this.tableLayoutPanel_stockHK.Controls.Add(this.label_exchange_stockHK, 0, 0);
            this.tableLayoutPanel_stockHK.Controls.Add(this.label_batchStock, 4, 2);
            this.tableLayoutPanel_stockHK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_stockHK.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_stockHK.Name = "tableLayoutPanel_stockHK";
            this.tableLayoutPanel_stockHK.RowCount = 6;
            this.tableLayoutPanel_stockHK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_stockHK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel_stockHK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_stockHK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel_stockHK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_stockHK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel_stockHK.Size = new System.Drawing.Size(591, 192);
            this.tableLayoutPanel_stockHK.TabIndex = 119;
            // 
            // label_Code_stockHK
            // 
            this.label_Code_stockHK.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Code_stockHK.Appearance.Options.UseFont = true;
            this.label_Code_stockHK.Appearance.Options.UseTextOptions = true;
            this.label_Code_stockHK.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label_Code_stockHK.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Code_stockHK.Location = new System.Drawing.Point(0, 36);
            this.label_Code_stockHK.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label_Code_stockHK.Name = "label_Code_stockHK";
            this.label_Code_stockHK.Size = new System.Drawing.Size(48, 12);
            this.label_Code_stockHK.TabIndex = 22;
            this.label_Code_stockHK.Text = "证券代码";
            this.label_Code_stockHK.UseCustomerStyle = true;
            // 
            // zdTextBox_searchStockHK
            // 
            this.zdTextBox_searchStockHK.Location = new System.Drawing.Point(99, 30);
            this.zdTextBox_searchStockHK.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_searchStockHK.Name = "zdTextBox_searchStockHK";
            this.zdTextBox_searchStockHK.NeedResetSize = true;
            this.zdTextBox_searchStockHK.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_searchStockHK.Properties.Appearance.Options.UseFont = true;
            this.zdTextBox_searchStockHK.Properties.AutoHeight = false;
            this.zdTextBox_searchStockHK.Properties.NullText = "";
            this.zdTextBox_searchStockHK.Size = new System.Drawing.Size(150, 24);
            this.zdTextBox_searchStockHK.TabIndex = 119;
            this.zdTextBox_searchStockHK.TradeType = default(BaseLib.TradeType);
            this.zdTextBox_searchStockHK.UseCustomerStyle = false;
            this.zdTextBox_searchStockHK.ValueChanged += zdTextBox_searchStockHK_UserControlValueChanged;
            // 
            // label_Name_stockHK
            // 
            this.label_Name_stockHK.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Name_stockHK.Appearance.Options.UseFont = true;
            this.label_Name_stockHK.Appearance.Options.UseTextOptions = true;
            this.label_Name_stockHK.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label_Name_stockHK.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Name_stockHK.Location = new System.Drawing.Point(259, 36);
            this.label_Name_stockHK.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label_Name_stockHK.Name = "label_Name_stockHK";
            this.label_Name_stockHK.Size = new System.Drawing.Size(48, 12);
            this.label_Name_stockHK.TabIndex = 120;
            this.label_Name_stockHK.Text = "证券名称";
            this.label_Name_stockHK.UseCustomerStyle = true;
            // 
            // zdTextBoxBack_stockHKName
            // 
            this.zdTextBoxBack_stockHKName.Location = new System.Drawing.Point(320, 30);
            this.zdTextBoxBack_stockHKName.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBoxBack_stockHKName.Name = "zdTextBoxBack_stockHKName";
            this.zdTextBoxBack_stockHKName.NeedResetSize = true;
            this.zdTextBoxBack_stockHKName.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBoxBack_stockHKName.Properties.Appearance.Options.UseFont = true;
            this.zdTextBoxBack_stockHKName.Properties.AutoHeight = false;
            this.zdTextBoxBack_stockHKName.Properties.ReadOnly = true;
            this.zdTextBoxBack_stockHKName.Size = new System.Drawing.Size(150, 24);
            this.zdTextBoxBack_stockHKName.TabIndex = 121;
            this.zdTextBoxBack_stockHKName.UseCustomerStyle = false;
            // 
            // textBox_buyNum
            // 
            this.textBox_buyNum.Location = new System.Drawing.Point(99, 60);
            this.textBox_buyNum.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_buyNum.Name = "textBox_buyNum";
            this.textBox_buyNum.NeedResetSize = true;
            this.textBox_buyNum.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_buyNum.Properties.Appearance.Options.UseFont = true;
            this.textBox_buyNum.Properties.AutoHeight = false;
            this.textBox_buyNum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textBox_buyNum.Properties.IsFloatValue = false;
            this.textBox_buyNum.Properties.Mask.EditMask = "G00";
            this.textBox_buyNum.Size = new System.Drawing.Size(150, 24);
            this.textBox_buyNum.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Quality;
            this.textBox_buyNum.TabIndex = 110;
            this.textBox_buyNum.UseCustomerStyle = false;
            // 
            // lbl_stockHKbuynum
            // 
            this.lbl_stockHKbuynum.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_stockHKbuynum.Appearance.Options.UseFont = true;
            this.lbl_stockHKbuynum.Appearance.Options.UseTextOptions = true;
            this.lbl_stockHKbuynum.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbl_stockHKbuynum.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_stockHKbuynum.Location = new System.Drawing.Point(0, 66);
            this.lbl_stockHKbuynum.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.lbl_stockHKbuynum.Name = "lbl_stockHKbuynum";
            this.lbl_stockHKbuynum.Size = new System.Drawing.Size(24, 12);
            this.lbl_stockHKbuynum.TabIndex = 104;
            this.lbl_stockHKbuynum.Text = "买量";
            this.lbl_stockHKbuynum.UseCustomerStyle = true;
            // 
            // lbl_stockHKsalenum
            // 
            this.lbl_stockHKsalenum.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_stockHKsalenum.Appearance.Options.UseFont = true;
            this.lbl_stockHKsalenum.Appearance.Options.UseTextOptions = true;
            this.lbl_stockHKsalenum.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbl_stockHKsalenum.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_stockHKsalenum.Location = new System.Drawing.Point(259, 66);
            this.lbl_stockHKsalenum.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.lbl_stockHKsalenum.Name = "lbl_stockHKsalenum";
            this.lbl_stockHKsalenum.Size = new System.Drawing.Size(24, 12);
            this.lbl_stockHKsalenum.TabIndex = 109;
            this.lbl_stockHKsalenum.Text = "卖量";
            this.lbl_stockHKsalenum.UseCustomerStyle = true;
            // 
            // textBox_saleNum
            // 
            this.textBox_saleNum.Location = new System.Drawing.Point(320, 60);
            this.textBox_saleNum.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_saleNum.Name = "textBox_saleNum";
            this.textBox_saleNum.NeedResetSize = true;
            this.textBox_saleNum.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_saleNum.Properties.Appearance.Options.UseFont = true;
            this.textBox_saleNum.Properties.AutoHeight = false;
            this.textBox_saleNum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textBox_saleNum.Properties.IsFloatValue = false;
            this.textBox_saleNum.Properties.Mask.EditMask = "G00";
            this.textBox_saleNum.Size = new System.Drawing.Size(150, 24);
            this.textBox_saleNum.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Quality;
            this.textBox_saleNum.TabIndex = 111;
            this.textBox_saleNum.UseCustomerStyle = false;
            // 
            // label_batchStock
            // 
            this.label_batchStock.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_batchStock.Appearance.Options.UseFont = true;
            this.label_batchStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_batchStock.Location = new System.Drawing.Point(480, 30);
            this.label_batchStock.Margin = new System.Windows.Forms.Padding(0);
            this.label_batchStock.Name = "label_batchStock";
            this.label_batchStock.Size = new System.Drawing.Size(111, 24);
            this.label_batchStock.TabIndex = 152;
            this.label_batchStock.UseCustomerStyle = true;
            // 
            // comboBox_stockType
            // 
            this.comboBox_stockType.IsNeedSetValue = true;
            this.comboBox_stockType.Location = new System.Drawing.Point(99, 0);
            this.comboBox_stockType.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_stockType.Name = "comboBox_stockType";
            this.comboBox_stockType.NeedResetSize = true;
            this.comboBox_stockType.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_stockType.Properties.Appearance.Options.UseFont = true;
            this.comboBox_stockType.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_stockType.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_stockType.Properties.AutoHeight = false;
            this.comboBox_stockType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_stockType.Properties.NullText = "";
            this.comboBox_stockType.Size = new System.Drawing.Size(150, 24);
            this.comboBox_stockType.TabIndex = 150;
            this.comboBox_stockType.UseCustomerStyle = false;
            this.comboBox_stockType.EditValueChanged += comboBox_stockType_SelectedIndexChanged;
            // 
            // label_exchange_stockHK
            // 
            this.label_exchange_stockHK.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_exchange_stockHK.Appearance.Options.UseFont = true;
            this.label_exchange_stockHK.Appearance.Options.UseTextOptions = true;
            this.label_exchange_stockHK.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label_exchange_stockHK.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.label_exchange_stockHK.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_exchange_stockHK.Location = new System.Drawing.Point(0, 6);
            this.label_exchange_stockHK.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label_exchange_stockHK.Name = "label_exchange_stockHK";
            this.label_exchange_stockHK.Size = new System.Drawing.Size(48, 12);
            this.label_exchange_stockHK.TabIndex = 146;
            this.label_exchange_stockHK.Text = "交易类型";
            this.label_exchange_stockHK.UseCustomerStyle = true;
            // 
            // FormXiaDanNumSetone_zdCheckBox_Clean
            // 
            this.FormXiaDanNumSetone_zdCheckBox_Clean.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormXiaDanNumSetone_zdCheckBox_Clean.Location = new System.Drawing.Point(99, 108);
            this.FormXiaDanNumSetone_zdCheckBox_Clean.Margin = new System.Windows.Forms.Padding(0);
            this.FormXiaDanNumSetone_zdCheckBox_Clean.Name = "FormXiaDanNumSetone_zdCheckBox_Clean";
            this.FormXiaDanNumSetone_zdCheckBox_Clean.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormXiaDanNumSetone_zdCheckBox_Clean.Properties.Appearance.Options.UseFont = true;
            this.FormXiaDanNumSetone_zdCheckBox_Clean.Properties.Caption = "切换代码是清空开平仓量";
            this.FormXiaDanNumSetone_zdCheckBox_Clean.Size = new System.Drawing.Size(1551, 84);
            this.FormXiaDanNumSetone_zdCheckBox_Clean.TabIndex = 149;
            this.FormXiaDanNumSetone_zdCheckBox_Clean.UseCustomerStyle = false;
            // 
            // FormSetStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 192);
            this.Controls.Add(this.tableLayoutPanel_stockHK);
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FormSetStock";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "下单默认量设置";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormXiaDanNumSet_FormClosing);
            this.Load += new System.EventHandler(this.FormXiaDanNumSet_Load);
            this.tableLayoutPanel_stockHK.ResumeLayout(false);
            this.tableLayoutPanel_stockHK.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_searchStockHK.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBoxBack_stockHKName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_buyNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_saleNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_stockType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormXiaDanNumSetone_zdCheckBox_Clean.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
