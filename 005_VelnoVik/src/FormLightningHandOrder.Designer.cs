namespace VelnoVik
{
    public partial class FormLightningHandOrder
    {
        /// <summary>
        /// 锁定价格的提示
        /// </summary>

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLightningHandOrder));
            this.toolTip_lock = new System.Windows.Forms.ToolTip();
            this.tableLayoutPanel_LightningOrder = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox_orderPrice_lightningHang = new BaseLib.TelnoRio.Controls.ZDLookUpSpinEdit();
            this.comboBox_KaiPing_Buy = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.panel_lockPrice = new System.Windows.Forms.Panel();
            this.lbl_stockinfo = new System.Windows.Forms.Label();
            this.label_orderNumber = new System.Windows.Forms.Label();
            this.label_orderPrice = new System.Windows.Forms.Label();
            this.panel_beyond = new System.Windows.Forms.Panel();
            this.textBox_beyond = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.checkBox_beyond = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.textBox_orderNumber = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.label_currentPrice = new System.Windows.Forms.Label();
            this.checkBox_ZuiJia = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.panel_link = new System.Windows.Forms.Panel();
            this.linkLabel_startCondition = new System.Windows.Forms.LinkLabel();
            this.panel_set = new System.Windows.Forms.Panel();
            this.linkLabel_cancelguadan = new BaseLib.TelnoRio.Controls.ZDButton();
            this.linkLabel_SetAgain = new BaseLib.TelnoRio.Controls.ZDButton();
            this.panel_stoploss = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_stoploss = new System.Windows.Forms.TableLayoutPanel();
            this.panel_yingSun = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_YingSun = new System.Windows.Forms.TableLayoutPanel();
            this.textBox_stopProfitPrice = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.textBox_stopLossPrice = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.label_stopProfitPrice_lightningHand = new System.Windows.Forms.Label();
            this.label_stopLossPrice_LightningHand = new System.Windows.Forms.Label();
            this.panel_ZuiJia = new System.Windows.Forms.Panel();
            this.panel_ZhiSunPrice = new System.Windows.Forms.Panel();
            this.txt_ZhiSunPrice = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.lbl_ZhiSunPrice = new System.Windows.Forms.Label();
            this.panel_NumList = new System.Windows.Forms.Panel();
            this.button_Num10 = new BaseLib.ZDButton();
            this.button_Num5 = new BaseLib.ZDButton();
            this.button_Num2 = new BaseLib.ZDButton();
            this.button_Num1 = new BaseLib.ZDButton();
            this.panel_buttons = new System.Windows.Forms.Panel();
            this.btn_PingCang = new BaseLib.TelnoRio.Controls.ZDPriceButton();
            this.btn_Buy = new BaseLib.TelnoRio.Controls.ZDPriceButton();
            this.btn_Sale = new BaseLib.TelnoRio.Controls.ZDPriceButton();
            this.label_FuYing = new System.Windows.Forms.Label();
            this.panel_labels = new System.Windows.Forms.Panel();
            this.label_buyNum = new System.Windows.Forms.Label();
            this.label_saleNum = new System.Windows.Forms.Label();
            this.label_pingcangNum = new System.Windows.Forms.Label();
            this.textBox_stockCode = new BaseLib.TelnoRio.Controls.ZDAutoMatchTextEdit();
            this.label_stockName = new System.Windows.Forms.Label();
            this.panel_lock = new System.Windows.Forms.Panel();
            this.lbl_guadanView = new System.Windows.Forms.Label();
            this.label_kaiping_1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel_LightningOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_orderPrice_lightningHang.LookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_orderPrice_lightningHang.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_KaiPing_Buy.Properties)).BeginInit();
            this.panel_beyond.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_beyond.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_beyond.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_orderNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_ZuiJia.Properties)).BeginInit();
            this.panel_link.SuspendLayout();
            this.panel_set.SuspendLayout();
            this.panel_stoploss.SuspendLayout();
            this.tableLayoutPanel_stoploss.SuspendLayout();
            this.panel_yingSun.SuspendLayout();
            this.tableLayoutPanel_YingSun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_stopProfitPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_stopLossPrice.Properties)).BeginInit();
            this.panel_ZuiJia.SuspendLayout();
            this.panel_ZhiSunPrice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ZhiSunPrice.Properties)).BeginInit();
            this.panel_NumList.SuspendLayout();
            this.panel_buttons.SuspendLayout();
            this.panel_labels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_stockCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_LightningOrder
            // 
            this.tableLayoutPanel_LightningOrder.ColumnCount = 8;
            this.tableLayoutPanel_LightningOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel_LightningOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tableLayoutPanel_LightningOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel_LightningOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel_LightningOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tableLayoutPanel_LightningOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel_LightningOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel_LightningOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_LightningOrder.Controls.Add(this.comboBox_orderPrice_lightningHang, 2, 7);
            this.tableLayoutPanel_LightningOrder.Controls.Add(this.comboBox_KaiPing_Buy, 2, 3);
            this.tableLayoutPanel_LightningOrder.Controls.Add(this.panel_lockPrice, 4, 7);
            this.tableLayoutPanel_LightningOrder.Controls.Add(this.lbl_stockinfo, 1, 1);
            this.tableLayoutPanel_LightningOrder.Controls.Add(this.label_orderNumber, 1, 5);
            this.tableLayoutPanel_LightningOrder.Controls.Add(this.label_orderPrice, 1, 7);
            this.tableLayoutPanel_LightningOrder.Controls.Add(this.panel_beyond, 2, 9);
            this.tableLayoutPanel_LightningOrder.Controls.Add(this.textBox_orderNumber, 2, 5);
            this.tableLayoutPanel_LightningOrder.Controls.Add(this.label_currentPrice, 5, 7);
            this.tableLayoutPanel_LightningOrder.Controls.Add(this.checkBox_ZuiJia, 2, 13);
            this.tableLayoutPanel_LightningOrder.Controls.Add(this.panel_link, 1, 20);
            this.tableLayoutPanel_LightningOrder.Controls.Add(this.panel_set, 1, 19);
            this.tableLayoutPanel_LightningOrder.Controls.Add(this.panel_stoploss, 1, 11);
            this.tableLayoutPanel_LightningOrder.Controls.Add(this.panel_NumList, 4, 5);
            this.tableLayoutPanel_LightningOrder.Controls.Add(this.panel_buttons, 0, 17);
            this.tableLayoutPanel_LightningOrder.Controls.Add(this.label_FuYing, 5, 19);
            this.tableLayoutPanel_LightningOrder.Controls.Add(this.panel_labels, 0, 15);
            this.tableLayoutPanel_LightningOrder.Controls.Add(this.textBox_stockCode, 2, 1);
            this.tableLayoutPanel_LightningOrder.Controls.Add(this.label_stockName, 1, 0);
            this.tableLayoutPanel_LightningOrder.Controls.Add(this.panel_lock, 4, 1);
            this.tableLayoutPanel_LightningOrder.Controls.Add(this.lbl_guadanView, 2, 20);
            this.tableLayoutPanel_LightningOrder.Controls.Add(this.label_kaiping_1, 1, 3);
            this.tableLayoutPanel_LightningOrder.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel_LightningOrder.Location = new System.Drawing.Point(0, 4);
            this.tableLayoutPanel_LightningOrder.Name = "tableLayoutPanel_LightningOrder";
            this.tableLayoutPanel_LightningOrder.RowCount = 22;
            this.tableLayoutPanel_LightningOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_LightningOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_LightningOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel_LightningOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_LightningOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel_LightningOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_LightningOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel_LightningOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_LightningOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel_LightningOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_LightningOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel_LightningOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_LightningOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel_LightningOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_LightningOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel_LightningOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_LightningOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel_LightningOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tableLayoutPanel_LightningOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_LightningOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_LightningOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_LightningOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_LightningOrder.Size = new System.Drawing.Size(410, 387);
            this.tableLayoutPanel_LightningOrder.TabIndex = 0;
            // 
            // comboBox_orderPrice_lightningHang
            // 
            this.comboBox_orderPrice_lightningHang.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_orderPrice_lightningHang.IsIntData = false;
            this.comboBox_orderPrice_lightningHang.Location = new System.Drawing.Point(92, 120);
            // 
            // comboBox_orderPrice_lightningHang.LookUpEdit
            // 
            this.comboBox_orderPrice_lightningHang.LookUpEdit.IsNeedSetValue = true;
            this.comboBox_orderPrice_lightningHang.LookUpEdit.Location = new System.Drawing.Point(0, 0);
            this.comboBox_orderPrice_lightningHang.LookUpEdit.Name = "";
            this.comboBox_orderPrice_lightningHang.LookUpEdit.NeedResetSize = true;
            this.comboBox_orderPrice_lightningHang.LookUpEdit.Properties.AutoHeight = false;
            this.comboBox_orderPrice_lightningHang.LookUpEdit.Properties.NullText = "";
            this.comboBox_orderPrice_lightningHang.LookUpEdit.Size = new System.Drawing.Size(100, 24);
            this.comboBox_orderPrice_lightningHang.LookUpEdit.TabIndex = 1;
            this.comboBox_orderPrice_lightningHang.LookUpEdit.UseCustomerStyle = false;
            this.comboBox_orderPrice_lightningHang.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_orderPrice_lightningHang.Name = "comboBox_orderPrice_lightningHang";
            this.comboBox_orderPrice_lightningHang.NeedResetSize = true;
            this.comboBox_orderPrice_lightningHang.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_orderPrice_lightningHang.Properties.Appearance.Options.UseFont = true;
            this.comboBox_orderPrice_lightningHang.Properties.AutoHeight = false;
            this.comboBox_orderPrice_lightningHang.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.comboBox_orderPrice_lightningHang.Properties.SpinButtonIndex = 1;
            this.comboBox_orderPrice_lightningHang.Size = new System.Drawing.Size(130, 24);
            this.comboBox_orderPrice_lightningHang.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Price;
            this.comboBox_orderPrice_lightningHang.TabIndex = 20;
            this.comboBox_orderPrice_lightningHang.UseCustomerStyle = true;
            this.comboBox_orderPrice_lightningHang.EditValueChanged += new System.EventHandler(this.comboBox_orderPrice_lightningHang_EditValueChanged);
            // 
            // comboBox_KaiPing_Buy
            // 
            this.comboBox_KaiPing_Buy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_KaiPing_Buy.IsNeedAutoSetColumns = true;
            this.comboBox_KaiPing_Buy.IsNeedSetValue = true;
            this.comboBox_KaiPing_Buy.Location = new System.Drawing.Point(92, 60);
            this.comboBox_KaiPing_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_KaiPing_Buy.Name = "comboBox_KaiPing_Buy";
            this.comboBox_KaiPing_Buy.NeedResetSize = true;
            this.comboBox_KaiPing_Buy.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_KaiPing_Buy.Properties.Appearance.Options.UseFont = true;
            this.comboBox_KaiPing_Buy.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_KaiPing_Buy.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_KaiPing_Buy.Properties.AutoHeight = false;
            this.comboBox_KaiPing_Buy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_KaiPing_Buy.Properties.NullText = "";
            this.comboBox_KaiPing_Buy.Size = new System.Drawing.Size(130, 24);
            this.comboBox_KaiPing_Buy.TabIndex = 115;
            this.comboBox_KaiPing_Buy.UseCustomerStyle = false;
            // 
            // panel_lockPrice
            // 
            this.panel_lockPrice.BackgroundImage = global::BaseLib.Properties.GlobalResources._lock;
            this.panel_lockPrice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel_lockPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_lockPrice.Location = new System.Drawing.Point(227, 120);
            this.panel_lockPrice.Margin = new System.Windows.Forms.Padding(0);
            this.panel_lockPrice.Name = "panel_lockPrice";
            this.panel_lockPrice.Size = new System.Drawing.Size(12, 20);
            this.panel_lockPrice.TabIndex = 52;
            this.panel_lockPrice.Click += new System.EventHandler(this.panel_lockPrice_Click);
            // 
            // lbl_stockinfo
            // 
            this.lbl_stockinfo.AutoSize = true;
            this.lbl_stockinfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_stockinfo.Font = new System.Drawing.Font("宋体", 9F);
            this.lbl_stockinfo.Location = new System.Drawing.Point(13, 30);
            this.lbl_stockinfo.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lbl_stockinfo.Name = "lbl_stockinfo";
            this.lbl_stockinfo.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lbl_stockinfo.Size = new System.Drawing.Size(65, 24);
            this.lbl_stockinfo.TabIndex = 1;
            this.lbl_stockinfo.Text = "交易合约：";
            this.lbl_stockinfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_orderNumber
            // 
            this.label_orderNumber.AutoSize = true;
            this.label_orderNumber.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_orderNumber.Font = new System.Drawing.Font("宋体", 9F);
            this.label_orderNumber.Location = new System.Drawing.Point(13, 90);
            this.label_orderNumber.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_orderNumber.Name = "label_orderNumber";
            this.label_orderNumber.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.label_orderNumber.Size = new System.Drawing.Size(65, 24);
            this.label_orderNumber.TabIndex = 5;
            this.label_orderNumber.Text = "委托数量：";
            this.label_orderNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_orderPrice
            // 
            this.label_orderPrice.AutoSize = true;
            this.label_orderPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_orderPrice.Font = new System.Drawing.Font("宋体", 9F);
            this.label_orderPrice.Location = new System.Drawing.Point(13, 120);
            this.label_orderPrice.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_orderPrice.Name = "label_orderPrice";
            this.label_orderPrice.Size = new System.Drawing.Size(65, 24);
            this.label_orderPrice.TabIndex = 14;
            this.label_orderPrice.Text = "委托价格：";
            this.label_orderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_beyond
            // 
            this.panel_beyond.Controls.Add(this.textBox_beyond);
            this.panel_beyond.Controls.Add(this.checkBox_beyond);
            this.panel_beyond.Location = new System.Drawing.Point(92, 150);
            this.panel_beyond.Margin = new System.Windows.Forms.Padding(0);
            this.panel_beyond.Name = "panel_beyond";
            this.panel_beyond.Size = new System.Drawing.Size(130, 24);
            this.panel_beyond.TabIndex = 19;
            // 
            // textBox_beyond
            // 
            this.textBox_beyond.CanFuShu = true;
            this.textBox_beyond.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBox_beyond.Location = new System.Drawing.Point(81, 0);
            this.textBox_beyond.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_beyond.Name = "textBox_beyond";
            this.textBox_beyond.NeedResetSize = true;
            this.textBox_beyond.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_beyond.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.textBox_beyond.Properties.Appearance.Options.UseFont = true;
            this.textBox_beyond.Properties.Appearance.Options.UseForeColor = true;
            this.textBox_beyond.Properties.AutoHeight = false;
            this.textBox_beyond.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBox_beyond.Properties.IsFloatValue = false;
            this.textBox_beyond.Properties.Mask.EditMask = "N00";
            this.textBox_beyond.Size = new System.Drawing.Size(49, 24);
            this.textBox_beyond.TabIndex = 25;
            this.textBox_beyond.UseCustomerStyle = false;
            // 
            // checkBox_beyond
            // 
            this.checkBox_beyond.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBox_beyond.Location = new System.Drawing.Point(0, 0);
            this.checkBox_beyond.Name = "checkBox_beyond";
            this.checkBox_beyond.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_beyond.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.checkBox_beyond.Properties.Appearance.Options.UseBackColor = true;
            this.checkBox_beyond.Properties.Appearance.Options.UseFont = true;
            this.checkBox_beyond.Properties.Caption = "Tolerance";
            this.checkBox_beyond.Size = new System.Drawing.Size(85, 24);
            this.checkBox_beyond.TabIndex = 20;
            this.checkBox_beyond.UseCustomerStyle = false;
            this.checkBox_beyond.CheckStateChanged += new System.EventHandler(this.checkBox_beyond_Click);
            // 
            // textBox_orderNumber
            // 
            this.textBox_orderNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_orderNumber.Location = new System.Drawing.Point(92, 90);
            this.textBox_orderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_orderNumber.Name = "textBox_orderNumber";
            this.textBox_orderNumber.NeedResetSize = true;
            this.textBox_orderNumber.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_orderNumber.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.textBox_orderNumber.Properties.Appearance.Options.UseFont = true;
            this.textBox_orderNumber.Properties.Appearance.Options.UseForeColor = true;
            this.textBox_orderNumber.Properties.AutoHeight = false;
            this.textBox_orderNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBox_orderNumber.Properties.IsFloatValue = false;
            this.textBox_orderNumber.Properties.Mask.EditMask = "G00";
            this.textBox_orderNumber.Size = new System.Drawing.Size(130, 24);
            this.textBox_orderNumber.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Quality;
            this.textBox_orderNumber.TabIndex = 11;
            this.textBox_orderNumber.UseCustomerStyle = false;
            this.textBox_orderNumber.Click += new System.EventHandler(this.textBox_orderNumber_Click);
            this.textBox_orderNumber.Enter += new System.EventHandler(this.textBox_orderNumber_Enter);
            this.textBox_orderNumber.Leave += new System.EventHandler(this.textBox_orderNumber_Leave);
            // 
            // label_currentPrice
            // 
            this.label_currentPrice.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_currentPrice.Font = new System.Drawing.Font("宋体", 9F);
            this.label_currentPrice.Location = new System.Drawing.Point(244, 120);
            this.label_currentPrice.Name = "label_currentPrice";
            this.label_currentPrice.Size = new System.Drawing.Size(122, 24);
            this.label_currentPrice.TabIndex = 18;
            this.label_currentPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_ZuiJia
            // 
            this.checkBox_ZuiJia.Location = new System.Drawing.Point(92, 211);
            this.checkBox_ZuiJia.Margin = new System.Windows.Forms.Padding(0, 1, 3, 1);
            this.checkBox_ZuiJia.Name = "checkBox_ZuiJia";
            this.checkBox_ZuiJia.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.checkBox_ZuiJia.Properties.Appearance.Options.UseFont = true;
            this.checkBox_ZuiJia.Properties.Caption = "追价止损";
            this.checkBox_ZuiJia.Size = new System.Drawing.Size(79, 19);
            this.checkBox_ZuiJia.TabIndex = 44;
            this.checkBox_ZuiJia.UseCustomerStyle = false;
            this.checkBox_ZuiJia.CheckedChanged += new System.EventHandler(this.checkBox_ZuiJia_CheckedChanged);
            // 
            // panel_link
            // 
            this.panel_link.Controls.Add(this.linkLabel_startCondition);
            this.panel_link.Location = new System.Drawing.Point(10, 371);
            this.panel_link.Margin = new System.Windows.Forms.Padding(0);
            this.panel_link.Name = "panel_link";
            this.panel_link.Size = new System.Drawing.Size(80, 20);
            this.panel_link.TabIndex = 42;
            // 
            // linkLabel_startCondition
            // 
            this.linkLabel_startCondition.AutoSize = true;
            this.linkLabel_startCondition.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabel_startCondition.Location = new System.Drawing.Point(2, 5);
            this.linkLabel_startCondition.Name = "linkLabel_startCondition";
            this.linkLabel_startCondition.Size = new System.Drawing.Size(41, 12);
            this.linkLabel_startCondition.TabIndex = 41;
            this.linkLabel_startCondition.TabStop = true;
            this.linkLabel_startCondition.Text = "条件单";
            this.linkLabel_startCondition.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.linkLabel_startCondition.Visible = false;
            this.linkLabel_startCondition.MouseClick += new System.Windows.Forms.MouseEventHandler(this.linkLabel_startCondition_MouseClick);
            // 
            // panel_set
            // 
            this.tableLayoutPanel_LightningOrder.SetColumnSpan(this.panel_set, 4);
            this.panel_set.Controls.Add(this.linkLabel_cancelguadan);
            this.panel_set.Controls.Add(this.linkLabel_SetAgain);
            this.panel_set.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_set.Location = new System.Drawing.Point(10, 347);
            this.panel_set.Margin = new System.Windows.Forms.Padding(0);
            this.panel_set.Name = "panel_set";
            this.panel_set.Size = new System.Drawing.Size(229, 24);
            this.panel_set.TabIndex = 45;
            // 
            // linkLabel_cancelguadan
            // 
            this.linkLabel_cancelguadan.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel_cancelguadan.Appearance.Options.UseFont = true;
            this.linkLabel_cancelguadan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabel_cancelguadan.Location = new System.Drawing.Point(120, 0);
            this.linkLabel_cancelguadan.Margin = new System.Windows.Forms.Padding(0);
            this.linkLabel_cancelguadan.Name = "linkLabel_cancelguadan";
            this.linkLabel_cancelguadan.Size = new System.Drawing.Size(109, 24);
            this.linkLabel_cancelguadan.TabIndex = 1;
            this.linkLabel_cancelguadan.Text = "撤挂单";
            this.linkLabel_cancelguadan.UseCustomerStyle = true;
            this.linkLabel_cancelguadan.Click += new System.EventHandler(this.linkLabel_cancelguadan_Click);
            // 
            // linkLabel_SetAgain
            // 
            this.linkLabel_SetAgain.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabel_SetAgain.Appearance.Options.UseFont = true;
            this.linkLabel_SetAgain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabel_SetAgain.Location = new System.Drawing.Point(31, 0);
            this.linkLabel_SetAgain.Margin = new System.Windows.Forms.Padding(0);
            this.linkLabel_SetAgain.Name = "linkLabel_SetAgain";
            this.linkLabel_SetAgain.Size = new System.Drawing.Size(53, 24);
            this.linkLabel_SetAgain.TabIndex = 0;
            this.linkLabel_SetAgain.Text = "重置";
            this.linkLabel_SetAgain.UseCustomerStyle = true;
            this.linkLabel_SetAgain.Click += new System.EventHandler(this.linkLabel_SetAgain_Click);
            // 
            // panel_stoploss
            // 
            this.tableLayoutPanel_LightningOrder.SetColumnSpan(this.panel_stoploss, 5);
            this.panel_stoploss.Controls.Add(this.tableLayoutPanel_stoploss);
            this.panel_stoploss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_stoploss.Location = new System.Drawing.Point(10, 180);
            this.panel_stoploss.Margin = new System.Windows.Forms.Padding(0);
            this.panel_stoploss.Name = "panel_stoploss";
            this.panel_stoploss.Size = new System.Drawing.Size(359, 24);
            this.panel_stoploss.TabIndex = 46;
            // 
            // tableLayoutPanel_stoploss
            // 
            this.tableLayoutPanel_stoploss.ColumnCount = 2;
            this.tableLayoutPanel_stoploss.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_stoploss.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_stoploss.Controls.Add(this.panel_yingSun, 0, 0);
            this.tableLayoutPanel_stoploss.Controls.Add(this.panel_ZuiJia, 0, 1);
            this.tableLayoutPanel_stoploss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_stoploss.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_stoploss.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_stoploss.Name = "tableLayoutPanel_stoploss";
            this.tableLayoutPanel_stoploss.RowCount = 2;
            this.tableLayoutPanel_stoploss.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_stoploss.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_stoploss.Size = new System.Drawing.Size(359, 24);
            this.tableLayoutPanel_stoploss.TabIndex = 0;
            // 
            // panel_yingSun
            // 
            this.tableLayoutPanel_stoploss.SetColumnSpan(this.panel_yingSun, 2);
            this.panel_yingSun.Controls.Add(this.tableLayoutPanel_YingSun);
            this.panel_yingSun.Location = new System.Drawing.Point(0, 0);
            this.panel_yingSun.Margin = new System.Windows.Forms.Padding(0);
            this.panel_yingSun.Name = "panel_yingSun";
            this.panel_yingSun.Size = new System.Drawing.Size(350, 24);
            this.panel_yingSun.TabIndex = 39;
            // 
            // tableLayoutPanel_YingSun
            // 
            this.tableLayoutPanel_YingSun.ColumnCount = 4;
            this.tableLayoutPanel_YingSun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tableLayoutPanel_YingSun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_YingSun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tableLayoutPanel_YingSun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_YingSun.Controls.Add(this.textBox_stopProfitPrice, 3, 0);
            this.tableLayoutPanel_YingSun.Controls.Add(this.textBox_stopLossPrice, 1, 0);
            this.tableLayoutPanel_YingSun.Controls.Add(this.label_stopProfitPrice_lightningHand, 2, 0);
            this.tableLayoutPanel_YingSun.Controls.Add(this.label_stopLossPrice_LightningHand, 0, 0);
            this.tableLayoutPanel_YingSun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_YingSun.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_YingSun.Name = "tableLayoutPanel_YingSun";
            this.tableLayoutPanel_YingSun.RowCount = 1;
            this.tableLayoutPanel_YingSun.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_YingSun.Size = new System.Drawing.Size(350, 24);
            this.tableLayoutPanel_YingSun.TabIndex = 0;
            // 
            // textBox_stopProfitPrice
            // 
            this.textBox_stopProfitPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_stopProfitPrice.Location = new System.Drawing.Point(204, 0);
            this.textBox_stopProfitPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_stopProfitPrice.Name = "textBox_stopProfitPrice";
            this.textBox_stopProfitPrice.NeedResetSize = true;
            this.textBox_stopProfitPrice.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_stopProfitPrice.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.textBox_stopProfitPrice.Properties.Appearance.Options.UseFont = true;
            this.textBox_stopProfitPrice.Properties.Appearance.Options.UseForeColor = true;
            this.textBox_stopProfitPrice.Properties.AutoHeight = false;
            this.textBox_stopProfitPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBox_stopProfitPrice.Properties.IsFloatValue = false;
            this.textBox_stopProfitPrice.Properties.Mask.EditMask = "N00";
            this.textBox_stopProfitPrice.Size = new System.Drawing.Size(40, 24);
            this.textBox_stopProfitPrice.TabIndex = 79;
            this.textBox_stopProfitPrice.UseCustomerStyle = false;
            // 
            // textBox_stopLossPrice
            // 
            this.textBox_stopLossPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_stopLossPrice.Location = new System.Drawing.Point(82, 0);
            this.textBox_stopLossPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_stopLossPrice.Name = "textBox_stopLossPrice";
            this.textBox_stopLossPrice.NeedResetSize = true;
            this.textBox_stopLossPrice.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_stopLossPrice.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.textBox_stopLossPrice.Properties.Appearance.Options.UseFont = true;
            this.textBox_stopLossPrice.Properties.Appearance.Options.UseForeColor = true;
            this.textBox_stopLossPrice.Properties.AutoHeight = false;
            this.textBox_stopLossPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBox_stopLossPrice.Properties.IsFloatValue = false;
            this.textBox_stopLossPrice.Properties.Mask.EditMask = "N00";
            this.textBox_stopLossPrice.Size = new System.Drawing.Size(40, 24);
            this.textBox_stopLossPrice.TabIndex = 79;
            this.textBox_stopLossPrice.UseCustomerStyle = false;
            // 
            // label_stopProfitPrice_lightningHand
            // 
            this.label_stopProfitPrice_lightningHand.AutoSize = true;
            this.label_stopProfitPrice_lightningHand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_stopProfitPrice_lightningHand.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_stopProfitPrice_lightningHand.Location = new System.Drawing.Point(125, 0);
            this.label_stopProfitPrice_lightningHand.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_stopProfitPrice_lightningHand.Name = "label_stopProfitPrice_lightningHand";
            this.label_stopProfitPrice_lightningHand.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.label_stopProfitPrice_lightningHand.Size = new System.Drawing.Size(79, 24);
            this.label_stopProfitPrice_lightningHand.TabIndex = 79;
            this.label_stopProfitPrice_lightningHand.Text = "止盈点数：";
            this.label_stopProfitPrice_lightningHand.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_stopLossPrice_LightningHand
            // 
            this.label_stopLossPrice_LightningHand.AutoSize = true;
            this.label_stopLossPrice_LightningHand.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_stopLossPrice_LightningHand.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_stopLossPrice_LightningHand.Location = new System.Drawing.Point(3, 0);
            this.label_stopLossPrice_LightningHand.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_stopLossPrice_LightningHand.Name = "label_stopLossPrice_LightningHand";
            this.label_stopLossPrice_LightningHand.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.label_stopLossPrice_LightningHand.Size = new System.Drawing.Size(65, 24);
            this.label_stopLossPrice_LightningHand.TabIndex = 48;
            this.label_stopLossPrice_LightningHand.Text = "止损点数：";
            this.label_stopLossPrice_LightningHand.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_ZuiJia
            // 
            this.tableLayoutPanel_stoploss.SetColumnSpan(this.panel_ZuiJia, 2);
            this.panel_ZuiJia.Controls.Add(this.panel_ZhiSunPrice);
            this.panel_ZuiJia.Controls.Add(this.lbl_ZhiSunPrice);
            this.panel_ZuiJia.Location = new System.Drawing.Point(0, 24);
            this.panel_ZuiJia.Margin = new System.Windows.Forms.Padding(0);
            this.panel_ZuiJia.Name = "panel_ZuiJia";
            this.panel_ZuiJia.Size = new System.Drawing.Size(250, 24);
            this.panel_ZuiJia.TabIndex = 43;
            // 
            // panel_ZhiSunPrice
            // 
            this.panel_ZhiSunPrice.Controls.Add(this.txt_ZhiSunPrice);
            this.panel_ZhiSunPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ZhiSunPrice.Location = new System.Drawing.Point(0, 0);
            this.panel_ZhiSunPrice.Margin = new System.Windows.Forms.Padding(0);
            this.panel_ZhiSunPrice.Name = "panel_ZhiSunPrice";
            this.panel_ZhiSunPrice.Size = new System.Drawing.Size(250, 24);
            this.panel_ZhiSunPrice.TabIndex = 45;
            // 
            // txt_ZhiSunPrice
            // 
            this.txt_ZhiSunPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.txt_ZhiSunPrice.IsIntData = false;
            this.txt_ZhiSunPrice.Location = new System.Drawing.Point(0, 0);
            this.txt_ZhiSunPrice.Margin = new System.Windows.Forms.Padding(0);
            this.txt_ZhiSunPrice.Name = "txt_ZhiSunPrice";
            this.txt_ZhiSunPrice.NeedResetSize = true;
            this.txt_ZhiSunPrice.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_ZhiSunPrice.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.txt_ZhiSunPrice.Properties.Appearance.Options.UseFont = true;
            this.txt_ZhiSunPrice.Properties.Appearance.Options.UseForeColor = true;
            this.txt_ZhiSunPrice.Properties.AutoHeight = false;
            this.txt_ZhiSunPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txt_ZhiSunPrice.Size = new System.Drawing.Size(130, 24);
            this.txt_ZhiSunPrice.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Price;
            this.txt_ZhiSunPrice.TabIndex = 11;
            this.txt_ZhiSunPrice.UseCustomerStyle = false;
            // 
            // lbl_ZhiSunPrice
            // 
            this.lbl_ZhiSunPrice.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_ZhiSunPrice.Location = new System.Drawing.Point(-10, 0);
            this.lbl_ZhiSunPrice.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lbl_ZhiSunPrice.Name = "lbl_ZhiSunPrice";
            this.lbl_ZhiSunPrice.Size = new System.Drawing.Size(90, 24);
            this.lbl_ZhiSunPrice.TabIndex = 45;
            this.lbl_ZhiSunPrice.Text = "止损触发价：";
            this.lbl_ZhiSunPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_NumList
            // 
            this.tableLayoutPanel_LightningOrder.SetColumnSpan(this.panel_NumList, 2);
            this.panel_NumList.Controls.Add(this.button_Num10);
            this.panel_NumList.Controls.Add(this.button_Num5);
            this.panel_NumList.Controls.Add(this.button_Num2);
            this.panel_NumList.Controls.Add(this.button_Num1);
            this.panel_NumList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_NumList.Location = new System.Drawing.Point(229, 90);
            this.panel_NumList.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.panel_NumList.Name = "panel_NumList";
            this.panel_NumList.Size = new System.Drawing.Size(140, 24);
            this.panel_NumList.TabIndex = 9;
            // 
            // button_Num10
            // 
            this.button_Num10.alpha = 255;
            this.button_Num10.arc = 2;
            this.button_Num10.BorderColor = System.Drawing.Color.Silver;
            this.button_Num10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Num10.DisabledBackColor = System.Drawing.Color.Black;
            this.button_Num10.Font = new System.Drawing.Font("宋体", 9F);
            this.button_Num10.Location = new System.Drawing.Point(84, 0);
            this.button_Num10.Name = "button_Num10";
            this.button_Num10.needDrawXuXian = false;
            this.button_Num10.Size = new System.Drawing.Size(25, 24);
            this.button_Num10.TabIndex = 17;
            this.button_Num10.Text = "10";
            this.button_Num10.UseVisualStyleBackColor = false;
            this.button_Num10.Click += new System.EventHandler(this.button_Num_Click);
            // 
            // button_Num5
            // 
            this.button_Num5.alpha = 255;
            this.button_Num5.arc = 2;
            this.button_Num5.BorderColor = System.Drawing.Color.Silver;
            this.button_Num5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Num5.DisabledBackColor = System.Drawing.Color.Black;
            this.button_Num5.Font = new System.Drawing.Font("宋体", 9F);
            this.button_Num5.Location = new System.Drawing.Point(56, 0);
            this.button_Num5.Name = "button_Num5";
            this.button_Num5.needDrawXuXian = false;
            this.button_Num5.Size = new System.Drawing.Size(25, 24);
            this.button_Num5.TabIndex = 16;
            this.button_Num5.Text = "5";
            this.button_Num5.UseVisualStyleBackColor = false;
            this.button_Num5.Click += new System.EventHandler(this.button_Num_Click);
            // 
            // button_Num2
            // 
            this.button_Num2.alpha = 255;
            this.button_Num2.arc = 2;
            this.button_Num2.BorderColor = System.Drawing.Color.Silver;
            this.button_Num2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Num2.DisabledBackColor = System.Drawing.Color.Black;
            this.button_Num2.Font = new System.Drawing.Font("宋体", 9F);
            this.button_Num2.Location = new System.Drawing.Point(28, 0);
            this.button_Num2.Name = "button_Num2";
            this.button_Num2.needDrawXuXian = false;
            this.button_Num2.Size = new System.Drawing.Size(25, 24);
            this.button_Num2.TabIndex = 15;
            this.button_Num2.Text = "2";
            this.button_Num2.UseVisualStyleBackColor = false;
            this.button_Num2.Click += new System.EventHandler(this.button_Num_Click);
            // 
            // button_Num1
            // 
            this.button_Num1.alpha = 255;
            this.button_Num1.arc = 2;
            this.button_Num1.BorderColor = System.Drawing.Color.Silver;
            this.button_Num1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Num1.DisabledBackColor = System.Drawing.Color.Black;
            this.button_Num1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Num1.Location = new System.Drawing.Point(0, 0);
            this.button_Num1.Name = "button_Num1";
            this.button_Num1.needDrawXuXian = false;
            this.button_Num1.Size = new System.Drawing.Size(25, 24);
            this.button_Num1.TabIndex = 14;
            this.button_Num1.Text = "1";
            this.button_Num1.UseVisualStyleBackColor = false;
            this.button_Num1.Click += new System.EventHandler(this.button_Num_Click);
            // 
            // panel_buttons
            // 
            this.tableLayoutPanel_LightningOrder.SetColumnSpan(this.panel_buttons, 8);
            this.panel_buttons.Controls.Add(this.btn_PingCang);
            this.panel_buttons.Controls.Add(this.btn_Buy);
            this.panel_buttons.Controls.Add(this.btn_Sale);
            this.panel_buttons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_buttons.Location = new System.Drawing.Point(0, 269);
            this.panel_buttons.Margin = new System.Windows.Forms.Padding(0);
            this.panel_buttons.Name = "panel_buttons";
            this.panel_buttons.Size = new System.Drawing.Size(410, 54);
            this.panel_buttons.TabIndex = 48;
            // 
            // btn_PingCang
            // 
            this.btn_PingCang.Appearance.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_PingCang.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btn_PingCang.Appearance.Options.UseFont = true;
            this.btn_PingCang.Appearance.Options.UseForeColor = true;
            this.btn_PingCang.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_PingCang.Location = new System.Drawing.Point(234, 0);
            this.btn_PingCang.Name = "btn_PingCang";
            this.btn_PingCang.PriceFont = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_PingCang.PriceText = "priceText";
            this.btn_PingCang.Size = new System.Drawing.Size(105, 50);
            this.btn_PingCang.TabIndex = 52;
            this.btn_PingCang.Tag = "buy";
            this.btn_PingCang.UseCustomerStyle = true;
            this.btn_PingCang.Click += new System.EventHandler(this.btn_PingCang_Click);
            // 
            // btn_Buy
            // 
            this.btn_Buy.Appearance.BackColor = System.Drawing.Color.Red;
            this.btn_Buy.Appearance.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Buy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_Buy.Appearance.Options.UseBackColor = true;
            this.btn_Buy.Appearance.Options.UseFont = true;
            this.btn_Buy.Appearance.Options.UseForeColor = true;
            this.btn_Buy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Buy.Location = new System.Drawing.Point(14, 0);
            this.btn_Buy.Name = "btn_Buy";
            this.btn_Buy.PriceFont = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Buy.PriceText = "priceText";
            this.btn_Buy.Size = new System.Drawing.Size(105, 50);
            this.btn_Buy.TabIndex = 35;
            this.btn_Buy.Tag = "buy";
            this.btn_Buy.UseCustomerStyle = true;
            this.btn_Buy.Click += new System.EventHandler(this.btn_Buy_Click);
            // 
            // btn_Sale
            // 
            this.btn_Sale.Appearance.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Sale.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_Sale.Appearance.Options.UseFont = true;
            this.btn_Sale.Appearance.Options.UseForeColor = true;
            this.btn_Sale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Sale.Location = new System.Drawing.Point(124, 0);
            this.btn_Sale.Name = "btn_Sale";
            this.btn_Sale.PriceFont = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Sale.PriceText = "priceText";
            this.btn_Sale.Size = new System.Drawing.Size(105, 50);
            this.btn_Sale.TabIndex = 51;
            this.btn_Sale.Tag = "sale";
            this.btn_Sale.UseCustomerStyle = true;
            this.btn_Sale.Click += new System.EventHandler(this.btn_Sale_Click);
            // 
            // label_FuYing
            // 
            this.tableLayoutPanel_LightningOrder.SetColumnSpan(this.label_FuYing, 2);
            this.label_FuYing.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_FuYing.ForeColor = System.Drawing.Color.Red;
            this.label_FuYing.Location = new System.Drawing.Point(242, 347);
            this.label_FuYing.Name = "label_FuYing";
            this.label_FuYing.Size = new System.Drawing.Size(119, 20);
            this.label_FuYing.TabIndex = 38;
            this.label_FuYing.Text = "盈亏：";
            this.label_FuYing.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_labels
            // 
            this.tableLayoutPanel_LightningOrder.SetColumnSpan(this.panel_labels, 8);
            this.panel_labels.Controls.Add(this.label_buyNum);
            this.panel_labels.Controls.Add(this.label_saleNum);
            this.panel_labels.Controls.Add(this.label_pingcangNum);
            this.panel_labels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_labels.Location = new System.Drawing.Point(0, 239);
            this.panel_labels.Margin = new System.Windows.Forms.Padding(0);
            this.panel_labels.Name = "panel_labels";
            this.panel_labels.Size = new System.Drawing.Size(410, 24);
            this.panel_labels.TabIndex = 49;
            // 
            // label_buyNum
            // 
            this.label_buyNum.BackColor = System.Drawing.Color.Transparent;
            this.label_buyNum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_buyNum.ForeColor = System.Drawing.Color.Red;
            this.label_buyNum.Location = new System.Drawing.Point(18, 0);
            this.label_buyNum.Margin = new System.Windows.Forms.Padding(3, 2, 18, 0);
            this.label_buyNum.Name = "label_buyNum";
            this.label_buyNum.Size = new System.Drawing.Size(107, 22);
            this.label_buyNum.TabIndex = 23;
            this.label_buyNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_saleNum
            // 
            this.label_saleNum.BackColor = System.Drawing.Color.Transparent;
            this.label_saleNum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_saleNum.ForeColor = System.Drawing.Color.Green;
            this.label_saleNum.Location = new System.Drawing.Point(125, 0);
            this.label_saleNum.Margin = new System.Windows.Forms.Padding(3, 2, 18, 0);
            this.label_saleNum.Name = "label_saleNum";
            this.label_saleNum.Size = new System.Drawing.Size(106, 22);
            this.label_saleNum.TabIndex = 24;
            this.label_saleNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_pingcangNum
            // 
            this.label_pingcangNum.BackColor = System.Drawing.Color.Transparent;
            this.label_pingcangNum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_pingcangNum.ForeColor = System.Drawing.Color.Red;
            this.label_pingcangNum.Location = new System.Drawing.Point(238, 0);
            this.label_pingcangNum.Margin = new System.Windows.Forms.Padding(3, 2, 40, 0);
            this.label_pingcangNum.Name = "label_pingcangNum";
            this.label_pingcangNum.Size = new System.Drawing.Size(115, 22);
            this.label_pingcangNum.TabIndex = 25;
            this.label_pingcangNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox_stockCode
            // 
            this.textBox_stockCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_stockCode.Location = new System.Drawing.Point(92, 30);
            this.textBox_stockCode.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_stockCode.Name = "textBox_stockCode";
            this.textBox_stockCode.NeedResetSize = true;
            this.textBox_stockCode.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_stockCode.Properties.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.textBox_stockCode.Properties.Appearance.Options.UseFont = true;
            this.textBox_stockCode.Properties.Appearance.Options.UseForeColor = true;
            this.textBox_stockCode.Properties.AutoHeight = false;
            this.textBox_stockCode.Properties.NullText = "";
            this.textBox_stockCode.Size = new System.Drawing.Size(130, 24);
            this.textBox_stockCode.TabIndex = 50;
            this.textBox_stockCode.TradeType = BaseLib.TradeType.Stock;
            this.textBox_stockCode.UseCustomerStyle = true;
            this.textBox_stockCode.ValueChanged += new System.Action<object, BaseLib.StockInfo>(this.textBox_stockCode_UserControlValueChanged);
            // 
            // label_stockName
            // 
            this.tableLayoutPanel_LightningOrder.SetColumnSpan(this.label_stockName, 5);
            this.label_stockName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_stockName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_stockName.ForeColor = System.Drawing.Color.Silver;
            this.label_stockName.Location = new System.Drawing.Point(13, 0);
            this.label_stockName.Name = "label_stockName";
            this.label_stockName.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_stockName.Size = new System.Drawing.Size(353, 30);
            this.label_stockName.TabIndex = 4;
            this.label_stockName.Text = "9999999999";
            this.label_stockName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel_lock
            // 
            this.panel_lock.BackgroundImage = global::BaseLib.Properties.GlobalResources._lock;
            this.panel_lock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel_lock.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_lock.Location = new System.Drawing.Point(227, 30);
            this.panel_lock.Margin = new System.Windows.Forms.Padding(0);
            this.panel_lock.Name = "panel_lock";
            this.panel_lock.Size = new System.Drawing.Size(12, 20);
            this.panel_lock.TabIndex = 51;
            this.panel_lock.Click += new System.EventHandler(this.button_lock_Click);
            // 
            // lbl_guadanView
            // 
            this.tableLayoutPanel_LightningOrder.SetColumnSpan(this.lbl_guadanView, 4);
            this.lbl_guadanView.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_guadanView.Location = new System.Drawing.Point(95, 371);
            this.lbl_guadanView.Name = "lbl_guadanView";
            this.lbl_guadanView.Size = new System.Drawing.Size(223, 20);
            this.lbl_guadanView.TabIndex = 1;
            this.lbl_guadanView.Text = "Long pending{0} ,Short pending{1}";
            this.lbl_guadanView.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_kaiping_1
            // 
            this.label_kaiping_1.AutoSize = true;
            this.label_kaiping_1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_kaiping_1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_kaiping_1.Location = new System.Drawing.Point(13, 60);
            this.label_kaiping_1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_kaiping_1.Name = "label_kaiping_1";
            this.label_kaiping_1.Size = new System.Drawing.Size(47, 24);
            this.label_kaiping_1.TabIndex = 63;
            this.label_kaiping_1.Text = "开/平：";
            this.label_kaiping_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormLightningHandOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(410, 428);
            this.Controls.Add(this.tableLayoutPanel_LightningOrder);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsTradeForm = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLightningHandOrder";
            this.ShowInTaskbar = false;
            this.Text = "便捷下单";
            this.Activated += new System.EventHandler(this.FormLightningHandOrder_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormLightningHandOrder_FormClosing);
            this.Load += new System.EventHandler(this.FormLightningHandOrder_Load);
            this.Shown += new System.EventHandler(this.FormLightningHandOrder_Shown);
            this.tableLayoutPanel_LightningOrder.ResumeLayout(false);
            this.tableLayoutPanel_LightningOrder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_orderPrice_lightningHang.LookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_orderPrice_lightningHang.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_KaiPing_Buy.Properties)).EndInit();
            this.panel_beyond.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBox_beyond.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_beyond.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_orderNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_ZuiJia.Properties)).EndInit();
            this.panel_link.ResumeLayout(false);
            this.panel_link.PerformLayout();
            this.panel_set.ResumeLayout(false);
            this.panel_stoploss.ResumeLayout(false);
            this.tableLayoutPanel_stoploss.ResumeLayout(false);
            this.panel_yingSun.ResumeLayout(false);
            this.tableLayoutPanel_YingSun.ResumeLayout(false);
            this.tableLayoutPanel_YingSun.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_stopProfitPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_stopLossPrice.Properties)).EndInit();
            this.panel_ZuiJia.ResumeLayout(false);
            this.panel_ZhiSunPrice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txt_ZhiSunPrice.Properties)).EndInit();
            this.panel_NumList.ResumeLayout(false);
            this.panel_buttons.ResumeLayout(false);
            this.panel_labels.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBox_stockCode.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
