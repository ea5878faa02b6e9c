/*
 * Runs a stock trading panel that first shows a login table and, once
 * GlobalValues.CurrentUserStockCN is non-empty, swaps in an order-entry panel for instruments on
 * the "SH" or "SZ" exchange. Every outbound request (login, order, logout, sync, exchange change)
 * leaves through the InfoHandler event as an InfoData. Quotes, forwarded key presses, login
 * results and quote-ladder clicks arrive through SendInfoToFrom and the public fill methods. The
 * stock field is the shared current instrument: the code box, the commodity combo, market-list
 * messages and hold rows all replace it, and the price, quantity, order-type and max-quantity
 * logic all read it. initData must run on Load before orders can be placed, because it splits the
 * order-type list into per-exchange lists and starts a one-second timer that refreshes the
 * max-quantity labels until FormClosing stops it.
 */
namespace VelnoVik {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Threading;
    using System.Windows.Forms;
    using VelnoVik.search;
    using BaseLib;
    using BaseLib.Bean;
    using CommonClassLib;
    using System.Drawing;
    using System.Linq;

    /// <summary>
    /// 沪深股票交易窗体老版
    /// </summary>
    public class FormTradeStockCNOld : DummyDoc, FormInterface {
        /// <summary>
        /// Identifies this form: GetFromKey returns it, keyboard shortcuts act only while
        /// GlobalValues.activedTradeFormKey equals it, and SynchroForm sends it as the payload so
        /// receivers can tell which trade form asked.
        /// </summary>
        public const int FORM_KEY = 1023;
        /// <summary>
        /// Current instrument. It is replaced by market-list messages, the code box, the commodity
        /// combo and FillHold, and cleared by a Common_ClearStockInfo message with a null payload.
        /// Quick orders, price filling, follow price and the max-quantity labels return early or do
        /// nothing while it is null.
        /// </summary>
        public StockInfo stock;
        /// <summary>
        /// Credentials of the last login attempt, rebuilt on each login click and serialised into
        /// the request's infoT text.
        /// </summary>
        public LoginInfo info;
        /// <summary>
        /// Full order-type list taken from the order-type combo's existing DataSource on the first
        /// initData; the two lists below are filtered subsets of its items, chosen by each item's
        /// value.
        /// </summary>
        private BindingList<ComboboxInfo> orderTypeList = new BindingList<ComboboxInfo>();
        /// <summary>
        /// Order types offered when the stock is not on "SZ", including when no stock is set: the
        /// items whose value is "1", "5" or "6".
        /// </summary>
        private BindingList<ComboboxInfo> orderTypeListSH = new BindingList<ComboboxInfo>();
        /// <summary>
        /// Order types offered for "SZ" stocks: the item with value "1" plus every item whose value
        /// is neither "5" nor "6".
        /// </summary>
        private BindingList<ComboboxInfo> orderTypeListSZ = new BindingList<ComboboxInfo>();

        /// <summary>
        /// 交易界面显示高度
        /// </summary>
        private int tradeHeight;

        /// <summary>
        /// Registry key handed in by setAddKey and passed to GlobalFunctions.RemoveForm when the
        /// form closes; it stays -1 until the owner sets it.
        /// </summary>
        public int AddKey = -1;

        /// <summary>
        /// Exchanges that pass isInnerStockContract, bound to the exchange combo with the exchange
        /// code as the displayed text.
        /// </summary>
        public List<JiaoYiSuoInfo> comboxJiaoYiSuoList = new List<JiaoYiSuoInfo>();

        /// <summary>
        /// Contracts for the exchange shown in the exchange combo, filled by initCommodity and
        /// bound to the commodity combo; initCommodity appends to it without clearing it first.
        /// </summary>
        public List<ContractStockHK> comboxCommodityList = new List<ContractStockHK>();

        /// <summary>
        /// Signature used to re-enter showFailMsg on the UI thread through showFailMsgDelegate.
        /// </summary>
        public delegate void ShowFailMsg(string msg);

        public static string userType = "2";
        /// <summary>
        /// Compared with stock.code in fillOrderPrice and fillOrderData; whenever the two differ,
        /// the price box is emptied before a new price is filled, so a price typed for another
        /// instrument is not kept.
        /// </summary>
        private string oldHeyue = "";
        /// <summary>
        /// 显示失败信息回调
        /// </summary>
        public ShowFailMsg showFailMsgDelegate;
        /// <summary>
        /// 登录是否是点击按钮
        /// </summary>
        private bool clickFlag = false;
        /// <summary>
        /// 下单操作是否结束标志
        /// </summary>
        private bool doEnterFlag = true;
        /// <summary>
        /// 品种输入框中之前显示的值
        /// </summary>
        string oldText = string.Empty;
        /// <summary>
        /// 品种输入框中现在显示的值
        /// </summary>
        string newText = string.Empty;
        /// <summary>
        /// Set when the commodity combo picks an instrument. fillOrderData fills a default quantity
        /// only while it is set and resets it to false on every call, so the default quantity is
        /// applied once per pick.
        /// </summary>
        private bool changeflag=false;        
        /// <summary>
        /// UI-thread timer created in initData with a 1000 ms interval; each tick recomputes the
        /// max buy and sell quantity labels so they refresh even when nothing on the form raises an
        /// event. FormClosing stops, disposes and nulls it.
        /// </summary>
        private System.Windows.Forms.Timer Basetimer;
        /// <summary>
        /// 窗体背景图片
        /// </summary>
        private Image WinBackImage;
        /// <summary>
        /// 窗体背景图片
        /// </summary>
        public Image winBackImage {
            get {
                return WinBackImage;
            }
            set {
                // Reference comparison: assigning the same image again skips changeFormBackGround,
                // so only a real change restyles the form.
                if (WinBackImage != value) {
                    WinBackImage = value;
                    this.changeFormBackGround();
                }
            }
        }
        /// <summary>
        /// 改变窗口的皮肤
        /// </summary>
        public virtual void changeFormBackGround() {
            // The setter may run on any thread; Invoke runs the skin change synchronously on the
            // UI thread, which is the only thread allowed to touch control properties.
            if (this.InvokeRequired) {
                this.Invoke(new Action(() => {
                    GlobalFunctions.changeFormBackGround(this);
                }));
            } else {
                GlobalFunctions.changeFormBackGround(this);
            }
        }
        /// <summary>
        /// 动态改变窗体自身和它的子控件的显示颜色
        /// </summary>
        public override void changeFormSkinNo() {
            // The base call restyles the form first; afterwards the direction box colour is set
            // again from its text, the buy colour for the buy constant and the sale colour for the
            // sale constant, and any other text keeps whatever colour it has.
            base.changeFormSkinNo();
            //买/卖
            if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                textBox_direct.ForeColor = GlobalValues.buyForeColor;
            } else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE) {
                textBox_direct.ForeColor = GlobalValues.saleForeColor;
            }
        }
        /// <summary>
        /// Builds the controls, then takes the current language and background. An exception is
        /// logged and swallowed, so a failure here leaves the form partly built instead of stopping
        /// the caller.
        /// </summary>
        public FormTradeStockCNOld() {
            try {
                InitializeComponent();
                this.winlanguage = GlobalValues.currentLanguage;
                // Assigns through the winBackImage property, whose setter applies the skin
                // immediately via changeFormBackGround.
                winBackImage = GlobalValues.background;
            } catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Called from the Load handler. The order matters: the order-type lists must exist before
        /// BindOrderType, the quick-order state is applied after the multiplier is reset to 1,
        /// showLogin decides which panel is visible, and the timer starts last. An exception stops
        /// the remaining steps and is only logged.
        /// </summary>
        public void initData() {
            try {
                // The split runs only while the full list is still empty, so a repeated initData
                // call does not add duplicate items to the per-exchange lists.
                if (orderTypeList.Count == 0) {
                    // Relies on the combo already holding a BindingList<ComboboxInfo>; otherwise
                    // the cast gives null, Count throws and the rest of initData is skipped.
                    // Example: values "1", "5", "A" give SH = {"1", "5"} and SZ = {"1", "A"}.
                    orderTypeList = comboBox_OrderType_StockCN_Buy.DataSource as BindingList<ComboboxInfo>;
                    for (int i = 0; i < orderTypeList.Count; i++)
                    {
                        if (orderTypeList[i].value =="1")
                        {
                            orderTypeListSH.Add(orderTypeList[i]);
                            orderTypeListSZ.Add(orderTypeList[i]);
                        }
                        else if (orderTypeList[i].value =="5"|| orderTypeList[i].value == "6")
                        {
                            orderTypeListSH.Add(orderTypeList[i]);
                        }
                        else
                        {
                            orderTypeListSZ.Add(orderTypeList[i]);
                        }

                    }
                }
                // With no stock yet this binds the SH list, because BindOrderType treats anything
                // other than an "SZ" stock as SH.
                BindOrderType();
                // Publishes this instance globally so other code can reach the open trade form;
                // FormClosing clears it again.
                GlobalValues.FormTradeStockCN = this;
                this.BackColor = GlobalValues.MainBackColor;
                this.ForeColor = GlobalValues.MainFontColor;
                zdButton_buy.ForeColor= GlobalValues.buyForeColor;
                zdButton_sale.ForeColor = GlobalValues.saleForeColor;
                zdTextBox_StockCNCode.textBox.AutoPopupWidth=true;
                textBox_quickorder_rate.Text = "1";
                // Null arguments are fine because the handler ignores them: it reads the checkbox
                // state, enables or disables the entry controls to match and shows the multiplier
                // panel only in quick mode.
                checkBox_quick_order_stockCN_Click(null,null);
                lbl_BuyMaxVol.Text = "";
                lbl_SaleMaxVol.Text = "";
                lbl_BuyMaxVol.ForeColor = GlobalValues.buyForeColor;
                lbl_SaleMaxVol.ForeColor = GlobalValues.saleForeColor;
                lbl_Exit.Visible = false;
                // Collapses the third table column, which holds the name header and the commodity
                // combo, to zero width.
                FormTradeTable_TradeFutures_Buy.ColumnStyles[2].Width = 0;
                
                zdTextBox_StockCNCode.setType(3);
                initCombox();
                // The toggle handler turns an empty direction into buy, so on first load the
                // direction starts as buy with the buy colour; if the box already says buy it
                // becomes sale instead.
                textBox_direct_MouseDoubleClick(null, null);
                // Chooses between the login table and the order panel from
                // GlobalValues.CurrentUserStockCN.
                showLogin();
                initFollowPrice();
                // A Windows Forms timer raises Tick on the UI thread, so the tick handler can set
                // label text without Invoke.
                Basetimer = new System.Windows.Forms.Timer();
                Basetimer.Interval = 1000;
                Basetimer.Tick += new System.EventHandler(this.Basetimer_Tick);
                Basetimer.Start();
                
            } catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 切换语言
        /// </summary>
        public override void changeFormDisplay() {
            try {
                // Off the UI thread the language change is queued with BeginInvoke and the caller
                // does not wait for it; on the UI thread it runs directly.
                if (this.InvokeRequired) {
                    this.BeginInvoke(ChangeLanguageDelegate);
                } else {
                    GlobalFunctions.changeFormLanguage(this);
                }
            } catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Swaps the order-type combo between the SZ and SH lists according to the current stock's
        /// exchange.
        /// </summary>
        public void BindOrderType() {
            try {
                if (stock != null && stock.jiaoyisuo == "SZ")
                {
                    // Reference check, so an unchanged exchange keeps the current binding and the
                    // order type the user selected.
                    if (comboBox_OrderType_StockCN_Buy.DataSource != orderTypeListSZ)
                    {

                        // Clearing DataSource before rebinding drops the old list's binding. The
                        // display and value members are set again afterwards because
                        // fillOrderPrice reads SelectedValue, which needs ValueMember "value", and
                        // DoOrderBuy reads the ComboboxInfo item directly.
                        comboBox_OrderType_StockCN_Buy.DataSource = null;
                        comboBox_OrderType_StockCN_Buy.DataSource = orderTypeListSZ;
                        GlobalFunctions.setComboboxListDisplayMember(comboBox_OrderType_StockCN_Buy);
                        comboBox_OrderType_StockCN_Buy.ValueMember = "value";
                    }
                }
                else
                {
                    if (comboBox_OrderType_StockCN_Buy.DataSource != orderTypeListSH)
                    {
                        comboBox_OrderType_StockCN_Buy.DataSource = null;
                        comboBox_OrderType_StockCN_Buy.DataSource = orderTypeListSH;
                        GlobalFunctions.setComboboxListDisplayMember(comboBox_OrderType_StockCN_Buy);
                        comboBox_OrderType_StockCN_Buy.ValueMember = "value";
                    }
                }
            } catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Entry point for messages pushed to this form, dispatched on InfoType; an exception from
        /// any branch is logged and not passed back to the sender.
        /// </summary>
        public void SendInfoToFrom(InfoData obj) {
            try {
                if (obj.InfoType == InfoType.MarketList_Send_StockInfo) {
                    // The field is assigned before the market-type check, so a null or non-StockCN
                    // payload still replaces stock while the prices, order types and autofill
                    // below are not run.
                    stock = obj.Info as StockInfo;
                    if (stock == null || stock.MarketType != GlobalConstants.MarketType_StockCN)
                    {
                        return;
                    }
                    updateMarketPrice(stock, stock.marketData);
                    BindOrderType();
                    // When the "common_order_autofill_flag" setting is "1", a stock picked in the
                    // market list also fills exchange, code, direction, price and quantity through
                    // fillOrderData.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1") {
                        fillOrderData();
                    }
                } else if (obj.InfoType == InfoType.MarketFiveList_Send_Info) {
                    PopupInfo fiveInfo = obj.Info as PopupInfo;
                    fillFiveOrderData(fiveInfo);
                } else if (obj.InfoType == InfoType.TYP_UPDATE_MARKET) {
                    MarketInfo marketData = obj.Info as MarketInfo;
                    // Quotes for other instruments are ignored; only updates whose code matches
                    // the current stock refresh the follow price and quote labels.
                    if (stock != null && marketData.code == stock.code) {
                        updateMarketPrice(stock, marketData);
                    }
                } else if (obj.InfoType == InfoType.MainForm_SendKey) {
                    KeyEventArgs e1 = obj.Info as System.Windows.Forms.KeyEventArgs;
                    // Key presses forwarded by the main window run through the same handler as
                    // this form's own KeyUp, so quick-order shortcuts can fire while focus is
                    // elsewhere, still subject to the active-form check inside.
                    FormTradeStockCNOld_KeyUp(this, e1);
                } else if (obj.InfoType == InfoType.LoginOk) {
                    Object o = obj.Info;
                    do_login_success();
                } else if (obj.InfoType == InfoType.LoginFail) {
                    NetInfo info = obj.Info as NetInfo;
                    doLoginFail(info);
                } else if (obj.InfoType == InfoType.Common_ClearStockInfo && obj.Info == null) {
                    this.stock = null;
                    GlobalValues.currSelectedStockInfo = null;
                }
            } catch(Exception e) {
                GlobalFunctions.logException(e);
            }
        }

        public int GetFromKey() {
            return FORM_KEY;
        }
        public void setAddKey(int addKey) {
            this.AddKey = addKey;
        }

        /// <summary>
        /// Outbound channel for every request. Several callers (login, quick and manual orders,
        /// logout, exit to login) raise it without a null check, so a subscriber must be attached
        /// before those actions run.
        /// </summary>
        public event BaseLib.InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// Initialisation runs on Load, after InitializeComponent has created and wired the
        /// controls.
        /// </summary>
        private void FormTradeStockCNOld_Load(object sender, EventArgs e) {
            try {
                initData();
            } catch( Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 调整最大可下单显示
        /// </summary>
        private void Basetimer_Tick(object sender, EventArgs e) {
            // Refreshes both max-quantity labels once a second; an exception is logged so one bad
            // tick does not stop later ticks.
            try {
                updateMaxOrderQuantity();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Returns true only when the login table is shown; it returns false when the trade panel
        /// is shown or an exception occurs.
        /// </summary>
        public bool showLogin() {
            try {
                // Re-applies the rule that "save password" is enabled only while "save user" is
                // checked.
                checkBox_SaveUser_CheckedChanged(null, null);
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockCN)) {
                    panel_trade.Visible = false;
                    // The panel height is stored before collapsing it to 0 so the logged-in branch
                    // can restore it; a stored value of 0 makes that restore a no-op.
                    tradeHeight = panel_trade.Height;
                    panel_trade.Height = 0;
                    FormLoginTable.Visible = true;
                    label_Msg.Text = "";
                    initHistoryLoginedUser();
                    return true;
                } else {
                    FormLoginTable.Visible = false;
                    panel_trade.Visible = true;
                    if (tradeHeight != 0) {
                        panel_trade.Height = tradeHeight;
                    }
                }
            } catch (Exception e) {
                GlobalFunctions.logException(e);
            }
            return false;
        }
        /// <summary>
        /// 登录按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Login_Click(object sender, EventArgs e) {
            // Validates in a fixed order (user id, password, registration, frozen state, save-flag
            // rule), shows the first failure and returns; only a form that passes every step sends
            // the SystemLogin request.
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版登录按钮操作");
                // Lets the next Tab or Enter key on the user or password box be swallowed once
                // instead of moving focus; the key handlers reset it.
                clickFlag = true;
                String msg = "";
                label_Msg.Text = "";
                if (cmb_userId.Text.Trim() == "") {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserEmpty");
                    showFailMsg(msg);
                    cmb_userId.Focus();
                    return;
                }
                if (textBox_pwd.Text.Trim() == "") {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdEmpty");
                    showFailMsg(msg);
                    textBox_pwd.Focus();
                    return;
                }

                // Registration must succeed before any login request is sent; a failure shows a
                // fixed message and showFailMsg leaves the button enabled.
                if (!GlobalFunctions.StockCNRegister())
                {
                    msg = "沪深股票交易注册失败，请检查网络！";
                    showFailMsg(msg);
                    return;
                }

                //检验初始用户冻结状态
                GlobalValues.LoginedUserConfig = GlobalFunctions.getIniFileContent(GlobalValues.LoginedUserFile, false);
                // The user file is re-read on every click so changes on disk are seen; any
                // non-empty value stored for this user id, in the section named by
                // FormTradeStockCN.userType, blocks the login with a message.
                if (!string.IsNullOrEmpty(GlobalFunctions.getIniValueFromDic(FormTradeStockCN.userType, cmb_userId.Text.Trim(), GlobalValues.LoginedUserConfig))) {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100359");
                    showFailMsg(msg);
                    cmb_userId.Focus();
                    return;
                }
                // Same rule the save-user checkbox enforces in its handler: a saved password
                // without a saved user is refused.
                if (checkBox_SavePwd.Checked && !checkBox_SaveUser.Checked) {
                    //只有保存用户名时，才能记住密码。
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100361");
                    showFailMsg(msg);
                    textBox_pwd.Focus();
                    return;
                }

                if (checkBox_SaveUser.Checked) {
                    GlobalValues.isSaveUser = true;
                } else {
                    GlobalValues.isSaveUser = false;
                }
                GlobalValues.currentLoginUserName = cmb_userId.Text.Trim();
                GlobalValues.currentLoginType =FormTradeStockCN.userType;
                // Disabled to block repeated submissions while the request is pending;
                // showFailMsg, doLoginFail and exitLogin enable it again.
                button_Login.Enabled = false;
                InfoData stockidata = new InfoData();
                stockidata.InfoType = InfoType.SystemLogin;
                NetInfo netInfo = new NetInfo();
                netInfo.todayCanUse = "C";
                info = new LoginInfo();
                info.userId = cmb_userId.Text.Trim();
                info.userPwd = textBox_pwd.Text.Trim();
                info.userType = FormTradeStockCN.userType;
                // The credentials travel as MyToString text in infoT, with the user type copied
                // into clientNo, the user id into accountNo, and the command code looked up from
                // the user type.
                netInfo.infoT = info.MyToString();
                netInfo.clientNo = info.userType;
                netInfo.accountNo = info.userId;
                netInfo.code = GlobalFunctions.getLoginCodeByUserType(info.userType);
                stockidata.Info = netInfo;
                // Replies handled by this form arrive later as LoginOk or LoginFail in
                // SendInfoToFrom.
                this.InfoHandler(this, new InfoEvent(stockidata));
            } catch (Exception err) {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 登录失败
        /// </summary>
        /// <param name="obj"></param>
        private void doLoginFail(NetInfo obj) {
            // Maps the four known login error codes to localised texts; any other code shows the
            // errorMsg carried in the reply.
            try {
                string msg = "";
                if (obj.errorCode == ErrorCode.ERR_LOGIN_0001) {
                    //用户名不正确
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserError");
                } else if (obj.errorCode == ErrorCode.ERR_LOGIN_0002) {
                    //密码不正确
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdError");
                } else if (obj.errorCode == ErrorCode.ERR_LOGIN_0003) {
                    //密码超出限制次数
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdErrorBeyond");
                } else if (obj.errorCode == ErrorCode.ERR_LOGIN_0004) {
                    //用户被冻结
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserFrozen");
                } else {
                    msg = obj.errorMsg;
                }
                // Invoke is used unconditionally, so this method can be called from any thread;
                // the message and the re-enabled button are applied on the UI thread.
                this.Invoke(new Action(() => {
                    showFailMsg(msg);
                    button_Login.Enabled = true;
                }));
            } catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 处理登录成功
        /// </summary>
        public void do_login_success() {
            // Both branches do the same work; the InvokeRequired split only moves it onto the UI
            // thread. showLogin switches to the trade panel if CurrentUserStockCN is non-empty by
            // then, and the default user setting is saved or blanked to match the save-user
            // checkbox.
            try {
                if (this.InvokeRequired) {
                    this.Invoke(new Action(() => {
                        showLogin();
                        if (checkBox_SaveUser.Checked) {
                            GlobalFunctions.updateDictionaryValue("Login", "DefaultUserStockCN", GlobalValues.currentLoginUserName, GlobalValues.SelfSystemSetConfig, true);
                        } else {
                            GlobalFunctions.updateDictionaryValue("Login", "DefaultUserStockCN", "", GlobalValues.SelfSystemSetConfig, true);
                        }
                    }));
                } else {
                    showLogin();
                    if (checkBox_SaveUser.Checked) {
                        GlobalFunctions.updateDictionaryValue("Login", "DefaultUserStockCN", GlobalValues.currentLoginUserName, GlobalValues.SelfSystemSetConfig, true);
                    } else {
                        GlobalFunctions.updateDictionaryValue("Login", "DefaultUserStockCN", "", GlobalValues.SelfSystemSetConfig, true);
                    }
                }
            } catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Off the UI thread it re-enters through showFailMsgDelegate, which must be set to a
        /// method that does the on-thread work; on the UI thread it shows the text in red and
        /// re-enables the login button.
        /// </summary>
        public void showFailMsg(string msg) {
            try {
                if (this.InvokeRequired) {
                    this.Invoke(showFailMsgDelegate, new Object[] { msg });
                } else {
                    label_Msg.Text = msg;
                    label_Msg.ForeColor = Color.Red;
                    button_Login.Enabled = true;
                    Thread.Sleep(10);
                }
            } catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// 初始化显示界面
        /// </summary>
        public void initCombox() {
            // Runs the login-history setup and then binds the exchange combo through initExchange.
            try {
                initHistoryLoginedUser();
                initExchange();
            } catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// 获得历史登录过的账户
        /// </summary>
        private void initHistoryLoginedUser() {
        }

        /// <summary>
        /// 获得指定的交易所集合
        /// </summary>
        private void initExchange() {
            // Filters the global exchange list with isInnerStockContract and appends each match to
            // comboxJiaoYiSuoList before binding it.
            try {
                for (int i = 0; i < GlobalValues.ExchangeStockList.Count; i++) {
                    JiaoYiSuoInfo exchange = GlobalValues.ExchangeStockList[i];
                    if (GlobalFunctions.isInnerStockContract(exchange.code)) {
                        comboxJiaoYiSuoList.Add(exchange);
                    }
                }
                // The combo displays each exchange's code while its value member is the exchange
                // name.
                comboBox_exchange.DataSource = this.comboxJiaoYiSuoList;
                this.comboBox_exchange.DisplayMember = "code";
                this.comboBox_exchange.ValueMember = "name";
            } catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 获得指定交易所的商品信息集合
        /// </summary>
        private void initCommodity() {
            // Keeps contracts that pass the inner-stock check and whose FExchangeNo equals the
            // text shown in the exchange combo, then binds them with FCommodityNo as the displayed
            // text.
            try {
                for (int i = 0; i < GlobalValues.CommondityListStock.Count; i++) {
                    ContractStockHK commdity = GlobalValues.ContractListStockHK[i];
                    if (GlobalFunctions.isInnerStockContract(commdity.FExchangeNo) && comboBox_exchange.Text == commdity.FExchangeNo) {
                        comboxCommodityList.Add(commdity);
                    }
                }
                comboBox_commondity.DataSource = this.comboxCommodityList;
                this.comboBox_commondity.DisplayMember = "FCommodityNo";
            } catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 初始化跟价
        /// </summary>
        public void initFollowPrice() {
            // Loads the follow-price checkbox from the "common_order_sameprice_flag" setting;
            // CheckedChanged fires only on a real change, and when it does its handler writes the
            // value back and refreshes the price.
            try {
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig) == "1") {
                    checkBox_FollowPrice.Checked = true;
                } else {
                    checkBox_FollowPrice.Checked = false;
                }
            } catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 交易所改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_exchange_SelectedIndexChanged(object sender, EventArgs e) {
            // Sets isSearchStockCN true only for "SH" and false for any other exchange, then
            // broadcasts the chosen code as FormTradeStockCN_Exchange_Changed when a subscriber
            // exists.
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版交易所选择操作");
                JiaoYiSuoInfo jys = comboBox_exchange.SelectedItem as JiaoYiSuoInfo;
                if (jys != null) {
                    if (jys.code == "SH")
                    {
                        GlobalValues.isSearchStockCN = true;
                    }
                    else
                    {
                        GlobalValues.isSearchStockCN = false;
                    }
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.FormTradeStockCN_Exchange_Changed;
                    infoData.Info = jys.code;
                    if (this.InfoHandler != null) {
                        this.InfoHandler(this, new InfoEvent(infoData));
                    }
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 品种改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_commondity_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版证券代码选择操作");
                // Marked before the lookup so the next fillOrderData also fills a default quantity
                // for the newly picked instrument.
                changeflag = true;
                ContractStockHK commodity = comboBox_commondity.SelectedItem as ContractStockHK;
                if (commodity != null) {
                    // If the lookup returns null, reading name throws, the exception is logged,
                    // and initDataByCode is not reached.
                    stock =GlobalFunctions.getStockInfoStockHK(commodity.FCommodityNo);
                    textBox_StockHK_Name.Text = stock.name;
                }

                // Guarded separately because the combo can report a change while it is empty or
                // has no selection.
                if (comboBox_commondity.Items.Count > 0 && comboBox_commondity.SelectedIndex > -1) {
                    initDataByCode(commodity.FCommodityNo);
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据code查询数据源中对应合约信息
        /// </summary>
        /// <param name="code"></param>
        private void initDataByCode(string code) {
            // Loads the instrument for a code, makes it the global selection and broadcasts it;
            // the max-quantity labels are refreshed for any non-empty code, broadcast or not.
            try {
                if (!string.IsNullOrEmpty(code)) {
                    StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(code);
                    // The broadcast happens only for StockCN instruments that differ from the
                    // current global selection, so picking the already-selected instrument again
                    // does not send SelectMarket_Send_StockInfo a second time.
                    if (stockInfo != null && stockInfo.MarketType == GlobalConstants.MarketType_StockCN && this.InfoHandler != null && stockInfo != GlobalValues.currSelectedStockInfo) {
                        GlobalValues.currSelectedStockInfo = stockInfo;
                        SynchroStockInfo();
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.SelectMarket_Send_StockInfo;
                        infoData.Info = stockInfo;
                        this.InfoHandler(this,new InfoEvent(infoData));
                    }
                    updateMaxOrderQuantity();
                }
            } catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// 同步股票信息
        /// </summary>
        public void SynchroStockInfo() {
            // Broadcasts the global selection when linkage is on. needSynMarketInfo works as a
            // re-entry guard: it is false while the event runs, so a nested call made by a
            // subscriber is skipped, and it is set back to true afterwards and in the catch block
            // so a failure cannot leave syncing switched off.
            try {
                if (!GlobalValues.linkageFlag) {
                    return;
                }
                if (this.InfoHandler != null && GlobalValues.needSynMarketInfo) {
                    GlobalValues.needSynMarketInfo = false;
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.Common_SynchroStockInfo;
                    infoData.Info = GlobalValues.currSelectedStockInfo;
                    this.InfoHandler(this, new InfoEvent(infoData));
                    GlobalValues.needSynMarketInfo = true;
                }
            } catch (Exception err) {
                GlobalFunctions.logException(err);
                GlobalValues.needSynMarketInfo = true;
            }
        }
        /// <summary>
        /// 买方向双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_direct_MouseDoubleClick(object sender, MouseEventArgs e) {
            // Cycles empty to buy, buy to sale and sale to buy, setting the matching colour each
            // time; any other text is left unchanged.
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版买/卖方向双击操作");
                if (textBox_direct.Text == "") {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                } else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    textBox_direct.ForeColor = GlobalValues.saleForeColor;
                } else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE) {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 委托价格值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_OrderPrice_ValueChanged(object sender, EventArgs e) {
            // Spinner step for the price box. An empty box is seeded from the quote; a filled box
            // moves by one price tick up or down, formatted to that tick's decimals.
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版委托价格上下变动操作");
                // Focus moves to the price box with select-all set, so the stepped value is
                // selected and the next typed digits replace it.
                textBox_OrderPrice.Focus();
                textBox_OrderPrice.textBox.needSelectAll = true;
                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;
                if (numericUpDown != null && stock != null) {
                    ZDTextBoxBack tb = this.textBox_OrderPrice;
                    if (string.IsNullOrEmpty(tb.Text)) {
                        // A buy starts from the sale price and a sell from the buy price, the
                        // opposite side of the quote; while the text stays empty it falls back to
                        // the current price and then oldTradePrice.
                        if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                            tb.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        } else {
                            tb.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        }
                        if (string.IsNullOrEmpty(tb.Text))
                        {
                            tb.Text = GlobalFunctions.getMarketHideData(stock.currPrice);
                        }
                        if (string.IsNullOrEmpty(tb.Text))
                        {
                            tb.Text = GlobalFunctions.getMarketHideData(stock.oldTradePrice);
                        }

                    } else {
                        // The step direction comes from comparing the spinner's Value with its
                        // parsed Text: a larger Value steps up, anything else steps down.
                        decimal currPrice = GlobalFunctions.PaseDecimal(tb.Text);
                        // The tick entry for this price level supplies step size and decimals.
                        // Example: price 10.00 with FUpperTick 0.01 and FDotNum 2 becomes 10.01
                        // stepping up and 9.99 stepping down.
                        UpperTick upperTick = stock.getUpperTickStockHK(currPrice, true);
                        if (upperTick != null) {
                            int dotNum = GlobalFunctions.PaseInt(upperTick.FDotNum);
                            if (numericUpDown.Value > GlobalFunctions.PaseDecimal(numericUpDown.Text)) {
                                tb.Text = GlobalFunctions.getFormatMoney((currPrice + GlobalFunctions.PaseDecimal(upperTick.FUpperTick)).ToString(), dotNum);
                            } else {
                                tb.Text = GlobalFunctions.getFormatMoney((currPrice - GlobalFunctions.PaseDecimal(upperTick.FUpperTick)).ToString(), dotNum);
                            }
                            // A result of zero empties the box, so stepping down from a one-tick
                            // price (0.01 - 0.01 = 0) leaves no price rather than 0.00.
                            if (GlobalFunctions.PaseDecimal(tb.Text) == 0M) {
                                tb.Text = "";
                            }
                        } else {
                            // Without a tick entry the step is 0.01 with two decimals. Example:
                            // 5.30 stepped down becomes 5.29.
                            int dotNum = GlobalFunctions.PaseInt("2");
                            String UpDpwnNum = "0.01";
                            if (numericUpDown.Value > GlobalFunctions.PaseDecimal(numericUpDown.Text)) {
                                tb.Text = GlobalFunctions.getFormatMoney((currPrice + GlobalFunctions.PaseDecimal(UpDpwnNum)).ToString(), dotNum);
                            } else {
                                tb.Text = GlobalFunctions.getFormatMoney((currPrice - GlobalFunctions.PaseDecimal(UpDpwnNum)).ToString(), dotNum);
                            }
                            if (GlobalFunctions.PaseDecimal(tb.Text) == 0M) {
                                tb.Text = "";
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }

        }
        /// <summary>
        /// 委托数量值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_orderQuantity_ValueChanged(object sender, EventArgs e) {
            // Quantity spinner: the shared helper adjusts the quantity box with a step argument of
            // 1, and the box is given the current stock before the helper runs.
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版委托数量上下变动操作");
                textBox_orderQuantity.Focus();
                textBox_orderQuantity.textBox.needSelectAll = true;
                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;
                if (numericUpDown != null) {
                    ZDTextBoxBack tb = this.textBox_orderQuantity;
                    tb.stockInfo = stock;
                    GlobalFunctions.NumericUpDownValueChangedNumber(tb, numericUpDown, 1, false);
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 跟价选择改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_FollowPrice_CheckedChanged(object sender, EventArgs e) {
            // Stores the checkbox as "1" or "0" under "common_order_sameprice_flag", which
            // initFollowPrice reads back, then refreshes the price.
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版跟价选择操作");
                GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", checkBox_FollowPrice.Checked ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                updateFollowPrice();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 改变当前价格信息
        /// </summary>
        private void updateFollowPrice() {
            // Refreshes follow price and quote labels on the UI thread; afterwards, when autofill
            // is on and the price box is still empty, the default price rule fills it.
            try {
                if (this.InvokeRequired) {
                    this.Invoke(new Action(() => {
                        updateFollowPriceReal();
                        if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1" && textBox_OrderPrice.Text == "") {
                            fillOrderPrice();
                        }
                    }));
                } else {
                    updateFollowPriceReal();
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1" && textBox_OrderPrice.Text == "") {
                        fillOrderPrice();
                    }
                }
            } catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 改变当前价格信息
        /// </summary>
        private void updateFollowPriceReal() {
            // With following on, a buy takes the sale price and a sell the buy price, both passed
            // through getMarketHideData; the two quote labels are refreshed whether following is
            // on or not.
            try {
                if (stock != null) {
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY && checkBox_FollowPrice.Checked) {
                        textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                    } else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE && checkBox_FollowPrice.Checked) {
                        textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                    }
                    this.label_buyPrice.Text = stock.buyPrice;
                    this.label_salePrice.Text = stock.salePrice;
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 快速下单选值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_quick_order_stockCN_Click(object sender, EventArgs e) {
            // Quick mode locks manual entry: the exchange and order-type combos and both spinners
            // become read-only, the code, direction, price and quantity boxes and both order
            // buttons are disabled, and the multiplier panel appears. Callers set Checked first
            // and then call this with null arguments.
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版快速下单选择操作");
                bool isChecked = checkBox_quick_order_stockCN.Checked;
                comboBox_exchange.ReadOnly = isChecked;
                zdTextBox_StockCNCode.Enabled = !isChecked;
                textBox_direct.Enabled = !isChecked;
                comboBox_OrderType_StockCN_Buy.ReadOnly = isChecked;
                textBox_OrderPrice.Enabled = !isChecked;
                numericUpDown_OrderPrice.ReadOnly = isChecked;
                textBox_orderQuantity.Enabled = !isChecked;
                numericUpDown_orderQuantity.ReadOnly = isChecked;
                zdButton_buy.Enabled = !isChecked;
                zdButton_sale.Enabled = !isChecked;
                this.panel_quickorder_num.Visible = isChecked;
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 输入框是否为输入状态
        /// </summary>
        public bool isInput() {
            // True while any typing field has focus; the B, S and K shortcuts are skipped then so
            // those letters reach the field.
            try {
                if (textBox_direct.Focused || textBox_OrderPrice.Focused || textBox_orderQuantity.Focused || cmb_userId.Focused || textBox_pwd.Focused) {
                    return true;
                }
            } catch (Exception E) {
                GlobalFunctions.logException(E);
            }
            return false;
        }

        /// <summary>
        /// 处理KeyUp事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormTradeStockCNOld_KeyUp(object sender, KeyEventArgs e) {
            // Two modes keyed on the quick-order checkbox, both acting only while this form is the
            // active trade form. Quick mode maps configured keys to immediate orders; normal mode
            // maps B, S and K and handles the Tab focus order.
            try {
                if (checkBox_quick_order_stockCN.Checked && GlobalValues.activedTradeFormKey == GetFromKey()) {
                    // In quick mode Tab and Return do nothing, so moving focus cannot trigger an
                    // order.
                    if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return) {
                        return;
                    }
                    // K leaves quick mode and returns to manual entry.
                    if (e.KeyCode == Keys.K) {
                        GlobalFunctions.logOperation("国内股票交易窗体老版K键操作");
                        checkBox_quick_order_stockCN.Checked = false;
                        checkBox_quick_order_stockCN_Click(null, null);
                        return;
                    }
                    // Each of the four shortcut settings is checked in turn and an empty setting
                    // is skipped. The named key is looked up in keybordMap first and then
                    // littleKeybordMap, and a match with the released key sends that quick order.
                    // The log line is written whenever the setting is non-empty, matched or not.
                    String qbKey = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_key_stockcn", GlobalValues.SelfParamSetConfig);
                    if (!qbKey.Trim().Equals("")) {
                        GlobalFunctions.logOperation("国内股票交易窗体老版国内股票买入快捷键1操作");
                        Keys key = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(qbKey, out key) && e.KeyCode == key) {
                            do_Quick("buy1");
                        } else if (GlobalValues.littleKeybordMap.TryGetValue(qbKey, out key) && e.KeyCode == key) {
                            do_Quick("buy1");
                        }
                    }

                    String qb2Key = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_key_stockcn", GlobalValues.SelfParamSetConfig);
                    if (!qb2Key.Trim().Equals("")) {
                        GlobalFunctions.logOperation("国内股票交易窗体老版国内股票买入快捷键2操作");
                        Keys key = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(qb2Key, out key) && e.KeyCode == key) {
                            do_Quick("buy2");
                        } else if (GlobalValues.littleKeybordMap.TryGetValue(qb2Key, out key) && e.KeyCode == key) {
                            do_Quick("buy2");
                        }
                    }

                    String qsKey = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_key_stockcn", GlobalValues.SelfParamSetConfig);
                    if (!qsKey.Trim().Equals("")) {
                        GlobalFunctions.logOperation("国内股票交易窗体老版国内股票卖出快捷键1操作");
                        Keys key = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(qsKey, out key) && e.KeyCode == key) {
                            do_Quick("sale1");
                        } else if (GlobalValues.littleKeybordMap.TryGetValue(qsKey, out key) && e.KeyCode == key) {
                            do_Quick("sale1");
                        }
                    }

                    String qs2Key = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_key_stockcn", GlobalValues.SelfParamSetConfig);
                    if (!qs2Key.Trim().Equals("")) {
                        GlobalFunctions.logOperation("国内股票交易窗体老版国内股票卖出快捷键2操作");
                        Keys key = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(qs2Key, out key) && e.KeyCode == key) {
                            do_Quick("sale2");
                        } else if (GlobalValues.littleKeybordMap.TryGetValue(qs2Key, out key) && e.KeyCode == key) {
                            do_Quick("sale2");
                        }
                    }
                } else if (!checkBox_quick_order_stockCN.Checked && GlobalValues.activedTradeFormKey == GetFromKey()) {
                    // Inside the code box B, S and K are ordinary characters of a code, so they
                    // are not treated as shortcuts.
                    if (zdTextBox_StockCNCode.ContainsFocus) {
                        if (e.KeyCode == Keys.B || e.KeyCode == Keys.S || e.KeyCode == Keys.K) {
                            return;
                        }
                    }
                    if (e.KeyCode == Keys.B && !isInput()) {
                        GlobalFunctions.logOperation("国内股票交易窗体老版B键操作");
                        DoOrderBuy();
                    } else if (e.KeyCode == Keys.S && !isInput()) {
                        GlobalFunctions.logOperation("国内股票交易窗体老版S键操作");
                        DoOrderSale();
                    } else if (e.KeyCode == Keys.K && !isInput()) {
                        GlobalFunctions.logOperation("国内股票交易窗体老版K键操作");
                        checkBox_quick_order_stockCN.Checked = true;
                        checkBox_quick_order_stockCN_Click(null, null);
                    } else if (e.KeyCode == Keys.Tab) {
                        // doEnterFlag is false after a failed validation; that Tab is consumed
                        // once, so focus stays on the field checkData moved it to.
                        if (!doEnterFlag) {
                            doEnterFlag = true;
                            return;
                        }
                        if (checkBox_quick_order_stockCN.Focused) {
                            comboBox_exchange.Focus();
                        } else if (comboBox_exchange.Focused) {
                            zdTextBox_StockCNCode.Focus();
                        } else if (zdTextBox_StockCNCode.ContainsFocus) {
                            textBox_direct.Focus();
                        } else if (textBox_direct.Focused) {
                            comboBox_OrderType_StockCN_Buy.Focus();
                        } else if (comboBox_OrderType_StockCN_Buy.Focused) {
                            textBox_OrderPrice.Focus();
                        } else if (textBox_OrderPrice.Focused) {
                            textBox_orderQuantity.Focus();
                        } else if (textBox_orderQuantity.Focused) {
                            // The button chosen follows the direction; with any other text focus
                            // stays on the quantity box.
                            if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                                zdButton_buy.Focus();
                            } else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE) {
                                zdButton_sale.Focus();
                            }
                        } else if (zdButton_buy.Focused) {
                            if (e.KeyCode == Keys.Return) {
                                DoOrderBuy();
                                comboBox_exchange.Focus();
                            } else {
                                checkBox_quick_order_stockCN.Focus();
                            }
                        } else if (zdButton_sale.Focused) {
                            if (e.KeyCode == Keys.Return) {
                                DoOrderSale();
                                comboBox_exchange.Focus();
                            } else {
                                checkBox_quick_order_stockCN.Focus();
                            }
                        } else if (cmb_userId.textBox.Focused) {
                            // A pending clickFlag from a login click swallows this key once
                            // instead of moving focus.
                            if (clickFlag) {
                                clickFlag = false;
                            } else {
                                textBox_pwd.Focus();
                            }
                        } else if (textBox_pwd.Focused) {
                            if (clickFlag) {
                                clickFlag = false;
                            } else {
                                checkBox_SaveUser.Focus();
                            }
                        } else if (checkBox_SaveUser.Focused) {
                            // The save-password box is skipped while hidden, which is its initial
                            // state.
                            if (checkBox_SavePwd.Visible) {
                                checkBox_SavePwd.Focus();
                            } else {
                                FormLoginPanel_button_Login.Focus();
                            }
                        } else if (checkBox_SavePwd.Focused) {
                            FormLoginPanel_button_Login.Focus();
                        } else if (FormLoginPanel_button_Login.Focused) {
                            cmb_userId.textBox.Focus();
                        }
                        e.Handled = true;
                    }
                }
            } catch (Exception err) {
                GlobalFunctions.logException(err);
            }
        }
        /// <summary>
        /// 执行快下快捷键
        /// </summary>
        /// <param name="type"></param>
        public void do_Quick(string type) {
            // Sends an order straight from the quick-order settings without the checks checkData
            // makes. It needs a stock, a funds record, a known type, a positive multiplier, a
            // non-zero quantity and a non-empty price; otherwise it returns without sending.
            try {
                if (stock == null) {
                    return;
                }
                //在更新快速下单之前先查询是否有主子资金；
                if (GlobalFunctions.getZiJinInfoByStockInfo(stock) == null) {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stock.currencyNo }));
                    return;
                }
                NetInfo netInfo = new NetInfo();
                netInfo.accountNo = GlobalValues.CurrentUserStockCN;
                netInfo.exchangeCode = stock.jiaoyisuo;
                netInfo.code = CommandCode.OrderStockHK;
                netInfo.clientNo = FormTradeStockCN.userType;
                netInfo.todayCanUse = FormTradeStockCN.userType;
                netInfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockCN();
                OrderInfo order = new OrderInfo();
                order.exchangeCode = stock.jiaoyisuo;
                order.code = stock.code;
                // The type prefix sets the side: "buy" types give "1", "sale" types give "2", and
                // anything else is logged and dropped before any settings are read.
                if (type.StartsWith("buy")) {
                    order.buySale = "1";
                } else if (type.StartsWith("sale")) {
                    order.buySale = "2";
                } else {
                    GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                    return;
                }
                int lotSize = GlobalFunctions.PaseInt(stock.FLotSize);
                String orderNumber = "0";
                String price = "";
                String orderType = "";
                // Each of the four types reads its own price rule and order type from the
                // "quickstockcn" section; the base quantity comes from getQuickDefaultOrderNumber
                // for the side.
                if (type == "buy1") {
                    orderNumber = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Buy);
                    price = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_price_stockcn", GlobalValues.SelfParamSetConfig);
                    orderType = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                } else if (type == "buy2") {
                    orderNumber = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Buy);
                    price = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_price_stockcn", GlobalValues.SelfParamSetConfig);
                    orderType = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                } else if (type == "sale1") {
                    orderNumber = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Sell);
                    price = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_price_stockcn", GlobalValues.SelfParamSetConfig);
                    orderType = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                } else if (type == "sale2") {
                    orderNumber = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Sell);
                    price = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_price_stockcn", GlobalValues.SelfParamSetConfig);
                    orderType = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                }
                // An empty multiplier counts as 1 and is written back to the box.
                if (string.IsNullOrEmpty(this.textBox_quickorder_rate.Text)) {
                    this.textBox_quickorder_rate.Text = "1";
                }
                // A multiplier that parses to zero or less stops the order with a message and
                // focuses the box.
                if (GlobalFunctions.PaseInt(this.textBox_quickorder_rate.Text) <= 0) {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100420"));
                    this.textBox_quickorder_rate.Focus();
                    return;
                }
                // Example: base quantity 100 and multiplier 3 give "300"; a base of 0 gives "0"
                // and the order is dropped just below.
                orderNumber = (GlobalFunctions.PaseInt(this.textBox_quickorder_rate.Text) * GlobalFunctions.PaseInt(orderNumber)).ToString();
                if (orderNumber == "0") {
                    GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                    return;
                }
                order.orderNumber = orderNumber.ToString();
                // getQuickPrice resolves the configured price rule against the stock; an empty
                // result is logged and nothing is sent.
                String orderPrice = GlobalFunctions.getQuickPrice(stock, type, price);
                if (orderPrice == "") {
                    GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                    return;
                }
                order.orderPrice = orderPrice;
                order.priceType = orderType;
                order.FIsRiskOrder = "C";
                order.accountNo = netInfo.accountNo;
                order.validDate = "1";
                order.userId = netInfo.clientNo;
                netInfo.infoT = order.MyToString();

                InfoData idata = new InfoData();
                idata.Info = netInfo;
                idata.InfoType = InfoType.TradeStockCN_Send_OrderInfo;
                // The order leaves as TradeStockCN_Send_OrderInfo, the same InfoType the manual
                // buy and sell paths use.
                this.InfoHandler(this, new InfoEvent(idata));

            } catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// 更新当前输入价格和数量下的最大可下单
        /// </summary>
        public void updateMaxOrderQuantity() {
            // Recalculated every second by the timer and after code or order-type changes. Both
            // labels need a stock and PackageTypeStockHK "1"; commas are removed from the quantity
            // before the calculation.
            try {
                if (stock!=null && GlobalValues.PackageTypeStockHK == "1")
                {
                    long maxQuantity = 0;
                    maxQuantity = GlobalFunctions.calMaxOrderQuantityStockHK(stock, BuySellDirection.Buy, textBox_OrderPrice.Text, textBox_orderQuantity.Text.Replace(",", ""), "1");
                    // The buy label is blanked when the result is zero or less, while the sell
                    // label below shows the number even when it is zero.
                    if (maxQuantity > 0)
                    {
                        lbl_BuyMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_BuyMaxVol") + maxQuantity;
                    }
                    else
                    {
                        lbl_BuyMaxVol.Text = "";
                    }
                    maxQuantity = GlobalFunctions.calMaxOrderQuantityStockHK(stock, BuySellDirection.Sell, textBox_OrderPrice.Text, textBox_orderQuantity.Text.Replace(",", ""), "1");
                    lbl_SaleMaxVol.Text= GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_SaleMaxVol") + maxQuantity;
                }
            } catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 委托买单操作
        /// </summary>
        private void DoOrderBuy() {
            // Validates, builds the buy order from the entry fields, optionally asks for
            // confirmation, sends it and clears the fields unless keep-data is on. A failed
            // validation clears doEnterFlag so the next Tab keeps focus on the field that failed.
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版下买单操作");
                if (checkData("1")) {
                    NetInfo netInfo = new NetInfo();
                    netInfo.accountNo = GlobalValues.CurrentUserStockCN;
                    netInfo.exchangeCode = stock.jiaoyisuo;
                    netInfo.code = CommandCode.OrderStockHK;
                    netInfo.clientNo = FormTradeStockCN.userType;
                    netInfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockCN();
                    OrderInfo order = new OrderInfo();
                    order.exchangeCode = stock.jiaoyisuo;
                    order.code = stock.code;
                    order.buySale = "1";
                    order.orderNumber = textBox_orderQuantity.Text.Replace(",", "");
                    order.orderPrice = textBox_OrderPrice.Text;
                    // If no order type is selected the cast gives null, reading value throws, and
                    // the exception is logged without sending.
                    order.priceType = (comboBox_OrderType_StockCN_Buy.SelectedItem as ComboboxInfo).value;
                    // For "SZ" buys with order type "A" or "B", the typed price is replaced by the
                    // quote's sale price, or by the current price when the sale price is empty.
                    if (order.exchangeCode == "SZ")
                    {
                        if (order.priceType == "A" || order.priceType == "B")
                        {
                            order.orderPrice = GlobalFunctions.getMarketHideData(stock.salePrice);
                            if (string.IsNullOrEmpty(order.orderPrice))
                            {
                                order.orderPrice = GlobalFunctions.getMarketHideData(stock.currPrice);
                            }
                        }
                    }
                    order.FIsRiskOrder = "C";
                    // The buy order's account comes from the funds record for the stock, which
                    // checkData has just confirmed exists; the sell path uses the logged-in user
                    // instead.
                    order.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    order.validDate = "1";
                    order.userId = GlobalValues.CurrentUserStockCN;
                    // Serialised before the confirmation dialog; choosing Cancel just returns, so
                    // nothing is sent and the fields keep their values.
                    netInfo.infoT = order.MyToString();
                    #region 下单确认
                    // Confirmation runs only when "common_order_notice_flag" is "1"; the dialog
                    // lists name, code, side, order-type text, price and quantity.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1") {
                        ContractStockHK contractHK=GlobalFunctions.getContractInfoStock(order.code);
                        String content = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin")
                                + "\r\n\r\n" +
                                "    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + stock.name + "\r\n" +
                                "    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + order.code + "\r\n" +
                                "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(order.buySale) + "\r\n" +
                                "    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + comboBox_OrderType_StockCN_Buy.Text + "\r\n" +
                                "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + order.orderPrice + "\r\n" +
                                "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + order.orderNumber
                                + "\r\n" + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");
                        if (MessageBox.Show(content, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel) {
                            return;
                        }
                    }
                    #endregion

                    InfoData idata = new InfoData();
                    idata.Info = netInfo;
                    idata.InfoType = InfoType.TradeStockCN_Send_OrderInfo;
                    this.InfoHandler(this, new InfoEvent(idata));
                    // Unless "common_order_keep_data_flag" is "1", the entry fields are reset
                    // after sending.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1") {
                        //清空委托数据
                        clearOrderData();
                    }
                } else {
                    doEnterFlag = false;
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 委托卖单操作
        /// </summary>
        private void DoOrderSale() {
            // Same flow as DoOrderBuy with side "2", except that there is no "SZ" price
            // substitution and the order account is the logged-in user rather than the funds
            // account.
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版下卖单操作");
                if (checkData("2")) {
                    NetInfo netInfo = new NetInfo();
                    netInfo.accountNo = GlobalValues.CurrentUserStockCN;
                    netInfo.exchangeCode = stock.jiaoyisuo;
                    netInfo.code = CommandCode.OrderStockHK;
                    netInfo.clientNo = FormTradeStockCN.userType;
                    netInfo.exchangeCode = stock.jiaoyisuo;
                    netInfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockCN();
                    OrderInfo order = new OrderInfo();
                    order.exchangeCode = stock.jiaoyisuo;
                    order.code = stock.code;
                    order.buySale = "2";
                    order.orderNumber = textBox_orderQuantity.Text.Replace(",", "");
                    order.orderPrice = textBox_OrderPrice.Text;
                    // The sell order reads the same order-type combo as the buy path; which list
                    // it shows depends on BindOrderType.
                    order.priceType = (comboBox_OrderType_StockCN_Buy.SelectedItem as ComboboxInfo).value;
                    order.FIsRiskOrder = "C";
                    order.accountNo = netInfo.accountNo;
                    order.validDate = "1";
                    order.userId = netInfo.clientNo;
                    netInfo.infoT = order.MyToString();
                    #region 下单确认
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1") {
                        ContractStockHK contractHK = GlobalFunctions.getContractInfoStock(order.code);
                        String content = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin") 
                            + "\r\n\r\n" +
                            "    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + stock.name + "\r\n" +
                            "    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + order.code + "\r\n" +
                            "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(order.buySale) + "\r\n" +
                            "    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + comboBox_OrderType_StockCN_Buy.Text + "\r\n" +
                            "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + order.orderPrice + "\r\n" +
                            "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + order.orderNumber
                            + "\r\n" + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");
                        if (MessageBox.Show(content, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel) {
                            return;
                        }
                    }
                    #endregion
                    InfoData idata = new InfoData();
                    idata.Info = netInfo;
                    idata.InfoType = InfoType.TradeStockCN_Send_OrderInfo;
                    this.InfoHandler(this, new InfoEvent(idata));
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1") {
                        //清空委托数据
                        clearOrderData();
                    }
                } else {
                    doEnterFlag = false;
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 下单成功后，清空下单数据框
        /// </summary>
        public void clearOrderData() {
            // Resets the entry fields after an order. Setting the order-type index to 0 can raise
            // SelectedIndexChanged, which fills the price from the quote; the price line below
            // runs afterwards and empties it again. The direction goes back to buy.
            try {
                comboBox_OrderType_StockCN_Buy.SelectedIndex = 0;
                textBox_orderQuantity.Text = "";
                textBox_OrderPrice.Text = "";
                textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                textBox_direct.ForeColor = GlobalValues.buyForeColor;
            } catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// 下单检查
        /// </summary>
        /// <param name="buySaleFlag"></param>
        /// <returns></returns>
        private bool checkData(string buySaleFlag) {
            // Checks run in order; the first failure shows a message, focuses the offending field
            // and returns false, and an exception also returns false. Passing every check returns
            // true, possibly after flipping the direction box.
            try {
                //在更新快速下单之前先查询是否有主子资金；
                if (GlobalFunctions.getZiJinInfoByStockInfo(stock)==null )
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stock.currencyNo}));
                    return false;
                }
                #region 下单检查
                // The code box must be non-empty and resolve to an instrument; stock itself is not
                // re-read from the box here.
                if (string.IsNullOrEmpty(zdTextBox_StockCNCode.Text)) {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100016"));
                    zdTextBox_StockCNCode.Focus();
                    return false;
                }
                if (GlobalFunctions.getStockInfoStockHK(zdTextBox_StockCNCode.Text)==null)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100211"));
                    zdTextBox_StockCNCode.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(textBox_direct.Text)) {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100171"));
                    textBox_direct.Focus();
                    return false;
                }         
                String direct=textBox_direct.Text;
                // The direction box must match the action ("1" buy, "2" sell). With
                // "common_order_auto_direct_flag" set to "1" the box is flipped to match;
                // otherwise the order is refused. Example: the box says buy and sell is pressed
                // with the flag on, so the box becomes sale and checking continues.
                if ((direct == GlobalConstants.TRADE_BUYSALE_BUY && buySaleFlag == "2") || (direct == GlobalConstants.TRADE_BUYSALE_SALE && buySaleFlag == "1")) {
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_auto_direct_flag", GlobalValues.SelfParamSetConfig) == "1") {
                        if (direct == GlobalConstants.TRADE_BUYSALE_BUY) {
                            direct = GlobalConstants.TRADE_BUYSALE_SALE;
                            textBox_direct.ForeColor = GlobalValues.saleForeColor;
                        } else {
                            direct = GlobalConstants.TRADE_BUYSALE_BUY;
                            textBox_direct.ForeColor = GlobalValues.buyForeColor;
                        }
                        textBox_direct.Text = direct;
                    } else {
                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100167"));
                        textBox_direct.Focus();
                        return false;
                    }
                }
                // Only the first order type needs a price, and it must parse above zero; other
                // order types skip the price checks.
                if (comboBox_OrderType_StockCN_Buy.SelectedIndex == 0) {
                    if (textBox_OrderPrice.Text.Trim() == "") {
                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                        textBox_OrderPrice.Focus();
                        return false;
                    }
                    if (GlobalFunctions.PaseDecimal(textBox_OrderPrice.Text.Trim()) <= 0) {
                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                        textBox_OrderPrice.Focus();
                        return false;
                    }
                }
                // Commas added for readability are stripped before the quantity is parsed.
                String orderNumberStr = textBox_orderQuantity.Text.Replace(",", "");
                #endregion
                if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                    if (orderNumberStr.Trim() == "") {
                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                        textBox_orderQuantity.Focus();
                        return false;
                    }
                    // A buy needs 1 to 1,000,000 shares in whole lots. Example: FLotSize 100 and
                    // quantity 250 give 250 % 100 = 50, so it is refused, while 300 passes. A lot
                    // size that parses to 0 makes the modulo throw, which lands in the catch and
                    // returns false.
                    Int32 orderNumber = GlobalFunctions.PaseInt(orderNumberStr.Trim());
                    if (orderNumber <= 0) {
                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                        textBox_orderQuantity.Focus();
                        return false;
                    }
                    if (orderNumber > 1000000)
                    {
                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100158"));
                        textBox_orderQuantity.Focus();
                        return false;
                    }
                    //手数约束
                    if (orderNumber % GlobalFunctions.PaseInt(stock.FLotSize) != 0)
                    {
                        String[] param = new String[1];
                        param[0] = stock.FLotSize;
                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100021", param));
                        textBox_orderQuantity.Focus();
                        return false;
                    }
                } else {
                    if (orderNumberStr.Trim() == "") {
                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                        textBox_orderQuantity.Focus();
                        return false;
                    }
                    Int32 orderNumber = GlobalFunctions.PaseInt(orderNumberStr.Trim());
                    // The sell side applies the same range and lot checks, with its own lot
                    // message, before checking holdings.
                    if (orderNumber >1000000) {
                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100158"));
                        textBox_orderQuantity.Focus();
                        return false;
                    }
                    if (orderNumber <= 0) {
                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                        textBox_orderQuantity.Focus();
                        return false;
                    }

                    if (orderNumber % GlobalFunctions.PaseInt(stock.FLotSize) != 0)
                    {

                        String[] param = new String[1];
                        param[0] = stock.FLotSize;
                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100403", param));
                        textBox_orderQuantity.Focus();
                        return false;
                    }
                    // The sellable volume comes from the first hold row with this code; with no
                    // row it stays 0, so any sell quantity is refused. Example: FCanTradeVol 500
                    // and a sell of 600 is refused.
                    int canTradeCommodity = 0;
                    HoldInfoDispStockHK chicang = GlobalValues.ChiCangDetailDataListStockCN.FirstOrDefault(p => p.FCommodityNo == stock.code);
                    if (chicang!=null)
                    {
                        canTradeCommodity =GlobalFunctions.PaseInt(chicang.FCanTradeVol);
                    }
                    if (orderNumber > canTradeCommodity)
                    {
                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100157"));
                        textBox_orderQuantity.Focus();
                        return false;
                    }
                }
            } catch (Exception e) {
                // Validation treats any exception as a failed check.
                GlobalFunctions.logException(e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 窗口关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormTradeStockCNOld_FormClosing(object sender, FormClosingEventArgs e) {
            // Releases what ties the form to the rest of the program: clears the active-form key
            // and the global form reference, removes the form from the registry under AddKey, and
            // stops and disposes the timer so no tick runs on a closed form.
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版关闭操作");
                GlobalValues.activedTradeFormKey = -1;
                GlobalValues.FormTradeStockCN = null;
                GlobalFunctions.RemoveForm(AddKey);
                if (Basetimer != null)
                {
                    Basetimer.Stop();
                    Basetimer.Dispose();
                    Basetimer = null;
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 窗口被激活事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormTradeStockCNOld_Activated(object sender, EventArgs e) {
            // Marks this form active, which enables its keyboard shortcuts in KeyUp.
            try {
                GlobalValues.activedTradeFormKey = GetFromKey();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 切换界面显示状态
        /// </summary>
        public void WindowActived() {
            // When linkage is on, focuses the form, claims the active trade form in trade model 1,
            // and loads the globally selected instrument if it differs from the local one.
            try {
                if (!GlobalValues.linkageFlag) {
                    return;
                }
                // A floating pane that is neither its pane's active content nor activated is left
                // alone.
                if (IsFloat && this.FloatPane.ActiveContent != this && !this.IsActivated) {
                    return;
                }
                this.Focus();
                if (GlobalValues.CurrentTradeModel == 1) {
                    GlobalValues.activedTradeFormKey = GetFromKey();
                    GlobalValues.FormTradeStockCN = this;
                    SynchroForm();
                }
                // Pulls in a selection made elsewhere when it differs from the local stock.
                if (this.stock != GlobalValues.currSelectedStockInfo && GlobalValues.currSelectedStockInfo!=null)
                {
                    initDataByCode(GlobalValues.currSelectedStockInfo.code);
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 同步品种所在账户页
        /// </summary>
        public void SynchroForm() {
            // Same guard pattern as SynchroStockInfo, using needSynForm, and sends this form's key
            // as Common_SynchroForm.
            try {
                if (!GlobalValues.linkageFlag) {
                    return;
                }
                if (this.InfoHandler != null && GlobalValues.needSynForm) {
                    GlobalValues.needSynForm = false;
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.Common_SynchroForm;
                    infoData.Info = GetFromKey();
                    this.InfoHandler(this, new InfoEvent(infoData));
                    GlobalValues.needSynForm = true;
                }
            } catch(Exception err) {
                GlobalFunctions.logException(err);
                GlobalValues.needSynForm = true;
            }
        }

        /// <summary>
        /// 调整显示风格
        /// </summary>
        public void changeSearchTabDisplay() {
            // Walks every loaded form and calls changeTabDisplay on the search forms, recognised
            // by their keys 1004 to 1008.
            try {
                foreach (KeyValuePair<int, FormInterface> val in GlobalValues.LoadFormList) {
                    if (val.Value.GetFromKey() == 1004) {
                        (val.Value as FormSearchOrder).changeTabDisplay();
                    } else if (val.Value.GetFromKey() == 1005) {
                        (val.Value as FormSearchGuaDan).changeTabDisplay();
                    } else if (val.Value.GetFromKey() == 1006) {
                        (val.Value as FormSearchFill).changeTabDisplay();
                    } else if (val.Value.GetFromKey() == 1007) {
                        (val.Value as FormSearchHold).changeTabDisplay();
                    } else if (val.Value.GetFromKey() == 1008) {
                        (val.Value as FormSearchAccount).changeTabDisplay();
                    }
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 买单按钮鼠标抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_buttonBuy_MouseUp(object sender, MouseEventArgs e) {
            // The panel and label handlers all funnel into DoOrderBuy or DoOrderSale; these panels
            // and labels start hidden, so the two visible ZDButton controls are the usual route.
            try {
                DoOrderBuy();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 卖单按钮鼠标抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_buttonSale_MouseUp(object sender, MouseEventArgs e) {
            try {
                DoOrderSale();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 买单按钮鼠标抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_buy_MouseUp(object sender, MouseEventArgs e) {
            try {
                DoOrderBuy();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 买单价格鼠标抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_buyPrice_MouseUp(object sender, MouseEventArgs e) {
            try {
                DoOrderBuy();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 买单线条鼠标抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_lineBuy_MouseUp(object sender, MouseEventArgs e) {
            try {
                DoOrderBuy();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 卖单按钮鼠标抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_sale_MouseUp(object sender, MouseEventArgs e) {
            try {
                DoOrderSale();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 卖单价格鼠标抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_salePrice_MouseUp(object sender, MouseEventArgs e) {
            try {
                DoOrderSale();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 卖单线条鼠标抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_lineSale_MouseUp(object sender, MouseEventArgs e) {
            try {
                DoOrderSale();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 改变当前价格信息
        /// </summary>
        /// <param name="stockInfo"></param>
        public void updateMarketPrice(StockInfo stockInfo, MarketInfo marketData) {
            // Called for quote pushes. Missing data or a stock with displayFlag false resets the
            // quote labels; otherwise the follow price and labels are refreshed.
            try {
                if (stockInfo == null || marketData == null || !stockInfo.displayFlag) {
                    clearLblPrice();
                    return;
                }
                updateFollowPrice();
            } catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 清空最新价信息
        /// </summary>
        private void clearLblPrice() {
            // With a stock the labels show its stored buy and sale prices; without one they are
            // emptied.
            try {
                if (stock != null) {
                    label_buyPrice.Text = stock.buyPrice;
                    label_salePrice.Text = stock.salePrice;
                } else {
                    label_buyPrice.Text = "";
                    label_salePrice.Text = "";
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 委托价格自动填充
        /// </summary>
        private void fillOrderPrice() {
            // Fills the price box from the "common_order_default_orderPrice" rule. It needs a
            // stock and a selected order type; a null SelectedValue throws and is logged.
            try {
                if (stock == null) {
                    return;
                }
                // For order-type value "1" the plan picks: "1" the current price, "2" the opposite
                // side of the quote (sale price for a buy), "3" the same side, "4" leave the box
                // alone, and any other value behaves like "2".
                if (comboBox_OrderType_StockCN_Buy.SelectedValue.ToString() == "1") {//限价订单
                    String plan = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderPrice", GlobalValues.SelfParamSetConfig);
                    if (plan == "1") {
                        textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.currPrice);
                    } else if (plan == "2") {
                        if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        } else {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        }
                    } else if (plan == "3") {
                        if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        } else {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        }
                    } else if (plan=="4") {
                        return;
                    } else {
                        if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        } else {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        }
                    }
                } else {//市价订单
                    // For other order types no price is filled; the box is only emptied when the
                    // instrument changed.
                    if (oldHeyue != stock.code)
                    {
                        textBox_OrderPrice.Text = "";
                    }
                }

            } catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }
        #region 填充页面委托数据
        /// <summary>
        /// 自动填充委托数据并按要求自动发送
        /// </summary>
        public void fillOrderData() {
            // Pushes the current stock into the entry fields: exchange, code, name, direction,
            // first order type, price, and a default quantity when an instrument was just picked,
            // then refreshes the max-quantity labels.
            try {
                if (stock == null) {
                    return;
                }
                // The exchange combo moves to the stock's exchange when that exchange is in the
                // global list.
                JiaoYiSuoInfo jys= GlobalValues.ExchangeStockList.FirstOrDefault(p => p.code == stock.jiaoyisuo);
                if (jys!=null)
                {
                    comboBox_exchange.SelectedItem = jys;
                }
                // The code box is set only for codes known in ContractDataDicStockCN.
                if (GlobalValues.ContractDataDicStockCN.ContainsKey(stock.commodityNo)) {
                     zdTextBox_StockCNCode.Text = stock.commodityNo;
                }
                if (GlobalValues.ContractDataDicStockCN.ContainsKey(stock.code)) {
                    ContractStockHK contract = GlobalValues.ContractDataDicStockCN[stock.code];
                    this.textBox_StockHK_Name.Text = stock.name;
                }
                // fillDirect sets the direction; the order type then goes back to the first entry,
                // whose change handler may fill the price from the quote.
                GlobalFunctions.fillDirect(textBox_direct);
                comboBox_OrderType_StockCN_Buy.SelectedIndex=0;
                // With plan fixed at 1 the price fill below always runs.
                int plan =1;
                if (oldHeyue != stock.code)
                {
                    textBox_OrderPrice.Text = "";
                }
                if (plan != 0) {
                    fillOrderPrice();
                }
                // A default quantity is filled only on the fill that follows a commodity-combo
                // pick, for buy or sell as the direction box says; the flag is cleared either way.
                if (changeflag ) {
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                            textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "1", textBox_orderQuantity.Text, false, false));
                        } else {
                        textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock,"2", textBox_orderQuantity.Text, false, false));
                    }
                    changeflag = false;
                } else {
                changeflag = false;
                }
                updateMaxOrderQuantity();                      
            }catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }
        #endregion

        #region 填充页面继承持仓数据
        /// <summary>
        /// 根据持仓自动填充订单数据
        /// </summary>
        /// <param name="chicang"></param>
        public void FillHold(BaseLib.Bean.HoldInfoDispStockHK chicang) {
            // Prepares a closing order from a hold row: loads the instrument if needed, fills code
            // and name, sets the opposite direction, picks the default order type and puts
            // FCanTradeVol in the quantity.
            try {
                if (chicang != null) {
                    // The instrument is reloaded only when it differs from the current stock; a
                    // failed lookup leaves stock null, the next line throws and the fill stops.
                    if (stock == null || stock.code != chicang.FCommodityNo) {
                        stock = GlobalFunctions.getStockInfoStockHK(chicang.FCommodityNo);
                    }
                    if (stock.jiaoyisuo != null)
                    {
                        comboBox_exchange.SelectedItem = stock.jiaoyisuo;
                    }
                    ContractStockHK contract = GlobalFunctions.getContractInfoStockCN(stock.code); 
                    zdTextBox_StockCNCode.Text = contract.FCommodityNo;
                    this.textBox_StockHK_Name.Text = stock.name;

                    // A buy hold is closed by selling; any other hold direction fills buy.
                    if (chicang.FDirect == GlobalConstants.HOLD_DIRECTORY_BUY) {
                        this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                        this.textBox_direct.ForeColor = GlobalValues.saleForeColor;
                    } else {
                        this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                        this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
                    }
                    GlobalFunctions.setOrderTypeDefaultSelectedStockCN(this.comboBox_OrderType_StockCN_Buy);
                    // Both directions use the row's sellable volume as the quantity.
                    if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                        textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(chicang.FCanTradeVol);
                    } else {
                        textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(chicang.FCanTradeVol);
                    }
                }
            } catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }
        #endregion

        private void textBox_direct_KeyPress(object sender, KeyPressEventArgs e) {
            // Swallows typed characters, so the direction changes only through the key-up mapping,
            // a double-click or code.
            e.Handled = true;
        }

        private void panel_buttonBuy_Enter(object sender, EventArgs e) {
            // Focus border for the hidden buy panel; the Leave handler removes it.
            panel_buttonBuy.BorderStyle = BorderStyle.FixedSingle;
        }

        private void panel_buttonBuy_Leave(object sender, EventArgs e) {
            panel_buttonBuy.BorderStyle = BorderStyle.None;
        }

        private void panel_buttonSale_Enter(object sender, EventArgs e) {
            panel_buttonSale.BorderStyle = BorderStyle.FixedSingle;
        }

        private void panel_buttonSale_Leave(object sender, EventArgs e) {
            panel_buttonSale.BorderStyle = BorderStyle.None;
        }

        private void textBox_direct_TextChanged(object sender, EventArgs e) {
            try {
                // Any change of direction refreshes the follow price, because buy and sell follow
                // opposite sides of the quote.
                updateFollowPrice();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_direct_KeyUp(object sender, KeyEventArgs e) {
            try {
                // Up or Down toggles, 1 on the top row or keypad sets buy and 2 sets sell; other
                // keys change nothing.
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) {
                    textBox_direct_MouseDoubleClick(null, null);
                } else if (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1) {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                } else if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2) {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                e.Handled = true;
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 五档行情数据自动填充
        /// </summary>
        /// <param name="fiveInfo"></param>
        public void fillFiveOrderData(PopupInfo fiveInfo) {
            // Fills side, price and quantity from a quote-ladder click: BuyOrSale 0 means buy,
            // anything else sell. Asterisks are removed from the price, and the quantity comes
            // from getDefaultOrderNumber with its fourth argument true, unlike the autofill path.
            try {
                if (fiveInfo.BuyOrSale == 0) {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                } else {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                textBox_OrderPrice.Text = fiveInfo.price.Replace("*", "");
                if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                    textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "1", textBox_orderQuantity.Text, true, false));
                } else {
                    textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "2", textBox_orderQuantity.Text, true, false));
                }
            } catch (Exception err) {
                GlobalFunctions.logException(err);
            }
        }

        private void lbl_Exit_MouseClick(object sender, MouseEventArgs e) {
            // Asks for confirmation, then sends Common_Send_ExitInfo. The payload depends on
            // isTradeStockCN: UNLOGIN with the user in clientNo, or the "LOGOUTHK1" code with the
            // user in accountNo.
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版退出登录操作");
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100222")
                    , GlobalFunctions.getTxtByKey("Msg_Title_200009"), MessageBoxButtons.OKCancel) == DialogResult.OK) {
                    InfoData infohk = new InfoData();
                    infohk.InfoType = InfoType.Common_Send_ExitInfo;
                    NetInfo netinfo = new NetInfo();
                    if (GlobalValues.isTradeStockCN)
                    {
                        netinfo.code = CommandCode.UNLOGIN;
                        netinfo.clientNo = GlobalValues.CurrentUserStockCN;
                        netinfo.todayCanUse = FormTradeStockCN.userType;
                    }
                    else
                    {
                        netinfo.code = "LOGOUTHK1";
                        netinfo.accountNo = GlobalValues.CurrentUserStockCN;
                        netinfo.clientNo = FormTradeStockCN.userType;
                    }
                    infohk.Info = netinfo;
                    InfoHandler(this, new InfoEvent(infohk));
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 执行退出登录
        /// </summary>
        public void exitLogin() {
            // Clearing the current user makes showLogin show the login table again, and the button
            // is enabled for the next attempt.
            try {
                GlobalValues.CurrentUserStockCN = "";
                showLogin();
                button_Login.Enabled = true;
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Only raises Common_Send_ExitToLoginInfo; the subscriber decides what follows.
        /// </summary>
        public void exitToLogin() {
            try {
                InfoData infoData1 = new InfoData();
                infoData1.InfoType = InfoType.Common_Send_ExitToLoginInfo;
                this.InfoHandler(this, new InfoEvent(infoData1));
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Saves the history and detaches the user list so the dropdown shows no entries.
        /// </summary>
        private void lbl_historyClear_MouseClick(object sender, MouseEventArgs e) {
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版清除用户名历史纪录操作");
                HistoryLoginInfo.SaveHistoryLoginInfo();
                cmb_userId.DataSource = null;
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Applies a picked history entry: "0" in isSaveUserFlag checks save-user, and "0" in
        /// isSavePwdFlag fills the stored password, checks save-password and moves focus to the
        /// login button; otherwise the password is cleared and focused.
        /// </summary>
        private void cmb_userId_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版选择历史记录用户名操作");
                HistoryLoginInfo historyLogin = cmb_userId.SelectedItem as HistoryLoginInfo;
                if (historyLogin != null) {
                    if (historyLogin.isSaveUserFlag == "0") {
                        checkBox_SaveUser.Checked = true;
                    } else {
                        checkBox_SaveUser.Checked = false;
                    }
                    if (historyLogin.isSavePwdFlag == "0") {
                        textBox_pwd.Text = historyLogin.userPwd;
                        checkBox_SavePwd.Checked = true;
                        button_Login.Focus();
                    } else {
                        textBox_pwd.Text = null;
                        checkBox_SavePwd.Checked = false;
                        textBox_pwd.Focus();
                    }
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Matches the typed text to a history entry by userId and selects the first match, which
        /// runs the selection handler; with nothing selected afterwards, the password and both save
        /// options are cleared.
        /// </summary>
        private void cmb_userId_Leave(object sender, EventArgs e) {
            try {
                for (int i = 0; i < cmb_userId.Items.Count; i++) {
                    HistoryLoginInfo historyLogin = cmb_userId.Items[i] as HistoryLoginInfo;
                    if (cmb_userId.Text == historyLogin.userId) {
                        cmb_userId.SelectedIndex = i;
                        break;
                    }
                }
                if (cmb_userId.SelectedIndex < 0) {
                    textBox_pwd.Text = null;
                    checkBox_SaveUser.Checked = false;
                    checkBox_SavePwd.Checked = false;
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Save-password is enabled only while save-user is checked and is unchecked when save-user
        /// is cleared, matching the rule the login click checks.
        /// </summary>
        private void checkBox_SaveUser_CheckedChanged(object sender, EventArgs e) {
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版保存用户名选择操作");
                if (checkBox_SaveUser.Checked) {
                    this.checkBox_SavePwd.Enabled = true;
                } else {
                    this.checkBox_SavePwd.Enabled = false;
                    this.checkBox_SavePwd.Checked = false;
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 五档行情字符串数据自动填充
        /// </summary>
        /// <param name="fiveInfo"></param>
        public void fillFiveOrderDataPic(string fiveInfo) {
            try {
                if (stock == null || string.IsNullOrEmpty(fiveInfo)) {
                    return;
                }
                string[] items = fiveInfo.Split('@');
                if (items.Length != 4 || items[1].Length != 2 || items[3] != stock.code) {
                    return;
                }
                if (items[1].Substring(0, 1) == "2") {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                } else {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                // The price passes through getMarketHideData and the quantity uses the same
                // default rule as fillFiveOrderData.
                textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(items[2]);
                if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                    textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "1", textBox_orderQuantity.Text, true, false));
                } else {
                    textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "2", textBox_orderQuantity.Text, true, false));
                }
            } catch (Exception err) {
                GlobalFunctions.logException(err);
            }
        }

        private void FormLoginPanel_button_Login_Click(object sender, EventArgs e) {
            // The label drawn as the login button reuses the hidden real button's handler.
            button_Login_Click(null, null);
        }

        private void textBox_direct_UserControlValueChanged(object sender, ZDTextBoxBack.TextChangeEventArgs e) {
            try {
                updateFollowPrice();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        private void zdButton_buy_Click(object sender, EventArgs e) {
            try {
                DoOrderBuy();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        private void zdButton_sale_Click(object sender, EventArgs e) {
            try {
                DoOrderSale();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Selects the whole code on entry so typing replaces it.
        /// </summary>
        private void zdTextBox_StockCNCode_Enter(object sender, EventArgs e)
        {
            try
            {
                if (zdTextBox_StockCNCode.Text.Length > 0)
                {
                    zdTextBox_StockCNCode.textBox.Select(0, zdTextBox_StockCNCode.Text.Length);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// On leaving, takes the popup's selected item as the code, then warns if that code is
        /// unknown: when newText is set and differs from oldText, or when newText is empty and
        /// oldText is set. newText records the text at this leave for the next comparison.
        /// </summary>
        private void zdTextBox_StockCNCode_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(zdTextBox_StockCNCode.Text))
                {
                    zdTextBox_StockCNCode.Text = zdTextBox_StockCNCode.textBox.getSelectedItemText();
                }
                if (!string.IsNullOrEmpty(newText))
                {
                    if (oldText != newText && GlobalValues.ContractDataDicStockCN != null && GlobalValues.ContractDataDicStockCN.Count > 0)
                    {
                        // FirstOrDefault on a dictionary yields a default pair whose Key is null
                        // when nothing matches, so IsNullOrEmpty detects an unknown code. This
                        // comparison is case-sensitive, unlike the Enter-key path.
                        if (string.IsNullOrEmpty(GlobalValues.ContractDataDicStockCN.FirstOrDefault(p => p.Key == zdTextBox_StockCNCode.Text).Key))
                        {
                            MessageBox.Show("输入的证券代码不正确！");
                            zdTextBox_StockCNCode.Focus();
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(oldText))
                {
                    if (GlobalValues.ContractDataDicStockCN != null && GlobalValues.ContractDataDicStockCN.Count > 0)
                    {
                        if (string.IsNullOrEmpty(GlobalValues.ContractDataDicStockCN.FirstOrDefault(p => p.Key == zdTextBox_StockCNCode.Text).Key))
                        {
                            MessageBox.Show("输入的证券代码不正确！");
                            zdTextBox_StockCNCode.Focus();
                        }
                    }
                }
                newText = zdTextBox_StockCNCode.Text;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Runs on every change to the code box: cuts the text at a full-width colon, looks the
        /// code up and, when it is a different instrument, makes it current, hands it to the price
        /// and quantity boxes and broadcasts it.
        /// </summary>
        private void zdTextBox_StockCNCode_UserControlValueChanged(object sender, BaseLib.Input.ZDTextBox.TextChangeEventArgs e)
        {
            try
            {
                string code = this.zdTextBox_StockCNCode.Text;
                // A colon at index 0 is not cut. Example: "600000：name" becomes "600000".
                if (code.IndexOf("：") > 0)
                {
                    code = code.Substring(0, code.IndexOf("："));
                }
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(code);
                if (stockInfo != null && stock != stockInfo)
                {
                    this.textBox_StockHK_Name.Text = stockInfo.name;
                    stock = stockInfo;
                    textBox_OrderPrice.stockInfo = stock;
                    textBox_orderQuantity.stockInfo = stock;
                    this.initDataByCode(stockInfo.code);
                }
                else if (stockInfo != null)
                {
                    this.textBox_StockHK_Name.Text = stockInfo.name;
                }
                else
                {
                    this.textBox_StockHK_Name.Text = string.Empty;
                }

                // The cut code is written back, and oldText keeps it for the Leave and Enter
                // checks.
                zdTextBox_StockCNCode.Text = code;
                oldText = zdTextBox_StockCNCode.Text;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Enter walks the same focus order as Tab, except that the code box moves on only when its
        /// code is known or isLeaveFlag is false, and Enter on a filled password submits the login.
        /// </summary>
        private void FormTradeStockCNOld_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (checkBox_quick_order_stockCN.Focused)
                    {
                        comboBox_exchange.Focus();
                    }
                    else if (comboBox_exchange.Focused)
                    {
                        zdTextBox_StockCNCode.Focus();
                    }
                    else if (zdTextBox_StockCNCode.ContainsFocus)
                    {
                        // An empty oldText moves straight to the direction box.
                        if (string.IsNullOrEmpty(oldText))
                        {
                            textBox_direct.Focus();
                        }
                        else if (!string.IsNullOrEmpty(newText))
                        {
                            // Unchanged text moves on; a changed code that is not a known key,
                            // compared case-insensitively, moves on only when isLeaveFlag is
                            // false.
                            if (oldText == newText)
                            {
                                textBox_direct.Focus();
                            }
                            else if (string.IsNullOrEmpty(GlobalValues.ContractDataDicStockCN.FirstOrDefault(p => p.Key.ToLower() == oldText.ToLower()).Key))
                            {
                                if (!GlobalValues.isLeaveFlag)
                                {
                                    textBox_direct.Focus();
                                }
                            }
                            else
                            {
                                textBox_direct.Focus();
                            }
                        }
                        else
                        {
                            // Without newText, focus moves when isLeaveFlag is false, and also
                            // when oldText is a known code.
                            if (!GlobalValues.isLeaveFlag)
                            {
                                textBox_direct.Focus();
                            }
                            if (!string.IsNullOrEmpty(oldText))
                            {
                                if (string.IsNullOrEmpty(GlobalValues.ContractDataDicStockCN.FirstOrDefault(p => p.Key.ToLower() == oldText.ToLower()).Key))
                                {
                                    return;
                                }
                                else
                                {
                                    textBox_direct.Focus();
                                }
                            }
                        }
                    }
                    else if (textBox_direct.Focused)
                    {
                        comboBox_OrderType_StockCN_Buy.Focus();
                    }
                    else if (comboBox_OrderType_StockCN_Buy.Focused)
                    {
                        textBox_OrderPrice.Focus();
                    }
                    else if (textBox_OrderPrice.Focused)
                    {
                        textBox_orderQuantity.Focus();
                    }
                    else if (textBox_orderQuantity.Focused)
                    {
                        if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            zdButton_buy.Focus();
                        }
                        else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                        {
                            zdButton_sale.Focus();
                        }
                    }
                    else if (zdButton_buy.Focused)
                    {
                        if (e.KeyCode == Keys.Return)
                        {
                            DoOrderBuy();
                            checkBox_quick_order_stockCN.Focus();
                        }
                        else
                        {
                            comboBox_exchange.Focus();
                        }
                    }
                    else if (zdButton_sale.Focused)
                    {
                        if (e.KeyCode == Keys.Return)
                        {
                            DoOrderSale();
                            checkBox_quick_order_stockCN.Focus();
                        }
                        else
                        {
                            comboBox_exchange.Focus();
                        }
                    }
                    else if (cmb_userId.Focused)
                    {
                        // A pending clickFlag swallows this Enter once instead of moving to the
                        // password box.
                        if (clickFlag)
                        {
                            clickFlag = false;
                        }
                        else
                        {
                            textBox_pwd.Focus();
                        }
                    }
                    else if (textBox_pwd.Focused)
                    {
                        // A typed password submits the login from the keyboard; an empty one moves
                        // to the save-user box.
                        if (!string.IsNullOrEmpty(textBox_pwd.Text))
                        {
                            button_Login_Click(null, null);
                        }
                        else
                        {
                            checkBox_SaveUser.Focus();
                        }
                    }
                    else if (checkBox_SaveUser.Focused)
                    {
                        if (checkBox_SavePwd.Visible)
                        {
                            checkBox_SavePwd.Focus();
                        }
                        else
                        {
                            button_Login.Focus();
                        }
                    }
                    else if (checkBox_SavePwd.Focused)
                    {
                        button_Login.Focus();
                    }
                    else if (button_Login.Focused)
                    {
                        cmb_userId.Focus();
                    }
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Non-first order types clear the price; the first type takes the raw quote, the sale
        /// price for a buy and the buy price otherwise, without getMarketHideData. Both paths
        /// refresh the max-quantity labels.
        /// </summary>
        private void comboBox_OrderType_StockCN_Buy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.comboBox_OrderType_StockCN_Buy.SelectedIndex != 0)
                {
                    textBox_OrderPrice.Text = "";
                }
                else if (stock != null)
                {
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        this.textBox_OrderPrice.Text = stock.salePrice;
                    }
                    else
                    {
                        this.textBox_OrderPrice.Text = stock.buyPrice;
                    }
                }
                updateMaxOrderQuantity();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_orderQuantity_Enter(object sender, EventArgs e)
        {
            try
            {
                // Commas are removed while editing so the typed number stays plain; Leave formats
                // it again.
                textBox_orderQuantity.Text = this.textBox_orderQuantity.Text.Replace(",", "");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_orderQuantity_Leave(object sender, EventArgs e)
        {
            try
            {
                this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(this.textBox_orderQuantity.Text);
                // When the formatted text has no comma the helper label next to the box is
                // cleared.
                if (this.textBox_orderQuantity.Text.IndexOf(",") < 0)
                {
                    label_orderQty.Text = "";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_orderQuantity_UserControlValueChanged(object sender, ZDTextBoxBack.TextChangeEventArgs e)
        {
            try
            {
                // While more than three digits without commas are typed, the label shows the
                // formatted value as a reading aid; otherwise it is blank. Example: typing "12345"
                // shows getTextFomatting("12345").
                if (this.textBox_orderQuantity.Text.IndexOf(",") < 0)
                {
                    if (this.textBox_orderQuantity.Focused && this.textBox_orderQuantity.Text.Length > 3)
                    {
                        label_orderQty.Text = GlobalFunctions.getTextFomatting(this.textBox_orderQuantity.Text);
                    }
                    else
                    {
                        label_orderQty.Text = "";
                    }
                }
                else
                {
                    label_orderQty.Text = "";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Forwards a switch-menu click as Common_SwitchSynchroForm with the menu as payload;
        /// without a subscriber nothing happens.
        /// </summary>
        private void switchMenu1_MenuItemClick(object sender, BaseLib.InfoEvent e) {
            if (InfoHandler == null) {
                return;
            }
            InfoData infoData = new InfoData();
            infoData.Info = sender;
            infoData.InfoType = InfoType.Common_SwitchSynchroForm;
            this.InfoHandler(this, new InfoEvent(infoData));
        }

       
        /// <summary>
        /// Steps the multiplier with the shared helper using step 1; stockInfo is cleared first so
        /// no instrument is attached to the multiplier box.
        /// </summary>
        private void numericUpDown_quickorder_rate_NumericUpDownValueChanged(object sender, EventArgs e) {
            try {
                GlobalFunctions.logOperation("沪深股票交易窗体老版下单量倍数上下变动操作");
                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;
                if (numericUpDown != null) {
                    ZDTextBoxBack tb = this.textBox_quickorder_rate;
                    tb.stockInfo = null;
                    GlobalFunctions.NumericUpDownValueChangedNumber(tb, numericUpDown, 1, false);
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_quickorder_rate_Leave(object sender, EventArgs e) {
            try {
                ZDTextBoxBack tb = this.textBox_quickorder_rate;
                // A multiplier that parses to 0 is reset to 1 when focus leaves the box.
                if (GlobalFunctions.PaseInt(tb.Text) == 0) {
                    tb.Text = "1";
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel_trade;
        private System.Windows.Forms.TableLayoutPanel FormTradeTable_TradeFutures_Buy;
        private System.Windows.Forms.Label label_Code;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.Label label_direct;
        private System.Windows.Forms.Label label_orderType_price;
        private System.Windows.Forms.Label label_orderPrice;
        private System.Windows.Forms.Panel panel_OrderQuantity;
        private System.Windows.Forms.Panel panel_OrderPrice;
        private System.Windows.Forms.Label label_orderQuantity;
        private System.Windows.Forms.CheckBox checkBox_FollowPrice;
        private System.Windows.Forms.Panel panel_trade_btn;
        private System.Windows.Forms.Panel panel_buttonSale;
        private System.Windows.Forms.Label label_salePrice;
        private System.Windows.Forms.Label label_lineSale;
        private System.Windows.Forms.Label label_sale;
        private System.Windows.Forms.Panel panel_buttonBuy;
        private System.Windows.Forms.Label label_buyPrice;
        private System.Windows.Forms.Label label_lineBuy;
        private System.Windows.Forms.Label label_buy;
        private System.Windows.Forms.Label label_exchange;
        private System.Windows.Forms.CheckBox checkBox_quick_order_stockCN;
        private System.Windows.Forms.Panel panel_quickorder;
        private System.Windows.Forms.TableLayoutPanel FormLoginTable;
        private System.Windows.Forms.Label label_userId;
        private System.Windows.Forms.Label label_userPwd;
        private System.Windows.Forms.CheckBox checkBox_SaveUser;
        private System.Windows.Forms.Button button_Login;
        private System.Windows.Forms.Label label_Msg;
        private System.Windows.Forms.LinkLabel lbl_Exit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBox_SavePwd;
        private System.Windows.Forms.LinkLabel lbl_historyClear;
        private ZDTextBoxBack textBox_pwd;
        private ZDComboBoxBack cmb_userId;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel_login;
        private System.Windows.Forms.Label FormLoginPanel_button_Login;
        private ZDComboBoxBack comboBox_exchange;
        private ZDComboBoxBack comboBox_commondity;
        private ZDTextBoxBack textBox_direct;
        private ZDComboBoxBack comboBox_OrderType_StockCN_Buy;
        private ZDTextBoxBack textBox_OrderPrice;
        private ZDNumericUpDown numericUpDown_OrderPrice;
        private ZDTextBoxBack textBox_orderQuantity;
        private ZDNumericUpDown numericUpDown_orderQuantity;
        private System.Windows.Forms.Panel panel_buy;
        private ZDButton zdButton_buy;
        private System.Windows.Forms.Panel panel_Sale;
        private ZDButton zdButton_sale;
        private System.Windows.Forms.Label textBox_StockHK_Name;
        private BaseLib.Input.ZDTextBox zdTextBox_StockCNCode;
        private System.Windows.Forms.Label label_orderQty;
        private SwitchMenu switchMenu1;
        private System.Windows.Forms.Panel panel_quickorder_num;
        private System.Windows.Forms.Panel panel_quickorder_rate;
        private ZDNumericUpDown numericUpDown_quickorder_rate;
        private ZDTextBoxBack textBox_quickorder_rate;
        private System.Windows.Forms.Label lbl_Multiple;
        private System.Windows.Forms.Label lbl_BuyMaxVol;
        private System.Windows.Forms.Label lbl_SaleMaxVol;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            // Owned components are disposed only on explicit disposal; the base class then
            // releases the form itself.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the login table and the order panel on one form, with the switch menu docked
        /// left. KeyPreview is on, so the form's KeyDown sees Enter before child controls. The red
        /// and green panel buttons with their labels, the commodity combo and the save-password box
        /// all start hidden, so the two ZDButton controls are the visible order buttons.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTradeStockCNOld));
            this.panel_trade = new System.Windows.Forms.Panel();
            this.lbl_Exit = new System.Windows.Forms.LinkLabel();
            this.panel_quickorder = new System.Windows.Forms.Panel();
            this.panel_quickorder_num = new System.Windows.Forms.Panel();
            this.panel_quickorder_rate = new System.Windows.Forms.Panel();
            this.numericUpDown_quickorder_rate = new ZDNumericUpDown();
            this.textBox_quickorder_rate = new ZDTextBoxBack();
            this.lbl_Multiple = new System.Windows.Forms.Label();
            this.checkBox_quick_order_stockCN = new System.Windows.Forms.CheckBox();
            this.FormTradeTable_TradeFutures_Buy = new System.Windows.Forms.TableLayoutPanel();
            this.label_Code = new System.Windows.Forms.Label();
            this.label_Name = new System.Windows.Forms.Label();
            this.label_direct = new System.Windows.Forms.Label();
            this.label_orderType_price = new System.Windows.Forms.Label();
            this.label_orderPrice = new System.Windows.Forms.Label();
            this.panel_OrderQuantity = new System.Windows.Forms.Panel();
            this.numericUpDown_orderQuantity = new ZDNumericUpDown();
            this.textBox_orderQuantity = new ZDTextBoxBack();
            this.panel_OrderPrice = new System.Windows.Forms.Panel();
            this.numericUpDown_OrderPrice = new ZDNumericUpDown();
            this.textBox_OrderPrice = new ZDTextBoxBack();
            this.label_orderQuantity = new System.Windows.Forms.Label();
            this.checkBox_FollowPrice = new System.Windows.Forms.CheckBox();
            this.panel_trade_btn = new System.Windows.Forms.Panel();
            this.zdButton_sale = new ZDButton();
            this.zdButton_buy = new ZDButton();
            this.lbl_SaleMaxVol = new System.Windows.Forms.Label();
            this.lbl_BuyMaxVol = new System.Windows.Forms.Label();
            this.panel_Sale = new System.Windows.Forms.Panel();
            this.panel_buy = new System.Windows.Forms.Panel();
            this.panel_buttonSale = new System.Windows.Forms.Panel();
            this.label_salePrice = new System.Windows.Forms.Label();
            this.label_lineSale = new System.Windows.Forms.Label();
            this.label_sale = new System.Windows.Forms.Label();
            this.panel_buttonBuy = new System.Windows.Forms.Panel();
            this.label_buyPrice = new System.Windows.Forms.Label();
            this.label_lineBuy = new System.Windows.Forms.Label();
            this.label_buy = new System.Windows.Forms.Label();
            this.label_exchange = new System.Windows.Forms.Label();
            this.comboBox_exchange = new ZDComboBoxBack();
            this.textBox_direct = new ZDTextBoxBack();
            this.comboBox_OrderType_StockCN_Buy = new ZDComboBoxBack();
            this.comboBox_commondity = new ZDComboBoxBack();
            this.textBox_StockHK_Name = new System.Windows.Forms.Label();
            this.zdTextBox_StockCNCode = new BaseLib.Input.ZDTextBox();
            this.label_orderQty = new System.Windows.Forms.Label();
            this.FormLoginTable = new System.Windows.Forms.TableLayoutPanel();
            this.checkBox_SavePwd = new System.Windows.Forms.CheckBox();
            this.label_userId = new System.Windows.Forms.Label();
            this.label_userPwd = new System.Windows.Forms.Label();
            this.label_Msg = new System.Windows.Forms.Label();
            this.checkBox_SaveUser = new System.Windows.Forms.CheckBox();
            this.lbl_historyClear = new System.Windows.Forms.LinkLabel();
            this.textBox_pwd = new ZDTextBoxBack();
            this.cmb_userId = new ZDComboBoxBack();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel_login = new System.Windows.Forms.Panel();
            this.FormLoginPanel_button_Login = new System.Windows.Forms.Label();
            this.button_Login = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.switchMenu1 = new SwitchMenu();
            this.panel_trade.SuspendLayout();
            this.panel_quickorder.SuspendLayout();
            this.panel_quickorder_num.SuspendLayout();
            this.panel_quickorder_rate.SuspendLayout();
            this.FormTradeTable_TradeFutures_Buy.SuspendLayout();
            this.panel_OrderQuantity.SuspendLayout();
            this.panel_OrderPrice.SuspendLayout();
            this.panel_trade_btn.SuspendLayout();
            this.panel_buttonSale.SuspendLayout();
            this.panel_buttonBuy.SuspendLayout();
            this.FormLoginTable.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel_login.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_trade
            // 
            this.panel_trade.Controls.Add(this.lbl_Exit);
            this.panel_trade.Controls.Add(this.panel_quickorder);
            this.panel_trade.Controls.Add(this.FormTradeTable_TradeFutures_Buy);
            this.panel_trade.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_trade.Location = new System.Drawing.Point(82, 0);
            this.panel_trade.Name = "panel_trade";
            this.panel_trade.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.panel_trade.Size = new System.Drawing.Size(1058, 72);
            this.panel_trade.TabIndex = 3;
            // 
            // lbl_Exit
            // 
            this.lbl_Exit.AutoSize = true;
            this.lbl_Exit.LinkColor = System.Drawing.Color.Red;
            this.lbl_Exit.Location = new System.Drawing.Point(2, 4);
            this.lbl_Exit.Name = "lbl_Exit";
            this.lbl_Exit.Size = new System.Drawing.Size(53, 12);
            this.lbl_Exit.TabIndex = 14;
            this.lbl_Exit.TabStop = true;
            this.lbl_Exit.Text = "退出交易";
            this.lbl_Exit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_Exit_MouseClick);
            // 
            // panel_quickorder
            // 
            this.panel_quickorder.Controls.Add(this.panel_quickorder_num);
            this.panel_quickorder.Controls.Add(this.checkBox_quick_order_stockCN);
            this.panel_quickorder.Location = new System.Drawing.Point(0, 23);
            this.panel_quickorder.Name = "panel_quickorder";
            this.panel_quickorder.Size = new System.Drawing.Size(82, 42);
            this.panel_quickorder.TabIndex = 13;
            // 
            // panel_quickorder_num
            // 
            this.panel_quickorder_num.Controls.Add(this.panel_quickorder_rate);
            this.panel_quickorder_num.Controls.Add(this.lbl_Multiple);
            this.panel_quickorder_num.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_quickorder_num.Location = new System.Drawing.Point(0, 16);
            this.panel_quickorder_num.Name = "panel_quickorder_num";
            this.panel_quickorder_num.Size = new System.Drawing.Size(82, 26);
            this.panel_quickorder_num.TabIndex = 57;
            // 
            // panel_quickorder_rate
            // 
            this.panel_quickorder_rate.Controls.Add(this.numericUpDown_quickorder_rate);
            this.panel_quickorder_rate.Controls.Add(this.textBox_quickorder_rate);
            this.panel_quickorder_rate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_quickorder_rate.Location = new System.Drawing.Point(31, 0);
            this.panel_quickorder_rate.Margin = new System.Windows.Forms.Padding(0);
            this.panel_quickorder_rate.Name = "panel_quickorder_rate";
            this.panel_quickorder_rate.Size = new System.Drawing.Size(51, 26);
            this.panel_quickorder_rate.TabIndex = 59;
            // 
            // numericUpDown_quickorder_rate
            // 
            this.numericUpDown_quickorder_rate.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_quickorder_rate.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_quickorder_rate.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_quickorder_rate.Location = new System.Drawing.Point(27, 1);
            this.numericUpDown_quickorder_rate.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_quickorder_rate.Name = "numericUpDown_quickorder_rate";
            this.numericUpDown_quickorder_rate.ReadOnly = false;
            this.numericUpDown_quickorder_rate.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_quickorder_rate.TabIndex = 21;
            this.numericUpDown_quickorder_rate.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDown_quickorder_rate.NumericUpDownValueChanged += new ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_quickorder_rate_NumericUpDownValueChanged);
            // 
            // textBox_quickorder_rate
            // 
            this.textBox_quickorder_rate.BackColor = System.Drawing.Color.Black;
            this.textBox_quickorder_rate.BorderColor = System.Drawing.Color.Silver;
            this.textBox_quickorder_rate.CanFuShu = false;
            this.textBox_quickorder_rate.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox_quickorder_rate.IsIntData = true;
            this.textBox_quickorder_rate.Location = new System.Drawing.Point(0, 1);
            this.textBox_quickorder_rate.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_quickorder_rate.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBox_quickorder_rate.MouseWheelChangeValue = true;
            this.textBox_quickorder_rate.MultiLine = false;
            this.textBox_quickorder_rate.Name = "textBox_quickorder_rate";
            this.textBox_quickorder_rate.needSelectAll = true;
            this.textBox_quickorder_rate.PassworChar = '\0';
            this.textBox_quickorder_rate.ReadOnly = false;
            this.textBox_quickorder_rate.Size = new System.Drawing.Size(27, 22);
            this.textBox_quickorder_rate.stockInfo = null;
            this.textBox_quickorder_rate.TabIndex = 22;
            this.textBox_quickorder_rate.Leave += new System.EventHandler(this.textBox_quickorder_rate_Leave);
            // 
            // lbl_Multiple
            // 
            this.lbl_Multiple.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Multiple.Location = new System.Drawing.Point(0, 0);
            this.lbl_Multiple.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Multiple.Name = "lbl_Multiple";
            this.lbl_Multiple.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lbl_Multiple.Size = new System.Drawing.Size(31, 26);
            this.lbl_Multiple.TabIndex = 45;
            this.lbl_Multiple.Text = "倍数";
            this.lbl_Multiple.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBox_quick_order_stockCN
            // 
            this.checkBox_quick_order_stockCN.AutoSize = true;
            this.checkBox_quick_order_stockCN.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox_quick_order_stockCN.Location = new System.Drawing.Point(0, 0);
            this.checkBox_quick_order_stockCN.Name = "checkBox_quick_order_stockCN";
            this.checkBox_quick_order_stockCN.Size = new System.Drawing.Size(82, 16);
            this.checkBox_quick_order_stockCN.TabIndex = 44;
            this.checkBox_quick_order_stockCN.Text = "快速下单";
            this.checkBox_quick_order_stockCN.UseVisualStyleBackColor = true;
            this.checkBox_quick_order_stockCN.Click += new System.EventHandler(this.checkBox_quick_order_stockCN_Click);
            // 
            // FormTradeTable_TradeFutures_Buy
            // 
            this.FormTradeTable_TradeFutures_Buy.BackColor = System.Drawing.Color.Transparent;
            this.FormTradeTable_TradeFutures_Buy.ColumnCount = 8;
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_Code, 1, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_Name, 2, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_direct, 3, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderType_price, 4, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderPrice, 5, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_OrderQuantity, 6, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_OrderPrice, 5, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderQuantity, 6, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.checkBox_FollowPrice, 5, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_trade_btn, 7, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_exchange, 0, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_exchange, 0, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.textBox_direct, 3, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_OrderType_StockCN_Buy, 4, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_commondity, 2, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.textBox_StockHK_Name, 1, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.zdTextBox_StockCNCode, 1, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderQty, 6, 2);
            this.FormTradeTable_TradeFutures_Buy.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.FormTradeTable_TradeFutures_Buy.Location = new System.Drawing.Point(82, 0);
            this.FormTradeTable_TradeFutures_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.FormTradeTable_TradeFutures_Buy.Name = "FormTradeTable_TradeFutures_Buy";
            this.FormTradeTable_TradeFutures_Buy.RowCount = 4;
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.FormTradeTable_TradeFutures_Buy.Size = new System.Drawing.Size(1055, 69);
            this.FormTradeTable_TradeFutures_Buy.TabIndex = 9;
            // 
            // label_Code
            // 
            this.label_Code.AutoSize = true;
            this.label_Code.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Code.Location = new System.Drawing.Point(60, 0);
            this.label_Code.Margin = new System.Windows.Forms.Padding(0);
            this.label_Code.Name = "label_Code";
            this.label_Code.Size = new System.Drawing.Size(53, 24);
            this.label_Code.TabIndex = 45;
            this.label_Code.Text = "证券代码";
            this.label_Code.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Name.Location = new System.Drawing.Point(183, 0);
            this.label_Name.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(53, 24);
            this.label_Name.TabIndex = 14;
            this.label_Name.Text = "证券名称";
            this.label_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_direct
            // 
            this.label_direct.AutoSize = true;
            this.label_direct.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_direct.Location = new System.Drawing.Point(280, 0);
            this.label_direct.Margin = new System.Windows.Forms.Padding(0);
            this.label_direct.Name = "label_direct";
            this.label_direct.Size = new System.Drawing.Size(35, 24);
            this.label_direct.TabIndex = 46;
            this.label_direct.Text = "买/卖";
            this.label_direct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_orderType_price
            // 
            this.label_orderType_price.AutoSize = true;
            this.label_orderType_price.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_orderType_price.Location = new System.Drawing.Point(320, 0);
            this.label_orderType_price.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderType_price.Name = "label_orderType_price";
            this.label_orderType_price.Size = new System.Drawing.Size(53, 24);
            this.label_orderType_price.TabIndex = 47;
            this.label_orderType_price.Text = "报价方式";
            this.label_orderType_price.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_orderPrice
            // 
            this.label_orderPrice.AutoSize = true;
            this.label_orderPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_orderPrice.Location = new System.Drawing.Point(400, 0);
            this.label_orderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderPrice.Name = "label_orderPrice";
            this.label_orderPrice.Size = new System.Drawing.Size(53, 24);
            this.label_orderPrice.TabIndex = 48;
            this.label_orderPrice.Text = "委托价格";
            this.label_orderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_OrderQuantity
            // 
            this.panel_OrderQuantity.Controls.Add(this.numericUpDown_orderQuantity);
            this.panel_OrderQuantity.Controls.Add(this.textBox_orderQuantity);
            this.panel_OrderQuantity.Location = new System.Drawing.Point(485, 24);
            this.panel_OrderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.panel_OrderQuantity.Name = "panel_OrderQuantity";
            this.panel_OrderQuantity.Size = new System.Drawing.Size(95, 22);
            this.panel_OrderQuantity.TabIndex = 58;
            // 
            // numericUpDown_orderQuantity
            // 
            this.numericUpDown_orderQuantity.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_orderQuantity.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_orderQuantity.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDown_orderQuantity.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_orderQuantity.Location = new System.Drawing.Point(80, 0);
            this.numericUpDown_orderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_orderQuantity.Name = "numericUpDown_orderQuantity";
            this.numericUpDown_orderQuantity.ReadOnly = false;
            this.numericUpDown_orderQuantity.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_orderQuantity.TabIndex = 33;
            this.numericUpDown_orderQuantity.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDown_orderQuantity.NumericUpDownValueChanged += new ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_orderQuantity_ValueChanged);
            // 
            // textBox_orderQuantity
            // 
            this.textBox_orderQuantity.BackColor = System.Drawing.Color.Black;
            this.textBox_orderQuantity.BorderColor = System.Drawing.Color.Silver;
            this.textBox_orderQuantity.CanFuShu = false;
            this.textBox_orderQuantity.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_orderQuantity.IsIntData = true;
            this.textBox_orderQuantity.Location = new System.Drawing.Point(0, 0);
            this.textBox_orderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_orderQuantity.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBox_orderQuantity.MouseWheelChangeValue = false;
            this.textBox_orderQuantity.MultiLine = false;
            this.textBox_orderQuantity.Name = "textBox_orderQuantity";
            this.textBox_orderQuantity.needSelectAll = true;
            this.textBox_orderQuantity.PassworChar = '\0';
            this.textBox_orderQuantity.ReadOnly = false;
            this.textBox_orderQuantity.Size = new System.Drawing.Size(80, 22);
            this.textBox_orderQuantity.stockInfo = null;
            this.textBox_orderQuantity.TabIndex = 32;
            this.textBox_orderQuantity.UserControlValueChanged += new ZDTextBoxBack.TextBoxChangedHandle(this.textBox_orderQuantity_UserControlValueChanged);
            this.textBox_orderQuantity.Enter += new System.EventHandler(this.textBox_orderQuantity_Enter);
            this.textBox_orderQuantity.Leave += new System.EventHandler(this.textBox_orderQuantity_Leave);
            // 
            // panel_OrderPrice
            // 
            this.panel_OrderPrice.Controls.Add(this.numericUpDown_OrderPrice);
            this.panel_OrderPrice.Controls.Add(this.textBox_OrderPrice);
            this.panel_OrderPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_OrderPrice.Location = new System.Drawing.Point(400, 24);
            this.panel_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.panel_OrderPrice.Name = "panel_OrderPrice";
            this.panel_OrderPrice.Size = new System.Drawing.Size(85, 22);
            this.panel_OrderPrice.TabIndex = 30;
            // 
            // numericUpDown_OrderPrice
            // 
            this.numericUpDown_OrderPrice.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_OrderPrice.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_OrderPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDown_OrderPrice.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_OrderPrice.Location = new System.Drawing.Point(68, 0);
            this.numericUpDown_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_OrderPrice.Name = "numericUpDown_OrderPrice";
            this.numericUpDown_OrderPrice.ReadOnly = false;
            this.numericUpDown_OrderPrice.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_OrderPrice.TabIndex = 33;
            this.numericUpDown_OrderPrice.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDown_OrderPrice.NumericUpDownValueChanged += new ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_OrderPrice_ValueChanged);
            // 
            // textBox_OrderPrice
            // 
            this.textBox_OrderPrice.BackColor = System.Drawing.Color.Black;
            this.textBox_OrderPrice.BorderColor = System.Drawing.Color.Silver;
            this.textBox_OrderPrice.CanFuShu = false;
            this.textBox_OrderPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_OrderPrice.IsIntData = true;
            this.textBox_OrderPrice.Location = new System.Drawing.Point(0, 0);
            this.textBox_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_OrderPrice.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBox_OrderPrice.MouseWheelChangeValue = false;
            this.textBox_OrderPrice.MultiLine = false;
            this.textBox_OrderPrice.Name = "textBox_OrderPrice";
            this.textBox_OrderPrice.needSelectAll = false;
            this.textBox_OrderPrice.PassworChar = '\0';
            this.textBox_OrderPrice.ReadOnly = false;
            this.textBox_OrderPrice.Size = new System.Drawing.Size(68, 22);
            this.textBox_OrderPrice.stockInfo = null;
            this.textBox_OrderPrice.TabIndex = 32;
            // 
            // label_orderQuantity
            // 
            this.label_orderQuantity.AutoSize = true;
            this.label_orderQuantity.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_orderQuantity.Location = new System.Drawing.Point(485, 0);
            this.label_orderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderQuantity.Name = "label_orderQuantity";
            this.label_orderQuantity.Size = new System.Drawing.Size(53, 24);
            this.label_orderQuantity.TabIndex = 49;
            this.label_orderQuantity.Text = "委托数量";
            this.label_orderQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_FollowPrice
            // 
            this.checkBox_FollowPrice.AutoSize = true;
            this.checkBox_FollowPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBox_FollowPrice.Location = new System.Drawing.Point(400, 46);
            this.checkBox_FollowPrice.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_FollowPrice.Name = "checkBox_FollowPrice";
            this.checkBox_FollowPrice.Size = new System.Drawing.Size(48, 24);
            this.checkBox_FollowPrice.TabIndex = 38;
            this.checkBox_FollowPrice.Text = "跟价";
            this.checkBox_FollowPrice.UseVisualStyleBackColor = true;
            this.checkBox_FollowPrice.CheckedChanged += new System.EventHandler(this.checkBox_FollowPrice_CheckedChanged);
            // 
            // panel_trade_btn
            // 
            this.panel_trade_btn.Controls.Add(this.zdButton_sale);
            this.panel_trade_btn.Controls.Add(this.zdButton_buy);
            this.panel_trade_btn.Controls.Add(this.lbl_SaleMaxVol);
            this.panel_trade_btn.Controls.Add(this.lbl_BuyMaxVol);
            this.panel_trade_btn.Controls.Add(this.panel_Sale);
            this.panel_trade_btn.Controls.Add(this.panel_buy);
            this.panel_trade_btn.Controls.Add(this.panel_buttonSale);
            this.panel_trade_btn.Controls.Add(this.panel_buttonBuy);
            this.panel_trade_btn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_trade_btn.Location = new System.Drawing.Point(580, 0);
            this.panel_trade_btn.Margin = new System.Windows.Forms.Padding(0);
            this.panel_trade_btn.Name = "panel_trade_btn";
            this.FormTradeTable_TradeFutures_Buy.SetRowSpan(this.panel_trade_btn, 4);
            this.panel_trade_btn.Size = new System.Drawing.Size(505, 72);
            this.panel_trade_btn.TabIndex = 61;
            // 
            // zdButton_sale
            // 
            this.zdButton_sale.alpha = 240;
            this.zdButton_sale.arc = 6;
            this.zdButton_sale.BorderColor = System.Drawing.Color.FromArgb(240, 192, 192, 192);
            this.zdButton_sale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_sale.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.zdButton_sale.Location = new System.Drawing.Point(105, 2);
            this.zdButton_sale.Name = "zdButton_sale";
            this.zdButton_sale.needDrawXuXian = false;
            this.zdButton_sale.Size = new System.Drawing.Size(86, 50);
            this.zdButton_sale.TabIndex = 0;
            this.zdButton_sale.Tag = "sale";
            this.zdButton_sale.Text = "卖(S)";
            this.zdButton_sale.UseVisualStyleBackColor = true;
            this.zdButton_sale.Click += new System.EventHandler(this.zdButton_sale_Click);
            // 
            // zdButton_buy
            // 
            this.zdButton_buy.alpha = 240;
            this.zdButton_buy.arc = 6;
            this.zdButton_buy.BorderColor = System.Drawing.Color.FromArgb(240, 192, 192, 192);
            this.zdButton_buy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_buy.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.zdButton_buy.Location = new System.Drawing.Point(11, 2);
            this.zdButton_buy.Name = "zdButton_buy";
            this.zdButton_buy.needDrawXuXian = false;
            this.zdButton_buy.Size = new System.Drawing.Size(86, 50);
            this.zdButton_buy.TabIndex = 0;
            this.zdButton_buy.Tag = "buy";
            this.zdButton_buy.Text = "买(B)";
            this.zdButton_buy.UseVisualStyleBackColor = true;
            this.zdButton_buy.Click += new System.EventHandler(this.zdButton_buy_Click);
            // 
            // lbl_SaleMaxVol
            // 
            this.lbl_SaleMaxVol.Location = new System.Drawing.Point(107, 55);
            this.lbl_SaleMaxVol.Name = "lbl_SaleMaxVol";
            this.lbl_SaleMaxVol.Size = new System.Drawing.Size(91, 12);
            this.lbl_SaleMaxVol.TabIndex = 27;
            this.lbl_SaleMaxVol.Text = "label3";
            this.lbl_SaleMaxVol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_BuyMaxVol
            // 
            this.lbl_BuyMaxVol.Location = new System.Drawing.Point(9, 55);
            this.lbl_BuyMaxVol.Name = "lbl_BuyMaxVol";
            this.lbl_BuyMaxVol.Size = new System.Drawing.Size(94, 12);
            this.lbl_BuyMaxVol.TabIndex = 26;
            this.lbl_BuyMaxVol.Text = "label2";
            this.lbl_BuyMaxVol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_Sale
            // 
            this.panel_Sale.BackColor = System.Drawing.Color.Transparent;
            this.panel_Sale.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_Sale.Location = new System.Drawing.Point(204, 10);
            this.panel_Sale.Name = "panel_Sale";
            this.panel_Sale.Padding = new System.Windows.Forms.Padding(2);
            this.panel_Sale.Size = new System.Drawing.Size(90, 54);
            this.panel_Sale.TabIndex = 25;
            // 
            // panel_buy
            // 
            this.panel_buy.BackColor = System.Drawing.Color.Transparent;
            this.panel_buy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_buy.Location = new System.Drawing.Point(216, 5);
            this.panel_buy.Name = "panel_buy";
            this.panel_buy.Padding = new System.Windows.Forms.Padding(2);
            this.panel_buy.Size = new System.Drawing.Size(90, 54);
            this.panel_buy.TabIndex = 24;
            // 
            // panel_buttonSale
            // 
            this.panel_buttonSale.BackColor = System.Drawing.Color.Green;
            this.panel_buttonSale.Controls.Add(this.label_salePrice);
            this.panel_buttonSale.Controls.Add(this.label_lineSale);
            this.panel_buttonSale.Controls.Add(this.label_sale);
            this.panel_buttonSale.Location = new System.Drawing.Point(401, 6);
            this.panel_buttonSale.Margin = new System.Windows.Forms.Padding(0);
            this.panel_buttonSale.Name = "panel_buttonSale";
            this.panel_buttonSale.Size = new System.Drawing.Size(84, 54);
            this.panel_buttonSale.TabIndex = 1;
            this.panel_buttonSale.Tag = "9999";
            this.panel_buttonSale.Visible = false;
            this.panel_buttonSale.Enter += new System.EventHandler(this.panel_buttonSale_Enter);
            this.panel_buttonSale.Leave += new System.EventHandler(this.panel_buttonSale_Leave);
            this.panel_buttonSale.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_buttonSale_MouseUp);
            // 
            // label_salePrice
            // 
            this.label_salePrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label_salePrice.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label_salePrice.Location = new System.Drawing.Point(4, 29);
            this.label_salePrice.Margin = new System.Windows.Forms.Padding(0);
            this.label_salePrice.Name = "label_salePrice";
            this.label_salePrice.Size = new System.Drawing.Size(77, 24);
            this.label_salePrice.TabIndex = 2;
            this.label_salePrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_salePrice.Visible = false;
            this.label_salePrice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_salePrice_MouseUp);
            // 
            // label_lineSale
            // 
            this.label_lineSale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_lineSale.Location = new System.Drawing.Point(0, 27);
            this.label_lineSale.Margin = new System.Windows.Forms.Padding(0);
            this.label_lineSale.Name = "label_lineSale";
            this.label_lineSale.Size = new System.Drawing.Size(84, 2);
            this.label_lineSale.TabIndex = 1;
            this.label_lineSale.Visible = false;
            this.label_lineSale.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_lineSale_MouseUp);
            // 
            // label_sale
            // 
            this.label_sale.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label_sale.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label_sale.Location = new System.Drawing.Point(3, 15);
            this.label_sale.Margin = new System.Windows.Forms.Padding(0);
            this.label_sale.Name = "label_sale";
            this.label_sale.Size = new System.Drawing.Size(79, 25);
            this.label_sale.TabIndex = 0;
            this.label_sale.Text = "卖出(S)";
            this.label_sale.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_sale.Visible = false;
            this.label_sale.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_sale_MouseUp);
            // 
            // panel_buttonBuy
            // 
            this.panel_buttonBuy.BackColor = System.Drawing.Color.Red;
            this.panel_buttonBuy.Controls.Add(this.label_buyPrice);
            this.panel_buttonBuy.Controls.Add(this.label_lineBuy);
            this.panel_buttonBuy.Controls.Add(this.label_buy);
            this.panel_buttonBuy.Location = new System.Drawing.Point(309, 6);
            this.panel_buttonBuy.Margin = new System.Windows.Forms.Padding(0);
            this.panel_buttonBuy.Name = "panel_buttonBuy";
            this.panel_buttonBuy.Size = new System.Drawing.Size(84, 54);
            this.panel_buttonBuy.TabIndex = 0;
            this.panel_buttonBuy.Tag = "9999";
            this.panel_buttonBuy.Visible = false;
            this.panel_buttonBuy.Enter += new System.EventHandler(this.panel_buttonBuy_Enter);
            this.panel_buttonBuy.Leave += new System.EventHandler(this.panel_buttonBuy_Leave);
            this.panel_buttonBuy.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_buttonBuy_MouseUp);
            // 
            // label_buyPrice
            // 
            this.label_buyPrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label_buyPrice.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label_buyPrice.Location = new System.Drawing.Point(4, 29);
            this.label_buyPrice.Margin = new System.Windows.Forms.Padding(0);
            this.label_buyPrice.Name = "label_buyPrice";
            this.label_buyPrice.Size = new System.Drawing.Size(77, 24);
            this.label_buyPrice.TabIndex = 2;
            this.label_buyPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_buyPrice.Visible = false;
            this.label_buyPrice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_buyPrice_MouseUp);
            // 
            // label_lineBuy
            // 
            this.label_lineBuy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_lineBuy.Location = new System.Drawing.Point(0, 27);
            this.label_lineBuy.Margin = new System.Windows.Forms.Padding(0);
            this.label_lineBuy.Name = "label_lineBuy";
            this.label_lineBuy.Size = new System.Drawing.Size(84, 2);
            this.label_lineBuy.TabIndex = 1;
            this.label_lineBuy.Visible = false;
            this.label_lineBuy.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_lineBuy_MouseUp);
            // 
            // label_buy
            // 
            this.label_buy.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label_buy.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label_buy.Location = new System.Drawing.Point(3, 15);
            this.label_buy.Margin = new System.Windows.Forms.Padding(0);
            this.label_buy.Name = "label_buy";
            this.label_buy.Size = new System.Drawing.Size(79, 25);
            this.label_buy.TabIndex = 0;
            this.label_buy.Text = "买入(B)";
            this.label_buy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_buy.Visible = false;
            this.label_buy.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_buy_MouseUp);
            // 
            // label_exchange
            // 
            this.label_exchange.AutoSize = true;
            this.label_exchange.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_exchange.Location = new System.Drawing.Point(0, 0);
            this.label_exchange.Margin = new System.Windows.Forms.Padding(0);
            this.label_exchange.Name = "label_exchange";
            this.label_exchange.Size = new System.Drawing.Size(41, 24);
            this.label_exchange.TabIndex = 34;
            this.label_exchange.Text = "交易所";
            this.label_exchange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.comboBox_exchange.DropDownWidth = 60;
            this.comboBox_exchange.IsDroppedDown = false;
            this.comboBox_exchange.Location = new System.Drawing.Point(0, 24);
            this.comboBox_exchange.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_exchange.MaxDropDownItems = 8;
            this.comboBox_exchange.Name = "comboBox_exchange";
            this.comboBox_exchange.ReadOnly = false;
            this.comboBox_exchange.SelectedIndex = -1;
            this.comboBox_exchange.SelectedItem = null;
            this.comboBox_exchange.Size = new System.Drawing.Size(60, 22);
            this.comboBox_exchange.Soreted = false;
            this.comboBox_exchange.TabIndex = 65;
            this.comboBox_exchange.SelectedIndexChanged += new System.EventHandler(this.comboBox_exchange_SelectedIndexChanged);
            // 
            // textBox_direct
            // 
            this.textBox_direct.BackColor = System.Drawing.Color.Black;
            this.textBox_direct.BorderColor = System.Drawing.Color.Silver;
            this.textBox_direct.CanFuShu = false;
            this.textBox_direct.IsIntData = true;
            this.textBox_direct.Location = new System.Drawing.Point(280, 24);
            this.textBox_direct.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_direct.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBox_direct.MouseWheelChangeValue = false;
            this.textBox_direct.MultiLine = false;
            this.textBox_direct.Name = "textBox_direct";
            this.textBox_direct.needSelectAll = true;
            this.textBox_direct.PassworChar = '\0';
            this.textBox_direct.ReadOnly = false;
            this.textBox_direct.Size = new System.Drawing.Size(39, 22);
            this.textBox_direct.stockInfo = null;
            this.textBox_direct.TabIndex = 68;
            this.textBox_direct.UserControlValueChanged += new ZDTextBoxBack.TextBoxChangedHandle(this.textBox_direct_UserControlValueChanged);
            this.textBox_direct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_direct_KeyPress);
            this.textBox_direct.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_direct_KeyUp);
            this.textBox_direct.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_direct_MouseDoubleClick);
            // 
            // comboBox_OrderType_StockCN_Buy
            // 
            this.comboBox_OrderType_StockCN_Buy.arc = 4;
            this.comboBox_OrderType_StockCN_Buy.BackColor = System.Drawing.Color.White;
            this.comboBox_OrderType_StockCN_Buy.Color1 = System.Drawing.Color.White;
            this.comboBox_OrderType_StockCN_Buy.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_OrderType_StockCN_Buy.Color3 = System.Drawing.Color.White;
            this.comboBox_OrderType_StockCN_Buy.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_OrderType_StockCN_Buy.ColorBorder = System.Drawing.Color.White;
            this.comboBox_OrderType_StockCN_Buy.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_OrderType_StockCN_Buy.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_OrderType_StockCN_Buy.DropDownHeight = 200;
            this.comboBox_OrderType_StockCN_Buy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OrderType_StockCN_Buy.DropDownWidth = 79;
            this.comboBox_OrderType_StockCN_Buy.IsDroppedDown = false;
            this.comboBox_OrderType_StockCN_Buy.Location = new System.Drawing.Point(320, 24);
            this.comboBox_OrderType_StockCN_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_OrderType_StockCN_Buy.MaxDropDownItems = 8;
            this.comboBox_OrderType_StockCN_Buy.Name = "comboBox_OrderType_StockCN_Buy";
            this.comboBox_OrderType_StockCN_Buy.ReadOnly = false;
            this.comboBox_OrderType_StockCN_Buy.SelectedIndex = -1;
            this.comboBox_OrderType_StockCN_Buy.SelectedItem = null;
            this.comboBox_OrderType_StockCN_Buy.Size = new System.Drawing.Size(79, 22);
            this.comboBox_OrderType_StockCN_Buy.Soreted = false;
            this.comboBox_OrderType_StockCN_Buy.TabIndex = 69;
            this.comboBox_OrderType_StockCN_Buy.SelectedIndexChanged += new System.EventHandler(this.comboBox_OrderType_StockCN_Buy_SelectedIndexChanged);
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
            this.comboBox_commondity.DropDownWidth = 79;
            this.comboBox_commondity.IsDroppedDown = false;
            this.comboBox_commondity.Location = new System.Drawing.Point(180, 46);
            this.comboBox_commondity.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_commondity.MaxDropDownItems = 8;
            this.comboBox_commondity.Name = "comboBox_commondity";
            this.comboBox_commondity.ReadOnly = false;
            this.comboBox_commondity.SelectedIndex = -1;
            this.comboBox_commondity.SelectedItem = null;
            this.comboBox_commondity.Size = new System.Drawing.Size(79, 22);
            this.comboBox_commondity.Soreted = false;
            this.comboBox_commondity.TabIndex = 66;
            this.comboBox_commondity.Visible = false;
            this.comboBox_commondity.SelectedIndexChanged += new System.EventHandler(this.comboBox_commondity_SelectedIndexChanged);
            // 
            // textBox_StockHK_Name
            // 
            this.textBox_StockHK_Name.AutoSize = true;
            this.textBox_StockHK_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_StockHK_Name.Location = new System.Drawing.Point(60, 48);
            this.textBox_StockHK_Name.Margin = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.textBox_StockHK_Name.Name = "textBox_StockHK_Name";
            this.textBox_StockHK_Name.Size = new System.Drawing.Size(117, 22);
            this.textBox_StockHK_Name.TabIndex = 70;
            // 
            // zdTextBox_StockCNCode
            // 
            this.zdTextBox_StockCNCode.BackColor = System.Drawing.Color.Black;
            this.zdTextBox_StockCNCode.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.zdTextBox_StockCNCode.Location = new System.Drawing.Point(60, 24);
            this.zdTextBox_StockCNCode.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_StockCNCode.Name = "zdTextBox_StockCNCode";
            this.zdTextBox_StockCNCode.needSelectAll = true;
            this.zdTextBox_StockCNCode.PopupWidth = 114;
            this.zdTextBox_StockCNCode.SelectedItemBackColor = System.Drawing.SystemColors.Highlight;
            this.zdTextBox_StockCNCode.SelectedItemForeColor = System.Drawing.SystemColors.HighlightText;
            this.zdTextBox_StockCNCode.Size = new System.Drawing.Size(118, 22);
            this.zdTextBox_StockCNCode.TabIndex = 71;
            this.zdTextBox_StockCNCode.UserControlValueChanged += new BaseLib.Input.ZDTextBox.TextBoxChangedHandle(this.zdTextBox_StockCNCode_UserControlValueChanged);
            this.zdTextBox_StockCNCode.Enter += new System.EventHandler(this.zdTextBox_StockCNCode_Enter);
            this.zdTextBox_StockCNCode.Leave += new System.EventHandler(this.zdTextBox_StockCNCode_Leave);
            // 
            // label_orderQty
            // 
            this.label_orderQty.AutoSize = true;
            this.label_orderQty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_orderQty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label_orderQty.Location = new System.Drawing.Point(488, 46);
            this.label_orderQty.Name = "label_orderQty";
            this.label_orderQty.Size = new System.Drawing.Size(89, 24);
            this.label_orderQty.TabIndex = 72;
            this.label_orderQty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormLoginTable
            // 
            this.FormLoginTable.BackColor = System.Drawing.Color.Transparent;
            this.FormLoginTable.ColumnCount = 5;
            this.FormLoginTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.FormLoginTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.FormLoginTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.FormLoginTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 340F));
            this.FormLoginTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormLoginTable.Controls.Add(this.checkBox_SavePwd, 2, 2);
            this.FormLoginTable.Controls.Add(this.label_userId, 0, 1);
            this.FormLoginTable.Controls.Add(this.label_userPwd, 0, 2);
            this.FormLoginTable.Controls.Add(this.label_Msg, 3, 3);
            this.FormLoginTable.Controls.Add(this.checkBox_SaveUser, 2, 1);
            this.FormLoginTable.Controls.Add(this.lbl_historyClear, 1, 3);
            this.FormLoginTable.Controls.Add(this.textBox_pwd, 1, 2);
            this.FormLoginTable.Controls.Add(this.cmb_userId, 1, 1);
            this.FormLoginTable.Controls.Add(this.panel2, 3, 1);
            this.FormLoginTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormLoginTable.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.FormLoginTable.Location = new System.Drawing.Point(82, 72);
            this.FormLoginTable.Margin = new System.Windows.Forms.Padding(0);
            this.FormLoginTable.Name = "FormLoginTable";
            this.FormLoginTable.RowCount = 5;
            this.FormLoginTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.FormLoginTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormLoginTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormLoginTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormLoginTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.FormLoginTable.Size = new System.Drawing.Size(1058, 86);
            this.FormLoginTable.TabIndex = 15;
            // 
            // checkBox_SavePwd
            // 
            this.checkBox_SavePwd.AutoSize = true;
            this.checkBox_SavePwd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_SavePwd.Location = new System.Drawing.Point(205, 34);
            this.checkBox_SavePwd.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_SavePwd.Name = "checkBox_SavePwd";
            this.checkBox_SavePwd.Size = new System.Drawing.Size(75, 24);
            this.checkBox_SavePwd.TabIndex = 15;
            this.checkBox_SavePwd.Text = "记住密码";
            this.checkBox_SavePwd.UseVisualStyleBackColor = true;
            this.checkBox_SavePwd.Visible = false;
            // 
            // label_userId
            // 
            this.label_userId.AutoSize = true;
            this.label_userId.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_userId.Location = new System.Drawing.Point(44, 13);
            this.label_userId.Margin = new System.Windows.Forms.Padding(3);
            this.label_userId.Name = "label_userId";
            this.label_userId.Size = new System.Drawing.Size(53, 18);
            this.label_userId.TabIndex = 2;
            this.label_userId.Text = "用户名：";
            this.label_userId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_userPwd
            // 
            this.label_userPwd.AutoSize = true;
            this.label_userPwd.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_userPwd.Location = new System.Drawing.Point(56, 37);
            this.label_userPwd.Margin = new System.Windows.Forms.Padding(3);
            this.label_userPwd.Name = "label_userPwd";
            this.label_userPwd.Size = new System.Drawing.Size(41, 18);
            this.label_userPwd.TabIndex = 4;
            this.label_userPwd.Text = "密码：";
            this.label_userPwd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Msg
            // 
            this.label_Msg.AutoSize = true;
            this.label_Msg.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_Msg.Location = new System.Drawing.Point(283, 58);
            this.label_Msg.Name = "label_Msg";
            this.label_Msg.Size = new System.Drawing.Size(334, 12);
            this.label_Msg.TabIndex = 10;
            this.label_Msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_SaveUser
            // 
            this.checkBox_SaveUser.AutoSize = true;
            this.checkBox_SaveUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_SaveUser.Location = new System.Drawing.Point(205, 10);
            this.checkBox_SaveUser.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_SaveUser.Name = "checkBox_SaveUser";
            this.checkBox_SaveUser.Size = new System.Drawing.Size(75, 24);
            this.checkBox_SaveUser.TabIndex = 13;
            this.checkBox_SaveUser.Text = "记住用户";
            this.checkBox_SaveUser.UseVisualStyleBackColor = true;
            this.checkBox_SaveUser.CheckedChanged += new System.EventHandler(this.checkBox_SaveUser_CheckedChanged);
            // 
            // lbl_historyClear
            // 
            this.lbl_historyClear.AutoSize = true;
            this.lbl_historyClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_historyClear.LinkColor = System.Drawing.Color.Red;
            this.lbl_historyClear.Location = new System.Drawing.Point(103, 58);
            this.lbl_historyClear.Name = "lbl_historyClear";
            this.lbl_historyClear.Size = new System.Drawing.Size(94, 24);
            this.lbl_historyClear.TabIndex = 17;
            this.lbl_historyClear.TabStop = true;
            this.lbl_historyClear.Text = "清除历史纪录";
            this.lbl_historyClear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_historyClear.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_historyClear_MouseClick);
            // 
            // textBox_pwd
            // 
            this.textBox_pwd.BackColor = System.Drawing.Color.Black;
            this.textBox_pwd.BorderColor = System.Drawing.Color.Silver;
            this.textBox_pwd.CanFuShu = false;
            this.textBox_pwd.IsIntData = true;
            this.textBox_pwd.Location = new System.Drawing.Point(100, 34);
            this.textBox_pwd.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_pwd.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBox_pwd.MouseWheelChangeValue = false;
            this.textBox_pwd.MultiLine = false;
            this.textBox_pwd.Name = "textBox_pwd";
            this.textBox_pwd.needSelectAll = false;
            this.textBox_pwd.PassworChar = '*';
            this.textBox_pwd.ReadOnly = false;
            this.textBox_pwd.Size = new System.Drawing.Size(100, 22);
            this.textBox_pwd.stockInfo = null;
            this.textBox_pwd.TabIndex = 19;
            // 
            // cmb_userId
            // 
            this.cmb_userId.arc = 4;
            this.cmb_userId.BackColor = System.Drawing.Color.White;
            this.cmb_userId.Color1 = System.Drawing.Color.White;
            this.cmb_userId.Color2 = System.Drawing.Color.Gainsboro;
            this.cmb_userId.Color3 = System.Drawing.Color.White;
            this.cmb_userId.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmb_userId.ColorBorder = System.Drawing.Color.White;
            this.cmb_userId.ColorDropButton = System.Drawing.Color.White;
            this.cmb_userId.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmb_userId.DropDownHeight = 200;
            this.cmb_userId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmb_userId.DropDownWidth = 100;
            this.cmb_userId.IsDroppedDown = false;
            this.cmb_userId.Location = new System.Drawing.Point(100, 10);
            this.cmb_userId.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_userId.MaxDropDownItems = 8;
            this.cmb_userId.Name = "cmb_userId";
            this.cmb_userId.ReadOnly = false;
            this.cmb_userId.SelectedIndex = -1;
            this.cmb_userId.SelectedItem = null;
            this.cmb_userId.Size = new System.Drawing.Size(100, 22);
            this.cmb_userId.Soreted = false;
            this.cmb_userId.TabIndex = 20;
            this.cmb_userId.SelectedIndexChanged += new System.EventHandler(this.cmb_userId_SelectedIndexChanged);
            this.cmb_userId.Leave += new System.EventHandler(this.cmb_userId_Leave);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel_login);
            this.panel2.Controls.Add(this.button_Login);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(280, 10);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.FormLoginTable.SetRowSpan(this.panel2, 2);
            this.panel2.Size = new System.Drawing.Size(340, 48);
            this.panel2.TabIndex = 21;
            // 
            // panel_login
            // 
            this.panel_login.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_login.BackgroundImage")));
            this.panel_login.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_login.Controls.Add(this.FormLoginPanel_button_Login);
            this.panel_login.Location = new System.Drawing.Point(24, 5);
            this.panel_login.Margin = new System.Windows.Forms.Padding(0);
            this.panel_login.Name = "panel_login";
            this.panel_login.Size = new System.Drawing.Size(104, 43);
            this.panel_login.TabIndex = 22;
            // 
            // FormLoginPanel_button_Login
            // 
            this.FormLoginPanel_button_Login.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormLoginPanel_button_Login.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.FormLoginPanel_button_Login.ForeColor = System.Drawing.Color.Silver;
            this.FormLoginPanel_button_Login.Location = new System.Drawing.Point(0, 0);
            this.FormLoginPanel_button_Login.Margin = new System.Windows.Forms.Padding(0);
            this.FormLoginPanel_button_Login.Name = "FormLoginPanel_button_Login";
            this.FormLoginPanel_button_Login.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.FormLoginPanel_button_Login.Size = new System.Drawing.Size(104, 43);
            this.FormLoginPanel_button_Login.TabIndex = 12;
            this.FormLoginPanel_button_Login.Text = "登录";
            this.FormLoginPanel_button_Login.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FormLoginPanel_button_Login.Click += new System.EventHandler(this.FormLoginPanel_button_Login_Click);
            // 
            // button_Login
            // 
            this.button_Login.Location = new System.Drawing.Point(595, 0);
            this.button_Login.Margin = new System.Windows.Forms.Padding(75, 3, 3, 3);
            this.button_Login.Name = "button_Login";
            this.button_Login.Size = new System.Drawing.Size(80, 40);
            this.button_Login.TabIndex = 6;
            this.button_Login.Text = "登 录";
            this.button_Login.UseVisualStyleBackColor = true;
            this.button_Login.Visible = false;
            this.button_Login.Click += new System.EventHandler(this.button_Login_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(82, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1058, 158);
            this.panel1.TabIndex = 16;
            // 
            // switchMenu1
            // 
            this.switchMenu1.Dock = System.Windows.Forms.DockStyle.Left;
            this.switchMenu1.Location = new System.Drawing.Point(0, 0);
            this.switchMenu1.Name = "switchMenu1";
            this.switchMenu1.SelectedMenuType = SwitchMenu.MenuType.Trade;
            this.switchMenu1.SelectedName = "TradeStockCN";
            this.switchMenu1.Size = new System.Drawing.Size(82, 158);
            this.switchMenu1.TabIndex = 45;
            this.switchMenu1.MenuItemClick += new BaseLib.InfoEvent.InfoEventHander(this.switchMenu1_MenuItemClick);
            // 
            // FormTradeStockCNOld
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1140, 158);
            this.Controls.Add(this.FormLoginTable);
            this.Controls.Add(this.panel_trade);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.switchMenu1);
            this.ForeColor = System.Drawing.Color.Silver;
            this.KeyPreview = true;
            this.Name = "FormTradeStockCNOld";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "国内股票交易";
            this.ToolTipText = "";
            this.Activated += new System.EventHandler(this.FormTradeStockCNOld_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTradeStockCNOld_FormClosing);
            this.Load += new System.EventHandler(this.FormTradeStockCNOld_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormTradeStockCNOld_KeyDown);
            this.panel_trade.ResumeLayout(false);
            this.panel_trade.PerformLayout();
            this.panel_quickorder.ResumeLayout(false);
            this.panel_quickorder.PerformLayout();
            this.panel_quickorder_num.ResumeLayout(false);
            this.panel_quickorder_rate.ResumeLayout(false);
            this.FormTradeTable_TradeFutures_Buy.ResumeLayout(false);
            this.FormTradeTable_TradeFutures_Buy.PerformLayout();
            this.panel_OrderQuantity.ResumeLayout(false);
            this.panel_OrderPrice.ResumeLayout(false);
            this.panel_trade_btn.ResumeLayout(false);
            this.panel_buttonSale.ResumeLayout(false);
            this.panel_buttonBuy.ResumeLayout(false);
            this.FormLoginTable.ResumeLayout(false);
            this.FormLoginTable.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel_login.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
