namespace VelnoVik
{
    partial class FormTransferAccount
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.tabControl_Account_Transfer = new BaseLib.TabControlEx();
            this.tabPage_futures = new System.Windows.Forms.TabPage();
            this.Panel_futures = new System.Windows.Forms.TableLayoutPanel();
            this.label_futuresaccount_from = new System.Windows.Forms.Label();
            this.label_amount_futures = new System.Windows.Forms.Label();
            this.cmbfuturesaccount_from = new System.Windows.Forms.ComboBox();
            this.txtamount_futures = new System.Windows.Forms.TextBox();
            this.label_stockaccount_to = new System.Windows.Forms.Label();
            this.cmbstockaccount_to = new System.Windows.Forms.ComboBox();
            this.label_futurescategory_from = new System.Windows.Forms.Label();
            this.label_stockcategory_to = new System.Windows.Forms.Label();
            this.cmbfuturescategory_from = new System.Windows.Forms.ComboBox();
            this.cmbstockcategory_to = new System.Windows.Forms.ComboBox();
            this.label_futuresMsg = new System.Windows.Forms.Label();
            this.label_futuresmoney_from = new System.Windows.Forms.Label();
            this.txtfuturesmoney_from = new System.Windows.Forms.TextBox();
            this.label_stockmoney_to = new System.Windows.Forms.Label();
            this.txtstockmoney_to = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.btnTransfer_futures = new System.Windows.Forms.Button();
            this.tabPage_stock = new System.Windows.Forms.TabPage();
            this.Panel_stock = new System.Windows.Forms.TableLayoutPanel();
            this.label_stockaccount_from = new System.Windows.Forms.Label();
            this.label_amount_stock = new System.Windows.Forms.Label();
            this.cmbstockaccount_from = new System.Windows.Forms.ComboBox();
            this.txtamount_stock = new System.Windows.Forms.TextBox();
            this.label_futuresaccount_to = new System.Windows.Forms.Label();
            this.cmbfuturesaccount_to = new System.Windows.Forms.ComboBox();
            this.label_stockcategory_from = new System.Windows.Forms.Label();
            this.label_futurescategory_to = new System.Windows.Forms.Label();
            this.cmbstockcategory_from = new System.Windows.Forms.ComboBox();
            this.cmbfuturescategory_to = new System.Windows.Forms.ComboBox();
            this.label_stockMsg = new System.Windows.Forms.Label();
            this.label_stockmoney_from = new System.Windows.Forms.Label();
            this.txtstockmoney_from = new System.Windows.Forms.TextBox();
            this.label_futuresmoney_to = new System.Windows.Forms.Label();
            this.txtfuturesmoney_to = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button_Close = new System.Windows.Forms.Button();
            this.btnTransfer_stock = new System.Windows.Forms.Button();
            this.tabControl_Account_Transfer.SuspendLayout();
            this.tabPage_futures.SuspendLayout();
            this.Panel_futures.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage_stock.SuspendLayout();
            this.Panel_stock.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl_Account_Transfer
            // 
            this.tabControl_Account_Transfer.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tabControl_Account_Transfer.Controls.Add(this.tabPage_futures);
            this.tabControl_Account_Transfer.Controls.Add(this.tabPage_stock);
            this.tabControl_Account_Transfer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_Account_Transfer.Location = new System.Drawing.Point(0, 0);
            this.tabControl_Account_Transfer.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl_Account_Transfer.Name = "tabControl_Account_Transfer";
            this.tabControl_Account_Transfer.SelectedIndex = 0;
            this.tabControl_Account_Transfer.Size = new System.Drawing.Size(480, 272);
            this.tabControl_Account_Transfer.TabIndex = 1;
            // 
            // tabPage_futures
            // 
            this.tabPage_futures.Controls.Add(this.Panel_futures);
            this.tabPage_futures.Location = new System.Drawing.Point(1, 25);
            this.tabPage_futures.Name = "tabPage_futures";
            this.tabPage_futures.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_futures.Size = new System.Drawing.Size(478, 246);
            this.tabPage_futures.TabIndex = 0;
            this.tabPage_futures.Text = "期货转股票";
            this.tabPage_futures.UseVisualStyleBackColor = true;
            // 
            // Panel_futures
            // 
            this.Panel_futures.ColumnCount = 7;
            this.Panel_futures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Panel_futures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.Panel_futures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this.Panel_futures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.Panel_futures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.Panel_futures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this.Panel_futures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Panel_futures.Controls.Add(this.label_futuresaccount_from, 1, 2);
            this.Panel_futures.Controls.Add(this.label_amount_futures, 1, 4);
            this.Panel_futures.Controls.Add(this.cmbfuturesaccount_from, 2, 2);
            this.Panel_futures.Controls.Add(this.txtamount_futures, 2, 4);
            this.Panel_futures.Controls.Add(this.label_stockaccount_to, 4, 2);
            this.Panel_futures.Controls.Add(this.cmbstockaccount_to, 5, 2);
            this.Panel_futures.Controls.Add(this.label_futurescategory_from, 1, 1);
            this.Panel_futures.Controls.Add(this.label_stockcategory_to, 4, 1);
            this.Panel_futures.Controls.Add(this.cmbfuturescategory_from, 2, 1);
            this.Panel_futures.Controls.Add(this.cmbstockcategory_to, 5, 1);
            this.Panel_futures.Controls.Add(this.label_futuresMsg, 0, 0);
            this.Panel_futures.Controls.Add(this.label_futuresmoney_from, 1, 3);
            this.Panel_futures.Controls.Add(this.txtfuturesmoney_from, 2, 3);
            this.Panel_futures.Controls.Add(this.label_stockmoney_to, 4, 3);
            this.Panel_futures.Controls.Add(this.txtstockmoney_to, 5, 3);
            this.Panel_futures.Controls.Add(this.panel1, 0, 6);
            this.Panel_futures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_futures.Location = new System.Drawing.Point(3, 3);
            this.Panel_futures.Name = "Panel_futures";
            this.Panel_futures.RowCount = 8;
            this.Panel_futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Panel_futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.Panel_futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.Panel_futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.Panel_futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.Panel_futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Panel_futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Panel_futures.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Panel_futures.Size = new System.Drawing.Size(472, 240);
            this.Panel_futures.TabIndex = 0;
            // 
            // label_futuresaccount_from
            // 
            this.label_futuresaccount_from.AutoSize = true;
            this.label_futuresaccount_from.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_futuresaccount_from.Location = new System.Drawing.Point(58, 54);
            this.label_futuresaccount_from.Name = "label_futuresaccount_from";
            this.label_futuresaccount_from.Size = new System.Drawing.Size(65, 24);
            this.label_futuresaccount_from.TabIndex = 0;
            this.label_futuresaccount_from.Text = "期货帐户：";
            this.label_futuresaccount_from.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_amount_futures
            // 
            this.label_amount_futures.AutoSize = true;
            this.label_amount_futures.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_amount_futures.Location = new System.Drawing.Point(58, 102);
            this.label_amount_futures.Name = "label_amount_futures";
            this.label_amount_futures.Size = new System.Drawing.Size(65, 24);
            this.label_amount_futures.TabIndex = 2;
            this.label_amount_futures.Text = "转账金额：";
            this.label_amount_futures.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbfuturesaccount_from
            // 
            this.cmbfuturesaccount_from.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbfuturesaccount_from.FormattingEnabled = true;
            this.cmbfuturesaccount_from.Location = new System.Drawing.Point(129, 57);
            this.cmbfuturesaccount_from.Name = "cmbfuturesaccount_from";
            this.cmbfuturesaccount_from.Size = new System.Drawing.Size(100, 20);
            this.cmbfuturesaccount_from.TabIndex = 3;
            this.cmbfuturesaccount_from.SelectedIndexChanged += new System.EventHandler(this.cmbfuturesaccount_from_SelectedIndexChanged);
            // 
            // txtamount_futures
            // 
            this.txtamount_futures.Location = new System.Drawing.Point(129, 105);
            this.txtamount_futures.Name = "txtamount_futures";
            this.txtamount_futures.Size = new System.Drawing.Size(100, 21);
            this.txtamount_futures.TabIndex = 5;
            // 
            // label_stockaccount_to
            // 
            this.label_stockaccount_to.AutoSize = true;
            this.label_stockaccount_to.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_stockaccount_to.Location = new System.Drawing.Point(279, 54);
            this.label_stockaccount_to.Name = "label_stockaccount_to";
            this.label_stockaccount_to.Size = new System.Drawing.Size(65, 24);
            this.label_stockaccount_to.TabIndex = 6;
            this.label_stockaccount_to.Text = "股票帐户：";
            this.label_stockaccount_to.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbstockaccount_to
            // 
            this.cmbstockaccount_to.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbstockaccount_to.FormattingEnabled = true;
            this.cmbstockaccount_to.Location = new System.Drawing.Point(350, 57);
            this.cmbstockaccount_to.Name = "cmbstockaccount_to";
            this.cmbstockaccount_to.Size = new System.Drawing.Size(101, 20);
            this.cmbstockaccount_to.TabIndex = 8;
            this.cmbstockaccount_to.SelectedIndexChanged += new System.EventHandler(this.cmbstockaccount_to_SelectedIndexChanged);
            // 
            // label_futurescategory_from
            // 
            this.label_futurescategory_from.AutoSize = true;
            this.label_futurescategory_from.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_futurescategory_from.Location = new System.Drawing.Point(58, 30);
            this.label_futurescategory_from.Name = "label_futurescategory_from";
            this.label_futurescategory_from.Size = new System.Drawing.Size(65, 24);
            this.label_futurescategory_from.TabIndex = 11;
            this.label_futurescategory_from.Text = "期货类别：";
            this.label_futurescategory_from.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_stockcategory_to
            // 
            this.label_stockcategory_to.AutoSize = true;
            this.label_stockcategory_to.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_stockcategory_to.Location = new System.Drawing.Point(279, 30);
            this.label_stockcategory_to.Name = "label_stockcategory_to";
            this.label_stockcategory_to.Size = new System.Drawing.Size(65, 24);
            this.label_stockcategory_to.TabIndex = 12;
            this.label_stockcategory_to.Text = "股票类别：";
            this.label_stockcategory_to.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbfuturescategory_from
            // 
            this.cmbfuturescategory_from.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbfuturescategory_from.FormattingEnabled = true;
            this.cmbfuturescategory_from.Location = new System.Drawing.Point(129, 33);
            this.cmbfuturescategory_from.Name = "cmbfuturescategory_from";
            this.cmbfuturescategory_from.Size = new System.Drawing.Size(100, 20);
            this.cmbfuturescategory_from.TabIndex = 13;
            this.cmbfuturescategory_from.SelectedIndexChanged += new System.EventHandler(this.cmbfuturescategory_from_SelectedIndexChanged);
            // 
            // cmbstockcategory_to
            // 
            this.cmbstockcategory_to.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbstockcategory_to.FormattingEnabled = true;
            this.cmbstockcategory_to.Location = new System.Drawing.Point(350, 33);
            this.cmbstockcategory_to.Name = "cmbstockcategory_to";
            this.cmbstockcategory_to.Size = new System.Drawing.Size(101, 20);
            this.cmbstockcategory_to.TabIndex = 14;
            this.cmbstockcategory_to.SelectedIndexChanged += new System.EventHandler(this.cmbstockcategory_to_SelectedIndexChanged);
            // 
            // label_futuresMsg
            // 
            this.label_futuresMsg.AutoSize = true;
            this.Panel_futures.SetColumnSpan(this.label_futuresMsg, 7);
            this.label_futuresMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_futuresMsg.ForeColor = System.Drawing.Color.Red;
            this.label_futuresMsg.Location = new System.Drawing.Point(3, 0);
            this.label_futuresMsg.Name = "label_futuresMsg";
            this.label_futuresMsg.Size = new System.Drawing.Size(468, 30);
            this.label_futuresMsg.TabIndex = 15;
            this.label_futuresMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_futuresmoney_from
            // 
            this.label_futuresmoney_from.AutoSize = true;
            this.label_futuresmoney_from.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_futuresmoney_from.Location = new System.Drawing.Point(58, 78);
            this.label_futuresmoney_from.Name = "label_futuresmoney_from";
            this.label_futuresmoney_from.Size = new System.Drawing.Size(65, 24);
            this.label_futuresmoney_from.TabIndex = 16;
            this.label_futuresmoney_from.Text = "可用资金：";
            this.label_futuresmoney_from.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtfuturesmoney_from
            // 
            this.txtfuturesmoney_from.Enabled = false;
            this.txtfuturesmoney_from.Location = new System.Drawing.Point(129, 81);
            this.txtfuturesmoney_from.Name = "txtfuturesmoney_from";
            this.txtfuturesmoney_from.Size = new System.Drawing.Size(100, 21);
            this.txtfuturesmoney_from.TabIndex = 17;
            // 
            // label_stockmoney_to
            // 
            this.label_stockmoney_to.AutoSize = true;
            this.label_stockmoney_to.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_stockmoney_to.Location = new System.Drawing.Point(279, 78);
            this.label_stockmoney_to.Name = "label_stockmoney_to";
            this.label_stockmoney_to.Size = new System.Drawing.Size(65, 24);
            this.label_stockmoney_to.TabIndex = 18;
            this.label_stockmoney_to.Text = "可用资金：";
            this.label_stockmoney_to.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtstockmoney_to
            // 
            this.txtstockmoney_to.Enabled = false;
            this.txtstockmoney_to.Location = new System.Drawing.Point(350, 81);
            this.txtstockmoney_to.Name = "txtstockmoney_to";
            this.txtstockmoney_to.Size = new System.Drawing.Size(100, 21);
            this.txtstockmoney_to.TabIndex = 19;
            // 
            // panel1
            // 
            this.Panel_futures.SetColumnSpan(this.panel1, 7);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btnTransfer_futures);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 149);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(468, 34);
            this.panel1.TabIndex = 20;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(255, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 30);
            this.button1.TabIndex = 12;
            this.button1.Text = "关 闭";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnTransfer_futures
            // 
            this.btnTransfer_futures.Location = new System.Drawing.Point(136, 4);
            this.btnTransfer_futures.Name = "btnTransfer_futures";
            this.btnTransfer_futures.Size = new System.Drawing.Size(75, 30);
            this.btnTransfer_futures.TabIndex = 10;
            this.btnTransfer_futures.Text = "转账申请";
            this.btnTransfer_futures.UseVisualStyleBackColor = true;
            this.btnTransfer_futures.Click += new System.EventHandler(this.btnTransfer_futures_Click);
            // 
            // tabPage_stock
            // 
            this.tabPage_stock.Controls.Add(this.Panel_stock);
            this.tabPage_stock.Location = new System.Drawing.Point(1, 25);
            this.tabPage_stock.Name = "tabPage_stock";
            this.tabPage_stock.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_stock.Size = new System.Drawing.Size(478, 246);
            this.tabPage_stock.TabIndex = 1;
            this.tabPage_stock.Text = "股票转期货";
            this.tabPage_stock.UseVisualStyleBackColor = true;
            // 
            // Panel_stock
            // 
            this.Panel_stock.ColumnCount = 7;
            this.Panel_stock.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Panel_stock.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.Panel_stock.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this.Panel_stock.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.Panel_stock.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.Panel_stock.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this.Panel_stock.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Panel_stock.Controls.Add(this.label_stockaccount_from, 1, 2);
            this.Panel_stock.Controls.Add(this.label_amount_stock, 1, 4);
            this.Panel_stock.Controls.Add(this.cmbstockaccount_from, 2, 2);
            this.Panel_stock.Controls.Add(this.txtamount_stock, 2, 4);
            this.Panel_stock.Controls.Add(this.label_futuresaccount_to, 4, 2);
            this.Panel_stock.Controls.Add(this.cmbfuturesaccount_to, 5, 2);
            this.Panel_stock.Controls.Add(this.label_stockcategory_from, 1, 1);
            this.Panel_stock.Controls.Add(this.label_futurescategory_to, 4, 1);
            this.Panel_stock.Controls.Add(this.cmbstockcategory_from, 2, 1);
            this.Panel_stock.Controls.Add(this.cmbfuturescategory_to, 5, 1);
            this.Panel_stock.Controls.Add(this.label_stockMsg, 0, 0);
            this.Panel_stock.Controls.Add(this.label_stockmoney_from, 1, 3);
            this.Panel_stock.Controls.Add(this.txtstockmoney_from, 2, 3);
            this.Panel_stock.Controls.Add(this.label_futuresmoney_to, 4, 3);
            this.Panel_stock.Controls.Add(this.txtfuturesmoney_to, 5, 3);
            this.Panel_stock.Controls.Add(this.panel2, 0, 6);
            this.Panel_stock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_stock.Location = new System.Drawing.Point(3, 3);
            this.Panel_stock.Name = "Panel_stock";
            this.Panel_stock.RowCount = 8;
            this.Panel_stock.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Panel_stock.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.Panel_stock.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.Panel_stock.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.Panel_stock.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.Panel_stock.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Panel_stock.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Panel_stock.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Panel_stock.Size = new System.Drawing.Size(472, 240);
            this.Panel_stock.TabIndex = 1;
            // 
            // label_stockaccount_from
            // 
            this.label_stockaccount_from.AutoSize = true;
            this.label_stockaccount_from.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_stockaccount_from.Location = new System.Drawing.Point(58, 54);
            this.label_stockaccount_from.Name = "label_stockaccount_from";
            this.label_stockaccount_from.Size = new System.Drawing.Size(65, 24);
            this.label_stockaccount_from.TabIndex = 0;
            this.label_stockaccount_from.Text = "股票帐户：";
            this.label_stockaccount_from.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_amount_stock
            // 
            this.label_amount_stock.AutoSize = true;
            this.label_amount_stock.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_amount_stock.Location = new System.Drawing.Point(58, 102);
            this.label_amount_stock.Name = "label_amount_stock";
            this.label_amount_stock.Size = new System.Drawing.Size(65, 24);
            this.label_amount_stock.TabIndex = 2;
            this.label_amount_stock.Text = "转账金额：";
            this.label_amount_stock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbstockaccount_from
            // 
            this.cmbstockaccount_from.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbstockaccount_from.FormattingEnabled = true;
            this.cmbstockaccount_from.Location = new System.Drawing.Point(129, 57);
            this.cmbstockaccount_from.Name = "cmbstockaccount_from";
            this.cmbstockaccount_from.Size = new System.Drawing.Size(100, 20);
            this.cmbstockaccount_from.TabIndex = 3;
            this.cmbstockaccount_from.SelectedIndexChanged += new System.EventHandler(this.cmbstockaccount_from_SelectedIndexChanged);
            // 
            // txtamount_stock
            // 
            this.txtamount_stock.Location = new System.Drawing.Point(129, 105);
            this.txtamount_stock.Name = "txtamount_stock";
            this.txtamount_stock.Size = new System.Drawing.Size(100, 21);
            this.txtamount_stock.TabIndex = 5;
            // 
            // label_futuresaccount_to
            // 
            this.label_futuresaccount_to.AutoSize = true;
            this.label_futuresaccount_to.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_futuresaccount_to.Location = new System.Drawing.Point(279, 54);
            this.label_futuresaccount_to.Name = "label_futuresaccount_to";
            this.label_futuresaccount_to.Size = new System.Drawing.Size(65, 24);
            this.label_futuresaccount_to.TabIndex = 6;
            this.label_futuresaccount_to.Text = "期货帐户：";
            this.label_futuresaccount_to.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbfuturesaccount_to
            // 
            this.cmbfuturesaccount_to.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbfuturesaccount_to.FormattingEnabled = true;
            this.cmbfuturesaccount_to.Location = new System.Drawing.Point(350, 57);
            this.cmbfuturesaccount_to.Name = "cmbfuturesaccount_to";
            this.cmbfuturesaccount_to.Size = new System.Drawing.Size(101, 20);
            this.cmbfuturesaccount_to.TabIndex = 8;
            this.cmbfuturesaccount_to.SelectedIndexChanged += new System.EventHandler(this.cmbfuturesaccount_to_SelectedIndexChanged);
            // 
            // label_stockcategory_from
            // 
            this.label_stockcategory_from.AutoSize = true;
            this.label_stockcategory_from.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_stockcategory_from.Location = new System.Drawing.Point(58, 30);
            this.label_stockcategory_from.Name = "label_stockcategory_from";
            this.label_stockcategory_from.Size = new System.Drawing.Size(65, 24);
            this.label_stockcategory_from.TabIndex = 11;
            this.label_stockcategory_from.Text = "股票类别：";
            this.label_stockcategory_from.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_futurescategory_to
            // 
            this.label_futurescategory_to.AutoSize = true;
            this.label_futurescategory_to.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_futurescategory_to.Location = new System.Drawing.Point(279, 30);
            this.label_futurescategory_to.Name = "label_futurescategory_to";
            this.label_futurescategory_to.Size = new System.Drawing.Size(65, 24);
            this.label_futurescategory_to.TabIndex = 12;
            this.label_futurescategory_to.Text = "期货类别：";
            this.label_futurescategory_to.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbstockcategory_from
            // 
            this.cmbstockcategory_from.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbstockcategory_from.FormattingEnabled = true;
            this.cmbstockcategory_from.Location = new System.Drawing.Point(129, 33);
            this.cmbstockcategory_from.Name = "cmbstockcategory_from";
            this.cmbstockcategory_from.Size = new System.Drawing.Size(100, 20);
            this.cmbstockcategory_from.TabIndex = 13;
            this.cmbstockcategory_from.SelectedIndexChanged += new System.EventHandler(this.cmbstockcategory_from_SelectedIndexChanged);
            // 
            // cmbfuturescategory_to
            // 
            this.cmbfuturescategory_to.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbfuturescategory_to.FormattingEnabled = true;
            this.cmbfuturescategory_to.Location = new System.Drawing.Point(350, 33);
            this.cmbfuturescategory_to.Name = "cmbfuturescategory_to";
            this.cmbfuturescategory_to.Size = new System.Drawing.Size(101, 20);
            this.cmbfuturescategory_to.TabIndex = 14;
            this.cmbfuturescategory_to.SelectedIndexChanged += new System.EventHandler(this.cmbfuturescategory_to_SelectedIndexChanged);
            // 
            // label_stockMsg
            // 
            this.label_stockMsg.AutoSize = true;
            this.Panel_stock.SetColumnSpan(this.label_stockMsg, 7);
            this.label_stockMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_stockMsg.ForeColor = System.Drawing.Color.Red;
            this.label_stockMsg.Location = new System.Drawing.Point(3, 0);
            this.label_stockMsg.Name = "label_stockMsg";
            this.label_stockMsg.Size = new System.Drawing.Size(468, 30);
            this.label_stockMsg.TabIndex = 15;
            this.label_stockMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_stockmoney_from
            // 
            this.label_stockmoney_from.AutoSize = true;
            this.label_stockmoney_from.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_stockmoney_from.Location = new System.Drawing.Point(58, 78);
            this.label_stockmoney_from.Name = "label_stockmoney_from";
            this.label_stockmoney_from.Size = new System.Drawing.Size(65, 24);
            this.label_stockmoney_from.TabIndex = 16;
            this.label_stockmoney_from.Text = "可用资金：";
            this.label_stockmoney_from.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtstockmoney_from
            // 
            this.txtstockmoney_from.Enabled = false;
            this.txtstockmoney_from.Location = new System.Drawing.Point(129, 81);
            this.txtstockmoney_from.Name = "txtstockmoney_from";
            this.txtstockmoney_from.Size = new System.Drawing.Size(100, 21);
            this.txtstockmoney_from.TabIndex = 17;
            // 
            // label_futuresmoney_to
            // 
            this.label_futuresmoney_to.AutoSize = true;
            this.label_futuresmoney_to.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_futuresmoney_to.Location = new System.Drawing.Point(279, 78);
            this.label_futuresmoney_to.Name = "label_futuresmoney_to";
            this.label_futuresmoney_to.Size = new System.Drawing.Size(65, 24);
            this.label_futuresmoney_to.TabIndex = 18;
            this.label_futuresmoney_to.Text = "可用资金：";
            this.label_futuresmoney_to.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtfuturesmoney_to
            // 
            this.txtfuturesmoney_to.Enabled = false;
            this.txtfuturesmoney_to.Location = new System.Drawing.Point(350, 81);
            this.txtfuturesmoney_to.Name = "txtfuturesmoney_to";
            this.txtfuturesmoney_to.Size = new System.Drawing.Size(100, 21);
            this.txtfuturesmoney_to.TabIndex = 19;
            // 
            // panel2
            // 
            this.Panel_stock.SetColumnSpan(this.panel2, 7);
            this.panel2.Controls.Add(this.button_Close);
            this.panel2.Controls.Add(this.btnTransfer_stock);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 149);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(468, 34);
            this.panel2.TabIndex = 20;
            // 
            // button_Close
            // 
            this.button_Close.Location = new System.Drawing.Point(255, 4);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(75, 30);
            this.button_Close.TabIndex = 11;
            this.button_Close.Text = "关 闭";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // btnTransfer_stock
            // 
            this.btnTransfer_stock.Location = new System.Drawing.Point(136, 4);
            this.btnTransfer_stock.Name = "btnTransfer_stock";
            this.btnTransfer_stock.Size = new System.Drawing.Size(75, 30);
            this.btnTransfer_stock.TabIndex = 10;
            this.btnTransfer_stock.Text = "转账申请";
            this.btnTransfer_stock.UseVisualStyleBackColor = true;
            this.btnTransfer_stock.Click += new System.EventHandler(this.btnTransfer_stock_Click);
            // 
            // FormTransferAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 272);
            this.Controls.Add(this.tabControl_Account_Transfer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTransferAccount";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "资金转账";
            this.ToolTipText = "";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTransferAccount_FormClosing);
            this.Load += new System.EventHandler(this.FormTransferAccount_Load);
            this.tabControl_Account_Transfer.ResumeLayout(false);
            this.tabPage_futures.ResumeLayout(false);
            this.Panel_futures.ResumeLayout(false);
            this.Panel_futures.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabPage_stock.ResumeLayout(false);
            this.Panel_stock.ResumeLayout(false);
            this.Panel_stock.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel Panel_futures;
        private System.Windows.Forms.Label label_futuresaccount_from;
        private System.Windows.Forms.Label label_amount_futures;
        private System.Windows.Forms.ComboBox cmbfuturesaccount_from;
        private System.Windows.Forms.TextBox txtamount_futures;
        private System.Windows.Forms.Label label_stockaccount_to;
        private System.Windows.Forms.ComboBox cmbstockaccount_to;
        private System.Windows.Forms.Button btnTransfer_futures;
        private System.Windows.Forms.TableLayoutPanel Panel_stock;
        private System.Windows.Forms.Label label_stockaccount_from;
        private System.Windows.Forms.Label label_amount_stock;
        private System.Windows.Forms.ComboBox cmbstockaccount_from;
        private System.Windows.Forms.TextBox txtamount_stock;
        private System.Windows.Forms.Label label_futuresaccount_to;
        private System.Windows.Forms.ComboBox cmbfuturesaccount_to;
        private System.Windows.Forms.Button btnTransfer_stock;
        private System.Windows.Forms.Label label_futurescategory_from;
        private System.Windows.Forms.Label label_stockcategory_to;
        private System.Windows.Forms.ComboBox cmbfuturescategory_from;
        private System.Windows.Forms.ComboBox cmbstockcategory_to;
        private System.Windows.Forms.Label label_stockcategory_from;
        private System.Windows.Forms.Label label_futurescategory_to;
        private System.Windows.Forms.ComboBox cmbstockcategory_from;
        private System.Windows.Forms.ComboBox cmbfuturescategory_to;
        private System.Windows.Forms.Label label_futuresMsg;
        private System.Windows.Forms.Label label_futuresmoney_from;
        private System.Windows.Forms.TextBox txtfuturesmoney_from;
        private System.Windows.Forms.Label label_stockmoney_to;
        private System.Windows.Forms.TextBox txtstockmoney_to;
        private System.Windows.Forms.Label label_stockMsg;
        private System.Windows.Forms.Label label_stockmoney_from;
        private System.Windows.Forms.TextBox txtstockmoney_from;
        private System.Windows.Forms.Label label_futuresmoney_to;
        private System.Windows.Forms.TextBox txtfuturesmoney_to;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.Button button1;
        private BaseLib.TabControlEx tabControl_Account_Transfer;
        private System.Windows.Forms.TabPage tabPage_futures;
        private System.Windows.Forms.TabPage tabPage_stock;
    }
}
