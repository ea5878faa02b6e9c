namespace VelnoVik.search
{
    public partial class FormYingSunSet : BaseLib.TelnoRio.Controls.ZDBaseForm, BaseLib.FormInterface
    {
        
        
        private void InitializeComponent()
        {
            this.panel_right_fill_bottom = new System.Windows.Forms.Panel();
            this.textBox_code = new BaseLib.ZDTextBoxBack();
            this.button_close = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.label_triggerTimeEnd = new System.Windows.Forms.Label();
            this.textBox_holdNum = new BaseLib.ZDTextBoxBack();
            this.label_code = new System.Windows.Forms.Label();
            this.label_holdnum = new System.Windows.Forms.Label();
            this.button_Clear = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.textBox_direct = new BaseLib.ZDTextBoxBack();
            this.comboBox_closeFlag_1 = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.label_direct = new System.Windows.Forms.Label();
            this.dateTimePicker_triggerTime = new System.Windows.Forms.DateTimePicker();
            this.checkBox_triggerTime = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.label_closeFlag = new System.Windows.Forms.Label();
            this.button_Set = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.label_currPrice = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.label_setednum = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.label_openPrice = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.textBox_currPrice = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.textBox_openPrice = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.textBox_setedNum = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.panel_setlist = new System.Windows.Forms.Panel();
            this.DataGridView_YingSunSetList = new BaseLib.TelnoRio.Controls.ZDGridControl();
            this.gv_DataGridView_YingSunSetList = new BaseLib.TelnoRio.Controls.ZDGridView();
            this.panel_right_fill = new System.Windows.Forms.Panel();
            this.tabControl_ParamSet = new BaseLib.TelnoRio.Controls.ZDTabControl();
            this.tabPage_Ordinary = new DevExpress.XtraTab.XtraTabPage();
            this.panel_Fill = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_middle_tab2 = new System.Windows.Forms.Panel();
            this.label_profitTriggerDot = new System.Windows.Forms.Label();
            this.label_tracePriceDiff = new System.Windows.Forms.Label();
            this.label_LossDot = new System.Windows.Forms.Label();
            this.textBox_profitTriggerDot = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.label_curPriceDot = new System.Windows.Forms.Label();
            this.textBox_tracePriceDiff = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.panel_middle_tab1 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label_profitRatio = new System.Windows.Forms.Label();
            this.label_profit = new System.Windows.Forms.Label();
            this.textBox_stopProfitPrice = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.label_stopProfitDot = new System.Windows.Forms.Label();
            this.textBox_stopProfitDot = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.label_stopProfitPrice = new System.Windows.Forms.Label();
            this.panel_middle_common = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label_lossRatio = new System.Windows.Forms.Label();
            this.label_loss = new System.Windows.Forms.Label();
            this.label_order_unit = new System.Windows.Forms.Label();
            this.textBox_stopLossDot = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.comboBox_ValidDate_TradeFutures_1 = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.label_orderQuantity = new System.Windows.Forms.Label();
            this.label_orderType = new System.Windows.Forms.Label();
            this.label_stopLossPrice = new System.Windows.Forms.Label();
            this.comboBox_OrderType_TradeFutures_1 = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.textBox_stopLossPrice = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.label_stopLossDot = new System.Windows.Forms.Label();
            this.textBox_orderQuantity = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.comboBox_triggerType_1 = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.tabPage_AutoAdjusment = new DevExpress.XtraTab.XtraTabPage();
            this.panel_top_baseInfo = new System.Windows.Forms.Panel();
            this.linkLbl_SetSimple = new BaseLib.TelnoRio.Controls.ZDHyperlinkLabelControl();
            this.lbl_BuySale = new System.Windows.Forms.Label();
            this.lbl_NameCode = new System.Windows.Forms.Label();
            this.txt_UnOrderNum = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.label_UnUseOrderQty = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.label_msg = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.dataGrid_HoldFutures = new BaseLib.TelnoRio.Controls.ZDGridControl();
            this.gv_dataGrid_HoldFutures = new BaseLib.TelnoRio.Controls.ZDGridView();
            this.panel_right_fill_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_closeFlag_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_triggerTime.Properties)).BeginInit();
            this.panel_setlist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_YingSunSetList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_DataGridView_YingSunSetList)).BeginInit();
            this.panel_right_fill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_ParamSet)).BeginInit();
            this.tabControl_ParamSet.SuspendLayout();
            this.tabPage_Ordinary.SuspendLayout();
            this.panel_Fill.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_middle_tab2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_profitTriggerDot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_tracePriceDiff.Properties)).BeginInit();
            this.panel_middle_tab1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_stopProfitPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_stopProfitDot.Properties)).BeginInit();
            this.panel_middle_common.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_stopLossDot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_ValidDate_TradeFutures_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_OrderType_TradeFutures_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_stopLossPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_orderQuantity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_triggerType_1.Properties)).BeginInit();
            this.panel_top_baseInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldFutures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGrid_HoldFutures)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_right_fill_bottom
            // 
            this.panel_right_fill_bottom.Controls.Add(this.textBox_code);
            this.panel_right_fill_bottom.Controls.Add(this.button_close);
            this.panel_right_fill_bottom.Controls.Add(this.label_triggerTimeEnd);
            this.panel_right_fill_bottom.Controls.Add(this.textBox_holdNum);
            this.panel_right_fill_bottom.Controls.Add(this.label_code);
            this.panel_right_fill_bottom.Controls.Add(this.label_holdnum);
            this.panel_right_fill_bottom.Controls.Add(this.button_Clear);
            this.panel_right_fill_bottom.Controls.Add(this.textBox_direct);
            this.panel_right_fill_bottom.Controls.Add(this.comboBox_closeFlag_1);
            this.panel_right_fill_bottom.Controls.Add(this.label_direct);
            this.panel_right_fill_bottom.Controls.Add(this.dateTimePicker_triggerTime);
            this.panel_right_fill_bottom.Controls.Add(this.checkBox_triggerTime);
            this.panel_right_fill_bottom.Controls.Add(this.label_closeFlag);
            this.panel_right_fill_bottom.Controls.Add(this.button_Set);
            this.panel_right_fill_bottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_right_fill_bottom.Location = new System.Drawing.Point(0, 163);
            this.panel_right_fill_bottom.Name = "panel_right_fill_bottom";
            this.panel_right_fill_bottom.Size = new System.Drawing.Size(554, 159);
            this.panel_right_fill_bottom.TabIndex = 1;
            // 
            // textBox_code
            // 
            this.textBox_code.AutoSelectDigit = false;
            this.textBox_code.BackColor = System.Drawing.Color.Black;
            this.textBox_code.BorderColor = System.Drawing.Color.Silver;
            this.textBox_code.CanFuShu = false;
            this.textBox_code.Enabled = false;
            this.textBox_code.isFocusedAutoTrimDot = false;
            this.textBox_code.IsIntData = true;
            this.textBox_code.IsLock = false;
            this.textBox_code.Location = new System.Drawing.Point(737, 61);
            this.textBox_code.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_code.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_code.MouseWheelChangeValue = false;
            this.textBox_code.MultiLine = false;
            this.textBox_code.Name = "textBox_code";
            this.textBox_code.needSelectAll = false;
            this.textBox_code.PassworChar = '\0';
            this.textBox_code.ReadOnly = true;
            this.textBox_code.Size = new System.Drawing.Size(117, 26);
            this.textBox_code.stockInfo = null;
            this.textBox_code.TabIndex = 63;
            // 
            // button_close
            // 
            this.button_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_close.Font = new System.Drawing.Font("宋体", 9F);
            this.button_close.Location = new System.Drawing.Point(456, 76);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(80, 28);
            this.button_close.TabIndex = 5;
            this.button_close.Text = "关 闭";
            this.button_close.UseCustomerStyle = true;
            this.button_close.Click += new System.EventHandler(this.button3_Click);
            // 
            // label_triggerTimeEnd
            // 
            this.label_triggerTimeEnd.AutoSize = true;
            this.label_triggerTimeEnd.Location = new System.Drawing.Point(399, 40);
            this.label_triggerTimeEnd.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_triggerTimeEnd.Name = "label_triggerTimeEnd";
            this.label_triggerTimeEnd.Size = new System.Drawing.Size(55, 14);
            this.label_triggerTimeEnd.TabIndex = 65;
            this.label_triggerTimeEnd.Text = "开始触发";
            this.label_triggerTimeEnd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_holdNum
            // 
            this.textBox_holdNum.AutoSelectDigit = false;
            this.textBox_holdNum.BackColor = System.Drawing.Color.Black;
            this.textBox_holdNum.BorderColor = System.Drawing.Color.Silver;
            this.textBox_holdNum.CanFuShu = false;
            this.textBox_holdNum.Enabled = false;
            this.textBox_holdNum.isFocusedAutoTrimDot = false;
            this.textBox_holdNum.IsIntData = true;
            this.textBox_holdNum.IsLock = false;
            this.textBox_holdNum.Location = new System.Drawing.Point(729, 94);
            this.textBox_holdNum.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_holdNum.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_holdNum.MouseWheelChangeValue = false;
            this.textBox_holdNum.MultiLine = false;
            this.textBox_holdNum.Name = "textBox_holdNum";
            this.textBox_holdNum.needSelectAll = false;
            this.textBox_holdNum.PassworChar = '\0';
            this.textBox_holdNum.ReadOnly = true;
            this.textBox_holdNum.Size = new System.Drawing.Size(117, 26);
            this.textBox_holdNum.stockInfo = null;
            this.textBox_holdNum.TabIndex = 62;
            // 
            // label_code
            // 
            this.label_code.AutoSize = true;
            this.label_code.Location = new System.Drawing.Point(655, 67);
            this.label_code.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_code.Name = "label_code";
            this.label_code.Size = new System.Drawing.Size(67, 14);
            this.label_code.TabIndex = 44;
            this.label_code.Text = "合约代码：";
            this.label_code.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_holdnum
            // 
            this.label_holdnum.AutoSize = true;
            this.label_holdnum.Location = new System.Drawing.Point(667, 99);
            this.label_holdnum.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_holdnum.Name = "label_holdnum";
            this.label_holdnum.Size = new System.Drawing.Size(55, 14);
            this.label_holdnum.TabIndex = 47;
            this.label_holdnum.Text = "持仓数：";
            this.label_holdnum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button_Clear
            // 
            this.button_Clear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Clear.Font = new System.Drawing.Font("宋体", 9F);
            this.button_Clear.Location = new System.Drawing.Point(371, 76);
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.Size = new System.Drawing.Size(80, 28);
            this.button_Clear.TabIndex = 4;
            this.button_Clear.Text = "清 空";
            this.button_Clear.UseCustomerStyle = true;
            this.button_Clear.Click += new System.EventHandler(this.button_Clear_Click);
            // 
            // textBox_direct
            // 
            this.textBox_direct.AutoSelectDigit = false;
            this.textBox_direct.BackColor = System.Drawing.Color.Black;
            this.textBox_direct.BorderColor = System.Drawing.Color.Silver;
            this.textBox_direct.CanFuShu = false;
            this.textBox_direct.Enabled = false;
            this.textBox_direct.isFocusedAutoTrimDot = false;
            this.textBox_direct.IsIntData = true;
            this.textBox_direct.IsLock = false;
            this.textBox_direct.Location = new System.Drawing.Point(737, 29);
            this.textBox_direct.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_direct.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_direct.MouseWheelChangeValue = false;
            this.textBox_direct.MultiLine = false;
            this.textBox_direct.Name = "textBox_direct";
            this.textBox_direct.needSelectAll = false;
            this.textBox_direct.PassworChar = '\0';
            this.textBox_direct.ReadOnly = true;
            this.textBox_direct.Size = new System.Drawing.Size(117, 26);
            this.textBox_direct.stockInfo = null;
            this.textBox_direct.TabIndex = 60;
            // 
            // comboBox_closeFlag_1
            // 
            this.comboBox_closeFlag_1.IsNeedAutoSetColumns = true;
            this.comboBox_closeFlag_1.IsNeedSetValue = true;
            this.comboBox_closeFlag_1.Location = new System.Drawing.Point(138, 6);
            this.comboBox_closeFlag_1.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_closeFlag_1.Name = "comboBox_closeFlag_1";
            this.comboBox_closeFlag_1.NeedResetSize = true;
            this.comboBox_closeFlag_1.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_closeFlag_1.Properties.Appearance.Options.UseFont = true;
            this.comboBox_closeFlag_1.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_closeFlag_1.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_closeFlag_1.Properties.AutoHeight = false;
            this.comboBox_closeFlag_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_closeFlag_1.Properties.NullText = "";
            this.comboBox_closeFlag_1.Size = new System.Drawing.Size(342, 24);
            this.comboBox_closeFlag_1.TabIndex = 94;
            this.comboBox_closeFlag_1.UseCustomerStyle = false;
            // 
            // label_direct
            // 
            this.label_direct.AutoSize = true;
            this.label_direct.Location = new System.Drawing.Point(661, 34);
            this.label_direct.Margin = new System.Windows.Forms.Padding(0);
            this.label_direct.Name = "label_direct";
            this.label_direct.Size = new System.Drawing.Size(67, 14);
            this.label_direct.TabIndex = 34;
            this.label_direct.Text = "持仓方向：";
            this.label_direct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateTimePicker_triggerTime
            // 
            this.dateTimePicker_triggerTime.Location = new System.Drawing.Point(138, 36);
            this.dateTimePicker_triggerTime.Name = "dateTimePicker_triggerTime";
            this.dateTimePicker_triggerTime.Size = new System.Drawing.Size(255, 22);
            this.dateTimePicker_triggerTime.TabIndex = 1;
            // 
            // checkBox_triggerTime
            // 
            this.checkBox_triggerTime.Location = new System.Drawing.Point(5, 36);
            this.checkBox_triggerTime.Name = "checkBox_triggerTime";
            this.checkBox_triggerTime.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_triggerTime.Properties.Appearance.Options.UseFont = true;
            this.checkBox_triggerTime.Properties.Caption = "触发时间";
            this.checkBox_triggerTime.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox_triggerTime.Size = new System.Drawing.Size(126, 19);
            this.checkBox_triggerTime.TabIndex = 0;
            this.checkBox_triggerTime.UseCustomerStyle = false;
            this.checkBox_triggerTime.CheckedChanged += new System.EventHandler(this.checkBox_triggerTime_Click);
            // 
            // label_closeFlag
            // 
            this.label_closeFlag.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_closeFlag.Location = new System.Drawing.Point(23, 6);
            this.label_closeFlag.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_closeFlag.Name = "label_closeFlag";
            this.label_closeFlag.Size = new System.Drawing.Size(108, 25);
            this.label_closeFlag.TabIndex = 44;
            this.label_closeFlag.Text = "下单控制";
            this.label_closeFlag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button_Set
            // 
            this.button_Set.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Set.Font = new System.Drawing.Font("宋体", 9F);
            this.button_Set.Location = new System.Drawing.Point(286, 76);
            this.button_Set.Name = "button_Set";
            this.button_Set.Size = new System.Drawing.Size(80, 28);
            this.button_Set.TabIndex = 3;
            this.button_Set.Text = "设 置";
            this.button_Set.UseCustomerStyle = true;
            this.button_Set.Click += new System.EventHandler(this.button_Set_Click);
            // 
            // label_currPrice
            // 
            this.label_currPrice.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_currPrice.Appearance.Options.UseFont = true;
            this.label_currPrice.Appearance.Options.UseTextOptions = true;
            this.label_currPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.label_currPrice.Location = new System.Drawing.Point(248, 78);
            this.label_currPrice.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_currPrice.Name = "label_currPrice";
            this.label_currPrice.Size = new System.Drawing.Size(36, 12);
            this.label_currPrice.TabIndex = 46;
            this.label_currPrice.Text = "最新价";
            this.label_currPrice.UseCustomerStyle = true;
            // 
            // label_setednum
            // 
            this.label_setednum.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.label_setednum.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_setednum.Appearance.Options.UseBackColor = true;
            this.label_setednum.Appearance.Options.UseFont = true;
            this.label_setednum.Appearance.Options.UseTextOptions = true;
            this.label_setednum.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.label_setednum.Location = new System.Drawing.Point(46, 47);
            this.label_setednum.Margin = new System.Windows.Forms.Padding(0);
            this.label_setednum.Name = "label_setednum";
            this.label_setednum.Size = new System.Drawing.Size(48, 12);
            this.label_setednum.TabIndex = 48;
            this.label_setednum.Text = "已设置数";
            this.label_setednum.UseCustomerStyle = true;
            // 
            // label_openPrice
            // 
            this.label_openPrice.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_openPrice.Appearance.Options.UseFont = true;
            this.label_openPrice.Appearance.Options.UseTextOptions = true;
            this.label_openPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.label_openPrice.Location = new System.Drawing.Point(243, 47);
            this.label_openPrice.Margin = new System.Windows.Forms.Padding(0);
            this.label_openPrice.Name = "label_openPrice";
            this.label_openPrice.Size = new System.Drawing.Size(48, 12);
            this.label_openPrice.TabIndex = 49;
            this.label_openPrice.Text = "开仓均价";
            this.label_openPrice.UseCustomerStyle = true;
            // 
            // textBox_currPrice
            // 
            this.textBox_currPrice.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_currPrice.Appearance.Options.UseFont = true;
            this.textBox_currPrice.Location = new System.Drawing.Point(335, 78);
            this.textBox_currPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_currPrice.Name = "textBox_currPrice";
            this.textBox_currPrice.Size = new System.Drawing.Size(0, 12);
            this.textBox_currPrice.TabIndex = 57;
            this.textBox_currPrice.UseCustomerStyle = false;
            this.textBox_currPrice.TextChanged += new System.EventHandler(this.textBox_currPrice_UserControlValueChanged);
            // 
            // textBox_openPrice
            // 
            this.textBox_openPrice.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_openPrice.Appearance.Options.UseFont = true;
            this.textBox_openPrice.Location = new System.Drawing.Point(335, 47);
            this.textBox_openPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_openPrice.Name = "textBox_openPrice";
            this.textBox_openPrice.Size = new System.Drawing.Size(0, 12);
            this.textBox_openPrice.TabIndex = 58;
            this.textBox_openPrice.UseCustomerStyle = false;
            // 
            // textBox_setedNum
            // 
            this.textBox_setedNum.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_setedNum.Appearance.Options.UseFont = true;
            this.textBox_setedNum.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.textBox_setedNum.Location = new System.Drawing.Point(139, 47);
            this.textBox_setedNum.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_setedNum.Name = "textBox_setedNum";
            this.textBox_setedNum.Size = new System.Drawing.Size(50, 12);
            this.textBox_setedNum.TabIndex = 64;
            this.textBox_setedNum.UseCustomerStyle = false;
            // 
            // panel_setlist
            // 
            this.panel_setlist.Controls.Add(this.DataGridView_YingSunSetList);
            this.panel_setlist.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_setlist.Location = new System.Drawing.Point(2, 422);
            this.panel_setlist.Margin = new System.Windows.Forms.Padding(0);
            this.panel_setlist.Name = "panel_setlist";
            this.panel_setlist.Size = new System.Drawing.Size(913, 196);
            this.panel_setlist.TabIndex = 3;
            // 
            // DataGridView_YingSunSetList
            // 
            this.DataGridView_YingSunSetList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridView_YingSunSetList.Location = new System.Drawing.Point(0, 0);
            this.DataGridView_YingSunSetList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.DataGridView_YingSunSetList.MainView = this.gv_DataGridView_YingSunSetList;
            this.DataGridView_YingSunSetList.Name = "DataGridView_YingSunSetList";
            this.DataGridView_YingSunSetList.Size = new System.Drawing.Size(913, 196);
            this.DataGridView_YingSunSetList.TabIndex = 0;
            this.DataGridView_YingSunSetList.UseCustomerStyle = true;
            this.DataGridView_YingSunSetList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_DataGridView_YingSunSetList});
            // 
            // gv_DataGridView_YingSunSetList
            // 
            this.gv_DataGridView_YingSunSetList.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gv_DataGridView_YingSunSetList.GridControl = this.DataGridView_YingSunSetList;
            this.gv_DataGridView_YingSunSetList.Name = "gv_DataGridView_YingSunSetList";
            this.gv_DataGridView_YingSunSetList.strFilePath = null;
            // 
            // panel_right_fill
            // 
            this.panel_right_fill.Controls.Add(this.tabControl_ParamSet);
            this.panel_right_fill.Controls.Add(this.panel_top_baseInfo);
            this.panel_right_fill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_right_fill.Location = new System.Drawing.Point(353, 0);
            this.panel_right_fill.Name = "panel_right_fill";
            this.panel_right_fill.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.panel_right_fill.Size = new System.Drawing.Size(562, 422);
            this.panel_right_fill.TabIndex = 5;
            // 
            // tabControl_ParamSet
            // 
            this.tabControl_ParamSet.AppearancePage.Header.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl_ParamSet.AppearancePage.Header.Options.UseFont = true;
            this.tabControl_ParamSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_ParamSet.Location = new System.Drawing.Point(2, 113);
            this.tabControl_ParamSet.Name = "tabControl_ParamSet";
            this.tabControl_ParamSet.SelectedTabPage = this.tabPage_Ordinary;
            this.tabControl_ParamSet.Size = new System.Drawing.Size(560, 309);
            this.tabControl_ParamSet.TabIndex = 1;
            this.tabControl_ParamSet.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage_Ordinary,
            this.tabPage_AutoAdjusment});
            this.tabControl_ParamSet.UseCustomerStyle = true;
            this.tabControl_ParamSet.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_ParamSet_SelectedIndexChanged);
            // 
            // tabPage_Ordinary
            // 
            this.tabPage_Ordinary.Controls.Add(this.panel_Fill);
            this.tabPage_Ordinary.Name = "tabPage_Ordinary";
            this.tabPage_Ordinary.Size = new System.Drawing.Size(554, 282);
            this.tabPage_Ordinary.Text = "tabPage1";
            // 
            // panel_Fill
            // 
            this.panel_Fill.BackColor = System.Drawing.SystemColors.Control;
            this.panel_Fill.Controls.Add(this.panel_right_fill_bottom);
            this.panel_Fill.Controls.Add(this.panel1);
            this.panel_Fill.Controls.Add(this.panel_middle_common);
            this.panel_Fill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Fill.Location = new System.Drawing.Point(0, 0);
            this.panel_Fill.Name = "panel_Fill";
            this.panel_Fill.Size = new System.Drawing.Size(554, 282);
            this.panel_Fill.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.panel_middle_tab2);
            this.panel1.Controls.Add(this.panel_middle_tab1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 115);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(554, 48);
            this.panel1.TabIndex = 96;
            // 
            // panel_middle_tab2
            // 
            this.panel_middle_tab2.Controls.Add(this.label_profitTriggerDot);
            this.panel_middle_tab2.Controls.Add(this.label_tracePriceDiff);
            this.panel_middle_tab2.Controls.Add(this.label_LossDot);
            this.panel_middle_tab2.Controls.Add(this.textBox_profitTriggerDot);
            this.panel_middle_tab2.Controls.Add(this.label_curPriceDot);
            this.panel_middle_tab2.Controls.Add(this.textBox_tracePriceDiff);
            this.panel_middle_tab2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_middle_tab2.Location = new System.Drawing.Point(0, 48);
            this.panel_middle_tab2.Name = "panel_middle_tab2";
            this.panel_middle_tab2.Size = new System.Drawing.Size(554, 31);
            this.panel_middle_tab2.TabIndex = 96;
            // 
            // label_profitTriggerDot
            // 
            this.label_profitTriggerDot.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_profitTriggerDot.Location = new System.Drawing.Point(0, 6);
            this.label_profitTriggerDot.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_profitTriggerDot.Name = "label_profitTriggerDot";
            this.label_profitTriggerDot.Size = new System.Drawing.Size(132, 14);
            this.label_profitTriggerDot.TabIndex = 61;
            this.label_profitTriggerDot.Text = "Trigger price move";
            this.label_profitTriggerDot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_tracePriceDiff
            // 
            this.label_tracePriceDiff.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_tracePriceDiff.Location = new System.Drawing.Point(277, 6);
            this.label_tracePriceDiff.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_tracePriceDiff.Name = "label_tracePriceDiff";
            this.label_tracePriceDiff.Size = new System.Drawing.Size(120, 14);
            this.label_tracePriceDiff.TabIndex = 62;
            this.label_tracePriceDiff.Text = "Stop loss price move";
            this.label_tracePriceDiff.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_LossDot
            // 
            this.label_LossDot.AutoSize = true;
            this.label_LossDot.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_LossDot.Location = new System.Drawing.Point(506, 6);
            this.label_LossDot.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_LossDot.Name = "label_LossDot";
            this.label_LossDot.Size = new System.Drawing.Size(41, 12);
            this.label_LossDot.TabIndex = 80;
            this.label_LossDot.Text = "个点位";
            this.label_LossDot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_profitTriggerDot
            // 
            this.textBox_profitTriggerDot.Location = new System.Drawing.Point(139, 0);
            this.textBox_profitTriggerDot.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_profitTriggerDot.Name = "textBox_profitTriggerDot";
            this.textBox_profitTriggerDot.NeedResetSize = true;
            this.textBox_profitTriggerDot.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_profitTriggerDot.Properties.Appearance.Options.UseFont = true;
            this.textBox_profitTriggerDot.Properties.AutoHeight = false;
            this.textBox_profitTriggerDot.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBox_profitTriggerDot.Properties.IsFloatValue = false;
            this.textBox_profitTriggerDot.Properties.Mask.EditMask = "N00";
            this.textBox_profitTriggerDot.Size = new System.Drawing.Size(98, 24);
            this.textBox_profitTriggerDot.TabIndex = 77;
            this.textBox_profitTriggerDot.UseCustomerStyle = false;
            // 
            // label_curPriceDot
            // 
            this.label_curPriceDot.AutoSize = true;
            this.label_curPriceDot.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_curPriceDot.Location = new System.Drawing.Point(237, 6);
            this.label_curPriceDot.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_curPriceDot.Name = "label_curPriceDot";
            this.label_curPriceDot.Size = new System.Drawing.Size(29, 12);
            this.label_curPriceDot.TabIndex = 79;
            this.label_curPriceDot.Text = "个点";
            this.label_curPriceDot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_tracePriceDiff
            // 
            this.textBox_tracePriceDiff.Location = new System.Drawing.Point(403, 0);
            this.textBox_tracePriceDiff.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_tracePriceDiff.Name = "textBox_tracePriceDiff";
            this.textBox_tracePriceDiff.NeedResetSize = true;
            this.textBox_tracePriceDiff.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_tracePriceDiff.Properties.Appearance.Options.UseFont = true;
            this.textBox_tracePriceDiff.Properties.AutoHeight = false;
            this.textBox_tracePriceDiff.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBox_tracePriceDiff.Properties.IsFloatValue = false;
            this.textBox_tracePriceDiff.Properties.Mask.EditMask = "N00";
            this.textBox_tracePriceDiff.Size = new System.Drawing.Size(99, 24);
            this.textBox_tracePriceDiff.TabIndex = 77;
            this.textBox_tracePriceDiff.UseCustomerStyle = false;
            // 
            // panel_middle_tab1
            // 
            this.panel_middle_tab1.BackColor = System.Drawing.Color.Transparent;
            this.panel_middle_tab1.Controls.Add(this.label8);
            this.panel_middle_tab1.Controls.Add(this.label7);
            this.panel_middle_tab1.Controls.Add(this.label_profitRatio);
            this.panel_middle_tab1.Controls.Add(this.label_profit);
            this.panel_middle_tab1.Controls.Add(this.textBox_stopProfitPrice);
            this.panel_middle_tab1.Controls.Add(this.label_stopProfitDot);
            this.panel_middle_tab1.Controls.Add(this.textBox_stopProfitDot);
            this.panel_middle_tab1.Controls.Add(this.label_stopProfitPrice);
            this.panel_middle_tab1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_middle_tab1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_middle_tab1.Location = new System.Drawing.Point(0, 0);
            this.panel_middle_tab1.Name = "panel_middle_tab1";
            this.panel_middle_tab1.Size = new System.Drawing.Size(554, 48);
            this.panel_middle_tab1.TabIndex = 95;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(136, 30);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 98;
            this.label8.Text = "label2";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(306, 30);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 97;
            this.label7.Text = "label1";
            // 
            // label_profitRatio
            // 
            this.label_profitRatio.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_profitRatio.Location = new System.Drawing.Point(239, 30);
            this.label_profitRatio.Name = "label_profitRatio";
            this.label_profitRatio.Size = new System.Drawing.Size(58, 14);
            this.label_profitRatio.TabIndex = 80;
            this.label_profitRatio.Text = "比率:";
            this.label_profitRatio.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_profit
            // 
            this.label_profit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_profit.Location = new System.Drawing.Point(73, 30);
            this.label_profit.Name = "label_profit";
            this.label_profit.Size = new System.Drawing.Size(59, 14);
            this.label_profit.TabIndex = 79;
            this.label_profit.Text = "盈亏:";
            this.label_profit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBox_stopProfitPrice
            // 
            this.textBox_stopProfitPrice.IsIntData = false;
            this.textBox_stopProfitPrice.Location = new System.Drawing.Point(138, 0);
            this.textBox_stopProfitPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_stopProfitPrice.Name = "textBox_stopProfitPrice";
            this.textBox_stopProfitPrice.NeedResetSize = true;
            this.textBox_stopProfitPrice.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_stopProfitPrice.Properties.Appearance.Options.UseFont = true;
            this.textBox_stopProfitPrice.Properties.AutoHeight = false;
            this.textBox_stopProfitPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBox_stopProfitPrice.Size = new System.Drawing.Size(99, 24);
            this.textBox_stopProfitPrice.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Normal;
            this.textBox_stopProfitPrice.TabIndex = 77;
            this.textBox_stopProfitPrice.UseCustomerStyle = false;
            this.textBox_stopProfitPrice.EditValueChanged += new System.EventHandler(this.textBox_stopLossPrice_UserControlValueChanged);
            // 
            // label_stopProfitDot
            // 
            this.label_stopProfitDot.Location = new System.Drawing.Point(298, 3);
            this.label_stopProfitDot.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_stopProfitDot.Name = "label_stopProfitDot";
            this.label_stopProfitDot.Size = new System.Drawing.Size(97, 14);
            this.label_stopProfitDot.TabIndex = 59;
            this.label_stopProfitDot.Text = "超价";
            this.label_stopProfitDot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_stopProfitDot
            // 
            this.textBox_stopProfitDot.CanFuShu = true;
            this.textBox_stopProfitDot.Location = new System.Drawing.Point(403, 0);
            this.textBox_stopProfitDot.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_stopProfitDot.Name = "textBox_stopProfitDot";
            this.textBox_stopProfitDot.NeedResetSize = true;
            this.textBox_stopProfitDot.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_stopProfitDot.Properties.Appearance.Options.UseFont = true;
            this.textBox_stopProfitDot.Properties.AutoHeight = false;
            this.textBox_stopProfitDot.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBox_stopProfitDot.Properties.IsFloatValue = false;
            this.textBox_stopProfitDot.Properties.Mask.EditMask = "N00";
            this.textBox_stopProfitDot.Size = new System.Drawing.Size(99, 24);
            this.textBox_stopProfitDot.TabIndex = 77;
            this.textBox_stopProfitDot.UseCustomerStyle = false;
            // 
            // label_stopProfitPrice
            // 
            this.label_stopProfitPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_stopProfitPrice.Location = new System.Drawing.Point(0, 3);
            this.label_stopProfitPrice.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_stopProfitPrice.Name = "label_stopProfitPrice";
            this.label_stopProfitPrice.Size = new System.Drawing.Size(131, 14);
            this.label_stopProfitPrice.TabIndex = 58;
            this.label_stopProfitPrice.Text = "Take profit price";
            this.label_stopProfitPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_middle_common
            // 
            this.panel_middle_common.BackColor = System.Drawing.Color.Transparent;
            this.panel_middle_common.Controls.Add(this.label6);
            this.panel_middle_common.Controls.Add(this.label5);
            this.panel_middle_common.Controls.Add(this.label_lossRatio);
            this.panel_middle_common.Controls.Add(this.label_loss);
            this.panel_middle_common.Controls.Add(this.label_order_unit);
            this.panel_middle_common.Controls.Add(this.textBox_stopLossDot);
            this.panel_middle_common.Controls.Add(this.comboBox_ValidDate_TradeFutures_1);
            this.panel_middle_common.Controls.Add(this.label_orderQuantity);
            this.panel_middle_common.Controls.Add(this.label_orderType);
            this.panel_middle_common.Controls.Add(this.label_stopLossPrice);
            this.panel_middle_common.Controls.Add(this.comboBox_OrderType_TradeFutures_1);
            this.panel_middle_common.Controls.Add(this.textBox_stopLossPrice);
            this.panel_middle_common.Controls.Add(this.label_stopLossDot);
            this.panel_middle_common.Controls.Add(this.textBox_orderQuantity);
            this.panel_middle_common.Controls.Add(this.comboBox_triggerType_1);
            this.panel_middle_common.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_middle_common.Location = new System.Drawing.Point(0, 0);
            this.panel_middle_common.Margin = new System.Windows.Forms.Padding(0);
            this.panel_middle_common.Name = "panel_middle_common";
            this.panel_middle_common.Size = new System.Drawing.Size(554, 115);
            this.panel_middle_common.TabIndex = 93;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(306, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 97;
            this.label6.Text = "label6";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(139, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 96;
            this.label5.Text = "label5";
            // 
            // label_lossRatio
            // 
            this.label_lossRatio.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_lossRatio.Location = new System.Drawing.Point(240, 96);
            this.label_lossRatio.Name = "label_lossRatio";
            this.label_lossRatio.Size = new System.Drawing.Size(58, 14);
            this.label_lossRatio.TabIndex = 95;
            this.label_lossRatio.Text = "Ratio:";
            this.label_lossRatio.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_loss
            // 
            this.label_loss.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_loss.Location = new System.Drawing.Point(73, 96);
            this.label_loss.Name = "label_loss";
            this.label_loss.Size = new System.Drawing.Size(58, 14);
            this.label_loss.TabIndex = 94;
            this.label_loss.Text = "盈亏:";
            this.label_loss.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_order_unit
            // 
            this.label_order_unit.AutoSize = true;
            this.label_order_unit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_order_unit.Location = new System.Drawing.Point(241, 41);
            this.label_order_unit.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_order_unit.Name = "label_order_unit";
            this.label_order_unit.Size = new System.Drawing.Size(17, 12);
            this.label_order_unit.TabIndex = 93;
            this.label_order_unit.Text = "手";
            this.label_order_unit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_stopLossDot
            // 
            this.textBox_stopLossDot.CanFuShu = true;
            this.textBox_stopLossDot.Location = new System.Drawing.Point(403, 66);
            this.textBox_stopLossDot.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_stopLossDot.Name = "textBox_stopLossDot";
            this.textBox_stopLossDot.NeedResetSize = true;
            this.textBox_stopLossDot.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_stopLossDot.Properties.Appearance.Options.UseFont = true;
            this.textBox_stopLossDot.Properties.AutoHeight = false;
            this.textBox_stopLossDot.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBox_stopLossDot.Properties.IsFloatValue = false;
            this.textBox_stopLossDot.Properties.Mask.EditMask = "N00";
            this.textBox_stopLossDot.Size = new System.Drawing.Size(99, 24);
            this.textBox_stopLossDot.TabIndex = 77;
            this.textBox_stopLossDot.UseCustomerStyle = false;
            // 
            // comboBox_ValidDate_TradeFutures_1
            // 
            this.comboBox_ValidDate_TradeFutures_1.IsNeedAutoSetColumns = true;
            this.comboBox_ValidDate_TradeFutures_1.IsNeedSetValue = true;
            this.comboBox_ValidDate_TradeFutures_1.Location = new System.Drawing.Point(403, 36);
            this.comboBox_ValidDate_TradeFutures_1.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_ValidDate_TradeFutures_1.Name = "comboBox_ValidDate_TradeFutures_1";
            this.comboBox_ValidDate_TradeFutures_1.NeedResetSize = true;
            this.comboBox_ValidDate_TradeFutures_1.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_ValidDate_TradeFutures_1.Properties.Appearance.Options.UseFont = true;
            this.comboBox_ValidDate_TradeFutures_1.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_ValidDate_TradeFutures_1.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_ValidDate_TradeFutures_1.Properties.AutoHeight = false;
            this.comboBox_ValidDate_TradeFutures_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_ValidDate_TradeFutures_1.Properties.NullText = "";
            this.comboBox_ValidDate_TradeFutures_1.Size = new System.Drawing.Size(99, 24);
            this.comboBox_ValidDate_TradeFutures_1.TabIndex = 92;
            this.comboBox_ValidDate_TradeFutures_1.UseCustomerStyle = false;
            // 
            // label_orderQuantity
            // 
            this.label_orderQuantity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_orderQuantity.Location = new System.Drawing.Point(37, 41);
            this.label_orderQuantity.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_orderQuantity.Name = "label_orderQuantity";
            this.label_orderQuantity.Size = new System.Drawing.Size(95, 14);
            this.label_orderQuantity.TabIndex = 57;
            this.label_orderQuantity.Text = "数量";
            this.label_orderQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_orderType
            // 
            this.label_orderType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_orderType.Location = new System.Drawing.Point(312, 12);
            this.label_orderType.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderType.Name = "label_orderType";
            this.label_orderType.Size = new System.Drawing.Size(83, 14);
            this.label_orderType.TabIndex = 34;
            this.label_orderType.Text = "下单类型";
            this.label_orderType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_stopLossPrice
            // 
            this.label_stopLossPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_stopLossPrice.Location = new System.Drawing.Point(0, 71);
            this.label_stopLossPrice.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_stopLossPrice.Name = "label_stopLossPrice";
            this.label_stopLossPrice.Size = new System.Drawing.Size(132, 14);
            this.label_stopLossPrice.TabIndex = 47;
            this.label_stopLossPrice.Text = "Stop loss price";
            this.label_stopLossPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_OrderType_TradeFutures_1
            // 
            this.comboBox_OrderType_TradeFutures_1.IsNeedAutoSetColumns = true;
            this.comboBox_OrderType_TradeFutures_1.IsNeedSetValue = true;
            this.comboBox_OrderType_TradeFutures_1.Location = new System.Drawing.Point(403, 6);
            this.comboBox_OrderType_TradeFutures_1.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_OrderType_TradeFutures_1.Name = "comboBox_OrderType_TradeFutures_1";
            this.comboBox_OrderType_TradeFutures_1.NeedResetSize = true;
            this.comboBox_OrderType_TradeFutures_1.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_OrderType_TradeFutures_1.Properties.Appearance.Options.UseFont = true;
            this.comboBox_OrderType_TradeFutures_1.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_OrderType_TradeFutures_1.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_OrderType_TradeFutures_1.Properties.AutoHeight = false;
            this.comboBox_OrderType_TradeFutures_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_OrderType_TradeFutures_1.Properties.NullText = "";
            this.comboBox_OrderType_TradeFutures_1.Size = new System.Drawing.Size(99, 24);
            this.comboBox_OrderType_TradeFutures_1.TabIndex = 91;
            this.comboBox_OrderType_TradeFutures_1.UseCustomerStyle = false;
            this.comboBox_OrderType_TradeFutures_1.EditValueChanged += new System.EventHandler(this.comboBox_orderType_SelectedIndexChanged);
            // 
            // textBox_stopLossPrice
            // 
            this.textBox_stopLossPrice.IsIntData = false;
            this.textBox_stopLossPrice.Location = new System.Drawing.Point(138, 66);
            this.textBox_stopLossPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_stopLossPrice.Name = "textBox_stopLossPrice";
            this.textBox_stopLossPrice.NeedResetSize = true;
            this.textBox_stopLossPrice.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_stopLossPrice.Properties.Appearance.Options.UseFont = true;
            this.textBox_stopLossPrice.Properties.AutoHeight = false;
            this.textBox_stopLossPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBox_stopLossPrice.Size = new System.Drawing.Size(99, 24);
            this.textBox_stopLossPrice.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Normal;
            this.textBox_stopLossPrice.TabIndex = 77;
            this.textBox_stopLossPrice.UseCustomerStyle = false;
            this.textBox_stopLossPrice.EditValueChanged += new System.EventHandler(this.textBox_stopLossPrice_UserControlValueChanged);
            // 
            // label_stopLossDot
            // 
            this.label_stopLossDot.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_stopLossDot.Location = new System.Drawing.Point(280, 71);
            this.label_stopLossDot.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_stopLossDot.Name = "label_stopLossDot";
            this.label_stopLossDot.Size = new System.Drawing.Size(115, 14);
            this.label_stopLossDot.TabIndex = 48;
            this.label_stopLossDot.Text = "Tolerance";
            this.label_stopLossDot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_orderQuantity
            // 
            this.textBox_orderQuantity.Location = new System.Drawing.Point(138, 36);
            this.textBox_orderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_orderQuantity.Name = "textBox_orderQuantity";
            this.textBox_orderQuantity.NeedResetSize = true;
            this.textBox_orderQuantity.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_orderQuantity.Properties.Appearance.Options.UseFont = true;
            this.textBox_orderQuantity.Properties.AutoHeight = false;
            this.textBox_orderQuantity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBox_orderQuantity.Properties.IsFloatValue = false;
            this.textBox_orderQuantity.Properties.Mask.EditMask = "N00";
            this.textBox_orderQuantity.Size = new System.Drawing.Size(99, 24);
            this.textBox_orderQuantity.TabIndex = 77;
            this.textBox_orderQuantity.UseCustomerStyle = false;
            this.textBox_orderQuantity.EditValueChanged += new System.EventHandler(this.textBox_orderQuantity_UserControlValueChanged);
            // 
            // comboBox_triggerType_1
            // 
            this.comboBox_triggerType_1.IsNeedAutoSetColumns = true;
            this.comboBox_triggerType_1.IsNeedSetValue = true;
            this.comboBox_triggerType_1.Location = new System.Drawing.Point(138, 6);
            this.comboBox_triggerType_1.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_triggerType_1.Name = "comboBox_triggerType_1";
            this.comboBox_triggerType_1.NeedResetSize = true;
            this.comboBox_triggerType_1.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_triggerType_1.Properties.Appearance.Options.UseFont = true;
            this.comboBox_triggerType_1.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_triggerType_1.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_triggerType_1.Properties.AutoHeight = false;
            this.comboBox_triggerType_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_triggerType_1.Properties.NullText = "";
            this.comboBox_triggerType_1.Size = new System.Drawing.Size(99, 24);
            this.comboBox_triggerType_1.TabIndex = 90;
            this.comboBox_triggerType_1.UseCustomerStyle = false;
            // 
            // tabPage_AutoAdjusment
            // 
            this.tabPage_AutoAdjusment.Name = "tabPage_AutoAdjusment";
            this.tabPage_AutoAdjusment.Size = new System.Drawing.Size(554, 282);
            this.tabPage_AutoAdjusment.Text = "tabPage2";
            // 
            // panel_top_baseInfo
            // 
            this.panel_top_baseInfo.Controls.Add(this.linkLbl_SetSimple);
            this.panel_top_baseInfo.Controls.Add(this.lbl_BuySale);
            this.panel_top_baseInfo.Controls.Add(this.lbl_NameCode);
            this.panel_top_baseInfo.Controls.Add(this.txt_UnOrderNum);
            this.panel_top_baseInfo.Controls.Add(this.label_UnUseOrderQty);
            this.panel_top_baseInfo.Controls.Add(this.label_setednum);
            this.panel_top_baseInfo.Controls.Add(this.textBox_setedNum);
            this.panel_top_baseInfo.Controls.Add(this.label_openPrice);
            this.panel_top_baseInfo.Controls.Add(this.textBox_openPrice);
            this.panel_top_baseInfo.Controls.Add(this.label_currPrice);
            this.panel_top_baseInfo.Controls.Add(this.textBox_currPrice);
            this.panel_top_baseInfo.Controls.Add(this.label_msg);
            this.panel_top_baseInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top_baseInfo.Location = new System.Drawing.Point(2, 0);
            this.panel_top_baseInfo.Margin = new System.Windows.Forms.Padding(0);
            this.panel_top_baseInfo.Name = "panel_top_baseInfo";
            this.panel_top_baseInfo.Size = new System.Drawing.Size(560, 113);
            this.panel_top_baseInfo.TabIndex = 0;
            // 
            // linkLbl_SetSimple
            // 
            this.linkLbl_SetSimple.Appearance.Options.UseTextOptions = true;
            this.linkLbl_SetSimple.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.linkLbl_SetSimple.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.linkLbl_SetSimple.Location = new System.Drawing.Point(400, 5);
            this.linkLbl_SetSimple.Name = "linkLbl_SetSimple";
            this.linkLbl_SetSimple.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.linkLbl_SetSimple.Size = new System.Drawing.Size(124, 14);
            this.linkLbl_SetSimple.TabIndex = 98;
            this.linkLbl_SetSimple.TabStop = true;
            this.linkLbl_SetSimple.Text = "简易设置";
            this.linkLbl_SetSimple.UseCustomerStyle = true;
            this.linkLbl_SetSimple.Click += new System.EventHandler(this.linkLbl_SetSimple_LinkClicked);
            // 
            // lbl_BuySale
            // 
            this.lbl_BuySale.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_BuySale.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lbl_BuySale.Location = new System.Drawing.Point(304, 23);
            this.lbl_BuySale.Name = "lbl_BuySale";
            this.lbl_BuySale.Size = new System.Drawing.Size(131, 24);
            this.lbl_BuySale.TabIndex = 97;
            // 
            // lbl_NameCode
            // 
            this.lbl_NameCode.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_NameCode.Location = new System.Drawing.Point(3, 23);
            this.lbl_NameCode.Name = "lbl_NameCode";
            this.lbl_NameCode.Size = new System.Drawing.Size(294, 24);
            this.lbl_NameCode.TabIndex = 96;
            this.lbl_NameCode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txt_UnOrderNum
            // 
            this.txt_UnOrderNum.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_UnOrderNum.Appearance.Options.UseFont = true;
            this.txt_UnOrderNum.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.txt_UnOrderNum.Location = new System.Drawing.Point(139, 78);
            this.txt_UnOrderNum.Margin = new System.Windows.Forms.Padding(0);
            this.txt_UnOrderNum.Name = "txt_UnOrderNum";
            this.txt_UnOrderNum.Size = new System.Drawing.Size(50, 12);
            this.txt_UnOrderNum.TabIndex = 95;
            this.txt_UnOrderNum.UseCustomerStyle = false;
            // 
            // label_UnUseOrderQty
            // 
            this.label_UnUseOrderQty.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_UnUseOrderQty.Appearance.Options.UseFont = true;
            this.label_UnUseOrderQty.Appearance.Options.UseTextOptions = true;
            this.label_UnUseOrderQty.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.label_UnUseOrderQty.Location = new System.Drawing.Point(10, 78);
            this.label_UnUseOrderQty.Margin = new System.Windows.Forms.Padding(0);
            this.label_UnUseOrderQty.Name = "label_UnUseOrderQty";
            this.label_UnUseOrderQty.Size = new System.Drawing.Size(84, 12);
            this.label_UnUseOrderQty.TabIndex = 94;
            this.label_UnUseOrderQty.Text = "剩余可设置数量";
            this.label_UnUseOrderQty.UseCustomerStyle = true;
            // 
            // label_msg
            // 
            this.label_msg.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_msg.Location = new System.Drawing.Point(0, 0);
            this.label_msg.Name = "label_msg";
            this.label_msg.Padding = new System.Windows.Forms.Padding(6, 5, 0, 0);
            this.label_msg.Size = new System.Drawing.Size(54, 19);
            this.label_msg.TabIndex = 89;
            this.label_msg.Text = "更新成功";
            this.label_msg.UseCustomerStyle = true;
            // 
            // dataGrid_HoldFutures
            // 
            this.dataGrid_HoldFutures.Dock = System.Windows.Forms.DockStyle.Left;
            this.dataGrid_HoldFutures.Location = new System.Drawing.Point(2, 0);
            this.dataGrid_HoldFutures.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dataGrid_HoldFutures.MainView = this.gv_dataGrid_HoldFutures;
            this.dataGrid_HoldFutures.Name = "dataGrid_HoldFutures";
            this.dataGrid_HoldFutures.Size = new System.Drawing.Size(351, 422);
            this.dataGrid_HoldFutures.TabIndex = 6;
            this.dataGrid_HoldFutures.UseCustomerStyle = true;
            this.dataGrid_HoldFutures.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_dataGrid_HoldFutures});
            // 
            // gv_dataGrid_HoldFutures
            // 
            this.gv_dataGrid_HoldFutures.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gv_dataGrid_HoldFutures.GridControl = this.dataGrid_HoldFutures;
            this.gv_dataGrid_HoldFutures.Name = "gv_dataGrid_HoldFutures";
            this.gv_dataGrid_HoldFutures.strFilePath = null;
            // 
            // FormYingSunSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(917, 618);
            this.Controls.Add(this.panel_right_fill);
            this.Controls.Add(this.dataGrid_HoldFutures);
            this.Controls.Add(this.panel_setlist);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormYingSunSet";
            this.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "止损止盈设置";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormYingSunSet_FormClosing);
            this.Load += new System.EventHandler(this.FormYingSunSet_Load);
            this.panel_right_fill_bottom.ResumeLayout(false);
            this.panel_right_fill_bottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_closeFlag_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_triggerTime.Properties)).EndInit();
            this.panel_setlist.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_YingSunSetList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_DataGridView_YingSunSetList)).EndInit();
            this.panel_right_fill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_ParamSet)).EndInit();
            this.tabControl_ParamSet.ResumeLayout(false);
            this.tabPage_Ordinary.ResumeLayout(false);
            this.panel_Fill.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel_middle_tab2.ResumeLayout(false);
            this.panel_middle_tab2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_profitTriggerDot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_tracePriceDiff.Properties)).EndInit();
            this.panel_middle_tab1.ResumeLayout(false);
            this.panel_middle_tab1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_stopProfitPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_stopProfitDot.Properties)).EndInit();
            this.panel_middle_common.ResumeLayout(false);
            this.panel_middle_common.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_stopLossDot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_ValidDate_TradeFutures_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_OrderType_TradeFutures_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_stopLossPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_orderQuantity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_triggerType_1.Properties)).EndInit();
            this.panel_top_baseInfo.ResumeLayout(false);
            this.panel_top_baseInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldFutures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGrid_HoldFutures)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
