namespace IxviVel.ParameterSetting
{
    public partial class FormSettingQuickOrder
    {


        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPage_order = new System.Windows.Forms.TabPage();
            this.checkBox_common_order_keepdata_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.panel7 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.zdTextBox_Beyond_Same_4 = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.zdTextBox_Beyond_Same_3 = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.zdTextBox_Beyond_Same_2 = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.zdTextBox_Beyond_Diff_1 = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.zdTextBox_Beyond_Diff_2 = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.zdTextBox_Beyond_Diff_3 = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.zdTextBox_Beyond_Diff_4 = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.label_Beyond_Diff_4 = new System.Windows.Forms.Label();
            this.zdTextBox_BuyPrice_Sale_4 = new BaseLib.TelnoRio.Controls.ZDQuickKeyTextEdit();
            this.label_BuyPrice_Sale_4 = new System.Windows.Forms.Label();
            this.zdTextBox_SalePrice_Buy_4 = new BaseLib.TelnoRio.Controls.ZDQuickKeyTextEdit();
            this.label_SalePrice_Buy_4 = new System.Windows.Forms.Label();
            this.label_SalePrice_Buy_3 = new System.Windows.Forms.Label();
            this.label_BuyPrice_Sale_3 = new System.Windows.Forms.Label();
            this.label_Beyond_Diff_3 = new System.Windows.Forms.Label();
            this.label_SalePrice_Buy_2 = new System.Windows.Forms.Label();
            this.label_BuyPrice_Sale_2 = new System.Windows.Forms.Label();
            this.label_Beyond_Diff_2 = new System.Windows.Forms.Label();
            this.label_SalePrice_Buy_1 = new System.Windows.Forms.Label();
            this.label_BuyPrice_Sale_1 = new System.Windows.Forms.Label();
            this.label_Beyond_Diff_1 = new System.Windows.Forms.Label();
            this.label_BuyPrice_Buy_1 = new System.Windows.Forms.Label();
            this.label_SalePrice_Sale_1 = new System.Windows.Forms.Label();
            this.label_Beyond_Same_1 = new System.Windows.Forms.Label();
            this.label_BuyPrice_Buy_2 = new System.Windows.Forms.Label();
            this.label_SalePrice_Sale_2 = new System.Windows.Forms.Label();
            this.label_Beyond_Same_2 = new System.Windows.Forms.Label();
            this.label_BuyPrice_Buy_3 = new System.Windows.Forms.Label();
            this.label_SalePrice_Sale_3 = new System.Windows.Forms.Label();
            this.label_Beyond_Same_3 = new System.Windows.Forms.Label();
            this.label_BuyPrice_Buy_4 = new System.Windows.Forms.Label();
            this.label_SalePrice_Sale_4 = new System.Windows.Forms.Label();
            this.label_Beyond_Same_4 = new System.Windows.Forms.Label();
            this.zdTextBox_SalePrice_Buy_3 = new BaseLib.TelnoRio.Controls.ZDQuickKeyTextEdit();
            this.zdTextBox_SalePrice_Buy_2 = new BaseLib.TelnoRio.Controls.ZDQuickKeyTextEdit();
            this.zdTextBox_SalePrice_Buy_1 = new BaseLib.TelnoRio.Controls.ZDQuickKeyTextEdit();
            this.zdTextBox_BuyPrice_Buy_1 = new BaseLib.TelnoRio.Controls.ZDQuickKeyTextEdit();
            this.zdTextBox_BuyPrice_Buy_2 = new BaseLib.TelnoRio.Controls.ZDQuickKeyTextEdit();
            this.zdTextBox_BuyPrice_Buy_3 = new BaseLib.TelnoRio.Controls.ZDQuickKeyTextEdit();
            this.zdTextBox_BuyPrice_Buy_4 = new BaseLib.TelnoRio.Controls.ZDQuickKeyTextEdit();
            this.zdTextBox_BuyPrice_Sale_3 = new BaseLib.TelnoRio.Controls.ZDQuickKeyTextEdit();
            this.zdTextBox_BuyPrice_Sale_2 = new BaseLib.TelnoRio.Controls.ZDQuickKeyTextEdit();
            this.zdTextBox_BuyPrice_Sale_1 = new BaseLib.TelnoRio.Controls.ZDQuickKeyTextEdit();
            this.zdTextBox_SalePrice_Sale_1 = new BaseLib.TelnoRio.Controls.ZDQuickKeyTextEdit();
            this.zdTextBox_SalePrice_Sale_2 = new BaseLib.TelnoRio.Controls.ZDQuickKeyTextEdit();
            this.zdTextBox_SalePrice_Sale_3 = new BaseLib.TelnoRio.Controls.ZDQuickKeyTextEdit();
            this.zdTextBox_SalePrice_Sale_4 = new BaseLib.TelnoRio.Controls.ZDQuickKeyTextEdit();
            this.zdTextBox_Beyond_Same_1 = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.panel3 = new System.Windows.Forms.Panel();
            this.zdCheckBox_Multiple_Futures = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.zdTextBoxBack_Multiple_Futures = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.label_multiple_quickkey = new System.Windows.Forms.Label();
            this.zdButton_DefaultNumSet_Futures = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.lbl_pingcang = new System.Windows.Forms.Label();
            this.comboBox_common_pingcang_cancel_method = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.checkBox_common_pingcang_auto_cancel_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.checkBox_common_kaiman_auto_cancel_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.label_multiple_num = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.FormParamSet_label_title_autocancelorder = new BaseLib.TelnoRio.Controls.ZDGroupControl();
            this.panel_cancelset = new System.Windows.Forms.Panel();
            this.FormParamSet_label_title_clearPosition = new BaseLib.TelnoRio.Controls.ZDGroupControl();
            this.chk_clearposition_notice = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.txt_clearposition_priceoffset = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_orderPrice_clear = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.label_orderPrice_clear = new System.Windows.Forms.Label();
            this.txt_clearposition_quickkey = new BaseLib.TelnoRio.Controls.ZDQuickKeyTextEdit();
            this.label_clearposition_quickkey = new System.Windows.Forms.Label();
            this.FormParamSet_label_title_multiple = new BaseLib.TelnoRio.Controls.ZDGroupControl();
            this.btn_delete_quickkey = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_add_quickkey = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.txt_quickkey_key = new BaseLib.TelnoRio.Controls.ZDQuickKeyTextEdit();
            this.txt_quickkey_num = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.zdGridControl1 = new BaseLib.TelnoRio.Controls.ZDGridControl();
            this.gridView1 = new BaseLib.TelnoRio.Controls.ZDGridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FormParamSet_label_title_quickorder = new BaseLib.TelnoRio.Controls.ZDGroupControl();
            this.FormParamSet_label_title_cancelorder = new BaseLib.TelnoRio.Controls.ZDGroupControl();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.txt_order_cancel_select_quickkey = new BaseLib.TelnoRio.Controls.ZDQuickKeyTextEdit();
            this.label_cancelorderselect_tile = new System.Windows.Forms.Label();
            this.txt_order_cancel_all_quickkey = new BaseLib.TelnoRio.Controls.ZDQuickKeyTextEdit();
            this.txt_order_cancel_latest_quickkey = new BaseLib.TelnoRio.Controls.ZDQuickKeyTextEdit();
            this.label_cancelorderall_tile = new System.Windows.Forms.Label();
            this.label_cancelorderlatest_tile = new System.Windows.Forms.Label();
            this.comboBox_order_cancel_option_buysell = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.label_cancelorderoption_tile = new System.Windows.Forms.Label();
            this.txt_order_cancel_sell_quickkey = new BaseLib.TelnoRio.Controls.ZDQuickKeyTextEdit();
            this.txt__order_cancel_buy_quickkey = new BaseLib.TelnoRio.Controls.ZDQuickKeyTextEdit();
            this.label_cancelordersell_tile = new System.Windows.Forms.Label();
            this.label_cancelorderbuy_tile = new System.Windows.Forms.Label();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_order_keepdata_flag.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_Beyond_Same_4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_Beyond_Same_3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_Beyond_Same_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_Beyond_Diff_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_Beyond_Diff_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_Beyond_Diff_3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_Beyond_Diff_4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_BuyPrice_Sale_4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_SalePrice_Buy_4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_SalePrice_Buy_3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_SalePrice_Buy_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_SalePrice_Buy_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_BuyPrice_Buy_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_BuyPrice_Buy_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_BuyPrice_Buy_3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_BuyPrice_Buy_4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_BuyPrice_Sale_3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_BuyPrice_Sale_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_BuyPrice_Sale_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_SalePrice_Sale_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_SalePrice_Sale_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_SalePrice_Sale_3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_SalePrice_Sale_4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_Beyond_Same_1.Properties)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zdCheckBox_Multiple_Futures.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBoxBack_Multiple_Futures.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_common_pingcang_cancel_method.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_pingcang_auto_cancel_flag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_kaiman_auto_cancel_flag.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_label_title_autocancelorder)).BeginInit();
            this.FormParamSet_label_title_autocancelorder.SuspendLayout();
            this.panel_cancelset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_label_title_clearPosition)).BeginInit();
            this.FormParamSet_label_title_clearPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk_clearposition_notice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_clearposition_priceoffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_orderPrice_clear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_clearposition_quickkey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_label_title_multiple)).BeginInit();
            this.FormParamSet_label_title_multiple.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_quickkey_key.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_quickkey_num.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_label_title_quickorder)).BeginInit();
            this.FormParamSet_label_title_quickorder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_label_title_cancelorder)).BeginInit();
            this.FormParamSet_label_title_cancelorder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_order_cancel_select_quickkey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_order_cancel_all_quickkey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_order_cancel_latest_quickkey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_order_cancel_option_buysell.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_order_cancel_sell_quickkey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt__order_cancel_buy_quickkey.Properties)).BeginInit();
            this.xtraScrollableControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage_order
            // 
            this.tabPage_order.Location = new System.Drawing.Point(64, 4);
            this.tabPage_order.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_order.Name = "tabPage_order";
            this.tabPage_order.Size = new System.Drawing.Size(592, 294);
            this.tabPage_order.TabIndex = 0;
            this.tabPage_order.Text = "下单设置";
            this.tabPage_order.UseVisualStyleBackColor = true;
            // 
            // checkBox_common_order_keepdata_flag
            // 
            this.checkBox_common_order_keepdata_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox_common_order_keepdata_flag.Location = new System.Drawing.Point(0, 16);
            this.checkBox_common_order_keepdata_flag.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_common_order_keepdata_flag.Name = "checkBox_common_order_keepdata_flag";
            this.checkBox_common_order_keepdata_flag.Properties.Caption = "普通下单后是否需要保留下单数据";
            this.checkBox_common_order_keepdata_flag.Size = new System.Drawing.Size(215, 19);
            this.checkBox_common_order_keepdata_flag.TabIndex = 1;
            this.checkBox_common_order_keepdata_flag.UseCustomerStyle = false;
            // 
            // panel7
            // 
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 23);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(660, 23);
            this.panel7.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 7;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.zdTextBox_Beyond_Same_4, 5, 14);
            this.tableLayoutPanel2.Controls.Add(this.zdTextBox_Beyond_Same_3, 5, 12);
            this.tableLayoutPanel2.Controls.Add(this.zdTextBox_Beyond_Same_2, 5, 10);
            this.tableLayoutPanel2.Controls.Add(this.zdTextBox_Beyond_Diff_1, 5, 6);
            this.tableLayoutPanel2.Controls.Add(this.zdTextBox_Beyond_Diff_2, 5, 4);
            this.tableLayoutPanel2.Controls.Add(this.zdTextBox_Beyond_Diff_3, 5, 2);
            this.tableLayoutPanel2.Controls.Add(this.zdTextBox_Beyond_Diff_4, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_Beyond_Diff_4, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.zdTextBox_BuyPrice_Sale_4, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_BuyPrice_Sale_4, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.zdTextBox_SalePrice_Buy_4, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_SalePrice_Buy_4, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_SalePrice_Buy_3, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label_BuyPrice_Sale_3, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.label_Beyond_Diff_3, 4, 2);
            this.tableLayoutPanel2.Controls.Add(this.label_SalePrice_Buy_2, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.label_BuyPrice_Sale_2, 2, 4);
            this.tableLayoutPanel2.Controls.Add(this.label_Beyond_Diff_2, 4, 4);
            this.tableLayoutPanel2.Controls.Add(this.label_SalePrice_Buy_1, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.label_BuyPrice_Sale_1, 2, 6);
            this.tableLayoutPanel2.Controls.Add(this.label_Beyond_Diff_1, 4, 6);
            this.tableLayoutPanel2.Controls.Add(this.label_BuyPrice_Buy_1, 0, 8);
            this.tableLayoutPanel2.Controls.Add(this.label_SalePrice_Sale_1, 2, 8);
            this.tableLayoutPanel2.Controls.Add(this.label_Beyond_Same_1, 4, 8);
            this.tableLayoutPanel2.Controls.Add(this.label_BuyPrice_Buy_2, 0, 10);
            this.tableLayoutPanel2.Controls.Add(this.label_SalePrice_Sale_2, 2, 10);
            this.tableLayoutPanel2.Controls.Add(this.label_Beyond_Same_2, 4, 10);
            this.tableLayoutPanel2.Controls.Add(this.label_BuyPrice_Buy_3, 0, 12);
            this.tableLayoutPanel2.Controls.Add(this.label_SalePrice_Sale_3, 2, 12);
            this.tableLayoutPanel2.Controls.Add(this.label_Beyond_Same_3, 4, 12);
            this.tableLayoutPanel2.Controls.Add(this.label_BuyPrice_Buy_4, 0, 14);
            this.tableLayoutPanel2.Controls.Add(this.label_SalePrice_Sale_4, 2, 14);
            this.tableLayoutPanel2.Controls.Add(this.label_Beyond_Same_4, 4, 14);
            this.tableLayoutPanel2.Controls.Add(this.zdTextBox_SalePrice_Buy_3, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.zdTextBox_SalePrice_Buy_2, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.zdTextBox_SalePrice_Buy_1, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.zdTextBox_BuyPrice_Buy_1, 1, 8);
            this.tableLayoutPanel2.Controls.Add(this.zdTextBox_BuyPrice_Buy_2, 1, 10);
            this.tableLayoutPanel2.Controls.Add(this.zdTextBox_BuyPrice_Buy_3, 1, 12);
            this.tableLayoutPanel2.Controls.Add(this.zdTextBox_BuyPrice_Buy_4, 1, 14);
            this.tableLayoutPanel2.Controls.Add(this.zdTextBox_BuyPrice_Sale_3, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.zdTextBox_BuyPrice_Sale_2, 3, 4);
            this.tableLayoutPanel2.Controls.Add(this.zdTextBox_BuyPrice_Sale_1, 3, 6);
            this.tableLayoutPanel2.Controls.Add(this.zdTextBox_SalePrice_Sale_1, 3, 8);
            this.tableLayoutPanel2.Controls.Add(this.zdTextBox_SalePrice_Sale_2, 3, 10);
            this.tableLayoutPanel2.Controls.Add(this.zdTextBox_SalePrice_Sale_3, 3, 12);
            this.tableLayoutPanel2.Controls.Add(this.zdTextBox_SalePrice_Sale_4, 3, 14);
            this.tableLayoutPanel2.Controls.Add(this.zdTextBox_Beyond_Same_1, 5, 8);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(7, 25);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 15;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(859, 268);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // zdTextBox_Beyond_Same_4
            // 
            this.zdTextBox_Beyond_Same_4.EditValue = ((object)(0m));
            this.zdTextBox_Beyond_Same_4.IsIntData = false;
            this.zdTextBox_Beyond_Same_4.Location = new System.Drawing.Point(465, 228);
            this.zdTextBox_Beyond_Same_4.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_Beyond_Same_4.Name = "zdTextBox_Beyond_Same_4";
            this.zdTextBox_Beyond_Same_4.NeedResetSize = true;
            this.zdTextBox_Beyond_Same_4.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_Beyond_Same_4.Properties.Appearance.Options.UseFont = true;
            this.zdTextBox_Beyond_Same_4.Properties.AutoHeight = false;
            this.zdTextBox_Beyond_Same_4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zdTextBox_Beyond_Same_4.Size = new System.Drawing.Size(63, 24);
            this.zdTextBox_Beyond_Same_4.TabIndex = 73;
            this.zdTextBox_Beyond_Same_4.UseCustomerStyle = true;
            // 
            // zdTextBox_Beyond_Same_3
            // 
            this.zdTextBox_Beyond_Same_3.Dock = System.Windows.Forms.DockStyle.Left;
            this.zdTextBox_Beyond_Same_3.EditValue = ((object)(0m));
            this.zdTextBox_Beyond_Same_3.IsIntData = false;
            this.zdTextBox_Beyond_Same_3.Location = new System.Drawing.Point(465, 198);
            this.zdTextBox_Beyond_Same_3.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_Beyond_Same_3.Name = "zdTextBox_Beyond_Same_3";
            this.zdTextBox_Beyond_Same_3.NeedResetSize = true;
            this.zdTextBox_Beyond_Same_3.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_Beyond_Same_3.Properties.Appearance.Options.UseFont = true;
            this.zdTextBox_Beyond_Same_3.Properties.AutoHeight = false;
            this.zdTextBox_Beyond_Same_3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zdTextBox_Beyond_Same_3.Size = new System.Drawing.Size(63, 24);
            this.zdTextBox_Beyond_Same_3.TabIndex = 72;
            this.zdTextBox_Beyond_Same_3.UseCustomerStyle = true;
            // 
            // zdTextBox_Beyond_Same_2
            // 
            this.zdTextBox_Beyond_Same_2.Dock = System.Windows.Forms.DockStyle.Left;
            this.zdTextBox_Beyond_Same_2.EditValue = ((object)(0m));
            this.zdTextBox_Beyond_Same_2.IsIntData = false;
            this.zdTextBox_Beyond_Same_2.Location = new System.Drawing.Point(465, 168);
            this.zdTextBox_Beyond_Same_2.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_Beyond_Same_2.Name = "zdTextBox_Beyond_Same_2";
            this.zdTextBox_Beyond_Same_2.NeedResetSize = true;
            this.zdTextBox_Beyond_Same_2.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_Beyond_Same_2.Properties.Appearance.Options.UseFont = true;
            this.zdTextBox_Beyond_Same_2.Properties.AutoHeight = false;
            this.zdTextBox_Beyond_Same_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zdTextBox_Beyond_Same_2.Size = new System.Drawing.Size(63, 24);
            this.zdTextBox_Beyond_Same_2.TabIndex = 71;
            this.zdTextBox_Beyond_Same_2.UseCustomerStyle = true;
            // 
            // zdTextBox_Beyond_Diff_1
            // 
            this.zdTextBox_Beyond_Diff_1.Dock = System.Windows.Forms.DockStyle.Left;
            this.zdTextBox_Beyond_Diff_1.EditValue = ((object)(0m));
            this.zdTextBox_Beyond_Diff_1.IsIntData = false;
            this.zdTextBox_Beyond_Diff_1.Location = new System.Drawing.Point(465, 90);
            this.zdTextBox_Beyond_Diff_1.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_Beyond_Diff_1.Name = "zdTextBox_Beyond_Diff_1";
            this.zdTextBox_Beyond_Diff_1.NeedResetSize = true;
            this.zdTextBox_Beyond_Diff_1.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_Beyond_Diff_1.Properties.Appearance.Options.UseFont = true;
            this.zdTextBox_Beyond_Diff_1.Properties.AutoHeight = false;
            this.zdTextBox_Beyond_Diff_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zdTextBox_Beyond_Diff_1.Size = new System.Drawing.Size(63, 24);
            this.zdTextBox_Beyond_Diff_1.TabIndex = 69;
            this.zdTextBox_Beyond_Diff_1.UseCustomerStyle = true;
            // 
            // zdTextBox_Beyond_Diff_2
            // 
            this.zdTextBox_Beyond_Diff_2.Dock = System.Windows.Forms.DockStyle.Left;
            this.zdTextBox_Beyond_Diff_2.EditValue = ((object)(0m));
            this.zdTextBox_Beyond_Diff_2.IsIntData = false;
            this.zdTextBox_Beyond_Diff_2.Location = new System.Drawing.Point(465, 60);
            this.zdTextBox_Beyond_Diff_2.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_Beyond_Diff_2.Name = "zdTextBox_Beyond_Diff_2";
            this.zdTextBox_Beyond_Diff_2.NeedResetSize = true;
            this.zdTextBox_Beyond_Diff_2.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_Beyond_Diff_2.Properties.Appearance.Options.UseFont = true;
            this.zdTextBox_Beyond_Diff_2.Properties.AutoHeight = false;
            this.zdTextBox_Beyond_Diff_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zdTextBox_Beyond_Diff_2.Size = new System.Drawing.Size(63, 24);
            this.zdTextBox_Beyond_Diff_2.TabIndex = 68;
            this.zdTextBox_Beyond_Diff_2.UseCustomerStyle = true;
            // 
            // zdTextBox_Beyond_Diff_3
            // 
            this.zdTextBox_Beyond_Diff_3.Dock = System.Windows.Forms.DockStyle.Left;
            this.zdTextBox_Beyond_Diff_3.EditValue = ((object)(0m));
            this.zdTextBox_Beyond_Diff_3.Location = new System.Drawing.Point(465, 30);
            this.zdTextBox_Beyond_Diff_3.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_Beyond_Diff_3.Name = "zdTextBox_Beyond_Diff_3";
            this.zdTextBox_Beyond_Diff_3.NeedResetSize = true;
            this.zdTextBox_Beyond_Diff_3.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_Beyond_Diff_3.Properties.Appearance.Options.UseFont = true;
            this.zdTextBox_Beyond_Diff_3.Properties.AutoHeight = false;
            this.zdTextBox_Beyond_Diff_3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zdTextBox_Beyond_Diff_3.Properties.IsFloatValue = false;
            this.zdTextBox_Beyond_Diff_3.Properties.Mask.EditMask = "N00";
            this.zdTextBox_Beyond_Diff_3.Size = new System.Drawing.Size(63, 24);
            this.zdTextBox_Beyond_Diff_3.TabIndex = 67;
            this.zdTextBox_Beyond_Diff_3.UseCustomerStyle = true;
            // 
            // zdTextBox_Beyond_Diff_4
            // 
            this.zdTextBox_Beyond_Diff_4.Dock = System.Windows.Forms.DockStyle.Left;
            this.zdTextBox_Beyond_Diff_4.EditValue = ((object)(0m));
            this.zdTextBox_Beyond_Diff_4.Location = new System.Drawing.Point(465, 0);
            this.zdTextBox_Beyond_Diff_4.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_Beyond_Diff_4.Name = "zdTextBox_Beyond_Diff_4";
            this.zdTextBox_Beyond_Diff_4.NeedResetSize = true;
            this.zdTextBox_Beyond_Diff_4.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_Beyond_Diff_4.Properties.Appearance.Options.UseFont = true;
            this.zdTextBox_Beyond_Diff_4.Properties.AutoHeight = false;
            this.zdTextBox_Beyond_Diff_4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zdTextBox_Beyond_Diff_4.Properties.IsFloatValue = false;
            this.zdTextBox_Beyond_Diff_4.Properties.Mask.EditMask = "N00";
            this.zdTextBox_Beyond_Diff_4.Size = new System.Drawing.Size(64, 24);
            this.zdTextBox_Beyond_Diff_4.TabIndex = 82;
            this.zdTextBox_Beyond_Diff_4.UseCustomerStyle = true;
            // 
            // label_Beyond_Diff_4
            // 
            this.label_Beyond_Diff_4.AutoSize = true;
            this.label_Beyond_Diff_4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_Beyond_Diff_4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Beyond_Diff_4.Location = new System.Drawing.Point(375, 0);
            this.label_Beyond_Diff_4.Name = "label_Beyond_Diff_4";
            this.label_Beyond_Diff_4.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_Beyond_Diff_4.Size = new System.Drawing.Size(87, 19);
            this.label_Beyond_Diff_4.TabIndex = 81;
            this.label_Beyond_Diff_4.Text = "超价点数4：";
            this.label_Beyond_Diff_4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // zdTextBox_BuyPrice_Sale_4
            // 
            this.zdTextBox_BuyPrice_Sale_4.EditValue = "";
            this.zdTextBox_BuyPrice_Sale_4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.zdTextBox_BuyPrice_Sale_4.Key = System.Windows.Forms.Keys.None;
            this.zdTextBox_BuyPrice_Sale_4.Location = new System.Drawing.Point(279, 0);
            this.zdTextBox_BuyPrice_Sale_4.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_BuyPrice_Sale_4.Name = "zdTextBox_BuyPrice_Sale_4";
            this.zdTextBox_BuyPrice_Sale_4.NeedResetSize = true;
            this.zdTextBox_BuyPrice_Sale_4.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_BuyPrice_Sale_4.Properties.Appearance.Options.UseFont = true;
            this.zdTextBox_BuyPrice_Sale_4.Properties.AutoHeight = false;
            this.zdTextBox_BuyPrice_Sale_4.Size = new System.Drawing.Size(93, 24);
            this.zdTextBox_BuyPrice_Sale_4.TabIndex = 80;
            this.zdTextBox_BuyPrice_Sale_4.UseCustomerStyle = false;
            // 
            // label_BuyPrice_Sale_4
            // 
            this.label_BuyPrice_Sale_4.AutoSize = true;
            this.label_BuyPrice_Sale_4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_BuyPrice_Sale_4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BuyPrice_Sale_4.Location = new System.Drawing.Point(189, 0);
            this.label_BuyPrice_Sale_4.Name = "label_BuyPrice_Sale_4";
            this.label_BuyPrice_Sale_4.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_BuyPrice_Sale_4.Size = new System.Drawing.Size(87, 19);
            this.label_BuyPrice_Sale_4.TabIndex = 79;
            this.label_BuyPrice_Sale_4.Text = "买价卖出4：";
            this.label_BuyPrice_Sale_4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // zdTextBox_SalePrice_Buy_4
            // 
            this.zdTextBox_SalePrice_Buy_4.EditValue = "";
            this.zdTextBox_SalePrice_Buy_4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.zdTextBox_SalePrice_Buy_4.Key = System.Windows.Forms.Keys.None;
            this.zdTextBox_SalePrice_Buy_4.Location = new System.Drawing.Point(93, 0);
            this.zdTextBox_SalePrice_Buy_4.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_SalePrice_Buy_4.Name = "zdTextBox_SalePrice_Buy_4";
            this.zdTextBox_SalePrice_Buy_4.NeedResetSize = true;
            this.zdTextBox_SalePrice_Buy_4.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_SalePrice_Buy_4.Properties.Appearance.Options.UseFont = true;
            this.zdTextBox_SalePrice_Buy_4.Properties.AutoHeight = false;
            this.zdTextBox_SalePrice_Buy_4.Size = new System.Drawing.Size(93, 24);
            this.zdTextBox_SalePrice_Buy_4.TabIndex = 78;
            this.zdTextBox_SalePrice_Buy_4.UseCustomerStyle = false;
            // 
            // label_SalePrice_Buy_4
            // 
            this.label_SalePrice_Buy_4.AutoSize = true;
            this.label_SalePrice_Buy_4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_SalePrice_Buy_4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SalePrice_Buy_4.Location = new System.Drawing.Point(3, 0);
            this.label_SalePrice_Buy_4.Name = "label_SalePrice_Buy_4";
            this.label_SalePrice_Buy_4.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_SalePrice_Buy_4.Size = new System.Drawing.Size(87, 19);
            this.label_SalePrice_Buy_4.TabIndex = 33;
            this.label_SalePrice_Buy_4.Text = "卖价买进4：";
            this.label_SalePrice_Buy_4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SalePrice_Buy_3
            // 
            this.label_SalePrice_Buy_3.AutoSize = true;
            this.label_SalePrice_Buy_3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_SalePrice_Buy_3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SalePrice_Buy_3.Location = new System.Drawing.Point(3, 30);
            this.label_SalePrice_Buy_3.Name = "label_SalePrice_Buy_3";
            this.label_SalePrice_Buy_3.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_SalePrice_Buy_3.Size = new System.Drawing.Size(87, 19);
            this.label_SalePrice_Buy_3.TabIndex = 32;
            this.label_SalePrice_Buy_3.Text = "卖价买进3：";
            this.label_SalePrice_Buy_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BuyPrice_Sale_3
            // 
            this.label_BuyPrice_Sale_3.AutoSize = true;
            this.label_BuyPrice_Sale_3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_BuyPrice_Sale_3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BuyPrice_Sale_3.Location = new System.Drawing.Point(189, 30);
            this.label_BuyPrice_Sale_3.Name = "label_BuyPrice_Sale_3";
            this.label_BuyPrice_Sale_3.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_BuyPrice_Sale_3.Size = new System.Drawing.Size(87, 19);
            this.label_BuyPrice_Sale_3.TabIndex = 33;
            this.label_BuyPrice_Sale_3.Text = "买价卖出3：";
            this.label_BuyPrice_Sale_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Beyond_Diff_3
            // 
            this.label_Beyond_Diff_3.AutoSize = true;
            this.label_Beyond_Diff_3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_Beyond_Diff_3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Beyond_Diff_3.Location = new System.Drawing.Point(375, 30);
            this.label_Beyond_Diff_3.Name = "label_Beyond_Diff_3";
            this.label_Beyond_Diff_3.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_Beyond_Diff_3.Size = new System.Drawing.Size(87, 19);
            this.label_Beyond_Diff_3.TabIndex = 34;
            this.label_Beyond_Diff_3.Text = "超价点数3：";
            this.label_Beyond_Diff_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SalePrice_Buy_2
            // 
            this.label_SalePrice_Buy_2.AutoSize = true;
            this.label_SalePrice_Buy_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_SalePrice_Buy_2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SalePrice_Buy_2.Location = new System.Drawing.Point(3, 60);
            this.label_SalePrice_Buy_2.Name = "label_SalePrice_Buy_2";
            this.label_SalePrice_Buy_2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_SalePrice_Buy_2.Size = new System.Drawing.Size(87, 19);
            this.label_SalePrice_Buy_2.TabIndex = 35;
            this.label_SalePrice_Buy_2.Text = "卖价买进2：";
            this.label_SalePrice_Buy_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BuyPrice_Sale_2
            // 
            this.label_BuyPrice_Sale_2.AutoSize = true;
            this.label_BuyPrice_Sale_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_BuyPrice_Sale_2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BuyPrice_Sale_2.Location = new System.Drawing.Point(189, 60);
            this.label_BuyPrice_Sale_2.Name = "label_BuyPrice_Sale_2";
            this.label_BuyPrice_Sale_2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_BuyPrice_Sale_2.Size = new System.Drawing.Size(87, 19);
            this.label_BuyPrice_Sale_2.TabIndex = 36;
            this.label_BuyPrice_Sale_2.Text = "买价卖出2：";
            this.label_BuyPrice_Sale_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Beyond_Diff_2
            // 
            this.label_Beyond_Diff_2.AutoSize = true;
            this.label_Beyond_Diff_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_Beyond_Diff_2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Beyond_Diff_2.Location = new System.Drawing.Point(375, 60);
            this.label_Beyond_Diff_2.Name = "label_Beyond_Diff_2";
            this.label_Beyond_Diff_2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_Beyond_Diff_2.Size = new System.Drawing.Size(87, 19);
            this.label_Beyond_Diff_2.TabIndex = 37;
            this.label_Beyond_Diff_2.Text = "超价点数2：";
            this.label_Beyond_Diff_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SalePrice_Buy_1
            // 
            this.label_SalePrice_Buy_1.AutoSize = true;
            this.label_SalePrice_Buy_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_SalePrice_Buy_1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SalePrice_Buy_1.Location = new System.Drawing.Point(3, 90);
            this.label_SalePrice_Buy_1.Name = "label_SalePrice_Buy_1";
            this.label_SalePrice_Buy_1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_SalePrice_Buy_1.Size = new System.Drawing.Size(87, 19);
            this.label_SalePrice_Buy_1.TabIndex = 38;
            this.label_SalePrice_Buy_1.Text = "卖价买进1：";
            this.label_SalePrice_Buy_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BuyPrice_Sale_1
            // 
            this.label_BuyPrice_Sale_1.AutoSize = true;
            this.label_BuyPrice_Sale_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_BuyPrice_Sale_1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BuyPrice_Sale_1.Location = new System.Drawing.Point(189, 90);
            this.label_BuyPrice_Sale_1.Name = "label_BuyPrice_Sale_1";
            this.label_BuyPrice_Sale_1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_BuyPrice_Sale_1.Size = new System.Drawing.Size(87, 19);
            this.label_BuyPrice_Sale_1.TabIndex = 39;
            this.label_BuyPrice_Sale_1.Text = "买价卖出1：";
            this.label_BuyPrice_Sale_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Beyond_Diff_1
            // 
            this.label_Beyond_Diff_1.AutoSize = true;
            this.label_Beyond_Diff_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_Beyond_Diff_1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Beyond_Diff_1.Location = new System.Drawing.Point(375, 90);
            this.label_Beyond_Diff_1.Name = "label_Beyond_Diff_1";
            this.label_Beyond_Diff_1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_Beyond_Diff_1.Size = new System.Drawing.Size(87, 19);
            this.label_Beyond_Diff_1.TabIndex = 40;
            this.label_Beyond_Diff_1.Text = "超价点数1：";
            this.label_Beyond_Diff_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BuyPrice_Buy_1
            // 
            this.label_BuyPrice_Buy_1.AutoSize = true;
            this.label_BuyPrice_Buy_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_BuyPrice_Buy_1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BuyPrice_Buy_1.Location = new System.Drawing.Point(3, 138);
            this.label_BuyPrice_Buy_1.Name = "label_BuyPrice_Buy_1";
            this.label_BuyPrice_Buy_1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_BuyPrice_Buy_1.Size = new System.Drawing.Size(87, 19);
            this.label_BuyPrice_Buy_1.TabIndex = 41;
            this.label_BuyPrice_Buy_1.Text = "买价买进1：";
            this.label_BuyPrice_Buy_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SalePrice_Sale_1
            // 
            this.label_SalePrice_Sale_1.AutoSize = true;
            this.label_SalePrice_Sale_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_SalePrice_Sale_1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SalePrice_Sale_1.Location = new System.Drawing.Point(189, 138);
            this.label_SalePrice_Sale_1.Name = "label_SalePrice_Sale_1";
            this.label_SalePrice_Sale_1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_SalePrice_Sale_1.Size = new System.Drawing.Size(87, 19);
            this.label_SalePrice_Sale_1.TabIndex = 42;
            this.label_SalePrice_Sale_1.Text = "卖价卖出1：";
            this.label_SalePrice_Sale_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Beyond_Same_1
            // 
            this.label_Beyond_Same_1.AutoSize = true;
            this.label_Beyond_Same_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_Beyond_Same_1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Beyond_Same_1.Location = new System.Drawing.Point(375, 138);
            this.label_Beyond_Same_1.Name = "label_Beyond_Same_1";
            this.label_Beyond_Same_1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_Beyond_Same_1.Size = new System.Drawing.Size(87, 19);
            this.label_Beyond_Same_1.TabIndex = 43;
            this.label_Beyond_Same_1.Text = "超价点数1：";
            this.label_Beyond_Same_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BuyPrice_Buy_2
            // 
            this.label_BuyPrice_Buy_2.AutoSize = true;
            this.label_BuyPrice_Buy_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_BuyPrice_Buy_2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BuyPrice_Buy_2.Location = new System.Drawing.Point(3, 168);
            this.label_BuyPrice_Buy_2.Name = "label_BuyPrice_Buy_2";
            this.label_BuyPrice_Buy_2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_BuyPrice_Buy_2.Size = new System.Drawing.Size(87, 19);
            this.label_BuyPrice_Buy_2.TabIndex = 44;
            this.label_BuyPrice_Buy_2.Text = "买价买进2：";
            this.label_BuyPrice_Buy_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SalePrice_Sale_2
            // 
            this.label_SalePrice_Sale_2.AutoSize = true;
            this.label_SalePrice_Sale_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_SalePrice_Sale_2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SalePrice_Sale_2.Location = new System.Drawing.Point(189, 168);
            this.label_SalePrice_Sale_2.Name = "label_SalePrice_Sale_2";
            this.label_SalePrice_Sale_2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_SalePrice_Sale_2.Size = new System.Drawing.Size(87, 19);
            this.label_SalePrice_Sale_2.TabIndex = 45;
            this.label_SalePrice_Sale_2.Text = "卖价卖出2：";
            this.label_SalePrice_Sale_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Beyond_Same_2
            // 
            this.label_Beyond_Same_2.AutoSize = true;
            this.label_Beyond_Same_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_Beyond_Same_2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Beyond_Same_2.Location = new System.Drawing.Point(375, 168);
            this.label_Beyond_Same_2.Name = "label_Beyond_Same_2";
            this.label_Beyond_Same_2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_Beyond_Same_2.Size = new System.Drawing.Size(87, 19);
            this.label_Beyond_Same_2.TabIndex = 46;
            this.label_Beyond_Same_2.Text = "超价点数2：";
            this.label_Beyond_Same_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BuyPrice_Buy_3
            // 
            this.label_BuyPrice_Buy_3.AutoSize = true;
            this.label_BuyPrice_Buy_3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_BuyPrice_Buy_3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BuyPrice_Buy_3.Location = new System.Drawing.Point(3, 198);
            this.label_BuyPrice_Buy_3.Name = "label_BuyPrice_Buy_3";
            this.label_BuyPrice_Buy_3.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_BuyPrice_Buy_3.Size = new System.Drawing.Size(87, 19);
            this.label_BuyPrice_Buy_3.TabIndex = 47;
            this.label_BuyPrice_Buy_3.Text = "买价买进3：";
            this.label_BuyPrice_Buy_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SalePrice_Sale_3
            // 
            this.label_SalePrice_Sale_3.AutoSize = true;
            this.label_SalePrice_Sale_3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_SalePrice_Sale_3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SalePrice_Sale_3.Location = new System.Drawing.Point(189, 198);
            this.label_SalePrice_Sale_3.Name = "label_SalePrice_Sale_3";
            this.label_SalePrice_Sale_3.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_SalePrice_Sale_3.Size = new System.Drawing.Size(87, 19);
            this.label_SalePrice_Sale_3.TabIndex = 48;
            this.label_SalePrice_Sale_3.Text = "卖价卖出3：";
            this.label_SalePrice_Sale_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Beyond_Same_3
            // 
            this.label_Beyond_Same_3.AutoSize = true;
            this.label_Beyond_Same_3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_Beyond_Same_3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Beyond_Same_3.Location = new System.Drawing.Point(375, 198);
            this.label_Beyond_Same_3.Name = "label_Beyond_Same_3";
            this.label_Beyond_Same_3.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_Beyond_Same_3.Size = new System.Drawing.Size(87, 19);
            this.label_Beyond_Same_3.TabIndex = 49;
            this.label_Beyond_Same_3.Text = "超价点数3：";
            this.label_Beyond_Same_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BuyPrice_Buy_4
            // 
            this.label_BuyPrice_Buy_4.AutoSize = true;
            this.label_BuyPrice_Buy_4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_BuyPrice_Buy_4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BuyPrice_Buy_4.Location = new System.Drawing.Point(3, 228);
            this.label_BuyPrice_Buy_4.Name = "label_BuyPrice_Buy_4";
            this.label_BuyPrice_Buy_4.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_BuyPrice_Buy_4.Size = new System.Drawing.Size(87, 19);
            this.label_BuyPrice_Buy_4.TabIndex = 50;
            this.label_BuyPrice_Buy_4.Text = "买价买进4：";
            this.label_BuyPrice_Buy_4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SalePrice_Sale_4
            // 
            this.label_SalePrice_Sale_4.AutoSize = true;
            this.label_SalePrice_Sale_4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_SalePrice_Sale_4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SalePrice_Sale_4.Location = new System.Drawing.Point(189, 228);
            this.label_SalePrice_Sale_4.Name = "label_SalePrice_Sale_4";
            this.label_SalePrice_Sale_4.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_SalePrice_Sale_4.Size = new System.Drawing.Size(87, 19);
            this.label_SalePrice_Sale_4.TabIndex = 51;
            this.label_SalePrice_Sale_4.Text = "卖价卖出4：";
            this.label_SalePrice_Sale_4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Beyond_Same_4
            // 
            this.label_Beyond_Same_4.AutoSize = true;
            this.label_Beyond_Same_4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_Beyond_Same_4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Beyond_Same_4.Location = new System.Drawing.Point(375, 228);
            this.label_Beyond_Same_4.Name = "label_Beyond_Same_4";
            this.label_Beyond_Same_4.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_Beyond_Same_4.Size = new System.Drawing.Size(87, 19);
            this.label_Beyond_Same_4.TabIndex = 52;
            this.label_Beyond_Same_4.Text = "超价点数4：";
            this.label_Beyond_Same_4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // zdTextBox_SalePrice_Buy_3
            // 
            this.zdTextBox_SalePrice_Buy_3.EditValue = "";
            this.zdTextBox_SalePrice_Buy_3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.zdTextBox_SalePrice_Buy_3.Key = System.Windows.Forms.Keys.None;
            this.zdTextBox_SalePrice_Buy_3.Location = new System.Drawing.Point(93, 30);
            this.zdTextBox_SalePrice_Buy_3.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_SalePrice_Buy_3.Name = "zdTextBox_SalePrice_Buy_3";
            this.zdTextBox_SalePrice_Buy_3.NeedResetSize = true;
            this.zdTextBox_SalePrice_Buy_3.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_SalePrice_Buy_3.Properties.Appearance.Options.UseFont = true;
            this.zdTextBox_SalePrice_Buy_3.Properties.AutoHeight = false;
            this.zdTextBox_SalePrice_Buy_3.Size = new System.Drawing.Size(93, 24);
            this.zdTextBox_SalePrice_Buy_3.TabIndex = 53;
            this.zdTextBox_SalePrice_Buy_3.UseCustomerStyle = false;
            // 
            // zdTextBox_SalePrice_Buy_2
            // 
            this.zdTextBox_SalePrice_Buy_2.EditValue = "";
            this.zdTextBox_SalePrice_Buy_2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.zdTextBox_SalePrice_Buy_2.Key = System.Windows.Forms.Keys.None;
            this.zdTextBox_SalePrice_Buy_2.Location = new System.Drawing.Point(93, 60);
            this.zdTextBox_SalePrice_Buy_2.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_SalePrice_Buy_2.Name = "zdTextBox_SalePrice_Buy_2";
            this.zdTextBox_SalePrice_Buy_2.NeedResetSize = true;
            this.zdTextBox_SalePrice_Buy_2.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_SalePrice_Buy_2.Properties.Appearance.Options.UseFont = true;
            this.zdTextBox_SalePrice_Buy_2.Properties.AutoHeight = false;
            this.zdTextBox_SalePrice_Buy_2.Size = new System.Drawing.Size(93, 24);
            this.zdTextBox_SalePrice_Buy_2.TabIndex = 54;
            this.zdTextBox_SalePrice_Buy_2.UseCustomerStyle = false;
            // 
            // zdTextBox_SalePrice_Buy_1
            // 
            this.zdTextBox_SalePrice_Buy_1.EditValue = "";
            this.zdTextBox_SalePrice_Buy_1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.zdTextBox_SalePrice_Buy_1.Key = System.Windows.Forms.Keys.None;
            this.zdTextBox_SalePrice_Buy_1.Location = new System.Drawing.Point(93, 90);
            this.zdTextBox_SalePrice_Buy_1.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_SalePrice_Buy_1.Name = "zdTextBox_SalePrice_Buy_1";
            this.zdTextBox_SalePrice_Buy_1.NeedResetSize = true;
            this.zdTextBox_SalePrice_Buy_1.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_SalePrice_Buy_1.Properties.Appearance.Options.UseFont = true;
            this.zdTextBox_SalePrice_Buy_1.Properties.AutoHeight = false;
            this.zdTextBox_SalePrice_Buy_1.Size = new System.Drawing.Size(93, 24);
            this.zdTextBox_SalePrice_Buy_1.TabIndex = 55;
            this.zdTextBox_SalePrice_Buy_1.UseCustomerStyle = false;
            // 
            // zdTextBox_BuyPrice_Buy_1
            // 
            this.zdTextBox_BuyPrice_Buy_1.EditValue = "";
            this.zdTextBox_BuyPrice_Buy_1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.zdTextBox_BuyPrice_Buy_1.Key = System.Windows.Forms.Keys.None;
            this.zdTextBox_BuyPrice_Buy_1.Location = new System.Drawing.Point(93, 138);
            this.zdTextBox_BuyPrice_Buy_1.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_BuyPrice_Buy_1.Name = "zdTextBox_BuyPrice_Buy_1";
            this.zdTextBox_BuyPrice_Buy_1.NeedResetSize = true;
            this.zdTextBox_BuyPrice_Buy_1.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_BuyPrice_Buy_1.Properties.Appearance.Options.UseFont = true;
            this.zdTextBox_BuyPrice_Buy_1.Properties.AutoHeight = false;
            this.zdTextBox_BuyPrice_Buy_1.Size = new System.Drawing.Size(93, 24);
            this.zdTextBox_BuyPrice_Buy_1.TabIndex = 56;
            this.zdTextBox_BuyPrice_Buy_1.UseCustomerStyle = false;
            // 
            // zdTextBox_BuyPrice_Buy_2
            // 
            this.zdTextBox_BuyPrice_Buy_2.EditValue = "";
            this.zdTextBox_BuyPrice_Buy_2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.zdTextBox_BuyPrice_Buy_2.Key = System.Windows.Forms.Keys.None;
            this.zdTextBox_BuyPrice_Buy_2.Location = new System.Drawing.Point(93, 168);
            this.zdTextBox_BuyPrice_Buy_2.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_BuyPrice_Buy_2.Name = "zdTextBox_BuyPrice_Buy_2";
            this.zdTextBox_BuyPrice_Buy_2.NeedResetSize = true;
            this.zdTextBox_BuyPrice_Buy_2.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_BuyPrice_Buy_2.Properties.Appearance.Options.UseFont = true;
            this.zdTextBox_BuyPrice_Buy_2.Properties.AutoHeight = false;
            this.zdTextBox_BuyPrice_Buy_2.Size = new System.Drawing.Size(93, 24);
            this.zdTextBox_BuyPrice_Buy_2.TabIndex = 57;
            this.zdTextBox_BuyPrice_Buy_2.UseCustomerStyle = false;
            // 
            // zdTextBox_BuyPrice_Buy_3
            // 
            this.zdTextBox_BuyPrice_Buy_3.EditValue = "";
            this.zdTextBox_BuyPrice_Buy_3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.zdTextBox_BuyPrice_Buy_3.Key = System.Windows.Forms.Keys.None;
            this.zdTextBox_BuyPrice_Buy_3.Location = new System.Drawing.Point(93, 198);
            this.zdTextBox_BuyPrice_Buy_3.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_BuyPrice_Buy_3.Name = "zdTextBox_BuyPrice_Buy_3";
            this.zdTextBox_BuyPrice_Buy_3.NeedResetSize = true;
            this.zdTextBox_BuyPrice_Buy_3.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_BuyPrice_Buy_3.Properties.Appearance.Options.UseFont = true;
            this.zdTextBox_BuyPrice_Buy_3.Properties.AutoHeight = false;
            this.zdTextBox_BuyPrice_Buy_3.Size = new System.Drawing.Size(93, 24);
            this.zdTextBox_BuyPrice_Buy_3.TabIndex = 58;
            this.zdTextBox_BuyPrice_Buy_3.UseCustomerStyle = false;
            // 
            // zdTextBox_BuyPrice_Buy_4
            // 
            this.zdTextBox_BuyPrice_Buy_4.EditValue = "";
            this.zdTextBox_BuyPrice_Buy_4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.zdTextBox_BuyPrice_Buy_4.Key = System.Windows.Forms.Keys.None;
            this.zdTextBox_BuyPrice_Buy_4.Location = new System.Drawing.Point(93, 228);
            this.zdTextBox_BuyPrice_Buy_4.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_BuyPrice_Buy_4.Name = "zdTextBox_BuyPrice_Buy_4";
            this.zdTextBox_BuyPrice_Buy_4.NeedResetSize = true;
            this.zdTextBox_BuyPrice_Buy_4.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_BuyPrice_Buy_4.Properties.Appearance.Options.UseFont = true;
            this.zdTextBox_BuyPrice_Buy_4.Properties.AutoHeight = false;
            this.zdTextBox_BuyPrice_Buy_4.Size = new System.Drawing.Size(93, 24);
            this.zdTextBox_BuyPrice_Buy_4.TabIndex = 59;
            this.zdTextBox_BuyPrice_Buy_4.UseCustomerStyle = false;
            // 
            // zdTextBox_BuyPrice_Sale_3
            // 
            this.zdTextBox_BuyPrice_Sale_3.EditValue = "";
            this.zdTextBox_BuyPrice_Sale_3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.zdTextBox_BuyPrice_Sale_3.Key = System.Windows.Forms.Keys.None;
            this.zdTextBox_BuyPrice_Sale_3.Location = new System.Drawing.Point(279, 30);
            this.zdTextBox_BuyPrice_Sale_3.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_BuyPrice_Sale_3.Name = "zdTextBox_BuyPrice_Sale_3";
            this.zdTextBox_BuyPrice_Sale_3.NeedResetSize = true;
            this.zdTextBox_BuyPrice_Sale_3.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_BuyPrice_Sale_3.Properties.Appearance.Options.UseFont = true;
            this.zdTextBox_BuyPrice_Sale_3.Properties.AutoHeight = false;
            this.zdTextBox_BuyPrice_Sale_3.Size = new System.Drawing.Size(93, 24);
            this.zdTextBox_BuyPrice_Sale_3.TabIndex = 60;
            this.zdTextBox_BuyPrice_Sale_3.UseCustomerStyle = false;
            // 
            // zdTextBox_BuyPrice_Sale_2
            // 
            this.zdTextBox_BuyPrice_Sale_2.EditValue = "";
            this.zdTextBox_BuyPrice_Sale_2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.zdTextBox_BuyPrice_Sale_2.Key = System.Windows.Forms.Keys.None;
            this.zdTextBox_BuyPrice_Sale_2.Location = new System.Drawing.Point(279, 60);
            this.zdTextBox_BuyPrice_Sale_2.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_BuyPrice_Sale_2.Name = "zdTextBox_BuyPrice_Sale_2";
            this.zdTextBox_BuyPrice_Sale_2.NeedResetSize = true;
            this.zdTextBox_BuyPrice_Sale_2.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_BuyPrice_Sale_2.Properties.Appearance.Options.UseFont = true;
            this.zdTextBox_BuyPrice_Sale_2.Properties.AutoHeight = false;
            this.zdTextBox_BuyPrice_Sale_2.Size = new System.Drawing.Size(93, 24);
            this.zdTextBox_BuyPrice_Sale_2.TabIndex = 61;
            this.zdTextBox_BuyPrice_Sale_2.UseCustomerStyle = false;
            // 
            // zdTextBox_BuyPrice_Sale_1
            // 
            this.zdTextBox_BuyPrice_Sale_1.EditValue = "";
            this.zdTextBox_BuyPrice_Sale_1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.zdTextBox_BuyPrice_Sale_1.Key = System.Windows.Forms.Keys.None;
            this.zdTextBox_BuyPrice_Sale_1.Location = new System.Drawing.Point(279, 90);
            this.zdTextBox_BuyPrice_Sale_1.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_BuyPrice_Sale_1.Name = "zdTextBox_BuyPrice_Sale_1";
            this.zdTextBox_BuyPrice_Sale_1.NeedResetSize = true;
            this.zdTextBox_BuyPrice_Sale_1.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_BuyPrice_Sale_1.Properties.Appearance.Options.UseFont = true;
            this.zdTextBox_BuyPrice_Sale_1.Properties.AutoHeight = false;
            this.zdTextBox_BuyPrice_Sale_1.Size = new System.Drawing.Size(93, 24);
            this.zdTextBox_BuyPrice_Sale_1.TabIndex = 62;
            this.zdTextBox_BuyPrice_Sale_1.UseCustomerStyle = false;
            // 
            // zdTextBox_SalePrice_Sale_1
            // 
            this.zdTextBox_SalePrice_Sale_1.EditValue = "";
            this.zdTextBox_SalePrice_Sale_1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.zdTextBox_SalePrice_Sale_1.Key = System.Windows.Forms.Keys.None;
            this.zdTextBox_SalePrice_Sale_1.Location = new System.Drawing.Point(279, 138);
            this.zdTextBox_SalePrice_Sale_1.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_SalePrice_Sale_1.Name = "zdTextBox_SalePrice_Sale_1";
            this.zdTextBox_SalePrice_Sale_1.NeedResetSize = true;
            this.zdTextBox_SalePrice_Sale_1.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_SalePrice_Sale_1.Properties.Appearance.Options.UseFont = true;
            this.zdTextBox_SalePrice_Sale_1.Properties.AutoHeight = false;
            this.zdTextBox_SalePrice_Sale_1.Size = new System.Drawing.Size(93, 24);
            this.zdTextBox_SalePrice_Sale_1.TabIndex = 63;
            this.zdTextBox_SalePrice_Sale_1.UseCustomerStyle = false;
            // 
            // zdTextBox_SalePrice_Sale_2
            // 
            this.zdTextBox_SalePrice_Sale_2.EditValue = "";
            this.zdTextBox_SalePrice_Sale_2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.zdTextBox_SalePrice_Sale_2.Key = System.Windows.Forms.Keys.None;
            this.zdTextBox_SalePrice_Sale_2.Location = new System.Drawing.Point(279, 168);
            this.zdTextBox_SalePrice_Sale_2.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_SalePrice_Sale_2.Name = "zdTextBox_SalePrice_Sale_2";
            this.zdTextBox_SalePrice_Sale_2.NeedResetSize = true;
            this.zdTextBox_SalePrice_Sale_2.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_SalePrice_Sale_2.Properties.Appearance.Options.UseFont = true;
            this.zdTextBox_SalePrice_Sale_2.Properties.AutoHeight = false;
            this.zdTextBox_SalePrice_Sale_2.Size = new System.Drawing.Size(93, 24);
            this.zdTextBox_SalePrice_Sale_2.TabIndex = 64;
            this.zdTextBox_SalePrice_Sale_2.UseCustomerStyle = false;
            // 
            // zdTextBox_SalePrice_Sale_3
            // 
            this.zdTextBox_SalePrice_Sale_3.EditValue = "";
            this.zdTextBox_SalePrice_Sale_3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.zdTextBox_SalePrice_Sale_3.Key = System.Windows.Forms.Keys.None;
            this.zdTextBox_SalePrice_Sale_3.Location = new System.Drawing.Point(279, 198);
            this.zdTextBox_SalePrice_Sale_3.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_SalePrice_Sale_3.Name = "zdTextBox_SalePrice_Sale_3";
            this.zdTextBox_SalePrice_Sale_3.NeedResetSize = true;
            this.zdTextBox_SalePrice_Sale_3.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_SalePrice_Sale_3.Properties.Appearance.Options.UseFont = true;
            this.zdTextBox_SalePrice_Sale_3.Properties.AutoHeight = false;
            this.zdTextBox_SalePrice_Sale_3.Size = new System.Drawing.Size(93, 24);
            this.zdTextBox_SalePrice_Sale_3.TabIndex = 65;
            this.zdTextBox_SalePrice_Sale_3.UseCustomerStyle = false;
            // 
            // zdTextBox_SalePrice_Sale_4
            // 
            this.zdTextBox_SalePrice_Sale_4.EditValue = "";
            this.zdTextBox_SalePrice_Sale_4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.zdTextBox_SalePrice_Sale_4.Key = System.Windows.Forms.Keys.None;
            this.zdTextBox_SalePrice_Sale_4.Location = new System.Drawing.Point(279, 228);
            this.zdTextBox_SalePrice_Sale_4.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_SalePrice_Sale_4.Name = "zdTextBox_SalePrice_Sale_4";
            this.zdTextBox_SalePrice_Sale_4.NeedResetSize = true;
            this.zdTextBox_SalePrice_Sale_4.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_SalePrice_Sale_4.Properties.Appearance.Options.UseFont = true;
            this.zdTextBox_SalePrice_Sale_4.Properties.AutoHeight = false;
            this.zdTextBox_SalePrice_Sale_4.Size = new System.Drawing.Size(93, 24);
            this.zdTextBox_SalePrice_Sale_4.TabIndex = 66;
            this.zdTextBox_SalePrice_Sale_4.UseCustomerStyle = false;
            // 
            // zdTextBox_Beyond_Same_1
            // 
            this.zdTextBox_Beyond_Same_1.Dock = System.Windows.Forms.DockStyle.Left;
            this.zdTextBox_Beyond_Same_1.EditValue = ((object)(0m));
            this.zdTextBox_Beyond_Same_1.IsIntData = false;
            this.zdTextBox_Beyond_Same_1.Location = new System.Drawing.Point(465, 138);
            this.zdTextBox_Beyond_Same_1.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_Beyond_Same_1.Name = "zdTextBox_Beyond_Same_1";
            this.zdTextBox_Beyond_Same_1.NeedResetSize = true;
            this.zdTextBox_Beyond_Same_1.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_Beyond_Same_1.Properties.Appearance.Options.UseFont = true;
            this.zdTextBox_Beyond_Same_1.Properties.AutoHeight = false;
            this.zdTextBox_Beyond_Same_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zdTextBox_Beyond_Same_1.Size = new System.Drawing.Size(63, 24);
            this.zdTextBox_Beyond_Same_1.TabIndex = 70;
            this.zdTextBox_Beyond_Same_1.UseCustomerStyle = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.zdCheckBox_Multiple_Futures);
            this.panel3.Controls.Add(this.zdTextBoxBack_Multiple_Futures);
            this.panel3.Location = new System.Drawing.Point(633, 21);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(190, 32);
            this.panel3.TabIndex = 31;
            this.panel3.Visible = false;
            // 
            // zdCheckBox_Multiple_Futures
            // 
            this.zdCheckBox_Multiple_Futures.Location = new System.Drawing.Point(92, 10);
            this.zdCheckBox_Multiple_Futures.Name = "zdCheckBox_Multiple_Futures";
            this.zdCheckBox_Multiple_Futures.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdCheckBox_Multiple_Futures.Properties.Appearance.Options.UseFont = true;
            this.zdCheckBox_Multiple_Futures.Properties.Caption = "小数倍";
            this.zdCheckBox_Multiple_Futures.Size = new System.Drawing.Size(80, 19);
            this.zdCheckBox_Multiple_Futures.TabIndex = 4;
            this.zdCheckBox_Multiple_Futures.UseCustomerStyle = false;
            this.zdCheckBox_Multiple_Futures.Visible = false;
            // 
            // zdTextBoxBack_Multiple_Futures
            // 
            this.zdTextBoxBack_Multiple_Futures.EditValue = ((object)(0m));
            this.zdTextBoxBack_Multiple_Futures.IsIntData = false;
            this.zdTextBoxBack_Multiple_Futures.Location = new System.Drawing.Point(21, 5);
            this.zdTextBoxBack_Multiple_Futures.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBoxBack_Multiple_Futures.Name = "zdTextBoxBack_Multiple_Futures";
            this.zdTextBoxBack_Multiple_Futures.NeedResetSize = true;
            this.zdTextBoxBack_Multiple_Futures.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBoxBack_Multiple_Futures.Properties.Appearance.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.zdTextBoxBack_Multiple_Futures.Properties.Appearance.Options.UseFont = true;
            this.zdTextBoxBack_Multiple_Futures.Properties.Appearance.Options.UseForeColor = true;
            this.zdTextBoxBack_Multiple_Futures.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zdTextBoxBack_Multiple_Futures.Size = new System.Drawing.Size(59, 24);
            this.zdTextBoxBack_Multiple_Futures.TabIndex = 3;
            this.zdTextBoxBack_Multiple_Futures.UseCustomerStyle = false;
            // 
            // label_multiple_quickkey
            // 
            this.label_multiple_quickkey.AutoSize = true;
            this.label_multiple_quickkey.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_multiple_quickkey.Location = new System.Drawing.Point(328, 59);
            this.label_multiple_quickkey.Name = "label_multiple_quickkey";
            this.label_multiple_quickkey.Size = new System.Drawing.Size(49, 14);
            this.label_multiple_quickkey.TabIndex = 1;
            this.label_multiple_quickkey.Text = "快捷键";
            this.label_multiple_quickkey.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // zdButton_DefaultNumSet_Futures
            // 
            this.zdButton_DefaultNumSet_Futures.AutoSize = true;
            this.zdButton_DefaultNumSet_Futures.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_DefaultNumSet_Futures.Font = new System.Drawing.Font("宋体", 9F);
            this.zdButton_DefaultNumSet_Futures.Location = new System.Drawing.Point(436, 181);
            this.zdButton_DefaultNumSet_Futures.Name = "zdButton_DefaultNumSet_Futures";
            this.zdButton_DefaultNumSet_Futures.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.zdButton_DefaultNumSet_Futures.Size = new System.Drawing.Size(130, 28);
            this.zdButton_DefaultNumSet_Futures.TabIndex = 0;
            this.zdButton_DefaultNumSet_Futures.Text = "下单默认量设置";
            this.zdButton_DefaultNumSet_Futures.UseCustomerStyle = false;
            this.zdButton_DefaultNumSet_Futures.Click += new System.EventHandler(this.zdButton_DefaultNumSet_Click);
            // 
            // lbl_pingcang
            // 
            this.lbl_pingcang.AutoSize = true;
            this.lbl_pingcang.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_pingcang.Location = new System.Drawing.Point(155, 32);
            this.lbl_pingcang.Margin = new System.Windows.Forms.Padding(40, 10, 3, 0);
            this.lbl_pingcang.Name = "lbl_pingcang";
            this.lbl_pingcang.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lbl_pingcang.Size = new System.Drawing.Size(77, 17);
            this.lbl_pingcang.TabIndex = 0;
            this.lbl_pingcang.Text = "平仓撤单方式";
            // 
            // comboBox_common_pingcang_cancel_method
            // 
            this.comboBox_common_pingcang_cancel_method.IsNeedAutoSetColumns = true;
            this.comboBox_common_pingcang_cancel_method.IsNeedSetValue = true;
            this.comboBox_common_pingcang_cancel_method.Location = new System.Drawing.Point(235, 32);
            this.comboBox_common_pingcang_cancel_method.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.comboBox_common_pingcang_cancel_method.Name = "comboBox_common_pingcang_cancel_method";
            this.comboBox_common_pingcang_cancel_method.NeedResetSize = true;
            this.comboBox_common_pingcang_cancel_method.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_common_pingcang_cancel_method.Properties.Appearance.Options.UseFont = true;
            this.comboBox_common_pingcang_cancel_method.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_common_pingcang_cancel_method.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_common_pingcang_cancel_method.Properties.AutoHeight = false;
            this.comboBox_common_pingcang_cancel_method.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_common_pingcang_cancel_method.Properties.NullText = "";
            this.comboBox_common_pingcang_cancel_method.Size = new System.Drawing.Size(131, 24);
            this.comboBox_common_pingcang_cancel_method.TabIndex = 16;
            this.comboBox_common_pingcang_cancel_method.UseCustomerStyle = false;
            // 
            // checkBox_common_pingcang_auto_cancel_flag
            // 
            this.checkBox_common_pingcang_auto_cancel_flag.Location = new System.Drawing.Point(15, 34);
            this.checkBox_common_pingcang_auto_cancel_flag.Margin = new System.Windows.Forms.Padding(40, 12, 0, 0);
            this.checkBox_common_pingcang_auto_cancel_flag.Name = "checkBox_common_pingcang_auto_cancel_flag";
            this.checkBox_common_pingcang_auto_cancel_flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_common_pingcang_auto_cancel_flag.Properties.Appearance.Options.UseFont = true;
            this.checkBox_common_pingcang_auto_cancel_flag.Properties.AutoWidth = true;
            this.checkBox_common_pingcang_auto_cancel_flag.Properties.Caption = "平仓自动撤单";
            this.checkBox_common_pingcang_auto_cancel_flag.Size = new System.Drawing.Size(94, 19);
            this.checkBox_common_pingcang_auto_cancel_flag.TabIndex = 10;
            this.checkBox_common_pingcang_auto_cancel_flag.UseCustomerStyle = false;
            // 
            // checkBox_common_kaiman_auto_cancel_flag
            // 
            this.checkBox_common_kaiman_auto_cancel_flag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_common_kaiman_auto_cancel_flag.Location = new System.Drawing.Point(15, 13);
            this.checkBox_common_kaiman_auto_cancel_flag.Margin = new System.Windows.Forms.Padding(15, 12, 0, 0);
            this.checkBox_common_kaiman_auto_cancel_flag.Name = "checkBox_common_kaiman_auto_cancel_flag";
            this.checkBox_common_kaiman_auto_cancel_flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_common_kaiman_auto_cancel_flag.Properties.Appearance.Options.UseFont = true;
            this.checkBox_common_kaiman_auto_cancel_flag.Properties.AutoWidth = true;
            this.checkBox_common_kaiman_auto_cancel_flag.Properties.Caption = "开满自动撤单";
            this.checkBox_common_kaiman_auto_cancel_flag.Size = new System.Drawing.Size(94, 19);
            this.checkBox_common_kaiman_auto_cancel_flag.TabIndex = 9;
            this.checkBox_common_kaiman_auto_cancel_flag.UseCustomerStyle = false;
            // 
            // label_multiple_num
            // 
            this.label_multiple_num.AutoSize = true;
            this.label_multiple_num.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_multiple_num.Location = new System.Drawing.Point(433, 59);
            this.label_multiple_num.Name = "label_multiple_num";
            this.label_multiple_num.Size = new System.Drawing.Size(35, 14);
            this.label_multiple_num.TabIndex = 11;
            this.label_multiple_num.Text = "倍率";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.FormParamSet_label_title_autocancelorder, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.FormParamSet_label_title_clearPosition, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.FormParamSet_label_title_multiple, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.FormParamSet_label_title_quickorder, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.FormParamSet_label_title_cancelorder, 0, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 233F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 157F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(873, 870);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // FormParamSet_label_title_autocancelorder
            // 
            this.FormParamSet_label_title_autocancelorder.AppearanceCaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormParamSet_label_title_autocancelorder.AppearanceCaption.Options.UseFont = true;
            this.FormParamSet_label_title_autocancelorder.Controls.Add(this.panel_cancelset);
            this.FormParamSet_label_title_autocancelorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormParamSet_label_title_autocancelorder.Location = new System.Drawing.Point(0, 671);
            this.FormParamSet_label_title_autocancelorder.Margin = new System.Windows.Forms.Padding(0);
            this.FormParamSet_label_title_autocancelorder.Name = "FormParamSet_label_title_autocancelorder";
            this.FormParamSet_label_title_autocancelorder.Size = new System.Drawing.Size(873, 90);
            this.FormParamSet_label_title_autocancelorder.TabIndex = 5;
            this.FormParamSet_label_title_autocancelorder.Text = "自动撤单(仅国际期货有效)";
            this.FormParamSet_label_title_autocancelorder.UseCustomerStyle = true;
            // 
            // panel_cancelset
            // 
            this.panel_cancelset.Controls.Add(this.checkBox_common_kaiman_auto_cancel_flag);
            this.panel_cancelset.Controls.Add(this.lbl_pingcang);
            this.panel_cancelset.Controls.Add(this.comboBox_common_pingcang_cancel_method);
            this.panel_cancelset.Controls.Add(this.checkBox_common_pingcang_auto_cancel_flag);
            this.panel_cancelset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_cancelset.Location = new System.Drawing.Point(2, 20);
            this.panel_cancelset.Name = "panel_cancelset";
            this.panel_cancelset.Size = new System.Drawing.Size(869, 68);
            this.panel_cancelset.TabIndex = 78;
            // 
            // FormParamSet_label_title_clearPosition
            // 
            this.FormParamSet_label_title_clearPosition.AppearanceCaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormParamSet_label_title_clearPosition.AppearanceCaption.Options.UseFont = true;
            this.FormParamSet_label_title_clearPosition.Controls.Add(this.chk_clearposition_notice);
            this.FormParamSet_label_title_clearPosition.Controls.Add(this.txt_clearposition_priceoffset);
            this.FormParamSet_label_title_clearPosition.Controls.Add(this.label3);
            this.FormParamSet_label_title_clearPosition.Controls.Add(this.comboBox_orderPrice_clear);
            this.FormParamSet_label_title_clearPosition.Controls.Add(this.label_orderPrice_clear);
            this.FormParamSet_label_title_clearPosition.Controls.Add(this.txt_clearposition_quickkey);
            this.FormParamSet_label_title_clearPosition.Controls.Add(this.label_clearposition_quickkey);
            this.FormParamSet_label_title_clearPosition.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormParamSet_label_title_clearPosition.Location = new System.Drawing.Point(0, 771);
            this.FormParamSet_label_title_clearPosition.Margin = new System.Windows.Forms.Padding(0);
            this.FormParamSet_label_title_clearPosition.Name = "FormParamSet_label_title_clearPosition";
            this.FormParamSet_label_title_clearPosition.Size = new System.Drawing.Size(873, 89);
            this.FormParamSet_label_title_clearPosition.TabIndex = 6;
            this.FormParamSet_label_title_clearPosition.Text = "一键清仓";
            this.FormParamSet_label_title_clearPosition.UseCustomerStyle = true;
            // 
            // chk_clearposition_notice
            // 
            this.chk_clearposition_notice.Location = new System.Drawing.Point(18, 56);
            this.chk_clearposition_notice.Name = "chk_clearposition_notice";
            this.chk_clearposition_notice.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chk_clearposition_notice.Properties.Appearance.Options.UseFont = true;
            this.chk_clearposition_notice.Properties.AutoWidth = true;
            this.chk_clearposition_notice.Properties.Caption = "一键清仓弹出确认提示";
            this.chk_clearposition_notice.Size = new System.Drawing.Size(142, 19);
            this.chk_clearposition_notice.TabIndex = 75;
            this.chk_clearposition_notice.UseCustomerStyle = true;
            // 
            // txt_clearposition_priceoffset
            // 
            this.txt_clearposition_priceoffset.CanFuShu = true;
            this.txt_clearposition_priceoffset.EditValue = ((object)(0m));
            this.txt_clearposition_priceoffset.IsIntData = false;
            this.txt_clearposition_priceoffset.Location = new System.Drawing.Point(435, 26);
            this.txt_clearposition_priceoffset.Margin = new System.Windows.Forms.Padding(0);
            this.txt_clearposition_priceoffset.Name = "txt_clearposition_priceoffset";
            this.txt_clearposition_priceoffset.NeedResetSize = true;
            this.txt_clearposition_priceoffset.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_clearposition_priceoffset.Properties.Appearance.Options.UseFont = true;
            this.txt_clearposition_priceoffset.Properties.AutoHeight = false;
            this.txt_clearposition_priceoffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txt_clearposition_priceoffset.Size = new System.Drawing.Size(63, 24);
            this.txt_clearposition_priceoffset.TabIndex = 74;
            this.txt_clearposition_priceoffset.UseCustomerStyle = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(412, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 63;
            this.label3.Text = "+";
            // 
            // comboBox_orderPrice_clear
            // 
            this.comboBox_orderPrice_clear.IsNeedSetValue = true;
            this.comboBox_orderPrice_clear.Location = new System.Drawing.Point(300, 26);
            this.comboBox_orderPrice_clear.Name = "comboBox_orderPrice_clear";
            this.comboBox_orderPrice_clear.NeedResetSize = true;
            this.comboBox_orderPrice_clear.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.comboBox_orderPrice_clear.Properties.Appearance.Options.UseFont = true;
            this.comboBox_orderPrice_clear.Properties.AutoHeight = false;
            this.comboBox_orderPrice_clear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_orderPrice_clear.Properties.DisplayMember = "DisplayText";
            this.comboBox_orderPrice_clear.Properties.DropDownItemHeight = 25;
            this.comboBox_orderPrice_clear.Properties.DropDownRows = 10;
            this.comboBox_orderPrice_clear.Properties.NullText = "";
            this.comboBox_orderPrice_clear.Properties.PopupFormMinSize = new System.Drawing.Size(10, 0);
            this.comboBox_orderPrice_clear.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
            this.comboBox_orderPrice_clear.Properties.ShowFooter = false;
            this.comboBox_orderPrice_clear.Properties.ShowHeader = false;
            this.comboBox_orderPrice_clear.Properties.UseDropDownRowsAsMaxCount = true;
            this.comboBox_orderPrice_clear.Properties.ValueMember = "value";
            this.comboBox_orderPrice_clear.Size = new System.Drawing.Size(100, 24);
            this.comboBox_orderPrice_clear.TabIndex = 62;
            this.comboBox_orderPrice_clear.UseCustomerStyle = false;
            // 
            // label_orderPrice_clear
            // 
            this.label_orderPrice_clear.AutoSize = true;
            this.label_orderPrice_clear.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_orderPrice_clear.Location = new System.Drawing.Point(243, 32);
            this.label_orderPrice_clear.Name = "label_orderPrice_clear";
            this.label_orderPrice_clear.Size = new System.Drawing.Size(53, 12);
            this.label_orderPrice_clear.TabIndex = 61;
            this.label_orderPrice_clear.Text = "清仓价格";
            this.label_orderPrice_clear.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txt_clearposition_quickkey
            // 
            this.txt_clearposition_quickkey.Location = new System.Drawing.Point(100, 26);
            this.txt_clearposition_quickkey.Margin = new System.Windows.Forms.Padding(0);
            this.txt_clearposition_quickkey.Name = "txt_clearposition_quickkey";
            this.txt_clearposition_quickkey.NeedResetSize = true;
            this.txt_clearposition_quickkey.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_clearposition_quickkey.Properties.Appearance.Options.UseFont = true;
            this.txt_clearposition_quickkey.Properties.AutoHeight = false;
            this.txt_clearposition_quickkey.Size = new System.Drawing.Size(99, 24);
            this.txt_clearposition_quickkey.TabIndex = 60;
            this.txt_clearposition_quickkey.UseCustomerStyle = false;
            // 
            // label_clearposition_quickkey
            // 
            this.label_clearposition_quickkey.AutoSize = true;
            this.label_clearposition_quickkey.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_clearposition_quickkey.Location = new System.Drawing.Point(15, 32);
            this.label_clearposition_quickkey.Name = "label_clearposition_quickkey";
            this.label_clearposition_quickkey.Size = new System.Drawing.Size(65, 12);
            this.label_clearposition_quickkey.TabIndex = 0;
            this.label_clearposition_quickkey.Text = "清仓快捷键";
            this.label_clearposition_quickkey.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // FormParamSet_label_title_multiple
            // 
            this.FormParamSet_label_title_multiple.AppearanceCaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormParamSet_label_title_multiple.AppearanceCaption.Options.UseFont = true;
            this.FormParamSet_label_title_multiple.Controls.Add(this.btn_delete_quickkey);
            this.FormParamSet_label_title_multiple.Controls.Add(this.btn_add_quickkey);
            this.FormParamSet_label_title_multiple.Controls.Add(this.txt_quickkey_key);
            this.FormParamSet_label_title_multiple.Controls.Add(this.txt_quickkey_num);
            this.FormParamSet_label_title_multiple.Controls.Add(this.zdGridControl1);
            this.FormParamSet_label_title_multiple.Controls.Add(this.zdButton_DefaultNumSet_Futures);
            this.FormParamSet_label_title_multiple.Controls.Add(this.label_multiple_quickkey);
            this.FormParamSet_label_title_multiple.Controls.Add(this.label_multiple_num);
            this.FormParamSet_label_title_multiple.Controls.Add(this.panel3);
            this.FormParamSet_label_title_multiple.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormParamSet_label_title_multiple.Location = new System.Drawing.Point(0, 310);
            this.FormParamSet_label_title_multiple.Margin = new System.Windows.Forms.Padding(0);
            this.FormParamSet_label_title_multiple.Name = "FormParamSet_label_title_multiple";
            this.FormParamSet_label_title_multiple.Size = new System.Drawing.Size(873, 233);
            this.FormParamSet_label_title_multiple.TabIndex = 7;
            this.FormParamSet_label_title_multiple.Text = "下单默认量及倍率";
            this.FormParamSet_label_title_multiple.UseCustomerStyle = true;
            // 
            // btn_delete_quickkey
            // 
            this.btn_delete_quickkey.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_delete_quickkey.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_delete_quickkey.Location = new System.Drawing.Point(331, 181);
            this.btn_delete_quickkey.Name = "btn_delete_quickkey";
            this.btn_delete_quickkey.Size = new System.Drawing.Size(80, 28);
            this.btn_delete_quickkey.TabIndex = 77;
            this.btn_delete_quickkey.Text = "删除";
            this.btn_delete_quickkey.UseCustomerStyle = false;
            this.btn_delete_quickkey.Click += new System.EventHandler(this.btn_delete_quickkey_Click);
            // 
            // btn_add_quickkey
            // 
            this.btn_add_quickkey.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_add_quickkey.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_add_quickkey.Location = new System.Drawing.Point(331, 151);
            this.btn_add_quickkey.Name = "btn_add_quickkey";
            this.btn_add_quickkey.Size = new System.Drawing.Size(80, 28);
            this.btn_add_quickkey.TabIndex = 76;
            this.btn_add_quickkey.Text = "增加";
            this.btn_add_quickkey.UseCustomerStyle = false;
            this.btn_add_quickkey.Click += new System.EventHandler(this.btn_add_quickkey_Click);
            // 
            // txt_quickkey_key
            // 
            this.txt_quickkey_key.EditValue = "";
            this.txt_quickkey_key.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_quickkey_key.Key = System.Windows.Forms.Keys.None;
            this.txt_quickkey_key.Location = new System.Drawing.Point(331, 83);
            this.txt_quickkey_key.Margin = new System.Windows.Forms.Padding(0);
            this.txt_quickkey_key.Name = "txt_quickkey_key";
            this.txt_quickkey_key.NeedResetSize = true;
            this.txt_quickkey_key.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_quickkey_key.Properties.Appearance.Options.UseFont = true;
            this.txt_quickkey_key.Properties.AutoHeight = false;
            this.txt_quickkey_key.Size = new System.Drawing.Size(93, 24);
            this.txt_quickkey_key.TabIndex = 75;
            this.txt_quickkey_key.UseCustomerStyle = false;
            // 
            // txt_quickkey_num
            // 
            this.txt_quickkey_num.EditValue = ((object)(1m));
            this.txt_quickkey_num.IsIntData = false;
            this.txt_quickkey_num.Location = new System.Drawing.Point(436, 83);
            this.txt_quickkey_num.Margin = new System.Windows.Forms.Padding(0);
            this.txt_quickkey_num.Name = "txt_quickkey_num";
            this.txt_quickkey_num.NeedResetSize = true;
            this.txt_quickkey_num.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_quickkey_num.Properties.Appearance.Options.UseFont = true;
            this.txt_quickkey_num.Properties.AutoHeight = false;
            this.txt_quickkey_num.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txt_quickkey_num.Size = new System.Drawing.Size(93, 24);
            this.txt_quickkey_num.TabIndex = 74;
            this.txt_quickkey_num.UseCustomerStyle = true;
            // 
            // zdGridControl1
            // 
            this.zdGridControl1.Location = new System.Drawing.Point(14, 24);
            this.zdGridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.zdGridControl1.MainView = this.gridView1;
            this.zdGridControl1.Name = "zdGridControl1";
            this.zdGridControl1.Size = new System.Drawing.Size(291, 198);
            this.zdGridControl1.TabIndex = 32;
            this.zdGridControl1.UseCustomerStyle = true;
            this.zdGridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView1.GridControl = this.zdGridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.strFilePath = null;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "快捷键";
            this.gridColumn1.FieldName = "DisplayText";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn2.Caption = "倍率";
            this.gridColumn2.FieldName = "DefaultNum";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // FormParamSet_label_title_quickorder
            // 
            this.FormParamSet_label_title_quickorder.AppearanceCaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormParamSet_label_title_quickorder.AppearanceCaption.Options.UseFont = true;
            this.FormParamSet_label_title_quickorder.Controls.Add(this.tableLayoutPanel2);
            this.FormParamSet_label_title_quickorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormParamSet_label_title_quickorder.Location = new System.Drawing.Point(0, 0);
            this.FormParamSet_label_title_quickorder.Margin = new System.Windows.Forms.Padding(0);
            this.FormParamSet_label_title_quickorder.Name = "FormParamSet_label_title_quickorder";
            this.FormParamSet_label_title_quickorder.Padding = new System.Windows.Forms.Padding(5);
            this.FormParamSet_label_title_quickorder.Size = new System.Drawing.Size(873, 300);
            this.FormParamSet_label_title_quickorder.TabIndex = 8;
            this.FormParamSet_label_title_quickorder.Text = "快速超价(在下单版中勾选【快速】开启快捷键)";
            this.FormParamSet_label_title_quickorder.UseCustomerStyle = true;
            // 
            // FormParamSet_label_title_cancelorder
            // 
            this.FormParamSet_label_title_cancelorder.AppearanceCaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormParamSet_label_title_cancelorder.AppearanceCaption.Options.UseFont = true;
            this.FormParamSet_label_title_cancelorder.Controls.Add(this.separatorControl1);
            this.FormParamSet_label_title_cancelorder.Controls.Add(this.txt_order_cancel_select_quickkey);
            this.FormParamSet_label_title_cancelorder.Controls.Add(this.label_cancelorderselect_tile);
            this.FormParamSet_label_title_cancelorder.Controls.Add(this.txt_order_cancel_all_quickkey);
            this.FormParamSet_label_title_cancelorder.Controls.Add(this.txt_order_cancel_latest_quickkey);
            this.FormParamSet_label_title_cancelorder.Controls.Add(this.label_cancelorderall_tile);
            this.FormParamSet_label_title_cancelorder.Controls.Add(this.label_cancelorderlatest_tile);
            this.FormParamSet_label_title_cancelorder.Controls.Add(this.comboBox_order_cancel_option_buysell);
            this.FormParamSet_label_title_cancelorder.Controls.Add(this.label_cancelorderoption_tile);
            this.FormParamSet_label_title_cancelorder.Controls.Add(this.txt_order_cancel_sell_quickkey);
            this.FormParamSet_label_title_cancelorder.Controls.Add(this.txt__order_cancel_buy_quickkey);
            this.FormParamSet_label_title_cancelorder.Controls.Add(this.label_cancelordersell_tile);
            this.FormParamSet_label_title_cancelorder.Controls.Add(this.label_cancelorderbuy_tile);
            this.FormParamSet_label_title_cancelorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormParamSet_label_title_cancelorder.Location = new System.Drawing.Point(0, 553);
            this.FormParamSet_label_title_cancelorder.Margin = new System.Windows.Forms.Padding(0);
            this.FormParamSet_label_title_cancelorder.Name = "FormParamSet_label_title_cancelorder";
            this.FormParamSet_label_title_cancelorder.Size = new System.Drawing.Size(873, 108);
            this.FormParamSet_label_title_cancelorder.TabIndex = 9;
            this.FormParamSet_label_title_cancelorder.Text = "快速撤单";
            this.FormParamSet_label_title_cancelorder.UseCustomerStyle = true;
            // 
            // separatorControl1
            // 
            this.separatorControl1.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.separatorControl1.LineThickness = 1;
            this.separatorControl1.Location = new System.Drawing.Point(10, 52);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Size = new System.Drawing.Size(667, 18);
            this.separatorControl1.TabIndex = 70;
            // 
            // txt_order_cancel_select_quickkey
            // 
            this.txt_order_cancel_select_quickkey.EditValue = "";
            this.txt_order_cancel_select_quickkey.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_order_cancel_select_quickkey.Key = System.Windows.Forms.Keys.None;
            this.txt_order_cancel_select_quickkey.Location = new System.Drawing.Point(517, 72);
            this.txt_order_cancel_select_quickkey.Margin = new System.Windows.Forms.Padding(0);
            this.txt_order_cancel_select_quickkey.Name = "txt_order_cancel_select_quickkey";
            this.txt_order_cancel_select_quickkey.NeedResetSize = true;
            this.txt_order_cancel_select_quickkey.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_order_cancel_select_quickkey.Properties.Appearance.Options.UseFont = true;
            this.txt_order_cancel_select_quickkey.Properties.AutoHeight = false;
            this.txt_order_cancel_select_quickkey.Size = new System.Drawing.Size(100, 24);
            this.txt_order_cancel_select_quickkey.TabIndex = 69;
            this.txt_order_cancel_select_quickkey.UseCustomerStyle = false;
            // 
            // label_cancelorderselect_tile
            // 
            this.label_cancelorderselect_tile.AutoSize = true;
            this.label_cancelorderselect_tile.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_cancelorderselect_tile.Location = new System.Drawing.Point(449, 78);
            this.label_cancelorderselect_tile.Name = "label_cancelorderselect_tile";
            this.label_cancelorderselect_tile.Size = new System.Drawing.Size(41, 12);
            this.label_cancelorderselect_tile.TabIndex = 68;
            this.label_cancelorderselect_tile.Text = "撤选中";
            // 
            // txt_order_cancel_all_quickkey
            // 
            this.txt_order_cancel_all_quickkey.EditValue = "";
            this.txt_order_cancel_all_quickkey.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_order_cancel_all_quickkey.Key = System.Windows.Forms.Keys.None;
            this.txt_order_cancel_all_quickkey.Location = new System.Drawing.Point(300, 72);
            this.txt_order_cancel_all_quickkey.Margin = new System.Windows.Forms.Padding(0);
            this.txt_order_cancel_all_quickkey.Name = "txt_order_cancel_all_quickkey";
            this.txt_order_cancel_all_quickkey.NeedResetSize = true;
            this.txt_order_cancel_all_quickkey.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_order_cancel_all_quickkey.Properties.Appearance.Options.UseFont = true;
            this.txt_order_cancel_all_quickkey.Properties.AutoHeight = false;
            this.txt_order_cancel_all_quickkey.Size = new System.Drawing.Size(100, 24);
            this.txt_order_cancel_all_quickkey.TabIndex = 67;
            this.txt_order_cancel_all_quickkey.UseCustomerStyle = false;
            // 
            // txt_order_cancel_latest_quickkey
            // 
            this.txt_order_cancel_latest_quickkey.EditValue = "";
            this.txt_order_cancel_latest_quickkey.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_order_cancel_latest_quickkey.Key = System.Windows.Forms.Keys.None;
            this.txt_order_cancel_latest_quickkey.Location = new System.Drawing.Point(99, 72);
            this.txt_order_cancel_latest_quickkey.Margin = new System.Windows.Forms.Padding(0);
            this.txt_order_cancel_latest_quickkey.Name = "txt_order_cancel_latest_quickkey";
            this.txt_order_cancel_latest_quickkey.NeedResetSize = true;
            this.txt_order_cancel_latest_quickkey.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_order_cancel_latest_quickkey.Properties.Appearance.Options.UseFont = true;
            this.txt_order_cancel_latest_quickkey.Properties.AutoHeight = false;
            this.txt_order_cancel_latest_quickkey.Size = new System.Drawing.Size(100, 24);
            this.txt_order_cancel_latest_quickkey.TabIndex = 66;
            this.txt_order_cancel_latest_quickkey.UseCustomerStyle = false;
            // 
            // label_cancelorderall_tile
            // 
            this.label_cancelorderall_tile.AutoSize = true;
            this.label_cancelorderall_tile.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_cancelorderall_tile.Location = new System.Drawing.Point(243, 78);
            this.label_cancelorderall_tile.Name = "label_cancelorderall_tile";
            this.label_cancelorderall_tile.Size = new System.Drawing.Size(41, 12);
            this.label_cancelorderall_tile.TabIndex = 65;
            this.label_cancelorderall_tile.Text = "撤全部";
            // 
            // label_cancelorderlatest_tile
            // 
            this.label_cancelorderlatest_tile.AutoSize = true;
            this.label_cancelorderlatest_tile.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_cancelorderlatest_tile.Location = new System.Drawing.Point(15, 78);
            this.label_cancelorderlatest_tile.Name = "label_cancelorderlatest_tile";
            this.label_cancelorderlatest_tile.Size = new System.Drawing.Size(65, 12);
            this.label_cancelorderlatest_tile.TabIndex = 64;
            this.label_cancelorderlatest_tile.Text = "撤最新一笔";
            // 
            // comboBox_order_cancel_option_buysell
            // 
            this.comboBox_order_cancel_option_buysell.IsNeedAutoSetColumns = true;
            this.comboBox_order_cancel_option_buysell.IsNeedSetValue = true;
            this.comboBox_order_cancel_option_buysell.Location = new System.Drawing.Point(517, 26);
            this.comboBox_order_cancel_option_buysell.Name = "comboBox_order_cancel_option_buysell";
            this.comboBox_order_cancel_option_buysell.NeedResetSize = true;
            this.comboBox_order_cancel_option_buysell.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.comboBox_order_cancel_option_buysell.Properties.Appearance.Options.UseFont = true;
            this.comboBox_order_cancel_option_buysell.Properties.AutoHeight = false;
            this.comboBox_order_cancel_option_buysell.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_order_cancel_option_buysell.Properties.DisplayMember = "DisplayText";
            this.comboBox_order_cancel_option_buysell.Properties.DropDownItemHeight = 25;
            this.comboBox_order_cancel_option_buysell.Properties.DropDownRows = 10;
            this.comboBox_order_cancel_option_buysell.Properties.NullText = "";
            this.comboBox_order_cancel_option_buysell.Properties.PopupFormMinSize = new System.Drawing.Size(10, 0);
            this.comboBox_order_cancel_option_buysell.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
            this.comboBox_order_cancel_option_buysell.Properties.ShowFooter = false;
            this.comboBox_order_cancel_option_buysell.Properties.ShowHeader = false;
            this.comboBox_order_cancel_option_buysell.Properties.UseDropDownRowsAsMaxCount = true;
            this.comboBox_order_cancel_option_buysell.Properties.ValueMember = "value";
            this.comboBox_order_cancel_option_buysell.Size = new System.Drawing.Size(100, 24);
            this.comboBox_order_cancel_option_buysell.TabIndex = 63;
            this.comboBox_order_cancel_option_buysell.UseCustomerStyle = false;
            // 
            // label_cancelorderoption_tile
            // 
            this.label_cancelorderoption_tile.AutoSize = true;
            this.label_cancelorderoption_tile.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_cancelorderoption_tile.Location = new System.Drawing.Point(449, 32);
            this.label_cancelorderoption_tile.Name = "label_cancelorderoption_tile";
            this.label_cancelorderoption_tile.Size = new System.Drawing.Size(53, 12);
            this.label_cancelorderoption_tile.TabIndex = 62;
            this.label_cancelorderoption_tile.Text = "撤单选项";
            // 
            // txt_order_cancel_sell_quickkey
            // 
            this.txt_order_cancel_sell_quickkey.EditValue = "";
            this.txt_order_cancel_sell_quickkey.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_order_cancel_sell_quickkey.Key = System.Windows.Forms.Keys.None;
            this.txt_order_cancel_sell_quickkey.Location = new System.Drawing.Point(300, 26);
            this.txt_order_cancel_sell_quickkey.Margin = new System.Windows.Forms.Padding(0);
            this.txt_order_cancel_sell_quickkey.Name = "txt_order_cancel_sell_quickkey";
            this.txt_order_cancel_sell_quickkey.NeedResetSize = true;
            this.txt_order_cancel_sell_quickkey.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_order_cancel_sell_quickkey.Properties.Appearance.Options.UseFont = true;
            this.txt_order_cancel_sell_quickkey.Properties.AutoHeight = false;
            this.txt_order_cancel_sell_quickkey.Size = new System.Drawing.Size(100, 24);
            this.txt_order_cancel_sell_quickkey.TabIndex = 61;
            this.txt_order_cancel_sell_quickkey.UseCustomerStyle = false;
            // 
            // txt__order_cancel_buy_quickkey
            // 
            this.txt__order_cancel_buy_quickkey.EditValue = "";
            this.txt__order_cancel_buy_quickkey.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt__order_cancel_buy_quickkey.Key = System.Windows.Forms.Keys.None;
            this.txt__order_cancel_buy_quickkey.Location = new System.Drawing.Point(99, 26);
            this.txt__order_cancel_buy_quickkey.Margin = new System.Windows.Forms.Padding(0);
            this.txt__order_cancel_buy_quickkey.Name = "txt__order_cancel_buy_quickkey";
            this.txt__order_cancel_buy_quickkey.NeedResetSize = true;
            this.txt__order_cancel_buy_quickkey.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt__order_cancel_buy_quickkey.Properties.Appearance.Options.UseFont = true;
            this.txt__order_cancel_buy_quickkey.Properties.AutoHeight = false;
            this.txt__order_cancel_buy_quickkey.Size = new System.Drawing.Size(100, 24);
            this.txt__order_cancel_buy_quickkey.TabIndex = 60;
            this.txt__order_cancel_buy_quickkey.UseCustomerStyle = false;
            // 
            // label_cancelordersell_tile
            // 
            this.label_cancelordersell_tile.AutoSize = true;
            this.label_cancelordersell_tile.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_cancelordersell_tile.Location = new System.Drawing.Point(243, 32);
            this.label_cancelordersell_tile.Name = "label_cancelordersell_tile";
            this.label_cancelordersell_tile.Size = new System.Drawing.Size(41, 12);
            this.label_cancelordersell_tile.TabIndex = 13;
            this.label_cancelordersell_tile.Text = "撤卖出";
            // 
            // label_cancelorderbuy_tile
            // 
            this.label_cancelorderbuy_tile.AutoSize = true;
            this.label_cancelorderbuy_tile.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_cancelorderbuy_tile.Location = new System.Drawing.Point(15, 32);
            this.label_cancelorderbuy_tile.Name = "label_cancelorderbuy_tile";
            this.label_cancelorderbuy_tile.Size = new System.Drawing.Size(41, 12);
            this.label_cancelorderbuy_tile.TabIndex = 12;
            this.label_cancelorderbuy_tile.Text = "撤买入";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.tableLayoutPanel1);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(873, 878);
            this.xtraScrollableControl1.TabIndex = 6;
            // 
            // FormSettingQuickOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(873, 878);
            this.Controls.Add(this.xtraScrollableControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FormSettingQuickOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "参数设置";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormParamSet_FormClosing);
            this.Load += new System.EventHandler(this.FormParamSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_order_keepdata_flag.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_Beyond_Same_4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_Beyond_Same_3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_Beyond_Same_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_Beyond_Diff_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_Beyond_Diff_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_Beyond_Diff_3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_Beyond_Diff_4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_BuyPrice_Sale_4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_SalePrice_Buy_4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_SalePrice_Buy_3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_SalePrice_Buy_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_SalePrice_Buy_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_BuyPrice_Buy_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_BuyPrice_Buy_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_BuyPrice_Buy_3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_BuyPrice_Buy_4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_BuyPrice_Sale_3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_BuyPrice_Sale_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_BuyPrice_Sale_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_SalePrice_Sale_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_SalePrice_Sale_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_SalePrice_Sale_3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_SalePrice_Sale_4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_Beyond_Same_1.Properties)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zdCheckBox_Multiple_Futures.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBoxBack_Multiple_Futures.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_common_pingcang_cancel_method.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_pingcang_auto_cancel_flag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_kaiman_auto_cancel_flag.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_label_title_autocancelorder)).EndInit();
            this.FormParamSet_label_title_autocancelorder.ResumeLayout(false);
            this.panel_cancelset.ResumeLayout(false);
            this.panel_cancelset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_label_title_clearPosition)).EndInit();
            this.FormParamSet_label_title_clearPosition.ResumeLayout(false);
            this.FormParamSet_label_title_clearPosition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk_clearposition_notice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_clearposition_priceoffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_orderPrice_clear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_clearposition_quickkey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_label_title_multiple)).EndInit();
            this.FormParamSet_label_title_multiple.ResumeLayout(false);
            this.FormParamSet_label_title_multiple.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_quickkey_key.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_quickkey_num.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_label_title_quickorder)).EndInit();
            this.FormParamSet_label_title_quickorder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_label_title_cancelorder)).EndInit();
            this.FormParamSet_label_title_cancelorder.ResumeLayout(false);
            this.FormParamSet_label_title_cancelorder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_order_cancel_select_quickkey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_order_cancel_all_quickkey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_order_cancel_latest_quickkey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_order_cancel_option_buysell.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_order_cancel_sell_quickkey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt__order_cancel_buy_quickkey.Properties)).EndInit();
            this.xtraScrollableControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
