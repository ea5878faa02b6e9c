namespace IxviVel.ParameterSetting
{
    partial class FormSettingCommon
    {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSettingCommon));
            this.checkBox_common_order_keepdata_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label_quick_stockcn_order1 = new System.Windows.Forms.Label();
            this.label_quick_stockcn_buy_1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.FormParamSet_label_title_orderPrice = new BaseLib.TelnoRio.Controls.ZDGroupControl();
            this.FormParamSet_checkBox_common_order_sameprice_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.label_futures_only = new System.Windows.Forms.Label();
            this.panel_common_default_orderTYpe = new System.Windows.Forms.Panel();
            this.comboBox_common_order_default_orderType_futures_1 = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.label_common_default_orderType = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel_common_default_orderPrice = new System.Windows.Forms.Panel();
            this.comboBox_common_order_default_orderPrice_1 = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.label_common_default_orderPrice = new System.Windows.Forms.Label();
            this.FormParamSet_label_title_other = new BaseLib.TelnoRio.Controls.ZDGroupControl();
            this.panel_Number = new System.Windows.Forms.Panel();
            this.textNumber = new BaseLib.TelnoRio.Controls.ZDQuickKeyTextEdit();
            this.label_Number = new System.Windows.Forms.Label();
            this.zdCheckBoxEX_OpenPicMinute = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.panel_Normal_KuiSun = new System.Windows.Forms.Panel();
            this.label_Normal_KuiSun = new System.Windows.Forms.Label();
            this.textBox_Normal_KuiSun_Money = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.checkBox_Normal_KuiSun_AutoForceClose_Flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.FormParamSet_checkBox_common_order_hold_showpingcang_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.FormParamSet_checkBox_common_order_InnerHold_TwoRecord_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.panel_tradeMode = new System.Windows.Forms.Panel();
            this.zdTradeMode = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.label_defaultTradeMode = new System.Windows.Forms.Label();
            this.panel_AutoSelectDigit = new System.Windows.Forms.Panel();
            this.textBox_AutoSelectDigit = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.label_AutoSelectDigit = new System.Windows.Forms.Label();
            this.FormParamSet_label_title_ladder = new BaseLib.TelnoRio.Controls.ZDGroupControl();
            this.FormParamSet_checkBox_common_clickorder_multiflag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.FormParamSet_checkBox_common_clickorder_pingcang = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel_label_click_order_price_level = new System.Windows.Forms.Panel();
            this.comboBox_click_order_stop_price_level_1 = new BaseLib.TelnoRio.Controls.ZDComboBoxEdit();
            this.label_click_order_price_level = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel_click_order_price_diff = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_click_order_stop_price_diff = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.label_click_order_price_diff = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel_common_clickorder_orderMethod = new System.Windows.Forms.Panel();
            this.comboBox_OrderMethod_clickorder = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.label_common_clickorder_orderMethod = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel_common_clickorder_pricenum = new System.Windows.Forms.Panel();
            this.comboBox_marketnumber_clickorder = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.label_common_clickorder_pricenum = new System.Windows.Forms.Label();
            this.FormParamSet_label_title_common = new BaseLib.TelnoRio.Controls.ZDGroupControl();
            this.FormParamSet_checkBox_common_order_oneButton = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.FormParamSet_checkBox_common_order_clearHold_ys_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.FormParamSet_checkBox_common_order_weituosearch_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.FormParamSet_checkBox_common_order_auto_direct_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.FormParamSet_checkBox_common_order_cancel_paidui_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.FormParamSet_checkBox_common_order_cancel_paidui_same_dierect_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.FormParamSet_checkBox_common_order_keep_data_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.FormParamSet_checkBox_common_order_notice_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.FormParamSet_label_title_autoFill = new BaseLib.TelnoRio.Controls.ZDGroupControl();
            this.FormParamSet_checkBox_common_pricechange_autofillnumber_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.FormParamSet_checkBox_common_order_autofillnumber_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.FormParamSet_checkBox_common_order_dblclick_hold_autofill_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.FormParamSet_checkBox_common_order_autofill_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_order_keepdata_flag.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_label_title_orderPrice)).BeginInit();
            this.FormParamSet_label_title_orderPrice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_sameprice_flag.Properties)).BeginInit();
            this.panel_common_default_orderTYpe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_common_order_default_orderType_futures_1.Properties)).BeginInit();
            this.panel_common_default_orderPrice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_common_order_default_orderPrice_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_label_title_other)).BeginInit();
            this.FormParamSet_label_title_other.SuspendLayout();
            this.panel_Number.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdCheckBoxEX_OpenPicMinute.Properties)).BeginInit();
            this.panel_Normal_KuiSun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_Normal_KuiSun_Money.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_Normal_KuiSun_AutoForceClose_Flag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_hold_showpingcang_flag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_InnerHold_TwoRecord_flag.Properties)).BeginInit();
            this.panel_tradeMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zdTradeMode.Properties)).BeginInit();
            this.panel_AutoSelectDigit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_AutoSelectDigit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_label_title_ladder)).BeginInit();
            this.FormParamSet_label_title_ladder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_clickorder_multiflag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_clickorder_pingcang.Properties)).BeginInit();
            this.panel_label_click_order_price_level.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_click_order_stop_price_level_1.Properties)).BeginInit();
            this.panel_click_order_price_diff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_click_order_stop_price_diff.Properties)).BeginInit();
            this.panel_common_clickorder_orderMethod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_OrderMethod_clickorder.Properties)).BeginInit();
            this.panel_common_clickorder_pricenum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_marketnumber_clickorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_label_title_common)).BeginInit();
            this.FormParamSet_label_title_common.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_oneButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_clearHold_ys_flag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_weituosearch_flag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_auto_direct_flag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_cancel_paidui_flag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_cancel_paidui_same_dierect_flag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_keep_data_flag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_notice_flag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_label_title_autoFill)).BeginInit();
            this.FormParamSet_label_title_autoFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_pricechange_autofillnumber_flag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_autofillnumber_flag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_dblclick_hold_autofill_flag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_autofill_flag.Properties)).BeginInit();
            this.SuspendLayout();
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
            // label_quick_stockcn_order1
            // 
            this.label_quick_stockcn_order1.Location = new System.Drawing.Point(0, 0);
            this.label_quick_stockcn_order1.Name = "label_quick_stockcn_order1";
            this.label_quick_stockcn_order1.Size = new System.Drawing.Size(100, 23);
            this.label_quick_stockcn_order1.TabIndex = 0;
            // 
            // label_quick_stockcn_buy_1
            // 
            this.label_quick_stockcn_buy_1.Location = new System.Drawing.Point(0, 0);
            this.label_quick_stockcn_buy_1.Name = "label_quick_stockcn_buy_1";
            this.label_quick_stockcn_buy_1.Size = new System.Drawing.Size(100, 23);
            this.label_quick_stockcn_buy_1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1262, 613);
            this.panel1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.Controls.Add(this.FormParamSet_label_title_orderPrice, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.FormParamSet_label_title_other, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.FormParamSet_label_title_ladder, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.FormParamSet_label_title_common, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.FormParamSet_label_title_autoFill, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1262, 613);
            this.tableLayoutPanel1.TabIndex = 41;
            // 
            // FormParamSet_label_title_orderPrice
            // 
            this.FormParamSet_label_title_orderPrice.AppearanceCaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormParamSet_label_title_orderPrice.AppearanceCaption.Options.UseFont = true;
            this.FormParamSet_label_title_orderPrice.Controls.Add(this.FormParamSet_checkBox_common_order_sameprice_flag);
            this.FormParamSet_label_title_orderPrice.Controls.Add(this.label_futures_only);
            this.FormParamSet_label_title_orderPrice.Controls.Add(this.panel_common_default_orderTYpe);
            this.FormParamSet_label_title_orderPrice.Controls.Add(this.panel2);
            this.FormParamSet_label_title_orderPrice.Controls.Add(this.panel_common_default_orderPrice);
            this.FormParamSet_label_title_orderPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormParamSet_label_title_orderPrice.Location = new System.Drawing.Point(0, 0);
            this.FormParamSet_label_title_orderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.FormParamSet_label_title_orderPrice.Name = "FormParamSet_label_title_orderPrice";
            this.FormParamSet_label_title_orderPrice.Padding = new System.Windows.Forms.Padding(15, 10, 0, 0);
            this.FormParamSet_label_title_orderPrice.Size = new System.Drawing.Size(500, 200);
            this.FormParamSet_label_title_orderPrice.TabIndex = 36;
            this.FormParamSet_label_title_orderPrice.Text = "委托价格";
            this.FormParamSet_label_title_orderPrice.UseCustomerStyle = true;
            // 
            // FormParamSet_checkBox_common_order_sameprice_flag
            // 
            this.FormParamSet_checkBox_common_order_sameprice_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormParamSet_checkBox_common_order_sameprice_flag.Location = new System.Drawing.Point(17, 101);
            this.FormParamSet_checkBox_common_order_sameprice_flag.Margin = new System.Windows.Forms.Padding(0);
            this.FormParamSet_checkBox_common_order_sameprice_flag.Name = "FormParamSet_checkBox_common_order_sameprice_flag";
            this.FormParamSet_checkBox_common_order_sameprice_flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormParamSet_checkBox_common_order_sameprice_flag.Properties.Appearance.Options.UseFont = true;
            this.FormParamSet_checkBox_common_order_sameprice_flag.Properties.AutoHeight = false;
            this.FormParamSet_checkBox_common_order_sameprice_flag.Properties.Caption = "委托价格与行情对盘价同步刷新";
            this.FormParamSet_checkBox_common_order_sameprice_flag.Size = new System.Drawing.Size(481, 37);
            this.FormParamSet_checkBox_common_order_sameprice_flag.TabIndex = 5;
            this.FormParamSet_checkBox_common_order_sameprice_flag.UseCustomerStyle = true;
            this.FormParamSet_checkBox_common_order_sameprice_flag.Visible = false;
            // 
            // label_futures_only
            // 
            this.label_futures_only.AutoSize = true;
            this.label_futures_only.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_futures_only.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_futures_only.Location = new System.Drawing.Point(17, 84);
            this.label_futures_only.Name = "label_futures_only";
            this.label_futures_only.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_futures_only.Size = new System.Drawing.Size(77, 17);
            this.label_futures_only.TabIndex = 23;
            this.label_futures_only.Text = "(仅国际期货)";
            // 
            // panel_common_default_orderTYpe
            // 
            this.panel_common_default_orderTYpe.Controls.Add(this.comboBox_common_order_default_orderType_futures_1);
            this.panel_common_default_orderTYpe.Controls.Add(this.label_common_default_orderType);
            this.panel_common_default_orderTYpe.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_common_default_orderTYpe.Location = new System.Drawing.Point(17, 60);
            this.panel_common_default_orderTYpe.Name = "panel_common_default_orderTYpe";
            this.panel_common_default_orderTYpe.Size = new System.Drawing.Size(481, 24);
            this.panel_common_default_orderTYpe.TabIndex = 22;
            // 
            // comboBox_common_order_default_orderType_futures_1
            // 
            this.comboBox_common_order_default_orderType_futures_1.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboBox_common_order_default_orderType_futures_1.IsNeedAutoSetColumns = true;
            this.comboBox_common_order_default_orderType_futures_1.IsNeedSetValue = true;
            this.comboBox_common_order_default_orderType_futures_1.Location = new System.Drawing.Point(91, 0);
            this.comboBox_common_order_default_orderType_futures_1.Name = "comboBox_common_order_default_orderType_futures_1";
            this.comboBox_common_order_default_orderType_futures_1.NeedResetSize = true;
            this.comboBox_common_order_default_orderType_futures_1.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_common_order_default_orderType_futures_1.Properties.Appearance.Options.UseFont = true;
            this.comboBox_common_order_default_orderType_futures_1.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_common_order_default_orderType_futures_1.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_common_order_default_orderType_futures_1.Properties.AutoHeight = false;
            this.comboBox_common_order_default_orderType_futures_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_common_order_default_orderType_futures_1.Properties.NullText = "";
            this.comboBox_common_order_default_orderType_futures_1.Properties.ShowFooter = false;
            this.comboBox_common_order_default_orderType_futures_1.Properties.ShowHeader = false;
            this.comboBox_common_order_default_orderType_futures_1.Properties.ValueMember = "value";
            this.comboBox_common_order_default_orderType_futures_1.Size = new System.Drawing.Size(150, 24);
            this.comboBox_common_order_default_orderType_futures_1.TabIndex = 1;
            this.comboBox_common_order_default_orderType_futures_1.UseCustomerStyle = false;
            // 
            // label_common_default_orderType
            // 
            this.label_common_default_orderType.AutoSize = true;
            this.label_common_default_orderType.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_common_default_orderType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_common_default_orderType.Location = new System.Drawing.Point(0, 0);
            this.label_common_default_orderType.Name = "label_common_default_orderType";
            this.label_common_default_orderType.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_common_default_orderType.Size = new System.Drawing.Size(91, 19);
            this.label_common_default_orderType.TabIndex = 0;
            this.label_common_default_orderType.Text = "默认订单类型";
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(17, 54);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(481, 6);
            this.panel2.TabIndex = 24;
            // 
            // panel_common_default_orderPrice
            // 
            this.panel_common_default_orderPrice.Controls.Add(this.comboBox_common_order_default_orderPrice_1);
            this.panel_common_default_orderPrice.Controls.Add(this.label_common_default_orderPrice);
            this.panel_common_default_orderPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_common_default_orderPrice.Location = new System.Drawing.Point(17, 30);
            this.panel_common_default_orderPrice.Name = "panel_common_default_orderPrice";
            this.panel_common_default_orderPrice.Size = new System.Drawing.Size(481, 24);
            this.panel_common_default_orderPrice.TabIndex = 21;
            // 
            // comboBox_common_order_default_orderPrice_1
            // 
            this.comboBox_common_order_default_orderPrice_1.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboBox_common_order_default_orderPrice_1.IsNeedAutoSetColumns = true;
            this.comboBox_common_order_default_orderPrice_1.IsNeedSetValue = true;
            this.comboBox_common_order_default_orderPrice_1.Location = new System.Drawing.Point(91, 0);
            this.comboBox_common_order_default_orderPrice_1.Name = "comboBox_common_order_default_orderPrice_1";
            this.comboBox_common_order_default_orderPrice_1.NeedResetSize = true;
            this.comboBox_common_order_default_orderPrice_1.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_common_order_default_orderPrice_1.Properties.Appearance.Options.UseFont = true;
            this.comboBox_common_order_default_orderPrice_1.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_common_order_default_orderPrice_1.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_common_order_default_orderPrice_1.Properties.AutoHeight = false;
            this.comboBox_common_order_default_orderPrice_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_common_order_default_orderPrice_1.Properties.DisplayMember = "DisplayText";
            this.comboBox_common_order_default_orderPrice_1.Properties.NullText = "";
            this.comboBox_common_order_default_orderPrice_1.Properties.ShowFooter = false;
            this.comboBox_common_order_default_orderPrice_1.Properties.ShowHeader = false;
            this.comboBox_common_order_default_orderPrice_1.Properties.ValueMember = "value";
            this.comboBox_common_order_default_orderPrice_1.Size = new System.Drawing.Size(150, 24);
            this.comboBox_common_order_default_orderPrice_1.TabIndex = 1;
            this.comboBox_common_order_default_orderPrice_1.UseCustomerStyle = false;
            // 
            // label_common_default_orderPrice
            // 
            this.label_common_default_orderPrice.AutoSize = true;
            this.label_common_default_orderPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_common_default_orderPrice.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_common_default_orderPrice.Location = new System.Drawing.Point(0, 0);
            this.label_common_default_orderPrice.Name = "label_common_default_orderPrice";
            this.label_common_default_orderPrice.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_common_default_orderPrice.Size = new System.Drawing.Size(91, 19);
            this.label_common_default_orderPrice.TabIndex = 0;
            this.label_common_default_orderPrice.Text = "默认委托价格";
            // 
            // FormParamSet_label_title_other
            // 
            this.FormParamSet_label_title_other.AppearanceCaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormParamSet_label_title_other.AppearanceCaption.Options.UseFont = true;
            this.tableLayoutPanel1.SetColumnSpan(this.FormParamSet_label_title_other, 3);
            this.FormParamSet_label_title_other.Controls.Add(this.panel_Number);
            this.FormParamSet_label_title_other.Controls.Add(this.zdCheckBoxEX_OpenPicMinute);
            this.FormParamSet_label_title_other.Controls.Add(this.panel_Normal_KuiSun);
            this.FormParamSet_label_title_other.Controls.Add(this.FormParamSet_checkBox_common_order_hold_showpingcang_flag);
            this.FormParamSet_label_title_other.Controls.Add(this.FormParamSet_checkBox_common_order_InnerHold_TwoRecord_flag);
            this.FormParamSet_label_title_other.Controls.Add(this.panel_tradeMode);
            this.FormParamSet_label_title_other.Controls.Add(this.panel_AutoSelectDigit);
            this.FormParamSet_label_title_other.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormParamSet_label_title_other.Location = new System.Drawing.Point(0, 395);
            this.FormParamSet_label_title_other.Margin = new System.Windows.Forms.Padding(0);
            this.FormParamSet_label_title_other.Name = "FormParamSet_label_title_other";
            this.FormParamSet_label_title_other.Padding = new System.Windows.Forms.Padding(15, 10, 0, 0);
            this.FormParamSet_label_title_other.Size = new System.Drawing.Size(1262, 198);
            this.FormParamSet_label_title_other.TabIndex = 37;
            this.FormParamSet_label_title_other.Text = "其他设置";
            this.FormParamSet_label_title_other.UseCustomerStyle = true;
            // 
            // panel_Number
            // 
            this.panel_Number.Controls.Add(this.textNumber);
            this.panel_Number.Controls.Add(this.label_Number);
            this.panel_Number.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Number.Location = new System.Drawing.Point(17, 165);
            this.panel_Number.Name = "panel_Number";
            this.panel_Number.Size = new System.Drawing.Size(1243, 24);
            this.panel_Number.TabIndex = 45;
            // 
            // textNumber
            // 
            this.textNumber.Dock = System.Windows.Forms.DockStyle.Left;
            this.textNumber.EditValue = "";
            this.textNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textNumber.Key = System.Windows.Forms.Keys.None;
            this.textNumber.Location = new System.Drawing.Point(203, 0);
            this.textNumber.Margin = new System.Windows.Forms.Padding(0);
            this.textNumber.Name = "textNumber";
            this.textNumber.NeedResetSize = true;
            this.textNumber.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textNumber.Properties.Appearance.Options.UseFont = true;
            this.textNumber.Properties.AutoHeight = false;
            this.textNumber.Size = new System.Drawing.Size(80, 24);
            this.textNumber.TabIndex = 20;
            this.textNumber.UseCustomerStyle = false;
            // 
            // label_Number
            // 
            this.label_Number.AutoSize = true;
            this.label_Number.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Number.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Number.Location = new System.Drawing.Point(0, 0);
            this.label_Number.Name = "label_Number";
            this.label_Number.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_Number.Size = new System.Drawing.Size(203, 19);
            this.label_Number.TabIndex = 0;
            this.label_Number.Text = "使用快捷键定位委托数量文本框";
            this.label_Number.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // zdCheckBoxEX_OpenPicMinute
            // 
            this.zdCheckBoxEX_OpenPicMinute.Dock = System.Windows.Forms.DockStyle.Top;
            this.zdCheckBoxEX_OpenPicMinute.Location = new System.Drawing.Point(17, 146);
            this.zdCheckBoxEX_OpenPicMinute.Margin = new System.Windows.Forms.Padding(0);
            this.zdCheckBoxEX_OpenPicMinute.Name = "zdCheckBoxEX_OpenPicMinute";
            this.zdCheckBoxEX_OpenPicMinute.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdCheckBoxEX_OpenPicMinute.Properties.Appearance.Options.UseFont = true;
            this.zdCheckBoxEX_OpenPicMinute.Properties.Caption = "双击行情打开分时图";
            this.zdCheckBoxEX_OpenPicMinute.Size = new System.Drawing.Size(1243, 19);
            this.zdCheckBoxEX_OpenPicMinute.TabIndex = 43;
            this.zdCheckBoxEX_OpenPicMinute.UseCustomerStyle = true;
            // 
            // panel_Normal_KuiSun
            // 
            this.panel_Normal_KuiSun.Controls.Add(this.label_Normal_KuiSun);
            this.panel_Normal_KuiSun.Controls.Add(this.textBox_Normal_KuiSun_Money);
            this.panel_Normal_KuiSun.Controls.Add(this.checkBox_Normal_KuiSun_AutoForceClose_Flag);
            this.panel_Normal_KuiSun.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Normal_KuiSun.Location = new System.Drawing.Point(17, 122);
            this.panel_Normal_KuiSun.Name = "panel_Normal_KuiSun";
            this.panel_Normal_KuiSun.Size = new System.Drawing.Size(1243, 24);
            this.panel_Normal_KuiSun.TabIndex = 31;
            // 
            // label_Normal_KuiSun
            // 
            this.label_Normal_KuiSun.AutoSize = true;
            this.label_Normal_KuiSun.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Normal_KuiSun.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Normal_KuiSun.Location = new System.Drawing.Point(349, 0);
            this.label_Normal_KuiSun.Name = "label_Normal_KuiSun";
            this.label_Normal_KuiSun.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_Normal_KuiSun.Size = new System.Drawing.Size(259, 19);
            this.label_Normal_KuiSun.TabIndex = 0;
            this.label_Normal_KuiSun.Text = "时，自动强平，并且禁止当日继续交易。";
            this.label_Normal_KuiSun.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Normal_KuiSun_Money
            // 
            this.textBox_Normal_KuiSun_Money.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_Normal_KuiSun_Money.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_Normal_KuiSun_Money.Location = new System.Drawing.Point(199, 0);
            this.textBox_Normal_KuiSun_Money.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_Normal_KuiSun_Money.MaximumSize = new System.Drawing.Size(150, 24);
            this.textBox_Normal_KuiSun_Money.MinimumSize = new System.Drawing.Size(150, 24);
            this.textBox_Normal_KuiSun_Money.Name = "textBox_Normal_KuiSun_Money";
            this.textBox_Normal_KuiSun_Money.NeedResetSize = true;
            this.textBox_Normal_KuiSun_Money.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Normal_KuiSun_Money.Properties.Appearance.Options.UseFont = true;
            this.textBox_Normal_KuiSun_Money.Size = new System.Drawing.Size(150, 20);
            this.textBox_Normal_KuiSun_Money.TabIndex = 19;
            this.textBox_Normal_KuiSun_Money.UseCustomerStyle = false;
            // 
            // checkBox_Normal_KuiSun_AutoForceClose_Flag
            // 
            this.checkBox_Normal_KuiSun_AutoForceClose_Flag.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBox_Normal_KuiSun_AutoForceClose_Flag.Location = new System.Drawing.Point(0, 0);
            this.checkBox_Normal_KuiSun_AutoForceClose_Flag.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_Normal_KuiSun_AutoForceClose_Flag.Name = "checkBox_Normal_KuiSun_AutoForceClose_Flag";
            this.checkBox_Normal_KuiSun_AutoForceClose_Flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_Normal_KuiSun_AutoForceClose_Flag.Properties.Appearance.Options.UseFont = true;
            this.checkBox_Normal_KuiSun_AutoForceClose_Flag.Properties.AutoHeight = false;
            this.checkBox_Normal_KuiSun_AutoForceClose_Flag.Properties.Caption = "国际期货当日基币亏损达到";
            this.checkBox_Normal_KuiSun_AutoForceClose_Flag.Size = new System.Drawing.Size(199, 24);
            this.checkBox_Normal_KuiSun_AutoForceClose_Flag.TabIndex = 18;
            this.checkBox_Normal_KuiSun_AutoForceClose_Flag.UseCustomerStyle = true;
            // 
            // FormParamSet_checkBox_common_order_hold_showpingcang_flag
            // 
            this.FormParamSet_checkBox_common_order_hold_showpingcang_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormParamSet_checkBox_common_order_hold_showpingcang_flag.Location = new System.Drawing.Point(17, 103);
            this.FormParamSet_checkBox_common_order_hold_showpingcang_flag.Margin = new System.Windows.Forms.Padding(0);
            this.FormParamSet_checkBox_common_order_hold_showpingcang_flag.Name = "FormParamSet_checkBox_common_order_hold_showpingcang_flag";
            this.FormParamSet_checkBox_common_order_hold_showpingcang_flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormParamSet_checkBox_common_order_hold_showpingcang_flag.Properties.Appearance.Options.UseFont = true;
            this.FormParamSet_checkBox_common_order_hold_showpingcang_flag.Properties.Caption = "持仓查询显示平仓功能按钮";
            this.FormParamSet_checkBox_common_order_hold_showpingcang_flag.Size = new System.Drawing.Size(1243, 19);
            this.FormParamSet_checkBox_common_order_hold_showpingcang_flag.TabIndex = 14;
            this.FormParamSet_checkBox_common_order_hold_showpingcang_flag.UseCustomerStyle = true;
            // 
            // FormParamSet_checkBox_common_order_InnerHold_TwoRecord_flag
            // 
            this.FormParamSet_checkBox_common_order_InnerHold_TwoRecord_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormParamSet_checkBox_common_order_InnerHold_TwoRecord_flag.Location = new System.Drawing.Point(17, 84);
            this.FormParamSet_checkBox_common_order_InnerHold_TwoRecord_flag.Margin = new System.Windows.Forms.Padding(0);
            this.FormParamSet_checkBox_common_order_InnerHold_TwoRecord_flag.Name = "FormParamSet_checkBox_common_order_InnerHold_TwoRecord_flag";
            this.FormParamSet_checkBox_common_order_InnerHold_TwoRecord_flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormParamSet_checkBox_common_order_InnerHold_TwoRecord_flag.Properties.Appearance.Options.UseFont = true;
            this.FormParamSet_checkBox_common_order_InnerHold_TwoRecord_flag.Properties.Caption = "国内期货持仓的多仓、空仓分开显示";
            this.FormParamSet_checkBox_common_order_InnerHold_TwoRecord_flag.Size = new System.Drawing.Size(1243, 19);
            this.FormParamSet_checkBox_common_order_InnerHold_TwoRecord_flag.TabIndex = 11;
            this.FormParamSet_checkBox_common_order_InnerHold_TwoRecord_flag.UseCustomerStyle = true;
            this.FormParamSet_checkBox_common_order_InnerHold_TwoRecord_flag.Visible = false;
            // 
            // panel_tradeMode
            // 
            this.panel_tradeMode.Controls.Add(this.zdTradeMode);
            this.panel_tradeMode.Controls.Add(this.label_defaultTradeMode);
            this.panel_tradeMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_tradeMode.Location = new System.Drawing.Point(17, 54);
            this.panel_tradeMode.Name = "panel_tradeMode";
            this.panel_tradeMode.Size = new System.Drawing.Size(1243, 30);
            this.panel_tradeMode.TabIndex = 44;
            this.panel_tradeMode.Visible = false;
            // 
            // zdTradeMode
            // 
            this.zdTradeMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.zdTradeMode.IsNeedAutoSetColumns = true;
            this.zdTradeMode.IsNeedSetValue = true;
            this.zdTradeMode.Location = new System.Drawing.Point(189, 0);
            this.zdTradeMode.Margin = new System.Windows.Forms.Padding(0);
            this.zdTradeMode.MaximumSize = new System.Drawing.Size(150, 24);
            this.zdTradeMode.MinimumSize = new System.Drawing.Size(150, 24);
            this.zdTradeMode.Name = "zdTradeMode";
            this.zdTradeMode.NeedResetSize = true;
            this.zdTradeMode.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zdTradeMode.Properties.Appearance.Options.UseFont = true;
            this.zdTradeMode.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zdTradeMode.Properties.AppearanceDropDown.Options.UseFont = true;
            this.zdTradeMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zdTradeMode.Properties.DisplayMember = "DisplayText";
            this.zdTradeMode.Properties.NullText = "";
            this.zdTradeMode.Properties.ShowFooter = false;
            this.zdTradeMode.Properties.ShowHeader = false;
            this.zdTradeMode.Properties.ValueMember = "value";
            this.zdTradeMode.Size = new System.Drawing.Size(150, 20);
            this.zdTradeMode.TabIndex = 2;
            this.zdTradeMode.UseCustomerStyle = false;
            // 
            // label_defaultTradeMode
            // 
            this.label_defaultTradeMode.AutoSize = true;
            this.label_defaultTradeMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_defaultTradeMode.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_defaultTradeMode.Location = new System.Drawing.Point(0, 0);
            this.label_defaultTradeMode.Name = "label_defaultTradeMode";
            this.label_defaultTradeMode.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_defaultTradeMode.Size = new System.Drawing.Size(189, 19);
            this.label_defaultTradeMode.TabIndex = 0;
            this.label_defaultTradeMode.Text = "登录后默认显示的下单模式：";
            this.label_defaultTradeMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_AutoSelectDigit
            // 
            this.panel_AutoSelectDigit.Controls.Add(this.textBox_AutoSelectDigit);
            this.panel_AutoSelectDigit.Controls.Add(this.label_AutoSelectDigit);
            this.panel_AutoSelectDigit.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_AutoSelectDigit.Location = new System.Drawing.Point(17, 30);
            this.panel_AutoSelectDigit.Name = "panel_AutoSelectDigit";
            this.panel_AutoSelectDigit.Size = new System.Drawing.Size(1243, 24);
            this.panel_AutoSelectDigit.TabIndex = 32;
            // 
            // textBox_AutoSelectDigit
            // 
            this.textBox_AutoSelectDigit.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_AutoSelectDigit.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_AutoSelectDigit.Location = new System.Drawing.Point(329, 0);
            this.textBox_AutoSelectDigit.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_AutoSelectDigit.Name = "textBox_AutoSelectDigit";
            this.textBox_AutoSelectDigit.NeedResetSize = true;
            this.textBox_AutoSelectDigit.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_AutoSelectDigit.Properties.Appearance.Options.UseFont = true;
            this.textBox_AutoSelectDigit.Properties.AutoHeight = false;
            this.textBox_AutoSelectDigit.Size = new System.Drawing.Size(80, 24);
            this.textBox_AutoSelectDigit.TabIndex = 20;
            this.textBox_AutoSelectDigit.UseCustomerStyle = false;
            // 
            // label_AutoSelectDigit
            // 
            this.label_AutoSelectDigit.AutoSize = true;
            this.label_AutoSelectDigit.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_AutoSelectDigit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_AutoSelectDigit.Location = new System.Drawing.Point(0, 0);
            this.label_AutoSelectDigit.Name = "label_AutoSelectDigit";
            this.label_AutoSelectDigit.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_AutoSelectDigit.Size = new System.Drawing.Size(329, 19);
            this.label_AutoSelectDigit.TabIndex = 0;
            this.label_AutoSelectDigit.Text = "价格输入栏获得焦点时，内容选中的位数（右起）：";
            this.label_AutoSelectDigit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormParamSet_label_title_ladder
            // 
            this.FormParamSet_label_title_ladder.AppearanceCaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormParamSet_label_title_ladder.AppearanceCaption.Options.UseFont = true;
            this.FormParamSet_label_title_ladder.Controls.Add(this.FormParamSet_checkBox_common_clickorder_multiflag);
            this.FormParamSet_label_title_ladder.Controls.Add(this.FormParamSet_checkBox_common_clickorder_pingcang);
            this.FormParamSet_label_title_ladder.Controls.Add(this.panel6);
            this.FormParamSet_label_title_ladder.Controls.Add(this.panel_label_click_order_price_level);
            this.FormParamSet_label_title_ladder.Controls.Add(this.panel5);
            this.FormParamSet_label_title_ladder.Controls.Add(this.panel_click_order_price_diff);
            this.FormParamSet_label_title_ladder.Controls.Add(this.panel4);
            this.FormParamSet_label_title_ladder.Controls.Add(this.panel_common_clickorder_orderMethod);
            this.FormParamSet_label_title_ladder.Controls.Add(this.panel3);
            this.FormParamSet_label_title_ladder.Controls.Add(this.panel_common_clickorder_pricenum);
            this.FormParamSet_label_title_ladder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormParamSet_label_title_ladder.Location = new System.Drawing.Point(510, 210);
            this.FormParamSet_label_title_ladder.Margin = new System.Windows.Forms.Padding(0);
            this.FormParamSet_label_title_ladder.Name = "FormParamSet_label_title_ladder";
            this.FormParamSet_label_title_ladder.Padding = new System.Windows.Forms.Padding(15, 10, 0, 0);
            this.FormParamSet_label_title_ladder.Size = new System.Drawing.Size(752, 175);
            this.FormParamSet_label_title_ladder.TabIndex = 40;
            this.FormParamSet_label_title_ladder.Text = "点价下单";
            this.FormParamSet_label_title_ladder.UseCustomerStyle = true;
            // 
            // FormParamSet_checkBox_common_clickorder_multiflag
            // 
            this.FormParamSet_checkBox_common_clickorder_multiflag.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormParamSet_checkBox_common_clickorder_multiflag.Location = new System.Drawing.Point(17, 169);
            this.FormParamSet_checkBox_common_clickorder_multiflag.Margin = new System.Windows.Forms.Padding(0);
            this.FormParamSet_checkBox_common_clickorder_multiflag.Name = "FormParamSet_checkBox_common_clickorder_multiflag";
            this.FormParamSet_checkBox_common_clickorder_multiflag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormParamSet_checkBox_common_clickorder_multiflag.Properties.Appearance.Options.UseFont = true;
            this.FormParamSet_checkBox_common_clickorder_multiflag.Properties.Caption = "使用多开模式";
            this.FormParamSet_checkBox_common_clickorder_multiflag.Size = new System.Drawing.Size(733, 19);
            this.FormParamSet_checkBox_common_clickorder_multiflag.TabIndex = 29;
            this.FormParamSet_checkBox_common_clickorder_multiflag.UseCustomerStyle = true;
            this.FormParamSet_checkBox_common_clickorder_multiflag.Visible = false;
            // 
            // FormParamSet_checkBox_common_clickorder_pingcang
            // 
            this.FormParamSet_checkBox_common_clickorder_pingcang.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormParamSet_checkBox_common_clickorder_pingcang.Location = new System.Drawing.Point(17, 150);
            this.FormParamSet_checkBox_common_clickorder_pingcang.Margin = new System.Windows.Forms.Padding(0);
            this.FormParamSet_checkBox_common_clickorder_pingcang.Name = "FormParamSet_checkBox_common_clickorder_pingcang";
            this.FormParamSet_checkBox_common_clickorder_pingcang.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormParamSet_checkBox_common_clickorder_pingcang.Properties.Appearance.Options.UseFont = true;
            this.FormParamSet_checkBox_common_clickorder_pingcang.Properties.Caption = "显示全部平仓按钮";
            this.FormParamSet_checkBox_common_clickorder_pingcang.Size = new System.Drawing.Size(733, 19);
            this.FormParamSet_checkBox_common_clickorder_pingcang.TabIndex = 30;
            this.FormParamSet_checkBox_common_clickorder_pingcang.UseCustomerStyle = true;
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(17, 144);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(733, 6);
            this.panel6.TabIndex = 37;
            // 
            // panel_label_click_order_price_level
            // 
            this.panel_label_click_order_price_level.Controls.Add(this.label1);
            this.panel_label_click_order_price_level.Controls.Add(this.comboBox_click_order_stop_price_level_1);
            this.panel_label_click_order_price_level.Controls.Add(this.label_click_order_price_level);
            this.panel_label_click_order_price_level.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_label_click_order_price_level.Location = new System.Drawing.Point(17, 120);
            this.panel_label_click_order_price_level.Name = "panel_label_click_order_price_level";
            this.panel_label_click_order_price_level.Size = new System.Drawing.Size(733, 24);
            this.panel_label_click_order_price_level.TabIndex = 33;
            // 
            // comboBox_click_order_stop_price_level_1
            // 
            this.comboBox_click_order_stop_price_level_1.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboBox_click_order_stop_price_level_1.Location = new System.Drawing.Point(210, 0);
            this.comboBox_click_order_stop_price_level_1.Name = "comboBox_click_order_stop_price_level_1";
            this.comboBox_click_order_stop_price_level_1.NeedResetSize = true;
            this.comboBox_click_order_stop_price_level_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_click_order_stop_price_level_1.Properties.Appearance.Options.UseFont = true;
            this.comboBox_click_order_stop_price_level_1.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_click_order_stop_price_level_1.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_click_order_stop_price_level_1.Properties.AutoComplete = false;
            this.comboBox_click_order_stop_price_level_1.Properties.AutoHeight = false;
            this.comboBox_click_order_stop_price_level_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_click_order_stop_price_level_1.Properties.ItemPadding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.comboBox_click_order_stop_price_level_1.Properties.Items.AddRange(new object[] {
            "0",
            "5",
            "10",
            "15",
            "20"});
            this.comboBox_click_order_stop_price_level_1.Size = new System.Drawing.Size(80, 24);
            this.comboBox_click_order_stop_price_level_1.TabIndex = 1;
            this.comboBox_click_order_stop_price_level_1.UseCustomerStyle = false;
            this.comboBox_click_order_stop_price_level_1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.comboBox_click_order_stop_price_level_1_EditValueChanging);
            // 
            // label_click_order_price_level
            // 
            this.label_click_order_price_level.AutoSize = true;
            this.label_click_order_price_level.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_click_order_price_level.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_click_order_price_level.Location = new System.Drawing.Point(0, 0);
            this.label_click_order_price_level.Name = "label_click_order_price_level";
            this.label_click_order_price_level.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_click_order_price_level.Size = new System.Drawing.Size(210, 19);
            this.label_click_order_price_level.TabIndex = 0;
            this.label_click_order_price_level.Text = "止损单的价格档位偏离买一/卖一";
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(17, 114);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(733, 6);
            this.panel5.TabIndex = 36;
            // 
            // panel_click_order_price_diff
            // 
            this.panel_click_order_price_diff.Controls.Add(this.label5);
            this.panel_click_order_price_diff.Controls.Add(this.txt_click_order_stop_price_diff);
            this.panel_click_order_price_diff.Controls.Add(this.label_click_order_price_diff);
            this.panel_click_order_price_diff.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_click_order_price_diff.Location = new System.Drawing.Point(17, 90);
            this.panel_click_order_price_diff.Name = "panel_click_order_price_diff";
            this.panel_click_order_price_diff.Size = new System.Drawing.Size(733, 24);
            this.panel_click_order_price_diff.TabIndex = 32;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Left;
            this.label5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(213, 0);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label5.Size = new System.Drawing.Size(42, 19);
            this.label5.TabIndex = 2;
            this.label5.Text = "Ticks";
            // 
            // txt_click_order_stop_price_diff
            // 
            this.txt_click_order_stop_price_diff.Dock = System.Windows.Forms.DockStyle.Left;
            this.txt_click_order_stop_price_diff.IsIntData = false;
            this.txt_click_order_stop_price_diff.Location = new System.Drawing.Point(133, 0);
            this.txt_click_order_stop_price_diff.Name = "txt_click_order_stop_price_diff";
            this.txt_click_order_stop_price_diff.NeedResetSize = true;
            this.txt_click_order_stop_price_diff.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_click_order_stop_price_diff.Properties.Appearance.Options.UseFont = true;
            this.txt_click_order_stop_price_diff.Properties.AutoHeight = false;
            this.txt_click_order_stop_price_diff.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txt_click_order_stop_price_diff.Properties.IsFloatValue = false;
            this.txt_click_order_stop_price_diff.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txt_click_order_stop_price_diff.Properties.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_click_order_stop_price_diff.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.txt_click_order_stop_price_diff.Properties.Mask.EditMask = "\\d{1,2}?";
            this.txt_click_order_stop_price_diff.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txt_click_order_stop_price_diff.Size = new System.Drawing.Size(80, 24);
            this.txt_click_order_stop_price_diff.TabIndex = 1;
            this.txt_click_order_stop_price_diff.UseCustomerStyle = false;
            // 
            // label_click_order_price_diff
            // 
            this.label_click_order_price_diff.AutoSize = true;
            this.label_click_order_price_diff.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_click_order_price_diff.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_click_order_price_diff.Location = new System.Drawing.Point(0, 0);
            this.label_click_order_price_diff.Name = "label_click_order_price_diff";
            this.label_click_order_price_diff.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_click_order_price_diff.Size = new System.Drawing.Size(133, 19);
            this.label_click_order_price_diff.TabIndex = 0;
            this.label_click_order_price_diff.Text = "触发价与委托价价差";
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(17, 84);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(733, 6);
            this.panel4.TabIndex = 35;
            // 
            // panel_common_clickorder_orderMethod
            // 
            this.panel_common_clickorder_orderMethod.Controls.Add(this.comboBox_OrderMethod_clickorder);
            this.panel_common_clickorder_orderMethod.Controls.Add(this.label_common_clickorder_orderMethod);
            this.panel_common_clickorder_orderMethod.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_common_clickorder_orderMethod.Location = new System.Drawing.Point(17, 60);
            this.panel_common_clickorder_orderMethod.Name = "panel_common_clickorder_orderMethod";
            this.panel_common_clickorder_orderMethod.Size = new System.Drawing.Size(733, 24);
            this.panel_common_clickorder_orderMethod.TabIndex = 24;
            // 
            // comboBox_OrderMethod_clickorder
            // 
            this.comboBox_OrderMethod_clickorder.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboBox_OrderMethod_clickorder.IsNeedAutoSetColumns = true;
            this.comboBox_OrderMethod_clickorder.IsNeedSetValue = true;
            this.comboBox_OrderMethod_clickorder.Location = new System.Drawing.Point(91, 0);
            this.comboBox_OrderMethod_clickorder.Name = "comboBox_OrderMethod_clickorder";
            this.comboBox_OrderMethod_clickorder.NeedResetSize = true;
            this.comboBox_OrderMethod_clickorder.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_OrderMethod_clickorder.Properties.Appearance.Options.UseFont = true;
            this.comboBox_OrderMethod_clickorder.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_OrderMethod_clickorder.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_OrderMethod_clickorder.Properties.AutoHeight = false;
            this.comboBox_OrderMethod_clickorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_OrderMethod_clickorder.Properties.DisplayMember = "DisplayText";
            this.comboBox_OrderMethod_clickorder.Properties.NullText = "";
            this.comboBox_OrderMethod_clickorder.Properties.ShowFooter = false;
            this.comboBox_OrderMethod_clickorder.Properties.ShowHeader = false;
            this.comboBox_OrderMethod_clickorder.Properties.ValueMember = "value";
            this.comboBox_OrderMethod_clickorder.Size = new System.Drawing.Size(150, 24);
            this.comboBox_OrderMethod_clickorder.TabIndex = 1;
            this.comboBox_OrderMethod_clickorder.UseCustomerStyle = false;
            // 
            // label_common_clickorder_orderMethod
            // 
            this.label_common_clickorder_orderMethod.AutoSize = true;
            this.label_common_clickorder_orderMethod.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_common_clickorder_orderMethod.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_common_clickorder_orderMethod.Location = new System.Drawing.Point(0, 0);
            this.label_common_clickorder_orderMethod.Name = "label_common_clickorder_orderMethod";
            this.label_common_clickorder_orderMethod.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_common_clickorder_orderMethod.Size = new System.Drawing.Size(91, 19);
            this.label_common_clickorder_orderMethod.TabIndex = 0;
            this.label_common_clickorder_orderMethod.Text = "默认下单方式";
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(17, 54);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(733, 6);
            this.panel3.TabIndex = 31;
            // 
            // panel_common_clickorder_pricenum
            // 
            this.panel_common_clickorder_pricenum.Controls.Add(this.comboBox_marketnumber_clickorder);
            this.panel_common_clickorder_pricenum.Controls.Add(this.label_common_clickorder_pricenum);
            this.panel_common_clickorder_pricenum.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_common_clickorder_pricenum.Location = new System.Drawing.Point(17, 30);
            this.panel_common_clickorder_pricenum.Name = "panel_common_clickorder_pricenum";
            this.panel_common_clickorder_pricenum.Size = new System.Drawing.Size(733, 24);
            this.panel_common_clickorder_pricenum.TabIndex = 23;
            // 
            // comboBox_marketnumber_clickorder
            // 
            this.comboBox_marketnumber_clickorder.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboBox_marketnumber_clickorder.IsNeedAutoSetColumns = true;
            this.comboBox_marketnumber_clickorder.IsNeedSetValue = true;
            this.comboBox_marketnumber_clickorder.Location = new System.Drawing.Point(91, 0);
            this.comboBox_marketnumber_clickorder.Name = "comboBox_marketnumber_clickorder";
            this.comboBox_marketnumber_clickorder.NeedResetSize = true;
            this.comboBox_marketnumber_clickorder.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_marketnumber_clickorder.Properties.Appearance.Options.UseFont = true;
            this.comboBox_marketnumber_clickorder.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_marketnumber_clickorder.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_marketnumber_clickorder.Properties.AutoHeight = false;
            this.comboBox_marketnumber_clickorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_marketnumber_clickorder.Properties.DisplayMember = "DisplayText";
            this.comboBox_marketnumber_clickorder.Properties.NullText = "";
            this.comboBox_marketnumber_clickorder.Properties.ShowFooter = false;
            this.comboBox_marketnumber_clickorder.Properties.ShowHeader = false;
            this.comboBox_marketnumber_clickorder.Properties.ValueMember = "value";
            this.comboBox_marketnumber_clickorder.Size = new System.Drawing.Size(150, 24);
            this.comboBox_marketnumber_clickorder.TabIndex = 1;
            this.comboBox_marketnumber_clickorder.UseCustomerStyle = false;
            // 
            // label_common_clickorder_pricenum
            // 
            this.label_common_clickorder_pricenum.AutoSize = true;
            this.label_common_clickorder_pricenum.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_common_clickorder_pricenum.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_common_clickorder_pricenum.Location = new System.Drawing.Point(0, 0);
            this.label_common_clickorder_pricenum.Name = "label_common_clickorder_pricenum";
            this.label_common_clickorder_pricenum.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_common_clickorder_pricenum.Size = new System.Drawing.Size(91, 19);
            this.label_common_clickorder_pricenum.TabIndex = 0;
            this.label_common_clickorder_pricenum.Text = "默认价格档数";
            // 
            // FormParamSet_label_title_common
            // 
            this.FormParamSet_label_title_common.AppearanceCaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormParamSet_label_title_common.AppearanceCaption.Options.UseFont = true;
            this.FormParamSet_label_title_common.Controls.Add(this.FormParamSet_checkBox_common_order_oneButton);
            this.FormParamSet_label_title_common.Controls.Add(this.FormParamSet_checkBox_common_order_clearHold_ys_flag);
            this.FormParamSet_label_title_common.Controls.Add(this.FormParamSet_checkBox_common_order_weituosearch_flag);
            this.FormParamSet_label_title_common.Controls.Add(this.FormParamSet_checkBox_common_order_auto_direct_flag);
            this.FormParamSet_label_title_common.Controls.Add(this.FormParamSet_checkBox_common_order_cancel_paidui_flag);
            this.FormParamSet_label_title_common.Controls.Add(this.FormParamSet_checkBox_common_order_cancel_paidui_same_dierect_flag);
            this.FormParamSet_label_title_common.Controls.Add(this.FormParamSet_checkBox_common_order_keep_data_flag);
            this.FormParamSet_label_title_common.Controls.Add(this.FormParamSet_checkBox_common_order_notice_flag);
            this.FormParamSet_label_title_common.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormParamSet_label_title_common.Location = new System.Drawing.Point(510, 0);
            this.FormParamSet_label_title_common.Margin = new System.Windows.Forms.Padding(0);
            this.FormParamSet_label_title_common.Name = "FormParamSet_label_title_common";
            this.FormParamSet_label_title_common.Padding = new System.Windows.Forms.Padding(15, 10, 0, 0);
            this.FormParamSet_label_title_common.Size = new System.Drawing.Size(752, 200);
            this.FormParamSet_label_title_common.TabIndex = 38;
            this.FormParamSet_label_title_common.Text = "普通下单";
            this.FormParamSet_label_title_common.UseCustomerStyle = true;
            // 
            // FormParamSet_checkBox_common_order_oneButton
            // 
            this.FormParamSet_checkBox_common_order_oneButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormParamSet_checkBox_common_order_oneButton.Location = new System.Drawing.Point(17, 163);
            this.FormParamSet_checkBox_common_order_oneButton.Margin = new System.Windows.Forms.Padding(0);
            this.FormParamSet_checkBox_common_order_oneButton.Name = "FormParamSet_checkBox_common_order_oneButton";
            this.FormParamSet_checkBox_common_order_oneButton.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormParamSet_checkBox_common_order_oneButton.Properties.Appearance.Options.UseFont = true;
            this.FormParamSet_checkBox_common_order_oneButton.Properties.Caption = "普通下单时是否只用一个确定按钮";
            this.FormParamSet_checkBox_common_order_oneButton.Size = new System.Drawing.Size(733, 19);
            this.FormParamSet_checkBox_common_order_oneButton.TabIndex = 36;
            this.FormParamSet_checkBox_common_order_oneButton.UseCustomerStyle = true;
            // 
            // FormParamSet_checkBox_common_order_clearHold_ys_flag
            // 
            this.FormParamSet_checkBox_common_order_clearHold_ys_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormParamSet_checkBox_common_order_clearHold_ys_flag.Location = new System.Drawing.Point(17, 144);
            this.FormParamSet_checkBox_common_order_clearHold_ys_flag.Margin = new System.Windows.Forms.Padding(0);
            this.FormParamSet_checkBox_common_order_clearHold_ys_flag.Name = "FormParamSet_checkBox_common_order_clearHold_ys_flag";
            this.FormParamSet_checkBox_common_order_clearHold_ys_flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormParamSet_checkBox_common_order_clearHold_ys_flag.Properties.Appearance.Options.UseFont = true;
            this.FormParamSet_checkBox_common_order_clearHold_ys_flag.Properties.Caption = "持仓有未触发的止盈止损单是否需要确认平仓";
            this.FormParamSet_checkBox_common_order_clearHold_ys_flag.Size = new System.Drawing.Size(733, 19);
            this.FormParamSet_checkBox_common_order_clearHold_ys_flag.TabIndex = 35;
            this.FormParamSet_checkBox_common_order_clearHold_ys_flag.UseCustomerStyle = true;
            // 
            // FormParamSet_checkBox_common_order_weituosearch_flag
            // 
            this.FormParamSet_checkBox_common_order_weituosearch_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormParamSet_checkBox_common_order_weituosearch_flag.Location = new System.Drawing.Point(17, 125);
            this.FormParamSet_checkBox_common_order_weituosearch_flag.Margin = new System.Windows.Forms.Padding(0);
            this.FormParamSet_checkBox_common_order_weituosearch_flag.Name = "FormParamSet_checkBox_common_order_weituosearch_flag";
            this.FormParamSet_checkBox_common_order_weituosearch_flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormParamSet_checkBox_common_order_weituosearch_flag.Properties.Appearance.Options.UseFont = true;
            this.FormParamSet_checkBox_common_order_weituosearch_flag.Properties.Caption = "下单后返回委托查询界面";
            this.FormParamSet_checkBox_common_order_weituosearch_flag.Size = new System.Drawing.Size(733, 19);
            this.FormParamSet_checkBox_common_order_weituosearch_flag.TabIndex = 4;
            this.FormParamSet_checkBox_common_order_weituosearch_flag.UseCustomerStyle = true;
            // 
            // FormParamSet_checkBox_common_order_auto_direct_flag
            // 
            this.FormParamSet_checkBox_common_order_auto_direct_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormParamSet_checkBox_common_order_auto_direct_flag.Location = new System.Drawing.Point(17, 106);
            this.FormParamSet_checkBox_common_order_auto_direct_flag.Margin = new System.Windows.Forms.Padding(0);
            this.FormParamSet_checkBox_common_order_auto_direct_flag.Name = "FormParamSet_checkBox_common_order_auto_direct_flag";
            this.FormParamSet_checkBox_common_order_auto_direct_flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormParamSet_checkBox_common_order_auto_direct_flag.Properties.Appearance.Options.UseFont = true;
            this.FormParamSet_checkBox_common_order_auto_direct_flag.Properties.Caption = "自动修正买卖方向";
            this.FormParamSet_checkBox_common_order_auto_direct_flag.Size = new System.Drawing.Size(733, 19);
            this.FormParamSet_checkBox_common_order_auto_direct_flag.TabIndex = 10;
            this.FormParamSet_checkBox_common_order_auto_direct_flag.UseCustomerStyle = true;
            // 
            // FormParamSet_checkBox_common_order_cancel_paidui_flag
            // 
            this.FormParamSet_checkBox_common_order_cancel_paidui_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormParamSet_checkBox_common_order_cancel_paidui_flag.Location = new System.Drawing.Point(17, 87);
            this.FormParamSet_checkBox_common_order_cancel_paidui_flag.Margin = new System.Windows.Forms.Padding(0);
            this.FormParamSet_checkBox_common_order_cancel_paidui_flag.Name = "FormParamSet_checkBox_common_order_cancel_paidui_flag";
            this.FormParamSet_checkBox_common_order_cancel_paidui_flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormParamSet_checkBox_common_order_cancel_paidui_flag.Properties.Appearance.Options.UseFont = true;
            this.FormParamSet_checkBox_common_order_cancel_paidui_flag.Properties.Caption = "自动撤掉反方向的排队单";
            this.FormParamSet_checkBox_common_order_cancel_paidui_flag.Size = new System.Drawing.Size(733, 19);
            this.FormParamSet_checkBox_common_order_cancel_paidui_flag.TabIndex = 8;
            this.FormParamSet_checkBox_common_order_cancel_paidui_flag.UseCustomerStyle = true;
            // 
            // FormParamSet_checkBox_common_order_cancel_paidui_same_dierect_flag
            // 
            this.FormParamSet_checkBox_common_order_cancel_paidui_same_dierect_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormParamSet_checkBox_common_order_cancel_paidui_same_dierect_flag.Location = new System.Drawing.Point(17, 68);
            this.FormParamSet_checkBox_common_order_cancel_paidui_same_dierect_flag.Margin = new System.Windows.Forms.Padding(0);
            this.FormParamSet_checkBox_common_order_cancel_paidui_same_dierect_flag.Name = "FormParamSet_checkBox_common_order_cancel_paidui_same_dierect_flag";
            this.FormParamSet_checkBox_common_order_cancel_paidui_same_dierect_flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormParamSet_checkBox_common_order_cancel_paidui_same_dierect_flag.Properties.Appearance.Options.UseFont = true;
            this.FormParamSet_checkBox_common_order_cancel_paidui_same_dierect_flag.Properties.Caption = "自动撤掉同方向的排队单";
            this.FormParamSet_checkBox_common_order_cancel_paidui_same_dierect_flag.Size = new System.Drawing.Size(733, 19);
            this.FormParamSet_checkBox_common_order_cancel_paidui_same_dierect_flag.TabIndex = 37;
            this.FormParamSet_checkBox_common_order_cancel_paidui_same_dierect_flag.UseCustomerStyle = true;
            // 
            // FormParamSet_checkBox_common_order_keep_data_flag
            // 
            this.FormParamSet_checkBox_common_order_keep_data_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormParamSet_checkBox_common_order_keep_data_flag.Location = new System.Drawing.Point(17, 49);
            this.FormParamSet_checkBox_common_order_keep_data_flag.Margin = new System.Windows.Forms.Padding(0);
            this.FormParamSet_checkBox_common_order_keep_data_flag.Name = "FormParamSet_checkBox_common_order_keep_data_flag";
            this.FormParamSet_checkBox_common_order_keep_data_flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormParamSet_checkBox_common_order_keep_data_flag.Properties.Appearance.Options.UseFont = true;
            this.FormParamSet_checkBox_common_order_keep_data_flag.Properties.Caption = "保留下单数据";
            this.FormParamSet_checkBox_common_order_keep_data_flag.Size = new System.Drawing.Size(733, 19);
            this.FormParamSet_checkBox_common_order_keep_data_flag.TabIndex = 7;
            this.FormParamSet_checkBox_common_order_keep_data_flag.UseCustomerStyle = true;
            this.FormParamSet_checkBox_common_order_keep_data_flag.CheckedChanged += new System.EventHandler(this.checkBox_common_order_keep_data_flag_CheckedChanged);
            // 
            // FormParamSet_checkBox_common_order_notice_flag
            // 
            this.FormParamSet_checkBox_common_order_notice_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormParamSet_checkBox_common_order_notice_flag.EditValue = true;
            this.FormParamSet_checkBox_common_order_notice_flag.Location = new System.Drawing.Point(17, 30);
            this.FormParamSet_checkBox_common_order_notice_flag.Margin = new System.Windows.Forms.Padding(0);
            this.FormParamSet_checkBox_common_order_notice_flag.Name = "FormParamSet_checkBox_common_order_notice_flag";
            this.FormParamSet_checkBox_common_order_notice_flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormParamSet_checkBox_common_order_notice_flag.Properties.Appearance.Options.UseFont = true;
            this.FormParamSet_checkBox_common_order_notice_flag.Properties.Caption = "弹出确认提示";
            this.FormParamSet_checkBox_common_order_notice_flag.Size = new System.Drawing.Size(733, 19);
            this.FormParamSet_checkBox_common_order_notice_flag.TabIndex = 6;
            this.FormParamSet_checkBox_common_order_notice_flag.UseCustomerStyle = true;
            // 
            // FormParamSet_label_title_autoFill
            // 
            this.FormParamSet_label_title_autoFill.AppearanceCaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormParamSet_label_title_autoFill.AppearanceCaption.Options.UseFont = true;
            this.FormParamSet_label_title_autoFill.Controls.Add(this.FormParamSet_checkBox_common_pricechange_autofillnumber_flag);
            this.FormParamSet_label_title_autoFill.Controls.Add(this.FormParamSet_checkBox_common_order_autofillnumber_flag);
            this.FormParamSet_label_title_autoFill.Controls.Add(this.FormParamSet_checkBox_common_order_dblclick_hold_autofill_flag);
            this.FormParamSet_label_title_autoFill.Controls.Add(this.FormParamSet_checkBox_common_order_autofill_flag);
            this.FormParamSet_label_title_autoFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormParamSet_label_title_autoFill.Location = new System.Drawing.Point(0, 210);
            this.FormParamSet_label_title_autoFill.Margin = new System.Windows.Forms.Padding(0);
            this.FormParamSet_label_title_autoFill.Name = "FormParamSet_label_title_autoFill";
            this.FormParamSet_label_title_autoFill.Padding = new System.Windows.Forms.Padding(15, 10, 0, 0);
            this.FormParamSet_label_title_autoFill.Size = new System.Drawing.Size(500, 175);
            this.FormParamSet_label_title_autoFill.TabIndex = 39;
            this.FormParamSet_label_title_autoFill.Text = "自动填单";
            this.FormParamSet_label_title_autoFill.UseCustomerStyle = true;
            // 
            // FormParamSet_checkBox_common_pricechange_autofillnumber_flag
            // 
            this.FormParamSet_checkBox_common_pricechange_autofillnumber_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormParamSet_checkBox_common_pricechange_autofillnumber_flag.Location = new System.Drawing.Point(17, 87);
            this.FormParamSet_checkBox_common_pricechange_autofillnumber_flag.Margin = new System.Windows.Forms.Padding(0);
            this.FormParamSet_checkBox_common_pricechange_autofillnumber_flag.Name = "FormParamSet_checkBox_common_pricechange_autofillnumber_flag";
            this.FormParamSet_checkBox_common_pricechange_autofillnumber_flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormParamSet_checkBox_common_pricechange_autofillnumber_flag.Properties.Appearance.Options.UseFont = true;
            this.FormParamSet_checkBox_common_pricechange_autofillnumber_flag.Properties.Caption = "点击多档行情填单使用默认下单量";
            this.FormParamSet_checkBox_common_pricechange_autofillnumber_flag.Size = new System.Drawing.Size(481, 19);
            this.FormParamSet_checkBox_common_pricechange_autofillnumber_flag.TabIndex = 16;
            this.FormParamSet_checkBox_common_pricechange_autofillnumber_flag.UseCustomerStyle = true;
            // 
            // FormParamSet_checkBox_common_order_autofillnumber_flag
            // 
            this.FormParamSet_checkBox_common_order_autofillnumber_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormParamSet_checkBox_common_order_autofillnumber_flag.Location = new System.Drawing.Point(17, 68);
            this.FormParamSet_checkBox_common_order_autofillnumber_flag.Margin = new System.Windows.Forms.Padding(0);
            this.FormParamSet_checkBox_common_order_autofillnumber_flag.Name = "FormParamSet_checkBox_common_order_autofillnumber_flag";
            this.FormParamSet_checkBox_common_order_autofillnumber_flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormParamSet_checkBox_common_order_autofillnumber_flag.Properties.Appearance.Options.UseFont = true;
            this.FormParamSet_checkBox_common_order_autofillnumber_flag.Properties.Caption = "切换行情填单使用默认下单量";
            this.FormParamSet_checkBox_common_order_autofillnumber_flag.Size = new System.Drawing.Size(481, 19);
            this.FormParamSet_checkBox_common_order_autofillnumber_flag.TabIndex = 15;
            this.FormParamSet_checkBox_common_order_autofillnumber_flag.UseCustomerStyle = true;
            // 
            // FormParamSet_checkBox_common_order_dblclick_hold_autofill_flag
            // 
            this.FormParamSet_checkBox_common_order_dblclick_hold_autofill_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormParamSet_checkBox_common_order_dblclick_hold_autofill_flag.Location = new System.Drawing.Point(17, 49);
            this.FormParamSet_checkBox_common_order_dblclick_hold_autofill_flag.Margin = new System.Windows.Forms.Padding(0);
            this.FormParamSet_checkBox_common_order_dblclick_hold_autofill_flag.Name = "FormParamSet_checkBox_common_order_dblclick_hold_autofill_flag";
            this.FormParamSet_checkBox_common_order_dblclick_hold_autofill_flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormParamSet_checkBox_common_order_dblclick_hold_autofill_flag.Properties.Appearance.Options.UseFont = true;
            this.FormParamSet_checkBox_common_order_dblclick_hold_autofill_flag.Properties.Caption = "单击持仓自动填平仓单";
            this.FormParamSet_checkBox_common_order_dblclick_hold_autofill_flag.Size = new System.Drawing.Size(481, 19);
            this.FormParamSet_checkBox_common_order_dblclick_hold_autofill_flag.TabIndex = 12;
            this.FormParamSet_checkBox_common_order_dblclick_hold_autofill_flag.UseCustomerStyle = true;
            // 
            // FormParamSet_checkBox_common_order_autofill_flag
            // 
            this.FormParamSet_checkBox_common_order_autofill_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormParamSet_checkBox_common_order_autofill_flag.EditValue = true;
            this.FormParamSet_checkBox_common_order_autofill_flag.Location = new System.Drawing.Point(17, 30);
            this.FormParamSet_checkBox_common_order_autofill_flag.Margin = new System.Windows.Forms.Padding(0);
            this.FormParamSet_checkBox_common_order_autofill_flag.Name = "FormParamSet_checkBox_common_order_autofill_flag";
            this.FormParamSet_checkBox_common_order_autofill_flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormParamSet_checkBox_common_order_autofill_flag.Properties.Appearance.Options.UseFont = true;
            this.FormParamSet_checkBox_common_order_autofill_flag.Properties.Caption = "行情选中时自动填单";
            this.FormParamSet_checkBox_common_order_autofill_flag.Size = new System.Drawing.Size(481, 19);
            this.FormParamSet_checkBox_common_order_autofill_flag.TabIndex = 2;
            this.FormParamSet_checkBox_common_order_autofill_flag.UseCustomerStyle = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(290, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label1.Size = new System.Drawing.Size(42, 19);
            this.label1.TabIndex = 3;
            this.label1.Text = "Ticks";
            // 
            // FormSettingCommon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1262, 618);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FormSettingCommon";
            this.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "参数设置";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormParamSet_FormClosing);
            this.Load += new System.EventHandler(this.FormSettingCommon_Load);
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_order_keepdata_flag.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_label_title_orderPrice)).EndInit();
            this.FormParamSet_label_title_orderPrice.ResumeLayout(false);
            this.FormParamSet_label_title_orderPrice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_sameprice_flag.Properties)).EndInit();
            this.panel_common_default_orderTYpe.ResumeLayout(false);
            this.panel_common_default_orderTYpe.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_common_order_default_orderType_futures_1.Properties)).EndInit();
            this.panel_common_default_orderPrice.ResumeLayout(false);
            this.panel_common_default_orderPrice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_common_order_default_orderPrice_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_label_title_other)).EndInit();
            this.FormParamSet_label_title_other.ResumeLayout(false);
            this.panel_Number.ResumeLayout(false);
            this.panel_Number.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdCheckBoxEX_OpenPicMinute.Properties)).EndInit();
            this.panel_Normal_KuiSun.ResumeLayout(false);
            this.panel_Normal_KuiSun.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_Normal_KuiSun_Money.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_Normal_KuiSun_AutoForceClose_Flag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_hold_showpingcang_flag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_InnerHold_TwoRecord_flag.Properties)).EndInit();
            this.panel_tradeMode.ResumeLayout(false);
            this.panel_tradeMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zdTradeMode.Properties)).EndInit();
            this.panel_AutoSelectDigit.ResumeLayout(false);
            this.panel_AutoSelectDigit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_AutoSelectDigit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_label_title_ladder)).EndInit();
            this.FormParamSet_label_title_ladder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_clickorder_multiflag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_clickorder_pingcang.Properties)).EndInit();
            this.panel_label_click_order_price_level.ResumeLayout(false);
            this.panel_label_click_order_price_level.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_click_order_stop_price_level_1.Properties)).EndInit();
            this.panel_click_order_price_diff.ResumeLayout(false);
            this.panel_click_order_price_diff.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_click_order_stop_price_diff.Properties)).EndInit();
            this.panel_common_clickorder_orderMethod.ResumeLayout(false);
            this.panel_common_clickorder_orderMethod.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_OrderMethod_clickorder.Properties)).EndInit();
            this.panel_common_clickorder_pricenum.ResumeLayout(false);
            this.panel_common_clickorder_pricenum.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_marketnumber_clickorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_label_title_common)).EndInit();
            this.FormParamSet_label_title_common.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_oneButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_clearHold_ys_flag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_weituosearch_flag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_auto_direct_flag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_cancel_paidui_flag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_cancel_paidui_same_dierect_flag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_keep_data_flag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_notice_flag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_label_title_autoFill)).EndInit();
            this.FormParamSet_label_title_autoFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_pricechange_autofillnumber_flag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_autofillnumber_flag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_dblclick_hold_autofill_flag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormParamSet_checkBox_common_order_autofill_flag.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit FormParamSet_checkBox_common_order_weituosearch_flag;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit FormParamSet_checkBox_common_order_autofill_flag;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit checkBox_common_order_keepdata_flag;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit FormParamSet_checkBox_common_order_keep_data_flag;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit FormParamSet_checkBox_common_order_notice_flag;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit FormParamSet_checkBox_common_order_sameprice_flag;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit FormParamSet_checkBox_common_order_cancel_paidui_flag;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label_quick_stockcn_order1;
        private System.Windows.Forms.Label label_quick_stockcn_buy_1;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit FormParamSet_checkBox_common_order_auto_direct_flag;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit FormParamSet_checkBox_common_order_InnerHold_TwoRecord_flag;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit FormParamSet_checkBox_common_order_dblclick_hold_autofill_flag;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit FormParamSet_checkBox_common_order_hold_showpingcang_flag;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit FormParamSet_checkBox_common_order_autofillnumber_flag;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit FormParamSet_checkBox_common_pricechange_autofillnumber_flag;
        private System.Windows.Forms.Panel panel_common_clickorder_orderMethod;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_OrderMethod_clickorder;
        private System.Windows.Forms.Label label_common_clickorder_orderMethod;
        private System.Windows.Forms.Panel panel_common_clickorder_pricenum;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_marketnumber_clickorder;
        private System.Windows.Forms.Label label_common_clickorder_pricenum;
        private System.Windows.Forms.Panel panel_common_default_orderTYpe;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_common_order_default_orderType_futures_1;
        private System.Windows.Forms.Label label_common_default_orderType;
        private System.Windows.Forms.Panel panel_common_default_orderPrice;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_common_order_default_orderPrice_1;
        private System.Windows.Forms.Label label_common_default_orderPrice;
        private System.Windows.Forms.Panel panel_AutoSelectDigit;
        private BaseLib.TelnoRio.Controls.ZDTextEdit textBox_AutoSelectDigit;
        private System.Windows.Forms.Label label_AutoSelectDigit;
        private System.Windows.Forms.Panel panel_Normal_KuiSun;
        private System.Windows.Forms.Label label_Normal_KuiSun;
        private BaseLib.TelnoRio.Controls.ZDTextEdit textBox_Normal_KuiSun_Money;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit checkBox_Normal_KuiSun_AutoForceClose_Flag;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit FormParamSet_checkBox_common_clickorder_pingcang;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit FormParamSet_checkBox_common_clickorder_multiflag;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit FormParamSet_checkBox_common_order_clearHold_ys_flag;
        private BaseLib.TelnoRio.Controls.ZDGroupControl FormParamSet_label_title_orderPrice;
        private BaseLib.TelnoRio.Controls.ZDGroupControl FormParamSet_label_title_other;
        private BaseLib.TelnoRio.Controls.ZDGroupControl FormParamSet_label_title_common;
        private BaseLib.TelnoRio.Controls.ZDGroupControl FormParamSet_label_title_autoFill;
        private BaseLib.TelnoRio.Controls.ZDGroupControl FormParamSet_label_title_ladder;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit FormParamSet_checkBox_common_order_oneButton;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit zdCheckBoxEX_OpenPicMinute;
        private System.Windows.Forms.Panel panel_tradeMode;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit zdTradeMode;
        private System.Windows.Forms.Label label_defaultTradeMode;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit FormParamSet_checkBox_common_order_cancel_paidui_same_dierect_flag;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label_futures_only;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel_Number;
        private BaseLib.TelnoRio.Controls.ZDQuickKeyTextEdit textNumber;
        private System.Windows.Forms.Label label_Number;
        private System.Windows.Forms.Panel panel_label_click_order_price_level;
        private BaseLib.TelnoRio.Controls.ZDComboBoxEdit comboBox_click_order_stop_price_level_1;
        private System.Windows.Forms.Label label_click_order_price_level;
        private System.Windows.Forms.Panel panel_click_order_price_diff;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit txt_click_order_stop_price_diff;
        private System.Windows.Forms.Label label_click_order_price_diff;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label1;
    }
}
