using System.Windows.Forms;
namespace FenneLio
{
    public partial class FormStyleSet
    {
        private System.ComponentModel.IContainer components = null;
        private BaseLib.DoubleBufferDataGridView dataGridViewDemo;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStyleSet));
            this.panel_mainBack = new System.Windows.Forms.Panel();
            this.panel_right = new System.Windows.Forms.Panel();
            this.panel_set = new System.Windows.Forms.Panel();
            this.btn_reSet = new BaseLib.ZDButton();
            this.btn_Default = new BaseLib.ZDButton();
            this.tableLayoutPanel_setItems = new System.Windows.Forms.TableLayoutPanel();
            this.lblColor16 = new System.Windows.Forms.Label();
            this.lblColor15 = new System.Windows.Forms.Label();
            this.label_Disable = new System.Windows.Forms.Label();
            this.label_Titlebar = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblColor1 = new System.Windows.Forms.Label();
            this.lblFontSize = new System.Windows.Forms.Label();
            this.lblCellHeight = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblColor14 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblColor4 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblColor13 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblColor12 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblColor2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblColor11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblColor10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblColor9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblColor8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblColor7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblColor6 = new System.Windows.Forms.Label();
            this.lblColor3 = new System.Windows.Forms.Label();
            this.lblColor5 = new System.Windows.Forms.Label();
            this.pnlDgvFont = new System.Windows.Forms.Panel();
            this.cmbfontSize = new BaseLib.ZDComboBoxBack();
            this.pnlDgvRowHeight = new System.Windows.Forms.Panel();
            this.cmbCellHeight = new BaseLib.ZDComboBoxBack();
            this.btn_Cancel = new BaseLib.ZDButton();
            this.btn_Set = new BaseLib.ZDButton();
            this.lblCat = new System.Windows.Forms.Label();
            this.panel_Left = new System.Windows.Forms.Panel();
            this.label_DisableView = new System.Windows.Forms.Label();
            this.label_TitlebarView = new System.Windows.Forms.Label();
            this.labelfontColor = new System.Windows.Forms.Label();
            this.panel_market = new System.Windows.Forms.Panel();
            this.panel_hangqingdatagrid = new System.Windows.Forms.Panel();
            this.dataGridViewDemo = new BaseLib.DoubleBufferDataGridView();
            this.panel_hangqingTab = new System.Windows.Forms.Panel();
            this.tabControlEx_hangqing = new BaseLib.TabControlEx();
            this.tabPage_hangqing = new System.Windows.Forms.TabPage();
            this.tabPage_search = new System.Windows.Forms.TabPage();
            this.panel_Container = new BaseLib.PanelWithCustomBorder();
            this.panel_pic_tick = new System.Windows.Forms.Panel();
            this.label_pic_tick = new System.Windows.Forms.Label();
            this.panel_pic_minute = new System.Windows.Forms.Panel();
            this.label_pic_minute = new System.Windows.Forms.Label();
            this.panel_pic_kline = new System.Windows.Forms.Panel();
            this.label_pic_kline = new System.Windows.Forms.Label();
            this.panel_MarketSelf = new System.Windows.Forms.Panel();
            this.label_MarketSelf = new System.Windows.Forms.Label();
            this.panel_MarketFutures = new System.Windows.Forms.Panel();
            this.label_MarketFutures = new System.Windows.Forms.Label();
            this.panel_MarketStockCN = new System.Windows.Forms.Panel();
            this.label_MarketStockCN = new System.Windows.Forms.Label();
            this.panel_MarketStockHA = new System.Windows.Forms.Panel();
            this.label_MarketStockHA = new System.Windows.Forms.Label();
            this.panel_Title = new System.Windows.Forms.Panel();
            this.panel_MainQuickIOC = new System.Windows.Forms.Panel();
            this.panel_stockCN = new BaseLib.PanelWithCustomBorder();
            this.lbl_currencyValue = new System.Windows.Forms.Label();
            this.lbl_currency = new System.Windows.Forms.Label();
            this.panel_Login = new System.Windows.Forms.Panel();
            this.panel_importentNotice_pic = new System.Windows.Forms.Panel();
            this.pictureBox_importentNotice = new System.Windows.Forms.PictureBox();
            this.label_Login = new System.Windows.Forms.Label();
            this.panel_SystemMenu = new System.Windows.Forms.Panel();
            this.panel_IOC_easyorder_pic = new System.Windows.Forms.Panel();
            this.pictureBox_IOC_easyorder = new System.Windows.Forms.PictureBox();
            this.label_IOC_SystemMenu = new System.Windows.Forms.Label();
            this.panel_infomationIOC_lbl = new System.Windows.Forms.Panel();
            this.panel_IOC_clickorder_pic = new System.Windows.Forms.Panel();
            this.pictureBox_IOC_clickorder = new System.Windows.Forms.PictureBox();
            this.label_IOC_infomation = new System.Windows.Forms.Label();
            this.panel_IOC_market = new System.Windows.Forms.Panel();
            this.panel_IOC_market_pic = new System.Windows.Forms.Panel();
            this.pictureBox_IOC_market = new System.Windows.Forms.PictureBox();
            this.label_IOC_market = new System.Windows.Forms.Label();
            this.panel_IOC_trade = new System.Windows.Forms.Panel();
            this.panel_IOC_trade_pic = new System.Windows.Forms.Panel();
            this.pictureBox_IOC_trade = new System.Windows.Forms.PictureBox();
            this.label_IOC_trade = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDemo)).BeginInit();
            this.panel_mainBack.SuspendLayout();
            this.panel_right.SuspendLayout();
            this.panel_set.SuspendLayout();
            this.tableLayoutPanel_setItems.SuspendLayout();
            this.pnlDgvFont.SuspendLayout();
            this.pnlDgvRowHeight.SuspendLayout();
            this.panel_Left.SuspendLayout();
            this.panel_market.SuspendLayout();
            this.panel_hangqingdatagrid.SuspendLayout();
            this.panel_hangqingTab.SuspendLayout();
            this.tabControlEx_hangqing.SuspendLayout();
            this.panel_Container.SuspendLayout();
            this.panel_pic_tick.SuspendLayout();
            this.panel_pic_minute.SuspendLayout();
            this.panel_pic_kline.SuspendLayout();
            this.panel_MarketSelf.SuspendLayout();
            this.panel_MarketFutures.SuspendLayout();
            this.panel_MarketStockCN.SuspendLayout();
            this.panel_MarketStockHA.SuspendLayout();
            this.panel_Title.SuspendLayout();
            this.panel_MainQuickIOC.SuspendLayout();
            this.panel_stockCN.SuspendLayout();
            this.panel_Login.SuspendLayout();
            this.panel_importentNotice_pic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_importentNotice)).BeginInit();
            this.panel_SystemMenu.SuspendLayout();
            this.panel_IOC_easyorder_pic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_IOC_easyorder)).BeginInit();
            this.panel_infomationIOC_lbl.SuspendLayout();
            this.panel_IOC_clickorder_pic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_IOC_clickorder)).BeginInit();
            this.panel_IOC_market.SuspendLayout();
            this.panel_IOC_market_pic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_IOC_market)).BeginInit();
            this.panel_IOC_trade.SuspendLayout();
            this.panel_IOC_trade_pic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_IOC_trade)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_mainBack
            // 
            this.panel_mainBack.Controls.Add(this.panel_right);
            this.panel_mainBack.Controls.Add(this.panel_Left);
            this.panel_mainBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_mainBack.Location = new System.Drawing.Point(0, 0);
            this.panel_mainBack.Margin = new System.Windows.Forms.Padding(0);
            this.panel_mainBack.Name = "panel_mainBack";
            this.panel_mainBack.Size = new System.Drawing.Size(648, 462);
            this.panel_mainBack.TabIndex = 0;
            // 
            // panel_right
            // 
            this.panel_right.Controls.Add(this.panel_set);
            this.panel_right.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_right.Location = new System.Drawing.Point(400, 0);
            this.panel_right.Name = "panel_right";
            this.panel_right.Size = new System.Drawing.Size(245, 462);
            this.panel_right.TabIndex = 3;
            // 
            // panel_set
            // 
            this.panel_set.BorderStyle = BorderStyle.FixedSingle;
            this.panel_set.Controls.Add(this.btn_reSet);
            this.panel_set.Controls.Add(this.btn_Default);
            this.panel_set.Controls.Add(this.tableLayoutPanel_setItems);
            this.panel_set.Controls.Add(this.btn_Cancel);
            this.panel_set.Controls.Add(this.btn_Set);
            this.panel_set.Controls.Add(this.lblCat);
            this.panel_set.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_set.Location = new System.Drawing.Point(0, 0);
            this.panel_set.Margin = new System.Windows.Forms.Padding(0);
            this.panel_set.Name = "panel_set";
            this.panel_set.Size = new System.Drawing.Size(245, 462);
            this.panel_set.TabIndex = 9;
            // 
            // btn_reSet
            // 
            this.btn_reSet.alpha = 255;
            this.btn_reSet.arc = 2;
            this.btn_reSet.BorderColor = System.Drawing.Color.Silver;
            this.btn_reSet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_reSet.Location = new System.Drawing.Point(31, 435);
            this.btn_reSet.Name = "btn_reSet";
            this.btn_reSet.needDrawXuXian = false;
            this.btn_reSet.Size = new System.Drawing.Size(75, 23);
            this.btn_reSet.TabIndex = 46;
            this.btn_reSet.Text = "重 置";
            this.btn_reSet.UseVisualStyleBackColor = true;
            this.btn_reSet.Click += new System.EventHandler(this.btn_reSet_Click);
            // 
            // btn_Default
            // 
            this.btn_Default.alpha = 255;
            this.btn_Default.arc = 2;
            this.btn_Default.BorderColor = System.Drawing.Color.Silver;
            this.btn_Default.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Default.Location = new System.Drawing.Point(135, 436);
            this.btn_Default.Name = "btn_Default";
            this.btn_Default.needDrawXuXian = false;
            this.btn_Default.Size = new System.Drawing.Size(75, 23);
            this.btn_Default.TabIndex = 45;
            this.btn_Default.Text = "默认风格";
            this.btn_Default.UseVisualStyleBackColor = true;
            this.btn_Default.Click += new System.EventHandler(this.btn_Default_Click);
            // 
            // tableLayoutPanel_setItems
            // 
            this.tableLayoutPanel_setItems.ColumnCount = 3;
            this.tableLayoutPanel_setItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel_setItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel_setItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel_setItems.Controls.Add(this.lblColor16, 1, 15);
            this.tableLayoutPanel_setItems.Controls.Add(this.lblColor15, 1, 12);
            this.tableLayoutPanel_setItems.Controls.Add(this.label_Disable, 0, 15);
            this.tableLayoutPanel_setItems.Controls.Add(this.label_Titlebar, 0, 12);
            this.tableLayoutPanel_setItems.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel_setItems.Controls.Add(this.lblColor1, 1, 0);
            this.tableLayoutPanel_setItems.Controls.Add(this.lblFontSize, 0, 16);
            this.tableLayoutPanel_setItems.Controls.Add(this.lblCellHeight, 0, 17);
            this.tableLayoutPanel_setItems.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel_setItems.Controls.Add(this.lblColor14, 1, 14);
            this.tableLayoutPanel_setItems.Controls.Add(this.label14, 0, 14);
            this.tableLayoutPanel_setItems.Controls.Add(this.lblColor4, 1, 3);
            this.tableLayoutPanel_setItems.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel_setItems.Controls.Add(this.lblColor13, 1, 13);
            this.tableLayoutPanel_setItems.Controls.Add(this.label13, 0, 13);
            this.tableLayoutPanel_setItems.Controls.Add(this.lblColor12, 1, 11);
            this.tableLayoutPanel_setItems.Controls.Add(this.label12, 0, 11);
            this.tableLayoutPanel_setItems.Controls.Add(this.lblColor2, 1, 1);
            this.tableLayoutPanel_setItems.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel_setItems.Controls.Add(this.label5, 0, 4);
            this.tableLayoutPanel_setItems.Controls.Add(this.label6, 0, 5);
            this.tableLayoutPanel_setItems.Controls.Add(this.lblColor11, 1, 10);
            this.tableLayoutPanel_setItems.Controls.Add(this.label7, 0, 6);
            this.tableLayoutPanel_setItems.Controls.Add(this.lblColor10, 1, 9);
            this.tableLayoutPanel_setItems.Controls.Add(this.label8, 0, 7);
            this.tableLayoutPanel_setItems.Controls.Add(this.lblColor9, 1, 8);
            this.tableLayoutPanel_setItems.Controls.Add(this.label11, 0, 10);
            this.tableLayoutPanel_setItems.Controls.Add(this.lblColor8, 1, 7);
            this.tableLayoutPanel_setItems.Controls.Add(this.label9, 0, 8);
            this.tableLayoutPanel_setItems.Controls.Add(this.lblColor7, 1, 6);
            this.tableLayoutPanel_setItems.Controls.Add(this.label10, 0, 9);
            this.tableLayoutPanel_setItems.Controls.Add(this.lblColor6, 1, 5);
            this.tableLayoutPanel_setItems.Controls.Add(this.lblColor3, 1, 2);
            this.tableLayoutPanel_setItems.Controls.Add(this.lblColor5, 1, 4);
            this.tableLayoutPanel_setItems.Controls.Add(this.pnlDgvFont, 1, 16);
            this.tableLayoutPanel_setItems.Controls.Add(this.pnlDgvRowHeight, 1, 17);
            this.tableLayoutPanel_setItems.Location = new System.Drawing.Point(3, 31);
            this.tableLayoutPanel_setItems.Name = "tableLayoutPanel_setItems";
            this.tableLayoutPanel_setItems.RowCount = 19;
            this.tableLayoutPanel_setItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_setItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_setItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_setItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_setItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_setItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_setItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_setItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_setItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_setItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_setItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_setItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_setItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_setItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_setItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_setItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_setItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel_setItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel_setItems.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_setItems.Size = new System.Drawing.Size(236, 375);
            this.tableLayoutPanel_setItems.TabIndex = 44;
            // 
            // lblColor16
            // 
            this.lblColor16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColor16.BackColor = System.Drawing.Color.Red;
            this.lblColor16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblColor16.Location = new System.Drawing.Point(144, 302);
            this.lblColor16.Name = "lblColor16";
            this.lblColor16.Size = new System.Drawing.Size(55, 16);
            this.lblColor16.TabIndex = 45;
            this.lblColor16.Click += new System.EventHandler(this.labelColor_Click);
            // 
            // lblColor15
            // 
            this.lblColor15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColor15.BackColor = System.Drawing.Color.Red;
            this.lblColor15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblColor15.Location = new System.Drawing.Point(144, 242);
            this.lblColor15.Name = "lblColor15";
            this.lblColor15.Size = new System.Drawing.Size(55, 16);
            this.lblColor15.TabIndex = 36;
            this.lblColor15.Click += new System.EventHandler(this.labelColor_Click);
            // 
            // label_Disable
            // 
            this.label_Disable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Disable.Location = new System.Drawing.Point(3, 304);
            this.label_Disable.Name = "label_Disable";
            this.label_Disable.Size = new System.Drawing.Size(135, 12);
            this.label_Disable.TabIndex = 46;
            this.label_Disable.Text = "禁用文字的字体色：";
            this.label_Disable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Titlebar
            // 
            this.label_Titlebar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Titlebar.Location = new System.Drawing.Point(3, 244);
            this.label_Titlebar.Name = "label_Titlebar";
            this.label_Titlebar.Size = new System.Drawing.Size(135, 12);
            this.label_Titlebar.TabIndex = 37;
            this.label_Titlebar.Text = "标题栏文字颜色：";
            this.label_Titlebar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(3, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "窗体背景色：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblColor1
            // 
            this.lblColor1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColor1.BackColor = System.Drawing.Color.Red;
            this.lblColor1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblColor1.Location = new System.Drawing.Point(144, 2);
            this.lblColor1.Name = "lblColor1";
            this.lblColor1.Size = new System.Drawing.Size(55, 16);
            this.lblColor1.TabIndex = 7;
            this.lblColor1.Click += new System.EventHandler(this.labelColor_Click);
            // 
            // lblFontSize
            // 
            this.lblFontSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFontSize.Location = new System.Drawing.Point(3, 327);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(135, 12);
            this.lblFontSize.TabIndex = 42;
            this.lblFontSize.Text = "列表字体大小：";
            this.lblFontSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCellHeight
            // 
            this.lblCellHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCellHeight.Location = new System.Drawing.Point(3, 354);
            this.lblCellHeight.Name = "lblCellHeight";
            this.lblCellHeight.Size = new System.Drawing.Size(135, 12);
            this.lblCellHeight.TabIndex = 6;
            this.lblCellHeight.Text = "列表行高：";
            this.lblCellHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(3, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(135, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "窗体文字色：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblColor14
            // 
            this.lblColor14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColor14.BackColor = System.Drawing.Color.Red;
            this.lblColor14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblColor14.Location = new System.Drawing.Point(144, 282);
            this.lblColor14.Name = "lblColor14";
            this.lblColor14.Size = new System.Drawing.Size(55, 16);
            this.lblColor14.TabIndex = 37;
            this.lblColor14.Click += new System.EventHandler(this.labelColor_Click);
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.Location = new System.Drawing.Point(3, 284);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(135, 12);
            this.label14.TabIndex = 38;
            this.label14.Text = "下跌颜色：";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblColor4
            // 
            this.lblColor4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColor4.BackColor = System.Drawing.Color.Red;
            this.lblColor4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblColor4.Location = new System.Drawing.Point(144, 62);
            this.lblColor4.Name = "lblColor4";
            this.lblColor4.Size = new System.Drawing.Size(55, 16);
            this.lblColor4.TabIndex = 39;
            this.lblColor4.Click += new System.EventHandler(this.labelColor_Click);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Location = new System.Drawing.Point(3, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(135, 12);
            this.label4.TabIndex = 40;
            this.label4.Text = "菜单项背景色：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblColor13
            // 
            this.lblColor13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColor13.BackColor = System.Drawing.Color.Red;
            this.lblColor13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblColor13.Location = new System.Drawing.Point(144, 262);
            this.lblColor13.Name = "lblColor13";
            this.lblColor13.Size = new System.Drawing.Size(55, 16);
            this.lblColor13.TabIndex = 33;
            this.lblColor13.Click += new System.EventHandler(this.labelColor_Click);
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.Location = new System.Drawing.Point(3, 264);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(135, 12);
            this.label13.TabIndex = 34;
            this.label13.Text = "上涨颜色：";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblColor12
            // 
            this.lblColor12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColor12.BackColor = System.Drawing.Color.Red;
            this.lblColor12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblColor12.Location = new System.Drawing.Point(144, 222);
            this.lblColor12.Name = "lblColor12";
            this.lblColor12.Size = new System.Drawing.Size(55, 16);
            this.lblColor12.TabIndex = 35;
            this.lblColor12.Click += new System.EventHandler(this.labelColor_Click);
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.Location = new System.Drawing.Point(3, 224);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(135, 12);
            this.label12.TabIndex = 36;
            this.label12.Text = "列表选中行背景色：";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblColor2
            // 
            this.lblColor2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColor2.BackColor = System.Drawing.Color.Red;
            this.lblColor2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblColor2.Location = new System.Drawing.Point(144, 22);
            this.lblColor2.Name = "lblColor2";
            this.lblColor2.Size = new System.Drawing.Size(55, 16);
            this.lblColor2.TabIndex = 13;
            this.lblColor2.Click += new System.EventHandler(this.labelColor_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(3, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(135, 12);
            this.label3.TabIndex = 16;
            this.label3.Text = "菜单背景色：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.Location = new System.Drawing.Point(3, 84);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(135, 12);
            this.label5.TabIndex = 18;
            this.label5.Text = "菜单项文字色：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Location = new System.Drawing.Point(3, 104);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(135, 12);
            this.label6.TabIndex = 20;
            this.label6.Text = "鼠标进入时背景色：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblColor11
            // 
            this.lblColor11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColor11.BackColor = System.Drawing.Color.Red;
            this.lblColor11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblColor11.Location = new System.Drawing.Point(144, 202);
            this.lblColor11.Name = "lblColor11";
            this.lblColor11.Size = new System.Drawing.Size(55, 16);
            this.lblColor11.TabIndex = 29;
            this.lblColor11.Click += new System.EventHandler(this.labelColor_Click);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.Location = new System.Drawing.Point(3, 124);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(135, 12);
            this.label7.TabIndex = 22;
            this.label7.Text = "选中项背景色：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblColor10
            // 
            this.lblColor10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColor10.BackColor = System.Drawing.Color.Red;
            this.lblColor10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblColor10.Location = new System.Drawing.Point(144, 182);
            this.lblColor10.Name = "lblColor10";
            this.lblColor10.Size = new System.Drawing.Size(55, 16);
            this.lblColor10.TabIndex = 27;
            this.lblColor10.Click += new System.EventHandler(this.labelColor_Click);
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.Location = new System.Drawing.Point(3, 144);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(135, 12);
            this.label8.TabIndex = 24;
            this.label8.Text = "选中项文字色：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblColor9
            // 
            this.lblColor9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColor9.BackColor = System.Drawing.Color.Red;
            this.lblColor9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblColor9.Location = new System.Drawing.Point(144, 162);
            this.lblColor9.Name = "lblColor9";
            this.lblColor9.Size = new System.Drawing.Size(55, 16);
            this.lblColor9.TabIndex = 25;
            this.lblColor9.Click += new System.EventHandler(this.labelColor_Click);
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.Location = new System.Drawing.Point(3, 204);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(135, 12);
            this.label11.TabIndex = 30;
            this.label11.Text = "列表选中行文字色：";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblColor8
            // 
            this.lblColor8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColor8.BackColor = System.Drawing.Color.Red;
            this.lblColor8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblColor8.Location = new System.Drawing.Point(144, 142);
            this.lblColor8.Name = "lblColor8";
            this.lblColor8.Size = new System.Drawing.Size(55, 16);
            this.lblColor8.TabIndex = 23;
            this.lblColor8.Click += new System.EventHandler(this.labelColor_Click);
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.Location = new System.Drawing.Point(3, 164);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(135, 12);
            this.label9.TabIndex = 26;
            this.label9.Text = "列表网格色：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblColor7
            // 
            this.lblColor7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColor7.BackColor = System.Drawing.Color.Red;
            this.lblColor7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblColor7.Location = new System.Drawing.Point(144, 122);
            this.lblColor7.Name = "lblColor7";
            this.lblColor7.Size = new System.Drawing.Size(55, 16);
            this.lblColor7.TabIndex = 21;
            this.lblColor7.Click += new System.EventHandler(this.labelColor_Click);
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.Location = new System.Drawing.Point(3, 184);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(135, 12);
            this.label10.TabIndex = 28;
            this.label10.Text = "列表列头文字色：";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblColor6
            // 
            this.lblColor6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColor6.BackColor = System.Drawing.Color.Red;
            this.lblColor6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblColor6.Location = new System.Drawing.Point(144, 102);
            this.lblColor6.Name = "lblColor6";
            this.lblColor6.Size = new System.Drawing.Size(55, 16);
            this.lblColor6.TabIndex = 19;
            this.lblColor6.Click += new System.EventHandler(this.labelColor_Click);
            // 
            // lblColor3
            // 
            this.lblColor3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColor3.BackColor = System.Drawing.Color.Red;
            this.lblColor3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblColor3.Location = new System.Drawing.Point(144, 42);
            this.lblColor3.Name = "lblColor3";
            this.lblColor3.Size = new System.Drawing.Size(55, 16);
            this.lblColor3.TabIndex = 15;
            this.lblColor3.Click += new System.EventHandler(this.labelColor_Click);
            // 
            // lblColor5
            // 
            this.lblColor5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColor5.BackColor = System.Drawing.Color.Red;
            this.lblColor5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblColor5.Location = new System.Drawing.Point(144, 82);
            this.lblColor5.Name = "lblColor5";
            this.lblColor5.Size = new System.Drawing.Size(55, 16);
            this.lblColor5.TabIndex = 17;
            this.lblColor5.Click += new System.EventHandler(this.labelColor_Click);
            // 
            // pnlDgvFont
            // 
            this.pnlDgvFont.Controls.Add(this.cmbfontSize);
            this.pnlDgvFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDgvFont.Location = new System.Drawing.Point(144, 323);
            this.pnlDgvFont.Name = "pnlDgvFont";
            this.pnlDgvFont.Size = new System.Drawing.Size(64, 21);
            this.pnlDgvFont.TabIndex = 43;
            // 
            // cmbfontSize
            // 
            this.cmbfontSize.arc = 4;
            this.cmbfontSize.BackColor = System.Drawing.Color.White;
            this.cmbfontSize.Color1 = System.Drawing.Color.White;
            this.cmbfontSize.Color2 = System.Drawing.Color.Gainsboro;
            this.cmbfontSize.Color3 = System.Drawing.Color.White;
            this.cmbfontSize.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmbfontSize.ColorBorder = System.Drawing.Color.White;
            this.cmbfontSize.ColorDropButton = System.Drawing.Color.White;
            this.cmbfontSize.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmbfontSize.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbfontSize.DropDownHeight = 200;
            this.cmbfontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbfontSize.DropDownWidth = 55;
            this.cmbfontSize.IsDroppedDown = false;
            this.cmbfontSize.Location = new System.Drawing.Point(0, 0);
            this.cmbfontSize.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.cmbfontSize.MaxDropDownItems = 8;
            this.cmbfontSize.Name = "cmbfontSize";
            this.cmbfontSize.ReadOnly = false;
            this.cmbfontSize.SelectedIndex = -1;
            this.cmbfontSize.SelectedItem = null;
            this.cmbfontSize.Size = new System.Drawing.Size(55, 24);
            this.cmbfontSize.Soreted = false;
            this.cmbfontSize.TabIndex = 45;
            this.cmbfontSize.SelectedIndexChanged += new System.EventHandler(this.cmbfontSize_SelectedIndexChanged);
            // 
            // pnlDgvRowHeight
            // 
            this.pnlDgvRowHeight.Controls.Add(this.cmbCellHeight);
            this.pnlDgvRowHeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDgvRowHeight.Location = new System.Drawing.Point(144, 350);
            this.pnlDgvRowHeight.Name = "pnlDgvRowHeight";
            this.pnlDgvRowHeight.Size = new System.Drawing.Size(64, 21);
            this.pnlDgvRowHeight.TabIndex = 44;
            // 
            // cmbCellHeight
            // 
            this.cmbCellHeight.arc = 4;
            this.cmbCellHeight.BackColor = System.Drawing.Color.White;
            this.cmbCellHeight.Color1 = System.Drawing.Color.White;
            this.cmbCellHeight.Color2 = System.Drawing.Color.Gainsboro;
            this.cmbCellHeight.Color3 = System.Drawing.Color.White;
            this.cmbCellHeight.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmbCellHeight.ColorBorder = System.Drawing.Color.White;
            this.cmbCellHeight.ColorDropButton = System.Drawing.Color.White;
            this.cmbCellHeight.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmbCellHeight.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbCellHeight.DropDownHeight = 200;
            this.cmbCellHeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCellHeight.DropDownWidth = 55;
            this.cmbCellHeight.IsDroppedDown = false;
            this.cmbCellHeight.Location = new System.Drawing.Point(0, 0);
            this.cmbCellHeight.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.cmbCellHeight.MaxDropDownItems = 8;
            this.cmbCellHeight.Name = "cmbCellHeight";
            this.cmbCellHeight.ReadOnly = false;
            this.cmbCellHeight.SelectedIndex = -1;
            this.cmbCellHeight.SelectedItem = null;
            this.cmbCellHeight.Size = new System.Drawing.Size(55, 24);
            this.cmbCellHeight.Soreted = false;
            this.cmbCellHeight.TabIndex = 44;
            this.cmbCellHeight.SelectedIndexChanged += new System.EventHandler(this.cmbCellHeight_SelectedIndexChanged);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.alpha = 255;
            this.btn_Cancel.arc = 2;
            this.btn_Cancel.BorderColor = System.Drawing.Color.Silver;
            this.btn_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Cancel.Location = new System.Drawing.Point(135, 408);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.needDrawXuXian = false;
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 10;
            this.btn_Cancel.Text = "关 闭";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.alpha = 255;
            this.btn_Set.arc = 2;
            this.btn_Set.BorderColor = System.Drawing.Color.Silver;
            this.btn_Set.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Set.Location = new System.Drawing.Point(31, 408);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.needDrawXuXian = false;
            this.btn_Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Set.TabIndex = 9;
            this.btn_Set.Text = "设 定";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // lblCat
            // 
            this.lblCat.AutoSize = true;
            this.lblCat.Location = new System.Drawing.Point(3, 16);
            this.lblCat.Name = "lblCat";
            this.lblCat.Size = new System.Drawing.Size(65, 12);
            this.lblCat.TabIndex = 3;
            this.lblCat.Text = "分项设置：";
            // 
            // panel_Left
            // 
            this.panel_Left.BackColor = System.Drawing.Color.Transparent;
            this.panel_Left.Controls.Add(this.label_DisableView);
            this.panel_Left.Controls.Add(this.label_TitlebarView);
            this.panel_Left.Controls.Add(this.labelfontColor);
            this.panel_Left.Controls.Add(this.panel_market);
            this.panel_Left.Controls.Add(this.panel_Title);
            this.panel_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_Left.Location = new System.Drawing.Point(0, 0);
            this.panel_Left.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Left.Name = "panel_Left";
            this.panel_Left.Size = new System.Drawing.Size(400, 462);
            this.panel_Left.TabIndex = 2;
            // 
            // label_DisableView
            // 
            this.label_DisableView.AutoSize = true;
            this.label_DisableView.Location = new System.Drawing.Point(256, 402);
            this.label_DisableView.Name = "label_DisableView";
            this.label_DisableView.Size = new System.Drawing.Size(101, 12);
            this.label_DisableView.TabIndex = 31;
            this.label_DisableView.Text = "禁用文字的字体色";
            // 
            // label_TitlebarView
            // 
            this.label_TitlebarView.AutoSize = true;
            this.label_TitlebarView.Location = new System.Drawing.Point(120, 402);
            this.label_TitlebarView.Name = "label_TitlebarView";
            this.label_TitlebarView.Size = new System.Drawing.Size(89, 12);
            this.label_TitlebarView.TabIndex = 30;
            this.label_TitlebarView.Text = "标题栏文字颜色";
            // 
            // labelfontColor
            // 
            this.labelfontColor.AutoSize = true;
            this.labelfontColor.BackColor = System.Drawing.Color.Transparent;
            this.labelfontColor.Location = new System.Drawing.Point(16, 402);
            this.labelfontColor.Name = "labelfontColor";
            this.labelfontColor.Size = new System.Drawing.Size(65, 12);
            this.labelfontColor.TabIndex = 29;
            this.labelfontColor.Text = "窗体文字色";
            // 
            // panel_market
            // 
            this.panel_market.BackColor = System.Drawing.Color.Transparent;
            this.panel_market.Controls.Add(this.panel_hangqingdatagrid);
            this.panel_market.Controls.Add(this.panel_hangqingTab);
            this.panel_market.Controls.Add(this.panel_Container);
            this.panel_market.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_market.Location = new System.Drawing.Point(0, 45);
            this.panel_market.Name = "panel_market";
            this.panel_market.Size = new System.Drawing.Size(400, 331);
            this.panel_market.TabIndex = 0;
            // 
            // panel_hangqingdatagrid
            // 
            this.panel_hangqingdatagrid.BackColor = System.Drawing.Color.Transparent;
            this.panel_hangqingdatagrid.Controls.Add(this.dataGridViewDemo);
            this.panel_hangqingdatagrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_hangqingdatagrid.Location = new System.Drawing.Point(68, 24);
            this.panel_hangqingdatagrid.Margin = new System.Windows.Forms.Padding(0);
            this.panel_hangqingdatagrid.Name = "panel_hangqingdatagrid";
            this.panel_hangqingdatagrid.Size = new System.Drawing.Size(332, 307);
            this.panel_hangqingdatagrid.TabIndex = 2;
            // 
            // dataGridViewDemo
            // 
            this.dataGridViewDemo.BackgroundColor = System.Drawing.Color.Black;
            this.dataGridViewDemo.brush_back_data = System.Drawing.Color.Empty;
            this.dataGridViewDemo.brush_font_data = System.Drawing.Color.Empty;
            this.dataGridViewDemo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDemo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewDemo.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewDemo.Name = "dataGridViewDemo";
            this.dataGridViewDemo.RowTemplate.Height = 23;
            this.dataGridViewDemo.Size = new System.Drawing.Size(332, 307);
            this.dataGridViewDemo.TabIndex = 0;
            // 
            // panel_hangqingTab
            // 
            this.panel_hangqingTab.Controls.Add(this.tabControlEx_hangqing);
            this.panel_hangqingTab.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_hangqingTab.Location = new System.Drawing.Point(68, 0);
            this.panel_hangqingTab.Margin = new System.Windows.Forms.Padding(0);
            this.panel_hangqingTab.Name = "panel_hangqingTab";
            this.panel_hangqingTab.Size = new System.Drawing.Size(332, 24);
            this.panel_hangqingTab.TabIndex = 1;
            // 
            // tabControlEx_hangqing
            // 
            this.tabControlEx_hangqing.ArrowColor = System.Drawing.Color.FromArgb(0, 79, 125);
            this.tabControlEx_hangqing.Border = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlEx_hangqing.Controls.Add(this.tabPage_hangqing);
            this.tabControlEx_hangqing.Controls.Add(this.tabPage_search);
            this.tabControlEx_hangqing.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControlEx_hangqing.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControlEx_hangqing.IsDelayRefresh = false;
            this.tabControlEx_hangqing.Location = new System.Drawing.Point(0, 0);
            this.tabControlEx_hangqing.MouseWheelSwitch = false;
            this.tabControlEx_hangqing.Name = "tabControlEx_hangqing";
            this.tabControlEx_hangqing.SelectedIndex = 0;
            this.tabControlEx_hangqing.Size = new System.Drawing.Size(332, 25);
            this.tabControlEx_hangqing.TabIndex = 0;
            this.tabControlEx_hangqing.SelectedIndexChanged += new System.EventHandler(this.tabControlEx_hangqing_SelectedIndexChanged);
            // 
            // tabPage_hangqing
            // 
            this.tabPage_hangqing.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_hangqing.Location = new System.Drawing.Point(1, 25);
            this.tabPage_hangqing.Name = "tabPage_hangqing";
            this.tabPage_hangqing.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_hangqing.Size = new System.Drawing.Size(330, 0);
            this.tabPage_hangqing.TabIndex = 0;
            this.tabPage_hangqing.Text = "行情";
            this.tabPage_hangqing.UseVisualStyleBackColor = true;
            // 
            // tabPage_search
            // 
            this.tabPage_search.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_search.Location = new System.Drawing.Point(1, 25);
            this.tabPage_search.Name = "tabPage_search";
            this.tabPage_search.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_search.Size = new System.Drawing.Size(330, 0);
            this.tabPage_search.TabIndex = 1;
            this.tabPage_search.Text = "查询";
            this.tabPage_search.UseVisualStyleBackColor = true;
            // 
            // panel_Container
            // 
            this.panel_Container.BorderColor = System.Drawing.Color.Silver;
            this.panel_Container.BorderWidth = 0;
            this.panel_Container.Controls.Add(this.panel_pic_tick);
            this.panel_Container.Controls.Add(this.panel_pic_minute);
            this.panel_Container.Controls.Add(this.panel_pic_kline);
            this.panel_Container.Controls.Add(this.panel_MarketSelf);
            this.panel_Container.Controls.Add(this.panel_MarketFutures);
            this.panel_Container.Controls.Add(this.panel_MarketStockCN);
            this.panel_Container.Controls.Add(this.panel_MarketStockHA);
            this.panel_Container.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_Container.DownBorderFlag = false;
            this.panel_Container.LeftBorderFlag = false;
            this.panel_Container.Location = new System.Drawing.Point(0, 0);
            this.panel_Container.Name = "panel_Container";
            this.panel_Container.RightBorderFlag = true;
            this.panel_Container.Size = new System.Drawing.Size(68, 331);
            this.panel_Container.TabIndex = 3;
            this.panel_Container.UpBorderFlag = false;
            // 
            // panel_pic_tick
            // 
            this.panel_pic_tick.BackColor = System.Drawing.Color.Transparent;
            this.panel_pic_tick.Controls.Add(this.label_pic_tick);
            this.panel_pic_tick.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_pic_tick.Location = new System.Drawing.Point(0, 120);
            this.panel_pic_tick.Margin = new System.Windows.Forms.Padding(0);
            this.panel_pic_tick.Name = "panel_pic_tick";
            this.panel_pic_tick.Size = new System.Drawing.Size(68, 20);
            this.panel_pic_tick.TabIndex = 42;
            // 
            // label_pic_tick
            // 
            this.label_pic_tick.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_pic_tick.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.label_pic_tick.ForeColor = System.Drawing.Color.White;
            this.label_pic_tick.Location = new System.Drawing.Point(0, 0);
            this.label_pic_tick.Name = "label_pic_tick";
            this.label_pic_tick.Size = new System.Drawing.Size(68, 20);
            this.label_pic_tick.TabIndex = 26;
            this.label_pic_tick.Text = "Tick图";
            this.label_pic_tick.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_pic_tick.MouseEnter += new System.EventHandler(this.label_MouseEnter);
            this.label_pic_tick.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // panel_pic_minute
            // 
            this.panel_pic_minute.BackColor = System.Drawing.Color.Transparent;
            this.panel_pic_minute.Controls.Add(this.label_pic_minute);
            this.panel_pic_minute.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_pic_minute.Location = new System.Drawing.Point(0, 100);
            this.panel_pic_minute.Margin = new System.Windows.Forms.Padding(0);
            this.panel_pic_minute.Name = "panel_pic_minute";
            this.panel_pic_minute.Size = new System.Drawing.Size(68, 20);
            this.panel_pic_minute.TabIndex = 41;
            // 
            // label_pic_minute
            // 
            this.label_pic_minute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_pic_minute.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.label_pic_minute.ForeColor = System.Drawing.Color.White;
            this.label_pic_minute.Location = new System.Drawing.Point(0, 0);
            this.label_pic_minute.Name = "label_pic_minute";
            this.label_pic_minute.Size = new System.Drawing.Size(68, 20);
            this.label_pic_minute.TabIndex = 26;
            this.label_pic_minute.Text = "分时图";
            this.label_pic_minute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_pic_minute.MouseEnter += new System.EventHandler(this.label_MouseEnter);
            this.label_pic_minute.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // panel_pic_kline
            // 
            this.panel_pic_kline.BackColor = System.Drawing.Color.Transparent;
            this.panel_pic_kline.Controls.Add(this.label_pic_kline);
            this.panel_pic_kline.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_pic_kline.Location = new System.Drawing.Point(0, 80);
            this.panel_pic_kline.Margin = new System.Windows.Forms.Padding(0);
            this.panel_pic_kline.Name = "panel_pic_kline";
            this.panel_pic_kline.Size = new System.Drawing.Size(68, 20);
            this.panel_pic_kline.TabIndex = 40;
            // 
            // label_pic_kline
            // 
            this.label_pic_kline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_pic_kline.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.label_pic_kline.ForeColor = System.Drawing.Color.White;
            this.label_pic_kline.Location = new System.Drawing.Point(0, 0);
            this.label_pic_kline.Name = "label_pic_kline";
            this.label_pic_kline.Size = new System.Drawing.Size(68, 20);
            this.label_pic_kline.TabIndex = 26;
            this.label_pic_kline.Text = "K线图";
            this.label_pic_kline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_pic_kline.MouseEnter += new System.EventHandler(this.label_MouseEnter);
            this.label_pic_kline.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // panel_MarketSelf
            // 
            this.panel_MarketSelf.BackColor = System.Drawing.Color.Transparent;
            this.panel_MarketSelf.Controls.Add(this.label_MarketSelf);
            this.panel_MarketSelf.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_MarketSelf.Location = new System.Drawing.Point(0, 60);
            this.panel_MarketSelf.Margin = new System.Windows.Forms.Padding(0);
            this.panel_MarketSelf.Name = "panel_MarketSelf";
            this.panel_MarketSelf.Size = new System.Drawing.Size(68, 20);
            this.panel_MarketSelf.TabIndex = 39;
            // 
            // label_MarketSelf
            // 
            this.label_MarketSelf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_MarketSelf.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.label_MarketSelf.ForeColor = System.Drawing.Color.White;
            this.label_MarketSelf.Location = new System.Drawing.Point(0, 0);
            this.label_MarketSelf.Name = "label_MarketSelf";
            this.label_MarketSelf.Size = new System.Drawing.Size(68, 20);
            this.label_MarketSelf.TabIndex = 26;
            this.label_MarketSelf.Text = "自选行情";
            this.label_MarketSelf.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_MarketSelf.MouseEnter += new System.EventHandler(this.label_MouseEnter);
            this.label_MarketSelf.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // panel_MarketFutures
            // 
            this.panel_MarketFutures.BackColor = System.Drawing.Color.Transparent;
            this.panel_MarketFutures.Controls.Add(this.label_MarketFutures);
            this.panel_MarketFutures.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_MarketFutures.Location = new System.Drawing.Point(0, 40);
            this.panel_MarketFutures.Margin = new System.Windows.Forms.Padding(0);
            this.panel_MarketFutures.Name = "panel_MarketFutures";
            this.panel_MarketFutures.Size = new System.Drawing.Size(68, 20);
            this.panel_MarketFutures.TabIndex = 38;
            // 
            // label_MarketFutures
            // 
            this.label_MarketFutures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_MarketFutures.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.label_MarketFutures.ForeColor = System.Drawing.Color.White;
            this.label_MarketFutures.Location = new System.Drawing.Point(0, 0);
            this.label_MarketFutures.Name = "label_MarketFutures";
            this.label_MarketFutures.Size = new System.Drawing.Size(68, 20);
            this.label_MarketFutures.TabIndex = 26;
            this.label_MarketFutures.Text = "期货行情";
            this.label_MarketFutures.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_MarketFutures.MouseEnter += new System.EventHandler(this.label_MouseEnter);
            this.label_MarketFutures.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // panel_MarketStockCN
            // 
            this.panel_MarketStockCN.BackColor = System.Drawing.Color.Transparent;
            this.panel_MarketStockCN.Controls.Add(this.label_MarketStockCN);
            this.panel_MarketStockCN.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_MarketStockCN.Location = new System.Drawing.Point(0, 20);
            this.panel_MarketStockCN.Margin = new System.Windows.Forms.Padding(0);
            this.panel_MarketStockCN.Name = "panel_MarketStockCN";
            this.panel_MarketStockCN.Size = new System.Drawing.Size(68, 20);
            this.panel_MarketStockCN.TabIndex = 37;
            // 
            // label_MarketStockCN
            // 
            this.label_MarketStockCN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_MarketStockCN.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_MarketStockCN.ForeColor = System.Drawing.Color.White;
            this.label_MarketStockCN.Location = new System.Drawing.Point(0, 0);
            this.label_MarketStockCN.Name = "label_MarketStockCN";
            this.label_MarketStockCN.Size = new System.Drawing.Size(68, 20);
            this.label_MarketStockCN.TabIndex = 26;
            this.label_MarketStockCN.Text = "沪深行情";
            this.label_MarketStockCN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_MarketStockCN.MouseEnter += new System.EventHandler(this.label_MouseEnter);
            this.label_MarketStockCN.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // panel_MarketStockHA
            // 
            this.panel_MarketStockHA.BackColor = System.Drawing.Color.Transparent;
            this.panel_MarketStockHA.Controls.Add(this.label_MarketStockHA);
            this.panel_MarketStockHA.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_MarketStockHA.Location = new System.Drawing.Point(0, 0);
            this.panel_MarketStockHA.Margin = new System.Windows.Forms.Padding(0);
            this.panel_MarketStockHA.Name = "panel_MarketStockHA";
            this.panel_MarketStockHA.Size = new System.Drawing.Size(68, 20);
            this.panel_MarketStockHA.TabIndex = 36;
            // 
            // label_MarketStockHA
            // 
            this.label_MarketStockHA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_MarketStockHA.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_MarketStockHA.ForeColor = System.Drawing.Color.White;
            this.label_MarketStockHA.Location = new System.Drawing.Point(0, 0);
            this.label_MarketStockHA.Name = "label_MarketStockHA";
            this.label_MarketStockHA.Size = new System.Drawing.Size(68, 20);
            this.label_MarketStockHA.TabIndex = 26;
            this.label_MarketStockHA.Text = "股票行情";
            this.label_MarketStockHA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_MarketStockHA.MouseEnter += new System.EventHandler(this.label_MouseEnter);
            this.label_MarketStockHA.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // panel_Title
            // 
            this.panel_Title.BackColor = System.Drawing.Color.Transparent;
            this.panel_Title.Controls.Add(this.panel_MainQuickIOC);
            this.panel_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Title.ForeColor = System.Drawing.Color.Silver;
            this.panel_Title.Location = new System.Drawing.Point(0, 0);
            this.panel_Title.Name = "panel_Title";
            this.panel_Title.Size = new System.Drawing.Size(400, 45);
            this.panel_Title.TabIndex = 1;
            // 
            // panel_MainQuickIOC
            // 
            this.panel_MainQuickIOC.BackColor = System.Drawing.Color.Transparent;
            this.panel_MainQuickIOC.Controls.Add(this.panel_stockCN);
            this.panel_MainQuickIOC.Controls.Add(this.panel_Login);
            this.panel_MainQuickIOC.Controls.Add(this.panel_SystemMenu);
            this.panel_MainQuickIOC.Controls.Add(this.panel_infomationIOC_lbl);
            this.panel_MainQuickIOC.Controls.Add(this.panel_IOC_market);
            this.panel_MainQuickIOC.Controls.Add(this.panel_IOC_trade);
            this.panel_MainQuickIOC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_MainQuickIOC.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_MainQuickIOC.ForeColor = System.Drawing.Color.Silver;
            this.panel_MainQuickIOC.Location = new System.Drawing.Point(0, 0);
            this.panel_MainQuickIOC.Margin = new System.Windows.Forms.Padding(0);
            this.panel_MainQuickIOC.Name = "panel_MainQuickIOC";
            this.panel_MainQuickIOC.Size = new System.Drawing.Size(400, 45);
            this.panel_MainQuickIOC.TabIndex = 28;
            // 
            // panel_stockCN
            // 
            this.panel_stockCN.BorderColor = System.Drawing.Color.White;
            this.panel_stockCN.BorderWidth = 0;
            this.panel_stockCN.Controls.Add(this.lbl_currencyValue);
            this.panel_stockCN.Controls.Add(this.lbl_currency);
            this.panel_stockCN.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_stockCN.DownBorderFlag = false;
            this.panel_stockCN.LeftBorderFlag = false;
            this.panel_stockCN.Location = new System.Drawing.Point(321, 0);
            this.panel_stockCN.Margin = new System.Windows.Forms.Padding(0);
            this.panel_stockCN.Name = "panel_stockCN";
            this.panel_stockCN.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.panel_stockCN.RightBorderFlag = true;
            this.panel_stockCN.Size = new System.Drawing.Size(79, 45);
            this.panel_stockCN.TabIndex = 30;
            this.panel_stockCN.UpBorderFlag = false;
            // 
            // lbl_currencyValue
            // 
            this.lbl_currencyValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_currencyValue.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbl_currencyValue.ForeColor = System.Drawing.Color.Transparent;
            this.lbl_currencyValue.Location = new System.Drawing.Point(0, 24);
            this.lbl_currencyValue.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_currencyValue.Name = "lbl_currencyValue";
            this.lbl_currencyValue.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_currencyValue.Size = new System.Drawing.Size(79, 21);
            this.lbl_currencyValue.TabIndex = 2;
            this.lbl_currencyValue.Text = "RMB";
            this.lbl_currencyValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_currency
            // 
            this.lbl_currency.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_currency.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbl_currency.ForeColor = System.Drawing.Color.Transparent;
            this.lbl_currency.Location = new System.Drawing.Point(0, 2);
            this.lbl_currency.Name = "lbl_currency";
            this.lbl_currency.Size = new System.Drawing.Size(79, 22);
            this.lbl_currency.TabIndex = 3;
            this.lbl_currency.Text = "货币";
            this.lbl_currency.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_Login
            // 
            this.panel_Login.Controls.Add(this.panel_importentNotice_pic);
            this.panel_Login.Controls.Add(this.label_Login);
            this.panel_Login.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_Login.Location = new System.Drawing.Point(240, 0);
            this.panel_Login.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Login.Name = "panel_Login";
            this.panel_Login.Size = new System.Drawing.Size(60, 45);
            this.panel_Login.TabIndex = 7;
            // 
            // panel_importentNotice_pic
            // 
            this.panel_importentNotice_pic.Controls.Add(this.pictureBox_importentNotice);
            this.panel_importentNotice_pic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_importentNotice_pic.Location = new System.Drawing.Point(0, 0);
            this.panel_importentNotice_pic.Margin = new System.Windows.Forms.Padding(0);
            this.panel_importentNotice_pic.Name = "panel_importentNotice_pic";
            this.panel_importentNotice_pic.Size = new System.Drawing.Size(60, 29);
            this.panel_importentNotice_pic.TabIndex = 40;
            this.panel_importentNotice_pic.MouseEnter += new System.EventHandler(this.panel_IOC_MouseEnter);
            this.panel_importentNotice_pic.MouseLeave += new System.EventHandler(this.panel_IOC_MouseLeave);
            // 
            // pictureBox_importentNotice
            // 
            this.pictureBox_importentNotice.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_importentNotice.Image")));
            this.pictureBox_importentNotice.Location = new System.Drawing.Point(18, 8);
            this.pictureBox_importentNotice.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_importentNotice.Name = "pictureBox_importentNotice";
            this.pictureBox_importentNotice.Size = new System.Drawing.Size(20, 20);
            this.pictureBox_importentNotice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_importentNotice.TabIndex = 1;
            this.pictureBox_importentNotice.TabStop = false;
            this.pictureBox_importentNotice.MouseEnter += new System.EventHandler(this.pictureBox_IOC_MouseEnter);
            this.pictureBox_importentNotice.MouseLeave += new System.EventHandler(this.pictureBox_IOC_MouseLeave);
            // 
            // label_Login
            // 
            this.label_Login.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_Login.Location = new System.Drawing.Point(0, 29);
            this.label_Login.Name = "label_Login";
            this.label_Login.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.label_Login.Size = new System.Drawing.Size(60, 16);
            this.label_Login.TabIndex = 1;
            this.label_Login.Text = "重要申明";
            this.label_Login.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_Login.MouseEnter += new System.EventHandler(this.label_IOC_MouseEnter);
            this.label_Login.MouseLeave += new System.EventHandler(this.label_IOC_MouseLeave);
            // 
            // panel_SystemMenu
            // 
            this.panel_SystemMenu.Controls.Add(this.panel_IOC_easyorder_pic);
            this.panel_SystemMenu.Controls.Add(this.label_IOC_SystemMenu);
            this.panel_SystemMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_SystemMenu.Location = new System.Drawing.Point(180, 0);
            this.panel_SystemMenu.Margin = new System.Windows.Forms.Padding(0);
            this.panel_SystemMenu.Name = "panel_SystemMenu";
            this.panel_SystemMenu.Size = new System.Drawing.Size(60, 45);
            this.panel_SystemMenu.TabIndex = 5;
            // 
            // panel_IOC_easyorder_pic
            // 
            this.panel_IOC_easyorder_pic.Controls.Add(this.pictureBox_IOC_easyorder);
            this.panel_IOC_easyorder_pic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_IOC_easyorder_pic.Location = new System.Drawing.Point(0, 0);
            this.panel_IOC_easyorder_pic.Margin = new System.Windows.Forms.Padding(0);
            this.panel_IOC_easyorder_pic.Name = "panel_IOC_easyorder_pic";
            this.panel_IOC_easyorder_pic.Size = new System.Drawing.Size(60, 29);
            this.panel_IOC_easyorder_pic.TabIndex = 39;
            this.panel_IOC_easyorder_pic.MouseEnter += new System.EventHandler(this.panel_IOC_MouseEnter);
            this.panel_IOC_easyorder_pic.MouseLeave += new System.EventHandler(this.panel_IOC_MouseLeave);
            // 
            // pictureBox_IOC_easyorder
            // 
            this.pictureBox_IOC_easyorder.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_IOC_easyorder.Image")));
            this.pictureBox_IOC_easyorder.Location = new System.Drawing.Point(18, 8);
            this.pictureBox_IOC_easyorder.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_IOC_easyorder.Name = "pictureBox_IOC_easyorder";
            this.pictureBox_IOC_easyorder.Size = new System.Drawing.Size(20, 20);
            this.pictureBox_IOC_easyorder.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_IOC_easyorder.TabIndex = 1;
            this.pictureBox_IOC_easyorder.TabStop = false;
            this.pictureBox_IOC_easyorder.MouseEnter += new System.EventHandler(this.pictureBox_IOC_MouseEnter);
            this.pictureBox_IOC_easyorder.MouseLeave += new System.EventHandler(this.pictureBox_IOC_MouseLeave);
            // 
            // label_IOC_SystemMenu
            // 
            this.label_IOC_SystemMenu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_IOC_SystemMenu.Location = new System.Drawing.Point(0, 29);
            this.label_IOC_SystemMenu.Name = "label_IOC_SystemMenu";
            this.label_IOC_SystemMenu.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.label_IOC_SystemMenu.Size = new System.Drawing.Size(60, 16);
            this.label_IOC_SystemMenu.TabIndex = 1;
            this.label_IOC_SystemMenu.Text = "便捷下单";
            this.label_IOC_SystemMenu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_IOC_SystemMenu.MouseEnter += new System.EventHandler(this.label_IOC_MouseEnter);
            this.label_IOC_SystemMenu.MouseLeave += new System.EventHandler(this.label_IOC_MouseLeave);
            // 
            // panel_infomationIOC_lbl
            // 
            this.panel_infomationIOC_lbl.Controls.Add(this.panel_IOC_clickorder_pic);
            this.panel_infomationIOC_lbl.Controls.Add(this.label_IOC_infomation);
            this.panel_infomationIOC_lbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_infomationIOC_lbl.Location = new System.Drawing.Point(120, 0);
            this.panel_infomationIOC_lbl.Margin = new System.Windows.Forms.Padding(0);
            this.panel_infomationIOC_lbl.Name = "panel_infomationIOC_lbl";
            this.panel_infomationIOC_lbl.Size = new System.Drawing.Size(60, 45);
            this.panel_infomationIOC_lbl.TabIndex = 2;
            // 
            // panel_IOC_clickorder_pic
            // 
            this.panel_IOC_clickorder_pic.Controls.Add(this.pictureBox_IOC_clickorder);
            this.panel_IOC_clickorder_pic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_IOC_clickorder_pic.Location = new System.Drawing.Point(0, 0);
            this.panel_IOC_clickorder_pic.Margin = new System.Windows.Forms.Padding(0);
            this.panel_IOC_clickorder_pic.Name = "panel_IOC_clickorder_pic";
            this.panel_IOC_clickorder_pic.Size = new System.Drawing.Size(60, 29);
            this.panel_IOC_clickorder_pic.TabIndex = 38;
            this.panel_IOC_clickorder_pic.MouseEnter += new System.EventHandler(this.panel_IOC_MouseEnter);
            this.panel_IOC_clickorder_pic.MouseLeave += new System.EventHandler(this.panel_IOC_MouseLeave);
            // 
            // pictureBox_IOC_clickorder
            // 
            this.pictureBox_IOC_clickorder.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_IOC_clickorder.Image")));
            this.pictureBox_IOC_clickorder.Location = new System.Drawing.Point(18, 8);
            this.pictureBox_IOC_clickorder.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_IOC_clickorder.Name = "pictureBox_IOC_clickorder";
            this.pictureBox_IOC_clickorder.Size = new System.Drawing.Size(20, 20);
            this.pictureBox_IOC_clickorder.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_IOC_clickorder.TabIndex = 1;
            this.pictureBox_IOC_clickorder.TabStop = false;
            this.pictureBox_IOC_clickorder.MouseEnter += new System.EventHandler(this.pictureBox_IOC_MouseEnter);
            this.pictureBox_IOC_clickorder.MouseLeave += new System.EventHandler(this.pictureBox_IOC_MouseLeave);
            // 
            // label_IOC_infomation
            // 
            this.label_IOC_infomation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_IOC_infomation.Location = new System.Drawing.Point(0, 29);
            this.label_IOC_infomation.Name = "label_IOC_infomation";
            this.label_IOC_infomation.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.label_IOC_infomation.Size = new System.Drawing.Size(60, 16);
            this.label_IOC_infomation.TabIndex = 1;
            this.label_IOC_infomation.Text = "点价下单";
            this.label_IOC_infomation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_IOC_infomation.MouseEnter += new System.EventHandler(this.label_IOC_MouseEnter);
            this.label_IOC_infomation.MouseLeave += new System.EventHandler(this.label_IOC_MouseLeave);
            // 
            // panel_IOC_market
            // 
            this.panel_IOC_market.Controls.Add(this.panel_IOC_market_pic);
            this.panel_IOC_market.Controls.Add(this.label_IOC_market);
            this.panel_IOC_market.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_IOC_market.Location = new System.Drawing.Point(60, 0);
            this.panel_IOC_market.Margin = new System.Windows.Forms.Padding(0);
            this.panel_IOC_market.Name = "panel_IOC_market";
            this.panel_IOC_market.Size = new System.Drawing.Size(60, 45);
            this.panel_IOC_market.TabIndex = 1;
            // 
            // panel_IOC_market_pic
            // 
            this.panel_IOC_market_pic.Controls.Add(this.pictureBox_IOC_market);
            this.panel_IOC_market_pic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_IOC_market_pic.Location = new System.Drawing.Point(0, 0);
            this.panel_IOC_market_pic.Margin = new System.Windows.Forms.Padding(0);
            this.panel_IOC_market_pic.Name = "panel_IOC_market_pic";
            this.panel_IOC_market_pic.Size = new System.Drawing.Size(60, 29);
            this.panel_IOC_market_pic.TabIndex = 37;
            this.panel_IOC_market_pic.MouseEnter += new System.EventHandler(this.panel_IOC_MouseEnter);
            this.panel_IOC_market_pic.MouseLeave += new System.EventHandler(this.panel_IOC_MouseLeave);
            // 
            // pictureBox_IOC_market
            // 
            this.pictureBox_IOC_market.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_IOC_market.Image")));
            this.pictureBox_IOC_market.Location = new System.Drawing.Point(18, 8);
            this.pictureBox_IOC_market.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_IOC_market.Name = "pictureBox_IOC_market";
            this.pictureBox_IOC_market.Size = new System.Drawing.Size(20, 20);
            this.pictureBox_IOC_market.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_IOC_market.TabIndex = 1;
            this.pictureBox_IOC_market.TabStop = false;
            this.pictureBox_IOC_market.MouseEnter += new System.EventHandler(this.pictureBox_IOC_MouseEnter);
            this.pictureBox_IOC_market.MouseLeave += new System.EventHandler(this.pictureBox_IOC_MouseLeave);
            // 
            // label_IOC_market
            // 
            this.label_IOC_market.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_IOC_market.Location = new System.Drawing.Point(0, 29);
            this.label_IOC_market.Name = "label_IOC_market";
            this.label_IOC_market.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.label_IOC_market.Size = new System.Drawing.Size(60, 16);
            this.label_IOC_market.TabIndex = 1;
            this.label_IOC_market.Text = "市场";
            this.label_IOC_market.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_IOC_market.MouseEnter += new System.EventHandler(this.label_IOC_MouseEnter);
            this.label_IOC_market.MouseLeave += new System.EventHandler(this.label_IOC_MouseLeave);
            // 
            // panel_IOC_trade
            // 
            this.panel_IOC_trade.Controls.Add(this.panel_IOC_trade_pic);
            this.panel_IOC_trade.Controls.Add(this.label_IOC_trade);
            this.panel_IOC_trade.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_IOC_trade.Location = new System.Drawing.Point(0, 0);
            this.panel_IOC_trade.Margin = new System.Windows.Forms.Padding(0);
            this.panel_IOC_trade.Name = "panel_IOC_trade";
            this.panel_IOC_trade.Size = new System.Drawing.Size(60, 45);
            this.panel_IOC_trade.TabIndex = 0;
            // 
            // panel_IOC_trade_pic
            // 
            this.panel_IOC_trade_pic.Controls.Add(this.pictureBox_IOC_trade);
            this.panel_IOC_trade_pic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_IOC_trade_pic.Location = new System.Drawing.Point(0, 0);
            this.panel_IOC_trade_pic.Name = "panel_IOC_trade_pic";
            this.panel_IOC_trade_pic.Size = new System.Drawing.Size(60, 29);
            this.panel_IOC_trade_pic.TabIndex = 36;
            this.panel_IOC_trade_pic.MouseEnter += new System.EventHandler(this.panel_IOC_MouseEnter);
            this.panel_IOC_trade_pic.MouseLeave += new System.EventHandler(this.panel_IOC_MouseLeave);
            // 
            // pictureBox_IOC_trade
            // 
            this.pictureBox_IOC_trade.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_IOC_trade.Image")));
            this.pictureBox_IOC_trade.Location = new System.Drawing.Point(18, 8);
            this.pictureBox_IOC_trade.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_IOC_trade.Name = "pictureBox_IOC_trade";
            this.pictureBox_IOC_trade.Size = new System.Drawing.Size(20, 20);
            this.pictureBox_IOC_trade.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_IOC_trade.TabIndex = 1;
            this.pictureBox_IOC_trade.TabStop = false;
            this.pictureBox_IOC_trade.MouseEnter += new System.EventHandler(this.pictureBox_IOC_MouseEnter);
            this.pictureBox_IOC_trade.MouseLeave += new System.EventHandler(this.pictureBox_IOC_MouseLeave);
            // 
            // label_IOC_trade
            // 
            this.label_IOC_trade.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_IOC_trade.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_IOC_trade.Location = new System.Drawing.Point(0, 29);
            this.label_IOC_trade.Name = "label_IOC_trade";
            this.label_IOC_trade.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.label_IOC_trade.Size = new System.Drawing.Size(60, 16);
            this.label_IOC_trade.TabIndex = 1;
            this.label_IOC_trade.Text = "交易";
            this.label_IOC_trade.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_IOC_trade.MouseEnter += new System.EventHandler(this.label_IOC_MouseEnter);
            this.label_IOC_trade.MouseLeave += new System.EventHandler(this.label_IOC_MouseLeave);
            // 
            // FormStyleSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(648, 462);
            this.Controls.Add(this.panel_mainBack);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStyleSet";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "自定义风格设置";
            this.ToolTipText = "";
            this.Load += new System.EventHandler(this.FormStyleSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDemo)).EndInit();
            this.panel_mainBack.ResumeLayout(false);
            this.panel_right.ResumeLayout(false);
            this.panel_set.ResumeLayout(false);
            this.panel_set.PerformLayout();
            this.tableLayoutPanel_setItems.ResumeLayout(false);
            this.pnlDgvFont.ResumeLayout(false);
            this.pnlDgvRowHeight.ResumeLayout(false);
            this.panel_Left.ResumeLayout(false);
            this.panel_Left.PerformLayout();
            this.panel_market.ResumeLayout(false);
            this.panel_hangqingdatagrid.ResumeLayout(false);
            this.panel_hangqingTab.ResumeLayout(false);
            this.tabControlEx_hangqing.ResumeLayout(false);
            this.panel_Container.ResumeLayout(false);
            this.panel_pic_tick.ResumeLayout(false);
            this.panel_pic_minute.ResumeLayout(false);
            this.panel_pic_kline.ResumeLayout(false);
            this.panel_MarketSelf.ResumeLayout(false);
            this.panel_MarketFutures.ResumeLayout(false);
            this.panel_MarketStockCN.ResumeLayout(false);
            this.panel_MarketStockHA.ResumeLayout(false);
            this.panel_Title.ResumeLayout(false);
            this.panel_MainQuickIOC.ResumeLayout(false);
            this.panel_stockCN.ResumeLayout(false);
            this.panel_Login.ResumeLayout(false);
            this.panel_importentNotice_pic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_importentNotice)).EndInit();
            this.panel_SystemMenu.ResumeLayout(false);
            this.panel_IOC_easyorder_pic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_IOC_easyorder)).EndInit();
            this.panel_infomationIOC_lbl.ResumeLayout(false);
            this.panel_IOC_clickorder_pic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_IOC_clickorder)).EndInit();
            this.panel_IOC_market.ResumeLayout(false);
            this.panel_IOC_market_pic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_IOC_market)).EndInit();
            this.panel_IOC_trade.ResumeLayout(false);
            this.panel_IOC_trade_pic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_IOC_trade)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel_mainBack;
        private System.Windows.Forms.Panel panel_Title;
        private System.Windows.Forms.Panel panel_Left;
        private System.Windows.Forms.Panel panel_right;
        private System.Windows.Forms.Panel panel_market;
        private System.Windows.Forms.Panel panel_hangqingTab;
        private System.Windows.Forms.Panel panel_hangqingdatagrid;
        private BaseLib.TabControlEx tabControlEx_hangqing;
        private System.Windows.Forms.TabPage tabPage_hangqing;
        private System.Windows.Forms.TabPage tabPage_search;
        System.Windows.Forms.Panel panel_set;
        private System.Windows.Forms.Label lblColor1;
        private System.Windows.Forms.Label lblCellHeight;
        private System.Windows.Forms.Label lblCat;
        private BaseLib.ZDButton btn_Cancel;
        private BaseLib.ZDButton btn_Set;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblColor13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblColor11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblColor10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblColor9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblColor8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblColor7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblColor6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblColor5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblColor3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblColor2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblColor14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblColor12;
        private System.Windows.Forms.Panel panel_MainQuickIOC;
        private System.Windows.Forms.Panel panel_Login;
        private System.Windows.Forms.Panel panel_importentNotice_pic;
        System.Windows.Forms.PictureBox pictureBox_importentNotice;
        private System.Windows.Forms.Label label_Login;
        private System.Windows.Forms.Panel panel_SystemMenu;
        private System.Windows.Forms.Panel panel_IOC_easyorder_pic;
        System.Windows.Forms.PictureBox pictureBox_IOC_easyorder;
        private System.Windows.Forms.Label label_IOC_SystemMenu;
        private System.Windows.Forms.Panel panel_infomationIOC_lbl;
        private System.Windows.Forms.Panel panel_IOC_clickorder_pic;
        System.Windows.Forms.PictureBox pictureBox_IOC_clickorder;
        private System.Windows.Forms.Label label_IOC_infomation;
        private System.Windows.Forms.Panel panel_IOC_market;
        private System.Windows.Forms.Panel panel_IOC_market_pic;
        System.Windows.Forms.PictureBox pictureBox_IOC_market;
        private System.Windows.Forms.Label label_IOC_market;
        private System.Windows.Forms.Panel panel_IOC_trade;
        private System.Windows.Forms.Panel panel_IOC_trade_pic;
        System.Windows.Forms.PictureBox pictureBox_IOC_trade;
        private System.Windows.Forms.Label label_IOC_trade;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblColor4;
        private System.Windows.Forms.Label lblFontSize;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_setItems;
        private BaseLib.ZDButton btn_Default;
        private BaseLib.ZDButton btn_reSet;
        private BaseLib.ZDComboBoxBack cmbCellHeight;
        private BaseLib.PanelWithCustomBorder panel_Container;
        private System.Windows.Forms.Panel panel_MarketStockHA;
        private System.Windows.Forms.Label label_MarketStockHA;
        private System.Windows.Forms.Panel panel_MarketStockCN;
        private System.Windows.Forms.Label label_MarketStockCN;
        private System.Windows.Forms.Panel panel_MarketFutures;
        private System.Windows.Forms.Label label_MarketFutures;
        private System.Windows.Forms.Panel panel_MarketSelf;
        private System.Windows.Forms.Label label_MarketSelf;
        private System.Windows.Forms.Panel panel_pic_kline;
        private System.Windows.Forms.Label label_pic_kline;
        private System.Windows.Forms.Panel panel_pic_minute;
        private System.Windows.Forms.Label label_pic_minute;
        private System.Windows.Forms.Panel panel_pic_tick;
        private System.Windows.Forms.Label label_pic_tick;
        private System.Windows.Forms.Label labelfontColor;
        private BaseLib.PanelWithCustomBorder panel_stockCN;
        private System.Windows.Forms.Label lbl_currencyValue;
        private System.Windows.Forms.Label lbl_currency;
        private System.Windows.Forms.Label label_TitlebarView;
        private BaseLib.ZDComboBoxBack cmbfontSize;
        private System.Windows.Forms.Label lblColor15;
        private System.Windows.Forms.Label label_Titlebar;
        private System.Windows.Forms.Panel pnlDgvFont;
        private System.Windows.Forms.Panel pnlDgvRowHeight;
        private System.Windows.Forms.Label lblColor16;
        private System.Windows.Forms.Label label_Disable;
        private System.Windows.Forms.Label label_DisableView;

    }
}
