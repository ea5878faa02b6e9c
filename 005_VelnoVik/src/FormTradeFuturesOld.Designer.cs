using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using ZalveVia.Trading.CTP;
using CommonClassLib;
using FenneLio;
using TelnoRio.Common;

namespace VelnoVik
{
    public partial class FormTradeFuturesOld : DummyDoc, FormInterface
    {
        #region 控件初始化

        /// <summary>
        /// Builds the order-entry layout; buy and sell buttons span all five rows of the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_trade = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.FormTradeTable_TradeFutures_Buy = new System.Windows.Forms.TableLayoutPanel();
            this.label_kaiping = new System.Windows.Forms.Label();
            this.comboBox_KaiPing_Buy = new BaseLib.ZDComboBoxBack();
            this.comboBox_OrderType_TradeFutures_1 = new BaseLib.ZDComboBox();
            this.comboBox_contract = new BaseLib.ZDComboBox();
            this.panel_trade_btn = new System.Windows.Forms.Panel();
            this.lbl_SaleMaxVol = new System.Windows.Forms.Label();
            this.lbl_BuyMaxVol = new System.Windows.Forms.Label();
            this.zdButton_sale = new BaseLib.ZDButton();
            this.zdButton_buy = new BaseLib.ZDButton();
            this.label_commondity = new System.Windows.Forms.Label();
            this.label_contractNo = new System.Windows.Forms.Label();
            this.label_direct = new System.Windows.Forms.Label();
            this.label_maxShow = new System.Windows.Forms.Label();
            this.label_validate = new System.Windows.Forms.Label();
            this.label_orderType = new System.Windows.Forms.Label();
            this.comboBox_commondity = new BaseLib.ZDComboBoxBack();
            this.label_orderPrice = new System.Windows.Forms.Label();
            this.panel_OrderQuantity = new System.Windows.Forms.Panel();
            this.textBox_orderQuantity = new BaseLib.ZDTextBoxWithUpDown();
            this.numericUpDown_orderQuantity = new BaseLib.ZDNumericUpDown();
            this.panel_OrderPrice = new System.Windows.Forms.Panel();
            this.textBox_OrderPrice = new BaseLib.ZDTextBoxWithUpDown();
            this.numericUpDown_OrderPrice = new BaseLib.ZDNumericUpDown();
            this.label_orderQuantity = new System.Windows.Forms.Label();
            this.label_minFillVol = new System.Windows.Forms.Label();
            this.checkBox_FollowPrice = new BaseLib.ZDCheckBoxEX();
            this.label_exchange = new System.Windows.Forms.Label();
            this.panel_showVol = new System.Windows.Forms.Panel();
            this.textBox_showVol = new BaseLib.ZDTextBoxWithUpDown();
            this.numericUpDown_showVol = new BaseLib.ZDNumericUpDown();
            this.panel_minFilledVol = new System.Windows.Forms.Panel();
            this.textBox_minFilledVol = new BaseLib.ZDTextBoxWithUpDown();
            this.numericUpDown_minFilledVol = new BaseLib.ZDNumericUpDown();
            this.comboBox_exchange = new BaseLib.ZDComboBox();
            this.comboBox_ValidDate_TradeFutures_1 = new BaseLib.ZDComboBox();
            this.label_orderNum = new System.Windows.Forms.Label();
            this.label_ShowNum = new System.Windows.Forms.Label();
            this.label_FillNum = new System.Windows.Forms.Label();
            this.textBox_direct = new BaseLib.ZDTextBoxBack();
            this.label_triggerPrice = new System.Windows.Forms.Label();
            this.panel_TriggerPrice = new System.Windows.Forms.Panel();
            this.textBox_triggerPrice = new BaseLib.ZDTextBoxWithUpDown();
            this.numericUpDown_triggerPrice = new BaseLib.ZDNumericUpDown();
            this.pnl_switch = new System.Windows.Forms.Panel();
            this.btn_Fold = new BaseLib.ZDButton();
            this.rdoAll = new BaseLib.ZDRadioButton();
            this.rdoSimply = new BaseLib.ZDRadioButton();
            this.panel_quickorder = new System.Windows.Forms.Panel();
            this.panel_quickorder_num = new System.Windows.Forms.Panel();
            this.panel_quickorder_rate = new System.Windows.Forms.Panel();
            this.textBox_quickorder_rate = new BaseLib.ZDTextBoxWithUpDown();
            this.numericUpDown_quickorder_rate = new BaseLib.ZDNumericUpDown();
            this.lbl_Multiple = new System.Windows.Forms.Label();
            this.checkBox_quick_order_futures = new BaseLib.ZDCheckBoxEX();
            this.switchMenu1 = new BaseLib.SwitchMenu();
            this.hScrollbar = new BaseLib.ZDScrollBar.ColoredHScrollBar();
            this.panel_trade.SuspendLayout();
            this.FormTradeTable_TradeFutures_Buy.SuspendLayout();
            this.panel_trade_btn.SuspendLayout();
            this.panel_OrderQuantity.SuspendLayout();
            this.panel_OrderPrice.SuspendLayout();
            this.panel_showVol.SuspendLayout();
            this.panel_minFilledVol.SuspendLayout();
            this.panel_TriggerPrice.SuspendLayout();
            this.pnl_switch.SuspendLayout();
            this.panel_quickorder.SuspendLayout();
            this.panel_quickorder_num.SuspendLayout();
            this.panel_quickorder_rate.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_trade
            // 
            this.panel_trade.Controls.Add(this.hScrollbar);
            this.panel_trade.Controls.Add(this.FormTradeTable_TradeFutures_Buy);
            this.panel_trade.Controls.Add(this.pnl_switch);
            this.panel_trade.Controls.Add(this.panel_quickorder);
            this.panel_trade.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_trade.Location = new System.Drawing.Point(90, 0);
            this.panel_trade.Name = "panel_trade";
            this.panel_trade.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.panel_trade.Size = new System.Drawing.Size(1151, 209);
            this.panel_trade.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(90, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1151, 209);
            this.panel1.TabIndex = 11;
            // 
            // FormTradeTable_TradeFutures_Buy
            // 
            this.FormTradeTable_TradeFutures_Buy.BackColor = System.Drawing.Color.Transparent;
            this.FormTradeTable_TradeFutures_Buy.ColumnCount = 14;
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_kaiping, 5, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_KaiPing_Buy, 5, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_OrderType_TradeFutures_1, 6, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_contract, 3, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_trade_btn, 13, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_commondity, 2, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_contractNo, 3, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_direct, 4, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_maxShow, 11, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_validate, 10, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderType, 6, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_commondity, 2, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderPrice, 7, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_OrderQuantity, 8, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_OrderPrice, 7, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderQuantity, 8, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_minFillVol, 12, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.checkBox_FollowPrice, 7, 3);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_exchange, 1, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_showVol, 11, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_minFilledVol, 12, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_exchange, 1, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_ValidDate_TradeFutures_1, 10, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderNum, 8, 3);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_ShowNum, 11, 3);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_FillNum, 12, 3);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.textBox_direct, 4, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_triggerPrice, 9, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_TriggerPrice, 9, 2);
            this.FormTradeTable_TradeFutures_Buy.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.FormTradeTable_TradeFutures_Buy.Location = new System.Drawing.Point(0, 0);
            this.FormTradeTable_TradeFutures_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.FormTradeTable_TradeFutures_Buy.Name = "FormTradeTable_TradeFutures_Buy";
            this.FormTradeTable_TradeFutures_Buy.RowCount = 5;
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.FormTradeTable_TradeFutures_Buy.Size = new System.Drawing.Size(1142, 105);
            this.FormTradeTable_TradeFutures_Buy.TabIndex = 9;
            // 
            // label_kaiping
            // 
            this.label_kaiping.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_kaiping.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_kaiping.Location = new System.Drawing.Point(279, 35);
            this.label_kaiping.Margin = new System.Windows.Forms.Padding(0);
            this.label_kaiping.Name = "label_kaiping";
            this.label_kaiping.Size = new System.Drawing.Size(47, 24);
            this.label_kaiping.TabIndex = 122;
            this.label_kaiping.Text = "开/平";
            this.label_kaiping.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.comboBox_KaiPing_Buy.DropDownWidth = 50;
            this.comboBox_KaiPing_Buy.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.comboBox_KaiPing_Buy.IsDroppedDown = false;
            this.comboBox_KaiPing_Buy.Location = new System.Drawing.Point(279, 59);
            this.comboBox_KaiPing_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_KaiPing_Buy.MaxDropDownItems = 8;
            this.comboBox_KaiPing_Buy.Name = "comboBox_KaiPing_Buy";
            this.comboBox_KaiPing_Buy.ReadOnly = false;
            this.comboBox_KaiPing_Buy.SelectedIndex = -1;
            this.comboBox_KaiPing_Buy.SelectedItem = null;
            this.comboBox_KaiPing_Buy.Size = new System.Drawing.Size(50, 24);
            this.comboBox_KaiPing_Buy.Soreted = false;
            this.comboBox_KaiPing_Buy.TabIndex = 123;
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
            this.comboBox_OrderType_TradeFutures_1.DropDownWidth = 70;
            this.comboBox_OrderType_TradeFutures_1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.comboBox_OrderType_TradeFutures_1.IsDroppedDown = false;
            this.comboBox_OrderType_TradeFutures_1.Location = new System.Drawing.Point(329, 59);
            this.comboBox_OrderType_TradeFutures_1.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_OrderType_TradeFutures_1.MaxDropDownItems = 8;
            this.comboBox_OrderType_TradeFutures_1.Name = "comboBox_OrderType_TradeFutures_1";
            this.comboBox_OrderType_TradeFutures_1.ReadOnly = false;
            this.comboBox_OrderType_TradeFutures_1.SelectedIndex = -1;
            this.comboBox_OrderType_TradeFutures_1.SelectedItem = null;
            this.comboBox_OrderType_TradeFutures_1.Size = new System.Drawing.Size(70, 24);
            this.comboBox_OrderType_TradeFutures_1.Soreted = false;
            this.comboBox_OrderType_TradeFutures_1.TabIndex = 115;
            this.comboBox_OrderType_TradeFutures_1.SelectedIndexChanged += new System.EventHandler(this.comboBox_OrderType_TradeFutures_1_SelectedIndexChanged);
            // 
            // comboBox_contract
            // 
            this.comboBox_contract.arc = 4;
            this.comboBox_contract.BackColor = System.Drawing.Color.White;
            this.comboBox_contract.Color1 = System.Drawing.Color.White;
            this.comboBox_contract.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_contract.Color3 = System.Drawing.Color.White;
            this.comboBox_contract.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_contract.ColorBorder = System.Drawing.Color.White;
            this.comboBox_contract.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_contract.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_contract.DropDownHeight = 200;
            this.comboBox_contract.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_contract.DropDownWidth = 66;
            this.comboBox_contract.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.comboBox_contract.IsDroppedDown = false;
            this.comboBox_contract.Location = new System.Drawing.Point(172, 59);
            this.comboBox_contract.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_contract.MaxDropDownItems = 8;
            this.comboBox_contract.Name = "comboBox_contract";
            this.comboBox_contract.ReadOnly = false;
            this.comboBox_contract.SelectedIndex = -1;
            this.comboBox_contract.SelectedItem = null;
            this.comboBox_contract.Size = new System.Drawing.Size(66, 24);
            this.comboBox_contract.Soreted = false;
            this.comboBox_contract.TabIndex = 114;
            this.comboBox_contract.SelectedIndexChanged += new System.EventHandler(this.comboBox_contract_SelectedIndexChanged);
            // 
            // panel_trade_btn
            // 
            this.panel_trade_btn.Controls.Add(this.lbl_SaleMaxVol);
            this.panel_trade_btn.Controls.Add(this.lbl_BuyMaxVol);
            this.panel_trade_btn.Controls.Add(this.zdButton_sale);
            this.panel_trade_btn.Controls.Add(this.zdButton_buy);
            this.panel_trade_btn.Location = new System.Drawing.Point(872, 3);
            this.panel_trade_btn.Name = "panel_trade_btn";
            this.FormTradeTable_TradeFutures_Buy.SetRowSpan(this.panel_trade_btn, 5);
            this.panel_trade_btn.Size = new System.Drawing.Size(255, 102);
            this.panel_trade_btn.TabIndex = 61;
            // 
            // lbl_SaleMaxVol
            // 
            this.lbl_SaleMaxVol.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_SaleMaxVol.Location = new System.Drawing.Point(92, 58);
            this.lbl_SaleMaxVol.Name = "lbl_SaleMaxVol";
            this.lbl_SaleMaxVol.Size = new System.Drawing.Size(96, 17);
            this.lbl_SaleMaxVol.TabIndex = 26;
            this.lbl_SaleMaxVol.Tag = "sale";
            this.lbl_SaleMaxVol.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbl_BuyMaxVol
            // 
            this.lbl_BuyMaxVol.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_BuyMaxVol.Location = new System.Drawing.Point(2, 58);
            this.lbl_BuyMaxVol.Name = "lbl_BuyMaxVol";
            this.lbl_BuyMaxVol.Size = new System.Drawing.Size(86, 14);
            this.lbl_BuyMaxVol.TabIndex = 25;
            this.lbl_BuyMaxVol.Tag = "buy";
            this.lbl_BuyMaxVol.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // zdButton_sale
            // 
            this.zdButton_sale.alpha = ((byte)(240));
            this.zdButton_sale.arc = 6;
            this.zdButton_sale.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.zdButton_sale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_sale.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold);
            this.zdButton_sale.Location = new System.Drawing.Point(92, 3);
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
            this.zdButton_buy.Location = new System.Drawing.Point(0, 3);
            this.zdButton_buy.Name = "zdButton_buy";
            this.zdButton_buy.needDrawXuXian = false;
            this.zdButton_buy.Size = new System.Drawing.Size(86, 50);
            this.zdButton_buy.TabIndex = 23;
            this.zdButton_buy.Tag = "buy";
            this.zdButton_buy.Text = "买(B)";
            this.zdButton_buy.UseVisualStyleBackColor = true;
            this.zdButton_buy.Click += new System.EventHandler(this.zdButton_buy_Click);
            // 
            // label_commondity
            // 
            this.label_commondity.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_commondity.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_commondity.Location = new System.Drawing.Point(73, 35);
            this.label_commondity.Margin = new System.Windows.Forms.Padding(0);
            this.label_commondity.Name = "label_commondity";
            this.label_commondity.Size = new System.Drawing.Size(99, 24);
            this.label_commondity.TabIndex = 45;
            this.label_commondity.Text = "商品";
            this.label_commondity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_contractNo
            // 
            this.label_contractNo.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_contractNo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_contractNo.Location = new System.Drawing.Point(172, 35);
            this.label_contractNo.Margin = new System.Windows.Forms.Padding(0);
            this.label_contractNo.Name = "label_contractNo";
            this.label_contractNo.Size = new System.Drawing.Size(64, 24);
            this.label_contractNo.TabIndex = 14;
            this.label_contractNo.Text = "合约";
            this.label_contractNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_direct
            // 
            this.label_direct.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_direct.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_direct.Location = new System.Drawing.Point(238, 35);
            this.label_direct.Margin = new System.Windows.Forms.Padding(0);
            this.label_direct.Name = "label_direct";
            this.label_direct.Size = new System.Drawing.Size(41, 24);
            this.label_direct.TabIndex = 46;
            this.label_direct.Text = "买/卖";
            this.label_direct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_maxShow
            // 
            this.label_maxShow.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_maxShow.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_maxShow.Location = new System.Drawing.Point(718, 35);
            this.label_maxShow.Margin = new System.Windows.Forms.Padding(0);
            this.label_maxShow.Name = "label_maxShow";
            this.label_maxShow.Size = new System.Drawing.Size(80, 24);
            this.label_maxShow.TabIndex = 50;
            this.label_maxShow.Text = "显示数量";
            this.label_maxShow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_validate
            // 
            this.label_validate.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_validate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_validate.Location = new System.Drawing.Point(635, 35);
            this.label_validate.Margin = new System.Windows.Forms.Padding(0);
            this.label_validate.Name = "label_validate";
            this.label_validate.Size = new System.Drawing.Size(83, 24);
            this.label_validate.TabIndex = 53;
            this.label_validate.Text = "有效日期";
            this.label_validate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_orderType
            // 
            this.label_orderType.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_orderType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_orderType.Location = new System.Drawing.Point(329, 35);
            this.label_orderType.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderType.Name = "label_orderType";
            this.label_orderType.Size = new System.Drawing.Size(70, 24);
            this.label_orderType.TabIndex = 47;
            this.label_orderType.Text = "订单类型";
            this.label_orderType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_commondity
            // 
            this.comboBox_commondity.arc = 4;
            this.comboBox_commondity.BackColor = System.Drawing.Color.White;
            this.comboBox_commondity.Color1 = System.Drawing.Color.White;
            this.comboBox_commondity.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_commondity.Color3 = System.Drawing.Color.White;
            this.comboBox_commondity.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_commondity.ColorBorder = System.Drawing.Color.White;
            this.comboBox_commondity.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_commondity.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_commondity.DropDownHeight = 200;
            this.comboBox_commondity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_commondity.DropDownWidth = 99;
            this.comboBox_commondity.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.comboBox_commondity.IsDroppedDown = false;
            this.comboBox_commondity.Location = new System.Drawing.Point(73, 59);
            this.comboBox_commondity.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_commondity.MaxDropDownItems = 8;
            this.comboBox_commondity.Name = "comboBox_commondity";
            this.comboBox_commondity.ReadOnly = false;
            this.comboBox_commondity.SelectedIndex = -1;
            this.comboBox_commondity.SelectedItem = null;
            this.comboBox_commondity.Size = new System.Drawing.Size(99, 24);
            this.comboBox_commondity.Soreted = false;
            this.comboBox_commondity.TabIndex = 23;
            this.comboBox_commondity.SelectedIndexChanged += new System.EventHandler(this.comboBox_commondity_SelectedIndexChanged);
            // 
            // label_orderPrice
            // 
            this.label_orderPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_orderPrice.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_orderPrice.Location = new System.Drawing.Point(399, 35);
            this.label_orderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderPrice.Name = "label_orderPrice";
            this.label_orderPrice.Size = new System.Drawing.Size(80, 24);
            this.label_orderPrice.TabIndex = 48;
            this.label_orderPrice.Text = "委托价格";
            this.label_orderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_OrderQuantity
            // 
            this.panel_OrderQuantity.Controls.Add(this.textBox_orderQuantity);
            this.panel_OrderQuantity.Controls.Add(this.numericUpDown_orderQuantity);
            this.panel_OrderQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_OrderQuantity.Location = new System.Drawing.Point(481, 59);
            this.panel_OrderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.panel_OrderQuantity.Name = "panel_OrderQuantity";
            this.panel_OrderQuantity.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.panel_OrderQuantity.Size = new System.Drawing.Size(67, 22);
            this.panel_OrderQuantity.TabIndex = 58;
            // 
            // textBox_orderQuantity
            // 
            this.textBox_orderQuantity.AutoSelectDigit = false;
            this.textBox_orderQuantity.BackColor = System.Drawing.Color.Black;
            this.textBox_orderQuantity.BorderColor = System.Drawing.Color.DarkGray;
            this.textBox_orderQuantity.CanFuShu = false;
            this.textBox_orderQuantity.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_orderQuantity.Font = new System.Drawing.Font("微软雅黑", 9F);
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
            this.textBox_orderQuantity.Size = new System.Drawing.Size(65, 22);
            this.textBox_orderQuantity.stockInfo = null;
            this.textBox_orderQuantity.TabIndex = 25;
            this.textBox_orderQuantity.UserControlValueChanged += new BaseLib.ZDTextBoxWithUpDown.TextBoxChangedHandle(this.textBox_orderQuantity_UserControlValueChanged);
            this.textBox_orderQuantity.Enter += new System.EventHandler(this.textBox_orderQuantity_Enter);
            this.textBox_orderQuantity.Leave += new System.EventHandler(this.textBox_orderQuantity_Leave);
            // 
            // numericUpDown_orderQuantity
            // 
            this.numericUpDown_orderQuantity.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_orderQuantity.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_orderQuantity.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_orderQuantity.Location = new System.Drawing.Point(50, 0);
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
            // panel_OrderPrice
            // 
            this.panel_OrderPrice.Controls.Add(this.textBox_OrderPrice);
            this.panel_OrderPrice.Controls.Add(this.numericUpDown_OrderPrice);
            this.panel_OrderPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_OrderPrice.Location = new System.Drawing.Point(399, 59);
            this.panel_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.panel_OrderPrice.Name = "panel_OrderPrice";
            this.panel_OrderPrice.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.panel_OrderPrice.Size = new System.Drawing.Size(82, 22);
            this.panel_OrderPrice.TabIndex = 30;
            // 
            // textBox_OrderPrice
            // 
            this.textBox_OrderPrice.AutoSelectDigit = true;
            this.textBox_OrderPrice.BackColor = System.Drawing.Color.Black;
            this.textBox_OrderPrice.BorderColor = System.Drawing.Color.DarkGray;
            this.textBox_OrderPrice.CanFuShu = false;
            this.textBox_OrderPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_OrderPrice.Font = new System.Drawing.Font("微软雅黑", 9F);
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
            this.textBox_OrderPrice.Size = new System.Drawing.Size(80, 22);
            this.textBox_OrderPrice.stockInfo = null;
            this.textBox_OrderPrice.TabIndex = 24;
            this.textBox_OrderPrice.UserControlValueChanged += new BaseLib.ZDTextBoxWithUpDown.TextBoxChangedHandle(this.textBox_OrderPrice_UserControlValueChanged);
            this.textBox_OrderPrice.Leave += new System.EventHandler(this.textBox_OrderPrice_Leave);
            // 
            // numericUpDown_OrderPrice
            // 
            this.numericUpDown_OrderPrice.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_OrderPrice.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_OrderPrice.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_OrderPrice.Location = new System.Drawing.Point(66, 0);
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
            // label_orderQuantity
            // 
            this.label_orderQuantity.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_orderQuantity.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_orderQuantity.Location = new System.Drawing.Point(481, 35);
            this.label_orderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderQuantity.Name = "label_orderQuantity";
            this.label_orderQuantity.Size = new System.Drawing.Size(64, 24);
            this.label_orderQuantity.TabIndex = 49;
            this.label_orderQuantity.Text = "委托数量";
            this.label_orderQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_minFillVol
            // 
            this.label_minFillVol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_minFillVol.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_minFillVol.Location = new System.Drawing.Point(801, 35);
            this.label_minFillVol.Margin = new System.Windows.Forms.Padding(0);
            this.label_minFillVol.Name = "label_minFillVol";
            this.label_minFillVol.Size = new System.Drawing.Size(68, 24);
            this.label_minFillVol.TabIndex = 51;
            this.label_minFillVol.Text = "最小成交量";
            this.label_minFillVol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox_FollowPrice
            // 
            this.checkBox_FollowPrice.AutoSize = true;
            this.checkBox_FollowPrice.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.checkBox_FollowPrice.Location = new System.Drawing.Point(399, 81);
            this.checkBox_FollowPrice.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_FollowPrice.Name = "checkBox_FollowPrice";
            this.checkBox_FollowPrice.ReadOnly = false;
            this.checkBox_FollowPrice.Size = new System.Drawing.Size(56, 27);
            this.checkBox_FollowPrice.TabIndex = 38;
            this.checkBox_FollowPrice.Text = "跟价";
            this.checkBox_FollowPrice.UseVisualStyleBackColor = true;
            this.checkBox_FollowPrice.CheckedChanged += new System.EventHandler(this.checkBox_FollowPrice_CheckedChanged);
            // 
            // label_exchange
            // 
            this.label_exchange.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_exchange.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_exchange.Location = new System.Drawing.Point(10, 35);
            this.label_exchange.Margin = new System.Windows.Forms.Padding(0);
            this.label_exchange.Name = "label_exchange";
            this.label_exchange.Size = new System.Drawing.Size(63, 24);
            this.label_exchange.TabIndex = 34;
            this.label_exchange.Text = "交易所";
            this.label_exchange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_showVol
            // 
            this.panel_showVol.Controls.Add(this.textBox_showVol);
            this.panel_showVol.Controls.Add(this.numericUpDown_showVol);
            this.panel_showVol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_showVol.Location = new System.Drawing.Point(718, 59);
            this.panel_showVol.Margin = new System.Windows.Forms.Padding(0);
            this.panel_showVol.Name = "panel_showVol";
            this.panel_showVol.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.panel_showVol.Size = new System.Drawing.Size(83, 22);
            this.panel_showVol.TabIndex = 109;
            // 
            // textBox_showVol
            // 
            this.textBox_showVol.AutoSelectDigit = false;
            this.textBox_showVol.BackColor = System.Drawing.Color.Black;
            this.textBox_showVol.BorderColor = System.Drawing.Color.DarkGray;
            this.textBox_showVol.CanFuShu = false;
            this.textBox_showVol.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_showVol.Font = new System.Drawing.Font("微软雅黑", 9F);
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
            this.textBox_showVol.Size = new System.Drawing.Size(81, 22);
            this.textBox_showVol.stockInfo = null;
            this.textBox_showVol.TabIndex = 26;
            this.textBox_showVol.UserControlValueChanged += new BaseLib.ZDTextBoxWithUpDown.TextBoxChangedHandle(this.textBox_showVol_UserControlValueChanged);
            this.textBox_showVol.Enter += new System.EventHandler(this.textBox_showVol_Enter);
            this.textBox_showVol.Leave += new System.EventHandler(this.textBox_showVol_Leave);
            // 
            // numericUpDown_showVol
            // 
            this.numericUpDown_showVol.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_showVol.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_showVol.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_showVol.Location = new System.Drawing.Point(39, 0);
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
            // panel_minFilledVol
            // 
            this.panel_minFilledVol.Controls.Add(this.textBox_minFilledVol);
            this.panel_minFilledVol.Controls.Add(this.numericUpDown_minFilledVol);
            this.panel_minFilledVol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_minFilledVol.Location = new System.Drawing.Point(801, 59);
            this.panel_minFilledVol.Margin = new System.Windows.Forms.Padding(0);
            this.panel_minFilledVol.Name = "panel_minFilledVol";
            this.panel_minFilledVol.Size = new System.Drawing.Size(68, 22);
            this.panel_minFilledVol.TabIndex = 110;
            // 
            // textBox_minFilledVol
            // 
            this.textBox_minFilledVol.AutoSelectDigit = false;
            this.textBox_minFilledVol.BackColor = System.Drawing.Color.Black;
            this.textBox_minFilledVol.BorderColor = System.Drawing.Color.DarkGray;
            this.textBox_minFilledVol.CanFuShu = false;
            this.textBox_minFilledVol.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBox_minFilledVol.Font = new System.Drawing.Font("微软雅黑", 9F);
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
            this.textBox_minFilledVol.Size = new System.Drawing.Size(66, 22);
            this.textBox_minFilledVol.stockInfo = null;
            this.textBox_minFilledVol.TabIndex = 27;
            this.textBox_minFilledVol.UserControlValueChanged += new BaseLib.ZDTextBoxWithUpDown.TextBoxChangedHandle(this.textBox_minFilledVol_UserControlValueChanged);
            this.textBox_minFilledVol.Enter += new System.EventHandler(this.textBox_minFilledVol_Enter);
            this.textBox_minFilledVol.Leave += new System.EventHandler(this.textBox_minFilledVol_Leave);
            // 
            // numericUpDown_minFilledVol
            // 
            this.numericUpDown_minFilledVol.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_minFilledVol.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_minFilledVol.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_minFilledVol.Location = new System.Drawing.Point(48, 0);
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
            this.comboBox_exchange.DropDownWidth = 63;
            this.comboBox_exchange.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.comboBox_exchange.IsDroppedDown = false;
            this.comboBox_exchange.Location = new System.Drawing.Point(10, 59);
            this.comboBox_exchange.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_exchange.MaxDropDownItems = 8;
            this.comboBox_exchange.Name = "comboBox_exchange";
            this.comboBox_exchange.ReadOnly = false;
            this.comboBox_exchange.SelectedIndex = -1;
            this.comboBox_exchange.SelectedItem = null;
            this.comboBox_exchange.Size = new System.Drawing.Size(63, 24);
            this.comboBox_exchange.Soreted = false;
            this.comboBox_exchange.TabIndex = 112;
            this.comboBox_exchange.SelectedIndexChanged += new System.EventHandler(this.comboBox_exchange_SelectedIndexChanged);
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
            this.comboBox_ValidDate_TradeFutures_1.DropDownWidth = 80;
            this.comboBox_ValidDate_TradeFutures_1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.comboBox_ValidDate_TradeFutures_1.IsDroppedDown = false;
            this.comboBox_ValidDate_TradeFutures_1.Location = new System.Drawing.Point(635, 59);
            this.comboBox_ValidDate_TradeFutures_1.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_ValidDate_TradeFutures_1.MaxDropDownItems = 8;
            this.comboBox_ValidDate_TradeFutures_1.Name = "comboBox_ValidDate_TradeFutures_1";
            this.comboBox_ValidDate_TradeFutures_1.ReadOnly = false;
            this.comboBox_ValidDate_TradeFutures_1.SelectedIndex = -1;
            this.comboBox_ValidDate_TradeFutures_1.SelectedItem = null;
            this.comboBox_ValidDate_TradeFutures_1.Size = new System.Drawing.Size(80, 24);
            this.comboBox_ValidDate_TradeFutures_1.Soreted = false;
            this.comboBox_ValidDate_TradeFutures_1.TabIndex = 116;
            this.comboBox_ValidDate_TradeFutures_1.SelectedIndexChanged += new System.EventHandler(this.comboBox_ValidDate_TradeFutures_1_SelectedIndexChanged);
            // 
            // label_orderNum
            // 
            this.label_orderNum.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_orderNum.Location = new System.Drawing.Point(484, 81);
            this.label_orderNum.Name = "label_orderNum";
            this.label_orderNum.Size = new System.Drawing.Size(61, 20);
            this.label_orderNum.TabIndex = 118;
            // 
            // label_ShowNum
            // 
            this.label_ShowNum.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_ShowNum.Location = new System.Drawing.Point(721, 81);
            this.label_ShowNum.Name = "label_ShowNum";
            this.label_ShowNum.Size = new System.Drawing.Size(77, 20);
            this.label_ShowNum.TabIndex = 119;
            // 
            // label_FillNum
            // 
            this.label_FillNum.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_FillNum.Location = new System.Drawing.Point(804, 81);
            this.label_FillNum.Name = "label_FillNum";
            this.label_FillNum.Size = new System.Drawing.Size(62, 20);
            this.label_FillNum.TabIndex = 120;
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
            this.textBox_direct.Location = new System.Drawing.Point(238, 59);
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
            this.textBox_direct.Size = new System.Drawing.Size(40, 22);
            this.textBox_direct.stockInfo = null;
            this.textBox_direct.TabIndex = 121;
            this.textBox_direct.UserControlValueChanged += new BaseLib.ZDTextBoxBack.TextBoxChangedHandle(this.textBox_direct_UserControlValueChanged);
            this.textBox_direct.TextChanged += new System.EventHandler(this.textBox_direct_TextChanged);
            this.textBox_direct.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_direct_KeyUp);
            this.textBox_direct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_direct_KeyPress);
            this.textBox_direct.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_direct_MouseDoubleClick);
            // 
            // label_triggerPrice
            // 
            this.label_triggerPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_triggerPrice.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_triggerPrice.Location = new System.Drawing.Point(548, 35);
            this.label_triggerPrice.Margin = new System.Windows.Forms.Padding(0);
            this.label_triggerPrice.Name = "label_triggerPrice";
            this.label_triggerPrice.Size = new System.Drawing.Size(83, 24);
            this.label_triggerPrice.TabIndex = 52;
            this.label_triggerPrice.Text = "触发价格";
            this.label_triggerPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_TriggerPrice
            // 
            this.panel_TriggerPrice.Controls.Add(this.textBox_triggerPrice);
            this.panel_TriggerPrice.Controls.Add(this.numericUpDown_triggerPrice);
            this.panel_TriggerPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_TriggerPrice.Location = new System.Drawing.Point(548, 59);
            this.panel_TriggerPrice.Margin = new System.Windows.Forms.Padding(0);
            this.panel_TriggerPrice.Name = "panel_TriggerPrice";
            this.panel_TriggerPrice.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.panel_TriggerPrice.Size = new System.Drawing.Size(87, 22);
            this.panel_TriggerPrice.TabIndex = 60;
            // 
            // textBox_triggerPrice
            // 
            this.textBox_triggerPrice.AutoSelectDigit = true;
            this.textBox_triggerPrice.BackColor = System.Drawing.Color.Black;
            this.textBox_triggerPrice.BorderColor = System.Drawing.Color.DarkGray;
            this.textBox_triggerPrice.CanFuShu = false;
            this.textBox_triggerPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_triggerPrice.Font = new System.Drawing.Font("微软雅黑", 9F);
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
            this.textBox_triggerPrice.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.textBox_triggerPrice.PassworChar = '\0';
            this.textBox_triggerPrice.ReadOnly = false;
            this.textBox_triggerPrice.Size = new System.Drawing.Size(85, 22);
            this.textBox_triggerPrice.stockInfo = null;
            this.textBox_triggerPrice.TabIndex = 28;
            this.textBox_triggerPrice.Leave += new System.EventHandler(this.textBox_triggerPrice_Leave);
            // 
            // numericUpDown_triggerPrice
            // 
            this.numericUpDown_triggerPrice.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_triggerPrice.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_triggerPrice.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_triggerPrice.Location = new System.Drawing.Point(69, 0);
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
            // pnl_switch
            // 
            this.pnl_switch.Controls.Add(this.btn_Fold);
            this.pnl_switch.Controls.Add(this.rdoAll);
            this.pnl_switch.Controls.Add(this.rdoSimply);
            this.pnl_switch.Location = new System.Drawing.Point(714, 130);
            this.pnl_switch.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_switch.Name = "pnl_switch";
            this.pnl_switch.Size = new System.Drawing.Size(156, 27);
            this.pnl_switch.TabIndex = 124;
            // 
            // btn_Fold
            // 
            this.btn_Fold.alpha = ((byte)(255));
            this.btn_Fold.arc = 2;
            this.btn_Fold.BorderColor = System.Drawing.Color.Silver;
            this.btn_Fold.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Fold.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_Fold.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Fold.Location = new System.Drawing.Point(148, 0);
            this.btn_Fold.Name = "btn_Fold";
            this.btn_Fold.needDrawXuXian = false;
            this.btn_Fold.Size = new System.Drawing.Size(20, 27);
            this.btn_Fold.TabIndex = 124;
            this.btn_Fold.Text = ">";
            this.btn_Fold.UseVisualStyleBackColor = false;
            this.btn_Fold.Visible = false;
            this.btn_Fold.Click += new System.EventHandler(this.btn_Fold_Click);
            // 
            // rdoAll
            // 
            this.rdoAll.AutoSize = true;
            this.rdoAll.Checked = true;
            this.rdoAll.Dock = System.Windows.Forms.DockStyle.Left;
            this.rdoAll.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rdoAll.Location = new System.Drawing.Point(74, 0);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.ReadOnly = false;
            this.rdoAll.Size = new System.Drawing.Size(74, 27);
            this.rdoAll.TabIndex = 126;
            this.rdoAll.TabStop = true;
            this.rdoAll.Text = "完整模式";
            this.rdoAll.UseVisualStyleBackColor = true;
            this.rdoAll.CheckedChanged += new System.EventHandler(this.rdoAll_CheckedChanged);
            // 
            // rdoSimply
            // 
            this.rdoSimply.AutoSize = true;
            this.rdoSimply.Dock = System.Windows.Forms.DockStyle.Left;
            this.rdoSimply.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rdoSimply.Location = new System.Drawing.Point(0, 0);
            this.rdoSimply.Name = "rdoSimply";
            this.rdoSimply.ReadOnly = false;
            this.rdoSimply.Size = new System.Drawing.Size(74, 27);
            this.rdoSimply.TabIndex = 125;
            this.rdoSimply.Text = "简单模式";
            this.rdoSimply.UseVisualStyleBackColor = true;
            this.rdoSimply.CheckedChanged += new System.EventHandler(this.rdoSimply_CheckedChanged);
            // 
            // panel_quickorder
            // 
            this.panel_quickorder.Controls.Add(this.panel_quickorder_num);
            this.panel_quickorder.Controls.Add(this.checkBox_quick_order_futures);
            this.panel_quickorder.Location = new System.Drawing.Point(561, 130);
            this.panel_quickorder.Name = "panel_quickorder";
            this.panel_quickorder.Size = new System.Drawing.Size(150, 27);
            this.panel_quickorder.TabIndex = 11;
            // 
            // panel_quickorder_num
            // 
            this.panel_quickorder_num.Controls.Add(this.panel_quickorder_rate);
            this.panel_quickorder_num.Controls.Add(this.lbl_Multiple);
            this.panel_quickorder_num.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_quickorder_num.Location = new System.Drawing.Point(73, 0);
            this.panel_quickorder_num.Margin = new System.Windows.Forms.Padding(0);
            this.panel_quickorder_num.Name = "panel_quickorder_num";
            this.panel_quickorder_num.Size = new System.Drawing.Size(77, 27);
            this.panel_quickorder_num.TabIndex = 45;
            // 
            // panel_quickorder_rate
            // 
            this.panel_quickorder_rate.Controls.Add(this.textBox_quickorder_rate);
            this.panel_quickorder_rate.Controls.Add(this.numericUpDown_quickorder_rate);
            this.panel_quickorder_rate.Location = new System.Drawing.Point(32, 3);
            this.panel_quickorder_rate.Margin = new System.Windows.Forms.Padding(0);
            this.panel_quickorder_rate.Name = "panel_quickorder_rate";
            this.panel_quickorder_rate.Size = new System.Drawing.Size(41, 22);
            this.panel_quickorder_rate.TabIndex = 59;
            // 
            // textBox_quickorder_rate
            // 
            this.textBox_quickorder_rate.AutoSelectDigit = false;
            this.textBox_quickorder_rate.BackColor = System.Drawing.Color.Black;
            this.textBox_quickorder_rate.BorderColor = System.Drawing.Color.DarkGray;
            this.textBox_quickorder_rate.CanFuShu = false;
            this.textBox_quickorder_rate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBox_quickorder_rate.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_quickorder_rate.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox_quickorder_rate.IsIntData = true;
            this.textBox_quickorder_rate.Location = new System.Drawing.Point(3, 0);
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
            this.textBox_quickorder_rate.UserControlValueChanged += new BaseLib.ZDTextBoxWithUpDown.TextBoxChangedHandle(this.textBox_quickorder_rate_UserControlValueChanged);
            this.textBox_quickorder_rate.Leave += new System.EventHandler(this.textBox_quickorder_rate_Leave);
            // 
            // numericUpDown_quickorder_rate
            // 
            this.numericUpDown_quickorder_rate.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_quickorder_rate.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_quickorder_rate.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_quickorder_rate.Location = new System.Drawing.Point(25, 0);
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
            this.lbl_Multiple.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_Multiple.Location = new System.Drawing.Point(-1, 6);
            this.lbl_Multiple.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lbl_Multiple.Name = "lbl_Multiple";
            this.lbl_Multiple.Size = new System.Drawing.Size(33, 19);
            this.lbl_Multiple.TabIndex = 45;
            this.lbl_Multiple.Text = "倍数";
            this.lbl_Multiple.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // checkBox_quick_order_futures
            // 
            this.checkBox_quick_order_futures.AutoSize = true;
            this.checkBox_quick_order_futures.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBox_quick_order_futures.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.checkBox_quick_order_futures.Location = new System.Drawing.Point(0, 0);
            this.checkBox_quick_order_futures.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_quick_order_futures.Name = "checkBox_quick_order_futures";
            this.checkBox_quick_order_futures.ReadOnly = false;
            this.checkBox_quick_order_futures.Size = new System.Drawing.Size(72, 27);
            this.checkBox_quick_order_futures.TabIndex = 44;
            this.checkBox_quick_order_futures.Text = "快速(K)";
            this.checkBox_quick_order_futures.UseVisualStyleBackColor = true;
            this.checkBox_quick_order_futures.Click += new System.EventHandler(this.checkBox_quick_order_futures_Click);
            // 
            // switchMenu1
            // 
            this.switchMenu1.Dock = System.Windows.Forms.DockStyle.Left;
            this.switchMenu1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.switchMenu1.Location = new System.Drawing.Point(0, 0);
            this.switchMenu1.Name = "switchMenu1";
            this.switchMenu1.SelectedMenuType = BaseLib.SwitchMenu.MenuType.TradeOld;
            this.switchMenu1.SelectedName = "TradeFuturesOld";
            this.switchMenu1.Size = new System.Drawing.Size(90, 209);
            this.switchMenu1.TabIndex = 46;
            this.switchMenu1.MenuItemClick += new BaseLib.InfoEvent.InfoEventHander(this.switchMenu1_MenuItemClick);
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
            this.hScrollbar.Location = new System.Drawing.Point(0, 191);
            this.hScrollbar.Maximum = 0;
            this.hScrollbar.Minimum = 0;
            this.hScrollbar.Name = "hScrollbar";
            this.hScrollbar.Size = new System.Drawing.Size(1151, 18);
            this.hScrollbar.SmallChange = 0;
            this.hScrollbar.TabIndex = 15;
            this.hScrollbar.Value = 0;
            this.hScrollbar.ValueChanged += new BaseLib.ZDScrollBar.ColoredHScrollBar.ValueChangeHandle(this.hScrollbar_ValueChanged);
            this.hScrollbar.LeftBtnClick += new BaseLib.ZDScrollBar.ColoredHScrollBar.LeftButtonClickHandle(this.hScrollbar_LeftBtnClick);
            this.hScrollbar.RightBtnClick += new BaseLib.ZDScrollBar.ColoredHScrollBar.RightButtonClickHandle(this.hScrollbar_RightBtnClick);
            // 
            // FormTradeFuturesOld
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1241, 209);
            this.Controls.Add(this.panel_trade);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.switchMenu1);
            this.ForeColor = System.Drawing.Color.Silver;
            this.Name = "FormTradeFuturesOld";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "国际期货交易";
            this.ToolTipText = "";
            this.Activated += new System.EventHandler(this.FormTradeFuturesOld_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTradeFuturesOld_FormClosing);
            this.Load += new System.EventHandler(this.FormTradeFuturesOld_Load);
            this.ResizeBegin += new System.EventHandler(this.FormTradeFuturesOld_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.FormTradeFuturesOld_ResizeEnd);
            this.SizeChanged += new System.EventHandler(this.FormTradeFuturesOld_SizeChanged);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FormTradeFuturesOld_MouseClick);
            this.panel_trade.ResumeLayout(false);
            this.FormTradeTable_TradeFutures_Buy.ResumeLayout(false);
            this.FormTradeTable_TradeFutures_Buy.PerformLayout();
            this.panel_trade_btn.ResumeLayout(false);
            this.panel_OrderQuantity.ResumeLayout(false);
            this.panel_OrderPrice.ResumeLayout(false);
            this.panel_showVol.ResumeLayout(false);
            this.panel_minFilledVol.ResumeLayout(false);
            this.panel_TriggerPrice.ResumeLayout(false);
            this.pnl_switch.ResumeLayout(false);
            this.pnl_switch.PerformLayout();
            this.panel_quickorder.ResumeLayout(false);
            this.panel_quickorder.PerformLayout();
            this.panel_quickorder_num.ResumeLayout(false);
            this.panel_quickorder_rate.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
