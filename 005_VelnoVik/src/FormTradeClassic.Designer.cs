using System;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;

namespace VelnoVik
{
    /// <summary>
    /// 经典下单界面
    /// </summary>
    public partial class FormTradeClassic : BaseLib.TelnoRio.Forms.FormLayoutContentBase,BaseLib.FormInterface
    {  
        /// <summary>
        /// Left-docked panels lay out in reverse add order, so pnlStockType, added last, sits
        /// leftmost.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTradeClassic));
            this.panel_trade = new System.Windows.Forms.Panel();
            this.pnlMovePart = new System.Windows.Forms.Panel();
            this.pnlItem = new System.Windows.Forms.Panel();
            this.panel_trade_btn = new System.Windows.Forms.Panel();
            this.zdButton_clear = new BaseLib.TelnoRio.Controls.ZDPriceButton();
            this.zdButton_shortSell = new BaseLib.TelnoRio.Controls.ZDPriceButton();
            this.label_clearShortSell_maxVol = new System.Windows.Forms.Label();
            this.zdButton_buy = new BaseLib.TelnoRio.Controls.ZDPriceButton();
            this.label_shortSell_maxVol = new System.Windows.Forms.Label();
            this.lbl_SaleMaxVol = new System.Windows.Forms.Label();
            this.zdButton_clearShortSell = new BaseLib.TelnoRio.Controls.ZDPriceButton();
            this.lbl_BuyMaxVol = new System.Windows.Forms.Label();
            this.zdButton_sale = new BaseLib.TelnoRio.Controls.ZDPriceButton();
            this.pnldatetime = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.dateTimePickerTriggerTime = new BaseLib.TelnoRio.Controls.ZDDateEdit();
            this.lblTriggerTime = new System.Windows.Forms.Label();
            this.pnlcompareprice = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.zdTextPrice = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlcomparetype = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.cmbTriggerpPriceCompare = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlTriggerPrice1 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.cmbTriggerpPriceName = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.lblTriggerpPrice = new System.Windows.Forms.Label();
            this.pnltjtype = new System.Windows.Forms.Panel();
            this.linkLbl_AdvancedSettings = new System.Windows.Forms.LinkLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbOrderTypeConditions = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.lblOrderTypeConditions = new System.Windows.Forms.Label();
            this.pnlMinFilledVol = new System.Windows.Forms.Panel();
            this.pnlZDTxtMinFilledVol = new System.Windows.Forms.Panel();
            this.ZDTxtMinFilledVol = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.lblMinFillVol = new System.Windows.Forms.Label();
            this.pnlShowVol = new System.Windows.Forms.Panel();
            this.pnlZDTxtShowVol = new System.Windows.Forms.Panel();
            this.ZDTxtShowVol = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.lblShowVol = new System.Windows.Forms.Label();
            this.pnlValidate = new System.Windows.Forms.Panel();
            this.pnlCmbValidate = new System.Windows.Forms.Panel();
            this.cmbValidDate = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.lblValidate = new System.Windows.Forms.Label();
            this.pnlTriggerPrice = new System.Windows.Forms.Panel();
            this.pnlZDTxtTriggerPrice = new System.Windows.Forms.Panel();
            this.ZDTxtTriggerPrice = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.lblTriggerPrice = new System.Windows.Forms.Label();
            this.pnlOrderQuantity = new System.Windows.Forms.Panel();
            this.panel_IncompleteStockQty = new System.Windows.Forms.Panel();
            this.label_IncompleteStockQty = new System.Windows.Forms.Label();
            this.chk_IncompleteStockQty = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.pnlZDTxtOrderQuantity = new System.Windows.Forms.Panel();
            this.ZDTxtOrderQuantity = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.lblOrderQuantity = new System.Windows.Forms.Label();
            this.pnlOrderPrice = new System.Windows.Forms.Panel();
            this.checkBox_FollowPrice = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.pnlZDTxtOrderPrice = new System.Windows.Forms.Panel();
            this.ZDTxtOrderPrice = new BaseLib.TelnoRio.Controls.ZDPriceSpinEdit();
            this.lblOrderPrice = new System.Windows.Forms.Label();
            this.pnlIOCType = new System.Windows.Forms.Panel();
            this.pnlcmbIOCType = new System.Windows.Forms.Panel();
            this.cmbIOCType = new BaseLib.TelnoRio.Controls.ZDComboBoxEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlOrderType = new System.Windows.Forms.Panel();
            this.pnlCmbOrderType = new System.Windows.Forms.Panel();
            this.cmbOrderType = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.lblOrderType = new System.Windows.Forms.Label();
            this.pnlOrderTypePrice = new System.Windows.Forms.Panel();
            this.pnlCmbOrderTypePrice = new System.Windows.Forms.Panel();
            this.cmbOrderTypePrice = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.lblOrderTypePrice = new System.Windows.Forms.Label();
            this.pnlKaiping = new System.Windows.Forms.Panel();
            this.pnlCmbKaiPing = new System.Windows.Forms.Panel();
            this.cmbKaiPing = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.lblKaiping = new System.Windows.Forms.Label();
            this.pnlDirect = new System.Windows.Forms.Panel();
            this.pnlTxtDirect = new System.Windows.Forms.Panel();
            this.txtDirect = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.lblDirect = new System.Windows.Forms.Label();
            this.pnlContract = new System.Windows.Forms.Panel();
            this.btn_Fold = new BaseLib.TelnoRio.Controls.ZDToggleSwitch();
            this.pnlCmbContract = new System.Windows.Forms.Panel();
            this.cmbContract = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.lblContract = new System.Windows.Forms.Label();
            this.pnlStockCd = new System.Windows.Forms.Panel();
            this.lblStockNm = new System.Windows.Forms.Label();
            this.pnlTxtStockCd = new System.Windows.Forms.Panel();
            this.txtStockCd = new BaseLib.TelnoRio.Controls.ZDAutoMatchTextEdit();
            this.lblStockCd = new System.Windows.Forms.Label();
            this.pnlCommondity = new System.Windows.Forms.Panel();
            this.pnlCmbCommondity = new System.Windows.Forms.Panel();
            this.cmbCommondity = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.lblCommondity = new System.Windows.Forms.Label();
            this.pnlExchange = new System.Windows.Forms.Panel();
            this.pnlCmbExchange = new System.Windows.Forms.Panel();
            this.cmbExchange = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.lblExchange = new System.Windows.Forms.Label();
            this.pnlStockType = new System.Windows.Forms.Panel();
            this.pnlCmbStockType = new System.Windows.Forms.Panel();
            this.cmbStockType = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.lblStockType = new System.Windows.Forms.Label();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnl_switch = new System.Windows.Forms.Panel();
            this.radioGroup_OrderMode = new BaseLib.TelnoRio.Controls.ZDRadioGroup();
            this.panel_quickorder = new System.Windows.Forms.Panel();
            this.panel_quickorder_num = new System.Windows.Forms.Panel();
            this.textBox_quickorder_rate = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.lbl_Multiple = new System.Windows.Forms.Label();
            this.checkBox_quick_order_futures = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.label_stockDesc = new System.Windows.Forms.Label();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.label_IncompleteStock_tip = new System.Windows.Forms.Label();
            this.panel_trade.SuspendLayout();
            this.pnlMovePart.SuspendLayout();
            this.pnlItem.SuspendLayout();
            this.panel_trade_btn.SuspendLayout();
            this.pnldatetime.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerTriggerTime.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerTriggerTime.Properties)).BeginInit();
            this.pnlcompareprice.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextPrice.Properties)).BeginInit();
            this.pnlcomparetype.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTriggerpPriceCompare.Properties)).BeginInit();
            this.pnlTriggerPrice1.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTriggerpPriceName.Properties)).BeginInit();
            this.pnltjtype.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrderTypeConditions.Properties)).BeginInit();
            this.pnlMinFilledVol.SuspendLayout();
            this.pnlZDTxtMinFilledVol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZDTxtMinFilledVol.Properties)).BeginInit();
            this.pnlShowVol.SuspendLayout();
            this.pnlZDTxtShowVol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZDTxtShowVol.Properties)).BeginInit();
            this.pnlValidate.SuspendLayout();
            this.pnlCmbValidate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbValidDate.Properties)).BeginInit();
            this.pnlTriggerPrice.SuspendLayout();
            this.pnlZDTxtTriggerPrice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZDTxtTriggerPrice.Properties)).BeginInit();
            this.pnlOrderQuantity.SuspendLayout();
            this.panel_IncompleteStockQty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk_IncompleteStockQty.Properties)).BeginInit();
            this.pnlZDTxtOrderQuantity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZDTxtOrderQuantity.Properties)).BeginInit();
            this.pnlOrderPrice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_FollowPrice.Properties)).BeginInit();
            this.pnlZDTxtOrderPrice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZDTxtOrderPrice.LookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZDTxtOrderPrice.Properties)).BeginInit();
            this.pnlIOCType.SuspendLayout();
            this.pnlcmbIOCType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIOCType.Properties)).BeginInit();
            this.pnlOrderType.SuspendLayout();
            this.pnlCmbOrderType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrderType.Properties)).BeginInit();
            this.pnlOrderTypePrice.SuspendLayout();
            this.pnlCmbOrderTypePrice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrderTypePrice.Properties)).BeginInit();
            this.pnlKaiping.SuspendLayout();
            this.pnlCmbKaiPing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKaiPing.Properties)).BeginInit();
            this.pnlDirect.SuspendLayout();
            this.pnlTxtDirect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDirect.Properties)).BeginInit();
            this.pnlContract.SuspendLayout();
            this.pnlCmbContract.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbContract.Properties)).BeginInit();
            this.pnlStockCd.SuspendLayout();
            this.pnlTxtStockCd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStockCd.Properties)).BeginInit();
            this.pnlCommondity.SuspendLayout();
            this.pnlCmbCommondity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCommondity.Properties)).BeginInit();
            this.pnlExchange.SuspendLayout();
            this.pnlCmbExchange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).BeginInit();
            this.pnlStockType.SuspendLayout();
            this.pnlCmbStockType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStockType.Properties)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnl_switch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_OrderMode.Properties)).BeginInit();
            this.panel_quickorder.SuspendLayout();
            this.panel_quickorder_num.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_quickorder_rate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_quick_order_futures.Properties)).BeginInit();
            this.xtraScrollableControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_trade
            // 
            this.panel_trade.Controls.Add(this.pnlMovePart);
            this.panel_trade.Controls.Add(this.pnlTop);
            this.panel_trade.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_trade.Location = new System.Drawing.Point(0, 0);
            this.panel_trade.Margin = new System.Windows.Forms.Padding(0);
            this.panel_trade.Name = "panel_trade";
            this.panel_trade.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.panel_trade.Size = new System.Drawing.Size(2531, 110);
            this.panel_trade.TabIndex = 48;
            // 
            // pnlMovePart
            // 
            this.pnlMovePart.Controls.Add(this.pnlItem);
            this.pnlMovePart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMovePart.Location = new System.Drawing.Point(5, 27);
            this.pnlMovePart.Name = "pnlMovePart";
            this.pnlMovePart.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.pnlMovePart.Size = new System.Drawing.Size(2526, 83);
            this.pnlMovePart.TabIndex = 51;
            // 
            // pnlItem
            // 
            this.pnlItem.BackColor = System.Drawing.Color.Transparent;
            this.pnlItem.Controls.Add(this.panel_trade_btn);
            this.pnlItem.Controls.Add(this.pnldatetime);
            this.pnlItem.Controls.Add(this.pnlcompareprice);
            this.pnlItem.Controls.Add(this.pnlcomparetype);
            this.pnlItem.Controls.Add(this.pnlTriggerPrice1);
            this.pnlItem.Controls.Add(this.pnltjtype);
            this.pnlItem.Controls.Add(this.pnlMinFilledVol);
            this.pnlItem.Controls.Add(this.pnlShowVol);
            this.pnlItem.Controls.Add(this.pnlValidate);
            this.pnlItem.Controls.Add(this.pnlTriggerPrice);
            this.pnlItem.Controls.Add(this.pnlOrderQuantity);
            this.pnlItem.Controls.Add(this.pnlOrderPrice);
            this.pnlItem.Controls.Add(this.pnlIOCType);
            this.pnlItem.Controls.Add(this.pnlOrderType);
            this.pnlItem.Controls.Add(this.pnlOrderTypePrice);
            this.pnlItem.Controls.Add(this.pnlKaiping);
            this.pnlItem.Controls.Add(this.pnlDirect);
            this.pnlItem.Controls.Add(this.pnlContract);
            this.pnlItem.Controls.Add(this.pnlStockCd);
            this.pnlItem.Controls.Add(this.pnlCommondity);
            this.pnlItem.Controls.Add(this.pnlExchange);
            this.pnlItem.Controls.Add(this.pnlStockType);
            this.pnlItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlItem.Location = new System.Drawing.Point(0, 5);
            this.pnlItem.Name = "pnlItem";
            this.pnlItem.Size = new System.Drawing.Size(2526, 73);
            this.pnlItem.TabIndex = 17;
            // 
            // panel_trade_btn
            // 
            this.panel_trade_btn.Controls.Add(this.zdButton_clear);
            this.panel_trade_btn.Controls.Add(this.zdButton_shortSell);
            this.panel_trade_btn.Controls.Add(this.label_clearShortSell_maxVol);
            this.panel_trade_btn.Controls.Add(this.zdButton_buy);
            this.panel_trade_btn.Controls.Add(this.label_shortSell_maxVol);
            this.panel_trade_btn.Controls.Add(this.lbl_SaleMaxVol);
            this.panel_trade_btn.Controls.Add(this.zdButton_clearShortSell);
            this.panel_trade_btn.Controls.Add(this.lbl_BuyMaxVol);
            this.panel_trade_btn.Controls.Add(this.zdButton_sale);
            this.panel_trade_btn.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_trade_btn.Location = new System.Drawing.Point(1998, 0);
            this.panel_trade_btn.Name = "panel_trade_btn";
            this.panel_trade_btn.Size = new System.Drawing.Size(514, 73);
            this.panel_trade_btn.TabIndex = 231;
            // 
            // zdButton_clear
            // 
            this.zdButton_clear.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdButton_clear.Appearance.ForeColor = System.Drawing.Color.Black;
            this.zdButton_clear.Appearance.Options.UseFont = true;
            this.zdButton_clear.Appearance.Options.UseForeColor = true;
            this.zdButton_clear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_clear.Location = new System.Drawing.Point(414, 8);
            this.zdButton_clear.Name = "zdButton_clear";
            this.zdButton_clear.PriceFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdButton_clear.PriceText = "priceText";
            this.zdButton_clear.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.zdButton_clear.Size = new System.Drawing.Size(90, 50);
            this.zdButton_clear.TabIndex = 29;
            this.zdButton_clear.Tag = "clear";
            this.zdButton_clear.UseCustomerStyle = true;
            this.zdButton_clear.Click += new System.EventHandler(this.zdButton_clear_Click);
            // 
            // zdButton_shortSell
            // 
            this.zdButton_shortSell.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdButton_shortSell.Appearance.ForeColor = System.Drawing.Color.Black;
            this.zdButton_shortSell.Appearance.Options.UseFont = true;
            this.zdButton_shortSell.Appearance.Options.UseForeColor = true;
            this.zdButton_shortSell.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_shortSell.Location = new System.Drawing.Point(199, 8);
            this.zdButton_shortSell.Name = "zdButton_shortSell";
            this.zdButton_shortSell.PriceFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdButton_shortSell.PriceText = "priceText";
            this.zdButton_shortSell.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.zdButton_shortSell.Size = new System.Drawing.Size(90, 50);
            this.zdButton_shortSell.TabIndex = 25;
            this.zdButton_shortSell.Tag = "sale";
            this.zdButton_shortSell.UseCustomerStyle = true;
            this.zdButton_shortSell.Click += new System.EventHandler(this.zdButton_shortSell_Click);
            // 
            // label_clearShortSell_maxVol
            // 
            this.label_clearShortSell_maxVol.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_clearShortSell_maxVol.Location = new System.Drawing.Point(299, 62);
            this.label_clearShortSell_maxVol.Name = "label_clearShortSell_maxVol";
            this.label_clearShortSell_maxVol.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.label_clearShortSell_maxVol.Size = new System.Drawing.Size(90, 17);
            this.label_clearShortSell_maxVol.TabIndex = 28;
            this.label_clearShortSell_maxVol.Tag = "buy";
            // 
            // zdButton_buy
            // 
            this.zdButton_buy.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdButton_buy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.zdButton_buy.Appearance.Options.UseFont = true;
            this.zdButton_buy.Appearance.Options.UseForeColor = true;
            this.zdButton_buy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_buy.Location = new System.Drawing.Point(3, 8);
            this.zdButton_buy.Name = "zdButton_buy";
            this.zdButton_buy.PriceFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdButton_buy.PriceText = "priceText";
            this.zdButton_buy.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.zdButton_buy.Size = new System.Drawing.Size(90, 50);
            this.zdButton_buy.TabIndex = 0;
            this.zdButton_buy.Tag = "buy";
            this.zdButton_buy.UseCustomerStyle = true;
            this.zdButton_buy.Click += new System.EventHandler(this.zdButton_buy_Click);
            // 
            // label_shortSell_maxVol
            // 
            this.label_shortSell_maxVol.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_shortSell_maxVol.Location = new System.Drawing.Point(199, 62);
            this.label_shortSell_maxVol.Name = "label_shortSell_maxVol";
            this.label_shortSell_maxVol.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.label_shortSell_maxVol.Size = new System.Drawing.Size(95, 17);
            this.label_shortSell_maxVol.TabIndex = 27;
            this.label_shortSell_maxVol.Tag = "sale";
            // 
            // lbl_SaleMaxVol
            // 
            this.lbl_SaleMaxVol.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_SaleMaxVol.Location = new System.Drawing.Point(101, 62);
            this.lbl_SaleMaxVol.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lbl_SaleMaxVol.Name = "lbl_SaleMaxVol";
            this.lbl_SaleMaxVol.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lbl_SaleMaxVol.Size = new System.Drawing.Size(95, 17);
            this.lbl_SaleMaxVol.TabIndex = 23;
            this.lbl_SaleMaxVol.Tag = "sale";
            // 
            // zdButton_clearShortSell
            // 
            this.zdButton_clearShortSell.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdButton_clearShortSell.Appearance.ForeColor = System.Drawing.Color.Black;
            this.zdButton_clearShortSell.Appearance.Options.UseFont = true;
            this.zdButton_clearShortSell.Appearance.Options.UseForeColor = true;
            this.zdButton_clearShortSell.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_clearShortSell.Location = new System.Drawing.Point(307, 8);
            this.zdButton_clearShortSell.Name = "zdButton_clearShortSell";
            this.zdButton_clearShortSell.PriceFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdButton_clearShortSell.PriceText = "priceText";
            this.zdButton_clearShortSell.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.zdButton_clearShortSell.Size = new System.Drawing.Size(90, 50);
            this.zdButton_clearShortSell.TabIndex = 26;
            this.zdButton_clearShortSell.Tag = "buy";
            this.zdButton_clearShortSell.UseCustomerStyle = true;
            this.zdButton_clearShortSell.Click += new System.EventHandler(this.zdButton_clearShortSell_Click);
            // 
            // lbl_BuyMaxVol
            // 
            this.lbl_BuyMaxVol.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_BuyMaxVol.Location = new System.Drawing.Point(0, 62);
            this.lbl_BuyMaxVol.Name = "lbl_BuyMaxVol";
            this.lbl_BuyMaxVol.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lbl_BuyMaxVol.Size = new System.Drawing.Size(95, 17);
            this.lbl_BuyMaxVol.TabIndex = 22;
            this.lbl_BuyMaxVol.Tag = "buy";
            // 
            // zdButton_sale
            // 
            this.zdButton_sale.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdButton_sale.Appearance.ForeColor = System.Drawing.Color.Black;
            this.zdButton_sale.Appearance.Options.UseFont = true;
            this.zdButton_sale.Appearance.Options.UseForeColor = true;
            this.zdButton_sale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_sale.Location = new System.Drawing.Point(101, 8);
            this.zdButton_sale.Name = "zdButton_sale";
            this.zdButton_sale.PriceFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdButton_sale.PriceText = "priceText";
            this.zdButton_sale.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.zdButton_sale.Size = new System.Drawing.Size(90, 50);
            this.zdButton_sale.TabIndex = 0;
            this.zdButton_sale.Tag = "sale";
            this.zdButton_sale.UseCustomerStyle = true;
            this.zdButton_sale.Click += new System.EventHandler(this.zdButton_sale_Click);
            // 
            // pnldatetime
            // 
            this.pnldatetime.BackColor = System.Drawing.Color.Transparent;
            this.pnldatetime.Controls.Add(this.panel5);
            this.pnldatetime.Controls.Add(this.lblTriggerTime);
            this.pnldatetime.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnldatetime.Location = new System.Drawing.Point(1832, 0);
            this.pnldatetime.Name = "pnldatetime";
            this.pnldatetime.Size = new System.Drawing.Size(166, 73);
            this.pnldatetime.TabIndex = 230;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.dateTimePickerTriggerTime);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 16);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.panel5.Size = new System.Drawing.Size(166, 30);
            this.panel5.TabIndex = 19;
            // 
            // dateTimePickerTriggerTime
            // 
            this.dateTimePickerTriggerTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.dateTimePickerTriggerTime.EditValue = new System.DateTime(2018, 11, 13, 0, 0, 0, 0);
            this.dateTimePickerTriggerTime.Location = new System.Drawing.Point(0, 0);
            this.dateTimePickerTriggerTime.Name = "dateTimePickerTriggerTime";
            this.dateTimePickerTriggerTime.NeedResetSize = true;
            this.dateTimePickerTriggerTime.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dateTimePickerTriggerTime.Properties.Appearance.Options.UseFont = true;
            this.dateTimePickerTriggerTime.Properties.AutoHeight = false;
            this.dateTimePickerTriggerTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateTimePickerTriggerTime.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateTimePickerTriggerTime.Properties.CalendarTimeProperties.DisplayFormat.FormatString = "HH:mm:ss";
            this.dateTimePickerTriggerTime.Properties.CalendarTimeProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateTimePickerTriggerTime.Properties.CalendarTimeProperties.EditFormat.FormatString = "HH:mm:ss";
            this.dateTimePickerTriggerTime.Properties.CalendarTimeProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateTimePickerTriggerTime.Properties.CalendarTimeProperties.Mask.EditMask = "HH:mm:ss";
            this.dateTimePickerTriggerTime.Size = new System.Drawing.Size(161, 24);
            this.dateTimePickerTriggerTime.TabIndex = 30;
            this.dateTimePickerTriggerTime.UseCustomerStyle = true;
            // 
            // lblTriggerTime
            // 
            this.lblTriggerTime.AutoSize = true;
            this.lblTriggerTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTriggerTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTriggerTime.Location = new System.Drawing.Point(0, 0);
            this.lblTriggerTime.Margin = new System.Windows.Forms.Padding(0);
            this.lblTriggerTime.Name = "lblTriggerTime";
            this.lblTriggerTime.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblTriggerTime.Size = new System.Drawing.Size(53, 16);
            this.lblTriggerTime.TabIndex = 56;
            this.lblTriggerTime.Text = "触发时间";
            this.lblTriggerTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlcompareprice
            // 
            this.pnlcompareprice.BackColor = System.Drawing.Color.Transparent;
            this.pnlcompareprice.Controls.Add(this.panel1);
            this.pnlcompareprice.Controls.Add(this.label3);
            this.pnlcompareprice.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlcompareprice.Location = new System.Drawing.Point(1719, 0);
            this.pnlcompareprice.Name = "pnlcompareprice";
            this.pnlcompareprice.Size = new System.Drawing.Size(113, 73);
            this.pnlcompareprice.TabIndex = 229;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.zdTextPrice);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 16);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.panel1.Size = new System.Drawing.Size(113, 30);
            this.panel1.TabIndex = 57;
            // 
            // zdTextPrice
            // 
            this.zdTextPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.zdTextPrice.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.zdTextPrice.IsIntData = false;
            this.zdTextPrice.Location = new System.Drawing.Point(0, 0);
            this.zdTextPrice.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextPrice.Name = "zdTextPrice";
            this.zdTextPrice.NeedResetSize = true;
            this.zdTextPrice.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextPrice.Properties.Appearance.Options.UseFont = true;
            this.zdTextPrice.Properties.Appearance.Options.UseTextOptions = true;
            this.zdTextPrice.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.zdTextPrice.Properties.AutoHeight = false;
            this.zdTextPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zdTextPrice.Size = new System.Drawing.Size(108, 24);
            this.zdTextPrice.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Price;
            this.zdTextPrice.TabIndex = 35;
            this.zdTextPrice.UseCustomerStyle = true;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.label3.Size = new System.Drawing.Size(113, 16);
            this.label3.TabIndex = 56;
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlcomparetype
            // 
            this.pnlcomparetype.BackColor = System.Drawing.Color.Transparent;
            this.pnlcomparetype.Controls.Add(this.panel8);
            this.pnlcomparetype.Controls.Add(this.label5);
            this.pnlcomparetype.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlcomparetype.Location = new System.Drawing.Point(1647, 0);
            this.pnlcomparetype.Name = "pnlcomparetype";
            this.pnlcomparetype.Size = new System.Drawing.Size(72, 73);
            this.pnlcomparetype.TabIndex = 228;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.cmbTriggerpPriceCompare);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 16);
            this.panel8.Name = "panel8";
            this.panel8.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.panel8.Size = new System.Drawing.Size(72, 30);
            this.panel8.TabIndex = 19;
            // 
            // cmbTriggerpPriceCompare
            // 
            this.cmbTriggerpPriceCompare.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbTriggerpPriceCompare.IsNeedSetValue = true;
            this.cmbTriggerpPriceCompare.Location = new System.Drawing.Point(0, 0);
            this.cmbTriggerpPriceCompare.Margin = new System.Windows.Forms.Padding(0);
            this.cmbTriggerpPriceCompare.Name = "cmbTriggerpPriceCompare";
            this.cmbTriggerpPriceCompare.NeedResetSize = true;
            this.cmbTriggerpPriceCompare.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbTriggerpPriceCompare.Properties.Appearance.Options.UseFont = true;
            this.cmbTriggerpPriceCompare.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbTriggerpPriceCompare.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbTriggerpPriceCompare.Properties.AutoHeight = false;
            this.cmbTriggerpPriceCompare.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTriggerpPriceCompare.Properties.NullText = "";
            this.cmbTriggerpPriceCompare.Size = new System.Drawing.Size(67, 24);
            this.cmbTriggerpPriceCompare.TabIndex = 118;
            this.cmbTriggerpPriceCompare.UseCustomerStyle = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.label5.Size = new System.Drawing.Size(0, 16);
            this.label5.TabIndex = 56;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlTriggerPrice1
            // 
            this.pnlTriggerPrice1.BackColor = System.Drawing.Color.Transparent;
            this.pnlTriggerPrice1.Controls.Add(this.panel6);
            this.pnlTriggerPrice1.Controls.Add(this.lblTriggerpPrice);
            this.pnlTriggerPrice1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTriggerPrice1.Location = new System.Drawing.Point(1547, 0);
            this.pnlTriggerPrice1.Name = "pnlTriggerPrice1";
            this.pnlTriggerPrice1.Size = new System.Drawing.Size(100, 73);
            this.pnlTriggerPrice1.TabIndex = 227;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.cmbTriggerpPriceName);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 16);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.panel6.Size = new System.Drawing.Size(100, 30);
            this.panel6.TabIndex = 19;
            // 
            // cmbTriggerpPriceName
            // 
            this.cmbTriggerpPriceName.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbTriggerpPriceName.IsNeedSetValue = true;
            this.cmbTriggerpPriceName.Location = new System.Drawing.Point(0, 0);
            this.cmbTriggerpPriceName.Margin = new System.Windows.Forms.Padding(0);
            this.cmbTriggerpPriceName.Name = "cmbTriggerpPriceName";
            this.cmbTriggerpPriceName.NeedResetSize = true;
            this.cmbTriggerpPriceName.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbTriggerpPriceName.Properties.Appearance.Options.UseFont = true;
            this.cmbTriggerpPriceName.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbTriggerpPriceName.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbTriggerpPriceName.Properties.AutoHeight = false;
            this.cmbTriggerpPriceName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTriggerpPriceName.Properties.NullText = "";
            this.cmbTriggerpPriceName.Size = new System.Drawing.Size(95, 24);
            this.cmbTriggerpPriceName.TabIndex = 118;
            this.cmbTriggerpPriceName.UseCustomerStyle = true;
            // 
            // lblTriggerpPrice
            // 
            this.lblTriggerpPrice.AutoSize = true;
            this.lblTriggerpPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTriggerpPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTriggerpPrice.Location = new System.Drawing.Point(0, 0);
            this.lblTriggerpPrice.Margin = new System.Windows.Forms.Padding(0);
            this.lblTriggerpPrice.Name = "lblTriggerpPrice";
            this.lblTriggerpPrice.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblTriggerpPrice.Size = new System.Drawing.Size(53, 16);
            this.lblTriggerpPrice.TabIndex = 56;
            this.lblTriggerpPrice.Text = "触发价格";
            this.lblTriggerpPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnltjtype
            // 
            this.pnltjtype.BackColor = System.Drawing.Color.Transparent;
            this.pnltjtype.Controls.Add(this.linkLbl_AdvancedSettings);
            this.pnltjtype.Controls.Add(this.panel2);
            this.pnltjtype.Controls.Add(this.lblOrderTypeConditions);
            this.pnltjtype.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnltjtype.Location = new System.Drawing.Point(1432, 0);
            this.pnltjtype.Name = "pnltjtype";
            this.pnltjtype.Size = new System.Drawing.Size(115, 73);
            this.pnltjtype.TabIndex = 226;
            // 
            // linkLbl_AdvancedSettings
            // 
            this.linkLbl_AdvancedSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkLbl_AdvancedSettings.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLbl_AdvancedSettings.Location = new System.Drawing.Point(0, 46);
            this.linkLbl_AdvancedSettings.Name = "linkLbl_AdvancedSettings";
            this.linkLbl_AdvancedSettings.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.linkLbl_AdvancedSettings.Size = new System.Drawing.Size(115, 27);
            this.linkLbl_AdvancedSettings.TabIndex = 120;
            this.linkLbl_AdvancedSettings.TabStop = true;
            this.linkLbl_AdvancedSettings.Text = "高级设置";
            this.linkLbl_AdvancedSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLbl_AdvancedSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLbl_AdvancedSettings_LinkClicked_1);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmbOrderTypeConditions);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 16);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.panel2.Size = new System.Drawing.Size(115, 30);
            this.panel2.TabIndex = 19;
            // 
            // cmbOrderTypeConditions
            // 
            this.cmbOrderTypeConditions.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbOrderTypeConditions.IsNeedSetValue = true;
            this.cmbOrderTypeConditions.Location = new System.Drawing.Point(0, 0);
            this.cmbOrderTypeConditions.Margin = new System.Windows.Forms.Padding(0);
            this.cmbOrderTypeConditions.Name = "cmbOrderTypeConditions";
            this.cmbOrderTypeConditions.NeedResetSize = true;
            this.cmbOrderTypeConditions.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbOrderTypeConditions.Properties.Appearance.Options.UseFont = true;
            this.cmbOrderTypeConditions.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbOrderTypeConditions.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbOrderTypeConditions.Properties.AutoHeight = false;
            this.cmbOrderTypeConditions.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbOrderTypeConditions.Properties.NullText = "";
            this.cmbOrderTypeConditions.Size = new System.Drawing.Size(110, 24);
            this.cmbOrderTypeConditions.TabIndex = 118;
            this.cmbOrderTypeConditions.UseCustomerStyle = true;
            this.cmbOrderTypeConditions.EditValueChanged += new System.EventHandler(this.cmbOrderTypeConditions_EditValueChanged);
            // 
            // lblOrderTypeConditions
            // 
            this.lblOrderTypeConditions.AutoSize = true;
            this.lblOrderTypeConditions.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblOrderTypeConditions.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOrderTypeConditions.Location = new System.Drawing.Point(0, 0);
            this.lblOrderTypeConditions.Margin = new System.Windows.Forms.Padding(0);
            this.lblOrderTypeConditions.Name = "lblOrderTypeConditions";
            this.lblOrderTypeConditions.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblOrderTypeConditions.Size = new System.Drawing.Size(65, 16);
            this.lblOrderTypeConditions.TabIndex = 56;
            this.lblOrderTypeConditions.Text = "条件单类型";
            this.lblOrderTypeConditions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlMinFilledVol
            // 
            this.pnlMinFilledVol.BackColor = System.Drawing.Color.Transparent;
            this.pnlMinFilledVol.Controls.Add(this.pnlZDTxtMinFilledVol);
            this.pnlMinFilledVol.Controls.Add(this.lblMinFillVol);
            this.pnlMinFilledVol.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMinFilledVol.Location = new System.Drawing.Point(1362, 0);
            this.pnlMinFilledVol.Name = "pnlMinFilledVol";
            this.pnlMinFilledVol.Size = new System.Drawing.Size(70, 73);
            this.pnlMinFilledVol.TabIndex = 18;
            // 
            // pnlZDTxtMinFilledVol
            // 
            this.pnlZDTxtMinFilledVol.Controls.Add(this.ZDTxtMinFilledVol);
            this.pnlZDTxtMinFilledVol.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlZDTxtMinFilledVol.Location = new System.Drawing.Point(0, 16);
            this.pnlZDTxtMinFilledVol.Name = "pnlZDTxtMinFilledVol";
            this.pnlZDTxtMinFilledVol.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pnlZDTxtMinFilledVol.Size = new System.Drawing.Size(70, 30);
            this.pnlZDTxtMinFilledVol.TabIndex = 19;
            // 
            // ZDTxtMinFilledVol
            // 
            this.ZDTxtMinFilledVol.Dock = System.Windows.Forms.DockStyle.Top;
            this.ZDTxtMinFilledVol.Enabled = false;
            this.ZDTxtMinFilledVol.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ZDTxtMinFilledVol.Location = new System.Drawing.Point(0, 0);
            this.ZDTxtMinFilledVol.Margin = new System.Windows.Forms.Padding(0);
            this.ZDTxtMinFilledVol.Name = "ZDTxtMinFilledVol";
            this.ZDTxtMinFilledVol.NeedResetSize = true;
            this.ZDTxtMinFilledVol.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ZDTxtMinFilledVol.Properties.Appearance.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.ZDTxtMinFilledVol.Properties.Appearance.Options.UseFont = true;
            this.ZDTxtMinFilledVol.Properties.Appearance.Options.UseForeColor = true;
            this.ZDTxtMinFilledVol.Properties.Appearance.Options.UseTextOptions = true;
            this.ZDTxtMinFilledVol.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ZDTxtMinFilledVol.Properties.AutoHeight = false;
            this.ZDTxtMinFilledVol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ZDTxtMinFilledVol.Properties.IsFloatValue = false;
            this.ZDTxtMinFilledVol.Size = new System.Drawing.Size(65, 24);
            this.ZDTxtMinFilledVol.TabIndex = 28;
            this.ZDTxtMinFilledVol.UseCustomerStyle = true;
            // 
            // lblMinFillVol
            // 
            this.lblMinFillVol.AutoSize = true;
            this.lblMinFillVol.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMinFillVol.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMinFillVol.Location = new System.Drawing.Point(0, 0);
            this.lblMinFillVol.Margin = new System.Windows.Forms.Padding(0);
            this.lblMinFillVol.Name = "lblMinFillVol";
            this.lblMinFillVol.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblMinFillVol.Size = new System.Drawing.Size(65, 16);
            this.lblMinFillVol.TabIndex = 56;
            this.lblMinFillVol.Text = "最小成交量";
            this.lblMinFillVol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlShowVol
            // 
            this.pnlShowVol.BackColor = System.Drawing.Color.Transparent;
            this.pnlShowVol.Controls.Add(this.pnlZDTxtShowVol);
            this.pnlShowVol.Controls.Add(this.lblShowVol);
            this.pnlShowVol.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlShowVol.Location = new System.Drawing.Point(1292, 0);
            this.pnlShowVol.Name = "pnlShowVol";
            this.pnlShowVol.Size = new System.Drawing.Size(70, 73);
            this.pnlShowVol.TabIndex = 17;
            // 
            // pnlZDTxtShowVol
            // 
            this.pnlZDTxtShowVol.Controls.Add(this.ZDTxtShowVol);
            this.pnlZDTxtShowVol.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlZDTxtShowVol.Location = new System.Drawing.Point(0, 16);
            this.pnlZDTxtShowVol.Name = "pnlZDTxtShowVol";
            this.pnlZDTxtShowVol.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pnlZDTxtShowVol.Size = new System.Drawing.Size(70, 30);
            this.pnlZDTxtShowVol.TabIndex = 19;
            // 
            // ZDTxtShowVol
            // 
            this.ZDTxtShowVol.Dock = System.Windows.Forms.DockStyle.Top;
            this.ZDTxtShowVol.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ZDTxtShowVol.Location = new System.Drawing.Point(0, 0);
            this.ZDTxtShowVol.Margin = new System.Windows.Forms.Padding(0);
            this.ZDTxtShowVol.Name = "ZDTxtShowVol";
            this.ZDTxtShowVol.NeedResetSize = true;
            this.ZDTxtShowVol.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ZDTxtShowVol.Properties.Appearance.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.ZDTxtShowVol.Properties.Appearance.Options.UseFont = true;
            this.ZDTxtShowVol.Properties.Appearance.Options.UseForeColor = true;
            this.ZDTxtShowVol.Properties.Appearance.Options.UseTextOptions = true;
            this.ZDTxtShowVol.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ZDTxtShowVol.Properties.AutoHeight = false;
            this.ZDTxtShowVol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ZDTxtShowVol.Properties.IsFloatValue = false;
            this.ZDTxtShowVol.Size = new System.Drawing.Size(65, 24);
            this.ZDTxtShowVol.TabIndex = 27;
            this.ZDTxtShowVol.UseCustomerStyle = true;
            // 
            // lblShowVol
            // 
            this.lblShowVol.AutoSize = true;
            this.lblShowVol.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblShowVol.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShowVol.Location = new System.Drawing.Point(0, 0);
            this.lblShowVol.Margin = new System.Windows.Forms.Padding(0);
            this.lblShowVol.Name = "lblShowVol";
            this.lblShowVol.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblShowVol.Size = new System.Drawing.Size(53, 16);
            this.lblShowVol.TabIndex = 55;
            this.lblShowVol.Text = "显示数量";
            this.lblShowVol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlValidate
            // 
            this.pnlValidate.BackColor = System.Drawing.Color.Transparent;
            this.pnlValidate.Controls.Add(this.pnlCmbValidate);
            this.pnlValidate.Controls.Add(this.lblValidate);
            this.pnlValidate.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlValidate.Location = new System.Drawing.Point(1232, 0);
            this.pnlValidate.Name = "pnlValidate";
            this.pnlValidate.Size = new System.Drawing.Size(60, 73);
            this.pnlValidate.TabIndex = 16;
            // 
            // pnlCmbValidate
            // 
            this.pnlCmbValidate.Controls.Add(this.cmbValidDate);
            this.pnlCmbValidate.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCmbValidate.Location = new System.Drawing.Point(0, 16);
            this.pnlCmbValidate.Name = "pnlCmbValidate";
            this.pnlCmbValidate.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pnlCmbValidate.Size = new System.Drawing.Size(60, 30);
            this.pnlCmbValidate.TabIndex = 19;
            // 
            // cmbValidDate
            // 
            this.cmbValidDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbValidDate.IsNeedSetValue = true;
            this.cmbValidDate.Location = new System.Drawing.Point(0, 0);
            this.cmbValidDate.Margin = new System.Windows.Forms.Padding(0);
            this.cmbValidDate.Name = "cmbValidDate";
            this.cmbValidDate.NeedResetSize = true;
            this.cmbValidDate.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbValidDate.Properties.Appearance.Options.UseFont = true;
            this.cmbValidDate.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbValidDate.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbValidDate.Properties.AutoHeight = false;
            this.cmbValidDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbValidDate.Properties.NullText = "";
            this.cmbValidDate.Size = new System.Drawing.Size(55, 24);
            this.cmbValidDate.TabIndex = 117;
            this.cmbValidDate.UseCustomerStyle = true;
            this.cmbValidDate.EditValueChanged += new System.EventHandler(this.cmbValidDate_SelectedIndexChanged);
            // 
            // lblValidate
            // 
            this.lblValidate.AutoSize = true;
            this.lblValidate.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblValidate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblValidate.Location = new System.Drawing.Point(0, 0);
            this.lblValidate.Margin = new System.Windows.Forms.Padding(0);
            this.lblValidate.Name = "lblValidate";
            this.lblValidate.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblValidate.Size = new System.Drawing.Size(53, 16);
            this.lblValidate.TabIndex = 54;
            this.lblValidate.Text = "有效日期";
            this.lblValidate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlTriggerPrice
            // 
            this.pnlTriggerPrice.BackColor = System.Drawing.Color.Transparent;
            this.pnlTriggerPrice.Controls.Add(this.pnlZDTxtTriggerPrice);
            this.pnlTriggerPrice.Controls.Add(this.lblTriggerPrice);
            this.pnlTriggerPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTriggerPrice.Location = new System.Drawing.Point(1132, 0);
            this.pnlTriggerPrice.Name = "pnlTriggerPrice";
            this.pnlTriggerPrice.Size = new System.Drawing.Size(100, 73);
            this.pnlTriggerPrice.TabIndex = 15;
            // 
            // pnlZDTxtTriggerPrice
            // 
            this.pnlZDTxtTriggerPrice.Controls.Add(this.ZDTxtTriggerPrice);
            this.pnlZDTxtTriggerPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlZDTxtTriggerPrice.Location = new System.Drawing.Point(0, 16);
            this.pnlZDTxtTriggerPrice.Name = "pnlZDTxtTriggerPrice";
            this.pnlZDTxtTriggerPrice.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pnlZDTxtTriggerPrice.Size = new System.Drawing.Size(100, 30);
            this.pnlZDTxtTriggerPrice.TabIndex = 19;
            // 
            // ZDTxtTriggerPrice
            // 
            this.ZDTxtTriggerPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.ZDTxtTriggerPrice.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ZDTxtTriggerPrice.IsIntData = false;
            this.ZDTxtTriggerPrice.Location = new System.Drawing.Point(0, 0);
            this.ZDTxtTriggerPrice.Margin = new System.Windows.Forms.Padding(0);
            this.ZDTxtTriggerPrice.Name = "ZDTxtTriggerPrice";
            this.ZDTxtTriggerPrice.NeedResetSize = true;
            this.ZDTxtTriggerPrice.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ZDTxtTriggerPrice.Properties.Appearance.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.ZDTxtTriggerPrice.Properties.Appearance.Options.UseFont = true;
            this.ZDTxtTriggerPrice.Properties.Appearance.Options.UseForeColor = true;
            this.ZDTxtTriggerPrice.Properties.Appearance.Options.UseTextOptions = true;
            this.ZDTxtTriggerPrice.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ZDTxtTriggerPrice.Properties.AutoHeight = false;
            this.ZDTxtTriggerPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ZDTxtTriggerPrice.Size = new System.Drawing.Size(95, 24);
            this.ZDTxtTriggerPrice.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Price;
            this.ZDTxtTriggerPrice.TabIndex = 29;
            this.ZDTxtTriggerPrice.UseCustomerStyle = true;
            // 
            // lblTriggerPrice
            // 
            this.lblTriggerPrice.AutoSize = true;
            this.lblTriggerPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTriggerPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTriggerPrice.Location = new System.Drawing.Point(0, 0);
            this.lblTriggerPrice.Margin = new System.Windows.Forms.Padding(0);
            this.lblTriggerPrice.Name = "lblTriggerPrice";
            this.lblTriggerPrice.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblTriggerPrice.Size = new System.Drawing.Size(53, 16);
            this.lblTriggerPrice.TabIndex = 53;
            this.lblTriggerPrice.Text = "触发价格";
            this.lblTriggerPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlOrderQuantity
            // 
            this.pnlOrderQuantity.BackColor = System.Drawing.Color.Transparent;
            this.pnlOrderQuantity.Controls.Add(this.panel_IncompleteStockQty);
            this.pnlOrderQuantity.Controls.Add(this.pnlZDTxtOrderQuantity);
            this.pnlOrderQuantity.Controls.Add(this.lblOrderQuantity);
            this.pnlOrderQuantity.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlOrderQuantity.Location = new System.Drawing.Point(1062, 0);
            this.pnlOrderQuantity.Name = "pnlOrderQuantity";
            this.pnlOrderQuantity.Size = new System.Drawing.Size(70, 73);
            this.pnlOrderQuantity.TabIndex = 14;
            // 
            // panel_IncompleteStockQty
            // 
            this.panel_IncompleteStockQty.Controls.Add(this.label_IncompleteStockQty);
            this.panel_IncompleteStockQty.Controls.Add(this.chk_IncompleteStockQty);
            this.panel_IncompleteStockQty.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_IncompleteStockQty.Location = new System.Drawing.Point(0, 46);
            this.panel_IncompleteStockQty.Margin = new System.Windows.Forms.Padding(0);
            this.panel_IncompleteStockQty.Name = "panel_IncompleteStockQty";
            this.panel_IncompleteStockQty.Size = new System.Drawing.Size(70, 24);
            this.panel_IncompleteStockQty.TabIndex = 118;
            // 
            // label_IncompleteStockQty
            // 
            this.label_IncompleteStockQty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_IncompleteStockQty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_IncompleteStockQty.Location = new System.Drawing.Point(46, 0);
            this.label_IncompleteStockQty.Name = "label_IncompleteStockQty";
            this.label_IncompleteStockQty.Size = new System.Drawing.Size(24, 24);
            this.label_IncompleteStockQty.TabIndex = 216;
            this.label_IncompleteStockQty.Text = "999";
            this.label_IncompleteStockQty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chk_IncompleteStockQty
            // 
            this.chk_IncompleteStockQty.Dock = System.Windows.Forms.DockStyle.Left;
            this.chk_IncompleteStockQty.Location = new System.Drawing.Point(0, 0);
            this.chk_IncompleteStockQty.Margin = new System.Windows.Forms.Padding(0);
            this.chk_IncompleteStockQty.Name = "chk_IncompleteStockQty";
            this.chk_IncompleteStockQty.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chk_IncompleteStockQty.Properties.Appearance.Options.UseFont = true;
            this.chk_IncompleteStockQty.Properties.AutoWidth = true;
            this.chk_IncompleteStockQty.Properties.Caption = "碎股";
            this.chk_IncompleteStockQty.Size = new System.Drawing.Size(46, 24);
            this.chk_IncompleteStockQty.TabIndex = 51;
            this.chk_IncompleteStockQty.UseCustomerStyle = true;
            this.chk_IncompleteStockQty.CheckedChanged += new System.EventHandler(this.IncompleteStockQty_CheckedChanged);
            // 
            // pnlZDTxtOrderQuantity
            // 
            this.pnlZDTxtOrderQuantity.Controls.Add(this.ZDTxtOrderQuantity);
            this.pnlZDTxtOrderQuantity.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlZDTxtOrderQuantity.Location = new System.Drawing.Point(0, 16);
            this.pnlZDTxtOrderQuantity.Name = "pnlZDTxtOrderQuantity";
            this.pnlZDTxtOrderQuantity.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pnlZDTxtOrderQuantity.Size = new System.Drawing.Size(70, 30);
            this.pnlZDTxtOrderQuantity.TabIndex = 19;
            // 
            // ZDTxtOrderQuantity
            // 
            this.ZDTxtOrderQuantity.Dock = System.Windows.Forms.DockStyle.Top;
            this.ZDTxtOrderQuantity.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ZDTxtOrderQuantity.Location = new System.Drawing.Point(0, 0);
            this.ZDTxtOrderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.ZDTxtOrderQuantity.Name = "ZDTxtOrderQuantity";
            this.ZDTxtOrderQuantity.NeedResetSize = true;
            this.ZDTxtOrderQuantity.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ZDTxtOrderQuantity.Properties.Appearance.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.ZDTxtOrderQuantity.Properties.Appearance.Options.UseFont = true;
            this.ZDTxtOrderQuantity.Properties.Appearance.Options.UseForeColor = true;
            this.ZDTxtOrderQuantity.Properties.Appearance.Options.UseTextOptions = true;
            this.ZDTxtOrderQuantity.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ZDTxtOrderQuantity.Properties.AutoHeight = false;
            this.ZDTxtOrderQuantity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ZDTxtOrderQuantity.Properties.IsFloatValue = false;
            this.ZDTxtOrderQuantity.Properties.Mask.EditMask = "G00";
            this.ZDTxtOrderQuantity.Size = new System.Drawing.Size(65, 24);
            this.ZDTxtOrderQuantity.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Quality;
            this.ZDTxtOrderQuantity.TabIndex = 35;
            this.ZDTxtOrderQuantity.UseCustomerStyle = true;
            // 
            // lblOrderQuantity
            // 
            this.lblOrderQuantity.AutoSize = true;
            this.lblOrderQuantity.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblOrderQuantity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOrderQuantity.Location = new System.Drawing.Point(0, 0);
            this.lblOrderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.lblOrderQuantity.Name = "lblOrderQuantity";
            this.lblOrderQuantity.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblOrderQuantity.Size = new System.Drawing.Size(53, 16);
            this.lblOrderQuantity.TabIndex = 50;
            this.lblOrderQuantity.Text = "委托数量";
            this.lblOrderQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlOrderPrice
            // 
            this.pnlOrderPrice.BackColor = System.Drawing.Color.Transparent;
            this.pnlOrderPrice.Controls.Add(this.checkBox_FollowPrice);
            this.pnlOrderPrice.Controls.Add(this.pnlZDTxtOrderPrice);
            this.pnlOrderPrice.Controls.Add(this.lblOrderPrice);
            this.pnlOrderPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlOrderPrice.Location = new System.Drawing.Point(944, 0);
            this.pnlOrderPrice.Name = "pnlOrderPrice";
            this.pnlOrderPrice.Size = new System.Drawing.Size(118, 73);
            this.pnlOrderPrice.TabIndex = 13;
            // 
            // checkBox_FollowPrice
            // 
            this.checkBox_FollowPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox_FollowPrice.Location = new System.Drawing.Point(0, 46);
            this.checkBox_FollowPrice.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_FollowPrice.Name = "checkBox_FollowPrice";
            this.checkBox_FollowPrice.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_FollowPrice.Properties.Appearance.Options.UseFont = true;
            this.checkBox_FollowPrice.Properties.AutoWidth = true;
            this.checkBox_FollowPrice.Properties.Caption = "跟价";
            this.checkBox_FollowPrice.Size = new System.Drawing.Size(118, 19);
            this.checkBox_FollowPrice.TabIndex = 50;
            this.checkBox_FollowPrice.UseCustomerStyle = true;
            this.checkBox_FollowPrice.CheckedChanged += new System.EventHandler(this.checkBox_FollowPrice_CheckedChanged);
            // 
            // pnlZDTxtOrderPrice
            // 
            this.pnlZDTxtOrderPrice.Controls.Add(this.ZDTxtOrderPrice);
            this.pnlZDTxtOrderPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlZDTxtOrderPrice.Location = new System.Drawing.Point(0, 16);
            this.pnlZDTxtOrderPrice.Name = "pnlZDTxtOrderPrice";
            this.pnlZDTxtOrderPrice.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pnlZDTxtOrderPrice.Size = new System.Drawing.Size(118, 30);
            this.pnlZDTxtOrderPrice.TabIndex = 19;
            // 
            // ZDTxtOrderPrice
            // 
            this.ZDTxtOrderPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.ZDTxtOrderPrice.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ZDTxtOrderPrice.IsIntData = false;
            this.ZDTxtOrderPrice.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.ZDTxtOrderPrice.LookUpEdit.IsNeedSetValue = false;
            this.ZDTxtOrderPrice.LookUpEdit.Location = new System.Drawing.Point(0, 0);
            this.ZDTxtOrderPrice.LookUpEdit.Name = "";
            this.ZDTxtOrderPrice.LookUpEdit.NeedResetSize = true;
            this.ZDTxtOrderPrice.LookUpEdit.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ZDTxtOrderPrice.LookUpEdit.Properties.Appearance.Options.UseFont = true;
            this.ZDTxtOrderPrice.LookUpEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ZDTxtOrderPrice.LookUpEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.ZDTxtOrderPrice.LookUpEdit.Properties.AutoHeight = false;
            this.ZDTxtOrderPrice.LookUpEdit.Properties.NullText = "";
            this.ZDTxtOrderPrice.LookUpEdit.Size = new System.Drawing.Size(83, 24);
            this.ZDTxtOrderPrice.LookUpEdit.TabIndex = 1;
            this.ZDTxtOrderPrice.LookUpEdit.UseCustomerStyle = false;
            this.ZDTxtOrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.ZDTxtOrderPrice.Name = "ZDTxtOrderPrice";
            this.ZDTxtOrderPrice.NeedResetSize = true;
            this.ZDTxtOrderPrice.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ZDTxtOrderPrice.Properties.Appearance.Options.UseFont = true;
            this.ZDTxtOrderPrice.Properties.Appearance.Options.UseTextOptions = true;
            this.ZDTxtOrderPrice.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ZDTxtOrderPrice.Properties.AutoHeight = false;
            this.ZDTxtOrderPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ZDTxtOrderPrice.Properties.SpinButtonIndex = 1;
            this.ZDTxtOrderPrice.Size = new System.Drawing.Size(113, 24);
            this.ZDTxtOrderPrice.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Price;
            this.ZDTxtOrderPrice.TabIndex = 35;
            this.ZDTxtOrderPrice.UseCustomerStyle = true;
            this.ZDTxtOrderPrice.TextChanged += new System.EventHandler(this.ZDTxtOrderPrice_UserControlValueChanged);
            // 
            // lblOrderPrice
            // 
            this.lblOrderPrice.AutoSize = true;
            this.lblOrderPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblOrderPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOrderPrice.Location = new System.Drawing.Point(0, 0);
            this.lblOrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.lblOrderPrice.Name = "lblOrderPrice";
            this.lblOrderPrice.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblOrderPrice.Size = new System.Drawing.Size(53, 16);
            this.lblOrderPrice.TabIndex = 49;
            this.lblOrderPrice.Text = "委托价格";
            this.lblOrderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlIOCType
            // 
            this.pnlIOCType.BackColor = System.Drawing.Color.Transparent;
            this.pnlIOCType.Controls.Add(this.pnlcmbIOCType);
            this.pnlIOCType.Controls.Add(this.label1);
            this.pnlIOCType.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlIOCType.Location = new System.Drawing.Point(879, 0);
            this.pnlIOCType.Name = "pnlIOCType";
            this.pnlIOCType.Size = new System.Drawing.Size(65, 73);
            this.pnlIOCType.TabIndex = 215;
            // 
            // pnlcmbIOCType
            // 
            this.pnlcmbIOCType.Controls.Add(this.cmbIOCType);
            this.pnlcmbIOCType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlcmbIOCType.Location = new System.Drawing.Point(0, 16);
            this.pnlcmbIOCType.Name = "pnlcmbIOCType";
            this.pnlcmbIOCType.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pnlcmbIOCType.Size = new System.Drawing.Size(65, 30);
            this.pnlcmbIOCType.TabIndex = 19;
            // 
            // cmbIOCType
            // 
            this.cmbIOCType.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbIOCType.EditValue = "FOK";
            this.cmbIOCType.Location = new System.Drawing.Point(0, 0);
            this.cmbIOCType.Margin = new System.Windows.Forms.Padding(0);
            this.cmbIOCType.Name = "cmbIOCType";
            this.cmbIOCType.NeedResetSize = true;
            this.cmbIOCType.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbIOCType.Properties.Appearance.Options.UseFont = true;
            this.cmbIOCType.Properties.AppearanceDropDown.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbIOCType.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbIOCType.Properties.AutoHeight = false;
            this.cmbIOCType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbIOCType.Properties.Items.AddRange(new object[] {
            "FOK",
            "FAK"});
            this.cmbIOCType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbIOCType.Size = new System.Drawing.Size(60, 24);
            this.cmbIOCType.TabIndex = 69;
            this.cmbIOCType.UseCustomerStyle = true;
            this.cmbIOCType.SelectedIndexChanged += new System.EventHandler(this.cmbIOCType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.label1.Size = new System.Drawing.Size(53, 16);
            this.label1.TabIndex = 48;
            this.label1.Text = "指令类型";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlOrderType
            // 
            this.pnlOrderType.BackColor = System.Drawing.Color.Transparent;
            this.pnlOrderType.Controls.Add(this.pnlCmbOrderType);
            this.pnlOrderType.Controls.Add(this.lblOrderType);
            this.pnlOrderType.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlOrderType.Location = new System.Drawing.Point(779, 0);
            this.pnlOrderType.Name = "pnlOrderType";
            this.pnlOrderType.Size = new System.Drawing.Size(100, 73);
            this.pnlOrderType.TabIndex = 12;
            // 
            // pnlCmbOrderType
            // 
            this.pnlCmbOrderType.Controls.Add(this.cmbOrderType);
            this.pnlCmbOrderType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCmbOrderType.Location = new System.Drawing.Point(0, 16);
            this.pnlCmbOrderType.Name = "pnlCmbOrderType";
            this.pnlCmbOrderType.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pnlCmbOrderType.Size = new System.Drawing.Size(100, 30);
            this.pnlCmbOrderType.TabIndex = 19;
            // 
            // cmbOrderType
            // 
            this.cmbOrderType.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbOrderType.IsNeedSetValue = true;
            this.cmbOrderType.Location = new System.Drawing.Point(0, 0);
            this.cmbOrderType.Margin = new System.Windows.Forms.Padding(0);
            this.cmbOrderType.Name = "cmbOrderType";
            this.cmbOrderType.NeedResetSize = true;
            this.cmbOrderType.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbOrderType.Properties.Appearance.Options.UseFont = true;
            this.cmbOrderType.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbOrderType.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbOrderType.Properties.AutoHeight = false;
            this.cmbOrderType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbOrderType.Properties.NullText = "";
            this.cmbOrderType.Size = new System.Drawing.Size(95, 24);
            this.cmbOrderType.TabIndex = 69;
            this.cmbOrderType.UseCustomerStyle = true;
            this.cmbOrderType.EditValueChanged += new System.EventHandler(this.cmbOrderType_SelectedIndexChanged);
            // 
            // lblOrderType
            // 
            this.lblOrderType.AutoSize = true;
            this.lblOrderType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblOrderType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOrderType.Location = new System.Drawing.Point(0, 0);
            this.lblOrderType.Margin = new System.Windows.Forms.Padding(0);
            this.lblOrderType.Name = "lblOrderType";
            this.lblOrderType.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblOrderType.Size = new System.Drawing.Size(53, 16);
            this.lblOrderType.TabIndex = 48;
            this.lblOrderType.Text = "订单类型";
            this.lblOrderType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlOrderTypePrice
            // 
            this.pnlOrderTypePrice.BackColor = System.Drawing.Color.Transparent;
            this.pnlOrderTypePrice.Controls.Add(this.pnlCmbOrderTypePrice);
            this.pnlOrderTypePrice.Controls.Add(this.lblOrderTypePrice);
            this.pnlOrderTypePrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlOrderTypePrice.Location = new System.Drawing.Point(666, 0);
            this.pnlOrderTypePrice.Name = "pnlOrderTypePrice";
            this.pnlOrderTypePrice.Size = new System.Drawing.Size(113, 73);
            this.pnlOrderTypePrice.TabIndex = 11;
            // 
            // pnlCmbOrderTypePrice
            // 
            this.pnlCmbOrderTypePrice.Controls.Add(this.cmbOrderTypePrice);
            this.pnlCmbOrderTypePrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCmbOrderTypePrice.Location = new System.Drawing.Point(0, 16);
            this.pnlCmbOrderTypePrice.Name = "pnlCmbOrderTypePrice";
            this.pnlCmbOrderTypePrice.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pnlCmbOrderTypePrice.Size = new System.Drawing.Size(113, 30);
            this.pnlCmbOrderTypePrice.TabIndex = 19;
            // 
            // cmbOrderTypePrice
            // 
            this.cmbOrderTypePrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbOrderTypePrice.IsNeedSetValue = true;
            this.cmbOrderTypePrice.Location = new System.Drawing.Point(0, 0);
            this.cmbOrderTypePrice.Margin = new System.Windows.Forms.Padding(0);
            this.cmbOrderTypePrice.Name = "cmbOrderTypePrice";
            this.cmbOrderTypePrice.NeedResetSize = true;
            this.cmbOrderTypePrice.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbOrderTypePrice.Properties.Appearance.Options.UseFont = true;
            this.cmbOrderTypePrice.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbOrderTypePrice.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbOrderTypePrice.Properties.AutoHeight = false;
            this.cmbOrderTypePrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbOrderTypePrice.Properties.NullText = "";
            this.cmbOrderTypePrice.Size = new System.Drawing.Size(108, 24);
            this.cmbOrderTypePrice.TabIndex = 69;
            this.cmbOrderTypePrice.UseCustomerStyle = true;
            this.cmbOrderTypePrice.EditValueChanged += new System.EventHandler(this.cmbOrderTypePrice_SelectedIndexChanged);
            // 
            // lblOrderTypePrice
            // 
            this.lblOrderTypePrice.AutoSize = true;
            this.lblOrderTypePrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblOrderTypePrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOrderTypePrice.Location = new System.Drawing.Point(0, 0);
            this.lblOrderTypePrice.Margin = new System.Windows.Forms.Padding(0);
            this.lblOrderTypePrice.Name = "lblOrderTypePrice";
            this.lblOrderTypePrice.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblOrderTypePrice.Size = new System.Drawing.Size(53, 16);
            this.lblOrderTypePrice.TabIndex = 48;
            this.lblOrderTypePrice.Text = "报价方式";
            this.lblOrderTypePrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlKaiping
            // 
            this.pnlKaiping.BackColor = System.Drawing.Color.Transparent;
            this.pnlKaiping.Controls.Add(this.pnlCmbKaiPing);
            this.pnlKaiping.Controls.Add(this.lblKaiping);
            this.pnlKaiping.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlKaiping.Location = new System.Drawing.Point(600, 0);
            this.pnlKaiping.Name = "pnlKaiping";
            this.pnlKaiping.Size = new System.Drawing.Size(66, 73);
            this.pnlKaiping.TabIndex = 10;
            // 
            // pnlCmbKaiPing
            // 
            this.pnlCmbKaiPing.Controls.Add(this.cmbKaiPing);
            this.pnlCmbKaiPing.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCmbKaiPing.Location = new System.Drawing.Point(0, 16);
            this.pnlCmbKaiPing.Name = "pnlCmbKaiPing";
            this.pnlCmbKaiPing.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pnlCmbKaiPing.Size = new System.Drawing.Size(66, 30);
            this.pnlCmbKaiPing.TabIndex = 19;
            // 
            // cmbKaiPing
            // 
            this.cmbKaiPing.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbKaiPing.IsNeedSetValue = true;
            this.cmbKaiPing.Location = new System.Drawing.Point(0, 0);
            this.cmbKaiPing.Margin = new System.Windows.Forms.Padding(0);
            this.cmbKaiPing.Name = "cmbKaiPing";
            this.cmbKaiPing.NeedResetSize = true;
            this.cmbKaiPing.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbKaiPing.Properties.Appearance.Options.UseFont = true;
            this.cmbKaiPing.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbKaiPing.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbKaiPing.Properties.AutoHeight = false;
            this.cmbKaiPing.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbKaiPing.Properties.NullText = "";
            this.cmbKaiPing.Size = new System.Drawing.Size(61, 24);
            this.cmbKaiPing.TabIndex = 124;
            this.cmbKaiPing.UseCustomerStyle = true;
            // 
            // lblKaiping
            // 
            this.lblKaiping.AutoSize = true;
            this.lblKaiping.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblKaiping.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblKaiping.Location = new System.Drawing.Point(0, 0);
            this.lblKaiping.Margin = new System.Windows.Forms.Padding(0);
            this.lblKaiping.Name = "lblKaiping";
            this.lblKaiping.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblKaiping.Size = new System.Drawing.Size(35, 16);
            this.lblKaiping.TabIndex = 123;
            this.lblKaiping.Text = "开/平";
            this.lblKaiping.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlDirect
            // 
            this.pnlDirect.BackColor = System.Drawing.Color.Transparent;
            this.pnlDirect.Controls.Add(this.pnlTxtDirect);
            this.pnlDirect.Controls.Add(this.lblDirect);
            this.pnlDirect.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlDirect.Location = new System.Drawing.Point(550, 0);
            this.pnlDirect.Name = "pnlDirect";
            this.pnlDirect.Size = new System.Drawing.Size(50, 73);
            this.pnlDirect.TabIndex = 9;
            // 
            // pnlTxtDirect
            // 
            this.pnlTxtDirect.Controls.Add(this.txtDirect);
            this.pnlTxtDirect.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTxtDirect.Location = new System.Drawing.Point(0, 16);
            this.pnlTxtDirect.Name = "pnlTxtDirect";
            this.pnlTxtDirect.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pnlTxtDirect.Size = new System.Drawing.Size(50, 30);
            this.pnlTxtDirect.TabIndex = 19;
            // 
            // txtDirect
            // 
            this.txtDirect.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDirect.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtDirect.Location = new System.Drawing.Point(0, 0);
            this.txtDirect.Margin = new System.Windows.Forms.Padding(0);
            this.txtDirect.Name = "txtDirect";
            this.txtDirect.NeedResetSize = true;
            this.txtDirect.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDirect.Properties.Appearance.Options.UseFont = true;
            this.txtDirect.Properties.AutoHeight = false;
            this.txtDirect.Size = new System.Drawing.Size(45, 24);
            this.txtDirect.TabIndex = 211;
            this.txtDirect.UseCustomerStyle = true;
            this.txtDirect.EditValueChanged += new System.EventHandler(this.txtDirect_UserControlValueChanged);
            this.txtDirect.DoubleClick += new System.EventHandler(this.txtDirect_MouseDoubleClick);
            this.txtDirect.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDirect_KeyPress);
            this.txtDirect.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDirect_KeyUp);
            // 
            // lblDirect
            // 
            this.lblDirect.AutoSize = true;
            this.lblDirect.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDirect.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDirect.Location = new System.Drawing.Point(0, 0);
            this.lblDirect.Margin = new System.Windows.Forms.Padding(0);
            this.lblDirect.Name = "lblDirect";
            this.lblDirect.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblDirect.Size = new System.Drawing.Size(35, 16);
            this.lblDirect.TabIndex = 47;
            this.lblDirect.Text = "买/卖";
            this.lblDirect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlContract
            // 
            this.pnlContract.BackColor = System.Drawing.Color.Transparent;
            this.pnlContract.Controls.Add(this.btn_Fold);
            this.pnlContract.Controls.Add(this.pnlCmbContract);
            this.pnlContract.Controls.Add(this.lblContract);
            this.pnlContract.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlContract.Location = new System.Drawing.Point(436, 0);
            this.pnlContract.Name = "pnlContract";
            this.pnlContract.Size = new System.Drawing.Size(114, 73);
            this.pnlContract.TabIndex = 8;
            // 
            // btn_Fold
            // 
            this.btn_Fold.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Fold.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Fold.Image = ((System.Drawing.Image)(resources.GetObject("btn_Fold.Image")));
            this.btn_Fold.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_Fold.IsOn = true;
            this.btn_Fold.Location = new System.Drawing.Point(0, 0);
            this.btn_Fold.Name = "btn_Fold";
            this.btn_Fold.Size = new System.Drawing.Size(25, 16);
            this.btn_Fold.TabIndex = 69;
            this.btn_Fold.UseCustomerStyle = true;
            this.btn_Fold.Toggled += new System.EventHandler(this.btn_Fold_Toggled);
            // 
            // pnlCmbContract
            // 
            this.pnlCmbContract.Controls.Add(this.cmbContract);
            this.pnlCmbContract.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCmbContract.Location = new System.Drawing.Point(0, 16);
            this.pnlCmbContract.Name = "pnlCmbContract";
            this.pnlCmbContract.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pnlCmbContract.Size = new System.Drawing.Size(114, 30);
            this.pnlCmbContract.TabIndex = 19;
            // 
            // cmbContract
            // 
            this.cmbContract.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbContract.IsNeedSetValue = true;
            this.cmbContract.Location = new System.Drawing.Point(0, 0);
            this.cmbContract.Margin = new System.Windows.Forms.Padding(0);
            this.cmbContract.Name = "cmbContract";
            this.cmbContract.NeedResetSize = true;
            this.cmbContract.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbContract.Properties.Appearance.Options.UseFont = true;
            this.cmbContract.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbContract.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbContract.Properties.AutoHeight = false;
            this.cmbContract.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbContract.Properties.NullText = "";
            this.cmbContract.Size = new System.Drawing.Size(109, 24);
            this.cmbContract.TabIndex = 115;
            this.cmbContract.UseCustomerStyle = true;
            this.cmbContract.EditValueChanged += new System.EventHandler(this.cmbContract_SelectedIndexChanged);
            // 
            // lblContract
            // 
            this.lblContract.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblContract.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblContract.Location = new System.Drawing.Point(0, 0);
            this.lblContract.Margin = new System.Windows.Forms.Padding(0);
            this.lblContract.Name = "lblContract";
            this.lblContract.Padding = new System.Windows.Forms.Padding(30, 0, 0, 4);
            this.lblContract.Size = new System.Drawing.Size(114, 16);
            this.lblContract.TabIndex = 116;
            this.lblContract.Text = "合约";
            this.lblContract.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlStockCd
            // 
            this.pnlStockCd.BackColor = System.Drawing.Color.Transparent;
            this.pnlStockCd.Controls.Add(this.lblStockNm);
            this.pnlStockCd.Controls.Add(this.pnlTxtStockCd);
            this.pnlStockCd.Controls.Add(this.lblStockCd);
            this.pnlStockCd.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlStockCd.Location = new System.Drawing.Point(311, 0);
            this.pnlStockCd.Name = "pnlStockCd";
            this.pnlStockCd.Size = new System.Drawing.Size(125, 73);
            this.pnlStockCd.TabIndex = 7;
            // 
            // lblStockNm
            // 
            this.lblStockNm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStockNm.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStockNm.Location = new System.Drawing.Point(0, 44);
            this.lblStockNm.Name = "lblStockNm";
            this.lblStockNm.Size = new System.Drawing.Size(125, 29);
            this.lblStockNm.TabIndex = 116;
            this.lblStockNm.Text = "ND Quota Balance of Shenzhen-Hong Kong";
            // 
            // pnlTxtStockCd
            // 
            this.pnlTxtStockCd.Controls.Add(this.txtStockCd);
            this.pnlTxtStockCd.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTxtStockCd.Location = new System.Drawing.Point(0, 16);
            this.pnlTxtStockCd.Name = "pnlTxtStockCd";
            this.pnlTxtStockCd.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pnlTxtStockCd.Size = new System.Drawing.Size(125, 28);
            this.pnlTxtStockCd.TabIndex = 19;
            // 
            // txtStockCd
            // 
            this.txtStockCd.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtStockCd.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtStockCd.Location = new System.Drawing.Point(0, 0);
            this.txtStockCd.Margin = new System.Windows.Forms.Padding(0);
            this.txtStockCd.Name = "txtStockCd";
            this.txtStockCd.NeedResetSize = true;
            this.txtStockCd.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStockCd.Properties.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.txtStockCd.Properties.Appearance.Options.UseFont = true;
            this.txtStockCd.Properties.Appearance.Options.UseForeColor = true;
            this.txtStockCd.Properties.AutoHeight = false;
            this.txtStockCd.Properties.NullText = "";
            this.txtStockCd.Size = new System.Drawing.Size(120, 24);
            this.txtStockCd.TabIndex = 65;
            this.txtStockCd.Tag = "HK";
            this.txtStockCd.TradeType = BaseLib.TradeType.StockHK;
            this.txtStockCd.UseCustomerStyle = true;
            this.txtStockCd.SelectionChanged += new System.Action<object, StockInfo>(this.txtStockCd_UserControlValueChanged);
            // 
            // lblStockCd
            // 
            this.lblStockCd.AutoSize = true;
            this.lblStockCd.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStockCd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStockCd.Location = new System.Drawing.Point(0, 0);
            this.lblStockCd.Margin = new System.Windows.Forms.Padding(0);
            this.lblStockCd.Name = "lblStockCd";
            this.lblStockCd.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblStockCd.Size = new System.Drawing.Size(53, 16);
            this.lblStockCd.TabIndex = 115;
            this.lblStockCd.Text = "证券代码";
            this.lblStockCd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlCommondity
            // 
            this.pnlCommondity.BackColor = System.Drawing.Color.Transparent;
            this.pnlCommondity.Controls.Add(this.pnlCmbCommondity);
            this.pnlCommondity.Controls.Add(this.lblCommondity);
            this.pnlCommondity.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlCommondity.Location = new System.Drawing.Point(174, 0);
            this.pnlCommondity.Name = "pnlCommondity";
            this.pnlCommondity.Size = new System.Drawing.Size(137, 73);
            this.pnlCommondity.TabIndex = 6;
            // 
            // pnlCmbCommondity
            // 
            this.pnlCmbCommondity.Controls.Add(this.cmbCommondity);
            this.pnlCmbCommondity.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCmbCommondity.Location = new System.Drawing.Point(0, 16);
            this.pnlCmbCommondity.Name = "pnlCmbCommondity";
            this.pnlCmbCommondity.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pnlCmbCommondity.Size = new System.Drawing.Size(137, 30);
            this.pnlCmbCommondity.TabIndex = 19;
            // 
            // cmbCommondity
            // 
            this.cmbCommondity.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbCommondity.IsNeedSetValue = true;
            this.cmbCommondity.Location = new System.Drawing.Point(0, 0);
            this.cmbCommondity.Margin = new System.Windows.Forms.Padding(0);
            this.cmbCommondity.Name = "cmbCommondity";
            this.cmbCommondity.NeedResetSize = true;
            this.cmbCommondity.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbCommondity.Properties.Appearance.Options.UseFont = true;
            this.cmbCommondity.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbCommondity.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbCommondity.Properties.AutoHeight = false;
            this.cmbCommondity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCommondity.Properties.NullText = "";
            this.cmbCommondity.Size = new System.Drawing.Size(132, 24);
            this.cmbCommondity.TabIndex = 113;
            this.cmbCommondity.UseCustomerStyle = true;
            this.cmbCommondity.EditValueChanged += new System.EventHandler(this.cmbCommondity_SelectedIndexChanged);
            // 
            // lblCommondity
            // 
            this.lblCommondity.AutoSize = true;
            this.lblCommondity.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCommondity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCommondity.Location = new System.Drawing.Point(0, 0);
            this.lblCommondity.Margin = new System.Windows.Forms.Padding(0);
            this.lblCommondity.Name = "lblCommondity";
            this.lblCommondity.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblCommondity.Size = new System.Drawing.Size(29, 16);
            this.lblCommondity.TabIndex = 114;
            this.lblCommondity.Text = "商品";
            this.lblCommondity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlExchange
            // 
            this.pnlExchange.BackColor = System.Drawing.Color.Transparent;
            this.pnlExchange.Controls.Add(this.pnlCmbExchange);
            this.pnlExchange.Controls.Add(this.lblExchange);
            this.pnlExchange.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlExchange.Location = new System.Drawing.Point(90, 0);
            this.pnlExchange.Name = "pnlExchange";
            this.pnlExchange.Size = new System.Drawing.Size(84, 73);
            this.pnlExchange.TabIndex = 5;
            // 
            // pnlCmbExchange
            // 
            this.pnlCmbExchange.Controls.Add(this.cmbExchange);
            this.pnlCmbExchange.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCmbExchange.Location = new System.Drawing.Point(0, 16);
            this.pnlCmbExchange.Name = "pnlCmbExchange";
            this.pnlCmbExchange.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pnlCmbExchange.Size = new System.Drawing.Size(84, 30);
            this.pnlCmbExchange.TabIndex = 19;
            // 
            // cmbExchange
            // 
            this.cmbExchange.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbExchange.IsNeedSetValue = true;
            this.cmbExchange.Location = new System.Drawing.Point(0, 0);
            this.cmbExchange.Margin = new System.Windows.Forms.Padding(0);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.NeedResetSize = true;
            this.cmbExchange.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbExchange.Properties.Appearance.Options.UseFont = true;
            this.cmbExchange.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbExchange.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbExchange.Properties.AutoHeight = false;
            this.cmbExchange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExchange.Properties.NullText = "";
            this.cmbExchange.Size = new System.Drawing.Size(79, 24);
            this.cmbExchange.TabIndex = 113;
            this.cmbExchange.UseCustomerStyle = true;
            this.cmbExchange.EditValueChanged += new System.EventHandler(this.cmbExchange_SelectedIndexChanged);
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblExchange.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblExchange.Location = new System.Drawing.Point(0, 0);
            this.lblExchange.Margin = new System.Windows.Forms.Padding(0);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblExchange.Size = new System.Drawing.Size(41, 16);
            this.lblExchange.TabIndex = 114;
            this.lblExchange.Text = "交易所";
            this.lblExchange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlStockType
            // 
            this.pnlStockType.BackColor = System.Drawing.Color.Transparent;
            this.pnlStockType.Controls.Add(this.pnlCmbStockType);
            this.pnlStockType.Controls.Add(this.lblStockType);
            this.pnlStockType.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlStockType.Location = new System.Drawing.Point(0, 0);
            this.pnlStockType.Name = "pnlStockType";
            this.pnlStockType.Size = new System.Drawing.Size(90, 73);
            this.pnlStockType.TabIndex = 0;
            // 
            // pnlCmbStockType
            // 
            this.pnlCmbStockType.Controls.Add(this.cmbStockType);
            this.pnlCmbStockType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCmbStockType.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlCmbStockType.Location = new System.Drawing.Point(0, 16);
            this.pnlCmbStockType.Name = "pnlCmbStockType";
            this.pnlCmbStockType.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pnlCmbStockType.Size = new System.Drawing.Size(90, 30);
            this.pnlCmbStockType.TabIndex = 38;
            // 
            // cmbStockType
            // 
            this.cmbStockType.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbStockType.IsNeedSetValue = true;
            this.cmbStockType.Location = new System.Drawing.Point(0, 0);
            this.cmbStockType.Margin = new System.Windows.Forms.Padding(0);
            this.cmbStockType.Name = "cmbStockType";
            this.cmbStockType.NeedResetSize = true;
            this.cmbStockType.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbStockType.Properties.Appearance.Options.UseFont = true;
            this.cmbStockType.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbStockType.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbStockType.Properties.AutoHeight = false;
            this.cmbStockType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbStockType.Properties.NullText = "";
            this.cmbStockType.Size = new System.Drawing.Size(85, 24);
            this.cmbStockType.TabIndex = 113;
            this.cmbStockType.UseCustomerStyle = true;
            this.cmbStockType.EditValueChanged += new System.EventHandler(this.cmbStockType_SelectedIndexChanged);
            // 
            // lblStockType
            // 
            this.lblStockType.AutoSize = true;
            this.lblStockType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStockType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStockType.Location = new System.Drawing.Point(0, 0);
            this.lblStockType.Margin = new System.Windows.Forms.Padding(0);
            this.lblStockType.Name = "lblStockType";
            this.lblStockType.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblStockType.Size = new System.Drawing.Size(53, 16);
            this.lblStockType.TabIndex = 35;
            this.lblStockType.Text = "股票类型";
            this.lblStockType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pnl_switch);
            this.pnlTop.Controls.Add(this.panel_quickorder);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlTop.Location = new System.Drawing.Point(5, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.pnlTop.Size = new System.Drawing.Size(2526, 27);
            this.pnlTop.TabIndex = 16;
            // 
            // pnl_switch
            // 
            this.pnl_switch.Controls.Add(this.radioGroup_OrderMode);
            this.pnl_switch.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_switch.Location = new System.Drawing.Point(227, 0);
            this.pnl_switch.Name = "pnl_switch";
            this.pnl_switch.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.pnl_switch.Size = new System.Drawing.Size(570, 24);
            this.pnl_switch.TabIndex = 52;
            this.pnl_switch.Paint += new System.Windows.Forms.PaintEventHandler(this.rdoSimply_Paint);
            // 
            // radioGroup_OrderMode
            // 
            this.radioGroup_OrderMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioGroup_OrderMode.Location = new System.Drawing.Point(0, 0);
            this.radioGroup_OrderMode.Margin = new System.Windows.Forms.Padding(0);
            this.radioGroup_OrderMode.Name = "radioGroup_OrderMode";
            this.radioGroup_OrderMode.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioGroup_OrderMode.Properties.Appearance.Options.UseFont = true;
            this.radioGroup_OrderMode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_OrderMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("1", "普通单", true, "Iten_Normal"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("2", "止损单", true, "Iten_StopLoss"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("3", "IOC单", true, "Iten_IOC"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("4", "冰山单", true, "Iten_Ice"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("5", "条件单", true, "Iten_Conditions"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("0", "完整模式", true, "Iten_All")});
            this.radioGroup_OrderMode.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.radioGroup_OrderMode.Size = new System.Drawing.Size(569, 24);
            this.radioGroup_OrderMode.TabIndex = 127;
            this.radioGroup_OrderMode.UseCustomerStyle = true;
            this.radioGroup_OrderMode.SelectedIndexChanged += new System.EventHandler(this.zdRadioGroup_orderType_SelectedIndexChanged);
            // 
            // panel_quickorder
            // 
            this.panel_quickorder.Controls.Add(this.panel_quickorder_num);
            this.panel_quickorder.Controls.Add(this.checkBox_quick_order_futures);
            this.panel_quickorder.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_quickorder.Location = new System.Drawing.Point(0, 0);
            this.panel_quickorder.Name = "panel_quickorder";
            this.panel_quickorder.Size = new System.Drawing.Size(227, 24);
            this.panel_quickorder.TabIndex = 12;
            // 
            // panel_quickorder_num
            // 
            this.panel_quickorder_num.Controls.Add(this.textBox_quickorder_rate);
            this.panel_quickorder_num.Controls.Add(this.lbl_Multiple);
            this.panel_quickorder_num.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_quickorder_num.Location = new System.Drawing.Point(64, 0);
            this.panel_quickorder_num.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panel_quickorder_num.Name = "panel_quickorder_num";
            this.panel_quickorder_num.Size = new System.Drawing.Size(163, 24);
            this.panel_quickorder_num.TabIndex = 45;
            // 
            // textBox_quickorder_rate
            // 
            this.textBox_quickorder_rate.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_quickorder_rate.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox_quickorder_rate.Location = new System.Drawing.Point(55, 0);
            this.textBox_quickorder_rate.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_quickorder_rate.Name = "textBox_quickorder_rate";
            this.textBox_quickorder_rate.NeedResetSize = true;
            this.textBox_quickorder_rate.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_quickorder_rate.Properties.Appearance.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_quickorder_rate.Properties.Appearance.Options.UseFont = true;
            this.textBox_quickorder_rate.Properties.Appearance.Options.UseForeColor = true;
            this.textBox_quickorder_rate.Properties.AutoHeight = false;
            this.textBox_quickorder_rate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textBox_quickorder_rate.Properties.IsFloatValue = false;
            this.textBox_quickorder_rate.Size = new System.Drawing.Size(72, 24);
            this.textBox_quickorder_rate.TabIndex = 34;
            this.textBox_quickorder_rate.UseCustomerStyle = true;
            this.textBox_quickorder_rate.EditValueChanged += new System.EventHandler(this.textBox_quickorder_rate_UserControlValueChanged);
            // 
            // lbl_Multiple
            // 
            this.lbl_Multiple.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Multiple.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Multiple.Location = new System.Drawing.Point(0, 0);
            this.lbl_Multiple.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lbl_Multiple.Name = "lbl_Multiple";
            this.lbl_Multiple.Size = new System.Drawing.Size(55, 24);
            this.lbl_Multiple.TabIndex = 45;
            this.lbl_Multiple.Text = "倍数";
            this.lbl_Multiple.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBox_quick_order_futures
            // 
            this.checkBox_quick_order_futures.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBox_quick_order_futures.Location = new System.Drawing.Point(0, 0);
            this.checkBox_quick_order_futures.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_quick_order_futures.Name = "checkBox_quick_order_futures";
            this.checkBox_quick_order_futures.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_quick_order_futures.Properties.Appearance.Options.UseFont = true;
            this.checkBox_quick_order_futures.Properties.AutoWidth = true;
            this.checkBox_quick_order_futures.Properties.Caption = "快速(K)";
            this.checkBox_quick_order_futures.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkBox_quick_order_futures.Size = new System.Drawing.Size(64, 24);
            this.checkBox_quick_order_futures.TabIndex = 44;
            this.checkBox_quick_order_futures.UseCustomerStyle = true;
            this.checkBox_quick_order_futures.CheckedChanged += new System.EventHandler(this.checkBox_quick_order_futures_CheckedChanged);
            // 
            // label_stockDesc
            // 
            this.label_stockDesc.Location = new System.Drawing.Point(-27512, 181);
            this.label_stockDesc.Name = "label_stockDesc";
            this.label_stockDesc.Size = new System.Drawing.Size(172, 20);
            this.label_stockDesc.TabIndex = 117;
            this.label_stockDesc.Text = "Hong Kong";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.label_IncompleteStock_tip);
            this.xtraScrollableControl1.Controls.Add(this.label_stockDesc);
            this.xtraScrollableControl1.Controls.Add(this.panel_trade);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 10);
            this.xtraScrollableControl1.Margin = new System.Windows.Forms.Padding(0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(1245, 237);
            this.xtraScrollableControl1.TabIndex = 49;
            // 
            // label_IncompleteStock_tip
            // 
            this.label_IncompleteStock_tip.AutoSize = true;
            this.label_IncompleteStock_tip.Location = new System.Drawing.Point(928, 122);
            this.label_IncompleteStock_tip.Name = "label_IncompleteStock_tip";
            this.label_IncompleteStock_tip.Size = new System.Drawing.Size(317, 12);
            this.label_IncompleteStock_tip.TabIndex = 217;
            this.label_IncompleteStock_tip.Text = "碎股交易不是自动对盘，价格波动较大，请注意交易风险！";
            this.label_IncompleteStock_tip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_IncompleteStock_tip.Visible = false;
            // 
            // FormTradeClassic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1245, 247);
            this.Controls.Add(this.xtraScrollableControl1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsTradeForm = true;
            this.KeyPreview = true;
            this.Name = "FormTradeClassic";
            this.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.Text = "FormTradeClassic";
            this.Load += new System.EventHandler(this.FormTradeClassic_Load);
            this.SizeChanged += new System.EventHandler(this.FormTradeClassic_SizeChanged);
            this.panel_trade.ResumeLayout(false);
            this.pnlMovePart.ResumeLayout(false);
            this.pnlItem.ResumeLayout(false);
            this.panel_trade_btn.ResumeLayout(false);
            this.pnldatetime.ResumeLayout(false);
            this.pnldatetime.PerformLayout();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerTriggerTime.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerTriggerTime.Properties)).EndInit();
            this.pnlcompareprice.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zdTextPrice.Properties)).EndInit();
            this.pnlcomparetype.ResumeLayout(false);
            this.pnlcomparetype.PerformLayout();
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbTriggerpPriceCompare.Properties)).EndInit();
            this.pnlTriggerPrice1.ResumeLayout(false);
            this.pnlTriggerPrice1.PerformLayout();
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbTriggerpPriceName.Properties)).EndInit();
            this.pnltjtype.ResumeLayout(false);
            this.pnltjtype.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrderTypeConditions.Properties)).EndInit();
            this.pnlMinFilledVol.ResumeLayout(false);
            this.pnlMinFilledVol.PerformLayout();
            this.pnlZDTxtMinFilledVol.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ZDTxtMinFilledVol.Properties)).EndInit();
            this.pnlShowVol.ResumeLayout(false);
            this.pnlShowVol.PerformLayout();
            this.pnlZDTxtShowVol.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ZDTxtShowVol.Properties)).EndInit();
            this.pnlValidate.ResumeLayout(false);
            this.pnlValidate.PerformLayout();
            this.pnlCmbValidate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbValidDate.Properties)).EndInit();
            this.pnlTriggerPrice.ResumeLayout(false);
            this.pnlTriggerPrice.PerformLayout();
            this.pnlZDTxtTriggerPrice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ZDTxtTriggerPrice.Properties)).EndInit();
            this.pnlOrderQuantity.ResumeLayout(false);
            this.pnlOrderQuantity.PerformLayout();
            this.panel_IncompleteStockQty.ResumeLayout(false);
            this.panel_IncompleteStockQty.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk_IncompleteStockQty.Properties)).EndInit();
            this.pnlZDTxtOrderQuantity.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ZDTxtOrderQuantity.Properties)).EndInit();
            this.pnlOrderPrice.ResumeLayout(false);
            this.pnlOrderPrice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_FollowPrice.Properties)).EndInit();
            this.pnlZDTxtOrderPrice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ZDTxtOrderPrice.LookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZDTxtOrderPrice.Properties)).EndInit();
            this.pnlIOCType.ResumeLayout(false);
            this.pnlIOCType.PerformLayout();
            this.pnlcmbIOCType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbIOCType.Properties)).EndInit();
            this.pnlOrderType.ResumeLayout(false);
            this.pnlOrderType.PerformLayout();
            this.pnlCmbOrderType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrderType.Properties)).EndInit();
            this.pnlOrderTypePrice.ResumeLayout(false);
            this.pnlOrderTypePrice.PerformLayout();
            this.pnlCmbOrderTypePrice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrderTypePrice.Properties)).EndInit();
            this.pnlKaiping.ResumeLayout(false);
            this.pnlKaiping.PerformLayout();
            this.pnlCmbKaiPing.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbKaiPing.Properties)).EndInit();
            this.pnlDirect.ResumeLayout(false);
            this.pnlDirect.PerformLayout();
            this.pnlTxtDirect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDirect.Properties)).EndInit();
            this.pnlContract.ResumeLayout(false);
            this.pnlCmbContract.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbContract.Properties)).EndInit();
            this.pnlStockCd.ResumeLayout(false);
            this.pnlStockCd.PerformLayout();
            this.pnlTxtStockCd.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtStockCd.Properties)).EndInit();
            this.pnlCommondity.ResumeLayout(false);
            this.pnlCommondity.PerformLayout();
            this.pnlCmbCommondity.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbCommondity.Properties)).EndInit();
            this.pnlExchange.ResumeLayout(false);
            this.pnlExchange.PerformLayout();
            this.pnlCmbExchange.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).EndInit();
            this.pnlStockType.ResumeLayout(false);
            this.pnlStockType.PerformLayout();
            this.pnlCmbStockType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbStockType.Properties)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnl_switch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_OrderMode.Properties)).EndInit();
            this.panel_quickorder.ResumeLayout(false);
            this.panel_quickorder.PerformLayout();
            this.panel_quickorder_num.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBox_quickorder_rate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_quick_order_futures.Properties)).EndInit();
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
