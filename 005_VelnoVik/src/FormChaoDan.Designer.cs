using BaseLib;
namespace VelnoVik
{
    partial class FormChaoDan
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel_selectedinfo = new System.Windows.Forms.Panel();
            this.FormTable_HoldInfo = new System.Windows.Forms.TableLayoutPanel();
            this.textBox_salePrice = new System.Windows.Forms.TextBox();
            this.textBox_buyPrice = new System.Windows.Forms.TextBox();
            this.textBox_code = new System.Windows.Forms.TextBox();
            this.textBox_Commodity = new System.Windows.Forms.TextBox();
            this.textBox_exchange = new System.Windows.Forms.TextBox();
            this.label_exchange = new System.Windows.Forms.Label();
            this.label_code = new System.Windows.Forms.Label();
            this.label_Commodity = new System.Windows.Forms.Label();
            this.label_buyPrice = new System.Windows.Forms.Label();
            this.label_salePrice = new System.Windows.Forms.Label();
            this.label_currPrice = new System.Windows.Forms.Label();
            this.textBox_currPrice = new System.Windows.Forms.TextBox();
            this.label_stockinfo = new System.Windows.Forms.Label();
            this.panel_order = new System.Windows.Forms.Panel();
            this.tabControl_order = new System.Windows.Forms.TabControl();
            this.tabPage_manual = new System.Windows.Forms.TabPage();
            this.panel_manualbuttons = new System.Windows.Forms.Panel();
            this.button_close_manual = new System.Windows.Forms.Button();
            this.button_clear_manual = new System.Windows.Forms.Button();
            this.button_sale_manual = new System.Windows.Forms.Button();
            this.button_buy_manual = new System.Windows.Forms.Button();
            this.panel_manual_yingsunset = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_manual_yingsunset = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox_triggerType_manual = new System.Windows.Forms.ComboBox();
            this.label_triggerType = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label_orderType = new System.Windows.Forms.Label();
            this.comboBox_OrderType_TradeFutures_manualYingsun = new System.Windows.Forms.ComboBox();
            this.label_stopLossPrice = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.numericUpDown_stopLossPrice = new BaseLib.ZDNumericUpDown();
            this.textBox_stopLossPrice = new BaseLib.ZDTextBoxTouMing();
            this.label_stopProfitPrice = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.numericUpDown_stopProfitPrice = new BaseLib.ZDNumericUpDown();
            this.textBox_stopProfitPrice = new BaseLib.ZDTextBoxTouMing();
            this.label_stopLossDot = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.numericUpDown_stopLossDot = new BaseLib.ZDNumericUpDown();
            this.textBox_stopLossDot = new BaseLib.ZDTextBoxTouMing();
            this.label_stopProfitDot = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.numericUpDown_stopProfitDot = new BaseLib.ZDNumericUpDown();
            this.textBox_stopProfitDot = new BaseLib.ZDTextBoxTouMing();
            this.checkBox_keep = new System.Windows.Forms.CheckBox();
            this.checkBox_unvalid = new System.Windows.Forms.CheckBox();
            this.label_yingsunset_manual = new System.Windows.Forms.Label();
            this.tableLayoutPanel_manual_order = new System.Windows.Forms.TableLayoutPanel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.numericUpDown_orderNumber = new BaseLib.ZDNumericUpDown();
            this.textBox_orderNumber = new BaseLib.ZDTextBoxTouMing();
            this.comboBox_OrderType_TradeFutures_manualOrder = new System.Windows.Forms.ComboBox();
            this.label_orderType_1 = new System.Windows.Forms.Label();
            this.label_orderNumber = new System.Windows.Forms.Label();
            this.label_orderPrice = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.numericUpDown_orderPrice = new BaseLib.ZDNumericUpDown();
            this.textBox_orderPrice = new BaseLib.ZDTextBoxTouMing();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBox_triggerMethod_manual = new System.Windows.Forms.ComboBox();
            this.checkBox_follow = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.numericUpDown_beyond = new BaseLib.ZDNumericUpDown();
            this.textBox_beyond = new BaseLib.ZDTextBoxTouMing();
            this.checkBox_beyond = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button_10 = new System.Windows.Forms.Button();
            this.button_5 = new System.Windows.Forms.Button();
            this.button_2 = new System.Windows.Forms.Button();
            this.button_1 = new System.Windows.Forms.Button();
            this.tabPage_auto = new System.Windows.Forms.TabPage();
            this.panel33 = new System.Windows.Forms.Panel();
            this.button_close_auto = new System.Windows.Forms.Button();
            this.button_clear_auto = new System.Windows.Forms.Button();
            this.button_stop = new System.Windows.Forms.Button();
            this.button_start = new System.Windows.Forms.Button();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel_autosale = new System.Windows.Forms.Panel();
            this.panel25 = new System.Windows.Forms.Panel();
            this.panel26 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_autosaleyingsun = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox_triggerType_sale = new System.Windows.Forms.ComboBox();
            this.label_triggerType_sale = new System.Windows.Forms.Label();
            this.label_orderType_sale = new System.Windows.Forms.Label();
            this.comboBox_OrderType_TradeFutures_saleYingSun = new System.Windows.Forms.ComboBox();
            this.label_stopLossPrice_sale = new System.Windows.Forms.Label();
            this.panel27 = new System.Windows.Forms.Panel();
            this.numericUpDown_stopLossPrice_sale = new BaseLib.ZDNumericUpDown();
            this.textBox_stopLossPrice_sale = new BaseLib.ZDTextBoxTouMing();
            this.label_stopProfitPrice_sale = new System.Windows.Forms.Label();
            this.panel29 = new System.Windows.Forms.Panel();
            this.numericUpDown_stopProfitPrice_sale = new BaseLib.ZDNumericUpDown();
            this.textBox_stopProfitPrice_sale = new BaseLib.ZDTextBoxTouMing();
            this.label_stopLossDot_sale = new System.Windows.Forms.Label();
            this.panel30 = new System.Windows.Forms.Panel();
            this.numericUpDown_stopLossDot_sale = new BaseLib.ZDNumericUpDown();
            this.textBox_stopLossDot_sale = new BaseLib.ZDTextBoxTouMing();
            this.label_stopProfitDot_sale = new System.Windows.Forms.Label();
            this.panel31 = new System.Windows.Forms.Panel();
            this.numericUpDown_stopProfitDot_sale = new BaseLib.ZDNumericUpDown();
            this.textBox_stopProfitDot_sale = new BaseLib.ZDTextBoxTouMing();
            this.label_yingsunset_sale = new System.Windows.Forms.Label();
            this.panel_autosaleorder = new System.Windows.Forms.Panel();
            this.numericUpDown_saleNumber = new BaseLib.ZDNumericUpDown();
            this.textBox_saleNumber = new BaseLib.ZDTextBoxTouMing();
            this.numericUpDown_orderPrice_sale = new BaseLib.ZDNumericUpDown();
            this.textBox_orderPrice_sale = new BaseLib.ZDTextBoxTouMing();
            this.numericUpDown_conditionPrice_sale = new BaseLib.ZDNumericUpDown();
            this.textBox_conditionPrice_sale = new BaseLib.ZDTextBoxTouMing();
            this.label_unit_sale = new System.Windows.Forms.Label();
            this.label_sale = new System.Windows.Forms.Label();
            this.comboBox_OrderType_TradeFutures_saleorder = new System.Windows.Forms.ComboBox();
            this.label_auto_sale = new System.Windows.Forms.Label();
            this.comboBox_compare_sale = new System.Windows.Forms.ComboBox();
            this.comboBox_triggerMethod_sale = new System.Windows.Forms.ComboBox();
            this.label_when_sale = new System.Windows.Forms.Label();
            this.label_autosale = new System.Windows.Forms.Label();
            this.panel_autobuy = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_autobuyyingsun = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox_triggerType_buy = new System.Windows.Forms.ComboBox();
            this.label_triggerType_buy = new System.Windows.Forms.Label();
            this.label_orderType_buy = new System.Windows.Forms.Label();
            this.comboBox_OrderType_TradeFutures_buyYingSun = new System.Windows.Forms.ComboBox();
            this.label_stopLossPrice_buy = new System.Windows.Forms.Label();
            this.panel19 = new System.Windows.Forms.Panel();
            this.numericUpDown_stopLossPrice_buy = new BaseLib.ZDNumericUpDown();
            this.textBox_stopLossPrice_buy = new BaseLib.ZDTextBoxTouMing();
            this.label_stopProfitPrice_buy = new System.Windows.Forms.Label();
            this.panel21 = new System.Windows.Forms.Panel();
            this.numericUpDown_stopProfitPrice_buy = new BaseLib.ZDNumericUpDown();
            this.textBox_stopProfitPrice_buy = new BaseLib.ZDTextBoxTouMing();
            this.label_stopLossDot_buy = new System.Windows.Forms.Label();
            this.panel22 = new System.Windows.Forms.Panel();
            this.numericUpDown_stopLossDot_buy = new BaseLib.ZDNumericUpDown();
            this.textBox_stopLossDot_buy = new BaseLib.ZDTextBoxTouMing();
            this.label_stopProfitDot_buy = new System.Windows.Forms.Label();
            this.panel23 = new System.Windows.Forms.Panel();
            this.numericUpDown_stopProfitDot_buy = new BaseLib.ZDNumericUpDown();
            this.textBox_stopProfitDot_buy = new BaseLib.ZDTextBoxTouMing();
            this.label_yingsunset_buy = new System.Windows.Forms.Label();
            this.panel_autobuyorder = new System.Windows.Forms.Panel();
            this.numericUpDown_buyNumber = new BaseLib.ZDNumericUpDown();
            this.textBox_buyNumber = new BaseLib.ZDTextBoxTouMing();
            this.numericUpDown_orderPrice_buy = new BaseLib.ZDNumericUpDown();
            this.textBox_orderPrice_buy = new BaseLib.ZDTextBoxTouMing();
            this.numericUpDown_conditionPrice_buy = new BaseLib.ZDNumericUpDown();
            this.textBox_conditionPrice_buy = new BaseLib.ZDTextBoxTouMing();
            this.label_unit_buy = new System.Windows.Forms.Label();
            this.label_buy = new System.Windows.Forms.Label();
            this.comboBox_OrderType_TradeFutures_buyorder = new System.Windows.Forms.ComboBox();
            this.label_auto_buy = new System.Windows.Forms.Label();
            this.comboBox_compare_buy = new System.Windows.Forms.ComboBox();
            this.comboBox_triggerMethod_buy = new System.Windows.Forms.ComboBox();
            this.label_when_buy = new System.Windows.Forms.Label();
            this.label_autobuy = new System.Windows.Forms.Label();
            this.panel_orderlist = new System.Windows.Forms.Panel();
            this.checkBox_autoFill = new System.Windows.Forms.CheckBox();
            this.DataGridView_OrderList = new BaseLib.DoubleBufferDataGridView();
            this.label_orderdatalist = new System.Windows.Forms.Label();
            this.panel_hold = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_hold = new System.Windows.Forms.TableLayoutPanel();
            this.button_pingcang_duijia = new System.Windows.Forms.Button();
            this.button_pingcang_market = new System.Windows.Forms.Button();
            this.textBox_profit = new System.Windows.Forms.TextBox();
            this.label_profit = new System.Windows.Forms.Label();
            this.textBox_openPrice = new System.Windows.Forms.TextBox();
            this.textBox_holdVol = new System.Windows.Forms.TextBox();
            this.textBox_direct = new System.Windows.Forms.TextBox();
            this.label_direct = new System.Windows.Forms.Label();
            this.label_openPrice = new System.Windows.Forms.Label();
            this.label_holdVol = new System.Windows.Forms.Label();
            this.label_hold = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel_selectedinfo.SuspendLayout();
            this.FormTable_HoldInfo.SuspendLayout();
            this.panel_order.SuspendLayout();
            this.tabControl_order.SuspendLayout();
            this.tabPage_manual.SuspendLayout();
            this.panel_manualbuttons.SuspendLayout();
            this.panel_manual_yingsunset.SuspendLayout();
            this.tableLayoutPanel_manual_yingsunset.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel15.SuspendLayout();
            this.tableLayoutPanel_manual_order.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPage_auto.SuspendLayout();
            this.panel33.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel_autosale.SuspendLayout();
            this.panel25.SuspendLayout();
            this.panel26.SuspendLayout();
            this.tableLayoutPanel_autosaleyingsun.SuspendLayout();
            this.panel27.SuspendLayout();
            this.panel29.SuspendLayout();
            this.panel30.SuspendLayout();
            this.panel31.SuspendLayout();
            this.panel_autosaleorder.SuspendLayout();
            this.panel_autobuy.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel18.SuspendLayout();
            this.tableLayoutPanel_autobuyyingsun.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel_autobuyorder.SuspendLayout();
            this.panel_orderlist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_OrderList)).BeginInit();
            this.panel_hold.SuspendLayout();
            this.tableLayoutPanel_hold.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_selectedinfo
            // 
            this.panel_selectedinfo.Controls.Add(this.FormTable_HoldInfo);
            this.panel_selectedinfo.Controls.Add(this.label_stockinfo);
            this.panel_selectedinfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_selectedinfo.Location = new System.Drawing.Point(0, 4);
            this.panel_selectedinfo.Name = "panel_selectedinfo";
            this.panel_selectedinfo.Size = new System.Drawing.Size(674, 67);
            this.panel_selectedinfo.TabIndex = 2;
            // 
            // FormTable_HoldInfo
            // 
            this.FormTable_HoldInfo.BackColor = System.Drawing.Color.Transparent;
            this.FormTable_HoldInfo.ColumnCount = 7;
            this.FormTable_HoldInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.FormTable_HoldInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.FormTable_HoldInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.FormTable_HoldInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.FormTable_HoldInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.FormTable_HoldInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.FormTable_HoldInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTable_HoldInfo.Controls.Add(this.textBox_salePrice, 5, 1);
            this.FormTable_HoldInfo.Controls.Add(this.textBox_buyPrice, 3, 1);
            this.FormTable_HoldInfo.Controls.Add(this.textBox_code, 5, 0);
            this.FormTable_HoldInfo.Controls.Add(this.textBox_Commodity, 3, 0);
            this.FormTable_HoldInfo.Controls.Add(this.textBox_exchange, 1, 0);
            this.FormTable_HoldInfo.Controls.Add(this.label_exchange, 0, 0);
            this.FormTable_HoldInfo.Controls.Add(this.label_code, 4, 0);
            this.FormTable_HoldInfo.Controls.Add(this.label_Commodity, 2, 0);
            this.FormTable_HoldInfo.Controls.Add(this.label_buyPrice, 2, 1);
            this.FormTable_HoldInfo.Controls.Add(this.label_salePrice, 4, 1);
            this.FormTable_HoldInfo.Controls.Add(this.label_currPrice, 0, 1);
            this.FormTable_HoldInfo.Controls.Add(this.textBox_currPrice, 1, 1);
            this.FormTable_HoldInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormTable_HoldInfo.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.FormTable_HoldInfo.Location = new System.Drawing.Point(0, 22);
            this.FormTable_HoldInfo.Margin = new System.Windows.Forms.Padding(0);
            this.FormTable_HoldInfo.Name = "FormTable_HoldInfo";
            this.FormTable_HoldInfo.RowCount = 2;
            this.FormTable_HoldInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTable_HoldInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTable_HoldInfo.Size = new System.Drawing.Size(674, 45);
            this.FormTable_HoldInfo.TabIndex = 9;
            // 
            // textBox_salePrice
            // 
            this.textBox_salePrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_salePrice.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.textBox_salePrice.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox_salePrice.Location = new System.Drawing.Point(500, 22);
            this.textBox_salePrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_salePrice.Name = "textBox_salePrice";
            this.textBox_salePrice.ReadOnly = true;
            this.textBox_salePrice.Size = new System.Drawing.Size(100, 21);
            this.textBox_salePrice.TabIndex = 55;
            // 
            // textBox_buyPrice
            // 
            this.textBox_buyPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_buyPrice.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBox_buyPrice.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox_buyPrice.Location = new System.Drawing.Point(300, 22);
            this.textBox_buyPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_buyPrice.Name = "textBox_buyPrice";
            this.textBox_buyPrice.ReadOnly = true;
            this.textBox_buyPrice.Size = new System.Drawing.Size(100, 21);
            this.textBox_buyPrice.TabIndex = 54;
            // 
            // textBox_code
            // 
            this.textBox_code.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_code.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_code.Enabled = false;
            this.textBox_code.Location = new System.Drawing.Point(500, 0);
            this.textBox_code.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_code.Name = "textBox_code";
            this.textBox_code.ReadOnly = true;
            this.textBox_code.Size = new System.Drawing.Size(100, 21);
            this.textBox_code.TabIndex = 52;
            // 
            // textBox_Commodity
            // 
            this.textBox_Commodity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_Commodity.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_Commodity.Enabled = false;
            this.textBox_Commodity.Location = new System.Drawing.Point(300, 0);
            this.textBox_Commodity.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_Commodity.Name = "textBox_Commodity";
            this.textBox_Commodity.ReadOnly = true;
            this.textBox_Commodity.Size = new System.Drawing.Size(100, 21);
            this.textBox_Commodity.TabIndex = 51;
            // 
            // textBox_exchange
            // 
            this.textBox_exchange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_exchange.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_exchange.Enabled = false;
            this.textBox_exchange.Location = new System.Drawing.Point(100, 0);
            this.textBox_exchange.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_exchange.Name = "textBox_exchange";
            this.textBox_exchange.ReadOnly = true;
            this.textBox_exchange.Size = new System.Drawing.Size(100, 21);
            this.textBox_exchange.TabIndex = 50;
            // 
            // label_exchange
            // 
            this.label_exchange.AutoSize = true;
            this.label_exchange.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_exchange.Location = new System.Drawing.Point(47, 0);
            this.label_exchange.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_exchange.Name = "label_exchange";
            this.label_exchange.Size = new System.Drawing.Size(53, 22);
            this.label_exchange.TabIndex = 14;
            this.label_exchange.Text = "交易所：";
            this.label_exchange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_code
            // 
            this.label_code.AutoSize = true;
            this.label_code.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_code.Location = new System.Drawing.Point(435, 0);
            this.label_code.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_code.Name = "label_code";
            this.label_code.Size = new System.Drawing.Size(65, 22);
            this.label_code.TabIndex = 44;
            this.label_code.Text = "合约代码：";
            this.label_code.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Commodity
            // 
            this.label_Commodity.AutoSize = true;
            this.label_Commodity.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_Commodity.Location = new System.Drawing.Point(259, 0);
            this.label_Commodity.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_Commodity.Name = "label_Commodity";
            this.label_Commodity.Size = new System.Drawing.Size(41, 22);
            this.label_Commodity.TabIndex = 45;
            this.label_Commodity.Text = "商品：";
            this.label_Commodity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_buyPrice
            // 
            this.label_buyPrice.AutoSize = true;
            this.label_buyPrice.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_buyPrice.Location = new System.Drawing.Point(259, 22);
            this.label_buyPrice.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_buyPrice.Name = "label_buyPrice";
            this.label_buyPrice.Size = new System.Drawing.Size(41, 23);
            this.label_buyPrice.TabIndex = 47;
            this.label_buyPrice.Text = "买价：";
            this.label_buyPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_salePrice
            // 
            this.label_salePrice.AutoSize = true;
            this.label_salePrice.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_salePrice.Location = new System.Drawing.Point(459, 22);
            this.label_salePrice.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_salePrice.Name = "label_salePrice";
            this.label_salePrice.Size = new System.Drawing.Size(41, 23);
            this.label_salePrice.TabIndex = 48;
            this.label_salePrice.Text = "卖价：";
            this.label_salePrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_currPrice
            // 
            this.label_currPrice.AutoSize = true;
            this.label_currPrice.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_currPrice.Location = new System.Drawing.Point(47, 22);
            this.label_currPrice.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_currPrice.Name = "label_currPrice";
            this.label_currPrice.Size = new System.Drawing.Size(53, 23);
            this.label_currPrice.TabIndex = 46;
            this.label_currPrice.Text = "最新价：";
            this.label_currPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_currPrice
            // 
            this.textBox_currPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_currPrice.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_currPrice.Enabled = false;
            this.textBox_currPrice.Location = new System.Drawing.Point(100, 22);
            this.textBox_currPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_currPrice.Name = "textBox_currPrice";
            this.textBox_currPrice.ReadOnly = true;
            this.textBox_currPrice.Size = new System.Drawing.Size(100, 21);
            this.textBox_currPrice.TabIndex = 53;
            this.textBox_currPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label_stockinfo
            // 
            this.label_stockinfo.AutoSize = true;
            this.label_stockinfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_stockinfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_stockinfo.Location = new System.Drawing.Point(0, 0);
            this.label_stockinfo.Name = "label_stockinfo";
            this.label_stockinfo.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.label_stockinfo.Size = new System.Drawing.Size(70, 22);
            this.label_stockinfo.TabIndex = 1;
            this.label_stockinfo.Text = "合约数据：";
            // 
            // panel_order
            // 
            this.panel_order.BackColor = System.Drawing.Color.Transparent;
            this.panel_order.Controls.Add(this.tabControl_order);
            this.panel_order.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_order.Location = new System.Drawing.Point(0, 71);
            this.panel_order.Name = "panel_order";
            this.panel_order.Size = new System.Drawing.Size(674, 284);
            this.panel_order.TabIndex = 3;
            // 
            // tabControl_order
            // 
            this.tabControl_order.Controls.Add(this.tabPage_manual);
            this.tabControl_order.Controls.Add(this.tabPage_auto);
            this.tabControl_order.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_order.Location = new System.Drawing.Point(0, 0);
            this.tabControl_order.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl_order.Name = "tabControl_order";
            this.tabControl_order.Padding = new System.Drawing.Point(0, 0);
            this.tabControl_order.SelectedIndex = 0;
            this.tabControl_order.Size = new System.Drawing.Size(674, 284);
            this.tabControl_order.TabIndex = 0;
            this.tabControl_order.SelectedIndexChanged += new System.EventHandler(this.tabControl_order_SelectedIndexChanged);
            // 
            // tabPage_manual
            // 
            this.tabPage_manual.BackColor = System.Drawing.Color.Transparent;
            this.tabPage_manual.Controls.Add(this.panel_manualbuttons);
            this.tabPage_manual.Controls.Add(this.panel_manual_yingsunset);
            this.tabPage_manual.Controls.Add(this.tableLayoutPanel_manual_order);
            this.tabPage_manual.Location = new System.Drawing.Point(4, 22);
            this.tabPage_manual.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_manual.Name = "tabPage_manual";
            this.tabPage_manual.Size = new System.Drawing.Size(666, 258);
            this.tabPage_manual.TabIndex = 0;
            this.tabPage_manual.Text = "手动下单";
            // 
            // panel_manualbuttons
            // 
            this.panel_manualbuttons.BackColor = System.Drawing.Color.Transparent;
            this.panel_manualbuttons.Controls.Add(this.button_close_manual);
            this.panel_manualbuttons.Controls.Add(this.button_clear_manual);
            this.panel_manualbuttons.Controls.Add(this.button_sale_manual);
            this.panel_manualbuttons.Controls.Add(this.button_buy_manual);
            this.panel_manualbuttons.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_manualbuttons.Location = new System.Drawing.Point(586, 0);
            this.panel_manualbuttons.Name = "panel_manualbuttons";
            this.panel_manualbuttons.Size = new System.Drawing.Size(77, 258);
            this.panel_manualbuttons.TabIndex = 14;
            // 
            // button_close_manual
            // 
            this.button_close_manual.BackColor = System.Drawing.Color.Yellow;
            this.button_close_manual.Location = new System.Drawing.Point(6, 122);
            this.button_close_manual.Name = "button_close_manual";
            this.button_close_manual.Size = new System.Drawing.Size(65, 35);
            this.button_close_manual.TabIndex = 97;
            this.button_close_manual.Text = "关 闭";
            this.button_close_manual.UseVisualStyleBackColor = false;
            this.button_close_manual.Click += new System.EventHandler(this.button_close_manual_Click);
            // 
            // button_clear_manual
            // 
            this.button_clear_manual.BackColor = System.Drawing.Color.Yellow;
            this.button_clear_manual.Location = new System.Drawing.Point(6, 82);
            this.button_clear_manual.Name = "button_clear_manual";
            this.button_clear_manual.Size = new System.Drawing.Size(65, 35);
            this.button_clear_manual.TabIndex = 96;
            this.button_clear_manual.Text = "清 除";
            this.button_clear_manual.UseVisualStyleBackColor = false;
            this.button_clear_manual.Click += new System.EventHandler(this.button_clear_manual_Click);
            // 
            // button_sale_manual
            // 
            this.button_sale_manual.BackColor = System.Drawing.Color.Yellow;
            this.button_sale_manual.Location = new System.Drawing.Point(6, 42);
            this.button_sale_manual.Name = "button_sale_manual";
            this.button_sale_manual.Size = new System.Drawing.Size(65, 35);
            this.button_sale_manual.TabIndex = 95;
            this.button_sale_manual.Text = "卖 出";
            this.button_sale_manual.UseVisualStyleBackColor = false;
            this.button_sale_manual.Click += new System.EventHandler(this.button_sale_manual_Click);
            // 
            // button_buy_manual
            // 
            this.button_buy_manual.BackColor = System.Drawing.Color.Yellow;
            this.button_buy_manual.Location = new System.Drawing.Point(6, 2);
            this.button_buy_manual.Name = "button_buy_manual";
            this.button_buy_manual.Size = new System.Drawing.Size(65, 35);
            this.button_buy_manual.TabIndex = 94;
            this.button_buy_manual.Text = "买 入";
            this.button_buy_manual.UseVisualStyleBackColor = false;
            this.button_buy_manual.Click += new System.EventHandler(this.button_buy_manual_Click);
            // 
            // panel_manual_yingsunset
            // 
            this.panel_manual_yingsunset.BackColor = System.Drawing.Color.Transparent;
            this.panel_manual_yingsunset.Controls.Add(this.tableLayoutPanel_manual_yingsunset);
            this.panel_manual_yingsunset.Controls.Add(this.label_yingsunset_manual);
            this.panel_manual_yingsunset.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_manual_yingsunset.Location = new System.Drawing.Point(185, 0);
            this.panel_manual_yingsunset.Name = "panel_manual_yingsunset";
            this.panel_manual_yingsunset.Size = new System.Drawing.Size(401, 258);
            this.panel_manual_yingsunset.TabIndex = 13;
            // 
            // tableLayoutPanel_manual_yingsunset
            // 
            this.tableLayoutPanel_manual_yingsunset.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel_manual_yingsunset.ColumnCount = 5;
            this.tableLayoutPanel_manual_yingsunset.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel_manual_yingsunset.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel_manual_yingsunset.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel_manual_yingsunset.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel_manual_yingsunset.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_manual_yingsunset.Controls.Add(this.comboBox_triggerType_manual, 1, 0);
            this.tableLayoutPanel_manual_yingsunset.Controls.Add(this.label_triggerType, 0, 0);
            this.tableLayoutPanel_manual_yingsunset.Controls.Add(this.label7, 4, 3);
            this.tableLayoutPanel_manual_yingsunset.Controls.Add(this.label_orderType, 2, 0);
            this.tableLayoutPanel_manual_yingsunset.Controls.Add(this.comboBox_OrderType_TradeFutures_manualYingsun, 3, 0);
            this.tableLayoutPanel_manual_yingsunset.Controls.Add(this.label_stopLossPrice, 0, 1);
            this.tableLayoutPanel_manual_yingsunset.Controls.Add(this.panel10, 1, 1);
            this.tableLayoutPanel_manual_yingsunset.Controls.Add(this.label_stopProfitPrice, 0, 2);
            this.tableLayoutPanel_manual_yingsunset.Controls.Add(this.panel14, 1, 2);
            this.tableLayoutPanel_manual_yingsunset.Controls.Add(this.label_stopLossDot, 2, 1);
            this.tableLayoutPanel_manual_yingsunset.Controls.Add(this.panel9, 3, 1);
            this.tableLayoutPanel_manual_yingsunset.Controls.Add(this.label_stopProfitDot, 2, 2);
            this.tableLayoutPanel_manual_yingsunset.Controls.Add(this.panel15, 3, 2);
            this.tableLayoutPanel_manual_yingsunset.Controls.Add(this.checkBox_keep, 1, 3);
            this.tableLayoutPanel_manual_yingsunset.Controls.Add(this.checkBox_unvalid, 2, 3);
            this.tableLayoutPanel_manual_yingsunset.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel_manual_yingsunset.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel_manual_yingsunset.Location = new System.Drawing.Point(0, 25);
            this.tableLayoutPanel_manual_yingsunset.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_manual_yingsunset.Name = "tableLayoutPanel_manual_yingsunset";
            this.tableLayoutPanel_manual_yingsunset.RowCount = 5;
            this.tableLayoutPanel_manual_yingsunset.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_manual_yingsunset.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_manual_yingsunset.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_manual_yingsunset.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_manual_yingsunset.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_manual_yingsunset.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_manual_yingsunset.Size = new System.Drawing.Size(401, 131);
            this.tableLayoutPanel_manual_yingsunset.TabIndex = 12;
            // 
            // comboBox_triggerType_manual
            // 
            this.comboBox_triggerType_manual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_triggerType_manual.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_triggerType_manual.FormattingEnabled = true;
            this.comboBox_triggerType_manual.Location = new System.Drawing.Point(100, 3);
            this.comboBox_triggerType_manual.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.comboBox_triggerType_manual.Name = "comboBox_triggerType_manual";
            this.comboBox_triggerType_manual.Size = new System.Drawing.Size(100, 20);
            this.comboBox_triggerType_manual.TabIndex = 69;
            // 
            // label_triggerType
            // 
            this.label_triggerType.AutoSize = true;
            this.label_triggerType.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_triggerType.Location = new System.Drawing.Point(35, 0);
            this.label_triggerType.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_triggerType.Name = "label_triggerType";
            this.label_triggerType.Size = new System.Drawing.Size(65, 25);
            this.label_triggerType.TabIndex = 14;
            this.label_triggerType.Text = "触发类型：";
            this.label_triggerType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(393, 75);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0, 12);
            this.label7.TabIndex = 89;
            // 
            // label_orderType
            // 
            this.label_orderType.AutoSize = true;
            this.label_orderType.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_orderType.Location = new System.Drawing.Point(235, 0);
            this.label_orderType.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderType.Name = "label_orderType";
            this.label_orderType.Size = new System.Drawing.Size(65, 25);
            this.label_orderType.TabIndex = 34;
            this.label_orderType.Text = "下单类型：";
            this.label_orderType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_OrderType_TradeFutures_manualYingsun
            // 
            this.comboBox_OrderType_TradeFutures_manualYingsun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_OrderType_TradeFutures_manualYingsun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OrderType_TradeFutures_manualYingsun.FormattingEnabled = true;
            this.comboBox_OrderType_TradeFutures_manualYingsun.Location = new System.Drawing.Point(300, 3);
            this.comboBox_OrderType_TradeFutures_manualYingsun.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.comboBox_OrderType_TradeFutures_manualYingsun.Name = "comboBox_OrderType_TradeFutures_manualYingsun";
            this.comboBox_OrderType_TradeFutures_manualYingsun.Size = new System.Drawing.Size(90, 20);
            this.comboBox_OrderType_TradeFutures_manualYingsun.TabIndex = 74;
            this.comboBox_OrderType_TradeFutures_manualYingsun.SelectedIndexChanged += new System.EventHandler(this.comboBox_OrderType_TradeFutures_1_SelectedIndexChanged);
            // 
            // label_stopLossPrice
            // 
            this.label_stopLossPrice.AutoSize = true;
            this.label_stopLossPrice.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_stopLossPrice.Location = new System.Drawing.Point(35, 25);
            this.label_stopLossPrice.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_stopLossPrice.Name = "label_stopLossPrice";
            this.label_stopLossPrice.Size = new System.Drawing.Size(65, 25);
            this.label_stopLossPrice.TabIndex = 47;
            this.label_stopLossPrice.Text = "止损点数：";
            this.label_stopLossPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.numericUpDown_stopLossPrice);
            this.panel10.Controls.Add(this.textBox_stopLossPrice);
            this.panel10.Location = new System.Drawing.Point(100, 28);
            this.panel10.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(100, 22);
            this.panel10.TabIndex = 75;
            // 
            // numericUpDown_stopLossPrice
            // 
            this.numericUpDown_stopLossPrice.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_stopLossPrice.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_stopLossPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDown_stopLossPrice.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_stopLossPrice.Location = new System.Drawing.Point(84, 0);
            this.numericUpDown_stopLossPrice.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_stopLossPrice.Name = "numericUpDown_stopLossPrice";
            this.numericUpDown_stopLossPrice.ReadOnly = false;
            this.numericUpDown_stopLossPrice.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_stopLossPrice.TabIndex = 1;
            this.numericUpDown_stopLossPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_stopLossPrice.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_stopLossPrice_ValueChanged);
            // 
            // textBox_stopLossPrice
            // 
            this.textBox_stopLossPrice.BackColor = System.Drawing.Color.Transparent;
            this.textBox_stopLossPrice.BorderColor = System.Drawing.Color.Silver;
            this.textBox_stopLossPrice.CanFuShu = false;
            this.textBox_stopLossPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_stopLossPrice.IsIntData = true;
            this.textBox_stopLossPrice.Location = new System.Drawing.Point(0, 0);
            this.textBox_stopLossPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_stopLossPrice.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_stopLossPrice.MouseWheelChangeValue = false;
            this.textBox_stopLossPrice.MultiLine = false;
            this.textBox_stopLossPrice.Name = "textBox_stopLossPrice";
            this.textBox_stopLossPrice.needSelectAll = false;
            this.textBox_stopLossPrice.PassworChar = '\0';
            this.textBox_stopLossPrice.ReadOnly = false;
            this.textBox_stopLossPrice.Size = new System.Drawing.Size(84, 22);
            this.textBox_stopLossPrice.stockInfo = null;
            this.textBox_stopLossPrice.TabIndex = 0;
            // 
            // label_stopProfitPrice
            // 
            this.label_stopProfitPrice.AutoSize = true;
            this.label_stopProfitPrice.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_stopProfitPrice.Location = new System.Drawing.Point(35, 50);
            this.label_stopProfitPrice.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_stopProfitPrice.Name = "label_stopProfitPrice";
            this.label_stopProfitPrice.Size = new System.Drawing.Size(65, 25);
            this.label_stopProfitPrice.TabIndex = 58;
            this.label_stopProfitPrice.Text = "止盈点数：";
            this.label_stopProfitPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.numericUpDown_stopProfitPrice);
            this.panel14.Controls.Add(this.textBox_stopProfitPrice);
            this.panel14.Location = new System.Drawing.Point(100, 53);
            this.panel14.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(100, 22);
            this.panel14.TabIndex = 79;
            // 
            // numericUpDown_stopProfitPrice
            // 
            this.numericUpDown_stopProfitPrice.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_stopProfitPrice.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_stopProfitPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDown_stopProfitPrice.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_stopProfitPrice.Location = new System.Drawing.Point(84, 0);
            this.numericUpDown_stopProfitPrice.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_stopProfitPrice.Name = "numericUpDown_stopProfitPrice";
            this.numericUpDown_stopProfitPrice.ReadOnly = false;
            this.numericUpDown_stopProfitPrice.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_stopProfitPrice.TabIndex = 78;
            this.numericUpDown_stopProfitPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_stopProfitPrice.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_stopProfitPrice_ValueChanged);
            // 
            // textBox_stopProfitPrice
            // 
            this.textBox_stopProfitPrice.BackColor = System.Drawing.Color.Transparent;
            this.textBox_stopProfitPrice.BorderColor = System.Drawing.Color.Silver;
            this.textBox_stopProfitPrice.CanFuShu = false;
            this.textBox_stopProfitPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_stopProfitPrice.IsIntData = true;
            this.textBox_stopProfitPrice.Location = new System.Drawing.Point(0, 0);
            this.textBox_stopProfitPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_stopProfitPrice.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_stopProfitPrice.MouseWheelChangeValue = false;
            this.textBox_stopProfitPrice.MultiLine = false;
            this.textBox_stopProfitPrice.Name = "textBox_stopProfitPrice";
            this.textBox_stopProfitPrice.needSelectAll = false;
            this.textBox_stopProfitPrice.PassworChar = '\0';
            this.textBox_stopProfitPrice.ReadOnly = false;
            this.textBox_stopProfitPrice.Size = new System.Drawing.Size(84, 22);
            this.textBox_stopProfitPrice.stockInfo = null;
            this.textBox_stopProfitPrice.TabIndex = 77;
            // 
            // label_stopLossDot
            // 
            this.label_stopLossDot.AutoSize = true;
            this.label_stopLossDot.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_stopLossDot.Location = new System.Drawing.Point(211, 25);
            this.label_stopLossDot.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_stopLossDot.Name = "label_stopLossDot";
            this.label_stopLossDot.Size = new System.Drawing.Size(89, 25);
            this.label_stopLossDot.TabIndex = 48;
            this.label_stopLossDot.Text = "止损超价点数：";
            this.label_stopLossDot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.numericUpDown_stopLossDot);
            this.panel9.Controls.Add(this.textBox_stopLossDot);
            this.panel9.Location = new System.Drawing.Point(300, 28);
            this.panel9.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(90, 22);
            this.panel9.TabIndex = 77;
            // 
            // numericUpDown_stopLossDot
            // 
            this.numericUpDown_stopLossDot.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_stopLossDot.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_stopLossDot.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDown_stopLossDot.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_stopLossDot.Location = new System.Drawing.Point(72, 0);
            this.numericUpDown_stopLossDot.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_stopLossDot.Name = "numericUpDown_stopLossDot";
            this.numericUpDown_stopLossDot.ReadOnly = false;
            this.numericUpDown_stopLossDot.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_stopLossDot.TabIndex = 78;
            this.numericUpDown_stopLossDot.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_stopLossDot.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_stopLossDot_ValueChanged);
            // 
            // textBox_stopLossDot
            // 
            this.textBox_stopLossDot.BackColor = System.Drawing.Color.Transparent;
            this.textBox_stopLossDot.BorderColor = System.Drawing.Color.Silver;
            this.textBox_stopLossDot.CanFuShu = false;
            this.textBox_stopLossDot.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_stopLossDot.IsIntData = true;
            this.textBox_stopLossDot.Location = new System.Drawing.Point(0, 0);
            this.textBox_stopLossDot.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_stopLossDot.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_stopLossDot.MouseWheelChangeValue = false;
            this.textBox_stopLossDot.MultiLine = false;
            this.textBox_stopLossDot.Name = "textBox_stopLossDot";
            this.textBox_stopLossDot.needSelectAll = false;
            this.textBox_stopLossDot.PassworChar = '\0';
            this.textBox_stopLossDot.ReadOnly = false;
            this.textBox_stopLossDot.Size = new System.Drawing.Size(72, 22);
            this.textBox_stopLossDot.stockInfo = null;
            this.textBox_stopLossDot.TabIndex = 77;
            // 
            // label_stopProfitDot
            // 
            this.label_stopProfitDot.AutoSize = true;
            this.label_stopProfitDot.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_stopProfitDot.Location = new System.Drawing.Point(211, 50);
            this.label_stopProfitDot.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_stopProfitDot.Name = "label_stopProfitDot";
            this.label_stopProfitDot.Size = new System.Drawing.Size(89, 25);
            this.label_stopProfitDot.TabIndex = 59;
            this.label_stopProfitDot.Text = "止盈超价点数：";
            this.label_stopProfitDot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.numericUpDown_stopProfitDot);
            this.panel15.Controls.Add(this.textBox_stopProfitDot);
            this.panel15.Location = new System.Drawing.Point(300, 53);
            this.panel15.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(90, 22);
            this.panel15.TabIndex = 80;
            // 
            // numericUpDown_stopProfitDot
            // 
            this.numericUpDown_stopProfitDot.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_stopProfitDot.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_stopProfitDot.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDown_stopProfitDot.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_stopProfitDot.Location = new System.Drawing.Point(72, 0);
            this.numericUpDown_stopProfitDot.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_stopProfitDot.Name = "numericUpDown_stopProfitDot";
            this.numericUpDown_stopProfitDot.ReadOnly = false;
            this.numericUpDown_stopProfitDot.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_stopProfitDot.TabIndex = 78;
            this.numericUpDown_stopProfitDot.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_stopProfitDot.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_stopProfitDot_ValueChanged);
            // 
            // textBox_stopProfitDot
            // 
            this.textBox_stopProfitDot.BackColor = System.Drawing.Color.Transparent;
            this.textBox_stopProfitDot.BorderColor = System.Drawing.Color.Silver;
            this.textBox_stopProfitDot.CanFuShu = false;
            this.textBox_stopProfitDot.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_stopProfitDot.IsIntData = true;
            this.textBox_stopProfitDot.Location = new System.Drawing.Point(0, 0);
            this.textBox_stopProfitDot.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_stopProfitDot.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_stopProfitDot.MouseWheelChangeValue = false;
            this.textBox_stopProfitDot.MultiLine = false;
            this.textBox_stopProfitDot.Name = "textBox_stopProfitDot";
            this.textBox_stopProfitDot.needSelectAll = false;
            this.textBox_stopProfitDot.PassworChar = '\0';
            this.textBox_stopProfitDot.ReadOnly = false;
            this.textBox_stopProfitDot.Size = new System.Drawing.Size(72, 22);
            this.textBox_stopProfitDot.stockInfo = null;
            this.textBox_stopProfitDot.TabIndex = 77;
            // 
            // checkBox_keep
            // 
            this.checkBox_keep.AutoSize = true;
            this.checkBox_keep.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_keep.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBox_keep.Location = new System.Drawing.Point(103, 78);
            this.checkBox_keep.Name = "checkBox_keep";
            this.checkBox_keep.Size = new System.Drawing.Size(72, 19);
            this.checkBox_keep.TabIndex = 91;
            this.checkBox_keep.Text = "保持设定";
            this.checkBox_keep.UseVisualStyleBackColor = false;
            // 
            // checkBox_unvalid
            // 
            this.checkBox_unvalid.AutoSize = true;
            this.checkBox_unvalid.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_unvalid.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBox_unvalid.Location = new System.Drawing.Point(203, 78);
            this.checkBox_unvalid.Name = "checkBox_unvalid";
            this.checkBox_unvalid.Size = new System.Drawing.Size(48, 19);
            this.checkBox_unvalid.TabIndex = 92;
            this.checkBox_unvalid.Text = "无效";
            this.checkBox_unvalid.UseVisualStyleBackColor = false;
            this.checkBox_unvalid.Click += new System.EventHandler(this.checkBox_unvalid_Click);
            // 
            // label_yingsunset_manual
            // 
            this.label_yingsunset_manual.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_yingsunset_manual.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_yingsunset_manual.Location = new System.Drawing.Point(0, 0);
            this.label_yingsunset_manual.Name = "label_yingsunset_manual";
            this.label_yingsunset_manual.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.label_yingsunset_manual.Size = new System.Drawing.Size(401, 25);
            this.label_yingsunset_manual.TabIndex = 0;
            this.label_yingsunset_manual.Text = "止损止盈设置";
            this.label_yingsunset_manual.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_manual_order
            // 
            this.tableLayoutPanel_manual_order.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel_manual_order.ColumnCount = 3;
            this.tableLayoutPanel_manual_order.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel_manual_order.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel_manual_order.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_manual_order.Controls.Add(this.panel6, 1, 4);
            this.tableLayoutPanel_manual_order.Controls.Add(this.comboBox_OrderType_TradeFutures_manualOrder, 1, 0);
            this.tableLayoutPanel_manual_order.Controls.Add(this.label_orderType_1, 0, 0);
            this.tableLayoutPanel_manual_order.Controls.Add(this.label_orderNumber, 0, 4);
            this.tableLayoutPanel_manual_order.Controls.Add(this.label_orderPrice, 0, 1);
            this.tableLayoutPanel_manual_order.Controls.Add(this.panel4, 1, 1);
            this.tableLayoutPanel_manual_order.Controls.Add(this.panel1, 1, 2);
            this.tableLayoutPanel_manual_order.Controls.Add(this.panel2, 1, 3);
            this.tableLayoutPanel_manual_order.Controls.Add(this.panel3, 1, 5);
            this.tableLayoutPanel_manual_order.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanel_manual_order.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel_manual_order.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_manual_order.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_manual_order.Name = "tableLayoutPanel_manual_order";
            this.tableLayoutPanel_manual_order.RowCount = 7;
            this.tableLayoutPanel_manual_order.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_manual_order.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_manual_order.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_manual_order.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_manual_order.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_manual_order.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_manual_order.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_manual_order.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_manual_order.Size = new System.Drawing.Size(185, 258);
            this.tableLayoutPanel_manual_order.TabIndex = 12;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.numericUpDown_orderNumber);
            this.panel6.Controls.Add(this.textBox_orderNumber);
            this.panel6.Location = new System.Drawing.Point(80, 103);
            this.panel6.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(100, 22);
            this.panel6.TabIndex = 78;
            // 
            // numericUpDown_orderNumber
            // 
            this.numericUpDown_orderNumber.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_orderNumber.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_orderNumber.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDown_orderNumber.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_orderNumber.Location = new System.Drawing.Point(84, 0);
            this.numericUpDown_orderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_orderNumber.Name = "numericUpDown_orderNumber";
            this.numericUpDown_orderNumber.ReadOnly = false;
            this.numericUpDown_orderNumber.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_orderNumber.TabIndex = 78;
            this.numericUpDown_orderNumber.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_orderNumber.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_orderNumber_ValueChanged);
            // 
            // textBox_orderNumber
            // 
            this.textBox_orderNumber.BackColor = System.Drawing.Color.Transparent;
            this.textBox_orderNumber.BorderColor = System.Drawing.Color.Silver;
            this.textBox_orderNumber.CanFuShu = false;
            this.textBox_orderNumber.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_orderNumber.IsIntData = true;
            this.textBox_orderNumber.Location = new System.Drawing.Point(0, 0);
            this.textBox_orderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_orderNumber.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_orderNumber.MouseWheelChangeValue = false;
            this.textBox_orderNumber.MultiLine = false;
            this.textBox_orderNumber.Name = "textBox_orderNumber";
            this.textBox_orderNumber.needSelectAll = false;
            this.textBox_orderNumber.PassworChar = '\0';
            this.textBox_orderNumber.ReadOnly = false;
            this.textBox_orderNumber.Size = new System.Drawing.Size(84, 22);
            this.textBox_orderNumber.stockInfo = null;
            this.textBox_orderNumber.TabIndex = 77;
            // 
            // comboBox_OrderType_TradeFutures_manualOrder
            // 
            this.comboBox_OrderType_TradeFutures_manualOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_OrderType_TradeFutures_manualOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OrderType_TradeFutures_manualOrder.FormattingEnabled = true;
            this.comboBox_OrderType_TradeFutures_manualOrder.Location = new System.Drawing.Point(80, 3);
            this.comboBox_OrderType_TradeFutures_manualOrder.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.comboBox_OrderType_TradeFutures_manualOrder.Name = "comboBox_OrderType_TradeFutures_manualOrder";
            this.comboBox_OrderType_TradeFutures_manualOrder.Size = new System.Drawing.Size(100, 20);
            this.comboBox_OrderType_TradeFutures_manualOrder.TabIndex = 74;
            this.comboBox_OrderType_TradeFutures_manualOrder.SelectedIndexChanged += new System.EventHandler(this.comboBox_OrderType_TradeFutures_2_SelectedIndexChanged);
            // 
            // label_orderType_1
            // 
            this.label_orderType_1.AutoSize = true;
            this.label_orderType_1.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_orderType_1.Location = new System.Drawing.Point(15, 0);
            this.label_orderType_1.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderType_1.Name = "label_orderType_1";
            this.label_orderType_1.Size = new System.Drawing.Size(65, 25);
            this.label_orderType_1.TabIndex = 34;
            this.label_orderType_1.Text = "订单类型：";
            this.label_orderType_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_orderNumber
            // 
            this.label_orderNumber.AutoSize = true;
            this.label_orderNumber.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_orderNumber.Location = new System.Drawing.Point(15, 100);
            this.label_orderNumber.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_orderNumber.Name = "label_orderNumber";
            this.label_orderNumber.Size = new System.Drawing.Size(65, 25);
            this.label_orderNumber.TabIndex = 60;
            this.label_orderNumber.Text = "委托数量：";
            this.label_orderNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_orderPrice
            // 
            this.label_orderPrice.AutoSize = true;
            this.label_orderPrice.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_orderPrice.Location = new System.Drawing.Point(15, 25);
            this.label_orderPrice.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_orderPrice.Name = "label_orderPrice";
            this.label_orderPrice.Size = new System.Drawing.Size(65, 25);
            this.label_orderPrice.TabIndex = 57;
            this.label_orderPrice.Text = "委托价格：";
            this.label_orderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.numericUpDown_orderPrice);
            this.panel4.Controls.Add(this.textBox_orderPrice);
            this.panel4.Location = new System.Drawing.Point(80, 28);
            this.panel4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(100, 22);
            this.panel4.TabIndex = 75;
            // 
            // numericUpDown_orderPrice
            // 
            this.numericUpDown_orderPrice.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_orderPrice.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_orderPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDown_orderPrice.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_orderPrice.Location = new System.Drawing.Point(84, 0);
            this.numericUpDown_orderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_orderPrice.Name = "numericUpDown_orderPrice";
            this.numericUpDown_orderPrice.ReadOnly = false;
            this.numericUpDown_orderPrice.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_orderPrice.TabIndex = 78;
            this.numericUpDown_orderPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_orderPrice.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_orderPrice_ValueChanged);
            // 
            // textBox_orderPrice
            // 
            this.textBox_orderPrice.BackColor = System.Drawing.Color.Transparent;
            this.textBox_orderPrice.BorderColor = System.Drawing.Color.Silver;
            this.textBox_orderPrice.CanFuShu = false;
            this.textBox_orderPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_orderPrice.IsIntData = true;
            this.textBox_orderPrice.Location = new System.Drawing.Point(0, 0);
            this.textBox_orderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_orderPrice.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_orderPrice.MouseWheelChangeValue = false;
            this.textBox_orderPrice.MultiLine = false;
            this.textBox_orderPrice.Name = "textBox_orderPrice";
            this.textBox_orderPrice.needSelectAll = false;
            this.textBox_orderPrice.PassworChar = '\0';
            this.textBox_orderPrice.ReadOnly = false;
            this.textBox_orderPrice.Size = new System.Drawing.Size(84, 22);
            this.textBox_orderPrice.stockInfo = null;
            this.textBox_orderPrice.TabIndex = 77;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.comboBox_triggerMethod_manual);
            this.panel1.Controls.Add(this.checkBox_follow);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(80, 50);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(100, 25);
            this.panel1.TabIndex = 90;
            // 
            // comboBox_triggerMethod_manual
            // 
            this.comboBox_triggerMethod_manual.Dock = System.Windows.Forms.DockStyle.Right;
            this.comboBox_triggerMethod_manual.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_triggerMethod_manual.FormattingEnabled = true;
            this.comboBox_triggerMethod_manual.Location = new System.Drawing.Point(40, 0);
            this.comboBox_triggerMethod_manual.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.comboBox_triggerMethod_manual.Name = "comboBox_triggerMethod_manual";
            this.comboBox_triggerMethod_manual.Size = new System.Drawing.Size(60, 20);
            this.comboBox_triggerMethod_manual.TabIndex = 91;
            // 
            // checkBox_follow
            // 
            this.checkBox_follow.AutoSize = true;
            this.checkBox_follow.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_follow.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBox_follow.Location = new System.Drawing.Point(0, 0);
            this.checkBox_follow.Name = "checkBox_follow";
            this.checkBox_follow.Size = new System.Drawing.Size(36, 25);
            this.checkBox_follow.TabIndex = 90;
            this.checkBox_follow.Text = "跟";
            this.checkBox_follow.UseVisualStyleBackColor = false;
            this.checkBox_follow.Click += new System.EventHandler(this.checkBox_follow_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.numericUpDown_beyond);
            this.panel2.Controls.Add(this.textBox_beyond);
            this.panel2.Controls.Add(this.checkBox_beyond);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(80, 75);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(3, 1, 2, 2);
            this.panel2.Size = new System.Drawing.Size(100, 25);
            this.panel2.TabIndex = 91;
            // 
            // numericUpDown_beyond
            // 
            this.numericUpDown_beyond.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_beyond.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_beyond.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDown_beyond.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_beyond.Location = new System.Drawing.Point(84, 1);
            this.numericUpDown_beyond.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_beyond.Name = "numericUpDown_beyond";
            this.numericUpDown_beyond.ReadOnly = false;
            this.numericUpDown_beyond.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_beyond.TabIndex = 94;
            this.numericUpDown_beyond.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_beyond.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_beyond_ValueChanged);
            // 
            // textBox_beyond
            // 
            this.textBox_beyond.BackColor = System.Drawing.Color.Transparent;
            this.textBox_beyond.BorderColor = System.Drawing.Color.Silver;
            this.textBox_beyond.CanFuShu = false;
            this.textBox_beyond.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_beyond.IsIntData = true;
            this.textBox_beyond.Location = new System.Drawing.Point(51, 1);
            this.textBox_beyond.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_beyond.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_beyond.MouseWheelChangeValue = false;
            this.textBox_beyond.MultiLine = false;
            this.textBox_beyond.Name = "textBox_beyond";
            this.textBox_beyond.needSelectAll = false;
            this.textBox_beyond.PassworChar = '\0';
            this.textBox_beyond.ReadOnly = false;
            this.textBox_beyond.Size = new System.Drawing.Size(33, 22);
            this.textBox_beyond.stockInfo = null;
            this.textBox_beyond.TabIndex = 93;
            // 
            // checkBox_beyond
            // 
            this.checkBox_beyond.AutoSize = true;
            this.checkBox_beyond.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_beyond.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBox_beyond.Location = new System.Drawing.Point(3, 1);
            this.checkBox_beyond.Name = "checkBox_beyond";
            this.checkBox_beyond.Size = new System.Drawing.Size(48, 22);
            this.checkBox_beyond.TabIndex = 90;
            this.checkBox_beyond.Text = "超价";
            this.checkBox_beyond.UseVisualStyleBackColor = false;
            this.checkBox_beyond.Click += new System.EventHandler(this.checkBox_beyond_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.button_10);
            this.panel3.Controls.Add(this.button_5);
            this.panel3.Controls.Add(this.button_2);
            this.panel3.Controls.Add(this.button_1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(80, 125);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(100, 20);
            this.panel3.TabIndex = 92;
            // 
            // button_10
            // 
            this.button_10.BackColor = System.Drawing.Color.Yellow;
            this.button_10.Location = new System.Drawing.Point(69, 0);
            this.button_10.Name = "button_10";
            this.button_10.Size = new System.Drawing.Size(25, 20);
            this.button_10.TabIndex = 93;
            this.button_10.Text = "10";
            this.button_10.UseVisualStyleBackColor = false;
            this.button_10.Click += new System.EventHandler(this.button_10_Click);
            // 
            // button_5
            // 
            this.button_5.BackColor = System.Drawing.Color.Yellow;
            this.button_5.Location = new System.Drawing.Point(46, 0);
            this.button_5.Name = "button_5";
            this.button_5.Size = new System.Drawing.Size(20, 20);
            this.button_5.TabIndex = 92;
            this.button_5.Text = "5";
            this.button_5.UseVisualStyleBackColor = false;
            this.button_5.Click += new System.EventHandler(this.button_5_Click);
            // 
            // button_2
            // 
            this.button_2.BackColor = System.Drawing.Color.Yellow;
            this.button_2.Location = new System.Drawing.Point(23, 0);
            this.button_2.Name = "button_2";
            this.button_2.Size = new System.Drawing.Size(20, 20);
            this.button_2.TabIndex = 91;
            this.button_2.Text = "2";
            this.button_2.UseVisualStyleBackColor = false;
            this.button_2.Click += new System.EventHandler(this.button_2_Click);
            // 
            // button_1
            // 
            this.button_1.BackColor = System.Drawing.Color.Yellow;
            this.button_1.Location = new System.Drawing.Point(0, 0);
            this.button_1.Name = "button_1";
            this.button_1.Size = new System.Drawing.Size(20, 20);
            this.button_1.TabIndex = 90;
            this.button_1.Text = "1";
            this.button_1.UseVisualStyleBackColor = false;
            this.button_1.Click += new System.EventHandler(this.button_1_Click);
            // 
            // tabPage_auto
            // 
            this.tabPage_auto.Controls.Add(this.panel33);
            this.tabPage_auto.Controls.Add(this.panel11);
            this.tabPage_auto.Location = new System.Drawing.Point(4, 22);
            this.tabPage_auto.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_auto.Name = "tabPage_auto";
            this.tabPage_auto.Size = new System.Drawing.Size(666, 258);
            this.tabPage_auto.TabIndex = 1;
            this.tabPage_auto.Text = "条件自动下单";
            this.tabPage_auto.UseVisualStyleBackColor = true;
            // 
            // panel33
            // 
            this.panel33.BackColor = System.Drawing.Color.Transparent;
            this.panel33.Controls.Add(this.button_close_auto);
            this.panel33.Controls.Add(this.button_clear_auto);
            this.panel33.Controls.Add(this.button_stop);
            this.panel33.Controls.Add(this.button_start);
            this.panel33.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel33.Location = new System.Drawing.Point(586, 0);
            this.panel33.Name = "panel33";
            this.panel33.Size = new System.Drawing.Size(77, 258);
            this.panel33.TabIndex = 15;
            // 
            // button_close_auto
            // 
            this.button_close_auto.BackColor = System.Drawing.Color.Yellow;
            this.button_close_auto.Location = new System.Drawing.Point(6, 122);
            this.button_close_auto.Name = "button_close_auto";
            this.button_close_auto.Size = new System.Drawing.Size(65, 35);
            this.button_close_auto.TabIndex = 97;
            this.button_close_auto.Text = "关 闭";
            this.button_close_auto.UseVisualStyleBackColor = false;
            this.button_close_auto.Click += new System.EventHandler(this.button_close_auto_Click);
            // 
            // button_clear_auto
            // 
            this.button_clear_auto.BackColor = System.Drawing.Color.Yellow;
            this.button_clear_auto.Location = new System.Drawing.Point(6, 82);
            this.button_clear_auto.Name = "button_clear_auto";
            this.button_clear_auto.Size = new System.Drawing.Size(65, 35);
            this.button_clear_auto.TabIndex = 96;
            this.button_clear_auto.Text = "清 除";
            this.button_clear_auto.UseVisualStyleBackColor = false;
            this.button_clear_auto.Click += new System.EventHandler(this.button_clear_auto_Click);
            // 
            // button_stop
            // 
            this.button_stop.BackColor = System.Drawing.Color.Yellow;
            this.button_stop.Location = new System.Drawing.Point(6, 42);
            this.button_stop.Name = "button_stop";
            this.button_stop.Size = new System.Drawing.Size(65, 35);
            this.button_stop.TabIndex = 95;
            this.button_stop.Text = "停 止";
            this.button_stop.UseVisualStyleBackColor = false;
            this.button_stop.Click += new System.EventHandler(this.button_stop_Click);
            // 
            // button_start
            // 
            this.button_start.BackColor = System.Drawing.Color.Yellow;
            this.button_start.Location = new System.Drawing.Point(6, 2);
            this.button_start.Name = "button_start";
            this.button_start.Size = new System.Drawing.Size(65, 35);
            this.button_start.TabIndex = 94;
            this.button_start.Text = "启 动";
            this.button_start.UseVisualStyleBackColor = false;
            this.button_start.Click += new System.EventHandler(this.button_start_Click);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.panel_autosale);
            this.panel11.Controls.Add(this.panel_autobuy);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(586, 258);
            this.panel11.TabIndex = 0;
            // 
            // panel_autosale
            // 
            this.panel_autosale.BackColor = System.Drawing.Color.Transparent;
            this.panel_autosale.Controls.Add(this.panel25);
            this.panel_autosale.Controls.Add(this.label_autosale);
            this.panel_autosale.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_autosale.Location = new System.Drawing.Point(0, 128);
            this.panel_autosale.Name = "panel_autosale";
            this.panel_autosale.Size = new System.Drawing.Size(586, 128);
            this.panel_autosale.TabIndex = 1;
            // 
            // panel25
            // 
            this.panel25.Controls.Add(this.panel26);
            this.panel25.Controls.Add(this.panel_autosaleorder);
            this.panel25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel25.Location = new System.Drawing.Point(0, 22);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(586, 106);
            this.panel25.TabIndex = 3;
            // 
            // panel26
            // 
            this.panel26.Controls.Add(this.tableLayoutPanel_autosaleyingsun);
            this.panel26.Controls.Add(this.label_yingsunset_sale);
            this.panel26.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel26.Location = new System.Drawing.Point(248, 0);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(335, 106);
            this.panel26.TabIndex = 14;
            // 
            // tableLayoutPanel_autosaleyingsun
            // 
            this.tableLayoutPanel_autosaleyingsun.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel_autosaleyingsun.ColumnCount = 5;
            this.tableLayoutPanel_autosaleyingsun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel_autosaleyingsun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel_autosaleyingsun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel_autosaleyingsun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel_autosaleyingsun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_autosaleyingsun.Controls.Add(this.comboBox_triggerType_sale, 1, 0);
            this.tableLayoutPanel_autosaleyingsun.Controls.Add(this.label_triggerType_sale, 0, 0);
            this.tableLayoutPanel_autosaleyingsun.Controls.Add(this.label_orderType_sale, 2, 0);
            this.tableLayoutPanel_autosaleyingsun.Controls.Add(this.comboBox_OrderType_TradeFutures_saleYingSun, 3, 0);
            this.tableLayoutPanel_autosaleyingsun.Controls.Add(this.label_stopLossPrice_sale, 0, 1);
            this.tableLayoutPanel_autosaleyingsun.Controls.Add(this.panel27, 1, 1);
            this.tableLayoutPanel_autosaleyingsun.Controls.Add(this.label_stopProfitPrice_sale, 0, 2);
            this.tableLayoutPanel_autosaleyingsun.Controls.Add(this.panel29, 1, 2);
            this.tableLayoutPanel_autosaleyingsun.Controls.Add(this.label_stopLossDot_sale, 2, 1);
            this.tableLayoutPanel_autosaleyingsun.Controls.Add(this.panel30, 3, 1);
            this.tableLayoutPanel_autosaleyingsun.Controls.Add(this.label_stopProfitDot_sale, 2, 2);
            this.tableLayoutPanel_autosaleyingsun.Controls.Add(this.panel31, 3, 2);
            this.tableLayoutPanel_autosaleyingsun.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel_autosaleyingsun.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel_autosaleyingsun.Location = new System.Drawing.Point(0, 25);
            this.tableLayoutPanel_autosaleyingsun.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_autosaleyingsun.Name = "tableLayoutPanel_autosaleyingsun";
            this.tableLayoutPanel_autosaleyingsun.RowCount = 4;
            this.tableLayoutPanel_autosaleyingsun.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_autosaleyingsun.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_autosaleyingsun.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_autosaleyingsun.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_autosaleyingsun.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_autosaleyingsun.Size = new System.Drawing.Size(335, 89);
            this.tableLayoutPanel_autosaleyingsun.TabIndex = 12;
            // 
            // comboBox_triggerType_sale
            // 
            this.comboBox_triggerType_sale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_triggerType_sale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_triggerType_sale.FormattingEnabled = true;
            this.comboBox_triggerType_sale.Location = new System.Drawing.Point(80, 3);
            this.comboBox_triggerType_sale.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.comboBox_triggerType_sale.Name = "comboBox_triggerType_sale";
            this.comboBox_triggerType_sale.Size = new System.Drawing.Size(80, 20);
            this.comboBox_triggerType_sale.TabIndex = 69;
            // 
            // label_triggerType_sale
            // 
            this.label_triggerType_sale.AutoSize = true;
            this.label_triggerType_sale.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_triggerType_sale.Location = new System.Drawing.Point(15, 0);
            this.label_triggerType_sale.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_triggerType_sale.Name = "label_triggerType_sale";
            this.label_triggerType_sale.Size = new System.Drawing.Size(65, 25);
            this.label_triggerType_sale.TabIndex = 14;
            this.label_triggerType_sale.Text = "触发类型：";
            this.label_triggerType_sale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_orderType_sale
            // 
            this.label_orderType_sale.AutoSize = true;
            this.label_orderType_sale.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_orderType_sale.Location = new System.Drawing.Point(175, 0);
            this.label_orderType_sale.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderType_sale.Name = "label_orderType_sale";
            this.label_orderType_sale.Size = new System.Drawing.Size(65, 25);
            this.label_orderType_sale.TabIndex = 34;
            this.label_orderType_sale.Text = "下单类型：";
            this.label_orderType_sale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_OrderType_TradeFutures_saleYingSun
            // 
            this.comboBox_OrderType_TradeFutures_saleYingSun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_OrderType_TradeFutures_saleYingSun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OrderType_TradeFutures_saleYingSun.FormattingEnabled = true;
            this.comboBox_OrderType_TradeFutures_saleYingSun.Location = new System.Drawing.Point(240, 3);
            this.comboBox_OrderType_TradeFutures_saleYingSun.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.comboBox_OrderType_TradeFutures_saleYingSun.Name = "comboBox_OrderType_TradeFutures_saleYingSun";
            this.comboBox_OrderType_TradeFutures_saleYingSun.Size = new System.Drawing.Size(80, 20);
            this.comboBox_OrderType_TradeFutures_saleYingSun.TabIndex = 74;
            this.comboBox_OrderType_TradeFutures_saleYingSun.SelectedIndexChanged += new System.EventHandler(this.comboBox_OrderType_TradeFutures_saleYingSun_SelectedIndexChanged);
            // 
            // label_stopLossPrice_sale
            // 
            this.label_stopLossPrice_sale.AutoSize = true;
            this.label_stopLossPrice_sale.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_stopLossPrice_sale.Location = new System.Drawing.Point(15, 25);
            this.label_stopLossPrice_sale.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_stopLossPrice_sale.Name = "label_stopLossPrice_sale";
            this.label_stopLossPrice_sale.Size = new System.Drawing.Size(65, 25);
            this.label_stopLossPrice_sale.TabIndex = 47;
            this.label_stopLossPrice_sale.Text = "止损点数：";
            this.label_stopLossPrice_sale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel27
            // 
            this.panel27.Controls.Add(this.numericUpDown_stopLossPrice_sale);
            this.panel27.Controls.Add(this.textBox_stopLossPrice_sale);
            this.panel27.Location = new System.Drawing.Point(80, 28);
            this.panel27.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(80, 22);
            this.panel27.TabIndex = 75;
            // 
            // numericUpDown_stopLossPrice_sale
            // 
            this.numericUpDown_stopLossPrice_sale.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_stopLossPrice_sale.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_stopLossPrice_sale.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDown_stopLossPrice_sale.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_stopLossPrice_sale.Location = new System.Drawing.Point(64, 0);
            this.numericUpDown_stopLossPrice_sale.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_stopLossPrice_sale.Name = "numericUpDown_stopLossPrice_sale";
            this.numericUpDown_stopLossPrice_sale.ReadOnly = false;
            this.numericUpDown_stopLossPrice_sale.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_stopLossPrice_sale.TabIndex = 78;
            this.numericUpDown_stopLossPrice_sale.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_stopLossPrice_sale.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_stopLossPrice_sale_ValueChanged);
            // 
            // textBox_stopLossPrice_sale
            // 
            this.textBox_stopLossPrice_sale.BackColor = System.Drawing.Color.Transparent;
            this.textBox_stopLossPrice_sale.BorderColor = System.Drawing.Color.Silver;
            this.textBox_stopLossPrice_sale.CanFuShu = false;
            this.textBox_stopLossPrice_sale.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_stopLossPrice_sale.IsIntData = true;
            this.textBox_stopLossPrice_sale.Location = new System.Drawing.Point(0, 0);
            this.textBox_stopLossPrice_sale.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_stopLossPrice_sale.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_stopLossPrice_sale.MouseWheelChangeValue = false;
            this.textBox_stopLossPrice_sale.MultiLine = false;
            this.textBox_stopLossPrice_sale.Name = "textBox_stopLossPrice_sale";
            this.textBox_stopLossPrice_sale.needSelectAll = false;
            this.textBox_stopLossPrice_sale.PassworChar = '\0';
            this.textBox_stopLossPrice_sale.ReadOnly = false;
            this.textBox_stopLossPrice_sale.Size = new System.Drawing.Size(64, 22);
            this.textBox_stopLossPrice_sale.stockInfo = null;
            this.textBox_stopLossPrice_sale.TabIndex = 77;
            // 
            // label_stopProfitPrice_sale
            // 
            this.label_stopProfitPrice_sale.AutoSize = true;
            this.label_stopProfitPrice_sale.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_stopProfitPrice_sale.Location = new System.Drawing.Point(15, 50);
            this.label_stopProfitPrice_sale.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_stopProfitPrice_sale.Name = "label_stopProfitPrice_sale";
            this.label_stopProfitPrice_sale.Size = new System.Drawing.Size(65, 25);
            this.label_stopProfitPrice_sale.TabIndex = 58;
            this.label_stopProfitPrice_sale.Text = "止盈点数：";
            this.label_stopProfitPrice_sale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel29
            // 
            this.panel29.Controls.Add(this.numericUpDown_stopProfitPrice_sale);
            this.panel29.Controls.Add(this.textBox_stopProfitPrice_sale);
            this.panel29.Location = new System.Drawing.Point(80, 53);
            this.panel29.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panel29.Name = "panel29";
            this.panel29.Size = new System.Drawing.Size(80, 22);
            this.panel29.TabIndex = 79;
            // 
            // numericUpDown_stopProfitPrice_sale
            // 
            this.numericUpDown_stopProfitPrice_sale.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_stopProfitPrice_sale.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_stopProfitPrice_sale.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDown_stopProfitPrice_sale.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_stopProfitPrice_sale.Location = new System.Drawing.Point(64, 0);
            this.numericUpDown_stopProfitPrice_sale.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_stopProfitPrice_sale.Name = "numericUpDown_stopProfitPrice_sale";
            this.numericUpDown_stopProfitPrice_sale.ReadOnly = false;
            this.numericUpDown_stopProfitPrice_sale.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_stopProfitPrice_sale.TabIndex = 78;
            this.numericUpDown_stopProfitPrice_sale.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_stopProfitPrice_sale.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_stopProfitPrice_sale_ValueChanged);
            // 
            // textBox_stopProfitPrice_sale
            // 
            this.textBox_stopProfitPrice_sale.BackColor = System.Drawing.Color.Transparent;
            this.textBox_stopProfitPrice_sale.BorderColor = System.Drawing.Color.Silver;
            this.textBox_stopProfitPrice_sale.CanFuShu = false;
            this.textBox_stopProfitPrice_sale.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_stopProfitPrice_sale.IsIntData = true;
            this.textBox_stopProfitPrice_sale.Location = new System.Drawing.Point(0, 0);
            this.textBox_stopProfitPrice_sale.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_stopProfitPrice_sale.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_stopProfitPrice_sale.MouseWheelChangeValue = false;
            this.textBox_stopProfitPrice_sale.MultiLine = false;
            this.textBox_stopProfitPrice_sale.Name = "textBox_stopProfitPrice_sale";
            this.textBox_stopProfitPrice_sale.needSelectAll = false;
            this.textBox_stopProfitPrice_sale.PassworChar = '\0';
            this.textBox_stopProfitPrice_sale.ReadOnly = false;
            this.textBox_stopProfitPrice_sale.Size = new System.Drawing.Size(64, 22);
            this.textBox_stopProfitPrice_sale.stockInfo = null;
            this.textBox_stopProfitPrice_sale.TabIndex = 77;
            // 
            // label_stopLossDot_sale
            // 
            this.label_stopLossDot_sale.AutoSize = true;
            this.label_stopLossDot_sale.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_stopLossDot_sale.Location = new System.Drawing.Point(175, 25);
            this.label_stopLossDot_sale.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_stopLossDot_sale.Name = "label_stopLossDot_sale";
            this.label_stopLossDot_sale.Size = new System.Drawing.Size(65, 25);
            this.label_stopLossDot_sale.TabIndex = 48;
            this.label_stopLossDot_sale.Text = "超价点数：";
            this.label_stopLossDot_sale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel30
            // 
            this.panel30.Controls.Add(this.numericUpDown_stopLossDot_sale);
            this.panel30.Controls.Add(this.textBox_stopLossDot_sale);
            this.panel30.Location = new System.Drawing.Point(240, 28);
            this.panel30.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panel30.Name = "panel30";
            this.panel30.Size = new System.Drawing.Size(80, 22);
            this.panel30.TabIndex = 77;
            // 
            // numericUpDown_stopLossDot_sale
            // 
            this.numericUpDown_stopLossDot_sale.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_stopLossDot_sale.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_stopLossDot_sale.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDown_stopLossDot_sale.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_stopLossDot_sale.Location = new System.Drawing.Point(64, 0);
            this.numericUpDown_stopLossDot_sale.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_stopLossDot_sale.Name = "numericUpDown_stopLossDot_sale";
            this.numericUpDown_stopLossDot_sale.ReadOnly = false;
            this.numericUpDown_stopLossDot_sale.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_stopLossDot_sale.TabIndex = 78;
            this.numericUpDown_stopLossDot_sale.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_stopLossDot_sale.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_stopLossDot_sale_ValueChanged);
            // 
            // textBox_stopLossDot_sale
            // 
            this.textBox_stopLossDot_sale.BackColor = System.Drawing.Color.Transparent;
            this.textBox_stopLossDot_sale.BorderColor = System.Drawing.Color.Silver;
            this.textBox_stopLossDot_sale.CanFuShu = false;
            this.textBox_stopLossDot_sale.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_stopLossDot_sale.IsIntData = true;
            this.textBox_stopLossDot_sale.Location = new System.Drawing.Point(0, 0);
            this.textBox_stopLossDot_sale.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_stopLossDot_sale.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_stopLossDot_sale.MouseWheelChangeValue = false;
            this.textBox_stopLossDot_sale.MultiLine = false;
            this.textBox_stopLossDot_sale.Name = "textBox_stopLossDot_sale";
            this.textBox_stopLossDot_sale.needSelectAll = false;
            this.textBox_stopLossDot_sale.PassworChar = '\0';
            this.textBox_stopLossDot_sale.ReadOnly = false;
            this.textBox_stopLossDot_sale.Size = new System.Drawing.Size(64, 22);
            this.textBox_stopLossDot_sale.stockInfo = null;
            this.textBox_stopLossDot_sale.TabIndex = 77;
            // 
            // label_stopProfitDot_sale
            // 
            this.label_stopProfitDot_sale.AutoSize = true;
            this.label_stopProfitDot_sale.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_stopProfitDot_sale.Location = new System.Drawing.Point(175, 50);
            this.label_stopProfitDot_sale.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_stopProfitDot_sale.Name = "label_stopProfitDot_sale";
            this.label_stopProfitDot_sale.Size = new System.Drawing.Size(65, 25);
            this.label_stopProfitDot_sale.TabIndex = 59;
            this.label_stopProfitDot_sale.Text = "超价点数：";
            this.label_stopProfitDot_sale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel31
            // 
            this.panel31.Controls.Add(this.numericUpDown_stopProfitDot_sale);
            this.panel31.Controls.Add(this.textBox_stopProfitDot_sale);
            this.panel31.Location = new System.Drawing.Point(240, 53);
            this.panel31.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panel31.Name = "panel31";
            this.panel31.Size = new System.Drawing.Size(80, 22);
            this.panel31.TabIndex = 80;
            // 
            // numericUpDown_stopProfitDot_sale
            // 
            this.numericUpDown_stopProfitDot_sale.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_stopProfitDot_sale.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_stopProfitDot_sale.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDown_stopProfitDot_sale.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_stopProfitDot_sale.Location = new System.Drawing.Point(64, 0);
            this.numericUpDown_stopProfitDot_sale.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_stopProfitDot_sale.Name = "numericUpDown_stopProfitDot_sale";
            this.numericUpDown_stopProfitDot_sale.ReadOnly = false;
            this.numericUpDown_stopProfitDot_sale.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_stopProfitDot_sale.TabIndex = 78;
            this.numericUpDown_stopProfitDot_sale.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_stopProfitDot_sale.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_stopProfitDot_sale_ValueChanged);
            // 
            // textBox_stopProfitDot_sale
            // 
            this.textBox_stopProfitDot_sale.BackColor = System.Drawing.Color.Transparent;
            this.textBox_stopProfitDot_sale.BorderColor = System.Drawing.Color.Silver;
            this.textBox_stopProfitDot_sale.CanFuShu = false;
            this.textBox_stopProfitDot_sale.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_stopProfitDot_sale.IsIntData = true;
            this.textBox_stopProfitDot_sale.Location = new System.Drawing.Point(0, 0);
            this.textBox_stopProfitDot_sale.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_stopProfitDot_sale.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_stopProfitDot_sale.MouseWheelChangeValue = false;
            this.textBox_stopProfitDot_sale.MultiLine = false;
            this.textBox_stopProfitDot_sale.Name = "textBox_stopProfitDot_sale";
            this.textBox_stopProfitDot_sale.needSelectAll = false;
            this.textBox_stopProfitDot_sale.PassworChar = '\0';
            this.textBox_stopProfitDot_sale.ReadOnly = false;
            this.textBox_stopProfitDot_sale.Size = new System.Drawing.Size(64, 22);
            this.textBox_stopProfitDot_sale.stockInfo = null;
            this.textBox_stopProfitDot_sale.TabIndex = 77;
            // 
            // label_yingsunset_sale
            // 
            this.label_yingsunset_sale.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_yingsunset_sale.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_yingsunset_sale.Location = new System.Drawing.Point(0, 0);
            this.label_yingsunset_sale.Name = "label_yingsunset_sale";
            this.label_yingsunset_sale.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.label_yingsunset_sale.Size = new System.Drawing.Size(335, 25);
            this.label_yingsunset_sale.TabIndex = 0;
            this.label_yingsunset_sale.Text = "止损止盈设置";
            this.label_yingsunset_sale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_autosaleorder
            // 
            this.panel_autosaleorder.Controls.Add(this.numericUpDown_saleNumber);
            this.panel_autosaleorder.Controls.Add(this.textBox_saleNumber);
            this.panel_autosaleorder.Controls.Add(this.numericUpDown_orderPrice_sale);
            this.panel_autosaleorder.Controls.Add(this.textBox_orderPrice_sale);
            this.panel_autosaleorder.Controls.Add(this.numericUpDown_conditionPrice_sale);
            this.panel_autosaleorder.Controls.Add(this.textBox_conditionPrice_sale);
            this.panel_autosaleorder.Controls.Add(this.label_unit_sale);
            this.panel_autosaleorder.Controls.Add(this.label_sale);
            this.panel_autosaleorder.Controls.Add(this.comboBox_OrderType_TradeFutures_saleorder);
            this.panel_autosaleorder.Controls.Add(this.label_auto_sale);
            this.panel_autosaleorder.Controls.Add(this.comboBox_compare_sale);
            this.panel_autosaleorder.Controls.Add(this.comboBox_triggerMethod_sale);
            this.panel_autosaleorder.Controls.Add(this.label_when_sale);
            this.panel_autosaleorder.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_autosaleorder.Location = new System.Drawing.Point(0, 0);
            this.panel_autosaleorder.Name = "panel_autosaleorder";
            this.panel_autosaleorder.Size = new System.Drawing.Size(248, 106);
            this.panel_autosaleorder.TabIndex = 0;
            // 
            // numericUpDown_saleNumber
            // 
            this.numericUpDown_saleNumber.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_saleNumber.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_saleNumber.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_saleNumber.Location = new System.Drawing.Point(121, 56);
            this.numericUpDown_saleNumber.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_saleNumber.Name = "numericUpDown_saleNumber";
            this.numericUpDown_saleNumber.ReadOnly = false;
            this.numericUpDown_saleNumber.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_saleNumber.TabIndex = 109;
            this.numericUpDown_saleNumber.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_saleNumber.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_saleNumber_ValueChanged);
            // 
            // textBox_saleNumber
            // 
            this.textBox_saleNumber.BackColor = System.Drawing.Color.Transparent;
            this.textBox_saleNumber.BorderColor = System.Drawing.Color.Silver;
            this.textBox_saleNumber.CanFuShu = false;
            this.textBox_saleNumber.IsIntData = true;
            this.textBox_saleNumber.Location = new System.Drawing.Point(37, 56);
            this.textBox_saleNumber.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_saleNumber.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_saleNumber.MouseWheelChangeValue = false;
            this.textBox_saleNumber.MultiLine = false;
            this.textBox_saleNumber.Name = "textBox_saleNumber";
            this.textBox_saleNumber.needSelectAll = false;
            this.textBox_saleNumber.PassworChar = '\0';
            this.textBox_saleNumber.ReadOnly = false;
            this.textBox_saleNumber.Size = new System.Drawing.Size(84, 22);
            this.textBox_saleNumber.stockInfo = null;
            this.textBox_saleNumber.TabIndex = 108;
            // 
            // numericUpDown_orderPrice_sale
            // 
            this.numericUpDown_orderPrice_sale.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_orderPrice_sale.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_orderPrice_sale.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_orderPrice_sale.Location = new System.Drawing.Point(197, 30);
            this.numericUpDown_orderPrice_sale.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_orderPrice_sale.Name = "numericUpDown_orderPrice_sale";
            this.numericUpDown_orderPrice_sale.ReadOnly = false;
            this.numericUpDown_orderPrice_sale.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_orderPrice_sale.TabIndex = 107;
            this.numericUpDown_orderPrice_sale.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_orderPrice_sale.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_orderPrice_sale_ValueChanged);
            // 
            // textBox_orderPrice_sale
            // 
            this.textBox_orderPrice_sale.BackColor = System.Drawing.Color.Transparent;
            this.textBox_orderPrice_sale.BorderColor = System.Drawing.Color.Silver;
            this.textBox_orderPrice_sale.CanFuShu = false;
            this.textBox_orderPrice_sale.IsIntData = true;
            this.textBox_orderPrice_sale.Location = new System.Drawing.Point(113, 30);
            this.textBox_orderPrice_sale.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_orderPrice_sale.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_orderPrice_sale.MouseWheelChangeValue = false;
            this.textBox_orderPrice_sale.MultiLine = false;
            this.textBox_orderPrice_sale.Name = "textBox_orderPrice_sale";
            this.textBox_orderPrice_sale.needSelectAll = false;
            this.textBox_orderPrice_sale.PassworChar = '\0';
            this.textBox_orderPrice_sale.ReadOnly = false;
            this.textBox_orderPrice_sale.Size = new System.Drawing.Size(84, 22);
            this.textBox_orderPrice_sale.stockInfo = null;
            this.textBox_orderPrice_sale.TabIndex = 106;
            // 
            // numericUpDown_conditionPrice_sale
            // 
            this.numericUpDown_conditionPrice_sale.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_conditionPrice_sale.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_conditionPrice_sale.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_conditionPrice_sale.Location = new System.Drawing.Point(223, 6);
            this.numericUpDown_conditionPrice_sale.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_conditionPrice_sale.Name = "numericUpDown_conditionPrice_sale";
            this.numericUpDown_conditionPrice_sale.ReadOnly = false;
            this.numericUpDown_conditionPrice_sale.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_conditionPrice_sale.TabIndex = 105;
            this.numericUpDown_conditionPrice_sale.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_conditionPrice_sale.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_conditionPrice_sale_ValueChanged);
            // 
            // textBox_conditionPrice_sale
            // 
            this.textBox_conditionPrice_sale.BackColor = System.Drawing.Color.Transparent;
            this.textBox_conditionPrice_sale.BorderColor = System.Drawing.Color.Silver;
            this.textBox_conditionPrice_sale.CanFuShu = false;
            this.textBox_conditionPrice_sale.IsIntData = true;
            this.textBox_conditionPrice_sale.Location = new System.Drawing.Point(139, 6);
            this.textBox_conditionPrice_sale.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_conditionPrice_sale.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_conditionPrice_sale.MouseWheelChangeValue = false;
            this.textBox_conditionPrice_sale.MultiLine = false;
            this.textBox_conditionPrice_sale.Name = "textBox_conditionPrice_sale";
            this.textBox_conditionPrice_sale.needSelectAll = false;
            this.textBox_conditionPrice_sale.PassworChar = '\0';
            this.textBox_conditionPrice_sale.ReadOnly = false;
            this.textBox_conditionPrice_sale.Size = new System.Drawing.Size(84, 22);
            this.textBox_conditionPrice_sale.stockInfo = null;
            this.textBox_conditionPrice_sale.TabIndex = 104;
            // 
            // label_unit_sale
            // 
            this.label_unit_sale.AutoSize = true;
            this.label_unit_sale.Location = new System.Drawing.Point(142, 60);
            this.label_unit_sale.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_unit_sale.Name = "label_unit_sale";
            this.label_unit_sale.Size = new System.Drawing.Size(17, 12);
            this.label_unit_sale.TabIndex = 103;
            this.label_unit_sale.Text = "手";
            this.label_unit_sale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_sale
            // 
            this.label_sale.AutoSize = true;
            this.label_sale.Location = new System.Drawing.Point(8, 60);
            this.label_sale.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_sale.Name = "label_sale";
            this.label_sale.Size = new System.Drawing.Size(29, 12);
            this.label_sale.TabIndex = 100;
            this.label_sale.Text = "买入";
            this.label_sale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_OrderType_TradeFutures_saleorder
            // 
            this.comboBox_OrderType_TradeFutures_saleorder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OrderType_TradeFutures_saleorder.FormattingEnabled = true;
            this.comboBox_OrderType_TradeFutures_saleorder.Location = new System.Drawing.Point(49, 31);
            this.comboBox_OrderType_TradeFutures_saleorder.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.comboBox_OrderType_TradeFutures_saleorder.Name = "comboBox_OrderType_TradeFutures_saleorder";
            this.comboBox_OrderType_TradeFutures_saleorder.Size = new System.Drawing.Size(61, 20);
            this.comboBox_OrderType_TradeFutures_saleorder.TabIndex = 97;
            this.comboBox_OrderType_TradeFutures_saleorder.SelectedIndexChanged += new System.EventHandler(this.comboBox_OrderType_TradeFutures_saleorder_SelectedIndexChanged);
            // 
            // label_auto_sale
            // 
            this.label_auto_sale.AutoSize = true;
            this.label_auto_sale.Location = new System.Drawing.Point(8, 35);
            this.label_auto_sale.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_auto_sale.Name = "label_auto_sale";
            this.label_auto_sale.Size = new System.Drawing.Size(41, 12);
            this.label_auto_sale.TabIndex = 96;
            this.label_auto_sale.Text = "自动以";
            this.label_auto_sale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_compare_sale
            // 
            this.comboBox_compare_sale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_compare_sale.FormattingEnabled = true;
            this.comboBox_compare_sale.Location = new System.Drawing.Point(88, 6);
            this.comboBox_compare_sale.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.comboBox_compare_sale.Name = "comboBox_compare_sale";
            this.comboBox_compare_sale.Size = new System.Drawing.Size(48, 20);
            this.comboBox_compare_sale.TabIndex = 93;
            // 
            // comboBox_triggerMethod_sale
            // 
            this.comboBox_triggerMethod_sale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_triggerMethod_sale.FormattingEnabled = true;
            this.comboBox_triggerMethod_sale.Location = new System.Drawing.Point(25, 6);
            this.comboBox_triggerMethod_sale.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.comboBox_triggerMethod_sale.Name = "comboBox_triggerMethod_sale";
            this.comboBox_triggerMethod_sale.Size = new System.Drawing.Size(60, 20);
            this.comboBox_triggerMethod_sale.TabIndex = 92;
            // 
            // label_when_sale
            // 
            this.label_when_sale.AutoSize = true;
            this.label_when_sale.Location = new System.Drawing.Point(8, 10);
            this.label_when_sale.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_when_sale.Name = "label_when_sale";
            this.label_when_sale.Size = new System.Drawing.Size(17, 12);
            this.label_when_sale.TabIndex = 58;
            this.label_when_sale.Text = "当";
            this.label_when_sale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_autosale
            // 
            this.label_autosale.AutoSize = true;
            this.label_autosale.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_autosale.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_autosale.Location = new System.Drawing.Point(0, 0);
            this.label_autosale.Name = "label_autosale";
            this.label_autosale.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.label_autosale.Size = new System.Drawing.Size(96, 22);
            this.label_autosale.TabIndex = 2;
            this.label_autosale.Text = "条件自动卖出：";
            // 
            // panel_autobuy
            // 
            this.panel_autobuy.BackColor = System.Drawing.Color.Transparent;
            this.panel_autobuy.Controls.Add(this.panel16);
            this.panel_autobuy.Controls.Add(this.label_autobuy);
            this.panel_autobuy.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_autobuy.Location = new System.Drawing.Point(0, 0);
            this.panel_autobuy.Name = "panel_autobuy";
            this.panel_autobuy.Size = new System.Drawing.Size(586, 128);
            this.panel_autobuy.TabIndex = 0;
            // 
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.Color.Transparent;
            this.panel16.Controls.Add(this.panel18);
            this.panel16.Controls.Add(this.panel_autobuyorder);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel16.Location = new System.Drawing.Point(0, 22);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(586, 106);
            this.panel16.TabIndex = 3;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.tableLayoutPanel_autobuyyingsun);
            this.panel18.Controls.Add(this.label_yingsunset_buy);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel18.Location = new System.Drawing.Point(248, 0);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(335, 106);
            this.panel18.TabIndex = 14;
            // 
            // tableLayoutPanel_autobuyyingsun
            // 
            this.tableLayoutPanel_autobuyyingsun.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel_autobuyyingsun.ColumnCount = 5;
            this.tableLayoutPanel_autobuyyingsun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel_autobuyyingsun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel_autobuyyingsun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel_autobuyyingsun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel_autobuyyingsun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_autobuyyingsun.Controls.Add(this.comboBox_triggerType_buy, 1, 0);
            this.tableLayoutPanel_autobuyyingsun.Controls.Add(this.label_triggerType_buy, 0, 0);
            this.tableLayoutPanel_autobuyyingsun.Controls.Add(this.label_orderType_buy, 2, 0);
            this.tableLayoutPanel_autobuyyingsun.Controls.Add(this.comboBox_OrderType_TradeFutures_buyYingSun, 3, 0);
            this.tableLayoutPanel_autobuyyingsun.Controls.Add(this.label_stopLossPrice_buy, 0, 1);
            this.tableLayoutPanel_autobuyyingsun.Controls.Add(this.panel19, 1, 1);
            this.tableLayoutPanel_autobuyyingsun.Controls.Add(this.label_stopProfitPrice_buy, 0, 2);
            this.tableLayoutPanel_autobuyyingsun.Controls.Add(this.panel21, 1, 2);
            this.tableLayoutPanel_autobuyyingsun.Controls.Add(this.label_stopLossDot_buy, 2, 1);
            this.tableLayoutPanel_autobuyyingsun.Controls.Add(this.panel22, 3, 1);
            this.tableLayoutPanel_autobuyyingsun.Controls.Add(this.label_stopProfitDot_buy, 2, 2);
            this.tableLayoutPanel_autobuyyingsun.Controls.Add(this.panel23, 3, 2);
            this.tableLayoutPanel_autobuyyingsun.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel_autobuyyingsun.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel_autobuyyingsun.Location = new System.Drawing.Point(0, 25);
            this.tableLayoutPanel_autobuyyingsun.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_autobuyyingsun.Name = "tableLayoutPanel_autobuyyingsun";
            this.tableLayoutPanel_autobuyyingsun.RowCount = 4;
            this.tableLayoutPanel_autobuyyingsun.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_autobuyyingsun.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_autobuyyingsun.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_autobuyyingsun.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_autobuyyingsun.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_autobuyyingsun.Size = new System.Drawing.Size(335, 89);
            this.tableLayoutPanel_autobuyyingsun.TabIndex = 12;
            // 
            // comboBox_triggerType_buy
            // 
            this.comboBox_triggerType_buy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_triggerType_buy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_triggerType_buy.FormattingEnabled = true;
            this.comboBox_triggerType_buy.Location = new System.Drawing.Point(80, 3);
            this.comboBox_triggerType_buy.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.comboBox_triggerType_buy.Name = "comboBox_triggerType_buy";
            this.comboBox_triggerType_buy.Size = new System.Drawing.Size(80, 20);
            this.comboBox_triggerType_buy.TabIndex = 69;
            // 
            // label_triggerType_buy
            // 
            this.label_triggerType_buy.AutoSize = true;
            this.label_triggerType_buy.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_triggerType_buy.Location = new System.Drawing.Point(15, 0);
            this.label_triggerType_buy.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_triggerType_buy.Name = "label_triggerType_buy";
            this.label_triggerType_buy.Size = new System.Drawing.Size(65, 25);
            this.label_triggerType_buy.TabIndex = 14;
            this.label_triggerType_buy.Text = "触发类型：";
            this.label_triggerType_buy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_orderType_buy
            // 
            this.label_orderType_buy.AutoSize = true;
            this.label_orderType_buy.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_orderType_buy.Location = new System.Drawing.Point(175, 0);
            this.label_orderType_buy.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderType_buy.Name = "label_orderType_buy";
            this.label_orderType_buy.Size = new System.Drawing.Size(65, 25);
            this.label_orderType_buy.TabIndex = 34;
            this.label_orderType_buy.Text = "下单类型：";
            this.label_orderType_buy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_OrderType_TradeFutures_buyYingSun
            // 
            this.comboBox_OrderType_TradeFutures_buyYingSun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_OrderType_TradeFutures_buyYingSun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OrderType_TradeFutures_buyYingSun.FormattingEnabled = true;
            this.comboBox_OrderType_TradeFutures_buyYingSun.Location = new System.Drawing.Point(240, 3);
            this.comboBox_OrderType_TradeFutures_buyYingSun.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.comboBox_OrderType_TradeFutures_buyYingSun.Name = "comboBox_OrderType_TradeFutures_buyYingSun";
            this.comboBox_OrderType_TradeFutures_buyYingSun.Size = new System.Drawing.Size(80, 20);
            this.comboBox_OrderType_TradeFutures_buyYingSun.TabIndex = 74;
            this.comboBox_OrderType_TradeFutures_buyYingSun.SelectedIndexChanged += new System.EventHandler(this.comboBox_OrderType_TradeFutures_buyYingSun_SelectedIndexChanged);
            // 
            // label_stopLossPrice_buy
            // 
            this.label_stopLossPrice_buy.AutoSize = true;
            this.label_stopLossPrice_buy.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_stopLossPrice_buy.Location = new System.Drawing.Point(15, 25);
            this.label_stopLossPrice_buy.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_stopLossPrice_buy.Name = "label_stopLossPrice_buy";
            this.label_stopLossPrice_buy.Size = new System.Drawing.Size(65, 25);
            this.label_stopLossPrice_buy.TabIndex = 47;
            this.label_stopLossPrice_buy.Text = "止损点数：";
            this.label_stopLossPrice_buy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.numericUpDown_stopLossPrice_buy);
            this.panel19.Controls.Add(this.textBox_stopLossPrice_buy);
            this.panel19.Location = new System.Drawing.Point(80, 28);
            this.panel19.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(80, 22);
            this.panel19.TabIndex = 75;
            // 
            // numericUpDown_stopLossPrice_buy
            // 
            this.numericUpDown_stopLossPrice_buy.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_stopLossPrice_buy.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_stopLossPrice_buy.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDown_stopLossPrice_buy.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_stopLossPrice_buy.Location = new System.Drawing.Point(64, 0);
            this.numericUpDown_stopLossPrice_buy.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_stopLossPrice_buy.Name = "numericUpDown_stopLossPrice_buy";
            this.numericUpDown_stopLossPrice_buy.ReadOnly = false;
            this.numericUpDown_stopLossPrice_buy.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_stopLossPrice_buy.TabIndex = 78;
            this.numericUpDown_stopLossPrice_buy.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_stopLossPrice_buy.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_stopLossPrice_buy_ValueChanged);
            // 
            // textBox_stopLossPrice_buy
            // 
            this.textBox_stopLossPrice_buy.BackColor = System.Drawing.Color.Transparent;
            this.textBox_stopLossPrice_buy.BorderColor = System.Drawing.Color.Silver;
            this.textBox_stopLossPrice_buy.CanFuShu = false;
            this.textBox_stopLossPrice_buy.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_stopLossPrice_buy.IsIntData = true;
            this.textBox_stopLossPrice_buy.Location = new System.Drawing.Point(0, 0);
            this.textBox_stopLossPrice_buy.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_stopLossPrice_buy.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_stopLossPrice_buy.MouseWheelChangeValue = false;
            this.textBox_stopLossPrice_buy.MultiLine = false;
            this.textBox_stopLossPrice_buy.Name = "textBox_stopLossPrice_buy";
            this.textBox_stopLossPrice_buy.needSelectAll = false;
            this.textBox_stopLossPrice_buy.PassworChar = '\0';
            this.textBox_stopLossPrice_buy.ReadOnly = false;
            this.textBox_stopLossPrice_buy.Size = new System.Drawing.Size(64, 22);
            this.textBox_stopLossPrice_buy.stockInfo = null;
            this.textBox_stopLossPrice_buy.TabIndex = 77;
            // 
            // label_stopProfitPrice_buy
            // 
            this.label_stopProfitPrice_buy.AutoSize = true;
            this.label_stopProfitPrice_buy.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_stopProfitPrice_buy.Location = new System.Drawing.Point(15, 50);
            this.label_stopProfitPrice_buy.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_stopProfitPrice_buy.Name = "label_stopProfitPrice_buy";
            this.label_stopProfitPrice_buy.Size = new System.Drawing.Size(65, 25);
            this.label_stopProfitPrice_buy.TabIndex = 58;
            this.label_stopProfitPrice_buy.Text = "止盈点数：";
            this.label_stopProfitPrice_buy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.numericUpDown_stopProfitPrice_buy);
            this.panel21.Controls.Add(this.textBox_stopProfitPrice_buy);
            this.panel21.Location = new System.Drawing.Point(80, 53);
            this.panel21.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(80, 22);
            this.panel21.TabIndex = 79;
            // 
            // numericUpDown_stopProfitPrice_buy
            // 
            this.numericUpDown_stopProfitPrice_buy.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_stopProfitPrice_buy.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_stopProfitPrice_buy.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDown_stopProfitPrice_buy.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_stopProfitPrice_buy.Location = new System.Drawing.Point(64, 0);
            this.numericUpDown_stopProfitPrice_buy.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_stopProfitPrice_buy.Name = "numericUpDown_stopProfitPrice_buy";
            this.numericUpDown_stopProfitPrice_buy.ReadOnly = false;
            this.numericUpDown_stopProfitPrice_buy.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_stopProfitPrice_buy.TabIndex = 78;
            this.numericUpDown_stopProfitPrice_buy.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_stopProfitPrice_buy.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_stopProfitPrice_buy_ValueChanged);
            // 
            // textBox_stopProfitPrice_buy
            // 
            this.textBox_stopProfitPrice_buy.BackColor = System.Drawing.Color.Transparent;
            this.textBox_stopProfitPrice_buy.BorderColor = System.Drawing.Color.Silver;
            this.textBox_stopProfitPrice_buy.CanFuShu = false;
            this.textBox_stopProfitPrice_buy.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_stopProfitPrice_buy.IsIntData = true;
            this.textBox_stopProfitPrice_buy.Location = new System.Drawing.Point(0, 0);
            this.textBox_stopProfitPrice_buy.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_stopProfitPrice_buy.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_stopProfitPrice_buy.MouseWheelChangeValue = false;
            this.textBox_stopProfitPrice_buy.MultiLine = false;
            this.textBox_stopProfitPrice_buy.Name = "textBox_stopProfitPrice_buy";
            this.textBox_stopProfitPrice_buy.needSelectAll = false;
            this.textBox_stopProfitPrice_buy.PassworChar = '\0';
            this.textBox_stopProfitPrice_buy.ReadOnly = false;
            this.textBox_stopProfitPrice_buy.Size = new System.Drawing.Size(64, 22);
            this.textBox_stopProfitPrice_buy.stockInfo = null;
            this.textBox_stopProfitPrice_buy.TabIndex = 77;
            // 
            // label_stopLossDot_buy
            // 
            this.label_stopLossDot_buy.AutoSize = true;
            this.label_stopLossDot_buy.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_stopLossDot_buy.Location = new System.Drawing.Point(175, 25);
            this.label_stopLossDot_buy.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_stopLossDot_buy.Name = "label_stopLossDot_buy";
            this.label_stopLossDot_buy.Size = new System.Drawing.Size(65, 25);
            this.label_stopLossDot_buy.TabIndex = 48;
            this.label_stopLossDot_buy.Text = "超价点数：";
            this.label_stopLossDot_buy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.numericUpDown_stopLossDot_buy);
            this.panel22.Controls.Add(this.textBox_stopLossDot_buy);
            this.panel22.Location = new System.Drawing.Point(240, 28);
            this.panel22.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(80, 22);
            this.panel22.TabIndex = 77;
            // 
            // numericUpDown_stopLossDot_buy
            // 
            this.numericUpDown_stopLossDot_buy.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_stopLossDot_buy.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_stopLossDot_buy.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDown_stopLossDot_buy.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_stopLossDot_buy.Location = new System.Drawing.Point(64, 0);
            this.numericUpDown_stopLossDot_buy.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_stopLossDot_buy.Name = "numericUpDown_stopLossDot_buy";
            this.numericUpDown_stopLossDot_buy.ReadOnly = false;
            this.numericUpDown_stopLossDot_buy.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_stopLossDot_buy.TabIndex = 78;
            this.numericUpDown_stopLossDot_buy.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_stopLossDot_buy.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_stopLossDot_buy_ValueChanged);
            // 
            // textBox_stopLossDot_buy
            // 
            this.textBox_stopLossDot_buy.BackColor = System.Drawing.Color.Transparent;
            this.textBox_stopLossDot_buy.BorderColor = System.Drawing.Color.Silver;
            this.textBox_stopLossDot_buy.CanFuShu = false;
            this.textBox_stopLossDot_buy.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_stopLossDot_buy.IsIntData = true;
            this.textBox_stopLossDot_buy.Location = new System.Drawing.Point(0, 0);
            this.textBox_stopLossDot_buy.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_stopLossDot_buy.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_stopLossDot_buy.MouseWheelChangeValue = false;
            this.textBox_stopLossDot_buy.MultiLine = false;
            this.textBox_stopLossDot_buy.Name = "textBox_stopLossDot_buy";
            this.textBox_stopLossDot_buy.needSelectAll = false;
            this.textBox_stopLossDot_buy.PassworChar = '\0';
            this.textBox_stopLossDot_buy.ReadOnly = false;
            this.textBox_stopLossDot_buy.Size = new System.Drawing.Size(64, 22);
            this.textBox_stopLossDot_buy.stockInfo = null;
            this.textBox_stopLossDot_buy.TabIndex = 77;
            // 
            // label_stopProfitDot_buy
            // 
            this.label_stopProfitDot_buy.AutoSize = true;
            this.label_stopProfitDot_buy.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_stopProfitDot_buy.Location = new System.Drawing.Point(175, 50);
            this.label_stopProfitDot_buy.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_stopProfitDot_buy.Name = "label_stopProfitDot_buy";
            this.label_stopProfitDot_buy.Size = new System.Drawing.Size(65, 25);
            this.label_stopProfitDot_buy.TabIndex = 59;
            this.label_stopProfitDot_buy.Text = "超价点数：";
            this.label_stopProfitDot_buy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.numericUpDown_stopProfitDot_buy);
            this.panel23.Controls.Add(this.textBox_stopProfitDot_buy);
            this.panel23.Location = new System.Drawing.Point(240, 53);
            this.panel23.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(80, 22);
            this.panel23.TabIndex = 80;
            // 
            // numericUpDown_stopProfitDot_buy
            // 
            this.numericUpDown_stopProfitDot_buy.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_stopProfitDot_buy.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_stopProfitDot_buy.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDown_stopProfitDot_buy.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_stopProfitDot_buy.Location = new System.Drawing.Point(64, 0);
            this.numericUpDown_stopProfitDot_buy.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_stopProfitDot_buy.Name = "numericUpDown_stopProfitDot_buy";
            this.numericUpDown_stopProfitDot_buy.ReadOnly = false;
            this.numericUpDown_stopProfitDot_buy.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_stopProfitDot_buy.TabIndex = 78;
            this.numericUpDown_stopProfitDot_buy.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_stopProfitDot_buy.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_stopProfitDot_buy_ValueChanged);
            // 
            // textBox_stopProfitDot_buy
            // 
            this.textBox_stopProfitDot_buy.BackColor = System.Drawing.Color.Transparent;
            this.textBox_stopProfitDot_buy.BorderColor = System.Drawing.Color.Silver;
            this.textBox_stopProfitDot_buy.CanFuShu = false;
            this.textBox_stopProfitDot_buy.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_stopProfitDot_buy.IsIntData = true;
            this.textBox_stopProfitDot_buy.Location = new System.Drawing.Point(0, 0);
            this.textBox_stopProfitDot_buy.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_stopProfitDot_buy.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_stopProfitDot_buy.MouseWheelChangeValue = false;
            this.textBox_stopProfitDot_buy.MultiLine = false;
            this.textBox_stopProfitDot_buy.Name = "textBox_stopProfitDot_buy";
            this.textBox_stopProfitDot_buy.needSelectAll = false;
            this.textBox_stopProfitDot_buy.PassworChar = '\0';
            this.textBox_stopProfitDot_buy.ReadOnly = false;
            this.textBox_stopProfitDot_buy.Size = new System.Drawing.Size(64, 22);
            this.textBox_stopProfitDot_buy.stockInfo = null;
            this.textBox_stopProfitDot_buy.TabIndex = 77;
            // 
            // label_yingsunset_buy
            // 
            this.label_yingsunset_buy.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_yingsunset_buy.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_yingsunset_buy.Location = new System.Drawing.Point(0, 0);
            this.label_yingsunset_buy.Name = "label_yingsunset_buy";
            this.label_yingsunset_buy.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.label_yingsunset_buy.Size = new System.Drawing.Size(335, 25);
            this.label_yingsunset_buy.TabIndex = 0;
            this.label_yingsunset_buy.Text = "止损止盈设置";
            this.label_yingsunset_buy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_autobuyorder
            // 
            this.panel_autobuyorder.BackColor = System.Drawing.Color.Transparent;
            this.panel_autobuyorder.Controls.Add(this.numericUpDown_buyNumber);
            this.panel_autobuyorder.Controls.Add(this.textBox_buyNumber);
            this.panel_autobuyorder.Controls.Add(this.numericUpDown_orderPrice_buy);
            this.panel_autobuyorder.Controls.Add(this.textBox_orderPrice_buy);
            this.panel_autobuyorder.Controls.Add(this.numericUpDown_conditionPrice_buy);
            this.panel_autobuyorder.Controls.Add(this.textBox_conditionPrice_buy);
            this.panel_autobuyorder.Controls.Add(this.label_unit_buy);
            this.panel_autobuyorder.Controls.Add(this.label_buy);
            this.panel_autobuyorder.Controls.Add(this.comboBox_OrderType_TradeFutures_buyorder);
            this.panel_autobuyorder.Controls.Add(this.label_auto_buy);
            this.panel_autobuyorder.Controls.Add(this.comboBox_compare_buy);
            this.panel_autobuyorder.Controls.Add(this.comboBox_triggerMethod_buy);
            this.panel_autobuyorder.Controls.Add(this.label_when_buy);
            this.panel_autobuyorder.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_autobuyorder.Location = new System.Drawing.Point(0, 0);
            this.panel_autobuyorder.Name = "panel_autobuyorder";
            this.panel_autobuyorder.Size = new System.Drawing.Size(248, 106);
            this.panel_autobuyorder.TabIndex = 0;
            // 
            // numericUpDown_buyNumber
            // 
            this.numericUpDown_buyNumber.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_buyNumber.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_buyNumber.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_buyNumber.Location = new System.Drawing.Point(121, 56);
            this.numericUpDown_buyNumber.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_buyNumber.Name = "numericUpDown_buyNumber";
            this.numericUpDown_buyNumber.ReadOnly = false;
            this.numericUpDown_buyNumber.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_buyNumber.TabIndex = 109;
            this.numericUpDown_buyNumber.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_buyNumber.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_buyNumber_ValueChanged);
            // 
            // textBox_buyNumber
            // 
            this.textBox_buyNumber.BackColor = System.Drawing.Color.Transparent;
            this.textBox_buyNumber.BorderColor = System.Drawing.Color.Silver;
            this.textBox_buyNumber.CanFuShu = false;
            this.textBox_buyNumber.IsIntData = true;
            this.textBox_buyNumber.Location = new System.Drawing.Point(37, 56);
            this.textBox_buyNumber.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_buyNumber.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_buyNumber.MouseWheelChangeValue = false;
            this.textBox_buyNumber.MultiLine = false;
            this.textBox_buyNumber.Name = "textBox_buyNumber";
            this.textBox_buyNumber.needSelectAll = false;
            this.textBox_buyNumber.PassworChar = '\0';
            this.textBox_buyNumber.ReadOnly = false;
            this.textBox_buyNumber.Size = new System.Drawing.Size(84, 22);
            this.textBox_buyNumber.stockInfo = null;
            this.textBox_buyNumber.TabIndex = 108;
            // 
            // numericUpDown_orderPrice_buy
            // 
            this.numericUpDown_orderPrice_buy.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_orderPrice_buy.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_orderPrice_buy.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_orderPrice_buy.Location = new System.Drawing.Point(197, 30);
            this.numericUpDown_orderPrice_buy.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_orderPrice_buy.Name = "numericUpDown_orderPrice_buy";
            this.numericUpDown_orderPrice_buy.ReadOnly = false;
            this.numericUpDown_orderPrice_buy.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_orderPrice_buy.TabIndex = 107;
            this.numericUpDown_orderPrice_buy.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_orderPrice_buy.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_orderPrice_buy_ValueChanged);
            // 
            // textBox_orderPrice_buy
            // 
            this.textBox_orderPrice_buy.BackColor = System.Drawing.Color.Transparent;
            this.textBox_orderPrice_buy.BorderColor = System.Drawing.Color.Silver;
            this.textBox_orderPrice_buy.CanFuShu = false;
            this.textBox_orderPrice_buy.IsIntData = true;
            this.textBox_orderPrice_buy.Location = new System.Drawing.Point(113, 30);
            this.textBox_orderPrice_buy.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_orderPrice_buy.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_orderPrice_buy.MouseWheelChangeValue = false;
            this.textBox_orderPrice_buy.MultiLine = false;
            this.textBox_orderPrice_buy.Name = "textBox_orderPrice_buy";
            this.textBox_orderPrice_buy.needSelectAll = false;
            this.textBox_orderPrice_buy.PassworChar = '\0';
            this.textBox_orderPrice_buy.ReadOnly = false;
            this.textBox_orderPrice_buy.Size = new System.Drawing.Size(86, 22);
            this.textBox_orderPrice_buy.stockInfo = null;
            this.textBox_orderPrice_buy.TabIndex = 106;
            // 
            // numericUpDown_conditionPrice_buy
            // 
            this.numericUpDown_conditionPrice_buy.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_conditionPrice_buy.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_conditionPrice_buy.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_conditionPrice_buy.Location = new System.Drawing.Point(223, 6);
            this.numericUpDown_conditionPrice_buy.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_conditionPrice_buy.Name = "numericUpDown_conditionPrice_buy";
            this.numericUpDown_conditionPrice_buy.ReadOnly = false;
            this.numericUpDown_conditionPrice_buy.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_conditionPrice_buy.TabIndex = 105;
            this.numericUpDown_conditionPrice_buy.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_conditionPrice_buy.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_conditionPrice_buy_ValueChanged);
            // 
            // textBox_conditionPrice_buy
            // 
            this.textBox_conditionPrice_buy.BackColor = System.Drawing.Color.Transparent;
            this.textBox_conditionPrice_buy.BorderColor = System.Drawing.Color.Silver;
            this.textBox_conditionPrice_buy.CanFuShu = false;
            this.textBox_conditionPrice_buy.IsIntData = true;
            this.textBox_conditionPrice_buy.Location = new System.Drawing.Point(139, 6);
            this.textBox_conditionPrice_buy.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_conditionPrice_buy.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_conditionPrice_buy.MouseWheelChangeValue = false;
            this.textBox_conditionPrice_buy.MultiLine = false;
            this.textBox_conditionPrice_buy.Name = "textBox_conditionPrice_buy";
            this.textBox_conditionPrice_buy.needSelectAll = false;
            this.textBox_conditionPrice_buy.PassworChar = '\0';
            this.textBox_conditionPrice_buy.ReadOnly = false;
            this.textBox_conditionPrice_buy.Size = new System.Drawing.Size(83, 22);
            this.textBox_conditionPrice_buy.stockInfo = null;
            this.textBox_conditionPrice_buy.TabIndex = 104;
            // 
            // label_unit_buy
            // 
            this.label_unit_buy.AutoSize = true;
            this.label_unit_buy.Location = new System.Drawing.Point(142, 60);
            this.label_unit_buy.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_unit_buy.Name = "label_unit_buy";
            this.label_unit_buy.Size = new System.Drawing.Size(17, 12);
            this.label_unit_buy.TabIndex = 103;
            this.label_unit_buy.Text = "手";
            this.label_unit_buy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_buy
            // 
            this.label_buy.AutoSize = true;
            this.label_buy.Location = new System.Drawing.Point(8, 60);
            this.label_buy.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_buy.Name = "label_buy";
            this.label_buy.Size = new System.Drawing.Size(29, 12);
            this.label_buy.TabIndex = 100;
            this.label_buy.Text = "买入";
            this.label_buy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_OrderType_TradeFutures_buyorder
            // 
            this.comboBox_OrderType_TradeFutures_buyorder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OrderType_TradeFutures_buyorder.FormattingEnabled = true;
            this.comboBox_OrderType_TradeFutures_buyorder.Location = new System.Drawing.Point(49, 31);
            this.comboBox_OrderType_TradeFutures_buyorder.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.comboBox_OrderType_TradeFutures_buyorder.Name = "comboBox_OrderType_TradeFutures_buyorder";
            this.comboBox_OrderType_TradeFutures_buyorder.Size = new System.Drawing.Size(61, 20);
            this.comboBox_OrderType_TradeFutures_buyorder.TabIndex = 97;
            this.comboBox_OrderType_TradeFutures_buyorder.SelectedIndexChanged += new System.EventHandler(this.comboBox_OrderType_TradeFutures_buyorder_SelectedIndexChanged);
            // 
            // label_auto_buy
            // 
            this.label_auto_buy.AutoSize = true;
            this.label_auto_buy.Location = new System.Drawing.Point(8, 35);
            this.label_auto_buy.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_auto_buy.Name = "label_auto_buy";
            this.label_auto_buy.Size = new System.Drawing.Size(41, 12);
            this.label_auto_buy.TabIndex = 96;
            this.label_auto_buy.Text = "自动以";
            this.label_auto_buy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_compare_buy
            // 
            this.comboBox_compare_buy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_compare_buy.FormattingEnabled = true;
            this.comboBox_compare_buy.Location = new System.Drawing.Point(88, 6);
            this.comboBox_compare_buy.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.comboBox_compare_buy.Name = "comboBox_compare_buy";
            this.comboBox_compare_buy.Size = new System.Drawing.Size(48, 20);
            this.comboBox_compare_buy.TabIndex = 93;
            // 
            // comboBox_triggerMethod_buy
            // 
            this.comboBox_triggerMethod_buy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_triggerMethod_buy.FormattingEnabled = true;
            this.comboBox_triggerMethod_buy.Location = new System.Drawing.Point(25, 6);
            this.comboBox_triggerMethod_buy.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.comboBox_triggerMethod_buy.Name = "comboBox_triggerMethod_buy";
            this.comboBox_triggerMethod_buy.Size = new System.Drawing.Size(60, 20);
            this.comboBox_triggerMethod_buy.TabIndex = 92;
            // 
            // label_when_buy
            // 
            this.label_when_buy.AutoSize = true;
            this.label_when_buy.Location = new System.Drawing.Point(8, 10);
            this.label_when_buy.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_when_buy.Name = "label_when_buy";
            this.label_when_buy.Size = new System.Drawing.Size(17, 12);
            this.label_when_buy.TabIndex = 58;
            this.label_when_buy.Text = "当";
            this.label_when_buy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_autobuy
            // 
            this.label_autobuy.AutoSize = true;
            this.label_autobuy.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_autobuy.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_autobuy.Location = new System.Drawing.Point(0, 0);
            this.label_autobuy.Name = "label_autobuy";
            this.label_autobuy.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.label_autobuy.Size = new System.Drawing.Size(96, 22);
            this.label_autobuy.TabIndex = 2;
            this.label_autobuy.Text = "条件自动买入：";
            // 
            // panel_orderlist
            // 
            this.panel_orderlist.Controls.Add(this.checkBox_autoFill);
            this.panel_orderlist.Controls.Add(this.DataGridView_OrderList);
            this.panel_orderlist.Controls.Add(this.label_orderdatalist);
            this.panel_orderlist.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_orderlist.Location = new System.Drawing.Point(0, 355);
            this.panel_orderlist.Margin = new System.Windows.Forms.Padding(0);
            this.panel_orderlist.Name = "panel_orderlist";
            this.panel_orderlist.Size = new System.Drawing.Size(674, 153);
            this.panel_orderlist.TabIndex = 5;
            // 
            // checkBox_autoFill
            // 
            this.checkBox_autoFill.AutoSize = true;
            this.checkBox_autoFill.Location = new System.Drawing.Point(461, 4);
            this.checkBox_autoFill.Name = "checkBox_autoFill";
            this.checkBox_autoFill.Size = new System.Drawing.Size(144, 16);
            this.checkBox_autoFill.TabIndex = 5;
            this.checkBox_autoFill.Text = "点击委托数据自动填单";
            this.checkBox_autoFill.UseVisualStyleBackColor = true;
            // 
            // DataGridView_OrderList
            // 
            this.DataGridView_OrderList.brush_back_data = System.Drawing.Color.Empty;
            this.DataGridView_OrderList.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridView_OrderList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridView_OrderList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridView_OrderList.DefaultCellStyle = dataGridViewCellStyle2;
            this.DataGridView_OrderList.Dock = System.Windows.Forms.DockStyle.Top;
            this.DataGridView_OrderList.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.DataGridView_OrderList.Location = new System.Drawing.Point(0, 22);
            this.DataGridView_OrderList.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.DataGridView_OrderList.Name = "DataGridView_OrderList";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridView_OrderList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DataGridView_OrderList.RowTemplate.Height = 23;
            this.DataGridView_OrderList.Size = new System.Drawing.Size(674, 132);
            this.DataGridView_OrderList.TabIndex = 4;
            // 
            // label_orderdatalist
            // 
            this.label_orderdatalist.AutoSize = true;
            this.label_orderdatalist.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_orderdatalist.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_orderdatalist.Location = new System.Drawing.Point(0, 0);
            this.label_orderdatalist.Name = "label_orderdatalist";
            this.label_orderdatalist.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.label_orderdatalist.Size = new System.Drawing.Size(96, 22);
            this.label_orderdatalist.TabIndex = 0;
            this.label_orderdatalist.Text = "委托数据列表：";
            // 
            // panel_hold
            // 
            this.panel_hold.Controls.Add(this.tableLayoutPanel_hold);
            this.panel_hold.Controls.Add(this.label_hold);
            this.panel_hold.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_hold.Location = new System.Drawing.Point(0, 508);
            this.panel_hold.Name = "panel_hold";
            this.panel_hold.Size = new System.Drawing.Size(674, 49);
            this.panel_hold.TabIndex = 6;
            // 
            // tableLayoutPanel_hold
            // 
            this.tableLayoutPanel_hold.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel_hold.ColumnCount = 13;
            this.tableLayoutPanel_hold.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel_hold.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel_hold.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel_hold.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel_hold.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel_hold.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel_hold.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel_hold.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel_hold.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel_hold.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel_hold.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel_hold.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel_hold.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_hold.Controls.Add(this.button_pingcang_duijia, 11, 0);
            this.tableLayoutPanel_hold.Controls.Add(this.button_pingcang_market, 9, 0);
            this.tableLayoutPanel_hold.Controls.Add(this.textBox_profit, 7, 0);
            this.tableLayoutPanel_hold.Controls.Add(this.label_profit, 6, 0);
            this.tableLayoutPanel_hold.Controls.Add(this.textBox_openPrice, 5, 0);
            this.tableLayoutPanel_hold.Controls.Add(this.textBox_holdVol, 3, 0);
            this.tableLayoutPanel_hold.Controls.Add(this.textBox_direct, 1, 0);
            this.tableLayoutPanel_hold.Controls.Add(this.label_direct, 0, 0);
            this.tableLayoutPanel_hold.Controls.Add(this.label_openPrice, 4, 0);
            this.tableLayoutPanel_hold.Controls.Add(this.label_holdVol, 2, 0);
            this.tableLayoutPanel_hold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_hold.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel_hold.Location = new System.Drawing.Point(0, 22);
            this.tableLayoutPanel_hold.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_hold.Name = "tableLayoutPanel_hold";
            this.tableLayoutPanel_hold.RowCount = 2;
            this.tableLayoutPanel_hold.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_hold.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_hold.Size = new System.Drawing.Size(674, 27);
            this.tableLayoutPanel_hold.TabIndex = 9;
            // 
            // button_pingcang_duijia
            // 
            this.button_pingcang_duijia.BackColor = System.Drawing.Color.Yellow;
            this.button_pingcang_duijia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_pingcang_duijia.Location = new System.Drawing.Point(600, 0);
            this.button_pingcang_duijia.Margin = new System.Windows.Forms.Padding(0);
            this.button_pingcang_duijia.Name = "button_pingcang_duijia";
            this.button_pingcang_duijia.Size = new System.Drawing.Size(70, 22);
            this.button_pingcang_duijia.TabIndex = 95;
            this.button_pingcang_duijia.Text = "对价平仓";
            this.button_pingcang_duijia.UseVisualStyleBackColor = false;
            this.button_pingcang_duijia.Click += new System.EventHandler(this.button_pingcang_duijia_Click);
            // 
            // button_pingcang_market
            // 
            this.button_pingcang_market.BackColor = System.Drawing.Color.Yellow;
            this.button_pingcang_market.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_pingcang_market.Location = new System.Drawing.Point(525, 0);
            this.button_pingcang_market.Margin = new System.Windows.Forms.Padding(0);
            this.button_pingcang_market.Name = "button_pingcang_market";
            this.button_pingcang_market.Size = new System.Drawing.Size(70, 22);
            this.button_pingcang_market.TabIndex = 94;
            this.button_pingcang_market.Text = "市价平仓";
            this.button_pingcang_market.UseVisualStyleBackColor = false;
            this.button_pingcang_market.Click += new System.EventHandler(this.button_pingcang_market_Click);
            // 
            // textBox_profit
            // 
            this.textBox_profit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBox_profit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_profit.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_profit.Location = new System.Drawing.Point(450, 0);
            this.textBox_profit.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_profit.Name = "textBox_profit";
            this.textBox_profit.ReadOnly = true;
            this.textBox_profit.Size = new System.Drawing.Size(70, 21);
            this.textBox_profit.TabIndex = 54;
            // 
            // label_profit
            // 
            this.label_profit.AutoSize = true;
            this.label_profit.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_profit.Location = new System.Drawing.Point(385, 0);
            this.label_profit.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_profit.Name = "label_profit";
            this.label_profit.Size = new System.Drawing.Size(65, 22);
            this.label_profit.TabIndex = 53;
            this.label_profit.Text = "浮动盈亏：";
            this.label_profit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_openPrice
            // 
            this.textBox_openPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_openPrice.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_openPrice.Enabled = false;
            this.textBox_openPrice.Location = new System.Drawing.Point(310, 0);
            this.textBox_openPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_openPrice.Name = "textBox_openPrice";
            this.textBox_openPrice.ReadOnly = true;
            this.textBox_openPrice.Size = new System.Drawing.Size(70, 21);
            this.textBox_openPrice.TabIndex = 52;
            // 
            // textBox_holdVol
            // 
            this.textBox_holdVol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_holdVol.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_holdVol.Enabled = false;
            this.textBox_holdVol.Location = new System.Drawing.Point(190, 0);
            this.textBox_holdVol.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_holdVol.Name = "textBox_holdVol";
            this.textBox_holdVol.ReadOnly = true;
            this.textBox_holdVol.Size = new System.Drawing.Size(50, 21);
            this.textBox_holdVol.TabIndex = 51;
            // 
            // textBox_direct
            // 
            this.textBox_direct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_direct.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_direct.Enabled = false;
            this.textBox_direct.Location = new System.Drawing.Point(70, 0);
            this.textBox_direct.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_direct.Name = "textBox_direct";
            this.textBox_direct.ReadOnly = true;
            this.textBox_direct.Size = new System.Drawing.Size(50, 21);
            this.textBox_direct.TabIndex = 50;
            // 
            // label_direct
            // 
            this.label_direct.AutoSize = true;
            this.label_direct.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_direct.Location = new System.Drawing.Point(5, 0);
            this.label_direct.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_direct.Name = "label_direct";
            this.label_direct.Size = new System.Drawing.Size(65, 22);
            this.label_direct.TabIndex = 14;
            this.label_direct.Text = "持仓方向：";
            this.label_direct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_openPrice
            // 
            this.label_openPrice.AutoSize = true;
            this.label_openPrice.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_openPrice.Location = new System.Drawing.Point(245, 0);
            this.label_openPrice.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_openPrice.Name = "label_openPrice";
            this.label_openPrice.Size = new System.Drawing.Size(65, 22);
            this.label_openPrice.TabIndex = 44;
            this.label_openPrice.Text = "开仓均价：";
            this.label_openPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_holdVol
            // 
            this.label_holdVol.AutoSize = true;
            this.label_holdVol.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_holdVol.Location = new System.Drawing.Point(137, 0);
            this.label_holdVol.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_holdVol.Name = "label_holdVol";
            this.label_holdVol.Size = new System.Drawing.Size(53, 22);
            this.label_holdVol.TabIndex = 45;
            this.label_holdVol.Text = "持仓数：";
            this.label_holdVol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_hold
            // 
            this.label_hold.AutoSize = true;
            this.label_hold.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_hold.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_hold.Location = new System.Drawing.Point(0, 0);
            this.label_hold.Name = "label_hold";
            this.label_hold.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.label_hold.Size = new System.Drawing.Size(70, 22);
            this.label_hold.TabIndex = 1;
            this.label_hold.Text = "持仓数据：";
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 4);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(674, 575);
            this.panel8.TabIndex = 7;
            // 
            // FormChaoDan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 579);
            this.Controls.Add(this.panel_hold);
            this.Controls.Add(this.panel_orderlist);
            this.Controls.Add(this.panel_order);
            this.Controls.Add(this.panel_selectedinfo);
            this.Controls.Add(this.panel8);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChaoDan";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "炒单手";
            this.ToolTipText = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormChaoDan_FormClosing);
            this.Load += new System.EventHandler(this.FormChaoDan_Load);
            this.panel_selectedinfo.ResumeLayout(false);
            this.panel_selectedinfo.PerformLayout();
            this.FormTable_HoldInfo.ResumeLayout(false);
            this.FormTable_HoldInfo.PerformLayout();
            this.panel_order.ResumeLayout(false);
            this.tabControl_order.ResumeLayout(false);
            this.tabPage_manual.ResumeLayout(false);
            this.panel_manualbuttons.ResumeLayout(false);
            this.panel_manual_yingsunset.ResumeLayout(false);
            this.tableLayoutPanel_manual_yingsunset.ResumeLayout(false);
            this.tableLayoutPanel_manual_yingsunset.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.tableLayoutPanel_manual_order.ResumeLayout(false);
            this.tableLayoutPanel_manual_order.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.tabPage_auto.ResumeLayout(false);
            this.panel33.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel_autosale.ResumeLayout(false);
            this.panel_autosale.PerformLayout();
            this.panel25.ResumeLayout(false);
            this.panel26.ResumeLayout(false);
            this.tableLayoutPanel_autosaleyingsun.ResumeLayout(false);
            this.tableLayoutPanel_autosaleyingsun.PerformLayout();
            this.panel27.ResumeLayout(false);
            this.panel29.ResumeLayout(false);
            this.panel30.ResumeLayout(false);
            this.panel31.ResumeLayout(false);
            this.panel_autosaleorder.ResumeLayout(false);
            this.panel_autosaleorder.PerformLayout();
            this.panel_autobuy.ResumeLayout(false);
            this.panel_autobuy.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.tableLayoutPanel_autobuyyingsun.ResumeLayout(false);
            this.tableLayoutPanel_autobuyyingsun.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.panel21.ResumeLayout(false);
            this.panel22.ResumeLayout(false);
            this.panel23.ResumeLayout(false);
            this.panel_autobuyorder.ResumeLayout(false);
            this.panel_autobuyorder.PerformLayout();
            this.panel_orderlist.ResumeLayout(false);
            this.panel_orderlist.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_OrderList)).EndInit();
            this.panel_hold.ResumeLayout(false);
            this.panel_hold.PerformLayout();
            this.tableLayoutPanel_hold.ResumeLayout(false);
            this.tableLayoutPanel_hold.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

       
    }
}
