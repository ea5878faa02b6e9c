using BaseLib;
namespace VelnoVik
{
    partial class FormTradeFuturesNew
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.zdTextBox_Code = new BaseLib.Input.ZDTextBox();
            this.textBox_StockHK_Name = new System.Windows.Forms.Label();
            this.panel_trade = new System.Windows.Forms.Panel();
            this.panel_trade_btn = new System.Windows.Forms.Panel();
            this.lbl_SaleMaxVol = new System.Windows.Forms.Label();
            this.lbl_BuyMaxVol = new System.Windows.Forms.Label();
            this.zdButton_sale = new BaseLib.ZDButton();
            this.zdButton_buy = new BaseLib.ZDButton();
            this.tableLayoutPanel_TradeFutures_New = new System.Windows.Forms.TableLayoutPanel();
            this.label_maxShow = new System.Windows.Forms.Label();
            this.label_minFillVol = new System.Windows.Forms.Label();
            this.label_validate = new System.Windows.Forms.Label();
            this.comboBox_ValidDate_TradeFutures_1 = new BaseLib.ZDComboBox();
            this.panel_minFilledVol = new System.Windows.Forms.Panel();
            this.textBox_minFilledVol = new BaseLib.ZDTextBoxWithUpDown();
            this.numericUpDown_minFilledVol = new BaseLib.ZDNumericUpDown();
            this.label_FillNum = new System.Windows.Forms.Label();
            this.panel_showVol = new System.Windows.Forms.Panel();
            this.textBox_showVol = new BaseLib.ZDTextBoxWithUpDown();
            this.numericUpDown_showVol = new BaseLib.ZDNumericUpDown();
            this.label_ShowNum = new System.Windows.Forms.Label();
            this.FormTradeTable_TradeFutures_Buy = new System.Windows.Forms.TableLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel_tip = new BaseLib.PanelWithCustomBorder();
            this.lbl_tip = new System.Windows.Forms.Label();
            this.btn_Fold = new BaseLib.ZDButton();
            this.label_triggerPrice = new System.Windows.Forms.Label();
            this.lbl_Exit = new System.Windows.Forms.LinkLabel();
            this.panel_OrderQuantity = new System.Windows.Forms.Panel();
            this.textBox_orderQuantity = new BaseLib.ZDTextBoxWithUpDown();
            this.numericUpDown_orderQuantity = new BaseLib.ZDNumericUpDown();
            this.label_orderNum = new System.Windows.Forms.Label();
            this.panel_quickorder = new System.Windows.Forms.Panel();
            this.panel_quickorder_num = new System.Windows.Forms.Panel();
            this.numericUpDown_quickorder_rate = new BaseLib.ZDNumericUpDown();
            this.lbl_Multiple = new System.Windows.Forms.Label();
            this.textBox_quickorder_rate = new BaseLib.ZDTextBoxWithUpDown();
            this.checkBox_quick_order_futures = new BaseLib.ZDCheckBoxEX();
            this.panel_OrderPrice = new System.Windows.Forms.Panel();
            this.textBox_OrderPrice = new BaseLib.ZDTextBoxWithUpDown();
            this.numericUpDown_OrderPrice = new BaseLib.ZDNumericUpDown();
            this.checkBox_FollowPrice = new BaseLib.ZDCheckBoxEX();
            this.panel_TriggerPrice = new System.Windows.Forms.Panel();
            this.textBox_triggerPrice = new BaseLib.ZDTextBoxWithUpDown();
            this.numericUpDown_triggerPrice = new BaseLib.ZDNumericUpDown();
            this.label_contractNo = new System.Windows.Forms.Label();
            this.label_direct = new System.Windows.Forms.Label();
            this.textBox_direct = new BaseLib.ZDTextBoxBack();
            this.label_orderType = new System.Windows.Forms.Label();
            this.comboBox_OrderType_TradeFutures_1 = new BaseLib.ZDComboBox();
            this.label_orderPrice = new System.Windows.Forms.Label();
            this.label_orderQuantity = new System.Windows.Forms.Label();
            this.comboBox_KaiPing_Buy = new BaseLib.ZDComboBoxBack();
            this.label_kaiping = new System.Windows.Forms.Label();
            this.switchMenu1 = new BaseLib.SwitchMenu();
            this.panel2.SuspendLayout();
            this.panel_trade.SuspendLayout();
            this.panel_trade_btn.SuspendLayout();
            this.tableLayoutPanel_TradeFutures_New.SuspendLayout();
            this.panel_minFilledVol.SuspendLayout();
            this.panel_showVol.SuspendLayout();
            this.FormTradeTable_TradeFutures_Buy.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel_tip.SuspendLayout();
            this.panel_OrderQuantity.SuspendLayout();
            this.panel_quickorder.SuspendLayout();
            this.panel_quickorder_num.SuspendLayout();
            this.panel_OrderPrice.SuspendLayout();
            this.panel_TriggerPrice.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.FormTradeTable_TradeFutures_Buy.SetColumnSpan(this.panel2, 2);
            this.panel2.Controls.Add(this.zdTextBox_Code);
            this.panel2.Controls.Add(this.textBox_StockHK_Name);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(87, 25);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(278, 25);
            this.panel2.TabIndex = 0;
            // 
            // zdTextBox_Code
            // 
            this.zdTextBox_Code.BackColor = System.Drawing.Color.Black;
            this.zdTextBox_Code.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.zdTextBox_Code.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_Code.Location = new System.Drawing.Point(0, 0);
            this.zdTextBox_Code.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_Code.Name = "zdTextBox_Code";
            this.zdTextBox_Code.needSelectAll = true;
            this.zdTextBox_Code.PopupWidth = 73;
            this.zdTextBox_Code.SelectedItemBackColor = System.Drawing.SystemColors.Highlight;
            this.zdTextBox_Code.SelectedItemForeColor = System.Drawing.SystemColors.HighlightText;
            this.zdTextBox_Code.Size = new System.Drawing.Size(81, 22);
            this.zdTextBox_Code.TabIndex = 122;
            this.zdTextBox_Code.Tag = "HK";
            this.zdTextBox_Code.UserControlValueChanged += new BaseLib.Input.ZDTextBox.TextBoxChangedHandle(this.zdTextBox_Code_UserControlValueChanged);
            this.zdTextBox_Code.Leave += new System.EventHandler(this.zdTextBox_Code_Leave);
            // 
            // textBox_StockHK_Name
            // 
            this.textBox_StockHK_Name.AutoSize = true;
            this.textBox_StockHK_Name.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_StockHK_Name.Location = new System.Drawing.Point(84, 4);
            this.textBox_StockHK_Name.Margin = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.textBox_StockHK_Name.Name = "textBox_StockHK_Name";
            this.textBox_StockHK_Name.Size = new System.Drawing.Size(125, 12);
            this.textBox_StockHK_Name.TabIndex = 123;
            this.textBox_StockHK_Name.Text = "textBox_StockHK_Name";
            // 
            // panel_trade
            // 
            this.panel_trade.Controls.Add(this.panel_trade_btn);
            this.panel_trade.Controls.Add(this.tableLayoutPanel_TradeFutures_New);
            this.panel_trade.Controls.Add(this.FormTradeTable_TradeFutures_Buy);
            this.panel_trade.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_trade.Location = new System.Drawing.Point(90, 0);
            this.panel_trade.Name = "panel_trade";
            this.panel_trade.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.panel_trade.Size = new System.Drawing.Size(324, 366);
            this.panel_trade.TabIndex = 0;
            // 
            // panel_trade_btn
            // 
            this.panel_trade_btn.Controls.Add(this.lbl_SaleMaxVol);
            this.panel_trade_btn.Controls.Add(this.lbl_BuyMaxVol);
            this.panel_trade_btn.Controls.Add(this.zdButton_sale);
            this.panel_trade_btn.Controls.Add(this.zdButton_buy);
            this.panel_trade_btn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_trade_btn.Location = new System.Drawing.Point(0, 279);
            this.panel_trade_btn.Name = "panel_trade_btn";
            this.panel_trade_btn.Size = new System.Drawing.Size(324, 87);
            this.panel_trade_btn.TabIndex = 116;
            // 
            // lbl_SaleMaxVol
            // 
            this.lbl_SaleMaxVol.Location = new System.Drawing.Point(144, 60);
            this.lbl_SaleMaxVol.Name = "lbl_SaleMaxVol";
            this.lbl_SaleMaxVol.Size = new System.Drawing.Size(118, 20);
            this.lbl_SaleMaxVol.TabIndex = 26;
            this.lbl_SaleMaxVol.Text = "label3";
            this.lbl_SaleMaxVol.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbl_BuyMaxVol
            // 
            this.lbl_BuyMaxVol.Location = new System.Drawing.Point(7, 60);
            this.lbl_BuyMaxVol.Name = "lbl_BuyMaxVol";
            this.lbl_BuyMaxVol.Size = new System.Drawing.Size(113, 20);
            this.lbl_BuyMaxVol.TabIndex = 25;
            this.lbl_BuyMaxVol.Text = "label2";
            this.lbl_BuyMaxVol.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // zdButton_sale
            // 
            this.zdButton_sale.alpha = ((byte)(240));
            this.zdButton_sale.arc = 6;
            this.zdButton_sale.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.zdButton_sale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_sale.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold);
            this.zdButton_sale.Location = new System.Drawing.Point(146, 6);
            this.zdButton_sale.Name = "zdButton_sale";
            this.zdButton_sale.needDrawXuXian = false;
            this.zdButton_sale.Size = new System.Drawing.Size(86, 50);
            this.zdButton_sale.TabIndex = 24;
            this.zdButton_sale.Tag = "sale";
            this.zdButton_sale.Text = "卖(S)";
            this.zdButton_sale.UseVisualStyleBackColor = true;
            this.zdButton_sale.Click += new System.EventHandler(this.zdButton_sale_Click);
            // 
            // zdButton_buy
            // 
            this.zdButton_buy.alpha = ((byte)(240));
            this.zdButton_buy.arc = 6;
            this.zdButton_buy.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.zdButton_buy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_buy.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold);
            this.zdButton_buy.Location = new System.Drawing.Point(34, 6);
            this.zdButton_buy.Name = "zdButton_buy";
            this.zdButton_buy.needDrawXuXian = false;
            this.zdButton_buy.Size = new System.Drawing.Size(86, 50);
            this.zdButton_buy.TabIndex = 23;
            this.zdButton_buy.Tag = "buy";
            this.zdButton_buy.Text = "买(B)";
            this.zdButton_buy.UseVisualStyleBackColor = true;
            this.zdButton_buy.Click += new System.EventHandler(this.zdButton_buy_Click);
            // 
            // tableLayoutPanel_TradeFutures_New
            // 
            this.tableLayoutPanel_TradeFutures_New.ColumnCount = 3;
            this.tableLayoutPanel_TradeFutures_New.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tableLayoutPanel_TradeFutures_New.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 142F));
            this.tableLayoutPanel_TradeFutures_New.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 963F));
            this.tableLayoutPanel_TradeFutures_New.Controls.Add(this.label_maxShow, 0, 0);
            this.tableLayoutPanel_TradeFutures_New.Controls.Add(this.label_minFillVol, 0, 1);
            this.tableLayoutPanel_TradeFutures_New.Controls.Add(this.label_validate, 0, 2);
            this.tableLayoutPanel_TradeFutures_New.Controls.Add(this.comboBox_ValidDate_TradeFutures_1, 1, 2);
            this.tableLayoutPanel_TradeFutures_New.Controls.Add(this.panel_minFilledVol, 1, 1);
            this.tableLayoutPanel_TradeFutures_New.Controls.Add(this.panel_showVol, 1, 0);
            this.tableLayoutPanel_TradeFutures_New.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel_TradeFutures_New.Location = new System.Drawing.Point(0, 204);
            this.tableLayoutPanel_TradeFutures_New.Name = "tableLayoutPanel_TradeFutures_New";
            this.tableLayoutPanel_TradeFutures_New.RowCount = 3;
            this.tableLayoutPanel_TradeFutures_New.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_TradeFutures_New.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_TradeFutures_New.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_TradeFutures_New.Size = new System.Drawing.Size(324, 75);
            this.tableLayoutPanel_TradeFutures_New.TabIndex = 0;
            // 
            // label_maxShow
            // 
            this.label_maxShow.AutoSize = true;
            this.label_maxShow.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_maxShow.Location = new System.Drawing.Point(0, 0);
            this.label_maxShow.Margin = new System.Windows.Forms.Padding(0);
            this.label_maxShow.Name = "label_maxShow";
            this.label_maxShow.Padding = new System.Windows.Forms.Padding(0, 5, 2, 0);
            this.label_maxShow.Size = new System.Drawing.Size(87, 17);
            this.label_maxShow.TabIndex = 50;
            this.label_maxShow.Text = "显示数量";
            this.label_maxShow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_minFillVol
            // 
            this.label_minFillVol.AutoSize = true;
            this.label_minFillVol.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_minFillVol.Location = new System.Drawing.Point(0, 25);
            this.label_minFillVol.Margin = new System.Windows.Forms.Padding(0);
            this.label_minFillVol.Name = "label_minFillVol";
            this.label_minFillVol.Padding = new System.Windows.Forms.Padding(0, 5, 2, 0);
            this.label_minFillVol.Size = new System.Drawing.Size(87, 17);
            this.label_minFillVol.TabIndex = 51;
            this.label_minFillVol.Text = "最小成交量";
            this.label_minFillVol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_validate
            // 
            this.label_validate.AutoSize = true;
            this.label_validate.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_validate.Location = new System.Drawing.Point(0, 50);
            this.label_validate.Margin = new System.Windows.Forms.Padding(0);
            this.label_validate.Name = "label_validate";
            this.label_validate.Padding = new System.Windows.Forms.Padding(0, 5, 2, 0);
            this.label_validate.Size = new System.Drawing.Size(87, 17);
            this.label_validate.TabIndex = 53;
            this.label_validate.Text = "有效日期";
            this.label_validate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_ValidDate_TradeFutures_1
            // 
            this.comboBox_ValidDate_TradeFutures_1.arc = 4;
            this.comboBox_ValidDate_TradeFutures_1.BackColor = System.Drawing.Color.White;
            this.comboBox_ValidDate_TradeFutures_1.Color1 = System.Drawing.Color.White;
            this.comboBox_ValidDate_TradeFutures_1.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_ValidDate_TradeFutures_1.Color3 = System.Drawing.Color.White;
            this.comboBox_ValidDate_TradeFutures_1.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_ValidDate_TradeFutures_1.ColorBorder = System.Drawing.Color.White;
            this.comboBox_ValidDate_TradeFutures_1.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_ValidDate_TradeFutures_1.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_ValidDate_TradeFutures_1.DropDownHeight = 200;
            this.comboBox_ValidDate_TradeFutures_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ValidDate_TradeFutures_1.DropDownWidth = 72;
            this.comboBox_ValidDate_TradeFutures_1.IsDroppedDown = false;
            this.comboBox_ValidDate_TradeFutures_1.Location = new System.Drawing.Point(87, 50);
            this.comboBox_ValidDate_TradeFutures_1.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_ValidDate_TradeFutures_1.MaxDropDownItems = 8;
            this.comboBox_ValidDate_TradeFutures_1.Name = "comboBox_ValidDate_TradeFutures_1";
            this.comboBox_ValidDate_TradeFutures_1.ReadOnly = false;
            this.comboBox_ValidDate_TradeFutures_1.SelectedIndex = -1;
            this.comboBox_ValidDate_TradeFutures_1.SelectedItem = null;
            this.comboBox_ValidDate_TradeFutures_1.Size = new System.Drawing.Size(72, 22);
            this.comboBox_ValidDate_TradeFutures_1.Soreted = false;
            this.comboBox_ValidDate_TradeFutures_1.TabIndex = 116;
            this.comboBox_ValidDate_TradeFutures_1.SelectedIndexChanged += new System.EventHandler(this.comboBox_ValidDate_TradeFutures_1_SelectedIndexChanged);
            // 
            // panel_minFilledVol
            // 
            this.tableLayoutPanel_TradeFutures_New.SetColumnSpan(this.panel_minFilledVol, 2);
            this.panel_minFilledVol.Controls.Add(this.textBox_minFilledVol);
            this.panel_minFilledVol.Controls.Add(this.numericUpDown_minFilledVol);
            this.panel_minFilledVol.Controls.Add(this.label_FillNum);
            this.panel_minFilledVol.Location = new System.Drawing.Point(87, 25);
            this.panel_minFilledVol.Margin = new System.Windows.Forms.Padding(0);
            this.panel_minFilledVol.Name = "panel_minFilledVol";
            this.panel_minFilledVol.Size = new System.Drawing.Size(196, 25);
            this.panel_minFilledVol.TabIndex = 110;
            // 
            // textBox_minFilledVol
            // 
            this.textBox_minFilledVol.BackColor = System.Drawing.Color.Black;
            this.textBox_minFilledVol.BorderColor = System.Drawing.Color.DarkGray;
            this.textBox_minFilledVol.CanFuShu = false;
            this.textBox_minFilledVol.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_minFilledVol.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox_minFilledVol.IsIntData = true;
            this.textBox_minFilledVol.Location = new System.Drawing.Point(0, 0);
            this.textBox_minFilledVol.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_minFilledVol.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_minFilledVol.MouseWheelChangeValue = true;
            this.textBox_minFilledVol.MultiLine = false;
            this.textBox_minFilledVol.Name = "textBox_minFilledVol";
            this.textBox_minFilledVol.needSelectAll = true;
            this.textBox_minFilledVol.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.textBox_minFilledVol.PassworChar = '\0';
            this.textBox_minFilledVol.ReadOnly = false;
            this.textBox_minFilledVol.Size = new System.Drawing.Size(84, 22);
            this.textBox_minFilledVol.stockInfo = null;
            this.textBox_minFilledVol.TabIndex = 27;
            this.textBox_minFilledVol.Enter += new System.EventHandler(this.textBox_minFilledVol_Enter);
            this.textBox_minFilledVol.Leave += new System.EventHandler(this.textBox_minFilledVol_Leave);
            this.textBox_minFilledVol.UserControlValueChanged += new BaseLib.ZDTextBoxWithUpDown.TextBoxChangedHandle(this.textBox_minFilledVol_UserControlValueChanged);
            // 
            // numericUpDown_minFilledVol
            // 
            this.numericUpDown_minFilledVol.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_minFilledVol.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_minFilledVol.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_minFilledVol.Location = new System.Drawing.Point(70, 0);
            this.numericUpDown_minFilledVol.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_minFilledVol.Name = "numericUpDown_minFilledVol";
            this.numericUpDown_minFilledVol.ReadOnly = false;
            this.numericUpDown_minFilledVol.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_minFilledVol.TabIndex = 26;
            this.numericUpDown_minFilledVol.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_minFilledVol.Visible = false;
            this.numericUpDown_minFilledVol.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_minFillVol_ValueChanged);
            // 
            // label_FillNum
            // 
            this.label_FillNum.Location = new System.Drawing.Point(98, 0);
            this.label_FillNum.Name = "label_FillNum";
            this.label_FillNum.Size = new System.Drawing.Size(109, 25);
            this.label_FillNum.TabIndex = 120;
            this.label_FillNum.Text = "label_FillNum";
            this.label_FillNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_showVol
            // 
            this.tableLayoutPanel_TradeFutures_New.SetColumnSpan(this.panel_showVol, 2);
            this.panel_showVol.Controls.Add(this.textBox_showVol);
            this.panel_showVol.Controls.Add(this.numericUpDown_showVol);
            this.panel_showVol.Controls.Add(this.label_ShowNum);
            this.panel_showVol.Location = new System.Drawing.Point(87, 0);
            this.panel_showVol.Margin = new System.Windows.Forms.Padding(0);
            this.panel_showVol.Name = "panel_showVol";
            this.panel_showVol.Size = new System.Drawing.Size(196, 25);
            this.panel_showVol.TabIndex = 109;
            // 
            // textBox_showVol
            // 
            this.textBox_showVol.BackColor = System.Drawing.Color.Black;
            this.textBox_showVol.BorderColor = System.Drawing.Color.DarkGray;
            this.textBox_showVol.CanFuShu = false;
            this.textBox_showVol.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_showVol.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox_showVol.IsIntData = true;
            this.textBox_showVol.Location = new System.Drawing.Point(0, 0);
            this.textBox_showVol.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_showVol.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_showVol.MouseWheelChangeValue = true;
            this.textBox_showVol.MultiLine = false;
            this.textBox_showVol.Name = "textBox_showVol";
            this.textBox_showVol.needSelectAll = true;
            this.textBox_showVol.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.textBox_showVol.PassworChar = '\0';
            this.textBox_showVol.ReadOnly = false;
            this.textBox_showVol.Size = new System.Drawing.Size(84, 22);
            this.textBox_showVol.stockInfo = null;
            this.textBox_showVol.TabIndex = 26;
            this.textBox_showVol.Enter += new System.EventHandler(this.textBox_showVol_Enter);
            this.textBox_showVol.Leave += new System.EventHandler(this.textBox_showVol_Leave);
            this.textBox_showVol.UserControlValueChanged += new BaseLib.ZDTextBoxWithUpDown.TextBoxChangedHandle(this.textBox_showVol_UserControlValueChanged);
            // 
            // numericUpDown_showVol
            // 
            this.numericUpDown_showVol.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_showVol.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_showVol.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_showVol.Location = new System.Drawing.Point(70, 0);
            this.numericUpDown_showVol.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_showVol.Name = "numericUpDown_showVol";
            this.numericUpDown_showVol.ReadOnly = false;
            this.numericUpDown_showVol.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_showVol.TabIndex = 25;
            this.numericUpDown_showVol.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_showVol.Visible = false;
            this.numericUpDown_showVol.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_maxShow_ValueChanged);
            // 
            // label_ShowNum
            // 
            this.label_ShowNum.Location = new System.Drawing.Point(98, 0);
            this.label_ShowNum.Name = "label_ShowNum";
            this.label_ShowNum.Size = new System.Drawing.Size(109, 25);
            this.label_ShowNum.TabIndex = 119;
            this.label_ShowNum.Text = "label_ShowNum";
            this.label_ShowNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormTradeTable_TradeFutures_Buy
            // 
            this.FormTradeTable_TradeFutures_Buy.BackColor = System.Drawing.Color.Transparent;
            this.FormTradeTable_TradeFutures_Buy.ColumnCount = 5;
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 146F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 228F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 602F));
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel5, 0, 7);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.lbl_Exit, 0, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel2, 1, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_OrderQuantity, 1, 6);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_quickorder, 1, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_OrderPrice, 1, 5);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_TriggerPrice, 1, 7);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_contractNo, 0, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_direct, 0, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.textBox_direct, 1, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderType, 0, 4);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_OrderType_TradeFutures_1, 1, 4);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderPrice, 0, 5);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderQuantity, 0, 6);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_KaiPing_Buy, 1, 3);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_kaiping, 0, 3);
            this.FormTradeTable_TradeFutures_Buy.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormTradeTable_TradeFutures_Buy.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.FormTradeTable_TradeFutures_Buy.Location = new System.Drawing.Point(0, 4);
            this.FormTradeTable_TradeFutures_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.FormTradeTable_TradeFutures_Buy.Name = "FormTradeTable_TradeFutures_Buy";
            this.FormTradeTable_TradeFutures_Buy.RowCount = 8;
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.FormTradeTable_TradeFutures_Buy.Size = new System.Drawing.Size(324, 200);
            this.FormTradeTable_TradeFutures_Buy.TabIndex = 9;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel_tip);
            this.panel5.Controls.Add(this.btn_Fold);
            this.panel5.Controls.Add(this.label_triggerPrice);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 175);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(87, 25);
            this.panel5.TabIndex = 114;
            // 
            // panel_tip
            // 
            this.panel_tip.BorderColor = System.Drawing.Color.Silver;
            this.panel_tip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_tip.BorderWidth = 1;
            this.panel_tip.Controls.Add(this.lbl_tip);
            this.panel_tip.DownBorderFlag = true;
            this.panel_tip.LeftBorderFlag = true;
            this.panel_tip.Location = new System.Drawing.Point(23, 0);
            this.panel_tip.Name = "panel_tip";
            this.panel_tip.RightBorderFlag = true;
            this.panel_tip.Size = new System.Drawing.Size(61, 25);
            this.panel_tip.TabIndex = 113;
            this.panel_tip.UpBorderFlag = true;
            this.panel_tip.Visible = false;
            // 
            // lbl_tip
            // 
            this.lbl_tip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_tip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_tip.Location = new System.Drawing.Point(0, 0);
            this.lbl_tip.Name = "lbl_tip";
            this.lbl_tip.Size = new System.Drawing.Size(59, 23);
            this.lbl_tip.TabIndex = 19;
            this.lbl_tip.Text = "点击打开";
            this.lbl_tip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_Fold
            // 
            this.btn_Fold.alpha = ((byte)(255));
            this.btn_Fold.arc = 2;
            this.btn_Fold.BorderColor = System.Drawing.Color.Silver;
            this.btn_Fold.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Fold.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Fold.Location = new System.Drawing.Point(2, 3);
            this.btn_Fold.Name = "btn_Fold";
            this.btn_Fold.needDrawXuXian = false;
            this.btn_Fold.Size = new System.Drawing.Size(21, 19);
            this.btn_Fold.TabIndex = 113;
            this.btn_Fold.Text = "∨";
            this.btn_Fold.UseVisualStyleBackColor = false;
            this.btn_Fold.Click += new System.EventHandler(this.btn_Fold_Click);
            this.btn_Fold.MouseEnter += new System.EventHandler(this.btn_Fold_MouseEnter);
            this.btn_Fold.MouseLeave += new System.EventHandler(this.btn_Fold_MouseLeave);
            // 
            // label_triggerPrice
            // 
            this.label_triggerPrice.Location = new System.Drawing.Point(29, 0);
            this.label_triggerPrice.Margin = new System.Windows.Forms.Padding(0);
            this.label_triggerPrice.Name = "label_triggerPrice";
            this.label_triggerPrice.Size = new System.Drawing.Size(55, 25);
            this.label_triggerPrice.TabIndex = 52;
            this.label_triggerPrice.Text = "Trigger Price";
            this.label_triggerPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Exit
            // 
            this.lbl_Exit.AutoSize = true;
            this.lbl_Exit.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_Exit.LinkColor = System.Drawing.Color.Red;
            this.lbl_Exit.Location = new System.Drawing.Point(3, 0);
            this.lbl_Exit.Name = "lbl_Exit";
            this.lbl_Exit.Size = new System.Drawing.Size(81, 12);
            this.lbl_Exit.TabIndex = 14;
            this.lbl_Exit.TabStop = true;
            this.lbl_Exit.Text = "退出交易";
            this.lbl_Exit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_Exit_MouseClick);
            // 
            // panel_OrderQuantity
            // 
            this.FormTradeTable_TradeFutures_Buy.SetColumnSpan(this.panel_OrderQuantity, 2);
            this.panel_OrderQuantity.Controls.Add(this.textBox_orderQuantity);
            this.panel_OrderQuantity.Controls.Add(this.numericUpDown_orderQuantity);
            this.panel_OrderQuantity.Controls.Add(this.label_orderNum);
            this.panel_OrderQuantity.Location = new System.Drawing.Point(87, 150);
            this.panel_OrderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.panel_OrderQuantity.Name = "panel_OrderQuantity";
            this.panel_OrderQuantity.Size = new System.Drawing.Size(196, 25);
            this.panel_OrderQuantity.TabIndex = 58;
            // 
            // textBox_orderQuantity
            // 
            this.textBox_orderQuantity.BackColor = System.Drawing.Color.Black;
            this.textBox_orderQuantity.BorderColor = System.Drawing.Color.DarkGray;
            this.textBox_orderQuantity.CanFuShu = false;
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
            this.textBox_orderQuantity.Size = new System.Drawing.Size(84, 22);
            this.textBox_orderQuantity.stockInfo = null;
            this.textBox_orderQuantity.TabIndex = 25;
            this.textBox_orderQuantity.Enter += new System.EventHandler(this.textBox_orderQuantity_Enter);
            this.textBox_orderQuantity.Leave += new System.EventHandler(this.textBox_orderQuantity_Leave);
            this.textBox_orderQuantity.UserControlValueChanged += new BaseLib.ZDTextBoxWithUpDown.TextBoxChangedHandle(this.textBox_orderQuantity_UserControlValueChanged);
            // 
            // numericUpDown_orderQuantity
            // 
            this.numericUpDown_orderQuantity.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_orderQuantity.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_orderQuantity.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_orderQuantity.Location = new System.Drawing.Point(70, 0);
            this.numericUpDown_orderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_orderQuantity.Name = "numericUpDown_orderQuantity";
            this.numericUpDown_orderQuantity.ReadOnly = false;
            this.numericUpDown_orderQuantity.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_orderQuantity.TabIndex = 24;
            this.numericUpDown_orderQuantity.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_orderQuantity.Visible = false;
            this.numericUpDown_orderQuantity.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_orderQuantity_ValueChanged);
            // 
            // label_orderNum
            // 
            this.label_orderNum.Location = new System.Drawing.Point(98, 0);
            this.label_orderNum.Name = "label_orderNum";
            this.label_orderNum.Size = new System.Drawing.Size(127, 25);
            this.label_orderNum.TabIndex = 118;
            this.label_orderNum.Text = "label_orderNum";
            this.label_orderNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_quickorder
            // 
            this.panel_quickorder.Controls.Add(this.panel_quickorder_num);
            this.panel_quickorder.Controls.Add(this.checkBox_quick_order_futures);
            this.panel_quickorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_quickorder.Location = new System.Drawing.Point(87, 0);
            this.panel_quickorder.Margin = new System.Windows.Forms.Padding(0);
            this.panel_quickorder.Name = "panel_quickorder";
            this.panel_quickorder.Size = new System.Drawing.Size(146, 25);
            this.panel_quickorder.TabIndex = 11;
            // 
            // panel_quickorder_num
            // 
            this.panel_quickorder_num.Controls.Add(this.numericUpDown_quickorder_rate);
            this.panel_quickorder_num.Controls.Add(this.lbl_Multiple);
            this.panel_quickorder_num.Controls.Add(this.textBox_quickorder_rate);
            this.panel_quickorder_num.Location = new System.Drawing.Point(72, 0);
            this.panel_quickorder_num.Margin = new System.Windows.Forms.Padding(0);
            this.panel_quickorder_num.Name = "panel_quickorder_num";
            this.panel_quickorder_num.Size = new System.Drawing.Size(77, 28);
            this.panel_quickorder_num.TabIndex = 45;
            // 
            // numericUpDown_quickorder_rate
            // 
            this.numericUpDown_quickorder_rate.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_quickorder_rate.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_quickorder_rate.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_quickorder_rate.Location = new System.Drawing.Point(57, 0);
            this.numericUpDown_quickorder_rate.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_quickorder_rate.Name = "numericUpDown_quickorder_rate";
            this.numericUpDown_quickorder_rate.ReadOnly = false;
            this.numericUpDown_quickorder_rate.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_quickorder_rate.TabIndex = 33;
            this.numericUpDown_quickorder_rate.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_quickorder_rate.Visible = false;
            this.numericUpDown_quickorder_rate.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_quickorder_rate_NumericUpDownValueChanged);
            // 
            // lbl_Multiple
            // 
            this.lbl_Multiple.Location = new System.Drawing.Point(0, 5);
            this.lbl_Multiple.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Multiple.Name = "lbl_Multiple";
            this.lbl_Multiple.Size = new System.Drawing.Size(31, 17);
            this.lbl_Multiple.TabIndex = 45;
            this.lbl_Multiple.Text = "倍数";
            this.lbl_Multiple.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBox_quickorder_rate
            // 
            this.textBox_quickorder_rate.BackColor = System.Drawing.Color.Black;
            this.textBox_quickorder_rate.BorderColor = System.Drawing.Color.DarkGray;
            this.textBox_quickorder_rate.CanFuShu = false;
            this.textBox_quickorder_rate.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_quickorder_rate.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox_quickorder_rate.IsIntData = true;
            this.textBox_quickorder_rate.Location = new System.Drawing.Point(32, 0);
            this.textBox_quickorder_rate.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_quickorder_rate.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_quickorder_rate.MouseWheelChangeValue = true;
            this.textBox_quickorder_rate.MultiLine = false;
            this.textBox_quickorder_rate.Name = "textBox_quickorder_rate";
            this.textBox_quickorder_rate.needSelectAll = false;
            this.textBox_quickorder_rate.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.textBox_quickorder_rate.PassworChar = '\0';
            this.textBox_quickorder_rate.ReadOnly = false;
            this.textBox_quickorder_rate.Size = new System.Drawing.Size(39, 22);
            this.textBox_quickorder_rate.stockInfo = null;
            this.textBox_quickorder_rate.TabIndex = 34;
            this.textBox_quickorder_rate.Leave += new System.EventHandler(this.textBox_quickorder_rate_Leave);
            this.textBox_quickorder_rate.UserControlValueChanged += new BaseLib.ZDTextBoxWithUpDown.TextBoxChangedHandle(this.textBox_quickorder_rate_UserControlValueChanged);
            // 
            // checkBox_quick_order_futures
            // 
            this.checkBox_quick_order_futures.AutoSize = true;
            this.checkBox_quick_order_futures.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBox_quick_order_futures.Location = new System.Drawing.Point(0, 0);
            this.checkBox_quick_order_futures.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_quick_order_futures.Name = "checkBox_quick_order_futures";
            this.checkBox_quick_order_futures.ReadOnly = false;
            this.checkBox_quick_order_futures.Size = new System.Drawing.Size(73, 24);
            this.checkBox_quick_order_futures.TabIndex = 44;
            this.checkBox_quick_order_futures.Text = "快速(K)";
            this.checkBox_quick_order_futures.UseVisualStyleBackColor = true;
            this.checkBox_quick_order_futures.Click += new System.EventHandler(this.checkBox_quick_order_futures_Click);
            // 
            // panel_OrderPrice
            // 
            this.FormTradeTable_TradeFutures_Buy.SetColumnSpan(this.panel_OrderPrice, 2);
            this.panel_OrderPrice.Controls.Add(this.textBox_OrderPrice);
            this.panel_OrderPrice.Controls.Add(this.numericUpDown_OrderPrice);
            this.panel_OrderPrice.Controls.Add(this.checkBox_FollowPrice);
            this.panel_OrderPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_OrderPrice.Location = new System.Drawing.Point(87, 125);
            this.panel_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.panel_OrderPrice.Name = "panel_OrderPrice";
            this.panel_OrderPrice.Size = new System.Drawing.Size(374, 25);
            this.panel_OrderPrice.TabIndex = 30;
            // 
            // textBox_OrderPrice
            // 
            this.textBox_OrderPrice.AutoSelectDigit = true;
            this.textBox_OrderPrice.BackColor = System.Drawing.Color.Black;
            this.textBox_OrderPrice.BorderColor = System.Drawing.Color.DarkGray;
            this.textBox_OrderPrice.CanFuShu = false;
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
            this.textBox_OrderPrice.Size = new System.Drawing.Size(84, 22);
            this.textBox_OrderPrice.stockInfo = null;
            this.textBox_OrderPrice.TabIndex = 24;
            this.textBox_OrderPrice.Leave += new System.EventHandler(this.textBox_OrderPrice_Leave);
            this.textBox_OrderPrice.UserControlValueChanged += new BaseLib.ZDTextBoxWithUpDown.TextBoxChangedHandle(this.textBox_OrderPrice_UserControlValueChanged);
            // 
            // numericUpDown_OrderPrice
            // 
            this.numericUpDown_OrderPrice.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_OrderPrice.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_OrderPrice.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_OrderPrice.Location = new System.Drawing.Point(70, 0);
            this.numericUpDown_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_OrderPrice.Name = "numericUpDown_OrderPrice";
            this.numericUpDown_OrderPrice.ReadOnly = false;
            this.numericUpDown_OrderPrice.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_OrderPrice.TabIndex = 23;
            this.numericUpDown_OrderPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_OrderPrice.Visible = false;
            this.numericUpDown_OrderPrice.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_OrderPrice_ValueChanged);
            // 
            // checkBox_FollowPrice
            // 
            this.checkBox_FollowPrice.AutoSize = true;
            this.checkBox_FollowPrice.Location = new System.Drawing.Point(88, 3);
            this.checkBox_FollowPrice.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_FollowPrice.Name = "checkBox_FollowPrice";
            this.checkBox_FollowPrice.ReadOnly = false;
            this.checkBox_FollowPrice.Size = new System.Drawing.Size(54, 24);
            this.checkBox_FollowPrice.TabIndex = 38;
            this.checkBox_FollowPrice.Text = "跟价";
            this.checkBox_FollowPrice.UseVisualStyleBackColor = true;
            this.checkBox_FollowPrice.CheckedChanged += new System.EventHandler(this.checkBox_FollowPrice_CheckedChanged);
            // 
            // panel_TriggerPrice
            // 
            this.panel_TriggerPrice.Controls.Add(this.textBox_triggerPrice);
            this.panel_TriggerPrice.Controls.Add(this.numericUpDown_triggerPrice);
            this.panel_TriggerPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_TriggerPrice.Location = new System.Drawing.Point(87, 175);
            this.panel_TriggerPrice.Margin = new System.Windows.Forms.Padding(0);
            this.panel_TriggerPrice.Name = "panel_TriggerPrice";
            this.panel_TriggerPrice.Size = new System.Drawing.Size(146, 25);
            this.panel_TriggerPrice.TabIndex = 60;
            // 
            // textBox_triggerPrice
            // 
            this.textBox_triggerPrice.AutoSelectDigit = true;
            this.textBox_triggerPrice.BackColor = System.Drawing.Color.Black;
            this.textBox_triggerPrice.BorderColor = System.Drawing.Color.DarkGray;
            this.textBox_triggerPrice.CanFuShu = false;
            this.textBox_triggerPrice.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_triggerPrice.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox_triggerPrice.IsIntData = false;
            this.textBox_triggerPrice.Location = new System.Drawing.Point(0, 0);
            this.textBox_triggerPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_triggerPrice.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_triggerPrice.MouseWheelChangeValue = true;
            this.textBox_triggerPrice.MultiLine = false;
            this.textBox_triggerPrice.Name = "textBox_triggerPrice";
            this.textBox_triggerPrice.needSelectAll = false;
            this.textBox_triggerPrice.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.textBox_triggerPrice.PassworChar = '\0';
            this.textBox_triggerPrice.ReadOnly = false;
            this.textBox_triggerPrice.Size = new System.Drawing.Size(84, 22);
            this.textBox_triggerPrice.stockInfo = null;
            this.textBox_triggerPrice.TabIndex = 28;
            this.textBox_triggerPrice.Leave += new System.EventHandler(this.textBox_triggerPrice_Leave);
            // 
            // numericUpDown_triggerPrice
            // 
            this.numericUpDown_triggerPrice.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_triggerPrice.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_triggerPrice.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_triggerPrice.Location = new System.Drawing.Point(70, 0);
            this.numericUpDown_triggerPrice.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_triggerPrice.Name = "numericUpDown_triggerPrice";
            this.numericUpDown_triggerPrice.ReadOnly = false;
            this.numericUpDown_triggerPrice.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_triggerPrice.TabIndex = 27;
            this.numericUpDown_triggerPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_triggerPrice.Visible = false;
            this.numericUpDown_triggerPrice.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_triggerPrice_ValueChanged);
            // 
            // label_contractNo
            // 
            this.label_contractNo.AutoSize = true;
            this.label_contractNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_contractNo.Location = new System.Drawing.Point(3, 25);
            this.label_contractNo.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_contractNo.Name = "label_contractNo";
            this.label_contractNo.Padding = new System.Windows.Forms.Padding(0, 5, 2, 0);
            this.label_contractNo.Size = new System.Drawing.Size(84, 17);
            this.label_contractNo.TabIndex = 14;
            this.label_contractNo.Text = "合约";
            this.label_contractNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_direct
            // 
            this.label_direct.AutoSize = true;
            this.label_direct.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_direct.Location = new System.Drawing.Point(0, 50);
            this.label_direct.Margin = new System.Windows.Forms.Padding(0);
            this.label_direct.Name = "label_direct";
            this.label_direct.Padding = new System.Windows.Forms.Padding(0, 5, 2, 0);
            this.label_direct.Size = new System.Drawing.Size(87, 17);
            this.label_direct.TabIndex = 46;
            this.label_direct.Text = "买/卖";
            this.label_direct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_direct
            // 
            this.textBox_direct.BackColor = System.Drawing.Color.Black;
            this.textBox_direct.BorderColor = System.Drawing.Color.Silver;
            this.textBox_direct.CanFuShu = false;
            this.textBox_direct.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox_direct.IsIntData = true;
            this.textBox_direct.Location = new System.Drawing.Point(87, 50);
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
            this.textBox_direct.TabIndex = 121;
            this.textBox_direct.UserControlValueChanged += new BaseLib.ZDTextBoxBack.TextBoxChangedHandle(this.textBox_direct_UserControlValueChanged);
            this.textBox_direct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_direct_KeyPress);
            this.textBox_direct.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_direct_KeyUp);
            this.textBox_direct.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_direct_MouseDoubleClick);
            this.textBox_direct.TextChanged += new System.EventHandler(this.textBox_direct_TextChanged);
            // 
            // label_orderType
            // 
            this.label_orderType.AutoSize = true;
            this.label_orderType.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_orderType.Location = new System.Drawing.Point(0, 100);
            this.label_orderType.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderType.Name = "label_orderType";
            this.label_orderType.Padding = new System.Windows.Forms.Padding(0, 5, 2, 0);
            this.label_orderType.Size = new System.Drawing.Size(87, 17);
            this.label_orderType.TabIndex = 47;
            this.label_orderType.Text = "订单类型";
            this.label_orderType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_OrderType_TradeFutures_1
            // 
            this.comboBox_OrderType_TradeFutures_1.arc = 4;
            this.comboBox_OrderType_TradeFutures_1.BackColor = System.Drawing.Color.White;
            this.comboBox_OrderType_TradeFutures_1.Color1 = System.Drawing.Color.White;
            this.comboBox_OrderType_TradeFutures_1.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_OrderType_TradeFutures_1.Color3 = System.Drawing.Color.White;
            this.comboBox_OrderType_TradeFutures_1.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_OrderType_TradeFutures_1.ColorBorder = System.Drawing.Color.White;
            this.comboBox_OrderType_TradeFutures_1.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_OrderType_TradeFutures_1.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_OrderType_TradeFutures_1.DropDownHeight = 200;
            this.comboBox_OrderType_TradeFutures_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OrderType_TradeFutures_1.DropDownWidth = 125;
            this.comboBox_OrderType_TradeFutures_1.IsDroppedDown = false;
            this.comboBox_OrderType_TradeFutures_1.Location = new System.Drawing.Point(87, 100);
            this.comboBox_OrderType_TradeFutures_1.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_OrderType_TradeFutures_1.MaxDropDownItems = 8;
            this.comboBox_OrderType_TradeFutures_1.Name = "comboBox_OrderType_TradeFutures_1";
            this.comboBox_OrderType_TradeFutures_1.ReadOnly = false;
            this.comboBox_OrderType_TradeFutures_1.SelectedIndex = -1;
            this.comboBox_OrderType_TradeFutures_1.SelectedItem = null;
            this.comboBox_OrderType_TradeFutures_1.Size = new System.Drawing.Size(125, 22);
            this.comboBox_OrderType_TradeFutures_1.Soreted = false;
            this.comboBox_OrderType_TradeFutures_1.TabIndex = 115;
            this.comboBox_OrderType_TradeFutures_1.SelectedIndexChanged += new System.EventHandler(this.comboBox_OrderType_TradeFutures_1_SelectedIndexChanged);
            // 
            // label_orderPrice
            // 
            this.label_orderPrice.AutoSize = true;
            this.label_orderPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_orderPrice.Location = new System.Drawing.Point(0, 125);
            this.label_orderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderPrice.Name = "label_orderPrice";
            this.label_orderPrice.Padding = new System.Windows.Forms.Padding(0, 5, 2, 0);
            this.label_orderPrice.Size = new System.Drawing.Size(87, 17);
            this.label_orderPrice.TabIndex = 48;
            this.label_orderPrice.Text = "委托价格";
            this.label_orderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_orderQuantity
            // 
            this.label_orderQuantity.AutoSize = true;
            this.label_orderQuantity.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_orderQuantity.Location = new System.Drawing.Point(0, 150);
            this.label_orderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderQuantity.Name = "label_orderQuantity";
            this.label_orderQuantity.Padding = new System.Windows.Forms.Padding(0, 5, 2, 0);
            this.label_orderQuantity.Size = new System.Drawing.Size(87, 17);
            this.label_orderQuantity.TabIndex = 49;
            this.label_orderQuantity.Text = "委托数量";
            this.label_orderQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_KaiPing_Buy
            // 
            this.comboBox_KaiPing_Buy.arc = 4;
            this.comboBox_KaiPing_Buy.BackColor = System.Drawing.Color.White;
            this.comboBox_KaiPing_Buy.Color1 = System.Drawing.Color.White;
            this.comboBox_KaiPing_Buy.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_KaiPing_Buy.Color3 = System.Drawing.Color.White;
            this.comboBox_KaiPing_Buy.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_KaiPing_Buy.ColorBorder = System.Drawing.Color.White;
            this.comboBox_KaiPing_Buy.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_KaiPing_Buy.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_KaiPing_Buy.DropDownHeight = 200;
            this.comboBox_KaiPing_Buy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_KaiPing_Buy.DropDownWidth = 84;
            this.comboBox_KaiPing_Buy.IsDroppedDown = false;
            this.comboBox_KaiPing_Buy.Location = new System.Drawing.Point(87, 75);
            this.comboBox_KaiPing_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_KaiPing_Buy.MaxDropDownItems = 8;
            this.comboBox_KaiPing_Buy.Name = "comboBox_KaiPing_Buy";
            this.comboBox_KaiPing_Buy.ReadOnly = false;
            this.comboBox_KaiPing_Buy.SelectedIndex = -1;
            this.comboBox_KaiPing_Buy.SelectedItem = null;
            this.comboBox_KaiPing_Buy.Size = new System.Drawing.Size(84, 22);
            this.comboBox_KaiPing_Buy.Soreted = false;
            this.comboBox_KaiPing_Buy.TabIndex = 137;
            // 
            // label_kaiping
            // 
            this.label_kaiping.AutoSize = true;
            this.label_kaiping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_kaiping.Location = new System.Drawing.Point(0, 78);
            this.label_kaiping.Margin = new System.Windows.Forms.Padding(0, 3, 2, 3);
            this.label_kaiping.Name = "label_kaiping";
            this.label_kaiping.Size = new System.Drawing.Size(85, 19);
            this.label_kaiping.TabIndex = 136;
            this.label_kaiping.Text = "开/平";
            this.label_kaiping.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // switchMenu1
            // 
            this.switchMenu1.Dock = System.Windows.Forms.DockStyle.Left;
            this.switchMenu1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.switchMenu1.Location = new System.Drawing.Point(0, 0);
            this.switchMenu1.Name = "switchMenu1";
            this.switchMenu1.SelectedMenuType = BaseLib.SwitchMenu.MenuType.TradeNew;
            this.switchMenu1.SelectedName = "TradeFuturesNew";
            this.switchMenu1.Size = new System.Drawing.Size(90, 385);
            this.switchMenu1.TabIndex = 25;
            this.switchMenu1.MenuItemClick += new BaseLib.InfoEvent.InfoEventHander(this.switchMenu1_MenuItemClick);
            // 
            // FormTradeFuturesNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(414, 385);
            this.Controls.Add(this.panel_trade);
            this.Controls.Add(this.switchMenu1);
            this.ForeColor = System.Drawing.Color.Silver;
            this.Name = "FormTradeFuturesNew";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "国际期货交易";
            this.ToolTipText = "";
            this.Activated += new System.EventHandler(this.FormTradeFuturesOld_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTradeFuturesOld_FormClosing);
            this.Load += new System.EventHandler(this.FormTradeFuturesOld_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FormTradeFuturesOld_MouseClick);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel_trade.ResumeLayout(false);
            this.panel_trade_btn.ResumeLayout(false);
            this.tableLayoutPanel_TradeFutures_New.ResumeLayout(false);
            this.tableLayoutPanel_TradeFutures_New.PerformLayout();
            this.panel_minFilledVol.ResumeLayout(false);
            this.panel_showVol.ResumeLayout(false);
            this.FormTradeTable_TradeFutures_Buy.ResumeLayout(false);
            this.FormTradeTable_TradeFutures_Buy.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel_tip.ResumeLayout(false);
            this.panel_OrderQuantity.ResumeLayout(false);
            this.panel_quickorder.ResumeLayout(false);
            this.panel_quickorder.PerformLayout();
            this.panel_quickorder_num.ResumeLayout(false);
            this.panel_OrderPrice.ResumeLayout(false);
            this.panel_OrderPrice.PerformLayout();
            this.panel_TriggerPrice.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
