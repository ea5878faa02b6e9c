namespace VelnoVik
{
    partial class FormTradeStockNew
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTradeStockNew));
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.textBox_StockHK_Name = new System.Windows.Forms.Label();
            this.zdTextBox_Code = new BaseLib.Input.ZDTextBox();
            this.panel_trade = new System.Windows.Forms.Panel();
            this.panel_trade_btn = new System.Windows.Forms.Panel();
            this.zdButton_shortSell = new BaseLib.ZDButton();
            this.lbl_ClearShortSellMaxVol = new System.Windows.Forms.Label();
            this.lbl_ShortSellMaxVol = new System.Windows.Forms.Label();
            this.zdButton_clearShortSell = new BaseLib.ZDButton();
            this.zdButton_sale = new BaseLib.ZDButton();
            this.lbl_SaleMaxVol = new System.Windows.Forms.Label();
            this.lbl_BuyMaxVol = new System.Windows.Forms.Label();
            this.zdButton_buy = new BaseLib.ZDButton();
            this.label_max_ordervol = new System.Windows.Forms.Label();
            this.FormTradeTable_TradeFutures_Buy = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox_OrderType_StockHK_Buy = new BaseLib.ZDComboBoxBack();
            this.comboBox_StockType_Deposit = new BaseLib.ZDComboBoxBack();
            this.panel3 = new System.Windows.Forms.Panel();
            this.checkBox_quick_order_stockHK = new BaseLib.ZDCheckBoxEX();
            this.panel_quickorder_num = new System.Windows.Forms.Panel();
            this.textBox_quickorder_rate = new BaseLib.ZDTextBoxWithUpDown();
            this.lbl_Multiple = new System.Windows.Forms.Label();
            this.panel_OrderQuantity = new System.Windows.Forms.Panel();
            this.textBox_orderQuantity = new BaseLib.ZDTextBoxWithUpDown();
            this.label_orderQty = new System.Windows.Forms.Label();
            this.panel_OrderPrice = new System.Windows.Forms.Panel();
            this.checkBox_FollowPrice = new BaseLib.ZDCheckBoxEX();
            this.textBox_OrderPrice = new BaseLib.ZDTextBoxWithUpDown();
            this.label_orderQuantity = new System.Windows.Forms.Label();
            this.label_orderPrice = new System.Windows.Forms.Label();
            this.label_orderType_price = new System.Windows.Forms.Label();
            this.lbl_Exit = new System.Windows.Forms.LinkLabel();
            this.label_Code = new System.Windows.Forms.Label();
            this.label_direct = new System.Windows.Forms.Label();
            this.textBox_direct = new BaseLib.ZDTextBoxBack();
            this.label_stockType = new System.Windows.Forms.Label();
            this.switchMenu1 = new BaseLib.SwitchMenu();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel_trade.SuspendLayout();
            this.panel_trade_btn.SuspendLayout();
            this.FormTradeTable_TradeFutures_Buy.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel_quickorder_num.SuspendLayout();
            this.panel_OrderQuantity.SuspendLayout();
            this.panel_OrderPrice.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.FormTradeTable_TradeFutures_Buy.SetColumnSpan(this.panel2, 2);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.zdTextBox_Code);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(80, 50);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(286, 25);
            this.panel2.TabIndex = 17;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.textBox_StockHK_Name);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(71, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(215, 25);
            this.panel4.TabIndex = 65;
            // 
            // textBox_StockHK_Name
            // 
            this.textBox_StockHK_Name.AutoSize = true;
            this.textBox_StockHK_Name.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBox_StockHK_Name.Location = new System.Drawing.Point(0, 2);
            this.textBox_StockHK_Name.Margin = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.textBox_StockHK_Name.Name = "textBox_StockHK_Name";
            this.textBox_StockHK_Name.Size = new System.Drawing.Size(145, 17);
            this.textBox_StockHK_Name.TabIndex = 66;
            this.textBox_StockHK_Name.Text = "textBox_StockHK_Name";
            // 
            // zdTextBox_Code
            // 
            this.zdTextBox_Code.BackColor = System.Drawing.Color.Black;
            this.zdTextBox_Code.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.zdTextBox_Code.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.zdTextBox_Code.IsShowDropDownButton = false;
            this.zdTextBox_Code.Location = new System.Drawing.Point(1, 0);
            this.zdTextBox_Code.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_Code.Name = "zdTextBox_Code";
            this.zdTextBox_Code.needSelectAll = true;
            this.zdTextBox_Code.PopupWidth = 60;
            this.zdTextBox_Code.SelectedItemBackColor = System.Drawing.SystemColors.Highlight;
            this.zdTextBox_Code.SelectedItemForeColor = System.Drawing.SystemColors.HighlightText;
            this.zdTextBox_Code.Size = new System.Drawing.Size(68, 22);
            this.zdTextBox_Code.TabIndex = 64;
            this.zdTextBox_Code.Tag = "HK";
            this.zdTextBox_Code.UserControlValueChanged += new BaseLib.Input.ZDTextBox.TextBoxChangedHandle(this.zdTextBox_Code_UserControlValueChanged);
            this.zdTextBox_Code.Enter += new System.EventHandler(this.zdTextBox_Code_Enter);
            this.zdTextBox_Code.Leave += new System.EventHandler(this.zdTextBox_Code_Leave);
            // 
            // panel_trade
            // 
            this.panel_trade.Controls.Add(this.panel_trade_btn);
            this.panel_trade.Controls.Add(this.label_max_ordervol);
            this.panel_trade.Controls.Add(this.FormTradeTable_TradeFutures_Buy);
            this.panel_trade.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_trade.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_trade.Location = new System.Drawing.Point(90, 0);
            this.panel_trade.Name = "panel_trade";
            this.panel_trade.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.panel_trade.Size = new System.Drawing.Size(335, 355);
            this.panel_trade.TabIndex = 2;
            // 
            // panel_trade_btn
            // 
            this.panel_trade_btn.Controls.Add(this.zdButton_shortSell);
            this.panel_trade_btn.Controls.Add(this.lbl_ClearShortSellMaxVol);
            this.panel_trade_btn.Controls.Add(this.lbl_ShortSellMaxVol);
            this.panel_trade_btn.Controls.Add(this.zdButton_clearShortSell);
            this.panel_trade_btn.Controls.Add(this.zdButton_sale);
            this.panel_trade_btn.Controls.Add(this.lbl_SaleMaxVol);
            this.panel_trade_btn.Controls.Add(this.lbl_BuyMaxVol);
            this.panel_trade_btn.Controls.Add(this.zdButton_buy);
            this.panel_trade_btn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_trade_btn.Location = new System.Drawing.Point(0, 179);
            this.panel_trade_btn.Name = "panel_trade_btn";
            this.panel_trade_btn.Size = new System.Drawing.Size(335, 176);
            this.panel_trade_btn.TabIndex = 64;
            // 
            // zdButton_shortSell
            // 
            this.zdButton_shortSell.alpha = ((byte)(240));
            this.zdButton_shortSell.arc = 6;
            this.zdButton_shortSell.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.zdButton_shortSell.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_shortSell.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdButton_shortSell.Location = new System.Drawing.Point(21, 80);
            this.zdButton_shortSell.Name = "zdButton_shortSell";
            this.zdButton_shortSell.needDrawXuXian = false;
            this.zdButton_shortSell.Size = new System.Drawing.Size(92, 50);
            this.zdButton_shortSell.TabIndex = 29;
            this.zdButton_shortSell.Tag = "sale";
            this.zdButton_shortSell.Text = "卖空";
            this.zdButton_shortSell.UseVisualStyleBackColor = true;
            this.zdButton_shortSell.Click += new System.EventHandler(this.zdButton_shortSell_Click);
            // 
            // lbl_ClearShortSellMaxVol
            // 
            this.lbl_ClearShortSellMaxVol.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_ClearShortSellMaxVol.Location = new System.Drawing.Point(119, 135);
            this.lbl_ClearShortSellMaxVol.Name = "lbl_ClearShortSellMaxVol";
            this.lbl_ClearShortSellMaxVol.Size = new System.Drawing.Size(110, 17);
            this.lbl_ClearShortSellMaxVol.TabIndex = 32;
            this.lbl_ClearShortSellMaxVol.Tag = "buy";
            this.lbl_ClearShortSellMaxVol.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbl_ShortSellMaxVol
            // 
            this.lbl_ShortSellMaxVol.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_ShortSellMaxVol.Location = new System.Drawing.Point(6, 135);
            this.lbl_ShortSellMaxVol.Name = "lbl_ShortSellMaxVol";
            this.lbl_ShortSellMaxVol.Size = new System.Drawing.Size(110, 17);
            this.lbl_ShortSellMaxVol.TabIndex = 31;
            this.lbl_ShortSellMaxVol.Tag = "sale";
            this.lbl_ShortSellMaxVol.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // zdButton_clearShortSell
            // 
            this.zdButton_clearShortSell.alpha = ((byte)(240));
            this.zdButton_clearShortSell.arc = 6;
            this.zdButton_clearShortSell.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.zdButton_clearShortSell.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_clearShortSell.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdButton_clearShortSell.Location = new System.Drawing.Point(119, 80);
            this.zdButton_clearShortSell.Name = "zdButton_clearShortSell";
            this.zdButton_clearShortSell.needDrawXuXian = false;
            this.zdButton_clearShortSell.Size = new System.Drawing.Size(92, 50);
            this.zdButton_clearShortSell.TabIndex = 30;
            this.zdButton_clearShortSell.Tag = "buy";
            this.zdButton_clearShortSell.Text = "卖空平仓";
            this.zdButton_clearShortSell.UseVisualStyleBackColor = true;
            this.zdButton_clearShortSell.Click += new System.EventHandler(this.zdButton_clearShortSell_Click);
            // 
            // zdButton_sale
            // 
            this.zdButton_sale.alpha = ((byte)(240));
            this.zdButton_sale.arc = 6;
            this.zdButton_sale.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.zdButton_sale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_sale.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdButton_sale.Location = new System.Drawing.Point(119, 5);
            this.zdButton_sale.Name = "zdButton_sale";
            this.zdButton_sale.needDrawXuXian = false;
            this.zdButton_sale.Size = new System.Drawing.Size(92, 50);
            this.zdButton_sale.TabIndex = 0;
            this.zdButton_sale.Tag = "sale";
            this.zdButton_sale.Text = "卖(S)";
            this.zdButton_sale.UseVisualStyleBackColor = true;
            this.zdButton_sale.Click += new System.EventHandler(this.zdButton_sale_Click);
            // 
            // lbl_SaleMaxVol
            // 
            this.lbl_SaleMaxVol.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_SaleMaxVol.Location = new System.Drawing.Point(119, 59);
            this.lbl_SaleMaxVol.Name = "lbl_SaleMaxVol";
            this.lbl_SaleMaxVol.Size = new System.Drawing.Size(110, 17);
            this.lbl_SaleMaxVol.TabIndex = 23;
            this.lbl_SaleMaxVol.Text = "label3";
            this.lbl_SaleMaxVol.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbl_BuyMaxVol
            // 
            this.lbl_BuyMaxVol.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_BuyMaxVol.Location = new System.Drawing.Point(6, 59);
            this.lbl_BuyMaxVol.Name = "lbl_BuyMaxVol";
            this.lbl_BuyMaxVol.Size = new System.Drawing.Size(110, 17);
            this.lbl_BuyMaxVol.TabIndex = 22;
            this.lbl_BuyMaxVol.Text = "label2";
            this.lbl_BuyMaxVol.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // zdButton_buy
            // 
            this.zdButton_buy.alpha = ((byte)(240));
            this.zdButton_buy.arc = 6;
            this.zdButton_buy.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.zdButton_buy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_buy.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdButton_buy.Location = new System.Drawing.Point(21, 5);
            this.zdButton_buy.Name = "zdButton_buy";
            this.zdButton_buy.needDrawXuXian = false;
            this.zdButton_buy.Size = new System.Drawing.Size(92, 50);
            this.zdButton_buy.TabIndex = 0;
            this.zdButton_buy.Tag = "buy";
            this.zdButton_buy.Text = "买(B)";
            this.zdButton_buy.UseVisualStyleBackColor = true;
            this.zdButton_buy.Click += new System.EventHandler(this.zdButton_buy_Click);
            // 
            // label_max_ordervol
            // 
            this.label_max_ordervol.AutoSize = true;
            this.label_max_ordervol.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_max_ordervol.Location = new System.Drawing.Point(343, 207);
            this.label_max_ordervol.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_max_ordervol.Name = "label_max_ordervol";
            this.label_max_ordervol.Size = new System.Drawing.Size(113, 12);
            this.label_max_ordervol.TabIndex = 63;
            this.label_max_ordervol.Text = "label_max_ordervol";
            this.label_max_ordervol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_max_ordervol.Visible = false;
            // 
            // FormTradeTable_TradeFutures_Buy
            // 
            this.FormTradeTable_TradeFutures_Buy.BackColor = System.Drawing.Color.Transparent;
            this.FormTradeTable_TradeFutures_Buy.ColumnCount = 4;
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 137F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 149F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 335F));
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_OrderType_StockHK_Buy, 1, 4);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_StockType_Deposit, 1, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel3, 1, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_OrderQuantity, 1, 6);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_OrderPrice, 1, 5);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderQuantity, 0, 6);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderPrice, 0, 5);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderType_price, 0, 4);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.lbl_Exit, 0, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_Code, 0, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_direct, 0, 3);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.textBox_direct, 1, 3);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_stockType, 0, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel2, 1, 2);
            this.FormTradeTable_TradeFutures_Buy.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormTradeTable_TradeFutures_Buy.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormTradeTable_TradeFutures_Buy.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.FormTradeTable_TradeFutures_Buy.Location = new System.Drawing.Point(0, 4);
            this.FormTradeTable_TradeFutures_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.FormTradeTable_TradeFutures_Buy.Name = "FormTradeTable_TradeFutures_Buy";
            this.FormTradeTable_TradeFutures_Buy.RowCount = 7;
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.FormTradeTable_TradeFutures_Buy.Size = new System.Drawing.Size(335, 175);
            this.FormTradeTable_TradeFutures_Buy.TabIndex = 9;
            // 
            // comboBox_OrderType_StockHK_Buy
            // 
            this.comboBox_OrderType_StockHK_Buy.arc = 4;
            this.comboBox_OrderType_StockHK_Buy.BackColor = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_Buy.Color1 = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_Buy.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_OrderType_StockHK_Buy.Color3 = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_Buy.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_OrderType_StockHK_Buy.ColorBorder = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_Buy.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_OrderType_StockHK_Buy.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_OrderType_StockHK_Buy.DropDownHeight = 200;
            this.comboBox_OrderType_StockHK_Buy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OrderType_StockHK_Buy.DropDownWidth = 125;
            this.comboBox_OrderType_StockHK_Buy.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.comboBox_OrderType_StockHK_Buy.IsDroppedDown = false;
            this.comboBox_OrderType_StockHK_Buy.Location = new System.Drawing.Point(80, 100);
            this.comboBox_OrderType_StockHK_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_OrderType_StockHK_Buy.MaxDropDownItems = 8;
            this.comboBox_OrderType_StockHK_Buy.Name = "comboBox_OrderType_StockHK_Buy";
            this.comboBox_OrderType_StockHK_Buy.ReadOnly = false;
            this.comboBox_OrderType_StockHK_Buy.SelectedIndex = -1;
            this.comboBox_OrderType_StockHK_Buy.SelectedItem = null;
            this.comboBox_OrderType_StockHK_Buy.Size = new System.Drawing.Size(125, 22);
            this.comboBox_OrderType_StockHK_Buy.Soreted = false;
            this.comboBox_OrderType_StockHK_Buy.TabIndex = 133;
            this.comboBox_OrderType_StockHK_Buy.SelectedIndexChanged += new System.EventHandler(this.comboBox_OrderType_StockHK_Buy_SelectedIndexChanged);
            // 
            // comboBox_StockType_Deposit
            // 
            this.comboBox_StockType_Deposit.arc = 4;
            this.comboBox_StockType_Deposit.BackColor = System.Drawing.Color.White;
            this.comboBox_StockType_Deposit.Color1 = System.Drawing.Color.White;
            this.comboBox_StockType_Deposit.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_StockType_Deposit.Color3 = System.Drawing.Color.White;
            this.comboBox_StockType_Deposit.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_StockType_Deposit.ColorBorder = System.Drawing.Color.White;
            this.comboBox_StockType_Deposit.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_StockType_Deposit.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_StockType_Deposit.DropDownHeight = 200;
            this.comboBox_StockType_Deposit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StockType_Deposit.DropDownWidth = 84;
            this.comboBox_StockType_Deposit.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.comboBox_StockType_Deposit.IsDroppedDown = false;
            this.comboBox_StockType_Deposit.Location = new System.Drawing.Point(80, 25);
            this.comboBox_StockType_Deposit.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_StockType_Deposit.MaxDropDownItems = 8;
            this.comboBox_StockType_Deposit.Name = "comboBox_StockType_Deposit";
            this.comboBox_StockType_Deposit.ReadOnly = false;
            this.comboBox_StockType_Deposit.SelectedIndex = -1;
            this.comboBox_StockType_Deposit.SelectedItem = null;
            this.comboBox_StockType_Deposit.Size = new System.Drawing.Size(84, 22);
            this.comboBox_StockType_Deposit.Soreted = false;
            this.comboBox_StockType_Deposit.TabIndex = 132;
            this.comboBox_StockType_Deposit.SelectedIndexChanged += new System.EventHandler(this.comboBox_StockType_Deposit_SelectedIndexChanged);
            // 
            // panel3
            // 
            this.FormTradeTable_TradeFutures_Buy.SetColumnSpan(this.panel3, 2);
            this.panel3.Controls.Add(this.checkBox_quick_order_stockHK);
            this.panel3.Controls.Add(this.panel_quickorder_num);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(80, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(286, 25);
            this.panel3.TabIndex = 64;
            // 
            // checkBox_quick_order_stockHK
            // 
            this.checkBox_quick_order_stockHK.AutoSize = true;
            this.checkBox_quick_order_stockHK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.checkBox_quick_order_stockHK.Location = new System.Drawing.Point(0, -2);
            this.checkBox_quick_order_stockHK.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_quick_order_stockHK.Name = "checkBox_quick_order_stockHK";
            this.checkBox_quick_order_stockHK.ReadOnly = false;
            this.checkBox_quick_order_stockHK.Size = new System.Drawing.Size(71, 27);
            this.checkBox_quick_order_stockHK.TabIndex = 44;
            this.checkBox_quick_order_stockHK.Text = "快速(k)";
            this.checkBox_quick_order_stockHK.UseVisualStyleBackColor = true;
            this.checkBox_quick_order_stockHK.Click += new System.EventHandler(this.checkBox_quick_order_stockHK_Click);
            // 
            // panel_quickorder_num
            // 
            this.panel_quickorder_num.Controls.Add(this.textBox_quickorder_rate);
            this.panel_quickorder_num.Controls.Add(this.lbl_Multiple);
            this.panel_quickorder_num.Location = new System.Drawing.Point(65, 0);
            this.panel_quickorder_num.Margin = new System.Windows.Forms.Padding(0);
            this.panel_quickorder_num.Name = "panel_quickorder_num";
            this.panel_quickorder_num.Size = new System.Drawing.Size(100, 25);
            this.panel_quickorder_num.TabIndex = 56;
            // 
            // textBox_quickorder_rate
            // 
            this.textBox_quickorder_rate.AutoSelectDigit = false;
            this.textBox_quickorder_rate.BackColor = System.Drawing.Color.Black;
            this.textBox_quickorder_rate.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_quickorder_rate.CanFuShu = false;
            this.textBox_quickorder_rate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBox_quickorder_rate.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_quickorder_rate.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox_quickorder_rate.IsIntData = true;
            this.textBox_quickorder_rate.Location = new System.Drawing.Point(40, 0);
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
            this.lbl_Multiple.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_Multiple.Location = new System.Drawing.Point(0, -1);
            this.lbl_Multiple.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Multiple.Name = "lbl_Multiple";
            this.lbl_Multiple.Size = new System.Drawing.Size(40, 24);
            this.lbl_Multiple.TabIndex = 46;
            this.lbl_Multiple.Text = "倍数";
            this.lbl_Multiple.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_OrderQuantity
            // 
            this.FormTradeTable_TradeFutures_Buy.SetColumnSpan(this.panel_OrderQuantity, 2);
            this.panel_OrderQuantity.Controls.Add(this.textBox_orderQuantity);
            this.panel_OrderQuantity.Controls.Add(this.label_orderQty);
            this.panel_OrderQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_OrderQuantity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_OrderQuantity.Location = new System.Drawing.Point(80, 150);
            this.panel_OrderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.panel_OrderQuantity.Name = "panel_OrderQuantity";
            this.panel_OrderQuantity.Size = new System.Drawing.Size(286, 25);
            this.panel_OrderQuantity.TabIndex = 58;
            // 
            // textBox_orderQuantity
            // 
            this.textBox_orderQuantity.AutoSelectDigit = false;
            this.textBox_orderQuantity.BackColor = System.Drawing.Color.Black;
            this.textBox_orderQuantity.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_orderQuantity.CanFuShu = false;
            this.textBox_orderQuantity.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBox_orderQuantity.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_orderQuantity.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox_orderQuantity.IsIntData = true;
            this.textBox_orderQuantity.Location = new System.Drawing.Point(1, 0);
            this.textBox_orderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_orderQuantity.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_orderQuantity.MouseWheelChangeValue = true;
            this.textBox_orderQuantity.MultiLine = false;
            this.textBox_orderQuantity.Name = "textBox_orderQuantity";
            this.textBox_orderQuantity.needSelectAll = true;
            this.textBox_orderQuantity.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.textBox_orderQuantity.PassworChar = '\0';
            this.textBox_orderQuantity.ReadOnly = false;
            this.textBox_orderQuantity.Size = new System.Drawing.Size(82, 22);
            this.textBox_orderQuantity.stockInfo = null;
            this.textBox_orderQuantity.TabIndex = 34;
            this.textBox_orderQuantity.Click += new System.EventHandler(this.textBox_orderQuantity_Click);
            this.textBox_orderQuantity.Enter += new System.EventHandler(this.textBox_orderQuantity_Enter);
            this.textBox_orderQuantity.Leave += new System.EventHandler(this.textBox_orderQuantity_Leave);
            this.textBox_orderQuantity.TextChanged += new System.EventHandler(this.textBox_orderQuantity_TextChanged);
            this.textBox_orderQuantity.UserControlValueChanged += new BaseLib.ZDTextBoxWithUpDown.TextBoxChangedHandle(this.textBox_orderQuantity_UserControlValueChanged);
            // 
            // label_orderQty
            // 
            this.label_orderQty.AutoSize = true;
            this.label_orderQty.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_orderQty.Location = new System.Drawing.Point(94, 3);
            this.label_orderQty.Name = "label_orderQty";
            this.label_orderQty.Size = new System.Drawing.Size(94, 17);
            this.label_orderQty.TabIndex = 65;
            this.label_orderQty.Text = "label_orderQty";
            // 
            // panel_OrderPrice
            // 
            this.FormTradeTable_TradeFutures_Buy.SetColumnSpan(this.panel_OrderPrice, 2);
            this.panel_OrderPrice.Controls.Add(this.checkBox_FollowPrice);
            this.panel_OrderPrice.Controls.Add(this.textBox_OrderPrice);
            this.panel_OrderPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_OrderPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_OrderPrice.Location = new System.Drawing.Point(80, 125);
            this.panel_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.panel_OrderPrice.Name = "panel_OrderPrice";
            this.panel_OrderPrice.Size = new System.Drawing.Size(183, 25);
            this.panel_OrderPrice.TabIndex = 30;
            // 
            // checkBox_FollowPrice
            // 
            this.checkBox_FollowPrice.AutoSize = true;
            this.checkBox_FollowPrice.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.checkBox_FollowPrice.Location = new System.Drawing.Point(87, -2);
            this.checkBox_FollowPrice.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.checkBox_FollowPrice.Name = "checkBox_FollowPrice";
            this.checkBox_FollowPrice.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.checkBox_FollowPrice.ReadOnly = false;
            this.checkBox_FollowPrice.Size = new System.Drawing.Size(56, 27);
            this.checkBox_FollowPrice.TabIndex = 38;
            this.checkBox_FollowPrice.Text = "跟价";
            this.checkBox_FollowPrice.UseVisualStyleBackColor = true;
            this.checkBox_FollowPrice.CheckedChanged += new System.EventHandler(this.checkBox_FollowPrice_CheckedChanged);
            // 
            // textBox_OrderPrice
            // 
            this.textBox_OrderPrice.AutoSelectDigit = false;
            this.textBox_OrderPrice.BackColor = System.Drawing.Color.Black;
            this.textBox_OrderPrice.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_OrderPrice.CanFuShu = false;
            this.textBox_OrderPrice.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBox_OrderPrice.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_OrderPrice.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox_OrderPrice.IsIntData = false;
            this.textBox_OrderPrice.Location = new System.Drawing.Point(1, 0);
            this.textBox_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_OrderPrice.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_OrderPrice.MouseWheelChangeValue = true;
            this.textBox_OrderPrice.MultiLine = false;
            this.textBox_OrderPrice.Name = "textBox_OrderPrice";
            this.textBox_OrderPrice.needSelectAll = false;
            this.textBox_OrderPrice.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.textBox_OrderPrice.PassworChar = '\0';
            this.textBox_OrderPrice.ReadOnly = false;
            this.textBox_OrderPrice.Size = new System.Drawing.Size(82, 22);
            this.textBox_OrderPrice.stockInfo = null;
            this.textBox_OrderPrice.TabIndex = 34;
            this.textBox_OrderPrice.Leave += new System.EventHandler(this.textBox_OrderPrice_Leave);
            // 
            // label_orderQuantity
            // 
            this.label_orderQuantity.AutoSize = true;
            this.label_orderQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_orderQuantity.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_orderQuantity.Location = new System.Drawing.Point(0, 150);
            this.label_orderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderQuantity.Name = "label_orderQuantity";
            this.label_orderQuantity.Padding = new System.Windows.Forms.Padding(0, 2, 2, 0);
            this.label_orderQuantity.Size = new System.Drawing.Size(80, 25);
            this.label_orderQuantity.TabIndex = 49;
            this.label_orderQuantity.Text = "委托数量";
            this.label_orderQuantity.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_orderPrice
            // 
            this.label_orderPrice.AutoSize = true;
            this.label_orderPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_orderPrice.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_orderPrice.Location = new System.Drawing.Point(0, 125);
            this.label_orderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderPrice.Name = "label_orderPrice";
            this.label_orderPrice.Padding = new System.Windows.Forms.Padding(0, 2, 2, 0);
            this.label_orderPrice.Size = new System.Drawing.Size(80, 25);
            this.label_orderPrice.TabIndex = 48;
            this.label_orderPrice.Text = "委托价格";
            this.label_orderPrice.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_orderType_price
            // 
            this.label_orderType_price.AutoSize = true;
            this.label_orderType_price.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_orderType_price.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_orderType_price.Location = new System.Drawing.Point(0, 100);
            this.label_orderType_price.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderType_price.Name = "label_orderType_price";
            this.label_orderType_price.Padding = new System.Windows.Forms.Padding(0, 2, 2, 0);
            this.label_orderType_price.Size = new System.Drawing.Size(80, 25);
            this.label_orderType_price.TabIndex = 47;
            this.label_orderType_price.Text = "报价方式";
            this.label_orderType_price.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_Exit
            // 
            this.lbl_Exit.AutoSize = true;
            this.lbl_Exit.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_Exit.LinkColor = System.Drawing.Color.Red;
            this.lbl_Exit.Location = new System.Drawing.Point(3, 0);
            this.lbl_Exit.Name = "lbl_Exit";
            this.lbl_Exit.Size = new System.Drawing.Size(74, 12);
            this.lbl_Exit.TabIndex = 13;
            this.lbl_Exit.TabStop = true;
            this.lbl_Exit.Text = "退出交易";
            this.lbl_Exit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_Exit_MouseClick);
            // 
            // label_Code
            // 
            this.label_Code.AutoSize = true;
            this.label_Code.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Code.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_Code.Location = new System.Drawing.Point(0, 50);
            this.label_Code.Margin = new System.Windows.Forms.Padding(0);
            this.label_Code.Name = "label_Code";
            this.label_Code.Padding = new System.Windows.Forms.Padding(0, 2, 2, 0);
            this.label_Code.Size = new System.Drawing.Size(80, 25);
            this.label_Code.TabIndex = 45;
            this.label_Code.Text = "证券代码";
            this.label_Code.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_direct
            // 
            this.label_direct.AutoSize = true;
            this.label_direct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_direct.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_direct.Location = new System.Drawing.Point(0, 75);
            this.label_direct.Margin = new System.Windows.Forms.Padding(0);
            this.label_direct.Name = "label_direct";
            this.label_direct.Padding = new System.Windows.Forms.Padding(0, 2, 2, 0);
            this.label_direct.Size = new System.Drawing.Size(80, 25);
            this.label_direct.TabIndex = 46;
            this.label_direct.Text = "买/卖";
            this.label_direct.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBox_direct
            // 
            this.textBox_direct.AutoSelectDigit = false;
            this.textBox_direct.BackColor = System.Drawing.Color.Black;
            this.textBox_direct.BorderColor = System.Drawing.Color.Silver;
            this.textBox_direct.CanFuShu = false;
            this.textBox_direct.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBox_direct.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox_direct.IsIntData = true;
            this.textBox_direct.IsLock = false;
            this.textBox_direct.Location = new System.Drawing.Point(80, 75);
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
            this.textBox_direct.ReadOnly = false;
            this.textBox_direct.Size = new System.Drawing.Size(39, 22);
            this.textBox_direct.stockInfo = null;
            this.textBox_direct.TabIndex = 210;
            this.textBox_direct.UserControlValueChanged += new BaseLib.ZDTextBoxBack.TextBoxChangedHandle(this.textBox_direct_UserControlValueChanged);
            this.textBox_direct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_direct_KeyPress);
            this.textBox_direct.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_direct_KeyUp);
            this.textBox_direct.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_direct_MouseDoubleClick);
            // 
            // label_stockType
            // 
            this.label_stockType.AutoSize = true;
            this.label_stockType.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_stockType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_stockType.Location = new System.Drawing.Point(0, 25);
            this.label_stockType.Margin = new System.Windows.Forms.Padding(0);
            this.label_stockType.Name = "label_stockType";
            this.label_stockType.Padding = new System.Windows.Forms.Padding(0, 2, 2, 0);
            this.label_stockType.Size = new System.Drawing.Size(80, 19);
            this.label_stockType.TabIndex = 34;
            this.label_stockType.Text = "股票类型";
            this.label_stockType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // switchMenu1
            // 
            this.switchMenu1.BorderColor = System.Drawing.Color.Empty;
            this.switchMenu1.ContainerBackColor = System.Drawing.Color.Empty;
            this.switchMenu1.Dock = System.Windows.Forms.DockStyle.Left;
            this.switchMenu1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.switchMenu1.ItemBackColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemForeColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemMouseEnterBackColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemMouseEnterForeColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemSelectBackColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemSelectForeColor = System.Drawing.Color.Empty;
            this.switchMenu1.Location = new System.Drawing.Point(0, 0);
            this.switchMenu1.Name = "switchMenu1";
            this.switchMenu1.SelectedMenuType = BaseLib.SwitchMenu.MenuType.TradeNew;
            this.switchMenu1.SelectedName = "TradeStockNew";
            this.switchMenu1.Size = new System.Drawing.Size(90, 367);
            this.switchMenu1.TabIndex = 64;
            this.switchMenu1.MenuItemClick += new BaseLib.InfoEvent.InfoEventHander(this.switchMenu1_MenuItemClick);
            // 
            // FormTradeStockNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(425, 367);
            this.Controls.Add(this.panel_trade);
            this.Controls.Add(this.switchMenu1);
            this.ForeColor = System.Drawing.Color.Silver;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormTradeStockNew";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "港股交易";
            this.ToolTipText = "";
            this.Activated += new System.EventHandler(this.FormTradeStockHKOld_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTradeStockHKOld_FormClosing);
            this.Load += new System.EventHandler(this.FormTradeStockHKOld_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormTradeStockHKOld_KeyDown);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel_trade.ResumeLayout(false);
            this.panel_trade.PerformLayout();
            this.panel_trade_btn.ResumeLayout(false);
            this.FormTradeTable_TradeFutures_Buy.ResumeLayout(false);
            this.FormTradeTable_TradeFutures_Buy.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel_quickorder_num.ResumeLayout(false);
            this.panel_OrderQuantity.ResumeLayout(false);
            this.panel_OrderQuantity.PerformLayout();
            this.panel_OrderPrice.ResumeLayout(false);
            this.panel_OrderPrice.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
