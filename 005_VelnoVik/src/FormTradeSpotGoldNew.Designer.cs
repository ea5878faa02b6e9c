namespace VelnoVik
{
    partial class FormTradeSpotGoldNew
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
            this.panel_trade = new System.Windows.Forms.Panel();
            this.panel_trade_btn = new System.Windows.Forms.Panel();
            this.zdButton_buy = new BaseLib.ZDButton();
            this.lbl_SaleMaxVol = new System.Windows.Forms.Label();
            this.lbl_BuyMaxVol = new System.Windows.Forms.Label();
            this.zdButton_sale = new BaseLib.ZDButton();
            this.FormTradeTable_TradeFutures_Buy = new System.Windows.Forms.TableLayoutPanel();
            this.panel_quickorder = new System.Windows.Forms.Panel();
            this.panel_quickorder_num = new System.Windows.Forms.Panel();
            this.panel_quickorder_rate = new System.Windows.Forms.Panel();
            this.textBox_quickorder_rate = new BaseLib.ZDTextBoxWithUpDown();
            this.lbl_Multiple = new System.Windows.Forms.Label();
            this.checkBox_quick_order_stockCN = new BaseLib.ZDCheckBoxEX();
            this.lbl_Exit = new System.Windows.Forms.LinkLabel();
            this.label_Code = new System.Windows.Forms.Label();
            this.label_direct = new System.Windows.Forms.Label();
            this.label_orderType_price = new System.Windows.Forms.Label();
            this.label_orderPrice = new System.Windows.Forms.Label();
            this.panel_OrderQuantity = new System.Windows.Forms.Panel();
            this.textBox_orderQuantity = new BaseLib.ZDTextBoxWithUpDown();
            this.label_orderQuantity = new System.Windows.Forms.Label();
            this.checkBox_FollowPrice = new BaseLib.ZDCheckBoxEX();
            this.label_exchange = new System.Windows.Forms.Label();
            this.label_orderQty = new System.Windows.Forms.Label();
            this.comboBox_exchange = new BaseLib.ZDComboBoxBack();
            this.textBox_direct = new BaseLib.ZDTextBoxBack();
            this.comboBox_OrderType_Spot_Buy = new BaseLib.ZDComboBoxBack();
            this.panel_OrderPrice = new System.Windows.Forms.Panel();
            this.textBox_OrderPrice = new BaseLib.ZDTextBoxWithUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.zdTextBox_StockCNCode = new BaseLib.Input.ZDTextBox();
            this.textBox_StockHK_Name = new System.Windows.Forms.Label();
            this.label_kaiping = new System.Windows.Forms.Label();
            this.comboBox_KaiPing_Spot = new BaseLib.ZDComboBoxBack();
            this.comboBox_commondity = new BaseLib.ZDComboBoxBack();
            this.switchMenu1 = new BaseLib.SwitchMenu();
            this.panel_trade.SuspendLayout();
            this.panel_trade_btn.SuspendLayout();
            this.FormTradeTable_TradeFutures_Buy.SuspendLayout();
            this.panel_quickorder.SuspendLayout();
            this.panel_quickorder_num.SuspendLayout();
            this.panel_quickorder_rate.SuspendLayout();
            this.panel_OrderQuantity.SuspendLayout();
            this.panel_OrderPrice.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_trade
            // 
            this.panel_trade.Controls.Add(this.panel_trade_btn);
            this.panel_trade.Controls.Add(this.FormTradeTable_TradeFutures_Buy);
            this.panel_trade.Controls.Add(this.comboBox_commondity);
            this.panel_trade.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_trade.Location = new System.Drawing.Point(90, 0);
            this.panel_trade.Name = "panel_trade";
            this.panel_trade.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.panel_trade.Size = new System.Drawing.Size(423, 278);
            this.panel_trade.TabIndex = 3;
            // 
            // panel_trade_btn
            // 
            this.panel_trade_btn.Controls.Add(this.zdButton_buy);
            this.panel_trade_btn.Controls.Add(this.lbl_SaleMaxVol);
            this.panel_trade_btn.Controls.Add(this.lbl_BuyMaxVol);
            this.panel_trade_btn.Controls.Add(this.zdButton_sale);
            this.panel_trade_btn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_trade_btn.Location = new System.Drawing.Point(0, 199);
            this.panel_trade_btn.Name = "panel_trade_btn";
            this.panel_trade_btn.Size = new System.Drawing.Size(423, 79);
            this.panel_trade_btn.TabIndex = 67;
            // 
            // zdButton_buy
            // 
            this.zdButton_buy.alpha = 240;
            this.zdButton_buy.arc = 6;
            this.zdButton_buy.BorderColor = System.Drawing.Color.FromArgb(240, 192, 192, 192);
            this.zdButton_buy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_buy.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdButton_buy.Location = new System.Drawing.Point(22, 4);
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
            this.lbl_SaleMaxVol.Location = new System.Drawing.Point(129, 57);
            this.lbl_SaleMaxVol.Name = "lbl_SaleMaxVol";
            this.lbl_SaleMaxVol.Size = new System.Drawing.Size(88, 12);
            this.lbl_SaleMaxVol.TabIndex = 27;
            this.lbl_SaleMaxVol.Text = "label3";
            this.lbl_SaleMaxVol.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbl_BuyMaxVol
            // 
            this.lbl_BuyMaxVol.Location = new System.Drawing.Point(6, 57);
            this.lbl_BuyMaxVol.Name = "lbl_BuyMaxVol";
            this.lbl_BuyMaxVol.Size = new System.Drawing.Size(122, 12);
            this.lbl_BuyMaxVol.TabIndex = 26;
            this.lbl_BuyMaxVol.Text = "label2";
            this.lbl_BuyMaxVol.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // zdButton_sale
            // 
            this.zdButton_sale.alpha = 240;
            this.zdButton_sale.arc = 6;
            this.zdButton_sale.BorderColor = System.Drawing.Color.FromArgb(240, 192, 192, 192);
            this.zdButton_sale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_sale.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdButton_sale.Location = new System.Drawing.Point(131, 4);
            this.zdButton_sale.Name = "zdButton_sale";
            this.zdButton_sale.needDrawXuXian = false;
            this.zdButton_sale.Size = new System.Drawing.Size(86, 50);
            this.zdButton_sale.TabIndex = 0;
            this.zdButton_sale.Tag = "sale";
            this.zdButton_sale.Text = "卖(S)";
            this.zdButton_sale.UseVisualStyleBackColor = true;
            this.zdButton_sale.Click += new System.EventHandler(this.zdButton_sale_Click);
            // 
            // FormTradeTable_TradeFutures_Buy
            // 
            this.FormTradeTable_TradeFutures_Buy.BackColor = System.Drawing.Color.Transparent;
            this.FormTradeTable_TradeFutures_Buy.ColumnCount = 5;
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 398F));
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_quickorder, 1, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.lbl_Exit, 0, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_Code, 0, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_direct, 0, 3);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderType_price, 0, 5);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderPrice, 0, 6);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_OrderQuantity, 1, 7);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderQuantity, 0, 7);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.checkBox_FollowPrice, 2, 6);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_exchange, 0, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderQty, 2, 7);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_exchange, 1, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.textBox_direct, 1, 3);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_OrderType_Spot_Buy, 1, 5);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_OrderPrice, 1, 6);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel1, 1, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_kaiping, 0, 4);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_KaiPing_Spot, 1, 4);
            this.FormTradeTable_TradeFutures_Buy.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormTradeTable_TradeFutures_Buy.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.FormTradeTable_TradeFutures_Buy.Location = new System.Drawing.Point(0, 4);
            this.FormTradeTable_TradeFutures_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.FormTradeTable_TradeFutures_Buy.Name = "FormTradeTable_TradeFutures_Buy";
            this.FormTradeTable_TradeFutures_Buy.RowCount = 9;
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormTradeTable_TradeFutures_Buy.Size = new System.Drawing.Size(423, 195);
            this.FormTradeTable_TradeFutures_Buy.TabIndex = 9;
            // 
            // panel_quickorder
            // 
            this.FormTradeTable_TradeFutures_Buy.SetColumnSpan(this.panel_quickorder, 2);
            this.panel_quickorder.Controls.Add(this.panel_quickorder_num);
            this.panel_quickorder.Controls.Add(this.checkBox_quick_order_stockCN);
            this.panel_quickorder.Location = new System.Drawing.Point(80, 0);
            this.panel_quickorder.Margin = new System.Windows.Forms.Padding(0);
            this.panel_quickorder.Name = "panel_quickorder";
            this.panel_quickorder.Size = new System.Drawing.Size(157, 22);
            this.panel_quickorder.TabIndex = 13;
            // 
            // panel_quickorder_num
            // 
            this.panel_quickorder_num.Controls.Add(this.panel_quickorder_rate);
            this.panel_quickorder_num.Controls.Add(this.lbl_Multiple);
            this.panel_quickorder_num.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_quickorder_num.Location = new System.Drawing.Point(76, 0);
            this.panel_quickorder_num.Margin = new System.Windows.Forms.Padding(0);
            this.panel_quickorder_num.Name = "panel_quickorder_num";
            this.panel_quickorder_num.Size = new System.Drawing.Size(91, 22);
            this.panel_quickorder_num.TabIndex = 57;
            // 
            // panel_quickorder_rate
            // 
            this.panel_quickorder_rate.Controls.Add(this.textBox_quickorder_rate);
            this.panel_quickorder_rate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_quickorder_rate.Location = new System.Drawing.Point(31, 0);
            this.panel_quickorder_rate.Margin = new System.Windows.Forms.Padding(0);
            this.panel_quickorder_rate.Name = "panel_quickorder_rate";
            this.panel_quickorder_rate.Size = new System.Drawing.Size(60, 22);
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
            this.textBox_quickorder_rate.Location = new System.Drawing.Point(0, 0);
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
            this.textBox_quickorder_rate.Size = new System.Drawing.Size(41, 22);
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
            this.lbl_Multiple.Size = new System.Drawing.Size(31, 22);
            this.lbl_Multiple.TabIndex = 45;
            this.lbl_Multiple.Text = "倍数";
            this.lbl_Multiple.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBox_quick_order_stockCN
            // 
            this.checkBox_quick_order_stockCN.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBox_quick_order_stockCN.Location = new System.Drawing.Point(0, 0);
            this.checkBox_quick_order_stockCN.Name = "checkBox_quick_order_stockCN";
            this.checkBox_quick_order_stockCN.Size = new System.Drawing.Size(76, 22);
            this.checkBox_quick_order_stockCN.TabIndex = 44;
            this.checkBox_quick_order_stockCN.Text = "快速下单";
            this.checkBox_quick_order_stockCN.UseVisualStyleBackColor = true;
            this.checkBox_quick_order_stockCN.Click += new System.EventHandler(this.checkBox_quick_order_stockCN_Click);
            // 
            // lbl_Exit
            // 
            this.lbl_Exit.AutoSize = true;
            this.lbl_Exit.LinkColor = System.Drawing.Color.Red;
            this.lbl_Exit.Location = new System.Drawing.Point(3, 0);
            this.lbl_Exit.Name = "lbl_Exit";
            this.lbl_Exit.Size = new System.Drawing.Size(53, 12);
            this.lbl_Exit.TabIndex = 14;
            this.lbl_Exit.TabStop = true;
            this.lbl_Exit.Text = "退出交易";
            this.lbl_Exit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_Exit_MouseClick);
            // 
            // label_Code
            // 
            this.label_Code.AutoSize = true;
            this.label_Code.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Code.Location = new System.Drawing.Point(3, 51);
            this.label_Code.Margin = new System.Windows.Forms.Padding(3);
            this.label_Code.Name = "label_Code";
            this.label_Code.Size = new System.Drawing.Size(74, 18);
            this.label_Code.TabIndex = 45;
            this.label_Code.Text = "证券代码";
            this.label_Code.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_direct
            // 
            this.label_direct.AutoSize = true;
            this.label_direct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_direct.Location = new System.Drawing.Point(3, 75);
            this.label_direct.Margin = new System.Windows.Forms.Padding(3);
            this.label_direct.Name = "label_direct";
            this.label_direct.Size = new System.Drawing.Size(74, 18);
            this.label_direct.TabIndex = 46;
            this.label_direct.Text = "买/卖";
            this.label_direct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_orderType_price
            // 
            this.label_orderType_price.AutoSize = true;
            this.label_orderType_price.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_orderType_price.Location = new System.Drawing.Point(3, 123);
            this.label_orderType_price.Margin = new System.Windows.Forms.Padding(3);
            this.label_orderType_price.Name = "label_orderType_price";
            this.label_orderType_price.Size = new System.Drawing.Size(74, 18);
            this.label_orderType_price.TabIndex = 47;
            this.label_orderType_price.Text = "报价方式";
            this.label_orderType_price.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_orderPrice
            // 
            this.label_orderPrice.AutoSize = true;
            this.label_orderPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_orderPrice.Location = new System.Drawing.Point(3, 147);
            this.label_orderPrice.Margin = new System.Windows.Forms.Padding(3);
            this.label_orderPrice.Name = "label_orderPrice";
            this.label_orderPrice.Size = new System.Drawing.Size(74, 18);
            this.label_orderPrice.TabIndex = 48;
            this.label_orderPrice.Text = "委托价格";
            this.label_orderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_OrderQuantity
            // 
            this.panel_OrderQuantity.Controls.Add(this.textBox_orderQuantity);
            this.panel_OrderQuantity.Location = new System.Drawing.Point(80, 168);
            this.panel_OrderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.panel_OrderQuantity.Name = "panel_OrderQuantity";
            this.panel_OrderQuantity.Size = new System.Drawing.Size(95, 20);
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
            this.textBox_orderQuantity.Size = new System.Drawing.Size(95, 20);
            this.textBox_orderQuantity.stockInfo = null;
            this.textBox_orderQuantity.TabIndex = 32;
            this.textBox_orderQuantity.Enter += new System.EventHandler(this.textBox_orderQuantity_Enter);
            this.textBox_orderQuantity.Leave += new System.EventHandler(this.textBox_orderQuantity_Leave);
            this.textBox_orderQuantity.UserControlValueChanged += new BaseLib.ZDTextBoxWithUpDown.TextBoxChangedHandle(this.textBox_orderQuantity_UserControlValueChanged);
            // 
            // label_orderQuantity
            // 
            this.label_orderQuantity.AutoSize = true;
            this.label_orderQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_orderQuantity.Location = new System.Drawing.Point(3, 171);
            this.label_orderQuantity.Margin = new System.Windows.Forms.Padding(3);
            this.label_orderQuantity.Name = "label_orderQuantity";
            this.label_orderQuantity.Size = new System.Drawing.Size(74, 18);
            this.label_orderQuantity.TabIndex = 49;
            this.label_orderQuantity.Text = "委托数量";
            this.label_orderQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBox_FollowPrice
            // 
            this.checkBox_FollowPrice.AutoSize = true;
            this.checkBox_FollowPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBox_FollowPrice.Location = new System.Drawing.Point(176, 144);
            this.checkBox_FollowPrice.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_FollowPrice.Name = "checkBox_FollowPrice";
            this.checkBox_FollowPrice.Size = new System.Drawing.Size(48, 24);
            this.checkBox_FollowPrice.TabIndex = 38;
            this.checkBox_FollowPrice.Text = "跟价";
            this.checkBox_FollowPrice.UseVisualStyleBackColor = true;
            this.checkBox_FollowPrice.CheckedChanged += new System.EventHandler(this.checkBox_FollowPrice_CheckedChanged);
            // 
            // label_exchange
            // 
            this.label_exchange.AutoSize = true;
            this.label_exchange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_exchange.Location = new System.Drawing.Point(3, 27);
            this.label_exchange.Margin = new System.Windows.Forms.Padding(3);
            this.label_exchange.Name = "label_exchange";
            this.label_exchange.Size = new System.Drawing.Size(74, 18);
            this.label_exchange.TabIndex = 34;
            this.label_exchange.Text = "交易所";
            this.label_exchange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_orderQty
            // 
            this.label_orderQty.AutoSize = true;
            this.label_orderQty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_orderQty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_orderQty.Location = new System.Drawing.Point(179, 168);
            this.label_orderQty.Name = "label_orderQty";
            this.label_orderQty.Size = new System.Drawing.Size(78, 24);
            this.label_orderQty.TabIndex = 72;
            this.label_orderQty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.comboBox_exchange.Location = new System.Drawing.Point(80, 24);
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
            this.textBox_direct.Location = new System.Drawing.Point(80, 72);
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
            this.comboBox_OrderType_Spot_Buy.Location = new System.Drawing.Point(80, 120);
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
            // panel_OrderPrice
            // 
            this.panel_OrderPrice.Controls.Add(this.textBox_OrderPrice);
            this.panel_OrderPrice.Location = new System.Drawing.Point(80, 144);
            this.panel_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.panel_OrderPrice.Name = "panel_OrderPrice";
            this.panel_OrderPrice.Size = new System.Drawing.Size(96, 20);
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
            this.textBox_OrderPrice.IsIntData = false;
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
            this.textBox_OrderPrice.Size = new System.Drawing.Size(95, 20);
            this.textBox_OrderPrice.stockInfo = null;
            this.textBox_OrderPrice.TabIndex = 32;
            // 
            // panel1
            // 
            this.FormTradeTable_TradeFutures_Buy.SetColumnSpan(this.panel1, 3);
            this.panel1.Controls.Add(this.zdTextBox_StockCNCode);
            this.panel1.Controls.Add(this.textBox_StockHK_Name);
            this.panel1.Location = new System.Drawing.Point(80, 48);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(278, 24);
            this.panel1.TabIndex = 73;
            // 
            // zdTextBox_StockCNCode
            // 
            this.zdTextBox_StockCNCode.BackColor = System.Drawing.Color.Black;
            this.zdTextBox_StockCNCode.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.zdTextBox_StockCNCode.Location = new System.Drawing.Point(0, 0);
            this.zdTextBox_StockCNCode.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_StockCNCode.Name = "zdTextBox_StockCNCode";
            this.zdTextBox_StockCNCode.needSelectAll = true;
            this.zdTextBox_StockCNCode.PopupWidth = 72;
            this.zdTextBox_StockCNCode.SelectedItemBackColor = System.Drawing.SystemColors.Highlight;
            this.zdTextBox_StockCNCode.SelectedItemForeColor = System.Drawing.SystemColors.HighlightText;
            this.zdTextBox_StockCNCode.Size = new System.Drawing.Size(80, 22);
            this.zdTextBox_StockCNCode.TabIndex = 71;
            this.zdTextBox_StockCNCode.UserControlValueChanged += new BaseLib.Input.ZDTextBox.TextBoxChangedHandle(this.zdTextBox_StockCNCode_UserControlValueChanged);
            this.zdTextBox_StockCNCode.Enter += new System.EventHandler(this.zdTextBox_StockCNCode_Enter);
            this.zdTextBox_StockCNCode.Leave += new System.EventHandler(this.zdTextBox_StockCNCode_Leave);
            // 
            // textBox_StockHK_Name
            // 
            this.textBox_StockHK_Name.Location = new System.Drawing.Point(85, 0);
            this.textBox_StockHK_Name.Margin = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.textBox_StockHK_Name.Name = "textBox_StockHK_Name";
            this.textBox_StockHK_Name.Size = new System.Drawing.Size(182, 22);
            this.textBox_StockHK_Name.TabIndex = 70;
            this.textBox_StockHK_Name.Text = "textBox_StockHK_Name";
            this.textBox_StockHK_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_kaiping
            // 
            this.label_kaiping.AutoSize = true;
            this.label_kaiping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_kaiping.Location = new System.Drawing.Point(3, 99);
            this.label_kaiping.Margin = new System.Windows.Forms.Padding(3);
            this.label_kaiping.Name = "label_kaiping";
            this.label_kaiping.Size = new System.Drawing.Size(74, 18);
            this.label_kaiping.TabIndex = 74;
            this.label_kaiping.Text = "开/平";
            this.label_kaiping.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.comboBox_KaiPing_Spot.Location = new System.Drawing.Point(80, 96);
            this.comboBox_KaiPing_Spot.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_KaiPing_Spot.MaxDropDownItems = 8;
            this.comboBox_KaiPing_Spot.Name = "comboBox_KaiPing_Spot";
            this.comboBox_KaiPing_Spot.ReadOnly = false;
            this.comboBox_KaiPing_Spot.SelectedIndex = -1;
            this.comboBox_KaiPing_Spot.SelectedItem = null;
            this.comboBox_KaiPing_Spot.Size = new System.Drawing.Size(60, 22);
            this.comboBox_KaiPing_Spot.Soreted = false;
            this.comboBox_KaiPing_Spot.TabIndex = 116;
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
            this.comboBox_commondity.DropDownWidth = 79;
            this.comboBox_commondity.IsDroppedDown = false;
            this.comboBox_commondity.Location = new System.Drawing.Point(289, 206);
            this.comboBox_commondity.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_commondity.MaxDropDownItems = 8;
            this.comboBox_commondity.Name = "comboBox_commondity";
            this.comboBox_commondity.ReadOnly = false;
            this.comboBox_commondity.SelectedIndex = -1;
            this.comboBox_commondity.SelectedItem = null;
            this.comboBox_commondity.Size = new System.Drawing.Size(79, 22);
            this.comboBox_commondity.Soreted = false;
            this.comboBox_commondity.TabIndex = 66;
            this.comboBox_commondity.Visible = false;
            this.comboBox_commondity.SelectedIndexChanged += new System.EventHandler(this.comboBox_commondity_SelectedIndexChanged);
            // 
            // switchMenu1
            // 
            this.switchMenu1.Dock = System.Windows.Forms.DockStyle.Left;
            this.switchMenu1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.switchMenu1.Location = new System.Drawing.Point(0, 0);
            this.switchMenu1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.switchMenu1.Name = "switchMenu1";
            this.switchMenu1.SelectedMenuType = BaseLib.SwitchMenu.MenuType.TradeNew;
            this.switchMenu1.SelectedName = "TradeSpotGoldNew";
            this.switchMenu1.Size = new System.Drawing.Size(90, 444);
            this.switchMenu1.TabIndex = 45;
            this.switchMenu1.MenuItemClick += new BaseLib.InfoEvent.InfoEventHander(this.switchMenu1_MenuItemClick);
            // 
            // FormTradeSpotGoldNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(513, 444);
            this.Controls.Add(this.panel_trade);
            this.Controls.Add(this.switchMenu1);
            this.ForeColor = System.Drawing.Color.Silver;
            this.KeyPreview = true;
            this.Name = "FormTradeSpotGoldNew";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "黄金现货交易";
            this.ToolTipText = "";
            this.Activated += new System.EventHandler(this.FormTradeStockCNOld_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTradeStockCNOld_FormClosing);
            this.Load += new System.EventHandler(this.FormTradeStockCNOld_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormTradeStockCNOld_KeyDown);
            this.panel_trade.ResumeLayout(false);
            this.panel_trade_btn.ResumeLayout(false);
            this.FormTradeTable_TradeFutures_Buy.ResumeLayout(false);
            this.FormTradeTable_TradeFutures_Buy.PerformLayout();
            this.panel_quickorder.ResumeLayout(false);
            this.panel_quickorder_num.ResumeLayout(false);
            this.panel_quickorder_rate.ResumeLayout(false);
            this.panel_OrderQuantity.ResumeLayout(false);
            this.panel_OrderPrice.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel_trade;
        private System.Windows.Forms.TableLayoutPanel FormTradeTable_TradeFutures_Buy;
        private System.Windows.Forms.Label label_Code;
        private System.Windows.Forms.Label label_direct;
        private System.Windows.Forms.Label label_orderType_price;
        private System.Windows.Forms.Label label_orderPrice;
        private System.Windows.Forms.Panel panel_OrderQuantity;
        private System.Windows.Forms.Panel panel_OrderPrice;
        private System.Windows.Forms.Label label_orderQuantity;
        private BaseLib.ZDCheckBoxEX checkBox_FollowPrice;
        private System.Windows.Forms.Label label_exchange;
        private BaseLib.ZDCheckBoxEX checkBox_quick_order_stockCN;
        private System.Windows.Forms.Panel panel_quickorder;
        private System.Windows.Forms.LinkLabel lbl_Exit;
        private BaseLib.ZDComboBoxBack comboBox_exchange;
        private BaseLib.ZDComboBoxBack comboBox_commondity;
        private BaseLib.ZDTextBoxBack textBox_direct;
        private BaseLib.ZDComboBoxBack comboBox_OrderType_Spot_Buy;
        private BaseLib.ZDTextBoxWithUpDown textBox_OrderPrice;
        private BaseLib.ZDTextBoxWithUpDown textBox_orderQuantity;
        private BaseLib.ZDButton zdButton_buy;
        private BaseLib.ZDButton zdButton_sale;
        private System.Windows.Forms.Label textBox_StockHK_Name;
        private BaseLib.Input.ZDTextBox zdTextBox_StockCNCode;
        private System.Windows.Forms.Label label_orderQty;
        private BaseLib.SwitchMenu switchMenu1;
        private System.Windows.Forms.Panel panel_quickorder_num;
        private System.Windows.Forms.Panel panel_quickorder_rate;
        private BaseLib.ZDTextBoxWithUpDown textBox_quickorder_rate;
        private System.Windows.Forms.Label lbl_Multiple;
        private System.Windows.Forms.Label lbl_BuyMaxVol;
        private System.Windows.Forms.Label lbl_SaleMaxVol;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel_trade_btn;
        private System.Windows.Forms.Label label_kaiping;
        private BaseLib.ZDComboBoxBack comboBox_KaiPing_Spot;
    }
}
