/*
 * Runs the older Hong Kong stock trading form: a login panel, then an order panel for code,
 * direction, price and quantity. Messages from the main form reach SendInfoToFrom, which routes
 * stock selections, five-level quotes, market updates, follow-price sync, forwarded keys and login
 * results to their handlers. A login attempt leaves through the InfoHandler event, and the reply
 * comes back through SendInfoToFrom as LoginOk or LoginFail. The panels switch on whether
 * GlobalValues.CurrentUserStockHK is set, and the trade panel's height is saved and restored
 * around that switch. After Load, a one-second timer refreshes the maximum order quantity until
 * Basecashable holds a value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.Input;
using WeifenLuo.WinFormsUI.Docking;
using CommonClassLib;
using System.Threading;

namespace VelnoVik
{
    public partial class FormTradeStockHKOld : DummyDoc, FormInterface
    {
        #region 变量
        /// <summary>
        /// Height of panel_trade saved just before showLogin collapses it to 0, so it can be
        /// restored after login; 0 means nothing was saved.
        /// </summary>
        int tradeHeight;
        private bool doEnterFlag = true;
        private string oldText = string.Empty;
        private string newText = string.Empty;
        /// <summary>
        /// Starts at -1 and is replaced only through setAddKey.
        /// </summary>
        public int AddKey = -1;
        public StockInfo stock;
        public LoginInfo info;
        public List<JiaoYiSuoInfo> comboxJiaoYiSuoList = new List<JiaoYiSuoInfo>();
        public List<ContractStockHK> comboxCommodityList = new List<ContractStockHK>();
        public ShowFailMsg showFailMsgDelegate;
        string oldHeyue = "";
        private bool clickFlag = false;
        private bool changeflag = false;
        private bool contractchangeflag = false;
        /// <summary>
        /// Latest stock pushed from the market list for the Hong Kong market, held together with
        /// needInitStockInfo until the form is activated.
        /// </summary>
        private StockInfo receivedStockInfo;
        private bool needInitStockInfo;
        private bool onfillingflag;
        #endregion

        #region 控件
        private IContainer components;
        private Panel panel_trade;
        private TableLayoutPanel FormTradeTable_TradeFutures_Buy;
        private CheckBox checkBox_quick_order_stockHK;
        private Label label_Code;
        private Label label_Name;
        private Label label_direct;
        private Label label_orderType_price;
        private Label label_orderPrice;
        private Panel panel_OrderQuantity;
        private Panel panel_OrderPrice;
        private Label label_orderQuantity;
        private CheckBox checkBox_FollowPrice;
        private Panel panel_buttons;
        private Panel panel_buttonSale;
        private Label label_salePrice;
        private Label label_lineSale;
        private Label label_sale;
        private Panel panel_buttonBuy;
        private Label label_buyPrice;
        private Label label_lineBuy;
        private Label label_buy;
        private Label label_exchange;
        private Panel panel_quickorder;
        private TableLayoutPanel FormLoginTable;
        private Label label_userId;
        private Label label_userPwd;
        private CheckBox checkBox_SaveUser;
        private Label label_Msg;
        private LinkLabel lbl_Exit;
        private CheckBox checkBox_SavePwd;
        private LinkLabel lbl_historyClear;
        private Panel panel1;
        private Label label_max_ordervol;
        private ZDTextBox zdTextBox_Code;
        private Label label_orderQty;
        private Panel panel_quickorder_num;
        private Panel panel_quickorder_rate;
        private Label label1;
        private PictureBox pictureBox_buy;
        private PictureBox pictureBox_sale;
        private Label textBox_StockHK_Name;
        private Panel panel2;
        private PictureBox pictureBox_login;
        private Button button_Login;
        private ZDComboBoxBack comboBox_exchange;
        private ZDComboBoxBack comboBox_OrderType_StockHK_Buy;
        private Panel panel_login;
        private Label FormLoginPanel_button_Login;
        private Panel panel_buy;
        private Label panel_buttonBuy_label_buy;
        private Panel panel_Sale;
        private Label panel_buttonSale_label_sale;
        private ZDNumericUpDown numericUpDown_quickorder_rate;
        private ZDNumericUpDown numericUpDown_OrderPrice;
        private ZDNumericUpDown numericUpDown_orderQuantity;
        private ZDButton zdButton_buy;
        private ZDButton zdButton_sale;
        private ZDTextBoxBack textBox_direct;
        private ZDTextBoxBack textBox_OrderPrice;
        private ZDTextBoxBack textBox_orderQuantity;
        private ZDTextBoxBack textBox_quickorder_rate;
        private ZDTextBoxBack textBox_pwd;
        private ZDComboBoxBack cmb_userId;
        private Label lbl_SaleMaxVol;
        private Label lbl_BuyMaxVol;
        private SwitchMenu switchMenu1;
        #endregion

        #region 构造函数
        /// <summary>
        /// Registers this instance in GlobalValues.FormTradeStockHK, so the most recently
        /// constructed form is the one stored there. Any exception is logged rather than rethrown,
        /// so construction still completes.
        /// </summary>
        public FormTradeStockHKOld()
        {
            try
            {
                InitializeComponent();
                winlanguage = GlobalValues.currentLanguage;
                // Goes through the winBackImage setter, which repaints the background only when
                // the image reference changes.
                winBackImage = GlobalValues.background;
                GlobalValues.FormTradeStockHK = this;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Created and started in Load, then stopped, disposed and set to null by its own tick once
        /// Basecashable is no longer null.
        /// </summary>
        private System.Windows.Forms.Timer Basetimer;
        private string Basecashable;
        public Image winBackImage
        {
            get { return WinBackImage; }
            // Comparing references first skips the repaint when the same image is assigned again.
            set { if (WinBackImage != value) { WinBackImage = value; changeFormBackGround(); } }
        }
        public virtual void changeFormBackGround()
        {
            // Uses a blocking Invoke, so a caller on another thread waits until the background is
            // applied; changeFormDisplay uses BeginInvoke instead and does not wait.
            if (InvokeRequired)
            {
                this.Invoke(new Action(() => { GlobalFunctions.changeFormBackGround(this); }));
                return;
            }
            GlobalFunctions.changeFormBackGround(this);
        }
        private Image WinBackImage;

        #region 交互接口
        public override void changeFormDisplay()
        {
            try
            {
                if (InvokeRequired)
                {
                    // Queues the language change on the UI thread and returns at once without
                    // waiting for it.
                    BeginInvoke(ChangeLanguageDelegate);
                    return;
                }
                GlobalFunctions.changeFormLanguage(this);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Checks each message type in turn and handles only the first that matches; types not
        /// listed are ignored, and any exception is logged.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                if (obj.InfoType == InfoType.MarketList_Send_StockInfo)
                {
                    StockInfo info = obj.Info as StockInfo;
                    // Stock info for any other market type is dropped, so only Hong Kong stocks
                    // reach this form.
                    if (info != null && info.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        receivedStockInfo = info;
                        needInitStockInfo = true;
                        // The stock is applied at once only when this form is the pane's active
                        // content; otherwise it stays pending in receivedStockInfo with
                        // needInitStockInfo set.
                        if (PanelPane.ActiveContent == this)
                        {
                            doWinActive();
                        }

                    }
                }
                else if (obj.InfoType == InfoType.MarketFiveList_Send_Info)
                {
                    PopupInfo info = obj.Info as PopupInfo;
                    fillFiveOrderData(info);
                }
                else if (obj.InfoType == InfoType.TYP_UPDATE_MARKET)
                {
                    MarketInfo info = obj.Info as MarketInfo;
                    // A tick is applied only when it is for the stock currently loaded in the
                    // form; ticks for other codes are ignored.
                    if (stock != null && info.code == stock.code)
                    {
                        updateMarketPrice(stock, info);
                    }
                }
                else if (obj.InfoType == InfoType.Common_SynchroFollowPrice)
                {
                    do_ChangeFollowPriceSet();
                }
                else if (obj.InfoType == InfoType.MainForm_SendKey)
                {
                    KeyEventArgs info = obj.Info as KeyEventArgs;
                    // A key forwarded by the main form is handled as if it had been released on
                    // this form.
                    FormTradeStockHKOld_KeyUp(this, info);
                }
                else if (obj.InfoType == InfoType.LoginOk)
                {
                    do_login_success();
                }
                else if (obj.InfoType == InfoType.LoginFail)
                {
                    NetInfo info = obj.Info as NetInfo;
                    doLoginFail(info);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        public int GetFromKey()
        {
            // Fixed key for this form, the same value on every call.
            return 1002;
        }
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }
        public event InfoEvent.InfoEventHander InfoHandler;

        public void initFollowPrice()
        {
            try
            {
                // Only the exact value "1" turns follow-price on; a missing key or any other value
                // turns it off.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    this.checkBox_FollowPrice.Checked = true;
                }
                else
                {
                    this.checkBox_FollowPrice.Checked = false;
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Order matters here: the combo boxes are filled before the order-type defaults are
        /// selected, and showLogin runs before the layout columns are collapsed.
        /// </summary>
        private void FormTradeStockHKOld_Load(object sender, EventArgs e)
        {
            try
            {
                BackColor = GlobalValues.MainBackColor;
                ForeColor = GlobalValues.MainFontColor;
                Font = GlobalValues.MainFont;
                pictureBox_buy.Image = GlobalValues.orderBuy;
                pictureBox_sale.Image = GlobalValues.orderSale;
                zdButton_buy.ForeColor = GlobalValues.buyForeColor;
                zdButton_sale.ForeColor = GlobalValues.saleForeColor;
                FormLoginPanel_button_Login.Font = new Font("微软雅黑", 14f, FontStyle.Bold);
                textBox_quickorder_rate.Text = "1";
                initCombox();
                zdTextBox_Code.textBox.AutoPopupWidth = true;
                // Called with null arguments to set the starting direction: an empty direction box
                // becomes buy.
                textBox_direct_MouseDoubleClick(null, null);
                showLogin();
                GlobalFunctions.setOrderTypeStockHK(this.comboBox_OrderType_StockHK_Buy);
                this.comboBox_exchange.Visible = false;
                // Hides the first layout column, and column 2 below, by giving them zero width.
                this.FormTradeTable_TradeFutures_Buy.ColumnStyles[0].Width = 0;
                this.checkBox_quick_order_stockHK_Click(null, null);
                this.FormTradeTable_TradeFutures_Buy.ColumnStyles[2].Width = 0;
                GlobalFunctions.setOrderTypeDefaultSelectedStockHK(this.comboBox_OrderType_StockHK_Buy);
                initFollowPrice();
                // Polls once a second; see Basetimer_Tick for when the polling stops.
                Basetimer = new System.Windows.Forms.Timer();
                Basetimer.Interval = 1000;
                Basetimer.Tick += Basetimer_Tick;
                Basetimer.Start();
                lbl_BuyMaxVol.ForeColor = GlobalValues.buyForeColor;
                lbl_SaleMaxVol.ForeColor = GlobalValues.saleForeColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        private void Basetimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // While Basecashable is null, each tick refreshes the maximum order quantity; the
                // first tick that finds it set tears the timer down, so it fires no more.
                if (Basecashable == null)
                    updateMaxOrderQuantity();
                else
                {
                    if (Basetimer != null)
                    {
                        Basetimer.Stop();
                        Basetimer.Dispose();
                        Basetimer = null;
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Returns true when no Hong Kong user is logged in and the login table is shown. Returns
        /// false when a user is logged in, or when an exception was logged.
        /// </summary>
        public bool showLogin()
        {
            try
            {
                // Runs the save-user handler first so the checkbox-dependent state is current
                // before the panels are switched.
                checkBox_SaveUser_CheckedChanged(null, null);
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                {
                    //未登录
                    this.panel_trade.Visible = false;
                    // The height is saved before it is set to 0 so the trade panel can regain its
                    // size after login.
                    tradeHeight = panel_trade.Height;
                    this.panel_trade.Height = 0;
                    this.FormLoginTable.Visible = true;
                    label_Msg.Text = "";
                    initHistoryLoginedUser();
                    return true;
                }
                else
                {
                    //已登录
                    this.FormLoginTable.Visible = false;
                    this.panel_trade.Visible = true;
                    // A saved height of 0 means no earlier collapse was recorded, so the panel
                    // keeps whatever height it has.
                    if (tradeHeight != 0)
                    {
                        panel_trade.Height = tradeHeight;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }
        /// <summary>
        /// Checks, in order, that user and password are not blank, that the user is not already
        /// listed as logged in, and that saving the password also saves the user. The first failing
        /// check shows its message and focuses the offending field. Only after all checks pass is
        /// the button disabled and the login request raised.
        /// </summary>
        private void button_Login_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体老版登录按钮操作");
                clickFlag = true;
                string msg = "";
                if (this.cmb_userId.Text.Trim() == "")
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserEmpty", null);
                    showFailMsg(msg);
                    this.cmb_userId.Focus();
                    return;
                }
                if (this.textBox_pwd.Text.Trim() == "")
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdEmpty", null);
                    showFailMsg(msg);
                    this.textBox_pwd.Focus();
                    return;
                }
                // Re-reads the logged-in user file on every click, so entries written since the
                // last attempt are seen.
                GlobalValues.LoginedUserConfig = GlobalFunctions.getIniFileContent(GlobalValues.LoginedUserFile, false);

                string loggedEntry = GlobalFunctions.getIniValueFromDic(FormTradeStockHK.userType, this.cmb_userId.Text.Trim(), GlobalValues.LoginedUserConfig);
                // A non-empty entry for this user under the Hong Kong user type means the account
                // is already logged in, so the attempt is refused.
                if (!String.IsNullOrEmpty(loggedEntry))
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100359", null);
                    showFailMsg(msg);
                    this.cmb_userId.Focus();
                    return;
                }
                if (checkBox_SavePwd.Checked && !checkBox_SaveUser.Checked)
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100361", null);
                    showFailMsg(msg);
                    this.textBox_pwd.Focus();
                    return;
                }
                // Disabled until showFailMsg or doLoginFail enables it again, which blocks
                // duplicate requests while one is pending.
                button_Login.Enabled = false;
                InfoData infoData = new InfoData();
                infoData.InfoType = InfoType.SystemLogin;
                NetInfo info = new NetInfo();
                info.todayCanUse = "C";
                this.info = new LoginInfo();
                this.info.userId = this.cmb_userId.Text.Trim();
                this.info.userPwd = this.textBox_pwd.Text.Trim();
                this.info.userType = FormTradeStockHK.userType;
                // The serialized login details travel in infoT, and the user type goes in
                // clientNo.
                info.infoT = this.info.MyToString();
                info.clientNo = this.info.userType;
                info.code = GlobalFunctions.getLoginCodeByUserType(this.info.userType);
                infoData.Info = info;
                // Raised on the calling thread; the result comes back later through SendInfoToFrom
                // as LoginOk or LoginFail.
                InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 登录失败
        /// </summary>
        /// <param name="obj"></param>
        private void doLoginFail(NetInfo obj)
        {
            try
            {
                string msg = "";
                // Maps the four known login error codes to localized messages; any other code
                // leaves msg empty, which clears the message label.
                if (obj.errorCode == ErrorCode.ERR_LOGIN_0001)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserError", null);
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0002)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdError", null);
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0003)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdErrorBeyond", null);
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0004)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserFrozen", null);
                }
                // Always marshals to the UI thread, because the failure is reported from the
                // message path and may arrive off it.
                this.Invoke(new Action(() => { showFailMsg(msg); button_Login.Enabled = true; }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 登录成功
        /// </summary>
        public void do_login_success()
        {
            try
            {
                if (InvokeRequired)
                {
                    // Same steps as the UI-thread branch below, run through Invoke when called
                    // from another thread.
                    this.Invoke(new Action(() =>
                    { showLogin(); if (checkBox_SaveUser.Checked) { GlobalFunctions.updateDictionaryValue("Login", "DefaultUserStockHK", this.cmb_userId.Text.Trim(), GlobalValues.SelfSystemSetConfig, true); } else { GlobalFunctions.updateDictionaryValue("Login", "DefaultUserStockHK", "", GlobalValues.SelfSystemSetConfig, true); } })); return;
                }
                showLogin();
                // With save-user checked, the trimmed user ID is written as the default Hong Kong
                // user; otherwise the stored default is cleared to an empty string.
                if (checkBox_SaveUser.Checked)
                {
                    GlobalFunctions.updateDictionaryValue("Login", "DefaultUserStockHK", this.cmb_userId.Text.Trim(), GlobalValues.SelfSystemSetConfig, true);
                }
                else
                {
                    GlobalFunctions.updateDictionaryValue("Login", "DefaultUserStockHK", "", GlobalValues.SelfSystemSetConfig, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 显示登录时的错误信息
        /// </summary>
        /// <param name="msg"></param>
        public void showFailMsg(string msg)
        {
            try
            {
                // Calls from other threads go through showFailMsgDelegate on the UI thread rather
                // than touching the controls directly.
                if (InvokeRequired)
                {
                    this.Invoke(showFailMsgDelegate, new object[] { msg });
                }
                else
                {
                    label_Msg.Text = msg;
                    label_Msg.ForeColor = Color.Red;
                    // Re-enables the login button, which button_Login_Click disabled before
                    // sending the request.
                    button_Login.Enabled = true;
                    Thread.Sleep(10);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }


        #region 上方初始化

        #region 初始化comboBox
        /// <summary>
        /// Fills the account history, then the exchanges, then the commodities, in that order.
        /// </summary>
        public void initCombox()
        {
            try
            {
                initHistoryLoginedUser();
                initExchange();
                initCommodity();

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始化帐户下拉history
        /// </summary>
        private void initHistoryLoginedUser()
        {
        }

        /// <summary>
        /// 初始化交易所
        /// </summary>
        private void initExchange()
        {
            try
            {
                // Keeps only exchanges whose code passes the Hong Kong stock check and appends
                // them to comboxJiaoYiSuoList before binding it.
                for (int i = 0; i < GlobalValues.ExchangeStockList.Count; i++)
                {
                    JiaoYiSuoInfo exchange = GlobalValues.ExchangeStockList[i];
                    if (GlobalFunctions.isStockHKContract(exchange.code))
                    {
                        comboxJiaoYiSuoList.Add(exchange);
                    }
                }
                this.comboBox_exchange.DataSource = comboxJiaoYiSuoList;
                // The combo box shows each exchange's code, and its selected value is the
                // exchange's name.
                this.comboBox_exchange.DisplayMember = "code";
                this.comboBox_exchange.ValueMember = "name";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化交易品种
        /// </summary>
        private void initCommodity()
        {
        }
        #endregion

        private void comboBox_exchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体老版交易所选择操作");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void comboBox_commondity_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #endregion

        #region 中部功能函数
        /// <summary>
        /// 根据code查找contract
        /// </summary>
        /// <param name="code"></param>
        private void initDataByCode(string code)
        {
            try
            {
                // An empty or null code does nothing, not even the quantity refresh.
                if (!String.IsNullOrEmpty(code))
                {
                    StockInfo newContractInfo = GlobalFunctions.getStockInfoStockHK(code);
                    // The global selection changes only for a Hong Kong stock, with an InfoHandler
                    // subscriber and a logged-in Hong Kong user. It also changes only if the
                    // lookup returns a different object than the one already selected.
                    if (newContractInfo != null && newContractInfo.MarketType == GlobalConstants.MarketType_StockHK && InfoHandler != null && !String.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                    {
                        if ((GlobalValues.currSelectedStockInfo != newContractInfo))
                        {
                            GlobalValues.currSelectedStockInfo = newContractInfo;

                            SynchroStockInfo();
                        }
                    }
                    // Runs for every non-empty code, even when the selection was not changed.
                    updateMaxOrderQuantity();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        public void SynchroStockInfo()
        {
            try
            {
                // Does nothing when linkage is turned off.
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                if (InfoHandler != null && GlobalValues.needSynMarketInfo)
                {
                    // Clearing the flag while the event is raised means any synchronization
                    // started from inside that event is skipped. The flag is set back afterwards,
                    // and also in the catch, so an exception cannot leave synchronization switched
                    // off.
                    GlobalValues.needSynMarketInfo = false;
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.Common_SynchroStockInfo;
                    infoData.Info = GlobalValues.currSelectedStockInfo;
                    InfoHandler(this, new InfoEvent(infoData));
                    GlobalValues.needSynMarketInfo = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                GlobalValues.needSynMarketInfo = true;
            }
        }

        private void textBox_direct_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体老版买/卖方向双击操作");
                // Cycles empty to buy, buy to sell and sell to buy, recoloring the text each time;
                // any other text is left unchanged.
                if (this.textBox_direct.Text == "")
                {
                    this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    this.textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                else if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                {
                    this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        private void numericUpDown_OrderPrice_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体老版委托价格上下变动操作");
                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;
                // Does nothing until a stock is loaded, because the helper needs the stock to
                // apply its price rules.
                if (numericUpDown != null && stock != null)
                {
                    GlobalFunctions.NumericUpDownValueChangedPrice(this.textBox_OrderPrice, numericUpDown, this.stock, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void numericUpDown_orderQuantity_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体老版委托数量上下变动操作");
                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;
                if (numericUpDown != null)
                {
                    // Gives the quantity box the current stock before the helper updates it,
                    // stepping by 1.
                    textBox_orderQuantity.stockInfo = stock;
                    GlobalFunctions.NumericUpDownValueChangedNumber(this.textBox_orderQuantity, numericUpDown, 1, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public bool isInput()
        {
            try
            {
                // True when any input field has focus. The code box is checked with ContainsFocus
                // because focus sits in its inner textBox, not in the control itself.
                if (this.textBox_direct.Focused || this.textBox_OrderPrice.Focused || this.textBox_orderQuantity.Focused
                    || this.zdTextBox_Code.ContainsFocus || this.cmb_userId.Focused || this.textBox_pwd.Focused)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }

        #endregion
    }
}
