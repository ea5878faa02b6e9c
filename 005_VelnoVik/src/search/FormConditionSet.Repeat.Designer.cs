namespace VelnoVik.search
{
    public partial class FormConditionSet : BaseLib.TelnoRio.Controls.ZDBaseForm, BaseLib.FormInterface
    {
        #region Windows 代码

        /// <summary>
        /// 设计器
        /// </summary>
        private void InitializeComponent()
        {
            panel_mark = new System.Windows.Forms.Panel();
            label9 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            panel_setlist = new System.Windows.Forms.Panel();
            DataGridView_ConditionSetList = new BaseLib.TelnoRio.Controls.ZDGridControl();
            gv_DataGridView_ConditionSetList = new BaseLib.TelnoRio.Controls.ZDGridView();
            label_setlist = new System.Windows.Forms.Label();
            panel_button = new System.Windows.Forms.Panel();
            label_set = new System.Windows.Forms.Label();
            panel11 = new System.Windows.Forms.Panel();
            button_close = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            label_msg = new System.Windows.Forms.Label();
            button_clear = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            button_set = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            panel_allset = new System.Windows.Forms.Panel();
            panel8 = new System.Windows.Forms.Panel();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            textBox_stopProfitDot = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            textBox_stopLossDot = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            textBox_stopProfitPrice = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            textBox_stopLossPrice = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            textBox_orderQuantity = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            label_triggerType = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label_orderType = new System.Windows.Forms.Label();
            label_orderQuantity = new System.Windows.Forms.Label();
            label_stopLossPrice = new System.Windows.Forms.Label();
            label_Validate = new System.Windows.Forms.Label();
            label_stopProfitPrice = new System.Windows.Forms.Label();
            label_stopLossDot = new System.Windows.Forms.Label();
            label_stopProfitDot = new System.Windows.Forms.Label();
            label_closeFlag = new System.Windows.Forms.Label();
            comboBox_triggerType_1 = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            comboBox_OrderType_TradeFutures_1 = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            comboBox_ValidDate_StopPL_1 = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            comboBox_closeFlag_1 = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            label8 = new System.Windows.Forms.Label();
            panel3 = new System.Windows.Forms.Panel();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            textBox_orderNumber = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            textBox_orderPrice = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            label_orderType_1 = new System.Windows.Forms.Label();
            label_direct = new System.Windows.Forms.Label();
            label_orderNumber = new System.Windows.Forms.Label();
            label_orderPrice = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label_validDate = new System.Windows.Forms.Label();
            comboBox_direct_condition = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            comboBox_OrderType_TradeFutures_2 = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            comboBox_ValidDate_TradeFutures_2 = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            label10 = new System.Windows.Forms.Label();
            panel_condition = new System.Windows.Forms.Panel();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            label_condition_trigger = new System.Windows.Forms.Label();
            label_contract = new System.Windows.Forms.Label();
            dateTimePickerTriggerTime = new System.Windows.Forms.DateTimePicker();
            label_time = new System.Windows.Forms.Label();
            label_currentPrice = new System.Windows.Forms.Label();
            textBox_Code = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            comboBox_triggerMethod_1 = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            comboBox_compare = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            comboBox_condition_trigger_type_0 = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            textBox_conditionPrice = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            label_condition_title = new System.Windows.Forms.Label();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            label2 = new System.Windows.Forms.Label();
            panel_mark.SuspendLayout();
            panel_setlist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DataGridView_ConditionSetList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gv_DataGridView_ConditionSetList).BeginInit();
            panel_button.SuspendLayout();
            panel11.SuspendLayout();
            panel_allset.SuspendLayout();
            panel8.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textBox_stopProfitDot.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textBox_stopLossDot.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textBox_stopProfitPrice.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textBox_stopLossPrice.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textBox_orderQuantity.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBox_triggerType_1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBox_OrderType_TradeFutures_1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBox_ValidDate_StopPL_1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBox_closeFlag_1.Properties).BeginInit();
            panel3.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textBox_orderNumber.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textBox_orderPrice.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBox_direct_condition.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBox_OrderType_TradeFutures_2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBox_ValidDate_TradeFutures_2.Properties).BeginInit();
            panel_condition.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)comboBox_triggerMethod_1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBox_compare.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBox_condition_trigger_type_0.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textBox_conditionPrice.Properties).BeginInit();
            tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_mark
            // 
            panel_mark.Controls.Add(label9);
            panel_mark.Controls.Add(label11);
            panel_mark.Dock = System.Windows.Forms.DockStyle.Fill;
            panel_mark.Location = new System.Drawing.Point(60, 0);
            panel_mark.Margin = new System.Windows.Forms.Padding(0);
            panel_mark.Name = "panel_mark";
            panel_mark.Size = new System.Drawing.Size(1017, 51);
            panel_mark.TabIndex = 5;
            // 
            // label9
            // 
            label9.Dock = System.Windows.Forms.DockStyle.Fill;
            label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label9.ForeColor = System.Drawing.Color.Red;
            label9.Location = new System.Drawing.Point(0, 16);
            label9.Name = "label9";
            label9.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            label9.Size = new System.Drawing.Size(1017, 35);
            label9.TabIndex = 1;
            label9.Text = "2.条件单设置后只会触发一次,如果触发时资金不够导致下单失败,后果由客户自己承担;";
            // 
            // label11
            // 
            label11.Dock = System.Windows.Forms.DockStyle.Top;
            label11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label11.ForeColor = System.Drawing.Color.Red;
            label11.Location = new System.Drawing.Point(0, 0);
            label11.Name = "label11";
            label11.Padding = new System.Windows.Forms.Padding(0, 3, 0, 1);
            label11.Size = new System.Drawing.Size(1017, 16);
            label11.TabIndex = 0;
            label11.Text = "1.条件单一旦设置就立刻生效,客户端关闭仍然会触发;";
            // 
            // panel_setlist
            // 
            panel_setlist.Controls.Add(DataGridView_ConditionSetList);
            panel_setlist.Controls.Add(label_setlist);
            panel_setlist.Dock = System.Windows.Forms.DockStyle.Top;
            panel_setlist.Location = new System.Drawing.Point(0, 240);
            panel_setlist.Margin = new System.Windows.Forms.Padding(0);
            panel_setlist.Name = "panel_setlist";
            panel_setlist.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            panel_setlist.Size = new System.Drawing.Size(1077, 178);
            panel_setlist.TabIndex = 4;
            // 
            // DataGridView_ConditionSetList
            // 
            DataGridView_ConditionSetList.Dock = System.Windows.Forms.DockStyle.Fill;
            DataGridView_ConditionSetList.Location = new System.Drawing.Point(3, 26);
            DataGridView_ConditionSetList.LookAndFeel.UseDefaultLookAndFeel = false;
            DataGridView_ConditionSetList.MainView = gv_DataGridView_ConditionSetList;
            DataGridView_ConditionSetList.Name = "DataGridView_ConditionSetList";
            DataGridView_ConditionSetList.Size = new System.Drawing.Size(1071, 152);
            DataGridView_ConditionSetList.TabIndex = 1;
            DataGridView_ConditionSetList.UseCustomerStyle = true;
            DataGridView_ConditionSetList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gv_DataGridView_ConditionSetList });
            // 
            // gv_DataGridView_ConditionSetList
            // 
            gv_DataGridView_ConditionSetList.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            gv_DataGridView_ConditionSetList.GridControl = DataGridView_ConditionSetList;
            gv_DataGridView_ConditionSetList.Name = "gv_DataGridView_ConditionSetList";
            gv_DataGridView_ConditionSetList.strFilePath = null;
            // 
            // label_setlist
            // 
            label_setlist.AutoSize = true;
            label_setlist.Dock = System.Windows.Forms.DockStyle.Top;
            label_setlist.Location = new System.Drawing.Point(3, 0);
            label_setlist.Name = "label_setlist";
            label_setlist.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            label_setlist.Size = new System.Drawing.Size(127, 26);
            label_setlist.TabIndex = 0;
            label_setlist.Text = "已设置的条件单列表：";
            // 
            // panel_button
            // 
            panel_button.Controls.Add(label_set);
            panel_button.Controls.Add(panel11);
            panel_button.Dock = System.Windows.Forms.DockStyle.Top;
            panel_button.Location = new System.Drawing.Point(0, 183);
            panel_button.Name = "panel_button";
            panel_button.Size = new System.Drawing.Size(1077, 57);
            panel_button.TabIndex = 1;
            // 
            // label_set
            // 
            label_set.AutoSize = true;
            label_set.Cursor = System.Windows.Forms.Cursors.Hand;
            label_set.Location = new System.Drawing.Point(517, 20);
            label_set.Name = "label_set";
            label_set.Size = new System.Drawing.Size(67, 14);
            label_set.TabIndex = 2;
            label_set.Text = "止损设置》";
            label_set.Click += label_set_Click_1;
            // 
            // panel11
            // 
            panel11.Controls.Add(button_close);
            panel11.Controls.Add(label_msg);
            panel11.Controls.Add(button_clear);
            panel11.Controls.Add(button_set);
            panel11.Location = new System.Drawing.Point(176, 3);
            panel11.Name = "panel11";
            panel11.Size = new System.Drawing.Size(300, 54);
            panel11.TabIndex = 0;
            // 
            // button_close
            // 
            button_close.Cursor = System.Windows.Forms.Cursors.Hand;
            button_close.Font = new System.Drawing.Font("宋体", 9F);
            button_close.Location = new System.Drawing.Point(192, 13);
            button_close.Name = "button_close";
            button_close.Size = new System.Drawing.Size(87, 24);
            button_close.TabIndex = 5;
            button_close.Text = "关 闭";
            button_close.UseCustomerStyle = true;
            button_close.Visible = false;
            button_close.Click += button_close_Click;
            // 
            // label_msg
            // 
            label_msg.Location = new System.Drawing.Point(115, 27);
            label_msg.Name = "label_msg";
            label_msg.Size = new System.Drawing.Size(288, 27);
            label_msg.TabIndex = 1;
            // 
            // button_clear
            // 
            button_clear.Cursor = System.Windows.Forms.Cursors.Hand;
            button_clear.Font = new System.Drawing.Font("宋体", 9F);
            button_clear.Location = new System.Drawing.Point(98, 13);
            button_clear.Name = "button_clear";
            button_clear.Size = new System.Drawing.Size(87, 24);
            button_clear.TabIndex = 4;
            button_clear.Text = "清 除";
            button_clear.UseCustomerStyle = true;
            button_clear.Visible = false;
            button_clear.Click += button_clear_Click;
            // 
            // button_set
            // 
            button_set.Cursor = System.Windows.Forms.Cursors.Hand;
            button_set.Font = new System.Drawing.Font("宋体", 9F);
            button_set.Location = new System.Drawing.Point(5, 13);
            button_set.Name = "button_set";
            button_set.Size = new System.Drawing.Size(87, 24);
            button_set.TabIndex = 3;
            button_set.Text = "保 存";
            button_set.UseCustomerStyle = true;
            button_set.Click += button_set_Click;
            // 
            // panel_allset
            // 
            panel_allset.Controls.Add(panel8);
            panel_allset.Controls.Add(panel3);
            panel_allset.Controls.Add(panel_condition);
            panel_allset.Dock = System.Windows.Forms.DockStyle.Top;
            panel_allset.Location = new System.Drawing.Point(0, 0);
            panel_allset.Margin = new System.Windows.Forms.Padding(0);
            panel_allset.Name = "panel_allset";
            panel_allset.Size = new System.Drawing.Size(1077, 183);
            panel_allset.TabIndex = 0;
            // 
            // panel8
            // 
            panel8.BackColor = System.Drawing.Color.Transparent;
            panel8.Controls.Add(tableLayoutPanel3);
            panel8.Controls.Add(label8);
            panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            panel8.Location = new System.Drawing.Point(609, 0);
            panel8.Name = "panel8";
            panel8.Size = new System.Drawing.Size(468, 183);
            panel8.TabIndex = 12;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            tableLayoutPanel3.ColumnCount = 5;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel3.Controls.Add(textBox_stopProfitDot, 3, 6);
            tableLayoutPanel3.Controls.Add(textBox_stopLossDot, 3, 4);
            tableLayoutPanel3.Controls.Add(textBox_stopProfitPrice, 1, 6);
            tableLayoutPanel3.Controls.Add(textBox_stopLossPrice, 1, 4);
            tableLayoutPanel3.Controls.Add(textBox_orderQuantity, 1, 2);
            tableLayoutPanel3.Controls.Add(label_triggerType, 0, 0);
            tableLayoutPanel3.Controls.Add(label7, 4, 8);
            tableLayoutPanel3.Controls.Add(label_orderType, 2, 0);
            tableLayoutPanel3.Controls.Add(label_orderQuantity, 0, 2);
            tableLayoutPanel3.Controls.Add(label_stopLossPrice, 0, 4);
            tableLayoutPanel3.Controls.Add(label_Validate, 2, 2);
            tableLayoutPanel3.Controls.Add(label_stopProfitPrice, 0, 6);
            tableLayoutPanel3.Controls.Add(label_stopLossDot, 2, 4);
            tableLayoutPanel3.Controls.Add(label_stopProfitDot, 2, 6);
            tableLayoutPanel3.Controls.Add(label_closeFlag, 0, 8);
            tableLayoutPanel3.Controls.Add(comboBox_triggerType_1, 1, 0);
            tableLayoutPanel3.Controls.Add(comboBox_OrderType_TradeFutures_1, 3, 0);
            tableLayoutPanel3.Controls.Add(comboBox_ValidDate_StopPL_1, 3, 2);
            tableLayoutPanel3.Controls.Add(comboBox_closeFlag_1, 1, 8);
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanel3.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            tableLayoutPanel3.Location = new System.Drawing.Point(0, 20);
            tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 10;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel3.Size = new System.Drawing.Size(468, 162);
            tableLayoutPanel3.TabIndex = 12;
            // 
            // textBox_stopProfitDot
            // 
            textBox_stopProfitDot.CanFuShu = true;
            textBox_stopProfitDot.Dock = System.Windows.Forms.DockStyle.Fill;
            textBox_stopProfitDot.Location = new System.Drawing.Point(351, 90);
            textBox_stopProfitDot.Margin = new System.Windows.Forms.Padding(0);
            textBox_stopProfitDot.Name = "textBox_stopProfitDot";
            textBox_stopProfitDot.NeedResetSize = true;
            textBox_stopProfitDot.Properties.Appearance.BackColor = System.Drawing.Color.White;
            textBox_stopProfitDot.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox_stopProfitDot.Properties.Appearance.Options.UseBackColor = true;
            textBox_stopProfitDot.Properties.Appearance.Options.UseFont = true;
            textBox_stopProfitDot.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            textBox_stopProfitDot.Properties.IsFloatValue = false;
            textBox_stopProfitDot.Properties.Mask.EditMask = "G00";
            textBox_stopProfitDot.Size = new System.Drawing.Size(105, 24);
            textBox_stopProfitDot.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.数字;
            textBox_stopProfitDot.TabIndex = 77;
            textBox_stopProfitDot.UseCustomerStyle = true;
            // 
            // textBox_stopLossDot
            // 
            textBox_stopLossDot.CanFuShu = true;
            textBox_stopLossDot.Dock = System.Windows.Forms.DockStyle.Fill;
            textBox_stopLossDot.Location = new System.Drawing.Point(351, 60);
            textBox_stopLossDot.Margin = new System.Windows.Forms.Padding(0);
            textBox_stopLossDot.Name = "textBox_stopLossDot";
            textBox_stopLossDot.NeedResetSize = true;
            textBox_stopLossDot.Properties.Appearance.BackColor = System.Drawing.Color.White;
            textBox_stopLossDot.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox_stopLossDot.Properties.Appearance.Options.UseBackColor = true;
            textBox_stopLossDot.Properties.Appearance.Options.UseFont = true;
            textBox_stopLossDot.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            textBox_stopLossDot.Properties.IsFloatValue = false;
            textBox_stopLossDot.Properties.Mask.EditMask = "G00";
            textBox_stopLossDot.Size = new System.Drawing.Size(105, 24);
            textBox_stopLossDot.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.数字;
            textBox_stopLossDot.TabIndex = 77;
            textBox_stopLossDot.UseCustomerStyle = true;
            // 
            // textBox_stopProfitPrice
            // 
            textBox_stopProfitPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            textBox_stopProfitPrice.IsIntData = false;
            textBox_stopProfitPrice.Location = new System.Drawing.Point(117, 90);
            textBox_stopProfitPrice.Margin = new System.Windows.Forms.Padding(0);
            textBox_stopProfitPrice.Name = "textBox_stopProfitPrice";
            textBox_stopProfitPrice.NeedResetSize = true;
            textBox_stopProfitPrice.Properties.Appearance.BackColor = System.Drawing.Color.White;
            textBox_stopProfitPrice.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox_stopProfitPrice.Properties.Appearance.Options.UseBackColor = true;
            textBox_stopProfitPrice.Properties.Appearance.Options.UseFont = true;
            textBox_stopProfitPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            textBox_stopProfitPrice.Size = new System.Drawing.Size(117, 24);
            textBox_stopProfitPrice.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.价格;
            textBox_stopProfitPrice.TabIndex = 77;
            textBox_stopProfitPrice.UseCustomerStyle = true;
            // 
            // textBox_stopLossPrice
            // 
            textBox_stopLossPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            textBox_stopLossPrice.IsIntData = false;
            textBox_stopLossPrice.Location = new System.Drawing.Point(117, 60);
            textBox_stopLossPrice.Margin = new System.Windows.Forms.Padding(0);
            textBox_stopLossPrice.Name = "textBox_stopLossPrice";
            textBox_stopLossPrice.NeedResetSize = true;
            textBox_stopLossPrice.Properties.Appearance.BackColor = System.Drawing.Color.White;
            textBox_stopLossPrice.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox_stopLossPrice.Properties.Appearance.Options.UseBackColor = true;
            textBox_stopLossPrice.Properties.Appearance.Options.UseFont = true;
            textBox_stopLossPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            textBox_stopLossPrice.Size = new System.Drawing.Size(117, 24);
            textBox_stopLossPrice.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.价格;
            textBox_stopLossPrice.TabIndex = 77;
            textBox_stopLossPrice.UseCustomerStyle = true;
            // 
            // textBox_orderQuantity
            // 
            textBox_orderQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            textBox_orderQuantity.Location = new System.Drawing.Point(117, 30);
            textBox_orderQuantity.Margin = new System.Windows.Forms.Padding(0);
            textBox_orderQuantity.Name = "textBox_orderQuantity";
            textBox_orderQuantity.NeedResetSize = true;
            textBox_orderQuantity.Properties.Appearance.BackColor = System.Drawing.Color.White;
            textBox_orderQuantity.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox_orderQuantity.Properties.Appearance.Options.UseBackColor = true;
            textBox_orderQuantity.Properties.Appearance.Options.UseFont = true;
            textBox_orderQuantity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            textBox_orderQuantity.Properties.IsFloatValue = false;
            textBox_orderQuantity.Properties.Mask.EditMask = "G00";
            textBox_orderQuantity.Size = new System.Drawing.Size(117, 24);
            textBox_orderQuantity.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.数字;
            textBox_orderQuantity.TabIndex = 77;
            textBox_orderQuantity.UseCustomerStyle = true;
            // 
            // label_triggerType
            // 
            label_triggerType.AutoSize = true;
            label_triggerType.Dock = System.Windows.Forms.DockStyle.Fill;
            label_triggerType.Location = new System.Drawing.Point(3, 0);
            label_triggerType.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            label_triggerType.Name = "label_triggerType";
            label_triggerType.Size = new System.Drawing.Size(114, 24);
            label_triggerType.TabIndex = 14;
            label_triggerType.Text = "触发类型";
            label_triggerType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(459, 120);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(0, 14);
            label7.TabIndex = 89;
            // 
            // label_orderType
            // 
            label_orderType.AutoSize = true;
            label_orderType.Dock = System.Windows.Forms.DockStyle.Fill;
            label_orderType.Location = new System.Drawing.Point(237, 0);
            label_orderType.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            label_orderType.Name = "label_orderType";
            label_orderType.Size = new System.Drawing.Size(114, 24);
            label_orderType.TabIndex = 34;
            label_orderType.Text = "下单类型";
            label_orderType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_orderQuantity
            // 
            label_orderQuantity.AutoSize = true;
            label_orderQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            label_orderQuantity.Location = new System.Drawing.Point(3, 30);
            label_orderQuantity.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            label_orderQuantity.Name = "label_orderQuantity";
            label_orderQuantity.Size = new System.Drawing.Size(114, 24);
            label_orderQuantity.TabIndex = 57;
            label_orderQuantity.Text = "下单数";
            label_orderQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_stopLossPrice
            // 
            label_stopLossPrice.AutoSize = true;
            label_stopLossPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            label_stopLossPrice.Location = new System.Drawing.Point(3, 60);
            label_stopLossPrice.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            label_stopLossPrice.Name = "label_stopLossPrice";
            label_stopLossPrice.Size = new System.Drawing.Size(114, 24);
            label_stopLossPrice.TabIndex = 47;
            label_stopLossPrice.Text = "止损触发价";
            label_stopLossPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Validate
            // 
            label_Validate.AutoSize = true;
            label_Validate.Dock = System.Windows.Forms.DockStyle.Fill;
            label_Validate.Location = new System.Drawing.Point(237, 30);
            label_Validate.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            label_Validate.Name = "label_Validate";
            label_Validate.Size = new System.Drawing.Size(114, 24);
            label_Validate.TabIndex = 60;
            label_Validate.Text = "有效日期";
            label_Validate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_stopProfitPrice
            // 
            label_stopProfitPrice.AutoSize = true;
            label_stopProfitPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            label_stopProfitPrice.Location = new System.Drawing.Point(3, 90);
            label_stopProfitPrice.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            label_stopProfitPrice.Name = "label_stopProfitPrice";
            label_stopProfitPrice.Size = new System.Drawing.Size(114, 24);
            label_stopProfitPrice.TabIndex = 58;
            label_stopProfitPrice.Text = "平仓触发价";
            label_stopProfitPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_stopLossDot
            // 
            label_stopLossDot.AutoSize = true;
            label_stopLossDot.Dock = System.Windows.Forms.DockStyle.Fill;
            label_stopLossDot.Location = new System.Drawing.Point(237, 60);
            label_stopLossDot.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            label_stopLossDot.Name = "label_stopLossDot";
            label_stopLossDot.Size = new System.Drawing.Size(114, 24);
            label_stopLossDot.TabIndex = 48;
            label_stopLossDot.Text = "止损超价点数";
            label_stopLossDot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_stopProfitDot
            // 
            label_stopProfitDot.AutoSize = true;
            label_stopProfitDot.Dock = System.Windows.Forms.DockStyle.Fill;
            label_stopProfitDot.Location = new System.Drawing.Point(237, 90);
            label_stopProfitDot.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            label_stopProfitDot.Name = "label_stopProfitDot";
            label_stopProfitDot.Size = new System.Drawing.Size(114, 24);
            label_stopProfitDot.TabIndex = 59;
            label_stopProfitDot.Text = "平仓超价点数";
            label_stopProfitDot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_closeFlag
            // 
            label_closeFlag.AutoSize = true;
            label_closeFlag.Dock = System.Windows.Forms.DockStyle.Fill;
            label_closeFlag.Location = new System.Drawing.Point(3, 120);
            label_closeFlag.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            label_closeFlag.Name = "label_closeFlag";
            label_closeFlag.Size = new System.Drawing.Size(114, 24);
            label_closeFlag.TabIndex = 44;
            label_closeFlag.Text = "下单控制";
            label_closeFlag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_triggerType_1
            // 
            comboBox_triggerType_1.Dock = System.Windows.Forms.DockStyle.Fill;
            comboBox_triggerType_1.IsNeedSetValue = true;
            comboBox_triggerType_1.Location = new System.Drawing.Point(117, 0);
            comboBox_triggerType_1.Margin = new System.Windows.Forms.Padding(0);
            comboBox_triggerType_1.Name = "comboBox_triggerType_1";
            comboBox_triggerType_1.NeedResetSize = true;
            comboBox_triggerType_1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            comboBox_triggerType_1.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            comboBox_triggerType_1.Properties.Appearance.Options.UseBackColor = true;
            comboBox_triggerType_1.Properties.Appearance.Options.UseFont = true;
            comboBox_triggerType_1.Properties.AppearanceDropDown.Font = new System.Drawing.Font("微软雅黑", 9F);
            comboBox_triggerType_1.Properties.AppearanceDropDown.Options.UseFont = true;
            comboBox_triggerType_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBox_triggerType_1.Properties.NullText = "";
            comboBox_triggerType_1.Size = new System.Drawing.Size(117, 24);
            comboBox_triggerType_1.TabIndex = 90;
            comboBox_triggerType_1.UseCustomerStyle = true;
            // 
            // comboBox_OrderType_TradeFutures_1
            // 
            comboBox_OrderType_TradeFutures_1.Dock = System.Windows.Forms.DockStyle.Fill;
            comboBox_OrderType_TradeFutures_1.IsNeedSetValue = true;
            comboBox_OrderType_TradeFutures_1.Location = new System.Drawing.Point(351, 0);
            comboBox_OrderType_TradeFutures_1.Margin = new System.Windows.Forms.Padding(0);
            comboBox_OrderType_TradeFutures_1.Name = "comboBox_OrderType_TradeFutures_1";
            comboBox_OrderType_TradeFutures_1.NeedResetSize = true;
            comboBox_OrderType_TradeFutures_1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            comboBox_OrderType_TradeFutures_1.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            comboBox_OrderType_TradeFutures_1.Properties.Appearance.Options.UseBackColor = true;
            comboBox_OrderType_TradeFutures_1.Properties.Appearance.Options.UseFont = true;
            comboBox_OrderType_TradeFutures_1.Properties.AppearanceDropDown.Font = new System.Drawing.Font("微软雅黑", 9F);
            comboBox_OrderType_TradeFutures_1.Properties.AppearanceDropDown.Options.UseFont = true;
            comboBox_OrderType_TradeFutures_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBox_OrderType_TradeFutures_1.Properties.NullText = "";
            comboBox_OrderType_TradeFutures_1.Size = new System.Drawing.Size(105, 24);
            comboBox_OrderType_TradeFutures_1.TabIndex = 91;
            comboBox_OrderType_TradeFutures_1.UseCustomerStyle = true;
            comboBox_OrderType_TradeFutures_1.EditValueChanged += comboBox_OrderType_TradeFutures_1_SelectedIndexChanged;
            // 
            // comboBox_ValidDate_StopPL_1
            // 
            comboBox_ValidDate_StopPL_1.Dock = System.Windows.Forms.DockStyle.Fill;
            comboBox_ValidDate_StopPL_1.IsNeedSetValue = true;
            comboBox_ValidDate_StopPL_1.Location = new System.Drawing.Point(351, 30);
            comboBox_ValidDate_StopPL_1.Margin = new System.Windows.Forms.Padding(0);
            comboBox_ValidDate_StopPL_1.Name = "comboBox_ValidDate_StopPL_1";
            comboBox_ValidDate_StopPL_1.NeedResetSize = true;
            comboBox_ValidDate_StopPL_1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            comboBox_ValidDate_StopPL_1.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            comboBox_ValidDate_StopPL_1.Properties.Appearance.Options.UseBackColor = true;
            comboBox_ValidDate_StopPL_1.Properties.Appearance.Options.UseFont = true;
            comboBox_ValidDate_StopPL_1.Properties.AppearanceDropDown.Font = new System.Drawing.Font("微软雅黑", 9F);
            comboBox_ValidDate_StopPL_1.Properties.AppearanceDropDown.Options.UseFont = true;
            comboBox_ValidDate_StopPL_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBox_ValidDate_StopPL_1.Properties.NullText = "";
            comboBox_ValidDate_StopPL_1.Size = new System.Drawing.Size(105, 24);
            comboBox_ValidDate_StopPL_1.TabIndex = 92;
            comboBox_ValidDate_StopPL_1.UseCustomerStyle = true;
            // 
            // comboBox_closeFlag_1
            // 
            tableLayoutPanel3.SetColumnSpan(comboBox_closeFlag_1, 3);
            comboBox_closeFlag_1.Dock = System.Windows.Forms.DockStyle.Fill;
            comboBox_closeFlag_1.IsNeedSetValue = true;
            comboBox_closeFlag_1.Location = new System.Drawing.Point(117, 120);
            comboBox_closeFlag_1.Margin = new System.Windows.Forms.Padding(0);
            comboBox_closeFlag_1.Name = "comboBox_closeFlag_1";
            comboBox_closeFlag_1.NeedResetSize = true;
            comboBox_closeFlag_1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            comboBox_closeFlag_1.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            comboBox_closeFlag_1.Properties.Appearance.Options.UseBackColor = true;
            comboBox_closeFlag_1.Properties.Appearance.Options.UseFont = true;
            comboBox_closeFlag_1.Properties.AppearanceDropDown.Font = new System.Drawing.Font("微软雅黑", 9F);
            comboBox_closeFlag_1.Properties.AppearanceDropDown.Options.UseFont = true;
            comboBox_closeFlag_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBox_closeFlag_1.Properties.NullText = "";
            comboBox_closeFlag_1.Size = new System.Drawing.Size(339, 24);
            comboBox_closeFlag_1.TabIndex = 93;
            comboBox_closeFlag_1.UseCustomerStyle = true;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Dock = System.Windows.Forms.DockStyle.Top;
            label8.Location = new System.Drawing.Point(0, 0);
            label8.Name = "label8";
            label8.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            label8.Size = new System.Drawing.Size(139, 20);
            label8.TabIndex = 0;
            label8.Text = "下单成交后止损止盈设置";
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.Color.Transparent;
            panel3.Controls.Add(tableLayoutPanel2);
            panel3.Controls.Add(label10);
            panel3.Dock = System.Windows.Forms.DockStyle.Left;
            panel3.Location = new System.Drawing.Point(393, 0);
            panel3.Margin = new System.Windows.Forms.Padding(0);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(216, 183);
            panel3.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.Controls.Add(textBox_orderNumber, 1, 6);
            tableLayoutPanel2.Controls.Add(textBox_orderPrice, 1, 4);
            tableLayoutPanel2.Controls.Add(label_orderType_1, 0, 2);
            tableLayoutPanel2.Controls.Add(label_direct, 0, 0);
            tableLayoutPanel2.Controls.Add(label_orderNumber, 0, 6);
            tableLayoutPanel2.Controls.Add(label_orderPrice, 0, 4);
            tableLayoutPanel2.Controls.Add(label5, 2, 8);
            tableLayoutPanel2.Controls.Add(label_validDate, 0, 8);
            tableLayoutPanel2.Controls.Add(comboBox_direct_condition, 1, 0);
            tableLayoutPanel2.Controls.Add(comboBox_OrderType_TradeFutures_2, 1, 2);
            tableLayoutPanel2.Controls.Add(comboBox_ValidDate_TradeFutures_2, 1, 8);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanel2.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            tableLayoutPanel2.Location = new System.Drawing.Point(0, 20);
            tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 10;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel2.Size = new System.Drawing.Size(216, 153);
            tableLayoutPanel2.TabIndex = 11;
            // 
            // textBox_orderNumber
            // 
            textBox_orderNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            textBox_orderNumber.Location = new System.Drawing.Point(93, 90);
            textBox_orderNumber.Margin = new System.Windows.Forms.Padding(0);
            textBox_orderNumber.Name = "textBox_orderNumber";
            textBox_orderNumber.NeedResetSize = true;
            textBox_orderNumber.Properties.Appearance.BackColor = System.Drawing.Color.White;
            textBox_orderNumber.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox_orderNumber.Properties.Appearance.Options.UseBackColor = true;
            textBox_orderNumber.Properties.Appearance.Options.UseFont = true;
            textBox_orderNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            textBox_orderNumber.Properties.IsFloatValue = false;
            textBox_orderNumber.Properties.Mask.EditMask = "G00";
            textBox_orderNumber.Size = new System.Drawing.Size(117, 24);
            textBox_orderNumber.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.数字;
            textBox_orderNumber.TabIndex = 77;
            textBox_orderNumber.UseCustomerStyle = true;
            // 
            // textBox_orderPrice
            // 
            textBox_orderPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            textBox_orderPrice.IsIntData = false;
            textBox_orderPrice.Location = new System.Drawing.Point(93, 60);
            textBox_orderPrice.Margin = new System.Windows.Forms.Padding(0);
            textBox_orderPrice.Name = "textBox_orderPrice";
            textBox_orderPrice.NeedResetSize = true;
            textBox_orderPrice.Properties.Appearance.BackColor = System.Drawing.Color.White;
            textBox_orderPrice.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9f);
            textBox_orderPrice.Properties.Appearance.Options.UseBackColor = true;
            textBox_orderPrice.Properties.Appearance.Options.UseFont = true;
            textBox_orderPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            textBox_orderPrice.Size = new System.Drawing.Size(117, 24);
            textBox_orderPrice.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.价格;
            textBox_orderPrice.TabIndex = 77;
            textBox_orderPrice.UseCustomerStyle = true;
            // 
            // label_orderType_1
            // 
            label_orderType_1.AutoSize = true;
            label_orderType_1.Dock = System.Windows.Forms.DockStyle.Fill;
            label_orderType_1.Location = new System.Drawing.Point(3, 30);
            label_orderType_1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            label_orderType_1.Name = "label_orderType_1";
            label_orderType_1.Size = new System.Drawing.Size(90, 24);
            label_orderType_1.TabIndex = 34;
            label_orderType_1.Text = "订单类型";
            label_orderType_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_direct
            // 
            label_direct.AutoSize = true;
            label_direct.Dock = System.Windows.Forms.DockStyle.Fill;
            label_direct.Location = new System.Drawing.Point(3, 0);
            label_direct.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            label_direct.Name = "label_direct";
            label_direct.Size = new System.Drawing.Size(90, 24);
            label_direct.TabIndex = 14;
            label_direct.Text = "买卖方向";
            label_direct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_orderNumber
            // 
            label_orderNumber.AutoSize = true;
            label_orderNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            label_orderNumber.Location = new System.Drawing.Point(3, 90);
            label_orderNumber.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            label_orderNumber.Name = "label_orderNumber";
            label_orderNumber.Size = new System.Drawing.Size(90, 24);
            label_orderNumber.TabIndex = 60;
            label_orderNumber.Text = "委托数量：";
            label_orderNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_orderPrice
            // 
            label_orderPrice.AutoSize = true;
            label_orderPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            label_orderPrice.Location = new System.Drawing.Point(3, 60);
            label_orderPrice.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            label_orderPrice.Name = "label_orderPrice";
            label_orderPrice.Size = new System.Drawing.Size(90, 24);
            label_orderPrice.TabIndex = 57;
            label_orderPrice.Text = "委托价格";
            label_orderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(213, 120);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(0, 14);
            label5.TabIndex = 89;
            // 
            // label_validDate
            // 
            label_validDate.AutoSize = true;
            label_validDate.Dock = System.Windows.Forms.DockStyle.Fill;
            label_validDate.Location = new System.Drawing.Point(3, 120);
            label_validDate.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            label_validDate.Name = "label_validDate";
            label_validDate.Size = new System.Drawing.Size(90, 24);
            label_validDate.TabIndex = 93;
            label_validDate.Text = "有效日期";
            label_validDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_direct_condition
            // 
            comboBox_direct_condition.Dock = System.Windows.Forms.DockStyle.Fill;
            comboBox_direct_condition.IsNeedSetValue = true;
            comboBox_direct_condition.Location = new System.Drawing.Point(93, 0);
            comboBox_direct_condition.Margin = new System.Windows.Forms.Padding(0);
            comboBox_direct_condition.Name = "comboBox_direct_condition";
            comboBox_direct_condition.NeedResetSize = true;
            comboBox_direct_condition.Properties.Appearance.BackColor = System.Drawing.Color.White;
            comboBox_direct_condition.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            comboBox_direct_condition.Properties.Appearance.Options.UseBackColor = true;
            comboBox_direct_condition.Properties.Appearance.Options.UseFont = true;
            comboBox_direct_condition.Properties.AppearanceDropDown.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            comboBox_direct_condition.Properties.AppearanceDropDown.Options.UseFont = true;
            comboBox_direct_condition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBox_direct_condition.Properties.NullText = "";
            comboBox_direct_condition.Size = new System.Drawing.Size(117, 24);
            comboBox_direct_condition.TabIndex = 99;
            comboBox_direct_condition.UseCustomerStyle = true;
            // 
            // comboBox_OrderType_TradeFutures_2
            // 
            comboBox_OrderType_TradeFutures_2.Dock = System.Windows.Forms.DockStyle.Fill;
            comboBox_OrderType_TradeFutures_2.IsNeedSetValue = true;
            comboBox_OrderType_TradeFutures_2.Location = new System.Drawing.Point(93, 30);
            comboBox_OrderType_TradeFutures_2.Margin = new System.Windows.Forms.Padding(0);
            comboBox_OrderType_TradeFutures_2.Name = "comboBox_OrderType_TradeFutures_2";
            comboBox_OrderType_TradeFutures_2.NeedResetSize = true;
            comboBox_OrderType_TradeFutures_2.Properties.Appearance.BackColor = System.Drawing.Color.White;
            comboBox_OrderType_TradeFutures_2.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9f);
            comboBox_OrderType_TradeFutures_2.Properties.Appearance.Options.UseBackColor = true;
            comboBox_OrderType_TradeFutures_2.Properties.Appearance.Options.UseFont = true;
            comboBox_OrderType_TradeFutures_2.Properties.AppearanceDropDown.Font = new System.Drawing.Font("微软雅黑", 9f);
            comboBox_OrderType_TradeFutures_2.Properties.AppearanceDropDown.Options.UseFont = true;
            comboBox_OrderType_TradeFutures_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBox_OrderType_TradeFutures_2.Properties.NullText = "";
            comboBox_OrderType_TradeFutures_2.Size = new System.Drawing.Size(117, 24);
            comboBox_OrderType_TradeFutures_2.TabIndex = 100;
            comboBox_OrderType_TradeFutures_2.UseCustomerStyle = true;
            comboBox_OrderType_TradeFutures_2.EditValueChanged += comboBox_OrderType_TradeFutures_2_SelectedIndexChanged;
            // 
            // comboBox_ValidDate_TradeFutures_2
            // 
            comboBox_ValidDate_TradeFutures_2.Dock = System.Windows.Forms.DockStyle.Fill;
            comboBox_ValidDate_TradeFutures_2.IsNeedSetValue = true;
            comboBox_ValidDate_TradeFutures_2.Location = new System.Drawing.Point(93, 120);
            comboBox_ValidDate_TradeFutures_2.Margin = new System.Windows.Forms.Padding(0);
            comboBox_ValidDate_TradeFutures_2.Name = "comboBox_ValidDate_TradeFutures_2";
            comboBox_ValidDate_TradeFutures_2.NeedResetSize = true;
            comboBox_ValidDate_TradeFutures_2.Properties.Appearance.BackColor = System.Drawing.Color.White;
            comboBox_ValidDate_TradeFutures_2.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9f);
            comboBox_ValidDate_TradeFutures_2.Properties.Appearance.Options.UseBackColor = true;
            comboBox_ValidDate_TradeFutures_2.Properties.Appearance.Options.UseFont = true;
            comboBox_ValidDate_TradeFutures_2.Properties.AppearanceDropDown.Font = new System.Drawing.Font("微软雅黑", 9f);
            comboBox_ValidDate_TradeFutures_2.Properties.AppearanceDropDown.Options.UseFont = true;
            comboBox_ValidDate_TradeFutures_2.Properties.AutoHeight = false;
            comboBox_ValidDate_TradeFutures_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBox_ValidDate_TradeFutures_2.Properties.NullText = "";
            comboBox_ValidDate_TradeFutures_2.Size = new System.Drawing.Size(117, 24);
            comboBox_ValidDate_TradeFutures_2.TabIndex = 101;
            comboBox_ValidDate_TradeFutures_2.UseCustomerStyle = true;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Dock = System.Windows.Forms.DockStyle.Top;
            label10.Location = new System.Drawing.Point(0, 0);
            label10.Margin = new System.Windows.Forms.Padding(3);
            label10.Name = "label10";
            label10.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            label10.Size = new System.Drawing.Size(91, 20);
            label10.TabIndex = 0;
            label10.Text = "触发后下单设置";
            // 
            // panel_condition
            // 
            panel_condition.BackColor = System.Drawing.Color.Transparent;
            panel_condition.Controls.Add(tableLayoutPanel1);
            panel_condition.Controls.Add(label_condition_title);
            panel_condition.Dock = System.Windows.Forms.DockStyle.Left;
            panel_condition.Location = new System.Drawing.Point(0, 0);
            panel_condition.Margin = new System.Windows.Forms.Padding(0);
            panel_condition.Name = "panel_condition";
            panel_condition.Size = new System.Drawing.Size(393, 183);
            panel_condition.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            tableLayoutPanel1.ColumnCount = 5;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.Controls.Add(label_condition_trigger, 0, 2);
            tableLayoutPanel1.Controls.Add(label_contract, 0, 0);
            tableLayoutPanel1.Controls.Add(dateTimePickerTriggerTime, 1, 6);
            tableLayoutPanel1.Controls.Add(label_time, 0, 6);
            tableLayoutPanel1.Controls.Add(label_currentPrice, 0, 8);
            tableLayoutPanel1.Controls.Add(textBox_Code, 1, 0);
            tableLayoutPanel1.Controls.Add(comboBox_triggerMethod_1, 1, 2);
            tableLayoutPanel1.Controls.Add(comboBox_compare, 2, 2);
            tableLayoutPanel1.Controls.Add(comboBox_condition_trigger_type_0, 1, 8);
            tableLayoutPanel1.Controls.Add(textBox_conditionPrice, 3, 2);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanel1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 20);
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 9;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(393, 153);
            tableLayoutPanel1.TabIndex = 11;
            // 
            // label_condition_trigger
            // 
            label_condition_trigger.AutoSize = true;
            label_condition_trigger.Dock = System.Windows.Forms.DockStyle.Fill;
            label_condition_trigger.Location = new System.Drawing.Point(3, 30);
            label_condition_trigger.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            label_condition_trigger.Name = "label_condition_trigger";
            label_condition_trigger.Size = new System.Drawing.Size(67, 24);
            label_condition_trigger.TabIndex = 34;
            label_condition_trigger.Text = "价格";
            label_condition_trigger.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_contract
            // 
            label_contract.AutoSize = true;
            label_contract.Dock = System.Windows.Forms.DockStyle.Fill;
            label_contract.Location = new System.Drawing.Point(3, 0);
            label_contract.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            label_contract.Name = "label_contract";
            label_contract.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            label_contract.Size = new System.Drawing.Size(67, 24);
            label_contract.TabIndex = 14;
            label_contract.Text = "合约";
            label_contract.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTimePickerTriggerTime
            // 
            tableLayoutPanel1.SetColumnSpan(dateTimePickerTriggerTime, 3);
            dateTimePickerTriggerTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            dateTimePickerTriggerTime.Dock = System.Windows.Forms.DockStyle.Fill;
            dateTimePickerTriggerTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dateTimePickerTriggerTime.Location = new System.Drawing.Point(70, 90);
            dateTimePickerTriggerTime.Margin = new System.Windows.Forms.Padding(0);
            dateTimePickerTriggerTime.Name = "dateTimePickerTriggerTime";
            dateTimePickerTriggerTime.Size = new System.Drawing.Size(304, 22);
            dateTimePickerTriggerTime.TabIndex = 112;
            dateTimePickerTriggerTime.Visible = false;
            // 
            // label_time
            // 
            label_time.AutoSize = true;
            label_time.Dock = System.Windows.Forms.DockStyle.Fill;
            label_time.Location = new System.Drawing.Point(3, 90);
            label_time.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            label_time.Name = "label_time";
            label_time.Size = new System.Drawing.Size(67, 24);
            label_time.TabIndex = 60;
            label_time.Text = "时间";
            label_time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label_time.Visible = false;
            // 
            // label_currentPrice
            // 
            label_currentPrice.AutoSize = true;
            label_currentPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            label_currentPrice.Location = new System.Drawing.Point(3, 114);
            label_currentPrice.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            label_currentPrice.Name = "label_currentPrice";
            label_currentPrice.Size = new System.Drawing.Size(67, 39);
            label_currentPrice.TabIndex = 57;
            label_currentPrice.Text = "类型";
            label_currentPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label_currentPrice.Visible = false;
            // 
            // textBox_Code
            // 
            textBox_Code.Appearance.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            textBox_Code.Appearance.Options.UseFont = true;
            textBox_Code.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            tableLayoutPanel1.SetColumnSpan(textBox_Code, 3);
            textBox_Code.Cursor = System.Windows.Forms.Cursors.Default;
            textBox_Code.Dock = System.Windows.Forms.DockStyle.Fill;
            textBox_Code.Location = new System.Drawing.Point(70, 0);
            textBox_Code.Margin = new System.Windows.Forms.Padding(0);
            textBox_Code.Name = "textBox_Code";
            textBox_Code.Size = new System.Drawing.Size(304, 24);
            textBox_Code.TabIndex = 100;
            textBox_Code.Text = "textBox_Code";
            textBox_Code.UseCustomerStyle = false;
            // 
            // comboBox_triggerMethod_1
            // 
            comboBox_triggerMethod_1.Dock = System.Windows.Forms.DockStyle.Fill;
            comboBox_triggerMethod_1.IsNeedSetValue = true;
            comboBox_triggerMethod_1.Location = new System.Drawing.Point(70, 30);
            comboBox_triggerMethod_1.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            comboBox_triggerMethod_1.Name = "comboBox_triggerMethod_1";
            comboBox_triggerMethod_1.NeedResetSize = true;
            comboBox_triggerMethod_1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            comboBox_triggerMethod_1.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            comboBox_triggerMethod_1.Properties.Appearance.Options.UseBackColor = true;
            comboBox_triggerMethod_1.Properties.Appearance.Options.UseFont = true;
            comboBox_triggerMethod_1.Properties.AppearanceDropDown.Font = new System.Drawing.Font("微软雅黑", 9F);
            comboBox_triggerMethod_1.Properties.AppearanceDropDown.Options.UseFont = true;
            comboBox_triggerMethod_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBox_triggerMethod_1.Properties.NullText = "";
            comboBox_triggerMethod_1.Size = new System.Drawing.Size(116, 24);
            comboBox_triggerMethod_1.TabIndex = 108;
            comboBox_triggerMethod_1.UseCustomerStyle = true;
            comboBox_triggerMethod_1.EditValueChanged += comboBox_triggerMethod_1_SelectedIndexChanged;
            // 
            // comboBox_compare
            // 
            comboBox_compare.Dock = System.Windows.Forms.DockStyle.Fill;
            comboBox_compare.IsNeedSetValue = true;
            comboBox_compare.Location = new System.Drawing.Point(187, 30);
            comboBox_compare.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            comboBox_compare.Name = "comboBox_compare";
            comboBox_compare.NeedResetSize = true;
            comboBox_compare.Properties.Appearance.BackColor = System.Drawing.Color.White;
            comboBox_compare.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            comboBox_compare.Properties.Appearance.Options.UseBackColor = true;
            comboBox_compare.Properties.Appearance.Options.UseFont = true;
            comboBox_compare.Properties.AppearanceDropDown.Font = new System.Drawing.Font("微软雅黑", 9F);
            comboBox_compare.Properties.AppearanceDropDown.Options.UseFont = true;
            comboBox_compare.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBox_compare.Properties.NullText = "";
            comboBox_compare.Size = new System.Drawing.Size(69, 24);
            comboBox_compare.TabIndex = 109;
            comboBox_compare.UseCustomerStyle = true;
            // 
            // comboBox_condition_trigger_type_0
            // 
            tableLayoutPanel1.SetColumnSpan(comboBox_condition_trigger_type_0, 3);
            comboBox_condition_trigger_type_0.Dock = System.Windows.Forms.DockStyle.Fill;
            comboBox_condition_trigger_type_0.IsNeedSetValue = true;
            comboBox_condition_trigger_type_0.Location = new System.Drawing.Point(70, 114);
            comboBox_condition_trigger_type_0.Margin = new System.Windows.Forms.Padding(0);
            comboBox_condition_trigger_type_0.Name = "comboBox_condition_trigger_type_0";
            comboBox_condition_trigger_type_0.NeedResetSize = true;
            comboBox_condition_trigger_type_0.Properties.Appearance.BackColor = System.Drawing.Color.White;
            comboBox_condition_trigger_type_0.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            comboBox_condition_trigger_type_0.Properties.Appearance.Options.UseBackColor = true;
            comboBox_condition_trigger_type_0.Properties.Appearance.Options.UseFont = true;
            comboBox_condition_trigger_type_0.Properties.AppearanceDropDown.Font = new System.Drawing.Font("微软雅黑", 9F);
            comboBox_condition_trigger_type_0.Properties.AppearanceDropDown.Options.UseFont = true;
            comboBox_condition_trigger_type_0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBox_condition_trigger_type_0.Properties.NullText = "";
            comboBox_condition_trigger_type_0.Size = new System.Drawing.Size(304, 24);
            comboBox_condition_trigger_type_0.TabIndex = 111;
            comboBox_condition_trigger_type_0.UseCustomerStyle = true;
            comboBox_condition_trigger_type_0.Visible = false;
            comboBox_condition_trigger_type_0.EditValueChanged += comboBox_type_0_SelectedIndexChanged;
            // 
            // textBox_conditionPrice
            // 
            textBox_conditionPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            textBox_conditionPrice.IsIntData = false;
            textBox_conditionPrice.Location = new System.Drawing.Point(257, 30);
            textBox_conditionPrice.Margin = new System.Windows.Forms.Padding(0);
            textBox_conditionPrice.Name = "textBox_conditionPrice";
            textBox_conditionPrice.NeedResetSize = true;
            textBox_conditionPrice.Properties.Appearance.BackColor = System.Drawing.Color.White;
            textBox_conditionPrice.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9f);
            textBox_conditionPrice.Properties.Appearance.Options.UseBackColor = true;
            textBox_conditionPrice.Properties.Appearance.Options.UseFont = true;
            textBox_conditionPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            textBox_conditionPrice.Size = new System.Drawing.Size(117, 24);
            textBox_conditionPrice.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.价格;
            textBox_conditionPrice.TabIndex = 113;
            textBox_conditionPrice.UseCustomerStyle = true;
            // 
            // label_condition_title
            // 
            label_condition_title.AutoSize = true;
            label_condition_title.Dock = System.Windows.Forms.DockStyle.Top;
            label_condition_title.Location = new System.Drawing.Point(0, 0);
            label_condition_title.Margin = new System.Windows.Forms.Padding(3);
            label_condition_title.Name = "label_condition_title";
            label_condition_title.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            label_condition_title.Size = new System.Drawing.Size(79, 20);
            label_condition_title.TabIndex = 0;
            label_condition_title.Text = "触发条件设置";
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.BackColor = System.Drawing.Color.Transparent;
            tableLayoutPanel4.ColumnCount = 2;
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            tableLayoutPanel4.Controls.Add(panel_mark, 1, 0);
            tableLayoutPanel4.Controls.Add(label2, 0, 0);
            tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel4.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            tableLayoutPanel4.Location = new System.Drawing.Point(0, 418);
            tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 1;
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel4.Size = new System.Drawing.Size(1077, 51);
            tableLayoutPanel4.TabIndex = 12;
            // 
            // label2
            // 
            label2.Dock = System.Windows.Forms.DockStyle.Fill;
            label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label2.ForeColor = System.Drawing.Color.Red;
            label2.Location = new System.Drawing.Point(3, 0);
            label2.Name = "label2";
            label2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 1);
            label2.Size = new System.Drawing.Size(54, 51);
            label2.TabIndex = 1;
            label2.Text = "说明:";
            // 
            // FormConditionSet
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1077, 469);
            Controls.Add(tableLayoutPanel4);
            Controls.Add(panel_setlist);
            Controls.Add(panel_button);
            Controls.Add(panel_allset);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            LookAndFeel.UseDefaultLookAndFeel = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormConditionSet";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "条件单设置";
            UseCustomerStyle = false;
            FormClosing += FormConditionSet_FormClosing;
            Load += FormConditionSet_Load;
            panel_mark.ResumeLayout(false);
            panel_setlist.ResumeLayout(false);
            panel_setlist.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)DataGridView_ConditionSetList).EndInit();
            ((System.ComponentModel.ISupportInitialize)gv_DataGridView_ConditionSetList).EndInit();
            panel_button.ResumeLayout(false);
            panel_button.PerformLayout();
            panel11.ResumeLayout(false);
            panel_allset.ResumeLayout(false);
            panel8.ResumeLayout(false);
            panel8.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)textBox_stopProfitDot.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textBox_stopLossDot.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textBox_stopProfitPrice.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textBox_stopLossPrice.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textBox_orderQuantity.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBox_triggerType_1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBox_OrderType_TradeFutures_1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBox_ValidDate_StopPL_1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBox_closeFlag_1.Properties).EndInit();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)textBox_orderNumber.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textBox_orderPrice.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBox_direct_condition.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBox_OrderType_TradeFutures_2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBox_ValidDate_TradeFutures_2.Properties).EndInit();
            panel_condition.ResumeLayout(false);
            panel_condition.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)comboBox_triggerMethod_1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBox_compare.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBox_condition_trigger_type_0.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textBox_conditionPrice.Properties).EndInit();
            tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
