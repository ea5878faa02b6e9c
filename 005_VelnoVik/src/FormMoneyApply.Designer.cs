using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using VelnoVik.Tractor;
namespace VelnoVik
{
    public partial class FormMoneyApply : DummyDoc, FormInterface
    {
        #region 控件
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabPage_moneyList = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_moneyList = new System.Windows.Forms.TableLayoutPanel();
            this.panel_List = new System.Windows.Forms.Panel();
            this.tabControl_moneyList = new BaseLib.TabControlEx();
            this.tabPage_futures = new System.Windows.Forms.TabPage();
            this.dataGridView_Moneytlist = new BaseLib.DoubleBufferDataGridView();
            this.tabPage_stockHK = new System.Windows.Forms.TabPage();
            this.dataGridView_moneyListStockHK = new BaseLib.DoubleBufferDataGridView();
            this.panel_btn_moneyList = new System.Windows.Forms.Panel();
            this.btn_refresh = new BaseLib.ZDButton();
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
            this.cmbCategories_transfer = new BaseLib.ZDComboBox();
            this.cmbTransferType_Transfer = new BaseLib.ZDComboBox();
            this.tabPage_exchange = new System.Windows.Forms.TabPage();
            this.tbPanel_exchange = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_buy_currencyAccount = new System.Windows.Forms.Label();
            this.lbl_sell_currencyAccount = new System.Windows.Forms.Label();
            this.lbl_buy_categories = new System.Windows.Forms.Label();
            this.lbl_sell_categories = new System.Windows.Forms.Label();
            this.label_exchangeMsg = new System.Windows.Forms.Label();
            this.lbl_FundingLine = new System.Windows.Forms.Label();
            this.lbl_sell_availablefunds = new System.Windows.Forms.Label();
            this.panel_btn_exchange = new System.Windows.Forms.Panel();
            this.btn_Application_Exchange = new BaseLib.ZDButton();
            this.lbl_Uppercase_Exchange = new System.Windows.Forms.Label();
            this.lbl_Notes_Exchange = new System.Windows.Forms.Label();
            this.cmbCategories_buy = new BaseLib.ZDComboBox();
            this.cmb_buy_currencyAccount = new BaseLib.ZDComboBox();
            this.txt_FundingLine = new BaseLib.ZDTextBoxTouMing();
            this.txt_sell_availablefunds = new BaseLib.ZDTextBoxTouMing();
            this.txt_Uppercase_Exchange = new BaseLib.ZDTextBoxTouMing();
            this.txt_Notes_Exchange = new BaseLib.ZDTextBoxTouMing();
            this.cmbCategories_sell = new BaseLib.ZDComboBox();
            this.cmb_sell_currencyAccount = new BaseLib.ZDComboBox();
            this.tabPage_transferAccount = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_transferA = new System.Windows.Forms.TableLayoutPanel();
            this.txt_Notes_transferA = new BaseLib.ZDTextBoxBack();
            this.lbl_Account_intoTransferA = new System.Windows.Forms.Label();
            this.lbl_Account_outTransferA = new System.Windows.Forms.Label();
            this.lbl_type_intoTransferA = new System.Windows.Forms.Label();
            this.lbl_type_outTransferA = new System.Windows.Forms.Label();
            this.lbl_transferAMsg = new System.Windows.Forms.Label();
            this.lbl_Into_zijin = new System.Windows.Forms.Label();
            this.lbl_out_zijin = new System.Windows.Forms.Label();
            this.panel_btn_transferA = new System.Windows.Forms.Panel();
            this.btn_Application_transferA = new BaseLib.ZDButton();
            this.lbl_Uppercase_transferA = new System.Windows.Forms.Label();
            this.lbl_Notes_transferA = new System.Windows.Forms.Label();
            this.cmbCategories_intoTransferA = new BaseLib.ZDComboBox();
            this.cmb_Account_intoTransferA = new BaseLib.ZDComboBox();
            this.txt_Into_zijin = new BaseLib.ZDTextBoxBack();
            this.cmb_Account_outTransferA = new BaseLib.ZDComboBox();
            this.lbl_type_outTransferAValue = new System.Windows.Forms.Label();
            this.lbl_zijinUpper = new System.Windows.Forms.Label();
            this.txt_out_zijin = new BaseLib.ZDTextBoxBack();
            this.lbl_out_zijinValue = new System.Windows.Forms.Label();
            this.txt_Uppercase_transferA = new BaseLib.ZDTextBoxBack();
            this.cmbCategories_outTransferA = new BaseLib.ZDComboBox();
            this.tabControl_MoneyApply = new BaseLib.TabControlEx();
            this.tabPage_IntoGold = new System.Windows.Forms.TabPage();
            this.tbPanel_IntoGold = new System.Windows.Forms.TableLayoutPanel();
            this.label_inTransferMsg = new System.Windows.Forms.Label();
            this.lbl_InCurrency = new System.Windows.Forms.Label();
            this.cmb_IntoGoldCurrency = new BaseLib.ZDComboBox();
            this.lbl_InFunding = new System.Windows.Forms.Label();
            this.txt_IntoGold = new BaseLib.ZDTextBoxBack();
            this.lbl_InNotes_Transfer = new System.Windows.Forms.Label();
            this.txt_InNotes_Transfer = new BaseLib.ZDTextBoxBack();
            this.btn_Application_Transfer_In = new BaseLib.ZDButton();
            this.lbl_In_Uppercase = new System.Windows.Forms.Label();
            this.lbl_InCategories = new System.Windows.Forms.Label();
            this.tabPage_moneyList.SuspendLayout();
            this.tableLayoutPanel_moneyList.SuspendLayout();
            this.panel_List.SuspendLayout();
            this.tabControl_moneyList.SuspendLayout();
            this.tabPage_futures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Moneytlist)).BeginInit();
            this.tabPage_stockHK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_moneyListStockHK)).BeginInit();
            this.panel_btn_moneyList.SuspendLayout();
            this.tabPage_transfer.SuspendLayout();
            this.tbPanel_Transfer.SuspendLayout();
            this.panel_Into_Money.SuspendLayout();
            this.tableLayoutPanel_Into.SuspendLayout();
            this.panel_Out_Money.SuspendLayout();
            this.tableLayoutPanel_Out.SuspendLayout();
            this.panel_btn_transfer.SuspendLayout();
            this.panel_TransferType.SuspendLayout();
            this.panel_BankCardEdit.SuspendLayout();
            this.tabPage_exchange.SuspendLayout();
            this.tbPanel_exchange.SuspendLayout();
            this.panel_btn_exchange.SuspendLayout();
            this.tabPage_transferAccount.SuspendLayout();
            this.tableLayoutPanel_transferA.SuspendLayout();
            this.panel_btn_transferA.SuspendLayout();
            this.tabControl_MoneyApply.SuspendLayout();
            this.tabPage_IntoGold.SuspendLayout();
            this.tbPanel_IntoGold.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage_moneyList
            // 
            this.tabPage_moneyList.Controls.Add(this.tableLayoutPanel_moneyList);
            this.tabPage_moneyList.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_moneyList.Location = new System.Drawing.Point(1, 25);
            this.tabPage_moneyList.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_moneyList.Name = "tabPage_moneyList";
            this.tabPage_moneyList.Size = new System.Drawing.Size(672, 407);
            this.tabPage_moneyList.TabIndex = 0;
            this.tabPage_moneyList.Text = "出入金一览";
            this.tabPage_moneyList.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_moneyList
            // 
            this.tableLayoutPanel_moneyList.ColumnCount = 1;
            this.tableLayoutPanel_moneyList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_moneyList.Controls.Add(this.panel_List, 0, 0);
            this.tableLayoutPanel_moneyList.Controls.Add(this.panel_btn_moneyList, 0, 1);
            this.tableLayoutPanel_moneyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_moneyList.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_moneyList.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_moneyList.Name = "tableLayoutPanel_moneyList";
            this.tableLayoutPanel_moneyList.RowCount = 2;
            this.tableLayoutPanel_moneyList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_moneyList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel_moneyList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_moneyList.Size = new System.Drawing.Size(672, 407);
            this.tableLayoutPanel_moneyList.TabIndex = 2;
            // 
            // panel_List
            // 
            this.panel_List.Controls.Add(this.tabControl_moneyList);
            this.panel_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_List.Location = new System.Drawing.Point(0, 0);
            this.panel_List.Margin = new System.Windows.Forms.Padding(0);
            this.panel_List.Name = "panel_List";
            this.panel_List.Size = new System.Drawing.Size(672, 362);
            this.panel_List.TabIndex = 0;
            // 
            // tabControl_moneyList
            // 
            this.tabControl_moneyList.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tabControl_moneyList.BackColor = System.Drawing.Color.Black;
            this.tabControl_moneyList.BaseColor = System.Drawing.Color.Black;
            this.tabControl_moneyList.Border = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_moneyList.Controls.Add(this.tabPage_futures);
            this.tabControl_moneyList.Controls.Add(this.tabPage_stockHK);
            this.tabControl_moneyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_moneyList.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl_moneyList.IsDelayRefresh = false;
            this.tabControl_moneyList.Location = new System.Drawing.Point(0, 0);
            this.tabControl_moneyList.MouseWheelSwitch = false;
            this.tabControl_moneyList.Name = "tabControl_moneyList";
            this.tabControl_moneyList.SelectedIndex = 0;
            this.tabControl_moneyList.Size = new System.Drawing.Size(672, 362);
            this.tabControl_moneyList.TabIndex = 3;
            this.tabControl_moneyList.SelectedIndexChanged += new System.EventHandler(this.tabControl_moneyList_SelectedIndexChanged);
            // 
            // tabPage_futures
            // 
            this.tabPage_futures.Controls.Add(this.dataGridView_Moneytlist);
            this.tabPage_futures.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_futures.Location = new System.Drawing.Point(1, 25);
            this.tabPage_futures.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_futures.Name = "tabPage_futures";
            this.tabPage_futures.Size = new System.Drawing.Size(670, 336);
            this.tabPage_futures.TabIndex = 0;
            this.tabPage_futures.Text = "期货";
            this.tabPage_futures.UseVisualStyleBackColor = true;
            // 
            // dataGridView_Moneytlist
            // 
            this.dataGridView_Moneytlist.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_Moneytlist.brush_back_data = System.Drawing.Color.Empty;
            this.dataGridView_Moneytlist.brush_font_data = System.Drawing.Color.Empty;
            this.dataGridView_Moneytlist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Moneytlist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_Moneytlist.Font = new System.Drawing.Font("宋体", 9F);
            this.dataGridView_Moneytlist.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_Moneytlist.Name = "dataGridView_Moneytlist";
            this.dataGridView_Moneytlist.RowTemplate.Height = 23;
            this.dataGridView_Moneytlist.Size = new System.Drawing.Size(670, 336);
            this.dataGridView_Moneytlist.TabIndex = 1;
            // 
            // tabPage_stockHK
            // 
            this.tabPage_stockHK.Controls.Add(this.dataGridView_moneyListStockHK);
            this.tabPage_stockHK.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_stockHK.Location = new System.Drawing.Point(1, 25);
            this.tabPage_stockHK.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_stockHK.Name = "tabPage_stockHK";
            this.tabPage_stockHK.Size = new System.Drawing.Size(670, 336);
            this.tabPage_stockHK.TabIndex = 1;
            this.tabPage_stockHK.Text = "港股";
            this.tabPage_stockHK.UseVisualStyleBackColor = true;
            // 
            // dataGridView_moneyListStockHK
            // 
            this.dataGridView_moneyListStockHK.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_moneyListStockHK.brush_back_data = System.Drawing.Color.Empty;
            this.dataGridView_moneyListStockHK.brush_font_data = System.Drawing.Color.Empty;
            this.dataGridView_moneyListStockHK.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_moneyListStockHK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_moneyListStockHK.Font = new System.Drawing.Font("宋体", 9F);
            this.dataGridView_moneyListStockHK.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_moneyListStockHK.Name = "dataGridView_moneyListStockHK";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_moneyListStockHK.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_moneyListStockHK.RowTemplate.Height = 23;
            this.dataGridView_moneyListStockHK.Size = new System.Drawing.Size(670, 336);
            this.dataGridView_moneyListStockHK.TabIndex = 2;
            // 
            // panel_btn_moneyList
            // 
            this.panel_btn_moneyList.Controls.Add(this.btn_refresh);
            this.panel_btn_moneyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_btn_moneyList.Location = new System.Drawing.Point(3, 365);
            this.panel_btn_moneyList.Name = "panel_btn_moneyList";
            this.panel_btn_moneyList.Size = new System.Drawing.Size(666, 39);
            this.panel_btn_moneyList.TabIndex = 1;
            // 
            // btn_refresh
            // 
            this.btn_refresh.alpha = 255;
            this.btn_refresh.arc = 2;
            this.btn_refresh.BorderColor = System.Drawing.Color.Silver;
            this.btn_refresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_refresh.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_refresh.Location = new System.Drawing.Point(277, 4);
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.needDrawXuXian = false;
            this.btn_refresh.Size = new System.Drawing.Size(123, 32);
            this.btn_refresh.TabIndex = 0;
            this.btn_refresh.Text = "刷 新";
            this.btn_refresh.UseVisualStyleBackColor = true;
            this.btn_refresh.Click += new System.EventHandler(this.btn_refresh_Click);
            // 
            // tabPage_transfer
            // 
            this.tabPage_transfer.Controls.Add(this.tbPanel_Transfer);
            this.tabPage_transfer.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_transfer.Location = new System.Drawing.Point(1, 25);
            this.tabPage_transfer.Name = "tabPage_transfer";
            this.tabPage_transfer.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_transfer.Size = new System.Drawing.Size(672, 407);
            this.tabPage_transfer.TabIndex = 1;
            this.tabPage_transfer.Text = "出金";
            this.tabPage_transfer.UseVisualStyleBackColor = true;
            // 
            // tbPanel_Transfer
            // 
            this.tbPanel_Transfer.ColumnCount = 5;
            this.tbPanel_Transfer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tbPanel_Transfer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanel_Transfer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tbPanel_Transfer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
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
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tbPanel_Transfer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tbPanel_Transfer.Size = new System.Drawing.Size(666, 401);
            this.tbPanel_Transfer.TabIndex = 1;
            // 
            // lbl_Funding
            // 
            this.lbl_Funding.AutoSize = true;
            this.lbl_Funding.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Funding.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Funding.Location = new System.Drawing.Point(142, 174);
            this.lbl_Funding.Name = "lbl_Funding";
            this.lbl_Funding.Size = new System.Drawing.Size(65, 24);
            this.lbl_Funding.TabIndex = 21;
            this.lbl_Funding.Text = "资金额度：";
            this.lbl_Funding.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_Into_Money
            // 
            this.tbPanel_Transfer.SetColumnSpan(this.panel_Into_Money, 5);
            this.panel_Into_Money.Controls.Add(this.tableLayoutPanel_Into);
            this.panel_Into_Money.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Into_Money.Location = new System.Drawing.Point(0, 246);
            this.panel_Into_Money.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Into_Money.Name = "panel_Into_Money";
            this.panel_Into_Money.Size = new System.Drawing.Size(666, 50);
            this.panel_Into_Money.TabIndex = 7;
            // 
            // tableLayoutPanel_Into
            // 
            this.tableLayoutPanel_Into.ColumnCount = 5;
            this.tableLayoutPanel_Into.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel_Into.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_Into.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel_Into.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel_Into.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Into.Controls.Add(this.lbl_Into_Bankname, 2, 0);
            this.tableLayoutPanel_Into.Controls.Add(this.lbl_Into_Account, 2, 1);
            this.tableLayoutPanel_Into.Controls.Add(this.txt_Into_Bankname, 3, 0);
            this.tableLayoutPanel_Into.Controls.Add(this.txt_Into_Account, 3, 1);
            this.tableLayoutPanel_Into.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Into.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Into.Name = "tableLayoutPanel_Into";
            this.tableLayoutPanel_Into.RowCount = 2;
            this.tableLayoutPanel_Into.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_Into.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_Into.Size = new System.Drawing.Size(666, 50);
            this.tableLayoutPanel_Into.TabIndex = 8;
            // 
            // lbl_Into_Bankname
            // 
            this.lbl_Into_Bankname.AutoSize = true;
            this.lbl_Into_Bankname.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Into_Bankname.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Into_Bankname.Location = new System.Drawing.Point(142, 0);
            this.lbl_Into_Bankname.Name = "lbl_Into_Bankname";
            this.lbl_Into_Bankname.Size = new System.Drawing.Size(65, 24);
            this.lbl_Into_Bankname.TabIndex = 32;
            this.lbl_Into_Bankname.Text = "入金银行：";
            this.lbl_Into_Bankname.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Into_Account
            // 
            this.lbl_Into_Account.AutoSize = true;
            this.lbl_Into_Account.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Into_Account.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Into_Account.Location = new System.Drawing.Point(142, 24);
            this.lbl_Into_Account.Name = "lbl_Into_Account";
            this.lbl_Into_Account.Size = new System.Drawing.Size(65, 26);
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
            this.txt_Into_Bankname.Location = new System.Drawing.Point(210, 0);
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
            this.txt_Into_Bankname.Size = new System.Drawing.Size(320, 22);
            this.txt_Into_Bankname.stockInfo = ((BaseLib.StockInfo)(null));
            this.txt_Into_Bankname.TabIndex = 34;
            this.txt_Into_Bankname.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_Into_Bankname_KeyUp);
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
            this.txt_Into_Account.Location = new System.Drawing.Point(210, 24);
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
            this.txt_Into_Account.Size = new System.Drawing.Size(320, 22);
            this.txt_Into_Account.stockInfo = ((BaseLib.StockInfo)(null));
            this.txt_Into_Account.TabIndex = 35;
            this.txt_Into_Account.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_Into_Account_KeyUp);
            // 
            // lbl_Categories
            // 
            this.lbl_Categories.AutoSize = true;
            this.lbl_Categories.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Categories.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Categories.Location = new System.Drawing.Point(142, 54);
            this.lbl_Categories.Name = "lbl_Categories";
            this.lbl_Categories.Size = new System.Drawing.Size(65, 24);
            this.lbl_Categories.TabIndex = 0;
            this.lbl_Categories.Text = "账户类别：";
            this.lbl_Categories.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Account
            // 
            this.label_Account.AutoSize = true;
            this.label_Account.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_Account.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Account.Location = new System.Drawing.Point(118, 102);
            this.label_Account.Name = "label_Account";
            this.label_Account.Size = new System.Drawing.Size(89, 24);
            this.label_Account.TabIndex = 2;
            this.label_Account.Text = "账户可取资金：";
            this.label_Account.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Currency
            // 
            this.lbl_Currency.AutoSize = true;
            this.lbl_Currency.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Currency.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Currency.Location = new System.Drawing.Point(142, 78);
            this.lbl_Currency.Name = "lbl_Currency";
            this.lbl_Currency.Size = new System.Drawing.Size(65, 24);
            this.lbl_Currency.TabIndex = 16;
            this.lbl_Currency.Text = "币种账户：";
            this.lbl_Currency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Uppercase
            // 
            this.lbl_Uppercase.AutoSize = true;
            this.lbl_Uppercase.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Uppercase.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Uppercase.Location = new System.Drawing.Point(154, 198);
            this.lbl_Uppercase.Name = "lbl_Uppercase";
            this.lbl_Uppercase.Size = new System.Drawing.Size(53, 24);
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
            this.lbl_Notes_Transfer.Location = new System.Drawing.Point(166, 372);
            this.lbl_Notes_Transfer.Name = "lbl_Notes_Transfer";
            this.lbl_Notes_Transfer.Size = new System.Drawing.Size(41, 48);
            this.lbl_Notes_Transfer.TabIndex = 29;
            this.lbl_Notes_Transfer.Text = "备注：";
            this.lbl_Notes_Transfer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_Out_Money
            // 
            this.tbPanel_Transfer.SetColumnSpan(this.panel_Out_Money, 5);
            this.panel_Out_Money.Controls.Add(this.tableLayoutPanel_Out);
            this.panel_Out_Money.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Out_Money.Location = new System.Drawing.Point(0, 296);
            this.panel_Out_Money.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Out_Money.Name = "panel_Out_Money";
            this.panel_Out_Money.Size = new System.Drawing.Size(666, 76);
            this.panel_Out_Money.TabIndex = 11;
            // 
            // tableLayoutPanel_Out
            // 
            this.tableLayoutPanel_Out.ColumnCount = 5;
            this.tableLayoutPanel_Out.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel_Out.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_Out.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel_Out.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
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
            this.tableLayoutPanel_Out.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_Out.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_Out.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_Out.Size = new System.Drawing.Size(666, 76);
            this.tableLayoutPanel_Out.TabIndex = 12;
            // 
            // lbl_Out_Bankname
            // 
            this.lbl_Out_Bankname.AutoSize = true;
            this.lbl_Out_Bankname.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Out_Bankname.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Out_Bankname.Location = new System.Drawing.Point(142, 0);
            this.lbl_Out_Bankname.Name = "lbl_Out_Bankname";
            this.lbl_Out_Bankname.Size = new System.Drawing.Size(65, 24);
            this.lbl_Out_Bankname.TabIndex = 32;
            this.lbl_Out_Bankname.Text = "出金银行：";
            this.lbl_Out_Bankname.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Out_Account
            // 
            this.lbl_Out_Account.AutoSize = true;
            this.lbl_Out_Account.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Out_Account.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Out_Account.Location = new System.Drawing.Point(142, 24);
            this.lbl_Out_Account.Name = "lbl_Out_Account";
            this.lbl_Out_Account.Size = new System.Drawing.Size(65, 24);
            this.lbl_Out_Account.TabIndex = 33;
            this.lbl_Out_Account.Text = "出金账户：";
            this.lbl_Out_Account.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_CustomerName
            // 
            this.lbl_CustomerName.AutoSize = true;
            this.lbl_CustomerName.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_CustomerName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_CustomerName.Location = new System.Drawing.Point(118, 48);
            this.lbl_CustomerName.Name = "lbl_CustomerName";
            this.lbl_CustomerName.Size = new System.Drawing.Size(89, 28);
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
            this.txt_Out_Bankname.Location = new System.Drawing.Point(210, 0);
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
            this.txt_Out_Bankname.Size = new System.Drawing.Size(320, 22);
            this.txt_Out_Bankname.stockInfo = ((BaseLib.StockInfo)(null));
            this.txt_Out_Bankname.TabIndex = 35;
            this.txt_Out_Bankname.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_Out_Bankname_KeyUp);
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
            this.txt_Out_Account.Location = new System.Drawing.Point(210, 24);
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
            this.txt_Out_Account.Size = new System.Drawing.Size(320, 22);
            this.txt_Out_Account.stockInfo = ((BaseLib.StockInfo)(null));
            this.txt_Out_Account.TabIndex = 36;
            this.txt_Out_Account.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_Out_Account_KeyUp);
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
            this.txt_CustomerName.Location = new System.Drawing.Point(210, 48);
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
            this.txt_CustomerName.Size = new System.Drawing.Size(120, 22);
            this.txt_CustomerName.stockInfo = ((BaseLib.StockInfo)(null));
            this.txt_CustomerName.TabIndex = 37;
            this.txt_CustomerName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_CustomerName_KeyUp);
            // 
            // panel_btn_transfer
            // 
            this.tbPanel_Transfer.SetColumnSpan(this.panel_btn_transfer, 5);
            this.panel_btn_transfer.Controls.Add(this.btn_Application_Transfer_Out);
            this.panel_btn_transfer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_btn_transfer.Location = new System.Drawing.Point(3, 431);
            this.panel_btn_transfer.Name = "panel_btn_transfer";
            this.panel_btn_transfer.Size = new System.Drawing.Size(660, 34);
            this.panel_btn_transfer.TabIndex = 20;
            // 
            // btn_Application_Transfer_Out
            // 
            this.btn_Application_Transfer_Out.alpha = 255;
            this.btn_Application_Transfer_Out.arc = 2;
            this.btn_Application_Transfer_Out.BorderColor = System.Drawing.Color.Silver;
            this.btn_Application_Transfer_Out.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Application_Transfer_Out.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_Application_Transfer_Out.Location = new System.Drawing.Point(250, 4);
            this.btn_Application_Transfer_Out.Name = "btn_Application_Transfer_Out";
            this.btn_Application_Transfer_Out.needDrawXuXian = false;
            this.btn_Application_Transfer_Out.Size = new System.Drawing.Size(75, 30);
            this.btn_Application_Transfer_Out.TabIndex = 0;
            this.btn_Application_Transfer_Out.Text = "转账申请";
            this.btn_Application_Transfer_Out.UseVisualStyleBackColor = true;
            this.btn_Application_Transfer_Out.Click += new System.EventHandler(this.btn_Application_Transfer_Click);
            // 
            // label_transferMsg
            // 
            this.label_transferMsg.AutoSize = true;
            this.tbPanel_Transfer.SetColumnSpan(this.label_transferMsg, 7);
            this.label_transferMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_transferMsg.ForeColor = System.Drawing.Color.Red;
            this.label_transferMsg.Location = new System.Drawing.Point(3, 0);
            this.label_transferMsg.Name = "label_transferMsg";
            this.label_transferMsg.Size = new System.Drawing.Size(660, 30);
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
            this.cmb_Currency.DropDownWidth = 183;
            this.cmb_Currency.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_Currency.IsDroppedDown = false;
            this.cmb_Currency.Location = new System.Drawing.Point(210, 78);
            this.cmb_Currency.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_Currency.MaxDropDownItems = 8;
            this.cmb_Currency.Name = "cmb_Currency";
            this.cmb_Currency.ReadOnly = false;
            this.cmb_Currency.SelectedIndex = -1;
            this.cmb_Currency.SelectedItem = null;
            this.cmb_Currency.Size = new System.Drawing.Size(183, 22);
            this.cmb_Currency.Soreted = false;
            this.cmb_Currency.TabIndex = 36;
            this.cmb_Currency.SelectedIndexChanged += new System.EventHandler(this.cmb_Currency_SelectedIndexChanged);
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
            this.txt_Funding.Location = new System.Drawing.Point(210, 174);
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
            this.txt_Funding.Size = new System.Drawing.Size(183, 22);
            this.txt_Funding.stockInfo = ((BaseLib.StockInfo)(null));
            this.txt_Funding.TabIndex = 38;
            this.txt_Funding.Enter += new System.EventHandler(this.txt_Funding_Enter);
            this.txt_Funding.Leave += new System.EventHandler(this.txt_Funding_Leave);
            this.txt_Funding.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_Funding_KeyUp);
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
            this.txt_Notes_Transfer.Location = new System.Drawing.Point(210, 372);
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
            this.txt_Notes_Transfer.Size = new System.Drawing.Size(320, 48);
            this.txt_Notes_Transfer.stockInfo = ((BaseLib.StockInfo)(null));
            this.txt_Notes_Transfer.TabIndex = 40;
            this.txt_Notes_Transfer.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_Notes_Transfer_KeyUp);
            // 
            // lbl_TransferType
            // 
            this.lbl_TransferType.AutoSize = true;
            this.lbl_TransferType.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_TransferType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_TransferType.Location = new System.Drawing.Point(142, 30);
            this.lbl_TransferType.Name = "lbl_TransferType";
            this.lbl_TransferType.Size = new System.Drawing.Size(65, 24);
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
            this.panel_TransferType.Location = new System.Drawing.Point(210, 30);
            this.panel_TransferType.Margin = new System.Windows.Forms.Padding(0);
            this.panel_TransferType.Name = "panel_TransferType";
            this.panel_TransferType.RightBorderFlag = false;
            this.panel_TransferType.Size = new System.Drawing.Size(200, 24);
            this.panel_TransferType.TabIndex = 41;
            this.panel_TransferType.UpBorderFlag = false;
            // 
            // rdo_BOCTransfer
            // 
            this.rdo_BOCTransfer.AutoSize = true;
            this.rdo_BOCTransfer.Enabled = false;
            this.rdo_BOCTransfer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdo_BOCTransfer.Location = new System.Drawing.Point(112, 0);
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
            this.rdo_Transfer.Location = new System.Drawing.Point(4, 0);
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
            this.lbl_Out_Funding.Location = new System.Drawing.Point(413, 174);
            this.lbl_Out_Funding.Name = "lbl_Out_Funding";
            this.lbl_Out_Funding.Size = new System.Drawing.Size(0, 24);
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
            this.txt_Uppercase.Location = new System.Drawing.Point(0, 30);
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
            this.txt_Uppercase.Size = new System.Drawing.Size(90, 22);
            this.txt_Uppercase.stockInfo = ((BaseLib.StockInfo)(null));
            this.txt_Uppercase.TabIndex = 39;
            this.txt_Uppercase.Visible = false;
            // 
            // lbl_Out_Uppercase
            // 
            this.lbl_Out_Uppercase.AutoSize = true;
            this.tbPanel_Transfer.SetColumnSpan(this.lbl_Out_Uppercase, 2);
            this.lbl_Out_Uppercase.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Out_Uppercase.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Out_Uppercase.Location = new System.Drawing.Point(213, 198);
            this.lbl_Out_Uppercase.Name = "lbl_Out_Uppercase";
            this.lbl_Out_Uppercase.Size = new System.Drawing.Size(41, 24);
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
            this.MONEY_BOC_INMETHOD_Type.DropDownWidth = 183;
            this.MONEY_BOC_INMETHOD_Type.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MONEY_BOC_INMETHOD_Type.IsDroppedDown = false;
            this.MONEY_BOC_INMETHOD_Type.Location = new System.Drawing.Point(210, 150);
            this.MONEY_BOC_INMETHOD_Type.Margin = new System.Windows.Forms.Padding(0);
            this.MONEY_BOC_INMETHOD_Type.MaxDropDownItems = 8;
            this.MONEY_BOC_INMETHOD_Type.Name = "MONEY_BOC_INMETHOD_Type";
            this.MONEY_BOC_INMETHOD_Type.ReadOnly = false;
            this.MONEY_BOC_INMETHOD_Type.SelectedIndex = -1;
            this.MONEY_BOC_INMETHOD_Type.SelectedItem = null;
            this.MONEY_BOC_INMETHOD_Type.Size = new System.Drawing.Size(183, 22);
            this.MONEY_BOC_INMETHOD_Type.Soreted = false;
            this.MONEY_BOC_INMETHOD_Type.TabIndex = 44;
            // 
            // lbl_BankCard
            // 
            this.lbl_BankCard.AutoSize = true;
            this.lbl_BankCard.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_BankCard.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_BankCard.Location = new System.Drawing.Point(154, 126);
            this.lbl_BankCard.Name = "lbl_BankCard";
            this.lbl_BankCard.Size = new System.Drawing.Size(53, 24);
            this.lbl_BankCard.TabIndex = 46;
            this.lbl_BankCard.Text = "银行卡：";
            this.lbl_BankCard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_OutTransferType
            // 
            this.lbl_OutTransferType.AutoSize = true;
            this.lbl_OutTransferType.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_OutTransferType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_OutTransferType.Location = new System.Drawing.Point(142, 150);
            this.lbl_OutTransferType.Name = "lbl_OutTransferType";
            this.lbl_OutTransferType.Size = new System.Drawing.Size(65, 24);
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
            this.cmb_Bank.DropDownWidth = 183;
            this.cmb_Bank.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_Bank.IsDroppedDown = false;
            this.cmb_Bank.Location = new System.Drawing.Point(210, 126);
            this.cmb_Bank.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_Bank.MaxDropDownItems = 8;
            this.cmb_Bank.Name = "cmb_Bank";
            this.cmb_Bank.ReadOnly = false;
            this.cmb_Bank.SelectedIndex = -1;
            this.cmb_Bank.SelectedItem = null;
            this.cmb_Bank.Size = new System.Drawing.Size(183, 22);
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
            this.txt_Account.Location = new System.Drawing.Point(410, 30);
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
            this.txt_Account.Size = new System.Drawing.Size(183, 22);
            this.txt_Account.stockInfo = ((BaseLib.StockInfo)(null));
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
            this.panel_BankCardEdit.Location = new System.Drawing.Point(410, 126);
            this.panel_BankCardEdit.Margin = new System.Windows.Forms.Padding(0);
            this.panel_BankCardEdit.Name = "panel_BankCardEdit";
            this.panel_BankCardEdit.RightBorderFlag = false;
            this.panel_BankCardEdit.Size = new System.Drawing.Size(256, 24);
            this.panel_BankCardEdit.TabIndex = 48;
            this.panel_BankCardEdit.UpBorderFlag = false;
            // 
            // linkRemoveBankCard
            // 
            this.linkRemoveBankCard.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(175)))), ((int)(((byte)(197)))));
            this.linkRemoveBankCard.BackColor = System.Drawing.SystemColors.Control;
            this.linkRemoveBankCard.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(175)))), ((int)(((byte)(197)))));
            this.linkRemoveBankCard.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(175)))), ((int)(((byte)(197)))));
            this.linkRemoveBankCard.Location = new System.Drawing.Point(45, 0);
            this.linkRemoveBankCard.Margin = new System.Windows.Forms.Padding(30, 0, 3, 0);
            this.linkRemoveBankCard.Name = "linkRemoveBankCard";
            this.linkRemoveBankCard.Size = new System.Drawing.Size(24, 24);
            this.linkRemoveBankCard.TabIndex = 8;
            this.linkRemoveBankCard.Click += new System.EventHandler(this.linkRemoveBankCard_Click);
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
            this.link_AddBankCard.Size = new System.Drawing.Size(24, 24);
            this.link_AddBankCard.TabIndex = 7;
            this.link_AddBankCard.Click += new System.EventHandler(this.link_AddBankCard_Click);
            // 
            // lbl_EffectiveDate
            // 
            this.lbl_EffectiveDate.AutoSize = true;
            this.lbl_EffectiveDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_EffectiveDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_EffectiveDate.Location = new System.Drawing.Point(142, 222);
            this.lbl_EffectiveDate.Name = "lbl_EffectiveDate";
            this.lbl_EffectiveDate.Size = new System.Drawing.Size(65, 24);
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
            this.lbl_EffectiveDateText.Location = new System.Drawing.Point(213, 222);
            this.lbl_EffectiveDateText.Name = "lbl_EffectiveDateText";
            this.lbl_EffectiveDateText.Size = new System.Drawing.Size(0, 24);
            this.lbl_EffectiveDateText.TabIndex = 50;
            this.lbl_EffectiveDateText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.cmbCategories_transfer.DropDownWidth = 183;
            this.cmbCategories_transfer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbCategories_transfer.IsDroppedDown = false;
            this.cmbCategories_transfer.Location = new System.Drawing.Point(210, 78);
            this.cmbCategories_transfer.Margin = new System.Windows.Forms.Padding(0);
            this.cmbCategories_transfer.MaxDropDownItems = 8;
            this.cmbCategories_transfer.Name = "cmbCategories_transfer";
            this.cmbCategories_transfer.ReadOnly = false;
            this.cmbCategories_transfer.SelectedIndex = -1;
            this.cmbCategories_transfer.SelectedItem = null;
            this.cmbCategories_transfer.Size = new System.Drawing.Size(183, 22);
            this.cmbCategories_transfer.Soreted = false;
            this.cmbCategories_transfer.TabIndex = 35;
            this.cmbCategories_transfer.SelectedIndexChanged += new System.EventHandler(this.cmbCategories_transfer_SelectedIndexChanged);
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
            this.cmbTransferType_Transfer.DropDownWidth = 63;
            this.cmbTransferType_Transfer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbTransferType_Transfer.IsDroppedDown = false;
            this.cmbTransferType_Transfer.Location = new System.Drawing.Point(607, 3);
            this.cmbTransferType_Transfer.Margin = new System.Windows.Forms.Padding(0);
            this.cmbTransferType_Transfer.MaxDropDownItems = 8;
            this.cmbTransferType_Transfer.Name = "cmbTransferType_Transfer";
            this.cmbTransferType_Transfer.ReadOnly = false;
            this.cmbTransferType_Transfer.SelectedIndex = -1;
            this.cmbTransferType_Transfer.SelectedItem = null;
            this.cmbTransferType_Transfer.Size = new System.Drawing.Size(63, 22);
            this.cmbTransferType_Transfer.Soreted = false;
            this.cmbTransferType_Transfer.TabIndex = 34;
            // 
            // tabPage_exchange
            // 
            this.tabPage_exchange.Controls.Add(this.tbPanel_exchange);
            this.tabPage_exchange.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_exchange.Location = new System.Drawing.Point(1, 25);
            this.tabPage_exchange.Name = "tabPage_exchange";
            this.tabPage_exchange.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_exchange.Size = new System.Drawing.Size(672, 407);
            this.tabPage_exchange.TabIndex = 2;
            this.tabPage_exchange.Text = "换汇";
            this.tabPage_exchange.UseVisualStyleBackColor = true;
            // 
            // tbPanel_exchange
            // 
            this.tbPanel_exchange.ColumnCount = 7;
            this.tbPanel_exchange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbPanel_exchange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tbPanel_exchange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tbPanel_exchange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tbPanel_exchange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tbPanel_exchange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tbPanel_exchange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbPanel_exchange.Controls.Add(this.lbl_buy_currencyAccount, 1, 2);
            this.tbPanel_exchange.Controls.Add(this.lbl_sell_currencyAccount, 4, 2);
            this.tbPanel_exchange.Controls.Add(this.lbl_buy_categories, 1, 1);
            this.tbPanel_exchange.Controls.Add(this.lbl_sell_categories, 4, 1);
            this.tbPanel_exchange.Controls.Add(this.label_exchangeMsg, 0, 0);
            this.tbPanel_exchange.Controls.Add(this.lbl_FundingLine, 1, 3);
            this.tbPanel_exchange.Controls.Add(this.lbl_sell_availablefunds, 4, 3);
            this.tbPanel_exchange.Controls.Add(this.panel_btn_exchange, 0, 7);
            this.tbPanel_exchange.Controls.Add(this.lbl_Uppercase_Exchange, 1, 4);
            this.tbPanel_exchange.Controls.Add(this.lbl_Notes_Exchange, 1, 5);
            this.tbPanel_exchange.Controls.Add(this.cmbCategories_buy, 2, 1);
            this.tbPanel_exchange.Controls.Add(this.cmb_buy_currencyAccount, 2, 2);
            this.tbPanel_exchange.Controls.Add(this.txt_FundingLine, 2, 3);
            this.tbPanel_exchange.Controls.Add(this.txt_sell_availablefunds, 5, 3);
            this.tbPanel_exchange.Controls.Add(this.txt_Uppercase_Exchange, 2, 4);
            this.tbPanel_exchange.Controls.Add(this.txt_Notes_Exchange, 2, 5);
            this.tbPanel_exchange.Controls.Add(this.cmbCategories_sell, 5, 1);
            this.tbPanel_exchange.Controls.Add(this.cmb_sell_currencyAccount, 5, 2);
            this.tbPanel_exchange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPanel_exchange.Location = new System.Drawing.Point(3, 3);
            this.tbPanel_exchange.Name = "tbPanel_exchange";
            this.tbPanel_exchange.RowCount = 9;
            this.tbPanel_exchange.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbPanel_exchange.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_exchange.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_exchange.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_exchange.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_exchange.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_exchange.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_exchange.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tbPanel_exchange.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tbPanel_exchange.Size = new System.Drawing.Size(666, 401);
            this.tbPanel_exchange.TabIndex = 1;
            // 
            // lbl_buy_currencyAccount
            // 
            this.lbl_buy_currencyAccount.AutoSize = true;
            this.lbl_buy_currencyAccount.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_buy_currencyAccount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_buy_currencyAccount.Location = new System.Drawing.Point(63, 54);
            this.lbl_buy_currencyAccount.Name = "lbl_buy_currencyAccount";
            this.lbl_buy_currencyAccount.Size = new System.Drawing.Size(89, 24);
            this.lbl_buy_currencyAccount.TabIndex = 0;
            this.lbl_buy_currencyAccount.Text = "买入币种帐户：";
            this.lbl_buy_currencyAccount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_sell_currencyAccount
            // 
            this.lbl_sell_currencyAccount.AutoSize = true;
            this.lbl_sell_currencyAccount.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_sell_currencyAccount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_sell_currencyAccount.Location = new System.Drawing.Point(323, 54);
            this.lbl_sell_currencyAccount.Name = "lbl_sell_currencyAccount";
            this.lbl_sell_currencyAccount.Size = new System.Drawing.Size(89, 24);
            this.lbl_sell_currencyAccount.TabIndex = 6;
            this.lbl_sell_currencyAccount.Text = "卖出币种帐户：";
            this.lbl_sell_currencyAccount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_buy_categories
            // 
            this.lbl_buy_categories.AutoSize = true;
            this.lbl_buy_categories.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_buy_categories.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_buy_categories.Location = new System.Drawing.Point(63, 30);
            this.lbl_buy_categories.Name = "lbl_buy_categories";
            this.lbl_buy_categories.Size = new System.Drawing.Size(89, 24);
            this.lbl_buy_categories.TabIndex = 11;
            this.lbl_buy_categories.Text = "买入账户类别：";
            this.lbl_buy_categories.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_sell_categories
            // 
            this.lbl_sell_categories.AutoSize = true;
            this.lbl_sell_categories.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_sell_categories.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_sell_categories.Location = new System.Drawing.Point(323, 30);
            this.lbl_sell_categories.Name = "lbl_sell_categories";
            this.lbl_sell_categories.Size = new System.Drawing.Size(89, 24);
            this.lbl_sell_categories.TabIndex = 12;
            this.lbl_sell_categories.Text = "卖出账户类别：";
            this.lbl_sell_categories.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_exchangeMsg
            // 
            this.label_exchangeMsg.AutoSize = true;
            this.tbPanel_exchange.SetColumnSpan(this.label_exchangeMsg, 7);
            this.label_exchangeMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_exchangeMsg.ForeColor = System.Drawing.Color.Red;
            this.label_exchangeMsg.Location = new System.Drawing.Point(3, 0);
            this.label_exchangeMsg.Name = "label_exchangeMsg";
            this.label_exchangeMsg.Size = new System.Drawing.Size(660, 30);
            this.label_exchangeMsg.TabIndex = 15;
            this.label_exchangeMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_FundingLine
            // 
            this.lbl_FundingLine.AutoSize = true;
            this.lbl_FundingLine.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_FundingLine.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_FundingLine.Location = new System.Drawing.Point(87, 78);
            this.lbl_FundingLine.Name = "lbl_FundingLine";
            this.lbl_FundingLine.Size = new System.Drawing.Size(65, 24);
            this.lbl_FundingLine.TabIndex = 16;
            this.lbl_FundingLine.Text = "资金额度：";
            this.lbl_FundingLine.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_sell_availablefunds
            // 
            this.lbl_sell_availablefunds.AutoSize = true;
            this.lbl_sell_availablefunds.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_sell_availablefunds.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_sell_availablefunds.Location = new System.Drawing.Point(299, 78);
            this.lbl_sell_availablefunds.Name = "lbl_sell_availablefunds";
            this.lbl_sell_availablefunds.Size = new System.Drawing.Size(113, 24);
            this.lbl_sell_availablefunds.TabIndex = 18;
            this.lbl_sell_availablefunds.Text = "卖出账户可用资金：";
            this.lbl_sell_availablefunds.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_btn_exchange
            // 
            this.tbPanel_exchange.SetColumnSpan(this.panel_btn_exchange, 7);
            this.panel_btn_exchange.Controls.Add(this.btn_Application_Exchange);
            this.panel_btn_exchange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_btn_exchange.Location = new System.Drawing.Point(3, 177);
            this.panel_btn_exchange.Name = "panel_btn_exchange";
            this.panel_btn_exchange.Size = new System.Drawing.Size(660, 34);
            this.panel_btn_exchange.TabIndex = 20;
            // 
            // btn_Application_Exchange
            // 
            this.btn_Application_Exchange.alpha = 255;
            this.btn_Application_Exchange.arc = 2;
            this.btn_Application_Exchange.BorderColor = System.Drawing.Color.Silver;
            this.btn_Application_Exchange.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Application_Exchange.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_Application_Exchange.Location = new System.Drawing.Point(283, 4);
            this.btn_Application_Exchange.Name = "btn_Application_Exchange";
            this.btn_Application_Exchange.needDrawXuXian = false;
            this.btn_Application_Exchange.Size = new System.Drawing.Size(75, 30);
            this.btn_Application_Exchange.TabIndex = 0;
            this.btn_Application_Exchange.Text = "换汇申请";
            this.btn_Application_Exchange.UseVisualStyleBackColor = true;
            this.btn_Application_Exchange.Click += new System.EventHandler(this.btn_Application_Exchange_Click);
            // 
            // lbl_Uppercase_Exchange
            // 
            this.lbl_Uppercase_Exchange.AutoSize = true;
            this.lbl_Uppercase_Exchange.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Uppercase_Exchange.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Uppercase_Exchange.Location = new System.Drawing.Point(99, 102);
            this.lbl_Uppercase_Exchange.Name = "lbl_Uppercase_Exchange";
            this.lbl_Uppercase_Exchange.Size = new System.Drawing.Size(53, 24);
            this.lbl_Uppercase_Exchange.TabIndex = 25;
            this.lbl_Uppercase_Exchange.Text = "（大写）";
            this.lbl_Uppercase_Exchange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Notes_Exchange
            // 
            this.lbl_Notes_Exchange.AutoSize = true;
            this.lbl_Notes_Exchange.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Notes_Exchange.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Notes_Exchange.Location = new System.Drawing.Point(111, 126);
            this.lbl_Notes_Exchange.Name = "lbl_Notes_Exchange";
            this.lbl_Notes_Exchange.Size = new System.Drawing.Size(41, 24);
            this.lbl_Notes_Exchange.TabIndex = 31;
            this.lbl_Notes_Exchange.Text = "备注：";
            this.lbl_Notes_Exchange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCategories_buy
            // 
            this.cmbCategories_buy.arc = 4;
            this.cmbCategories_buy.BackColor = System.Drawing.Color.White;
            this.cmbCategories_buy.Color1 = System.Drawing.Color.White;
            this.cmbCategories_buy.Color2 = System.Drawing.Color.Gainsboro;
            this.cmbCategories_buy.Color3 = System.Drawing.Color.White;
            this.cmbCategories_buy.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmbCategories_buy.ColorBorder = System.Drawing.Color.White;
            this.cmbCategories_buy.ColorDropButton = System.Drawing.Color.White;
            this.cmbCategories_buy.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbCategories_buy.DropDownHeight = 200;
            this.cmbCategories_buy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategories_buy.DropDownWidth = 120;
            this.cmbCategories_buy.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbCategories_buy.IsDroppedDown = false;
            this.cmbCategories_buy.Location = new System.Drawing.Point(155, 30);
            this.cmbCategories_buy.Margin = new System.Windows.Forms.Padding(0);
            this.cmbCategories_buy.MaxDropDownItems = 8;
            this.cmbCategories_buy.Name = "cmbCategories_buy";
            this.cmbCategories_buy.ReadOnly = false;
            this.cmbCategories_buy.SelectedIndex = -1;
            this.cmbCategories_buy.SelectedItem = null;
            this.cmbCategories_buy.Size = new System.Drawing.Size(120, 22);
            this.cmbCategories_buy.Soreted = false;
            this.cmbCategories_buy.TabIndex = 32;
            this.cmbCategories_buy.SelectedIndexChanged += new System.EventHandler(this.cmbCategories_buy_SelectedIndexChanged);
            // 
            // cmb_buy_currencyAccount
            // 
            this.cmb_buy_currencyAccount.arc = 4;
            this.cmb_buy_currencyAccount.BackColor = System.Drawing.Color.White;
            this.cmb_buy_currencyAccount.Color1 = System.Drawing.Color.White;
            this.cmb_buy_currencyAccount.Color2 = System.Drawing.Color.Gainsboro;
            this.cmb_buy_currencyAccount.Color3 = System.Drawing.Color.White;
            this.cmb_buy_currencyAccount.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmb_buy_currencyAccount.ColorBorder = System.Drawing.Color.White;
            this.cmb_buy_currencyAccount.ColorDropButton = System.Drawing.Color.White;
            this.cmb_buy_currencyAccount.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmb_buy_currencyAccount.DropDownHeight = 200;
            this.cmb_buy_currencyAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_buy_currencyAccount.DropDownWidth = 120;
            this.cmb_buy_currencyAccount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_buy_currencyAccount.IsDroppedDown = false;
            this.cmb_buy_currencyAccount.Location = new System.Drawing.Point(155, 54);
            this.cmb_buy_currencyAccount.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_buy_currencyAccount.MaxDropDownItems = 8;
            this.cmb_buy_currencyAccount.Name = "cmb_buy_currencyAccount";
            this.cmb_buy_currencyAccount.ReadOnly = false;
            this.cmb_buy_currencyAccount.SelectedIndex = -1;
            this.cmb_buy_currencyAccount.SelectedItem = null;
            this.cmb_buy_currencyAccount.Size = new System.Drawing.Size(120, 22);
            this.cmb_buy_currencyAccount.Soreted = false;
            this.cmb_buy_currencyAccount.TabIndex = 33;
            // 
            // txt_FundingLine
            // 
            this.txt_FundingLine.BackColor = System.Drawing.Color.Transparent;
            this.txt_FundingLine.BorderColor = System.Drawing.Color.Silver;
            this.txt_FundingLine.CanFuShu = false;
            this.txt_FundingLine.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_FundingLine.IsIntData = true;
            this.txt_FundingLine.Location = new System.Drawing.Point(155, 78);
            this.txt_FundingLine.Margin = new System.Windows.Forms.Padding(0);
            this.txt_FundingLine.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_FundingLine.MouseWheelChangeValue = false;
            this.txt_FundingLine.MultiLine = false;
            this.txt_FundingLine.Name = "txt_FundingLine";
            this.txt_FundingLine.needSelectAll = false;
            this.txt_FundingLine.PassworChar = '\0';
            this.txt_FundingLine.ReadOnly = false;
            this.txt_FundingLine.Size = new System.Drawing.Size(120, 22);
            this.txt_FundingLine.stockInfo = ((BaseLib.StockInfo)(null));
            this.txt_FundingLine.TabIndex = 34;
            this.txt_FundingLine.Leave += new System.EventHandler(this.txt_FundingLine_Leave);
            this.txt_FundingLine.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_FundingLine_KeyUp);
            // 
            // txt_sell_availablefunds
            // 
            this.txt_sell_availablefunds.BackColor = System.Drawing.Color.Transparent;
            this.txt_sell_availablefunds.BorderColor = System.Drawing.Color.Silver;
            this.txt_sell_availablefunds.CanFuShu = false;
            this.txt_sell_availablefunds.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_sell_availablefunds.IsIntData = true;
            this.txt_sell_availablefunds.Location = new System.Drawing.Point(415, 78);
            this.txt_sell_availablefunds.Margin = new System.Windows.Forms.Padding(0);
            this.txt_sell_availablefunds.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_sell_availablefunds.MouseWheelChangeValue = false;
            this.txt_sell_availablefunds.MultiLine = false;
            this.txt_sell_availablefunds.Name = "txt_sell_availablefunds";
            this.txt_sell_availablefunds.needSelectAll = false;
            this.txt_sell_availablefunds.PassworChar = '\0';
            this.txt_sell_availablefunds.ReadOnly = false;
            this.txt_sell_availablefunds.Size = new System.Drawing.Size(120, 22);
            this.txt_sell_availablefunds.stockInfo = ((BaseLib.StockInfo)(null));
            this.txt_sell_availablefunds.TabIndex = 35;
            // 
            // txt_Uppercase_Exchange
            // 
            this.txt_Uppercase_Exchange.BackColor = System.Drawing.Color.Transparent;
            this.txt_Uppercase_Exchange.BorderColor = System.Drawing.Color.Silver;
            this.txt_Uppercase_Exchange.CanFuShu = false;
            this.tbPanel_exchange.SetColumnSpan(this.txt_Uppercase_Exchange, 4);
            this.txt_Uppercase_Exchange.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Uppercase_Exchange.IsIntData = true;
            this.txt_Uppercase_Exchange.Location = new System.Drawing.Point(155, 102);
            this.txt_Uppercase_Exchange.Margin = new System.Windows.Forms.Padding(0);
            this.txt_Uppercase_Exchange.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_Uppercase_Exchange.MouseWheelChangeValue = false;
            this.txt_Uppercase_Exchange.MultiLine = false;
            this.txt_Uppercase_Exchange.Name = "txt_Uppercase_Exchange";
            this.txt_Uppercase_Exchange.needSelectAll = false;
            this.txt_Uppercase_Exchange.PassworChar = '\0';
            this.txt_Uppercase_Exchange.ReadOnly = true;
            this.txt_Uppercase_Exchange.Size = new System.Drawing.Size(370, 22);
            this.txt_Uppercase_Exchange.stockInfo = ((BaseLib.StockInfo)(null));
            this.txt_Uppercase_Exchange.TabIndex = 36;
            // 
            // txt_Notes_Exchange
            // 
            this.txt_Notes_Exchange.BackColor = System.Drawing.Color.Transparent;
            this.txt_Notes_Exchange.BorderColor = System.Drawing.Color.Silver;
            this.txt_Notes_Exchange.CanFuShu = false;
            this.tbPanel_exchange.SetColumnSpan(this.txt_Notes_Exchange, 4);
            this.txt_Notes_Exchange.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Notes_Exchange.IsIntData = true;
            this.txt_Notes_Exchange.Location = new System.Drawing.Point(155, 126);
            this.txt_Notes_Exchange.Margin = new System.Windows.Forms.Padding(0);
            this.txt_Notes_Exchange.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_Notes_Exchange.MouseWheelChangeValue = false;
            this.txt_Notes_Exchange.MultiLine = false;
            this.txt_Notes_Exchange.Name = "txt_Notes_Exchange";
            this.txt_Notes_Exchange.needSelectAll = false;
            this.txt_Notes_Exchange.PassworChar = '\0';
            this.txt_Notes_Exchange.ReadOnly = false;
            this.txt_Notes_Exchange.Size = new System.Drawing.Size(370, 22);
            this.txt_Notes_Exchange.stockInfo = ((BaseLib.StockInfo)(null));
            this.txt_Notes_Exchange.TabIndex = 37;
            this.txt_Notes_Exchange.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_Notes_Exchange_KeyUp);
            // 
            // cmbCategories_sell
            // 
            this.cmbCategories_sell.arc = 4;
            this.cmbCategories_sell.BackColor = System.Drawing.Color.White;
            this.cmbCategories_sell.Color1 = System.Drawing.Color.White;
            this.cmbCategories_sell.Color2 = System.Drawing.Color.Gainsboro;
            this.cmbCategories_sell.Color3 = System.Drawing.Color.White;
            this.cmbCategories_sell.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmbCategories_sell.ColorBorder = System.Drawing.Color.White;
            this.cmbCategories_sell.ColorDropButton = System.Drawing.Color.White;
            this.cmbCategories_sell.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbCategories_sell.DropDownHeight = 200;
            this.cmbCategories_sell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategories_sell.DropDownWidth = 120;
            this.cmbCategories_sell.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbCategories_sell.IsDroppedDown = false;
            this.cmbCategories_sell.Location = new System.Drawing.Point(415, 30);
            this.cmbCategories_sell.Margin = new System.Windows.Forms.Padding(0);
            this.cmbCategories_sell.MaxDropDownItems = 8;
            this.cmbCategories_sell.Name = "cmbCategories_sell";
            this.cmbCategories_sell.ReadOnly = false;
            this.cmbCategories_sell.SelectedIndex = -1;
            this.cmbCategories_sell.SelectedItem = null;
            this.cmbCategories_sell.Size = new System.Drawing.Size(120, 22);
            this.cmbCategories_sell.Soreted = false;
            this.cmbCategories_sell.TabIndex = 38;
            this.cmbCategories_sell.SelectedIndexChanged += new System.EventHandler(this.cmbCategories_sell_SelectedIndexChanged);
            // 
            // cmb_sell_currencyAccount
            // 
            this.cmb_sell_currencyAccount.arc = 4;
            this.cmb_sell_currencyAccount.BackColor = System.Drawing.Color.White;
            this.cmb_sell_currencyAccount.Color1 = System.Drawing.Color.White;
            this.cmb_sell_currencyAccount.Color2 = System.Drawing.Color.Gainsboro;
            this.cmb_sell_currencyAccount.Color3 = System.Drawing.Color.White;
            this.cmb_sell_currencyAccount.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmb_sell_currencyAccount.ColorBorder = System.Drawing.Color.White;
            this.cmb_sell_currencyAccount.ColorDropButton = System.Drawing.Color.White;
            this.cmb_sell_currencyAccount.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmb_sell_currencyAccount.DropDownHeight = 200;
            this.cmb_sell_currencyAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_sell_currencyAccount.DropDownWidth = 120;
            this.cmb_sell_currencyAccount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_sell_currencyAccount.IsDroppedDown = false;
            this.cmb_sell_currencyAccount.Location = new System.Drawing.Point(415, 54);
            this.cmb_sell_currencyAccount.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_sell_currencyAccount.MaxDropDownItems = 8;
            this.cmb_sell_currencyAccount.Name = "cmb_sell_currencyAccount";
            this.cmb_sell_currencyAccount.ReadOnly = false;
            this.cmb_sell_currencyAccount.SelectedIndex = -1;
            this.cmb_sell_currencyAccount.SelectedItem = null;
            this.cmb_sell_currencyAccount.Size = new System.Drawing.Size(120, 22);
            this.cmb_sell_currencyAccount.Soreted = false;
            this.cmb_sell_currencyAccount.TabIndex = 39;
            this.cmb_sell_currencyAccount.SelectedIndexChanged += new System.EventHandler(this.cmb_sell_currencyAccount_SelectedIndexChanged);
            // 
            // tabPage_transferAccount
            // 
            this.tabPage_transferAccount.Controls.Add(this.tableLayoutPanel_transferA);
            this.tabPage_transferAccount.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_transferAccount.Location = new System.Drawing.Point(1, 25);
            this.tabPage_transferAccount.Name = "tabPage_transferAccount";
            this.tabPage_transferAccount.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_transferAccount.Size = new System.Drawing.Size(672, 407);
            this.tabPage_transferAccount.TabIndex = 3;
            this.tabPage_transferAccount.Text = "资金调拨";
            this.tabPage_transferAccount.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_transferA
            // 
            this.tableLayoutPanel_transferA.ColumnCount = 7;
            this.tableLayoutPanel_transferA.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_transferA.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel_transferA.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel_transferA.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel_transferA.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel_transferA.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel_transferA.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_transferA.Controls.Add(this.txt_Notes_transferA, 2, 5);
            this.tableLayoutPanel_transferA.Controls.Add(this.lbl_Account_intoTransferA, 1, 2);
            this.tableLayoutPanel_transferA.Controls.Add(this.lbl_Account_outTransferA, 4, 2);
            this.tableLayoutPanel_transferA.Controls.Add(this.lbl_type_intoTransferA, 1, 1);
            this.tableLayoutPanel_transferA.Controls.Add(this.lbl_type_outTransferA, 4, 1);
            this.tableLayoutPanel_transferA.Controls.Add(this.lbl_transferAMsg, 0, 0);
            this.tableLayoutPanel_transferA.Controls.Add(this.lbl_Into_zijin, 1, 3);
            this.tableLayoutPanel_transferA.Controls.Add(this.lbl_out_zijin, 4, 3);
            this.tableLayoutPanel_transferA.Controls.Add(this.panel_btn_transferA, 0, 7);
            this.tableLayoutPanel_transferA.Controls.Add(this.lbl_Uppercase_transferA, 1, 4);
            this.tableLayoutPanel_transferA.Controls.Add(this.lbl_Notes_transferA, 1, 5);
            this.tableLayoutPanel_transferA.Controls.Add(this.cmbCategories_intoTransferA, 2, 1);
            this.tableLayoutPanel_transferA.Controls.Add(this.cmb_Account_intoTransferA, 2, 2);
            this.tableLayoutPanel_transferA.Controls.Add(this.txt_Into_zijin, 2, 3);
            this.tableLayoutPanel_transferA.Controls.Add(this.cmb_Account_outTransferA, 5, 2);
            this.tableLayoutPanel_transferA.Controls.Add(this.lbl_type_outTransferAValue, 5, 1);
            this.tableLayoutPanel_transferA.Controls.Add(this.lbl_zijinUpper, 2, 4);
            this.tableLayoutPanel_transferA.Controls.Add(this.txt_out_zijin, 1, 8);
            this.tableLayoutPanel_transferA.Controls.Add(this.lbl_out_zijinValue, 5, 3);
            this.tableLayoutPanel_transferA.Controls.Add(this.txt_Uppercase_transferA, 1, 10);
            this.tableLayoutPanel_transferA.Controls.Add(this.cmbCategories_outTransferA, 6, 1);
            this.tableLayoutPanel_transferA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_transferA.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel_transferA.Name = "tableLayoutPanel_transferA";
            this.tableLayoutPanel_transferA.RowCount = 11;
            this.tableLayoutPanel_transferA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_transferA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_transferA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_transferA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_transferA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_transferA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel_transferA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_transferA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_transferA.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_transferA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_transferA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_transferA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_transferA.Size = new System.Drawing.Size(666, 401);
            this.tableLayoutPanel_transferA.TabIndex = 2;
            // 
            // txt_Notes_transferA
            // 
            this.txt_Notes_transferA.AutoSelectDigit = false;
            this.txt_Notes_transferA.BackColor = System.Drawing.Color.Black;
            this.txt_Notes_transferA.BorderColor = System.Drawing.Color.Silver;
            this.txt_Notes_transferA.CanFuShu = false;
            this.tableLayoutPanel_transferA.SetColumnSpan(this.txt_Notes_transferA, 4);
            this.txt_Notes_transferA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Notes_transferA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Notes_transferA.isFocusedAutoTrimDot = false;
            this.txt_Notes_transferA.IsIntData = true;
            this.txt_Notes_transferA.IsLock = false;
            this.txt_Notes_transferA.Location = new System.Drawing.Point(155, 126);
            this.txt_Notes_transferA.Margin = new System.Windows.Forms.Padding(0);
            this.txt_Notes_transferA.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_Notes_transferA.MouseWheelChangeValue = false;
            this.txt_Notes_transferA.MultiLine = true;
            this.txt_Notes_transferA.Name = "txt_Notes_transferA";
            this.txt_Notes_transferA.needSelectAll = false;
            this.txt_Notes_transferA.PassworChar = '\0';
            this.txt_Notes_transferA.ReadOnly = false;
            this.txt_Notes_transferA.Size = new System.Drawing.Size(385, 48);
            this.txt_Notes_transferA.stockInfo = ((BaseLib.StockInfo)(null));
            this.txt_Notes_transferA.TabIndex = 43;
            this.txt_Notes_transferA.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_Notes_transferA_KeyUp);
            // 
            // lbl_Account_intoTransferA
            // 
            this.lbl_Account_intoTransferA.AutoSize = true;
            this.lbl_Account_intoTransferA.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Account_intoTransferA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Account_intoTransferA.Location = new System.Drawing.Point(63, 54);
            this.lbl_Account_intoTransferA.Name = "lbl_Account_intoTransferA";
            this.lbl_Account_intoTransferA.Size = new System.Drawing.Size(89, 24);
            this.lbl_Account_intoTransferA.TabIndex = 0;
            this.lbl_Account_intoTransferA.Text = "调入币种帐户：";
            this.lbl_Account_intoTransferA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Account_outTransferA
            // 
            this.lbl_Account_outTransferA.AutoSize = true;
            this.lbl_Account_outTransferA.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Account_outTransferA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Account_outTransferA.Location = new System.Drawing.Point(323, 54);
            this.lbl_Account_outTransferA.Name = "lbl_Account_outTransferA";
            this.lbl_Account_outTransferA.Size = new System.Drawing.Size(89, 24);
            this.lbl_Account_outTransferA.TabIndex = 6;
            this.lbl_Account_outTransferA.Text = "调出币种帐户：";
            this.lbl_Account_outTransferA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_type_intoTransferA
            // 
            this.lbl_type_intoTransferA.AutoSize = true;
            this.lbl_type_intoTransferA.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_type_intoTransferA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_type_intoTransferA.Location = new System.Drawing.Point(39, 30);
            this.lbl_type_intoTransferA.Name = "lbl_type_intoTransferA";
            this.lbl_type_intoTransferA.Size = new System.Drawing.Size(113, 24);
            this.lbl_type_intoTransferA.TabIndex = 11;
            this.lbl_type_intoTransferA.Text = "调入资金账户类别：";
            this.lbl_type_intoTransferA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_type_outTransferA
            // 
            this.lbl_type_outTransferA.AutoSize = true;
            this.lbl_type_outTransferA.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_type_outTransferA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_type_outTransferA.Location = new System.Drawing.Point(299, 30);
            this.lbl_type_outTransferA.Name = "lbl_type_outTransferA";
            this.lbl_type_outTransferA.Size = new System.Drawing.Size(113, 24);
            this.lbl_type_outTransferA.TabIndex = 12;
            this.lbl_type_outTransferA.Text = "调出资金账户类别：";
            this.lbl_type_outTransferA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_transferAMsg
            // 
            this.lbl_transferAMsg.AutoSize = true;
            this.tableLayoutPanel_transferA.SetColumnSpan(this.lbl_transferAMsg, 7);
            this.lbl_transferAMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_transferAMsg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_transferAMsg.ForeColor = System.Drawing.Color.Red;
            this.lbl_transferAMsg.Location = new System.Drawing.Point(3, 0);
            this.lbl_transferAMsg.Name = "lbl_transferAMsg";
            this.lbl_transferAMsg.Size = new System.Drawing.Size(660, 30);
            this.lbl_transferAMsg.TabIndex = 15;
            this.lbl_transferAMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Into_zijin
            // 
            this.lbl_Into_zijin.AutoSize = true;
            this.lbl_Into_zijin.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Into_zijin.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Into_zijin.Location = new System.Drawing.Point(63, 78);
            this.lbl_Into_zijin.Name = "lbl_Into_zijin";
            this.lbl_Into_zijin.Size = new System.Drawing.Size(89, 24);
            this.lbl_Into_zijin.TabIndex = 16;
            this.lbl_Into_zijin.Text = "调入资金额度：";
            this.lbl_Into_zijin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_out_zijin
            // 
            this.lbl_out_zijin.AutoSize = true;
            this.lbl_out_zijin.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_out_zijin.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_out_zijin.Location = new System.Drawing.Point(299, 78);
            this.lbl_out_zijin.Name = "lbl_out_zijin";
            this.lbl_out_zijin.Size = new System.Drawing.Size(113, 24);
            this.lbl_out_zijin.TabIndex = 18;
            this.lbl_out_zijin.Text = "调出账户可取资金：";
            this.lbl_out_zijin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_btn_transferA
            // 
            this.tableLayoutPanel_transferA.SetColumnSpan(this.panel_btn_transferA, 7);
            this.panel_btn_transferA.Controls.Add(this.btn_Application_transferA);
            this.panel_btn_transferA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_btn_transferA.Location = new System.Drawing.Point(3, 201);
            this.panel_btn_transferA.Name = "panel_btn_transferA";
            this.panel_btn_transferA.Size = new System.Drawing.Size(660, 34);
            this.panel_btn_transferA.TabIndex = 20;
            // 
            // btn_Application_transferA
            // 
            this.btn_Application_transferA.alpha = 255;
            this.btn_Application_transferA.arc = 2;
            this.btn_Application_transferA.BorderColor = System.Drawing.Color.Silver;
            this.btn_Application_transferA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Application_transferA.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_Application_transferA.Location = new System.Drawing.Point(283, 4);
            this.btn_Application_transferA.Name = "btn_Application_transferA";
            this.btn_Application_transferA.needDrawXuXian = false;
            this.btn_Application_transferA.Size = new System.Drawing.Size(75, 30);
            this.btn_Application_transferA.TabIndex = 0;
            this.btn_Application_transferA.Text = "调拨申请";
            this.btn_Application_transferA.UseVisualStyleBackColor = true;
            this.btn_Application_transferA.Click += new System.EventHandler(this.btn_Application_transferA_Click);
            // 
            // lbl_Uppercase_transferA
            // 
            this.lbl_Uppercase_transferA.AutoSize = true;
            this.lbl_Uppercase_transferA.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Uppercase_transferA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Uppercase_transferA.Location = new System.Drawing.Point(99, 102);
            this.lbl_Uppercase_transferA.Name = "lbl_Uppercase_transferA";
            this.lbl_Uppercase_transferA.Size = new System.Drawing.Size(53, 24);
            this.lbl_Uppercase_transferA.TabIndex = 25;
            this.lbl_Uppercase_transferA.Text = "（大写）";
            this.lbl_Uppercase_transferA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Uppercase_transferA.Visible = false;
            // 
            // lbl_Notes_transferA
            // 
            this.lbl_Notes_transferA.AutoSize = true;
            this.lbl_Notes_transferA.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Notes_transferA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Notes_transferA.Location = new System.Drawing.Point(111, 126);
            this.lbl_Notes_transferA.Name = "lbl_Notes_transferA";
            this.lbl_Notes_transferA.Size = new System.Drawing.Size(41, 48);
            this.lbl_Notes_transferA.TabIndex = 31;
            this.lbl_Notes_transferA.Text = "备注：";
            this.lbl_Notes_transferA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCategories_intoTransferA
            // 
            this.cmbCategories_intoTransferA.arc = 4;
            this.cmbCategories_intoTransferA.BackColor = System.Drawing.Color.White;
            this.cmbCategories_intoTransferA.Color1 = System.Drawing.Color.White;
            this.cmbCategories_intoTransferA.Color2 = System.Drawing.Color.Gainsboro;
            this.cmbCategories_intoTransferA.Color3 = System.Drawing.Color.White;
            this.cmbCategories_intoTransferA.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmbCategories_intoTransferA.ColorBorder = System.Drawing.Color.White;
            this.cmbCategories_intoTransferA.ColorDropButton = System.Drawing.Color.White;
            this.cmbCategories_intoTransferA.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbCategories_intoTransferA.DropDownHeight = 200;
            this.cmbCategories_intoTransferA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategories_intoTransferA.DropDownWidth = 120;
            this.cmbCategories_intoTransferA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbCategories_intoTransferA.IsDroppedDown = false;
            this.cmbCategories_intoTransferA.Location = new System.Drawing.Point(155, 30);
            this.cmbCategories_intoTransferA.Margin = new System.Windows.Forms.Padding(0);
            this.cmbCategories_intoTransferA.MaxDropDownItems = 8;
            this.cmbCategories_intoTransferA.Name = "cmbCategories_intoTransferA";
            this.cmbCategories_intoTransferA.ReadOnly = false;
            this.cmbCategories_intoTransferA.SelectedIndex = -1;
            this.cmbCategories_intoTransferA.SelectedItem = null;
            this.cmbCategories_intoTransferA.Size = new System.Drawing.Size(120, 22);
            this.cmbCategories_intoTransferA.Soreted = false;
            this.cmbCategories_intoTransferA.TabIndex = 32;
            this.cmbCategories_intoTransferA.SelectedIndexChanged += new System.EventHandler(this.cmbCategories_intoTransferA_SelectedIndexChanged);
            // 
            // cmb_Account_intoTransferA
            // 
            this.cmb_Account_intoTransferA.arc = 4;
            this.cmb_Account_intoTransferA.BackColor = System.Drawing.Color.White;
            this.cmb_Account_intoTransferA.Color1 = System.Drawing.Color.White;
            this.cmb_Account_intoTransferA.Color2 = System.Drawing.Color.Gainsboro;
            this.cmb_Account_intoTransferA.Color3 = System.Drawing.Color.White;
            this.cmb_Account_intoTransferA.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmb_Account_intoTransferA.ColorBorder = System.Drawing.Color.White;
            this.cmb_Account_intoTransferA.ColorDropButton = System.Drawing.Color.White;
            this.cmb_Account_intoTransferA.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmb_Account_intoTransferA.DropDownHeight = 200;
            this.cmb_Account_intoTransferA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Account_intoTransferA.DropDownWidth = 120;
            this.cmb_Account_intoTransferA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_Account_intoTransferA.IsDroppedDown = false;
            this.cmb_Account_intoTransferA.Location = new System.Drawing.Point(155, 54);
            this.cmb_Account_intoTransferA.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_Account_intoTransferA.MaxDropDownItems = 8;
            this.cmb_Account_intoTransferA.Name = "cmb_Account_intoTransferA";
            this.cmb_Account_intoTransferA.ReadOnly = false;
            this.cmb_Account_intoTransferA.SelectedIndex = -1;
            this.cmb_Account_intoTransferA.SelectedItem = null;
            this.cmb_Account_intoTransferA.Size = new System.Drawing.Size(120, 22);
            this.cmb_Account_intoTransferA.Soreted = false;
            this.cmb_Account_intoTransferA.TabIndex = 33;
            this.cmb_Account_intoTransferA.SelectedIndexChanged += new System.EventHandler(this.cmb_Account_intoTransferA_SelectedIndexChanged);
            // 
            // txt_Into_zijin
            // 
            this.txt_Into_zijin.AutoSelectDigit = false;
            this.txt_Into_zijin.BackColor = System.Drawing.Color.Black;
            this.txt_Into_zijin.BorderColor = System.Drawing.Color.Silver;
            this.txt_Into_zijin.CanFuShu = false;
            this.txt_Into_zijin.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Into_zijin.isFocusedAutoTrimDot = false;
            this.txt_Into_zijin.IsIntData = true;
            this.txt_Into_zijin.IsLock = false;
            this.txt_Into_zijin.Location = new System.Drawing.Point(155, 78);
            this.txt_Into_zijin.Margin = new System.Windows.Forms.Padding(0);
            this.txt_Into_zijin.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_Into_zijin.MouseWheelChangeValue = false;
            this.txt_Into_zijin.MultiLine = false;
            this.txt_Into_zijin.Name = "txt_Into_zijin";
            this.txt_Into_zijin.needSelectAll = false;
            this.txt_Into_zijin.PassworChar = '\0';
            this.txt_Into_zijin.ReadOnly = false;
            this.txt_Into_zijin.Size = new System.Drawing.Size(120, 22);
            this.txt_Into_zijin.stockInfo = ((BaseLib.StockInfo)(null));
            this.txt_Into_zijin.TabIndex = 34;
            this.txt_Into_zijin.Enter += new System.EventHandler(this.txt_Into_zijin_Enter);
            this.txt_Into_zijin.Leave += new System.EventHandler(this.txt_Into_zijin_Leave);
            this.txt_Into_zijin.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_Into_zijin_KeyUp);
            // 
            // cmb_Account_outTransferA
            // 
            this.cmb_Account_outTransferA.arc = 4;
            this.cmb_Account_outTransferA.BackColor = System.Drawing.Color.White;
            this.cmb_Account_outTransferA.Color1 = System.Drawing.Color.White;
            this.cmb_Account_outTransferA.Color2 = System.Drawing.Color.Gainsboro;
            this.cmb_Account_outTransferA.Color3 = System.Drawing.Color.White;
            this.cmb_Account_outTransferA.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmb_Account_outTransferA.ColorBorder = System.Drawing.Color.White;
            this.cmb_Account_outTransferA.ColorDropButton = System.Drawing.Color.White;
            this.cmb_Account_outTransferA.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmb_Account_outTransferA.DropDownHeight = 200;
            this.cmb_Account_outTransferA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Account_outTransferA.DropDownWidth = 120;
            this.cmb_Account_outTransferA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_Account_outTransferA.IsDroppedDown = false;
            this.cmb_Account_outTransferA.Location = new System.Drawing.Point(415, 54);
            this.cmb_Account_outTransferA.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_Account_outTransferA.MaxDropDownItems = 8;
            this.cmb_Account_outTransferA.Name = "cmb_Account_outTransferA";
            this.cmb_Account_outTransferA.ReadOnly = false;
            this.cmb_Account_outTransferA.SelectedIndex = -1;
            this.cmb_Account_outTransferA.SelectedItem = null;
            this.cmb_Account_outTransferA.Size = new System.Drawing.Size(120, 22);
            this.cmb_Account_outTransferA.Soreted = false;
            this.cmb_Account_outTransferA.TabIndex = 39;
            this.cmb_Account_outTransferA.SelectedIndexChanged += new System.EventHandler(this.cmb_Account_outTransferA_SelectedIndexChanged);
            // 
            // lbl_type_outTransferAValue
            // 
            this.lbl_type_outTransferAValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_type_outTransferAValue.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_type_outTransferAValue.Location = new System.Drawing.Point(415, 30);
            this.lbl_type_outTransferAValue.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lbl_type_outTransferAValue.Name = "lbl_type_outTransferAValue";
            this.lbl_type_outTransferAValue.Size = new System.Drawing.Size(119, 24);
            this.lbl_type_outTransferAValue.TabIndex = 40;
            this.lbl_type_outTransferAValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_zijinUpper
            // 
            this.tableLayoutPanel_transferA.SetColumnSpan(this.lbl_zijinUpper, 5);
            this.lbl_zijinUpper.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_zijinUpper.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_zijinUpper.Location = new System.Drawing.Point(155, 102);
            this.lbl_zijinUpper.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lbl_zijinUpper.Name = "lbl_zijinUpper";
            this.lbl_zijinUpper.Size = new System.Drawing.Size(502, 24);
            this.lbl_zijinUpper.TabIndex = 41;
            this.lbl_zijinUpper.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_out_zijin
            // 
            this.txt_out_zijin.AutoSelectDigit = false;
            this.txt_out_zijin.BackColor = System.Drawing.Color.Black;
            this.txt_out_zijin.BorderColor = System.Drawing.Color.Silver;
            this.txt_out_zijin.CanFuShu = false;
            this.txt_out_zijin.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_out_zijin.isFocusedAutoTrimDot = false;
            this.txt_out_zijin.IsIntData = true;
            this.txt_out_zijin.IsLock = false;
            this.txt_out_zijin.Location = new System.Drawing.Point(30, 238);
            this.txt_out_zijin.Margin = new System.Windows.Forms.Padding(0);
            this.txt_out_zijin.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_out_zijin.MouseWheelChangeValue = false;
            this.txt_out_zijin.MultiLine = false;
            this.txt_out_zijin.Name = "txt_out_zijin";
            this.txt_out_zijin.needSelectAll = false;
            this.txt_out_zijin.PassworChar = '\0';
            this.txt_out_zijin.ReadOnly = true;
            this.txt_out_zijin.Size = new System.Drawing.Size(120, 22);
            this.txt_out_zijin.stockInfo = ((BaseLib.StockInfo)(null));
            this.txt_out_zijin.TabIndex = 36;
            this.txt_out_zijin.Visible = false;
            // 
            // lbl_out_zijinValue
            // 
            this.lbl_out_zijinValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_out_zijinValue.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_out_zijinValue.Location = new System.Drawing.Point(415, 78);
            this.lbl_out_zijinValue.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lbl_out_zijinValue.Name = "lbl_out_zijinValue";
            this.lbl_out_zijinValue.Size = new System.Drawing.Size(119, 24);
            this.lbl_out_zijinValue.TabIndex = 42;
            this.lbl_out_zijinValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_Uppercase_transferA
            // 
            this.txt_Uppercase_transferA.AutoSelectDigit = false;
            this.txt_Uppercase_transferA.BackColor = System.Drawing.Color.Black;
            this.txt_Uppercase_transferA.BorderColor = System.Drawing.Color.Silver;
            this.txt_Uppercase_transferA.CanFuShu = false;
            this.tableLayoutPanel_transferA.SetColumnSpan(this.txt_Uppercase_transferA, 4);
            this.txt_Uppercase_transferA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Uppercase_transferA.isFocusedAutoTrimDot = false;
            this.txt_Uppercase_transferA.IsIntData = true;
            this.txt_Uppercase_transferA.IsLock = false;
            this.txt_Uppercase_transferA.Location = new System.Drawing.Point(30, 280);
            this.txt_Uppercase_transferA.Margin = new System.Windows.Forms.Padding(0);
            this.txt_Uppercase_transferA.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_Uppercase_transferA.MouseWheelChangeValue = false;
            this.txt_Uppercase_transferA.MultiLine = false;
            this.txt_Uppercase_transferA.Name = "txt_Uppercase_transferA";
            this.txt_Uppercase_transferA.needSelectAll = false;
            this.txt_Uppercase_transferA.PassworChar = '\0';
            this.txt_Uppercase_transferA.ReadOnly = true;
            this.txt_Uppercase_transferA.Size = new System.Drawing.Size(120, 22);
            this.txt_Uppercase_transferA.stockInfo = ((BaseLib.StockInfo)(null));
            this.txt_Uppercase_transferA.TabIndex = 35;
            this.txt_Uppercase_transferA.Visible = false;
            // 
            // cmbCategories_outTransferA
            // 
            this.cmbCategories_outTransferA.arc = 4;
            this.cmbCategories_outTransferA.BackColor = System.Drawing.Color.White;
            this.cmbCategories_outTransferA.Color1 = System.Drawing.Color.White;
            this.cmbCategories_outTransferA.Color2 = System.Drawing.Color.Gainsboro;
            this.cmbCategories_outTransferA.Color3 = System.Drawing.Color.White;
            this.cmbCategories_outTransferA.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmbCategories_outTransferA.ColorBorder = System.Drawing.Color.White;
            this.cmbCategories_outTransferA.ColorDropButton = System.Drawing.Color.White;
            this.cmbCategories_outTransferA.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbCategories_outTransferA.DropDownHeight = 200;
            this.cmbCategories_outTransferA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategories_outTransferA.DropDownWidth = 120;
            this.cmbCategories_outTransferA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbCategories_outTransferA.IsDroppedDown = false;
            this.cmbCategories_outTransferA.Location = new System.Drawing.Point(540, 30);
            this.cmbCategories_outTransferA.Margin = new System.Windows.Forms.Padding(0);
            this.cmbCategories_outTransferA.MaxDropDownItems = 8;
            this.cmbCategories_outTransferA.Name = "cmbCategories_outTransferA";
            this.cmbCategories_outTransferA.ReadOnly = false;
            this.cmbCategories_outTransferA.SelectedIndex = -1;
            this.cmbCategories_outTransferA.SelectedItem = null;
            this.cmbCategories_outTransferA.Size = new System.Drawing.Size(120, 20);
            this.cmbCategories_outTransferA.Soreted = false;
            this.cmbCategories_outTransferA.TabIndex = 38;
            this.cmbCategories_outTransferA.Visible = false;
            this.cmbCategories_outTransferA.SelectedIndexChanged += new System.EventHandler(this.cmbCategories_outTransferA_SelectedIndexChanged);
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
            this.tabControl_MoneyApply.Controls.Add(this.tabPage_IntoGold);
            this.tabControl_MoneyApply.Controls.Add(this.tabPage_transferAccount);
            this.tabControl_MoneyApply.Controls.Add(this.tabPage_exchange);
            this.tabControl_MoneyApply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_MoneyApply.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl_MoneyApply.IsDelayRefresh = false;
            this.tabControl_MoneyApply.Location = new System.Drawing.Point(0, 0);
            this.tabControl_MoneyApply.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl_MoneyApply.MouseWheelSwitch = false;
            this.tabControl_MoneyApply.Name = "tabControl_MoneyApply";
            this.tabControl_MoneyApply.SelectedIndex = 0;
            this.tabControl_MoneyApply.Size = new System.Drawing.Size(674, 433);
            this.tabControl_MoneyApply.TabIndex = 2;
            this.tabControl_MoneyApply.SelectedIndexChanged += new System.EventHandler(this.tabControl_MoneyApply_SelectedIndexChanged);
            this.tabControl_MoneyApply.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl_MoneyApply_Selecting);
            // 
            // tabPage_IntoGold
            // 
            this.tabPage_IntoGold.Controls.Add(this.tbPanel_IntoGold);
            this.tabPage_IntoGold.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_IntoGold.Location = new System.Drawing.Point(1, 25);
            this.tabPage_IntoGold.Name = "tabPage_IntoGold";
            this.tabPage_IntoGold.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_IntoGold.Size = new System.Drawing.Size(672, 407);
            this.tabPage_IntoGold.TabIndex = 4;
            this.tabPage_IntoGold.Text = "入金";
            this.tabPage_IntoGold.UseVisualStyleBackColor = true;
            // 
            // tbPanel_IntoGold
            // 
            this.tbPanel_IntoGold.ColumnCount = 5;
            this.tbPanel_IntoGold.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tbPanel_IntoGold.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanel_IntoGold.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tbPanel_IntoGold.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tbPanel_IntoGold.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbPanel_IntoGold.Controls.Add(this.label_inTransferMsg, 0, 0);
            this.tbPanel_IntoGold.Controls.Add(this.lbl_InCurrency, 2, 2);
            this.tbPanel_IntoGold.Controls.Add(this.cmb_IntoGoldCurrency, 3, 2);
            this.tbPanel_IntoGold.Controls.Add(this.lbl_InFunding, 2, 3);
            this.tbPanel_IntoGold.Controls.Add(this.txt_IntoGold, 3, 3);
            this.tbPanel_IntoGold.Controls.Add(this.lbl_InNotes_Transfer, 2, 5);
            this.tbPanel_IntoGold.Controls.Add(this.txt_InNotes_Transfer, 3, 5);
            this.tbPanel_IntoGold.Controls.Add(this.btn_Application_Transfer_In, 3, 7);
            this.tbPanel_IntoGold.Controls.Add(this.lbl_In_Uppercase, 3, 4);
            this.tbPanel_IntoGold.Controls.Add(this.lbl_InCategories, 2, 1);
            this.tbPanel_IntoGold.Location = new System.Drawing.Point(3, 3);
            this.tbPanel_IntoGold.Name = "tbPanel_IntoGold";
            this.tbPanel_IntoGold.RowCount = 9;
            this.tbPanel_IntoGold.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbPanel_IntoGold.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_IntoGold.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_IntoGold.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_IntoGold.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_IntoGold.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tbPanel_IntoGold.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tbPanel_IntoGold.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tbPanel_IntoGold.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tbPanel_IntoGold.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanel_IntoGold.Size = new System.Drawing.Size(666, 401);
            this.tbPanel_IntoGold.TabIndex = 2;
            // 
            // label_inTransferMsg
            // 
            this.label_inTransferMsg.AutoSize = true;
            this.tbPanel_IntoGold.SetColumnSpan(this.label_inTransferMsg, 7);
            this.label_inTransferMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_inTransferMsg.ForeColor = System.Drawing.Color.Red;
            this.label_inTransferMsg.Location = new System.Drawing.Point(3, 0);
            this.label_inTransferMsg.Name = "label_inTransferMsg";
            this.label_inTransferMsg.Size = new System.Drawing.Size(660, 30);
            this.label_inTransferMsg.TabIndex = 33;
            this.label_inTransferMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_InCurrency
            // 
            this.lbl_InCurrency.AutoSize = true;
            this.lbl_InCurrency.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_InCurrency.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_InCurrency.Location = new System.Drawing.Point(142, 54);
            this.lbl_InCurrency.Name = "lbl_InCurrency";
            this.lbl_InCurrency.Size = new System.Drawing.Size(65, 24);
            this.lbl_InCurrency.TabIndex = 16;
            this.lbl_InCurrency.Text = "币种账户：";
            this.lbl_InCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmb_IntoGoldCurrency
            // 
            this.cmb_IntoGoldCurrency.arc = 4;
            this.cmb_IntoGoldCurrency.BackColor = System.Drawing.Color.White;
            this.cmb_IntoGoldCurrency.Color1 = System.Drawing.Color.White;
            this.cmb_IntoGoldCurrency.Color2 = System.Drawing.Color.Gainsboro;
            this.cmb_IntoGoldCurrency.Color3 = System.Drawing.Color.White;
            this.cmb_IntoGoldCurrency.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmb_IntoGoldCurrency.ColorBorder = System.Drawing.Color.White;
            this.cmb_IntoGoldCurrency.ColorDropButton = System.Drawing.Color.White;
            this.tbPanel_IntoGold.SetColumnSpan(this.cmb_IntoGoldCurrency, 2);
            this.cmb_IntoGoldCurrency.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmb_IntoGoldCurrency.DropDownHeight = 200;
            this.cmb_IntoGoldCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_IntoGoldCurrency.DropDownWidth = 183;
            this.cmb_IntoGoldCurrency.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_IntoGoldCurrency.IsDroppedDown = false;
            this.cmb_IntoGoldCurrency.Location = new System.Drawing.Point(210, 54);
            this.cmb_IntoGoldCurrency.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_IntoGoldCurrency.MaxDropDownItems = 8;
            this.cmb_IntoGoldCurrency.Name = "cmb_IntoGoldCurrency";
            this.cmb_IntoGoldCurrency.ReadOnly = false;
            this.cmb_IntoGoldCurrency.SelectedIndex = -1;
            this.cmb_IntoGoldCurrency.SelectedItem = null;
            this.cmb_IntoGoldCurrency.Size = new System.Drawing.Size(183, 22);
            this.cmb_IntoGoldCurrency.Soreted = false;
            this.cmb_IntoGoldCurrency.TabIndex = 36;
            this.cmb_IntoGoldCurrency.SelectedIndexChanged += new System.EventHandler(this.cmb_IntoGoldCurrency_SelectedIndexChanged);
            // 
            // lbl_InFunding
            // 
            this.lbl_InFunding.AutoSize = true;
            this.lbl_InFunding.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_InFunding.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_InFunding.Location = new System.Drawing.Point(142, 78);
            this.lbl_InFunding.Name = "lbl_InFunding";
            this.lbl_InFunding.Size = new System.Drawing.Size(65, 24);
            this.lbl_InFunding.TabIndex = 21;
            this.lbl_InFunding.Text = "资金额度：";
            this.lbl_InFunding.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_IntoGold
            // 
            this.txt_IntoGold.AutoSelectDigit = false;
            this.txt_IntoGold.BackColor = System.Drawing.Color.Black;
            this.txt_IntoGold.BorderColor = System.Drawing.Color.Silver;
            this.txt_IntoGold.CanFuShu = false;
            this.txt_IntoGold.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_IntoGold.isFocusedAutoTrimDot = false;
            this.txt_IntoGold.IsIntData = true;
            this.txt_IntoGold.IsLock = false;
            this.txt_IntoGold.Location = new System.Drawing.Point(210, 78);
            this.txt_IntoGold.Margin = new System.Windows.Forms.Padding(0);
            this.txt_IntoGold.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_IntoGold.MouseWheelChangeValue = false;
            this.txt_IntoGold.MultiLine = false;
            this.txt_IntoGold.Name = "txt_IntoGold";
            this.txt_IntoGold.needSelectAll = false;
            this.txt_IntoGold.PassworChar = '\0';
            this.txt_IntoGold.ReadOnly = false;
            this.txt_IntoGold.Size = new System.Drawing.Size(183, 22);
            this.txt_IntoGold.stockInfo = ((BaseLib.StockInfo)(null));
            this.txt_IntoGold.TabIndex = 38;
            // 
            // lbl_InNotes_Transfer
            // 
            this.lbl_InNotes_Transfer.AutoSize = true;
            this.lbl_InNotes_Transfer.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_InNotes_Transfer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_InNotes_Transfer.Location = new System.Drawing.Point(166, 126);
            this.lbl_InNotes_Transfer.Name = "lbl_InNotes_Transfer";
            this.lbl_InNotes_Transfer.Size = new System.Drawing.Size(41, 48);
            this.lbl_InNotes_Transfer.TabIndex = 29;
            this.lbl_InNotes_Transfer.Text = "备注：";
            this.lbl_InNotes_Transfer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_InNotes_Transfer
            // 
            this.txt_InNotes_Transfer.AutoSelectDigit = false;
            this.txt_InNotes_Transfer.BackColor = System.Drawing.Color.Black;
            this.txt_InNotes_Transfer.BorderColor = System.Drawing.Color.Silver;
            this.txt_InNotes_Transfer.CanFuShu = false;
            this.tbPanel_IntoGold.SetColumnSpan(this.txt_InNotes_Transfer, 2);
            this.txt_InNotes_Transfer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_InNotes_Transfer.isFocusedAutoTrimDot = false;
            this.txt_InNotes_Transfer.IsIntData = true;
            this.txt_InNotes_Transfer.IsLock = false;
            this.txt_InNotes_Transfer.Location = new System.Drawing.Point(210, 126);
            this.txt_InNotes_Transfer.Margin = new System.Windows.Forms.Padding(0);
            this.txt_InNotes_Transfer.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_InNotes_Transfer.MouseWheelChangeValue = false;
            this.txt_InNotes_Transfer.MultiLine = true;
            this.txt_InNotes_Transfer.Name = "txt_InNotes_Transfer";
            this.txt_InNotes_Transfer.needSelectAll = false;
            this.txt_InNotes_Transfer.PassworChar = '\0';
            this.txt_InNotes_Transfer.ReadOnly = false;
            this.tbPanel_IntoGold.SetRowSpan(this.txt_InNotes_Transfer, 2);
            this.txt_InNotes_Transfer.Size = new System.Drawing.Size(320, 48);
            this.txt_InNotes_Transfer.stockInfo = ((BaseLib.StockInfo)(null));
            this.txt_InNotes_Transfer.TabIndex = 40;
            // 
            // btn_Application_Transfer_In
            // 
            this.btn_Application_Transfer_In.alpha = 255;
            this.btn_Application_Transfer_In.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Application_Transfer_In.arc = 2;
            this.btn_Application_Transfer_In.BorderColor = System.Drawing.Color.Silver;
            this.btn_Application_Transfer_In.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Application_Transfer_In.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_Application_Transfer_In.Location = new System.Drawing.Point(272, 192);
            this.btn_Application_Transfer_In.Name = "btn_Application_Transfer_In";
            this.btn_Application_Transfer_In.needDrawXuXian = false;
            this.btn_Application_Transfer_In.Size = new System.Drawing.Size(75, 30);
            this.btn_Application_Transfer_In.TabIndex = 0;
            this.btn_Application_Transfer_In.Text = "转账申请";
            this.btn_Application_Transfer_In.UseVisualStyleBackColor = true;
            this.btn_Application_Transfer_In.Click += new System.EventHandler(this.btn_Application_Transfer_Click);
            // 
            // lbl_In_Uppercase
            // 
            this.lbl_In_Uppercase.AutoSize = true;
            this.tbPanel_IntoGold.SetColumnSpan(this.lbl_In_Uppercase, 2);
            this.lbl_In_Uppercase.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_In_Uppercase.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_In_Uppercase.Location = new System.Drawing.Point(213, 102);
            this.lbl_In_Uppercase.Name = "lbl_In_Uppercase";
            this.lbl_In_Uppercase.Size = new System.Drawing.Size(41, 24);
            this.lbl_In_Uppercase.TabIndex = 44;
            this.lbl_In_Uppercase.Text = "label1";
            this.lbl_In_Uppercase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_InCategories
            // 
            this.lbl_InCategories.AutoSize = true;
            this.lbl_InCategories.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_InCategories.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_InCategories.Location = new System.Drawing.Point(142, 30);
            this.lbl_InCategories.Name = "lbl_InCategories";
            this.lbl_InCategories.Size = new System.Drawing.Size(65, 24);
            this.lbl_InCategories.TabIndex = 45;
            this.lbl_InCategories.Text = "账户类别：";
            this.lbl_InCategories.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormMoneyApply
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(674, 433);
            this.Controls.Add(this.tabControl_MoneyApply);
            this.Controls.Add(this.cmbTransferType_Transfer);
            this.Controls.Add(this.cmbCategories_transfer);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMoneyApply";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "出入金管理";
            this.ToolTipText = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMoneyApply_FormClosing);
            this.Load += new System.EventHandler(this.FormMoneyApply_Load);
            this.tabPage_moneyList.ResumeLayout(false);
            this.tableLayoutPanel_moneyList.ResumeLayout(false);
            this.panel_List.ResumeLayout(false);
            this.tabControl_moneyList.ResumeLayout(false);
            this.tabPage_futures.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Moneytlist)).EndInit();
            this.tabPage_stockHK.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_moneyListStockHK)).EndInit();
            this.panel_btn_moneyList.ResumeLayout(false);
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
            this.tabPage_exchange.ResumeLayout(false);
            this.tbPanel_exchange.ResumeLayout(false);
            this.tbPanel_exchange.PerformLayout();
            this.panel_btn_exchange.ResumeLayout(false);
            this.tabPage_transferAccount.ResumeLayout(false);
            this.tableLayoutPanel_transferA.ResumeLayout(false);
            this.tableLayoutPanel_transferA.PerformLayout();
            this.panel_btn_transferA.ResumeLayout(false);
            this.tabControl_MoneyApply.ResumeLayout(false);
            this.tabPage_IntoGold.ResumeLayout(false);
            this.tbPanel_IntoGold.ResumeLayout(false);
            this.tbPanel_IntoGold.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
