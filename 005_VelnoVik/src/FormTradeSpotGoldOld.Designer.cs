namespace VelnoVik
{
    partial class FormTradeSpotGoldOld
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.panel_trade = new System.Windows.Forms.Panel();
            this.hScrollbar = new BaseLib.ZDScrollBar.ColoredHScrollBar();
            this.FormTradeTable_TradeFutures_Buy = new System.Windows.Forms.TableLayoutPanel();
            this.panel_quickorder = new System.Windows.Forms.Panel();
            this.panel_quickorder_num = new System.Windows.Forms.Panel();
            this.panel_quickorder_rate = new System.Windows.Forms.Panel();
            this.textBox_quickorder_rate = new BaseLib.ZDTextBoxWithUpDown();
            this.lbl_Multiple = new System.Windows.Forms.Label();
            this.checkBox_quick_order_stockCN = new BaseLib.ZDCheckBoxEX();
            this.label_kaiping = new System.Windows.Forms.Label();
            this.label_Code = new System.Windows.Forms.Label();
            this.label_Name = new System.Windows.Forms.Label();
            this.label_direct = new System.Windows.Forms.Label();
            this.label_orderType_price = new System.Windows.Forms.Label();
            this.label_orderPrice = new System.Windows.Forms.Label();
            this.panel_OrderQuantity = new System.Windows.Forms.Panel();
            this.textBox_orderQuantity = new BaseLib.ZDTextBoxWithUpDown();
            this.panel_OrderPrice = new System.Windows.Forms.Panel();
            this.textBox_OrderPrice = new BaseLib.ZDTextBoxWithUpDown();
            this.label_orderQuantity = new System.Windows.Forms.Label();
            this.checkBox_FollowPrice = new BaseLib.ZDCheckBoxEX();
            this.panel_trade_btn = new System.Windows.Forms.Panel();
            this.zdButton_sale = new BaseLib.ZDButton();
            this.zdButton_buy = new BaseLib.ZDButton();
            this.lbl_SaleMaxVol = new System.Windows.Forms.Label();
            this.lbl_BuyMaxVol = new System.Windows.Forms.Label();
            this.label_exchange = new System.Windows.Forms.Label();
            this.comboBox_exchange = new BaseLib.ZDComboBoxBack();
            this.textBox_direct = new BaseLib.ZDTextBoxBack();
            this.comboBox_OrderType_Spot_Buy = new BaseLib.ZDComboBoxBack();
            this.textBox_StockHK_Name = new System.Windows.Forms.Label();
            this.zdTextBox_SpotCode = new BaseLib.Input.ZDTextBox();
            this.label_orderQty = new System.Windows.Forms.Label();
            this.comboBox_KaiPing_Spot = new BaseLib.ZDComboBoxBack();
            this.panel1 = new System.Windows.Forms.Panel();
            this.switchMenu1 = new BaseLib.SwitchMenu();
            this.panel_trade.SuspendLayout();
            this.FormTradeTable_TradeFutures_Buy.SuspendLayout();
            this.panel_quickorder.SuspendLayout();
            this.panel_quickorder_num.SuspendLayout();
            this.panel_quickorder_rate.SuspendLayout();
            this.panel_OrderQuantity.SuspendLayout();
            this.panel_OrderPrice.SuspendLayout();
            this.panel_trade_btn.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_trade
            // 
            this.panel_trade.Controls.Add(this.hScrollbar);
            this.panel_trade.Controls.Add(this.FormTradeTable_TradeFutures_Buy);
            this.panel_trade.Location = new System.Drawing.Point(90, 0);
            this.panel_trade.Name = "panel_trade";
            this.panel_trade.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.panel_trade.Size = new System.Drawing.Size(1095, 247);
            this.panel_trade.TabIndex = 3;
            // 
            // hScrollbar
            // 
            this.hScrollbar.BtnBackColor = System.Drawing.SystemColors.Control;
            this.hScrollbar.BtnDragColor = System.Drawing.SystemColors.Control;
            this.hScrollbar.BtnForeColor = System.Drawing.Color.Silver;
            this.hScrollbar.BtnSelForeColor = System.Drawing.Color.Black;
            this.hScrollbar.ChannelColor = System.Drawing.SystemColors.ControlLight;
            this.hScrollbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollbar.LargeChange = 0;
            this.hScrollbar.Location = new System.Drawing.Point(0, 229);
            this.hScrollbar.Maximum = 0;
            this.hScrollbar.Minimum = 0;
            this.hScrollbar.Name = "hScrollbar";
            this.hScrollbar.Size = new System.Drawing.Size(1095, 18);
            this.hScrollbar.SmallChange = 0;
            this.hScrollbar.TabIndex = 10;
            this.hScrollbar.Value = 0;
            this.hScrollbar.ValueChanged += new BaseLib.ZDScrollBar.ColoredHScrollBar.ValueChangeHandle(this.hScrollbar_ValueChanged);
            this.hScrollbar.RightBtnClick += new BaseLib.ZDScrollBar.ColoredHScrollBar.RightButtonClickHandle(this.hScrollbar_RightBtnClick);
            this.hScrollbar.LeftBtnClick += new BaseLib.ZDScrollBar.ColoredHScrollBar.LeftButtonClickHandle(this.hScrollbar_LeftBtnClick);
            // 
            // FormTradeTable_TradeFutures_Buy
            // 
            this.FormTradeTable_TradeFutures_Buy.BackColor = System.Drawing.Color.Transparent;
            this.FormTradeTable_TradeFutures_Buy.ColumnCount = 11;
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_quickorder, 0, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_kaiping, 5, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_Code, 2, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_Name, 3, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_direct, 4, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderType_price, 6, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderPrice, 7, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_OrderQuantity, 8, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_OrderPrice, 7, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderQuantity, 8, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.checkBox_FollowPrice, 7, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_trade_btn, 9, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_exchange, 1, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_exchange, 1, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.textBox_direct, 4, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_OrderType_Spot_Buy, 6, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.textBox_StockHK_Name, 2, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.zdTextBox_SpotCode, 2, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderQty, 8, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_KaiPing_Spot, 5, 1);
            this.FormTradeTable_TradeFutures_Buy.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.FormTradeTable_TradeFutures_Buy.Location = new System.Drawing.Point(0, 0);
            this.FormTradeTable_TradeFutures_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.FormTradeTable_TradeFutures_Buy.Name = "FormTradeTable_TradeFutures_Buy";
            this.FormTradeTable_TradeFutures_Buy.RowCount = 4;
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.FormTradeTable_TradeFutures_Buy.Size = new System.Drawing.Size(920, 80);
            this.FormTradeTable_TradeFutures_Buy.TabIndex = 9;
            // 
            // panel_quickorder
            // 
            this.panel_quickorder.Controls.Add(this.panel_quickorder_num);
            this.panel_quickorder.Controls.Add(this.checkBox_quick_order_stockCN);
            this.panel_quickorder.Location = new System.Drawing.Point(3, 27);
            this.panel_quickorder.Name = "panel_quickorder";
            this.FormTradeTable_TradeFutures_Buy.SetRowSpan(this.panel_quickorder, 2);
            this.panel_quickorder.Size = new System.Drawing.Size(82, 49);
            this.panel_quickorder.TabIndex = 13;
            // 
            // panel_quickorder_num
            // 
            this.panel_quickorder_num.Controls.Add(this.panel_quickorder_rate);
            this.panel_quickorder_num.Controls.Add(this.lbl_Multiple);
            this.panel_quickorder_num.Location = new System.Drawing.Point(1, 25);
            this.panel_quickorder_num.Name = "panel_quickorder_num";
            this.panel_quickorder_num.Size = new System.Drawing.Size(82, 26);
            this.panel_quickorder_num.TabIndex = 57;
            // 
            // panel_quickorder_rate
            // 
            this.panel_quickorder_rate.Controls.Add(this.textBox_quickorder_rate);
            this.panel_quickorder_rate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_quickorder_rate.Location = new System.Drawing.Point(31, 0);
            this.panel_quickorder_rate.Margin = new System.Windows.Forms.Padding(0);
            this.panel_quickorder_rate.Name = "panel_quickorder_rate";
            this.panel_quickorder_rate.Size = new System.Drawing.Size(51, 26);
            this.panel_quickorder_rate.TabIndex = 59;
            // 
            // textBox_quickorder_rate
            // 
            this.textBox_quickorder_rate.BackColor = System.Drawing.Color.Black;
            this.textBox_quickorder_rate.BorderColor = System.Drawing.Color.DarkGray;
            this.textBox_quickorder_rate.CanFuShu = false;
            this.textBox_quickorder_rate.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_quickorder_rate.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox_quickorder_rate.IsIntData = true;
            this.textBox_quickorder_rate.Location = new System.Drawing.Point(0, 1);
            this.textBox_quickorder_rate.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_quickorder_rate.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_quickorder_rate.MouseWheelChangeValue = true;
            this.textBox_quickorder_rate.MultiLine = false;
            this.textBox_quickorder_rate.Name = "textBox_quickorder_rate";
            this.textBox_quickorder_rate.needSelectAll = true;
            this.textBox_quickorder_rate.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.textBox_quickorder_rate.PassworChar = '\0';
            this.textBox_quickorder_rate.ReadOnly = false;
            this.textBox_quickorder_rate.Size = new System.Drawing.Size(45, 22);
            this.textBox_quickorder_rate.stockInfo = null;
            this.textBox_quickorder_rate.TabIndex = 22;
            this.textBox_quickorder_rate.Leave += new System.EventHandler(this.textBox_quickorder_rate_Leave);
            // 
            // lbl_Multiple
            // 
            this.lbl_Multiple.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Multiple.Location = new System.Drawing.Point(0, 0);
            this.lbl_Multiple.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Multiple.Name = "lbl_Multiple";
            this.lbl_Multiple.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lbl_Multiple.Size = new System.Drawing.Size(31, 26);
            this.lbl_Multiple.TabIndex = 45;
            this.lbl_Multiple.Text = "倍数";
            this.lbl_Multiple.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBox_quick_order_stockCN
            // 
            this.checkBox_quick_order_stockCN.AutoSize = true;
            this.checkBox_quick_order_stockCN.Location = new System.Drawing.Point(4, -5);
            this.checkBox_quick_order_stockCN.Name = "checkBox_quick_order_stockCN";
            this.checkBox_quick_order_stockCN.ReadOnly = false;
            this.checkBox_quick_order_stockCN.Size = new System.Drawing.Size(79, 24);
            this.checkBox_quick_order_stockCN.TabIndex = 44;
            this.checkBox_quick_order_stockCN.Text = "快速下单";
            this.checkBox_quick_order_stockCN.UseVisualStyleBackColor = true;
            this.checkBox_quick_order_stockCN.Click += new System.EventHandler(this.checkBox_quick_order_stockCN_Click);
            // 
            // label_kaiping
            // 
            this.label_kaiping.AutoSize = true;
            this.label_kaiping.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_kaiping.Location = new System.Drawing.Point(364, 0);
            this.label_kaiping.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_kaiping.Name = "label_kaiping";
            this.label_kaiping.Size = new System.Drawing.Size(35, 24);
            this.label_kaiping.TabIndex = 73;
            this.label_kaiping.Text = "开/平";
            this.label_kaiping.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Code
            // 
            this.label_Code.AutoSize = true;
            this.label_Code.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Code.Location = new System.Drawing.Point(148, 0);
            this.label_Code.Margin = new System.Windows.Forms.Padding(0);
            this.label_Code.Name = "label_Code";
            this.label_Code.Size = new System.Drawing.Size(53, 24);
            this.label_Code.TabIndex = 45;
            this.label_Code.Text = "证券代码";
            this.label_Code.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Name.Location = new System.Drawing.Point(269, 0);
            this.label_Name.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(53, 24);
            this.label_Name.TabIndex = 14;
            this.label_Name.Text = "证券名称";
            this.label_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_direct
            // 
            this.label_direct.AutoSize = true;
            this.label_direct.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_direct.Location = new System.Drawing.Point(322, 0);
            this.label_direct.Margin = new System.Windows.Forms.Padding(0);
            this.label_direct.Name = "label_direct";
            this.label_direct.Size = new System.Drawing.Size(35, 24);
            this.label_direct.TabIndex = 46;
            this.label_direct.Text = "买/卖";
            this.label_direct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_orderType_price
            // 
            this.label_orderType_price.AutoSize = true;
            this.label_orderType_price.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_orderType_price.Location = new System.Drawing.Point(421, 0);
            this.label_orderType_price.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderType_price.Name = "label_orderType_price";
            this.label_orderType_price.Size = new System.Drawing.Size(53, 24);
            this.label_orderType_price.TabIndex = 47;
            this.label_orderType_price.Text = "报价方式";
            this.label_orderType_price.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_orderPrice
            // 
            this.label_orderPrice.AutoSize = true;
            this.label_orderPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_orderPrice.Location = new System.Drawing.Point(500, 0);
            this.label_orderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderPrice.Name = "label_orderPrice";
            this.label_orderPrice.Size = new System.Drawing.Size(53, 24);
            this.label_orderPrice.TabIndex = 48;
            this.label_orderPrice.Text = "委托价格";
            this.label_orderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_OrderQuantity
            // 
            this.panel_OrderQuantity.Controls.Add(this.textBox_orderQuantity);
            this.panel_OrderQuantity.Location = new System.Drawing.Point(585, 24);
            this.panel_OrderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.panel_OrderQuantity.Name = "panel_OrderQuantity";
            this.panel_OrderQuantity.Size = new System.Drawing.Size(95, 22);
            this.panel_OrderQuantity.TabIndex = 58;
            // 
            // textBox_orderQuantity
            // 
            this.textBox_orderQuantity.BackColor = System.Drawing.Color.Black;
            this.textBox_orderQuantity.BorderColor = System.Drawing.Color.DarkGray;
            this.textBox_orderQuantity.CanFuShu = false;
            this.textBox_orderQuantity.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_orderQuantity.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_orderQuantity.IsIntData = true;
            this.textBox_orderQuantity.Location = new System.Drawing.Point(0, 0);
            this.textBox_orderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_orderQuantity.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_orderQuantity.MouseWheelChangeValue = false;
            this.textBox_orderQuantity.MultiLine = false;
            this.textBox_orderQuantity.Name = "textBox_orderQuantity";
            this.textBox_orderQuantity.needSelectAll = true;
            this.textBox_orderQuantity.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.textBox_orderQuantity.PassworChar = '\0';
            this.textBox_orderQuantity.ReadOnly = false;
            this.textBox_orderQuantity.Size = new System.Drawing.Size(95, 22);
            this.textBox_orderQuantity.stockInfo = null;
            this.textBox_orderQuantity.TabIndex = 32;
            this.textBox_orderQuantity.Enter += new System.EventHandler(this.textBox_orderQuantity_Enter);
            this.textBox_orderQuantity.Leave += new System.EventHandler(this.textBox_orderQuantity_Leave);
            this.textBox_orderQuantity.UserControlValueChanged += new BaseLib.ZDTextBoxWithUpDown.TextBoxChangedHandle(this.textBox_orderQuantity_UserControlValueChanged);
            // 
            // panel_OrderPrice
            // 
            this.panel_OrderPrice.Controls.Add(this.textBox_OrderPrice);
            this.panel_OrderPrice.Location = new System.Drawing.Point(500, 24);
            this.panel_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.panel_OrderPrice.Name = "panel_OrderPrice";
            this.panel_OrderPrice.Size = new System.Drawing.Size(85, 22);
            this.panel_OrderPrice.TabIndex = 30;
            // 
            // textBox_OrderPrice
            // 
            this.textBox_OrderPrice.AutoSelectDigit = true;
            this.textBox_OrderPrice.BackColor = System.Drawing.Color.Black;
            this.textBox_OrderPrice.BorderColor = System.Drawing.Color.DarkGray;
            this.textBox_OrderPrice.CanFuShu = false;
            this.textBox_OrderPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_OrderPrice.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_OrderPrice.IsIntData = true;
            this.textBox_OrderPrice.Location = new System.Drawing.Point(0, 0);
            this.textBox_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_OrderPrice.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_OrderPrice.MouseWheelChangeValue = false;
            this.textBox_OrderPrice.MultiLine = false;
            this.textBox_OrderPrice.Name = "textBox_OrderPrice";
            this.textBox_OrderPrice.needSelectAll = false;
            this.textBox_OrderPrice.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.textBox_OrderPrice.PassworChar = '\0';
            this.textBox_OrderPrice.ReadOnly = false;
            this.textBox_OrderPrice.Size = new System.Drawing.Size(85, 22);
            this.textBox_OrderPrice.stockInfo = null;
            this.textBox_OrderPrice.TabIndex = 32;
            // 
            // label_orderQuantity
            // 
            this.label_orderQuantity.AutoSize = true;
            this.label_orderQuantity.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_orderQuantity.Location = new System.Drawing.Point(585, 0);
            this.label_orderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderQuantity.Name = "label_orderQuantity";
            this.label_orderQuantity.Size = new System.Drawing.Size(53, 24);
            this.label_orderQuantity.TabIndex = 49;
            this.label_orderQuantity.Text = "委托数量";
            this.label_orderQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_FollowPrice
            // 
            this.checkBox_FollowPrice.AutoSize = true;
            this.checkBox_FollowPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBox_FollowPrice.Location = new System.Drawing.Point(500, 46);
            this.checkBox_FollowPrice.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_FollowPrice.Name = "checkBox_FollowPrice";
            this.checkBox_FollowPrice.ReadOnly = false;
            this.checkBox_FollowPrice.Size = new System.Drawing.Size(54, 24);
            this.checkBox_FollowPrice.TabIndex = 38;
            this.checkBox_FollowPrice.Text = "跟价";
            this.checkBox_FollowPrice.UseVisualStyleBackColor = true;
            this.checkBox_FollowPrice.CheckedChanged += new System.EventHandler(this.checkBox_FollowPrice_CheckedChanged);
            // 
            // panel_trade_btn
            // 
            this.panel_trade_btn.Controls.Add(this.zdButton_sale);
            this.panel_trade_btn.Controls.Add(this.zdButton_buy);
            this.panel_trade_btn.Controls.Add(this.lbl_SaleMaxVol);
            this.panel_trade_btn.Controls.Add(this.lbl_BuyMaxVol);
            this.panel_trade_btn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_trade_btn.Location = new System.Drawing.Point(680, 0);
            this.panel_trade_btn.Margin = new System.Windows.Forms.Padding(0);
            this.panel_trade_btn.Name = "panel_trade_btn";
            this.FormTradeTable_TradeFutures_Buy.SetRowSpan(this.panel_trade_btn, 4);
            this.panel_trade_btn.Size = new System.Drawing.Size(240, 90);
            this.panel_trade_btn.TabIndex = 61;
            // 
            // zdButton_sale
            // 
            this.zdButton_sale.alpha = 240;
            this.zdButton_sale.arc = 6;
            this.zdButton_sale.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.zdButton_sale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_sale.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdButton_sale.Location = new System.Drawing.Point(105, 2);
            this.zdButton_sale.Name = "zdButton_sale";
            this.zdButton_sale.needDrawXuXian = false;
            this.zdButton_sale.Size = new System.Drawing.Size(86, 50);
            this.zdButton_sale.TabIndex = 0;
            this.zdButton_sale.Tag = "sale";
            this.zdButton_sale.Text = "卖(S)";
            this.zdButton_sale.UseVisualStyleBackColor = true;
            this.zdButton_sale.Click += new System.EventHandler(this.zdButton_sale_Click);
            // 
            // zdButton_buy
            // 
            this.zdButton_buy.alpha = 240;
            this.zdButton_buy.arc = 6;
            this.zdButton_buy.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.zdButton_buy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_buy.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdButton_buy.Location = new System.Drawing.Point(11, 2);
            this.zdButton_buy.Name = "zdButton_buy";
            this.zdButton_buy.needDrawXuXian = false;
            this.zdButton_buy.Size = new System.Drawing.Size(86, 50);
            this.zdButton_buy.TabIndex = 0;
            this.zdButton_buy.Tag = "buy";
            this.zdButton_buy.Text = "买(B)";
            this.zdButton_buy.UseVisualStyleBackColor = true;
            this.zdButton_buy.Click += new System.EventHandler(this.zdButton_buy_Click);
            // 
            // lbl_SaleMaxVol
            // 
            this.lbl_SaleMaxVol.Location = new System.Drawing.Point(107, 55);
            this.lbl_SaleMaxVol.Name = "lbl_SaleMaxVol";
            this.lbl_SaleMaxVol.Size = new System.Drawing.Size(91, 12);
            this.lbl_SaleMaxVol.TabIndex = 27;
            this.lbl_SaleMaxVol.Text = "label3";
            this.lbl_SaleMaxVol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_BuyMaxVol
            // 
            this.lbl_BuyMaxVol.Location = new System.Drawing.Point(9, 55);
            this.lbl_BuyMaxVol.Name = "lbl_BuyMaxVol";
            this.lbl_BuyMaxVol.Size = new System.Drawing.Size(94, 12);
            this.lbl_BuyMaxVol.TabIndex = 26;
            this.lbl_BuyMaxVol.Text = "label2";
            this.lbl_BuyMaxVol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_exchange
            // 
            this.label_exchange.AutoSize = true;
            this.label_exchange.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_exchange.Location = new System.Drawing.Point(88, 0);
            this.label_exchange.Margin = new System.Windows.Forms.Padding(0);
            this.label_exchange.Name = "label_exchange";
            this.label_exchange.Size = new System.Drawing.Size(41, 24);
            this.label_exchange.TabIndex = 34;
            this.label_exchange.Text = "交易所";
            this.label_exchange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.comboBox_exchange.DropDownWidth = 60;
            this.comboBox_exchange.IsDroppedDown = false;
            this.comboBox_exchange.Location = new System.Drawing.Point(88, 24);
            this.comboBox_exchange.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_exchange.MaxDropDownItems = 8;
            this.comboBox_exchange.Name = "comboBox_exchange";
            this.comboBox_exchange.ReadOnly = false;
            this.comboBox_exchange.SelectedIndex = -1;
            this.comboBox_exchange.SelectedItem = null;
            this.comboBox_exchange.Size = new System.Drawing.Size(60, 22);
            this.comboBox_exchange.Soreted = false;
            this.comboBox_exchange.TabIndex = 65;
            this.comboBox_exchange.SelectedIndexChanged += new System.EventHandler(this.comboBox_exchange_SelectedIndexChanged);
            // 
            // textBox_direct
            // 
            this.textBox_direct.BackColor = System.Drawing.Color.Black;
            this.textBox_direct.BorderColor = System.Drawing.Color.Silver;
            this.textBox_direct.CanFuShu = false;
            this.textBox_direct.IsIntData = true;
            this.textBox_direct.Location = new System.Drawing.Point(322, 24);
            this.textBox_direct.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_direct.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_direct.MouseWheelChangeValue = false;
            this.textBox_direct.MultiLine = false;
            this.textBox_direct.Name = "textBox_direct";
            this.textBox_direct.needSelectAll = true;
            this.textBox_direct.PassworChar = '\0';
            this.textBox_direct.ReadOnly = false;
            this.textBox_direct.Size = new System.Drawing.Size(39, 22);
            this.textBox_direct.stockInfo = null;
            this.textBox_direct.TabIndex = 68;
            this.textBox_direct.UserControlValueChanged += new BaseLib.ZDTextBoxBack.TextBoxChangedHandle(this.textBox_direct_UserControlValueChanged);
            this.textBox_direct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_direct_KeyPress);
            this.textBox_direct.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_direct_KeyUp);
            this.textBox_direct.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_direct_MouseDoubleClick);
            // 
            // comboBox_OrderType_Spot_Buy
            // 
            this.comboBox_OrderType_Spot_Buy.arc = 4;
            this.comboBox_OrderType_Spot_Buy.BackColor = System.Drawing.Color.White;
            this.comboBox_OrderType_Spot_Buy.Color1 = System.Drawing.Color.White;
            this.comboBox_OrderType_Spot_Buy.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_OrderType_Spot_Buy.Color3 = System.Drawing.Color.White;
            this.comboBox_OrderType_Spot_Buy.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_OrderType_Spot_Buy.ColorBorder = System.Drawing.Color.White;
            this.comboBox_OrderType_Spot_Buy.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_OrderType_Spot_Buy.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_OrderType_Spot_Buy.DropDownHeight = 200;
            this.comboBox_OrderType_Spot_Buy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OrderType_Spot_Buy.DropDownWidth = 79;
            this.comboBox_OrderType_Spot_Buy.IsDroppedDown = false;
            this.comboBox_OrderType_Spot_Buy.Location = new System.Drawing.Point(421, 24);
            this.comboBox_OrderType_Spot_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_OrderType_Spot_Buy.MaxDropDownItems = 8;
            this.comboBox_OrderType_Spot_Buy.Name = "comboBox_OrderType_Spot_Buy";
            this.comboBox_OrderType_Spot_Buy.ReadOnly = false;
            this.comboBox_OrderType_Spot_Buy.SelectedIndex = -1;
            this.comboBox_OrderType_Spot_Buy.SelectedItem = null;
            this.comboBox_OrderType_Spot_Buy.Size = new System.Drawing.Size(79, 22);
            this.comboBox_OrderType_Spot_Buy.Soreted = false;
            this.comboBox_OrderType_Spot_Buy.TabIndex = 69;
            this.comboBox_OrderType_Spot_Buy.SelectedIndexChanged += new System.EventHandler(this.comboBox_OrderType_StockCN_Buy_SelectedIndexChanged);
            // 
            // textBox_StockHK_Name
            // 
            this.textBox_StockHK_Name.AutoSize = true;
            this.textBox_StockHK_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_StockHK_Name.Location = new System.Drawing.Point(148, 48);
            this.textBox_StockHK_Name.Margin = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.textBox_StockHK_Name.Name = "textBox_StockHK_Name";
            this.textBox_StockHK_Name.Size = new System.Drawing.Size(115, 31);
            this.textBox_StockHK_Name.TabIndex = 70;
            // 
            // zdTextBox_SpotCode
            // 
            this.zdTextBox_SpotCode.BackColor = System.Drawing.Color.Black;
            this.zdTextBox_SpotCode.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.zdTextBox_SpotCode.Location = new System.Drawing.Point(148, 24);
            this.zdTextBox_SpotCode.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_SpotCode.Name = "zdTextBox_SpotCode";
            this.zdTextBox_SpotCode.needSelectAll = true;
            this.zdTextBox_SpotCode.PopupWidth = 110;
            this.zdTextBox_SpotCode.SelectedItemBackColor = System.Drawing.SystemColors.Highlight;
            this.zdTextBox_SpotCode.SelectedItemForeColor = System.Drawing.SystemColors.HighlightText;
            this.zdTextBox_SpotCode.Size = new System.Drawing.Size(118, 22);
            this.zdTextBox_SpotCode.TabIndex = 71;
            this.zdTextBox_SpotCode.UserControlValueChanged += new BaseLib.Input.ZDTextBox.TextBoxChangedHandle(this.zdTextBox_SpotCode_UserControlValueChanged);
            this.zdTextBox_SpotCode.Enter += new System.EventHandler(this.zdTextBox_SpotCode_Enter);
            this.zdTextBox_SpotCode.Leave += new System.EventHandler(this.zdTextBox_SpotCode_Leave);
            // 
            // label_orderQty
            // 
            this.label_orderQty.AutoSize = true;
            this.label_orderQty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_orderQty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_orderQty.Location = new System.Drawing.Point(588, 46);
            this.label_orderQty.Name = "label_orderQty";
            this.label_orderQty.Size = new System.Drawing.Size(89, 33);
            this.label_orderQty.TabIndex = 72;
            this.label_orderQty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_KaiPing_Spot
            // 
            this.comboBox_KaiPing_Spot.arc = 4;
            this.comboBox_KaiPing_Spot.BackColor = System.Drawing.Color.White;
            this.comboBox_KaiPing_Spot.Color1 = System.Drawing.Color.White;
            this.comboBox_KaiPing_Spot.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_KaiPing_Spot.Color3 = System.Drawing.Color.White;
            this.comboBox_KaiPing_Spot.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_KaiPing_Spot.ColorBorder = System.Drawing.Color.White;
            this.comboBox_KaiPing_Spot.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_KaiPing_Spot.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_KaiPing_Spot.DropDownHeight = 200;
            this.comboBox_KaiPing_Spot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_KaiPing_Spot.DropDownWidth = 60;
            this.comboBox_KaiPing_Spot.IsDroppedDown = false;
            this.comboBox_KaiPing_Spot.Location = new System.Drawing.Point(361, 24);
            this.comboBox_KaiPing_Spot.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_KaiPing_Spot.MaxDropDownItems = 8;
            this.comboBox_KaiPing_Spot.Name = "comboBox_KaiPing_Spot";
            this.comboBox_KaiPing_Spot.ReadOnly = false;
            this.comboBox_KaiPing_Spot.SelectedIndex = -1;
            this.comboBox_KaiPing_Spot.SelectedItem = null;
            this.comboBox_KaiPing_Spot.Size = new System.Drawing.Size(60, 22);
            this.comboBox_KaiPing_Spot.Soreted = false;
            this.comboBox_KaiPing_Spot.TabIndex = 115;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(90, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1095, 247);
            this.panel1.TabIndex = 16;
            // 
            // switchMenu1
            // 
            this.switchMenu1.Dock = System.Windows.Forms.DockStyle.Left;
            this.switchMenu1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.switchMenu1.Location = new System.Drawing.Point(0, 0);
            this.switchMenu1.Margin = new System.Windows.Forms.Padding(4);
            this.switchMenu1.Name = "switchMenu1";
            this.switchMenu1.SelectedMenuType = BaseLib.SwitchMenu.MenuType.Trade;
            this.switchMenu1.SelectedName = "TradeSpotGoldOld";
            this.switchMenu1.Size = new System.Drawing.Size(90, 247);
            this.switchMenu1.TabIndex = 45;
            this.switchMenu1.MenuItemClick += new BaseLib.InfoEvent.InfoEventHander(this.switchMenu1_MenuItemClick);
            // 
            // FormTradeSpotGoldOld
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1185, 247);
            this.Controls.Add(this.panel_trade);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.switchMenu1);
            this.ForeColor = System.Drawing.Color.Silver;
            this.KeyPreview = true;
            this.Name = "FormTradeSpotGoldOld";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "黄金现货交易";
            this.ToolTipText = "";
            this.Activated += new System.EventHandler(this.FormTradeSpotOld_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTradeSpotOld_FormClosing);
            this.Load += new System.EventHandler(this.FormTradeSpotOld_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormTradeSpotOld_KeyDown);
            this.panel_trade.ResumeLayout(false);
            this.FormTradeTable_TradeFutures_Buy.ResumeLayout(false);
            this.FormTradeTable_TradeFutures_Buy.PerformLayout();
            this.panel_quickorder.ResumeLayout(false);
            this.panel_quickorder.PerformLayout();
            this.panel_quickorder_num.ResumeLayout(false);
            this.panel_quickorder_rate.ResumeLayout(false);
            this.panel_OrderQuantity.ResumeLayout(false);
            this.panel_OrderPrice.ResumeLayout(false);
            this.panel_trade_btn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel_trade;
        private System.Windows.Forms.TableLayoutPanel FormTradeTable_TradeFutures_Buy;
        private System.Windows.Forms.Label label_Code;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.Label label_direct;
        private System.Windows.Forms.Label label_orderType_price;
        private System.Windows.Forms.Label label_orderPrice;
        private System.Windows.Forms.Panel panel_OrderQuantity;
        private System.Windows.Forms.Panel panel_OrderPrice;
        private System.Windows.Forms.Label label_orderQuantity;
        private BaseLib.ZDCheckBoxEX checkBox_FollowPrice;
        private System.Windows.Forms.Panel panel_trade_btn;
        private System.Windows.Forms.Label label_exchange;
        private BaseLib.ZDCheckBoxEX checkBox_quick_order_stockCN;
        private System.Windows.Forms.Panel panel_quickorder;
        private System.Windows.Forms.Panel panel1;
        private BaseLib.ZDComboBoxBack comboBox_exchange;
        private BaseLib.ZDTextBoxBack textBox_direct;
        private BaseLib.ZDComboBoxBack comboBox_OrderType_Spot_Buy;
        private BaseLib.ZDTextBoxWithUpDown textBox_OrderPrice;
        private BaseLib.ZDTextBoxWithUpDown textBox_orderQuantity;
        private BaseLib.ZDButton zdButton_buy;
        private BaseLib.ZDButton zdButton_sale;
        private System.Windows.Forms.Label textBox_StockHK_Name;
        private BaseLib.Input.ZDTextBox zdTextBox_SpotCode;
        private System.Windows.Forms.Label label_orderQty;
        private BaseLib.SwitchMenu switchMenu1;
        private System.Windows.Forms.Panel panel_quickorder_num;
        private System.Windows.Forms.Panel panel_quickorder_rate;
        private BaseLib.ZDTextBoxWithUpDown textBox_quickorder_rate;
        private System.Windows.Forms.Label lbl_Multiple;
        private System.Windows.Forms.Label lbl_BuyMaxVol;
        private System.Windows.Forms.Label lbl_SaleMaxVol;
        private System.Windows.Forms.Label label_kaiping;
        private BaseLib.ZDComboBoxBack comboBox_KaiPing_Spot;
        private BaseLib.ZDScrollBar.ColoredHScrollBar hScrollbar;
    }
}
