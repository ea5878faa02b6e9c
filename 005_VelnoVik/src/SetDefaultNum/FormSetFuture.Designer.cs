namespace VelnoVik.SetDefaultNum
{
    partial class FormSetFuture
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
            this.tableLayoutPanel_Futures = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox_ShangPin = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.comboBox_exchange = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.lbl_ShangPin = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.lbl_exchange = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.lbl_contractNo = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.cmbContract = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.lbl_FuturesBuynum = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.textBox_buyNum = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.FormXiaDanNumSetone_zdCheckBox_Clean1 = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.lbl_FuturesSalenum = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.textBox_saleNum = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.tableLayoutPanel_Futures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_ShangPin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_exchange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbContract.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_buyNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormXiaDanNumSetone_zdCheckBox_Clean1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_saleNum.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_Futures
            // 
            this.tableLayoutPanel_Futures.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel_Futures.ColumnCount = 4;
            this.tableLayoutPanel_Futures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableLayoutPanel_Futures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 189F));
            this.tableLayoutPanel_Futures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.tableLayoutPanel_Futures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 520F));
            this.tableLayoutPanel_Futures.Controls.Add(this.comboBox_ShangPin, 1, 2);
            this.tableLayoutPanel_Futures.Controls.Add(this.comboBox_exchange, 1, 0);
            this.tableLayoutPanel_Futures.Controls.Add(this.lbl_ShangPin, 0, 2);
            this.tableLayoutPanel_Futures.Controls.Add(this.lbl_exchange, 0, 0);
            this.tableLayoutPanel_Futures.Controls.Add(this.lbl_contractNo, 2, 2);
            this.tableLayoutPanel_Futures.Controls.Add(this.cmbContract, 3, 2);
            this.tableLayoutPanel_Futures.Controls.Add(this.lbl_FuturesBuynum, 0, 4);
            this.tableLayoutPanel_Futures.Controls.Add(this.textBox_buyNum, 1, 4);
            this.tableLayoutPanel_Futures.Controls.Add(this.FormXiaDanNumSetone_zdCheckBox_Clean1, 1, 5);
            this.tableLayoutPanel_Futures.Controls.Add(this.lbl_FuturesSalenum, 2, 4);
            this.tableLayoutPanel_Futures.Controls.Add(this.textBox_saleNum, 3, 4);
            this.tableLayoutPanel_Futures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Futures.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Futures.Name = "tableLayoutPanel_Futures";
            this.tableLayoutPanel_Futures.RowCount = 7;
            this.tableLayoutPanel_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_Futures.Size = new System.Drawing.Size(591, 168);
            this.tableLayoutPanel_Futures.TabIndex = 118;
            // 
            // comboBox_ShangPin
            // 
            this.comboBox_ShangPin.IsNeedSetValue = true;
            this.comboBox_ShangPin.Location = new System.Drawing.Point(105, 30);
            this.comboBox_ShangPin.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_ShangPin.Name = "comboBox_ShangPin";
            this.comboBox_ShangPin.NeedResetSize = true;
            this.comboBox_ShangPin.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_ShangPin.Properties.Appearance.Options.UseFont = true;
            this.comboBox_ShangPin.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_ShangPin.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_ShangPin.Properties.AutoHeight = false;
            this.comboBox_ShangPin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_ShangPin.Properties.NullText = "";
            this.comboBox_ShangPin.Size = new System.Drawing.Size(150, 24);
            this.comboBox_ShangPin.TabIndex = 22;
            this.comboBox_ShangPin.UseCustomerStyle = false;
            this.comboBox_ShangPin.EditValueChanged += new System.EventHandler(this.comboBox_ShangPin_SelectedIndexChanged);
            // 
            // comboBox_exchange
            // 
            this.comboBox_exchange.IsNeedSetValue = true;
            this.comboBox_exchange.Location = new System.Drawing.Point(105, 0);
            this.comboBox_exchange.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_exchange.Name = "comboBox_exchange";
            this.comboBox_exchange.NeedResetSize = true;
            this.comboBox_exchange.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_exchange.Properties.Appearance.Options.UseFont = true;
            this.comboBox_exchange.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_exchange.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_exchange.Properties.AutoHeight = false;
            this.comboBox_exchange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_exchange.Properties.NullText = "";
            this.comboBox_exchange.Size = new System.Drawing.Size(150, 24);
            this.comboBox_exchange.TabIndex = 117;
            this.comboBox_exchange.UseCustomerStyle = false;
            this.comboBox_exchange.EditValueChanged += new System.EventHandler(this.comboBox_exchange_SelectedIndexChanged);
            // 
            // lbl_ShangPin
            // 
            this.lbl_ShangPin.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_ShangPin.Appearance.Options.UseFont = true;
            this.lbl_ShangPin.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_ShangPin.Location = new System.Drawing.Point(0, 36);
            this.lbl_ShangPin.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.lbl_ShangPin.Name = "lbl_ShangPin";
            this.lbl_ShangPin.Size = new System.Drawing.Size(24, 12);
            this.lbl_ShangPin.TabIndex = 21;
            this.lbl_ShangPin.Text = "商品";
            this.lbl_ShangPin.UseCustomerStyle = true;
            // 
            // lbl_exchange
            // 
            this.lbl_exchange.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_exchange.Appearance.Options.UseFont = true;
            this.lbl_exchange.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_exchange.Location = new System.Drawing.Point(0, 6);
            this.lbl_exchange.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.lbl_exchange.Name = "lbl_exchange";
            this.lbl_exchange.Size = new System.Drawing.Size(60, 12);
            this.lbl_exchange.TabIndex = 20;
            this.lbl_exchange.Text = "交易所代码";
            this.lbl_exchange.UseCustomerStyle = true;
            // 
            // lbl_contractNo
            // 
            this.lbl_contractNo.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_contractNo.Appearance.Options.UseFont = true;
            this.lbl_contractNo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_contractNo.Location = new System.Drawing.Point(294, 36);
            this.lbl_contractNo.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.lbl_contractNo.Name = "lbl_contractNo";
            this.lbl_contractNo.Size = new System.Drawing.Size(24, 12);
            this.lbl_contractNo.TabIndex = 22;
            this.lbl_contractNo.Text = "代码";
            this.lbl_contractNo.UseCustomerStyle = true;
            // 
            // cmbContract
            // 
            this.cmbContract.IsNeedSetValue = true;
            this.cmbContract.Location = new System.Drawing.Point(387, 30);
            this.cmbContract.Margin = new System.Windows.Forms.Padding(0);
            this.cmbContract.Name = "cmbContract";
            this.cmbContract.NeedResetSize = true;
            this.cmbContract.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbContract.Properties.Appearance.Options.UseFont = true;
            this.cmbContract.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbContract.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbContract.Properties.AutoHeight = false;
            this.cmbContract.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbContract.Properties.NullText = "";
            this.cmbContract.Size = new System.Drawing.Size(150, 24);
            this.cmbContract.TabIndex = 118;
            this.cmbContract.UseCustomerStyle = false;
            this.cmbContract.EditValueChanged += new System.EventHandler(this.comboBox_commondity_SelectedIndexChanged);
            // 
            // lbl_FuturesBuynum
            // 
            this.lbl_FuturesBuynum.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_FuturesBuynum.Appearance.Options.UseFont = true;
            this.lbl_FuturesBuynum.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_FuturesBuynum.Location = new System.Drawing.Point(0, 66);
            this.lbl_FuturesBuynum.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.lbl_FuturesBuynum.Name = "lbl_FuturesBuynum";
            this.lbl_FuturesBuynum.Size = new System.Drawing.Size(24, 12);
            this.lbl_FuturesBuynum.TabIndex = 124;
            this.lbl_FuturesBuynum.Text = "买量";
            this.lbl_FuturesBuynum.UseCustomerStyle = true;
            // 
            // textBox_buyNum
            // 
            this.textBox_buyNum.Location = new System.Drawing.Point(105, 60);
            this.textBox_buyNum.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_buyNum.Name = "textBox_buyNum";
            this.textBox_buyNum.NeedResetSize = true;
            this.textBox_buyNum.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_buyNum.Properties.Appearance.Options.UseFont = true;
            this.textBox_buyNum.Properties.AutoHeight = false;
            this.textBox_buyNum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textBox_buyNum.Properties.IsFloatValue = false;
            this.textBox_buyNum.Properties.Mask.EditMask = "N00";
            this.textBox_buyNum.Size = new System.Drawing.Size(150, 24);
            this.textBox_buyNum.TabIndex = 151;
            this.textBox_buyNum.UseCustomerStyle = false;
            // 
            // FormXiaDanNumSetone_zdCheckBox_Clean1
            // 
            this.tableLayoutPanel_Futures.SetColumnSpan(this.FormXiaDanNumSetone_zdCheckBox_Clean1, 3);
            this.FormXiaDanNumSetone_zdCheckBox_Clean1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormXiaDanNumSetone_zdCheckBox_Clean1.Location = new System.Drawing.Point(105, 84);
            this.FormXiaDanNumSetone_zdCheckBox_Clean1.Margin = new System.Windows.Forms.Padding(0);
            this.FormXiaDanNumSetone_zdCheckBox_Clean1.Name = "FormXiaDanNumSetone_zdCheckBox_Clean1";
            this.FormXiaDanNumSetone_zdCheckBox_Clean1.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormXiaDanNumSetone_zdCheckBox_Clean1.Properties.Appearance.Options.UseFont = true;
            this.FormXiaDanNumSetone_zdCheckBox_Clean1.Properties.Caption = "切换代码是清空开平仓量";
            this.FormXiaDanNumSetone_zdCheckBox_Clean1.Size = new System.Drawing.Size(802, 30);
            this.FormXiaDanNumSetone_zdCheckBox_Clean1.TabIndex = 150;
            this.FormXiaDanNumSetone_zdCheckBox_Clean1.UseCustomerStyle = false;
            // 
            // lbl_FuturesSalenum
            // 
            this.lbl_FuturesSalenum.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_FuturesSalenum.Appearance.Options.UseFont = true;
            this.lbl_FuturesSalenum.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_FuturesSalenum.Location = new System.Drawing.Point(294, 66);
            this.lbl_FuturesSalenum.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.lbl_FuturesSalenum.Name = "lbl_FuturesSalenum";
            this.lbl_FuturesSalenum.Size = new System.Drawing.Size(24, 12);
            this.lbl_FuturesSalenum.TabIndex = 125;
            this.lbl_FuturesSalenum.Text = "卖量";
            this.lbl_FuturesSalenum.UseCustomerStyle = true;
            // 
            // textBox_saleNum
            // 
            this.textBox_saleNum.Location = new System.Drawing.Point(387, 60);
            this.textBox_saleNum.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_saleNum.Name = "textBox_saleNum";
            this.textBox_saleNum.NeedResetSize = true;
            this.textBox_saleNum.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_saleNum.Properties.Appearance.Options.UseFont = true;
            this.textBox_saleNum.Properties.AutoHeight = false;
            this.textBox_saleNum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textBox_saleNum.Properties.IsFloatValue = false;
            this.textBox_saleNum.Properties.Mask.EditMask = "N00";
            this.textBox_saleNum.Size = new System.Drawing.Size(150, 24);
            this.textBox_saleNum.TabIndex = 152;
            this.textBox_saleNum.UseCustomerStyle = false;
            // 
            // FormSetFuture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 168);
            this.Controls.Add(this.tableLayoutPanel_Futures);
            this.Name = "FormSetFuture";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "下单默认量设置";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormXiaDanNumSet_FormClosing);
            this.Load += new System.EventHandler(this.FormXiaDanNumSet_Load);
            this.tableLayoutPanel_Futures.ResumeLayout(false);
            this.tableLayoutPanel_Futures.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_ShangPin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_exchange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbContract.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_buyNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormXiaDanNumSetone_zdCheckBox_Clean1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_saleNum.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private BaseLib.TelnoRio.Controls.ZDLabelControl lbl_exchange;
        private BaseLib.TelnoRio.Controls.ZDLabelControl lbl_ShangPin;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_exchange;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_ShangPin;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit cmbContract;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Futures;
        private BaseLib.TelnoRio.Controls.ZDLabelControl lbl_FuturesBuynum;
        private BaseLib.TelnoRio.Controls.ZDLabelControl lbl_FuturesSalenum;
        private BaseLib.TelnoRio.Controls.ZDLabelControl lbl_contractNo;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit FormXiaDanNumSetone_zdCheckBox_Clean1;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_buyNum;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_saleNum;
    }
}
