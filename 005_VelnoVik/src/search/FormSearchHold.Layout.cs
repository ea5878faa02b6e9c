/*
 * Lays out nested tabs of per-market grids, row-reorder buttons and order buttons, and wires their
 * handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BaseLib;
using CommonClassLib;
using GroupTradeLib;
using FenneLio;

namespace VelnoVik.search
{
    public partial class FormSearchHold : DummyDoc  ,FormInterface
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            this.button_convertkaicang_market = new ZDButton();
            this.button_CounterPingCang = new ZDButton();
            this.button_MarketPingCang = new ZDButton();
            this.button_Frush = new ZDButton();
            this.checkBox_needConfirm = new ZDCheckBoxEX();
            this.tabControl_HoldSearch = new TabControlEx();
            this.tabPageStock = new System.Windows.Forms.TabPage();
            this.tabControl_HoldStockSearch = new TabControlEx();
            this.tabPageStockHK = new System.Windows.Forms.TabPage();
            this.dataGrid_HoldStockHK = new BaseLib.DoubleBufferDataGridView();
            this.panel_StockHK_Left = new System.Windows.Forms.Panel();
            this.btn_HK_Bottom = new ZDButton();
            this.btn_HK_Top = new ZDButton();
            this.btn_HK_Down = new ZDButton();
            this.btn_HK_Up = new ZDButton();
            this.tabPageStockAM = new System.Windows.Forms.TabPage();
            this.dataGrid_HoldStockAM = new BaseLib.DoubleBufferDataGridView();
            this.panel_StockAM_Left = new System.Windows.Forms.Panel();
            this.btn_AM_Bottom = new ZDButton();
            this.btn_AM_Top = new ZDButton();
            this.btn_AM_Down = new ZDButton();
            this.btn_AM_Up = new ZDButton();
            this.tabPageStockKRX = new System.Windows.Forms.TabPage();
            this.dataGrid_HoldStockKRX = new BaseLib.DoubleBufferDataGridView();
            this.panel_StockKRX_Left = new System.Windows.Forms.Panel();
            this.btn_KRX_Bottom = new ZDButton();
            this.btn_KRX_Top = new ZDButton();
            this.btn_KRX_Down = new ZDButton();
            this.btn_KRX_Up = new ZDButton();
            this.tabPageSpotGold = new System.Windows.Forms.TabPage();
            this.dataGrid_HoldSpotGold = new BaseLib.DoubleBufferDataGridView();
            this.tabPageStockCN = new System.Windows.Forms.TabPage();
            this.dataGrid_HoldStockCN = new BaseLib.DoubleBufferDataGridView();
            this.panel_StockCN_Left = new System.Windows.Forms.Panel();
            this.btn_StockCN_Bottom = new ZDButton();
            this.btn_StockCN_Top = new ZDButton();
            this.btn_StockCN_Down = new ZDButton();
            this.btn_StockCN_Up = new ZDButton();
            this.tabPageFutures = new System.Windows.Forms.TabPage();
            this.tabControl_hold = new BaseLib.TabControlEx();
            this.tabPage_hold = new System.Windows.Forms.TabPage();
            this.pnl_Futures_Fill = new System.Windows.Forms.Panel();
            this.dataGrid_HoldFutures = new BaseLib.DoubleBufferDataGridView();
            this.panel_Futures_Left = new System.Windows.Forms.Panel();
            this.btn_Futures_Bottom = new ZDButton();
            this.btn_Futures_Top = new ZDButton();
            this.btn_Futures_Down = new ZDButton();
            this.btn_Futures_Up = new ZDButton();
            this.tabPage_holddetail = new System.Windows.Forms.TabPage();
            this.dataGrid_HoldFuturesDetail = new BaseLib.DoubleBufferDataGridView();
            this.tabPage_yingsun = new System.Windows.Forms.TabPage();
            this.DataGridView_YingSunSet = new BaseLib.DoubleBufferDataGridView();
            this.tabPage_INE = new System.Windows.Forms.TabPage();
            this.dataGrid_HoldINE = new BaseLib.DoubleBufferDataGridView();
            this.tabPageFuturesCN = new System.Windows.Forms.TabPage();
            this.dataGrid_HoldFuturesCN = new BaseLib.DoubleBufferDataGridView();
            this.switchMenu1 = new BaseLib.SwitchMenu();
            this.button_LiquidationAll = new ZDButton();
            this.button_ysClearAll = new ZDButton();
            this.cmb_codeList = new ZDComboBox();
            this.button_mkdjpc = new ZDButton();
            this.button_mksjpc = new ZDButton();
            this.tabControl_HoldSearch.SuspendLayout();
            this.tabPageStock.SuspendLayout();
            this.tabControl_HoldStockSearch.SuspendLayout();
            this.tabPageStockHK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldStockHK)).BeginInit();
            this.panel_StockHK_Left.SuspendLayout();
            this.tabPageStockAM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldStockAM)).BeginInit();
            this.panel_StockAM_Left.SuspendLayout();
            this.tabPageStockKRX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldStockKRX)).BeginInit();
            this.panel_StockKRX_Left.SuspendLayout();
            this.tabPageSpotGold.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldSpotGold)).BeginInit();
            this.tabPageStockCN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldStockCN)).BeginInit();
            this.panel_StockCN_Left.SuspendLayout();
            this.tabPageFutures.SuspendLayout();
            this.tabControl_hold.SuspendLayout();
            this.tabPage_hold.SuspendLayout();
            this.pnl_Futures_Fill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldFutures)).BeginInit();
            this.panel_Futures_Left.SuspendLayout();
            this.tabPage_holddetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldFuturesDetail)).BeginInit();
            this.tabPage_yingsun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_YingSunSet)).BeginInit();
            this.tabPage_INE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldINE)).BeginInit();
            this.tabPageFuturesCN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldFuturesCN)).BeginInit();
            this.SuspendLayout();
            // 
            // button_convertkaicang_market
            // 
            this.button_convertkaicang_market.alpha = 255;
            this.button_convertkaicang_market.arc = 2;
            this.button_convertkaicang_market.AutoSize = true;
            this.button_convertkaicang_market.BorderColor = System.Drawing.Color.Silver;
            this.button_convertkaicang_market.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_convertkaicang_market.Location = new System.Drawing.Point(505, 1);
            this.button_convertkaicang_market.Margin = new System.Windows.Forms.Padding(0);
            this.button_convertkaicang_market.Name = "button_convertkaicang_market";
            this.button_convertkaicang_market.needDrawXuXian = false;
            this.button_convertkaicang_market.Size = new System.Drawing.Size(90, 22);
            this.button_convertkaicang_market.TabIndex = 39;
            this.button_convertkaicang_market.Text = "市价反手开仓";
            this.button_convertkaicang_market.UseVisualStyleBackColor = false;
            this.button_convertkaicang_market.Click += new System.EventHandler(this.button_convertkaicang_market_Click);
            // 
            // button_CounterPingCang
            // 
            this.button_CounterPingCang.alpha = 255;
            this.button_CounterPingCang.arc = 2;
            this.button_CounterPingCang.AutoSize = true;
            this.button_CounterPingCang.BorderColor = System.Drawing.Color.Silver;
            this.button_CounterPingCang.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_CounterPingCang.Location = new System.Drawing.Point(430, 1);
            this.button_CounterPingCang.Margin = new System.Windows.Forms.Padding(0);
            this.button_CounterPingCang.Name = "button_CounterPingCang";
            this.button_CounterPingCang.needDrawXuXian = false;
            this.button_CounterPingCang.Size = new System.Drawing.Size(70, 22);
            this.button_CounterPingCang.TabIndex = 38;
            this.button_CounterPingCang.Text = "对价平仓";
            this.button_CounterPingCang.UseVisualStyleBackColor = false;
            this.button_CounterPingCang.Click += new System.EventHandler(this.button_CounterPingCang_Click);
            // 
            // button_MarketPingCang
            // 
            this.button_MarketPingCang.alpha = 255;
            this.button_MarketPingCang.arc = 2;
            this.button_MarketPingCang.AutoSize = true;
            this.button_MarketPingCang.BorderColor = System.Drawing.Color.Silver;
            this.button_MarketPingCang.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_MarketPingCang.Location = new System.Drawing.Point(355, 1);
            this.button_MarketPingCang.Margin = new System.Windows.Forms.Padding(0);
            this.button_MarketPingCang.Name = "button_MarketPingCang";
            this.button_MarketPingCang.needDrawXuXian = false;
            this.button_MarketPingCang.Size = new System.Drawing.Size(70, 22);
            this.button_MarketPingCang.TabIndex = 37;
            this.button_MarketPingCang.Text = "市价平仓";
            this.button_MarketPingCang.UseVisualStyleBackColor = false;
            this.button_MarketPingCang.Click += new System.EventHandler(this.button_MarketPingCang_Click);
            // 
            // button_Frush
            // 
            this.button_Frush.alpha = 255;
            this.button_Frush.arc = 2;
            this.button_Frush.AutoSize = true;
            this.button_Frush.BorderColor = System.Drawing.Color.Silver;
            this.button_Frush.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Frush.Location = new System.Drawing.Point(300, 1);
            this.button_Frush.Margin = new System.Windows.Forms.Padding(0);
            this.button_Frush.Name = "button_Frush";
            this.button_Frush.needDrawXuXian = false;
            this.button_Frush.Size = new System.Drawing.Size(50, 22);
            this.button_Frush.TabIndex = 36;
            this.button_Frush.Text = "刷 新";
            this.button_Frush.UseVisualStyleBackColor = false;
            this.button_Frush.Click += new System.EventHandler(this.button_Frush_Click);
            // 
            // checkBox_needConfirm
            // 
            this.checkBox_needConfirm.AutoSize = true;
            this.checkBox_needConfirm.Checked = true;
            this.checkBox_needConfirm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_needConfirm.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_needConfirm.Location = new System.Drawing.Point(743, -2);
            this.checkBox_needConfirm.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_needConfirm.Name = "checkBox_needConfirm";
            this.checkBox_needConfirm.ReadOnly = false;
            this.checkBox_needConfirm.Size = new System.Drawing.Size(69, 27);
            this.checkBox_needConfirm.TabIndex = 10;
            this.checkBox_needConfirm.Text = "需确认";
            this.checkBox_needConfirm.UseVisualStyleBackColor = true;
            // 
            // tabControl_HoldSearch
            // 
            this.tabControl_HoldSearch.ArrowColor = System.Drawing.Color.DimGray;
            this.tabControl_HoldSearch.BackColor = System.Drawing.Color.Transparent;
            this.tabControl_HoldSearch.BaseColor = System.Drawing.Color.DimGray;
            this.tabControl_HoldSearch.Border = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.tabControl_HoldSearch.BorderColor = System.Drawing.Color.DarkGray;
            this.tabControl_HoldSearch.Controls.Add(this.tabPageStock);
            this.tabControl_HoldSearch.Controls.Add(this.tabPageSpotGold);
            this.tabControl_HoldSearch.Controls.Add(this.tabPageStockCN);
            this.tabControl_HoldSearch.Controls.Add(this.tabPageFutures);
            this.tabControl_HoldSearch.Controls.Add(this.tabPageFuturesCN);
            this.tabControl_HoldSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_HoldSearch.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl_HoldSearch.IsDelayRefresh = false;
            this.tabControl_HoldSearch.Location = new System.Drawing.Point(90, 0);
            this.tabControl_HoldSearch.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl_HoldSearch.MouseWheelSwitch = false;
            this.tabControl_HoldSearch.Name = "tabControl_HoldSearch";
            this.tabControl_HoldSearch.SelectedIndex = 0;
            this.tabControl_HoldSearch.Size = new System.Drawing.Size(1053, 431);
            this.tabControl_HoldSearch.TabIndex = 35;
            // 
            // tabPageStock
            // 
            this.tabPageStock.Controls.Add(this.tabControl_HoldStockSearch);
            this.tabPageStock.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPageStock.Location = new System.Drawing.Point(1, 25);
            this.tabPageStock.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageStock.Name = "tabPageStock";
            this.tabPageStock.Size = new System.Drawing.Size(1051, 405);
            this.tabPageStock.TabIndex = 6;
            this.tabPageStock.Text = "国际股票";
            this.tabPageStock.UseVisualStyleBackColor = true;
            // 
            // tabControl_HoldStockSearch
            // 
            this.tabControl_HoldStockSearch.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl_HoldStockSearch.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tabControl_HoldStockSearch.BackColor = System.Drawing.Color.Transparent;
            this.tabControl_HoldStockSearch.Border = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.tabControl_HoldStockSearch.Controls.Add(this.tabPageStockHK);
            this.tabControl_HoldStockSearch.Controls.Add(this.tabPageStockAM);
            this.tabControl_HoldStockSearch.Controls.Add(this.tabPageStockKRX);
            this.tabControl_HoldStockSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_HoldStockSearch.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl_HoldStockSearch.IsDelayRefresh = false;
            this.tabControl_HoldStockSearch.Location = new System.Drawing.Point(0, 0);
            this.tabControl_HoldStockSearch.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl_HoldStockSearch.MouseWheelSwitch = false;
            this.tabControl_HoldStockSearch.Name = "tabControl_HoldStockSearch";
            this.tabControl_HoldStockSearch.SelectedIndex = 0;
            this.tabControl_HoldStockSearch.Size = new System.Drawing.Size(1051, 405);
            this.tabControl_HoldStockSearch.TabIndex = 0;
            this.tabControl_HoldStockSearch.SelectedIndexChanged += new System.EventHandler(this.tabControl_HoldStockSearch_SelectedIndexChanged);
            // 
            // tabPageStockHK
            // 
            this.tabPageStockHK.Controls.Add(this.dataGrid_HoldStockHK);
            this.tabPageStockHK.Controls.Add(this.panel_StockHK_Left);
            this.tabPageStockHK.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPageStockHK.Location = new System.Drawing.Point(0, 0);
            this.tabPageStockHK.Name = "tabPageStockHK";
            this.tabPageStockHK.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStockHK.Size = new System.Drawing.Size(1051, 381);
            this.tabPageStockHK.TabIndex = 0;
            this.tabPageStockHK.Text = "港股";
            this.tabPageStockHK.UseVisualStyleBackColor = true;
            // 
            // dataGrid_HoldStockHK
            // 
            this.dataGrid_HoldStockHK.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_HoldStockHK.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldStockHK.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid_HoldStockHK.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_HoldStockHK.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGrid_HoldStockHK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_HoldStockHK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_HoldStockHK.Location = new System.Drawing.Point(97, 3);
            this.dataGrid_HoldStockHK.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_HoldStockHK.Name = "dataGrid_HoldStockHK";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldStockHK.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGrid_HoldStockHK.RowTemplate.Height = 23;
            this.dataGrid_HoldStockHK.Size = new System.Drawing.Size(951, 375);
            this.dataGrid_HoldStockHK.TabIndex = 4;
            this.dataGrid_HoldStockHK.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_HoldStockHK_CellClick);
            // 
            // panel_StockHK_Left
            // 
            this.panel_StockHK_Left.Controls.Add(this.btn_HK_Bottom);
            this.panel_StockHK_Left.Controls.Add(this.btn_HK_Top);
            this.panel_StockHK_Left.Controls.Add(this.btn_HK_Down);
            this.panel_StockHK_Left.Controls.Add(this.btn_HK_Up);
            this.panel_StockHK_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_StockHK_Left.Location = new System.Drawing.Point(3, 3);
            this.panel_StockHK_Left.Margin = new System.Windows.Forms.Padding(0);
            this.panel_StockHK_Left.Name = "panel_StockHK_Left";
            this.panel_StockHK_Left.Size = new System.Drawing.Size(94, 375);
            this.panel_StockHK_Left.TabIndex = 5;
            // 
            // btn_HK_Bottom
            // 
            this.btn_HK_Bottom.alpha = 255;
            this.btn_HK_Bottom.arc = 2;
            this.btn_HK_Bottom.BorderColor = System.Drawing.Color.Silver;
            this.btn_HK_Bottom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_HK_Bottom.Location = new System.Drawing.Point(7, 110);
            this.btn_HK_Bottom.Name = "btn_HK_Bottom";
            this.btn_HK_Bottom.needDrawXuXian = false;
            this.btn_HK_Bottom.Size = new System.Drawing.Size(75, 23);
            this.btn_HK_Bottom.TabIndex = 14;
            this.btn_HK_Bottom.Text = "移至尾条";
            this.btn_HK_Bottom.UseVisualStyleBackColor = true;
            this.btn_HK_Bottom.Click += new System.EventHandler(this.btn_Contractlist_bottom_Click);
            // 
            // btn_HK_Top
            // 
            this.btn_HK_Top.alpha = 255;
            this.btn_HK_Top.arc = 2;
            this.btn_HK_Top.BorderColor = System.Drawing.Color.Silver;
            this.btn_HK_Top.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_HK_Top.Location = new System.Drawing.Point(7, 80);
            this.btn_HK_Top.Name = "btn_HK_Top";
            this.btn_HK_Top.needDrawXuXian = false;
            this.btn_HK_Top.Size = new System.Drawing.Size(75, 23);
            this.btn_HK_Top.TabIndex = 13;
            this.btn_HK_Top.Text = "移至首条";
            this.btn_HK_Top.UseVisualStyleBackColor = true;
            this.btn_HK_Top.Click += new System.EventHandler(this.btn_Contractlist_top_Click);
            // 
            // btn_HK_Down
            // 
            this.btn_HK_Down.alpha = 255;
            this.btn_HK_Down.arc = 2;
            this.btn_HK_Down.BorderColor = System.Drawing.Color.Silver;
            this.btn_HK_Down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_HK_Down.Location = new System.Drawing.Point(7, 50);
            this.btn_HK_Down.Name = "btn_HK_Down";
            this.btn_HK_Down.needDrawXuXian = false;
            this.btn_HK_Down.Size = new System.Drawing.Size(75, 23);
            this.btn_HK_Down.TabIndex = 12;
            this.btn_HK_Down.Text = "下 移(↓)";
            this.btn_HK_Down.UseVisualStyleBackColor = true;
            this.btn_HK_Down.Click += new System.EventHandler(this.btn_Contractlist_down_Click);
            // 
            // btn_HK_Up
            // 
            this.btn_HK_Up.alpha = 255;
            this.btn_HK_Up.arc = 2;
            this.btn_HK_Up.BorderColor = System.Drawing.Color.Silver;
            this.btn_HK_Up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_HK_Up.Location = new System.Drawing.Point(7, 20);
            this.btn_HK_Up.Name = "btn_HK_Up";
            this.btn_HK_Up.needDrawXuXian = false;
            this.btn_HK_Up.Size = new System.Drawing.Size(75, 23);
            this.btn_HK_Up.TabIndex = 11;
            this.btn_HK_Up.Text = "上 移(↑)";
            this.btn_HK_Up.UseVisualStyleBackColor = true;
            this.btn_HK_Up.Click += new System.EventHandler(this.btn_Contractlist_up_Click);
            // 
            // tabPageStockAM
            // 
            this.tabPageStockAM.Controls.Add(this.dataGrid_HoldStockAM);
            this.tabPageStockAM.Controls.Add(this.panel_StockAM_Left);
            this.tabPageStockAM.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPageStockAM.Location = new System.Drawing.Point(0, 0);
            this.tabPageStockAM.Name = "tabPageStockAM";
            this.tabPageStockAM.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStockAM.Size = new System.Drawing.Size(953, 381);
            this.tabPageStockAM.TabIndex = 1;
            this.tabPageStockAM.Text = "美股";
            this.tabPageStockAM.UseVisualStyleBackColor = true;
            // 
            // dataGrid_HoldStockAM
            // 
            this.dataGrid_HoldStockAM.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_HoldStockAM.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldStockAM.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGrid_HoldStockAM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_HoldStockAM.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGrid_HoldStockAM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_HoldStockAM.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_HoldStockAM.Location = new System.Drawing.Point(97, 3);
            this.dataGrid_HoldStockAM.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_HoldStockAM.Name = "dataGrid_HoldStockAM";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldStockAM.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGrid_HoldStockAM.RowTemplate.Height = 23;
            this.dataGrid_HoldStockAM.Size = new System.Drawing.Size(853, 375);
            this.dataGrid_HoldStockAM.TabIndex = 5;
            this.dataGrid_HoldStockAM.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_HoldStockAM_CellClick);
            // 
            // panel_StockAM_Left
            // 
            this.panel_StockAM_Left.Controls.Add(this.btn_AM_Bottom);
            this.panel_StockAM_Left.Controls.Add(this.btn_AM_Top);
            this.panel_StockAM_Left.Controls.Add(this.btn_AM_Down);
            this.panel_StockAM_Left.Controls.Add(this.btn_AM_Up);
            this.panel_StockAM_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_StockAM_Left.Location = new System.Drawing.Point(3, 3);
            this.panel_StockAM_Left.Margin = new System.Windows.Forms.Padding(0);
            this.panel_StockAM_Left.Name = "panel_StockAM_Left";
            this.panel_StockAM_Left.Size = new System.Drawing.Size(94, 375);
            this.panel_StockAM_Left.TabIndex = 6;
            // 
            // btn_AM_Bottom
            // 
            this.btn_AM_Bottom.alpha = 255;
            this.btn_AM_Bottom.arc = 2;
            this.btn_AM_Bottom.BorderColor = System.Drawing.Color.Silver;
            this.btn_AM_Bottom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_AM_Bottom.Location = new System.Drawing.Point(7, 110);
            this.btn_AM_Bottom.Name = "btn_AM_Bottom";
            this.btn_AM_Bottom.needDrawXuXian = false;
            this.btn_AM_Bottom.Size = new System.Drawing.Size(75, 23);
            this.btn_AM_Bottom.TabIndex = 14;
            this.btn_AM_Bottom.Text = "移至尾条";
            this.btn_AM_Bottom.UseVisualStyleBackColor = true;
            this.btn_AM_Bottom.Click += new System.EventHandler(this.btn_AM_Bottom_Click);
            // 
            // btn_AM_Top
            // 
            this.btn_AM_Top.alpha = 255;
            this.btn_AM_Top.arc = 2;
            this.btn_AM_Top.BorderColor = System.Drawing.Color.Silver;
            this.btn_AM_Top.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_AM_Top.Location = new System.Drawing.Point(7, 80);
            this.btn_AM_Top.Name = "btn_AM_Top";
            this.btn_AM_Top.needDrawXuXian = false;
            this.btn_AM_Top.Size = new System.Drawing.Size(75, 23);
            this.btn_AM_Top.TabIndex = 13;
            this.btn_AM_Top.Text = "移至首条";
            this.btn_AM_Top.UseVisualStyleBackColor = true;
            this.btn_AM_Top.Click += new System.EventHandler(this.btn_AM_Top_Click);
            // 
            // btn_AM_Down
            // 
            this.btn_AM_Down.alpha = 255;
            this.btn_AM_Down.arc = 2;
            this.btn_AM_Down.BorderColor = System.Drawing.Color.Silver;
            this.btn_AM_Down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_AM_Down.Location = new System.Drawing.Point(7, 50);
            this.btn_AM_Down.Name = "btn_AM_Down";
            this.btn_AM_Down.needDrawXuXian = false;
            this.btn_AM_Down.Size = new System.Drawing.Size(75, 23);
            this.btn_AM_Down.TabIndex = 12;
            this.btn_AM_Down.Text = "下 移(↓)";
            this.btn_AM_Down.UseVisualStyleBackColor = true;
            this.btn_AM_Down.Click += new System.EventHandler(this.btn_AM_Down_Click);
            // 
            // btn_AM_Up
            // 
            this.btn_AM_Up.alpha = 255;
            this.btn_AM_Up.arc = 2;
            this.btn_AM_Up.BorderColor = System.Drawing.Color.Silver;
            this.btn_AM_Up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_AM_Up.Location = new System.Drawing.Point(7, 20);
            this.btn_AM_Up.Name = "btn_AM_Up";
            this.btn_AM_Up.needDrawXuXian = false;
            this.btn_AM_Up.Size = new System.Drawing.Size(75, 23);
            this.btn_AM_Up.TabIndex = 11;
            this.btn_AM_Up.Text = "上 移(↑)";
            this.btn_AM_Up.UseVisualStyleBackColor = true;
            this.btn_AM_Up.Click += new System.EventHandler(this.btn_AM_Up_Click);
            // 
            // tabPageStockKRX
            // 
            this.tabPageStockKRX.Controls.Add(this.dataGrid_HoldStockKRX);
            this.tabPageStockKRX.Controls.Add(this.panel_StockKRX_Left);
            this.tabPageStockKRX.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPageStockKRX.Location = new System.Drawing.Point(0, 0);
            this.tabPageStockKRX.Name = "tabPageStockKRX";
            this.tabPageStockKRX.Size = new System.Drawing.Size(953, 381);
            this.tabPageStockKRX.TabIndex = 2;
            this.tabPageStockKRX.Text = "韩股";
            this.tabPageStockKRX.UseVisualStyleBackColor = true;
            // 
            // dataGrid_HoldStockKRX
            // 
            this.dataGrid_HoldStockKRX.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_HoldStockKRX.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldStockKRX.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGrid_HoldStockKRX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_HoldStockKRX.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGrid_HoldStockKRX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_HoldStockKRX.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_HoldStockKRX.Location = new System.Drawing.Point(94, 0);
            this.dataGrid_HoldStockKRX.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_HoldStockKRX.Name = "dataGrid_HoldStockKRX";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldStockKRX.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dataGrid_HoldStockKRX.RowTemplate.Height = 23;
            this.dataGrid_HoldStockKRX.Size = new System.Drawing.Size(859, 381);
            this.dataGrid_HoldStockKRX.TabIndex = 6;
            // 
            // panel_StockKRX_Left
            // 
            this.panel_StockKRX_Left.Controls.Add(this.btn_KRX_Bottom);
            this.panel_StockKRX_Left.Controls.Add(this.btn_KRX_Top);
            this.panel_StockKRX_Left.Controls.Add(this.btn_KRX_Down);
            this.panel_StockKRX_Left.Controls.Add(this.btn_KRX_Up);
            this.panel_StockKRX_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_StockKRX_Left.Location = new System.Drawing.Point(0, 0);
            this.panel_StockKRX_Left.Margin = new System.Windows.Forms.Padding(0);
            this.panel_StockKRX_Left.Name = "panel_StockKRX_Left";
            this.panel_StockKRX_Left.Size = new System.Drawing.Size(94, 381);
            this.panel_StockKRX_Left.TabIndex = 7;
            // 
            // btn_KRX_Bottom
            // 
            this.btn_KRX_Bottom.alpha = 255;
            this.btn_KRX_Bottom.arc = 2;
            this.btn_KRX_Bottom.BorderColor = System.Drawing.Color.Silver;
            this.btn_KRX_Bottom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_KRX_Bottom.Location = new System.Drawing.Point(7, 110);
            this.btn_KRX_Bottom.Name = "btn_KRX_Bottom";
            this.btn_KRX_Bottom.needDrawXuXian = false;
            this.btn_KRX_Bottom.Size = new System.Drawing.Size(75, 23);
            this.btn_KRX_Bottom.TabIndex = 14;
            this.btn_KRX_Bottom.Text = "移至尾条";
            this.btn_KRX_Bottom.UseVisualStyleBackColor = true;
            this.btn_KRX_Bottom.Click += new System.EventHandler(this.btn_KRX_bottom_Click);
            // 
            // btn_KRX_Top
            // 
            this.btn_KRX_Top.alpha = 255;
            this.btn_KRX_Top.arc = 2;
            this.btn_KRX_Top.BorderColor = System.Drawing.Color.Silver;
            this.btn_KRX_Top.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_KRX_Top.Location = new System.Drawing.Point(7, 80);
            this.btn_KRX_Top.Name = "btn_KRX_Top";
            this.btn_KRX_Top.needDrawXuXian = false;
            this.btn_KRX_Top.Size = new System.Drawing.Size(75, 23);
            this.btn_KRX_Top.TabIndex = 13;
            this.btn_KRX_Top.Text = "移至首条";
            this.btn_KRX_Top.UseVisualStyleBackColor = true;
            this.btn_KRX_Top.Click += new System.EventHandler(this.btn_KRX_top_Click);
            // 
            // btn_KRX_Down
            // 
            this.btn_KRX_Down.alpha = 255;
            this.btn_KRX_Down.arc = 2;
            this.btn_KRX_Down.BorderColor = System.Drawing.Color.Silver;
            this.btn_KRX_Down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_KRX_Down.Location = new System.Drawing.Point(7, 50);
            this.btn_KRX_Down.Name = "btn_KRX_Down";
            this.btn_KRX_Down.needDrawXuXian = false;
            this.btn_KRX_Down.Size = new System.Drawing.Size(75, 23);
            this.btn_KRX_Down.TabIndex = 12;
            this.btn_KRX_Down.Text = "下 移(↓)";
            this.btn_KRX_Down.UseVisualStyleBackColor = true;
            this.btn_KRX_Down.Click += new System.EventHandler(this.btn_KRX_down_Click);
            // 
            // btn_KRX_Up
            // 
            this.btn_KRX_Up.alpha = 255;
            this.btn_KRX_Up.arc = 2;
            this.btn_KRX_Up.BorderColor = System.Drawing.Color.Silver;
            this.btn_KRX_Up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_KRX_Up.Location = new System.Drawing.Point(7, 20);
            this.btn_KRX_Up.Name = "btn_KRX_Up";
            this.btn_KRX_Up.needDrawXuXian = false;
            this.btn_KRX_Up.Size = new System.Drawing.Size(75, 23);
            this.btn_KRX_Up.TabIndex = 11;
            this.btn_KRX_Up.Text = "上 移(↑)";
            this.btn_KRX_Up.UseVisualStyleBackColor = true;
            this.btn_KRX_Up.Click += new System.EventHandler(this.btn_KRX_up_Click);
            // 
            // tabPageSpotGold
            // 
            this.tabPageSpotGold.Controls.Add(this.dataGrid_HoldSpotGold);
            this.tabPageSpotGold.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPageSpotGold.Location = new System.Drawing.Point(1, 25);
            this.tabPageSpotGold.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageSpotGold.Name = "tabPageSpotGold";
            this.tabPageSpotGold.Size = new System.Drawing.Size(1051, 405);
            this.tabPageSpotGold.TabIndex = 5;
            this.tabPageSpotGold.Text = "现货";
            this.tabPageSpotGold.UseVisualStyleBackColor = true;
            // 
            // dataGrid_HoldSpotGold
            // 
            this.dataGrid_HoldSpotGold.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_HoldSpotGold.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldSpotGold.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dataGrid_HoldSpotGold.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_HoldSpotGold.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGrid_HoldSpotGold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_HoldSpotGold.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_HoldSpotGold.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_HoldSpotGold.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_HoldSpotGold.Name = "dataGrid_HoldSpotGold";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldSpotGold.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dataGrid_HoldSpotGold.RowTemplate.Height = 23;
            this.dataGrid_HoldSpotGold.Size = new System.Drawing.Size(1051, 405);
            this.dataGrid_HoldSpotGold.TabIndex = 4;
            // 
            // tabPageStockCN
            // 
            this.tabPageStockCN.Controls.Add(this.dataGrid_HoldStockCN);
            this.tabPageStockCN.Controls.Add(this.panel_StockCN_Left);
            this.tabPageStockCN.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPageStockCN.Location = new System.Drawing.Point(1, 25);
            this.tabPageStockCN.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageStockCN.Name = "tabPageStockCN";
            this.tabPageStockCN.Size = new System.Drawing.Size(1051, 405);
            this.tabPageStockCN.TabIndex = 2;
            this.tabPageStockCN.Text = "沪深股票";
            this.tabPageStockCN.UseVisualStyleBackColor = true;
            // 
            // dataGrid_HoldStockCN
            // 
            this.dataGrid_HoldStockCN.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_HoldStockCN.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldStockCN.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dataGrid_HoldStockCN.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_HoldStockCN.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGrid_HoldStockCN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_HoldStockCN.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_HoldStockCN.Location = new System.Drawing.Point(94, 0);
            this.dataGrid_HoldStockCN.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_HoldStockCN.Name = "dataGrid_HoldStockCN";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldStockCN.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dataGrid_HoldStockCN.RowTemplate.Height = 23;
            this.dataGrid_HoldStockCN.Size = new System.Drawing.Size(957, 405);
            this.dataGrid_HoldStockCN.TabIndex = 3;
            this.dataGrid_HoldStockCN.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_HoldStockCN_CellClick);
            // 
            // panel_StockCN_Left
            // 
            this.panel_StockCN_Left.Controls.Add(this.btn_StockCN_Bottom);
            this.panel_StockCN_Left.Controls.Add(this.btn_StockCN_Top);
            this.panel_StockCN_Left.Controls.Add(this.btn_StockCN_Down);
            this.panel_StockCN_Left.Controls.Add(this.btn_StockCN_Up);
            this.panel_StockCN_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_StockCN_Left.Location = new System.Drawing.Point(0, 0);
            this.panel_StockCN_Left.Margin = new System.Windows.Forms.Padding(0);
            this.panel_StockCN_Left.Name = "panel_StockCN_Left";
            this.panel_StockCN_Left.Size = new System.Drawing.Size(94, 405);
            this.panel_StockCN_Left.TabIndex = 4;
            // 
            // btn_StockCN_Bottom
            // 
            this.btn_StockCN_Bottom.alpha = 255;
            this.btn_StockCN_Bottom.arc = 2;
            this.btn_StockCN_Bottom.BorderColor = System.Drawing.Color.Silver;
            this.btn_StockCN_Bottom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_StockCN_Bottom.Location = new System.Drawing.Point(7, 110);
            this.btn_StockCN_Bottom.Name = "btn_StockCN_Bottom";
            this.btn_StockCN_Bottom.needDrawXuXian = false;
            this.btn_StockCN_Bottom.Size = new System.Drawing.Size(75, 23);
            this.btn_StockCN_Bottom.TabIndex = 14;
            this.btn_StockCN_Bottom.Text = "移至尾条";
            this.btn_StockCN_Bottom.UseVisualStyleBackColor = true;
            this.btn_StockCN_Bottom.Click += new System.EventHandler(this.btn_StockCN_bottom_Click);
            // 
            // btn_StockCN_Top
            // 
            this.btn_StockCN_Top.alpha = 255;
            this.btn_StockCN_Top.arc = 2;
            this.btn_StockCN_Top.BorderColor = System.Drawing.Color.Silver;
            this.btn_StockCN_Top.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_StockCN_Top.Location = new System.Drawing.Point(7, 80);
            this.btn_StockCN_Top.Name = "btn_StockCN_Top";
            this.btn_StockCN_Top.needDrawXuXian = false;
            this.btn_StockCN_Top.Size = new System.Drawing.Size(75, 23);
            this.btn_StockCN_Top.TabIndex = 13;
            this.btn_StockCN_Top.Text = "移至首条";
            this.btn_StockCN_Top.UseVisualStyleBackColor = true;
            this.btn_StockCN_Top.Click += new System.EventHandler(this.btn_StockCN_top_Click);
            // 
            // btn_StockCN_Down
            // 
            this.btn_StockCN_Down.alpha = 255;
            this.btn_StockCN_Down.arc = 2;
            this.btn_StockCN_Down.BorderColor = System.Drawing.Color.Silver;
            this.btn_StockCN_Down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_StockCN_Down.Location = new System.Drawing.Point(7, 50);
            this.btn_StockCN_Down.Name = "btn_StockCN_Down";
            this.btn_StockCN_Down.needDrawXuXian = false;
            this.btn_StockCN_Down.Size = new System.Drawing.Size(75, 23);
            this.btn_StockCN_Down.TabIndex = 12;
            this.btn_StockCN_Down.Text = "下 移(↓)";
            this.btn_StockCN_Down.UseVisualStyleBackColor = true;
            this.btn_StockCN_Down.Click += new System.EventHandler(this.btn_StockCN_down_Click);
            // 
            // btn_StockCN_Up
            // 
            this.btn_StockCN_Up.alpha = 255;
            this.btn_StockCN_Up.arc = 2;
            this.btn_StockCN_Up.BorderColor = System.Drawing.Color.Silver;
            this.btn_StockCN_Up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_StockCN_Up.Location = new System.Drawing.Point(7, 20);
            this.btn_StockCN_Up.Name = "btn_StockCN_Up";
            this.btn_StockCN_Up.needDrawXuXian = false;
            this.btn_StockCN_Up.Size = new System.Drawing.Size(75, 23);
            this.btn_StockCN_Up.TabIndex = 11;
            this.btn_StockCN_Up.Text = "上 移(↑)";
            this.btn_StockCN_Up.UseVisualStyleBackColor = true;
            this.btn_StockCN_Up.Click += new System.EventHandler(this.btn_StockCN_up_Click);
            // 
            // tabPageFutures
            // 
            this.tabPageFutures.Controls.Add(this.tabControl_hold);
            this.tabPageFutures.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPageFutures.Location = new System.Drawing.Point(1, 25);
            this.tabPageFutures.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageFutures.Name = "tabPageFutures";
            this.tabPageFutures.Size = new System.Drawing.Size(1051, 405);
            this.tabPageFutures.TabIndex = 3;
            this.tabPageFutures.Text = "国际期货";
            this.tabPageFutures.UseVisualStyleBackColor = true;
            // 
            // tabControl_hold
            // 
            this.tabControl_hold.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl_hold.ArrowColor = System.Drawing.Color.DimGray;
            this.tabControl_hold.BackColor = System.Drawing.Color.Transparent;
            this.tabControl_hold.BaseColor = System.Drawing.Color.DimGray;
            this.tabControl_hold.Border = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.tabControl_hold.BorderColor = System.Drawing.Color.DarkGray;
            this.tabControl_hold.Controls.Add(this.tabPage_hold);
            this.tabControl_hold.Controls.Add(this.tabPage_holddetail);
            this.tabControl_hold.Controls.Add(this.tabPage_yingsun);
            this.tabControl_hold.Controls.Add(this.tabPage_INE);
            this.tabControl_hold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_hold.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl_hold.IsDelayRefresh = false;
            this.tabControl_hold.Location = new System.Drawing.Point(0, 0);
            this.tabControl_hold.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl_hold.MouseWheelSwitch = false;
            this.tabControl_hold.Name = "tabControl_hold";
            this.tabControl_hold.SelectedIndex = 0;
            this.tabControl_hold.Size = new System.Drawing.Size(1051, 405);
            this.tabControl_hold.TabIndex = 35;
            // 
            // tabPage_hold
            // 
            this.tabPage_hold.Controls.Add(this.pnl_Futures_Fill);
            this.tabPage_hold.Controls.Add(this.panel_Futures_Left);
            this.tabPage_hold.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_hold.Location = new System.Drawing.Point(0, 0);
            this.tabPage_hold.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_hold.Name = "tabPage_hold";
            this.tabPage_hold.Size = new System.Drawing.Size(1051, 381);
            this.tabPage_hold.TabIndex = 0;
            this.tabPage_hold.Text = "合计";
            this.tabPage_hold.UseVisualStyleBackColor = true;
            // 
            // pnl_Futures_Fill
            // 
            this.pnl_Futures_Fill.Controls.Add(this.dataGrid_HoldFutures);
            this.pnl_Futures_Fill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Futures_Fill.Location = new System.Drawing.Point(94, 0);
            this.pnl_Futures_Fill.Name = "pnl_Futures_Fill";
            this.pnl_Futures_Fill.Size = new System.Drawing.Size(957, 381);
            this.pnl_Futures_Fill.TabIndex = 5;
            // 
            // dataGrid_HoldFutures
            // 
            this.dataGrid_HoldFutures.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_HoldFutures.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldFutures.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.dataGrid_HoldFutures.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_HoldFutures.DefaultCellStyle = dataGridViewCellStyle17;
            this.dataGrid_HoldFutures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_HoldFutures.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_HoldFutures.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_HoldFutures.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_HoldFutures.Name = "dataGrid_HoldFutures";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldFutures.RowHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.dataGrid_HoldFutures.RowTemplate.Height = 23;
            this.dataGrid_HoldFutures.Size = new System.Drawing.Size(957, 381);
            this.dataGrid_HoldFutures.TabIndex = 3;
            this.dataGrid_HoldFutures.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_HoldFutures_CellClick);
            // 
            // panel_Futures_Left
            // 
            this.panel_Futures_Left.Controls.Add(this.btn_Futures_Bottom);
            this.panel_Futures_Left.Controls.Add(this.btn_Futures_Top);
            this.panel_Futures_Left.Controls.Add(this.btn_Futures_Down);
            this.panel_Futures_Left.Controls.Add(this.btn_Futures_Up);
            this.panel_Futures_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_Futures_Left.Location = new System.Drawing.Point(0, 0);
            this.panel_Futures_Left.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Futures_Left.Name = "panel_Futures_Left";
            this.panel_Futures_Left.Size = new System.Drawing.Size(94, 381);
            this.panel_Futures_Left.TabIndex = 4;
            // 
            // btn_Futures_Bottom
            // 
            this.btn_Futures_Bottom.alpha = 255;
            this.btn_Futures_Bottom.arc = 2;
            this.btn_Futures_Bottom.BorderColor = System.Drawing.Color.Silver;
            this.btn_Futures_Bottom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Futures_Bottom.Location = new System.Drawing.Point(7, 110);
            this.btn_Futures_Bottom.Name = "btn_Futures_Bottom";
            this.btn_Futures_Bottom.needDrawXuXian = false;
            this.btn_Futures_Bottom.Size = new System.Drawing.Size(75, 23);
            this.btn_Futures_Bottom.TabIndex = 14;
            this.btn_Futures_Bottom.Text = "移至尾条";
            this.btn_Futures_Bottom.UseVisualStyleBackColor = true;
            this.btn_Futures_Bottom.Click += new System.EventHandler(this.btn_Futures_Bottom_Click);
            // 
            // btn_Futures_Top
            // 
            this.btn_Futures_Top.alpha = 255;
            this.btn_Futures_Top.arc = 2;
            this.btn_Futures_Top.BorderColor = System.Drawing.Color.Silver;
            this.btn_Futures_Top.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Futures_Top.Location = new System.Drawing.Point(7, 80);
            this.btn_Futures_Top.Name = "btn_Futures_Top";
            this.btn_Futures_Top.needDrawXuXian = false;
            this.btn_Futures_Top.Size = new System.Drawing.Size(75, 23);
            this.btn_Futures_Top.TabIndex = 13;
            this.btn_Futures_Top.Text = "移至首条";
            this.btn_Futures_Top.UseVisualStyleBackColor = true;
            this.btn_Futures_Top.Click += new System.EventHandler(this.btn_Futures_Top_Click);
            // 
            // btn_Futures_Down
            // 
            this.btn_Futures_Down.alpha = 255;
            this.btn_Futures_Down.arc = 2;
            this.btn_Futures_Down.BorderColor = System.Drawing.Color.Silver;
            this.btn_Futures_Down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Futures_Down.Location = new System.Drawing.Point(7, 50);
            this.btn_Futures_Down.Name = "btn_Futures_Down";
            this.btn_Futures_Down.needDrawXuXian = false;
            this.btn_Futures_Down.Size = new System.Drawing.Size(75, 23);
            this.btn_Futures_Down.TabIndex = 12;
            this.btn_Futures_Down.Text = "下 移(↓)";
            this.btn_Futures_Down.UseVisualStyleBackColor = true;
            this.btn_Futures_Down.Click += new System.EventHandler(this.btn_Futures_Down_Click);
            // 
            // btn_Futures_Up
            // 
            this.btn_Futures_Up.alpha = 255;
            this.btn_Futures_Up.arc = 2;
            this.btn_Futures_Up.BorderColor = System.Drawing.Color.Silver;
            this.btn_Futures_Up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Futures_Up.Location = new System.Drawing.Point(7, 20);
            this.btn_Futures_Up.Name = "btn_Futures_Up";
            this.btn_Futures_Up.needDrawXuXian = false;
            this.btn_Futures_Up.Size = new System.Drawing.Size(75, 23);
            this.btn_Futures_Up.TabIndex = 11;
            this.btn_Futures_Up.Text = "上 移(↑)";
            this.btn_Futures_Up.UseVisualStyleBackColor = true;
            this.btn_Futures_Up.Click += new System.EventHandler(this.btn_Futures_Up_Click);
            // 
            // tabPage_holddetail
            // 
            this.tabPage_holddetail.Controls.Add(this.dataGrid_HoldFuturesDetail);
            this.tabPage_holddetail.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_holddetail.Location = new System.Drawing.Point(0, 0);
            this.tabPage_holddetail.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_holddetail.Name = "tabPage_holddetail";
            this.tabPage_holddetail.Size = new System.Drawing.Size(198, 50);
            this.tabPage_holddetail.TabIndex = 1;
            this.tabPage_holddetail.Text = "明细";
            this.tabPage_holddetail.UseVisualStyleBackColor = true;
            // 
            // dataGrid_HoldFuturesDetail
            // 
            this.dataGrid_HoldFuturesDetail.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_HoldFuturesDetail.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldFuturesDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.dataGrid_HoldFuturesDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_HoldFuturesDetail.DefaultCellStyle = dataGridViewCellStyle20;
            this.dataGrid_HoldFuturesDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_HoldFuturesDetail.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_HoldFuturesDetail.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_HoldFuturesDetail.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_HoldFuturesDetail.Name = "dataGrid_HoldFuturesDetail";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldFuturesDetail.RowHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.dataGrid_HoldFuturesDetail.RowTemplate.Height = 23;
            this.dataGrid_HoldFuturesDetail.Size = new System.Drawing.Size(198, 50);
            this.dataGrid_HoldFuturesDetail.TabIndex = 4;
            this.dataGrid_HoldFuturesDetail.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_HoldFuturesDetail_CellClick);
            // 
            // tabPage_yingsun
            // 
            this.tabPage_yingsun.Controls.Add(this.DataGridView_YingSunSet);
            this.tabPage_yingsun.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_yingsun.Location = new System.Drawing.Point(0, 0);
            this.tabPage_yingsun.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_yingsun.Name = "tabPage_yingsun";
            this.tabPage_yingsun.Size = new System.Drawing.Size(198, 50);
            this.tabPage_yingsun.TabIndex = 2;
            this.tabPage_yingsun.Text = "止损止盈设置";
            this.tabPage_yingsun.UseVisualStyleBackColor = true;
            // 
            // DataGridView_YingSunSet
            // 
            this.DataGridView_YingSunSet.brush_back_data = System.Drawing.Color.Empty;
            this.DataGridView_YingSunSet.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridView_YingSunSet.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.DataGridView_YingSunSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridView_YingSunSet.DefaultCellStyle = dataGridViewCellStyle23;
            this.DataGridView_YingSunSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridView_YingSunSet.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.DataGridView_YingSunSet.Location = new System.Drawing.Point(0, 0);
            this.DataGridView_YingSunSet.Margin = new System.Windows.Forms.Padding(0);
            this.DataGridView_YingSunSet.Name = "DataGridView_YingSunSet";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridView_YingSunSet.RowHeadersDefaultCellStyle = dataGridViewCellStyle24;
            this.DataGridView_YingSunSet.RowTemplate.Height = 23;
            this.DataGridView_YingSunSet.Size = new System.Drawing.Size(198, 50);
            this.DataGridView_YingSunSet.TabIndex = 4;
            this.DataGridView_YingSunSet.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_YingSunSet_CellClick);
            // 
            // tabPage_INE
            // 
            this.tabPage_INE.Controls.Add(this.dataGrid_HoldINE);
            this.tabPage_INE.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_INE.Location = new System.Drawing.Point(0, 0);
            this.tabPage_INE.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_INE.Name = "tabPage_INE";
            this.tabPage_INE.Size = new System.Drawing.Size(198, 50);
            this.tabPage_INE.TabIndex = 3;
            this.tabPage_INE.Text = "上海能源";
            this.tabPage_INE.UseVisualStyleBackColor = true;
            // 
            // dataGrid_HoldINE
            // 
            this.dataGrid_HoldINE.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_HoldINE.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldINE.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.dataGrid_HoldINE.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle26.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_HoldINE.DefaultCellStyle = dataGridViewCellStyle26;
            this.dataGrid_HoldINE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_HoldINE.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_HoldINE.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_HoldINE.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_HoldINE.Name = "dataGrid_HoldINE";
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle27.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldINE.RowHeadersDefaultCellStyle = dataGridViewCellStyle27;
            this.dataGrid_HoldINE.RowTemplate.Height = 23;
            this.dataGrid_HoldINE.Size = new System.Drawing.Size(198, 50);
            this.dataGrid_HoldINE.TabIndex = 5;
            // 
            // tabPageFuturesCN
            // 
            this.tabPageFuturesCN.Controls.Add(this.dataGrid_HoldFuturesCN);
            this.tabPageFuturesCN.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPageFuturesCN.Location = new System.Drawing.Point(1, 25);
            this.tabPageFuturesCN.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageFuturesCN.Name = "tabPageFuturesCN";
            this.tabPageFuturesCN.Size = new System.Drawing.Size(953, 405);
            this.tabPageFuturesCN.TabIndex = 4;
            this.tabPageFuturesCN.Text = "国内期货";
            this.tabPageFuturesCN.UseVisualStyleBackColor = true;
            // 
            // dataGrid_HoldFuturesCN
            // 
            this.dataGrid_HoldFuturesCN.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_HoldFuturesCN.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle28.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle28.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldFuturesCN.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle28;
            this.dataGrid_HoldFuturesCN.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle29.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle29.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle29.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle29.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_HoldFuturesCN.DefaultCellStyle = dataGridViewCellStyle29;
            this.dataGrid_HoldFuturesCN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_HoldFuturesCN.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_HoldFuturesCN.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_HoldFuturesCN.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_HoldFuturesCN.Name = "dataGrid_HoldFuturesCN";
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle30.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle30.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle30.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle30.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle30.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle30.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HoldFuturesCN.RowHeadersDefaultCellStyle = dataGridViewCellStyle30;
            this.dataGrid_HoldFuturesCN.RowTemplate.Height = 23;
            this.dataGrid_HoldFuturesCN.Size = new System.Drawing.Size(953, 405);
            this.dataGrid_HoldFuturesCN.TabIndex = 4;
            this.dataGrid_HoldFuturesCN.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_HoldFuturesCN_CellClick);
            // 
            // switchMenu1
            // 
            this.switchMenu1.Dock = System.Windows.Forms.DockStyle.Left;
            this.switchMenu1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.switchMenu1.Location = new System.Drawing.Point(0, 0);
            this.switchMenu1.Name = "switchMenu1";
            this.switchMenu1.SelectedMenuType = BaseLib.SwitchMenu.MenuType.Search;
            this.switchMenu1.SelectedName = "SearchHold";
            this.switchMenu1.Size = new System.Drawing.Size(90, 431);
            this.switchMenu1.TabIndex = 3;
            this.switchMenu1.MenuItemClick += new BaseLib.InfoEvent.InfoEventHander(this.switchMenu1_MenuItemClick);
            // 
            // button_LiquidationAll
            // 
            this.button_LiquidationAll.alpha = 255;
            this.button_LiquidationAll.arc = 2;
            this.button_LiquidationAll.AutoSize = true;
            this.button_LiquidationAll.BorderColor = System.Drawing.Color.Silver;
            this.button_LiquidationAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_LiquidationAll.Location = new System.Drawing.Point(792, 1);
            this.button_LiquidationAll.Margin = new System.Windows.Forms.Padding(0);
            this.button_LiquidationAll.Name = "button_LiquidationAll";
            this.button_LiquidationAll.needDrawXuXian = false;
            this.button_LiquidationAll.Size = new System.Drawing.Size(70, 22);
            this.button_LiquidationAll.TabIndex = 37;
            this.button_LiquidationAll.Text = "全部清仓";
            this.button_LiquidationAll.UseVisualStyleBackColor = false;
            this.button_LiquidationAll.Click += new System.EventHandler(this.button_LiquidationAll_Click);
            // 
            // button_ysClearAll
            // 
            this.button_ysClearAll.alpha = 255;
            this.button_ysClearAll.arc = 2;
            this.button_ysClearAll.AutoSize = true;
            this.button_ysClearAll.BorderColor = System.Drawing.Color.Silver;
            this.button_ysClearAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ysClearAll.Location = new System.Drawing.Point(869, 1);
            this.button_ysClearAll.Margin = new System.Windows.Forms.Padding(0);
            this.button_ysClearAll.Name = "button_ysClearAll";
            this.button_ysClearAll.needDrawXuXian = false;
            this.button_ysClearAll.Size = new System.Drawing.Size(70, 22);
            this.button_ysClearAll.TabIndex = 38;
            this.button_ysClearAll.Text = "一键撤销";
            this.button_ysClearAll.UseVisualStyleBackColor = false;
            this.button_ysClearAll.Click += new System.EventHandler(this.button_ysClearAll_Click);
            // 
            // cmb_codeList
            // 
            this.cmb_codeList.arc = 4;
            this.cmb_codeList.BackColor = System.Drawing.Color.White;
            this.cmb_codeList.Color1 = System.Drawing.Color.White;
            this.cmb_codeList.Color2 = System.Drawing.Color.Gainsboro;
            this.cmb_codeList.Color3 = System.Drawing.Color.White;
            this.cmb_codeList.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmb_codeList.ColorBorder = System.Drawing.Color.White;
            this.cmb_codeList.ColorDropButton = System.Drawing.Color.White;
            this.cmb_codeList.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmb_codeList.DropDownHeight = 200;
            this.cmb_codeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_codeList.DropDownWidth = 95;
            this.cmb_codeList.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_codeList.IsDroppedDown = false;
            this.cmb_codeList.Location = new System.Drawing.Point(948, 0);
            this.cmb_codeList.MaxDropDownItems = 8;
            this.cmb_codeList.Name = "cmb_codeList";
            this.cmb_codeList.ReadOnly = false;
            this.cmb_codeList.SelectedIndex = -1;
            this.cmb_codeList.SelectedItem = null;
            this.cmb_codeList.Size = new System.Drawing.Size(95, 24);
            this.cmb_codeList.Soreted = false;
            this.cmb_codeList.TabIndex = 39;
            this.cmb_codeList.Text = "zdComboBox1";
            // 
            // button_mkdjpc
            // 
            this.button_mkdjpc.alpha = 255;
            this.button_mkdjpc.arc = 2;
            this.button_mkdjpc.AutoSize = true;
            this.button_mkdjpc.BorderColor = System.Drawing.Color.Silver;
            this.button_mkdjpc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_mkdjpc.Location = new System.Drawing.Point(594, 1);
            this.button_mkdjpc.Margin = new System.Windows.Forms.Padding(0);
            this.button_mkdjpc.Name = "button_mkdjpc";
            this.button_mkdjpc.needDrawXuXian = false;
            this.button_mkdjpc.Size = new System.Drawing.Size(87, 22);
            this.button_mkdjpc.TabIndex = 40;
            this.button_mkdjpc.Text = "卖空对价平仓";
            this.button_mkdjpc.UseVisualStyleBackColor = false;
            this.button_mkdjpc.Click += new System.EventHandler(this.button_mkdjpc_Click);
            // 
            // button_mksjpc
            // 
            this.button_mksjpc.alpha = 255;
            this.button_mksjpc.arc = 2;
            this.button_mksjpc.AutoSize = true;
            this.button_mksjpc.BorderColor = System.Drawing.Color.Silver;
            this.button_mksjpc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_mksjpc.Location = new System.Drawing.Point(661, 1);
            this.button_mksjpc.Margin = new System.Windows.Forms.Padding(0);
            this.button_mksjpc.Name = "button_mksjpc";
            this.button_mksjpc.needDrawXuXian = false;
            this.button_mksjpc.Size = new System.Drawing.Size(87, 22);
            this.button_mksjpc.TabIndex = 39;
            this.button_mksjpc.Text = "卖空市价平仓";
            this.button_mksjpc.UseVisualStyleBackColor = false;
            this.button_mksjpc.Click += new System.EventHandler(this.button_mksjpc_Click);
            // 
            // FormSearchHold
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1143, 431);
            this.Controls.Add(this.cmb_codeList);
            this.Controls.Add(this.button_mksjpc);
            this.Controls.Add(this.button_ysClearAll);
            this.Controls.Add(this.button_LiquidationAll);
            this.Controls.Add(this.button_convertkaicang_market);
            this.Controls.Add(this.button_CounterPingCang);
            this.Controls.Add(this.button_MarketPingCang);
            this.Controls.Add(this.button_Frush);
            this.Controls.Add(this.checkBox_needConfirm);
            this.Controls.Add(this.button_mkdjpc);
            this.Controls.Add(this.tabControl_HoldSearch);
            this.Controls.Add(this.switchMenu1);
            this.Name = "FormSearchHold";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "持仓查询";
            this.ToolTipText = "";
            this.Activated += new System.EventHandler(this.FormSearchHold_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSearchHold_FormClosing);
            this.Load += new System.EventHandler(this.FormSearchHold_Load);
            this.tabControl_HoldSearch.ResumeLayout(false);
            this.tabPageStock.ResumeLayout(false);
            this.tabControl_HoldStockSearch.ResumeLayout(false);
            this.tabPageStockHK.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldStockHK)).EndInit();
            this.panel_StockHK_Left.ResumeLayout(false);
            this.tabPageStockAM.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldStockAM)).EndInit();
            this.panel_StockAM_Left.ResumeLayout(false);
            this.tabPageStockKRX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldStockKRX)).EndInit();
            this.panel_StockKRX_Left.ResumeLayout(false);
            this.tabPageSpotGold.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldSpotGold)).EndInit();
            this.tabPageStockCN.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldStockCN)).EndInit();
            this.panel_StockCN_Left.ResumeLayout(false);
            this.tabPageFutures.ResumeLayout(false);
            this.tabControl_hold.ResumeLayout(false);
            this.tabPage_hold.ResumeLayout(false);
            this.pnl_Futures_Fill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldFutures)).EndInit();
            this.panel_Futures_Left.ResumeLayout(false);
            this.tabPage_holddetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldFuturesDetail)).EndInit();
            this.tabPage_yingsun.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_YingSunSet)).EndInit();
            this.tabPage_INE.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldINE)).EndInit();
            this.tabPageFuturesCN.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HoldFuturesCN)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
