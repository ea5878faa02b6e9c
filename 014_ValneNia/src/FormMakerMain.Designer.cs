namespace ValneNia
{
    partial class FormMakerMain
    {
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMakerMain));
            this.dgv_StrategyList = new BaseLib.DoubleBufferDataGridView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel_topLeft = new BaseLib.PanelWithCustomBorder();
            this.tab_makerList = new BaseLib.TabControlEx();
            this.tabPage_makerList = new System.Windows.Forms.TabPage();
            this.splitter_market = new System.Windows.Forms.Splitter();
            this.dgv_detailMarketList = new BaseLib.DoubleBufferDataGridView();
            this.panel_OrderListContainer = new BaseLib.PanelWithCustomBorder();
            this.panel_orderListDetail = new BaseLib.PanelWithCustomBorder();
            this.btnModify = new BaseLib.ZDButton();
            this.btnCancelAll = new BaseLib.ZDButton();
            this.btnCancelSelected = new BaseLib.ZDButton();
            this.tab_makerOrderDetail = new BaseLib.TabControlEx();
            this.tabPage_OrderListDetail = new System.Windows.Forms.TabPage();
            this.dgv_OrderListDetail = new BaseLib.DoubleBufferDataGridView();
            this.tab_trade = new BaseLib.TabControlEx();
            this.tabPage_Trade = new System.Windows.Forms.TabPage();
            this.panel_strategyTrade = new BaseLib.PanelWithCustomBorder();
            this.fundItemDisplayControl1 = new ValneNia.UserControls.FundItemDisplayControl();
            this.panel3 = new BaseLib.PanelWithCustomBorder();
            this.btn_stop = new BaseLib.ZDButton();
            this.panel_strategy_operation = new System.Windows.Forms.Panel();
            this.linkLabel_ModifyStrategy = new System.Windows.Forms.LinkLabel();
            this.linkLabel_AddStrategy = new System.Windows.Forms.LinkLabel();
            this.btn_start = new BaseLib.ZDButton();
            this.panelWithCustomBorder1 = new BaseLib.PanelWithCustomBorder();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_stock = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label_msg2 = new System.Windows.Forms.Label();
            this.panel_futures = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label_msg1 = new System.Windows.Forms.Label();
            this.panel_FormStrategy1 = new System.Windows.Forms.Panel();
            this.label_difference = new System.Windows.Forms.Label();
            this.label_strategyName = new System.Windows.Forms.Label();
            this.panel_loginInfo = new BaseLib.PanelWithCustomBorder();
            this.panel_maker_loginInfo_stock = new BaseLib.PanelWithCustomBorder();
            this.panelWithCustomBorder10 = new BaseLib.PanelWithCustomBorder();
            this.panel_tradeState_in = new BaseLib.PanelWithCustomBorder();
            this.linkLabel_login_stock = new System.Windows.Forms.LinkLabel();
            this.label_loginIn = new System.Windows.Forms.Label();
            this.label_stock = new System.Windows.Forms.Label();
            this.panel_strategyMarket_loginInfo_out = new BaseLib.PanelWithCustomBorder();
            this.panelWithCustomBorder9 = new BaseLib.PanelWithCustomBorder();
            this.panel_tradeState_out = new BaseLib.PanelWithCustomBorder();
            this.linkLabel_loginOut = new System.Windows.Forms.LinkLabel();
            this.label_loginOut = new System.Windows.Forms.Label();
            this.label_futures = new System.Windows.Forms.Label();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.panel_bottom_holdFill = new BaseLib.PanelWithCustomBorder();
            this.tabControl1 = new BaseLib.TabControlEx();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tab_FillList = new BaseLib.TabControlEx();
            this.tabPage_fillOut = new System.Windows.Forms.TabPage();
            this.tab_fill_out = new BaseLib.TabControlEx();
            this.tabPage_fill_out_total = new System.Windows.Forms.TabPage();
            this.dgv_fill_out_total = new BaseLib.DoubleBufferDataGridView();
            this.tabPage_fill_out_detail = new System.Windows.Forms.TabPage();
            this.dgv_fill_out_detail = new BaseLib.DoubleBufferDataGridView();
            this.tabPage_fill_stock = new System.Windows.Forms.TabPage();
            this.tab_fill_stock = new BaseLib.TabControlEx();
            this.tabPage_fill_stockhk = new System.Windows.Forms.TabPage();
            this.dgv_fill_stockhk = new BaseLib.DoubleBufferDataGridView();
            this.splitter_hold_fill = new System.Windows.Forms.Splitter();
            this.panel_hold = new System.Windows.Forms.Panel();
            this.btnCounterPingCang = new BaseLib.ZDButton();
            this.btnMarketPingCang = new BaseLib.ZDButton();
            this.tab_HoldList = new BaseLib.TabControlEx();
            this.tabPage_holdOut = new System.Windows.Forms.TabPage();
            this.dgv_holdList_out = new BaseLib.DoubleBufferDataGridView();
            this.tabPage_hold_stock = new System.Windows.Forms.TabPage();
            this.tab_hold_stock = new BaseLib.TabControlEx();
            this.tabPage_hold_stockhk = new System.Windows.Forms.TabPage();
            this.dgv_holdList_stock = new BaseLib.DoubleBufferDataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.splitter_RunLog = new System.Windows.Forms.Splitter();
            this.panel_RunLog = new BaseLib.PanelWithCustomBorder();
            this.chk_ShowFirstRow = new BaseLib.ZDCheckBoxEX();
            this.tab_StrategyRunLog = new BaseLib.TabControlEx();
            this.tabPage_StrategyRunLog = new System.Windows.Forms.TabPage();
            this.dgv_RunLog = new BaseLib.DoubleBufferDataGridView();
            this.panel_runlog_showhideContainer = new BaseLib.PanelWithCustomBorder();
            this.panel_runLogShowHide = new System.Windows.Forms.Panel();
            this.pic_HideLog = new System.Windows.Forms.PictureBox();
            this.pic_ShowLog = new System.Windows.Forms.PictureBox();
            this.panel_top = new System.Windows.Forms.Panel();
            this.pictureBox_tip = new System.Windows.Forms.PictureBox();
            this.panel_left = new BaseLib.PanelWithCustomBorder();
            this.panel_strategy_leftMenu_tip = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label_tip = new System.Windows.Forms.Label();
            this.panel_strategy_leftMenu_help = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.label_help = new System.Windows.Forms.Label();
            this.panel_strategy_leftMenu_checkdata = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label_checkdata = new System.Windows.Forms.Label();
            this.panel_strategy_leftMenu_export = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.label_strategyExport = new System.Windows.Forms.Label();
            this.panel_strategy_leftMenu_import = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label_strategyImport = new System.Windows.Forms.Label();
            this.panel_strategy_leftMenu_tradeTime = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label_tradeTime = new System.Windows.Forms.Label();
            this.panel_strategy_leftMenu_set = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label_strategySet = new System.Windows.Forms.Label();
            this.panel_strategy_leftMenu_account = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label_account = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_StrategyList)).BeginInit();
            this.panel_topLeft.SuspendLayout();
            this.tab_makerList.SuspendLayout();
            this.tabPage_makerList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_detailMarketList)).BeginInit();
            this.panel_OrderListContainer.SuspendLayout();
            this.panel_orderListDetail.SuspendLayout();
            this.tab_makerOrderDetail.SuspendLayout();
            this.tabPage_OrderListDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_OrderListDetail)).BeginInit();
            this.tab_trade.SuspendLayout();
            this.tabPage_Trade.SuspendLayout();
            this.panel_strategyTrade.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel_strategy_operation.SuspendLayout();
            this.panelWithCustomBorder1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_stock.SuspendLayout();
            this.panel_futures.SuspendLayout();
            this.panel_FormStrategy1.SuspendLayout();
            this.panel_loginInfo.SuspendLayout();
            this.panel_maker_loginInfo_stock.SuspendLayout();
            this.panelWithCustomBorder10.SuspendLayout();
            this.panel_strategyMarket_loginInfo_out.SuspendLayout();
            this.panelWithCustomBorder9.SuspendLayout();
            this.panel_bottom_holdFill.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tab_FillList.SuspendLayout();
            this.tabPage_fillOut.SuspendLayout();
            this.tab_fill_out.SuspendLayout();
            this.tabPage_fill_out_total.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_fill_out_total)).BeginInit();
            this.tabPage_fill_out_detail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_fill_out_detail)).BeginInit();
            this.tabPage_fill_stock.SuspendLayout();
            this.tab_fill_stock.SuspendLayout();
            this.tabPage_fill_stockhk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_fill_stockhk)).BeginInit();
            this.panel_hold.SuspendLayout();
            this.tab_HoldList.SuspendLayout();
            this.tabPage_holdOut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_holdList_out)).BeginInit();
            this.tabPage_hold_stock.SuspendLayout();
            this.tab_hold_stock.SuspendLayout();
            this.tabPage_hold_stockhk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_holdList_stock)).BeginInit();
            this.panel_RunLog.SuspendLayout();
            this.tab_StrategyRunLog.SuspendLayout();
            this.tabPage_StrategyRunLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_RunLog)).BeginInit();
            this.panel_runlog_showhideContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_HideLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ShowLog)).BeginInit();
            this.panel_top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_tip)).BeginInit();
            this.panel_left.SuspendLayout();
            this.panel_strategy_leftMenu_tip.SuspendLayout();
            this.panel_strategy_leftMenu_help.SuspendLayout();
            this.panel_strategy_leftMenu_checkdata.SuspendLayout();
            this.panel_strategy_leftMenu_export.SuspendLayout();
            this.panel_strategy_leftMenu_import.SuspendLayout();
            this.panel_strategy_leftMenu_tradeTime.SuspendLayout();
            this.panel_strategy_leftMenu_set.SuspendLayout();
            this.panel_strategy_leftMenu_account.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv_StrategyList
            // 
            this.dgv_StrategyList.brush_back_data = System.Drawing.Color.Empty;
            this.dgv_StrategyList.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_StrategyList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_StrategyList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_StrategyList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_StrategyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_StrategyList.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgv_StrategyList.Location = new System.Drawing.Point(0, 0);
            this.dgv_StrategyList.Margin = new System.Windows.Forms.Padding(0);
            this.dgv_StrategyList.Name = "dgv_StrategyList";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_StrategyList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_StrategyList.RowTemplate.Height = 23;
            this.dgv_StrategyList.Size = new System.Drawing.Size(431, 297);
            this.dgv_StrategyList.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 323);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(900, 2);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
            // 
            // panel_topLeft
            // 
            this.panel_topLeft.BorderColor = System.Drawing.Color.Silver;
            this.panel_topLeft.BorderWidth = 2;
            this.panel_topLeft.Controls.Add(this.tab_makerList);
            this.panel_topLeft.Controls.Add(this.splitter1);
            this.panel_topLeft.Controls.Add(this.panel_OrderListContainer);
            this.panel_topLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_topLeft.DownBorderFlag = false;
            this.panel_topLeft.LeftBorderFlag = false;
            this.panel_topLeft.Location = new System.Drawing.Point(0, 0);
            this.panel_topLeft.Name = "panel_topLeft";
            this.panel_topLeft.RightBorderFlag = false;
            this.panel_topLeft.Size = new System.Drawing.Size(900, 490);
            this.panel_topLeft.TabIndex = 3;
            this.panel_topLeft.UpBorderFlag = false;
            // 
            // tab_makerList
            // 
            this.tab_makerList.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tab_makerList.Border = System.Windows.Forms.AnchorStyles.Top;
            this.tab_makerList.Controls.Add(this.tabPage_makerList);
            this.tab_makerList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_makerList.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tab_makerList.IsDelayRefresh = false;
            this.tab_makerList.Location = new System.Drawing.Point(0, 0);
            this.tab_makerList.Margin = new System.Windows.Forms.Padding(0);
            this.tab_makerList.MouseWheelSwitch = false;
            this.tab_makerList.Name = "tab_makerList";
            this.tab_makerList.SelectedIndex = 0;
            this.tab_makerList.Size = new System.Drawing.Size(900, 323);
            this.tab_makerList.TabIndex = 1;
            // 
            // tabPage_makerList
            // 
            this.tabPage_makerList.Controls.Add(this.dgv_StrategyList);
            this.tabPage_makerList.Controls.Add(this.splitter_market);
            this.tabPage_makerList.Controls.Add(this.dgv_detailMarketList);
            this.tabPage_makerList.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_makerList.Location = new System.Drawing.Point(1, 25);
            this.tabPage_makerList.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_makerList.Name = "tabPage_makerList";
            this.tabPage_makerList.Size = new System.Drawing.Size(898, 297);
            this.tabPage_makerList.TabIndex = 0;
            this.tabPage_makerList.Text = "策略组合";
            this.tabPage_makerList.UseVisualStyleBackColor = true;
            // 
            // splitter_market
            // 
            this.splitter_market.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter_market.Location = new System.Drawing.Point(431, 0);
            this.splitter_market.Name = "splitter_market";
            this.splitter_market.Size = new System.Drawing.Size(2, 297);
            this.splitter_market.TabIndex = 4;
            this.splitter_market.TabStop = false;
            this.splitter_market.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_market_SplitterMoved);
            // 
            // dgv_detailMarketList
            // 
            this.dgv_detailMarketList.brush_back_data = System.Drawing.Color.Empty;
            this.dgv_detailMarketList.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_detailMarketList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_detailMarketList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_detailMarketList.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgv_detailMarketList.Dock = System.Windows.Forms.DockStyle.Right;
            this.dgv_detailMarketList.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgv_detailMarketList.Location = new System.Drawing.Point(433, 0);
            this.dgv_detailMarketList.Margin = new System.Windows.Forms.Padding(0);
            this.dgv_detailMarketList.Name = "dgv_detailMarketList";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_detailMarketList.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgv_detailMarketList.RowTemplate.Height = 23;
            this.dgv_detailMarketList.Size = new System.Drawing.Size(465, 297);
            this.dgv_detailMarketList.TabIndex = 5;
            // 
            // panel_OrderListContainer
            // 
            this.panel_OrderListContainer.BorderColor = System.Drawing.Color.Silver;
            this.panel_OrderListContainer.BorderWidth = 2;
            this.panel_OrderListContainer.Controls.Add(this.panel_orderListDetail);
            this.panel_OrderListContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_OrderListContainer.DownBorderFlag = false;
            this.panel_OrderListContainer.LeftBorderFlag = false;
            this.panel_OrderListContainer.Location = new System.Drawing.Point(0, 325);
            this.panel_OrderListContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panel_OrderListContainer.Name = "panel_OrderListContainer";
            this.panel_OrderListContainer.RightBorderFlag = false;
            this.panel_OrderListContainer.Size = new System.Drawing.Size(900, 165);
            this.panel_OrderListContainer.TabIndex = 3;
            this.panel_OrderListContainer.UpBorderFlag = false;
            // 
            // panel_orderListDetail
            // 
            this.panel_orderListDetail.BorderColor = System.Drawing.Color.Silver;
            this.panel_orderListDetail.BorderWidth = 2;
            this.panel_orderListDetail.Controls.Add(this.btnModify);
            this.panel_orderListDetail.Controls.Add(this.btnCancelAll);
            this.panel_orderListDetail.Controls.Add(this.btnCancelSelected);
            this.panel_orderListDetail.Controls.Add(this.tab_makerOrderDetail);
            this.panel_orderListDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_orderListDetail.DownBorderFlag = false;
            this.panel_orderListDetail.LeftBorderFlag = false;
            this.panel_orderListDetail.Location = new System.Drawing.Point(0, 0);
            this.panel_orderListDetail.Name = "panel_orderListDetail";
            this.panel_orderListDetail.RightBorderFlag = false;
            this.panel_orderListDetail.Size = new System.Drawing.Size(900, 165);
            this.panel_orderListDetail.TabIndex = 16;
            this.panel_orderListDetail.UpBorderFlag = false;
            // 
            // btnModify
            // 
            this.btnModify.alpha = 255;
            this.btnModify.arc = 2;
            this.btnModify.AutoSize = true;
            this.btnModify.BorderColor = System.Drawing.Color.Silver;
            this.btnModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnModify.DisabledBackColor = System.Drawing.Color.Black;
            this.btnModify.Location = new System.Drawing.Point(282, 1);
            this.btnModify.Margin = new System.Windows.Forms.Padding(0);
            this.btnModify.Name = "btnModify";
            this.btnModify.needDrawXuXian = false;
            this.btnModify.Size = new System.Drawing.Size(56, 22);
            this.btnModify.TabIndex = 46;
            this.btnModify.Text = "改 单";
            this.btnModify.UseVisualStyleBackColor = false;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnCancelAll
            // 
            this.btnCancelAll.alpha = 255;
            this.btnCancelAll.arc = 2;
            this.btnCancelAll.AutoSize = true;
            this.btnCancelAll.BorderColor = System.Drawing.Color.Silver;
            this.btnCancelAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelAll.DisabledBackColor = System.Drawing.Color.Black;
            this.btnCancelAll.Location = new System.Drawing.Point(201, 1);
            this.btnCancelAll.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancelAll.Name = "btnCancelAll";
            this.btnCancelAll.needDrawXuXian = false;
            this.btnCancelAll.Size = new System.Drawing.Size(56, 22);
            this.btnCancelAll.TabIndex = 41;
            this.btnCancelAll.Text = "撤全部";
            this.btnCancelAll.UseVisualStyleBackColor = false;
            this.btnCancelAll.Click += new System.EventHandler(this.btnCancelAll_Click);
            // 
            // btnCancelSelected
            // 
            this.btnCancelSelected.alpha = 255;
            this.btnCancelSelected.arc = 2;
            this.btnCancelSelected.AutoSize = true;
            this.btnCancelSelected.BorderColor = System.Drawing.Color.Silver;
            this.btnCancelSelected.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelSelected.DisabledBackColor = System.Drawing.Color.Black;
            this.btnCancelSelected.Location = new System.Drawing.Point(123, 1);
            this.btnCancelSelected.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancelSelected.Name = "btnCancelSelected";
            this.btnCancelSelected.needDrawXuXian = false;
            this.btnCancelSelected.Size = new System.Drawing.Size(56, 22);
            this.btnCancelSelected.TabIndex = 36;
            this.btnCancelSelected.Text = "撤选中";
            this.btnCancelSelected.UseVisualStyleBackColor = false;
            this.btnCancelSelected.Click += new System.EventHandler(this.btnCancelSelected_Click);
            // 
            // tab_makerOrderDetail
            // 
            this.tab_makerOrderDetail.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tab_makerOrderDetail.Border = System.Windows.Forms.AnchorStyles.None;
            this.tab_makerOrderDetail.Controls.Add(this.tabPage_OrderListDetail);
            this.tab_makerOrderDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_makerOrderDetail.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tab_makerOrderDetail.IsDelayRefresh = false;
            this.tab_makerOrderDetail.Location = new System.Drawing.Point(0, 0);
            this.tab_makerOrderDetail.Margin = new System.Windows.Forms.Padding(0);
            this.tab_makerOrderDetail.MouseWheelSwitch = false;
            this.tab_makerOrderDetail.Name = "tab_makerOrderDetail";
            this.tab_makerOrderDetail.SelectedIndex = 0;
            this.tab_makerOrderDetail.Size = new System.Drawing.Size(900, 165);
            this.tab_makerOrderDetail.TabIndex = 6;
            // 
            // tabPage_OrderListDetail
            // 
            this.tabPage_OrderListDetail.Controls.Add(this.dgv_OrderListDetail);
            this.tabPage_OrderListDetail.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_OrderListDetail.Location = new System.Drawing.Point(1, 25);
            this.tabPage_OrderListDetail.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_OrderListDetail.Name = "tabPage_OrderListDetail";
            this.tabPage_OrderListDetail.Size = new System.Drawing.Size(898, 139);
            this.tabPage_OrderListDetail.TabIndex = 0;
            this.tabPage_OrderListDetail.Text = "策略单明细";
            this.tabPage_OrderListDetail.UseVisualStyleBackColor = true;
            // 
            // dgv_OrderListDetail
            // 
            this.dgv_OrderListDetail.brush_back_data = System.Drawing.Color.Empty;
            this.dgv_OrderListDetail.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_OrderListDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgv_OrderListDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_OrderListDetail.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgv_OrderListDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_OrderListDetail.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgv_OrderListDetail.Location = new System.Drawing.Point(0, 0);
            this.dgv_OrderListDetail.Name = "dgv_OrderListDetail";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_OrderListDetail.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgv_OrderListDetail.RowTemplate.Height = 23;
            this.dgv_OrderListDetail.Size = new System.Drawing.Size(898, 139);
            this.dgv_OrderListDetail.TabIndex = 4;
            this.dgv_OrderListDetail.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgv_OrderListDetail_RowsAdded);
            // 
            // tab_trade
            // 
            this.tab_trade.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tab_trade.Border = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.tab_trade.Controls.Add(this.tabPage_Trade);
            this.tab_trade.Dock = System.Windows.Forms.DockStyle.Right;
            this.tab_trade.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tab_trade.IsDelayRefresh = false;
            this.tab_trade.Location = new System.Drawing.Point(900, 0);
            this.tab_trade.MouseWheelSwitch = false;
            this.tab_trade.Name = "tab_trade";
            this.tab_trade.SelectedIndex = 0;
            this.tab_trade.Size = new System.Drawing.Size(243, 490);
            this.tab_trade.TabIndex = 0;
            // 
            // tabPage_Trade
            // 
            this.tabPage_Trade.Controls.Add(this.panel_strategyTrade);
            this.tabPage_Trade.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_Trade.Location = new System.Drawing.Point(1, 25);
            this.tabPage_Trade.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_Trade.Name = "tabPage_Trade";
            this.tabPage_Trade.Size = new System.Drawing.Size(241, 464);
            this.tabPage_Trade.TabIndex = 0;
            this.tabPage_Trade.Text = "交易";
            this.tabPage_Trade.UseVisualStyleBackColor = true;
            // 
            // panel_strategyTrade
            // 
            this.panel_strategyTrade.BorderColor = System.Drawing.Color.Silver;
            this.panel_strategyTrade.BorderWidth = 2;
            this.panel_strategyTrade.Controls.Add(this.fundItemDisplayControl1);
            this.panel_strategyTrade.Controls.Add(this.panel3);
            this.panel_strategyTrade.Controls.Add(this.panelWithCustomBorder1);
            this.panel_strategyTrade.Controls.Add(this.panel_loginInfo);
            this.panel_strategyTrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_strategyTrade.DownBorderFlag = false;
            this.panel_strategyTrade.LeftBorderFlag = false;
            this.panel_strategyTrade.Location = new System.Drawing.Point(0, 0);
            this.panel_strategyTrade.Margin = new System.Windows.Forms.Padding(0);
            this.panel_strategyTrade.Name = "panel_strategyTrade";
            this.panel_strategyTrade.RightBorderFlag = false;
            this.panel_strategyTrade.Size = new System.Drawing.Size(241, 464);
            this.panel_strategyTrade.TabIndex = 3;
            this.panel_strategyTrade.UpBorderFlag = false;
            // 
            // fundItemDisplayControl1
            // 
            this.fundItemDisplayControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fundItemDisplayControl1.Location = new System.Drawing.Point(0, 210);
            this.fundItemDisplayControl1.Name = "fundItemDisplayControl1";
            this.fundItemDisplayControl1.Size = new System.Drawing.Size(241, 254);
            this.fundItemDisplayControl1.TabIndex = 218;
            // 
            // panel3
            // 
            this.panel3.BorderColor = System.Drawing.Color.Silver;
            this.panel3.BorderWidth = 1;
            this.panel3.Controls.Add(this.btn_stop);
            this.panel3.Controls.Add(this.panel_strategy_operation);
            this.panel3.Controls.Add(this.btn_start);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.DownBorderFlag = true;
            this.panel3.LeftBorderFlag = false;
            this.panel3.Location = new System.Drawing.Point(0, 125);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panel3.RightBorderFlag = false;
            this.panel3.Size = new System.Drawing.Size(241, 85);
            this.panel3.TabIndex = 5;
            this.panel3.UpBorderFlag = true;
            // 
            // btn_stop
            // 
            this.btn_stop.alpha = 255;
            this.btn_stop.arc = 2;
            this.btn_stop.BorderColor = System.Drawing.Color.Silver;
            this.btn_stop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_stop.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_stop.Location = new System.Drawing.Point(135, 11);
            this.btn_stop.Name = "btn_stop";
            this.btn_stop.needDrawXuXian = false;
            this.btn_stop.Size = new System.Drawing.Size(75, 40);
            this.btn_stop.TabIndex = 1;
            this.btn_stop.Text = "停 止";
            this.btn_stop.UseVisualStyleBackColor = true;
            this.btn_stop.Click += new System.EventHandler(this.btn_stop_Click);
            // 
            // panel_strategy_operation
            // 
            this.panel_strategy_operation.Controls.Add(this.linkLabel_ModifyStrategy);
            this.panel_strategy_operation.Controls.Add(this.linkLabel_AddStrategy);
            this.panel_strategy_operation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_strategy_operation.Location = new System.Drawing.Point(0, 53);
            this.panel_strategy_operation.Margin = new System.Windows.Forms.Padding(0);
            this.panel_strategy_operation.Name = "panel_strategy_operation";
            this.panel_strategy_operation.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panel_strategy_operation.Size = new System.Drawing.Size(241, 31);
            this.panel_strategy_operation.TabIndex = 218;
            // 
            // linkLabel_ModifyStrategy
            // 
            this.linkLabel_ModifyStrategy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkLabel_ModifyStrategy.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel_ModifyStrategy.ForeColor = System.Drawing.Color.Red;
            this.linkLabel_ModifyStrategy.LinkColor = System.Drawing.Color.Red;
            this.linkLabel_ModifyStrategy.Location = new System.Drawing.Point(122, 5);
            this.linkLabel_ModifyStrategy.Name = "linkLabel_ModifyStrategy";
            this.linkLabel_ModifyStrategy.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.linkLabel_ModifyStrategy.Size = new System.Drawing.Size(119, 26);
            this.linkLabel_ModifyStrategy.TabIndex = 10;
            this.linkLabel_ModifyStrategy.TabStop = true;
            this.linkLabel_ModifyStrategy.Text = "修改策略";
            this.linkLabel_ModifyStrategy.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.linkLabel_ModifyStrategy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_ModifyStrategy_LinkClicked);
            // 
            // linkLabel_AddStrategy
            // 
            this.linkLabel_AddStrategy.Dock = System.Windows.Forms.DockStyle.Left;
            this.linkLabel_AddStrategy.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel_AddStrategy.ForeColor = System.Drawing.Color.Red;
            this.linkLabel_AddStrategy.LinkColor = System.Drawing.Color.Red;
            this.linkLabel_AddStrategy.Location = new System.Drawing.Point(0, 5);
            this.linkLabel_AddStrategy.Name = "linkLabel_AddStrategy";
            this.linkLabel_AddStrategy.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.linkLabel_AddStrategy.Size = new System.Drawing.Size(122, 26);
            this.linkLabel_AddStrategy.TabIndex = 9;
            this.linkLabel_AddStrategy.TabStop = true;
            this.linkLabel_AddStrategy.Text = "新增策略";
            this.linkLabel_AddStrategy.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.linkLabel_AddStrategy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_AddStrategy_LinkClicked);
            // 
            // btn_start
            // 
            this.btn_start.alpha = 255;
            this.btn_start.arc = 2;
            this.btn_start.BorderColor = System.Drawing.Color.Silver;
            this.btn_start.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_start.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_start.Location = new System.Drawing.Point(30, 11);
            this.btn_start.Name = "btn_start";
            this.btn_start.needDrawXuXian = false;
            this.btn_start.Size = new System.Drawing.Size(75, 40);
            this.btn_start.TabIndex = 0;
            this.btn_start.Text = "启 动";
            this.btn_start.UseVisualStyleBackColor = true;
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            // 
            // panelWithCustomBorder1
            // 
            this.panelWithCustomBorder1.BorderColor = System.Drawing.Color.Silver;
            this.panelWithCustomBorder1.BorderWidth = 2;
            this.panelWithCustomBorder1.Controls.Add(this.panel1);
            this.panelWithCustomBorder1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelWithCustomBorder1.DownBorderFlag = false;
            this.panelWithCustomBorder1.LeftBorderFlag = false;
            this.panelWithCustomBorder1.Location = new System.Drawing.Point(0, 41);
            this.panelWithCustomBorder1.Margin = new System.Windows.Forms.Padding(0);
            this.panelWithCustomBorder1.Name = "panelWithCustomBorder1";
            this.panelWithCustomBorder1.RightBorderFlag = false;
            this.panelWithCustomBorder1.Size = new System.Drawing.Size(241, 84);
            this.panelWithCustomBorder1.TabIndex = 219;
            this.panelWithCustomBorder1.UpBorderFlag = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel_stock);
            this.panel1.Controls.Add(this.panel_futures);
            this.panel1.Controls.Add(this.panel_FormStrategy1);
            this.panel1.Controls.Add(this.label_strategyName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(241, 84);
            this.panel1.TabIndex = 216;
            this.panel1.Visible = false;
            // 
            // panel_stock
            // 
            this.panel_stock.Controls.Add(this.label11);
            this.panel_stock.Controls.Add(this.label13);
            this.panel_stock.Controls.Add(this.label_msg2);
            this.panel_stock.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_stock.Location = new System.Drawing.Point(0, 61);
            this.panel_stock.Margin = new System.Windows.Forms.Padding(0);
            this.panel_stock.Name = "panel_stock";
            this.panel_stock.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.panel_stock.Size = new System.Drawing.Size(241, 18);
            this.panel_stock.TabIndex = 2;
            // 
            // label11
            // 
            this.label11.Dock = System.Windows.Forms.DockStyle.Left;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label11.Location = new System.Drawing.Point(99, 1);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(45, 16);
            this.label11.TabIndex = 3;
            this.label11.Text = "99999";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.Dock = System.Windows.Forms.DockStyle.Left;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label13.Location = new System.Drawing.Point(34, 1);
            this.label13.Margin = new System.Windows.Forms.Padding(0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 16);
            this.label13.TabIndex = 1;
            this.label13.Text = "99999999";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_msg2
            // 
            this.label_msg2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_msg2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_msg2.Location = new System.Drawing.Point(0, 1);
            this.label_msg2.Name = "label_msg2";
            this.label_msg2.Size = new System.Drawing.Size(34, 16);
            this.label_msg2.TabIndex = 0;
            this.label_msg2.Text = "P2:";
            this.label_msg2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_futures
            // 
            this.panel_futures.Controls.Add(this.label8);
            this.panel_futures.Controls.Add(this.label6);
            this.panel_futures.Controls.Add(this.label_msg1);
            this.panel_futures.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_futures.Location = new System.Drawing.Point(0, 43);
            this.panel_futures.Margin = new System.Windows.Forms.Padding(0);
            this.panel_futures.Name = "panel_futures";
            this.panel_futures.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.panel_futures.Size = new System.Drawing.Size(241, 18);
            this.panel_futures.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Left;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label8.Location = new System.Drawing.Point(99, 1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 16);
            this.label8.TabIndex = 3;
            this.label8.Text = "99999";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Left;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label6.Location = new System.Drawing.Point(34, 1);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 16);
            this.label6.TabIndex = 1;
            this.label6.Text = "99999999";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_msg1
            // 
            this.label_msg1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_msg1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_msg1.Location = new System.Drawing.Point(0, 1);
            this.label_msg1.Name = "label_msg1";
            this.label_msg1.Size = new System.Drawing.Size(34, 16);
            this.label_msg1.TabIndex = 0;
            this.label_msg1.Text = "P1:";
            this.label_msg1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_FormStrategy1
            // 
            this.panel_FormStrategy1.Controls.Add(this.label_difference);
            this.panel_FormStrategy1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_FormStrategy1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.panel_FormStrategy1.Location = new System.Drawing.Point(0, 25);
            this.panel_FormStrategy1.Margin = new System.Windows.Forms.Padding(0);
            this.panel_FormStrategy1.Name = "panel_FormStrategy1";
            this.panel_FormStrategy1.Size = new System.Drawing.Size(241, 18);
            this.panel_FormStrategy1.TabIndex = 4;
            // 
            // label_difference
            // 
            this.label_difference.AutoSize = true;
            this.label_difference.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_difference.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_difference.Location = new System.Drawing.Point(0, 0);
            this.label_difference.Name = "label_difference";
            this.label_difference.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.label_difference.Size = new System.Drawing.Size(47, 17);
            this.label_difference.TabIndex = 0;
            this.label_difference.Text = "差价";
            this.label_difference.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_strategyName
            // 
            this.label_strategyName.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_strategyName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_strategyName.Location = new System.Drawing.Point(0, 0);
            this.label_strategyName.Name = "label_strategyName";
            this.label_strategyName.Size = new System.Drawing.Size(241, 25);
            this.label_strategyName.TabIndex = 5;
            this.label_strategyName.Text = "label_strategyName";
            this.label_strategyName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_loginInfo
            // 
            this.panel_loginInfo.BorderColor = System.Drawing.Color.Silver;
            this.panel_loginInfo.BorderWidth = 1;
            this.panel_loginInfo.Controls.Add(this.panel_maker_loginInfo_stock);
            this.panel_loginInfo.Controls.Add(this.panel_strategyMarket_loginInfo_out);
            this.panel_loginInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_loginInfo.DownBorderFlag = true;
            this.panel_loginInfo.LeftBorderFlag = false;
            this.panel_loginInfo.Location = new System.Drawing.Point(0, 0);
            this.panel_loginInfo.Margin = new System.Windows.Forms.Padding(0);
            this.panel_loginInfo.Name = "panel_loginInfo";
            this.panel_loginInfo.RightBorderFlag = false;
            this.panel_loginInfo.Size = new System.Drawing.Size(241, 41);
            this.panel_loginInfo.TabIndex = 216;
            this.panel_loginInfo.UpBorderFlag = false;
            // 
            // panel_maker_loginInfo_stock
            // 
            this.panel_maker_loginInfo_stock.BorderColor = System.Drawing.Color.Silver;
            this.panel_maker_loginInfo_stock.BorderWidth = 2;
            this.panel_maker_loginInfo_stock.Controls.Add(this.panelWithCustomBorder10);
            this.panel_maker_loginInfo_stock.Controls.Add(this.linkLabel_login_stock);
            this.panel_maker_loginInfo_stock.Controls.Add(this.label_loginIn);
            this.panel_maker_loginInfo_stock.Controls.Add(this.label_stock);
            this.panel_maker_loginInfo_stock.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_maker_loginInfo_stock.DownBorderFlag = false;
            this.panel_maker_loginInfo_stock.LeftBorderFlag = false;
            this.panel_maker_loginInfo_stock.Location = new System.Drawing.Point(0, 20);
            this.panel_maker_loginInfo_stock.Margin = new System.Windows.Forms.Padding(0);
            this.panel_maker_loginInfo_stock.Name = "panel_maker_loginInfo_stock";
            this.panel_maker_loginInfo_stock.RightBorderFlag = false;
            this.panel_maker_loginInfo_stock.Size = new System.Drawing.Size(241, 20);
            this.panel_maker_loginInfo_stock.TabIndex = 4;
            this.panel_maker_loginInfo_stock.UpBorderFlag = false;
            // 
            // panelWithCustomBorder10
            // 
            this.panelWithCustomBorder10.BorderColor = System.Drawing.Color.Empty;
            this.panelWithCustomBorder10.BorderWidth = 2;
            this.panelWithCustomBorder10.Controls.Add(this.panel_tradeState_in);
            this.panelWithCustomBorder10.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelWithCustomBorder10.DownBorderFlag = false;
            this.panelWithCustomBorder10.LeftBorderFlag = false;
            this.panelWithCustomBorder10.Location = new System.Drawing.Point(209, 0);
            this.panelWithCustomBorder10.Margin = new System.Windows.Forms.Padding(0);
            this.panelWithCustomBorder10.Name = "panelWithCustomBorder10";
            this.panelWithCustomBorder10.RightBorderFlag = false;
            this.panelWithCustomBorder10.Size = new System.Drawing.Size(57, 20);
            this.panelWithCustomBorder10.TabIndex = 6;
            this.panelWithCustomBorder10.UpBorderFlag = false;
            this.panelWithCustomBorder10.Visible = false;
            // 
            // panel_tradeState_in
            // 
            this.panel_tradeState_in.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel_tradeState_in.BorderColor = System.Drawing.Color.Empty;
            this.panel_tradeState_in.BorderWidth = 2;
            this.panel_tradeState_in.DownBorderFlag = false;
            this.panel_tradeState_in.LeftBorderFlag = false;
            this.panel_tradeState_in.Location = new System.Drawing.Point(0, 4);
            this.panel_tradeState_in.Margin = new System.Windows.Forms.Padding(0);
            this.panel_tradeState_in.Name = "panel_tradeState_in";
            this.panel_tradeState_in.RightBorderFlag = false;
            this.panel_tradeState_in.Size = new System.Drawing.Size(46, 12);
            this.panel_tradeState_in.TabIndex = 7;
            this.panel_tradeState_in.UpBorderFlag = false;
            // 
            // linkLabel_login_stock
            // 
            this.linkLabel_login_stock.Dock = System.Windows.Forms.DockStyle.Left;
            this.linkLabel_login_stock.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.linkLabel_login_stock.Location = new System.Drawing.Point(139, 0);
            this.linkLabel_login_stock.Name = "linkLabel_login_stock";
            this.linkLabel_login_stock.Size = new System.Drawing.Size(70, 20);
            this.linkLabel_login_stock.TabIndex = 2;
            this.linkLabel_login_stock.TabStop = true;
            this.linkLabel_login_stock.Text = "登录";
            this.linkLabel_login_stock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabel_login_stock.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_loginIn_LinkClicked);
            // 
            // label_loginIn
            // 
            this.label_loginIn.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_loginIn.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_loginIn.Location = new System.Drawing.Point(69, 0);
            this.label_loginIn.Name = "label_loginIn";
            this.label_loginIn.Size = new System.Drawing.Size(70, 20);
            this.label_loginIn.TabIndex = 1;
            this.label_loginIn.Text = "已登录";
            this.label_loginIn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_stock
            // 
            this.label_stock.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_stock.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_stock.Location = new System.Drawing.Point(0, 0);
            this.label_stock.Name = "label_stock";
            this.label_stock.Size = new System.Drawing.Size(69, 20);
            this.label_stock.TabIndex = 0;
            this.label_stock.Text = "国际股票:";
            this.label_stock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_strategyMarket_loginInfo_out
            // 
            this.panel_strategyMarket_loginInfo_out.BorderColor = System.Drawing.Color.Silver;
            this.panel_strategyMarket_loginInfo_out.BorderWidth = 2;
            this.panel_strategyMarket_loginInfo_out.Controls.Add(this.panelWithCustomBorder9);
            this.panel_strategyMarket_loginInfo_out.Controls.Add(this.linkLabel_loginOut);
            this.panel_strategyMarket_loginInfo_out.Controls.Add(this.label_loginOut);
            this.panel_strategyMarket_loginInfo_out.Controls.Add(this.label_futures);
            this.panel_strategyMarket_loginInfo_out.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_strategyMarket_loginInfo_out.DownBorderFlag = false;
            this.panel_strategyMarket_loginInfo_out.LeftBorderFlag = false;
            this.panel_strategyMarket_loginInfo_out.Location = new System.Drawing.Point(0, 0);
            this.panel_strategyMarket_loginInfo_out.Margin = new System.Windows.Forms.Padding(0);
            this.panel_strategyMarket_loginInfo_out.Name = "panel_strategyMarket_loginInfo_out";
            this.panel_strategyMarket_loginInfo_out.RightBorderFlag = false;
            this.panel_strategyMarket_loginInfo_out.Size = new System.Drawing.Size(241, 20);
            this.panel_strategyMarket_loginInfo_out.TabIndex = 5;
            this.panel_strategyMarket_loginInfo_out.UpBorderFlag = false;
            // 
            // panelWithCustomBorder9
            // 
            this.panelWithCustomBorder9.BorderColor = System.Drawing.Color.Empty;
            this.panelWithCustomBorder9.BorderWidth = 2;
            this.panelWithCustomBorder9.Controls.Add(this.panel_tradeState_out);
            this.panelWithCustomBorder9.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelWithCustomBorder9.DownBorderFlag = false;
            this.panelWithCustomBorder9.LeftBorderFlag = false;
            this.panelWithCustomBorder9.Location = new System.Drawing.Point(209, 0);
            this.panelWithCustomBorder9.Margin = new System.Windows.Forms.Padding(0);
            this.panelWithCustomBorder9.Name = "panelWithCustomBorder9";
            this.panelWithCustomBorder9.RightBorderFlag = false;
            this.panelWithCustomBorder9.Size = new System.Drawing.Size(57, 20);
            this.panelWithCustomBorder9.TabIndex = 5;
            this.panelWithCustomBorder9.UpBorderFlag = false;
            this.panelWithCustomBorder9.Visible = false;
            // 
            // panel_tradeState_out
            // 
            this.panel_tradeState_out.BackColor = System.Drawing.Color.Red;
            this.panel_tradeState_out.BorderColor = System.Drawing.Color.Empty;
            this.panel_tradeState_out.BorderWidth = 2;
            this.panel_tradeState_out.DownBorderFlag = false;
            this.panel_tradeState_out.LeftBorderFlag = false;
            this.panel_tradeState_out.Location = new System.Drawing.Point(0, 4);
            this.panel_tradeState_out.Margin = new System.Windows.Forms.Padding(0);
            this.panel_tradeState_out.Name = "panel_tradeState_out";
            this.panel_tradeState_out.RightBorderFlag = false;
            this.panel_tradeState_out.Size = new System.Drawing.Size(46, 12);
            this.panel_tradeState_out.TabIndex = 7;
            this.panel_tradeState_out.UpBorderFlag = false;
            // 
            // linkLabel_loginOut
            // 
            this.linkLabel_loginOut.Dock = System.Windows.Forms.DockStyle.Left;
            this.linkLabel_loginOut.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.linkLabel_loginOut.Location = new System.Drawing.Point(139, 0);
            this.linkLabel_loginOut.Name = "linkLabel_loginOut";
            this.linkLabel_loginOut.Size = new System.Drawing.Size(70, 20);
            this.linkLabel_loginOut.TabIndex = 4;
            this.linkLabel_loginOut.TabStop = true;
            this.linkLabel_loginOut.Text = "登录";
            this.linkLabel_loginOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabel_loginOut.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_loginIn_LinkClicked);
            // 
            // label_loginOut
            // 
            this.label_loginOut.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_loginOut.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_loginOut.Location = new System.Drawing.Point(69, 0);
            this.label_loginOut.Name = "label_loginOut";
            this.label_loginOut.Size = new System.Drawing.Size(70, 20);
            this.label_loginOut.TabIndex = 3;
            this.label_loginOut.Text = "已登录";
            this.label_loginOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_futures
            // 
            this.label_futures.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_futures.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_futures.Location = new System.Drawing.Point(0, 0);
            this.label_futures.Name = "label_futures";
            this.label_futures.Size = new System.Drawing.Size(69, 20);
            this.label_futures.TabIndex = 2;
            this.label_futures.Text = "外盘期货:";
            this.label_futures.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(55, 490);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(1143, 2);
            this.splitter2.TabIndex = 4;
            this.splitter2.TabStop = false;
            this.splitter2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter2_SplitterMoved);
            // 
            // panel_bottom_holdFill
            // 
            this.panel_bottom_holdFill.BorderColor = System.Drawing.Color.Silver;
            this.panel_bottom_holdFill.BorderWidth = 2;
            this.panel_bottom_holdFill.Controls.Add(this.tabControl1);
            this.panel_bottom_holdFill.Controls.Add(this.splitter_RunLog);
            this.panel_bottom_holdFill.Controls.Add(this.panel_RunLog);
            this.panel_bottom_holdFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_bottom_holdFill.DownBorderFlag = false;
            this.panel_bottom_holdFill.LeftBorderFlag = false;
            this.panel_bottom_holdFill.Location = new System.Drawing.Point(55, 492);
            this.panel_bottom_holdFill.Name = "panel_bottom_holdFill";
            this.panel_bottom_holdFill.RightBorderFlag = false;
            this.panel_bottom_holdFill.Size = new System.Drawing.Size(1143, 158);
            this.panel_bottom_holdFill.TabIndex = 5;
            this.panel_bottom_holdFill.UpBorderFlag = false;
            this.panel_bottom_holdFill.SizeChanged += new System.EventHandler(this.panel_bottom_holdFill_SizeChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl1.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tabControl1.Border = System.Windows.Forms.AnchorStyles.None;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.IsDelayRefresh = false;
            this.tabControl1.ItemSize = new System.Drawing.Size(0, 1);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.MouseWheelSwitch = false;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(898, 158);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 4;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tab_FillList);
            this.tabPage1.Controls.Add(this.splitter_hold_fill);
            this.tabPage1.Controls.Add(this.panel_hold);
            this.tabPage1.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage1.Location = new System.Drawing.Point(1, 4);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(896, 153);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tab_FillList
            // 
            this.tab_FillList.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tab_FillList.Border = System.Windows.Forms.AnchorStyles.None;
            this.tab_FillList.Controls.Add(this.tabPage_fillOut);
            this.tab_FillList.Controls.Add(this.tabPage_fill_stock);
            this.tab_FillList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_FillList.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tab_FillList.IsDelayRefresh = false;
            this.tab_FillList.Location = new System.Drawing.Point(415, 0);
            this.tab_FillList.MouseWheelSwitch = false;
            this.tab_FillList.Name = "tab_FillList";
            this.tab_FillList.SelectedIndex = 0;
            this.tab_FillList.Size = new System.Drawing.Size(481, 153);
            this.tab_FillList.TabIndex = 4;
            // 
            // tabPage_fillOut
            // 
            this.tabPage_fillOut.Controls.Add(this.tab_fill_out);
            this.tabPage_fillOut.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_fillOut.Location = new System.Drawing.Point(1, 25);
            this.tabPage_fillOut.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_fillOut.Name = "tabPage_fillOut";
            this.tabPage_fillOut.Size = new System.Drawing.Size(479, 127);
            this.tabPage_fillOut.TabIndex = 3;
            this.tabPage_fillOut.Text = "外盘成交合计";
            this.tabPage_fillOut.UseVisualStyleBackColor = true;
            // 
            // tab_fill_out
            // 
            this.tab_fill_out.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tab_fill_out.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tab_fill_out.Border = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tab_fill_out.Controls.Add(this.tabPage_fill_out_total);
            this.tab_fill_out.Controls.Add(this.tabPage_fill_out_detail);
            this.tab_fill_out.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_fill_out.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tab_fill_out.IsDelayRefresh = false;
            this.tab_fill_out.Location = new System.Drawing.Point(0, 0);
            this.tab_fill_out.MouseWheelSwitch = false;
            this.tab_fill_out.Name = "tab_fill_out";
            this.tab_fill_out.SelectedIndex = 0;
            this.tab_fill_out.Size = new System.Drawing.Size(479, 127);
            this.tab_fill_out.TabIndex = 4;
            // 
            // tabPage_fill_out_total
            // 
            this.tabPage_fill_out_total.Controls.Add(this.dgv_fill_out_total);
            this.tabPage_fill_out_total.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_fill_out_total.Location = new System.Drawing.Point(0, 0);
            this.tabPage_fill_out_total.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_fill_out_total.Name = "tabPage_fill_out_total";
            this.tabPage_fill_out_total.Size = new System.Drawing.Size(479, 103);
            this.tabPage_fill_out_total.TabIndex = 0;
            this.tabPage_fill_out_total.Text = "合计";
            this.tabPage_fill_out_total.UseVisualStyleBackColor = true;
            // 
            // dgv_fill_out_total
            // 
            this.dgv_fill_out_total.brush_back_data = System.Drawing.Color.Empty;
            this.dgv_fill_out_total.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_fill_out_total.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgv_fill_out_total.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_fill_out_total.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgv_fill_out_total.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_fill_out_total.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgv_fill_out_total.Location = new System.Drawing.Point(0, 0);
            this.dgv_fill_out_total.Margin = new System.Windows.Forms.Padding(0);
            this.dgv_fill_out_total.Name = "dgv_fill_out_total";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_fill_out_total.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dgv_fill_out_total.RowTemplate.Height = 23;
            this.dgv_fill_out_total.Size = new System.Drawing.Size(479, 103);
            this.dgv_fill_out_total.TabIndex = 3;
            // 
            // tabPage_fill_out_detail
            // 
            this.tabPage_fill_out_detail.Controls.Add(this.dgv_fill_out_detail);
            this.tabPage_fill_out_detail.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_fill_out_detail.Location = new System.Drawing.Point(0, 0);
            this.tabPage_fill_out_detail.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_fill_out_detail.Name = "tabPage_fill_out_detail";
            this.tabPage_fill_out_detail.Size = new System.Drawing.Size(479, 103);
            this.tabPage_fill_out_detail.TabIndex = 1;
            this.tabPage_fill_out_detail.Text = "明细";
            this.tabPage_fill_out_detail.UseVisualStyleBackColor = true;
            // 
            // dgv_fill_out_detail
            // 
            this.dgv_fill_out_detail.brush_back_data = System.Drawing.Color.Empty;
            this.dgv_fill_out_detail.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_fill_out_detail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgv_fill_out_detail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_fill_out_detail.DefaultCellStyle = dataGridViewCellStyle14;
            this.dgv_fill_out_detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_fill_out_detail.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgv_fill_out_detail.Location = new System.Drawing.Point(0, 0);
            this.dgv_fill_out_detail.Margin = new System.Windows.Forms.Padding(0);
            this.dgv_fill_out_detail.Name = "dgv_fill_out_detail";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_fill_out_detail.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dgv_fill_out_detail.RowTemplate.Height = 23;
            this.dgv_fill_out_detail.Size = new System.Drawing.Size(479, 103);
            this.dgv_fill_out_detail.TabIndex = 4;
            // 
            // tabPage_fill_stock
            // 
            this.tabPage_fill_stock.Controls.Add(this.tab_fill_stock);
            this.tabPage_fill_stock.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_fill_stock.Location = new System.Drawing.Point(1, 25);
            this.tabPage_fill_stock.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_fill_stock.Name = "tabPage_fill_stock";
            this.tabPage_fill_stock.Size = new System.Drawing.Size(479, 127);
            this.tabPage_fill_stock.TabIndex = 1;
            this.tabPage_fill_stock.Text = "股票成交合计";
            this.tabPage_fill_stock.UseVisualStyleBackColor = true;
            // 
            // tab_fill_stock
            // 
            this.tab_fill_stock.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tab_fill_stock.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tab_fill_stock.Border = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tab_fill_stock.Controls.Add(this.tabPage_fill_stockhk);
            this.tab_fill_stock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_fill_stock.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tab_fill_stock.IsDelayRefresh = false;
            this.tab_fill_stock.Location = new System.Drawing.Point(0, 0);
            this.tab_fill_stock.MouseWheelSwitch = false;
            this.tab_fill_stock.Name = "tab_fill_stock";
            this.tab_fill_stock.SelectedIndex = 0;
            this.tab_fill_stock.Size = new System.Drawing.Size(479, 127);
            this.tab_fill_stock.TabIndex = 3;
            // 
            // tabPage_fill_stockhk
            // 
            this.tabPage_fill_stockhk.Controls.Add(this.dgv_fill_stockhk);
            this.tabPage_fill_stockhk.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_fill_stockhk.Location = new System.Drawing.Point(0, 0);
            this.tabPage_fill_stockhk.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_fill_stockhk.Name = "tabPage_fill_stockhk";
            this.tabPage_fill_stockhk.Size = new System.Drawing.Size(479, 103);
            this.tabPage_fill_stockhk.TabIndex = 0;
            this.tabPage_fill_stockhk.Text = "港股";
            this.tabPage_fill_stockhk.UseVisualStyleBackColor = true;
            // 
            // dgv_fill_stockhk
            // 
            this.dgv_fill_stockhk.brush_back_data = System.Drawing.Color.Empty;
            this.dgv_fill_stockhk.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_fill_stockhk.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.dgv_fill_stockhk.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_fill_stockhk.DefaultCellStyle = dataGridViewCellStyle17;
            this.dgv_fill_stockhk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_fill_stockhk.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgv_fill_stockhk.Location = new System.Drawing.Point(0, 0);
            this.dgv_fill_stockhk.Margin = new System.Windows.Forms.Padding(0);
            this.dgv_fill_stockhk.Name = "dgv_fill_stockhk";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_fill_stockhk.RowHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.dgv_fill_stockhk.RowTemplate.Height = 23;
            this.dgv_fill_stockhk.Size = new System.Drawing.Size(479, 103);
            this.dgv_fill_stockhk.TabIndex = 2;
            // 
            // splitter_hold_fill
            // 
            this.splitter_hold_fill.Location = new System.Drawing.Point(413, 0);
            this.splitter_hold_fill.Name = "splitter_hold_fill";
            this.splitter_hold_fill.Size = new System.Drawing.Size(2, 153);
            this.splitter_hold_fill.TabIndex = 2;
            this.splitter_hold_fill.TabStop = false;
            this.splitter_hold_fill.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_hold_fill_SplitterMoved);
            // 
            // panel_hold
            // 
            this.panel_hold.Controls.Add(this.btnCounterPingCang);
            this.panel_hold.Controls.Add(this.btnMarketPingCang);
            this.panel_hold.Controls.Add(this.tab_HoldList);
            this.panel_hold.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_hold.Location = new System.Drawing.Point(0, 0);
            this.panel_hold.Margin = new System.Windows.Forms.Padding(0);
            this.panel_hold.Name = "panel_hold";
            this.panel_hold.Size = new System.Drawing.Size(413, 153);
            this.panel_hold.TabIndex = 17;
            // 
            // btnCounterPingCang
            // 
            this.btnCounterPingCang.alpha = 255;
            this.btnCounterPingCang.arc = 2;
            this.btnCounterPingCang.AutoSize = true;
            this.btnCounterPingCang.BorderColor = System.Drawing.Color.Silver;
            this.btnCounterPingCang.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCounterPingCang.DisabledBackColor = System.Drawing.Color.Black;
            this.btnCounterPingCang.Location = new System.Drawing.Point(267, 1);
            this.btnCounterPingCang.Margin = new System.Windows.Forms.Padding(0);
            this.btnCounterPingCang.Name = "btnCounterPingCang";
            this.btnCounterPingCang.needDrawXuXian = false;
            this.btnCounterPingCang.Size = new System.Drawing.Size(70, 22);
            this.btnCounterPingCang.TabIndex = 16;
            this.btnCounterPingCang.Text = "对价平仓";
            this.btnCounterPingCang.UseVisualStyleBackColor = false;
            this.btnCounterPingCang.Click += new System.EventHandler(this.btnCounterPingCang_Click);
            // 
            // btnMarketPingCang
            // 
            this.btnMarketPingCang.alpha = 255;
            this.btnMarketPingCang.arc = 2;
            this.btnMarketPingCang.AutoSize = true;
            this.btnMarketPingCang.BorderColor = System.Drawing.Color.Silver;
            this.btnMarketPingCang.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMarketPingCang.DisabledBackColor = System.Drawing.Color.Black;
            this.btnMarketPingCang.Location = new System.Drawing.Point(179, 1);
            this.btnMarketPingCang.Margin = new System.Windows.Forms.Padding(0);
            this.btnMarketPingCang.Name = "btnMarketPingCang";
            this.btnMarketPingCang.needDrawXuXian = false;
            this.btnMarketPingCang.Size = new System.Drawing.Size(70, 22);
            this.btnMarketPingCang.TabIndex = 11;
            this.btnMarketPingCang.Text = "市价平仓";
            this.btnMarketPingCang.UseVisualStyleBackColor = false;
            this.btnMarketPingCang.Click += new System.EventHandler(this.btnMarketPingCang_Click);
            // 
            // tab_HoldList
            // 
            this.tab_HoldList.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tab_HoldList.Border = System.Windows.Forms.AnchorStyles.None;
            this.tab_HoldList.Controls.Add(this.tabPage_holdOut);
            this.tab_HoldList.Controls.Add(this.tabPage_hold_stock);
            this.tab_HoldList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_HoldList.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tab_HoldList.IsDelayRefresh = false;
            this.tab_HoldList.Location = new System.Drawing.Point(0, 0);
            this.tab_HoldList.Margin = new System.Windows.Forms.Padding(0);
            this.tab_HoldList.MouseWheelSwitch = false;
            this.tab_HoldList.Name = "tab_HoldList";
            this.tab_HoldList.SelectedIndex = 0;
            this.tab_HoldList.Size = new System.Drawing.Size(413, 153);
            this.tab_HoldList.TabIndex = 3;
            this.tab_HoldList.SelectedIndexChanged += new System.EventHandler(this.tab_HoldList_SelectedIndexChanged);
            // 
            // tabPage_holdOut
            // 
            this.tabPage_holdOut.Controls.Add(this.dgv_holdList_out);
            this.tabPage_holdOut.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_holdOut.Location = new System.Drawing.Point(1, 25);
            this.tabPage_holdOut.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_holdOut.Name = "tabPage_holdOut";
            this.tabPage_holdOut.Size = new System.Drawing.Size(411, 127);
            this.tabPage_holdOut.TabIndex = 3;
            this.tabPage_holdOut.Text = "外盘持仓";
            this.tabPage_holdOut.UseVisualStyleBackColor = true;
            // 
            // dgv_holdList_out
            // 
            this.dgv_holdList_out.brush_back_data = System.Drawing.Color.Empty;
            this.dgv_holdList_out.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_holdList_out.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.dgv_holdList_out.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_holdList_out.DefaultCellStyle = dataGridViewCellStyle20;
            this.dgv_holdList_out.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_holdList_out.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgv_holdList_out.Location = new System.Drawing.Point(0, 0);
            this.dgv_holdList_out.Margin = new System.Windows.Forms.Padding(0);
            this.dgv_holdList_out.Name = "dgv_holdList_out";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_holdList_out.RowHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.dgv_holdList_out.RowTemplate.Height = 23;
            this.dgv_holdList_out.Size = new System.Drawing.Size(411, 127);
            this.dgv_holdList_out.TabIndex = 2;
            // 
            // tabPage_hold_stock
            // 
            this.tabPage_hold_stock.Controls.Add(this.tab_hold_stock);
            this.tabPage_hold_stock.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_hold_stock.Location = new System.Drawing.Point(1, 25);
            this.tabPage_hold_stock.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_hold_stock.Name = "tabPage_hold_stock";
            this.tabPage_hold_stock.Size = new System.Drawing.Size(411, 127);
            this.tabPage_hold_stock.TabIndex = 1;
            this.tabPage_hold_stock.Text = "股票持仓";
            this.tabPage_hold_stock.UseVisualStyleBackColor = true;
            // 
            // tab_hold_stock
            // 
            this.tab_hold_stock.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tab_hold_stock.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tab_hold_stock.Border = System.Windows.Forms.AnchorStyles.None;
            this.tab_hold_stock.Controls.Add(this.tabPage_hold_stockhk);
            this.tab_hold_stock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_hold_stock.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tab_hold_stock.IsDelayRefresh = false;
            this.tab_hold_stock.Location = new System.Drawing.Point(0, 0);
            this.tab_hold_stock.Margin = new System.Windows.Forms.Padding(0);
            this.tab_hold_stock.MouseWheelSwitch = false;
            this.tab_hold_stock.Name = "tab_hold_stock";
            this.tab_hold_stock.SelectedIndex = 0;
            this.tab_hold_stock.Size = new System.Drawing.Size(411, 127);
            this.tab_hold_stock.TabIndex = 3;
            // 
            // tabPage_hold_stockhk
            // 
            this.tabPage_hold_stockhk.Controls.Add(this.dgv_holdList_stock);
            this.tabPage_hold_stockhk.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_hold_stockhk.Location = new System.Drawing.Point(0, 0);
            this.tabPage_hold_stockhk.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_hold_stockhk.Name = "tabPage_hold_stockhk";
            this.tabPage_hold_stockhk.Size = new System.Drawing.Size(411, 103);
            this.tabPage_hold_stockhk.TabIndex = 0;
            this.tabPage_hold_stockhk.Text = "港股";
            this.tabPage_hold_stockhk.UseVisualStyleBackColor = true;
            // 
            // dgv_holdList_stock
            // 
            this.dgv_holdList_stock.brush_back_data = System.Drawing.Color.Empty;
            this.dgv_holdList_stock.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_holdList_stock.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.dgv_holdList_stock.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_holdList_stock.DefaultCellStyle = dataGridViewCellStyle23;
            this.dgv_holdList_stock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_holdList_stock.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgv_holdList_stock.Location = new System.Drawing.Point(0, 0);
            this.dgv_holdList_stock.Margin = new System.Windows.Forms.Padding(0);
            this.dgv_holdList_stock.Name = "dgv_holdList_stock";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_holdList_stock.RowHeadersDefaultCellStyle = dataGridViewCellStyle24;
            this.dgv_holdList_stock.RowTemplate.Height = 23;
            this.dgv_holdList_stock.Size = new System.Drawing.Size(411, 103);
            this.dgv_holdList_stock.TabIndex = 2;
            // 
            // tabPage2
            // 
            this.tabPage2.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage2.Location = new System.Drawing.Point(1, 4);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(896, 153);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // splitter_RunLog
            // 
            this.splitter_RunLog.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter_RunLog.Location = new System.Drawing.Point(898, 0);
            this.splitter_RunLog.Name = "splitter_RunLog";
            this.splitter_RunLog.Size = new System.Drawing.Size(2, 158);
            this.splitter_RunLog.TabIndex = 3;
            this.splitter_RunLog.TabStop = false;
            this.splitter_RunLog.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_RunLog_SplitterMoved);
            // 
            // panel_RunLog
            // 
            this.panel_RunLog.BorderColor = System.Drawing.Color.Silver;
            this.panel_RunLog.BorderWidth = 1;
            this.panel_RunLog.Controls.Add(this.chk_ShowFirstRow);
            this.panel_RunLog.Controls.Add(this.tab_StrategyRunLog);
            this.panel_RunLog.Controls.Add(this.panel_runlog_showhideContainer);
            this.panel_RunLog.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_RunLog.DownBorderFlag = false;
            this.panel_RunLog.LeftBorderFlag = false;
            this.panel_RunLog.Location = new System.Drawing.Point(900, 0);
            this.panel_RunLog.Margin = new System.Windows.Forms.Padding(0);
            this.panel_RunLog.Name = "panel_RunLog";
            this.panel_RunLog.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panel_RunLog.RightBorderFlag = false;
            this.panel_RunLog.Size = new System.Drawing.Size(243, 158);
            this.panel_RunLog.TabIndex = 2;
            this.panel_RunLog.UpBorderFlag = false;
            // 
            // chk_ShowFirstRow
            // 
            this.chk_ShowFirstRow.AutoSize = true;
            this.chk_ShowFirstRow.Checked = true;
            this.chk_ShowFirstRow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_ShowFirstRow.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chk_ShowFirstRow.Location = new System.Drawing.Point(92, -3);
            this.chk_ShowFirstRow.Margin = new System.Windows.Forms.Padding(0);
            this.chk_ShowFirstRow.Name = "chk_ShowFirstRow";
            this.chk_ShowFirstRow.ReadOnly = false;
            this.chk_ShowFirstRow.Size = new System.Drawing.Size(130, 27);
            this.chk_ShowFirstRow.TabIndex = 14;
            this.chk_ShowFirstRow.Text = "始终显示最新日志";
            this.chk_ShowFirstRow.UseVisualStyleBackColor = true;
            this.chk_ShowFirstRow.CheckedChanged += new System.EventHandler(this.chk_ShowFirstRow_CheckedChanged);
            // 
            // tab_StrategyRunLog
            // 
            this.tab_StrategyRunLog.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tab_StrategyRunLog.Border = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tab_StrategyRunLog.Controls.Add(this.tabPage_StrategyRunLog);
            this.tab_StrategyRunLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_StrategyRunLog.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tab_StrategyRunLog.IsDelayRefresh = false;
            this.tab_StrategyRunLog.Location = new System.Drawing.Point(9, 0);
            this.tab_StrategyRunLog.Margin = new System.Windows.Forms.Padding(0);
            this.tab_StrategyRunLog.MouseWheelSwitch = false;
            this.tab_StrategyRunLog.Name = "tab_StrategyRunLog";
            this.tab_StrategyRunLog.SelectedIndex = 0;
            this.tab_StrategyRunLog.Size = new System.Drawing.Size(234, 158);
            this.tab_StrategyRunLog.TabIndex = 1;
            // 
            // tabPage_StrategyRunLog
            // 
            this.tabPage_StrategyRunLog.Controls.Add(this.dgv_RunLog);
            this.tabPage_StrategyRunLog.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_StrategyRunLog.Location = new System.Drawing.Point(1, 25);
            this.tabPage_StrategyRunLog.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_StrategyRunLog.Name = "tabPage_StrategyRunLog";
            this.tabPage_StrategyRunLog.Size = new System.Drawing.Size(232, 132);
            this.tabPage_StrategyRunLog.TabIndex = 0;
            this.tabPage_StrategyRunLog.Text = "tabPage1";
            this.tabPage_StrategyRunLog.UseVisualStyleBackColor = true;
            // 
            // dgv_RunLog
            // 
            this.dgv_RunLog.brush_back_data = System.Drawing.Color.Empty;
            this.dgv_RunLog.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_RunLog.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.dgv_RunLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle26.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_RunLog.DefaultCellStyle = dataGridViewCellStyle26;
            this.dgv_RunLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_RunLog.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgv_RunLog.Location = new System.Drawing.Point(0, 0);
            this.dgv_RunLog.Margin = new System.Windows.Forms.Padding(0);
            this.dgv_RunLog.Name = "dgv_RunLog";
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle27.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_RunLog.RowHeadersDefaultCellStyle = dataGridViewCellStyle27;
            this.dgv_RunLog.RowTemplate.Height = 23;
            this.dgv_RunLog.Size = new System.Drawing.Size(232, 132);
            this.dgv_RunLog.TabIndex = 0;
            this.dgv_RunLog.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgv_RunLog_RowsAdded);
            this.dgv_RunLog.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgv_RunLog_MouseClick);
            // 
            // panel_runlog_showhideContainer
            // 
            this.panel_runlog_showhideContainer.BorderColor = System.Drawing.Color.Silver;
            this.panel_runlog_showhideContainer.BorderWidth = 1;
            this.panel_runlog_showhideContainer.Controls.Add(this.panel_runLogShowHide);
            this.panel_runlog_showhideContainer.Controls.Add(this.pic_HideLog);
            this.panel_runlog_showhideContainer.Controls.Add(this.pic_ShowLog);
            this.panel_runlog_showhideContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_runlog_showhideContainer.DownBorderFlag = false;
            this.panel_runlog_showhideContainer.LeftBorderFlag = false;
            this.panel_runlog_showhideContainer.Location = new System.Drawing.Point(1, 0);
            this.panel_runlog_showhideContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panel_runlog_showhideContainer.Name = "panel_runlog_showhideContainer";
            this.panel_runlog_showhideContainer.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panel_runlog_showhideContainer.RightBorderFlag = false;
            this.panel_runlog_showhideContainer.Size = new System.Drawing.Size(8, 158);
            this.panel_runlog_showhideContainer.TabIndex = 0;
            this.panel_runlog_showhideContainer.UpBorderFlag = false;
            this.panel_runlog_showhideContainer.SizeChanged += new System.EventHandler(this.panel_runlog_showhideContainer_SizeChanged);
            // 
            // panel_runLogShowHide
            // 
            this.panel_runLogShowHide.Location = new System.Drawing.Point(0, 68);
            this.panel_runLogShowHide.Margin = new System.Windows.Forms.Padding(0);
            this.panel_runLogShowHide.Name = "panel_runLogShowHide";
            this.panel_runLogShowHide.Size = new System.Drawing.Size(8, 26);
            this.panel_runLogShowHide.TabIndex = 19;
            this.panel_runLogShowHide.Click += new System.EventHandler(this.pic_HideLog_Click);
            this.panel_runLogShowHide.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_runLogShowHide_Paint);
            // 
            // pic_HideLog
            // 
            this.pic_HideLog.Dock = System.Windows.Forms.DockStyle.Top;
            this.pic_HideLog.Image = ((System.Drawing.Image)(resources.GetObject("pic_HideLog.Image")));
            this.pic_HideLog.Location = new System.Drawing.Point(1, 0);
            this.pic_HideLog.Margin = new System.Windows.Forms.Padding(0);
            this.pic_HideLog.Name = "pic_HideLog";
            this.pic_HideLog.Size = new System.Drawing.Size(7, 23);
            this.pic_HideLog.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_HideLog.TabIndex = 18;
            this.pic_HideLog.TabStop = false;
            this.pic_HideLog.Visible = false;
            this.pic_HideLog.Click += new System.EventHandler(this.pic_HideLog_Click);
            // 
            // pic_ShowLog
            // 
            this.pic_ShowLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pic_ShowLog.Image = ((System.Drawing.Image)(resources.GetObject("pic_ShowLog.Image")));
            this.pic_ShowLog.Location = new System.Drawing.Point(1, 135);
            this.pic_ShowLog.Margin = new System.Windows.Forms.Padding(0);
            this.pic_ShowLog.Name = "pic_ShowLog";
            this.pic_ShowLog.Size = new System.Drawing.Size(7, 23);
            this.pic_ShowLog.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_ShowLog.TabIndex = 17;
            this.pic_ShowLog.TabStop = false;
            this.pic_ShowLog.Visible = false;
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.pictureBox_tip);
            this.panel_top.Controls.Add(this.panel_topLeft);
            this.panel_top.Controls.Add(this.tab_trade);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(55, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(1143, 490);
            this.panel_top.TabIndex = 6;
            // 
            // pictureBox_tip
            // 
            this.pictureBox_tip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_tip.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_tip.Image")));
            this.pictureBox_tip.Location = new System.Drawing.Point(1121, 4);
            this.pictureBox_tip.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_tip.Name = "pictureBox_tip";
            this.pictureBox_tip.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_tip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox_tip.TabIndex = 16;
            this.pictureBox_tip.TabStop = false;
            this.pictureBox_tip.Visible = false;
            // 
            // panel_left
            // 
            this.panel_left.BackColor = System.Drawing.Color.Black;
            this.panel_left.BorderColor = System.Drawing.Color.Silver;
            this.panel_left.BorderWidth = 1;
            this.panel_left.Controls.Add(this.panel_strategy_leftMenu_tip);
            this.panel_left.Controls.Add(this.panel_strategy_leftMenu_help);
            this.panel_left.Controls.Add(this.panel_strategy_leftMenu_checkdata);
            this.panel_left.Controls.Add(this.panel_strategy_leftMenu_export);
            this.panel_left.Controls.Add(this.panel_strategy_leftMenu_import);
            this.panel_left.Controls.Add(this.panel_strategy_leftMenu_tradeTime);
            this.panel_left.Controls.Add(this.panel_strategy_leftMenu_set);
            this.panel_left.Controls.Add(this.panel_strategy_leftMenu_account);
            this.panel_left.Controls.Add(this.panel2);
            this.panel_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_left.DownBorderFlag = false;
            this.panel_left.LeftBorderFlag = false;
            this.panel_left.Location = new System.Drawing.Point(0, 0);
            this.panel_left.Margin = new System.Windows.Forms.Padding(0);
            this.panel_left.Name = "panel_left";
            this.panel_left.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.panel_left.RightBorderFlag = true;
            this.panel_left.Size = new System.Drawing.Size(55, 650);
            this.panel_left.TabIndex = 1;
            this.panel_left.UpBorderFlag = false;
            // 
            // panel_strategy_leftMenu_tip
            // 
            this.panel_strategy_leftMenu_tip.Controls.Add(this.panel5);
            this.panel_strategy_leftMenu_tip.Controls.Add(this.label_tip);
            this.panel_strategy_leftMenu_tip.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_strategy_leftMenu_tip.Location = new System.Drawing.Point(0, 348);
            this.panel_strategy_leftMenu_tip.Margin = new System.Windows.Forms.Padding(0);
            this.panel_strategy_leftMenu_tip.Name = "panel_strategy_leftMenu_tip";
            this.panel_strategy_leftMenu_tip.Size = new System.Drawing.Size(54, 43);
            this.panel_strategy_leftMenu_tip.TabIndex = 8;
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel5.BackgroundImage")));
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(54, 20);
            this.panel5.TabIndex = 2;
            this.panel5.Click += new System.EventHandler(this.MenuItem_Click);
            this.panel5.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.panel5.MouseLeave += new System.EventHandler(this.MenuItem_MouseLeave);
            // 
            // label_tip
            // 
            this.label_tip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_tip.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_tip.ForeColor = System.Drawing.Color.Silver;
            this.label_tip.Location = new System.Drawing.Point(0, 20);
            this.label_tip.Margin = new System.Windows.Forms.Padding(0);
            this.label_tip.Name = "label_tip";
            this.label_tip.Size = new System.Drawing.Size(54, 23);
            this.label_tip.TabIndex = 1;
            this.label_tip.Text = "提示";
            this.label_tip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_tip.Click += new System.EventHandler(this.MenuItem_Click);
            this.label_tip.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.label_tip.MouseLeave += new System.EventHandler(this.MenuItem_MouseLeave);
            // 
            // panel_strategy_leftMenu_help
            // 
            this.panel_strategy_leftMenu_help.Controls.Add(this.panel16);
            this.panel_strategy_leftMenu_help.Controls.Add(this.label_help);
            this.panel_strategy_leftMenu_help.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_strategy_leftMenu_help.Location = new System.Drawing.Point(0, 305);
            this.panel_strategy_leftMenu_help.Margin = new System.Windows.Forms.Padding(0);
            this.panel_strategy_leftMenu_help.Name = "panel_strategy_leftMenu_help";
            this.panel_strategy_leftMenu_help.Size = new System.Drawing.Size(54, 43);
            this.panel_strategy_leftMenu_help.TabIndex = 6;
            this.panel_strategy_leftMenu_help.Visible = false;
            // 
            // panel16
            // 
            this.panel16.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel16.BackgroundImage")));
            this.panel16.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel16.Location = new System.Drawing.Point(0, 0);
            this.panel16.Margin = new System.Windows.Forms.Padding(0);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(54, 20);
            this.panel16.TabIndex = 2;
            this.panel16.Click += new System.EventHandler(this.MenuItem_Click);
            this.panel16.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.panel16.MouseLeave += new System.EventHandler(this.MenuItem_MouseLeave);
            // 
            // label_help
            // 
            this.label_help.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_help.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_help.ForeColor = System.Drawing.Color.Silver;
            this.label_help.Location = new System.Drawing.Point(0, 20);
            this.label_help.Margin = new System.Windows.Forms.Padding(0);
            this.label_help.Name = "label_help";
            this.label_help.Size = new System.Drawing.Size(54, 23);
            this.label_help.TabIndex = 1;
            this.label_help.Text = "帮助";
            this.label_help.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_help.Click += new System.EventHandler(this.MenuItem_Click);
            this.label_help.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.label_help.MouseLeave += new System.EventHandler(this.MenuItem_MouseLeave);
            // 
            // panel_strategy_leftMenu_checkdata
            // 
            this.panel_strategy_leftMenu_checkdata.Controls.Add(this.panel4);
            this.panel_strategy_leftMenu_checkdata.Controls.Add(this.label_checkdata);
            this.panel_strategy_leftMenu_checkdata.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_strategy_leftMenu_checkdata.Location = new System.Drawing.Point(0, 262);
            this.panel_strategy_leftMenu_checkdata.Margin = new System.Windows.Forms.Padding(0);
            this.panel_strategy_leftMenu_checkdata.Name = "panel_strategy_leftMenu_checkdata";
            this.panel_strategy_leftMenu_checkdata.Size = new System.Drawing.Size(54, 43);
            this.panel_strategy_leftMenu_checkdata.TabIndex = 7;
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel4.BackgroundImage")));
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(54, 20);
            this.panel4.TabIndex = 2;
            this.panel4.Click += new System.EventHandler(this.MenuItem_Click);
            this.panel4.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.panel4.MouseLeave += new System.EventHandler(this.MenuItem_MouseLeave);
            // 
            // label_checkdata
            // 
            this.label_checkdata.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_checkdata.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_checkdata.ForeColor = System.Drawing.Color.Silver;
            this.label_checkdata.Location = new System.Drawing.Point(0, 20);
            this.label_checkdata.Margin = new System.Windows.Forms.Padding(0);
            this.label_checkdata.Name = "label_checkdata";
            this.label_checkdata.Size = new System.Drawing.Size(54, 23);
            this.label_checkdata.TabIndex = 1;
            this.label_checkdata.Text = "校对";
            this.label_checkdata.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_checkdata.Click += new System.EventHandler(this.MenuItem_Click);
            this.label_checkdata.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.label_checkdata.MouseLeave += new System.EventHandler(this.MenuItem_MouseLeave);
            // 
            // panel_strategy_leftMenu_export
            // 
            this.panel_strategy_leftMenu_export.Controls.Add(this.panel14);
            this.panel_strategy_leftMenu_export.Controls.Add(this.label_strategyExport);
            this.panel_strategy_leftMenu_export.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_strategy_leftMenu_export.Location = new System.Drawing.Point(0, 219);
            this.panel_strategy_leftMenu_export.Margin = new System.Windows.Forms.Padding(0);
            this.panel_strategy_leftMenu_export.Name = "panel_strategy_leftMenu_export";
            this.panel_strategy_leftMenu_export.Size = new System.Drawing.Size(54, 43);
            this.panel_strategy_leftMenu_export.TabIndex = 5;
            // 
            // panel14
            // 
            this.panel14.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel14.BackgroundImage")));
            this.panel14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel14.Location = new System.Drawing.Point(0, 0);
            this.panel14.Margin = new System.Windows.Forms.Padding(0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(54, 20);
            this.panel14.TabIndex = 2;
            this.panel14.Click += new System.EventHandler(this.MenuItem_Click);
            this.panel14.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.panel14.MouseLeave += new System.EventHandler(this.MenuItem_MouseLeave);
            // 
            // label_strategyExport
            // 
            this.label_strategyExport.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_strategyExport.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_strategyExport.ForeColor = System.Drawing.Color.Silver;
            this.label_strategyExport.Location = new System.Drawing.Point(0, 20);
            this.label_strategyExport.Margin = new System.Windows.Forms.Padding(0);
            this.label_strategyExport.Name = "label_strategyExport";
            this.label_strategyExport.Size = new System.Drawing.Size(54, 23);
            this.label_strategyExport.TabIndex = 1;
            this.label_strategyExport.Text = "导出";
            this.label_strategyExport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_strategyExport.Click += new System.EventHandler(this.MenuItem_Click);
            this.label_strategyExport.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.label_strategyExport.MouseLeave += new System.EventHandler(this.MenuItem_MouseLeave);
            // 
            // panel_strategy_leftMenu_import
            // 
            this.panel_strategy_leftMenu_import.Controls.Add(this.panel12);
            this.panel_strategy_leftMenu_import.Controls.Add(this.label_strategyImport);
            this.panel_strategy_leftMenu_import.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_strategy_leftMenu_import.Location = new System.Drawing.Point(0, 176);
            this.panel_strategy_leftMenu_import.Margin = new System.Windows.Forms.Padding(0);
            this.panel_strategy_leftMenu_import.Name = "panel_strategy_leftMenu_import";
            this.panel_strategy_leftMenu_import.Size = new System.Drawing.Size(54, 43);
            this.panel_strategy_leftMenu_import.TabIndex = 4;
            // 
            // panel12
            // 
            this.panel12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel12.BackgroundImage")));
            this.panel12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Margin = new System.Windows.Forms.Padding(0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(54, 20);
            this.panel12.TabIndex = 2;
            this.panel12.Click += new System.EventHandler(this.MenuItem_Click);
            this.panel12.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.panel12.MouseLeave += new System.EventHandler(this.MenuItem_MouseLeave);
            // 
            // label_strategyImport
            // 
            this.label_strategyImport.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_strategyImport.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_strategyImport.ForeColor = System.Drawing.Color.Silver;
            this.label_strategyImport.Location = new System.Drawing.Point(0, 20);
            this.label_strategyImport.Margin = new System.Windows.Forms.Padding(0);
            this.label_strategyImport.Name = "label_strategyImport";
            this.label_strategyImport.Size = new System.Drawing.Size(54, 23);
            this.label_strategyImport.TabIndex = 1;
            this.label_strategyImport.Text = "导入";
            this.label_strategyImport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_strategyImport.Click += new System.EventHandler(this.MenuItem_Click);
            this.label_strategyImport.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.label_strategyImport.MouseLeave += new System.EventHandler(this.MenuItem_MouseLeave);
            // 
            // panel_strategy_leftMenu_tradeTime
            // 
            this.panel_strategy_leftMenu_tradeTime.Controls.Add(this.panel10);
            this.panel_strategy_leftMenu_tradeTime.Controls.Add(this.label_tradeTime);
            this.panel_strategy_leftMenu_tradeTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_strategy_leftMenu_tradeTime.Location = new System.Drawing.Point(0, 116);
            this.panel_strategy_leftMenu_tradeTime.Margin = new System.Windows.Forms.Padding(0);
            this.panel_strategy_leftMenu_tradeTime.Name = "panel_strategy_leftMenu_tradeTime";
            this.panel_strategy_leftMenu_tradeTime.Size = new System.Drawing.Size(54, 60);
            this.panel_strategy_leftMenu_tradeTime.TabIndex = 3;
            this.panel_strategy_leftMenu_tradeTime.Visible = false;
            // 
            // panel10
            // 
            this.panel10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel10.BackgroundImage")));
            this.panel10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Margin = new System.Windows.Forms.Padding(0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(54, 20);
            this.panel10.TabIndex = 2;
            this.panel10.Click += new System.EventHandler(this.MenuItem_Click);
            this.panel10.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.panel10.MouseLeave += new System.EventHandler(this.MenuItem_MouseLeave);
            // 
            // label_tradeTime
            // 
            this.label_tradeTime.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_tradeTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_tradeTime.ForeColor = System.Drawing.Color.Silver;
            this.label_tradeTime.Location = new System.Drawing.Point(0, 20);
            this.label_tradeTime.Margin = new System.Windows.Forms.Padding(0);
            this.label_tradeTime.Name = "label_tradeTime";
            this.label_tradeTime.Size = new System.Drawing.Size(54, 40);
            this.label_tradeTime.TabIndex = 3;
            this.label_tradeTime.Text = "Trade Time";
            this.label_tradeTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_tradeTime.Click += new System.EventHandler(this.MenuItem_Click);
            this.label_tradeTime.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.label_tradeTime.MouseLeave += new System.EventHandler(this.MenuItem_MouseLeave);
            // 
            // panel_strategy_leftMenu_set
            // 
            this.panel_strategy_leftMenu_set.Controls.Add(this.panel8);
            this.panel_strategy_leftMenu_set.Controls.Add(this.label_strategySet);
            this.panel_strategy_leftMenu_set.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_strategy_leftMenu_set.Location = new System.Drawing.Point(0, 73);
            this.panel_strategy_leftMenu_set.Margin = new System.Windows.Forms.Padding(0);
            this.panel_strategy_leftMenu_set.Name = "panel_strategy_leftMenu_set";
            this.panel_strategy_leftMenu_set.Size = new System.Drawing.Size(54, 43);
            this.panel_strategy_leftMenu_set.TabIndex = 2;
            // 
            // panel8
            // 
            this.panel8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel8.BackgroundImage")));
            this.panel8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Margin = new System.Windows.Forms.Padding(0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(54, 20);
            this.panel8.TabIndex = 2;
            this.panel8.Click += new System.EventHandler(this.MenuItem_Click);
            this.panel8.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.panel8.MouseLeave += new System.EventHandler(this.MenuItem_MouseLeave);
            // 
            // label_strategySet
            // 
            this.label_strategySet.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_strategySet.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_strategySet.ForeColor = System.Drawing.Color.Silver;
            this.label_strategySet.Location = new System.Drawing.Point(0, 20);
            this.label_strategySet.Margin = new System.Windows.Forms.Padding(0);
            this.label_strategySet.Name = "label_strategySet";
            this.label_strategySet.Size = new System.Drawing.Size(54, 23);
            this.label_strategySet.TabIndex = 1;
            this.label_strategySet.Text = "设置";
            this.label_strategySet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_strategySet.Click += new System.EventHandler(this.MenuItem_Click);
            this.label_strategySet.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.label_strategySet.MouseLeave += new System.EventHandler(this.MenuItem_MouseLeave);
            // 
            // panel_strategy_leftMenu_account
            // 
            this.panel_strategy_leftMenu_account.Controls.Add(this.panel6);
            this.panel_strategy_leftMenu_account.Controls.Add(this.label_account);
            this.panel_strategy_leftMenu_account.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_strategy_leftMenu_account.Location = new System.Drawing.Point(0, 30);
            this.panel_strategy_leftMenu_account.Margin = new System.Windows.Forms.Padding(0);
            this.panel_strategy_leftMenu_account.Name = "panel_strategy_leftMenu_account";
            this.panel_strategy_leftMenu_account.Size = new System.Drawing.Size(54, 43);
            this.panel_strategy_leftMenu_account.TabIndex = 1;
            this.panel_strategy_leftMenu_account.Click += new System.EventHandler(this.MenuItem_Click);
            this.panel_strategy_leftMenu_account.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.panel_strategy_leftMenu_account.MouseLeave += new System.EventHandler(this.MenuItem_MouseLeave);
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel6.BackgroundImage")));
            this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(54, 20);
            this.panel6.TabIndex = 2;
            this.panel6.Click += new System.EventHandler(this.MenuItem_Click);
            this.panel6.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.panel6.MouseLeave += new System.EventHandler(this.MenuItem_MouseLeave);
            // 
            // label_account
            // 
            this.label_account.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_account.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_account.ForeColor = System.Drawing.Color.Silver;
            this.label_account.Location = new System.Drawing.Point(0, 20);
            this.label_account.Margin = new System.Windows.Forms.Padding(0);
            this.label_account.Name = "label_account";
            this.label_account.Size = new System.Drawing.Size(54, 23);
            this.label_account.TabIndex = 1;
            this.label_account.Text = "账户";
            this.label_account.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_account.Click += new System.EventHandler(this.MenuItem_Click);
            this.label_account.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
            this.label_account.MouseLeave += new System.EventHandler(this.MenuItem_MouseLeave);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(54, 30);
            this.panel2.TabIndex = 0;
            // 
            // FormMakerMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1198, 650);
            this.Controls.Add(this.panel_bottom_holdFill);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.panel_top);
            this.Controls.Add(this.panel_left);
            this.Name = "FormMakerMain";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "FormStrategy";
            this.ToolTipText = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormStrategy_FormClosing);
            this.Load += new System.EventHandler(this.FormStrategy_Load);
            this.SizeChanged += new System.EventHandler(this.FormStrategy_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_StrategyList)).EndInit();
            this.panel_topLeft.ResumeLayout(false);
            this.tab_makerList.ResumeLayout(false);
            this.tabPage_makerList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_detailMarketList)).EndInit();
            this.panel_OrderListContainer.ResumeLayout(false);
            this.panel_orderListDetail.ResumeLayout(false);
            this.panel_orderListDetail.PerformLayout();
            this.tab_makerOrderDetail.ResumeLayout(false);
            this.tabPage_OrderListDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_OrderListDetail)).EndInit();
            this.tab_trade.ResumeLayout(false);
            this.tabPage_Trade.ResumeLayout(false);
            this.panel_strategyTrade.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel_strategy_operation.ResumeLayout(false);
            this.panelWithCustomBorder1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel_stock.ResumeLayout(false);
            this.panel_futures.ResumeLayout(false);
            this.panel_FormStrategy1.ResumeLayout(false);
            this.panel_FormStrategy1.PerformLayout();
            this.panel_loginInfo.ResumeLayout(false);
            this.panel_maker_loginInfo_stock.ResumeLayout(false);
            this.panelWithCustomBorder10.ResumeLayout(false);
            this.panel_strategyMarket_loginInfo_out.ResumeLayout(false);
            this.panelWithCustomBorder9.ResumeLayout(false);
            this.panel_bottom_holdFill.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tab_FillList.ResumeLayout(false);
            this.tabPage_fillOut.ResumeLayout(false);
            this.tab_fill_out.ResumeLayout(false);
            this.tabPage_fill_out_total.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_fill_out_total)).EndInit();
            this.tabPage_fill_out_detail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_fill_out_detail)).EndInit();
            this.tabPage_fill_stock.ResumeLayout(false);
            this.tab_fill_stock.ResumeLayout(false);
            this.tabPage_fill_stockhk.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_fill_stockhk)).EndInit();
            this.panel_hold.ResumeLayout(false);
            this.panel_hold.PerformLayout();
            this.tab_HoldList.ResumeLayout(false);
            this.tabPage_holdOut.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_holdList_out)).EndInit();
            this.tabPage_hold_stock.ResumeLayout(false);
            this.tab_hold_stock.ResumeLayout(false);
            this.tabPage_hold_stockhk.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_holdList_stock)).EndInit();
            this.panel_RunLog.ResumeLayout(false);
            this.panel_RunLog.PerformLayout();
            this.tab_StrategyRunLog.ResumeLayout(false);
            this.tabPage_StrategyRunLog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_RunLog)).EndInit();
            this.panel_runlog_showhideContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_HideLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ShowLog)).EndInit();
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_tip)).EndInit();
            this.panel_left.ResumeLayout(false);
            this.panel_strategy_leftMenu_tip.ResumeLayout(false);
            this.panel_strategy_leftMenu_help.ResumeLayout(false);
            this.panel_strategy_leftMenu_checkdata.ResumeLayout(false);
            this.panel_strategy_leftMenu_export.ResumeLayout(false);
            this.panel_strategy_leftMenu_import.ResumeLayout(false);
            this.panel_strategy_leftMenu_tradeTime.ResumeLayout(false);
            this.panel_strategy_leftMenu_set.ResumeLayout(false);
            this.panel_strategy_leftMenu_account.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
