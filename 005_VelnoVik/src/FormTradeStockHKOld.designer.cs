using System.Drawing;
using System.Windows.Forms;

namespace VelnoVik
{
    public partial class FormTradeStockHKOld
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTradeStockHKOld));
            this.FormLoginTable = new System.Windows.Forms.TableLayoutPanel();
            this.label_userId = new System.Windows.Forms.Label();
            this.label_Msg = new System.Windows.Forms.Label();
            this.label_userPwd = new System.Windows.Forms.Label();
            this.checkBox_SaveUser = new System.Windows.Forms.CheckBox();
            this.checkBox_SavePwd = new System.Windows.Forms.CheckBox();
            this.lbl_historyClear = new System.Windows.Forms.LinkLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel_login = new System.Windows.Forms.Panel();
            this.FormLoginPanel_button_Login = new System.Windows.Forms.Label();
            this.pictureBox_login = new System.Windows.Forms.PictureBox();
            this.button_Login = new System.Windows.Forms.Button();
            this.textBox_pwd = new BaseLib.ZDTextBoxBack();
            this.cmb_userId = new BaseLib.ZDComboBoxBack();
            this.panel_trade = new System.Windows.Forms.Panel();
            this.FormTradeTable_TradeFutures_Buy = new System.Windows.Forms.TableLayoutPanel();
            this.textBox_direct = new BaseLib.ZDTextBoxBack();
            this.checkBox_FollowPrice = new System.Windows.Forms.CheckBox();
            this.zdTextBox_Code = new BaseLib.Input.ZDTextBox();
            this.label_Code = new System.Windows.Forms.Label();
            this.label_direct = new System.Windows.Forms.Label();
            this.label_orderType_price = new System.Windows.Forms.Label();
            this.label_orderPrice = new System.Windows.Forms.Label();
            this.panel_OrderQuantity = new System.Windows.Forms.Panel();
            this.numericUpDown_orderQuantity = new BaseLib.ZDNumericUpDown();
            this.textBox_orderQuantity = new BaseLib.ZDTextBoxBack();
            this.panel_OrderPrice = new System.Windows.Forms.Panel();
            this.numericUpDown_OrderPrice = new BaseLib.ZDNumericUpDown();
            this.textBox_OrderPrice = new BaseLib.ZDTextBoxBack();
            this.label_orderQuantity = new System.Windows.Forms.Label();
            this.panel_buttons = new System.Windows.Forms.Panel();
            this.lbl_SaleMaxVol = new System.Windows.Forms.Label();
            this.lbl_BuyMaxVol = new System.Windows.Forms.Label();
            this.panel_buttonSale_label_sale = new System.Windows.Forms.Label();
            this.panel_buttonBuy_label_buy = new System.Windows.Forms.Label();
            this.panel_Sale = new System.Windows.Forms.Panel();
            this.zdButton_sale = new BaseLib.ZDButton();
            this.panel_buy = new System.Windows.Forms.Panel();
            this.zdButton_buy = new BaseLib.ZDButton();
            this.pictureBox_sale = new System.Windows.Forms.PictureBox();
            this.pictureBox_buy = new System.Windows.Forms.PictureBox();
            this.panel_buttonSale = new System.Windows.Forms.Panel();
            this.label_salePrice = new System.Windows.Forms.Label();
            this.label_lineSale = new System.Windows.Forms.Label();
            this.label_sale = new System.Windows.Forms.Label();
            this.panel_buttonBuy = new System.Windows.Forms.Panel();
            this.label_buyPrice = new System.Windows.Forms.Label();
            this.label_lineBuy = new System.Windows.Forms.Label();
            this.label_buy = new System.Windows.Forms.Label();
            this.label_exchange = new System.Windows.Forms.Label();
            this.label_Name = new System.Windows.Forms.Label();
            this.label_max_ordervol = new System.Windows.Forms.Label();
            this.label_orderQty = new System.Windows.Forms.Label();
            this.textBox_StockHK_Name = new System.Windows.Forms.Label();
            this.comboBox_exchange = new BaseLib.ZDComboBoxBack();
            this.comboBox_OrderType_StockHK_Buy = new BaseLib.ZDComboBoxBack();
            this.lbl_Exit = new System.Windows.Forms.LinkLabel();
            this.panel_quickorder = new System.Windows.Forms.Panel();
            this.panel_quickorder_num = new System.Windows.Forms.Panel();
            this.panel_quickorder_rate = new System.Windows.Forms.Panel();
            this.numericUpDown_quickorder_rate = new BaseLib.ZDNumericUpDown();
            this.textBox_quickorder_rate = new BaseLib.ZDTextBoxBack();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox_quick_order_stockHK = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.switchMenu1 = new BaseLib.SwitchMenu();
            this.FormLoginTable.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel_login.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_login)).BeginInit();
            this.panel_trade.SuspendLayout();
            this.FormTradeTable_TradeFutures_Buy.SuspendLayout();
            this.panel_OrderQuantity.SuspendLayout();
            this.panel_OrderPrice.SuspendLayout();
            this.panel_buttons.SuspendLayout();
            this.panel_Sale.SuspendLayout();
            this.panel_buy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_buy)).BeginInit();
            this.panel_buttonSale.SuspendLayout();
            this.panel_buttonBuy.SuspendLayout();
            this.panel_quickorder.SuspendLayout();
            this.panel_quickorder_num.SuspendLayout();
            this.panel_quickorder_rate.SuspendLayout();
            this.SuspendLayout();
            // 
            // FormLoginTable
            // 
            this.FormLoginTable.BackColor = System.Drawing.Color.Transparent;
            this.FormLoginTable.ColumnCount = 4;
            this.FormLoginTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.FormLoginTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.FormLoginTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.FormLoginTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormLoginTable.Controls.Add(this.label_userId, 0, 0);
            this.FormLoginTable.Controls.Add(this.label_Msg, 3, 2);
            this.FormLoginTable.Controls.Add(this.label_userPwd, 0, 1);
            this.FormLoginTable.Controls.Add(this.checkBox_SaveUser, 2, 0);
            this.FormLoginTable.Controls.Add(this.checkBox_SavePwd, 2, 1);
            this.FormLoginTable.Controls.Add(this.lbl_historyClear, 1, 2);
            this.FormLoginTable.Controls.Add(this.panel2, 3, 0);
            this.FormLoginTable.Controls.Add(this.textBox_pwd, 1, 1);
            this.FormLoginTable.Controls.Add(this.cmb_userId, 1, 0);
            this.FormLoginTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormLoginTable.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormLoginTable.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.FormLoginTable.Location = new System.Drawing.Point(70, 72);
            this.FormLoginTable.Margin = new System.Windows.Forms.Padding(0);
            this.FormLoginTable.Name = "FormLoginTable";
            this.FormLoginTable.RowCount = 4;
            this.FormLoginTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormLoginTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormLoginTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormLoginTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.FormLoginTable.Size = new System.Drawing.Size(1168, 107);
            this.FormLoginTable.TabIndex = 14;
            // 
            // label_userId
            // 
            this.label_userId.AutoSize = true;
            this.label_userId.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_userId.Location = new System.Drawing.Point(127, 0);
            this.label_userId.Margin = new System.Windows.Forms.Padding(0);
            this.label_userId.Name = "label_userId";
            this.label_userId.Size = new System.Drawing.Size(53, 24);
            this.label_userId.TabIndex = 2;
            this.label_userId.Text = "用户名：";
            this.label_userId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Msg
            // 
            this.label_Msg.AutoSize = true;
            this.label_Msg.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_Msg.Location = new System.Drawing.Point(363, 48);
            this.label_Msg.Name = "label_Msg";
            this.label_Msg.Size = new System.Drawing.Size(872, 12);
            this.label_Msg.TabIndex = 10;
            this.label_Msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_userPwd
            // 
            this.label_userPwd.AutoSize = true;
            this.label_userPwd.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_userPwd.Location = new System.Drawing.Point(139, 24);
            this.label_userPwd.Margin = new System.Windows.Forms.Padding(0);
            this.label_userPwd.Name = "label_userPwd";
            this.label_userPwd.Size = new System.Drawing.Size(41, 24);
            this.label_userPwd.TabIndex = 4;
            this.label_userPwd.Text = "密码：";
            this.label_userPwd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBox_SaveUser
            // 
            this.checkBox_SaveUser.AutoSize = true;
            this.checkBox_SaveUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_SaveUser.Location = new System.Drawing.Point(284, 0);
            this.checkBox_SaveUser.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.checkBox_SaveUser.Name = "checkBox_SaveUser";
            this.checkBox_SaveUser.Size = new System.Drawing.Size(76, 24);
            this.checkBox_SaveUser.TabIndex = 13;
            this.checkBox_SaveUser.Text = "记住用户";
            this.checkBox_SaveUser.UseVisualStyleBackColor = true;
            this.checkBox_SaveUser.CheckedChanged += new System.EventHandler(this.checkBox_SaveUser_CheckedChanged);
            // 
            // checkBox_SavePwd
            // 
            this.checkBox_SavePwd.AutoSize = true;
            this.checkBox_SavePwd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_SavePwd.Location = new System.Drawing.Point(284, 24);
            this.checkBox_SavePwd.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.checkBox_SavePwd.Name = "checkBox_SavePwd";
            this.checkBox_SavePwd.Size = new System.Drawing.Size(76, 24);
            this.checkBox_SavePwd.TabIndex = 14;
            this.checkBox_SavePwd.Text = "记住密码";
            this.checkBox_SavePwd.UseVisualStyleBackColor = true;
            this.checkBox_SavePwd.Visible = false;
            // 
            // lbl_historyClear
            // 
            this.lbl_historyClear.AutoSize = true;
            this.lbl_historyClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_historyClear.LinkColor = System.Drawing.Color.Red;
            this.lbl_historyClear.Location = new System.Drawing.Point(183, 48);
            this.lbl_historyClear.Name = "lbl_historyClear";
            this.lbl_historyClear.Size = new System.Drawing.Size(94, 24);
            this.lbl_historyClear.TabIndex = 16;
            this.lbl_historyClear.TabStop = true;
            this.lbl_historyClear.Text = "清除历史纪录";
            this.lbl_historyClear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_historyClear.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_historyClear_MouseClick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel_login);
            this.panel2.Controls.Add(this.pictureBox_login);
            this.panel2.Controls.Add(this.button_Login);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(360, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.FormLoginTable.SetRowSpan(this.panel2, 2);
            this.panel2.Size = new System.Drawing.Size(878, 48);
            this.panel2.TabIndex = 17;
            // 
            // panel_login
            // 
            this.panel_login.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_login.BackgroundImage")));
            this.panel_login.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_login.Controls.Add(this.FormLoginPanel_button_Login);
            this.panel_login.Location = new System.Drawing.Point(21, 4);
            this.panel_login.Margin = new System.Windows.Forms.Padding(0);
            this.panel_login.Name = "panel_login";
            this.panel_login.Size = new System.Drawing.Size(104, 43);
            this.panel_login.TabIndex = 20;
            // 
            // FormLoginPanel_button_Login
            // 
            this.FormLoginPanel_button_Login.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormLoginPanel_button_Login.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormLoginPanel_button_Login.ForeColor = System.Drawing.Color.Silver;
            this.FormLoginPanel_button_Login.Location = new System.Drawing.Point(0, 0);
            this.FormLoginPanel_button_Login.Margin = new System.Windows.Forms.Padding(0);
            this.FormLoginPanel_button_Login.Name = "FormLoginPanel_button_Login";
            this.FormLoginPanel_button_Login.Padding = new System.Windows.Forms.Padding(0, 0, 0, 7);
            this.FormLoginPanel_button_Login.Size = new System.Drawing.Size(104, 43);
            this.FormLoginPanel_button_Login.TabIndex = 12;
            this.FormLoginPanel_button_Login.Text = "登录";
            this.FormLoginPanel_button_Login.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FormLoginPanel_button_Login.Click += new System.EventHandler(this.FormLoginPanel_button_Login_Click);
            // 
            // pictureBox_login
            // 
            this.pictureBox_login.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_login.Image")));
            this.pictureBox_login.Location = new System.Drawing.Point(275, 2);
            this.pictureBox_login.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_login.Name = "pictureBox_login";
            this.pictureBox_login.Size = new System.Drawing.Size(93, 40);
            this.pictureBox_login.TabIndex = 9;
            this.pictureBox_login.TabStop = false;
            this.pictureBox_login.Visible = false;
            this.pictureBox_login.Click += new System.EventHandler(this.pictureBox_login_Click);
            // 
            // button_Login
            // 
            this.button_Login.Location = new System.Drawing.Point(75, 3);
            this.button_Login.Margin = new System.Windows.Forms.Padding(64, 2, 3, 2);
            this.button_Login.Name = "button_Login";
            this.button_Login.Size = new System.Drawing.Size(80, 40);
            this.button_Login.TabIndex = 6;
            this.button_Login.Text = "登 录";
            this.button_Login.UseVisualStyleBackColor = true;
            this.button_Login.Visible = false;
            // 
            // textBox_pwd
            // 
            this.textBox_pwd.BackColor = System.Drawing.Color.Black;
            this.textBox_pwd.BorderColor = System.Drawing.Color.Silver;
            this.textBox_pwd.CanFuShu = false;
            this.textBox_pwd.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox_pwd.IsIntData = true;
            this.textBox_pwd.Location = new System.Drawing.Point(180, 24);
            this.textBox_pwd.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_pwd.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBox_pwd.MouseWheelChangeValue = false;
            this.textBox_pwd.MultiLine = false;
            this.textBox_pwd.Name = "textBox_pwd";
            this.textBox_pwd.needSelectAll = true;
            this.textBox_pwd.PassworChar = '*';
            this.textBox_pwd.ReadOnly = false;
            this.textBox_pwd.Size = new System.Drawing.Size(100, 22);
            this.textBox_pwd.stockInfo = null;
            this.textBox_pwd.TabIndex = 19;
            this.textBox_pwd.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_pwd_KeyUp);
            // 
            // cmb_userId
            // 
            this.cmb_userId.arc = 4;
            this.cmb_userId.BackColor = System.Drawing.Color.White;
            this.cmb_userId.Color1 = System.Drawing.Color.White;
            this.cmb_userId.Color2 = System.Drawing.Color.Gainsboro;
            this.cmb_userId.Color3 = System.Drawing.Color.White;
            this.cmb_userId.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmb_userId.ColorBorder = System.Drawing.Color.White;
            this.cmb_userId.ColorDropButton = System.Drawing.Color.White;
            this.cmb_userId.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmb_userId.DropDownHeight = 200;
            this.cmb_userId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmb_userId.DropDownWidth = 100;
            this.cmb_userId.IsDroppedDown = false;
            this.cmb_userId.Location = new System.Drawing.Point(180, 0);
            this.cmb_userId.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_userId.MaxDropDownItems = 8;
            this.cmb_userId.Name = "cmb_userId";
            this.cmb_userId.ReadOnly = false;
            this.cmb_userId.SelectedIndex = -1;
            this.cmb_userId.SelectedItem = null;
            this.cmb_userId.Size = new System.Drawing.Size(100, 22);
            this.cmb_userId.Soreted = false;
            this.cmb_userId.TabIndex = 20;
            this.cmb_userId.SelectedIndexChanged += new System.EventHandler(this.cmb_userId_SelectedIndexChanged);
            this.cmb_userId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmb_userId_KeyUp);
            this.cmb_userId.Leave += new System.EventHandler(this.cmb_userId_Leave);
            // 
            // panel_trade
            // 
            this.panel_trade.Controls.Add(this.FormTradeTable_TradeFutures_Buy);
            this.panel_trade.Controls.Add(this.lbl_Exit);
            this.panel_trade.Controls.Add(this.panel_quickorder);
            this.panel_trade.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_trade.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_trade.Location = new System.Drawing.Point(70, 0);
            this.panel_trade.Name = "panel_trade";
            this.panel_trade.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.panel_trade.Size = new System.Drawing.Size(1168, 72);
            this.panel_trade.TabIndex = 2;
            // 
            // FormTradeTable_TradeFutures_Buy
            // 
            this.FormTradeTable_TradeFutures_Buy.BackColor = System.Drawing.Color.Transparent;
            this.FormTradeTable_TradeFutures_Buy.ColumnCount = 8;
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.textBox_direct, 3, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.checkBox_FollowPrice, 5, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.zdTextBox_Code, 1, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_Code, 1, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_direct, 3, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderType_price, 4, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderPrice, 5, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_OrderQuantity, 6, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_OrderPrice, 5, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderQuantity, 6, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_buttons, 7, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_exchange, 0, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_Name, 2, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_max_ordervol, 3, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderQty, 6, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.textBox_StockHK_Name, 1, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_exchange, 0, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_OrderType_StockHK_Buy, 4, 1);
            this.FormTradeTable_TradeFutures_Buy.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormTradeTable_TradeFutures_Buy.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.FormTradeTable_TradeFutures_Buy.Location = new System.Drawing.Point(84, 0);
            this.FormTradeTable_TradeFutures_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.FormTradeTable_TradeFutures_Buy.Name = "FormTradeTable_TradeFutures_Buy";
            this.FormTradeTable_TradeFutures_Buy.RowCount = 5;
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.FormTradeTable_TradeFutures_Buy.Size = new System.Drawing.Size(1139, 71);
            this.FormTradeTable_TradeFutures_Buy.TabIndex = 9;
            // 
            // textBox_direct
            // 
            this.textBox_direct.BackColor = System.Drawing.Color.Black;
            this.textBox_direct.BorderColor = System.Drawing.Color.Silver;
            this.textBox_direct.CanFuShu = false;
            this.textBox_direct.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox_direct.IsIntData = true;
            this.textBox_direct.Location = new System.Drawing.Point(320, 24);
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
            this.textBox_direct.Size = new System.Drawing.Size(38, 22);
            this.textBox_direct.stockInfo = null;
            this.textBox_direct.TabIndex = 210;
            this.textBox_direct.UserControlValueChanged += new BaseLib.ZDTextBoxBack.TextBoxChangedHandle(this.textBox_direct_UserControlValueChanged);
            this.textBox_direct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_direct_KeyPress);
            this.textBox_direct.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_direct_KeyUp);
            this.textBox_direct.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_direct_MouseDoubleClick);
            // 
            // checkBox_FollowPrice
            // 
            this.checkBox_FollowPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBox_FollowPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_FollowPrice.Location = new System.Drawing.Point(447, 46);
            this.checkBox_FollowPrice.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_FollowPrice.Name = "checkBox_FollowPrice";
            this.checkBox_FollowPrice.Size = new System.Drawing.Size(48, 24);
            this.checkBox_FollowPrice.TabIndex = 38;
            this.checkBox_FollowPrice.Text = "跟价";
            this.checkBox_FollowPrice.UseVisualStyleBackColor = true;
            this.checkBox_FollowPrice.CheckedChanged += new System.EventHandler(this.checkBox_FollowPrice_CheckedChanged);
            // 
            // zdTextBox_Code
            // 
            this.zdTextBox_Code.BackColor = System.Drawing.Color.Black;
            this.zdTextBox_Code.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.zdTextBox_Code.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_Code.Location = new System.Drawing.Point(80, 24);
            this.zdTextBox_Code.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_Code.Name = "zdTextBox_Code";
            this.zdTextBox_Code.needSelectAll = true;
            this.zdTextBox_Code.PopupWidth = 114;
            this.zdTextBox_Code.SelectedItemBackColor = System.Drawing.SystemColors.Highlight;
            this.zdTextBox_Code.SelectedItemForeColor = System.Drawing.SystemColors.HighlightText;
            this.zdTextBox_Code.Size = new System.Drawing.Size(118, 22);
            this.zdTextBox_Code.TabIndex = 64;
            this.zdTextBox_Code.Tag = "HK";
            this.zdTextBox_Code.UserControlValueChanged += new BaseLib.Input.ZDTextBox.TextBoxChangedHandle(this.zdTextBox_Code_UserControlValueChanged);
            this.zdTextBox_Code.Enter += new System.EventHandler(this.zdTextBox_Code_Enter);
            this.zdTextBox_Code.Leave += new System.EventHandler(this.zdTextBox_Code_Leave);
            // 
            // label_Code
            // 
            this.label_Code.AutoSize = true;
            this.label_Code.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Code.Location = new System.Drawing.Point(80, 0);
            this.label_Code.Margin = new System.Windows.Forms.Padding(0);
            this.label_Code.Name = "label_Code";
            this.label_Code.Size = new System.Drawing.Size(53, 24);
            this.label_Code.TabIndex = 45;
            this.label_Code.Text = "证券代码";
            this.label_Code.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_direct
            // 
            this.label_direct.AutoSize = true;
            this.label_direct.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_direct.Location = new System.Drawing.Point(320, 0);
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
            this.label_orderType_price.Location = new System.Drawing.Point(360, 0);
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
            this.label_orderPrice.Location = new System.Drawing.Point(447, 0);
            this.label_orderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderPrice.Name = "label_orderPrice";
            this.label_orderPrice.Size = new System.Drawing.Size(53, 24);
            this.label_orderPrice.TabIndex = 48;
            this.label_orderPrice.Text = "委托价格";
            this.label_orderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_OrderQuantity
            // 
            this.panel_OrderQuantity.Controls.Add(this.numericUpDown_orderQuantity);
            this.panel_OrderQuantity.Controls.Add(this.textBox_orderQuantity);
            this.panel_OrderQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_OrderQuantity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_OrderQuantity.Location = new System.Drawing.Point(532, 24);
            this.panel_OrderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.panel_OrderQuantity.Name = "panel_OrderQuantity";
            this.panel_OrderQuantity.Size = new System.Drawing.Size(85, 22);
            this.panel_OrderQuantity.TabIndex = 58;
            // 
            // numericUpDown_orderQuantity
            // 
            this.numericUpDown_orderQuantity.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_orderQuantity.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_orderQuantity.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_orderQuantity.Location = new System.Drawing.Point(68, 0);
            this.numericUpDown_orderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_orderQuantity.Name = "numericUpDown_orderQuantity";
            this.numericUpDown_orderQuantity.ReadOnly = false;
            this.numericUpDown_orderQuantity.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_orderQuantity.TabIndex = 33;
            this.numericUpDown_orderQuantity.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_orderQuantity.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_orderQuantity_ValueChanged);
            // 
            // textBox_orderQuantity
            // 
            this.textBox_orderQuantity.BackColor = System.Drawing.Color.Black;
            this.textBox_orderQuantity.BorderColor = System.Drawing.Color.Silver;
            this.textBox_orderQuantity.CanFuShu = false;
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
            this.textBox_orderQuantity.PassworChar = '\0';
            this.textBox_orderQuantity.ReadOnly = false;
            this.textBox_orderQuantity.Size = new System.Drawing.Size(68, 22);
            this.textBox_orderQuantity.stockInfo = null;
            this.textBox_orderQuantity.TabIndex = 34;
            this.textBox_orderQuantity.UserControlValueChanged += new BaseLib.ZDTextBoxBack.TextBoxChangedHandle(this.textBox_orderQuantity_UserControlValueChanged);
            this.textBox_orderQuantity.Click += new System.EventHandler(this.textBox_orderQuantity_Click);
            this.textBox_orderQuantity.Enter += new System.EventHandler(this.textBox_orderQuantity_Enter);
            this.textBox_orderQuantity.Leave += new System.EventHandler(this.textBox_orderQuantity_Leave);
            this.textBox_orderQuantity.TextChanged += new System.EventHandler(this.textBox_orderQuantity_TextChanged);
            // 
            // panel_OrderPrice
            // 
            this.panel_OrderPrice.Controls.Add(this.numericUpDown_OrderPrice);
            this.panel_OrderPrice.Controls.Add(this.textBox_OrderPrice);
            this.panel_OrderPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_OrderPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_OrderPrice.Location = new System.Drawing.Point(447, 24);
            this.panel_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.panel_OrderPrice.Name = "panel_OrderPrice";
            this.panel_OrderPrice.Size = new System.Drawing.Size(85, 22);
            this.panel_OrderPrice.TabIndex = 30;
            // 
            // numericUpDown_OrderPrice
            // 
            this.numericUpDown_OrderPrice.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_OrderPrice.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_OrderPrice.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_OrderPrice.Location = new System.Drawing.Point(68, 0);
            this.numericUpDown_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_OrderPrice.Name = "numericUpDown_OrderPrice";
            this.numericUpDown_OrderPrice.ReadOnly = false;
            this.numericUpDown_OrderPrice.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_OrderPrice.TabIndex = 33;
            this.numericUpDown_OrderPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_OrderPrice.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_OrderPrice_ValueChanged);
            // 
            // textBox_OrderPrice
            // 
            this.textBox_OrderPrice.BackColor = System.Drawing.Color.Black;
            this.textBox_OrderPrice.BorderColor = System.Drawing.Color.Silver;
            this.textBox_OrderPrice.CanFuShu = false;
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
            this.textBox_OrderPrice.PassworChar = '\0';
            this.textBox_OrderPrice.ReadOnly = false;
            this.textBox_OrderPrice.Size = new System.Drawing.Size(68, 22);
            this.textBox_OrderPrice.stockInfo = null;
            this.textBox_OrderPrice.TabIndex = 34;
            this.textBox_OrderPrice.Leave += new System.EventHandler(this.textBox_OrderPrice_Leave);
            // 
            // label_orderQuantity
            // 
            this.label_orderQuantity.AutoSize = true;
            this.label_orderQuantity.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_orderQuantity.Location = new System.Drawing.Point(532, 0);
            this.label_orderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderQuantity.Name = "label_orderQuantity";
            this.label_orderQuantity.Size = new System.Drawing.Size(53, 24);
            this.label_orderQuantity.TabIndex = 49;
            this.label_orderQuantity.Text = "委托数量";
            this.label_orderQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_buttons
            // 
            this.panel_buttons.Controls.Add(this.lbl_SaleMaxVol);
            this.panel_buttons.Controls.Add(this.lbl_BuyMaxVol);
            this.panel_buttons.Controls.Add(this.panel_buttonSale_label_sale);
            this.panel_buttons.Controls.Add(this.panel_buttonBuy_label_buy);
            this.panel_buttons.Controls.Add(this.panel_Sale);
            this.panel_buttons.Controls.Add(this.panel_buy);
            this.panel_buttons.Controls.Add(this.pictureBox_sale);
            this.panel_buttons.Controls.Add(this.pictureBox_buy);
            this.panel_buttons.Controls.Add(this.panel_buttonSale);
            this.panel_buttons.Controls.Add(this.panel_buttonBuy);
            this.panel_buttons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_buttons.Location = new System.Drawing.Point(617, 0);
            this.panel_buttons.Margin = new System.Windows.Forms.Padding(0);
            this.panel_buttons.Name = "panel_buttons";
            this.FormTradeTable_TradeFutures_Buy.SetRowSpan(this.panel_buttons, 3);
            this.panel_buttons.Size = new System.Drawing.Size(522, 70);
            this.panel_buttons.TabIndex = 61;
            // 
            // lbl_SaleMaxVol
            // 
            this.lbl_SaleMaxVol.AutoSize = true;
            this.lbl_SaleMaxVol.Location = new System.Drawing.Point(105, 55);
            this.lbl_SaleMaxVol.Name = "lbl_SaleMaxVol";
            this.lbl_SaleMaxVol.Size = new System.Drawing.Size(0, 12);
            this.lbl_SaleMaxVol.TabIndex = 23;
            // 
            // lbl_BuyMaxVol
            // 
            this.lbl_BuyMaxVol.AutoSize = true;
            this.lbl_BuyMaxVol.Location = new System.Drawing.Point(10, 55);
            this.lbl_BuyMaxVol.Name = "lbl_BuyMaxVol";
            this.lbl_BuyMaxVol.Size = new System.Drawing.Size(0, 12);
            this.lbl_BuyMaxVol.TabIndex = 22;
            // 
            // panel_buttonSale_label_sale
            // 
            this.panel_buttonSale_label_sale.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_buttonSale_label_sale.Location = new System.Drawing.Point(486, 6);
            this.panel_buttonSale_label_sale.Margin = new System.Windows.Forms.Padding(0);
            this.panel_buttonSale_label_sale.Name = "panel_buttonSale_label_sale";
            this.panel_buttonSale_label_sale.Size = new System.Drawing.Size(36, 57);
            this.panel_buttonSale_label_sale.TabIndex = 0;
            this.panel_buttonSale_label_sale.Text = "卖(S)";
            this.panel_buttonSale_label_sale.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.panel_buttonSale_label_sale.Visible = false;
            this.panel_buttonSale_label_sale.Click += new System.EventHandler(this.panel_buttonSale_label_sale_Click);
            // 
            // panel_buttonBuy_label_buy
            // 
            this.panel_buttonBuy_label_buy.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_buttonBuy_label_buy.Location = new System.Drawing.Point(444, 6);
            this.panel_buttonBuy_label_buy.Margin = new System.Windows.Forms.Padding(0);
            this.panel_buttonBuy_label_buy.Name = "panel_buttonBuy_label_buy";
            this.panel_buttonBuy_label_buy.Size = new System.Drawing.Size(27, 57);
            this.panel_buttonBuy_label_buy.TabIndex = 0;
            this.panel_buttonBuy_label_buy.Text = "买(B)";
            this.panel_buttonBuy_label_buy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.panel_buttonBuy_label_buy.Visible = false;
            this.panel_buttonBuy_label_buy.Click += new System.EventHandler(this.panel_buttonBuy_label_buy_Click);
            // 
            // panel_Sale
            // 
            this.panel_Sale.BackColor = System.Drawing.Color.Transparent;
            this.panel_Sale.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_Sale.Controls.Add(this.zdButton_sale);
            this.panel_Sale.Location = new System.Drawing.Point(105, 0);
            this.panel_Sale.Name = "panel_Sale";
            this.panel_Sale.Padding = new System.Windows.Forms.Padding(2);
            this.panel_Sale.Size = new System.Drawing.Size(90, 54);
            this.panel_Sale.TabIndex = 21;
            // 
            // zdButton_sale
            // 
            this.zdButton_sale.alpha = ((byte)(240));
            this.zdButton_sale.arc = 6;
            this.zdButton_sale.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.zdButton_sale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_sale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zdButton_sale.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdButton_sale.Location = new System.Drawing.Point(2, 2);
            this.zdButton_sale.Name = "zdButton_sale";
            this.zdButton_sale.needDrawXuXian = false;
            this.zdButton_sale.Size = new System.Drawing.Size(86, 50);
            this.zdButton_sale.TabIndex = 0;
            this.zdButton_sale.Tag = "sale";
            this.zdButton_sale.Text = "卖(S)";
            this.zdButton_sale.UseVisualStyleBackColor = true;
            this.zdButton_sale.Click += new System.EventHandler(this.zdButton_sale_Click);
            // 
            // panel_buy
            // 
            this.panel_buy.BackColor = System.Drawing.Color.Transparent;
            this.panel_buy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_buy.Controls.Add(this.zdButton_buy);
            this.panel_buy.Location = new System.Drawing.Point(10, 0);
            this.panel_buy.Name = "panel_buy";
            this.panel_buy.Padding = new System.Windows.Forms.Padding(2);
            this.panel_buy.Size = new System.Drawing.Size(90, 54);
            this.panel_buy.TabIndex = 3;
            // 
            // zdButton_buy
            // 
            this.zdButton_buy.alpha = ((byte)(240));
            this.zdButton_buy.arc = 6;
            this.zdButton_buy.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.zdButton_buy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_buy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zdButton_buy.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdButton_buy.Location = new System.Drawing.Point(2, 2);
            this.zdButton_buy.Name = "zdButton_buy";
            this.zdButton_buy.needDrawXuXian = false;
            this.zdButton_buy.Size = new System.Drawing.Size(86, 50);
            this.zdButton_buy.TabIndex = 0;
            this.zdButton_buy.Tag = "buy";
            this.zdButton_buy.Text = "买(B)";
            this.zdButton_buy.UseVisualStyleBackColor = true;
            this.zdButton_buy.Click += new System.EventHandler(this.zdButton_buy_Click);
            // 
            // pictureBox_sale
            // 
            this.pictureBox_sale.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_sale.Image")));
            this.pictureBox_sale.Location = new System.Drawing.Point(344, 4);
            this.pictureBox_sale.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_sale.Name = "pictureBox_sale";
            this.pictureBox_sale.Size = new System.Drawing.Size(90, 57);
            this.pictureBox_sale.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_sale.TabIndex = 3;
            this.pictureBox_sale.TabStop = false;
            this.pictureBox_sale.Visible = false;
            this.pictureBox_sale.Click += new System.EventHandler(this.pictureBox_sale_Click);
            this.pictureBox_sale.MouseEnter += new System.EventHandler(this.pictureBox_sale_MouseEnter);
            this.pictureBox_sale.MouseLeave += new System.EventHandler(this.pictureBox_sale_MouseLeave);
            // 
            // pictureBox_buy
            // 
            this.pictureBox_buy.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_buy.Image")));
            this.pictureBox_buy.Location = new System.Drawing.Point(237, 4);
            this.pictureBox_buy.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_buy.Name = "pictureBox_buy";
            this.pictureBox_buy.Size = new System.Drawing.Size(90, 57);
            this.pictureBox_buy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_buy.TabIndex = 2;
            this.pictureBox_buy.TabStop = false;
            this.pictureBox_buy.Visible = false;
            this.pictureBox_buy.Click += new System.EventHandler(this.pictureBox_buy_Click);
            this.pictureBox_buy.MouseEnter += new System.EventHandler(this.pictureBox_buy_MouseEnter);
            this.pictureBox_buy.MouseLeave += new System.EventHandler(this.pictureBox_buy_MouseLeave);
            // 
            // panel_buttonSale
            // 
            this.panel_buttonSale.BackColor = System.Drawing.Color.Green;
            this.panel_buttonSale.Controls.Add(this.label_salePrice);
            this.panel_buttonSale.Controls.Add(this.label_lineSale);
            this.panel_buttonSale.Controls.Add(this.label_sale);
            this.panel_buttonSale.Location = new System.Drawing.Point(75, 3);
            this.panel_buttonSale.Margin = new System.Windows.Forms.Padding(0);
            this.panel_buttonSale.Name = "panel_buttonSale";
            this.panel_buttonSale.Size = new System.Drawing.Size(64, 44);
            this.panel_buttonSale.TabIndex = 1;
            this.panel_buttonSale.Tag = "9999";
            this.panel_buttonSale.Visible = false;
            this.panel_buttonSale.Enter += new System.EventHandler(this.panel_buttonSale_Enter);
            this.panel_buttonSale.Leave += new System.EventHandler(this.panel_buttonSale_Leave);
            this.panel_buttonSale.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_buttonSale_MouseUp);
            // 
            // label_salePrice
            // 
            this.label_salePrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_salePrice.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label_salePrice.Location = new System.Drawing.Point(4, 32);
            this.label_salePrice.Margin = new System.Windows.Forms.Padding(0);
            this.label_salePrice.Name = "label_salePrice";
            this.label_salePrice.Size = new System.Drawing.Size(59, 24);
            this.label_salePrice.TabIndex = 2;
            this.label_salePrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_salePrice.Visible = false;
            this.label_salePrice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_salePrice_MouseUp);
            // 
            // label_lineSale
            // 
            this.label_lineSale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_lineSale.Location = new System.Drawing.Point(0, 27);
            this.label_lineSale.Margin = new System.Windows.Forms.Padding(0);
            this.label_lineSale.Name = "label_lineSale";
            this.label_lineSale.Size = new System.Drawing.Size(84, 1);
            this.label_lineSale.TabIndex = 1;
            this.label_lineSale.Visible = false;
            this.label_lineSale.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_lineSale_MouseUp);
            // 
            // label_sale
            // 
            this.label_sale.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_sale.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label_sale.Location = new System.Drawing.Point(3, 15);
            this.label_sale.Margin = new System.Windows.Forms.Padding(0);
            this.label_sale.Name = "label_sale";
            this.label_sale.Size = new System.Drawing.Size(60, 25);
            this.label_sale.TabIndex = 0;
            this.label_sale.Text = "卖(S)";
            this.label_sale.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_sale.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_sale_MouseUp);
            // 
            // panel_buttonBuy
            // 
            this.panel_buttonBuy.BackColor = System.Drawing.Color.Red;
            this.panel_buttonBuy.Controls.Add(this.label_buyPrice);
            this.panel_buttonBuy.Controls.Add(this.label_lineBuy);
            this.panel_buttonBuy.Controls.Add(this.label_buy);
            this.panel_buttonBuy.Location = new System.Drawing.Point(3, 3);
            this.panel_buttonBuy.Margin = new System.Windows.Forms.Padding(0);
            this.panel_buttonBuy.Name = "panel_buttonBuy";
            this.panel_buttonBuy.Size = new System.Drawing.Size(64, 45);
            this.panel_buttonBuy.TabIndex = 0;
            this.panel_buttonBuy.Tag = "9999";
            this.panel_buttonBuy.Visible = false;
            this.panel_buttonBuy.Enter += new System.EventHandler(this.panel_buttonBuy_Enter);
            this.panel_buttonBuy.Leave += new System.EventHandler(this.panel_buttonBuy_Leave);
            this.panel_buttonBuy.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_buttonBuy_MouseUp);
            // 
            // label_buyPrice
            // 
            this.label_buyPrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_buyPrice.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label_buyPrice.Location = new System.Drawing.Point(4, 32);
            this.label_buyPrice.Margin = new System.Windows.Forms.Padding(0);
            this.label_buyPrice.Name = "label_buyPrice";
            this.label_buyPrice.Size = new System.Drawing.Size(50, 24);
            this.label_buyPrice.TabIndex = 2;
            this.label_buyPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_buyPrice.Visible = false;
            this.label_buyPrice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_buyPrice_MouseUp);
            // 
            // label_lineBuy
            // 
            this.label_lineBuy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_lineBuy.Location = new System.Drawing.Point(0, 27);
            this.label_lineBuy.Margin = new System.Windows.Forms.Padding(0);
            this.label_lineBuy.Name = "label_lineBuy";
            this.label_lineBuy.Size = new System.Drawing.Size(84, 1);
            this.label_lineBuy.TabIndex = 1;
            this.label_lineBuy.Visible = false;
            this.label_lineBuy.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_lineBuy_MouseUp);
            // 
            // label_buy
            // 
            this.label_buy.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_buy.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label_buy.Location = new System.Drawing.Point(3, 15);
            this.label_buy.Margin = new System.Windows.Forms.Padding(0);
            this.label_buy.Name = "label_buy";
            this.label_buy.Size = new System.Drawing.Size(61, 25);
            this.label_buy.TabIndex = 0;
            this.label_buy.Text = "买(B)";
            this.label_buy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_buy.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_buy_MouseUp);
            // 
            // label_exchange
            // 
            this.label_exchange.AutoSize = true;
            this.label_exchange.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_exchange.Location = new System.Drawing.Point(0, 0);
            this.label_exchange.Margin = new System.Windows.Forms.Padding(0);
            this.label_exchange.Name = "label_exchange";
            this.label_exchange.Size = new System.Drawing.Size(41, 24);
            this.label_exchange.TabIndex = 34;
            this.label_exchange.Text = "交易所";
            this.label_exchange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Name.Location = new System.Drawing.Point(203, 0);
            this.label_Name.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(53, 24);
            this.label_Name.TabIndex = 14;
            this.label_Name.Text = "证券名称";
            this.label_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_max_ordervol
            // 
            this.label_max_ordervol.AutoSize = true;
            this.FormTradeTable_TradeFutures_Buy.SetColumnSpan(this.label_max_ordervol, 2);
            this.label_max_ordervol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_max_ordervol.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_max_ordervol.Location = new System.Drawing.Point(323, 46);
            this.label_max_ordervol.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_max_ordervol.Name = "label_max_ordervol";
            this.label_max_ordervol.Size = new System.Drawing.Size(124, 24);
            this.label_max_ordervol.TabIndex = 63;
            this.label_max_ordervol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_max_ordervol.Visible = false;
            // 
            // label_orderQty
            // 
            this.label_orderQty.AutoSize = true;
            this.label_orderQty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_orderQty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_orderQty.Location = new System.Drawing.Point(535, 46);
            this.label_orderQty.Name = "label_orderQty";
            this.label_orderQty.Size = new System.Drawing.Size(79, 24);
            this.label_orderQty.TabIndex = 65;
            this.label_orderQty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_StockHK_Name
            // 
            this.textBox_StockHK_Name.AutoSize = true;
            this.textBox_StockHK_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_StockHK_Name.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_StockHK_Name.Location = new System.Drawing.Point(80, 48);
            this.textBox_StockHK_Name.Margin = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.textBox_StockHK_Name.Name = "textBox_StockHK_Name";
            this.textBox_StockHK_Name.Size = new System.Drawing.Size(117, 22);
            this.textBox_StockHK_Name.TabIndex = 66;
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
            this.comboBox_exchange.DropDownWidth = 78;
            this.comboBox_exchange.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_exchange.FormattingEnabled = true;
            this.comboBox_exchange.IsDroppedDown = false;
            this.comboBox_exchange.Location = new System.Drawing.Point(0, 24);
            this.comboBox_exchange.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_exchange.MaxDropDownItems = 8;
            this.comboBox_exchange.Name = "comboBox_exchange";
            this.comboBox_exchange.ReadOnly = false;
            this.comboBox_exchange.SelectedIndex = -1;
            this.comboBox_exchange.SelectedItem = null;
            this.comboBox_exchange.Size = new System.Drawing.Size(78, 22);
            this.comboBox_exchange.Soreted = false;
            this.comboBox_exchange.TabIndex = 67;
            this.comboBox_exchange.SelectedIndexChanged += new System.EventHandler(this.comboBox_exchange_SelectedIndexChanged);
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
            this.comboBox_OrderType_StockHK_Buy.DropDownWidth = 85;
            this.comboBox_OrderType_StockHK_Buy.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_OrderType_StockHK_Buy.IsDroppedDown = false;
            this.comboBox_OrderType_StockHK_Buy.Location = new System.Drawing.Point(360, 24);
            this.comboBox_OrderType_StockHK_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_OrderType_StockHK_Buy.MaxDropDownItems = 8;
            this.comboBox_OrderType_StockHK_Buy.Name = "comboBox_OrderType_StockHK_Buy";
            this.comboBox_OrderType_StockHK_Buy.ReadOnly = false;
            this.comboBox_OrderType_StockHK_Buy.SelectedIndex = -1;
            this.comboBox_OrderType_StockHK_Buy.SelectedItem = null;
            this.comboBox_OrderType_StockHK_Buy.Size = new System.Drawing.Size(85, 22);
            this.comboBox_OrderType_StockHK_Buy.Soreted = false;
            this.comboBox_OrderType_StockHK_Buy.TabIndex = 68;
            this.comboBox_OrderType_StockHK_Buy.SelectedIndexChanged += new System.EventHandler(this.comboBox_OrderType_StockHK_Buy_SelectedIndexChanged);
            // 
            // lbl_Exit
            // 
            this.lbl_Exit.AutoSize = true;
            this.lbl_Exit.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_Exit.LinkColor = System.Drawing.Color.Red;
            this.lbl_Exit.Location = new System.Drawing.Point(0, 4);
            this.lbl_Exit.Name = "lbl_Exit";
            this.lbl_Exit.Size = new System.Drawing.Size(53, 12);
            this.lbl_Exit.TabIndex = 13;
            this.lbl_Exit.TabStop = true;
            this.lbl_Exit.Text = "退出交易";
            this.lbl_Exit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_Exit_MouseClick);
            // 
            // panel_quickorder
            // 
            this.panel_quickorder.Controls.Add(this.panel_quickorder_num);
            this.panel_quickorder.Controls.Add(this.checkBox_quick_order_stockHK);
            this.panel_quickorder.Location = new System.Drawing.Point(0, 15);
            this.panel_quickorder.Name = "panel_quickorder";
            this.panel_quickorder.Size = new System.Drawing.Size(84, 53);
            this.panel_quickorder.TabIndex = 12;
            // 
            // panel_quickorder_num
            // 
            this.panel_quickorder_num.Controls.Add(this.panel_quickorder_rate);
            this.panel_quickorder_num.Controls.Add(this.label1);
            this.panel_quickorder_num.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_quickorder_num.Location = new System.Drawing.Point(0, 28);
            this.panel_quickorder_num.Name = "panel_quickorder_num";
            this.panel_quickorder_num.Size = new System.Drawing.Size(84, 26);
            this.panel_quickorder_num.TabIndex = 56;
            // 
            // panel_quickorder_rate
            // 
            this.panel_quickorder_rate.Controls.Add(this.numericUpDown_quickorder_rate);
            this.panel_quickorder_rate.Controls.Add(this.textBox_quickorder_rate);
            this.panel_quickorder_rate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_quickorder_rate.Location = new System.Drawing.Point(31, 0);
            this.panel_quickorder_rate.Margin = new System.Windows.Forms.Padding(0);
            this.panel_quickorder_rate.Name = "panel_quickorder_rate";
            this.panel_quickorder_rate.Size = new System.Drawing.Size(53, 26);
            this.panel_quickorder_rate.TabIndex = 59;
            // 
            // numericUpDown_quickorder_rate
            // 
            this.numericUpDown_quickorder_rate.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_quickorder_rate.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_quickorder_rate.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_quickorder_rate.Location = new System.Drawing.Point(27, 1);
            this.numericUpDown_quickorder_rate.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_quickorder_rate.Name = "numericUpDown_quickorder_rate";
            this.numericUpDown_quickorder_rate.ReadOnly = false;
            this.numericUpDown_quickorder_rate.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_quickorder_rate.TabIndex = 21;
            this.numericUpDown_quickorder_rate.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_quickorder_rate.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_quickorder_rate_ValueChanged);
            // 
            // textBox_quickorder_rate
            // 
            this.textBox_quickorder_rate.BackColor = System.Drawing.Color.Black;
            this.textBox_quickorder_rate.BorderColor = System.Drawing.Color.Silver;
            this.textBox_quickorder_rate.CanFuShu = false;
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
            this.textBox_quickorder_rate.PassworChar = '\0';
            this.textBox_quickorder_rate.ReadOnly = false;
            this.textBox_quickorder_rate.Size = new System.Drawing.Size(27, 22);
            this.textBox_quickorder_rate.stockInfo = null;
            this.textBox_quickorder_rate.TabIndex = 22;
            this.textBox_quickorder_rate.Leave += new System.EventHandler(this.textBox_quickorder_rate_Leave);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.label1.Size = new System.Drawing.Size(31, 26);
            this.label1.TabIndex = 45;
            this.label1.Text = "倍数";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBox_quick_order_stockHK
            // 
            this.checkBox_quick_order_stockHK.AutoSize = true;
            this.checkBox_quick_order_stockHK.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox_quick_order_stockHK.Location = new System.Drawing.Point(0, 0);
            this.checkBox_quick_order_stockHK.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_quick_order_stockHK.Name = "checkBox_quick_order_stockHK";
            this.checkBox_quick_order_stockHK.Padding = new System.Windows.Forms.Padding(5, 12, 0, 0);
            this.checkBox_quick_order_stockHK.Size = new System.Drawing.Size(84, 28);
            this.checkBox_quick_order_stockHK.TabIndex = 44;
            this.checkBox_quick_order_stockHK.Text = "快速下单";
            this.checkBox_quick_order_stockHK.UseVisualStyleBackColor = true;
            this.checkBox_quick_order_stockHK.Click += new System.EventHandler(this.checkBox_quick_order_stockHK_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(70, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1168, 179);
            this.panel1.TabIndex = 15;
            // 
            // switchMenu1
            // 
            this.switchMenu1.Dock = System.Windows.Forms.DockStyle.Left;
            this.switchMenu1.Location = new System.Drawing.Point(0, 0);
            this.switchMenu1.Name = "switchMenu1";
            this.switchMenu1.SelectedMenuType = BaseLib.SwitchMenu.MenuType.Trade;
            this.switchMenu1.SelectedName = "TradeStockHK";
            this.switchMenu1.Size = new System.Drawing.Size(70, 179);
            this.switchMenu1.TabIndex = 60;
            this.switchMenu1.MenuItemClick += new BaseLib.InfoEvent.InfoEventHander(this.switchMenu1_MenuItemClick);
            // 
            // FormTradeStockHKOld
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1238, 179);
            this.Controls.Add(this.FormLoginTable);
            this.Controls.Add(this.panel_trade);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.switchMenu1);
            this.ForeColor = System.Drawing.Color.Silver;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormTradeStockHKOld";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "港股交易";
            this.ToolTipText = "";
            this.Activated += new System.EventHandler(this.FormTradeStockHKOld_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTradeStockHKOld_FormClosing);
            this.Load += new System.EventHandler(this.FormTradeStockHKOld_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormTradeStockHKOld_KeyDown);
            this.FormLoginTable.ResumeLayout(false);
            this.FormLoginTable.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel_login.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_login)).EndInit();
            this.panel_trade.ResumeLayout(false);
            this.panel_trade.PerformLayout();
            this.FormTradeTable_TradeFutures_Buy.ResumeLayout(false);
            this.FormTradeTable_TradeFutures_Buy.PerformLayout();
            this.panel_OrderQuantity.ResumeLayout(false);
            this.panel_OrderPrice.ResumeLayout(false);
            this.panel_buttons.ResumeLayout(false);
            this.panel_buttons.PerformLayout();
            this.panel_Sale.ResumeLayout(false);
            this.panel_buy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_buy)).EndInit();
            this.panel_buttonSale.ResumeLayout(false);
            this.panel_buttonBuy.ResumeLayout(false);
            this.panel_quickorder.ResumeLayout(false);
            this.panel_quickorder.PerformLayout();
            this.panel_quickorder_num.ResumeLayout(false);
            this.panel_quickorder_rate.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
