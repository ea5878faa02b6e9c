namespace VelnoVik.search
{
    partial class FormConditionSet
    {
        private void InitializeComponent()
        {
            this.panel_mark = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panel_setlist = new System.Windows.Forms.Panel();
            this.DataGridView_ConditionSetList = new BaseLib.TelnoRio.Controls.ZDGridControl();
            this.gv_DataGridView_ConditionSetList = new BaseLib.TelnoRio.Controls.ZDGridView();
            this.label_setlist = new System.Windows.Forms.Label();
            this.panel_button = new System.Windows.Forms.Panel();
            this.label_set = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.button_close = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.label_msg = new System.Windows.Forms.Label();
            this.button_clear = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_set = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.panel_allset = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.textBox_stopProfitDot = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.textBox_stopLossDot = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.textBox_stopProfitPrice = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.textBox_stopLossPrice = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.textBox_orderQuantity = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.label_triggerType = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label_orderType = new System.Windows.Forms.Label();
            this.label_orderQuantity = new System.Windows.Forms.Label();
            this.label_stopLossPrice = new System.Windows.Forms.Label();
            this.label_Validate = new System.Windows.Forms.Label();
            this.label_stopProfitPrice = new System.Windows.Forms.Label();
            this.label_stopLossDot = new System.Windows.Forms.Label();
            this.label_stopProfitDot = new System.Windows.Forms.Label();
            this.label_closeFlag = new System.Windows.Forms.Label();
            this.comboBox_triggerType_1 = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.comboBox_OrderType_TradeFutures_1 = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.comboBox_ValidDate_StopPL_1 = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.comboBox_closeFlag_1 = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.textBox_orderNumber = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.textBox_orderPrice = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.label_orderType_1 = new System.Windows.Forms.Label();
            this.label_direct = new System.Windows.Forms.Label();
            this.label_orderNumber = new System.Windows.Forms.Label();
            this.label_orderPrice = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label_validDate = new System.Windows.Forms.Label();
            this.comboBox_direct_condition = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.comboBox_OrderType_TradeFutures_2 = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.comboBox_ValidDate_TradeFutures_2 = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.panel_condition = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label_condition_trigger = new System.Windows.Forms.Label();
            this.label_contract = new System.Windows.Forms.Label();
            this.dateTimePickerTriggerTime = new System.Windows.Forms.DateTimePicker();
            this.label_time = new System.Windows.Forms.Label();
            this.label_currentPrice = new System.Windows.Forms.Label();
            this.textBox_Code = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.comboBox_triggerMethod_1 = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.comboBox_compare = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.comboBox_condition_trigger_type_0 = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.textBox_conditionPrice = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.label_condition_title = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_mark.SuspendLayout();
            this.panel_setlist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_ConditionSetList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_DataGridView_ConditionSetList)).BeginInit();
            this.panel_button.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel_allset.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_stopProfitDot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_stopLossDot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_stopProfitPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_stopLossPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_orderQuantity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_triggerType_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_OrderType_TradeFutures_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_ValidDate_StopPL_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_closeFlag_1.Properties)).BeginInit();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_orderNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_orderPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_direct_condition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_OrderType_TradeFutures_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_ValidDate_TradeFutures_2.Properties)).BeginInit();
            this.panel_condition.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_triggerMethod_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_compare.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_condition_trigger_type_0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_conditionPrice.Properties)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_mark
            // 
            this.panel_mark.Controls.Add(this.label9);
            this.panel_mark.Controls.Add(this.label11);
            this.panel_mark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_mark.Location = new System.Drawing.Point(51, 0);
            this.panel_mark.Margin = new System.Windows.Forms.Padding(0);
            this.panel_mark.Name = "panel_mark";
            this.panel_mark.Size = new System.Drawing.Size(872, 44);
            this.panel_mark.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(0, 18);
            this.label9.Name = "label9";
            this.label9.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.label9.Size = new System.Drawing.Size(872, 26);
            this.label9.TabIndex = 1;
            this.label9.Text = "2.条件单设置后只会触发一次,如果触发时资金不够导致下单失败,后果由客户自己承担;";
            // 
            // label11
            // 
            this.label11.Dock = System.Windows.Forms.DockStyle.Top;
            this.label11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(0, 0);
            this.label11.Name = "label11";
            this.label11.Padding = new System.Windows.Forms.Padding(0, 3, 0, 1);
            this.label11.Size = new System.Drawing.Size(872, 18);
            this.label11.TabIndex = 0;
            this.label11.Text = "1.条件单一旦设置就立刻生效,客户端关闭仍然会触发;";
            // 
            // panel_setlist
            // 
            this.panel_setlist.Controls.Add(this.DataGridView_ConditionSetList);
            this.panel_setlist.Controls.Add(this.label_setlist);
            this.panel_setlist.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_setlist.Location = new System.Drawing.Point(0, 206);
            this.panel_setlist.Margin = new System.Windows.Forms.Padding(0);
            this.panel_setlist.Name = "panel_setlist";
            this.panel_setlist.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panel_setlist.Size = new System.Drawing.Size(923, 153);
            this.panel_setlist.TabIndex = 4;
            // 
            // DataGridView_ConditionSetList
            // 
            this.DataGridView_ConditionSetList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridView_ConditionSetList.Location = new System.Drawing.Point(3, 22);
            this.DataGridView_ConditionSetList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.DataGridView_ConditionSetList.MainView = this.gv_DataGridView_ConditionSetList;
            this.DataGridView_ConditionSetList.Name = "DataGridView_ConditionSetList";
            this.DataGridView_ConditionSetList.Size = new System.Drawing.Size(917, 131);
            this.DataGridView_ConditionSetList.TabIndex = 1;
            this.DataGridView_ConditionSetList.UseCustomerStyle = true;
            this.DataGridView_ConditionSetList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_DataGridView_ConditionSetList});
            // 
            // gv_DataGridView_ConditionSetList
            // 
            this.gv_DataGridView_ConditionSetList.DetailHeight = 300;
            this.gv_DataGridView_ConditionSetList.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gv_DataGridView_ConditionSetList.GridControl = this.DataGridView_ConditionSetList;
            this.gv_DataGridView_ConditionSetList.Name = "gv_DataGridView_ConditionSetList";
            this.gv_DataGridView_ConditionSetList.strFilePath = null;
            // 
            // label_setlist
            // 
            this.label_setlist.AutoSize = true;
            this.label_setlist.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_setlist.Location = new System.Drawing.Point(3, 0);
            this.label_setlist.Name = "label_setlist";
            this.label_setlist.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.label_setlist.Size = new System.Drawing.Size(125, 22);
            this.label_setlist.TabIndex = 0;
            this.label_setlist.Text = "已设置的条件单列表：";
            // 
            // panel_button
            // 
            this.panel_button.Controls.Add(this.label_set);
            this.panel_button.Controls.Add(this.panel11);
            this.panel_button.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_button.Location = new System.Drawing.Point(0, 157);
            this.panel_button.Name = "panel_button";
            this.panel_button.Size = new System.Drawing.Size(923, 49);
            this.panel_button.TabIndex = 1;
            // 
            // label_set
            // 
            this.label_set.AutoSize = true;
            this.label_set.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_set.Location = new System.Drawing.Point(443, 17);
            this.label_set.Name = "label_set";
            this.label_set.Size = new System.Drawing.Size(65, 12);
            this.label_set.TabIndex = 2;
            this.label_set.Text = "止损设置》";
            this.label_set.Click += new System.EventHandler(this.label_set_Click_1);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.button_close);
            this.panel11.Controls.Add(this.label_msg);
            this.panel11.Controls.Add(this.button_clear);
            this.panel11.Controls.Add(this.button_set);
            this.panel11.Location = new System.Drawing.Point(151, 3);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(257, 46);
            this.panel11.TabIndex = 0;
            // 
            // button_close
            // 
            this.button_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_close.Font = new System.Drawing.Font("宋体", 9F);
            this.button_close.Location = new System.Drawing.Point(165, 11);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(75, 21);
            this.button_close.TabIndex = 5;
            this.button_close.Text = "关 闭";
            this.button_close.UseCustomerStyle = true;
            this.button_close.Visible = false;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // label_msg
            // 
            this.label_msg.Location = new System.Drawing.Point(99, 23);
            this.label_msg.Name = "label_msg";
            this.label_msg.Size = new System.Drawing.Size(247, 23);
            this.label_msg.TabIndex = 1;
            // 
            // button_clear
            // 
            this.button_clear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_clear.Font = new System.Drawing.Font("宋体", 9F);
            this.button_clear.Location = new System.Drawing.Point(84, 11);
            this.button_clear.Name = "button_clear";
            this.button_clear.Size = new System.Drawing.Size(75, 21);
            this.button_clear.TabIndex = 4;
            this.button_clear.Text = "清 除";
            this.button_clear.UseCustomerStyle = true;
            this.button_clear.Visible = false;
            this.button_clear.Click += new System.EventHandler(this.button_clear_Click);
            // 
            // button_set
            // 
            this.button_set.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_set.Font = new System.Drawing.Font("宋体", 9F);
            this.button_set.Location = new System.Drawing.Point(4, 11);
            this.button_set.Name = "button_set";
            this.button_set.Size = new System.Drawing.Size(75, 21);
            this.button_set.TabIndex = 3;
            this.button_set.Text = "保 存";
            this.button_set.UseCustomerStyle = true;
            this.button_set.Click += new System.EventHandler(this.button_set_Click);
            // 
            // panel_allset
            // 
            this.panel_allset.Controls.Add(this.panel8);
            this.panel_allset.Controls.Add(this.panel3);
            this.panel_allset.Controls.Add(this.panel_condition);
            this.panel_allset.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_allset.Location = new System.Drawing.Point(0, 0);
            this.panel_allset.Margin = new System.Windows.Forms.Padding(0);
            this.panel_allset.Name = "panel_allset";
            this.panel_allset.Size = new System.Drawing.Size(923, 157);
            this.panel_allset.TabIndex = 0;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.Transparent;
            this.panel8.Controls.Add(this.tableLayoutPanel3);
            this.panel8.Controls.Add(this.label8);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(522, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(401, 157);
            this.panel8.TabIndex = 12;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.textBox_stopProfitDot, 3, 6);
            this.tableLayoutPanel3.Controls.Add(this.textBox_stopLossDot, 3, 4);
            this.tableLayoutPanel3.Controls.Add(this.textBox_stopProfitPrice, 1, 6);
            this.tableLayoutPanel3.Controls.Add(this.textBox_stopLossPrice, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.textBox_orderQuantity, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.label_triggerType, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.label7, 4, 8);
            this.tableLayoutPanel3.Controls.Add(this.label_orderType, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.label_orderQuantity, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.label_stopLossPrice, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.label_Validate, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.label_stopProfitPrice, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.label_stopLossDot, 2, 4);
            this.tableLayoutPanel3.Controls.Add(this.label_stopProfitDot, 2, 6);
            this.tableLayoutPanel3.Controls.Add(this.label_closeFlag, 0, 8);
            this.tableLayoutPanel3.Controls.Add(this.comboBox_triggerType_1, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.comboBox_OrderType_TradeFutures_1, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.comboBox_ValidDate_StopPL_1, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.comboBox_closeFlag_1, 1, 8);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel3.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 18);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 10;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(401, 139);
            this.tableLayoutPanel3.TabIndex = 12;
            // 
            // textBox_stopProfitDot
            // 
            this.textBox_stopProfitDot.CanFuShu = true;
            this.textBox_stopProfitDot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_stopProfitDot.Location = new System.Drawing.Point(300, 78);
            this.textBox_stopProfitDot.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_stopProfitDot.Name = "textBox_stopProfitDot";
            this.textBox_stopProfitDot.NeedResetSize = true;
            this.textBox_stopProfitDot.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.textBox_stopProfitDot.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_stopProfitDot.Properties.Appearance.Options.UseBackColor = true;
            this.textBox_stopProfitDot.Properties.Appearance.Options.UseFont = true;
            this.textBox_stopProfitDot.Properties.AutoHeight = false;
            this.textBox_stopProfitDot.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBox_stopProfitDot.Properties.IsFloatValue = false;
            this.textBox_stopProfitDot.Properties.Mask.EditMask = "G00";
            this.textBox_stopProfitDot.Size = new System.Drawing.Size(90, 21);
            this.textBox_stopProfitDot.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Quality;
            this.textBox_stopProfitDot.TabIndex = 77;
            this.textBox_stopProfitDot.UseCustomerStyle = true;
            // 
            // textBox_stopLossDot
            // 
            this.textBox_stopLossDot.CanFuShu = true;
            this.textBox_stopLossDot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_stopLossDot.Location = new System.Drawing.Point(300, 52);
            this.textBox_stopLossDot.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_stopLossDot.Name = "textBox_stopLossDot";
            this.textBox_stopLossDot.NeedResetSize = true;
            this.textBox_stopLossDot.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.textBox_stopLossDot.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_stopLossDot.Properties.Appearance.Options.UseBackColor = true;
            this.textBox_stopLossDot.Properties.Appearance.Options.UseFont = true;
            this.textBox_stopLossDot.Properties.AutoHeight = false;
            this.textBox_stopLossDot.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBox_stopLossDot.Properties.IsFloatValue = false;
            this.textBox_stopLossDot.Properties.Mask.EditMask = "G00";
            this.textBox_stopLossDot.Size = new System.Drawing.Size(90, 21);
            this.textBox_stopLossDot.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Quality;
            this.textBox_stopLossDot.TabIndex = 77;
            this.textBox_stopLossDot.UseCustomerStyle = true;
            // 
            // textBox_stopProfitPrice
            // 
            this.textBox_stopProfitPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_stopProfitPrice.IsIntData = false;
            this.textBox_stopProfitPrice.Location = new System.Drawing.Point(100, 78);
            this.textBox_stopProfitPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_stopProfitPrice.Name = "textBox_stopProfitPrice";
            this.textBox_stopProfitPrice.NeedResetSize = true;
            this.textBox_stopProfitPrice.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.textBox_stopProfitPrice.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_stopProfitPrice.Properties.Appearance.Options.UseBackColor = true;
            this.textBox_stopProfitPrice.Properties.Appearance.Options.UseFont = true;
            this.textBox_stopProfitPrice.Properties.AutoHeight = false;
            this.textBox_stopProfitPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBox_stopProfitPrice.Size = new System.Drawing.Size(100, 21);
            this.textBox_stopProfitPrice.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Price;
            this.textBox_stopProfitPrice.TabIndex = 77;
            this.textBox_stopProfitPrice.UseCustomerStyle = true;
            // 
            // textBox_stopLossPrice
            // 
            this.textBox_stopLossPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_stopLossPrice.IsIntData = false;
            this.textBox_stopLossPrice.Location = new System.Drawing.Point(100, 52);
            this.textBox_stopLossPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_stopLossPrice.Name = "textBox_stopLossPrice";
            this.textBox_stopLossPrice.NeedResetSize = true;
            this.textBox_stopLossPrice.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.textBox_stopLossPrice.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_stopLossPrice.Properties.Appearance.Options.UseBackColor = true;
            this.textBox_stopLossPrice.Properties.Appearance.Options.UseFont = true;
            this.textBox_stopLossPrice.Properties.AutoHeight = false;
            this.textBox_stopLossPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBox_stopLossPrice.Size = new System.Drawing.Size(100, 21);
            this.textBox_stopLossPrice.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Price;
            this.textBox_stopLossPrice.TabIndex = 77;
            this.textBox_stopLossPrice.UseCustomerStyle = true;
            // 
            // textBox_orderQuantity
            // 
            this.textBox_orderQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_orderQuantity.Location = new System.Drawing.Point(100, 26);
            this.textBox_orderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_orderQuantity.Name = "textBox_orderQuantity";
            this.textBox_orderQuantity.NeedResetSize = true;
            this.textBox_orderQuantity.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.textBox_orderQuantity.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_orderQuantity.Properties.Appearance.Options.UseBackColor = true;
            this.textBox_orderQuantity.Properties.Appearance.Options.UseFont = true;
            this.textBox_orderQuantity.Properties.AutoHeight = false;
            this.textBox_orderQuantity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBox_orderQuantity.Properties.IsFloatValue = false;
            this.textBox_orderQuantity.Properties.Mask.EditMask = "G00";
            this.textBox_orderQuantity.Size = new System.Drawing.Size(100, 21);
            this.textBox_orderQuantity.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Quality;
            this.textBox_orderQuantity.TabIndex = 77;
            this.textBox_orderQuantity.UseCustomerStyle = true;
            // 
            // label_triggerType
            // 
            this.label_triggerType.AutoSize = true;
            this.label_triggerType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_triggerType.Location = new System.Drawing.Point(3, 0);
            this.label_triggerType.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_triggerType.Name = "label_triggerType";
            this.label_triggerType.Size = new System.Drawing.Size(97, 21);
            this.label_triggerType.TabIndex = 14;
            this.label_triggerType.Text = "触发类型";
            this.label_triggerType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(393, 104);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0, 12);
            this.label7.TabIndex = 89;
            // 
            // label_orderType
            // 
            this.label_orderType.AutoSize = true;
            this.label_orderType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_orderType.Location = new System.Drawing.Point(203, 0);
            this.label_orderType.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_orderType.Name = "label_orderType";
            this.label_orderType.Size = new System.Drawing.Size(97, 21);
            this.label_orderType.TabIndex = 34;
            this.label_orderType.Text = "下单类型";
            this.label_orderType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_orderQuantity
            // 
            this.label_orderQuantity.AutoSize = true;
            this.label_orderQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_orderQuantity.Location = new System.Drawing.Point(3, 26);
            this.label_orderQuantity.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_orderQuantity.Name = "label_orderQuantity";
            this.label_orderQuantity.Size = new System.Drawing.Size(97, 21);
            this.label_orderQuantity.TabIndex = 57;
            this.label_orderQuantity.Text = "下单数";
            this.label_orderQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_stopLossPrice
            // 
            this.label_stopLossPrice.AutoSize = true;
            this.label_stopLossPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_stopLossPrice.Location = new System.Drawing.Point(3, 52);
            this.label_stopLossPrice.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_stopLossPrice.Name = "label_stopLossPrice";
            this.label_stopLossPrice.Size = new System.Drawing.Size(97, 21);
            this.label_stopLossPrice.TabIndex = 47;
            this.label_stopLossPrice.Text = "止损触发价";
            this.label_stopLossPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Validate
            // 
            this.label_Validate.AutoSize = true;
            this.label_Validate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Validate.Location = new System.Drawing.Point(203, 26);
            this.label_Validate.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_Validate.Name = "label_Validate";
            this.label_Validate.Size = new System.Drawing.Size(97, 21);
            this.label_Validate.TabIndex = 60;
            this.label_Validate.Text = "有效日期";
            this.label_Validate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_stopProfitPrice
            // 
            this.label_stopProfitPrice.AutoSize = true;
            this.label_stopProfitPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_stopProfitPrice.Location = new System.Drawing.Point(3, 78);
            this.label_stopProfitPrice.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_stopProfitPrice.Name = "label_stopProfitPrice";
            this.label_stopProfitPrice.Size = new System.Drawing.Size(97, 21);
            this.label_stopProfitPrice.TabIndex = 58;
            this.label_stopProfitPrice.Text = "平仓触发价";
            this.label_stopProfitPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_stopLossDot
            // 
            this.label_stopLossDot.AutoSize = true;
            this.label_stopLossDot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_stopLossDot.Location = new System.Drawing.Point(203, 52);
            this.label_stopLossDot.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_stopLossDot.Name = "label_stopLossDot";
            this.label_stopLossDot.Size = new System.Drawing.Size(97, 21);
            this.label_stopLossDot.TabIndex = 48;
            this.label_stopLossDot.Text = "止损超价点数";
            this.label_stopLossDot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_stopProfitDot
            // 
            this.label_stopProfitDot.AutoSize = true;
            this.label_stopProfitDot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_stopProfitDot.Location = new System.Drawing.Point(203, 78);
            this.label_stopProfitDot.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_stopProfitDot.Name = "label_stopProfitDot";
            this.label_stopProfitDot.Size = new System.Drawing.Size(97, 21);
            this.label_stopProfitDot.TabIndex = 59;
            this.label_stopProfitDot.Text = "平仓超价点数";
            this.label_stopProfitDot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_closeFlag
            // 
            this.label_closeFlag.AutoSize = true;
            this.label_closeFlag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_closeFlag.Location = new System.Drawing.Point(3, 104);
            this.label_closeFlag.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_closeFlag.Name = "label_closeFlag";
            this.label_closeFlag.Size = new System.Drawing.Size(97, 21);
            this.label_closeFlag.TabIndex = 44;
            this.label_closeFlag.Text = "下单控制";
            this.label_closeFlag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_triggerType_1
            // 
            this.comboBox_triggerType_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_triggerType_1.IsNeedSetValue = true;
            this.comboBox_triggerType_1.Location = new System.Drawing.Point(100, 0);
            this.comboBox_triggerType_1.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_triggerType_1.Name = "comboBox_triggerType_1";
            this.comboBox_triggerType_1.NeedResetSize = true;
            this.comboBox_triggerType_1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.comboBox_triggerType_1.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_triggerType_1.Properties.Appearance.Options.UseBackColor = true;
            this.comboBox_triggerType_1.Properties.Appearance.Options.UseFont = true;
            this.comboBox_triggerType_1.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_triggerType_1.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_triggerType_1.Properties.AutoHeight = false;
            this.comboBox_triggerType_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.comboBox_triggerType_1.Properties.NullText = "";
            this.comboBox_triggerType_1.Size = new System.Drawing.Size(100, 21);
            this.comboBox_triggerType_1.TabIndex = 90;
            this.comboBox_triggerType_1.UseCustomerStyle = true;
            // 
            // comboBox_OrderType_TradeFutures_1
            // 
            this.comboBox_OrderType_TradeFutures_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_OrderType_TradeFutures_1.IsNeedSetValue = true;
            this.comboBox_OrderType_TradeFutures_1.Location = new System.Drawing.Point(300, 0);
            this.comboBox_OrderType_TradeFutures_1.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_OrderType_TradeFutures_1.Name = "comboBox_OrderType_TradeFutures_1";
            this.comboBox_OrderType_TradeFutures_1.NeedResetSize = true;
            this.comboBox_OrderType_TradeFutures_1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.comboBox_OrderType_TradeFutures_1.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_OrderType_TradeFutures_1.Properties.Appearance.Options.UseBackColor = true;
            this.comboBox_OrderType_TradeFutures_1.Properties.Appearance.Options.UseFont = true;
            this.comboBox_OrderType_TradeFutures_1.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_OrderType_TradeFutures_1.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_OrderType_TradeFutures_1.Properties.AutoHeight = false;
            this.comboBox_OrderType_TradeFutures_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.comboBox_OrderType_TradeFutures_1.Properties.NullText = "";
            this.comboBox_OrderType_TradeFutures_1.Size = new System.Drawing.Size(90, 21);
            this.comboBox_OrderType_TradeFutures_1.TabIndex = 91;
            this.comboBox_OrderType_TradeFutures_1.UseCustomerStyle = true;
            this.comboBox_OrderType_TradeFutures_1.EditValueChanged += new System.EventHandler(this.comboBox_OrderType_TradeFutures_1_SelectedIndexChanged);
            // 
            // comboBox_ValidDate_StopPL_1
            // 
            this.comboBox_ValidDate_StopPL_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_ValidDate_StopPL_1.IsNeedSetValue = true;
            this.comboBox_ValidDate_StopPL_1.Location = new System.Drawing.Point(300, 26);
            this.comboBox_ValidDate_StopPL_1.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_ValidDate_StopPL_1.Name = "comboBox_ValidDate_StopPL_1";
            this.comboBox_ValidDate_StopPL_1.NeedResetSize = true;
            this.comboBox_ValidDate_StopPL_1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.comboBox_ValidDate_StopPL_1.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_ValidDate_StopPL_1.Properties.Appearance.Options.UseBackColor = true;
            this.comboBox_ValidDate_StopPL_1.Properties.Appearance.Options.UseFont = true;
            this.comboBox_ValidDate_StopPL_1.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_ValidDate_StopPL_1.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_ValidDate_StopPL_1.Properties.AutoHeight = false;
            this.comboBox_ValidDate_StopPL_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.comboBox_ValidDate_StopPL_1.Properties.NullText = "";
            this.comboBox_ValidDate_StopPL_1.Size = new System.Drawing.Size(90, 21);
            this.comboBox_ValidDate_StopPL_1.TabIndex = 92;
            this.comboBox_ValidDate_StopPL_1.UseCustomerStyle = true;
            // 
            // comboBox_closeFlag_1
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.comboBox_closeFlag_1, 3);
            this.comboBox_closeFlag_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_closeFlag_1.IsNeedSetValue = true;
            this.comboBox_closeFlag_1.Location = new System.Drawing.Point(100, 104);
            this.comboBox_closeFlag_1.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_closeFlag_1.Name = "comboBox_closeFlag_1";
            this.comboBox_closeFlag_1.NeedResetSize = true;
            this.comboBox_closeFlag_1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.comboBox_closeFlag_1.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_closeFlag_1.Properties.Appearance.Options.UseBackColor = true;
            this.comboBox_closeFlag_1.Properties.Appearance.Options.UseFont = true;
            this.comboBox_closeFlag_1.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_closeFlag_1.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_closeFlag_1.Properties.AutoHeight = false;
            this.comboBox_closeFlag_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.comboBox_closeFlag_1.Properties.NullText = "";
            this.comboBox_closeFlag_1.Size = new System.Drawing.Size(290, 21);
            this.comboBox_closeFlag_1.TabIndex = 93;
            this.comboBox_closeFlag_1.UseCustomerStyle = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.label8.Size = new System.Drawing.Size(137, 18);
            this.label8.TabIndex = 0;
            this.label8.Text = "下单成交后止损止盈设置";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.tableLayoutPanel2);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(337, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(185, 157);
            this.panel3.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.textBox_orderNumber, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.textBox_orderPrice, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.label_orderType_1, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label_direct, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_orderNumber, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.label_orderPrice, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.label5, 2, 8);
            this.tableLayoutPanel2.Controls.Add(this.label_validDate, 0, 8);
            this.tableLayoutPanel2.Controls.Add(this.comboBox_direct_condition, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.comboBox_OrderType_TradeFutures_2, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.comboBox_ValidDate_TradeFutures_2, 1, 8);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 18);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 10;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(185, 131);
            this.tableLayoutPanel2.TabIndex = 11;
            // 
            // textBox_orderNumber
            // 
            this.textBox_orderNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_orderNumber.Location = new System.Drawing.Point(80, 78);
            this.textBox_orderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_orderNumber.Name = "textBox_orderNumber";
            this.textBox_orderNumber.NeedResetSize = true;
            this.textBox_orderNumber.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.textBox_orderNumber.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_orderNumber.Properties.Appearance.Options.UseBackColor = true;
            this.textBox_orderNumber.Properties.Appearance.Options.UseFont = true;
            this.textBox_orderNumber.Properties.AutoHeight = false;
            this.textBox_orderNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBox_orderNumber.Properties.IsFloatValue = false;
            this.textBox_orderNumber.Properties.Mask.EditMask = "G00";
            this.textBox_orderNumber.Size = new System.Drawing.Size(100, 21);
            this.textBox_orderNumber.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Quality;
            this.textBox_orderNumber.TabIndex = 77;
            this.textBox_orderNumber.UseCustomerStyle = true;
            // 
            // textBox_orderPrice
            // 
            this.textBox_orderPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_orderPrice.IsIntData = false;
            this.textBox_orderPrice.Location = new System.Drawing.Point(80, 52);
            this.textBox_orderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_orderPrice.Name = "textBox_orderPrice";
            this.textBox_orderPrice.NeedResetSize = true;
            this.textBox_orderPrice.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.textBox_orderPrice.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_orderPrice.Properties.Appearance.Options.UseBackColor = true;
            this.textBox_orderPrice.Properties.Appearance.Options.UseFont = true;
            this.textBox_orderPrice.Properties.AutoHeight = false;
            this.textBox_orderPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBox_orderPrice.Size = new System.Drawing.Size(100, 21);
            this.textBox_orderPrice.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Price;
            this.textBox_orderPrice.TabIndex = 77;
            this.textBox_orderPrice.UseCustomerStyle = true;
            // 
            // label_orderType_1
            // 
            this.label_orderType_1.AutoSize = true;
            this.label_orderType_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_orderType_1.Location = new System.Drawing.Point(3, 26);
            this.label_orderType_1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_orderType_1.Name = "label_orderType_1";
            this.label_orderType_1.Size = new System.Drawing.Size(77, 21);
            this.label_orderType_1.TabIndex = 34;
            this.label_orderType_1.Text = "订单类型";
            this.label_orderType_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_direct
            // 
            this.label_direct.AutoSize = true;
            this.label_direct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_direct.Location = new System.Drawing.Point(3, 0);
            this.label_direct.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_direct.Name = "label_direct";
            this.label_direct.Size = new System.Drawing.Size(77, 21);
            this.label_direct.TabIndex = 14;
            this.label_direct.Text = "买卖方向";
            this.label_direct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_orderNumber
            // 
            this.label_orderNumber.AutoSize = true;
            this.label_orderNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_orderNumber.Location = new System.Drawing.Point(3, 78);
            this.label_orderNumber.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_orderNumber.Name = "label_orderNumber";
            this.label_orderNumber.Size = new System.Drawing.Size(77, 21);
            this.label_orderNumber.TabIndex = 60;
            this.label_orderNumber.Text = "委托数量：";
            this.label_orderNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_orderPrice
            // 
            this.label_orderPrice.AutoSize = true;
            this.label_orderPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_orderPrice.Location = new System.Drawing.Point(3, 52);
            this.label_orderPrice.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_orderPrice.Name = "label_orderPrice";
            this.label_orderPrice.Size = new System.Drawing.Size(77, 21);
            this.label_orderPrice.TabIndex = 57;
            this.label_orderPrice.Text = "委托价格";
            this.label_orderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(183, 104);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0, 12);
            this.label5.TabIndex = 89;
            // 
            // label_validDate
            // 
            this.label_validDate.AutoSize = true;
            this.label_validDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_validDate.Location = new System.Drawing.Point(3, 104);
            this.label_validDate.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_validDate.Name = "label_validDate";
            this.label_validDate.Size = new System.Drawing.Size(77, 21);
            this.label_validDate.TabIndex = 93;
            this.label_validDate.Text = "有效日期";
            this.label_validDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_direct_condition
            // 
            this.comboBox_direct_condition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_direct_condition.IsNeedSetValue = true;
            this.comboBox_direct_condition.Location = new System.Drawing.Point(80, 0);
            this.comboBox_direct_condition.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_direct_condition.Name = "comboBox_direct_condition";
            this.comboBox_direct_condition.NeedResetSize = true;
            this.comboBox_direct_condition.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.comboBox_direct_condition.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_direct_condition.Properties.Appearance.Options.UseBackColor = true;
            this.comboBox_direct_condition.Properties.Appearance.Options.UseFont = true;
            this.comboBox_direct_condition.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_direct_condition.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_direct_condition.Properties.AutoHeight = false;
            this.comboBox_direct_condition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.comboBox_direct_condition.Properties.NullText = "";
            this.comboBox_direct_condition.Size = new System.Drawing.Size(100, 21);
            this.comboBox_direct_condition.TabIndex = 99;
            this.comboBox_direct_condition.UseCustomerStyle = true;
            // 
            // comboBox_OrderType_TradeFutures_2
            // 
            this.comboBox_OrderType_TradeFutures_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_OrderType_TradeFutures_2.IsNeedSetValue = true;
            this.comboBox_OrderType_TradeFutures_2.Location = new System.Drawing.Point(80, 26);
            this.comboBox_OrderType_TradeFutures_2.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_OrderType_TradeFutures_2.Name = "comboBox_OrderType_TradeFutures_2";
            this.comboBox_OrderType_TradeFutures_2.NeedResetSize = true;
            this.comboBox_OrderType_TradeFutures_2.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.comboBox_OrderType_TradeFutures_2.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_OrderType_TradeFutures_2.Properties.Appearance.Options.UseBackColor = true;
            this.comboBox_OrderType_TradeFutures_2.Properties.Appearance.Options.UseFont = true;
            this.comboBox_OrderType_TradeFutures_2.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_OrderType_TradeFutures_2.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_OrderType_TradeFutures_2.Properties.AutoHeight = false;
            this.comboBox_OrderType_TradeFutures_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.comboBox_OrderType_TradeFutures_2.Properties.NullText = "";
            this.comboBox_OrderType_TradeFutures_2.Size = new System.Drawing.Size(100, 21);
            this.comboBox_OrderType_TradeFutures_2.TabIndex = 100;
            this.comboBox_OrderType_TradeFutures_2.UseCustomerStyle = true;
            this.comboBox_OrderType_TradeFutures_2.EditValueChanged += new System.EventHandler(this.comboBox_OrderType_TradeFutures_2_SelectedIndexChanged);
            // 
            // comboBox_ValidDate_TradeFutures_2
            // 
            this.comboBox_ValidDate_TradeFutures_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_ValidDate_TradeFutures_2.IsNeedSetValue = true;
            this.comboBox_ValidDate_TradeFutures_2.Location = new System.Drawing.Point(80, 104);
            this.comboBox_ValidDate_TradeFutures_2.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_ValidDate_TradeFutures_2.Name = "comboBox_ValidDate_TradeFutures_2";
            this.comboBox_ValidDate_TradeFutures_2.NeedResetSize = true;
            this.comboBox_ValidDate_TradeFutures_2.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.comboBox_ValidDate_TradeFutures_2.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_ValidDate_TradeFutures_2.Properties.Appearance.Options.UseBackColor = true;
            this.comboBox_ValidDate_TradeFutures_2.Properties.Appearance.Options.UseFont = true;
            this.comboBox_ValidDate_TradeFutures_2.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_ValidDate_TradeFutures_2.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_ValidDate_TradeFutures_2.Properties.AutoHeight = false;
            this.comboBox_ValidDate_TradeFutures_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.comboBox_ValidDate_TradeFutures_2.Properties.NullText = "";
            this.comboBox_ValidDate_TradeFutures_2.Size = new System.Drawing.Size(100, 21);
            this.comboBox_ValidDate_TradeFutures_2.TabIndex = 101;
            this.comboBox_ValidDate_TradeFutures_2.UseCustomerStyle = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Dock = System.Windows.Forms.DockStyle.Top;
            this.label10.Location = new System.Drawing.Point(0, 0);
            this.label10.Margin = new System.Windows.Forms.Padding(3);
            this.label10.Name = "label10";
            this.label10.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.label10.Size = new System.Drawing.Size(89, 18);
            this.label10.TabIndex = 0;
            this.label10.Text = "触发后下单设置";
            // 
            // panel_condition
            // 
            this.panel_condition.BackColor = System.Drawing.Color.Transparent;
            this.panel_condition.Controls.Add(this.tableLayoutPanel1);
            this.panel_condition.Controls.Add(this.label_condition_title);
            this.panel_condition.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_condition.Location = new System.Drawing.Point(0, 0);
            this.panel_condition.Margin = new System.Windows.Forms.Padding(0);
            this.panel_condition.Name = "panel_condition";
            this.panel_condition.Size = new System.Drawing.Size(337, 157);
            this.panel_condition.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.label_condition_trigger, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label_contract, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dateTimePickerTriggerTime, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label_time, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.label_currentPrice, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBox_Code, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_triggerMethod_1, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_compare, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_condition_trigger_type_0, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBox_conditionPrice, 3, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 18);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(337, 131);
            this.tableLayoutPanel1.TabIndex = 11;
            // 
            // label_condition_trigger
            // 
            this.label_condition_trigger.AutoSize = true;
            this.label_condition_trigger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_condition_trigger.Location = new System.Drawing.Point(3, 52);
            this.label_condition_trigger.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_condition_trigger.Name = "label_condition_trigger";
            this.label_condition_trigger.Size = new System.Drawing.Size(57, 21);
            this.label_condition_trigger.TabIndex = 34;
            this.label_condition_trigger.Text = "价格";
            this.label_condition_trigger.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_contract
            // 
            this.label_contract.AutoSize = true;
            this.label_contract.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_contract.Location = new System.Drawing.Point(3, 0);
            this.label_contract.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_contract.Name = "label_contract";
            this.label_contract.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.label_contract.Size = new System.Drawing.Size(57, 21);
            this.label_contract.TabIndex = 14;
            this.label_contract.Text = "合约";
            this.label_contract.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTimePickerTriggerTime
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.dateTimePickerTriggerTime, 3);
            this.dateTimePickerTriggerTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePickerTriggerTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePickerTriggerTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTriggerTime.Location = new System.Drawing.Point(60, 78);
            this.dateTimePickerTriggerTime.Margin = new System.Windows.Forms.Padding(0);
            this.dateTimePickerTriggerTime.Name = "dateTimePickerTriggerTime";
            this.dateTimePickerTriggerTime.Size = new System.Drawing.Size(260, 21);
            this.dateTimePickerTriggerTime.TabIndex = 112;
            // 
            // label_time
            // 
            this.label_time.AutoSize = true;
            this.label_time.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_time.Location = new System.Drawing.Point(3, 78);
            this.label_time.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_time.Name = "label_time";
            this.label_time.Size = new System.Drawing.Size(57, 21);
            this.label_time.TabIndex = 60;
            this.label_time.Text = "时间";
            this.label_time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_currentPrice
            // 
            this.label_currentPrice.AutoSize = true;
            this.label_currentPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_currentPrice.Location = new System.Drawing.Point(3, 26);
            this.label_currentPrice.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_currentPrice.Name = "label_currentPrice";
            this.label_currentPrice.Size = new System.Drawing.Size(57, 21);
            this.label_currentPrice.TabIndex = 57;
            this.label_currentPrice.Text = "类型";
            this.label_currentPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Code
            // 
            this.textBox_Code.Appearance.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Code.Appearance.Options.UseFont = true;
            this.textBox_Code.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel1.SetColumnSpan(this.textBox_Code, 3);
            this.textBox_Code.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBox_Code.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Code.Location = new System.Drawing.Point(60, 0);
            this.textBox_Code.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_Code.Name = "textBox_Code";
            this.textBox_Code.Size = new System.Drawing.Size(260, 21);
            this.textBox_Code.TabIndex = 100;
            this.textBox_Code.Text = "textBox_Code";
            this.textBox_Code.UseCustomerStyle = false;
            // 
            // comboBox_triggerMethod_1
            // 
            this.comboBox_triggerMethod_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_triggerMethod_1.IsNeedSetValue = true;
            this.comboBox_triggerMethod_1.Location = new System.Drawing.Point(60, 52);
            this.comboBox_triggerMethod_1.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.comboBox_triggerMethod_1.Name = "comboBox_triggerMethod_1";
            this.comboBox_triggerMethod_1.NeedResetSize = true;
            this.comboBox_triggerMethod_1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.comboBox_triggerMethod_1.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_triggerMethod_1.Properties.Appearance.Options.UseBackColor = true;
            this.comboBox_triggerMethod_1.Properties.Appearance.Options.UseFont = true;
            this.comboBox_triggerMethod_1.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_triggerMethod_1.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_triggerMethod_1.Properties.AutoHeight = false;
            this.comboBox_triggerMethod_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.comboBox_triggerMethod_1.Properties.NullText = "";
            this.comboBox_triggerMethod_1.Size = new System.Drawing.Size(99, 21);
            this.comboBox_triggerMethod_1.TabIndex = 108;
            this.comboBox_triggerMethod_1.UseCustomerStyle = true;
            this.comboBox_triggerMethod_1.EditValueChanged += new System.EventHandler(this.comboBox_triggerMethod_1_SelectedIndexChanged);
            // 
            // comboBox_compare
            // 
            this.comboBox_compare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_compare.IsNeedSetValue = true;
            this.comboBox_compare.Location = new System.Drawing.Point(160, 52);
            this.comboBox_compare.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.comboBox_compare.Name = "comboBox_compare";
            this.comboBox_compare.NeedResetSize = true;
            this.comboBox_compare.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.comboBox_compare.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_compare.Properties.Appearance.Options.UseBackColor = true;
            this.comboBox_compare.Properties.Appearance.Options.UseFont = true;
            this.comboBox_compare.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_compare.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_compare.Properties.AutoHeight = false;
            this.comboBox_compare.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.comboBox_compare.Properties.NullText = "";
            this.comboBox_compare.Size = new System.Drawing.Size(59, 21);
            this.comboBox_compare.TabIndex = 109;
            this.comboBox_compare.UseCustomerStyle = true;
            // 
            // comboBox_condition_trigger_type_0
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.comboBox_condition_trigger_type_0, 3);
            this.comboBox_condition_trigger_type_0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_condition_trigger_type_0.IsNeedSetValue = true;
            this.comboBox_condition_trigger_type_0.Location = new System.Drawing.Point(60, 26);
            this.comboBox_condition_trigger_type_0.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_condition_trigger_type_0.Name = "comboBox_condition_trigger_type_0";
            this.comboBox_condition_trigger_type_0.NeedResetSize = true;
            this.comboBox_condition_trigger_type_0.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.comboBox_condition_trigger_type_0.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_condition_trigger_type_0.Properties.Appearance.Options.UseBackColor = true;
            this.comboBox_condition_trigger_type_0.Properties.Appearance.Options.UseFont = true;
            this.comboBox_condition_trigger_type_0.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_condition_trigger_type_0.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_condition_trigger_type_0.Properties.AutoHeight = false;
            this.comboBox_condition_trigger_type_0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.comboBox_condition_trigger_type_0.Properties.NullText = "";
            this.comboBox_condition_trigger_type_0.Size = new System.Drawing.Size(260, 21);
            this.comboBox_condition_trigger_type_0.TabIndex = 111;
            this.comboBox_condition_trigger_type_0.UseCustomerStyle = true;
            this.comboBox_condition_trigger_type_0.EditValueChanged += new System.EventHandler(this.comboBox_type_0_SelectedIndexChanged);
            // 
            // textBox_conditionPrice
            // 
            this.textBox_conditionPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_conditionPrice.IsIntData = false;
            this.textBox_conditionPrice.Location = new System.Drawing.Point(220, 52);
            this.textBox_conditionPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_conditionPrice.Name = "textBox_conditionPrice";
            this.textBox_conditionPrice.NeedResetSize = true;
            this.textBox_conditionPrice.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.textBox_conditionPrice.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_conditionPrice.Properties.Appearance.Options.UseBackColor = true;
            this.textBox_conditionPrice.Properties.Appearance.Options.UseFont = true;
            this.textBox_conditionPrice.Properties.AutoHeight = false;
            this.textBox_conditionPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBox_conditionPrice.Size = new System.Drawing.Size(100, 21);
            this.textBox_conditionPrice.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Price;
            this.textBox_conditionPrice.TabIndex = 113;
            this.textBox_conditionPrice.UseCustomerStyle = true;
            // 
            // label_condition_title
            // 
            this.label_condition_title.AutoSize = true;
            this.label_condition_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_condition_title.Location = new System.Drawing.Point(0, 0);
            this.label_condition_title.Margin = new System.Windows.Forms.Padding(3);
            this.label_condition_title.Name = "label_condition_title";
            this.label_condition_title.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.label_condition_title.Size = new System.Drawing.Size(77, 18);
            this.label_condition_title.TabIndex = 0;
            this.label_condition_title.Text = "触发条件设置";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 872F));
            this.tableLayoutPanel4.Controls.Add(this.panel_mark, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 359);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.Size = new System.Drawing.Size(923, 43);
            this.tableLayoutPanel4.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 1);
            this.label2.Size = new System.Drawing.Size(45, 44);
            this.label2.TabIndex = 1;
            this.label2.Text = "说明:";
            // 
            // FormConditionSet
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(923, 402);
            this.Controls.Add(this.tableLayoutPanel4);
            this.Controls.Add(this.panel_setlist);
            this.Controls.Add(this.panel_button);
            this.Controls.Add(this.panel_allset);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConditionSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "条件单设置";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormConditionSet_FormClosing);
            this.Load += new System.EventHandler(this.FormConditionSet_Load);
            this.panel_mark.ResumeLayout(false);
            this.panel_setlist.ResumeLayout(false);
            this.panel_setlist.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_ConditionSetList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_DataGridView_ConditionSetList)).EndInit();
            this.panel_button.ResumeLayout(false);
            this.panel_button.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel_allset.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_stopProfitDot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_stopLossDot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_stopProfitPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_stopLossPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_orderQuantity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_triggerType_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_OrderType_TradeFutures_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_ValidDate_StopPL_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_closeFlag_1.Properties)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_orderNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_orderPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_direct_condition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_OrderType_TradeFutures_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_ValidDate_TradeFutures_2.Properties)).EndInit();
            this.panel_condition.ResumeLayout(false);
            this.panel_condition.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_triggerMethod_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_compare.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_condition_trigger_type_0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_conditionPrice.Properties)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
