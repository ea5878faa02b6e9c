using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using BaseLib.TelnoRio.Controls;

namespace VelnoVik.search
{
    public partial class FormSearchOrderAll : DummyDoc, FormInterface
    {
        private void InitializeComponent()
        {
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle2 = new DataGridViewCellStyle();
            this.tabControl_OrderSearch = new BaseLib.TelnoRio.Controls.ZDTabControl();
            this.tabPageStock = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageSpotGold = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageStockCN = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageFutures = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageFuturesCN = new DevExpress.XtraTab.XtraTabPage();
            this.btnFresh = new BaseLib.TelnoRio.Controls.ZDButton();
            this.btnCancelSelected = new BaseLib.TelnoRio.Controls.ZDButton();
            this.btnCancelAll = new BaseLib.TelnoRio.Controls.ZDButton();
            this.btnModify = new BaseLib.TelnoRio.Controls.ZDButton();
            this.tabControl_futures = new BaseLib.TelnoRio.Controls.ZDTabControl();
            this.tabPage_futures = new DevExpress.XtraTab.XtraTabPage();
            this.tabPage_total = new DevExpress.XtraTab.XtraTabPage();
            this.tabPage_detail = new DevExpress.XtraTab.XtraTabPage();
            this.tabPage_tiaoqi = new DevExpress.XtraTab.XtraTabPage();
            this.tabPage_order = new DevExpress.XtraTab.XtraTabPage();
            this.tabPage_condition = new DevExpress.XtraTab.XtraTabPage();
            this.tabPage_INE = new DevExpress.XtraTab.XtraTabPage();
            this.tabPage_yingsun = new DevExpress.XtraTab.XtraTabPage();
            this.tabControl_OrderStockSearch = new BaseLib.TelnoRio.Controls.ZDTabControl();
            this.tabPageStockHK = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageStockAM = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageStockKRX = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageStockSGQ = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageStockASX = new DevExpress.XtraTab.XtraTabPage();
            this.dgvOrder = new DoubleBufferDataGridView();
            this.pnlOperationBtn = new Panel();
            this.pnlBtnSaveAllToSelf = new Panel();
            this.btnSaveAllToSelf = new BaseLib.TelnoRio.Controls.ZDButton();
            this.pnlShowSelOnly = new Panel();
            this.chkShowSelOnly = new ZDCheckEdit();
            this.pnlBtnSearchHistory = new Panel();
            this.btnSearchHistory = new BaseLib.TelnoRio.Controls.ZDButton();
            this.pnlBtnFilterList = new Panel();
            this.cmbFilterList = new ZDComboBox();
            this.pnlBtnYSClearAll = new Panel();
            this.btnYSClearAll = new BaseLib.TelnoRio.Controls.ZDButton();
            this.pnlBtnNeedConfirm = new Panel();
            this.chkNeedConfirm = new ZDCheckEdit();
            this.pnlBtnStopLossProfit = new Panel();
            this.btnStopLossProfit = new BaseLib.TelnoRio.Controls.ZDButton();
            this.pnlBtnModify = new Panel();
            this.pnlBtnCancelAll = new Panel();
            this.pnlBtnCancelSelected = new Panel();
            this.pnlBtnSellOutMarketPingcang = new Panel();
            this.btnSellOutMarketPingcang = new BaseLib.TelnoRio.Controls.ZDButton();
            this.pnlBtnSellOutCounterPingcang = new Panel();
            this.btnSellOutCounterPingcang = new BaseLib.TelnoRio.Controls.ZDButton();
            this.pnlBtnConvertKaicangMarket = new Panel();
            this.btnConvertKaicangMarket = new BaseLib.TelnoRio.Controls.ZDButton();
            this.pnlBtnCounterPingCang = new Panel();
            this.btnCounterPingCang = new BaseLib.TelnoRio.Controls.ZDButton();
            this.pnlBtnMarketPingCang = new Panel();
            this.btnMarketPingCang = new BaseLib.TelnoRio.Controls.ZDButton();
            this.pnlBtnLiquidationAll = new Panel();
            this.btnLiquidationAll = new BaseLib.TelnoRio.Controls.ZDButton();
            this.pnlBtnFresh = new Panel();
            this.pnlShowViewBtn = new Panel();
            this.pnlBtnHoldInfoAll = new Panel();
            this.btnHoldInfoAll = new BaseLib.TelnoRio.Controls.ZDButton();
            this.pnlBtnAccountAndHold = new Panel();
            this.btnAccountAndHold = new BaseLib.TelnoRio.Controls.ZDButton();
            this.pnlBtnAccountOnly = new Panel();
            this.btnAccountOnly = new BaseLib.TelnoRio.Controls.ZDButton();
            this.pnlBtnShowRestingHold = new Panel();
            this.btnShowRestingHold = new BaseLib.TelnoRio.Controls.ZDButton();
            this.pnlBtnShowRestingFill = new Panel();
            this.btnShowRestingFill = new BaseLib.TelnoRio.Controls.ZDButton();
            this.pnlBtnShowRestingOrder = new Panel();
            this.btnShowRestingOrder = new BaseLib.TelnoRio.Controls.ZDButton();
            this.dgvSubOrder = new DoubleBufferDataGridView();
            this.pnlMainView = new PanelWithCustomBorder();
            this.tabCtrl_Main = new TabControlEx();
            this.tabPage2 = new TabPage();
            this.pnlSubView = new PanelWithCustomBorder();
            this.tabCtrl_Sub = new TabControlEx();
            this.tabPage1 = new TabPage();
            this.panel1 = new Panel();
            this.splitter_viewType = new Splitter();
            this.pnlTabCtrlStockType = new PanelWithCustomBorder();
            this.pnlRight = new Panel();
            this.pnlHeader = new Panel();
            this.zdSearchMenu1 = new BaseLib.Menu.ZDSearchMenu();
            this.panel2 = new Panel();
            this.splitContainerControl_main = new SplitContainer();
            this.splitContainerControl_bottom = new SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_OrderSearch)).BeginInit();
            this.tabControl_OrderSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_futures)).BeginInit();
            this.tabControl_futures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_OrderStockSearch)).BeginInit();
            this.tabControl_OrderStockSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrder)).BeginInit();
            this.pnlOperationBtn.SuspendLayout();
            this.pnlBtnSaveAllToSelf.SuspendLayout();
            this.pnlShowSelOnly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowSelOnly.Properties)).BeginInit();
            this.pnlBtnSearchHistory.SuspendLayout();
            this.pnlBtnFilterList.SuspendLayout();
            this.pnlBtnYSClearAll.SuspendLayout();
            this.pnlBtnNeedConfirm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkNeedConfirm.Properties)).BeginInit();
            this.pnlBtnStopLossProfit.SuspendLayout();
            this.pnlBtnModify.SuspendLayout();
            this.pnlBtnCancelAll.SuspendLayout();
            this.pnlBtnCancelSelected.SuspendLayout();
            this.pnlBtnSellOutMarketPingcang.SuspendLayout();
            this.pnlBtnSellOutCounterPingcang.SuspendLayout();
            this.pnlBtnConvertKaicangMarket.SuspendLayout();
            this.pnlBtnCounterPingCang.SuspendLayout();
            this.pnlBtnMarketPingCang.SuspendLayout();
            this.pnlBtnLiquidationAll.SuspendLayout();
            this.pnlBtnFresh.SuspendLayout();
            this.pnlShowViewBtn.SuspendLayout();
            this.pnlBtnHoldInfoAll.SuspendLayout();
            this.pnlBtnAccountAndHold.SuspendLayout();
            this.pnlBtnAccountOnly.SuspendLayout();
            this.pnlBtnShowRestingHold.SuspendLayout();
            this.pnlBtnShowRestingFill.SuspendLayout();
            this.pnlBtnShowRestingOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSubOrder)).BeginInit();
            this.pnlMainView.SuspendLayout();
            this.tabCtrl_Main.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pnlSubView.SuspendLayout();
            this.tabCtrl_Sub.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_main)).BeginInit();
            this.splitContainerControl_main.Panel2.SuspendLayout();
            this.splitContainerControl_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_bottom)).BeginInit();
            this.splitContainerControl_bottom.Panel2.SuspendLayout();
            this.splitContainerControl_bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl_OrderSearch
            // 
            this.tabControl_OrderSearch.AppearancePage.Header.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.tabControl_OrderSearch.AppearancePage.Header.Options.UseFont = true;
            this.tabControl_OrderSearch.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabControl_OrderSearch.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabControl_OrderSearch.Dock = DockStyle.Fill;
            this.tabControl_OrderSearch.Location = new Point(0, 0);
            this.tabControl_OrderSearch.Margin = new Padding(0, 0, 0, 0);
            this.tabControl_OrderSearch.Name = "tabControl_OrderSearch";
            this.tabControl_OrderSearch.PaintStyleName = "Office2003";
            this.tabControl_OrderSearch.SelectedTabPage = this.tabPageStock;
            this.tabControl_OrderSearch.Size = new Size(1362, 26);
            this.tabControl_OrderSearch.TabIndex = 39;
            this.tabControl_OrderSearch.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tabPageStock, tabPageSpotGold, tabPageStockCN, tabPageFutures, tabPageFuturesCN });
            this.tabControl_OrderSearch.TabPageWidth = 100;
            this.tabControl_OrderSearch.UseCustomerStyle = false;
            this.tabControl_OrderSearch.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_OrderSearch_SelectedIndexChanged);
            // 
            // tabPageStock
            // 
            this.tabPageStock.Margin = new Padding(0, 0, 0, 0);
            this.tabPageStock.Name = "tabPageStock";
            this.tabPageStock.Size = new Size(1362, 0);
            this.tabPageStock.Text = "国际股票";
            // 
            // tabPageSpotGold
            // 
            this.tabPageSpotGold.Margin = new Padding(0, 0, 0, 0);
            this.tabPageSpotGold.Name = "tabPageSpotGold";
            this.tabPageSpotGold.Size = new Size(1362, 0);
            this.tabPageSpotGold.Text = "国内现货";
            // 
            // tabPageStockCN
            // 
            this.tabPageStockCN.Margin = new Padding(0, 0, 0, 0);
            this.tabPageStockCN.Name = "tabPageStockCN";
            this.tabPageStockCN.Size = new Size(1362, 0);
            this.tabPageStockCN.Text = "沪深股票";
            // 
            // tabPageFutures
            // 
            this.tabPageFutures.Margin = new Padding(0, 0, 0, 0);
            this.tabPageFutures.Name = "tabPageFutures";
            this.tabPageFutures.Size = new Size(1362, 0);
            this.tabPageFutures.Text = "国际期货";
            // 
            // tabPageFuturesCN
            // 
            this.tabPageFuturesCN.Margin = new Padding(0, 0, 0, 0);
            this.tabPageFuturesCN.Name = "tabPageFuturesCN";
            this.tabPageFuturesCN.Size = new Size(1362, 0);
            this.tabPageFuturesCN.Text = "国内期货";
            // 
            // btnFresh
            // 
            this.btnFresh.AutoSize = true;
            this.btnFresh.Cursor = Cursors.Hand;
            this.btnFresh.Dock = DockStyle.Fill;
            this.btnFresh.Location = new Point(5, 2);
            this.btnFresh.Margin = new Padding(0, 0, 0, 0);
            this.btnFresh.Name = "btnFresh";
            this.btnFresh.Size = new Size(54, 22);
            this.btnFresh.TabIndex = 0;
            this.btnFresh.Text = "刷 新";
            this.btnFresh.UseCustomerStyle = false;
            this.btnFresh.Click += new EventHandler(this.btnFresh_Click);
            // 
            // btnCancelSelected
            // 
            this.btnCancelSelected.AutoSize = true;
            this.btnCancelSelected.Cursor = Cursors.Hand;
            this.btnCancelSelected.Dock = DockStyle.Fill;
            this.btnCancelSelected.Location = new Point(5, 2);
            this.btnCancelSelected.Margin = new Padding(0, 0, 0, 0);
            this.btnCancelSelected.Name = "btnCancelSelected";
            this.btnCancelSelected.Size = new Size(56, 22);
            this.btnCancelSelected.TabIndex = 35;
            this.btnCancelSelected.Text = "撤选中";
            this.btnCancelSelected.UseCustomerStyle = false;
            this.btnCancelSelected.Click += new EventHandler(this.button_Cancel_Selected_Click);
            // 
            // btnCancelAll
            // 
            this.btnCancelAll.AutoSize = true;
            this.btnCancelAll.Cursor = Cursors.Hand;
            this.btnCancelAll.Dock = DockStyle.Fill;
            this.btnCancelAll.Location = new Point(5, 2);
            this.btnCancelAll.Margin = new Padding(0, 0, 0, 0);
            this.btnCancelAll.Name = "btnCancelAll";
            this.btnCancelAll.Size = new Size(56, 22);
            this.btnCancelAll.TabIndex = 40;
            this.btnCancelAll.Text = "撤全部";
            this.btnCancelAll.UseCustomerStyle = false;
            this.btnCancelAll.Click += new EventHandler(this.button_Cancel_All_Click);
            // 
            // btnModify
            // 
            this.btnModify.AutoSize = true;
            this.btnModify.Cursor = Cursors.Hand;
            this.btnModify.Dock = DockStyle.Fill;
            this.btnModify.Location = new Point(5, 2);
            this.btnModify.Margin = new Padding(0, 0, 0, 0);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new Size(56, 22);
            this.btnModify.TabIndex = 45;
            this.btnModify.Text = "改 单";
            this.btnModify.UseCustomerStyle = false;
            this.btnModify.Click += new EventHandler(this.button_Modify_Click);
            // 
            // tabControl_futures
            // 
            this.tabControl_futures.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabControl_futures.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabControl_futures.Location = new Point(55, 442);
            this.tabControl_futures.Margin = new Padding(0, 0, 0, 0);
            this.tabControl_futures.Name = "tabControl_futures";
            this.tabControl_futures.PaintStyleName = "Office2003";
            this.tabControl_futures.SelectedTabPage = this.tabPage_futures;
            this.tabControl_futures.Size = new Size(803, 26);
            this.tabControl_futures.TabIndex = 44;
            this.tabControl_futures.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tabPage_futures, tabPage_total, tabPage_detail, tabPage_tiaoqi, tabPage_order, tabPage_condition, tabPage_INE, tabPage_yingsun });
            this.tabControl_futures.TabPageWidth = 80;
            this.tabControl_futures.UseCustomerStyle = false;
            // 
            // tabPage_futures
            // 
            this.tabPage_futures.Name = "tabPage_futures";
            this.tabPage_futures.Size = new Size(803, 3);
            this.tabPage_futures.Text = "国际期货";
            // 
            // tabPage_total
            // 
            this.tabPage_total.Name = "tabPage_total";
            this.tabPage_total.Size = new Size(803, 3);
            this.tabPage_total.Text = "合计";
            // 
            // tabPage_detail
            // 
            this.tabPage_detail.Name = "tabPage_detail";
            this.tabPage_detail.Size = new Size(803, 3);
            this.tabPage_detail.Text = "明细";
            // 
            // tabPage_tiaoqi
            // 
            this.tabPage_tiaoqi.Name = "tabPage_tiaoqi";
            this.tabPage_tiaoqi.Size = new Size(803, 3);
            this.tabPage_tiaoqi.Text = "调期明细";
            // 
            // tabPage_order
            // 
            this.tabPage_order.Margin = new Padding(0, 0, 0, 0);
            this.tabPage_order.Name = "tabPage_order";
            this.tabPage_order.Size = new Size(803, 3);
            this.tabPage_order.Text = "委托单";
            // 
            // tabPage_condition
            // 
            this.tabPage_condition.Margin = new Padding(0, 0, 0, 0);
            this.tabPage_condition.Name = "tabPage_condition";
            this.tabPage_condition.Size = new Size(803, 3);
            this.tabPage_condition.Text = "条件单";
            // 
            // tabPage_INE
            // 
            this.tabPage_INE.Margin = new Padding(0, 0, 0, 0);
            this.tabPage_INE.Name = "tabPage_INE";
            this.tabPage_INE.Size = new Size(803, 3);
            this.tabPage_INE.Text = "上海能源";
            //
            // tabPage_yingsun
            //
            this.tabPage_yingsun.Name = "tabPage_yingsun";
            this.tabPage_yingsun.Size = new Size(803, 3);
            this.tabPage_yingsun.Text = "止损止盈";
            // 
            // tabControl_OrderStockSearch
            // 
            this.tabControl_OrderStockSearch.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabControl_OrderStockSearch.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabControl_OrderStockSearch.Location = new Point(55, 413);
            this.tabControl_OrderStockSearch.Name = "tabControl_OrderStockSearch";
            this.tabControl_OrderStockSearch.PaintStyleName = "Office2003";
            this.tabControl_OrderStockSearch.SelectedTabPage = this.tabPageStockHK;
            this.tabControl_OrderStockSearch.Size = new Size(298, 26);
            this.tabControl_OrderStockSearch.TabIndex = 45;
            this.tabControl_OrderStockSearch.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tabPageStockHK, tabPageStockAM, tabPageStockKRX, tabPageStockSGQ, tabPageStockASX });
            this.tabControl_OrderStockSearch.TabPageWidth = 80;
            this.tabControl_OrderStockSearch.UseCustomerStyle = false;
            // 
            // tabPageStockHK
            // 
            this.tabPageStockHK.Appearance.PageClient.BackColor = Color.Transparent;
            this.tabPageStockHK.Appearance.PageClient.Options.UseBackColor = true;
            this.tabPageStockHK.Margin = new Padding(0, 0, 0, 0);
            this.tabPageStockHK.Name = "tabPageStockHK";
            this.tabPageStockHK.Size = new Size(298, 3);
            this.tabPageStockHK.Text = "港股";
            // 
            // tabPageStockAM
            // 
            this.tabPageStockAM.Appearance.PageClient.BackColor = Color.Transparent;
            this.tabPageStockAM.Appearance.PageClient.Options.UseBackColor = true;
            this.tabPageStockAM.Margin = new Padding(0, 0, 0, 0);
            this.tabPageStockAM.Name = "tabPageStockAM";
            this.tabPageStockAM.Size = new Size(298, 3);
            this.tabPageStockAM.Text = "美股";
            // 
            // tabPageStockKRX
            // 
            this.tabPageStockKRX.Appearance.PageClient.BackColor = Color.Transparent;
            this.tabPageStockKRX.Appearance.PageClient.Options.UseBackColor = true;
            this.tabPageStockKRX.Margin = new Padding(0, 0, 0, 0);
            this.tabPageStockKRX.Name = "tabPageStockKRX";
            this.tabPageStockKRX.Size = new Size(298, 3);
            this.tabPageStockKRX.Text = "韩股";
            // 
            // tabPageStockSGQ
            // 
            this.tabPageStockSGQ.Name = "tabPageStockSGQ";
            this.tabPageStockSGQ.Size = new Size(298, 3);
            this.tabPageStockSGQ.Text = "新加坡股";
            // 
            // tabPageStockASX
            // 
            this.tabPageStockASX.Name = "tabPageStockASX";
            this.tabPageStockASX.Size = new Size(298, 3);
            this.tabPageStockASX.Text = "澳股";
            // 
            // dgvOrder
            // 
            this.dgvOrder.brush_back_data = Color.Empty;
            this.dgvOrder.brush_font_data = Color.Empty;
            this.dgvOrder.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOrder.Dock = DockStyle.Fill;
            this.dgvOrder.Font = new Font("微软雅黑", 9F);
            this.dgvOrder.Location = new Point(3, 3);
            this.dgvOrder.Margin = new Padding(0, 0, 0, 0);
            this.dgvOrder.Name = "dgvOrder";
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Control;
            cellStyle.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = SystemColors.WindowText;
            cellStyle.SelectionBackColor = SystemColors.Highlight;
            cellStyle.SelectionForeColor = SystemColors.HighlightText;
            cellStyle.WrapMode = DataGridViewTriState.True;
            this.dgvOrder.RowHeadersDefaultCellStyle = cellStyle;
            this.dgvOrder.RowTemplate.Height = 23;
            this.dgvOrder.Size = new Size(546, 360);
            this.dgvOrder.TabIndex = 46;
            // 
            // pnlOperationBtn
            // 
            this.pnlOperationBtn.Controls.Add(this.pnlBtnSaveAllToSelf);
            this.pnlOperationBtn.Controls.Add(this.pnlShowSelOnly);
            this.pnlOperationBtn.Controls.Add(this.pnlBtnSearchHistory);
            this.pnlOperationBtn.Controls.Add(this.pnlBtnFilterList);
            this.pnlOperationBtn.Controls.Add(this.pnlBtnYSClearAll);
            this.pnlOperationBtn.Controls.Add(this.pnlBtnNeedConfirm);
            this.pnlOperationBtn.Controls.Add(this.pnlBtnStopLossProfit);
            this.pnlOperationBtn.Controls.Add(this.pnlBtnModify);
            this.pnlOperationBtn.Controls.Add(this.pnlBtnCancelAll);
            this.pnlOperationBtn.Controls.Add(this.pnlBtnCancelSelected);
            this.pnlOperationBtn.Controls.Add(this.pnlBtnSellOutMarketPingcang);
            this.pnlOperationBtn.Controls.Add(this.pnlBtnSellOutCounterPingcang);
            this.pnlOperationBtn.Controls.Add(this.pnlBtnConvertKaicangMarket);
            this.pnlOperationBtn.Controls.Add(this.pnlBtnCounterPingCang);
            this.pnlOperationBtn.Controls.Add(this.pnlBtnMarketPingCang);
            this.pnlOperationBtn.Controls.Add(this.pnlBtnLiquidationAll);
            this.pnlOperationBtn.Controls.Add(this.pnlBtnFresh);
            this.pnlOperationBtn.Location = new Point(6, 150);
            this.pnlOperationBtn.Name = "pnlOperationBtn";
            this.pnlOperationBtn.Size = new Size(1479, 26);
            this.pnlOperationBtn.TabIndex = 48;
            // 
            // pnlBtnSaveAllToSelf
            // 
            this.pnlBtnSaveAllToSelf.Controls.Add(this.btnSaveAllToSelf);
            this.pnlBtnSaveAllToSelf.Dock = DockStyle.Left;
            this.pnlBtnSaveAllToSelf.Location = new Point(1413, 0);
            this.pnlBtnSaveAllToSelf.Name = "pnlBtnSaveAllToSelf";
            this.pnlBtnSaveAllToSelf.Padding = new Padding(5, 2, 5, 2);
            this.pnlBtnSaveAllToSelf.Size = new Size(115, 26);
            this.pnlBtnSaveAllToSelf.TabIndex = 81;
            // 
            // btnSaveAllToSelf
            // 
            this.btnSaveAllToSelf.AutoSize = true;
            this.btnSaveAllToSelf.Cursor = Cursors.Hand;
            this.btnSaveAllToSelf.Dock = DockStyle.Fill;
            this.btnSaveAllToSelf.Location = new Point(5, 2);
            this.btnSaveAllToSelf.Margin = new Padding(0, 0, 0, 0);
            this.btnSaveAllToSelf.Name = "btnSaveAllToSelf";
            this.btnSaveAllToSelf.Size = new Size(105, 22);
            this.btnSaveAllToSelf.TabIndex = 65;
            this.btnSaveAllToSelf.Text = "保存到自选";
            this.btnSaveAllToSelf.UseCustomerStyle = false;
            this.btnSaveAllToSelf.Click += new EventHandler(this.btnSaveAllToSelf_Click);
            // 
            // pnlShowSelOnly
            // 
            this.pnlShowSelOnly.Controls.Add(this.chkShowSelOnly);
            this.pnlShowSelOnly.Dock = DockStyle.Left;
            this.pnlShowSelOnly.Location = new Point(1298, 0);
            this.pnlShowSelOnly.Name = "pnlShowSelOnly";
            this.pnlShowSelOnly.Padding = new Padding(5, 2, 5, 2);
            this.pnlShowSelOnly.Size = new Size(115, 26);
            this.pnlShowSelOnly.TabIndex = 80;
            // 
            // chkShowSelOnly
            // 
            this.chkShowSelOnly.Dock = DockStyle.Fill;
            this.chkShowSelOnly.Location = new Point(5, 2);
            this.chkShowSelOnly.Margin = new Padding(0, 0, 0, 0);
            this.chkShowSelOnly.Name = "chkShowSelOnly";
            this.chkShowSelOnly.Properties.Caption = "需确认";
            this.chkShowSelOnly.Size = new Size(105, 22);
            this.chkShowSelOnly.TabIndex = 51;
            this.chkShowSelOnly.UseCustomerStyle = false;
            this.chkShowSelOnly.CheckedChanged += new EventHandler(this.chkShowSelOnly_CheckedChanged);
            // 
            // pnlBtnSearchHistory
            // 
            this.pnlBtnSearchHistory.Controls.Add(this.btnSearchHistory);
            this.pnlBtnSearchHistory.Dock = DockStyle.Left;
            this.pnlBtnSearchHistory.Location = new Point(1183, 0);
            this.pnlBtnSearchHistory.Name = "pnlBtnSearchHistory";
            this.pnlBtnSearchHistory.Padding = new Padding(5, 2, 5, 2);
            this.pnlBtnSearchHistory.Size = new Size(115, 26);
            this.pnlBtnSearchHistory.TabIndex = 79;
            // 
            // btnSearchHistory
            // 
            this.btnSearchHistory.AutoSize = true;
            this.btnSearchHistory.Cursor = Cursors.Hand;
            this.btnSearchHistory.Dock = DockStyle.Fill;
            this.btnSearchHistory.Location = new Point(5, 2);
            this.btnSearchHistory.Margin = new Padding(0, 0, 0, 0);
            this.btnSearchHistory.Name = "btnSearchHistory";
            this.btnSearchHistory.Size = new Size(105, 22);
            this.btnSearchHistory.TabIndex = 65;
            this.btnSearchHistory.Text = "查询成交历史";
            this.btnSearchHistory.UseCustomerStyle = false;
            this.btnSearchHistory.Click += new EventHandler(this.btnSearchHistory_Click);
            // 
            // pnlBtnFilterList
            // 
            this.pnlBtnFilterList.Controls.Add(this.cmbFilterList);
            this.pnlBtnFilterList.Dock = DockStyle.Left;
            this.pnlBtnFilterList.Location = new Point(1075, 0);
            this.pnlBtnFilterList.Name = "pnlBtnFilterList";
            this.pnlBtnFilterList.Padding = new Padding(5, 2, 5, 2);
            this.pnlBtnFilterList.Size = new Size(108, 26);
            this.pnlBtnFilterList.TabIndex = 78;
            // 
            // cmbFilterList
            // 
            this.cmbFilterList.arc = 4;
            this.cmbFilterList.BackColor = Color.White;
            this.cmbFilterList.Color1 = Color.White;
            this.cmbFilterList.Color2 = Color.Gainsboro;
            this.cmbFilterList.Color3 = Color.White;
            this.cmbFilterList.Color4 = Color.PaleGoldenrod;
            this.cmbFilterList.ColorBorder = Color.White;
            this.cmbFilterList.ColorDropButton = Color.White;
            this.cmbFilterList.Dock = DockStyle.Fill;
            this.cmbFilterList.DrawMode = DrawMode.Normal;
            this.cmbFilterList.DropDownHeight = 200;
            this.cmbFilterList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFilterList.DropDownWidth = 98;
            this.cmbFilterList.IsDroppedDown = false;
            this.cmbFilterList.Location = new Point(5, 2);
            this.cmbFilterList.MaxDropDownItems = 8;
            this.cmbFilterList.Name = "cmbFilterList";
            this.cmbFilterList.ReadOnly = false;
            this.cmbFilterList.SelectedIndex = -1;
            this.cmbFilterList.SelectedItem = null;
            this.cmbFilterList.Size = new Size(98, 22);
            this.cmbFilterList.Soreted = false;
            this.cmbFilterList.TabIndex = 60;
            this.cmbFilterList.Text = "zdComboBox1";
            this.cmbFilterList.SelectedIndexChanged += new EventHandler(this.cmbFilterList_SelectedIndexChanged);
            // 
            // pnlBtnYSClearAll
            // 
            this.pnlBtnYSClearAll.Controls.Add(this.btnYSClearAll);
            this.pnlBtnYSClearAll.Dock = DockStyle.Left;
            this.pnlBtnYSClearAll.Location = new Point(987, 0);
            this.pnlBtnYSClearAll.Name = "pnlBtnYSClearAll";
            this.pnlBtnYSClearAll.Padding = new Padding(5, 2, 5, 2);
            this.pnlBtnYSClearAll.Size = new Size(88, 26);
            this.pnlBtnYSClearAll.TabIndex = 77;
            // 
            // btnYSClearAll
            // 
            this.btnYSClearAll.AutoSize = true;
            this.btnYSClearAll.Cursor = Cursors.Hand;
            this.btnYSClearAll.Dock = DockStyle.Fill;
            this.btnYSClearAll.Location = new Point(5, 2);
            this.btnYSClearAll.Margin = new Padding(0, 0, 0, 0);
            this.btnYSClearAll.Name = "btnYSClearAll";
            this.btnYSClearAll.Size = new Size(78, 22);
            this.btnYSClearAll.TabIndex = 55;
            this.btnYSClearAll.Text = "一键撤销";
            this.btnYSClearAll.UseCustomerStyle = false;
            this.btnYSClearAll.Click += new EventHandler(this.btnYSClearAll_Click);
            // 
            // pnlBtnNeedConfirm
            // 
            this.pnlBtnNeedConfirm.Controls.Add(this.chkNeedConfirm);
            this.pnlBtnNeedConfirm.Dock = DockStyle.Left;
            this.pnlBtnNeedConfirm.Location = new Point(898, 0);
            this.pnlBtnNeedConfirm.Name = "pnlBtnNeedConfirm";
            this.pnlBtnNeedConfirm.Padding = new Padding(5, 2, 5, 2);
            this.pnlBtnNeedConfirm.Size = new Size(89, 26);
            this.pnlBtnNeedConfirm.TabIndex = 76;
            // 
            // chkNeedConfirm
            // 
            this.chkNeedConfirm.Dock = DockStyle.Fill;
            this.chkNeedConfirm.EditValue = true;
            this.chkNeedConfirm.Location = new Point(5, 2);
            this.chkNeedConfirm.Margin = new Padding(0, 0, 0, 0);
            this.chkNeedConfirm.Name = "chkNeedConfirm";
            this.chkNeedConfirm.Properties.Caption = "需确认";
            this.chkNeedConfirm.Size = new Size(79, 22);
            this.chkNeedConfirm.TabIndex = 50;
            this.chkNeedConfirm.UseCustomerStyle = false;
            // 
            // pnlBtnStopLossProfit
            // 
            this.pnlBtnStopLossProfit.Controls.Add(this.btnStopLossProfit);
            this.pnlBtnStopLossProfit.Dock = DockStyle.Left;
            this.pnlBtnStopLossProfit.Location = new Point(832, 0);
            this.pnlBtnStopLossProfit.Name = "pnlBtnStopLossProfit";
            this.pnlBtnStopLossProfit.Padding = new Padding(5, 2, 5, 2);
            this.pnlBtnStopLossProfit.Size = new Size(66, 26);
            this.pnlBtnStopLossProfit.TabIndex = 76;
            // 
            // btnStopLossProfit
            // 
            this.btnStopLossProfit.AutoSize = true;
            this.btnStopLossProfit.Cursor = Cursors.Hand;
            this.btnStopLossProfit.Dock = DockStyle.Fill;
            this.btnStopLossProfit.Location = new Point(5, 2);
            this.btnStopLossProfit.Margin = new Padding(0, 0, 0, 0);
            this.btnStopLossProfit.Name = "btnStopLossProfit";
            this.btnStopLossProfit.Size = new Size(56, 22);
            this.btnStopLossProfit.TabIndex = 45;
            this.btnStopLossProfit.Text = "止盈损";
            this.btnStopLossProfit.UseCustomerStyle = false;
            this.btnStopLossProfit.Click += new EventHandler(this.btnStopLossProfit_Click);
            // 
            // pnlBtnModify
            // 
            this.pnlBtnModify.Controls.Add(this.btnModify);
            this.pnlBtnModify.Dock = DockStyle.Left;
            this.pnlBtnModify.Location = new Point(766, 0);
            this.pnlBtnModify.Name = "pnlBtnModify";
            this.pnlBtnModify.Padding = new Padding(5, 2, 5, 2);
            this.pnlBtnModify.Size = new Size(66, 26);
            this.pnlBtnModify.TabIndex = 75;
            // 
            // pnlBtnCancelAll
            // 
            this.pnlBtnCancelAll.Controls.Add(this.btnCancelAll);
            this.pnlBtnCancelAll.Dock = DockStyle.Left;
            this.pnlBtnCancelAll.Location = new Point(700, 0);
            this.pnlBtnCancelAll.Name = "pnlBtnCancelAll";
            this.pnlBtnCancelAll.Padding = new Padding(5, 2, 5, 2);
            this.pnlBtnCancelAll.Size = new Size(66, 26);
            this.pnlBtnCancelAll.TabIndex = 74;
            // 
            // pnlBtnCancelSelected
            // 
            this.pnlBtnCancelSelected.Controls.Add(this.btnCancelSelected);
            this.pnlBtnCancelSelected.Dock = DockStyle.Left;
            this.pnlBtnCancelSelected.Location = new Point(634, 0);
            this.pnlBtnCancelSelected.Name = "pnlBtnCancelSelected";
            this.pnlBtnCancelSelected.Padding = new Padding(5, 2, 5, 2);
            this.pnlBtnCancelSelected.Size = new Size(66, 26);
            this.pnlBtnCancelSelected.TabIndex = 73;
            // 
            // pnlBtnSellOutMarketPingcang
            // 
            this.pnlBtnSellOutMarketPingcang.Controls.Add(this.btnSellOutMarketPingcang);
            this.pnlBtnSellOutMarketPingcang.Dock = DockStyle.Left;
            this.pnlBtnSellOutMarketPingcang.Location = new Point(524, 0);
            this.pnlBtnSellOutMarketPingcang.Name = "pnlBtnSellOutMarketPingcang";
            this.pnlBtnSellOutMarketPingcang.Padding = new Padding(5, 2, 5, 2);
            this.pnlBtnSellOutMarketPingcang.Size = new Size(110, 26);
            this.pnlBtnSellOutMarketPingcang.TabIndex = 72;
            // 
            // btnSellOutMarketPingcang
            // 
            this.btnSellOutMarketPingcang.AutoSize = true;
            this.btnSellOutMarketPingcang.Cursor = Cursors.Hand;
            this.btnSellOutMarketPingcang.Dock = DockStyle.Fill;
            this.btnSellOutMarketPingcang.Location = new Point(5, 2);
            this.btnSellOutMarketPingcang.Margin = new Padding(0, 0, 0, 0);
            this.btnSellOutMarketPingcang.Name = "btnSellOutMarketPingcang";
            this.btnSellOutMarketPingcang.Size = new Size(100, 22);
            this.btnSellOutMarketPingcang.TabIndex = 30;
            this.btnSellOutMarketPingcang.Text = "卖空市价平仓";
            this.btnSellOutMarketPingcang.UseCustomerStyle = false;
            this.btnSellOutMarketPingcang.Click += new EventHandler(this.btnSellOutMarketPingcang_Click);
            // 
            // pnlBtnSellOutCounterPingcang
            // 
            this.pnlBtnSellOutCounterPingcang.Controls.Add(this.btnSellOutCounterPingcang);
            this.pnlBtnSellOutCounterPingcang.Dock = DockStyle.Left;
            this.pnlBtnSellOutCounterPingcang.Location = new Point(414, 0);
            this.pnlBtnSellOutCounterPingcang.Name = "pnlBtnSellOutCounterPingcang";
            this.pnlBtnSellOutCounterPingcang.Padding = new Padding(5, 2, 5, 2);
            this.pnlBtnSellOutCounterPingcang.Size = new Size(110, 26);
            this.pnlBtnSellOutCounterPingcang.TabIndex = 71;
            // 
            // btnSellOutCounterPingcang
            // 
            this.btnSellOutCounterPingcang.AutoSize = true;
            this.btnSellOutCounterPingcang.Cursor = Cursors.Hand;
            this.btnSellOutCounterPingcang.Dock = DockStyle.Fill;
            this.btnSellOutCounterPingcang.Location = new Point(5, 2);
            this.btnSellOutCounterPingcang.Margin = new Padding(0, 0, 0, 0);
            this.btnSellOutCounterPingcang.Name = "btnSellOutCounterPingcang";
            this.btnSellOutCounterPingcang.Size = new Size(100, 22);
            this.btnSellOutCounterPingcang.TabIndex = 25;
            this.btnSellOutCounterPingcang.Text = "卖空对价平仓";
            this.btnSellOutCounterPingcang.UseCustomerStyle = false;
            this.btnSellOutCounterPingcang.Click += new EventHandler(this.btnSellOutCounterPingcang_Click);
            // 
            // pnlBtnConvertKaicangMarket
            // 
            this.pnlBtnConvertKaicangMarket.Controls.Add(this.btnConvertKaicangMarket);
            this.pnlBtnConvertKaicangMarket.Dock = DockStyle.Left;
            this.pnlBtnConvertKaicangMarket.Location = new Point(304, 0);
            this.pnlBtnConvertKaicangMarket.Name = "pnlBtnConvertKaicangMarket";
            this.pnlBtnConvertKaicangMarket.Padding = new Padding(5, 2, 5, 2);
            this.pnlBtnConvertKaicangMarket.Size = new Size(110, 26);
            this.pnlBtnConvertKaicangMarket.TabIndex = 70;
            // 
            // btnConvertKaicangMarket
            // 
            this.btnConvertKaicangMarket.AutoSize = true;
            this.btnConvertKaicangMarket.Cursor = Cursors.Hand;
            this.btnConvertKaicangMarket.Dock = DockStyle.Fill;
            this.btnConvertKaicangMarket.Location = new Point(5, 2);
            this.btnConvertKaicangMarket.Margin = new Padding(0, 0, 0, 0);
            this.btnConvertKaicangMarket.Name = "btnConvertKaicangMarket";
            this.btnConvertKaicangMarket.Size = new Size(100, 22);
            this.btnConvertKaicangMarket.TabIndex = 20;
            this.btnConvertKaicangMarket.Text = "市价反手开仓";
            this.btnConvertKaicangMarket.UseCustomerStyle = false;
            this.btnConvertKaicangMarket.Click += new EventHandler(this.btnConvertKaicangMarket_Click);
            // 
            // pnlBtnCounterPingCang
            // 
            this.pnlBtnCounterPingCang.Controls.Add(this.btnCounterPingCang);
            this.pnlBtnCounterPingCang.Dock = DockStyle.Left;
            this.pnlBtnCounterPingCang.Location = new Point(224, 0);
            this.pnlBtnCounterPingCang.Name = "pnlBtnCounterPingCang";
            this.pnlBtnCounterPingCang.Padding = new Padding(5, 2, 5, 2);
            this.pnlBtnCounterPingCang.Size = new Size(80, 26);
            this.pnlBtnCounterPingCang.TabIndex = 69;
            // 
            // btnCounterPingCang
            // 
            this.btnCounterPingCang.AutoSize = true;
            this.btnCounterPingCang.Cursor = Cursors.Hand;
            this.btnCounterPingCang.Dock = DockStyle.Fill;
            this.btnCounterPingCang.Location = new Point(5, 2);
            this.btnCounterPingCang.Margin = new Padding(0, 0, 0, 0);
            this.btnCounterPingCang.Name = "btnCounterPingCang";
            this.btnCounterPingCang.Size = new Size(70, 22);
            this.btnCounterPingCang.TabIndex = 15;
            this.btnCounterPingCang.Text = "对价平仓";
            this.btnCounterPingCang.UseCustomerStyle = false;
            this.btnCounterPingCang.Click += new EventHandler(this.btnCounterPingCang_Click);
            // 
            // pnlBtnMarketPingCang
            // 
            this.pnlBtnMarketPingCang.Controls.Add(this.btnMarketPingCang);
            this.pnlBtnMarketPingCang.Dock = DockStyle.Left;
            this.pnlBtnMarketPingCang.Location = new Point(144, 0);
            this.pnlBtnMarketPingCang.Name = "pnlBtnMarketPingCang";
            this.pnlBtnMarketPingCang.Padding = new Padding(5, 2, 5, 2);
            this.pnlBtnMarketPingCang.Size = new Size(80, 26);
            this.pnlBtnMarketPingCang.TabIndex = 68;
            // 
            // btnMarketPingCang
            // 
            this.btnMarketPingCang.AutoSize = true;
            this.btnMarketPingCang.Cursor = Cursors.Hand;
            this.btnMarketPingCang.Dock = DockStyle.Fill;
            this.btnMarketPingCang.Location = new Point(5, 2);
            this.btnMarketPingCang.Margin = new Padding(0, 0, 0, 0);
            this.btnMarketPingCang.Name = "btnMarketPingCang";
            this.btnMarketPingCang.Size = new Size(70, 22);
            this.btnMarketPingCang.TabIndex = 10;
            this.btnMarketPingCang.Text = "市价平仓";
            this.btnMarketPingCang.UseCustomerStyle = false;
            this.btnMarketPingCang.Click += new EventHandler(this.btnMarketPingCang_Click);
            // 
            // pnlBtnLiquidationAll
            // 
            this.pnlBtnLiquidationAll.Controls.Add(this.btnLiquidationAll);
            this.pnlBtnLiquidationAll.Dock = DockStyle.Left;
            this.pnlBtnLiquidationAll.Location = new Point(64, 0);
            this.pnlBtnLiquidationAll.Name = "pnlBtnLiquidationAll";
            this.pnlBtnLiquidationAll.Padding = new Padding(5, 2, 5, 2);
            this.pnlBtnLiquidationAll.Size = new Size(80, 26);
            this.pnlBtnLiquidationAll.TabIndex = 67;
            // 
            // btnLiquidationAll
            // 
            this.btnLiquidationAll.AutoSize = true;
            this.btnLiquidationAll.Cursor = Cursors.Hand;
            this.btnLiquidationAll.Dock = DockStyle.Fill;
            this.btnLiquidationAll.Location = new Point(5, 2);
            this.btnLiquidationAll.Margin = new Padding(0, 0, 0, 0);
            this.btnLiquidationAll.Name = "btnLiquidationAll";
            this.btnLiquidationAll.Size = new Size(70, 22);
            this.btnLiquidationAll.TabIndex = 5;
            this.btnLiquidationAll.Text = "全部清仓";
            this.btnLiquidationAll.UseCustomerStyle = false;
            this.btnLiquidationAll.Click += new EventHandler(this.btnLiquidationAll_Click);
            // 
            // pnlBtnFresh
            // 
            this.pnlBtnFresh.Controls.Add(this.btnFresh);
            this.pnlBtnFresh.Dock = DockStyle.Left;
            this.pnlBtnFresh.Location = new Point(0, 0);
            this.pnlBtnFresh.Name = "pnlBtnFresh";
            this.pnlBtnFresh.Padding = new Padding(5, 2, 5, 2);
            this.pnlBtnFresh.Size = new Size(64, 26);
            this.pnlBtnFresh.TabIndex = 66;
            // 
            // pnlShowViewBtn
            // 
            this.pnlShowViewBtn.Controls.Add(this.pnlBtnHoldInfoAll);
            this.pnlShowViewBtn.Controls.Add(this.pnlBtnAccountAndHold);
            this.pnlShowViewBtn.Controls.Add(this.pnlBtnAccountOnly);
            this.pnlShowViewBtn.Controls.Add(this.pnlBtnShowRestingHold);
            this.pnlShowViewBtn.Controls.Add(this.pnlBtnShowRestingFill);
            this.pnlShowViewBtn.Controls.Add(this.pnlBtnShowRestingOrder);
            this.pnlShowViewBtn.Location = new Point(48, 202);
            this.pnlShowViewBtn.Name = "pnlShowViewBtn";
            this.pnlShowViewBtn.Size = new Size(704, 26);
            this.pnlShowViewBtn.TabIndex = 49;
            this.pnlShowViewBtn.Visible = false;
            // 
            // pnlBtnHoldInfoAll
            // 
            this.pnlBtnHoldInfoAll.Controls.Add(this.btnHoldInfoAll);
            this.pnlBtnHoldInfoAll.Dock = DockStyle.Left;
            this.pnlBtnHoldInfoAll.Location = new Point(520, 0);
            this.pnlBtnHoldInfoAll.Name = "pnlBtnHoldInfoAll";
            this.pnlBtnHoldInfoAll.Padding = new Padding(5, 2, 5, 2);
            this.pnlBtnHoldInfoAll.Size = new Size(120, 26);
            this.pnlBtnHoldInfoAll.TabIndex = 53;
            // 
            // btnHoldInfoAll
            // 
            this.btnHoldInfoAll.AutoSize = true;
            this.btnHoldInfoAll.Cursor = Cursors.Hand;
            this.btnHoldInfoAll.Dock = DockStyle.Fill;
            this.btnHoldInfoAll.Location = new Point(5, 2);
            this.btnHoldInfoAll.Margin = new Padding(0, 0, 0, 0);
            this.btnHoldInfoAll.Name = "btnHoldInfoAll";
            this.btnHoldInfoAll.Size = new Size(110, 22);
            this.btnHoldInfoAll.TabIndex = 47;
            this.btnHoldInfoAll.Text = "显示资金/持仓";
            this.btnHoldInfoAll.UseCustomerStyle = false;
            this.btnHoldInfoAll.Click += new EventHandler(this.btnHoldInfoAll_Click);
            // 
            // pnlBtnAccountAndHold
            // 
            this.pnlBtnAccountAndHold.Controls.Add(this.btnAccountAndHold);
            this.pnlBtnAccountAndHold.Dock = DockStyle.Left;
            this.pnlBtnAccountAndHold.Location = new Point(400, 0);
            this.pnlBtnAccountAndHold.Name = "pnlBtnAccountAndHold";
            this.pnlBtnAccountAndHold.Padding = new Padding(5, 2, 5, 2);
            this.pnlBtnAccountAndHold.Size = new Size(120, 26);
            this.pnlBtnAccountAndHold.TabIndex = 52;
            // 
            // btnAccountAndHold
            // 
            this.btnAccountAndHold.AutoSize = true;
            this.btnAccountAndHold.Cursor = Cursors.Hand;
            this.btnAccountAndHold.Dock = DockStyle.Fill;
            this.btnAccountAndHold.Location = new Point(5, 2);
            this.btnAccountAndHold.Margin = new Padding(0, 0, 0, 0);
            this.btnAccountAndHold.Name = "btnAccountAndHold";
            this.btnAccountAndHold.Size = new Size(110, 22);
            this.btnAccountAndHold.TabIndex = 47;
            this.btnAccountAndHold.Text = "显示资金/持仓";
            this.btnAccountAndHold.UseCustomerStyle = false;
            this.btnAccountAndHold.Click += new EventHandler(this.btnAccountAndHold_Click);
            // 
            // pnlBtnAccountOnly
            // 
            this.pnlBtnAccountOnly.Controls.Add(this.btnAccountOnly);
            this.pnlBtnAccountOnly.Dock = DockStyle.Left;
            this.pnlBtnAccountOnly.Location = new Point(320, 0);
            this.pnlBtnAccountOnly.Name = "pnlBtnAccountOnly";
            this.pnlBtnAccountOnly.Padding = new Padding(5, 2, 5, 2);
            this.pnlBtnAccountOnly.Size = new Size(80, 26);
            this.pnlBtnAccountOnly.TabIndex = 51;
            // 
            // btnAccountOnly
            // 
            this.btnAccountOnly.AutoSize = true;
            this.btnAccountOnly.Cursor = Cursors.Hand;
            this.btnAccountOnly.Dock = DockStyle.Fill;
            this.btnAccountOnly.Location = new Point(5, 2);
            this.btnAccountOnly.Margin = new Padding(0, 0, 0, 0);
            this.btnAccountOnly.Name = "btnAccountOnly";
            this.btnAccountOnly.Size = new Size(70, 22);
            this.btnAccountOnly.TabIndex = 46;
            this.btnAccountOnly.Text = "显示资金";
            this.btnAccountOnly.UseCustomerStyle = false;
            this.btnAccountOnly.Click += new EventHandler(this.btnAccountOnly_Click);
            // 
            // pnlBtnShowRestingHold
            // 
            this.pnlBtnShowRestingHold.Controls.Add(this.btnShowRestingHold);
            this.pnlBtnShowRestingHold.Dock = DockStyle.Left;
            this.pnlBtnShowRestingHold.Location = new Point(200, 0);
            this.pnlBtnShowRestingHold.Name = "pnlBtnShowRestingHold";
            this.pnlBtnShowRestingHold.Padding = new Padding(5, 2, 5, 2);
            this.pnlBtnShowRestingHold.Size = new Size(120, 26);
            this.pnlBtnShowRestingHold.TabIndex = 50;
            // 
            // btnShowRestingHold
            // 
            this.btnShowRestingHold.AutoSize = true;
            this.btnShowRestingHold.Cursor = Cursors.Hand;
            this.btnShowRestingHold.Dock = DockStyle.Fill;
            this.btnShowRestingHold.Location = new Point(5, 2);
            this.btnShowRestingHold.Margin = new Padding(0, 0, 0, 0);
            this.btnShowRestingHold.Name = "btnShowRestingHold";
            this.btnShowRestingHold.Size = new Size(110, 22);
            this.btnShowRestingHold.TabIndex = 45;
            this.btnShowRestingHold.Text = "显示挂单/持仓";
            this.btnShowRestingHold.UseCustomerStyle = false;
            this.btnShowRestingHold.Click += new EventHandler(this.btnShowRestingHold_Click);
            // 
            // pnlBtnShowRestingFill
            // 
            this.pnlBtnShowRestingFill.Controls.Add(this.btnShowRestingFill);
            this.pnlBtnShowRestingFill.Dock = DockStyle.Left;
            this.pnlBtnShowRestingFill.Location = new Point(80, 0);
            this.pnlBtnShowRestingFill.Name = "pnlBtnShowRestingFill";
            this.pnlBtnShowRestingFill.Padding = new Padding(5, 2, 5, 2);
            this.pnlBtnShowRestingFill.Size = new Size(120, 26);
            this.pnlBtnShowRestingFill.TabIndex = 49;
            // 
            // btnShowRestingFill
            // 
            this.btnShowRestingFill.AutoSize = true;
            this.btnShowRestingFill.Cursor = Cursors.Hand;
            this.btnShowRestingFill.Dock = DockStyle.Fill;
            this.btnShowRestingFill.Location = new Point(5, 2);
            this.btnShowRestingFill.Margin = new Padding(0, 0, 0, 0);
            this.btnShowRestingFill.Name = "btnShowRestingFill";
            this.btnShowRestingFill.Size = new Size(110, 22);
            this.btnShowRestingFill.TabIndex = 44;
            this.btnShowRestingFill.Text = "显示挂单/成交";
            this.btnShowRestingFill.UseCustomerStyle = false;
            this.btnShowRestingFill.Click += new EventHandler(this.btnShowRestingFill_Click);
            // 
            // pnlBtnShowRestingOrder
            // 
            this.pnlBtnShowRestingOrder.Controls.Add(this.btnShowRestingOrder);
            this.pnlBtnShowRestingOrder.Dock = DockStyle.Left;
            this.pnlBtnShowRestingOrder.Location = new Point(0, 0);
            this.pnlBtnShowRestingOrder.Name = "pnlBtnShowRestingOrder";
            this.pnlBtnShowRestingOrder.Padding = new Padding(5, 2, 5, 2);
            this.pnlBtnShowRestingOrder.Size = new Size(80, 26);
            this.pnlBtnShowRestingOrder.TabIndex = 48;
            // 
            // btnShowRestingOrder
            // 
            this.btnShowRestingOrder.AutoSize = true;
            this.btnShowRestingOrder.Cursor = Cursors.Hand;
            this.btnShowRestingOrder.Dock = DockStyle.Fill;
            this.btnShowRestingOrder.Location = new Point(5, 2);
            this.btnShowRestingOrder.Margin = new Padding(0, 0, 0, 0);
            this.btnShowRestingOrder.Name = "btnShowRestingOrder";
            this.btnShowRestingOrder.Size = new Size(70, 22);
            this.btnShowRestingOrder.TabIndex = 43;
            this.btnShowRestingOrder.Text = "显示挂单";
            this.btnShowRestingOrder.UseCustomerStyle = false;
            this.btnShowRestingOrder.Click += new EventHandler(this.btnShowRestingOrder_Click);
            // 
            // dgvSubOrder
            // 
            this.dgvSubOrder.brush_back_data = Color.Empty;
            this.dgvSubOrder.brush_font_data = Color.Empty;
            this.dgvSubOrder.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSubOrder.Dock = DockStyle.Fill;
            this.dgvSubOrder.Font = new Font("微软雅黑", 9F);
            this.dgvSubOrder.Location = new Point(3, 3);
            this.dgvSubOrder.Margin = new Padding(0, 0, 0, 0);
            this.dgvSubOrder.Name = "dgvSubOrder";
            cellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle2.BackColor = SystemColors.Control;
            cellStyle2.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            cellStyle2.ForeColor = SystemColors.WindowText;
            cellStyle2.SelectionBackColor = SystemColors.Highlight;
            cellStyle2.SelectionForeColor = SystemColors.HighlightText;
            cellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgvSubOrder.RowHeadersDefaultCellStyle = cellStyle2;
            this.dgvSubOrder.RowTemplate.Height = 23;
            this.dgvSubOrder.Size = new Size(804, 360);
            this.dgvSubOrder.TabIndex = 50;
            // 
            // pnlMainView
            // 
            this.pnlMainView.BorderColor = Color.Silver;
            this.pnlMainView.BorderWidth = 0;
            this.pnlMainView.Controls.Add(this.tabCtrl_Main);
            this.pnlMainView.Dock = DockStyle.Left;
            this.pnlMainView.DownBorderFlag = false;
            this.pnlMainView.LeftBorderFlag = false;
            this.pnlMainView.Location = new Point(0, 0);
            this.pnlMainView.Name = "pnlMainView";
            this.pnlMainView.RightBorderFlag = true;
            this.pnlMainView.Size = new Size(552, 421);
            this.pnlMainView.TabIndex = 52;
            this.pnlMainView.UpBorderFlag = false;
            this.pnlMainView.SizeChanged += new EventHandler(this.pnlMainView_SizeChanged);
            // 
            // tabCtrl_Main
            // 
            this.tabCtrl_Main.Alignment = TabAlignment.Bottom;
            this.tabCtrl_Main.ArrowColor = Color.FromArgb(0, 79, 125);
            this.tabCtrl_Main.Border = AnchorStyles.Top | AnchorStyles.Bottom;
            this.tabCtrl_Main.Controls.Add(this.tabPage2);
            this.tabCtrl_Main.Dock = DockStyle.Top;
            this.tabCtrl_Main.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.tabCtrl_Main.IsDelayRefresh = false;
            this.tabCtrl_Main.Location = new Point(0, 0);
            this.tabCtrl_Main.MouseWheelSwitch = false;
            this.tabCtrl_Main.Name = "tabCtrl_Main";
            this.tabCtrl_Main.SelectedIndex = 0;
            this.tabCtrl_Main.Size = new Size(552, 390);
            this.tabCtrl_Main.TabIndex = 52;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dgvOrder);
            this.tabPage2.Font = new Font("宋体", 9F);
            this.tabPage2.Location = new Point(0, 0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(552, 366);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pnlSubView
            // 
            this.pnlSubView.BorderColor = Color.Silver;
            this.pnlSubView.BorderWidth = 0;
            this.pnlSubView.Controls.Add(this.tabCtrl_Sub);
            this.pnlSubView.Dock = DockStyle.Fill;
            this.pnlSubView.DownBorderFlag = false;
            this.pnlSubView.LeftBorderFlag = false;
            this.pnlSubView.Location = new Point(552, 0);
            this.pnlSubView.Name = "pnlSubView";
            this.pnlSubView.RightBorderFlag = true;
            this.pnlSubView.Size = new Size(810, 421);
            this.pnlSubView.TabIndex = 53;
            this.pnlSubView.UpBorderFlag = false;
            this.pnlSubView.SizeChanged += new EventHandler(this.pnlSubView_SizeChanged);
            // 
            // tabCtrl_Sub
            // 
            this.tabCtrl_Sub.Alignment = TabAlignment.Bottom;
            this.tabCtrl_Sub.ArrowColor = Color.FromArgb(0, 79, 125);
            this.tabCtrl_Sub.Border = AnchorStyles.Top | AnchorStyles.Bottom;
            this.tabCtrl_Sub.Controls.Add(this.tabPage1);
            this.tabCtrl_Sub.Dock = DockStyle.Top;
            this.tabCtrl_Sub.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.tabCtrl_Sub.IsDelayRefresh = false;
            this.tabCtrl_Sub.Location = new Point(0, 0);
            this.tabCtrl_Sub.MouseWheelSwitch = false;
            this.tabCtrl_Sub.Name = "tabCtrl_Sub";
            this.tabCtrl_Sub.SelectedIndex = 0;
            this.tabCtrl_Sub.Size = new Size(810, 390);
            this.tabCtrl_Sub.TabIndex = 51;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgvSubOrder);
            this.tabPage1.Font = new Font("宋体", 9F);
            this.tabPage1.Location = new Point(0, 0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(810, 366);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splitter_viewType);
            this.panel1.Controls.Add(this.pnlSubView);
            this.panel1.Controls.Add(this.pnlMainView);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 26);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1362, 421);
            this.panel1.TabIndex = 55;
            // 
            // splitter_viewType
            // 
            this.splitter_viewType.BackColor = Color.Red;
            this.splitter_viewType.Location = new Point(552, 0);
            this.splitter_viewType.Name = "splitter_viewType";
            this.splitter_viewType.Size = new Size(3, 421);
            this.splitter_viewType.TabIndex = 55;
            this.splitter_viewType.TabStop = false;
            this.splitter_viewType.SplitterMoved += new SplitterEventHandler(this.splitter_viewType_SplitterMoved);
            // 
            // pnlTabCtrlStockType
            // 
            this.pnlTabCtrlStockType.BorderColor = Color.Silver;
            this.pnlTabCtrlStockType.BorderWidth = 2;
            this.pnlTabCtrlStockType.Dock = DockStyle.Bottom;
            this.pnlTabCtrlStockType.DownBorderFlag = false;
            this.pnlTabCtrlStockType.LeftBorderFlag = false;
            this.pnlTabCtrlStockType.Location = new Point(0, 447);
            this.pnlTabCtrlStockType.Name = "pnlTabCtrlStockType";
            this.pnlTabCtrlStockType.RightBorderFlag = false;
            this.pnlTabCtrlStockType.Size = new Size(1362, 26);
            this.pnlTabCtrlStockType.TabIndex = 0;
            this.pnlTabCtrlStockType.UpBorderFlag = false;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.tabControl_futures);
            this.pnlRight.Controls.Add(this.tabControl_OrderStockSearch);
            this.pnlRight.Controls.Add(this.pnlShowViewBtn);
            this.pnlRight.Controls.Add(this.pnlOperationBtn);
            this.pnlRight.Controls.Add(this.panel1);
            this.pnlRight.Controls.Add(this.pnlTabCtrlStockType);
            this.pnlRight.Controls.Add(this.pnlHeader);
            this.pnlRight.Dock = DockStyle.Fill;
            this.pnlRight.Location = new Point(0, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new Size(1362, 473);
            this.pnlRight.TabIndex = 56;
            this.pnlRight.SizeChanged += new EventHandler(this.pnlRight_SizeChanged);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.zdSearchMenu1);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(1362, 26);
            this.pnlHeader.TabIndex = 56;
            // 
            // zdSearchMenu1
            // 
            this.zdSearchMenu1.Dock = DockStyle.Top;
            this.zdSearchMenu1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.zdSearchMenu1.Location = new Point(0, 0);
            this.zdSearchMenu1.Margin = new Padding(4, 5, 4, 5);
            this.zdSearchMenu1.Name = "zdSearchMenu1";
            this.zdSearchMenu1.SearchType = BaseLib.DraraVio.ZDEnumCls.SearchType.Weituo;
            this.zdSearchMenu1.Size = new Size(1362, 26);
            this.zdSearchMenu1.TabIndex = 40;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tabControl_OrderSearch);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(0, 0, 0, 1);
            this.panel2.Size = new Size(1362, 27);
            this.panel2.TabIndex = 57;
            this.panel2.Visible = false;
            this.panel2.Paint += new PaintEventHandler(this.panel2_Paint);
            // 
            // splitContainerControl_main
            // 
            this.splitContainerControl_main.Dock = DockStyle.Fill;
            this.splitContainerControl_main.FixedPanel = FixedPanel.Panel1;
            this.splitContainerControl_main.Location = new Point(0, 27);
            this.splitContainerControl_main.Name = "splitContainerControl_main";
            this.splitContainerControl_main.Orientation = Orientation.Horizontal;
            this.splitContainerControl_main.Panel1Collapsed = true;
            // 
            // splitContainerControl_main.Panel2
            // 
            this.splitContainerControl_main.Panel2.Controls.Add(this.splitContainerControl_bottom);
            this.splitContainerControl_main.Size = new Size(1362, 473);
            this.splitContainerControl_main.SplitterDistance = 123;
            this.splitContainerControl_main.SplitterWidth = 2;
            this.splitContainerControl_main.TabIndex = 59;
            // 
            // splitContainerControl_bottom
            // 
            this.splitContainerControl_bottom.Dock = DockStyle.Fill;
            this.splitContainerControl_bottom.FixedPanel = FixedPanel.Panel1;
            this.splitContainerControl_bottom.Location = new Point(0, 0);
            this.splitContainerControl_bottom.Name = "splitContainerControl_bottom";
            this.splitContainerControl_bottom.Panel1Collapsed = true;
            // 
            // splitContainerControl_bottom.Panel2
            // 
            this.splitContainerControl_bottom.Panel2.Controls.Add(this.pnlRight);
            this.splitContainerControl_bottom.Size = new Size(1362, 473);
            this.splitContainerControl_bottom.SplitterDistance = 437;
            this.splitContainerControl_bottom.SplitterWidth = 2;
            this.splitContainerControl_bottom.TabIndex = 0;
            // 
            // FormSearchOrderAll
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(1362, 500);
            this.Controls.Add(this.splitContainerControl_main);
            this.Controls.Add(this.panel2);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Name = "FormSearchOrderAll";
            this.Padding = new Padding(0);
            this.Text = "委托查询";
            this.ToolTipText = "";
            this.FormClosing += new FormClosingEventHandler(this.FormSearchOrder_FormClosing);
            this.Load += new EventHandler(this.FormSearchOrder_Load);
            this.SizeChanged += new EventHandler(this.FormSearchOrderAll_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_OrderSearch)).EndInit();
            this.tabControl_OrderSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_futures)).EndInit();
            this.tabControl_futures.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_OrderStockSearch)).EndInit();
            this.tabControl_OrderStockSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrder)).EndInit();
            this.pnlOperationBtn.ResumeLayout(false);
            this.pnlBtnSaveAllToSelf.ResumeLayout(false);
            this.pnlBtnSaveAllToSelf.PerformLayout();
            this.pnlShowSelOnly.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkShowSelOnly.Properties)).EndInit();
            this.pnlBtnSearchHistory.ResumeLayout(false);
            this.pnlBtnSearchHistory.PerformLayout();
            this.pnlBtnFilterList.ResumeLayout(false);
            this.pnlBtnYSClearAll.ResumeLayout(false);
            this.pnlBtnYSClearAll.PerformLayout();
            this.pnlBtnNeedConfirm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkNeedConfirm.Properties)).EndInit();
            this.pnlBtnStopLossProfit.ResumeLayout(false);
            this.pnlBtnStopLossProfit.PerformLayout();
            this.pnlBtnModify.ResumeLayout(false);
            this.pnlBtnModify.PerformLayout();
            this.pnlBtnCancelAll.ResumeLayout(false);
            this.pnlBtnCancelAll.PerformLayout();
            this.pnlBtnCancelSelected.ResumeLayout(false);
            this.pnlBtnCancelSelected.PerformLayout();
            this.pnlBtnSellOutMarketPingcang.ResumeLayout(false);
            this.pnlBtnSellOutMarketPingcang.PerformLayout();
            this.pnlBtnSellOutCounterPingcang.ResumeLayout(false);
            this.pnlBtnSellOutCounterPingcang.PerformLayout();
            this.pnlBtnConvertKaicangMarket.ResumeLayout(false);
            this.pnlBtnConvertKaicangMarket.PerformLayout();
            this.pnlBtnCounterPingCang.ResumeLayout(false);
            this.pnlBtnCounterPingCang.PerformLayout();
            this.pnlBtnMarketPingCang.ResumeLayout(false);
            this.pnlBtnMarketPingCang.PerformLayout();
            this.pnlBtnLiquidationAll.ResumeLayout(false);
            this.pnlBtnLiquidationAll.PerformLayout();
            this.pnlBtnFresh.ResumeLayout(false);
            this.pnlBtnFresh.PerformLayout();
            this.pnlShowViewBtn.ResumeLayout(false);
            this.pnlBtnHoldInfoAll.ResumeLayout(false);
            this.pnlBtnHoldInfoAll.PerformLayout();
            this.pnlBtnAccountAndHold.ResumeLayout(false);
            this.pnlBtnAccountAndHold.PerformLayout();
            this.pnlBtnAccountOnly.ResumeLayout(false);
            this.pnlBtnAccountOnly.PerformLayout();
            this.pnlBtnShowRestingHold.ResumeLayout(false);
            this.pnlBtnShowRestingHold.PerformLayout();
            this.pnlBtnShowRestingFill.ResumeLayout(false);
            this.pnlBtnShowRestingFill.PerformLayout();
            this.pnlBtnShowRestingOrder.ResumeLayout(false);
            this.pnlBtnShowRestingOrder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSubOrder)).EndInit();
            this.pnlMainView.ResumeLayout(false);
            this.tabCtrl_Main.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.pnlSubView.ResumeLayout(false);
            this.tabCtrl_Sub.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.splitContainerControl_main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_main)).EndInit();
            this.splitContainerControl_main.ResumeLayout(false);
            this.splitContainerControl_bottom.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_bottom)).EndInit();
            this.splitContainerControl_bottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
