namespace VelnoVik
{
    public partial class FormDragOrder
    {
      
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDragOrder));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.FormDragOrder_panel_button = new System.Windows.Forms.FlowLayoutPanel();
            this.zdButton_market_buy = new BaseLib.TelnoRio.Controls.ZDButton();
            this.zdButton_market_sale = new BaseLib.TelnoRio.Controls.ZDButton();
            this.button_PingCangAll = new BaseLib.TelnoRio.Controls.ZDButton();
            this.button_reset = new BaseLib.TelnoRio.Controls.ZDButton();
            this.checkBox_DragModal = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.button_cancelBuy = new BaseLib.TelnoRio.Controls.ZDButton();
            this.button_CancelAll = new BaseLib.TelnoRio.Controls.ZDButton();
            this.button_cancelSale = new BaseLib.TelnoRio.Controls.ZDButton();
            this.FormDragOrder_panel_order = new System.Windows.Forms.TableLayoutPanel();
            this.zdButton_buy = new BaseLib.TelnoRio.Controls.ZDButton();
            this.label_minchangevol = new System.Windows.Forms.Label();
            this.label_ordervol = new System.Windows.Forms.Label();
            this.label_orderprice = new System.Windows.Forms.Label();
            this.zdTextBoxBack_minchangevol_sale = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.zdTextBoxBack_ordervol_sale = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.zdTextBoxBack_orderprice_sale = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.zdTextBoxBack_minchangevol_buy = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.zdTextBoxBack_ordervol_buy = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.zdTextBoxBack_orderprice_buy = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.checkBox_followprice_sale = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.checkBox_followprice_buy = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.label_buy = new System.Windows.Forms.Label();
            this.label_sale = new System.Windows.Forms.Label();
            this.zdButton_sale = new BaseLib.TelnoRio.Controls.ZDButton();
            this.FormDragOrder_panel_toggle = new System.Windows.Forms.FlowLayoutPanel();
            this.label_marketnumber = new System.Windows.Forms.Label();
            this.comboBox_marketnumber_clickorder = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.comboBox_OrderMethod_clickorder = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.panel11 = new System.Windows.Forms.Panel();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lbl_hold_buy = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_advPrice_buy = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_updown = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_holdPrice = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_FuYing_buy = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_hold_sale = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_holdPrice_sale = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_advPrice_sale = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_updown_sale = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_FuYing_sale = new DevExpress.XtraLayout.SimpleLabelItem();
            this.panel10 = new System.Windows.Forms.Panel();
            this.btn_Fold = new BaseLib.TelnoRio.Controls.ZDToggleSwitch();
            this.panel_stopLoss = new System.Windows.Forms.Panel();
            this.panel_ZuiJia = new System.Windows.Forms.Panel();
            this.txt_ZhiSunPrice = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.lbl_ZhiSunPrice = new System.Windows.Forms.Label();
            this.panel_yingSun = new System.Windows.Forms.Panel();
            this.textBox_stopProfitPrice = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.label_stopProfitPrice_lightningHand = new System.Windows.Forms.Label();
            this.textBox_stopLossPrice = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.label_stopLossPrice_LightningHand = new System.Windows.Forms.Label();
            this.comboBox_Stoplosstype_dragOrder = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel_holdyingkui = new System.Windows.Forms.FlowLayoutPanel();
            this.label_orderQuantity = new System.Windows.Forms.Label();
            this.textBox_orderQuantity = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.cmbValidDate = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.checkBox_stopLoss = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.panel_stock = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.button_close = new System.Windows.Forms.PictureBox();
            this.lbl_Code = new System.Windows.Forms.Label();
            this.btn_addForm = new BaseLib.TelnoRio.Controls.ZDButton();
            this.closeBox = new System.Windows.Forms.PictureBox();
            this.dataGridView_Order = new BaseLib.DoubleBufferDataGridView();
            this.买挂单 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.价格 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.买卖量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.卖挂单 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timerfresh = new System.Windows.Forms.Timer(this.components);
            this.panel_cancel = new System.Windows.Forms.Panel();
            this.cmb_order_type = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.FormDragOrder_panel_button.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_DragModal.Properties)).BeginInit();
            this.FormDragOrder_panel_order.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBoxBack_minchangevol_sale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBoxBack_ordervol_sale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBoxBack_orderprice_sale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBoxBack_minchangevol_buy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBoxBack_ordervol_buy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBoxBack_orderprice_buy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_followprice_sale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_followprice_buy.Properties)).BeginInit();
            this.FormDragOrder_panel_toggle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_marketnumber_clickorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_OrderMethod_clickorder.Properties)).BeginInit();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_hold_buy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_advPrice_buy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_updown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_holdPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_FuYing_buy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_hold_sale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_holdPrice_sale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_advPrice_sale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_updown_sale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_FuYing_sale)).BeginInit();
            this.panel10.SuspendLayout();
            this.panel_stopLoss.SuspendLayout();
            this.panel_ZuiJia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ZhiSunPrice.Properties)).BeginInit();
            this.panel_yingSun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_stopProfitPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_stopLossPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_Stoplosstype_dragOrder.Properties)).BeginInit();
            this.panel_holdyingkui.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_orderQuantity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbValidDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_stopLoss.Properties)).BeginInit();
            this.panel_stock.SuspendLayout();
            this.panel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.button_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Order)).BeginInit();
            this.panel_cancel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_order_type.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // FormDragOrder_panel_button
            // 
            this.FormDragOrder_panel_button.Controls.Add(this.zdButton_market_buy);
            this.FormDragOrder_panel_button.Controls.Add(this.zdButton_market_sale);
            this.FormDragOrder_panel_button.Controls.Add(this.button_PingCangAll);
            this.FormDragOrder_panel_button.Controls.Add(this.button_reset);
            this.FormDragOrder_panel_button.Controls.Add(this.checkBox_DragModal);
            this.FormDragOrder_panel_button.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormDragOrder_panel_button.Location = new System.Drawing.Point(0, 196);
            this.FormDragOrder_panel_button.Name = "FormDragOrder_panel_button";
            this.FormDragOrder_panel_button.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.FormDragOrder_panel_button.Size = new System.Drawing.Size(687, 28);
            this.FormDragOrder_panel_button.TabIndex = 72;
            // 
            // zdButton_market_buy
            // 
            this.zdButton_market_buy.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.zdButton_market_buy.Appearance.Options.UseFont = true;
            this.zdButton_market_buy.AutoSize = true;
            this.zdButton_market_buy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_market_buy.Location = new System.Drawing.Point(10, 0);
            this.zdButton_market_buy.Margin = new System.Windows.Forms.Padding(0);
            this.zdButton_market_buy.Name = "zdButton_market_buy";
            this.zdButton_market_buy.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.zdButton_market_buy.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.zdButton_market_buy.Size = new System.Drawing.Size(37, 24);
            this.zdButton_market_buy.TabIndex = 11;
            this.zdButton_market_buy.Text = "市买";
            this.zdButton_market_buy.UseCustomerStyle = true;
            this.zdButton_market_buy.Click += new System.EventHandler(this.zdButton_market_buy_Click);
            // 
            // zdButton_market_sale
            // 
            this.zdButton_market_sale.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.zdButton_market_sale.Appearance.Options.UseFont = true;
            this.zdButton_market_sale.AutoSize = true;
            this.zdButton_market_sale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_market_sale.Location = new System.Drawing.Point(52, 0);
            this.zdButton_market_sale.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.zdButton_market_sale.Name = "zdButton_market_sale";
            this.zdButton_market_sale.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.zdButton_market_sale.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.zdButton_market_sale.Size = new System.Drawing.Size(37, 24);
            this.zdButton_market_sale.TabIndex = 12;
            this.zdButton_market_sale.Text = "市卖";
            this.zdButton_market_sale.UseCustomerStyle = true;
            this.zdButton_market_sale.Click += new System.EventHandler(this.zdButton_market_sale_Click);
            // 
            // button_PingCangAll
            // 
            this.button_PingCangAll.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.button_PingCangAll.Appearance.Options.UseFont = true;
            this.button_PingCangAll.AutoSize = true;
            this.button_PingCangAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_PingCangAll.Location = new System.Drawing.Point(94, 0);
            this.button_PingCangAll.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.button_PingCangAll.Name = "button_PingCangAll";
            this.button_PingCangAll.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.button_PingCangAll.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.button_PingCangAll.Size = new System.Drawing.Size(85, 24);
            this.button_PingCangAll.TabIndex = 7;
            this.button_PingCangAll.Text = "全部对价平仓";
            this.button_PingCangAll.UseCustomerStyle = true;
            this.button_PingCangAll.Click += new System.EventHandler(this.button_PingCangAll_Click);
            // 
            // button_reset
            // 
            this.button_reset.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.button_reset.Appearance.Options.UseFont = true;
            this.button_reset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_reset.ImageOptions.Image = global::BaseLib.Properties.GlobalResources.market_reset;
            this.button_reset.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.button_reset.Location = new System.Drawing.Point(184, 0);
            this.button_reset.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.button_reset.Name = "button_reset";
            this.button_reset.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.button_reset.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.button_reset.Size = new System.Drawing.Size(49, 24);
            this.button_reset.TabIndex = 10;
            this.button_reset.Text = "最新价";
            this.button_reset.UseCustomerStyle = true;
            this.button_reset.Click += new System.EventHandler(this.button_reset_Click);
            // 
            // checkBox_DragModal
            // 
            this.checkBox_DragModal.Location = new System.Drawing.Point(233, 0);
            this.checkBox_DragModal.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_DragModal.Name = "checkBox_DragModal";
            this.checkBox_DragModal.Properties.Caption = "拖拉模式";
            this.checkBox_DragModal.Size = new System.Drawing.Size(79, 19);
            this.checkBox_DragModal.TabIndex = 4;
            this.checkBox_DragModal.UseCustomerStyle = true;
            this.checkBox_DragModal.Visible = false;
            // 
            // button_cancelBuy
            // 
            this.button_cancelBuy.AllowFocus = false;
            this.button_cancelBuy.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.button_cancelBuy.Appearance.Options.UseFont = true;
            this.button_cancelBuy.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.button_cancelBuy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_cancelBuy.Dock = System.Windows.Forms.DockStyle.Left;
            this.button_cancelBuy.Location = new System.Drawing.Point(0, 0);
            this.button_cancelBuy.LookAndFeel.UseDefaultLookAndFeel = false;
            this.button_cancelBuy.Margin = new System.Windows.Forms.Padding(0);
            this.button_cancelBuy.Name = "button_cancelBuy";
            this.button_cancelBuy.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.button_cancelBuy.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.button_cancelBuy.Size = new System.Drawing.Size(69, 28);
            this.button_cancelBuy.TabIndex = 5;
            this.button_cancelBuy.Text = "Cancel bid";
            this.button_cancelBuy.UseCustomerStyle = false;
            this.button_cancelBuy.Click += new System.EventHandler(this.button_cancelBuy_Click);
            // 
            // button_CancelAll
            // 
            this.button_CancelAll.AllowFocus = false;
            this.button_CancelAll.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.button_CancelAll.Appearance.Options.UseFont = true;
            this.button_CancelAll.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.button_CancelAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_CancelAll.Dock = System.Windows.Forms.DockStyle.Left;
            this.button_CancelAll.Location = new System.Drawing.Point(69, 0);
            this.button_CancelAll.LookAndFeel.UseDefaultLookAndFeel = false;
            this.button_CancelAll.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.button_CancelAll.Name = "button_CancelAll";
            this.button_CancelAll.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.button_CancelAll.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.button_CancelAll.Size = new System.Drawing.Size(57, 28);
            this.button_CancelAll.TabIndex = 6;
            this.button_CancelAll.Text = "全部撤单";
            this.button_CancelAll.UseCustomerStyle = false;
            this.button_CancelAll.Click += new System.EventHandler(this.button_CancelAll_Click);
            // 
            // button_cancelSale
            // 
            this.button_cancelSale.AllowFocus = false;
            this.button_cancelSale.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.button_cancelSale.Appearance.Options.UseFont = true;
            this.button_cancelSale.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.button_cancelSale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_cancelSale.Dock = System.Windows.Forms.DockStyle.Left;
            this.button_cancelSale.Location = new System.Drawing.Point(126, 0);
            this.button_cancelSale.LookAndFeel.UseDefaultLookAndFeel = false;
            this.button_cancelSale.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.button_cancelSale.Name = "button_cancelSale";
            this.button_cancelSale.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.button_cancelSale.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.button_cancelSale.Size = new System.Drawing.Size(49, 28);
            this.button_cancelSale.TabIndex = 9;
            this.button_cancelSale.Text = "撤卖单";
            this.button_cancelSale.UseCustomerStyle = false;
            this.button_cancelSale.Click += new System.EventHandler(this.button_cancelSale_Click);
            // 
            // FormDragOrder_panel_order
            // 
            this.FormDragOrder_panel_order.BackColor = System.Drawing.Color.Transparent;
            this.FormDragOrder_panel_order.ColumnCount = 7;
            this.FormDragOrder_panel_order.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.FormDragOrder_panel_order.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.FormDragOrder_panel_order.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.FormDragOrder_panel_order.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.FormDragOrder_panel_order.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.FormDragOrder_panel_order.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.FormDragOrder_panel_order.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormDragOrder_panel_order.Controls.Add(this.zdButton_buy, 6, 1);
            this.FormDragOrder_panel_order.Controls.Add(this.label_minchangevol, 5, 0);
            this.FormDragOrder_panel_order.Controls.Add(this.label_ordervol, 3, 0);
            this.FormDragOrder_panel_order.Controls.Add(this.label_orderprice, 1, 0);
            this.FormDragOrder_panel_order.Controls.Add(this.zdTextBoxBack_minchangevol_sale, 5, 3);
            this.FormDragOrder_panel_order.Controls.Add(this.zdTextBoxBack_ordervol_sale, 3, 3);
            this.FormDragOrder_panel_order.Controls.Add(this.zdTextBoxBack_orderprice_sale, 1, 3);
            this.FormDragOrder_panel_order.Controls.Add(this.zdTextBoxBack_minchangevol_buy, 5, 1);
            this.FormDragOrder_panel_order.Controls.Add(this.zdTextBoxBack_ordervol_buy, 3, 1);
            this.FormDragOrder_panel_order.Controls.Add(this.zdTextBoxBack_orderprice_buy, 1, 1);
            this.FormDragOrder_panel_order.Controls.Add(this.checkBox_followprice_sale, 2, 3);
            this.FormDragOrder_panel_order.Controls.Add(this.checkBox_followprice_buy, 2, 1);
            this.FormDragOrder_panel_order.Controls.Add(this.label_buy, 0, 1);
            this.FormDragOrder_panel_order.Controls.Add(this.label_sale, 0, 3);
            this.FormDragOrder_panel_order.Controls.Add(this.zdButton_sale, 6, 3);
            this.FormDragOrder_panel_order.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormDragOrder_panel_order.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.FormDragOrder_panel_order.Location = new System.Drawing.Point(0, 114);
            this.FormDragOrder_panel_order.Margin = new System.Windows.Forms.Padding(0);
            this.FormDragOrder_panel_order.Name = "FormDragOrder_panel_order";
            this.FormDragOrder_panel_order.RowCount = 5;
            this.FormDragOrder_panel_order.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.FormDragOrder_panel_order.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormDragOrder_panel_order.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.FormDragOrder_panel_order.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormDragOrder_panel_order.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.FormDragOrder_panel_order.Size = new System.Drawing.Size(687, 82);
            this.FormDragOrder_panel_order.TabIndex = 74;
            this.FormDragOrder_panel_order.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // zdButton_buy
            // 
            this.zdButton_buy.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.zdButton_buy.Appearance.Options.UseFont = true;
            this.zdButton_buy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_buy.Location = new System.Drawing.Point(343, 21);
            this.zdButton_buy.Margin = new System.Windows.Forms.Padding(20, 1, 0, 0);
            this.zdButton_buy.Name = "zdButton_buy";
            this.zdButton_buy.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.zdButton_buy.Size = new System.Drawing.Size(50, 22);
            this.zdButton_buy.TabIndex = 20;
            this.zdButton_buy.Tag = "buy";
            this.zdButton_buy.Text = "买入";
            this.zdButton_buy.UseCustomerStyle = true;
            this.zdButton_buy.Click += new System.EventHandler(this.zdButton_buy_Click);
            // 
            // label_minchangevol
            // 
            this.label_minchangevol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_minchangevol.Font = new System.Drawing.Font("宋体", 9F);
            this.label_minchangevol.Location = new System.Drawing.Point(253, 0);
            this.label_minchangevol.Margin = new System.Windows.Forms.Padding(0);
            this.label_minchangevol.Name = "label_minchangevol";
            this.label_minchangevol.Size = new System.Drawing.Size(70, 20);
            this.label_minchangevol.TabIndex = 19;
            this.label_minchangevol.Text = "最小调整值";
            this.label_minchangevol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_ordervol
            // 
            this.label_ordervol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ordervol.Font = new System.Drawing.Font("宋体", 9F);
            this.label_ordervol.Location = new System.Drawing.Point(177, 0);
            this.label_ordervol.Margin = new System.Windows.Forms.Padding(0);
            this.label_ordervol.Name = "label_ordervol";
            this.label_ordervol.Size = new System.Drawing.Size(70, 20);
            this.label_ordervol.TabIndex = 18;
            this.label_ordervol.Text = "委托数量";
            this.label_ordervol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_orderprice
            // 
            this.label_orderprice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_orderprice.Font = new System.Drawing.Font("宋体", 9F);
            this.label_orderprice.Location = new System.Drawing.Point(35, 0);
            this.label_orderprice.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderprice.Name = "label_orderprice";
            this.label_orderprice.Size = new System.Drawing.Size(80, 20);
            this.label_orderprice.TabIndex = 2;
            this.label_orderprice.Text = "委托价格";
            this.label_orderprice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // zdTextBoxBack_minchangevol_sale
            // 
            this.zdTextBoxBack_minchangevol_sale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zdTextBoxBack_minchangevol_sale.Location = new System.Drawing.Point(253, 50);
            this.zdTextBoxBack_minchangevol_sale.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBoxBack_minchangevol_sale.Name = "zdTextBoxBack_minchangevol_sale";
            this.zdTextBoxBack_minchangevol_sale.NeedResetSize = true;
            this.zdTextBoxBack_minchangevol_sale.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBoxBack_minchangevol_sale.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.zdTextBoxBack_minchangevol_sale.Properties.Appearance.Options.UseFont = true;
            this.zdTextBoxBack_minchangevol_sale.Properties.Appearance.Options.UseForeColor = true;
            this.zdTextBoxBack_minchangevol_sale.Properties.AutoHeight = false;
            this.zdTextBoxBack_minchangevol_sale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.zdTextBoxBack_minchangevol_sale.Properties.IsFloatValue = false;
            this.zdTextBoxBack_minchangevol_sale.Properties.Mask.EditMask = "G00";
            this.zdTextBoxBack_minchangevol_sale.Size = new System.Drawing.Size(70, 24);
            this.zdTextBoxBack_minchangevol_sale.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Quality;
            this.zdTextBoxBack_minchangevol_sale.TabIndex = 60;
            this.zdTextBoxBack_minchangevol_sale.UseCustomerStyle = true;
            this.zdTextBoxBack_minchangevol_sale.EditValueChanged += new System.EventHandler(this.zdTextBoxBack_minchangevol_sale_UserControlValueChanged);
            // 
            // zdTextBoxBack_ordervol_sale
            // 
            this.zdTextBoxBack_ordervol_sale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zdTextBoxBack_ordervol_sale.Location = new System.Drawing.Point(177, 50);
            this.zdTextBoxBack_ordervol_sale.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBoxBack_ordervol_sale.Name = "zdTextBoxBack_ordervol_sale";
            this.zdTextBoxBack_ordervol_sale.NeedResetSize = true;
            this.zdTextBoxBack_ordervol_sale.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBoxBack_ordervol_sale.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.zdTextBoxBack_ordervol_sale.Properties.Appearance.Options.UseFont = true;
            this.zdTextBoxBack_ordervol_sale.Properties.Appearance.Options.UseForeColor = true;
            this.zdTextBoxBack_ordervol_sale.Properties.AutoHeight = false;
            this.zdTextBoxBack_ordervol_sale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.zdTextBoxBack_ordervol_sale.Properties.IsFloatValue = false;
            this.zdTextBoxBack_ordervol_sale.Properties.Mask.EditMask = "N00";
            this.zdTextBoxBack_ordervol_sale.Size = new System.Drawing.Size(70, 24);
            this.zdTextBoxBack_ordervol_sale.TabIndex = 60;
            this.zdTextBoxBack_ordervol_sale.UseCustomerStyle = true;
            // 
            // zdTextBoxBack_orderprice_sale
            // 
            this.zdTextBoxBack_orderprice_sale.CanFuShu = true;
            this.zdTextBoxBack_orderprice_sale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zdTextBoxBack_orderprice_sale.IsIntData = false;
            this.zdTextBoxBack_orderprice_sale.Location = new System.Drawing.Point(35, 50);
            this.zdTextBoxBack_orderprice_sale.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBoxBack_orderprice_sale.Name = "zdTextBoxBack_orderprice_sale";
            this.zdTextBoxBack_orderprice_sale.NeedResetSize = true;
            this.zdTextBoxBack_orderprice_sale.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBoxBack_orderprice_sale.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.zdTextBoxBack_orderprice_sale.Properties.Appearance.Options.UseFont = true;
            this.zdTextBoxBack_orderprice_sale.Properties.Appearance.Options.UseForeColor = true;
            this.zdTextBoxBack_orderprice_sale.Properties.AutoHeight = false;
            this.zdTextBoxBack_orderprice_sale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.zdTextBoxBack_orderprice_sale.Size = new System.Drawing.Size(80, 24);
            this.zdTextBoxBack_orderprice_sale.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Price;
            this.zdTextBoxBack_orderprice_sale.TabIndex = 60;
            this.zdTextBoxBack_orderprice_sale.UseCustomerStyle = true;
            // 
            // zdTextBoxBack_minchangevol_buy
            // 
            this.zdTextBoxBack_minchangevol_buy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zdTextBoxBack_minchangevol_buy.Location = new System.Drawing.Point(253, 20);
            this.zdTextBoxBack_minchangevol_buy.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBoxBack_minchangevol_buy.Name = "zdTextBoxBack_minchangevol_buy";
            this.zdTextBoxBack_minchangevol_buy.NeedResetSize = true;
            this.zdTextBoxBack_minchangevol_buy.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBoxBack_minchangevol_buy.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.zdTextBoxBack_minchangevol_buy.Properties.Appearance.Options.UseFont = true;
            this.zdTextBoxBack_minchangevol_buy.Properties.Appearance.Options.UseForeColor = true;
            this.zdTextBoxBack_minchangevol_buy.Properties.AutoHeight = false;
            this.zdTextBoxBack_minchangevol_buy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.zdTextBoxBack_minchangevol_buy.Properties.IsFloatValue = false;
            this.zdTextBoxBack_minchangevol_buy.Properties.Mask.EditMask = "G00";
            this.zdTextBoxBack_minchangevol_buy.Size = new System.Drawing.Size(70, 24);
            this.zdTextBoxBack_minchangevol_buy.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Quality;
            this.zdTextBoxBack_minchangevol_buy.TabIndex = 60;
            this.zdTextBoxBack_minchangevol_buy.UseCustomerStyle = true;
            this.zdTextBoxBack_minchangevol_buy.EditValueChanged += new System.EventHandler(this.zdTextBoxBack_minchangevol_buy_UserControlValueChanged);
            // 
            // zdTextBoxBack_ordervol_buy
            // 
            this.zdTextBoxBack_ordervol_buy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zdTextBoxBack_ordervol_buy.Location = new System.Drawing.Point(177, 20);
            this.zdTextBoxBack_ordervol_buy.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBoxBack_ordervol_buy.Name = "zdTextBoxBack_ordervol_buy";
            this.zdTextBoxBack_ordervol_buy.NeedResetSize = true;
            this.zdTextBoxBack_ordervol_buy.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBoxBack_ordervol_buy.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.zdTextBoxBack_ordervol_buy.Properties.Appearance.Options.UseFont = true;
            this.zdTextBoxBack_ordervol_buy.Properties.Appearance.Options.UseForeColor = true;
            this.zdTextBoxBack_ordervol_buy.Properties.AutoHeight = false;
            this.zdTextBoxBack_ordervol_buy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.zdTextBoxBack_ordervol_buy.Properties.IsFloatValue = false;
            this.zdTextBoxBack_ordervol_buy.Properties.Mask.EditMask = "N00";
            this.zdTextBoxBack_ordervol_buy.Size = new System.Drawing.Size(70, 24);
            this.zdTextBoxBack_ordervol_buy.TabIndex = 60;
            this.zdTextBoxBack_ordervol_buy.UseCustomerStyle = true;
            // 
            // zdTextBoxBack_orderprice_buy
            // 
            this.zdTextBoxBack_orderprice_buy.CanFuShu = true;
            this.zdTextBoxBack_orderprice_buy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zdTextBoxBack_orderprice_buy.IsIntData = false;
            this.zdTextBoxBack_orderprice_buy.Location = new System.Drawing.Point(35, 20);
            this.zdTextBoxBack_orderprice_buy.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBoxBack_orderprice_buy.Name = "zdTextBoxBack_orderprice_buy";
            this.zdTextBoxBack_orderprice_buy.NeedResetSize = true;
            this.zdTextBoxBack_orderprice_buy.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBoxBack_orderprice_buy.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.zdTextBoxBack_orderprice_buy.Properties.Appearance.Options.UseFont = true;
            this.zdTextBoxBack_orderprice_buy.Properties.Appearance.Options.UseForeColor = true;
            this.zdTextBoxBack_orderprice_buy.Properties.AutoHeight = false;
            this.zdTextBoxBack_orderprice_buy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.zdTextBoxBack_orderprice_buy.Size = new System.Drawing.Size(80, 24);
            this.zdTextBoxBack_orderprice_buy.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Price;
            this.zdTextBoxBack_orderprice_buy.TabIndex = 60;
            this.zdTextBoxBack_orderprice_buy.UseCustomerStyle = true;
            // 
            // checkBox_followprice_sale
            // 
            this.checkBox_followprice_sale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_followprice_sale.Location = new System.Drawing.Point(120, 50);
            this.checkBox_followprice_sale.Margin = new System.Windows.Forms.Padding(5, 0, 0, 2);
            this.checkBox_followprice_sale.Name = "checkBox_followprice_sale";
            this.checkBox_followprice_sale.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.checkBox_followprice_sale.Properties.Appearance.Options.UseFont = true;
            this.checkBox_followprice_sale.Properties.Caption = "跟价";
            this.checkBox_followprice_sale.Size = new System.Drawing.Size(57, 22);
            this.checkBox_followprice_sale.TabIndex = 16;
            this.checkBox_followprice_sale.UseCustomerStyle = true;
            this.checkBox_followprice_sale.CheckedChanged += new System.EventHandler(this.checkBox_followprice_sale_CheckedChanged);
            // 
            // checkBox_followprice_buy
            // 
            this.checkBox_followprice_buy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_followprice_buy.Location = new System.Drawing.Point(120, 20);
            this.checkBox_followprice_buy.Margin = new System.Windows.Forms.Padding(5, 0, 0, 2);
            this.checkBox_followprice_buy.Name = "checkBox_followprice_buy";
            this.checkBox_followprice_buy.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.checkBox_followprice_buy.Properties.Appearance.Options.UseFont = true;
            this.checkBox_followprice_buy.Properties.Caption = "跟价";
            this.checkBox_followprice_buy.Size = new System.Drawing.Size(57, 22);
            this.checkBox_followprice_buy.TabIndex = 13;
            this.checkBox_followprice_buy.UseCustomerStyle = true;
            this.checkBox_followprice_buy.CheckedChanged += new System.EventHandler(this.checkBox_followprice_buy_CheckedChanged);
            // 
            // label_buy
            // 
            this.label_buy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_buy.Font = new System.Drawing.Font("宋体", 9F);
            this.label_buy.ForeColor = System.Drawing.Color.Red;
            this.label_buy.Location = new System.Drawing.Point(0, 20);
            this.label_buy.Margin = new System.Windows.Forms.Padding(0);
            this.label_buy.Name = "label_buy";
            this.label_buy.Size = new System.Drawing.Size(35, 24);
            this.label_buy.TabIndex = 4;
            this.label_buy.Text = "买";
            this.label_buy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_sale
            // 
            this.label_sale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_sale.Font = new System.Drawing.Font("宋体", 9F);
            this.label_sale.ForeColor = System.Drawing.Color.Green;
            this.label_sale.Location = new System.Drawing.Point(0, 50);
            this.label_sale.Margin = new System.Windows.Forms.Padding(0);
            this.label_sale.Name = "label_sale";
            this.label_sale.Size = new System.Drawing.Size(35, 24);
            this.label_sale.TabIndex = 17;
            this.label_sale.Text = "卖";
            this.label_sale.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // zdButton_sale
            // 
            this.zdButton_sale.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.zdButton_sale.Appearance.Options.UseFont = true;
            this.zdButton_sale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_sale.Location = new System.Drawing.Point(343, 51);
            this.zdButton_sale.Margin = new System.Windows.Forms.Padding(20, 1, 0, 0);
            this.zdButton_sale.Name = "zdButton_sale";
            this.zdButton_sale.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.zdButton_sale.Size = new System.Drawing.Size(50, 22);
            this.zdButton_sale.TabIndex = 21;
            this.zdButton_sale.Tag = "sale";
            this.zdButton_sale.Text = "卖出";
            this.zdButton_sale.UseCustomerStyle = true;
            this.zdButton_sale.Click += new System.EventHandler(this.zdButton_sale_Click);
            // 
            // FormDragOrder_panel_toggle
            // 
            this.FormDragOrder_panel_toggle.Controls.Add(this.label_marketnumber);
            this.FormDragOrder_panel_toggle.Controls.Add(this.comboBox_marketnumber_clickorder);
            this.FormDragOrder_panel_toggle.Controls.Add(this.comboBox_OrderMethod_clickorder);
            this.FormDragOrder_panel_toggle.Location = new System.Drawing.Point(16, 300);
            this.FormDragOrder_panel_toggle.Margin = new System.Windows.Forms.Padding(0);
            this.FormDragOrder_panel_toggle.Name = "FormDragOrder_panel_toggle";
            this.FormDragOrder_panel_toggle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.FormDragOrder_panel_toggle.Size = new System.Drawing.Size(648, 24);
            this.FormDragOrder_panel_toggle.TabIndex = 77;
            this.FormDragOrder_panel_toggle.Visible = false;
            // 
            // label_marketnumber
            // 
            this.label_marketnumber.AutoSize = true;
            this.label_marketnumber.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_marketnumber.Font = new System.Drawing.Font("宋体", 9F);
            this.label_marketnumber.Location = new System.Drawing.Point(20, 0);
            this.label_marketnumber.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.label_marketnumber.Name = "label_marketnumber";
            this.label_marketnumber.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.label_marketnumber.Size = new System.Drawing.Size(55, 24);
            this.label_marketnumber.TabIndex = 60;
            this.label_marketnumber.Text = "价格档数";
            this.label_marketnumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_marketnumber_clickorder
            // 
            this.comboBox_marketnumber_clickorder.IsNeedAutoSetColumns = true;
            this.comboBox_marketnumber_clickorder.IsNeedSetValue = true;
            this.comboBox_marketnumber_clickorder.Location = new System.Drawing.Point(85, 0);
            this.comboBox_marketnumber_clickorder.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.comboBox_marketnumber_clickorder.Name = "comboBox_marketnumber_clickorder";
            this.comboBox_marketnumber_clickorder.NeedResetSize = true;
            this.comboBox_marketnumber_clickorder.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_marketnumber_clickorder.Properties.Appearance.Options.UseFont = true;
            this.comboBox_marketnumber_clickorder.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_marketnumber_clickorder.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_marketnumber_clickorder.Properties.AutoHeight = false;
            this.comboBox_marketnumber_clickorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_marketnumber_clickorder.Properties.NullText = "";
            this.comboBox_marketnumber_clickorder.Size = new System.Drawing.Size(63, 24);
            this.comboBox_marketnumber_clickorder.TabIndex = 68;
            this.comboBox_marketnumber_clickorder.UseCustomerStyle = true;
            this.comboBox_marketnumber_clickorder.EditValueChanged += new System.EventHandler(this.comboBox_marketnumber_SelectedIndexChanged);
            // 
            // comboBox_OrderMethod_clickorder
            // 
            this.comboBox_OrderMethod_clickorder.IsNeedAutoSetColumns = true;
            this.comboBox_OrderMethod_clickorder.IsNeedSetValue = true;
            this.comboBox_OrderMethod_clickorder.Location = new System.Drawing.Point(168, 0);
            this.comboBox_OrderMethod_clickorder.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.comboBox_OrderMethod_clickorder.Name = "comboBox_OrderMethod_clickorder";
            this.comboBox_OrderMethod_clickorder.NeedResetSize = true;
            this.comboBox_OrderMethod_clickorder.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_OrderMethod_clickorder.Properties.Appearance.Options.UseFont = true;
            this.comboBox_OrderMethod_clickorder.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_OrderMethod_clickorder.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_OrderMethod_clickorder.Properties.AutoHeight = false;
            this.comboBox_OrderMethod_clickorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_OrderMethod_clickorder.Properties.NullText = "";
            this.comboBox_OrderMethod_clickorder.Size = new System.Drawing.Size(96, 24);
            this.comboBox_OrderMethod_clickorder.TabIndex = 69;
            this.comboBox_OrderMethod_clickorder.UseCustomerStyle = true;
            this.comboBox_OrderMethod_clickorder.EditValueChanged += new System.EventHandler(this.comboBox_OrderMethod_clickorder_SelectedIndexChanged);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.layoutControl1);
            this.panel11.Controls.Add(this.panel10);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(0, 86);
            this.panel11.Margin = new System.Windows.Forms.Padding(0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(687, 28);
            this.panel11.TabIndex = 3;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.AutoScroll = false;
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(35, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1055, 71, 450, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(652, 28);
            this.layoutControl1.TabIndex = 68;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lbl_hold_buy,
            this.lbl_advPrice_buy,
            this.lbl_updown,
            this.lbl_holdPrice,
            this.lbl_FuYing_buy,
            this.lbl_hold_sale,
            this.lbl_holdPrice_sale,
            this.lbl_advPrice_sale,
            this.lbl_updown_sale,
            this.lbl_FuYing_sale});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(652, 28);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lbl_hold_buy
            // 
            this.lbl_hold_buy.AllowHotTrack = false;
            this.lbl_hold_buy.AppearanceItemCaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_hold_buy.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_hold_buy.Location = new System.Drawing.Point(0, 0);
            this.lbl_hold_buy.Name = "lbl_hold_buy";
            this.lbl_hold_buy.Size = new System.Drawing.Size(13, 28);
            this.lbl_hold_buy.Text = "2";
            this.lbl_hold_buy.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lbl_hold_buy.TextSize = new System.Drawing.Size(6, 12);
            this.lbl_hold_buy.TextChanged += new System.EventHandler(this.lbl_holdStockFutures_TextChanged);
            // 
            // lbl_advPrice_buy
            // 
            this.lbl_advPrice_buy.AllowHotTrack = false;
            this.lbl_advPrice_buy.AppearanceItemCaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_advPrice_buy.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_advPrice_buy.Location = new System.Drawing.Point(46, 0);
            this.lbl_advPrice_buy.Name = "lbl_advPrice_buy";
            this.lbl_advPrice_buy.Size = new System.Drawing.Size(13, 28);
            this.lbl_advPrice_buy.Text = "4";
            this.lbl_advPrice_buy.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lbl_advPrice_buy.TextSize = new System.Drawing.Size(6, 12);
            // 
            // lbl_updown
            // 
            this.lbl_updown.AllowHotTrack = false;
            this.lbl_updown.AppearanceItemCaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_updown.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_updown.Location = new System.Drawing.Point(59, 0);
            this.lbl_updown.Name = "lbl_updown";
            this.lbl_updown.Size = new System.Drawing.Size(33, 28);
            this.lbl_updown.Text = "盈亏";
            this.lbl_updown.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lbl_updown.TextSize = new System.Drawing.Size(24, 12);
            // 
            // lbl_holdPrice
            // 
            this.lbl_holdPrice.AllowHotTrack = false;
            this.lbl_holdPrice.AppearanceItemCaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_holdPrice.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_holdPrice.Location = new System.Drawing.Point(13, 0);
            this.lbl_holdPrice.Name = "lbl_holdPrice";
            this.lbl_holdPrice.Size = new System.Drawing.Size(33, 28);
            this.lbl_holdPrice.Text = "均价";
            this.lbl_holdPrice.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lbl_holdPrice.TextSize = new System.Drawing.Size(24, 12);
            // 
            // lbl_FuYing_buy
            // 
            this.lbl_FuYing_buy.AllowHotTrack = false;
            this.lbl_FuYing_buy.AppearanceItemCaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_FuYing_buy.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_FuYing_buy.Location = new System.Drawing.Point(92, 0);
            this.lbl_FuYing_buy.Name = "lbl_FuYing_buy";
            this.lbl_FuYing_buy.Size = new System.Drawing.Size(13, 28);
            this.lbl_FuYing_buy.Text = "6";
            this.lbl_FuYing_buy.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lbl_FuYing_buy.TextSize = new System.Drawing.Size(6, 12);
            this.lbl_FuYing_buy.TextChanged += new System.EventHandler(this.lbl_FuYing_TextChanged);
            // 
            // lbl_hold_sale
            // 
            this.lbl_hold_sale.AllowHotTrack = false;
            this.lbl_hold_sale.AppearanceItemCaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_hold_sale.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_hold_sale.Location = new System.Drawing.Point(105, 0);
            this.lbl_hold_sale.Name = "lbl_hold_sale";
            this.lbl_hold_sale.Size = new System.Drawing.Size(13, 28);
            this.lbl_hold_sale.Text = "8";
            this.lbl_hold_sale.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lbl_hold_sale.TextSize = new System.Drawing.Size(6, 12);
            this.lbl_hold_sale.TextChanged += new System.EventHandler(this.lbl_holdStockFutures_TextChanged);
            // 
            // lbl_holdPrice_sale
            // 
            this.lbl_holdPrice_sale.AllowHotTrack = false;
            this.lbl_holdPrice_sale.AppearanceItemCaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_holdPrice_sale.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_holdPrice_sale.Location = new System.Drawing.Point(118, 0);
            this.lbl_holdPrice_sale.Name = "lbl_holdPrice_sale";
            this.lbl_holdPrice_sale.Size = new System.Drawing.Size(33, 28);
            this.lbl_holdPrice_sale.Text = "均价";
            this.lbl_holdPrice_sale.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lbl_holdPrice_sale.TextSize = new System.Drawing.Size(24, 12);
            // 
            // lbl_advPrice_sale
            // 
            this.lbl_advPrice_sale.AllowHotTrack = false;
            this.lbl_advPrice_sale.AppearanceItemCaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_advPrice_sale.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_advPrice_sale.Location = new System.Drawing.Point(151, 0);
            this.lbl_advPrice_sale.Name = "lbl_advPrice_sale";
            this.lbl_advPrice_sale.Size = new System.Drawing.Size(21, 28);
            this.lbl_advPrice_sale.Text = "10";
            this.lbl_advPrice_sale.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lbl_advPrice_sale.TextSize = new System.Drawing.Size(12, 12);
            // 
            // lbl_updown_sale
            // 
            this.lbl_updown_sale.AllowHotTrack = false;
            this.lbl_updown_sale.AppearanceItemCaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_updown_sale.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_updown_sale.Location = new System.Drawing.Point(172, 0);
            this.lbl_updown_sale.Name = "lbl_updown_sale";
            this.lbl_updown_sale.Size = new System.Drawing.Size(33, 28);
            this.lbl_updown_sale.Text = "盈亏";
            this.lbl_updown_sale.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lbl_updown_sale.TextSize = new System.Drawing.Size(24, 12);
            // 
            // lbl_FuYing_sale
            // 
            this.lbl_FuYing_sale.AllowHotTrack = false;
            this.lbl_FuYing_sale.AppearanceItemCaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_FuYing_sale.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_FuYing_sale.Location = new System.Drawing.Point(205, 0);
            this.lbl_FuYing_sale.Name = "lbl_FuYing_sale";
            this.lbl_FuYing_sale.Size = new System.Drawing.Size(447, 28);
            this.lbl_FuYing_sale.Text = "12";
            this.lbl_FuYing_sale.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lbl_FuYing_sale.TextSize = new System.Drawing.Size(12, 12);
            this.lbl_FuYing_sale.TextChanged += new System.EventHandler(this.lbl_FuYing_TextChanged);
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.btn_Fold);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(35, 28);
            this.panel10.TabIndex = 77;
            // 
            // btn_Fold
            // 
            this.btn_Fold.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Fold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Fold.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Fold.Image = ((System.Drawing.Image)(resources.GetObject("btn_Fold.Image")));
            this.btn_Fold.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_Fold.IsOn = true;
            this.btn_Fold.Location = new System.Drawing.Point(0, 0);
            this.btn_Fold.Name = "btn_Fold";
            this.btn_Fold.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btn_Fold.Size = new System.Drawing.Size(35, 28);
            this.btn_Fold.TabIndex = 68;
            this.btn_Fold.UseCustomerStyle = true;
            this.btn_Fold.Toggled += new System.EventHandler(this.btn_Fold_Toggled);
            // 
            // panel_stopLoss
            // 
            this.panel_stopLoss.Controls.Add(this.panel_ZuiJia);
            this.panel_stopLoss.Controls.Add(this.panel_yingSun);
            this.panel_stopLoss.Controls.Add(this.comboBox_Stoplosstype_dragOrder);
            this.panel_stopLoss.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_stopLoss.Location = new System.Drawing.Point(0, 62);
            this.panel_stopLoss.Name = "panel_stopLoss";
            this.panel_stopLoss.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.panel_stopLoss.Size = new System.Drawing.Size(687, 24);
            this.panel_stopLoss.TabIndex = 75;
            this.panel_stopLoss.VisibleChanged += new System.EventHandler(this.panel_stopLoss_VisibleChanged);
            // 
            // panel_ZuiJia
            // 
            this.panel_ZuiJia.Controls.Add(this.txt_ZhiSunPrice);
            this.panel_ZuiJia.Controls.Add(this.lbl_ZhiSunPrice);
            this.panel_ZuiJia.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_ZuiJia.Location = new System.Drawing.Point(368, 0);
            this.panel_ZuiJia.Margin = new System.Windows.Forms.Padding(0);
            this.panel_ZuiJia.Name = "panel_ZuiJia";
            this.panel_ZuiJia.Size = new System.Drawing.Size(223, 24);
            this.panel_ZuiJia.TabIndex = 43;
            // 
            // txt_ZhiSunPrice
            // 
            this.txt_ZhiSunPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.txt_ZhiSunPrice.IsIntData = false;
            this.txt_ZhiSunPrice.Location = new System.Drawing.Point(103, 0);
            this.txt_ZhiSunPrice.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.txt_ZhiSunPrice.Name = "txt_ZhiSunPrice";
            this.txt_ZhiSunPrice.NeedResetSize = true;
            this.txt_ZhiSunPrice.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_ZhiSunPrice.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.txt_ZhiSunPrice.Properties.Appearance.Options.UseFont = true;
            this.txt_ZhiSunPrice.Properties.Appearance.Options.UseForeColor = true;
            this.txt_ZhiSunPrice.Properties.AutoHeight = false;
            this.txt_ZhiSunPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txt_ZhiSunPrice.Size = new System.Drawing.Size(95, 24);
            this.txt_ZhiSunPrice.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Price;
            this.txt_ZhiSunPrice.TabIndex = 11;
            this.txt_ZhiSunPrice.UseCustomerStyle = true;
            // 
            // lbl_ZhiSunPrice
            // 
            this.lbl_ZhiSunPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_ZhiSunPrice.Location = new System.Drawing.Point(0, 0);
            this.lbl_ZhiSunPrice.Margin = new System.Windows.Forms.Padding(3, 0, 0, 1);
            this.lbl_ZhiSunPrice.Name = "lbl_ZhiSunPrice";
            this.lbl_ZhiSunPrice.Size = new System.Drawing.Size(103, 24);
            this.lbl_ZhiSunPrice.TabIndex = 45;
            this.lbl_ZhiSunPrice.Text = "止损触发价";
            this.lbl_ZhiSunPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_yingSun
            // 
            this.panel_yingSun.Controls.Add(this.textBox_stopProfitPrice);
            this.panel_yingSun.Controls.Add(this.label_stopProfitPrice_lightningHand);
            this.panel_yingSun.Controls.Add(this.textBox_stopLossPrice);
            this.panel_yingSun.Controls.Add(this.label_stopLossPrice_LightningHand);
            this.panel_yingSun.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_yingSun.Location = new System.Drawing.Point(98, 0);
            this.panel_yingSun.Name = "panel_yingSun";
            this.panel_yingSun.Size = new System.Drawing.Size(270, 24);
            this.panel_yingSun.TabIndex = 44;
            // 
            // textBox_stopProfitPrice
            // 
            this.textBox_stopProfitPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_stopProfitPrice.Location = new System.Drawing.Point(214, 0);
            this.textBox_stopProfitPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_stopProfitPrice.Name = "textBox_stopProfitPrice";
            this.textBox_stopProfitPrice.NeedResetSize = true;
            this.textBox_stopProfitPrice.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_stopProfitPrice.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.textBox_stopProfitPrice.Properties.Appearance.Options.UseFont = true;
            this.textBox_stopProfitPrice.Properties.Appearance.Options.UseForeColor = true;
            this.textBox_stopProfitPrice.Properties.AutoHeight = false;
            this.textBox_stopProfitPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textBox_stopProfitPrice.Properties.IsFloatValue = false;
            this.textBox_stopProfitPrice.Properties.Mask.EditMask = "N00";
            this.textBox_stopProfitPrice.Size = new System.Drawing.Size(53, 24);
            this.textBox_stopProfitPrice.TabIndex = 79;
            this.textBox_stopProfitPrice.UseCustomerStyle = true;
            // 
            // label_stopProfitPrice_lightningHand
            // 
            this.label_stopProfitPrice_lightningHand.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_stopProfitPrice_lightningHand.Font = new System.Drawing.Font("宋体", 9F);
            this.label_stopProfitPrice_lightningHand.Location = new System.Drawing.Point(136, 0);
            this.label_stopProfitPrice_lightningHand.Margin = new System.Windows.Forms.Padding(3, 0, 0, 2);
            this.label_stopProfitPrice_lightningHand.Name = "label_stopProfitPrice_lightningHand";
            this.label_stopProfitPrice_lightningHand.Size = new System.Drawing.Size(78, 24);
            this.label_stopProfitPrice_lightningHand.TabIndex = 79;
            this.label_stopProfitPrice_lightningHand.Text = "止盈点数";
            this.label_stopProfitPrice_lightningHand.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_stopLossPrice
            // 
            this.textBox_stopLossPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_stopLossPrice.Location = new System.Drawing.Point(78, 0);
            this.textBox_stopLossPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_stopLossPrice.Name = "textBox_stopLossPrice";
            this.textBox_stopLossPrice.NeedResetSize = true;
            this.textBox_stopLossPrice.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_stopLossPrice.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.textBox_stopLossPrice.Properties.Appearance.Options.UseFont = true;
            this.textBox_stopLossPrice.Properties.Appearance.Options.UseForeColor = true;
            this.textBox_stopLossPrice.Properties.AutoHeight = false;
            this.textBox_stopLossPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textBox_stopLossPrice.Properties.IsFloatValue = false;
            this.textBox_stopLossPrice.Properties.Mask.EditMask = "N00";
            this.textBox_stopLossPrice.Size = new System.Drawing.Size(58, 24);
            this.textBox_stopLossPrice.TabIndex = 79;
            this.textBox_stopLossPrice.UseCustomerStyle = true;
            // 
            // label_stopLossPrice_LightningHand
            // 
            this.label_stopLossPrice_LightningHand.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_stopLossPrice_LightningHand.Font = new System.Drawing.Font("宋体", 9F);
            this.label_stopLossPrice_LightningHand.Location = new System.Drawing.Point(0, 0);
            this.label_stopLossPrice_LightningHand.Margin = new System.Windows.Forms.Padding(3, 0, 0, 2);
            this.label_stopLossPrice_LightningHand.Name = "label_stopLossPrice_LightningHand";
            this.label_stopLossPrice_LightningHand.Size = new System.Drawing.Size(78, 24);
            this.label_stopLossPrice_LightningHand.TabIndex = 48;
            this.label_stopLossPrice_LightningHand.Text = "止损点数";
            this.label_stopLossPrice_LightningHand.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_Stoplosstype_dragOrder
            // 
            this.comboBox_Stoplosstype_dragOrder.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboBox_Stoplosstype_dragOrder.IsNeedAutoSetColumns = true;
            this.comboBox_Stoplosstype_dragOrder.IsNeedSetValue = true;
            this.comboBox_Stoplosstype_dragOrder.Location = new System.Drawing.Point(10, 0);
            this.comboBox_Stoplosstype_dragOrder.Name = "comboBox_Stoplosstype_dragOrder";
            this.comboBox_Stoplosstype_dragOrder.NeedResetSize = true;
            this.comboBox_Stoplosstype_dragOrder.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_Stoplosstype_dragOrder.Properties.Appearance.Options.UseFont = true;
            this.comboBox_Stoplosstype_dragOrder.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_Stoplosstype_dragOrder.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_Stoplosstype_dragOrder.Properties.AutoHeight = false;
            this.comboBox_Stoplosstype_dragOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_Stoplosstype_dragOrder.Properties.NullText = "";
            this.comboBox_Stoplosstype_dragOrder.Size = new System.Drawing.Size(88, 24);
            this.comboBox_Stoplosstype_dragOrder.TabIndex = 1;
            this.comboBox_Stoplosstype_dragOrder.UseCustomerStyle = true;
            this.comboBox_Stoplosstype_dragOrder.EditValueChanged += new System.EventHandler(this.comboBox_Stoplosstype_dragOrder_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 54);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(687, 8);
            this.panel2.TabIndex = 2;
            // 
            // panel_holdyingkui
            // 
            this.panel_holdyingkui.Controls.Add(this.label_orderQuantity);
            this.panel_holdyingkui.Controls.Add(this.textBox_orderQuantity);
            this.panel_holdyingkui.Controls.Add(this.cmbValidDate);
            this.panel_holdyingkui.Controls.Add(this.cmb_order_type);
            this.panel_holdyingkui.Controls.Add(this.checkBox_stopLoss);
            this.panel_holdyingkui.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_holdyingkui.Location = new System.Drawing.Point(0, 30);
            this.panel_holdyingkui.Name = "panel_holdyingkui";
            this.panel_holdyingkui.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.panel_holdyingkui.Size = new System.Drawing.Size(687, 24);
            this.panel_holdyingkui.TabIndex = 68;
            // 
            // label_orderQuantity
            // 
            this.label_orderQuantity.AutoSize = true;
            this.label_orderQuantity.Font = new System.Drawing.Font("宋体", 9F);
            this.label_orderQuantity.Location = new System.Drawing.Point(10, 6);
            this.label_orderQuantity.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label_orderQuantity.Name = "label_orderQuantity";
            this.label_orderQuantity.Size = new System.Drawing.Size(53, 12);
            this.label_orderQuantity.TabIndex = 50;
            this.label_orderQuantity.Text = "委托数量";
            this.label_orderQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_orderQuantity
            // 
            this.textBox_orderQuantity.Location = new System.Drawing.Point(68, 0);
            this.textBox_orderQuantity.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.textBox_orderQuantity.Name = "textBox_orderQuantity";
            this.textBox_orderQuantity.NeedResetSize = true;
            this.textBox_orderQuantity.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_orderQuantity.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.textBox_orderQuantity.Properties.Appearance.Options.UseFont = true;
            this.textBox_orderQuantity.Properties.Appearance.Options.UseForeColor = true;
            this.textBox_orderQuantity.Properties.AutoHeight = false;
            this.textBox_orderQuantity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textBox_orderQuantity.Properties.IsFloatValue = false;
            this.textBox_orderQuantity.Properties.Mask.EditMask = "G00";
            this.textBox_orderQuantity.Size = new System.Drawing.Size(76, 24);
            this.textBox_orderQuantity.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Quality;
            this.textBox_orderQuantity.TabIndex = 60;
            this.textBox_orderQuantity.UseCustomerStyle = true;
            this.textBox_orderQuantity.EditValueChanged += new System.EventHandler(this.textBox_orderQuantity_UserControlValueChanged);
            // 
            // cmbValidDate
            // 
            this.cmbValidDate.IsNeedSetValue = true;
            this.cmbValidDate.Location = new System.Drawing.Point(149, 0);
            this.cmbValidDate.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.cmbValidDate.Name = "cmbValidDate";
            this.cmbValidDate.NeedResetSize = true;
            this.cmbValidDate.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbValidDate.Properties.Appearance.Options.UseFont = true;
            this.cmbValidDate.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbValidDate.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbValidDate.Properties.AutoHeight = false;
            this.cmbValidDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbValidDate.Properties.NullText = "";
            this.cmbValidDate.Size = new System.Drawing.Size(80, 24);
            this.cmbValidDate.TabIndex = 118;
            this.cmbValidDate.UseCustomerStyle = true;
            this.cmbValidDate.EditValueChanged += new System.EventHandler(this.cmbValidDate_EditValueChanged);
            // 
            // checkBox_stopLoss
            // 
            this.checkBox_stopLoss.EditValue = true;
            this.checkBox_stopLoss.Location = new System.Drawing.Point(343, 2);
            this.checkBox_stopLoss.Margin = new System.Windows.Forms.Padding(20, 2, 0, 0);
            this.checkBox_stopLoss.Name = "checkBox_stopLoss";
            this.checkBox_stopLoss.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.checkBox_stopLoss.Properties.Appearance.Options.UseFont = true;
            this.checkBox_stopLoss.Properties.AutoWidth = true;
            this.checkBox_stopLoss.Properties.Caption = "启用止盈损";
            this.checkBox_stopLoss.Size = new System.Drawing.Size(82, 19);
            this.checkBox_stopLoss.TabIndex = 0;
            this.checkBox_stopLoss.UseCustomerStyle = true;
            this.checkBox_stopLoss.CheckedChanged += new System.EventHandler(this.checkBox_stopLoss_CheckedChanged);
            this.checkBox_stopLoss.EnabledChanged += new System.EventHandler(this.checkBox_stopLoss_CheckedChanged);
            this.checkBox_stopLoss.VisibleChanged += new System.EventHandler(this.checkBox_stopLoss_CheckedChanged);
            // 
            // panel_stock
            // 
            this.panel_stock.Controls.Add(this.panel14);
            this.panel_stock.Controls.Add(this.lbl_Code);
            this.panel_stock.Controls.Add(this.btn_addForm);
            this.panel_stock.Controls.Add(this.closeBox);
            this.panel_stock.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_stock.Location = new System.Drawing.Point(0, 0);
            this.panel_stock.Margin = new System.Windows.Forms.Padding(0);
            this.panel_stock.Name = "panel_stock";
            this.panel_stock.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.panel_stock.Size = new System.Drawing.Size(687, 30);
            this.panel_stock.TabIndex = 70;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.button_close);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel14.Location = new System.Drawing.Point(501, 0);
            this.panel14.Margin = new System.Windows.Forms.Padding(0);
            this.panel14.Name = "panel14";
            this.panel14.Padding = new System.Windows.Forms.Padding(5);
            this.panel14.Size = new System.Drawing.Size(30, 30);
            this.panel14.TabIndex = 71;
            // 
            // button_close
            // 
            this.button_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_close.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_close.Location = new System.Drawing.Point(5, 5);
            this.button_close.Name = "button_close";
            this.button_close.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.button_close.Size = new System.Drawing.Size(20, 20);
            this.button_close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.button_close.TabIndex = 70;
            this.button_close.TabStop = false;
            this.button_close.Text = "关 闭";
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // lbl_Code
            // 
            this.lbl_Code.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Code.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Code.ForeColor = System.Drawing.Color.Red;
            this.lbl_Code.Location = new System.Drawing.Point(30, 0);
            this.lbl_Code.Name = "lbl_Code";
            this.lbl_Code.Size = new System.Drawing.Size(471, 30);
            this.lbl_Code.TabIndex = 61;
            this.lbl_Code.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Code.TextChanged += new System.EventHandler(this.lbl_Code_TextChanged);
            // 
            // btn_addForm
            // 
            this.btn_addForm.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_addForm.Appearance.Options.UseFont = true;
            this.btn_addForm.AutoSize = true;
            this.btn_addForm.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_addForm.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_addForm.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_addForm.ImageOptions.Image")));
            this.btn_addForm.Location = new System.Drawing.Point(10, 0);
            this.btn_addForm.Margin = new System.Windows.Forms.Padding(0);
            this.btn_addForm.Name = "btn_addForm";
            this.btn_addForm.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_addForm.Size = new System.Drawing.Size(20, 30);
            this.btn_addForm.TabIndex = 69;
            this.btn_addForm.UseCustomerStyle = false;
            this.btn_addForm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_addForm.Click += new System.EventHandler(this.checkbox_multi_CheckedChanged);
            // 
            // closeBox
            // 
            this.closeBox.Dock = System.Windows.Forms.DockStyle.Right;
            this.closeBox.Image = ((System.Drawing.Image)(resources.GetObject("closeBox.Image")));
            this.closeBox.Location = new System.Drawing.Point(671, 0);
            this.closeBox.Name = "closeBox";
            this.closeBox.Size = new System.Drawing.Size(16, 30);
            this.closeBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.closeBox.TabIndex = 0;
            this.closeBox.TabStop = false;
            // 
            // dataGridView_Order
            // 
            this.dataGridView_Order.AddScrollRowCount = true;
            this.dataGridView_Order.AllowUserToAddRows = false;
            this.dataGridView_Order.AllowUserToDeleteRows = false;
            this.dataGridView_Order.AllowUserToResizeRows = false;
            this.dataGridView_Order.brush_back_data = System.Drawing.Color.Empty;
            this.dataGridView_Order.brush_font_data = System.Drawing.Color.Empty;
            this.dataGridView_Order.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Order.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_Order.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Order.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.买挂单,
            this.价格,
            this.买卖量,
            this.卖挂单});
            this.dataGridView_Order.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_Order.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView_Order.Font = new System.Drawing.Font("宋体", 9F);
            this.dataGridView_Order.Location = new System.Drawing.Point(0, 224);
            this.dataGridView_Order.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView_Order.MultiSelect = false;
            this.dataGridView_Order.Name = "dataGridView_Order";
            this.dataGridView_Order.RowHeadersVisible = false;
            this.dataGridView_Order.RowTemplate.Height = 23;
            this.dataGridView_Order.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_Order.Size = new System.Drawing.Size(687, 481);
            this.dataGridView_Order.TabIndex = 0;
            this.dataGridView_Order.UseCustomerScrollBar = true;
            this.dataGridView_Order.VirtualMode = true;
            this.dataGridView_Order.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Order_CellClick);
            this.dataGridView_Order.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Order_CellDoubleClick);
            this.dataGridView_Order.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_Order_CellFormatting);
            this.dataGridView_Order.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_Order_CellMouseDown);
            this.dataGridView_Order.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Order_CellMouseEnter);
            this.dataGridView_Order.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Order_CellMouseLeave);
            this.dataGridView_Order.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_Order_CellMouseMove);
            this.dataGridView_Order.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_Order_CellMouseUp);
            this.dataGridView_Order.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_Order_RowPostPaint);
            this.dataGridView_Order.SizeChanged += new System.EventHandler(this.dataGridView_Order_SizeChanged);
            this.dataGridView_Order.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridView_Order_DragDrop);
            this.dataGridView_Order.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridView_Order_DragEnter);
            this.dataGridView_Order.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView_Order_MouseDown);
            this.dataGridView_Order.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridView_Order_MouseMove);
            this.dataGridView_Order.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView_Order_MouseUp);
            this.dataGridView_Order.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView_Order_CellPainting);
            // 
            // 买挂单
            // 
            this.买挂单.DataPropertyName = "buyOrderVol";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.买挂单.DefaultCellStyle = dataGridViewCellStyle2;
            this.买挂单.HeaderText = "买挂单";
            this.买挂单.Name = "买挂单";
            this.买挂单.ReadOnly = true;
            this.买挂单.Width = 110;
            // 
            // 价格
            // 
            this.价格.DataPropertyName = "price";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.价格.DefaultCellStyle = dataGridViewCellStyle3;
            this.价格.HeaderText = "价格";
            this.价格.Name = "价格";
            this.价格.ReadOnly = true;
            this.价格.Width = 110;
            // 
            // 买卖量
            // 
            this.买卖量.DataPropertyName = "saleVol";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.买卖量.DefaultCellStyle = dataGridViewCellStyle4;
            this.买卖量.HeaderText = "买卖量";
            this.买卖量.Name = "买卖量";
            this.买卖量.ReadOnly = true;
            this.买卖量.Width = 110;
            // 
            // 卖挂单
            // 
            this.卖挂单.DataPropertyName = "saleOrderVol";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.卖挂单.DefaultCellStyle = dataGridViewCellStyle5;
            this.卖挂单.HeaderText = "卖挂单";
            this.卖挂单.Name = "卖挂单";
            this.卖挂单.ReadOnly = true;
            this.卖挂单.Width = 110;
            // 
            // panel_cancel
            // 
            this.panel_cancel.Controls.Add(this.button_cancelSale);
            this.panel_cancel.Controls.Add(this.button_CancelAll);
            this.panel_cancel.Controls.Add(this.button_cancelBuy);
            this.panel_cancel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_cancel.Location = new System.Drawing.Point(0, 705);
            this.panel_cancel.Margin = new System.Windows.Forms.Padding(0);
            this.panel_cancel.Name = "panel_cancel";
            this.panel_cancel.Size = new System.Drawing.Size(687, 28);
            this.panel_cancel.TabIndex = 78;
            // 
            // cmb_order_type
            // 
            this.cmb_order_type.IsNeedAutoSetColumns = true;
            this.cmb_order_type.IsNeedSetValue = false;
            this.cmb_order_type.Location = new System.Drawing.Point(234, 0);
            this.cmb_order_type.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.cmb_order_type.Name = "cmb_order_type";
            this.cmb_order_type.NeedResetSize = true;
            this.cmb_order_type.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_order_type.Properties.Appearance.Options.UseFont = true;
            this.cmb_order_type.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_order_type.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmb_order_type.Properties.AutoHeight = false;
            this.cmb_order_type.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_order_type.Properties.NullText = "";
            this.cmb_order_type.Size = new System.Drawing.Size(89, 24);
            this.cmb_order_type.TabIndex = 119;
            this.cmb_order_type.UseCustomerStyle = true;
            // 
            // FormDragOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(687, 733);
            this.Controls.Add(this.dataGridView_Order);
            this.Controls.Add(this.FormDragOrder_panel_button);
            this.Controls.Add(this.FormDragOrder_panel_order);
            this.Controls.Add(this.FormDragOrder_panel_toggle);
            this.Controls.Add(this.panel11);
            this.Controls.Add(this.panel_stopLoss);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel_holdyingkui);
            this.Controls.Add(this.panel_stock);
            this.Controls.Add( this.panel_cancel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsTradeForm = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDragOrder";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "点价下单";
            this.Activated += new System.EventHandler(this.FormDragOrder_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDragOrder_FormClosing);
            this.Load += new System.EventHandler(this.FormDragOrder_Load);
            this.FormDragOrder_panel_button.ResumeLayout(false);
            this.FormDragOrder_panel_button.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_DragModal.Properties)).EndInit();
            this.FormDragOrder_panel_order.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBoxBack_minchangevol_sale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBoxBack_ordervol_sale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBoxBack_orderprice_sale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBoxBack_minchangevol_buy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBoxBack_ordervol_buy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBoxBack_orderprice_buy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_followprice_sale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_followprice_buy.Properties)).EndInit();
            this.FormDragOrder_panel_toggle.ResumeLayout(false);
            this.FormDragOrder_panel_toggle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_marketnumber_clickorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_OrderMethod_clickorder.Properties)).EndInit();
            this.panel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_hold_buy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_advPrice_buy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_updown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_holdPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_FuYing_buy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_hold_sale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_holdPrice_sale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_advPrice_sale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_updown_sale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_FuYing_sale)).EndInit();
            this.panel10.ResumeLayout(false);
            this.panel_stopLoss.ResumeLayout(false);
            this.panel_ZuiJia.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txt_ZhiSunPrice.Properties)).EndInit();
            this.panel_yingSun.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBox_stopProfitPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_stopLossPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_Stoplosstype_dragOrder.Properties)).EndInit();
            this.panel_holdyingkui.ResumeLayout(false);
            this.panel_holdyingkui.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_orderQuantity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbValidDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_stopLoss.Properties)).EndInit();
            this.panel_stock.ResumeLayout(false);
            this.panel_stock.PerformLayout();
            this.panel14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.button_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Order)).EndInit();
            this.panel_cancel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmb_order_type.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
