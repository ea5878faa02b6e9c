using BaseLib;
namespace VelnoVik
{
    partial class FormXiaDanNumSet
    {
        #region "WindowFormTemplate Support"
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        #endregion
        /// <summary>
        /// 窗体容器设计
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_tradeType = new System.Windows.Forms.Panel();
            this.tabControlEx_type = new BaseLib.TabControlEx();
            this.tabPage_stockHK = new System.Windows.Forms.TabPage();
            this.panel_stockHK = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_stockHK = new System.Windows.Forms.TableLayoutPanel();
            this.label_Code_stockHK = new System.Windows.Forms.Label();
            this.lbl_stockHKsalenum = new System.Windows.Forms.Label();
            this.zdTextBox_searchStockHK = new BaseLib.Input.ZDTextBox();
            this.lbl_stockHKbuynum = new System.Windows.Forms.Label();
            this.label_Name_stockHK = new System.Windows.Forms.Label();
            this.textBox_saleNum = new BaseLib.ZDTextBoxBack();
            this.textBox_buyNum = new BaseLib.ZDTextBoxBack();
            this.zdTextBoxBack_stockHKName = new BaseLib.ZDTextBoxBack();
            this.tabPage_stockAM = new System.Windows.Forms.TabPage();
            this.panel_stockAM = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_stockAM = new System.Windows.Forms.TableLayoutPanel();
            this.label_Code_stockAM = new System.Windows.Forms.Label();
            this.zdTextBox_searchStockAM = new BaseLib.Input.ZDTextBox();
            this.label_Name_stockAM = new System.Windows.Forms.Label();
            this.zdTextBoxBack_stockAMName = new BaseLib.ZDTextBoxBack();
            this.lbl_stockAMbuynum = new System.Windows.Forms.Label();
            this.lbl_StockAMsalenum = new System.Windows.Forms.Label();
            this.zdTextBoxBack_stockAMbuynum = new BaseLib.ZDTextBoxBack();
            this.zdTextBoxBack_StockAMsalenum = new BaseLib.ZDTextBoxBack();
            this.tabPage_Futures = new System.Windows.Forms.TabPage();
            this.panel_Futures = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_Futures = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox_ShangPin = new BaseLib.ZDComboBox();
            this.comboBox_exchange = new BaseLib.ZDComboBox();
            this.lbl_ShangPin = new System.Windows.Forms.Label();
            this.lbl_exchange = new System.Windows.Forms.Label();
            this.lbl_contractNo = new System.Windows.Forms.Label();
            this.comboBox_commondity = new BaseLib.ZDComboBox();
            this.lbl_FuturesBuynum = new System.Windows.Forms.Label();
            this.lbl_FuturesSalenum = new System.Windows.Forms.Label();
            this.zdTextBoxBack_FuturesBuynum = new BaseLib.ZDTextBoxBack();
            this.zdTextBoxBack_FuturesSalenum = new BaseLib.ZDTextBoxBack();
            this.btn_listSet = new BaseLib.ZDButton();
            this.lbl_tradeType = new System.Windows.Forms.Label();
            this.cmbtradeType_set = new BaseLib.ZDComboBox();
            this.panel_Contractlist = new System.Windows.Forms.Panel();
            this.panel_rightButton = new System.Windows.Forms.Panel();
            this.btn_delete = new BaseLib.ZDButton();
            this.dataGridView_Contractlist = new BaseLib.DoubleBufferDataGridView();
            this.panel_type = new System.Windows.Forms.Panel();
            this.panel_numSet = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_Com = new System.Windows.Forms.TableLayoutPanel();
            this.btn_Save = new BaseLib.ZDButton();
            this.btn_Close = new BaseLib.ZDButton();
            this.panel_tradeType.SuspendLayout();
            this.tabControlEx_type.SuspendLayout();
            this.tabPage_stockHK.SuspendLayout();
            this.panel_stockHK.SuspendLayout();
            this.tableLayoutPanel_stockHK.SuspendLayout();
            this.tabPage_stockAM.SuspendLayout();
            this.panel_stockAM.SuspendLayout();
            this.tableLayoutPanel_stockAM.SuspendLayout();
            this.tabPage_Futures.SuspendLayout();
            this.panel_Futures.SuspendLayout();
            this.tableLayoutPanel_Futures.SuspendLayout();
            this.panel_Contractlist.SuspendLayout();
            this.panel_rightButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Contractlist)).BeginInit();
            this.panel_type.SuspendLayout();
            this.panel_numSet.SuspendLayout();
            this.tableLayoutPanel_Com.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_tradeType
            // 
            this.panel_tradeType.Controls.Add(this.tabControlEx_type);
            this.panel_tradeType.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_tradeType.Location = new System.Drawing.Point(0, 0);
            this.panel_tradeType.Name = "panel_tradeType";
            this.panel_tradeType.Size = new System.Drawing.Size(198, 197);
            this.panel_tradeType.TabIndex = 13;
            // 
            // tabControlEx_type
            // 
            this.tabControlEx_type.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tabControlEx_type.BackColor = System.Drawing.Color.Black;
            this.tabControlEx_type.BaseColor = System.Drawing.Color.Black;
            this.tabControlEx_type.Controls.Add(this.tabPage_stockHK);
            this.tabControlEx_type.Controls.Add(this.tabPage_stockAM);
            this.tabControlEx_type.Controls.Add(this.tabPage_Futures);
            this.tabControlEx_type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlEx_type.Location = new System.Drawing.Point(0, 0);
            this.tabControlEx_type.Margin = new System.Windows.Forms.Padding(0);
            this.tabControlEx_type.Name = "tabControlEx_type";
            this.tabControlEx_type.SelectedIndex = 0;
            this.tabControlEx_type.Size = new System.Drawing.Size(198, 197);
            this.tabControlEx_type.TabIndex = 0;
            this.tabControlEx_type.SelectedIndexChanged += new System.EventHandler(this.tabControlEx_type_SelectedIndexChanged);
            // 
            // tabPage_stockHK
            // 
            this.tabPage_stockHK.Controls.Add(this.panel_stockHK);
            this.tabPage_stockHK.Location = new System.Drawing.Point(1, 25);
            this.tabPage_stockHK.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_stockHK.Name = "tabPage_stockHK";
            this.tabPage_stockHK.Size = new System.Drawing.Size(196, 171);
            this.tabPage_stockHK.TabIndex = 0;
            this.tabPage_stockHK.Text = "港股";
            this.tabPage_stockHK.UseVisualStyleBackColor = true;
            // 
            // panel_stockHK
            // 
            this.panel_stockHK.Controls.Add(this.tableLayoutPanel_stockHK);
            this.panel_stockHK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_stockHK.Location = new System.Drawing.Point(0, 0);
            this.panel_stockHK.Name = "panel_stockHK";
            this.panel_stockHK.Size = new System.Drawing.Size(196, 171);
            this.panel_stockHK.TabIndex = 0;
            // 
            // tableLayoutPanel_stockHK
            // 
            this.tableLayoutPanel_stockHK.ColumnCount = 3;
            this.tableLayoutPanel_stockHK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel_stockHK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel_stockHK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_stockHK.Controls.Add(this.label_Code_stockHK, 0, 1);
            this.tableLayoutPanel_stockHK.Controls.Add(this.lbl_stockHKsalenum, 0, 7);
            this.tableLayoutPanel_stockHK.Controls.Add(this.zdTextBox_searchStockHK, 1, 1);
            this.tableLayoutPanel_stockHK.Controls.Add(this.lbl_stockHKbuynum, 0, 5);
            this.tableLayoutPanel_stockHK.Controls.Add(this.label_Name_stockHK, 0, 3);
            this.tableLayoutPanel_stockHK.Controls.Add(this.textBox_saleNum, 1, 7);
            this.tableLayoutPanel_stockHK.Controls.Add(this.textBox_buyNum, 1, 5);
            this.tableLayoutPanel_stockHK.Controls.Add(this.zdTextBoxBack_stockHKName, 1, 3);
            this.tableLayoutPanel_stockHK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_stockHK.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_stockHK.Name = "tableLayoutPanel_stockHK";
            this.tableLayoutPanel_stockHK.RowCount = 9;
            this.tableLayoutPanel_stockHK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_stockHK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_stockHK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel_stockHK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_stockHK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel_stockHK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_stockHK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel_stockHK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_stockHK.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_stockHK.Size = new System.Drawing.Size(196, 171);
            this.tableLayoutPanel_stockHK.TabIndex = 119;
            // 
            // label_Code_stockHK
            // 
            this.label_Code_stockHK.Location = new System.Drawing.Point(3, 23);
            this.label_Code_stockHK.Margin = new System.Windows.Forms.Padding(3);
            this.label_Code_stockHK.Name = "label_Code_stockHK";
            this.label_Code_stockHK.Size = new System.Drawing.Size(84, 18);
            this.label_Code_stockHK.TabIndex = 22;
            this.label_Code_stockHK.Text = "证券代码：";
            this.label_Code_stockHK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_stockHKsalenum
            // 
            this.lbl_stockHKsalenum.Location = new System.Drawing.Point(3, 113);
            this.lbl_stockHKsalenum.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_stockHKsalenum.Name = "lbl_stockHKsalenum";
            this.lbl_stockHKsalenum.Size = new System.Drawing.Size(84, 18);
            this.lbl_stockHKsalenum.TabIndex = 109;
            this.lbl_stockHKsalenum.Text = "卖量：";
            this.lbl_stockHKsalenum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // zdTextBox_searchStockHK
            // 
            this.zdTextBox_searchStockHK.BackColor = System.Drawing.Color.Black;
            this.zdTextBox_searchStockHK.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.zdTextBox_searchStockHK.Location = new System.Drawing.Point(90, 20);
            this.zdTextBox_searchStockHK.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_searchStockHK.Name = "zdTextBox_searchStockHK";
            this.zdTextBox_searchStockHK.needSelectAll = true;
            this.zdTextBox_searchStockHK.PopupWidth = 96;
            this.zdTextBox_searchStockHK.SelectedItemBackColor = System.Drawing.SystemColors.Highlight;
            this.zdTextBox_searchStockHK.SelectedItemForeColor = System.Drawing.SystemColors.HighlightText;
            this.zdTextBox_searchStockHK.Size = new System.Drawing.Size(100, 22);
            this.zdTextBox_searchStockHK.TabIndex = 119;
            this.zdTextBox_searchStockHK.UserControlValueChanged += new BaseLib.Input.ZDTextBox.TextBoxChangedHandle(this.zdTextBox_searchStockHK_UserControlValueChanged);
            // 
            // lbl_stockHKbuynum
            // 
            this.lbl_stockHKbuynum.Location = new System.Drawing.Point(3, 83);
            this.lbl_stockHKbuynum.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_stockHKbuynum.Name = "lbl_stockHKbuynum";
            this.lbl_stockHKbuynum.Size = new System.Drawing.Size(84, 18);
            this.lbl_stockHKbuynum.TabIndex = 104;
            this.lbl_stockHKbuynum.Text = "买量：";
            this.lbl_stockHKbuynum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Name_stockHK
            // 
            this.label_Name_stockHK.Location = new System.Drawing.Point(3, 53);
            this.label_Name_stockHK.Margin = new System.Windows.Forms.Padding(3);
            this.label_Name_stockHK.Name = "label_Name_stockHK";
            this.label_Name_stockHK.Size = new System.Drawing.Size(84, 18);
            this.label_Name_stockHK.TabIndex = 120;
            this.label_Name_stockHK.Text = "证券名称：";
            this.label_Name_stockHK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_saleNum
            // 
            this.textBox_saleNum.BackColor = System.Drawing.Color.Black;
            this.textBox_saleNum.BorderColor = System.Drawing.Color.Silver;
            this.textBox_saleNum.CanFuShu = false;
            this.textBox_saleNum.IsIntData = true;
            this.textBox_saleNum.Location = new System.Drawing.Point(90, 110);
            this.textBox_saleNum.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_saleNum.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_saleNum.MouseWheelChangeValue = false;
            this.textBox_saleNum.MultiLine = false;
            this.textBox_saleNum.Name = "textBox_saleNum";
            this.textBox_saleNum.needSelectAll = false;
            this.textBox_saleNum.PassworChar = '\0';
            this.textBox_saleNum.ReadOnly = false;
            this.textBox_saleNum.Size = new System.Drawing.Size(100, 22);
            this.textBox_saleNum.stockInfo = null;
            this.textBox_saleNum.TabIndex = 111;
            // 
            // textBox_buyNum
            // 
            this.textBox_buyNum.BackColor = System.Drawing.Color.Black;
            this.textBox_buyNum.BorderColor = System.Drawing.Color.Silver;
            this.textBox_buyNum.CanFuShu = false;
            this.textBox_buyNum.IsIntData = true;
            this.textBox_buyNum.Location = new System.Drawing.Point(90, 80);
            this.textBox_buyNum.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_buyNum.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_buyNum.MouseWheelChangeValue = false;
            this.textBox_buyNum.MultiLine = false;
            this.textBox_buyNum.Name = "textBox_buyNum";
            this.textBox_buyNum.needSelectAll = false;
            this.textBox_buyNum.PassworChar = '\0';
            this.textBox_buyNum.ReadOnly = false;
            this.textBox_buyNum.Size = new System.Drawing.Size(100, 22);
            this.textBox_buyNum.stockInfo = null;
            this.textBox_buyNum.TabIndex = 110;
            // 
            // zdTextBoxBack_stockHKName
            // 
            this.zdTextBoxBack_stockHKName.BackColor = System.Drawing.Color.Black;
            this.zdTextBoxBack_stockHKName.BorderColor = System.Drawing.Color.Silver;
            this.zdTextBoxBack_stockHKName.CanFuShu = false;
            this.zdTextBoxBack_stockHKName.IsIntData = true;
            this.zdTextBoxBack_stockHKName.Location = new System.Drawing.Point(90, 50);
            this.zdTextBoxBack_stockHKName.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBoxBack_stockHKName.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zdTextBoxBack_stockHKName.MouseWheelChangeValue = false;
            this.zdTextBoxBack_stockHKName.MultiLine = false;
            this.zdTextBoxBack_stockHKName.Name = "zdTextBoxBack_stockHKName";
            this.zdTextBoxBack_stockHKName.needSelectAll = false;
            this.zdTextBoxBack_stockHKName.PassworChar = '\0';
            this.zdTextBoxBack_stockHKName.ReadOnly = true;
            this.zdTextBoxBack_stockHKName.Size = new System.Drawing.Size(100, 22);
            this.zdTextBoxBack_stockHKName.stockInfo = null;
            this.zdTextBoxBack_stockHKName.TabIndex = 121;
            // 
            // tabPage_stockAM
            // 
            this.tabPage_stockAM.Controls.Add(this.panel_stockAM);
            this.tabPage_stockAM.Location = new System.Drawing.Point(1, 25);
            this.tabPage_stockAM.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_stockAM.Name = "tabPage_stockAM";
            this.tabPage_stockAM.Size = new System.Drawing.Size(196, 171);
            this.tabPage_stockAM.TabIndex = 1;
            this.tabPage_stockAM.Text = "美股";
            this.tabPage_stockAM.UseVisualStyleBackColor = true;
            // 
            // panel_stockAM
            // 
            this.panel_stockAM.Controls.Add(this.tableLayoutPanel_stockAM);
            this.panel_stockAM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_stockAM.Location = new System.Drawing.Point(0, 0);
            this.panel_stockAM.Name = "panel_stockAM";
            this.panel_stockAM.Size = new System.Drawing.Size(196, 171);
            this.panel_stockAM.TabIndex = 0;
            // 
            // tableLayoutPanel_stockAM
            // 
            this.tableLayoutPanel_stockAM.ColumnCount = 3;
            this.tableLayoutPanel_stockAM.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel_stockAM.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel_stockAM.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_stockAM.Controls.Add(this.label_Code_stockAM, 0, 1);
            this.tableLayoutPanel_stockAM.Controls.Add(this.zdTextBox_searchStockAM, 1, 1);
            this.tableLayoutPanel_stockAM.Controls.Add(this.label_Name_stockAM, 0, 3);
            this.tableLayoutPanel_stockAM.Controls.Add(this.zdTextBoxBack_stockAMName, 1, 3);
            this.tableLayoutPanel_stockAM.Controls.Add(this.lbl_stockAMbuynum, 0, 5);
            this.tableLayoutPanel_stockAM.Controls.Add(this.lbl_StockAMsalenum, 0, 7);
            this.tableLayoutPanel_stockAM.Controls.Add(this.zdTextBoxBack_stockAMbuynum, 1, 5);
            this.tableLayoutPanel_stockAM.Controls.Add(this.zdTextBoxBack_StockAMsalenum, 1, 7);
            this.tableLayoutPanel_stockAM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_stockAM.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_stockAM.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_stockAM.Name = "tableLayoutPanel_stockAM";
            this.tableLayoutPanel_stockAM.RowCount = 9;
            this.tableLayoutPanel_stockAM.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_stockAM.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_stockAM.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel_stockAM.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_stockAM.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel_stockAM.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_stockAM.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel_stockAM.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_stockAM.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_stockAM.Size = new System.Drawing.Size(196, 171);
            this.tableLayoutPanel_stockAM.TabIndex = 119;
            // 
            // label_Code_stockAM
            // 
            this.label_Code_stockAM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Code_stockAM.Location = new System.Drawing.Point(3, 23);
            this.label_Code_stockAM.Margin = new System.Windows.Forms.Padding(3);
            this.label_Code_stockAM.Name = "label_Code_stockAM";
            this.label_Code_stockAM.Size = new System.Drawing.Size(84, 18);
            this.label_Code_stockAM.TabIndex = 22;
            this.label_Code_stockAM.Text = "证券代码：";
            this.label_Code_stockAM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // zdTextBox_searchStockAM
            // 
            this.zdTextBox_searchStockAM.BackColor = System.Drawing.Color.Black;
            this.zdTextBox_searchStockAM.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.zdTextBox_searchStockAM.Location = new System.Drawing.Point(90, 20);
            this.zdTextBox_searchStockAM.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_searchStockAM.Name = "zdTextBox_searchStockAM";
            this.zdTextBox_searchStockAM.needSelectAll = true;
            this.zdTextBox_searchStockAM.PopupWidth = 96;
            this.zdTextBox_searchStockAM.SelectedItemBackColor = System.Drawing.SystemColors.Highlight;
            this.zdTextBox_searchStockAM.SelectedItemForeColor = System.Drawing.SystemColors.HighlightText;
            this.zdTextBox_searchStockAM.Size = new System.Drawing.Size(100, 22);
            this.zdTextBox_searchStockAM.TabIndex = 119;
            this.zdTextBox_searchStockAM.UserControlValueChanged += new BaseLib.Input.ZDTextBox.TextBoxChangedHandle(this.zdTextBox_searchStockAM_UserControlValueChanged);
            // 
            // label_Name_stockAM
            // 
            this.label_Name_stockAM.Location = new System.Drawing.Point(3, 53);
            this.label_Name_stockAM.Margin = new System.Windows.Forms.Padding(3);
            this.label_Name_stockAM.Name = "label_Name_stockAM";
            this.label_Name_stockAM.Size = new System.Drawing.Size(84, 18);
            this.label_Name_stockAM.TabIndex = 121;
            this.label_Name_stockAM.Text = "证券名称：";
            this.label_Name_stockAM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // zdTextBoxBack_stockAMName
            // 
            this.zdTextBoxBack_stockAMName.BackColor = System.Drawing.Color.Black;
            this.zdTextBoxBack_stockAMName.BorderColor = System.Drawing.Color.Silver;
            this.zdTextBoxBack_stockAMName.CanFuShu = false;
            this.zdTextBoxBack_stockAMName.IsIntData = true;
            this.zdTextBoxBack_stockAMName.Location = new System.Drawing.Point(90, 50);
            this.zdTextBoxBack_stockAMName.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBoxBack_stockAMName.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zdTextBoxBack_stockAMName.MouseWheelChangeValue = false;
            this.zdTextBoxBack_stockAMName.MultiLine = false;
            this.zdTextBoxBack_stockAMName.Name = "zdTextBoxBack_stockAMName";
            this.zdTextBoxBack_stockAMName.needSelectAll = false;
            this.zdTextBoxBack_stockAMName.PassworChar = '\0';
            this.zdTextBoxBack_stockAMName.ReadOnly = true;
            this.zdTextBoxBack_stockAMName.Size = new System.Drawing.Size(100, 22);
            this.zdTextBoxBack_stockAMName.stockInfo = null;
            this.zdTextBoxBack_stockAMName.TabIndex = 122;
            // 
            // lbl_stockAMbuynum
            // 
            this.lbl_stockAMbuynum.Location = new System.Drawing.Point(3, 83);
            this.lbl_stockAMbuynum.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_stockAMbuynum.Name = "lbl_stockAMbuynum";
            this.lbl_stockAMbuynum.Size = new System.Drawing.Size(84, 18);
            this.lbl_stockAMbuynum.TabIndex = 123;
            this.lbl_stockAMbuynum.Text = "买量：";
            this.lbl_stockAMbuynum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_StockAMsalenum
            // 
            this.lbl_StockAMsalenum.Location = new System.Drawing.Point(3, 113);
            this.lbl_StockAMsalenum.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_StockAMsalenum.Name = "lbl_StockAMsalenum";
            this.lbl_StockAMsalenum.Size = new System.Drawing.Size(84, 18);
            this.lbl_StockAMsalenum.TabIndex = 124;
            this.lbl_StockAMsalenum.Text = "卖量：";
            this.lbl_StockAMsalenum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // zdTextBoxBack_stockAMbuynum
            // 
            this.zdTextBoxBack_stockAMbuynum.BackColor = System.Drawing.Color.Black;
            this.zdTextBoxBack_stockAMbuynum.BorderColor = System.Drawing.Color.Silver;
            this.zdTextBoxBack_stockAMbuynum.CanFuShu = false;
            this.zdTextBoxBack_stockAMbuynum.IsIntData = true;
            this.zdTextBoxBack_stockAMbuynum.Location = new System.Drawing.Point(90, 80);
            this.zdTextBoxBack_stockAMbuynum.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBoxBack_stockAMbuynum.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zdTextBoxBack_stockAMbuynum.MouseWheelChangeValue = false;
            this.zdTextBoxBack_stockAMbuynum.MultiLine = false;
            this.zdTextBoxBack_stockAMbuynum.Name = "zdTextBoxBack_stockAMbuynum";
            this.zdTextBoxBack_stockAMbuynum.needSelectAll = false;
            this.zdTextBoxBack_stockAMbuynum.PassworChar = '\0';
            this.zdTextBoxBack_stockAMbuynum.ReadOnly = false;
            this.zdTextBoxBack_stockAMbuynum.Size = new System.Drawing.Size(100, 22);
            this.zdTextBoxBack_stockAMbuynum.stockInfo = null;
            this.zdTextBoxBack_stockAMbuynum.TabIndex = 125;
            // 
            // zdTextBoxBack_StockAMsalenum
            // 
            this.zdTextBoxBack_StockAMsalenum.BackColor = System.Drawing.Color.Black;
            this.zdTextBoxBack_StockAMsalenum.BorderColor = System.Drawing.Color.Silver;
            this.zdTextBoxBack_StockAMsalenum.CanFuShu = false;
            this.zdTextBoxBack_StockAMsalenum.IsIntData = true;
            this.zdTextBoxBack_StockAMsalenum.Location = new System.Drawing.Point(90, 110);
            this.zdTextBoxBack_StockAMsalenum.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBoxBack_StockAMsalenum.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zdTextBoxBack_StockAMsalenum.MouseWheelChangeValue = false;
            this.zdTextBoxBack_StockAMsalenum.MultiLine = false;
            this.zdTextBoxBack_StockAMsalenum.Name = "zdTextBoxBack_StockAMsalenum";
            this.zdTextBoxBack_StockAMsalenum.needSelectAll = false;
            this.zdTextBoxBack_StockAMsalenum.PassworChar = '\0';
            this.zdTextBoxBack_StockAMsalenum.ReadOnly = false;
            this.zdTextBoxBack_StockAMsalenum.Size = new System.Drawing.Size(100, 22);
            this.zdTextBoxBack_StockAMsalenum.stockInfo = null;
            this.zdTextBoxBack_StockAMsalenum.TabIndex = 126;
            // 
            // tabPage_Futures
            // 
            this.tabPage_Futures.Controls.Add(this.panel_Futures);
            this.tabPage_Futures.Location = new System.Drawing.Point(1, 25);
            this.tabPage_Futures.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_Futures.Name = "tabPage_Futures";
            this.tabPage_Futures.Size = new System.Drawing.Size(196, 171);
            this.tabPage_Futures.TabIndex = 2;
            this.tabPage_Futures.Text = "国际期货";
            this.tabPage_Futures.UseVisualStyleBackColor = true;
            // 
            // panel_Futures
            // 
            this.panel_Futures.Controls.Add(this.tableLayoutPanel_Futures);
            this.panel_Futures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Futures.Location = new System.Drawing.Point(0, 0);
            this.panel_Futures.Name = "panel_Futures";
            this.panel_Futures.Size = new System.Drawing.Size(196, 171);
            this.panel_Futures.TabIndex = 0;
            // 
            // tableLayoutPanel_Futures
            // 
            this.tableLayoutPanel_Futures.ColumnCount = 3;
            this.tableLayoutPanel_Futures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel_Futures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel_Futures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Futures.Controls.Add(this.comboBox_ShangPin, 1, 3);
            this.tableLayoutPanel_Futures.Controls.Add(this.comboBox_exchange, 1, 1);
            this.tableLayoutPanel_Futures.Controls.Add(this.lbl_ShangPin, 0, 3);
            this.tableLayoutPanel_Futures.Controls.Add(this.lbl_exchange, 0, 1);
            this.tableLayoutPanel_Futures.Controls.Add(this.lbl_contractNo, 0, 5);
            this.tableLayoutPanel_Futures.Controls.Add(this.comboBox_commondity, 1, 5);
            this.tableLayoutPanel_Futures.Controls.Add(this.lbl_FuturesBuynum, 0, 7);
            this.tableLayoutPanel_Futures.Controls.Add(this.lbl_FuturesSalenum, 0, 9);
            this.tableLayoutPanel_Futures.Controls.Add(this.zdTextBoxBack_FuturesBuynum, 1, 7);
            this.tableLayoutPanel_Futures.Controls.Add(this.zdTextBoxBack_FuturesSalenum, 1, 9);
            this.tableLayoutPanel_Futures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Futures.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Futures.Name = "tableLayoutPanel_Futures";
            this.tableLayoutPanel_Futures.RowCount = 11;
            this.tableLayoutPanel_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Futures.Size = new System.Drawing.Size(196, 171);
            this.tableLayoutPanel_Futures.TabIndex = 118;
            // 
            // comboBox_ShangPin
            // 
            this.comboBox_ShangPin.arc = 4;
            this.comboBox_ShangPin.BackColor = System.Drawing.Color.White;
            this.comboBox_ShangPin.Color1 = System.Drawing.Color.White;
            this.comboBox_ShangPin.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_ShangPin.Color3 = System.Drawing.Color.White;
            this.comboBox_ShangPin.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_ShangPin.ColorBorder = System.Drawing.Color.White;
            this.comboBox_ShangPin.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_ShangPin.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_ShangPin.DropDownHeight = 200;
            this.comboBox_ShangPin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShangPin.DropDownWidth = 100;
            this.comboBox_ShangPin.IsDroppedDown = false;
            this.comboBox_ShangPin.Location = new System.Drawing.Point(90, 50);
            this.comboBox_ShangPin.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_ShangPin.MaxDropDownItems = 8;
            this.comboBox_ShangPin.Name = "comboBox_ShangPin";
            this.comboBox_ShangPin.ReadOnly = false;
            this.comboBox_ShangPin.SelectedIndex = -1;
            this.comboBox_ShangPin.SelectedItem = null;
            this.comboBox_ShangPin.Size = new System.Drawing.Size(100, 22);
            this.comboBox_ShangPin.Soreted = false;
            this.comboBox_ShangPin.TabIndex = 22;
            this.comboBox_ShangPin.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShangPin_SelectedIndexChanged);
            // 
            // comboBox_exchange
            // 
            this.comboBox_exchange.arc = 4;
            this.comboBox_exchange.BackColor = System.Drawing.Color.White;
            this.comboBox_exchange.Color1 = System.Drawing.Color.White;
            this.comboBox_exchange.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_exchange.Color3 = System.Drawing.Color.White;
            this.comboBox_exchange.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_exchange.ColorBorder = System.Drawing.Color.White;
            this.comboBox_exchange.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_exchange.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_exchange.DropDownHeight = 200;
            this.comboBox_exchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_exchange.DropDownWidth = 100;
            this.comboBox_exchange.IsDroppedDown = false;
            this.comboBox_exchange.Location = new System.Drawing.Point(90, 20);
            this.comboBox_exchange.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_exchange.MaxDropDownItems = 8;
            this.comboBox_exchange.Name = "comboBox_exchange";
            this.comboBox_exchange.ReadOnly = false;
            this.comboBox_exchange.SelectedIndex = -1;
            this.comboBox_exchange.SelectedItem = null;
            this.comboBox_exchange.Size = new System.Drawing.Size(100, 22);
            this.comboBox_exchange.Soreted = false;
            this.comboBox_exchange.TabIndex = 117;
            this.comboBox_exchange.SelectedIndexChanged += new System.EventHandler(this.comboBox_exchange_SelectedIndexChanged);
            // 
            // lbl_ShangPin
            // 
            this.lbl_ShangPin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ShangPin.Location = new System.Drawing.Point(3, 53);
            this.lbl_ShangPin.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_ShangPin.Name = "lbl_ShangPin";
            this.lbl_ShangPin.Size = new System.Drawing.Size(84, 18);
            this.lbl_ShangPin.TabIndex = 21;
            this.lbl_ShangPin.Text = "商品：";
            this.lbl_ShangPin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_exchange
            // 
            this.lbl_exchange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_exchange.Location = new System.Drawing.Point(3, 23);
            this.lbl_exchange.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_exchange.Name = "lbl_exchange";
            this.lbl_exchange.Size = new System.Drawing.Size(84, 18);
            this.lbl_exchange.TabIndex = 20;
            this.lbl_exchange.Text = "交易所代码：";
            this.lbl_exchange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_contractNo
            // 
            this.lbl_contractNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_contractNo.Location = new System.Drawing.Point(3, 83);
            this.lbl_contractNo.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_contractNo.Name = "lbl_contractNo";
            this.lbl_contractNo.Size = new System.Drawing.Size(84, 18);
            this.lbl_contractNo.TabIndex = 22;
            this.lbl_contractNo.Text = "代码：";
            this.lbl_contractNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_commondity
            // 
            this.comboBox_commondity.arc = 4;
            this.comboBox_commondity.BackColor = System.Drawing.Color.White;
            this.comboBox_commondity.Color1 = System.Drawing.Color.White;
            this.comboBox_commondity.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_commondity.Color3 = System.Drawing.Color.White;
            this.comboBox_commondity.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_commondity.ColorBorder = System.Drawing.Color.White;
            this.comboBox_commondity.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_commondity.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_commondity.DropDownHeight = 200;
            this.comboBox_commondity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_commondity.DropDownWidth = 100;
            this.comboBox_commondity.IsDroppedDown = false;
            this.comboBox_commondity.Location = new System.Drawing.Point(90, 80);
            this.comboBox_commondity.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_commondity.MaxDropDownItems = 8;
            this.comboBox_commondity.Name = "comboBox_commondity";
            this.comboBox_commondity.ReadOnly = false;
            this.comboBox_commondity.SelectedIndex = -1;
            this.comboBox_commondity.SelectedItem = null;
            this.comboBox_commondity.Size = new System.Drawing.Size(100, 22);
            this.comboBox_commondity.Soreted = false;
            this.comboBox_commondity.TabIndex = 118;
            // 
            // lbl_FuturesBuynum
            // 
            this.lbl_FuturesBuynum.Location = new System.Drawing.Point(3, 113);
            this.lbl_FuturesBuynum.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_FuturesBuynum.Name = "lbl_FuturesBuynum";
            this.lbl_FuturesBuynum.Size = new System.Drawing.Size(84, 18);
            this.lbl_FuturesBuynum.TabIndex = 124;
            this.lbl_FuturesBuynum.Text = "买量：";
            this.lbl_FuturesBuynum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_FuturesSalenum
            // 
            this.lbl_FuturesSalenum.Location = new System.Drawing.Point(3, 143);
            this.lbl_FuturesSalenum.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_FuturesSalenum.Name = "lbl_FuturesSalenum";
            this.lbl_FuturesSalenum.Size = new System.Drawing.Size(84, 18);
            this.lbl_FuturesSalenum.TabIndex = 125;
            this.lbl_FuturesSalenum.Text = "卖量：";
            this.lbl_FuturesSalenum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // zdTextBoxBack_FuturesBuynum
            // 
            this.zdTextBoxBack_FuturesBuynum.BackColor = System.Drawing.Color.Black;
            this.zdTextBoxBack_FuturesBuynum.BorderColor = System.Drawing.Color.Silver;
            this.zdTextBoxBack_FuturesBuynum.CanFuShu = false;
            this.zdTextBoxBack_FuturesBuynum.IsIntData = true;
            this.zdTextBoxBack_FuturesBuynum.Location = new System.Drawing.Point(90, 110);
            this.zdTextBoxBack_FuturesBuynum.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBoxBack_FuturesBuynum.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zdTextBoxBack_FuturesBuynum.MouseWheelChangeValue = false;
            this.zdTextBoxBack_FuturesBuynum.MultiLine = false;
            this.zdTextBoxBack_FuturesBuynum.Name = "zdTextBoxBack_FuturesBuynum";
            this.zdTextBoxBack_FuturesBuynum.needSelectAll = false;
            this.zdTextBoxBack_FuturesBuynum.PassworChar = '\0';
            this.zdTextBoxBack_FuturesBuynum.ReadOnly = false;
            this.zdTextBoxBack_FuturesBuynum.Size = new System.Drawing.Size(100, 22);
            this.zdTextBoxBack_FuturesBuynum.stockInfo = null;
            this.zdTextBoxBack_FuturesBuynum.TabIndex = 126;
            // 
            // zdTextBoxBack_FuturesSalenum
            // 
            this.zdTextBoxBack_FuturesSalenum.BackColor = System.Drawing.Color.Black;
            this.zdTextBoxBack_FuturesSalenum.BorderColor = System.Drawing.Color.Silver;
            this.zdTextBoxBack_FuturesSalenum.CanFuShu = false;
            this.zdTextBoxBack_FuturesSalenum.IsIntData = true;
            this.zdTextBoxBack_FuturesSalenum.Location = new System.Drawing.Point(90, 140);
            this.zdTextBoxBack_FuturesSalenum.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBoxBack_FuturesSalenum.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zdTextBoxBack_FuturesSalenum.MouseWheelChangeValue = false;
            this.zdTextBoxBack_FuturesSalenum.MultiLine = false;
            this.zdTextBoxBack_FuturesSalenum.Name = "zdTextBoxBack_FuturesSalenum";
            this.zdTextBoxBack_FuturesSalenum.needSelectAll = false;
            this.zdTextBoxBack_FuturesSalenum.PassworChar = '\0';
            this.zdTextBoxBack_FuturesSalenum.ReadOnly = false;
            this.zdTextBoxBack_FuturesSalenum.Size = new System.Drawing.Size(100, 22);
            this.zdTextBoxBack_FuturesSalenum.stockInfo = null;
            this.zdTextBoxBack_FuturesSalenum.TabIndex = 127;
            // 
            // btn_listSet
            // 
            this.btn_listSet.alpha = ((byte)(255));
            this.btn_listSet.arc = 2;
            this.btn_listSet.BorderColor = System.Drawing.Color.Silver;
            this.btn_listSet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_listSet.Location = new System.Drawing.Point(7, 48);
            this.btn_listSet.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.btn_listSet.Name = "btn_listSet";
            this.btn_listSet.needDrawXuXian = true;
            this.btn_listSet.Size = new System.Drawing.Size(87, 22);
            this.btn_listSet.TabIndex = 15;
            this.btn_listSet.Text = "港股批量设置";
            this.btn_listSet.UseVisualStyleBackColor = true;
            this.btn_listSet.Click += new System.EventHandler(this.btn_listSet_Click);
            // 
            // lbl_tradeType
            // 
            this.lbl_tradeType.AutoSize = true;
            this.lbl_tradeType.Location = new System.Drawing.Point(662, 20);
            this.lbl_tradeType.Name = "lbl_tradeType";
            this.lbl_tradeType.Size = new System.Drawing.Size(65, 12);
            this.lbl_tradeType.TabIndex = 6;
            this.lbl_tradeType.Text = "交易类型：";
            this.lbl_tradeType.Visible = false;
            // 
            // cmbtradeType_set
            // 
            this.cmbtradeType_set.arc = 4;
            this.cmbtradeType_set.BackColor = System.Drawing.Color.White;
            this.cmbtradeType_set.Color1 = System.Drawing.Color.White;
            this.cmbtradeType_set.Color2 = System.Drawing.Color.Gainsboro;
            this.cmbtradeType_set.Color3 = System.Drawing.Color.White;
            this.cmbtradeType_set.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmbtradeType_set.ColorBorder = System.Drawing.Color.White;
            this.cmbtradeType_set.ColorDropButton = System.Drawing.Color.White;
            this.cmbtradeType_set.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbtradeType_set.DropDownHeight = 200;
            this.cmbtradeType_set.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbtradeType_set.DropDownWidth = 100;
            this.cmbtradeType_set.IsDroppedDown = false;
            this.cmbtradeType_set.Location = new System.Drawing.Point(664, 39);
            this.cmbtradeType_set.Margin = new System.Windows.Forms.Padding(0);
            this.cmbtradeType_set.MaxDropDownItems = 8;
            this.cmbtradeType_set.Name = "cmbtradeType_set";
            this.cmbtradeType_set.ReadOnly = false;
            this.cmbtradeType_set.SelectedIndex = -1;
            this.cmbtradeType_set.SelectedItem = null;
            this.cmbtradeType_set.Size = new System.Drawing.Size(100, 22);
            this.cmbtradeType_set.Soreted = false;
            this.cmbtradeType_set.TabIndex = 115;
            this.cmbtradeType_set.Visible = false;
            this.cmbtradeType_set.SelectedIndexChanged += new System.EventHandler(this.cmbtradeType_set_SelectedIndexChanged);
            // 
            // panel_Contractlist
            // 
            this.panel_Contractlist.Controls.Add(this.panel_rightButton);
            this.panel_Contractlist.Controls.Add(this.dataGridView_Contractlist);
            this.panel_Contractlist.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_Contractlist.Location = new System.Drawing.Point(0, 4);
            this.panel_Contractlist.Name = "panel_Contractlist";
            this.panel_Contractlist.Size = new System.Drawing.Size(427, 348);
            this.panel_Contractlist.TabIndex = 12;
            // 
            // panel_rightButton
            // 
            this.panel_rightButton.Controls.Add(this.btn_delete);
            this.panel_rightButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_rightButton.Location = new System.Drawing.Point(0, 320);
            this.panel_rightButton.Name = "panel_rightButton";
            this.panel_rightButton.Size = new System.Drawing.Size(427, 28);
            this.panel_rightButton.TabIndex = 5;
            // 
            // btn_delete
            // 
            this.btn_delete.alpha = ((byte)(255));
            this.btn_delete.arc = 2;
            this.btn_delete.BorderColor = System.Drawing.Color.Silver;
            this.btn_delete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_delete.Location = new System.Drawing.Point(158, 4);
            this.btn_delete.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.needDrawXuXian = true;
            this.btn_delete.Size = new System.Drawing.Size(84, 22);
            this.btn_delete.TabIndex = 14;
            this.btn_delete.Text = "删 除";
            this.btn_delete.UseVisualStyleBackColor = true;
            this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
            // 
            // dataGridView_Contractlist
            // 
            this.dataGridView_Contractlist.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_Contractlist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Contractlist.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridView_Contractlist.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_Contractlist.Name = "dataGridView_Contractlist";
            this.dataGridView_Contractlist.RowTemplate.Height = 23;
            this.dataGridView_Contractlist.Size = new System.Drawing.Size(427, 320);
            this.dataGridView_Contractlist.TabIndex = 4;
            this.dataGridView_Contractlist.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView_Contractlist_MouseDoubleClick);
            // 
            // panel_type
            // 
            this.panel_type.Controls.Add(this.panel_numSet);
            this.panel_type.Controls.Add(this.panel_tradeType);
            this.panel_type.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_type.Location = new System.Drawing.Point(427, 4);
            this.panel_type.Name = "panel_type";
            this.panel_type.Size = new System.Drawing.Size(198, 348);
            this.panel_type.TabIndex = 14;
            // 
            // panel_numSet
            // 
            this.panel_numSet.Controls.Add(this.tableLayoutPanel_Com);
            this.panel_numSet.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_numSet.Location = new System.Drawing.Point(0, 197);
            this.panel_numSet.Name = "panel_numSet";
            this.panel_numSet.Size = new System.Drawing.Size(198, 150);
            this.panel_numSet.TabIndex = 1;
            // 
            // tableLayoutPanel_Com
            // 
            this.tableLayoutPanel_Com.ColumnCount = 3;
            this.tableLayoutPanel_Com.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tableLayoutPanel_Com.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel_Com.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_Com.Controls.Add(this.btn_listSet, 0, 3);
            this.tableLayoutPanel_Com.Controls.Add(this.btn_Save, 0, 1);
            this.tableLayoutPanel_Com.Controls.Add(this.btn_Close, 1, 1);
            this.tableLayoutPanel_Com.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Com.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Com.Name = "tableLayoutPanel_Com";
            this.tableLayoutPanel_Com.RowCount = 7;
            this.tableLayoutPanel_Com.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel_Com.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_Com.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel_Com.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_Com.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel_Com.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Com.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Com.Size = new System.Drawing.Size(198, 150);
            this.tableLayoutPanel_Com.TabIndex = 111;
            // 
            // btn_Save
            // 
            this.btn_Save.alpha = ((byte)(255));
            this.btn_Save.arc = 2;
            this.btn_Save.BorderColor = System.Drawing.Color.Silver;
            this.btn_Save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Save.Location = new System.Drawing.Point(7, 16);
            this.btn_Save.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.needDrawXuXian = true;
            this.btn_Save.Size = new System.Drawing.Size(87, 22);
            this.btn_Save.TabIndex = 5;
            this.btn_Save.Text = "保 存";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.alpha = ((byte)(255));
            this.btn_Close.arc = 2;
            this.btn_Close.BorderColor = System.Drawing.Color.Silver;
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.Location = new System.Drawing.Point(104, 16);
            this.btn_Close.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.needDrawXuXian = true;
            this.btn_Close.Size = new System.Drawing.Size(87, 22);
            this.btn_Close.TabIndex = 16;
            this.btn_Close.Text = "关 闭";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // FormXiaDanNumSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(644, 352);
            this.Controls.Add(this.panel_type);
            this.Controls.Add(this.panel_Contractlist);
            this.Controls.Add(this.lbl_tradeType);
            this.Controls.Add(this.cmbtradeType_set);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormXiaDanNumSet";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "下单默认量设置";
            this.ToolTipText = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormXiaDanNumSet_FormClosing);
            this.Load += new System.EventHandler(this.FormXiaDanNumSet_Load);
            this.panel_tradeType.ResumeLayout(false);
            this.tabControlEx_type.ResumeLayout(false);
            this.tabPage_stockHK.ResumeLayout(false);
            this.panel_stockHK.ResumeLayout(false);
            this.tableLayoutPanel_stockHK.ResumeLayout(false);
            this.tabPage_stockAM.ResumeLayout(false);
            this.panel_stockAM.ResumeLayout(false);
            this.tableLayoutPanel_stockAM.ResumeLayout(false);
            this.tabPage_Futures.ResumeLayout(false);
            this.panel_Futures.ResumeLayout(false);
            this.tableLayoutPanel_Futures.ResumeLayout(false);
            this.panel_Contractlist.ResumeLayout(false);
            this.panel_rightButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Contractlist)).EndInit();
            this.panel_type.ResumeLayout(false);
            this.panel_numSet.ResumeLayout(false);
            this.tableLayoutPanel_Com.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel_tradeType;
        private System.Windows.Forms.Panel panel_Contractlist;
        private DoubleBufferDataGridView dataGridView_Contractlist;
        private System.Windows.Forms.Label lbl_tradeType;
        private System.Windows.Forms.Label lbl_exchange;
        private System.Windows.Forms.Label lbl_contractNo;
        private ZDComboBox cmbtradeType_set;
        private ZDComboBox comboBox_exchange;
        private ZDComboBox comboBox_ShangPin;
        private ZDComboBox comboBox_commondity;
        private System.Windows.Forms.Panel panel_type;
        private TabControlEx tabControlEx_type;
        private System.Windows.Forms.TabPage tabPage_stockHK;
        private System.Windows.Forms.TabPage tabPage_stockAM;
        private System.Windows.Forms.TabPage tabPage_Futures;
        private System.Windows.Forms.Panel panel_stockHK;
        private System.Windows.Forms.Panel panel_stockAM;
        private System.Windows.Forms.Panel panel_Futures;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Futures;
        private System.Windows.Forms.Label lbl_ShangPin;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Com;
        private ZDButton btn_listSet;
        private ZDButton btn_Close;
        private ZDButton btn_Save;
        private ZDButton btn_delete;
        private System.Windows.Forms.Label lbl_stockHKsalenum;
        private System.Windows.Forms.Label lbl_stockHKbuynum;
        private System.Windows.Forms.Panel panel_numSet;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_stockAM;
        private System.Windows.Forms.Label label_Code_stockAM;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_stockHK;
        private System.Windows.Forms.Label label_Code_stockHK;
        private BaseLib.Input.ZDTextBox zdTextBox_searchStockHK;
        private BaseLib.Input.ZDTextBox zdTextBox_searchStockAM;
        private System.Windows.Forms.Panel panel_rightButton;
        private System.Windows.Forms.Label label_Name_stockHK;
        private ZDTextBoxBack zdTextBoxBack_stockHKName;
        private System.Windows.Forms.Label label_Name_stockAM;
        private ZDTextBoxBack zdTextBoxBack_stockAMName;
        private ZDTextBoxBack textBox_buyNum;
        private ZDTextBoxBack textBox_saleNum;
        private System.Windows.Forms.Label lbl_stockAMbuynum;
        private System.Windows.Forms.Label lbl_StockAMsalenum;
        private ZDTextBoxBack zdTextBoxBack_stockAMbuynum;
        private ZDTextBoxBack zdTextBoxBack_StockAMsalenum;
        private System.Windows.Forms.Label lbl_FuturesBuynum;
        private System.Windows.Forms.Label lbl_FuturesSalenum;
        private ZDTextBoxBack zdTextBoxBack_FuturesBuynum;
        private ZDTextBoxBack zdTextBoxBack_FuturesSalenum;
    }
}
