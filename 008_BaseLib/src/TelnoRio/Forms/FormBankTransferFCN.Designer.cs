namespace BaseLib.TelnoRio.Forms
{
    partial class FormBankTransferFCN
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBankTransferFCN));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tab_transfer = new BaseLib.TelnoRio.Controls.ZDTabControl();
            this.tabPage_bank_futures = new DevExpress.XtraTab.XtraTabPage();
            this.table_transfer = new System.Windows.Forms.TableLayoutPanel();
            this.cmb_BankList = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.label_password_account = new System.Windows.Forms.Label();
            this.txt_password_account = new DevExpress.XtraEditors.TextEdit();
            this.label_password_bank = new System.Windows.Forms.Label();
            this.txt_password_bank = new DevExpress.XtraEditors.TextEdit();
            this.label_transfer_money_title = new System.Windows.Forms.Label();
            this.txt_transfer_money_value = new DevExpress.XtraEditors.TextEdit();
            this.label_transfer_currency = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label_futures_balance_display = new System.Windows.Forms.Label();
            this.label_bank_balance_display = new System.Windows.Forms.Label();
            this.panel_FormBankTransferFCN_button = new System.Windows.Forms.Panel();
            this.button_balance = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_transfer = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.tabPage_futures_bank = new DevExpress.XtraTab.XtraTabPage();
            this.panel_transfer_account = new System.Windows.Forms.Panel();
            this.cmb_account = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.label_account_title = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_fresh = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.tab_transfer_serial = new BaseLib.TelnoRio.Controls.ZDTabControl();
            this.tabPage_transfer_serial = new DevExpress.XtraTab.XtraTabPage();
            this.gc_main = new BaseLib.TelnoRio.Controls.ZDGridControl();
            this.gv_main = new BaseLib.TelnoRio.Controls.ZDGridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tab_transfer)).BeginInit();
            this.tab_transfer.SuspendLayout();
            this.tabPage_bank_futures.SuspendLayout();
            this.table_transfer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_BankList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_password_account.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_password_bank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_transfer_money_value.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label_transfer_currency.Properties)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel_FormBankTransferFCN_button.SuspendLayout();
            this.panel_transfer_account.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_account.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tab_transfer_serial)).BeginInit();
            this.tab_transfer_serial.SuspendLayout();
            this.tabPage_transfer_serial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_main)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.tab_transfer);
            this.panel1.Controls.Add(this.panel_transfer_account);
            this.panel1.Name = "panel1";
            // 
            // tab_transfer
            // 
            resources.ApplyResources(this.tab_transfer, "tab_transfer");
            this.tab_transfer.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("tab_transfer.Appearance.Font")));
            this.tab_transfer.Appearance.FontSizeDelta = ((int)(resources.GetObject("tab_transfer.Appearance.FontSizeDelta")));
            this.tab_transfer.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("tab_transfer.Appearance.FontStyleDelta")));
            this.tab_transfer.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tab_transfer.Appearance.GradientMode")));
            this.tab_transfer.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("tab_transfer.Appearance.Image")));
            this.tab_transfer.Appearance.Options.UseFont = true;
            this.tab_transfer.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("tab_transfer.AppearancePage.Header.Font")));
            this.tab_transfer.AppearancePage.Header.FontSizeDelta = ((int)(resources.GetObject("tab_transfer.AppearancePage.Header.FontSizeDelta")));
            this.tab_transfer.AppearancePage.Header.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("tab_transfer.AppearancePage.Header.FontStyleDelta")));
            this.tab_transfer.AppearancePage.Header.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tab_transfer.AppearancePage.Header.GradientMode")));
            this.tab_transfer.AppearancePage.Header.Image = ((System.Drawing.Image)(resources.GetObject("tab_transfer.AppearancePage.Header.Image")));
            this.tab_transfer.AppearancePage.Header.Options.UseFont = true;
            this.tab_transfer.AppearancePage.HeaderActive.Font = ((System.Drawing.Font)(resources.GetObject("tab_transfer.AppearancePage.HeaderActive.Font")));
            this.tab_transfer.AppearancePage.HeaderActive.FontSizeDelta = ((int)(resources.GetObject("tab_transfer.AppearancePage.HeaderActive.FontSizeDelta")));
            this.tab_transfer.AppearancePage.HeaderActive.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("tab_transfer.AppearancePage.HeaderActive.FontStyleDelta")));
            this.tab_transfer.AppearancePage.HeaderActive.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tab_transfer.AppearancePage.HeaderActive.GradientMode")));
            this.tab_transfer.AppearancePage.HeaderActive.Image = ((System.Drawing.Image)(resources.GetObject("tab_transfer.AppearancePage.HeaderActive.Image")));
            this.tab_transfer.AppearancePage.HeaderActive.Options.UseFont = true;
            this.tab_transfer.Name = "tab_transfer";
            this.tab_transfer.SelectedTabPage = this.tabPage_bank_futures;
            this.tab_transfer.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage_bank_futures,
            this.tabPage_futures_bank});
            this.tab_transfer.UseCustomerStyle = false;
            this.tab_transfer.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tab_transfer_SelectedPageChanged);
            // 
            // tabPage_bank_futures
            // 
            resources.ApplyResources(this.tabPage_bank_futures, "tabPage_bank_futures");
            this.tabPage_bank_futures.Controls.Add(this.table_transfer);
            this.tabPage_bank_futures.Name = "tabPage_bank_futures";
            // 
            // table_transfer
            // 
            resources.ApplyResources(this.table_transfer, "table_transfer");
            this.table_transfer.Controls.Add(this.cmb_BankList, 1, 1);
            this.table_transfer.Controls.Add(this.label_password_account, 1, 3);
            this.table_transfer.Controls.Add(this.txt_password_account, 2, 3);
            this.table_transfer.Controls.Add(this.label_password_bank, 1, 5);
            this.table_transfer.Controls.Add(this.txt_password_bank, 2, 5);
            this.table_transfer.Controls.Add(this.label_transfer_money_title, 1, 7);
            this.table_transfer.Controls.Add(this.txt_transfer_money_value, 2, 7);
            this.table_transfer.Controls.Add(this.label_transfer_currency, 3, 7);
            this.table_transfer.Controls.Add(this.panel3, 2, 11);
            this.table_transfer.Controls.Add(this.panel_FormBankTransferFCN_button, 2, 9);
            this.table_transfer.Name = "table_transfer";
            // 
            // cmb_BankList
            // 
            resources.ApplyResources(this.cmb_BankList, "cmb_BankList");
            this.table_transfer.SetColumnSpan(this.cmb_BankList, 3);
            this.cmb_BankList.IsNeedSetValue = true;
            this.cmb_BankList.Name = "cmb_BankList";
            this.cmb_BankList.NeedResetSize = true;
            this.cmb_BankList.Properties.AccessibleDescription = resources.GetString("cmb_BankList.Properties.AccessibleDescription");
            this.cmb_BankList.Properties.AccessibleName = resources.GetString("cmb_BankList.Properties.AccessibleName");
            this.cmb_BankList.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmb_BankList.Properties.Appearance.Font")));
            this.cmb_BankList.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("cmb_BankList.Properties.Appearance.FontSizeDelta")));
            this.cmb_BankList.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("cmb_BankList.Properties.Appearance.FontStyleDelta")));
            this.cmb_BankList.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cmb_BankList.Properties.Appearance.GradientMode")));
            this.cmb_BankList.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("cmb_BankList.Properties.Appearance.Image")));
            this.cmb_BankList.Properties.Appearance.Options.UseFont = true;
            this.cmb_BankList.Properties.AppearanceDropDown.Font = ((System.Drawing.Font)(resources.GetObject("cmb_BankList.Properties.AppearanceDropDown.Font")));
            this.cmb_BankList.Properties.AppearanceDropDown.FontSizeDelta = ((int)(resources.GetObject("cmb_BankList.Properties.AppearanceDropDown.FontSizeDelta")));
            this.cmb_BankList.Properties.AppearanceDropDown.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("cmb_BankList.Properties.AppearanceDropDown.FontStyleDelta")));
            this.cmb_BankList.Properties.AppearanceDropDown.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cmb_BankList.Properties.AppearanceDropDown.GradientMode")));
            this.cmb_BankList.Properties.AppearanceDropDown.Image = ((System.Drawing.Image)(resources.GetObject("cmb_BankList.Properties.AppearanceDropDown.Image")));
            this.cmb_BankList.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmb_BankList.Properties.AutoHeight = ((bool)(resources.GetObject("cmb_BankList.Properties.AutoHeight")));
            this.cmb_BankList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmb_BankList.Properties.Buttons"))))});
            this.cmb_BankList.Properties.NullText = resources.GetString("cmb_BankList.Properties.NullText");
            this.cmb_BankList.Properties.NullValuePrompt = resources.GetString("cmb_BankList.Properties.NullValuePrompt");
            this.cmb_BankList.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cmb_BankList.Properties.NullValuePromptShowForEmptyValue")));
            this.cmb_BankList.UseCustomerStyle = false;
            // 
            // label_password_account
            // 
            resources.ApplyResources(this.label_password_account, "label_password_account");
            this.label_password_account.Name = "label_password_account";
            // 
            // txt_password_account
            // 
            resources.ApplyResources(this.txt_password_account, "txt_password_account");
            this.table_transfer.SetColumnSpan(this.txt_password_account, 2);
            this.txt_password_account.Name = "txt_password_account";
            this.txt_password_account.Properties.AccessibleDescription = resources.GetString("txt_password_account.Properties.AccessibleDescription");
            this.txt_password_account.Properties.AccessibleName = resources.GetString("txt_password_account.Properties.AccessibleName");
            this.txt_password_account.Properties.AutoHeight = ((bool)(resources.GetObject("txt_password_account.Properties.AutoHeight")));
            this.txt_password_account.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txt_password_account.Properties.Mask.AutoComplete")));
            this.txt_password_account.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txt_password_account.Properties.Mask.BeepOnError")));
            this.txt_password_account.Properties.Mask.EditMask = resources.GetString("txt_password_account.Properties.Mask.EditMask");
            this.txt_password_account.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txt_password_account.Properties.Mask.IgnoreMaskBlank")));
            this.txt_password_account.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txt_password_account.Properties.Mask.MaskType")));
            this.txt_password_account.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txt_password_account.Properties.Mask.PlaceHolder")));
            this.txt_password_account.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txt_password_account.Properties.Mask.SaveLiteral")));
            this.txt_password_account.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txt_password_account.Properties.Mask.ShowPlaceHolders")));
            this.txt_password_account.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txt_password_account.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txt_password_account.Properties.MaxLength = 100;
            this.txt_password_account.Properties.NullValuePrompt = resources.GetString("txt_password_account.Properties.NullValuePrompt");
            this.txt_password_account.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txt_password_account.Properties.NullValuePromptShowForEmptyValue")));
            this.txt_password_account.Properties.PasswordChar = '*';
            // 
            // label_password_bank
            // 
            resources.ApplyResources(this.label_password_bank, "label_password_bank");
            this.label_password_bank.Name = "label_password_bank";
            // 
            // txt_password_bank
            // 
            resources.ApplyResources(this.txt_password_bank, "txt_password_bank");
            this.table_transfer.SetColumnSpan(this.txt_password_bank, 2);
            this.txt_password_bank.Name = "txt_password_bank";
            this.txt_password_bank.Properties.AccessibleDescription = resources.GetString("txt_password_bank.Properties.AccessibleDescription");
            this.txt_password_bank.Properties.AccessibleName = resources.GetString("txt_password_bank.Properties.AccessibleName");
            this.txt_password_bank.Properties.AutoHeight = ((bool)(resources.GetObject("txt_password_bank.Properties.AutoHeight")));
            this.txt_password_bank.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txt_password_bank.Properties.Mask.AutoComplete")));
            this.txt_password_bank.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txt_password_bank.Properties.Mask.BeepOnError")));
            this.txt_password_bank.Properties.Mask.EditMask = resources.GetString("txt_password_bank.Properties.Mask.EditMask");
            this.txt_password_bank.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txt_password_bank.Properties.Mask.IgnoreMaskBlank")));
            this.txt_password_bank.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txt_password_bank.Properties.Mask.MaskType")));
            this.txt_password_bank.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txt_password_bank.Properties.Mask.PlaceHolder")));
            this.txt_password_bank.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txt_password_bank.Properties.Mask.SaveLiteral")));
            this.txt_password_bank.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txt_password_bank.Properties.Mask.ShowPlaceHolders")));
            this.txt_password_bank.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txt_password_bank.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txt_password_bank.Properties.MaxLength = 6;
            this.txt_password_bank.Properties.NullValuePrompt = resources.GetString("txt_password_bank.Properties.NullValuePrompt");
            this.txt_password_bank.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txt_password_bank.Properties.NullValuePromptShowForEmptyValue")));
            this.txt_password_bank.Properties.PasswordChar = '*';
            // 
            // label_transfer_money_title
            // 
            resources.ApplyResources(this.label_transfer_money_title, "label_transfer_money_title");
            this.label_transfer_money_title.Name = "label_transfer_money_title";
            // 
            // txt_transfer_money_value
            // 
            resources.ApplyResources(this.txt_transfer_money_value, "txt_transfer_money_value");
            this.txt_transfer_money_value.Name = "txt_transfer_money_value";
            this.txt_transfer_money_value.Properties.AccessibleDescription = resources.GetString("txt_transfer_money_value.Properties.AccessibleDescription");
            this.txt_transfer_money_value.Properties.AccessibleName = resources.GetString("txt_transfer_money_value.Properties.AccessibleName");
            this.txt_transfer_money_value.Properties.AutoHeight = ((bool)(resources.GetObject("txt_transfer_money_value.Properties.AutoHeight")));
            this.txt_transfer_money_value.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txt_transfer_money_value.Properties.Mask.AutoComplete")));
            this.txt_transfer_money_value.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txt_transfer_money_value.Properties.Mask.BeepOnError")));
            this.txt_transfer_money_value.Properties.Mask.EditMask = resources.GetString("txt_transfer_money_value.Properties.Mask.EditMask");
            this.txt_transfer_money_value.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txt_transfer_money_value.Properties.Mask.IgnoreMaskBlank")));
            this.txt_transfer_money_value.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txt_transfer_money_value.Properties.Mask.MaskType")));
            this.txt_transfer_money_value.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txt_transfer_money_value.Properties.Mask.PlaceHolder")));
            this.txt_transfer_money_value.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txt_transfer_money_value.Properties.Mask.SaveLiteral")));
            this.txt_transfer_money_value.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txt_transfer_money_value.Properties.Mask.ShowPlaceHolders")));
            this.txt_transfer_money_value.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txt_transfer_money_value.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txt_transfer_money_value.Properties.MaxLength = 23;
            this.txt_transfer_money_value.Properties.NullValuePrompt = resources.GetString("txt_transfer_money_value.Properties.NullValuePrompt");
            this.txt_transfer_money_value.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txt_transfer_money_value.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // label_transfer_currency
            // 
            resources.ApplyResources(this.label_transfer_currency, "label_transfer_currency");
            this.label_transfer_currency.Name = "label_transfer_currency";
            this.label_transfer_currency.Properties.AccessibleDescription = resources.GetString("label_transfer_currency.Properties.AccessibleDescription");
            this.label_transfer_currency.Properties.AccessibleName = resources.GetString("label_transfer_currency.Properties.AccessibleName");
            this.label_transfer_currency.Properties.AutoHeight = ((bool)(resources.GetObject("label_transfer_currency.Properties.AutoHeight")));
            this.label_transfer_currency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("label_transfer_currency.Properties.Buttons"))))});
            this.label_transfer_currency.Properties.Items.AddRange(new object[] {
            resources.GetString("label_transfer_currency.Properties.Items"),
            resources.GetString("label_transfer_currency.Properties.Items1"),
            resources.GetString("label_transfer_currency.Properties.Items2")});
            this.label_transfer_currency.Properties.NullValuePrompt = resources.GetString("label_transfer_currency.Properties.NullValuePrompt");
            this.label_transfer_currency.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("label_transfer_currency.Properties.NullValuePromptShowForEmptyValue")));
            this.label_transfer_currency.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.table_transfer.SetColumnSpan(this.panel3, 2);
            this.panel3.Controls.Add(this.label_futures_balance_display);
            this.panel3.Controls.Add(this.label_bank_balance_display);
            this.panel3.Name = "panel3";
            // 
            // label_futures_balance_display
            // 
            resources.ApplyResources(this.label_futures_balance_display, "label_futures_balance_display");
            this.label_futures_balance_display.Name = "label_futures_balance_display";
            // 
            // label_bank_balance_display
            // 
            resources.ApplyResources(this.label_bank_balance_display, "label_bank_balance_display");
            this.label_bank_balance_display.Name = "label_bank_balance_display";
            // 
            // panel_FormBankTransferFCN_button
            // 
            resources.ApplyResources(this.panel_FormBankTransferFCN_button, "panel_FormBankTransferFCN_button");
            this.table_transfer.SetColumnSpan(this.panel_FormBankTransferFCN_button, 2);
            this.panel_FormBankTransferFCN_button.Controls.Add(this.button_balance);
            this.panel_FormBankTransferFCN_button.Controls.Add(this.button_transfer);
            this.panel_FormBankTransferFCN_button.Name = "panel_FormBankTransferFCN_button";
            // 
            // button_balance
            // 
            resources.ApplyResources(this.button_balance, "button_balance");
            this.button_balance.Name = "button_balance";
            this.button_balance.UseCustomerStyle = false;
            this.button_balance.UseVisualStyleBackColor = false;
            this.button_balance.Click += new System.EventHandler(this.button_balance_Click);
            // 
            // button_transfer
            // 
            resources.ApplyResources(this.button_transfer, "button_transfer");
            this.button_transfer.Name = "button_transfer";
            this.button_transfer.UseCustomerStyle = false;
            this.button_transfer.UseVisualStyleBackColor = false;
            this.button_transfer.Click += new System.EventHandler(this.button_transfer_Click);
            // 
            // tabPage_futures_bank
            // 
            resources.ApplyResources(this.tabPage_futures_bank, "tabPage_futures_bank");
            this.tabPage_futures_bank.Name = "tabPage_futures_bank";
            // 
            // panel_transfer_account
            // 
            resources.ApplyResources(this.panel_transfer_account, "panel_transfer_account");
            this.panel_transfer_account.Controls.Add(this.cmb_account);
            this.panel_transfer_account.Controls.Add(this.label_account_title);
            this.panel_transfer_account.Name = "panel_transfer_account";
            // 
            // cmb_account
            // 
            resources.ApplyResources(this.cmb_account, "cmb_account");
            this.cmb_account.IsNeedSetValue = true;
            this.cmb_account.Name = "cmb_account";
            this.cmb_account.NeedResetSize = true;
            this.cmb_account.Properties.AccessibleDescription = resources.GetString("cmb_account.Properties.AccessibleDescription");
            this.cmb_account.Properties.AccessibleName = resources.GetString("cmb_account.Properties.AccessibleName");
            this.cmb_account.Properties.AutoHeight = ((bool)(resources.GetObject("cmb_account.Properties.AutoHeight")));
            this.cmb_account.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmb_account.Properties.Buttons"))))});
            this.cmb_account.Properties.NullText = resources.GetString("cmb_account.Properties.NullText");
            this.cmb_account.Properties.NullValuePrompt = resources.GetString("cmb_account.Properties.NullValuePrompt");
            this.cmb_account.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cmb_account.Properties.NullValuePromptShowForEmptyValue")));
            this.cmb_account.UseCustomerStyle = false;
            // 
            // label_account_title
            // 
            resources.ApplyResources(this.label_account_title, "label_account_title");
            this.label_account_title.Name = "label_account_title";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.btn_fresh);
            this.panel2.Controls.Add(this.tab_transfer_serial);
            this.panel2.Name = "panel2";
            // 
            // btn_fresh
            // 
            resources.ApplyResources(this.btn_fresh, "btn_fresh");
            this.btn_fresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_fresh.Name = "btn_fresh";
            this.btn_fresh.UseCustomerStyle = false;
            this.btn_fresh.Click += new System.EventHandler(this.btn_fresh_Click);
            // 
            // tab_transfer_serial
            // 
            resources.ApplyResources(this.tab_transfer_serial, "tab_transfer_serial");
            this.tab_transfer_serial.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("tab_transfer_serial.AppearancePage.Header.Font")));
            this.tab_transfer_serial.AppearancePage.Header.FontSizeDelta = ((int)(resources.GetObject("tab_transfer_serial.AppearancePage.Header.FontSizeDelta")));
            this.tab_transfer_serial.AppearancePage.Header.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("tab_transfer_serial.AppearancePage.Header.FontStyleDelta")));
            this.tab_transfer_serial.AppearancePage.Header.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tab_transfer_serial.AppearancePage.Header.GradientMode")));
            this.tab_transfer_serial.AppearancePage.Header.Image = ((System.Drawing.Image)(resources.GetObject("tab_transfer_serial.AppearancePage.Header.Image")));
            this.tab_transfer_serial.AppearancePage.Header.Options.UseFont = true;
            this.tab_transfer_serial.AppearancePage.HeaderActive.Font = ((System.Drawing.Font)(resources.GetObject("tab_transfer_serial.AppearancePage.HeaderActive.Font")));
            this.tab_transfer_serial.AppearancePage.HeaderActive.FontSizeDelta = ((int)(resources.GetObject("tab_transfer_serial.AppearancePage.HeaderActive.FontSizeDelta")));
            this.tab_transfer_serial.AppearancePage.HeaderActive.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("tab_transfer_serial.AppearancePage.HeaderActive.FontStyleDelta")));
            this.tab_transfer_serial.AppearancePage.HeaderActive.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tab_transfer_serial.AppearancePage.HeaderActive.GradientMode")));
            this.tab_transfer_serial.AppearancePage.HeaderActive.Image = ((System.Drawing.Image)(resources.GetObject("tab_transfer_serial.AppearancePage.HeaderActive.Image")));
            this.tab_transfer_serial.AppearancePage.HeaderActive.Options.UseFont = true;
            this.tab_transfer_serial.Name = "tab_transfer_serial";
            this.tab_transfer_serial.SelectedTabPage = this.tabPage_transfer_serial;
            this.tab_transfer_serial.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage_transfer_serial});
            this.tab_transfer_serial.UseCustomerStyle = false;
            // 
            // tabPage_transfer_serial
            // 
            resources.ApplyResources(this.tabPage_transfer_serial, "tabPage_transfer_serial");
            this.tabPage_transfer_serial.Controls.Add(this.gc_main);
            this.tabPage_transfer_serial.Name = "tabPage_transfer_serial";
            // 
            // gc_main
            // 
            resources.ApplyResources(this.gc_main, "gc_main");
            this.gc_main.EmbeddedNavigator.AccessibleDescription = resources.GetString("gc_main.EmbeddedNavigator.AccessibleDescription");
            this.gc_main.EmbeddedNavigator.AccessibleName = resources.GetString("gc_main.EmbeddedNavigator.AccessibleName");
            this.gc_main.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gc_main.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gc_main.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gc_main.EmbeddedNavigator.Anchor")));
            this.gc_main.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gc_main.EmbeddedNavigator.BackgroundImage")));
            this.gc_main.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gc_main.EmbeddedNavigator.BackgroundImageLayout")));
            this.gc_main.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gc_main.EmbeddedNavigator.ImeMode")));
            this.gc_main.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gc_main.EmbeddedNavigator.MaximumSize")));
            this.gc_main.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gc_main.EmbeddedNavigator.TextLocation")));
            this.gc_main.EmbeddedNavigator.ToolTip = resources.GetString("gc_main.EmbeddedNavigator.ToolTip");
            this.gc_main.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gc_main.EmbeddedNavigator.ToolTipIconType")));
            this.gc_main.EmbeddedNavigator.ToolTipTitle = resources.GetString("gc_main.EmbeddedNavigator.ToolTipTitle");
            this.gc_main.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gc_main.MainView = this.gv_main;
            this.gc_main.Name = "gc_main";
            this.gc_main.UseCustomerStyle = true;
            this.gc_main.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_main});
            // 
            // gv_main
            // 
            this.gv_main.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("gv_main.Appearance.HeaderPanel.Font")));
            this.gv_main.Appearance.HeaderPanel.FontSizeDelta = ((int)(resources.GetObject("gv_main.Appearance.HeaderPanel.FontSizeDelta")));
            this.gv_main.Appearance.HeaderPanel.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("gv_main.Appearance.HeaderPanel.FontStyleDelta")));
            this.gv_main.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gv_main.Appearance.HeaderPanel.GradientMode")));
            this.gv_main.Appearance.HeaderPanel.Image = ((System.Drawing.Image)(resources.GetObject("gv_main.Appearance.HeaderPanel.Image")));
            this.gv_main.Appearance.HeaderPanel.Options.UseFont = true;
            this.gv_main.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("gv_main.Appearance.Row.Font")));
            this.gv_main.Appearance.Row.FontSizeDelta = ((int)(resources.GetObject("gv_main.Appearance.Row.FontSizeDelta")));
            this.gv_main.Appearance.Row.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("gv_main.Appearance.Row.FontStyleDelta")));
            this.gv_main.Appearance.Row.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gv_main.Appearance.Row.GradientMode")));
            this.gv_main.Appearance.Row.Image = ((System.Drawing.Image)(resources.GetObject("gv_main.Appearance.Row.Image")));
            this.gv_main.Appearance.Row.Options.UseFont = true;
            resources.ApplyResources(this.gv_main, "gv_main");
            this.gv_main.DetailHeight = 196;
            this.gv_main.FixedLineWidth = 1;
            this.gv_main.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gv_main.GridControl = this.gc_main;
            this.gv_main.Name = "gv_main";
            this.gv_main.strFilePath = null;
            // 
            // FormBankTransferFCN
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FormBankTransferFCN";
            this.UseCustomerStyle = false;
            this.Load += new System.EventHandler(this.FormBankTransferFCN_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tab_transfer)).EndInit();
            this.tab_transfer.ResumeLayout(false);
            this.tabPage_bank_futures.ResumeLayout(false);
            this.table_transfer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmb_BankList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_password_account.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_password_bank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_transfer_money_value.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label_transfer_currency.Properties)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel_FormBankTransferFCN_button.ResumeLayout(false);
            this.panel_transfer_account.ResumeLayout(false);
            this.panel_transfer_account.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_account.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tab_transfer_serial)).EndInit();
            this.tab_transfer_serial.ResumeLayout(false);
            this.tabPage_transfer_serial.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gc_main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_main)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private BaseLib.TelnoRio.Controls.ZDTabControl tab_transfer;
        private DevExpress.XtraTab.XtraTabPage tabPage_bank_futures;
        private System.Windows.Forms.Panel panel_transfer_account;
        private System.Windows.Forms.Panel panel2;
        private BaseLib.TelnoRio.Controls.ZDTabControl tab_transfer_serial;
        private DevExpress.XtraTab.XtraTabPage tabPage_transfer_serial;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit cmb_BankList;
        private System.Windows.Forms.Label label_account_title;
        private System.Windows.Forms.TableLayoutPanel table_transfer;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit cmb_account;
        private System.Windows.Forms.Label label_password_account;
        private DevExpress.XtraEditors.TextEdit txt_password_account;
        private System.Windows.Forms.Label label_password_bank;
        private DevExpress.XtraEditors.TextEdit txt_password_bank;
        private System.Windows.Forms.Label label_transfer_money_title;
        private DevExpress.XtraEditors.TextEdit txt_transfer_money_value;
        private DevExpress.XtraEditors.ComboBoxEdit label_transfer_currency;
        private System.Windows.Forms.Label label_bank_balance_display;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_transfer;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_balance;
        private DevExpress.XtraTab.XtraTabPage tabPage_futures_bank;
        private BaseLib.TelnoRio.Controls.ZDGridControl gc_main;
        private BaseLib.TelnoRio.Controls.ZDGridView gv_main;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_fresh;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label_futures_balance_display;
        private System.Windows.Forms.Panel panel_FormBankTransferFCN_button;
    }
}
