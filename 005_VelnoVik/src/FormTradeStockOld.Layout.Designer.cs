using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
namespace VelnoVik
{
	public partial class FormTradeStockOld
	{
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTradeStockOld));
            this.panel_trade = new System.Windows.Forms.Panel();
            this.hScrollbar = new BaseLib.ZDScrollBar.ColoredHScrollBar();
            this.FormTradeTable_TradeFutures_Buy = new System.Windows.Forms.TableLayoutPanel();
            this.panel_trade_btn = new System.Windows.Forms.Panel();
            this.zdButton_shortSell = new BaseLib.ZDButton();
            this.label_clearShortSell_maxVol = new System.Windows.Forms.Label();
            this.zdButton_buy = new BaseLib.ZDButton();
            this.label_shortSell_maxVol = new System.Windows.Forms.Label();
            this.lbl_SaleMaxVol = new System.Windows.Forms.Label();
            this.zdButton_clearShortSell = new BaseLib.ZDButton();
            this.lbl_BuyMaxVol = new System.Windows.Forms.Label();
            this.zdButton_sale = new BaseLib.ZDButton();
            this.panel_OrderQuantity = new System.Windows.Forms.Panel();
            this.textBox_orderQuantity = new BaseLib.ZDTextBoxWithUpDown();
            this.checkBox_FollowPrice = new BaseLib.ZDCheckBoxEX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_quickorder_num = new System.Windows.Forms.Panel();
            this.textBox_quickorder_rate = new BaseLib.ZDTextBoxWithUpDown();
            this.lbl_Multiple = new System.Windows.Forms.Label();
            this.checkBox_quick_order_stockHK = new BaseLib.ZDCheckBoxEX();
            this.panel_OrderPrice = new System.Windows.Forms.Panel();
            this.textBox_OrderPrice = new BaseLib.ZDTextBoxWithUpDown();
            this.lbl_Exit = new System.Windows.Forms.LinkLabel();
            this.comboBox_OrderType_StockHK_Buy = new BaseLib.ZDComboBoxBack();
            this.label_stockType = new System.Windows.Forms.Label();
            this.textBox_direct = new BaseLib.ZDTextBoxBack();
            this.zdTextBox_Code = new BaseLib.Input.ZDTextBox();
            this.label_Code = new System.Windows.Forms.Label();
            this.label_direct = new System.Windows.Forms.Label();
            this.label_orderQuantity = new System.Windows.Forms.Label();
            this.label_orderType_price = new System.Windows.Forms.Label();
            this.comboBox_StockType_Deposit = new BaseLib.ZDComboBoxBack();
            this.label_orderPrice = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.textBox_StockHK_Name = new System.Windows.Forms.Label();
            this.label_orderQty = new System.Windows.Forms.Label();
            this.switchMenu1 = new BaseLib.SwitchMenu();
            this.panel_trade.SuspendLayout();
            this.FormTradeTable_TradeFutures_Buy.SuspendLayout();
            this.panel_trade_btn.SuspendLayout();
            this.panel_OrderQuantity.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_quickorder_num.SuspendLayout();
            this.panel_OrderPrice.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_trade
            // 
            this.panel_trade.Controls.Add(this.hScrollbar);
            this.panel_trade.Controls.Add(this.FormTradeTable_TradeFutures_Buy);
            this.panel_trade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_trade.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_trade.Location = new System.Drawing.Point(100, 0);
            this.panel_trade.Name = "panel_trade";
            this.panel_trade.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.panel_trade.Size = new System.Drawing.Size(1022, 198);
            this.panel_trade.TabIndex = 2;
            // 
            // hScrollbar
            // 
            this.hScrollbar.BtnBackColor = System.Drawing.SystemColors.Control;
            this.hScrollbar.BtnDragColor = System.Drawing.SystemColors.Control;
            this.hScrollbar.BtnDragEnterColor = System.Drawing.SystemColors.Control;
            this.hScrollbar.BtnForeColor = System.Drawing.Color.Silver;
            this.hScrollbar.BtnSelForeColor = System.Drawing.Color.Black;
            this.hScrollbar.ChannelColor = System.Drawing.SystemColors.ControlLight;
            this.hScrollbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollbar.LargeChange = 0;
            this.hScrollbar.Location = new System.Drawing.Point(0, 180);
            this.hScrollbar.Maximum = 0;
            this.hScrollbar.Minimum = 0;
            this.hScrollbar.Name = "hScrollbar";
            this.hScrollbar.Size = new System.Drawing.Size(1022, 18);
            this.hScrollbar.SmallChange = 0;
            this.hScrollbar.TabIndex = 25;
            this.hScrollbar.Value = 0;
            this.hScrollbar.ValueChanged += new BaseLib.ZDScrollBar.ColoredHScrollBar.ValueChangeHandle(this.hScrollbar_ValueChanged);
            this.hScrollbar.RightBtnClick += new BaseLib.ZDScrollBar.ColoredHScrollBar.RightButtonClickHandle(this.hScrollbar_RightBtnClick);
            this.hScrollbar.LeftBtnClick += new BaseLib.ZDScrollBar.ColoredHScrollBar.LeftButtonClickHandle(this.hScrollbar_LeftBtnClick);
            // 
            // FormTradeTable_TradeFutures_Buy
            // 
            this.FormTradeTable_TradeFutures_Buy.ColumnCount = 8;
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_trade_btn, 7, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_OrderQuantity, 6, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.checkBox_FollowPrice, 5, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel1, 0, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_OrderPrice, 5, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.lbl_Exit, 0, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_OrderType_StockHK_Buy, 4, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_stockType, 1, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.textBox_direct, 3, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.zdTextBox_Code, 2, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_Code, 2, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_direct, 3, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderQuantity, 6, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderType_price, 4, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_StockType_Deposit, 1, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderPrice, 5, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel3, 2, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderQty, 1, 2);
            this.FormTradeTable_TradeFutures_Buy.Location = new System.Drawing.Point(0, 0);
            this.FormTradeTable_TradeFutures_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.FormTradeTable_TradeFutures_Buy.Name = "FormTradeTable_TradeFutures_Buy";
            this.FormTradeTable_TradeFutures_Buy.RowCount = 4;
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.FormTradeTable_TradeFutures_Buy.Size = new System.Drawing.Size(1013, 79);
            this.FormTradeTable_TradeFutures_Buy.TabIndex = 24;
            // 
            // panel_trade_btn
            // 
            this.panel_trade_btn.Controls.Add(this.zdButton_shortSell);
            this.panel_trade_btn.Controls.Add(this.label_clearShortSell_maxVol);
            this.panel_trade_btn.Controls.Add(this.zdButton_buy);
            this.panel_trade_btn.Controls.Add(this.label_shortSell_maxVol);
            this.panel_trade_btn.Controls.Add(this.lbl_SaleMaxVol);
            this.panel_trade_btn.Controls.Add(this.zdButton_clearShortSell);
            this.panel_trade_btn.Controls.Add(this.lbl_BuyMaxVol);
            this.panel_trade_btn.Controls.Add(this.zdButton_sale);
            this.panel_trade_btn.Location = new System.Drawing.Point(585, 3);
            this.panel_trade_btn.Name = "panel_trade_btn";
            this.FormTradeTable_TradeFutures_Buy.SetRowSpan(this.panel_trade_btn, 4);
            this.panel_trade_btn.Size = new System.Drawing.Size(431, 76);
            this.panel_trade_btn.TabIndex = 213;
            // 
            // zdButton_shortSell
            // 
            this.zdButton_shortSell.alpha = ((byte)(240));
            this.zdButton_shortSell.arc = 6;
            this.zdButton_shortSell.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.zdButton_shortSell.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_shortSell.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdButton_shortSell.Location = new System.Drawing.Point(199, 3);
            this.zdButton_shortSell.Name = "zdButton_shortSell";
            this.zdButton_shortSell.needDrawXuXian = false;
            this.zdButton_shortSell.Size = new System.Drawing.Size(92, 50);
            this.zdButton_shortSell.TabIndex = 25;
            this.zdButton_shortSell.Tag = "sale";
            this.zdButton_shortSell.Text = "卖空";
            this.zdButton_shortSell.UseVisualStyleBackColor = true;
            this.zdButton_shortSell.Click += new System.EventHandler(this.zdButton_shortSell_Click);
            // 
            // label_clearShortSell_maxVol
            // 
            this.label_clearShortSell_maxVol.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_clearShortSell_maxVol.Location = new System.Drawing.Point(299, 57);
            this.label_clearShortSell_maxVol.Name = "label_clearShortSell_maxVol";
            this.label_clearShortSell_maxVol.Size = new System.Drawing.Size(90, 19);
            this.label_clearShortSell_maxVol.TabIndex = 28;
            this.label_clearShortSell_maxVol.Tag = "buy";
            this.label_clearShortSell_maxVol.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // zdButton_buy
            // 
            this.zdButton_buy.alpha = ((byte)(240));
            this.zdButton_buy.arc = 6;
            this.zdButton_buy.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.zdButton_buy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_buy.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdButton_buy.Location = new System.Drawing.Point(3, 3);
            this.zdButton_buy.Name = "zdButton_buy";
            this.zdButton_buy.needDrawXuXian = false;
            this.zdButton_buy.Size = new System.Drawing.Size(92, 50);
            this.zdButton_buy.TabIndex = 0;
            this.zdButton_buy.Tag = "buy";
            this.zdButton_buy.Text = "买(B)";
            this.zdButton_buy.UseVisualStyleBackColor = true;
            this.zdButton_buy.Click += new System.EventHandler(this.zdButton_buy_Click);
            // 
            // label_shortSell_maxVol
            // 
            this.label_shortSell_maxVol.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_shortSell_maxVol.Location = new System.Drawing.Point(199, 57);
            this.label_shortSell_maxVol.Name = "label_shortSell_maxVol";
            this.label_shortSell_maxVol.Size = new System.Drawing.Size(95, 17);
            this.label_shortSell_maxVol.TabIndex = 27;
            this.label_shortSell_maxVol.Tag = "sale";
            this.label_shortSell_maxVol.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbl_SaleMaxVol
            // 
            this.lbl_SaleMaxVol.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_SaleMaxVol.Location = new System.Drawing.Point(101, 57);
            this.lbl_SaleMaxVol.Name = "lbl_SaleMaxVol";
            this.lbl_SaleMaxVol.Size = new System.Drawing.Size(95, 17);
            this.lbl_SaleMaxVol.TabIndex = 23;
            this.lbl_SaleMaxVol.Tag = "sale";
            this.lbl_SaleMaxVol.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // zdButton_clearShortSell
            // 
            this.zdButton_clearShortSell.alpha = ((byte)(240));
            this.zdButton_clearShortSell.arc = 6;
            this.zdButton_clearShortSell.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.zdButton_clearShortSell.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_clearShortSell.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdButton_clearShortSell.Location = new System.Drawing.Point(297, 3);
            this.zdButton_clearShortSell.Name = "zdButton_clearShortSell";
            this.zdButton_clearShortSell.needDrawXuXian = false;
            this.zdButton_clearShortSell.Size = new System.Drawing.Size(92, 50);
            this.zdButton_clearShortSell.TabIndex = 26;
            this.zdButton_clearShortSell.Tag = "buy";
            this.zdButton_clearShortSell.Text = "卖空平仓";
            this.zdButton_clearShortSell.UseVisualStyleBackColor = true;
            this.zdButton_clearShortSell.Click += new System.EventHandler(this.zdButton_clearShortSell_Click);
            // 
            // lbl_BuyMaxVol
            // 
            this.lbl_BuyMaxVol.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_BuyMaxVol.Location = new System.Drawing.Point(0, 57);
            this.lbl_BuyMaxVol.Name = "lbl_BuyMaxVol";
            this.lbl_BuyMaxVol.Size = new System.Drawing.Size(95, 17);
            this.lbl_BuyMaxVol.TabIndex = 22;
            this.lbl_BuyMaxVol.Tag = "buy";
            this.lbl_BuyMaxVol.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // zdButton_sale
            // 
            this.zdButton_sale.alpha = ((byte)(240));
            this.zdButton_sale.arc = 6;
            this.zdButton_sale.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.zdButton_sale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_sale.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdButton_sale.Location = new System.Drawing.Point(101, 3);
            this.zdButton_sale.Name = "zdButton_sale";
            this.zdButton_sale.needDrawXuXian = false;
            this.zdButton_sale.Size = new System.Drawing.Size(92, 50);
            this.zdButton_sale.TabIndex = 0;
            this.zdButton_sale.Tag = "sale";
            this.zdButton_sale.Text = "卖(S)";
            this.zdButton_sale.UseVisualStyleBackColor = true;
            this.zdButton_sale.Click += new System.EventHandler(this.zdButton_sale_Click);
            // 
            // panel_OrderQuantity
            // 
            this.panel_OrderQuantity.Controls.Add(this.textBox_orderQuantity);
            this.panel_OrderQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_OrderQuantity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_OrderQuantity.Location = new System.Drawing.Point(487, 25);
            this.panel_OrderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.panel_OrderQuantity.Name = "panel_OrderQuantity";
            this.panel_OrderQuantity.Padding = new System.Windows.Forms.Padding(0, 0, 2, 2);
            this.panel_OrderQuantity.Size = new System.Drawing.Size(95, 23);
            this.panel_OrderQuantity.TabIndex = 58;
            // 
            // textBox_orderQuantity
            // 
            this.textBox_orderQuantity.AutoSelectDigit = false;
            this.textBox_orderQuantity.BackColor = System.Drawing.Color.Black;
            this.textBox_orderQuantity.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_orderQuantity.CanFuShu = false;
            this.textBox_orderQuantity.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox_orderQuantity.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_orderQuantity.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox_orderQuantity.IsIntData = true;
            this.textBox_orderQuantity.Location = new System.Drawing.Point(0, 0);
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
            this.textBox_orderQuantity.Size = new System.Drawing.Size(93, 22);
            this.textBox_orderQuantity.stockInfo = null;
            this.textBox_orderQuantity.TabIndex = 34;
            this.textBox_orderQuantity.Click += new System.EventHandler(this.textBox_orderQuantity_Click);
            this.textBox_orderQuantity.Enter += new System.EventHandler(this.textBox_orderQuantity_Enter);
            this.textBox_orderQuantity.Leave += new System.EventHandler(this.textBox_orderQuantity_Leave);
            this.textBox_orderQuantity.TextChanged += new System.EventHandler(this.textBox_orderQuantity_TextChanged);
            this.textBox_orderQuantity.UserControlValueChanged += new BaseLib.ZDTextBoxWithUpDown.TextBoxChangedHandle(this.textBox_orderQuantity_UserControlValueChanged);
            // 
            // checkBox_FollowPrice
            // 
            this.checkBox_FollowPrice.AutoSize = true;
            this.checkBox_FollowPrice.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.checkBox_FollowPrice.Location = new System.Drawing.Point(393, 48);
            this.checkBox_FollowPrice.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_FollowPrice.Name = "checkBox_FollowPrice";
            this.checkBox_FollowPrice.ReadOnly = false;
            this.checkBox_FollowPrice.Size = new System.Drawing.Size(56, 27);
            this.checkBox_FollowPrice.TabIndex = 38;
            this.checkBox_FollowPrice.Text = "跟价";
            this.checkBox_FollowPrice.UseVisualStyleBackColor = true;
            this.checkBox_FollowPrice.CheckedChanged += new System.EventHandler(this.checkBox_FollowPrice_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel_quickorder_num);
            this.panel1.Controls.Add(this.checkBox_quick_order_stockHK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.FormTradeTable_TradeFutures_Buy.SetRowSpan(this.panel1, 2);
            this.panel1.Size = new System.Drawing.Size(86, 48);
            this.panel1.TabIndex = 57;
            // 
            // panel_quickorder_num
            // 
            this.panel_quickorder_num.Controls.Add(this.textBox_quickorder_rate);
            this.panel_quickorder_num.Controls.Add(this.lbl_Multiple);
            this.panel_quickorder_num.Location = new System.Drawing.Point(2, 25);
            this.panel_quickorder_num.Margin = new System.Windows.Forms.Padding(0);
            this.panel_quickorder_num.Name = "panel_quickorder_num";
            this.panel_quickorder_num.Size = new System.Drawing.Size(80, 22);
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
            this.textBox_quickorder_rate.Location = new System.Drawing.Point(30, 0);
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
            this.textBox_quickorder_rate.Size = new System.Drawing.Size(42, 22);
            this.textBox_quickorder_rate.stockInfo = null;
            this.textBox_quickorder_rate.TabIndex = 22;
            this.textBox_quickorder_rate.Leave += new System.EventHandler(this.textBox_quickorder_rate_Leave);
            // 
            // lbl_Multiple
            // 
            this.lbl_Multiple.AutoSize = true;
            this.lbl_Multiple.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_Multiple.Location = new System.Drawing.Point(0, 2);
            this.lbl_Multiple.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Multiple.Name = "lbl_Multiple";
            this.lbl_Multiple.Size = new System.Drawing.Size(32, 17);
            this.lbl_Multiple.TabIndex = 46;
            this.lbl_Multiple.Text = "倍数";
            this.lbl_Multiple.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox_quick_order_stockHK
            // 
            this.checkBox_quick_order_stockHK.AutoSize = true;
            this.checkBox_quick_order_stockHK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.checkBox_quick_order_stockHK.Location = new System.Drawing.Point(6, -1);
            this.checkBox_quick_order_stockHK.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_quick_order_stockHK.Name = "checkBox_quick_order_stockHK";
            this.checkBox_quick_order_stockHK.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.checkBox_quick_order_stockHK.ReadOnly = false;
            this.checkBox_quick_order_stockHK.Size = new System.Drawing.Size(71, 27);
            this.checkBox_quick_order_stockHK.TabIndex = 44;
            this.checkBox_quick_order_stockHK.Text = "快速(k)";
            this.checkBox_quick_order_stockHK.UseVisualStyleBackColor = true;
            this.checkBox_quick_order_stockHK.Click += new System.EventHandler(this.checkBox_quick_order_stockHK_Click);
            // 
            // panel_OrderPrice
            // 
            this.panel_OrderPrice.Controls.Add(this.textBox_OrderPrice);
            this.panel_OrderPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_OrderPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_OrderPrice.Location = new System.Drawing.Point(393, 25);
            this.panel_OrderPrice.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.panel_OrderPrice.Name = "panel_OrderPrice";
            this.panel_OrderPrice.Size = new System.Drawing.Size(91, 23);
            this.panel_OrderPrice.TabIndex = 30;
            // 
            // textBox_OrderPrice
            // 
            this.textBox_OrderPrice.AutoSelectDigit = true;
            this.textBox_OrderPrice.BackColor = System.Drawing.Color.Black;
            this.textBox_OrderPrice.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_OrderPrice.CanFuShu = false;
            this.textBox_OrderPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox_OrderPrice.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_OrderPrice.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox_OrderPrice.IsIntData = false;
            this.textBox_OrderPrice.Location = new System.Drawing.Point(0, 0);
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
            this.textBox_OrderPrice.Size = new System.Drawing.Size(91, 22);
            this.textBox_OrderPrice.stockInfo = null;
            this.textBox_OrderPrice.TabIndex = 34;
            this.textBox_OrderPrice.Leave += new System.EventHandler(this.textBox_OrderPrice_Leave);
            // 
            // lbl_Exit
            // 
            this.lbl_Exit.AutoSize = true;
            this.lbl_Exit.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_Exit.LinkColor = System.Drawing.Color.Red;
            this.lbl_Exit.Location = new System.Drawing.Point(3, 0);
            this.lbl_Exit.Name = "lbl_Exit";
            this.lbl_Exit.Size = new System.Drawing.Size(80, 12);
            this.lbl_Exit.TabIndex = 13;
            this.lbl_Exit.TabStop = true;
            this.lbl_Exit.Text = "退出交易";
            this.lbl_Exit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_Exit_MouseClick);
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
            this.comboBox_OrderType_StockHK_Buy.DropDownWidth = 97;
            this.comboBox_OrderType_StockHK_Buy.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.comboBox_OrderType_StockHK_Buy.IsDroppedDown = false;
            this.comboBox_OrderType_StockHK_Buy.Location = new System.Drawing.Point(293, 25);
            this.comboBox_OrderType_StockHK_Buy.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.comboBox_OrderType_StockHK_Buy.MaxDropDownItems = 8;
            this.comboBox_OrderType_StockHK_Buy.Name = "comboBox_OrderType_StockHK_Buy";
            this.comboBox_OrderType_StockHK_Buy.ReadOnly = false;
            this.comboBox_OrderType_StockHK_Buy.SelectedIndex = -1;
            this.comboBox_OrderType_StockHK_Buy.SelectedItem = null;
            this.comboBox_OrderType_StockHK_Buy.Size = new System.Drawing.Size(97, 23);
            this.comboBox_OrderType_StockHK_Buy.Soreted = false;
            this.comboBox_OrderType_StockHK_Buy.TabIndex = 68;
            this.comboBox_OrderType_StockHK_Buy.SelectedIndexChanged += new System.EventHandler(this.comboBox_OrderType_StockHK_Buy_SelectedIndexChanged);
            // 
            // label_stockType
            // 
            this.label_stockType.AutoSize = true;
            this.label_stockType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_stockType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_stockType.Location = new System.Drawing.Point(86, 0);
            this.label_stockType.Margin = new System.Windows.Forms.Padding(0);
            this.label_stockType.Name = "label_stockType";
            this.label_stockType.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label_stockType.Size = new System.Drawing.Size(82, 25);
            this.label_stockType.TabIndex = 34;
            this.label_stockType.Text = "股票类型";
            this.label_stockType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.textBox_direct.Location = new System.Drawing.Point(250, 25);
            this.textBox_direct.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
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
            this.textBox_direct.Size = new System.Drawing.Size(40, 22);
            this.textBox_direct.stockInfo = null;
            this.textBox_direct.TabIndex = 210;
            this.textBox_direct.UserControlValueChanged += new BaseLib.ZDTextBoxBack.TextBoxChangedHandle(this.textBox_direct_UserControlValueChanged);
            this.textBox_direct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_direct_KeyPress);
            this.textBox_direct.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_direct_KeyUp);
            this.textBox_direct.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_direct_MouseDoubleClick);
            // 
            // zdTextBox_Code
            // 
            this.zdTextBox_Code.BackColor = System.Drawing.Color.Black;
            this.zdTextBox_Code.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.zdTextBox_Code.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.zdTextBox_Code.IsShowDropDownButton = false;
            this.zdTextBox_Code.Location = new System.Drawing.Point(168, 25);
            this.zdTextBox_Code.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.zdTextBox_Code.Name = "zdTextBox_Code";
            this.zdTextBox_Code.needSelectAll = true;
            this.zdTextBox_Code.PopupWidth = 71;
            this.zdTextBox_Code.SelectedItemBackColor = System.Drawing.SystemColors.Highlight;
            this.zdTextBox_Code.SelectedItemForeColor = System.Drawing.SystemColors.HighlightText;
            this.zdTextBox_Code.Size = new System.Drawing.Size(79, 22);
            this.zdTextBox_Code.TabIndex = 64;
            this.zdTextBox_Code.Tag = "HK";
            this.zdTextBox_Code.UserControlValueChanged += new BaseLib.Input.ZDTextBox.TextBoxChangedHandle(this.zdTextBox_Code_UserControlValueChanged);
            this.zdTextBox_Code.Enter += new System.EventHandler(this.zdTextBox_Code_Enter);
            this.zdTextBox_Code.Leave += new System.EventHandler(this.zdTextBox_Code_Leave);
            // 
            // label_Code
            // 
            this.label_Code.AutoSize = true;
            this.label_Code.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Code.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_Code.Location = new System.Drawing.Point(168, 0);
            this.label_Code.Margin = new System.Windows.Forms.Padding(0);
            this.label_Code.Name = "label_Code";
            this.label_Code.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label_Code.Size = new System.Drawing.Size(82, 25);
            this.label_Code.TabIndex = 45;
            this.label_Code.Text = "证券代码";
            this.label_Code.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_direct
            // 
            this.label_direct.AutoSize = true;
            this.label_direct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_direct.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_direct.Location = new System.Drawing.Point(250, 0);
            this.label_direct.Margin = new System.Windows.Forms.Padding(0);
            this.label_direct.Name = "label_direct";
            this.label_direct.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.label_direct.Size = new System.Drawing.Size(43, 25);
            this.label_direct.TabIndex = 46;
            this.label_direct.Text = "买/卖";
            this.label_direct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_orderQuantity
            // 
            this.label_orderQuantity.AutoSize = true;
            this.label_orderQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_orderQuantity.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_orderQuantity.Location = new System.Drawing.Point(487, 0);
            this.label_orderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderQuantity.Name = "label_orderQuantity";
            this.label_orderQuantity.Padding = new System.Windows.Forms.Padding(0, 0, 25, 0);
            this.label_orderQuantity.Size = new System.Drawing.Size(95, 25);
            this.label_orderQuantity.TabIndex = 49;
            this.label_orderQuantity.Text = "委托数量";
            this.label_orderQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_orderType_price
            // 
            this.label_orderType_price.AutoSize = true;
            this.label_orderType_price.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_orderType_price.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_orderType_price.Location = new System.Drawing.Point(293, 0);
            this.label_orderType_price.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderType_price.Name = "label_orderType_price";
            this.label_orderType_price.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label_orderType_price.Size = new System.Drawing.Size(100, 25);
            this.label_orderType_price.TabIndex = 47;
            this.label_orderType_price.Text = "报价方式";
            this.label_orderType_price.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.comboBox_StockType_Deposit.DropDownWidth = 79;
            this.comboBox_StockType_Deposit.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.comboBox_StockType_Deposit.IsDroppedDown = false;
            this.comboBox_StockType_Deposit.Location = new System.Drawing.Point(86, 25);
            this.comboBox_StockType_Deposit.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.comboBox_StockType_Deposit.MaxDropDownItems = 8;
            this.comboBox_StockType_Deposit.Name = "comboBox_StockType_Deposit";
            this.comboBox_StockType_Deposit.ReadOnly = false;
            this.comboBox_StockType_Deposit.SelectedIndex = -1;
            this.comboBox_StockType_Deposit.SelectedItem = null;
            this.comboBox_StockType_Deposit.Size = new System.Drawing.Size(79, 23);
            this.comboBox_StockType_Deposit.Soreted = false;
            this.comboBox_StockType_Deposit.TabIndex = 211;
            this.comboBox_StockType_Deposit.SelectedIndexChanged += new System.EventHandler(this.comboBox_StockType_Deposit_SelectedIndexChanged);
            // 
            // label_orderPrice
            // 
            this.label_orderPrice.AutoSize = true;
            this.label_orderPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_orderPrice.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_orderPrice.Location = new System.Drawing.Point(393, 0);
            this.label_orderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderPrice.Name = "label_orderPrice";
            this.label_orderPrice.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.label_orderPrice.Size = new System.Drawing.Size(94, 25);
            this.label_orderPrice.TabIndex = 48;
            this.label_orderPrice.Text = "委托价格";
            this.label_orderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.FormTradeTable_TradeFutures_Buy.SetColumnSpan(this.panel3, 3);
            this.panel3.Controls.Add(this.textBox_StockHK_Name);
            this.panel3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.panel3.Location = new System.Drawing.Point(168, 48);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(219, 25);
            this.panel3.TabIndex = 212;
            // 
            // textBox_StockHK_Name
            // 
            this.textBox_StockHK_Name.AutoSize = true;
            this.textBox_StockHK_Name.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_StockHK_Name.Location = new System.Drawing.Point(0, 2);
            this.textBox_StockHK_Name.Margin = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.textBox_StockHK_Name.Name = "textBox_StockHK_Name";
            this.textBox_StockHK_Name.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.textBox_StockHK_Name.Size = new System.Drawing.Size(0, 19);
            this.textBox_StockHK_Name.TabIndex = 66;
            // 
            // label_orderQty
            // 
            this.label_orderQty.AutoSize = true;
            this.label_orderQty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_orderQty.Location = new System.Drawing.Point(89, 48);
            this.label_orderQty.Name = "label_orderQty";
            this.label_orderQty.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_orderQty.Size = new System.Drawing.Size(0, 15);
            this.label_orderQty.TabIndex = 65;
            // 
            // switchMenu1
            // 
            this.switchMenu1.BorderColor = System.Drawing.Color.Empty;
            this.switchMenu1.ContainerBackColor = System.Drawing.Color.Empty;
            this.switchMenu1.Dock = System.Windows.Forms.DockStyle.Left;
            this.switchMenu1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.switchMenu1.IsExpand = true;
            this.switchMenu1.ItemBackColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemForeColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemMouseEnterBackColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemMouseEnterForeColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemSelectBackColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemSelectForeColor = System.Drawing.Color.Empty;
            this.switchMenu1.Location = new System.Drawing.Point(0, 0);
            this.switchMenu1.Margin = new System.Windows.Forms.Padding(4);
            this.switchMenu1.Name = "switchMenu1";
            this.switchMenu1.SelectedMenuType = BaseLib.SwitchMenu.MenuType.TradeOld;
            this.switchMenu1.SelectedName = "TradeStockOld";
            this.switchMenu1.Size = new System.Drawing.Size(100, 198);
            this.switchMenu1.TabIndex = 64;
            this.switchMenu1.MenuItemClick += new BaseLib.InfoEvent.InfoEventHander(this.switchMenu1_MenuItemClick);
            // 
            // FormTradeStockOld
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1122, 198);
            this.Controls.Add(this.panel_trade);
            this.Controls.Add(this.switchMenu1);
            this.ForeColor = System.Drawing.Color.Silver;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormTradeStockOld";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "港股交易";
            this.ToolTipText = "";
            this.Activated += new System.EventHandler(this.FormTradeStockHKOld_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTradeStockHKOld_FormClosing);
            this.Load += new System.EventHandler(this.FormTradeStockHKOld_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormTradeStockHKOld_KeyDown);
            this.panel_trade.ResumeLayout(false);
            this.FormTradeTable_TradeFutures_Buy.ResumeLayout(false);
            this.FormTradeTable_TradeFutures_Buy.PerformLayout();
            this.panel_trade_btn.ResumeLayout(false);
            this.panel_OrderQuantity.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_quickorder_num.ResumeLayout(false);
            this.panel_quickorder_num.PerformLayout();
            this.panel_OrderPrice.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }
	}
}
