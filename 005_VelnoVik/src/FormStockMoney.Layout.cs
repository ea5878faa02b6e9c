/*
 * Builds the deposit and withdrawal form's controls: a two-page frame, with one page for the
 * futures account and one for the stock account, each with a request panel and a record grid, plus
 * a hidden transfer tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using GroupTradeLib;
using VelnoVik.Tractor;
using System.Linq.Expressions;
using TelnoRio.Common;
using ZalveVia.Trading.CTP;

namespace VelnoVik
{
    public partial class FormStockMoney : ZDBaseForm, FormInterface
    {
        /// <summary>
        /// Both pages send their 入金 buttons to zdButton1_Click and their 出金 buttons to
        /// zdButton2_Click, so one handler serves each action on both pages.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStockMoney));
            this.cmbTransferType_Transfer = new BaseLib.ZDComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridView_Moneytlist = new BaseLib.TelnoRio.Controls.ZDGridControl();
            this.gv_dataGridView_Moneytlist = new BaseLib.TelnoRio.Controls.ZDGridView();
            this.cmbCategories_transfer = new BaseLib.ZDComboBox();
            this.lbl_transfer_record = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label_OutMoney = new System.Windows.Forms.Label();
            this.cmb_Currency_New = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.btn_Out_Money = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_JoinMoney = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.lbl_Money = new System.Windows.Forms.Label();
            this.lbl_lbl_Currency = new System.Windows.Forms.Label();
            this.label_Name = new System.Windows.Forms.Label();
            this.zdTextBoxBack1 = new BaseLib.TelnoRio.Controls.ZDMemoEdit();
            this.txtMoney = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl_Futures_User = new System.Windows.Forms.Label();
            this.lbl_request_transfer = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dataGridView_moneyListStockHK = new BaseLib.TelnoRio.Controls.ZDGridControl();
            this.gv_dataGridView_moneyListStockHK = new BaseLib.TelnoRio.Controls.ZDGridView();
            this.lbl_transfer_record_stock = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.lbl_stock_bigMoney = new System.Windows.Forms.Label();
            this.cmb_stock_biType = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.btn_Out_Money_stock = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_JoinMoney_stock = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.lbl_Money_stock = new System.Windows.Forms.Label();
            this.lbl_Stock_Currency = new System.Windows.Forms.Label();
            this.lbl_stock_name = new System.Windows.Forms.Label();
            this.lbl_Stock_User = new System.Windows.Forms.Label();
            this.txt_stockNotes_Transfer = new BaseLib.TelnoRio.Controls.ZDMemoEdit();
            this.txt_stock_Money = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.label16 = new System.Windows.Forms.Label();
            this.lbl_stock_money = new System.Windows.Forms.Label();
            this.lbl_stock_transfer = new System.Windows.Forms.Label();
            this.tabPage_moneyList = new System.Windows.Forms.TabPage();
            this.tabControl_MoneyApply = new BaseLib.TabControlEx();
            this.tabPage_transfer = new System.Windows.Forms.TabPage();
            this.tbPanel_Transfer = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Funding = new System.Windows.Forms.Label();
            this.panel_Into_Money = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_Into = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Into_Bankname = new System.Windows.Forms.Label();
            this.lbl_Into_Account = new System.Windows.Forms.Label();
            this.txt_Into_Bankname = new BaseLib.ZDTextBoxBack();
            this.txt_Into_Account = new BaseLib.ZDTextBoxBack();
            this.lbl_Categories = new System.Windows.Forms.Label();
            this.label_Account = new System.Windows.Forms.Label();
            this.lbl_Currency = new System.Windows.Forms.Label();
            this.lbl_Uppercase = new System.Windows.Forms.Label();
            this.lbl_Notes_Transfer = new System.Windows.Forms.Label();
            this.panel_Out_Money = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_Out = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Out_Bankname = new System.Windows.Forms.Label();
            this.lbl_Out_Account = new System.Windows.Forms.Label();
            this.lbl_CustomerName = new System.Windows.Forms.Label();
            this.txt_Out_Bankname = new BaseLib.ZDTextBoxBack();
            this.txt_Out_Account = new BaseLib.ZDTextBoxBack();
            this.txt_CustomerName = new BaseLib.ZDTextBoxBack();
            this.panel_btn_transfer = new System.Windows.Forms.Panel();
            this.btn_Application_Transfer_Out = new BaseLib.ZDButton();
            this.label_transferMsg = new System.Windows.Forms.Label();
            this.cmb_Currency = new BaseLib.ZDComboBox();
            this.txt_Funding = new BaseLib.ZDTextBoxBack();
            this.txt_Notes_Transfer = new BaseLib.ZDTextBoxBack();
            this.lbl_TransferType = new System.Windows.Forms.Label();
            this.panel_TransferType = new BaseLib.PanelWithCustomBorder();
            this.rdo_BOCTransfer = new BaseLib.ZDRadioButton();
            this.rdo_Transfer = new BaseLib.ZDRadioButton();
            this.lbl_Out_Funding = new System.Windows.Forms.Label();
            this.txt_Uppercase = new BaseLib.ZDTextBoxBack();
            this.lbl_Out_Uppercase = new System.Windows.Forms.Label();
            this.MONEY_BOC_INMETHOD_Type = new BaseLib.ZDComboBox();
            this.lbl_BankCard = new System.Windows.Forms.Label();
            this.lbl_OutTransferType = new System.Windows.Forms.Label();
            this.cmb_Bank = new BaseLib.ZDComboBox();
            this.txt_Account = new BaseLib.ZDTextBoxBack();
            this.panel_BankCardEdit = new BaseLib.PanelWithCustomBorder();
            this.linkRemoveBankCard = new VelnoVik.Tractor.BlueLinkLabel();
            this.link_AddBankCard = new VelnoVik.Tractor.BlueLinkLabel();
            this.lbl_EffectiveDate = new System.Windows.Forms.Label();
            this.lbl_EffectiveDateText = new System.Windows.Forms.Label();
            this.tabControl_moneyList = new DevExpress.XtraBars.Navigation.NavigationFrame();
            this.tabPage_futures = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.tabPage_stockHK = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Moneytlist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGridView_Moneytlist)).BeginInit();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_Currency_New.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBoxBack1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoney.Properties)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_moneyListStockHK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGridView_moneyListStockHK)).BeginInit();
            this.panel4.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_stock_biType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_stockNotes_Transfer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_stock_Money.Properties)).BeginInit();
            this.tabControl_MoneyApply.SuspendLayout();
            this.tabPage_transfer.SuspendLayout();
            this.tbPanel_Transfer.SuspendLayout();
            this.panel_Into_Money.SuspendLayout();
            this.tableLayoutPanel_Into.SuspendLayout();
            this.panel_Out_Money.SuspendLayout();
            this.tableLayoutPanel_Out.SuspendLayout();
            this.panel_btn_transfer.SuspendLayout();
            this.panel_TransferType.SuspendLayout();
            this.panel_BankCardEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_moneyList)).BeginInit();
            this.tabControl_moneyList.SuspendLayout();
            this.tabPage_futures.SuspendLayout();
            this.tabPage_stockHK.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbTransferType_Transfer
            // 
            this.cmbTransferType_Transfer.arc = 4;
            this.cmbTransferType_Transfer.BackColor = System.Drawing.Color.White;
            this.cmbTransferType_Transfer.Color1 = System.Drawing.Color.White;
            this.cmbTransferType_Transfer.Color2 = System.Drawing.Color.Gainsboro;
            this.cmbTransferType_Transfer.Color3 = System.Drawing.Color.White;
            this.cmbTransferType_Transfer.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmbTransferType_Transfer.ColorBorder = System.Drawing.Color.White;
            this.cmbTransferType_Transfer.ColorDropButton = System.Drawing.Color.White;
            this.cmbTransferType_Transfer.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbTransferType_Transfer.DropDownHeight = 200;
            this.cmbTransferType_Transfer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTransferType_Transfer.DropDownWidth = 73;
            this.cmbTransferType_Transfer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbTransferType_Transfer.IsDroppedDown = false;
            this.cmbTransferType_Transfer.Location = new System.Drawing.Point(707, -1);
            this.cmbTransferType_Transfer.Margin = new System.Windows.Forms.Padding(0);
            this.cmbTransferType_Transfer.MaxDropDownItems = 8;
            this.cmbTransferType_Transfer.Name = "cmbTransferType_Transfer";
            this.cmbTransferType_Transfer.ReadOnly = false;
            this.cmbTransferType_Transfer.SelectedIndex = -1;
            this.cmbTransferType_Transfer.SelectedItem = null;
            this.cmbTransferType_Transfer.Size = new System.Drawing.Size(73, 26);
            this.cmbTransferType_Transfer.Soreted = false;
            this.cmbTransferType_Transfer.TabIndex = 40;
            this.cmbTransferType_Transfer.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(885, 368);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGridView_Moneytlist);
            this.panel1.Controls.Add(this.cmbCategories_transfer);
            this.panel1.Controls.Add(this.lbl_transfer_record);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(269, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(613, 362);
            this.panel1.TabIndex = 2;
            // 
            // dataGridView_Moneytlist
            // 
            this.dataGridView_Moneytlist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_Moneytlist.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridView_Moneytlist.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_Moneytlist.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dataGridView_Moneytlist.MainView = this.gv_dataGridView_Moneytlist;
            this.dataGridView_Moneytlist.Name = "dataGridView_Moneytlist";
            this.dataGridView_Moneytlist.Size = new System.Drawing.Size(613, 362);
            this.dataGridView_Moneytlist.TabIndex = 42;
            this.dataGridView_Moneytlist.UseCustomerStyle = true;
            this.dataGridView_Moneytlist.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_dataGridView_Moneytlist});
            // 
            // gv_dataGridView_Moneytlist
            // 
            this.gv_dataGridView_Moneytlist.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gv_dataGridView_Moneytlist.GridControl = this.dataGridView_Moneytlist;
            this.gv_dataGridView_Moneytlist.Name = "gv_dataGridView_Moneytlist";
            this.gv_dataGridView_Moneytlist.strFilePath = null;
            // 
            // cmbCategories_transfer
            // 
            this.cmbCategories_transfer.arc = 4;
            this.cmbCategories_transfer.BackColor = System.Drawing.Color.White;
            this.cmbCategories_transfer.Color1 = System.Drawing.Color.White;
            this.cmbCategories_transfer.Color2 = System.Drawing.Color.Gainsboro;
            this.cmbCategories_transfer.Color3 = System.Drawing.Color.White;
            this.cmbCategories_transfer.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmbCategories_transfer.ColorBorder = System.Drawing.Color.White;
            this.cmbCategories_transfer.ColorDropButton = System.Drawing.Color.White;
            this.cmbCategories_transfer.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbCategories_transfer.DropDownHeight = 200;
            this.cmbCategories_transfer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategories_transfer.DropDownWidth = 213;
            this.cmbCategories_transfer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbCategories_transfer.IsDroppedDown = false;
            this.cmbCategories_transfer.Location = new System.Drawing.Point(6, 38);
            this.cmbCategories_transfer.Margin = new System.Windows.Forms.Padding(0);
            this.cmbCategories_transfer.MaxDropDownItems = 8;
            this.cmbCategories_transfer.Name = "cmbCategories_transfer";
            this.cmbCategories_transfer.ReadOnly = false;
            this.cmbCategories_transfer.SelectedIndex = -1;
            this.cmbCategories_transfer.SelectedItem = null;
            this.cmbCategories_transfer.Size = new System.Drawing.Size(213, 26);
            this.cmbCategories_transfer.Soreted = false;
            this.cmbCategories_transfer.TabIndex = 41;
            this.cmbCategories_transfer.Visible = false;
            // 
            // lbl_transfer_record
            // 
            this.lbl_transfer_record.AutoSize = true;
            this.lbl_transfer_record.Location = new System.Drawing.Point(3, 7);
            this.lbl_transfer_record.Name = "lbl_transfer_record";
            this.lbl_transfer_record.Size = new System.Drawing.Size(67, 14);
            this.lbl_transfer_record.TabIndex = 2;
            this.lbl_transfer_record.Text = "转账记录：";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tableLayoutPanel2);
            this.panel2.Controls.Add(this.lbl_request_transfer);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(260, 362);
            this.panel2.TabIndex = 3;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 97F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.tableLayoutPanel2.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label_OutMoney, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.cmb_Currency_New, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.btn_Out_Money, 2, 6);
            this.tableLayoutPanel2.Controls.Add(this.btn_JoinMoney, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.lbl_Money, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.lbl_lbl_Currency, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label_Name, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.zdTextBoxBack1, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.txtMoney, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.label8, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.label6, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lbl_Futures_User, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(7, 28);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 7;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 156F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(260, 344);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Left;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(0, 52);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 26);
            this.label4.TabIndex = 45;
            this.label4.Text = "可取资金：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_OutMoney
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.label_OutMoney, 2);
            this.label_OutMoney.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_OutMoney.Location = new System.Drawing.Point(100, 104);
            this.label_OutMoney.Name = "label_OutMoney";
            this.label_OutMoney.Size = new System.Drawing.Size(147, 26);
            this.label_OutMoney.TabIndex = 44;
            this.label_OutMoney.Text = "label1";
            this.label_OutMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmb_Currency_New
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.cmb_Currency_New, 2);
            this.cmb_Currency_New.IsNeedSetValue = true;
            this.cmb_Currency_New.Location = new System.Drawing.Point(97, 26);
            this.cmb_Currency_New.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_Currency_New.Name = "cmb_Currency_New";
            this.cmb_Currency_New.NeedResetSize = true;
            this.cmb_Currency_New.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.cmb_Currency_New.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_Currency_New.Properties.Appearance.Options.UseBackColor = true;
            this.cmb_Currency_New.Properties.Appearance.Options.UseFont = true;
            this.cmb_Currency_New.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_Currency_New.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmb_Currency_New.Properties.AutoHeight = false;
            this.cmb_Currency_New.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_Currency_New.Properties.NullText = "";
            this.cmb_Currency_New.Size = new System.Drawing.Size(150, 24);
            this.cmb_Currency_New.TabIndex = 43;
            this.cmb_Currency_New.UseCustomerStyle = true;
            this.cmb_Currency_New.EditValueChanged += new System.EventHandler(this.cmb_Currency_New_SelectedIndexChanged);
            // 
            // btn_Out_Money
            // 
            this.btn_Out_Money.AutoSize = true;
            this.btn_Out_Money.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Out_Money.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Out_Money.Location = new System.Drawing.Point(177, 298);
            this.btn_Out_Money.Margin = new System.Windows.Forms.Padding(3, 12, 0, 0);
            this.btn_Out_Money.Name = "btn_Out_Money";
            this.btn_Out_Money.Size = new System.Drawing.Size(70, 24);
            this.btn_Out_Money.TabIndex = 11;
            this.btn_Out_Money.Text = "出金";
            this.btn_Out_Money.UseCustomerStyle = true;
            this.btn_Out_Money.Click += new System.EventHandler(this.zdButton2_Click);
            // 
            // btn_JoinMoney
            // 
            this.btn_JoinMoney.AutoSize = true;
            this.btn_JoinMoney.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_JoinMoney.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_JoinMoney.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_JoinMoney.Location = new System.Drawing.Point(97, 298);
            this.btn_JoinMoney.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.btn_JoinMoney.Name = "btn_JoinMoney";
            this.btn_JoinMoney.Size = new System.Drawing.Size(70, 24);
            this.btn_JoinMoney.TabIndex = 10;
            this.btn_JoinMoney.Text = "入金";
            this.btn_JoinMoney.UseCustomerStyle = true;
            this.btn_JoinMoney.Click += new System.EventHandler(this.zdButton1_Click);
            // 
            // lbl_Money
            // 
            this.lbl_Money.AutoSize = true;
            this.lbl_Money.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Money.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Money.Location = new System.Drawing.Point(0, 78);
            this.lbl_Money.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Money.Name = "lbl_Money";
            this.lbl_Money.Size = new System.Drawing.Size(41, 26);
            this.lbl_Money.TabIndex = 8;
            this.lbl_Money.Text = "金额：";
            this.lbl_Money.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_lbl_Currency
            // 
            this.lbl_lbl_Currency.AutoSize = true;
            this.lbl_lbl_Currency.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_lbl_Currency.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_lbl_Currency.Location = new System.Drawing.Point(0, 26);
            this.lbl_lbl_Currency.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_lbl_Currency.Name = "lbl_lbl_Currency";
            this.lbl_lbl_Currency.Size = new System.Drawing.Size(41, 26);
            this.lbl_lbl_Currency.TabIndex = 6;
            this.lbl_lbl_Currency.Text = "币种：";
            this.lbl_lbl_Currency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.label_Name, 2);
            this.label_Name.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Name.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Name.Location = new System.Drawing.Point(100, 0);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(41, 26);
            this.label_Name.TabIndex = 5;
            this.label_Name.Text = "K00001";
            this.label_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // zdTextBoxBack1
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.zdTextBoxBack1, 2);
            this.zdTextBoxBack1.Location = new System.Drawing.Point(97, 130);
            this.zdTextBoxBack1.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBoxBack1.Name = "zdTextBoxBack1";
            this.zdTextBoxBack1.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBoxBack1.Properties.Appearance.Options.UseFont = true;
            this.zdTextBoxBack1.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.zdTextBoxBack1.Size = new System.Drawing.Size(150, 150);
            this.zdTextBoxBack1.TabIndex = 41;
            this.zdTextBoxBack1.UseCustomerStyle = false;
            // 
            // txtMoney
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.txtMoney, 2);
            this.txtMoney.Location = new System.Drawing.Point(97, 78);
            this.txtMoney.Margin = new System.Windows.Forms.Padding(0);
            this.txtMoney.Name = "txtMoney";
            this.txtMoney.NeedResetSize = true;
            this.txtMoney.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMoney.Properties.Appearance.Options.UseFont = true;
            this.txtMoney.Properties.AutoHeight = false;
            this.txtMoney.Size = new System.Drawing.Size(150, 24);
            this.txtMoney.TabIndex = 42;
            this.txtMoney.UseCustomerStyle = true;
            this.txtMoney.Leave += new System.EventHandler(this.txtMoney_Leave_1);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Left;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(0, 130);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 156);
            this.label8.TabIndex = 9;
            this.label8.Text = "备注：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.label6, 2);
            this.label6.Dock = System.Windows.Forms.DockStyle.Left;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(100, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 26);
            this.label6.TabIndex = 46;
            this.label6.Text = "label6";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Futures_User
            // 
            this.lbl_Futures_User.AutoSize = true;
            this.lbl_Futures_User.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Futures_User.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Futures_User.Location = new System.Drawing.Point(0, 3);
            this.lbl_Futures_User.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.lbl_Futures_User.Name = "lbl_Futures_User";
            this.lbl_Futures_User.Size = new System.Drawing.Size(65, 23);
            this.lbl_Futures_User.TabIndex = 4;
            this.lbl_Futures_User.Text = "期货账户：";
            this.lbl_Futures_User.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_request_transfer
            // 
            this.lbl_request_transfer.AutoSize = true;
            this.lbl_request_transfer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_request_transfer.Location = new System.Drawing.Point(9, 7);
            this.lbl_request_transfer.Name = "lbl_request_transfer";
            this.lbl_request_transfer.Size = new System.Drawing.Size(65, 12);
            this.lbl_request_transfer.TabIndex = 3;
            this.lbl_request_transfer.Text = "转账申请：";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.panel3, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(885, 368);
            this.tableLayoutPanel3.TabIndex = 4;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dataGridView_moneyListStockHK);
            this.panel3.Controls.Add(this.lbl_transfer_record_stock);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(269, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(613, 362);
            this.panel3.TabIndex = 2;
            // 
            // dataGridView_moneyListStockHK
            // 
            this.dataGridView_moneyListStockHK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_moneyListStockHK.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_moneyListStockHK.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dataGridView_moneyListStockHK.MainView = this.gv_dataGridView_moneyListStockHK;
            this.dataGridView_moneyListStockHK.Name = "dataGridView_moneyListStockHK";
            this.dataGridView_moneyListStockHK.Size = new System.Drawing.Size(613, 362);
            this.dataGridView_moneyListStockHK.TabIndex = 3;
            this.dataGridView_moneyListStockHK.UseCustomerStyle = true;
            this.dataGridView_moneyListStockHK.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_dataGridView_moneyListStockHK});
            // 
            // gv_dataGridView_moneyListStockHK
            // 
            this.gv_dataGridView_moneyListStockHK.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gv_dataGridView_moneyListStockHK.GridControl = this.dataGridView_moneyListStockHK;
            this.gv_dataGridView_moneyListStockHK.Name = "gv_dataGridView_moneyListStockHK";
            this.gv_dataGridView_moneyListStockHK.strFilePath = null;
            // 
            // lbl_transfer_record_stock
            // 
            this.lbl_transfer_record_stock.AutoSize = true;
            this.lbl_transfer_record_stock.Location = new System.Drawing.Point(3, 7);
            this.lbl_transfer_record_stock.Name = "lbl_transfer_record_stock";
            this.lbl_transfer_record_stock.Size = new System.Drawing.Size(67, 14);
            this.lbl_transfer_record_stock.TabIndex = 2;
            this.lbl_transfer_record_stock.Text = "转账记录：";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.tableLayoutPanel4);
            this.panel4.Controls.Add(this.lbl_stock_transfer);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(260, 362);
            this.panel4.TabIndex = 3;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 97F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            this.tableLayoutPanel4.Controls.Add(this.label10, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.lbl_stock_bigMoney, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.cmb_stock_biType, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.btn_Out_Money_stock, 2, 6);
            this.tableLayoutPanel4.Controls.Add(this.btn_JoinMoney_stock, 1, 6);
            this.tableLayoutPanel4.Controls.Add(this.lbl_Money_stock, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.lbl_Stock_Currency, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.lbl_stock_name, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.lbl_Stock_User, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.txt_stockNotes_Transfer, 1, 5);
            this.tableLayoutPanel4.Controls.Add(this.txt_stock_Money, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.label16, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.lbl_stock_money, 1, 2);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(7, 28);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 7;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 156F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(261, 344);
            this.tableLayoutPanel4.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Dock = System.Windows.Forms.DockStyle.Left;
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(0, 52);
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 26);
            this.label10.TabIndex = 45;
            this.label10.Text = "可取资金：";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_stock_bigMoney
            // 
            this.lbl_stock_bigMoney.AutoSize = false;
            this.tableLayoutPanel4.SetColumnSpan(this.lbl_stock_bigMoney, 2);
            this.lbl_stock_bigMoney.Dock = System.Windows.Forms.DockStyle.None;
            this.lbl_stock_bigMoney.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_stock_bigMoney.Location = new System.Drawing.Point(100, 104);
            this.lbl_stock_bigMoney.Name = "lbl_stock_bigMoney";
            this.lbl_stock_bigMoney.Size = new System.Drawing.Size(147, 26);
            this.lbl_stock_bigMoney.TabIndex = 44;
            this.lbl_stock_bigMoney.Text = "label1";
            this.lbl_stock_bigMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmb_stock_biType
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.cmb_stock_biType, 2);
            this.cmb_stock_biType.IsNeedSetValue = true;
            this.cmb_stock_biType.Location = new System.Drawing.Point(97, 26);
            this.cmb_stock_biType.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_stock_biType.Name = "cmb_stock_biType";
            this.cmb_stock_biType.NeedResetSize = true;
            this.cmb_stock_biType.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.cmb_stock_biType.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_stock_biType.Properties.Appearance.Options.UseBackColor = true;
            this.cmb_stock_biType.Properties.Appearance.Options.UseFont = true;
            this.cmb_stock_biType.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_stock_biType.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmb_stock_biType.Properties.AutoHeight = false;
            this.cmb_stock_biType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_stock_biType.Properties.NullText = "";
            this.cmb_stock_biType.Size = new System.Drawing.Size(150, 24);
            this.cmb_stock_biType.TabIndex = 43;
            this.cmb_stock_biType.UseCustomerStyle = true;
            this.cmb_stock_biType.EditValueChanged += new System.EventHandler(this.cmb_stock_biType_SelectedIndexChanged);
            // 
            // btn_Out_Money_stock
            // 
            this.btn_Out_Money_stock.AutoSize = true;
            this.btn_Out_Money_stock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Out_Money_stock.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Out_Money_stock.Location = new System.Drawing.Point(177, 298);
            this.btn_Out_Money_stock.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.btn_Out_Money_stock.Name = "btn_Out_Money_stock";
            this.btn_Out_Money_stock.Size = new System.Drawing.Size(70, 24);
            this.btn_Out_Money_stock.TabIndex = 11;
            this.btn_Out_Money_stock.Text = "出金";
            this.btn_Out_Money_stock.UseCustomerStyle = true;
            this.btn_Out_Money_stock.Click += new System.EventHandler(this.zdButton2_Click);
            // 
            // btn_JoinMoney_stock
            // 
            this.btn_JoinMoney_stock.AutoSize = true;
            this.btn_JoinMoney_stock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_JoinMoney_stock.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_JoinMoney_stock.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_JoinMoney_stock.Location = new System.Drawing.Point(97, 298);
            this.btn_JoinMoney_stock.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.btn_JoinMoney_stock.Name = "btn_JoinMoney_stock";
            this.btn_JoinMoney_stock.Size = new System.Drawing.Size(70, 24);
            this.btn_JoinMoney_stock.TabIndex = 10;
            this.btn_JoinMoney_stock.Text = "入金";
            this.btn_JoinMoney_stock.UseCustomerStyle = true;
            this.btn_JoinMoney_stock.Click += new System.EventHandler(this.zdButton1_Click);
            // 
            // lbl_Money_stock
            // 
            this.lbl_Money_stock.AutoSize = true;
            this.lbl_Money_stock.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Money_stock.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Money_stock.Location = new System.Drawing.Point(0, 78);
            this.lbl_Money_stock.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Money_stock.Name = "lbl_Money_stock";
            this.lbl_Money_stock.Size = new System.Drawing.Size(41, 26);
            this.lbl_Money_stock.TabIndex = 8;
            this.lbl_Money_stock.Text = "金额：";
            this.lbl_Money_stock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Stock_Currency
            // 
            this.lbl_Stock_Currency.AutoSize = true;
            this.lbl_Stock_Currency.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Stock_Currency.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Stock_Currency.Location = new System.Drawing.Point(0, 26);
            this.lbl_Stock_Currency.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Stock_Currency.Name = "lbl_Stock_Currency";
            this.lbl_Stock_Currency.Size = new System.Drawing.Size(41, 26);
            this.lbl_Stock_Currency.TabIndex = 6;
            this.lbl_Stock_Currency.Text = "币种：";
            this.lbl_Stock_Currency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_stock_name
            // 
            this.lbl_stock_name.AutoSize = true;
            this.tableLayoutPanel4.SetColumnSpan(this.lbl_stock_name, 2);
            this.lbl_stock_name.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_stock_name.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_stock_name.Location = new System.Drawing.Point(100, 0);
            this.lbl_stock_name.Name = "lbl_stock_name";
            this.lbl_stock_name.Size = new System.Drawing.Size(41, 26);
            this.lbl_stock_name.TabIndex = 5;
            this.lbl_stock_name.Text = "K00001";
            this.lbl_stock_name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Stock_User
            // 
            this.lbl_Stock_User.AutoSize = true;
            this.lbl_Stock_User.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Stock_User.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Stock_User.Location = new System.Drawing.Point(0, 0);
            this.lbl_Stock_User.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Stock_User.Name = "lbl_Stock_User";
            this.lbl_Stock_User.Size = new System.Drawing.Size(65, 26);
            this.lbl_Stock_User.TabIndex = 4;
            this.lbl_Stock_User.Text = "股票账户：";
            this.lbl_Stock_User.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_stockNotes_Transfer
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.txt_stockNotes_Transfer, 2);
            this.txt_stockNotes_Transfer.Location = new System.Drawing.Point(97, 130);
            this.txt_stockNotes_Transfer.Margin = new System.Windows.Forms.Padding(0);
            this.txt_stockNotes_Transfer.Name = "txt_stockNotes_Transfer";
            this.txt_stockNotes_Transfer.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_stockNotes_Transfer.Properties.Appearance.Options.UseFont = true;
            this.txt_stockNotes_Transfer.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_stockNotes_Transfer.Size = new System.Drawing.Size(150, 150);
            this.txt_stockNotes_Transfer.TabIndex = 41;
            this.txt_stockNotes_Transfer.UseCustomerStyle = true;
            // 
            // txt_stock_Money
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.txt_stock_Money, 2);
            this.txt_stock_Money.Location = new System.Drawing.Point(97, 78);
            this.txt_stock_Money.Margin = new System.Windows.Forms.Padding(0);
            this.txt_stock_Money.Name = "txt_stock_Money";
            this.txt_stock_Money.NeedResetSize = true;
            this.txt_stock_Money.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_stock_Money.Properties.Appearance.Options.UseFont = true;
            this.txt_stock_Money.Properties.AutoHeight = false;
            this.txt_stock_Money.Size = new System.Drawing.Size(150, 24);
            this.txt_stock_Money.TabIndex = 42;
            this.txt_stock_Money.UseCustomerStyle = true;
            this.txt_stock_Money.Leave += new System.EventHandler(this.zdTextBoxBack3_Leave);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Dock = System.Windows.Forms.DockStyle.Left;
            this.label16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(0, 130);
            this.label16.Margin = new System.Windows.Forms.Padding(0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(41, 156);
            this.label16.TabIndex = 9;
            this.label16.Text = "备注：";
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_stock_money
            // 
            this.lbl_stock_money.AutoSize = true;
            this.tableLayoutPanel4.SetColumnSpan(this.lbl_stock_money, 2);
            this.lbl_stock_money.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_stock_money.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_stock_money.Location = new System.Drawing.Point(100, 52);
            this.lbl_stock_money.Name = "lbl_stock_money";
            this.lbl_stock_money.Size = new System.Drawing.Size(47, 26);
            this.lbl_stock_money.TabIndex = 46;
            this.lbl_stock_money.Text = "label17";
            this.lbl_stock_money.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_stock_transfer
            // 
            this.lbl_stock_transfer.AutoSize = true;
            this.lbl_stock_transfer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_stock_transfer.Location = new System.Drawing.Point(9, 7);
            this.lbl_stock_transfer.Name = "lbl_stock_transfer";
            this.lbl_stock_transfer.Size = new System.Drawing.Size(65, 12);
            this.lbl_stock_transfer.TabIndex = 3;
            this.lbl_stock_transfer.Text = "转账申请：";
            // 
            // tabPage_moneyList
            // 
            this.tabPage_moneyList.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_moneyList.Location = new System.Drawing.Point(1, 4);
            this.tabPage_moneyList.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_moneyList.Name = "tabPage_moneyList";
            this.tabPage_moneyList.Size = new System.Drawing.Size(575, 159);
            this.tabPage_moneyList.TabIndex = 0;
            this.tabPage_moneyList.Text = "出入金一览";
            this.tabPage_moneyList.UseVisualStyleBackColor = true;
            // 
            // tabControl_MoneyApply
            // 
            this.tabControl_MoneyApply.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tabControl_MoneyApply.BackColor = System.Drawing.Color.Black;
            this.tabControl_MoneyApply.BaseColor = System.Drawing.Color.Black;
            this.tabControl_MoneyApply.Border = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_MoneyApply.Controls.Add(this.tabPage_moneyList);
            this.tabControl_MoneyApply.Controls.Add(this.tabPage_transfer);
            this.tabControl_MoneyApply.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl_MoneyApply.IsDelayRefresh = false;
            this.tabControl_MoneyApply.ItemSize = new System.Drawing.Size(0, 1);
            this.tabControl_MoneyApply.Location = new System.Drawing.Point(273, 24);
            this.tabControl_MoneyApply.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl_MoneyApply.MouseWheelSwitch = false;
            this.tabControl_MoneyApply.Name = "tabControl_MoneyApply";
            this.tabControl_MoneyApply.SelectedIndex = 0;
            this.tabControl_MoneyApply.Size = new System.Drawing.Size(577, 164);
            this.tabControl_MoneyApply.TabIndex = 39;
            this.tabControl_MoneyApply.Visible = false;
            // 
            // tabPage_transfer
            // 
            this.tabPage_transfer.Controls.Add(this.tbPanel_Transfer);
            this.tabPage_transfer.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_transfer.Location = new System.Drawing.Point(1, 4);
            this.tabPage_transfer.Name = "tabPage_transfer";
            this.tabPage_transfer.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_transfer.Size = new System.Drawing.Size(575, 159);
            this.tabPage_transfer.TabIndex = 1;
            this.tabPage_transfer.Text = "出金";
            this.tabPage_transfer.UseVisualStyleBackColor = true;
            // 
            // tbPanel_Transfer
            // 
            this.tbPanel_Transfer.ColumnCount = 5;
            this.tbPanel_Transfer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tbPanel_Transfer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tbPanel_Transfer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tbPanel_Transfer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 233F));
            this.tbPanel_Transfer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbPanel_Transfer.Controls.Add(this.lbl_Funding, 2, 7);
            this.tbPanel_Transfer.Controls.Add(this.panel_Into_Money, 0, 10);
            this.tbPanel_Transfer.Controls.Add(this.lbl_Categories, 2, 2);
            this.tbPanel_Transfer.Controls.Add(this.label_Account, 2, 4);
            this.tbPanel_Transfer.Controls.Add(this.lbl_Currency, 2, 3);
            this.tbPanel_Transfer.Controls.Add(this.lbl_Uppercase, 2, 8);
            this.tbPanel_Transfer.Controls.Add(this.lbl_Notes_Transfer, 2, 12);
            this.tbPanel_Transfer.Controls.Add(this.panel_Out_Money, 0, 11);
            this.tbPanel_Transfer.Controls.Add(this.panel_btn_transfer, 0, 14);
            this.tbPanel_Transfer.Controls.Add(this.label_transferMsg, 0, 0);
            this.tbPanel_Transfer.Controls.Add(this.cmb_Currency, 3, 3);
            this.tbPanel_Transfer.Controls.Add(this.txt_Funding, 3, 7);
            this.tbPanel_Transfer.Controls.Add(this.txt_Notes_Transfer, 3, 12);
            this.tbPanel_Transfer.Controls.Add(this.lbl_TransferType, 2, 1);
            this.tbPanel_Transfer.Controls.Add(this.panel_TransferType, 3, 1);
            this.tbPanel_Transfer.Controls.Add(this.lbl_Out_Funding, 4, 7);
            this.tbPanel_Transfer.Controls.Add(this.txt_Uppercase, 0, 1);
            this.tbPanel_Transfer.Controls.Add(this.lbl_Out_Uppercase, 3, 8);
            this.tbPanel_Transfer.Controls.Add(this.MONEY_BOC_INMETHOD_Type, 3, 6);
            this.tbPanel_Transfer.Controls.Add(this.lbl_BankCard, 2, 5);
            this.tbPanel_Transfer.Controls.Add(this.lbl_OutTransferType, 2, 6);
            this.tbPanel_Transfer.Controls.Add(this.cmb_Bank, 3, 5);
            this.tbPanel_Transfer.Controls.Add(this.txt_Account, 4, 1);
            this.tbPanel_Transfer.Controls.Add(this.panel_BankCardEdit, 4, 5);
            this.tbPanel_Transfer.Controls.Add(this.lbl_EffectiveDate, 2, 9);
            this.tbPanel_Transfer.Controls.Add(this.lbl_EffectiveDateText, 3, 9);
            this.tbPanel_Transfer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPanel_Transfer.Location = new System.Drawing.Point(3, 3);
            this.tbPanel_Transfer.Name = "tbPanel_Transfer";
            this.tbPanel_Transfer.RowCount = 16;
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tbPanel_Transfer.Size = new System.Drawing.Size(569, 153);
            this.tbPanel_Transfer.TabIndex = 1;
            // 
            // lbl_Funding
            // 
            this.lbl_Funding.AutoSize = true;
            this.lbl_Funding.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Funding.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Funding.Location = new System.Drawing.Point(177, 203);
            this.lbl_Funding.Name = "lbl_Funding";
            this.lbl_Funding.Size = new System.Drawing.Size(65, 28);
            this.lbl_Funding.TabIndex = 21;
            this.lbl_Funding.Text = "资金额度：";
            this.lbl_Funding.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_Into_Money
            // 
            this.tbPanel_Transfer.SetColumnSpan(this.panel_Into_Money, 5);
            this.panel_Into_Money.Controls.Add(this.tableLayoutPanel_Into);
            this.panel_Into_Money.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Into_Money.Location = new System.Drawing.Point(0, 287);
            this.panel_Into_Money.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Into_Money.Name = "panel_Into_Money";
            this.panel_Into_Money.Size = new System.Drawing.Size(924, 58);
            this.panel_Into_Money.TabIndex = 7;
            // 
            // tableLayoutPanel_Into
            // 
            this.tableLayoutPanel_Into.ColumnCount = 5;
            this.tableLayoutPanel_Into.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tableLayoutPanel_Into.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel_Into.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel_Into.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel_Into.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Into.Controls.Add(this.lbl_Into_Bankname, 2, 0);
            this.tableLayoutPanel_Into.Controls.Add(this.lbl_Into_Account, 2, 1);
            this.tableLayoutPanel_Into.Controls.Add(this.txt_Into_Bankname, 3, 0);
            this.tableLayoutPanel_Into.Controls.Add(this.txt_Into_Account, 3, 1);
            this.tableLayoutPanel_Into.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Into.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Into.Name = "tableLayoutPanel_Into";
            this.tableLayoutPanel_Into.RowCount = 2;
            this.tableLayoutPanel_Into.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_Into.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_Into.Size = new System.Drawing.Size(924, 58);
            this.tableLayoutPanel_Into.TabIndex = 8;
            // 
            // lbl_Into_Bankname
            // 
            this.lbl_Into_Bankname.AutoSize = true;
            this.lbl_Into_Bankname.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Into_Bankname.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Into_Bankname.Location = new System.Drawing.Point(177, 0);
            this.lbl_Into_Bankname.Name = "lbl_Into_Bankname";
            this.lbl_Into_Bankname.Size = new System.Drawing.Size(65, 28);
            this.lbl_Into_Bankname.TabIndex = 32;
            this.lbl_Into_Bankname.Text = "入金银行：";
            this.lbl_Into_Bankname.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Into_Account
            // 
            this.lbl_Into_Account.AutoSize = true;
            this.lbl_Into_Account.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Into_Account.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Into_Account.Location = new System.Drawing.Point(177, 28);
            this.lbl_Into_Account.Name = "lbl_Into_Account";
            this.lbl_Into_Account.Size = new System.Drawing.Size(65, 30);
            this.lbl_Into_Account.TabIndex = 33;
            this.lbl_Into_Account.Text = "入金账户：";
            this.lbl_Into_Account.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Into_Bankname
            // 
            this.txt_Into_Bankname.AutoSelectDigit = false;
            this.txt_Into_Bankname.BackColor = System.Drawing.Color.Black;
            this.txt_Into_Bankname.BorderColor = System.Drawing.Color.Silver;
            this.txt_Into_Bankname.CanFuShu = false;
            this.tableLayoutPanel_Into.SetColumnSpan(this.txt_Into_Bankname, 2);
            this.txt_Into_Bankname.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Into_Bankname.isFocusedAutoTrimDot = false;
            this.txt_Into_Bankname.IsIntData = true;
            this.txt_Into_Bankname.IsLock = false;
            this.txt_Into_Bankname.Location = new System.Drawing.Point(245, 0);
            this.txt_Into_Bankname.Margin = new System.Windows.Forms.Padding(0);
            this.txt_Into_Bankname.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_Into_Bankname.MouseWheelChangeValue = false;
            this.txt_Into_Bankname.MultiLine = false;
            this.txt_Into_Bankname.Name = "txt_Into_Bankname";
            this.txt_Into_Bankname.needSelectAll = false;
            this.txt_Into_Bankname.PassworChar = '\0';
            this.txt_Into_Bankname.ReadOnly = false;
            this.txt_Into_Bankname.Size = new System.Drawing.Size(373, 26);
            this.txt_Into_Bankname.stockInfo = null;
            this.txt_Into_Bankname.TabIndex = 34;
            // 
            // txt_Into_Account
            // 
            this.txt_Into_Account.AutoSelectDigit = false;
            this.txt_Into_Account.BackColor = System.Drawing.Color.Black;
            this.txt_Into_Account.BorderColor = System.Drawing.Color.Silver;
            this.txt_Into_Account.CanFuShu = false;
            this.tableLayoutPanel_Into.SetColumnSpan(this.txt_Into_Account, 2);
            this.txt_Into_Account.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Into_Account.isFocusedAutoTrimDot = false;
            this.txt_Into_Account.IsIntData = true;
            this.txt_Into_Account.IsLock = false;
            this.txt_Into_Account.Location = new System.Drawing.Point(245, 28);
            this.txt_Into_Account.Margin = new System.Windows.Forms.Padding(0);
            this.txt_Into_Account.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_Into_Account.MouseWheelChangeValue = false;
            this.txt_Into_Account.MultiLine = false;
            this.txt_Into_Account.Name = "txt_Into_Account";
            this.txt_Into_Account.needSelectAll = false;
            this.txt_Into_Account.PassworChar = '\0';
            this.txt_Into_Account.ReadOnly = false;
            this.txt_Into_Account.Size = new System.Drawing.Size(373, 26);
            this.txt_Into_Account.stockInfo = null;
            this.txt_Into_Account.TabIndex = 35;
            // 
            // lbl_Categories
            // 
            this.lbl_Categories.AutoSize = true;
            this.lbl_Categories.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Categories.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Categories.Location = new System.Drawing.Point(177, 63);
            this.lbl_Categories.Name = "lbl_Categories";
            this.lbl_Categories.Size = new System.Drawing.Size(65, 28);
            this.lbl_Categories.TabIndex = 0;
            this.lbl_Categories.Text = "账户类别：";
            this.lbl_Categories.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Account
            // 
            this.label_Account.AutoSize = true;
            this.label_Account.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_Account.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Account.Location = new System.Drawing.Point(153, 119);
            this.label_Account.Name = "label_Account";
            this.label_Account.Size = new System.Drawing.Size(89, 28);
            this.label_Account.TabIndex = 2;
            this.label_Account.Text = "账户可取资金：";
            this.label_Account.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Currency
            // 
            this.lbl_Currency.AutoSize = true;
            this.lbl_Currency.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Currency.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Currency.Location = new System.Drawing.Point(177, 91);
            this.lbl_Currency.Name = "lbl_Currency";
            this.lbl_Currency.Size = new System.Drawing.Size(65, 28);
            this.lbl_Currency.TabIndex = 16;
            this.lbl_Currency.Text = "币种账户：";
            this.lbl_Currency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Uppercase
            // 
            this.lbl_Uppercase.AutoSize = true;
            this.lbl_Uppercase.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Uppercase.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Uppercase.Location = new System.Drawing.Point(189, 231);
            this.lbl_Uppercase.Name = "lbl_Uppercase";
            this.lbl_Uppercase.Size = new System.Drawing.Size(53, 28);
            this.lbl_Uppercase.TabIndex = 23;
            this.lbl_Uppercase.Text = "（大写）";
            this.lbl_Uppercase.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Uppercase.Visible = false;
            // 
            // lbl_Notes_Transfer
            // 
            this.lbl_Notes_Transfer.AutoSize = true;
            this.lbl_Notes_Transfer.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Notes_Transfer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Notes_Transfer.Location = new System.Drawing.Point(201, 434);
            this.lbl_Notes_Transfer.Name = "lbl_Notes_Transfer";
            this.lbl_Notes_Transfer.Size = new System.Drawing.Size(41, 56);
            this.lbl_Notes_Transfer.TabIndex = 29;
            this.lbl_Notes_Transfer.Text = "备注：";
            this.lbl_Notes_Transfer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_Out_Money
            // 
            this.tbPanel_Transfer.SetColumnSpan(this.panel_Out_Money, 5);
            this.panel_Out_Money.Controls.Add(this.tableLayoutPanel_Out);
            this.panel_Out_Money.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Out_Money.Location = new System.Drawing.Point(0, 345);
            this.panel_Out_Money.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Out_Money.Name = "panel_Out_Money";
            this.panel_Out_Money.Size = new System.Drawing.Size(924, 89);
            this.panel_Out_Money.TabIndex = 11;
            // 
            // tableLayoutPanel_Out
            // 
            this.tableLayoutPanel_Out.ColumnCount = 5;
            this.tableLayoutPanel_Out.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tableLayoutPanel_Out.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel_Out.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel_Out.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel_Out.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Out.Controls.Add(this.lbl_Out_Bankname, 2, 0);
            this.tableLayoutPanel_Out.Controls.Add(this.lbl_Out_Account, 2, 1);
            this.tableLayoutPanel_Out.Controls.Add(this.lbl_CustomerName, 2, 2);
            this.tableLayoutPanel_Out.Controls.Add(this.txt_Out_Bankname, 3, 0);
            this.tableLayoutPanel_Out.Controls.Add(this.txt_Out_Account, 3, 1);
            this.tableLayoutPanel_Out.Controls.Add(this.txt_CustomerName, 3, 2);
            this.tableLayoutPanel_Out.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Out.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Out.Name = "tableLayoutPanel_Out";
            this.tableLayoutPanel_Out.RowCount = 3;
            this.tableLayoutPanel_Out.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_Out.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_Out.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_Out.Size = new System.Drawing.Size(924, 89);
            this.tableLayoutPanel_Out.TabIndex = 12;
            // 
            // lbl_Out_Bankname
            // 
            this.lbl_Out_Bankname.AutoSize = true;
            this.lbl_Out_Bankname.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Out_Bankname.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Out_Bankname.Location = new System.Drawing.Point(177, 0);
            this.lbl_Out_Bankname.Name = "lbl_Out_Bankname";
            this.lbl_Out_Bankname.Size = new System.Drawing.Size(65, 28);
            this.lbl_Out_Bankname.TabIndex = 32;
            this.lbl_Out_Bankname.Text = "出金银行：";
            this.lbl_Out_Bankname.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Out_Account
            // 
            this.lbl_Out_Account.AutoSize = true;
            this.lbl_Out_Account.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Out_Account.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Out_Account.Location = new System.Drawing.Point(177, 28);
            this.lbl_Out_Account.Name = "lbl_Out_Account";
            this.lbl_Out_Account.Size = new System.Drawing.Size(65, 28);
            this.lbl_Out_Account.TabIndex = 33;
            this.lbl_Out_Account.Text = "出金账户：";
            this.lbl_Out_Account.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_CustomerName
            // 
            this.lbl_CustomerName.AutoSize = true;
            this.lbl_CustomerName.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_CustomerName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_CustomerName.Location = new System.Drawing.Point(153, 56);
            this.lbl_CustomerName.Name = "lbl_CustomerName";
            this.lbl_CustomerName.Size = new System.Drawing.Size(89, 33);
            this.lbl_CustomerName.TabIndex = 34;
            this.lbl_CustomerName.Text = "出金账户姓名：";
            this.lbl_CustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Out_Bankname
            // 
            this.txt_Out_Bankname.AutoSelectDigit = false;
            this.txt_Out_Bankname.BackColor = System.Drawing.Color.Black;
            this.txt_Out_Bankname.BorderColor = System.Drawing.Color.Silver;
            this.txt_Out_Bankname.CanFuShu = false;
            this.tableLayoutPanel_Out.SetColumnSpan(this.txt_Out_Bankname, 2);
            this.txt_Out_Bankname.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Out_Bankname.isFocusedAutoTrimDot = false;
            this.txt_Out_Bankname.IsIntData = true;
            this.txt_Out_Bankname.IsLock = false;
            this.txt_Out_Bankname.Location = new System.Drawing.Point(245, 0);
            this.txt_Out_Bankname.Margin = new System.Windows.Forms.Padding(0);
            this.txt_Out_Bankname.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_Out_Bankname.MouseWheelChangeValue = false;
            this.txt_Out_Bankname.MultiLine = false;
            this.txt_Out_Bankname.Name = "txt_Out_Bankname";
            this.txt_Out_Bankname.needSelectAll = false;
            this.txt_Out_Bankname.PassworChar = '\0';
            this.txt_Out_Bankname.ReadOnly = false;
            this.txt_Out_Bankname.Size = new System.Drawing.Size(373, 26);
            this.txt_Out_Bankname.stockInfo = null;
            this.txt_Out_Bankname.TabIndex = 35;
            // 
            // txt_Out_Account
            // 
            this.txt_Out_Account.AutoSelectDigit = false;
            this.txt_Out_Account.BackColor = System.Drawing.Color.Black;
            this.txt_Out_Account.BorderColor = System.Drawing.Color.Silver;
            this.txt_Out_Account.CanFuShu = false;
            this.tableLayoutPanel_Out.SetColumnSpan(this.txt_Out_Account, 2);
            this.txt_Out_Account.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Out_Account.isFocusedAutoTrimDot = false;
            this.txt_Out_Account.IsIntData = true;
            this.txt_Out_Account.IsLock = false;
            this.txt_Out_Account.Location = new System.Drawing.Point(245, 28);
            this.txt_Out_Account.Margin = new System.Windows.Forms.Padding(0);
            this.txt_Out_Account.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_Out_Account.MouseWheelChangeValue = false;
            this.txt_Out_Account.MultiLine = false;
            this.txt_Out_Account.Name = "txt_Out_Account";
            this.txt_Out_Account.needSelectAll = false;
            this.txt_Out_Account.PassworChar = '\0';
            this.txt_Out_Account.ReadOnly = false;
            this.txt_Out_Account.Size = new System.Drawing.Size(373, 26);
            this.txt_Out_Account.stockInfo = null;
            this.txt_Out_Account.TabIndex = 36;
            // 
            // txt_CustomerName
            // 
            this.txt_CustomerName.AutoSelectDigit = false;
            this.txt_CustomerName.BackColor = System.Drawing.Color.Black;
            this.txt_CustomerName.BorderColor = System.Drawing.Color.Silver;
            this.txt_CustomerName.CanFuShu = false;
            this.txt_CustomerName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_CustomerName.isFocusedAutoTrimDot = false;
            this.txt_CustomerName.IsIntData = true;
            this.txt_CustomerName.IsLock = false;
            this.txt_CustomerName.Location = new System.Drawing.Point(245, 56);
            this.txt_CustomerName.Margin = new System.Windows.Forms.Padding(0);
            this.txt_CustomerName.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_CustomerName.MouseWheelChangeValue = false;
            this.txt_CustomerName.MultiLine = false;
            this.txt_CustomerName.Name = "txt_CustomerName";
            this.txt_CustomerName.needSelectAll = false;
            this.txt_CustomerName.PassworChar = '\0';
            this.txt_CustomerName.ReadOnly = false;
            this.txt_CustomerName.Size = new System.Drawing.Size(140, 26);
            this.txt_CustomerName.stockInfo = null;
            this.txt_CustomerName.TabIndex = 37;
            // 
            // panel_btn_transfer
            // 
            this.tbPanel_Transfer.SetColumnSpan(this.panel_btn_transfer, 5);
            this.panel_btn_transfer.Controls.Add(this.btn_Application_Transfer_Out);
            this.panel_btn_transfer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_btn_transfer.Location = new System.Drawing.Point(3, 502);
            this.panel_btn_transfer.Name = "panel_btn_transfer";
            this.panel_btn_transfer.Size = new System.Drawing.Size(918, 41);
            this.panel_btn_transfer.TabIndex = 20;
            // 
            // btn_Application_Transfer_Out
            // 
            this.btn_Application_Transfer_Out.alpha = 255;
            this.btn_Application_Transfer_Out.arc = 2;
            this.btn_Application_Transfer_Out.BorderColor = System.Drawing.Color.Silver;
            this.btn_Application_Transfer_Out.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Application_Transfer_Out.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_Application_Transfer_Out.Location = new System.Drawing.Point(292, 5);
            this.btn_Application_Transfer_Out.Name = "btn_Application_Transfer_Out";
            this.btn_Application_Transfer_Out.needDrawXuXian = false;
            this.btn_Application_Transfer_Out.Size = new System.Drawing.Size(87, 35);
            this.btn_Application_Transfer_Out.TabIndex = 0;
            this.btn_Application_Transfer_Out.Text = "转账申请";
            this.btn_Application_Transfer_Out.UseVisualStyleBackColor = true;
            // 
            // label_transferMsg
            // 
            this.label_transferMsg.AutoSize = true;
            this.tbPanel_Transfer.SetColumnSpan(this.label_transferMsg, 7);
            this.label_transferMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_transferMsg.ForeColor = System.Drawing.Color.Red;
            this.label_transferMsg.Location = new System.Drawing.Point(3, 0);
            this.label_transferMsg.Name = "label_transferMsg";
            this.label_transferMsg.Size = new System.Drawing.Size(918, 35);
            this.label_transferMsg.TabIndex = 33;
            this.label_transferMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmb_Currency
            // 
            this.cmb_Currency.arc = 4;
            this.cmb_Currency.BackColor = System.Drawing.Color.White;
            this.cmb_Currency.Color1 = System.Drawing.Color.White;
            this.cmb_Currency.Color2 = System.Drawing.Color.Gainsboro;
            this.cmb_Currency.Color3 = System.Drawing.Color.White;
            this.cmb_Currency.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmb_Currency.ColorBorder = System.Drawing.Color.White;
            this.cmb_Currency.ColorDropButton = System.Drawing.Color.White;
            this.cmb_Currency.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmb_Currency.DropDownHeight = 200;
            this.cmb_Currency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Currency.DropDownWidth = 213;
            this.cmb_Currency.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_Currency.IsDroppedDown = false;
            this.cmb_Currency.Location = new System.Drawing.Point(245, 91);
            this.cmb_Currency.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_Currency.MaxDropDownItems = 8;
            this.cmb_Currency.Name = "cmb_Currency";
            this.cmb_Currency.ReadOnly = false;
            this.cmb_Currency.SelectedIndex = -1;
            this.cmb_Currency.SelectedItem = null;
            this.cmb_Currency.Size = new System.Drawing.Size(213, 26);
            this.cmb_Currency.Soreted = false;
            this.cmb_Currency.TabIndex = 36;
            // 
            // txt_Funding
            // 
            this.txt_Funding.AutoSelectDigit = false;
            this.txt_Funding.BackColor = System.Drawing.Color.Black;
            this.txt_Funding.BorderColor = System.Drawing.Color.Silver;
            this.txt_Funding.CanFuShu = false;
            this.txt_Funding.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Funding.isFocusedAutoTrimDot = false;
            this.txt_Funding.IsIntData = true;
            this.txt_Funding.IsLock = false;
            this.txt_Funding.Location = new System.Drawing.Point(245, 203);
            this.txt_Funding.Margin = new System.Windows.Forms.Padding(0);
            this.txt_Funding.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_Funding.MouseWheelChangeValue = false;
            this.txt_Funding.MultiLine = false;
            this.txt_Funding.Name = "txt_Funding";
            this.txt_Funding.needSelectAll = false;
            this.txt_Funding.PassworChar = '\0';
            this.txt_Funding.ReadOnly = false;
            this.txt_Funding.Size = new System.Drawing.Size(213, 26);
            this.txt_Funding.stockInfo = null;
            this.txt_Funding.TabIndex = 38;
            // 
            // txt_Notes_Transfer
            // 
            this.txt_Notes_Transfer.AutoSelectDigit = false;
            this.txt_Notes_Transfer.BackColor = System.Drawing.Color.Black;
            this.txt_Notes_Transfer.BorderColor = System.Drawing.Color.Silver;
            this.txt_Notes_Transfer.CanFuShu = false;
            this.tbPanel_Transfer.SetColumnSpan(this.txt_Notes_Transfer, 2);
            this.txt_Notes_Transfer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Notes_Transfer.isFocusedAutoTrimDot = false;
            this.txt_Notes_Transfer.IsIntData = true;
            this.txt_Notes_Transfer.IsLock = false;
            this.txt_Notes_Transfer.Location = new System.Drawing.Point(245, 434);
            this.txt_Notes_Transfer.Margin = new System.Windows.Forms.Padding(0);
            this.txt_Notes_Transfer.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_Notes_Transfer.MouseWheelChangeValue = false;
            this.txt_Notes_Transfer.MultiLine = true;
            this.txt_Notes_Transfer.Name = "txt_Notes_Transfer";
            this.txt_Notes_Transfer.needSelectAll = false;
            this.txt_Notes_Transfer.PassworChar = '\0';
            this.txt_Notes_Transfer.ReadOnly = false;
            this.tbPanel_Transfer.SetRowSpan(this.txt_Notes_Transfer, 2);
            this.txt_Notes_Transfer.Size = new System.Drawing.Size(373, 56);
            this.txt_Notes_Transfer.stockInfo = null;
            this.txt_Notes_Transfer.TabIndex = 40;
            // 
            // lbl_TransferType
            // 
            this.lbl_TransferType.AutoSize = true;
            this.lbl_TransferType.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_TransferType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_TransferType.Location = new System.Drawing.Point(177, 35);
            this.lbl_TransferType.Name = "lbl_TransferType";
            this.lbl_TransferType.Size = new System.Drawing.Size(65, 28);
            this.lbl_TransferType.TabIndex = 11;
            this.lbl_TransferType.Text = "转账类型：";
            this.lbl_TransferType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_TransferType
            // 
            this.panel_TransferType.BorderColor = System.Drawing.Color.Silver;
            this.panel_TransferType.BorderWidth = 2;
            this.panel_TransferType.Controls.Add(this.rdo_BOCTransfer);
            this.panel_TransferType.Controls.Add(this.rdo_Transfer);
            this.panel_TransferType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_TransferType.DownBorderFlag = false;
            this.panel_TransferType.LeftBorderFlag = false;
            this.panel_TransferType.Location = new System.Drawing.Point(245, 35);
            this.panel_TransferType.Margin = new System.Windows.Forms.Padding(0);
            this.panel_TransferType.Name = "panel_TransferType";
            this.panel_TransferType.RightBorderFlag = false;
            this.panel_TransferType.Size = new System.Drawing.Size(233, 28);
            this.panel_TransferType.TabIndex = 41;
            this.panel_TransferType.UpBorderFlag = false;
            // 
            // rdo_BOCTransfer
            // 
            this.rdo_BOCTransfer.AutoSize = true;
            this.rdo_BOCTransfer.Enabled = false;
            this.rdo_BOCTransfer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdo_BOCTransfer.Location = new System.Drawing.Point(131, 0);
            this.rdo_BOCTransfer.Name = "rdo_BOCTransfer";
            this.rdo_BOCTransfer.ReadOnly = false;
            this.rdo_BOCTransfer.Size = new System.Drawing.Size(71, 16);
            this.rdo_BOCTransfer.TabIndex = 1;
            this.rdo_BOCTransfer.Text = "中银转帐";
            this.rdo_BOCTransfer.UseVisualStyleBackColor = true;
            // 
            // rdo_Transfer
            // 
            this.rdo_Transfer.AutoSize = true;
            this.rdo_Transfer.Checked = true;
            this.rdo_Transfer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdo_Transfer.Location = new System.Drawing.Point(5, 0);
            this.rdo_Transfer.Margin = new System.Windows.Forms.Padding(0);
            this.rdo_Transfer.Name = "rdo_Transfer";
            this.rdo_Transfer.ReadOnly = false;
            this.rdo_Transfer.Size = new System.Drawing.Size(71, 16);
            this.rdo_Transfer.TabIndex = 0;
            this.rdo_Transfer.TabStop = true;
            this.rdo_Transfer.Text = "转帐申请";
            this.rdo_Transfer.UseVisualStyleBackColor = true;
            // 
            // lbl_Out_Funding
            // 
            this.lbl_Out_Funding.AutoSize = true;
            this.lbl_Out_Funding.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Out_Funding.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Out_Funding.Location = new System.Drawing.Point(481, 203);
            this.lbl_Out_Funding.Name = "lbl_Out_Funding";
            this.lbl_Out_Funding.Size = new System.Drawing.Size(0, 28);
            this.lbl_Out_Funding.TabIndex = 42;
            this.lbl_Out_Funding.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_Uppercase
            // 
            this.txt_Uppercase.AutoSelectDigit = false;
            this.txt_Uppercase.BackColor = System.Drawing.Color.Black;
            this.txt_Uppercase.BorderColor = System.Drawing.Color.Silver;
            this.txt_Uppercase.CanFuShu = false;
            this.tbPanel_Transfer.SetColumnSpan(this.txt_Uppercase, 2);
            this.txt_Uppercase.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Uppercase.isFocusedAutoTrimDot = false;
            this.txt_Uppercase.IsIntData = true;
            this.txt_Uppercase.IsLock = false;
            this.txt_Uppercase.Location = new System.Drawing.Point(0, 35);
            this.txt_Uppercase.Margin = new System.Windows.Forms.Padding(0);
            this.txt_Uppercase.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_Uppercase.MouseWheelChangeValue = false;
            this.txt_Uppercase.MultiLine = false;
            this.txt_Uppercase.Name = "txt_Uppercase";
            this.txt_Uppercase.needSelectAll = false;
            this.txt_Uppercase.PassworChar = '\0';
            this.txt_Uppercase.ReadOnly = true;
            this.txt_Uppercase.Size = new System.Drawing.Size(105, 26);
            this.txt_Uppercase.stockInfo = null;
            this.txt_Uppercase.TabIndex = 39;
            this.txt_Uppercase.Visible = false;
            // 
            // lbl_Out_Uppercase
            // 
            this.lbl_Out_Uppercase.AutoSize = true;
            this.tbPanel_Transfer.SetColumnSpan(this.lbl_Out_Uppercase, 2);
            this.lbl_Out_Uppercase.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Out_Uppercase.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Out_Uppercase.Location = new System.Drawing.Point(248, 231);
            this.lbl_Out_Uppercase.Name = "lbl_Out_Uppercase";
            this.lbl_Out_Uppercase.Size = new System.Drawing.Size(41, 28);
            this.lbl_Out_Uppercase.TabIndex = 43;
            this.lbl_Out_Uppercase.Text = "label1";
            this.lbl_Out_Uppercase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MONEY_BOC_INMETHOD_Type
            // 
            this.MONEY_BOC_INMETHOD_Type.arc = 4;
            this.MONEY_BOC_INMETHOD_Type.BackColor = System.Drawing.Color.White;
            this.MONEY_BOC_INMETHOD_Type.Color1 = System.Drawing.Color.White;
            this.MONEY_BOC_INMETHOD_Type.Color2 = System.Drawing.Color.Gainsboro;
            this.MONEY_BOC_INMETHOD_Type.Color3 = System.Drawing.Color.White;
            this.MONEY_BOC_INMETHOD_Type.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.MONEY_BOC_INMETHOD_Type.ColorBorder = System.Drawing.Color.White;
            this.MONEY_BOC_INMETHOD_Type.ColorDropButton = System.Drawing.Color.White;
            this.MONEY_BOC_INMETHOD_Type.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.MONEY_BOC_INMETHOD_Type.DropDownHeight = 200;
            this.MONEY_BOC_INMETHOD_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MONEY_BOC_INMETHOD_Type.DropDownWidth = 213;
            this.MONEY_BOC_INMETHOD_Type.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MONEY_BOC_INMETHOD_Type.IsDroppedDown = false;
            this.MONEY_BOC_INMETHOD_Type.Location = new System.Drawing.Point(245, 175);
            this.MONEY_BOC_INMETHOD_Type.Margin = new System.Windows.Forms.Padding(0);
            this.MONEY_BOC_INMETHOD_Type.MaxDropDownItems = 8;
            this.MONEY_BOC_INMETHOD_Type.Name = "MONEY_BOC_INMETHOD_Type";
            this.MONEY_BOC_INMETHOD_Type.ReadOnly = false;
            this.MONEY_BOC_INMETHOD_Type.SelectedIndex = -1;
            this.MONEY_BOC_INMETHOD_Type.SelectedItem = null;
            this.MONEY_BOC_INMETHOD_Type.Size = new System.Drawing.Size(213, 26);
            this.MONEY_BOC_INMETHOD_Type.Soreted = false;
            this.MONEY_BOC_INMETHOD_Type.TabIndex = 44;
            // 
            // lbl_BankCard
            // 
            this.lbl_BankCard.AutoSize = true;
            this.lbl_BankCard.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_BankCard.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_BankCard.Location = new System.Drawing.Point(189, 147);
            this.lbl_BankCard.Name = "lbl_BankCard";
            this.lbl_BankCard.Size = new System.Drawing.Size(53, 28);
            this.lbl_BankCard.TabIndex = 46;
            this.lbl_BankCard.Text = "银行卡：";
            this.lbl_BankCard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_OutTransferType
            // 
            this.lbl_OutTransferType.AutoSize = true;
            this.lbl_OutTransferType.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_OutTransferType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_OutTransferType.Location = new System.Drawing.Point(177, 175);
            this.lbl_OutTransferType.Name = "lbl_OutTransferType";
            this.lbl_OutTransferType.Size = new System.Drawing.Size(65, 28);
            this.lbl_OutTransferType.TabIndex = 47;
            this.lbl_OutTransferType.Text = "转帐方式：";
            this.lbl_OutTransferType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmb_Bank
            // 
            this.cmb_Bank.arc = 4;
            this.cmb_Bank.BackColor = System.Drawing.Color.White;
            this.cmb_Bank.Color1 = System.Drawing.Color.White;
            this.cmb_Bank.Color2 = System.Drawing.Color.Gainsboro;
            this.cmb_Bank.Color3 = System.Drawing.Color.White;
            this.cmb_Bank.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmb_Bank.ColorBorder = System.Drawing.Color.White;
            this.cmb_Bank.ColorDropButton = System.Drawing.Color.White;
            this.cmb_Bank.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmb_Bank.DropDownHeight = 200;
            this.cmb_Bank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Bank.DropDownWidth = 213;
            this.cmb_Bank.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_Bank.IsDroppedDown = false;
            this.cmb_Bank.Location = new System.Drawing.Point(245, 147);
            this.cmb_Bank.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_Bank.MaxDropDownItems = 8;
            this.cmb_Bank.Name = "cmb_Bank";
            this.cmb_Bank.ReadOnly = false;
            this.cmb_Bank.SelectedIndex = -1;
            this.cmb_Bank.SelectedItem = null;
            this.cmb_Bank.Size = new System.Drawing.Size(213, 26);
            this.cmb_Bank.Soreted = false;
            this.cmb_Bank.TabIndex = 45;
            // 
            // txt_Account
            // 
            this.txt_Account.AutoSelectDigit = false;
            this.txt_Account.BackColor = System.Drawing.Color.Black;
            this.txt_Account.BorderColor = System.Drawing.Color.Silver;
            this.txt_Account.CanFuShu = false;
            this.txt_Account.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Account.isFocusedAutoTrimDot = false;
            this.txt_Account.IsIntData = true;
            this.txt_Account.IsLock = false;
            this.txt_Account.Location = new System.Drawing.Point(478, 35);
            this.txt_Account.Margin = new System.Windows.Forms.Padding(0);
            this.txt_Account.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_Account.MouseWheelChangeValue = false;
            this.txt_Account.MultiLine = false;
            this.txt_Account.Name = "txt_Account";
            this.txt_Account.needSelectAll = false;
            this.txt_Account.PassworChar = '\0';
            this.txt_Account.ReadOnly = true;
            this.txt_Account.Size = new System.Drawing.Size(213, 26);
            this.txt_Account.stockInfo = null;
            this.txt_Account.TabIndex = 37;
            this.txt_Account.Visible = false;
            // 
            // panel_BankCardEdit
            // 
            this.panel_BankCardEdit.BorderColor = System.Drawing.Color.Silver;
            this.panel_BankCardEdit.BorderWidth = 1;
            this.panel_BankCardEdit.Controls.Add(this.linkRemoveBankCard);
            this.panel_BankCardEdit.Controls.Add(this.link_AddBankCard);
            this.panel_BankCardEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_BankCardEdit.DownBorderFlag = false;
            this.panel_BankCardEdit.LeftBorderFlag = false;
            this.panel_BankCardEdit.Location = new System.Drawing.Point(478, 147);
            this.panel_BankCardEdit.Margin = new System.Windows.Forms.Padding(0);
            this.panel_BankCardEdit.Name = "panel_BankCardEdit";
            this.panel_BankCardEdit.RightBorderFlag = false;
            this.panel_BankCardEdit.Size = new System.Drawing.Size(446, 28);
            this.panel_BankCardEdit.TabIndex = 48;
            this.panel_BankCardEdit.UpBorderFlag = false;
            // 
            // linkRemoveBankCard
            // 
            this.linkRemoveBankCard.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(175)))), ((int)(((byte)(197)))));
            this.linkRemoveBankCard.BackColor = System.Drawing.SystemColors.Control;
            this.linkRemoveBankCard.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(175)))), ((int)(((byte)(197)))));
            this.linkRemoveBankCard.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(175)))), ((int)(((byte)(197)))));
            this.linkRemoveBankCard.Location = new System.Drawing.Point(52, 0);
            this.linkRemoveBankCard.Margin = new System.Windows.Forms.Padding(35, 0, 3, 0);
            this.linkRemoveBankCard.Name = "linkRemoveBankCard";
            this.linkRemoveBankCard.Size = new System.Drawing.Size(28, 28);
            this.linkRemoveBankCard.TabIndex = 8;
            // 
            // link_AddBankCard
            // 
            this.link_AddBankCard.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(175)))), ((int)(((byte)(197)))));
            this.link_AddBankCard.BackColor = System.Drawing.SystemColors.Control;
            this.link_AddBankCard.Dock = System.Windows.Forms.DockStyle.Left;
            this.link_AddBankCard.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(175)))), ((int)(((byte)(197)))));
            this.link_AddBankCard.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(175)))), ((int)(((byte)(197)))));
            this.link_AddBankCard.Location = new System.Drawing.Point(0, 0);
            this.link_AddBankCard.Name = "link_AddBankCard";
            this.link_AddBankCard.Size = new System.Drawing.Size(28, 28);
            this.link_AddBankCard.TabIndex = 7;
            // 
            // lbl_EffectiveDate
            // 
            this.lbl_EffectiveDate.AutoSize = true;
            this.lbl_EffectiveDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_EffectiveDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_EffectiveDate.Location = new System.Drawing.Point(177, 259);
            this.lbl_EffectiveDate.Name = "lbl_EffectiveDate";
            this.lbl_EffectiveDate.Size = new System.Drawing.Size(65, 28);
            this.lbl_EffectiveDate.TabIndex = 49;
            this.lbl_EffectiveDate.Text = "生效日期：";
            this.lbl_EffectiveDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_EffectiveDateText
            // 
            this.lbl_EffectiveDateText.AutoSize = true;
            this.tbPanel_Transfer.SetColumnSpan(this.lbl_EffectiveDateText, 2);
            this.lbl_EffectiveDateText.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_EffectiveDateText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_EffectiveDateText.Location = new System.Drawing.Point(248, 259);
            this.lbl_EffectiveDateText.Name = "lbl_EffectiveDateText";
            this.lbl_EffectiveDateText.Size = new System.Drawing.Size(0, 28);
            this.lbl_EffectiveDateText.TabIndex = 50;
            this.lbl_EffectiveDateText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControl_moneyList
            // 
            this.tabControl_moneyList.Controls.Add(this.tabPage_futures);
            this.tabControl_moneyList.Controls.Add(this.tabPage_stockHK);
            this.tabControl_moneyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_moneyList.Location = new System.Drawing.Point(0, 0);
            this.tabControl_moneyList.Name = "tabControl_moneyList";
            this.tabControl_moneyList.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.tabPage_futures,
            this.tabPage_stockHK});
            this.tabControl_moneyList.SelectedPage = this.tabPage_futures;
            this.tabControl_moneyList.Size = new System.Drawing.Size(885, 368);
            this.tabControl_moneyList.TabIndex = 41;
            this.tabControl_moneyList.Text = "navigationFrame1";
            this.tabControl_moneyList.TransitionAnimationProperties.FrameInterval = 10;
            // 
            // tabPage_futures
            // 
            this.tabPage_futures.AutoSize = true;
            this.tabPage_futures.Caption = "tabPage_futures";
            this.tabPage_futures.Controls.Add(this.tableLayoutPanel1);
            this.tabPage_futures.Name = "tabPage_futures";
            this.tabPage_futures.Size = new System.Drawing.Size(885, 368);
            // 
            // tabPage_stockHK
            // 
            this.tabPage_stockHK.Caption = "tabPage_stockHK";
            this.tabPage_stockHK.Controls.Add(this.tableLayoutPanel3);
            this.tabPage_stockHK.Name = "tabPage_stockHK";
            this.tabPage_stockHK.Size = new System.Drawing.Size(885, 368);
            // 
            // FormStockMoney
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(885, 368);
            this.Controls.Add(this.tabControl_moneyList);
            this.Controls.Add(this.cmbTransferType_Transfer);
            this.Controls.Add(this.tabControl_MoneyApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStockMoney";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "出入金管理";
            this.UseCustomerStyle = false;
            this.Load += new System.EventHandler(this.FormStockMoney_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMoneyApply_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Moneytlist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGridView_Moneytlist)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_Currency_New.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBoxBack1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoney.Properties)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_moneyListStockHK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGridView_moneyListStockHK)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_stock_biType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_stockNotes_Transfer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_stock_Money.Properties)).EndInit();
            this.tabControl_MoneyApply.ResumeLayout(false);
            this.tabPage_transfer.ResumeLayout(false);
            this.tbPanel_Transfer.ResumeLayout(false);
            this.tbPanel_Transfer.PerformLayout();
            this.panel_Into_Money.ResumeLayout(false);
            this.tableLayoutPanel_Into.ResumeLayout(false);
            this.tableLayoutPanel_Into.PerformLayout();
            this.panel_Out_Money.ResumeLayout(false);
            this.tableLayoutPanel_Out.ResumeLayout(false);
            this.tableLayoutPanel_Out.PerformLayout();
            this.panel_btn_transfer.ResumeLayout(false);
            this.panel_TransferType.ResumeLayout(false);
            this.panel_TransferType.PerformLayout();
            this.panel_BankCardEdit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_moneyList)).EndInit();
            this.tabControl_moneyList.ResumeLayout(false);
            this.tabControl_moneyList.PerformLayout();
            this.tabPage_futures.ResumeLayout(false);
            this.tabPage_stockHK.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
