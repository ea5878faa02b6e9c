using System;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using ZalveVia.Trading.CTP;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout.Printing;
using TelnoRio.Common;
using FenneLio;

namespace VelnoVik
{
    public partial class FormTradeFutures : DummyDoc, FormInterface
    {
        /// <summary>
        /// Designer-generated layout; Begin/EndInit on the up-down boxes defers Maximum/Minimum
        /// checks until all are set, and {1000000000,0,0,-2147483648} means −1,000,000,000.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTradeFutures));
            this.checkBox_quick_order_futures = new System.Windows.Forms.CheckBox();
            this.panel_TradeFutures_Trade = new System.Windows.Forms.Panel();
            this.FormTradeTable_StockHK_Account = new System.Windows.Forms.TableLayoutPanel();
            this.label13 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox_todayCanUse = new System.Windows.Forms.Label();
            this.textBox_credit = new System.Windows.Forms.Label();
            this.textBox_freezenMoney = new System.Windows.Forms.Label();
            this.textBox_TradeMoney = new System.Windows.Forms.Label();
            this.textBox_TradeFee = new System.Windows.Forms.Label();
            this.panel_FiveMarket = new System.Windows.Forms.Panel();
            this.tabControl_TradeFutures_Trade = new System.Windows.Forms.TabControl();
            this.tabPage_Buy_TradeFutures = new System.Windows.Forms.TabPage();
            this.panel_order_buy = new System.Windows.Forms.Panel();
            this.FormTradeTable_TradeFutures_Buy = new System.Windows.Forms.TableLayoutPanel();
            this.textBox_TradeFutures_Buy_TriggerPrice = new System.Windows.Forms.TextBox();
            this.textBox_TradeFutures_Buy_OrderNumber = new System.Windows.Forms.TextBox();
            this.label_Futures_Date_Buy = new System.Windows.Forms.Label();
            this.label_Futures_OrderNumber_Buy = new System.Windows.Forms.Label();
            this.checkBox_TradeFutures_Buy_Price = new System.Windows.Forms.CheckBox();
            this.comboBox_ValidDate_TradeFutures_Buy = new System.Windows.Forms.ComboBox();
            this.label_Futures_Name_Buy = new System.Windows.Forms.Label();
            this.label_Futures_Code_Buy = new System.Windows.Forms.Label();
            this.label_TradeFutures_Buy_MaxNumber = new System.Windows.Forms.Label();
            this.label_Futures_OrderType_Buy = new System.Windows.Forms.Label();
            this.label_Futures_OrderPrice_Buy = new System.Windows.Forms.Label();
            this.label_Futures_TriggerPrice_Buy = new System.Windows.Forms.Label();
            this.comboBox_OrderType_TradeFutures_Buy = new System.Windows.Forms.ComboBox();
            this.button_TradeFutures_Buy = new System.Windows.Forms.Button();
            this.textBox_TradeFutures_Buy_MaxNumber = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox_TradeFutures_Buy_OrderPrice = new System.Windows.Forms.TextBox();
            this.numericUpDown_TradeFutures_Buy_OrderPrice = new System.Windows.Forms.NumericUpDown();
            this.textBox_TradeFutures_Buy_Code = new System.Windows.Forms.TextBox();
            this.numericUpDown_TradeFutures_Buy_OrderNumber = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_TradeFutures_Buy_TriggerPrice = new System.Windows.Forms.NumericUpDown();
            this.textBox_Futures_Name_Buy = new System.Windows.Forms.TextBox();
            this.tabPage_Sale_TradeFutures = new System.Windows.Forms.TabPage();
            this.FormTradeTable_TradeFutures_Sale = new System.Windows.Forms.TableLayoutPanel();
            this.textBox_Futures_Name_Sale = new System.Windows.Forms.TextBox();
            this.comboBox_ValidDate_TradeFutures_Sale = new System.Windows.Forms.ComboBox();
            this.checkBox_TradeFutures_Sale_Price = new System.Windows.Forms.CheckBox();
            this.textBox_TradeFutures_Sale_TriggerPrice = new System.Windows.Forms.TextBox();
            this.numericUpDown_TradeFutures_Sale_OrderNumber = new System.Windows.Forms.NumericUpDown();
            this.label_Futures_TriggerPrice_Sale = new System.Windows.Forms.Label();
            this.textBox_TradeFutures_Sale_Code = new System.Windows.Forms.TextBox();
            this.label_Futures_Code_Sale = new System.Windows.Forms.Label();
            this.label_Futures_Date_Sale = new System.Windows.Forms.Label();
            this.label_Futures_OrderNumber_Sale = new System.Windows.Forms.Label();
            this.label_Futures_OrderType_Sale = new System.Windows.Forms.Label();
            this.label_Futures_OrderPrice_Sale = new System.Windows.Forms.Label();
            this.textBox_TradeFutures_Sale_OrderPrice = new System.Windows.Forms.TextBox();
            this.comboBox_OrderType_TradeFutures_Sale = new System.Windows.Forms.ComboBox();
            this.label_Futures_Name_Sale = new System.Windows.Forms.Label();
            this.label_TradeFutures_Sale_MaxNumber = new System.Windows.Forms.Label();
            this.textBox_TradeFutures_Sale_MaxNumber = new System.Windows.Forms.TextBox();
            this.button_TradeFutures_Sale = new System.Windows.Forms.Button();
            this.textBox_TradeFutures_Sale_OrderNumber = new System.Windows.Forms.TextBox();
            this.numericUpDown_TradeFutures_Sale_OrderPrice = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_TradeFutures_Sale_TriggerPrice = new System.Windows.Forms.NumericUpDown();
            this.panel_TradeFutures_Menu = new System.Windows.Forms.Panel();
            this.treeView_Menu = new System.Windows.Forms.TreeView();
            this.FormLoginTable = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox_Name = new System.Windows.Forms.PictureBox();
            this.label_userId = new System.Windows.Forms.Label();
            this.textBox_pwd = new System.Windows.Forms.TextBox();
            this.label_userPwd = new System.Windows.Forms.Label();
            this.label_Msg = new System.Windows.Forms.Label();
            this.button_Login = new System.Windows.Forms.Button();
            this.checkBox_SaveUser = new System.Windows.Forms.CheckBox();
            this.checkBox_SavePwd = new System.Windows.Forms.CheckBox();
            this.lbl_historyClear = new System.Windows.Forms.LinkLabel();
            this.cmb_userId = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel_TradeFutures_Trade.SuspendLayout();
            this.FormTradeTable_StockHK_Account.SuspendLayout();
            this.tabControl_TradeFutures_Trade.SuspendLayout();
            this.tabPage_Buy_TradeFutures.SuspendLayout();
            this.panel_order_buy.SuspendLayout();
            this.FormTradeTable_TradeFutures_Buy.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TradeFutures_Buy_OrderPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TradeFutures_Buy_OrderNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TradeFutures_Buy_TriggerPrice)).BeginInit();
            this.tabPage_Sale_TradeFutures.SuspendLayout();
            this.FormTradeTable_TradeFutures_Sale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TradeFutures_Sale_OrderNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TradeFutures_Sale_OrderPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TradeFutures_Sale_TriggerPrice)).BeginInit();
            this.panel_TradeFutures_Menu.SuspendLayout();
            this.FormLoginTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Name)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBox_quick_order_futures
            // 
            this.checkBox_quick_order_futures.AutoSize = true;
            this.checkBox_quick_order_futures.Location = new System.Drawing.Point(235, 2);
            this.checkBox_quick_order_futures.Name = "checkBox_quick_order_futures";
            this.checkBox_quick_order_futures.Size = new System.Drawing.Size(72, 16);
            this.checkBox_quick_order_futures.TabIndex = 4;
            this.checkBox_quick_order_futures.Text = "快速下单";
            this.checkBox_quick_order_futures.UseVisualStyleBackColor = true;
            this.checkBox_quick_order_futures.CheckedChanged += new System.EventHandler(this.checkBox_quick_order_futures_CheckedChanged);
            // 
            // panel_TradeFutures_Trade
            // 
            this.panel_TradeFutures_Trade.BackColor = System.Drawing.Color.Transparent;
            this.panel_TradeFutures_Trade.Controls.Add(this.FormTradeTable_StockHK_Account);
            this.panel_TradeFutures_Trade.Controls.Add(this.panel_FiveMarket);
            this.panel_TradeFutures_Trade.Controls.Add(this.tabControl_TradeFutures_Trade);
            this.panel_TradeFutures_Trade.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_TradeFutures_Trade.Location = new System.Drawing.Point(93, 0);
            this.panel_TradeFutures_Trade.Name = "panel_TradeFutures_Trade";
            this.panel_TradeFutures_Trade.Size = new System.Drawing.Size(746, 385);
            this.panel_TradeFutures_Trade.TabIndex = 3;
            // 
            // FormTradeTable_StockHK_Account
            // 
            this.FormTradeTable_StockHK_Account.BackColor = System.Drawing.Color.Transparent;
            this.FormTradeTable_StockHK_Account.ColumnCount = 2;
            this.FormTradeTable_StockHK_Account.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.FormTradeTable_StockHK_Account.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.FormTradeTable_StockHK_Account.Controls.Add(this.label13, 0, 4);
            this.FormTradeTable_StockHK_Account.Controls.Add(this.label16, 0, 3);
            this.FormTradeTable_StockHK_Account.Controls.Add(this.label18, 0, 2);
            this.FormTradeTable_StockHK_Account.Controls.Add(this.label20, 0, 1);
            this.FormTradeTable_StockHK_Account.Controls.Add(this.label21, 0, 5);
            this.FormTradeTable_StockHK_Account.Controls.Add(this.textBox_todayCanUse, 1, 1);
            this.FormTradeTable_StockHK_Account.Controls.Add(this.textBox_credit, 1, 2);
            this.FormTradeTable_StockHK_Account.Controls.Add(this.textBox_freezenMoney, 1, 3);
            this.FormTradeTable_StockHK_Account.Controls.Add(this.textBox_TradeMoney, 1, 4);
            this.FormTradeTable_StockHK_Account.Controls.Add(this.textBox_TradeFee, 1, 5);
            this.FormTradeTable_StockHK_Account.Dock = System.Windows.Forms.DockStyle.Left;
            this.FormTradeTable_StockHK_Account.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.FormTradeTable_StockHK_Account.Location = new System.Drawing.Point(505, 0);
            this.FormTradeTable_StockHK_Account.Margin = new System.Windows.Forms.Padding(0);
            this.FormTradeTable_StockHK_Account.Name = "FormTradeTable_StockHK_Account";
            this.FormTradeTable_StockHK_Account.RowCount = 7;
            this.FormTradeTable_StockHK_Account.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Account.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Account.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Account.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Account.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Account.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Account.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Account.Size = new System.Drawing.Size(220, 385);
            this.FormTradeTable_StockHK_Account.TabIndex = 34;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Dock = System.Windows.Forms.DockStyle.Right;
            this.label13.Location = new System.Drawing.Point(15, 88);
            this.label13.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 22);
            this.label13.TabIndex = 9;
            this.label13.Text = "交易金额：";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Dock = System.Windows.Forms.DockStyle.Right;
            this.label16.Location = new System.Drawing.Point(15, 66);
            this.label16.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 22);
            this.label16.TabIndex = 8;
            this.label16.Text = "冻结资金：";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Dock = System.Windows.Forms.DockStyle.Right;
            this.label18.Location = new System.Drawing.Point(15, 44);
            this.label18.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 22);
            this.label18.TabIndex = 2;
            this.label18.Text = "信用资金：";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Dock = System.Windows.Forms.DockStyle.Right;
            this.label20.Location = new System.Drawing.Point(15, 22);
            this.label20.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 22);
            this.label20.TabIndex = 15;
            this.label20.Text = "可用资金：";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Dock = System.Windows.Forms.DockStyle.Right;
            this.label21.Location = new System.Drawing.Point(15, 110);
            this.label21.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(65, 22);
            this.label21.TabIndex = 16;
            this.label21.Text = "交易费用：";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_todayCanUse
            // 
            this.textBox_todayCanUse.AutoSize = true;
            this.textBox_todayCanUse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_todayCanUse.Location = new System.Drawing.Point(83, 22);
            this.textBox_todayCanUse.Name = "textBox_todayCanUse";
            this.textBox_todayCanUse.Size = new System.Drawing.Size(134, 22);
            this.textBox_todayCanUse.TabIndex = 24;
            this.textBox_todayCanUse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_credit
            // 
            this.textBox_credit.AutoSize = true;
            this.textBox_credit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_credit.Location = new System.Drawing.Point(83, 44);
            this.textBox_credit.Name = "textBox_credit";
            this.textBox_credit.Size = new System.Drawing.Size(134, 22);
            this.textBox_credit.TabIndex = 25;
            this.textBox_credit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_freezenMoney
            // 
            this.textBox_freezenMoney.AutoSize = true;
            this.textBox_freezenMoney.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_freezenMoney.Location = new System.Drawing.Point(83, 66);
            this.textBox_freezenMoney.Name = "textBox_freezenMoney";
            this.textBox_freezenMoney.Size = new System.Drawing.Size(134, 22);
            this.textBox_freezenMoney.TabIndex = 26;
            this.textBox_freezenMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_TradeMoney
            // 
            this.textBox_TradeMoney.AutoSize = true;
            this.textBox_TradeMoney.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_TradeMoney.Location = new System.Drawing.Point(83, 88);
            this.textBox_TradeMoney.Name = "textBox_TradeMoney";
            this.textBox_TradeMoney.Size = new System.Drawing.Size(134, 22);
            this.textBox_TradeMoney.TabIndex = 27;
            this.textBox_TradeMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_TradeFee
            // 
            this.textBox_TradeFee.AutoSize = true;
            this.textBox_TradeFee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_TradeFee.Location = new System.Drawing.Point(83, 110);
            this.textBox_TradeFee.Name = "textBox_TradeFee";
            this.textBox_TradeFee.Size = new System.Drawing.Size(134, 22);
            this.textBox_TradeFee.TabIndex = 28;
            this.textBox_TradeFee.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_FiveMarket
            // 
            this.panel_FiveMarket.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_FiveMarket.Location = new System.Drawing.Point(285, 0);
            this.panel_FiveMarket.Name = "panel_FiveMarket";
            this.panel_FiveMarket.Size = new System.Drawing.Size(220, 385);
            this.panel_FiveMarket.TabIndex = 28;
            // 
            // tabControl_TradeFutures_Trade
            // 
            this.tabControl_TradeFutures_Trade.Controls.Add(this.tabPage_Buy_TradeFutures);
            this.tabControl_TradeFutures_Trade.Controls.Add(this.tabPage_Sale_TradeFutures);
            this.tabControl_TradeFutures_Trade.Dock = System.Windows.Forms.DockStyle.Left;
            this.tabControl_TradeFutures_Trade.ItemSize = new System.Drawing.Size(48, 0);
            this.tabControl_TradeFutures_Trade.Location = new System.Drawing.Point(0, 0);
            this.tabControl_TradeFutures_Trade.MinimumSize = new System.Drawing.Size(250, 200);
            this.tabControl_TradeFutures_Trade.Name = "tabControl_TradeFutures_Trade";
            this.tabControl_TradeFutures_Trade.SelectedIndex = 0;
            this.tabControl_TradeFutures_Trade.Size = new System.Drawing.Size(285, 385);
            this.tabControl_TradeFutures_Trade.TabIndex = 0;
            this.tabControl_TradeFutures_Trade.SelectedIndexChanged += new System.EventHandler(this.tabControl_StockHK_Trade_SelectedIndexChanged);
            // 
            // tabPage_Buy_TradeFutures
            // 
            this.tabPage_Buy_TradeFutures.BackColor = System.Drawing.Color.Transparent;
            this.tabPage_Buy_TradeFutures.Controls.Add(this.panel_order_buy);
            this.tabPage_Buy_TradeFutures.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Buy_TradeFutures.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_Buy_TradeFutures.Name = "tabPage_Buy_TradeFutures";
            this.tabPage_Buy_TradeFutures.Size = new System.Drawing.Size(277, 359);
            this.tabPage_Buy_TradeFutures.TabIndex = 0;
            this.tabPage_Buy_TradeFutures.Text = "买入";
            // 
            // panel_order_buy
            // 
            this.panel_order_buy.BackColor = System.Drawing.Color.Transparent;
            this.panel_order_buy.Controls.Add(this.FormTradeTable_TradeFutures_Buy);
            this.panel_order_buy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_order_buy.Location = new System.Drawing.Point(0, 0);
            this.panel_order_buy.Margin = new System.Windows.Forms.Padding(0);
            this.panel_order_buy.Name = "panel_order_buy";
            this.panel_order_buy.Size = new System.Drawing.Size(277, 359);
            this.panel_order_buy.TabIndex = 9;
            // 
            // FormTradeTable_TradeFutures_Buy
            // 
            this.FormTradeTable_TradeFutures_Buy.BackColor = System.Drawing.Color.Transparent;
            this.FormTradeTable_TradeFutures_Buy.ColumnCount = 4;
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.textBox_TradeFutures_Buy_TriggerPrice, 1, 5);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.textBox_TradeFutures_Buy_OrderNumber, 1, 4);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_Futures_Date_Buy, 0, 6);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_Futures_OrderNumber_Buy, 0, 4);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.checkBox_TradeFutures_Buy_Price, 3, 3);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_ValidDate_TradeFutures_Buy, 1, 6);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_Futures_Name_Buy, 0, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_Futures_Code_Buy, 0, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_TradeFutures_Buy_MaxNumber, 0, 7);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_Futures_OrderType_Buy, 0, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_Futures_OrderPrice_Buy, 0, 3);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_Futures_TriggerPrice_Buy, 0, 5);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_OrderType_TradeFutures_Buy, 1, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.button_TradeFutures_Buy, 0, 8);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.textBox_TradeFutures_Buy_MaxNumber, 1, 7);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel1, 1, 3);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.textBox_TradeFutures_Buy_Code, 1, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.numericUpDown_TradeFutures_Buy_OrderNumber, 2, 4);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.numericUpDown_TradeFutures_Buy_TriggerPrice, 2, 5);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.textBox_Futures_Name_Buy, 1, 1);
            this.FormTradeTable_TradeFutures_Buy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormTradeTable_TradeFutures_Buy.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.FormTradeTable_TradeFutures_Buy.Location = new System.Drawing.Point(0, 0);
            this.FormTradeTable_TradeFutures_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.FormTradeTable_TradeFutures_Buy.Name = "FormTradeTable_TradeFutures_Buy";
            this.FormTradeTable_TradeFutures_Buy.RowCount = 10;
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.FormTradeTable_TradeFutures_Buy.Size = new System.Drawing.Size(277, 359);
            this.FormTradeTable_TradeFutures_Buy.TabIndex = 8;
            // 
            // textBox_TradeFutures_Buy_TriggerPrice
            // 
            this.textBox_TradeFutures_Buy_TriggerPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TradeFutures_Buy_TriggerPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_TradeFutures_Buy_TriggerPrice.Location = new System.Drawing.Point(92, 110);
            this.textBox_TradeFutures_Buy_TriggerPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_TradeFutures_Buy_TriggerPrice.Name = "textBox_TradeFutures_Buy_TriggerPrice";
            this.textBox_TradeFutures_Buy_TriggerPrice.Size = new System.Drawing.Size(100, 21);
            this.textBox_TradeFutures_Buy_TriggerPrice.TabIndex = 42;
            // 
            // textBox_TradeFutures_Buy_OrderNumber
            // 
            this.textBox_TradeFutures_Buy_OrderNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TradeFutures_Buy_OrderNumber.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_TradeFutures_Buy_OrderNumber.Location = new System.Drawing.Point(92, 88);
            this.textBox_TradeFutures_Buy_OrderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_TradeFutures_Buy_OrderNumber.Name = "textBox_TradeFutures_Buy_OrderNumber";
            this.textBox_TradeFutures_Buy_OrderNumber.Size = new System.Drawing.Size(100, 21);
            this.textBox_TradeFutures_Buy_OrderNumber.TabIndex = 41;
            this.textBox_TradeFutures_Buy_OrderNumber.TextChanged += new System.EventHandler(this.textBox_TradeFutures_Buy_OrderNumber_TextChanged);
            // 
            // label_Futures_Date_Buy
            // 
            this.label_Futures_Date_Buy.AutoSize = true;
            this.label_Futures_Date_Buy.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_Futures_Date_Buy.Location = new System.Drawing.Point(27, 132);
            this.label_Futures_Date_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.label_Futures_Date_Buy.Name = "label_Futures_Date_Buy";
            this.label_Futures_Date_Buy.Size = new System.Drawing.Size(65, 22);
            this.label_Futures_Date_Buy.TabIndex = 40;
            this.label_Futures_Date_Buy.Text = "有效日期：";
            this.label_Futures_Date_Buy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Futures_OrderNumber_Buy
            // 
            this.label_Futures_OrderNumber_Buy.AutoSize = true;
            this.label_Futures_OrderNumber_Buy.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_Futures_OrderNumber_Buy.Location = new System.Drawing.Point(27, 88);
            this.label_Futures_OrderNumber_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.label_Futures_OrderNumber_Buy.Name = "label_Futures_OrderNumber_Buy";
            this.label_Futures_OrderNumber_Buy.Size = new System.Drawing.Size(65, 22);
            this.label_Futures_OrderNumber_Buy.TabIndex = 39;
            this.label_Futures_OrderNumber_Buy.Text = "委托数量：";
            this.label_Futures_OrderNumber_Buy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBox_TradeFutures_Buy_Price
            // 
            this.checkBox_TradeFutures_Buy_Price.AutoSize = true;
            this.checkBox_TradeFutures_Buy_Price.Checked = true;
            this.checkBox_TradeFutures_Buy_Price.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_TradeFutures_Buy_Price.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBox_TradeFutures_Buy_Price.Location = new System.Drawing.Point(212, 66);
            this.checkBox_TradeFutures_Buy_Price.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_TradeFutures_Buy_Price.Name = "checkBox_TradeFutures_Buy_Price";
            this.checkBox_TradeFutures_Buy_Price.Size = new System.Drawing.Size(48, 22);
            this.checkBox_TradeFutures_Buy_Price.TabIndex = 38;
            this.checkBox_TradeFutures_Buy_Price.Text = "跟价";
            this.checkBox_TradeFutures_Buy_Price.UseVisualStyleBackColor = true;
            this.checkBox_TradeFutures_Buy_Price.CheckedChanged += new System.EventHandler(this.checkBox_TradeFutures_Buy_Price_CheckedChanged);
            // 
            // comboBox_ValidDate_TradeFutures_Buy
            // 
            this.FormTradeTable_TradeFutures_Buy.SetColumnSpan(this.comboBox_ValidDate_TradeFutures_Buy, 2);
            this.comboBox_ValidDate_TradeFutures_Buy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_ValidDate_TradeFutures_Buy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ValidDate_TradeFutures_Buy.FormattingEnabled = true;
            this.comboBox_ValidDate_TradeFutures_Buy.Location = new System.Drawing.Point(92, 132);
            this.comboBox_ValidDate_TradeFutures_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_ValidDate_TradeFutures_Buy.Name = "comboBox_ValidDate_TradeFutures_Buy";
            this.comboBox_ValidDate_TradeFutures_Buy.Size = new System.Drawing.Size(120, 20);
            this.comboBox_ValidDate_TradeFutures_Buy.TabIndex = 37;
            // 
            // label_Futures_Name_Buy
            // 
            this.label_Futures_Name_Buy.AutoSize = true;
            this.label_Futures_Name_Buy.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_Futures_Name_Buy.Location = new System.Drawing.Point(27, 22);
            this.label_Futures_Name_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.label_Futures_Name_Buy.Name = "label_Futures_Name_Buy";
            this.label_Futures_Name_Buy.Size = new System.Drawing.Size(65, 22);
            this.label_Futures_Name_Buy.TabIndex = 34;
            this.label_Futures_Name_Buy.Text = "合约名称：";
            this.label_Futures_Name_Buy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Futures_Code_Buy
            // 
            this.label_Futures_Code_Buy.AutoSize = true;
            this.label_Futures_Code_Buy.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_Futures_Code_Buy.Location = new System.Drawing.Point(27, 0);
            this.label_Futures_Code_Buy.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_Futures_Code_Buy.Name = "label_Futures_Code_Buy";
            this.label_Futures_Code_Buy.Size = new System.Drawing.Size(65, 22);
            this.label_Futures_Code_Buy.TabIndex = 14;
            this.label_Futures_Code_Buy.Text = "合约代码：";
            this.label_Futures_Code_Buy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_TradeFutures_Buy_MaxNumber
            // 
            this.label_TradeFutures_Buy_MaxNumber.AutoSize = true;
            this.label_TradeFutures_Buy_MaxNumber.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_TradeFutures_Buy_MaxNumber.Location = new System.Drawing.Point(15, 154);
            this.label_TradeFutures_Buy_MaxNumber.Margin = new System.Windows.Forms.Padding(0);
            this.label_TradeFutures_Buy_MaxNumber.Name = "label_TradeFutures_Buy_MaxNumber";
            this.label_TradeFutures_Buy_MaxNumber.Size = new System.Drawing.Size(77, 22);
            this.label_TradeFutures_Buy_MaxNumber.TabIndex = 8;
            this.label_TradeFutures_Buy_MaxNumber.Text = "最大可买数：";
            this.label_TradeFutures_Buy_MaxNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Futures_OrderType_Buy
            // 
            this.label_Futures_OrderType_Buy.AutoSize = true;
            this.label_Futures_OrderType_Buy.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_Futures_OrderType_Buy.Location = new System.Drawing.Point(27, 44);
            this.label_Futures_OrderType_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.label_Futures_OrderType_Buy.Name = "label_Futures_OrderType_Buy";
            this.label_Futures_OrderType_Buy.Size = new System.Drawing.Size(65, 22);
            this.label_Futures_OrderType_Buy.TabIndex = 0;
            this.label_Futures_OrderType_Buy.Text = "定单类型：";
            this.label_Futures_OrderType_Buy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Futures_OrderPrice_Buy
            // 
            this.label_Futures_OrderPrice_Buy.AutoSize = true;
            this.label_Futures_OrderPrice_Buy.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_Futures_OrderPrice_Buy.Location = new System.Drawing.Point(27, 66);
            this.label_Futures_OrderPrice_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.label_Futures_OrderPrice_Buy.Name = "label_Futures_OrderPrice_Buy";
            this.label_Futures_OrderPrice_Buy.Size = new System.Drawing.Size(65, 22);
            this.label_Futures_OrderPrice_Buy.TabIndex = 2;
            this.label_Futures_OrderPrice_Buy.Text = "委托价格：";
            this.label_Futures_OrderPrice_Buy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Futures_TriggerPrice_Buy
            // 
            this.label_Futures_TriggerPrice_Buy.AutoSize = true;
            this.label_Futures_TriggerPrice_Buy.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_Futures_TriggerPrice_Buy.Location = new System.Drawing.Point(27, 110);
            this.label_Futures_TriggerPrice_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.label_Futures_TriggerPrice_Buy.Name = "label_Futures_TriggerPrice_Buy";
            this.label_Futures_TriggerPrice_Buy.Size = new System.Drawing.Size(65, 22);
            this.label_Futures_TriggerPrice_Buy.TabIndex = 4;
            this.label_Futures_TriggerPrice_Buy.Text = "触发价格：";
            this.label_Futures_TriggerPrice_Buy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_OrderType_TradeFutures_Buy
            // 
            this.FormTradeTable_TradeFutures_Buy.SetColumnSpan(this.comboBox_OrderType_TradeFutures_Buy, 2);
            this.comboBox_OrderType_TradeFutures_Buy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_OrderType_TradeFutures_Buy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OrderType_TradeFutures_Buy.FormattingEnabled = true;
            this.comboBox_OrderType_TradeFutures_Buy.Location = new System.Drawing.Point(92, 44);
            this.comboBox_OrderType_TradeFutures_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_OrderType_TradeFutures_Buy.Name = "comboBox_OrderType_TradeFutures_Buy";
            this.comboBox_OrderType_TradeFutures_Buy.Size = new System.Drawing.Size(120, 20);
            this.comboBox_OrderType_TradeFutures_Buy.TabIndex = 1;
            this.comboBox_OrderType_TradeFutures_Buy.SelectedIndexChanged += new System.EventHandler(this.comboBox_OrderType_TradeFutures_Buy_SelectedIndexChanged);
            // 
            // button_TradeFutures_Buy
            // 
            this.button_TradeFutures_Buy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.FormTradeTable_TradeFutures_Buy.SetColumnSpan(this.button_TradeFutures_Buy, 4);
            this.button_TradeFutures_Buy.Location = new System.Drawing.Point(90, 186);
            this.button_TradeFutures_Buy.Margin = new System.Windows.Forms.Padding(90, 10, 180, 10);
            this.button_TradeFutures_Buy.Name = "button_TradeFutures_Buy";
            this.button_TradeFutures_Buy.Padding = new System.Windows.Forms.Padding(10, 1, 10, 1);
            this.button_TradeFutures_Buy.Size = new System.Drawing.Size(75, 30);
            this.button_TradeFutures_Buy.TabIndex = 29;
            this.button_TradeFutures_Buy.Text = "买入";
            this.button_TradeFutures_Buy.UseVisualStyleBackColor = true;
            this.button_TradeFutures_Buy.Click += new System.EventHandler(this.button_StockHK_Buy_Click);
            // 
            // textBox_TradeFutures_Buy_MaxNumber
            // 
            this.textBox_TradeFutures_Buy_MaxNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TradeFutures_Buy_MaxNumber.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_TradeFutures_Buy_MaxNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_TradeFutures_Buy_MaxNumber.Enabled = false;
            this.textBox_TradeFutures_Buy_MaxNumber.Location = new System.Drawing.Point(92, 154);
            this.textBox_TradeFutures_Buy_MaxNumber.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_TradeFutures_Buy_MaxNumber.Name = "textBox_TradeFutures_Buy_MaxNumber";
            this.textBox_TradeFutures_Buy_MaxNumber.ReadOnly = true;
            this.textBox_TradeFutures_Buy_MaxNumber.Size = new System.Drawing.Size(100, 21);
            this.textBox_TradeFutures_Buy_MaxNumber.TabIndex = 5;
            // 
            // panel1
            // 
            this.FormTradeTable_TradeFutures_Buy.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.textBox_TradeFutures_Buy_OrderPrice);
            this.panel1.Controls.Add(this.numericUpDown_TradeFutures_Buy_OrderPrice);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(92, 66);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(120, 22);
            this.panel1.TabIndex = 30;
            // 
            // textBox_TradeFutures_Buy_OrderPrice
            // 
            this.textBox_TradeFutures_Buy_OrderPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TradeFutures_Buy_OrderPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_TradeFutures_Buy_OrderPrice.Location = new System.Drawing.Point(0, 0);
            this.textBox_TradeFutures_Buy_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_TradeFutures_Buy_OrderPrice.Name = "textBox_TradeFutures_Buy_OrderPrice";
            this.textBox_TradeFutures_Buy_OrderPrice.Size = new System.Drawing.Size(100, 21);
            this.textBox_TradeFutures_Buy_OrderPrice.TabIndex = 3;
            this.textBox_TradeFutures_Buy_OrderPrice.TextChanged += new System.EventHandler(this.textBox_TradeFutures_Buy_OrderPrice_TextChanged);
            // 
            // numericUpDown_TradeFutures_Buy_OrderPrice
            // 
            this.numericUpDown_TradeFutures_Buy_OrderPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_TradeFutures_Buy_OrderPrice.DecimalPlaces = 3;
            this.numericUpDown_TradeFutures_Buy_OrderPrice.Location = new System.Drawing.Point(100, 0);
            this.numericUpDown_TradeFutures_Buy_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_TradeFutures_Buy_OrderPrice.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.numericUpDown_TradeFutures_Buy_OrderPrice.Minimum = new decimal(new int[] {
            1215752192,
            23,
            0,
            -2147483648});
            this.numericUpDown_TradeFutures_Buy_OrderPrice.Name = "numericUpDown_TradeFutures_Buy_OrderPrice";
            this.numericUpDown_TradeFutures_Buy_OrderPrice.Size = new System.Drawing.Size(18, 21);
            this.numericUpDown_TradeFutures_Buy_OrderPrice.TabIndex = 31;
            this.numericUpDown_TradeFutures_Buy_OrderPrice.ValueChanged += new System.EventHandler(this.numericUpDown_StockHK_Buy_OrderPrice_ValueChanged);
            // 
            // textBox_TradeFutures_Buy_Code
            // 
            this.textBox_TradeFutures_Buy_Code.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FormTradeTable_TradeFutures_Buy.SetColumnSpan(this.textBox_TradeFutures_Buy_Code, 2);
            this.textBox_TradeFutures_Buy_Code.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_TradeFutures_Buy_Code.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_TradeFutures_Buy_Code.Location = new System.Drawing.Point(92, 0);
            this.textBox_TradeFutures_Buy_Code.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_TradeFutures_Buy_Code.Name = "textBox_TradeFutures_Buy_Code";
            this.textBox_TradeFutures_Buy_Code.Size = new System.Drawing.Size(120, 21);
            this.textBox_TradeFutures_Buy_Code.TabIndex = 17;
            this.textBox_TradeFutures_Buy_Code.TextChanged += new System.EventHandler(this.textBox_TradeFutures_Buy_Code_TextChanged);
            // 
            // numericUpDown_TradeFutures_Buy_OrderNumber
            // 
            this.numericUpDown_TradeFutures_Buy_OrderNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_TradeFutures_Buy_OrderNumber.DecimalPlaces = 3;
            this.numericUpDown_TradeFutures_Buy_OrderNumber.Location = new System.Drawing.Point(192, 88);
            this.numericUpDown_TradeFutures_Buy_OrderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_TradeFutures_Buy_OrderNumber.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_TradeFutures_Buy_OrderNumber.Name = "numericUpDown_TradeFutures_Buy_OrderNumber";
            this.numericUpDown_TradeFutures_Buy_OrderNumber.Size = new System.Drawing.Size(18, 21);
            this.numericUpDown_TradeFutures_Buy_OrderNumber.TabIndex = 35;
            this.numericUpDown_TradeFutures_Buy_OrderNumber.ValueChanged += new System.EventHandler(this.numericUpDown_StockHK_Buy_OrderQuantity_ValueChanged);
            // 
            // numericUpDown_TradeFutures_Buy_TriggerPrice
            // 
            this.numericUpDown_TradeFutures_Buy_TriggerPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_TradeFutures_Buy_TriggerPrice.DecimalPlaces = 3;
            this.numericUpDown_TradeFutures_Buy_TriggerPrice.Location = new System.Drawing.Point(192, 110);
            this.numericUpDown_TradeFutures_Buy_TriggerPrice.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_TradeFutures_Buy_TriggerPrice.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_TradeFutures_Buy_TriggerPrice.Minimum = new decimal(new int[] {
            1000000000,
            0,
            0,
            -2147483648});
            this.numericUpDown_TradeFutures_Buy_TriggerPrice.Name = "numericUpDown_TradeFutures_Buy_TriggerPrice";
            this.numericUpDown_TradeFutures_Buy_TriggerPrice.Size = new System.Drawing.Size(18, 21);
            this.numericUpDown_TradeFutures_Buy_TriggerPrice.TabIndex = 36;
            this.numericUpDown_TradeFutures_Buy_TriggerPrice.ValueChanged += new System.EventHandler(this.numericUpDown_TradeFutures_Buy_TriggerPrice_ValueChanged);
            // 
            // textBox_Futures_Name_Buy
            // 
            this.textBox_Futures_Name_Buy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FormTradeTable_TradeFutures_Buy.SetColumnSpan(this.textBox_Futures_Name_Buy, 2);
            this.textBox_Futures_Name_Buy.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_Futures_Name_Buy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Futures_Name_Buy.Enabled = false;
            this.textBox_Futures_Name_Buy.Location = new System.Drawing.Point(92, 22);
            this.textBox_Futures_Name_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_Futures_Name_Buy.Name = "textBox_Futures_Name_Buy";
            this.textBox_Futures_Name_Buy.ReadOnly = true;
            this.textBox_Futures_Name_Buy.Size = new System.Drawing.Size(120, 21);
            this.textBox_Futures_Name_Buy.TabIndex = 43;
            // 
            // tabPage_Sale_TradeFutures
            // 
            this.tabPage_Sale_TradeFutures.BackColor = System.Drawing.Color.Transparent;
            this.tabPage_Sale_TradeFutures.Controls.Add(this.FormTradeTable_TradeFutures_Sale);
            this.tabPage_Sale_TradeFutures.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Sale_TradeFutures.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_Sale_TradeFutures.Name = "tabPage_Sale_TradeFutures";
            this.tabPage_Sale_TradeFutures.Size = new System.Drawing.Size(277, 359);
            this.tabPage_Sale_TradeFutures.TabIndex = 1;
            this.tabPage_Sale_TradeFutures.Text = "卖出";
            // 
            // FormTradeTable_TradeFutures_Sale
            // 
            this.FormTradeTable_TradeFutures_Sale.BackColor = System.Drawing.Color.Transparent;
            this.FormTradeTable_TradeFutures_Sale.ColumnCount = 4;
            this.FormTradeTable_TradeFutures_Sale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.FormTradeTable_TradeFutures_Sale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.FormTradeTable_TradeFutures_Sale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.FormTradeTable_TradeFutures_Sale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Sale.Controls.Add(this.textBox_Futures_Name_Sale, 1, 1);
            this.FormTradeTable_TradeFutures_Sale.Controls.Add(this.comboBox_ValidDate_TradeFutures_Sale, 1, 6);
            this.FormTradeTable_TradeFutures_Sale.Controls.Add(this.checkBox_TradeFutures_Sale_Price, 3, 3);
            this.FormTradeTable_TradeFutures_Sale.Controls.Add(this.textBox_TradeFutures_Sale_TriggerPrice, 1, 5);
            this.FormTradeTable_TradeFutures_Sale.Controls.Add(this.numericUpDown_TradeFutures_Sale_OrderNumber, 2, 4);
            this.FormTradeTable_TradeFutures_Sale.Controls.Add(this.label_Futures_TriggerPrice_Sale, 0, 5);
            this.FormTradeTable_TradeFutures_Sale.Controls.Add(this.textBox_TradeFutures_Sale_Code, 1, 0);
            this.FormTradeTable_TradeFutures_Sale.Controls.Add(this.label_Futures_Code_Sale, 0, 0);
            this.FormTradeTable_TradeFutures_Sale.Controls.Add(this.label_Futures_Date_Sale, 0, 6);
            this.FormTradeTable_TradeFutures_Sale.Controls.Add(this.label_Futures_OrderNumber_Sale, 0, 4);
            this.FormTradeTable_TradeFutures_Sale.Controls.Add(this.label_Futures_OrderType_Sale, 0, 2);
            this.FormTradeTable_TradeFutures_Sale.Controls.Add(this.label_Futures_OrderPrice_Sale, 0, 3);
            this.FormTradeTable_TradeFutures_Sale.Controls.Add(this.textBox_TradeFutures_Sale_OrderPrice, 1, 3);
            this.FormTradeTable_TradeFutures_Sale.Controls.Add(this.comboBox_OrderType_TradeFutures_Sale, 1, 2);
            this.FormTradeTable_TradeFutures_Sale.Controls.Add(this.label_Futures_Name_Sale, 0, 1);
            this.FormTradeTable_TradeFutures_Sale.Controls.Add(this.label_TradeFutures_Sale_MaxNumber, 0, 7);
            this.FormTradeTable_TradeFutures_Sale.Controls.Add(this.textBox_TradeFutures_Sale_MaxNumber, 1, 7);
            this.FormTradeTable_TradeFutures_Sale.Controls.Add(this.button_TradeFutures_Sale, 0, 8);
            this.FormTradeTable_TradeFutures_Sale.Controls.Add(this.textBox_TradeFutures_Sale_OrderNumber, 1, 4);
            this.FormTradeTable_TradeFutures_Sale.Controls.Add(this.numericUpDown_TradeFutures_Sale_OrderPrice, 2, 3);
            this.FormTradeTable_TradeFutures_Sale.Controls.Add(this.numericUpDown_TradeFutures_Sale_TriggerPrice, 2, 5);
            this.FormTradeTable_TradeFutures_Sale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormTradeTable_TradeFutures_Sale.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.FormTradeTable_TradeFutures_Sale.Location = new System.Drawing.Point(0, 0);
            this.FormTradeTable_TradeFutures_Sale.Margin = new System.Windows.Forms.Padding(0);
            this.FormTradeTable_TradeFutures_Sale.Name = "FormTradeTable_TradeFutures_Sale";
            this.FormTradeTable_TradeFutures_Sale.RowCount = 10;
            this.FormTradeTable_TradeFutures_Sale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_TradeFutures_Sale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_TradeFutures_Sale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_TradeFutures_Sale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_TradeFutures_Sale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_TradeFutures_Sale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_TradeFutures_Sale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_TradeFutures_Sale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_TradeFutures_Sale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.FormTradeTable_TradeFutures_Sale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.FormTradeTable_TradeFutures_Sale.Size = new System.Drawing.Size(277, 359);
            this.FormTradeTable_TradeFutures_Sale.TabIndex = 9;
            // 
            // textBox_Futures_Name_Sale
            // 
            this.textBox_Futures_Name_Sale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FormTradeTable_TradeFutures_Sale.SetColumnSpan(this.textBox_Futures_Name_Sale, 2);
            this.textBox_Futures_Name_Sale.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_Futures_Name_Sale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Futures_Name_Sale.Enabled = false;
            this.textBox_Futures_Name_Sale.Location = new System.Drawing.Point(92, 22);
            this.textBox_Futures_Name_Sale.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_Futures_Name_Sale.Name = "textBox_Futures_Name_Sale";
            this.textBox_Futures_Name_Sale.ReadOnly = true;
            this.textBox_Futures_Name_Sale.Size = new System.Drawing.Size(120, 21);
            this.textBox_Futures_Name_Sale.TabIndex = 44;
            // 
            // comboBox_ValidDate_TradeFutures_Sale
            // 
            this.FormTradeTable_TradeFutures_Sale.SetColumnSpan(this.comboBox_ValidDate_TradeFutures_Sale, 2);
            this.comboBox_ValidDate_TradeFutures_Sale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_ValidDate_TradeFutures_Sale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ValidDate_TradeFutures_Sale.FormattingEnabled = true;
            this.comboBox_ValidDate_TradeFutures_Sale.Location = new System.Drawing.Point(92, 132);
            this.comboBox_ValidDate_TradeFutures_Sale.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_ValidDate_TradeFutures_Sale.Name = "comboBox_ValidDate_TradeFutures_Sale";
            this.comboBox_ValidDate_TradeFutures_Sale.Size = new System.Drawing.Size(120, 20);
            this.comboBox_ValidDate_TradeFutures_Sale.TabIndex = 40;
            // 
            // checkBox_TradeFutures_Sale_Price
            // 
            this.checkBox_TradeFutures_Sale_Price.AutoSize = true;
            this.checkBox_TradeFutures_Sale_Price.Checked = true;
            this.checkBox_TradeFutures_Sale_Price.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_TradeFutures_Sale_Price.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBox_TradeFutures_Sale_Price.Location = new System.Drawing.Point(212, 66);
            this.checkBox_TradeFutures_Sale_Price.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_TradeFutures_Sale_Price.Name = "checkBox_TradeFutures_Sale_Price";
            this.checkBox_TradeFutures_Sale_Price.Size = new System.Drawing.Size(48, 22);
            this.checkBox_TradeFutures_Sale_Price.TabIndex = 39;
            this.checkBox_TradeFutures_Sale_Price.Text = "跟价";
            this.checkBox_TradeFutures_Sale_Price.UseVisualStyleBackColor = true;
            this.checkBox_TradeFutures_Sale_Price.CheckedChanged += new System.EventHandler(this.checkBox_TradeFutures_Sale_Price_CheckedChanged);
            // 
            // textBox_TradeFutures_Sale_TriggerPrice
            // 
            this.textBox_TradeFutures_Sale_TriggerPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TradeFutures_Sale_TriggerPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_TradeFutures_Sale_TriggerPrice.Location = new System.Drawing.Point(92, 110);
            this.textBox_TradeFutures_Sale_TriggerPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_TradeFutures_Sale_TriggerPrice.Name = "textBox_TradeFutures_Sale_TriggerPrice";
            this.textBox_TradeFutures_Sale_TriggerPrice.Size = new System.Drawing.Size(100, 21);
            this.textBox_TradeFutures_Sale_TriggerPrice.TabIndex = 37;
            // 
            // numericUpDown_TradeFutures_Sale_OrderNumber
            // 
            this.numericUpDown_TradeFutures_Sale_OrderNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_TradeFutures_Sale_OrderNumber.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDown_TradeFutures_Sale_OrderNumber.Location = new System.Drawing.Point(192, 88);
            this.numericUpDown_TradeFutures_Sale_OrderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_TradeFutures_Sale_OrderNumber.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_TradeFutures_Sale_OrderNumber.Name = "numericUpDown_TradeFutures_Sale_OrderNumber";
            this.numericUpDown_TradeFutures_Sale_OrderNumber.Size = new System.Drawing.Size(18, 21);
            this.numericUpDown_TradeFutures_Sale_OrderNumber.TabIndex = 36;
            this.numericUpDown_TradeFutures_Sale_OrderNumber.ValueChanged += new System.EventHandler(this.numericUpDown_StockHK_Sale_OrderQuantity_ValueChanged);
            // 
            // label_Futures_TriggerPrice_Sale
            // 
            this.label_Futures_TriggerPrice_Sale.AutoSize = true;
            this.label_Futures_TriggerPrice_Sale.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_Futures_TriggerPrice_Sale.Location = new System.Drawing.Point(27, 110);
            this.label_Futures_TriggerPrice_Sale.Margin = new System.Windows.Forms.Padding(0);
            this.label_Futures_TriggerPrice_Sale.Name = "label_Futures_TriggerPrice_Sale";
            this.label_Futures_TriggerPrice_Sale.Size = new System.Drawing.Size(65, 22);
            this.label_Futures_TriggerPrice_Sale.TabIndex = 34;
            this.label_Futures_TriggerPrice_Sale.Text = "触发价格：";
            this.label_Futures_TriggerPrice_Sale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_TradeFutures_Sale_Code
            // 
            this.textBox_TradeFutures_Sale_Code.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FormTradeTable_TradeFutures_Sale.SetColumnSpan(this.textBox_TradeFutures_Sale_Code, 2);
            this.textBox_TradeFutures_Sale_Code.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_TradeFutures_Sale_Code.Location = new System.Drawing.Point(92, 0);
            this.textBox_TradeFutures_Sale_Code.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_TradeFutures_Sale_Code.Name = "textBox_TradeFutures_Sale_Code";
            this.textBox_TradeFutures_Sale_Code.Size = new System.Drawing.Size(120, 21);
            this.textBox_TradeFutures_Sale_Code.TabIndex = 17;
            this.textBox_TradeFutures_Sale_Code.TextChanged += new System.EventHandler(this.textBox_TradeFutures_Sale_Code_TextChanged);
            // 
            // label_Futures_Code_Sale
            // 
            this.label_Futures_Code_Sale.AutoSize = true;
            this.label_Futures_Code_Sale.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_Futures_Code_Sale.Location = new System.Drawing.Point(27, 0);
            this.label_Futures_Code_Sale.Margin = new System.Windows.Forms.Padding(0);
            this.label_Futures_Code_Sale.Name = "label_Futures_Code_Sale";
            this.label_Futures_Code_Sale.Size = new System.Drawing.Size(65, 22);
            this.label_Futures_Code_Sale.TabIndex = 14;
            this.label_Futures_Code_Sale.Text = "合约代码：";
            this.label_Futures_Code_Sale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Futures_Date_Sale
            // 
            this.label_Futures_Date_Sale.AutoSize = true;
            this.label_Futures_Date_Sale.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_Futures_Date_Sale.Location = new System.Drawing.Point(27, 132);
            this.label_Futures_Date_Sale.Margin = new System.Windows.Forms.Padding(0);
            this.label_Futures_Date_Sale.Name = "label_Futures_Date_Sale";
            this.label_Futures_Date_Sale.Size = new System.Drawing.Size(65, 22);
            this.label_Futures_Date_Sale.TabIndex = 9;
            this.label_Futures_Date_Sale.Text = "有效日期：";
            this.label_Futures_Date_Sale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Futures_OrderNumber_Sale
            // 
            this.label_Futures_OrderNumber_Sale.AutoSize = true;
            this.label_Futures_OrderNumber_Sale.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_Futures_OrderNumber_Sale.Location = new System.Drawing.Point(27, 88);
            this.label_Futures_OrderNumber_Sale.Margin = new System.Windows.Forms.Padding(0);
            this.label_Futures_OrderNumber_Sale.Name = "label_Futures_OrderNumber_Sale";
            this.label_Futures_OrderNumber_Sale.Size = new System.Drawing.Size(65, 22);
            this.label_Futures_OrderNumber_Sale.TabIndex = 8;
            this.label_Futures_OrderNumber_Sale.Text = "委托数量：";
            this.label_Futures_OrderNumber_Sale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Futures_OrderType_Sale
            // 
            this.label_Futures_OrderType_Sale.AutoSize = true;
            this.label_Futures_OrderType_Sale.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_Futures_OrderType_Sale.Location = new System.Drawing.Point(27, 44);
            this.label_Futures_OrderType_Sale.Margin = new System.Windows.Forms.Padding(0);
            this.label_Futures_OrderType_Sale.Name = "label_Futures_OrderType_Sale";
            this.label_Futures_OrderType_Sale.Size = new System.Drawing.Size(65, 22);
            this.label_Futures_OrderType_Sale.TabIndex = 0;
            this.label_Futures_OrderType_Sale.Text = "定单类型：";
            this.label_Futures_OrderType_Sale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Futures_OrderPrice_Sale
            // 
            this.label_Futures_OrderPrice_Sale.AutoSize = true;
            this.label_Futures_OrderPrice_Sale.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_Futures_OrderPrice_Sale.Location = new System.Drawing.Point(27, 66);
            this.label_Futures_OrderPrice_Sale.Margin = new System.Windows.Forms.Padding(0);
            this.label_Futures_OrderPrice_Sale.Name = "label_Futures_OrderPrice_Sale";
            this.label_Futures_OrderPrice_Sale.Size = new System.Drawing.Size(65, 22);
            this.label_Futures_OrderPrice_Sale.TabIndex = 2;
            this.label_Futures_OrderPrice_Sale.Text = "委托价格：";
            this.label_Futures_OrderPrice_Sale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_TradeFutures_Sale_OrderPrice
            // 
            this.textBox_TradeFutures_Sale_OrderPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TradeFutures_Sale_OrderPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_TradeFutures_Sale_OrderPrice.Location = new System.Drawing.Point(92, 66);
            this.textBox_TradeFutures_Sale_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_TradeFutures_Sale_OrderPrice.Name = "textBox_TradeFutures_Sale_OrderPrice";
            this.textBox_TradeFutures_Sale_OrderPrice.Size = new System.Drawing.Size(100, 21);
            this.textBox_TradeFutures_Sale_OrderPrice.TabIndex = 3;
            this.textBox_TradeFutures_Sale_OrderPrice.TextChanged += new System.EventHandler(this.textBox_TradeFutures_Sale_OrderPrice_TextChanged);
            // 
            // comboBox_OrderType_TradeFutures_Sale
            // 
            this.FormTradeTable_TradeFutures_Sale.SetColumnSpan(this.comboBox_OrderType_TradeFutures_Sale, 2);
            this.comboBox_OrderType_TradeFutures_Sale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_OrderType_TradeFutures_Sale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OrderType_TradeFutures_Sale.FormattingEnabled = true;
            this.comboBox_OrderType_TradeFutures_Sale.Location = new System.Drawing.Point(92, 44);
            this.comboBox_OrderType_TradeFutures_Sale.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_OrderType_TradeFutures_Sale.Name = "comboBox_OrderType_TradeFutures_Sale";
            this.comboBox_OrderType_TradeFutures_Sale.Size = new System.Drawing.Size(120, 20);
            this.comboBox_OrderType_TradeFutures_Sale.TabIndex = 1;
            this.comboBox_OrderType_TradeFutures_Sale.SelectedIndexChanged += new System.EventHandler(this.comboBox_OrderType_TradeFutures_Sale_SelectedIndexChanged);
            // 
            // label_Futures_Name_Sale
            // 
            this.label_Futures_Name_Sale.AutoSize = true;
            this.label_Futures_Name_Sale.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_Futures_Name_Sale.Location = new System.Drawing.Point(27, 22);
            this.label_Futures_Name_Sale.Margin = new System.Windows.Forms.Padding(0);
            this.label_Futures_Name_Sale.Name = "label_Futures_Name_Sale";
            this.label_Futures_Name_Sale.Size = new System.Drawing.Size(65, 22);
            this.label_Futures_Name_Sale.TabIndex = 15;
            this.label_Futures_Name_Sale.Text = "合约名称：";
            this.label_Futures_Name_Sale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_TradeFutures_Sale_MaxNumber
            // 
            this.label_TradeFutures_Sale_MaxNumber.AutoSize = true;
            this.label_TradeFutures_Sale_MaxNumber.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_TradeFutures_Sale_MaxNumber.Location = new System.Drawing.Point(15, 154);
            this.label_TradeFutures_Sale_MaxNumber.Margin = new System.Windows.Forms.Padding(0);
            this.label_TradeFutures_Sale_MaxNumber.Name = "label_TradeFutures_Sale_MaxNumber";
            this.label_TradeFutures_Sale_MaxNumber.Size = new System.Drawing.Size(77, 22);
            this.label_TradeFutures_Sale_MaxNumber.TabIndex = 16;
            this.label_TradeFutures_Sale_MaxNumber.Text = "最大可卖数：";
            this.label_TradeFutures_Sale_MaxNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_TradeFutures_Sale_MaxNumber
            // 
            this.textBox_TradeFutures_Sale_MaxNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TradeFutures_Sale_MaxNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_TradeFutures_Sale_MaxNumber.Enabled = false;
            this.textBox_TradeFutures_Sale_MaxNumber.Location = new System.Drawing.Point(92, 154);
            this.textBox_TradeFutures_Sale_MaxNumber.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_TradeFutures_Sale_MaxNumber.Name = "textBox_TradeFutures_Sale_MaxNumber";
            this.textBox_TradeFutures_Sale_MaxNumber.ReadOnly = true;
            this.textBox_TradeFutures_Sale_MaxNumber.Size = new System.Drawing.Size(100, 21);
            this.textBox_TradeFutures_Sale_MaxNumber.TabIndex = 22;
            // 
            // button_TradeFutures_Sale
            // 
            this.button_TradeFutures_Sale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.FormTradeTable_TradeFutures_Sale.SetColumnSpan(this.button_TradeFutures_Sale, 4);
            this.button_TradeFutures_Sale.Location = new System.Drawing.Point(90, 186);
            this.button_TradeFutures_Sale.Margin = new System.Windows.Forms.Padding(90, 10, 180, 10);
            this.button_TradeFutures_Sale.Name = "button_TradeFutures_Sale";
            this.button_TradeFutures_Sale.Padding = new System.Windows.Forms.Padding(10, 1, 10, 1);
            this.button_TradeFutures_Sale.Size = new System.Drawing.Size(75, 30);
            this.button_TradeFutures_Sale.TabIndex = 29;
            this.button_TradeFutures_Sale.Text = "卖 出";
            this.button_TradeFutures_Sale.UseVisualStyleBackColor = true;
            this.button_TradeFutures_Sale.Click += new System.EventHandler(this.button_StockHK_Sale_Click);
            // 
            // textBox_TradeFutures_Sale_OrderNumber
            // 
            this.textBox_TradeFutures_Sale_OrderNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TradeFutures_Sale_OrderNumber.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBox_TradeFutures_Sale_OrderNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_TradeFutures_Sale_OrderNumber.Location = new System.Drawing.Point(92, 88);
            this.textBox_TradeFutures_Sale_OrderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_TradeFutures_Sale_OrderNumber.Name = "textBox_TradeFutures_Sale_OrderNumber";
            this.textBox_TradeFutures_Sale_OrderNumber.Size = new System.Drawing.Size(100, 21);
            this.textBox_TradeFutures_Sale_OrderNumber.TabIndex = 5;
            this.textBox_TradeFutures_Sale_OrderNumber.TextChanged += new System.EventHandler(this.textBox_TradeFutures_Sale_OrderNumber_TextChanged);
            // 
            // numericUpDown_TradeFutures_Sale_OrderPrice
            // 
            this.numericUpDown_TradeFutures_Sale_OrderPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_TradeFutures_Sale_OrderPrice.DecimalPlaces = 3;
            this.numericUpDown_TradeFutures_Sale_OrderPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDown_TradeFutures_Sale_OrderPrice.Location = new System.Drawing.Point(192, 66);
            this.numericUpDown_TradeFutures_Sale_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_TradeFutures_Sale_OrderPrice.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_TradeFutures_Sale_OrderPrice.Minimum = new decimal(new int[] {
            1000000000,
            0,
            0,
            -2147483648});
            this.numericUpDown_TradeFutures_Sale_OrderPrice.Name = "numericUpDown_TradeFutures_Sale_OrderPrice";
            this.numericUpDown_TradeFutures_Sale_OrderPrice.Size = new System.Drawing.Size(18, 21);
            this.numericUpDown_TradeFutures_Sale_OrderPrice.TabIndex = 32;
            this.numericUpDown_TradeFutures_Sale_OrderPrice.ValueChanged += new System.EventHandler(this.numericUpDown_StockHK_Sale_OrderPrice_ValueChanged);
            // 
            // numericUpDown_TradeFutures_Sale_TriggerPrice
            // 
            this.numericUpDown_TradeFutures_Sale_TriggerPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_TradeFutures_Sale_TriggerPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDown_TradeFutures_Sale_TriggerPrice.Location = new System.Drawing.Point(192, 110);
            this.numericUpDown_TradeFutures_Sale_TriggerPrice.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_TradeFutures_Sale_TriggerPrice.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_TradeFutures_Sale_TriggerPrice.Minimum = new decimal(new int[] {
            1000000000,
            0,
            0,
            -2147483648});
            this.numericUpDown_TradeFutures_Sale_TriggerPrice.Name = "numericUpDown_TradeFutures_Sale_TriggerPrice";
            this.numericUpDown_TradeFutures_Sale_TriggerPrice.Size = new System.Drawing.Size(18, 21);
            this.numericUpDown_TradeFutures_Sale_TriggerPrice.TabIndex = 33;
            this.numericUpDown_TradeFutures_Sale_TriggerPrice.ValueChanged += new System.EventHandler(this.numericUpDown_TradeFutures_Sale_TriggerPrice_ValueChanged);
            // 
            // panel_TradeFutures_Menu
            // 
            this.panel_TradeFutures_Menu.Controls.Add(this.treeView_Menu);
            this.panel_TradeFutures_Menu.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_TradeFutures_Menu.Location = new System.Drawing.Point(0, 0);
            this.panel_TradeFutures_Menu.Name = "panel_TradeFutures_Menu";
            this.panel_TradeFutures_Menu.Size = new System.Drawing.Size(93, 385);
            this.panel_TradeFutures_Menu.TabIndex = 2;
            // 
            // treeView_Menu
            // 
            this.treeView_Menu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeView_Menu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_Menu.ItemHeight = 15;
            this.treeView_Menu.Location = new System.Drawing.Point(0, 0);
            this.treeView_Menu.Margin = new System.Windows.Forms.Padding(0);
            this.treeView_Menu.Name = "treeView_Menu";
            this.treeView_Menu.Scrollable = false;
            this.treeView_Menu.ShowLines = false;
            this.treeView_Menu.ShowRootLines = false;
            this.treeView_Menu.Size = new System.Drawing.Size(93, 385);
            this.treeView_Menu.TabIndex = 1;
            this.treeView_Menu.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_StockHK_Menu_BeforeSelect);
            this.treeView_Menu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_StockHK_Menu_AfterSelect);
            this.treeView_Menu.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_StockHK_Menu_NodeMouseClick);
            // 
            // FormLoginTable
            // 
            this.FormLoginTable.BackColor = System.Drawing.SystemColors.Control;
            this.FormLoginTable.ColumnCount = 3;
            this.FormLoginTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.FormLoginTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.FormLoginTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormLoginTable.Controls.Add(this.pictureBox_Name, 0, 1);
            this.FormLoginTable.Controls.Add(this.label_userId, 0, 3);
            this.FormLoginTable.Controls.Add(this.textBox_pwd, 1, 4);
            this.FormLoginTable.Controls.Add(this.label_userPwd, 0, 4);
            this.FormLoginTable.Controls.Add(this.label_Msg, 0, 2);
            this.FormLoginTable.Controls.Add(this.button_Login, 1, 6);
            this.FormLoginTable.Controls.Add(this.checkBox_SaveUser, 2, 3);
            this.FormLoginTable.Controls.Add(this.checkBox_SavePwd, 2, 4);
            this.FormLoginTable.Controls.Add(this.lbl_historyClear, 1, 5);
            this.FormLoginTable.Controls.Add(this.cmb_userId, 1, 3);
            this.FormLoginTable.Dock = System.Windows.Forms.DockStyle.Left;
            this.FormLoginTable.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.FormLoginTable.Location = new System.Drawing.Point(839, 0);
            this.FormLoginTable.Margin = new System.Windows.Forms.Padding(0);
            this.FormLoginTable.Name = "FormLoginTable";
            this.FormLoginTable.RowCount = 7;
            this.FormLoginTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.FormLoginTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.FormLoginTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormLoginTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormLoginTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormLoginTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormLoginTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.FormLoginTable.Size = new System.Drawing.Size(451, 385);
            this.FormLoginTable.TabIndex = 9;
            // 
            // pictureBox_Name
            // 
            this.pictureBox_Name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FormLoginTable.SetColumnSpan(this.pictureBox_Name, 3);
            this.pictureBox_Name.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Name.Image")));
            this.pictureBox_Name.Location = new System.Drawing.Point(0, 20);
            this.pictureBox_Name.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_Name.Name = "pictureBox_Name";
            this.pictureBox_Name.Size = new System.Drawing.Size(512, 73);
            this.pictureBox_Name.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_Name.TabIndex = 9;
            this.pictureBox_Name.TabStop = false;
            // 
            // label_userId
            // 
            this.label_userId.AutoSize = true;
            this.label_userId.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_userId.Location = new System.Drawing.Point(127, 117);
            this.label_userId.Margin = new System.Windows.Forms.Padding(0);
            this.label_userId.Name = "label_userId";
            this.label_userId.Size = new System.Drawing.Size(53, 22);
            this.label_userId.TabIndex = 2;
            this.label_userId.Text = "用户名：";
            this.label_userId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_pwd
            // 
            this.textBox_pwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_pwd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_pwd.Location = new System.Drawing.Point(180, 139);
            this.textBox_pwd.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_pwd.Name = "textBox_pwd";
            this.textBox_pwd.PasswordChar = '*';
            this.textBox_pwd.Size = new System.Drawing.Size(180, 21);
            this.textBox_pwd.TabIndex = 5;
            // 
            // label_userPwd
            // 
            this.label_userPwd.AutoSize = true;
            this.label_userPwd.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_userPwd.Location = new System.Drawing.Point(139, 139);
            this.label_userPwd.Margin = new System.Windows.Forms.Padding(0);
            this.label_userPwd.Name = "label_userPwd";
            this.label_userPwd.Size = new System.Drawing.Size(41, 22);
            this.label_userPwd.TabIndex = 4;
            this.label_userPwd.Text = "密码：";
            this.label_userPwd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Msg
            // 
            this.label_Msg.AutoSize = true;
            this.FormLoginTable.SetColumnSpan(this.label_Msg, 3);
            this.label_Msg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Msg.Location = new System.Drawing.Point(3, 93);
            this.label_Msg.Name = "label_Msg";
            this.label_Msg.Size = new System.Drawing.Size(506, 24);
            this.label_Msg.TabIndex = 10;
            this.label_Msg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_Login
            // 
            this.button_Login.Location = new System.Drawing.Point(220, 193);
            this.button_Login.Margin = new System.Windows.Forms.Padding(40, 10, 3, 3);
            this.button_Login.Name = "button_Login";
            this.button_Login.Size = new System.Drawing.Size(100, 40);
            this.button_Login.TabIndex = 6;
            this.button_Login.Text = "登 录";
            this.button_Login.UseVisualStyleBackColor = true;
            this.button_Login.Click += new System.EventHandler(this.button_Login_Click);
            // 
            // checkBox_SaveUser
            // 
            this.checkBox_SaveUser.AutoSize = true;
            this.checkBox_SaveUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_SaveUser.Location = new System.Drawing.Point(365, 117);
            this.checkBox_SaveUser.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_SaveUser.Name = "checkBox_SaveUser";
            this.checkBox_SaveUser.Size = new System.Drawing.Size(147, 22);
            this.checkBox_SaveUser.TabIndex = 13;
            this.checkBox_SaveUser.Text = "记住用户";
            this.checkBox_SaveUser.UseVisualStyleBackColor = true;
            this.checkBox_SaveUser.CheckedChanged += new System.EventHandler(this.checkBox_SaveUser_CheckedChanged);
            // 
            // checkBox_SavePwd
            // 
            this.checkBox_SavePwd.AutoSize = true;
            this.checkBox_SavePwd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_SavePwd.Location = new System.Drawing.Point(365, 139);
            this.checkBox_SavePwd.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_SavePwd.Name = "checkBox_SavePwd";
            this.checkBox_SavePwd.Size = new System.Drawing.Size(147, 22);
            this.checkBox_SavePwd.TabIndex = 19;
            this.checkBox_SavePwd.Text = "记住密码";
            this.checkBox_SavePwd.UseVisualStyleBackColor = true;
            // 
            // lbl_historyClear
            // 
            this.lbl_historyClear.AutoSize = true;
            this.lbl_historyClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_historyClear.LinkColor = System.Drawing.Color.Red;
            this.lbl_historyClear.Location = new System.Drawing.Point(183, 161);
            this.lbl_historyClear.Name = "lbl_historyClear";
            this.lbl_historyClear.Size = new System.Drawing.Size(174, 22);
            this.lbl_historyClear.TabIndex = 21;
            this.lbl_historyClear.TabStop = true;
            this.lbl_historyClear.Text = "清除历史纪录";
            this.lbl_historyClear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_historyClear.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_historyClear_MouseClick);
            // 
            // cmb_userId
            // 
            this.cmb_userId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmb_userId.FormattingEnabled = true;
            this.cmb_userId.Location = new System.Drawing.Point(180, 117);
            this.cmb_userId.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_userId.Name = "cmb_userId";
            this.cmb_userId.Size = new System.Drawing.Size(180, 20);
            this.cmb_userId.TabIndex = 22;
            this.cmb_userId.SelectedIndexChanged += new System.EventHandler(this.cmb_userId_SelectedIndexChanged);
            this.cmb_userId.Leave += new System.EventHandler(this.cmb_userId_Leave);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1370, 385);
            this.panel2.TabIndex = 10;
            // 
            // FormTradeFutures
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1370, 385);
            this.Controls.Add(this.FormLoginTable);
            this.Controls.Add(this.checkBox_quick_order_futures);
            this.Controls.Add(this.panel_TradeFutures_Trade);
            this.Controls.Add(this.panel_TradeFutures_Menu);
            this.Controls.Add(this.panel2);
            this.Name = "FormTradeFutures";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.ShowInTaskbar = false;
            this.Text = "期货交易";
            this.ToolTipText = "";
            this.Activated += new System.EventHandler(this.FormTradeFutures_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTradeFutures_FormClosing);
            this.Load += new System.EventHandler(this.FormTradeFutures_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormTradeFutures_KeyUp);
            this.panel_TradeFutures_Trade.ResumeLayout(false);
            this.FormTradeTable_StockHK_Account.ResumeLayout(false);
            this.FormTradeTable_StockHK_Account.PerformLayout();
            this.tabControl_TradeFutures_Trade.ResumeLayout(false);
            this.tabPage_Buy_TradeFutures.ResumeLayout(false);
            this.panel_order_buy.ResumeLayout(false);
            this.FormTradeTable_TradeFutures_Buy.ResumeLayout(false);
            this.FormTradeTable_TradeFutures_Buy.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TradeFutures_Buy_OrderPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TradeFutures_Buy_OrderNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TradeFutures_Buy_TriggerPrice)).EndInit();
            this.tabPage_Sale_TradeFutures.ResumeLayout(false);
            this.FormTradeTable_TradeFutures_Sale.ResumeLayout(false);
            this.FormTradeTable_TradeFutures_Sale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TradeFutures_Sale_OrderNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TradeFutures_Sale_OrderPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TradeFutures_Sale_TriggerPrice)).EndInit();
            this.panel_TradeFutures_Menu.ResumeLayout(false);
            this.FormLoginTable.ResumeLayout(false);
            this.FormLoginTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Name)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
