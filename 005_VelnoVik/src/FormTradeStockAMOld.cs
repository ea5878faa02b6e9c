/*
 * Runs the order-entry panel for US stocks (market type MarketType_StockAM), with a login panel
 * and an order panel that take turns in the same window. Load sets up the controls and calls
 * showLogin, which shows the login table while GlobalValues.CurrentUserStockAM is empty and the
 * order panel otherwise. Login requests, orders, exit requests and sync messages all leave through
 * the InfoHandler event. Replies and pushes come back through SendInfoToFrom: login results,
 * market snapshots, follow-price changes, forwarded keys and securities picked in the market list.
 * The field stock is the security that all of them share: price filling, maximum-quantity labels,
 * validation and order building all read it. A pushed security waits in receivedStockInfo until
 * fillStockData applies it on activation. Orders are sent either by manual entry (DoOrderBuy and
 * DoOrderSale after checkData) or by configured hot keys in quick-order mode (do_Quick).
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

using System.Threading;
using System.Drawing;
using CommonClassLib;
using BaseLib.Bean;
using GroupTradeLib;
using BaseLib;
using VelnoVik.search;


namespace VelnoVik
{
    public partial class FormTradeStockAMOld : DummyDoc, FormInterface
    {
        /// <summary>
        /// Current security for every price, quantity and order step. It is set by fillStockData
        /// from a pushed security, by typing a code (zdTextBox_Code_UserControlValueChanged) and by
        /// FillHold. It stays null until one of these runs, and most handlers return early while it
        /// is null.
        /// </summary>
        public StockInfo stock = null;

        /// <summary>
        /// Height of panel_trade saved just before showLogin collapses it to zero. It is restored
        /// when the order panel is shown again. It stays 0 until the first collapse, and the
        /// restore branch skips a zero value.
        /// </summary>
        private Int32 tradeHeight;
        /// <summary>
        /// Login credentials built by button_Login_Click from the user combo and password box, then
        /// serialized into the outgoing login NetInfo.
        /// </summary>
        public LoginInfo info;

        public delegate void ShowFailMsg(string msg);
        /// <summary>
        /// showFailMsg calls Invoke with this delegate when it is called from a thread other than
        /// the UI thread.
        /// </summary>
        public ShowFailMsg showFailMsgDelegate;

        /// <summary>
        /// Set to false when checkData rejects a manual order. The next Tab in
        /// FormTradeStockAMOld_KeyUp only sets it back to true and returns, so focus stays on the
        /// field that checkData focused instead of moving on.
        /// </summary>
        private Boolean doEnterFlag = true;

        /// <summary>
        /// Set by button_Login_Click. The next Tab or Enter while the user combo's text box has
        /// focus only clears it and does not move focus to the password box, so a login attempt
        /// that refocused the user box keeps focus there.
        /// </summary>
        private Boolean clickFlag = false;
        /// <summary>
        /// Set when the user changes the buy/sell direction
        /// (textBox_direct_UserControlValueChanged). fillOrderData empties the quantity when it is
        /// set. clearOrderData, FillHold and fillOrderData reset it to false.
        /// </summary>
        private Boolean changeflag = false;
        /// <summary>
        /// Set when a typed code selects a different security. fillOrderData empties the quantity
        /// because of it and then resets it, so a quantity meant for the old security is not
        /// reused.
        /// </summary>
        private Boolean contractchangeflag = false;

        /// <summary>
        /// Copy of the base account's cashable value. It is written only in calMaxOrderQuantity,
        /// when a base account row is found. Basetimer keeps polling while it is null and stops
        /// itself once it has a value.
        /// </summary>
        string Basecashable;
        /// <summary>
        /// 100 ms WinForms timer created in Load. Each tick calls updateMaxOrderQuantity until
        /// Basecashable is set, then the timer stops and disposes itself.
        /// </summary>
        System.Windows.Forms.Timer Basetimer;

        /// <summary>
        /// Backing store for winBackImage.
        /// </summary>
        private Image WinBackImage;
        /// <summary>
        /// Setting a different image reference stores it and repaints the form background.
        /// Assigning the same reference does nothing.
        /// </summary>
        public Image winBackImage
        {
            get { return WinBackImage; }
            set 
            {
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }
        /// <summary>
        /// Applies the background through GlobalFunctions.changeFormBackGround. From a worker
        /// thread it goes through a synchronous Invoke, so the caller waits until the UI thread has
        /// repainted.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((Action)(() => {
                    GlobalFunctions.changeFormBackGround(this);
                }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }

        /// <summary>
        /// Last US-stock security pushed by the market list. It stays pending until fillStockData
        /// copies it into stock.
        /// </summary>
        StockInfo receivedStockInfo;
        /// <summary>
        /// True while receivedStockInfo still has to be applied. SendInfoToFrom sets it, and
        /// fillStockData clears it whether or not the security changes.
        /// </summary>
        bool needInitStockInfo = false;

        /// <summary>
        /// Registration key given by setAddKey. It stays -1 until then, and FormClosing passes it
        /// to GlobalFunctions.RemoveForm.
        /// </summary>
        public int AddKey = -1;
        /// <summary>
        /// Exchanges kept by initExchange, used as the data source of comboBox_exchange. Each call
        /// of initExchange appends to this list and does not replace it.
        /// </summary>
        public List<BaseLib.Bean.JiaoYiSuoInfo> comboxJiaoYiSuoList = new List<BaseLib.Bean.JiaoYiSuoInfo>();
        public List<ContractStockHK> comboxCommodityList = new List<ContractStockHK>();
        /// <summary>
        /// 记录是否双击
        /// </summary>
        private Boolean isdbClick = false;
        System.Windows.Forms.Timer timer;

        /// <summary>
        /// Re-entrancy guard for fillStockData. While it is true, nested calls return at once, and
        /// the finally block retries if a new security arrived in the meantime.
        /// </summary>
        bool onfillingflag = false;
        /// <summary>
        /// Code text recorded at the end of fillStockData. fillOrderData and fillOrderPrice compare
        /// it with stock.code and clear the price box when they differ, so a price entered for
        /// another security is dropped.
        /// </summary>
        private String oldHeyue = "";

        /// <summary>
        /// Builds the controls, takes the current language and background, and registers this form
        /// as GlobalValues.FormTradeStockAM. Any exception is logged and not rethrown, so the form
        /// can still be created half-initialised.
        /// </summary>
        public FormTradeStockAMOld()
        {
            try
            {
                InitializeComponent();
                this.winlanguage = GlobalValues.currentLanguage;

                this.winBackImage = GlobalValues.background;

                // FormClosing clears this global reference and WindowActived sets it again, so it
                // points at the trade form most recently activated.
                GlobalValues.FormTradeStockAM = this;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 修改首页显示内容
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Language changes can arrive from other threads. BeginInvoke queues the
                    // update without waiting, and the UI-thread branch applies it at once.
                    this.BeginInvoke(ChangeLanguageDelegate, null);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 接收窗体间信息
        /// </summary>
        /// <param name="obj"></param>
        public void SendInfoToFrom(InfoData obj)
        {
            // Entry point for messages from other forms, chosen by InfoType. Message types not
            // listed here are ignored, and each branch casts obj.Info to the payload type it
            // expects.
            try
            {
                if (obj.InfoType == InfoType.MarketList_Send_StockInfo)//股票代码
                {
                    StockInfo tempInfo = obj.Info as StockInfo;
                    // Only US-stock securities are accepted. Other market types and non-StockInfo
                    // payloads leave the pending security unchanged.
                    if (tempInfo != null && tempInfo.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        receivedStockInfo = tempInfo;
                        needInitStockInfo = true;
                        // If this form is the active pane, the security is applied now. Otherwise
                        // it waits until WindowActived calls doWinActive on the next activation.
                        if (PanelPane.ActiveContent == this)
                        {
                            doWinActive();
                        }
                    }
                }
                else if (obj.InfoType == InfoType.TYP_UPDATE_MARKET)//行情快照数据
                {
                    MarketInfo mi = obj.Info as MarketInfo;
                    // Prices are refreshed only when the snapshot's code matches the current
                    // security. The stock object is passed on, not the snapshot, so
                    // updateFollowPriceReal reads prices from stock.
                    if (stock != null && mi.code == stock.code)
                    {
                        this.updateMarketPrice(stock);
                    }
                }
                else if (obj.InfoType == InfoType.Common_SynchroFollowPrice)//同步修改跟价设置
                {
                    // Another form changed the shared follow-price setting. The checkbox is set
                    // again from the stored flag, and the price is refreshed.
                    do_ChangeFollowPriceSet();
                }
                else if (obj.InfoType == InfoType.MainForm_SendKey)//快捷键
                {
                    KeyEventArgs ke = obj.Info as KeyEventArgs;
                    // This is the path by which FormTradeStockAMOld_KeyUp runs: the main form
                    // forwards its key event here. The designer wires only KeyDown on this form.
                    FormTradeStockAMOld_KeyUp(this, ke);
                }
                else if (obj.InfoType == InfoType.LoginOk)//登录成功
                {
                    // The server accepted the login. This switches to the order panel and saves
                    // the default user.
                    do_login_success();
                }
                else if (obj.InfoType == InfoType.LoginFail)//登录出错
                {
                    NetInfo ni = obj.Info as NetInfo;
                    // The server rejected the login. The NetInfo error code chooses the message
                    // that is shown.
                    doLoginFail(ni);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Fixed key that identifies this form. It is compared with
        /// GlobalValues.activedTradeFormKey to decide whether manual hot keys apply, and it is sent
        /// as the payload of Common_SynchroForm.
        /// </summary>
        public int GetFromKey()
        {
            return 1016;
        }
        /// <summary>
        /// Stores the key under which this form was registered, so FormClosing can remove it.
        /// </summary>
        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }
        /// <summary>
        /// Channel for every request that leaves this form: login, orders, exit, form and security
        /// sync, follow-price sync and menu switches.
        /// </summary>
        public event BaseLib.InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// Sets the follow-price checkbox from the common_order_sameprice_flag setting. Only "1"
        /// checks it; an empty or any other value unchecks it. If the state actually changes,
        /// checkBox_FollowPrice_CheckedChanged runs and writes the flag back and broadcasts it.
        /// </summary>
        public void initFollowPrice()
        {
            try
            {
                //初始化跟价
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_FollowPrice.Checked = true;
                }
                else
                {
                    checkBox_FollowPrice.Checked = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Sets up the form on first load. It applies colours and images, sets the default
        /// direction and multiplier, shows the login or order panel, sets the follow-price and
        /// quick-order states, hides the exchange columns and starts the maximum-quantity polling
        /// timer. Any exception is logged and the rest of the setup is skipped.
        /// </summary>
        private void FormTradeStockAMOld_Load(object sender, EventArgs e)
        {
            try
            {
                this.BackColor = GlobalValues.MainBackColor;
                this.ForeColor = GlobalValues.MainFontColor;
                pictureBox_buy.Image = GlobalValues.orderBuy;
                pictureBox_sale.Image = GlobalValues.orderSale;
                zdButton_buy.ForeColor = GlobalValues.buyForeColor;
                zdButton_sale.ForeColor = GlobalValues.saleForeColor;
                FormLoginPanel_button_Login.Font = new Font("微软雅黑", 14F, FontStyle.Bold);
                
                zdTextBox_Code.setType(2);

                // Quick orders multiply their default quantity by this value, so 1 keeps the
                // configured quantity until the user changes it.
                textBox_quickorder_rate.Text = "1";
                
                //init数据
                initCombox();

                // With an empty direction box, the toggle sets it to buy with the buy colour. This
                // makes buy the default direction.
                textBox_direct_MouseDoubleClick(null, null);

                // Chooses the login table or the order panel from GlobalValues.CurrentUserStockAM.
                showLogin();

                /**初始化跟价设置---begin**/
                initFollowPrice();
                /**初始化跟价设置---end**/

                checkBox_quick_order_stockAM_Click(null, null);

                // The exchange picker is hidden. Setting the widths of column 1 (exchange) and
                // column 3 (name header) to zero collapses them, so the other cells move left.
                comboBox_exchange.Visible = false;
                this.FormTradeTable_TradeFutures_Buy.ColumnStyles[1].Width = 0;
                this.FormTradeTable_TradeFutures_Buy.ColumnStyles[3].Width = 0;

                // Polls every 100 ms so the buy and sell maximum labels stay current.
                // Basetimer_Tick stops the timer once Basecashable has been filled.
                Basetimer = new System.Windows.Forms.Timer();
                Basetimer.Interval = 100;
                Basetimer.Tick += new EventHandler(Basetimer_Tick);
                Basetimer.Start();

                lbl_BuyMaxVol.ForeColor = GlobalValues.buyForeColor;
                lbl_SaleMaxVol.ForeColor = GlobalValues.saleForeColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// While Basecashable is null, each tick refreshes the maximum-quantity labels. The first
        /// tick after it is set stops the timer, disposes it and clears the field, so later ticks
        /// find no timer to stop.
        /// </summary>
        void Basetimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (Basecashable == null)
                {
                    updateMaxOrderQuantity();
                }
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

        /**
         * desc   显示登录界面
         */
        public Boolean showLogin()
        {
            // Returns true when the login table is shown because no US-stock user is logged in. It
            // returns false when the order panel is shown, or when an exception is caught and
            // logged.
            try
            {
                // Makes the save-password checkbox follow save-user before the login table is
                // shown.
                checkBox_SaveUser_CheckedChanged(null, null);
                if (String.IsNullOrEmpty(GlobalValues.CurrentUserStockAM))
                {
                    panel_trade.Visible = false;
                    // The order panel is hidden and its height set to zero, so the login table
                    // (docked Fill) takes the space; the height is saved first so it can be
                    // restored.
                    this.tradeHeight = panel_trade.Height;
                    panel_trade.Height = 0;
                    FormLoginTable.Visible = true;

                    label_Msg.Text = "";
                    initHistoryLoginedUser();
                    
                    return true;
                }
                else
                {
                    FormLoginTable.Visible = false;
                    panel_trade.Visible = true;

                    // A zero tradeHeight means the panel was never collapsed, so the designer
                    // height is kept.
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
        /// 登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Login_Click(object sender, EventArgs e)
        {
            // Login request, reached through the visible login label and the picture box. Checks
            // run in this order: user filled, password filled, user not already listed as logged
            // in, and save-password only together with save-user. Each failure shows a red
            // message, focuses the field and stops.
            try
            {
                GlobalFunctions.logOperation("美股交易窗体老版登录按钮操作");

                // Tells the Tab and Enter handlers not to move focus from the user box to the
                // password box on the next key.
                clickFlag = true;

                String msg = "";

                // Both fields are checked after Trim, so a user name made only of spaces counts as
                // empty.
                if (cmb_userId.Text.Trim() == "")
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserEmpty");
                    showFailMsg(msg);
                    cmb_userId.Focus();
                    return;
                }

                if (textBox_pwd.Text.Trim() == "")
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdEmpty");
                    showFailMsg(msg);
                    textBox_pwd.Focus();
                    return;
                }

                // The logged-in users file is read again on every attempt. A non-empty value for
                // this user in the section named by FormTradeStockAM.userType rejects the login
                // with Msg_Content_100359.
                GlobalValues.LoginedUserConfig = GlobalFunctions.getIniFileContent(GlobalValues.LoginedUserFile, false);
                if (!String.IsNullOrEmpty(GlobalFunctions.getIniValueFromDic(FormTradeStockAM.userType, cmb_userId.Text.Trim(), GlobalValues.LoginedUserConfig)))
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100359");
                    showFailMsg(msg);
                    cmb_userId.Focus();
                    return;
                }

                // Saving a password without saving the user is rejected.
                if (checkBox_SavePwd.Checked && !checkBox_SaveUser.Checked)
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100361");
                    showFailMsg(msg);
                    textBox_pwd.Focus();
                    return;
                }

                // The button stays disabled until a result arrives. showFailMsg, doLoginFail and
                // exitLogin enable it again.
                button_Login.Enabled = false;
                InfoData data = new InfoData();
                data.InfoType = InfoType.SystemLogin;

                NetInfo info = new NetInfo();
                info.todayCanUse = "C";

                // The trimmed credentials and user type are serialized with MyToString into infoT.
                // The same user type is sent as clientNo and is also used to look up the login
                // command code.
                this.info = new LoginInfo();
                this.info.userId = cmb_userId.Text.Trim();
                this.info.userPwd = textBox_pwd.Text.Trim();
                this.info.userType = FormTradeStockHK.userType;
                info.infoT = this.info.MyToString();
                info.clientNo = this.info.userType;
                info.code = GlobalFunctions.getLoginCodeByUserType(this.info.userType);
                data.Info = info;

                // Marks a login from this form as pending. do_login_success and doLoginFail set it
                // back to true.
                GlobalValues.isTradeFormLogin = false;
                InfoHandler(this, new InfoEvent(data));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Turns a login error code into a message. Codes ERR_LOGIN_0001 to ERR_LOGIN_0004 map to
        /// user-not-found, wrong password, too many wrong passwords and frozen user. Any other code
        /// gives an empty message, but the button is still enabled again.
        /// </summary>
        private void doLoginFail(NetInfo obj)
        {
            try
            {
                string msg = "";
                GlobalValues.isTradeFormLogin = true;
                if (obj.errorCode == ErrorCode.ERR_LOGIN_0001)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserError");
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0002)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdError");
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0003)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdErrorBeyond");
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0004)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserFrozen");
                }

                // Invoke runs the update on the UI thread and waits. Called from the UI thread, it
                // runs inline.
                this.Invoke(new Action(() =>
                {
                    showFailMsg(msg);
                    button_Login.Enabled = true;
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Handles a successful login: shows the order panel and stores the default US-stock user.
        /// The work runs on the UI thread, through Invoke when needed. showLogin switches panels
        /// only if GlobalValues.CurrentUserStockAM is already non-empty at that point.
        /// </summary>
        public void do_login_success()
        {
            try
            {
                GlobalValues.isTradeFormLogin = true;
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        showLogin();

                        if (checkBox_SaveUser.Checked)
                        {
                            // With save-user checked, the trimmed user name is stored as
                            // Login/DefaultUserStockAM. Otherwise an empty value is stored, which
                            // clears the default.
                            GlobalFunctions.updateDictionaryValue("Login", "DefaultUserStockAM", this.cmb_userId.Text.Trim(), GlobalValues.SelfSystemSetConfig, true);
                        }
                        else
                        {
                            GlobalFunctions.updateDictionaryValue("Login", "DefaultUserStockAM", "", GlobalValues.SelfSystemSetConfig, true);
                        }
                    }));
                }
                else
                {
                    showLogin();

                    if (checkBox_SaveUser.Checked)
                    {
                        GlobalFunctions.updateDictionaryValue("Login", "DefaultUserStockAM", this.cmb_userId.Text.Trim(), GlobalValues.SelfSystemSetConfig, true);
                    }
                    else
                    {
                        GlobalFunctions.updateDictionaryValue("Login", "DefaultUserStockAM", "", GlobalValues.SelfSystemSetConfig, true);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Shows a login error in red under the fields and enables the login button again so the
        /// user can retry.
        /// </summary>
        public void showFailMsg(string msg)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(showFailMsgDelegate, msg);
                }
                else
                {
                    this.label_Msg.Text = msg;
                    this.label_Msg.ForeColor = Color.Red;
                    this.button_Login.Enabled = true;

                    // Blocks the UI thread for 10 ms after updating the label.
                    Thread.Sleep(10);//为了闪烁闪烁一下
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        // ------------找美股可用的交易所和商品数据-----------------------
        public void initCombox()
        {
            // Loads the choices for the login and order fields in this order: login history, then
            // exchanges, then commodities.
            try
            {
                // 初始化历史登陆帐号(账号和密码)
                initHistoryLoginedUser();

                //初始化交易所
                initExchange();

                // 初始化商品编号
                initCommodity();

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        // 初始化历史登陆的帐号
        private void initHistoryLoginedUser()
        {
        }

        /// <summary>
        /// 初始化交易所组合选择框
        /// </summary>
        private void initExchange()
        {
            try
            {
                // Keeps only the exchanges whose code isStockAMContract accepts, in the order of
                // GlobalValues.ExchangeStockList.
                for (int i = 0; i < GlobalValues.ExchangeStockList.Count; i++)
                {
                    BaseLib.Bean.JiaoYiSuoInfo info = GlobalValues.ExchangeStockList[i];
                    if (GlobalFunctions.isStockAMContract(info.code))
                    {
                        comboxJiaoYiSuoList.Add(info);
                    }
                }
                comboBox_exchange.DataSource = comboxJiaoYiSuoList;
                // The combo shows the exchange code, and its SelectedValue is the exchange name.
                comboBox_exchange.DisplayMember = "code";
                comboBox_exchange.ValueMember = "name";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void initCommodity()
        {
        }
        // ------------找美股可用的交易所和商品数据-----------------------

        /// <summary>
        /// 交易所选择变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_exchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股交易窗体老版交易所选择操作");

                // SelectedItem is null when nothing is selected, and then the handler does
                // nothing.
                BaseLib.Bean.JiaoYiSuoInfo info = comboBox_exchange.SelectedItem as BaseLib.Bean.JiaoYiSuoInfo;
                if (info != null)
                {
                    GlobalValues.CommondityListStockAM.FindAll(
                        delegate(ContractStockHK p)
                        {
                            return p.FExchangeNo == info.code;
                        });
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 商品编号变化  现改为代码变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_commondity_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股交易窗体老版证券代码选择操作");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据代码初始化
        /// </summary>
        /// <param name="code"></param>
        private void initDataByCode(string code)
        {
            // Used after the typed code selects a new security. When linkage is possible it makes
            // that security the globally selected one, and it refreshes the maximum-quantity
            // labels. An empty code does nothing.
            try
            {
                if (!string.IsNullOrEmpty(code))
                {
                    // This local shadows the field stock, which the caller has already set; only
                    // the local is checked for market type.
                    StockInfo stock = GlobalFunctions.getStockInfoStockHK(code);
                    if (stock != null && stock.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        if (this.InfoHandler != null && !String.IsNullOrEmpty(GlobalValues.CurrentUserStockAM))
                        {
                            // Broadcast only when the object differs from
                            // GlobalValues.currSelectedStockInfo by reference, so selecting the
                            // same object again does not start another sync round. It also
                            // requires an attached handler and a logged-in US-stock user.
                            if (stock != GlobalValues.currSelectedStockInfo)
                            {
                                GlobalValues.currSelectedStockInfo = stock;
                                SynchroStockInfo();
                            }
                        }
                    }
                    // Runs for any non-empty code, even when the lookup failed, and works on the
                    // field stock, not on the local.
                    updateMaxOrderQuantity();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>  句柄变更
        /// </summary>
        public void SynchroForm()
        {
            // Tells linked forms that this trade form is now the active one. It does nothing
            // unless linkage is on.
            try
            {
                if (!GlobalValues.linkageFlag)//没开联动
                {
                    return;
                }
                if (this.InfoHandler != null && GlobalValues.needSynForm)
                {
                    // needSynForm is cleared while the event is raised, so a receiver that answers
                    // with its own sync does not start another one. It is set back afterwards and
                    // in the catch block, so one failure does not block sync for good.
                    GlobalValues.needSynForm = false;
                    InfoData info = new InfoData();
                    info.InfoType = InfoType.Common_SynchroForm;
                    info.Info = GetFromKey();
                    this.InfoHandler(this, new InfoEvent(info));
                    GlobalValues.needSynForm = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                GlobalValues.needSynForm = true;
            }
        }


        /// <summary>
        /// Reads the shared follow-price flag and applies it on the UI thread, then refreshes the
        /// follow price. Setting Checked raises CheckedChanged only when the state differs, so
        /// forms that already match do not broadcast again.
        /// </summary>
        private void do_ChangeFollowPriceSet()
        {
            try
            {
                string common_order_sameprice_flag = GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig);
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        if (common_order_sameprice_flag == "1")
                        {
                            checkBox_FollowPrice.Checked = true;
                        }
                        else
                        {
                            checkBox_FollowPrice.Checked = false;
                        }

                        updateFollowPriceReal();
                    }));
                }
                else
                {
                    if (common_order_sameprice_flag == "1")
                    {
                        checkBox_FollowPrice.Checked = true;
                    }
                    else
                    {
                        checkBox_FollowPrice.Checked = false;
                    }

                    updateFollowPriceReal();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Broadcasts that the follow-price setting changed. The payload is empty because receivers
        /// read the stored setting again (do_ChangeFollowPriceSet).
        /// </summary>
        private void SynFollowPrice()
        {
            try
            {
                if (this.InfoHandler != null)
                {
                    InfoData data = new InfoData();
                    data.InfoType = InfoType.Common_SynchroFollowPrice;
                    data.Info = "";
                    this.InfoHandler(this, new InfoEvent(data));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>  证券选中
        /// </summary>
        public void SynchroStockInfo()
        {
            // Broadcasts GlobalValues.currSelectedStockInfo to linked forms when linkage is on. It
            // uses the same guard as SynchroForm, with needSynMarketInfo cleared during the raise
            // and set back afterwards, including after an exception.
            try
            {
                if (!GlobalValues.linkageFlag)//没开联动
                {
                    return;
                }

                if (this.InfoHandler != null && GlobalValues.needSynMarketInfo)
                {
                    GlobalValues.needSynMarketInfo = false;
                    InfoData data = new InfoData();
                    data.InfoType = InfoType.Common_SynchroStockInfo;
                    data.Info = GlobalValues.currSelectedStockInfo;
                    this.InfoHandler(this, new InfoEvent(data));
                    GlobalValues.needSynMarketInfo = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                GlobalValues.needSynMarketInfo = true;
            }
        }
        // 买/卖方向--双击快捷改变
        private void textBox_direct_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Cycles the direction: empty goes to buy, buy to sale, sale to buy. Any other text is
            // left as it is. The text colour is set to match, and Load and the arrow keys use this
            // same handler.
            try
            {
                GlobalFunctions.logOperation("美股交易窗体老版买/卖方向双击操作");
                if (textBox_direct.Text == "")
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 委托价格 上下箭头变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_OrderPrice_ValueChanged(object sender, EventArgs e)
        {
            // Steps the order price up or down. It does nothing until a security is chosen,
            // because the current stock is passed to NumericUpDownValueChangedPrice.
            try
            {
                GlobalFunctions.logOperation("美股交易窗体老版委托价格上下变动操作");
                BaseLib.ZDNumericUpDown upDown = sender as BaseLib.ZDNumericUpDown;
                if (upDown != null && stock != null)
                {
                    GlobalFunctions.NumericUpDownValueChangedPrice(textBox_OrderPrice, upDown, stock, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 委托数量 上下箭头变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_orderQuantity_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股交易窗体老版委托数量上下变动操作");
                BaseLib.ZDNumericUpDown upDown = sender as BaseLib.ZDNumericUpDown;
                if (upDown != null)
                {
                    // Gives the quantity box the current security before stepping, so the step
                    // helper works with that security.
                    textBox_orderQuantity.stockInfo = stock;
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBox_orderQuantity, upDown, 1, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 跟价 选择变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_FollowPrice_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on user clicks and on any Checked change made in code. It stores the new state
            // as "1" or "0" and broadcasts it so the other trade forms follow.
            try
            {
                GlobalFunctions.logOperation("美股交易窗体老版跟价选择操作");

                /**保存跟价设置---begin**/
                GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", checkBox_FollowPrice.Checked ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                SynFollowPrice();
                /**保存跟价设置---end**/
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Refreshes the follow price and price labels on the UI thread. When autofill is on
        /// (common_order_autofill_flag is "1") and the price box is empty, it also fills a default
        /// price.
        /// </summary>
        private void updateFollowPrice()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => {
                        updateFollowPriceReal();
                        if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1" && textBox_OrderPrice.Text == "")
                        {
                            fillOrderPrice();
                        }
                    }));
                }
                else 
                {
                    updateFollowPriceReal();
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1" && textBox_OrderPrice.Text == "")
                    {
                        fillOrderPrice();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Writes the quote into the order price only when follow-price is checked and a direction
        /// is set. A buy takes the ask (salePrice) and a sale takes the bid (buyPrice). The bid and
        /// ask labels are updated in every case while a security exists.
        /// </summary>
        private void updateFollowPriceReal()
        {
            try
            {
                if (stock != null)
                {
                    // 买
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY && checkBox_FollowPrice.Checked)
                    {
                        textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                    }
                        // 卖
                    else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE && checkBox_FollowPrice.Checked)
                    {
                        textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                    }

                    label_buyPrice.Text = stock.buyPrice;
                    label_salePrice.Text = stock.salePrice;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 快速下单选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_quick_order_stockAM_Click(object sender, EventArgs e)
        {
            // Switches between quick-order mode and manual entry. When the box is checked, the
            // manual fields and order buttons are locked and the multiplier panel is shown, and
            // orders come only from configured hot keys through do_Quick.
            try
            {
                GlobalFunctions.logOperation("美股交易窗体老版快速下单选择操作");
                Boolean isQuickOrder = checkBox_quick_order_stockAM.Checked;
                comboBox_exchange.ReadOnly = isQuickOrder;
                zdTextBox_Code.Enabled = !isQuickOrder;
                textBox_direct.Enabled = !isQuickOrder;
                comboBox_OrderType_StockAM_Buy.ReadOnly = isQuickOrder;
                textBox_OrderPrice.Enabled = !isQuickOrder;
                numericUpDown_OrderPrice.ReadOnly = isQuickOrder;
                textBox_orderQuantity.Enabled = !isQuickOrder;
                numericUpDown_orderQuantity.ReadOnly = isQuickOrder;

                zdButton_buy.Enabled = !isQuickOrder;
                zdButton_sale.Enabled = !isQuickOrder;

                // The multiplier controls are shown only in quick mode; their value is read by
                // do_Quick.
                panel_quickorder_num.Visible = isQuickOrder;
                
                // 关闭快速下单，需刷新数量表太复杂，直接手工调用以下代码
                if (!isQuickOrder) comboBox_OrderType_StockHK_Buy_SelectedIndexChanged(null, null); 
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// True while a typing field or a login field has focus. The B, S and K hot keys check it
        /// so that these letters go into the field instead of placing orders.
        /// </summary>
        public Boolean isInput()
        {
            try
            {
                if (this.textBox_direct.Focused || this.textBox_OrderPrice.Focused || this.textBox_orderQuantity.Focused||
                    this.cmb_userId.Focused || this.textBox_pwd.Focused)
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

        /// <summary>
        /// 快捷下单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormTradeStockAMOld_KeyUp(object sender, KeyEventArgs e)
        {
            // Key handling reached only through SendInfoToFrom. In quick mode, configured keys
            // place quick orders and K leaves the mode. In manual mode, when this form is the
            // active trade form, B and S place orders, K enters quick mode and Tab moves focus
            // along the entry order.
            try
            {
                if (checkBox_quick_order_stockAM.Checked)//开启快速下单
                {
                    // In quick mode, Tab and Return only move focus between the checkbox and the
                    // multiplier box and then stop.
                    if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
                    {
                        if (checkBox_quick_order_stockAM.Focused)
                        {
                            textBox_quickorder_rate.Focus();
                        }
                        else if (textBox_quickorder_rate.Focused)
                        {
                            checkBox_quick_order_stockAM.Focus();
                        }
                        return;
                    }

                    // K turns quick mode off. Calling the click handler here applies the unlocked
                    // state, because setting Checked in code does not raise Click.
                    if (e.KeyCode == Keys.K)
                    {
                        GlobalFunctions.logOperation("美股交易窗体老版K键操作");
                        checkBox_quick_order_stockAM.Checked = false;
                        checkBox_quick_order_stockAM_Click(null, null);
                        return;
                    }
                    if (e.KeyCode == Keys.Tab)
                    {
                        if (checkBox_quick_order_stockAM.Focused)
                        {
                            textBox_quickorder_rate.Focus();
                        }
                        else if (textBox_quickorder_rate.Focused)
                        {
                            numericUpDown_quickorder_rate.Focus();
                        }
                        else if (numericUpDown_quickorder_rate.Focused)
                        {
                            checkBox_quick_order_stockAM.Focus();
                        }
                        return;
                    }
                    //获取配置项
                    String buykeyconfig1 = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_1_key_stockam", GlobalValues.SelfParamSetConfig);
                    if (!buykeyconfig1.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("美股交易窗体老版快速下单键操作");
                        Keys keys = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(buykeyconfig1, out keys) && e.KeyCode == keys)
                        {
                            do_Quick("buy1");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(buykeyconfig1, out keys) && e.KeyCode == keys)
                        {
                            do_Quick("buy1");
                        }
                    }
                    String buykeyconfig2 = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_2_key_stockam", GlobalValues.SelfParamSetConfig);
                    if (!buykeyconfig2.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("美股交易窗体老版快速下单键操作");
                        Keys keys = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(buykeyconfig2, out keys) && e.KeyCode == keys)
                        {
                            do_Quick("buy2");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(buykeyconfig2, out keys) && e.KeyCode == keys)
                        {
                            do_Quick("buy2");
                        }
                    }

                    String salekeyconfig1 = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_1_key_stockam", GlobalValues.SelfParamSetConfig);
                    if (!salekeyconfig1.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("美股交易窗体老版快速下单键操作");
                        Keys keys = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(salekeyconfig1, out keys) && e.KeyCode == keys)
                        {
                            do_Quick("sale1");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(salekeyconfig1, out keys) && e.KeyCode == keys)
                        {
                            do_Quick("sale1");
                        }
                    }

                    String salekeyconfig2 = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_2_key_stockam", GlobalValues.SelfParamSetConfig);
                    if (!salekeyconfig2.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("美股交易窗体老版快速下单键操作");
                        Keys keys = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(salekeyconfig2, out keys) && e.KeyCode == keys)
                        {
                            do_Quick("sale2");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(salekeyconfig2, out keys) && e.KeyCode == keys)
                        {
                            do_Quick("sale2");
                        }
                    }
                }
                else if (!checkBox_quick_order_stockAM.Checked && GlobalValues.activedTradeFormKey == GetFromKey())//未开启快速下单
                {
                    // While the code box has focus, B, S and K are letters of a code, so they do
                    // not trigger actions.
                    if (this.zdTextBox_Code.ContainsFocus)
                    {
                        if (e.KeyCode == Keys.B || e.KeyCode == Keys.S || e.KeyCode == Keys.K)
                        {
                            return;
                        }
                    }

                    if (e.KeyCode == Keys.B && !this.isInput())
                    {
                        GlobalFunctions.logOperation("美股交易窗体老版B键操作");
                        DoOrderBuy();
                    }
                    else if (e.KeyCode == Keys.S && !this.isInput())
                    {
                        GlobalFunctions.logOperation("美股交易窗体老版S键操作");
                        DoOrderSale();
                    }
                    else if (e.KeyCode == Keys.K && !this.isInput())
                    {
                        GlobalFunctions.logOperation("美股交易窗体老版K键操作");
                        checkBox_quick_order_stockAM.Checked = true;
                        checkBox_quick_order_stockAM_Click(null, null);
                    }
                    else if (e.KeyCode == Keys.Tab)
                    {
                        // A failed order validation has just set focus to the faulty field. This
                        // Tab is used up here so focus stays there.
                        if (!this.doEnterFlag)
                        {
                            doEnterFlag = true;
                            return;
                        }
                        if (checkBox_quick_order_stockAM.Focused)
                        {
                            this.zdTextBox_Code.Focus();
                        }
                        else if (this.zdTextBox_Code.ContainsFocus)
                        {
                            this.textBox_direct.Focus();
                        }
                        else if (textBox_direct.Focused)
                        {
                            comboBox_OrderType_StockAM_Buy.Focus();
                        }
                        else if (comboBox_OrderType_StockAM_Buy.Focused)
                        {
                            textBox_OrderPrice.Focus();
                        }
                        else if (textBox_OrderPrice.Focused)
                        {
                            textBox_orderQuantity.Focus();
                            // Commas are removed when focus enters the quantity so the user edits
                            // the plain digits.
                            textBox_orderQuantity.Text = textBox_orderQuantity.Text.Replace(",", "");
                        }
                        else if (textBox_orderQuantity.Focused)
                        {
                            // Focus goes to the button that matches the direction. If the
                            // direction box has any other text, focus stays where it is.
                            if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                this.zdButton_buy.Focus();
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
                            }
                            this.zdTextBox_Code.Focus();
                        }
                        else if (zdButton_sale.Focused)
                        {
                            if (e.KeyCode == Keys.Return)
                            {
                                DoOrderSale();
                            }
                            this.zdTextBox_Code.Focus();
                        }
                        else if (cmb_userId.textBox.Focused)
                        {

                            // Right after a login click, Tab on the user box only clears the flag.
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
                            if (e.KeyCode == Keys.Return)
                            {
                                FormLoginPanel_button_Login_Click(null, null);
                            }
                            else
                            {

                                this.checkBox_SaveUser.Focus();
                            }
                        }
                        else if (checkBox_SaveUser.Focused)
                        {

                            if (checkBox_SaveUser.Checked)
                            {
                                // The save-password box is hidden in the designer, so focus goes
                                // straight on to the login label.
                                if (checkBox_SavePwd.Visible) checkBox_SavePwd.Focus();
                                else FormLoginPanel_button_Login.Focus();
                            }
                            else
                            {
                                FormLoginPanel_button_Login.Focus();
                            }
                        }
                        else if (checkBox_SavePwd.Focused)
                        {
                            FormLoginPanel_button_Login.Focus();
                        }
                        else if (FormLoginPanel_button_Login.Focused)
                        {
                            cmb_userId.textBox.Focus();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        /// <summary>
        /// 根据类型快捷下单
        /// </summary>
        /// <param name="type"></param>
        public void do_Quick(string type)
        {
            // Builds and sends one order from quick-order settings. type is "buy1", "buy2",
            // "sale1" or "sale2". The steps are: trading check, account lookup, direction from the
            // prefix, quantity from the default times the multiplier (capped by holdings for
            // sales), price from configuration, then the send.
            try
            {
                // Quick orders need a current security. Without one the key is ignored and nothing
                // is shown.
                if (stock == null)
                    return;
                
                string message = "";
                // Checks whether trading is allowed for this security; message receives the reason
                // shown to the user.
                if (!GlobalFunctions.istradeCan(stock, ref message))
                {
                    MessageBox.Show(message);
                    this.zdTextBox_Code.Focus();
                    return;
                }

                CommonClassLib.NetInfo info = new CommonClassLib.NetInfo();
                // The funds account is chosen from the security. Without one, the user is told
                // which currency has no account.
                ZiJinInfo zijin = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                if (zijin == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new String[] { stock.currencyNo }));
                    return;
                }
                info.accountNo = zijin.accountNo;
                info.exchangeCode = stock.jiaoyisuo;
                info.code = CommonClassLib.CommandCode.OrderStockHK;
                info.clientNo = GlobalValues.CurrentUserStockAM;
                info.todayCanUse = FormTradeStockHK.userType;
                // Each order gets the next local sequence number for US stocks. This number is
                // also used for manual orders.
                info.localSystemCode = GlobalFunctions.getNextLocalNumberStockAM();

                CommonClassLib.OrderInfo order = new CommonClassLib.OrderInfo();
                order.code = stock.code;
                // "1" means buy and "2" means sell. A type starting with neither prefix is logged
                // and dropped.
                if (type.StartsWith("buy"))//类型为买/卖
                {
                    order.buySale = "1";
                }
                else if (type.StartsWith("sale"))
                {
                    order.buySale = "2";
                }
                else
                {
                    GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                    return;
                }

                // rate is always 1 here, so the rate > 0 test in the sale cap is always true.
                int rate = 1;
                string ordernumber = "0";
                string price="";
                string priceType="";
                // Each quick type reads its own price setting and order-type setting. Both buy
                // types use the buy default quantity and both sale types use the sell default
                // quantity.
                if(type=="buy1")
                {
                    ordernumber= GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Buy);
                    price = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_1_price_stockam", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_1_ordertype_stockam", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "buy2")
                {
                    ordernumber = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Buy);
                    price = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_2_price_stockam", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_2_ordertype_stockam", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale1")
                {
                    ordernumber = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Sell);
                    price = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_1_price_stockam", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_1_ordertype_stockam", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale2")
                {
                    ordernumber = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Sell);
                    price = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_2_price_stockam", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_2_ordertype_stockam", GlobalValues.SelfParamSetConfig);
                }
                // An empty multiplier is treated as 1 and written back into the box.
                if (String.IsNullOrEmpty(this.textBox_quickorder_rate.Text))
                {
                    this.textBox_quickorder_rate.Text = "1";
                }
                // A multiplier of zero, a negative one or text that does not parse is refused with
                // a message, and focus returns to the multiplier box.
                if (BaseLib.GlobalFunctions.PaseInt(this.textBox_quickorder_rate.Text) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100420"));
                    this.textBox_quickorder_rate.Focus();
                    return;
                }
                // Example: multiplier 3 and default quantity "100" give "300". A default of 0 or
                // one that does not parse gives "0", which is logged, and nothing is sent.
                ordernumber = (BaseLib.GlobalFunctions.PaseInt(this.textBox_quickorder_rate.Text) * BaseLib.GlobalFunctions.PaseInt(ordernumber)).ToString();
                if (ordernumber == "0")
                {
                    BaseLib.GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                    return;
                }
                //卖出时进行最大可卖和下单数量比较
                if (order.buySale == "2")
                {
                    Int32 maxVol = 0;
                    HoldInfoDispStockHK holdStock = BaseLib.TradeDataManager.StockNASD.ChiCangDataList.FirstOrDefault<HoldInfoDispStockHK>((HoldInfoDispStockHK p) => { return p.FCommodityNo == stock.code; });
                    if (holdStock != null)
                    {
                        maxVol = BaseLib.GlobalFunctions.PaseInt(holdStock.FCanTradeVol);
                    }

                    if (BaseLib.GlobalFunctions.PaseInt(ordernumber) > maxVol && rate > 0)
                    {
                        ordernumber = maxVol.ToString();
                    }

                    if (ordernumber == "0")
                    {
                        BaseLib.GlobalFunctions.logOperation("可卖数量为0，快速下单类型：" + type);
                        MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100157"));
                        return;
                    }
                }
                order.orderNumber = ordernumber.ToString();
                // getQuickPrice turns the configured price setting into a price for this security.
                // An empty result stops the order with a message.
                string orderPrice = GlobalFunctions.getQuickPrice(stock, type, price);
                if (orderPrice == "")
                {
                    BaseLib.GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                    MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100410"));
                    return;
                }
                //限价
                if (priceType == "1")
                {
                    order.orderPrice = orderPrice;
                }
                order.priceType = priceType;


                // These fixed fields are set the same way as in DoOrderBuy and DoOrderSale.
                order.FIsRiskOrder = "C";
                order.accountNo = info.accountNo;
                order.validDate = "1";
                order.userId = info.clientNo;
                info.infoT = order.MyToString();

                BaseLib.InfoData data = new BaseLib.InfoData();
                data.Info = info;
                data.InfoType = BaseLib.InfoType.TradeStockAM_Send_OrderInfo;
                // The order goes out through InfoHandler with type TradeStockAM_Send_OrderInfo.
                // This path shows no confirmation dialog and does not clear the form.
                InfoHandler.Invoke(this, new BaseLib.InfoEvent(data));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //下单
        private void DoOrderBuy()
        {
            // Places a buy from the manual fields. It checks that the market can trade, validates
            // with checkData("1"), builds the NetInfo and OrderInfo, optionally asks for
            // confirmation, sends the order and clears the fields unless they should be kept.
            try
            {
                GlobalFunctions.logOperation("美股交易窗体老版下买单操作");
                string message = "";
                // This check is given only the market type, not the current security.
                if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockAM, ref message))
                {
                    MessageBox.Show(message);
                    this.zdTextBox_Code.Focus();
                    return;
                }

                // checkData may switch the direction box to buy when auto-direction is on. If it
                // fails, doEnterFlag keeps focus on the field it marked.
                if (checkData("1"))
                {
                    NetInfo info = new NetInfo();
                    // checkData has already refused the order when getZiJinInfoByStockInfo returns
                    // null for this stock.
                    info.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    info.code = CommandCode.OrderStockHK;
                    info.clientNo = GlobalValues.CurrentUserStockAM;
                    info.todayCanUse = FormTradeStockHK.userType;
                    info.localSystemCode = GlobalFunctions.getNextLocalNumberStockAM();
                    info.exchangeCode = stock.jiaoyisuo;

                    OrderInfo order = new OrderInfo();
                    order.code = stock.code;
                    order.buySale = "1";
                    // Quantity is sent without thousands separators. Price is sent as typed; for
                    // non-limit types the order-type handler has emptied the box, so an empty
                    // price is sent.
                    order.orderNumber = this.textBox_orderQuantity.Text.Replace(",", "");
                    order.orderPrice = this.textBox_OrderPrice.Text;
                    // The order type code is the value of the selected ComboboxInfo item, not its
                    // display text.
                    order.priceType = (comboBox_OrderType_StockAM_Buy.SelectedItem as BaseLib.Bean.ComboboxInfo).value;


                    order.FIsRiskOrder = "C";
                    order.accountNo = info.accountNo;
                    order.validDate = "1";
                    order.userId = info.clientNo;
                    info.infoT = order.MyToString();

                    //提示框 
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        ContractStockHK conInfo = GlobalFunctions.getContractInfoStockAM(order.code);
                        string alertMsg =
                        GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin", null) +
                        "\r\n\r\n" +
                        "    " + GlobalFunctions.getTxtByKey("Common_label_Name_1", null) + stock.name + "\r\n" +
                        "    " + GlobalFunctions.getTxtByKey("Common_label_Code_1", null) + order.code + "\r\n" +
                        //“买卖方向”
                        "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale", null) + GlobalFunctions.getBuySaleByCode(order.buySale) + "\r\n" +
                        //“委托类型”
                        "    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1", null) + this.comboBox_OrderType_StockAM_Buy.Text + "\r\n" +
                        //委托价格
                        ((comboBox_OrderType_StockAM_Buy.SelectedItem as BaseLib.Bean.ComboboxInfo).value == "1" ?
                        "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1", null) + order.orderPrice + "\r\n" :
                        "") +
                        //委托数量
                        "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1", null) + order.orderNumber + "\r\n";
                        alertMsg = alertMsg + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End", null);

                        if (MessageBox.Show(alertMsg
                            , GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title", null)
                            ,MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    BaseLib.InfoData data = new BaseLib.InfoData();
                    data.Info = info;
                    data.InfoType = BaseLib.InfoType.TradeStockAM_Send_OrderInfo;
                    // After the send, the entry fields are cleared unless
                    // common_order_keep_data_flag is "1".
                    InfoHandler.Invoke(this, new BaseLib.InfoEvent(data));

                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        clearOrderData();
                    }
                }
                else
                {
                    // A failed validation makes the next Tab in the key handler stay on the field
                    // checkData focused.
                    doEnterFlag = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Places a sell in the same way as DoOrderBuy. The differences are checkData("2") and
        /// buySale "2"; the holdings limit is applied in checkData.
        /// </summary>
        private void DoOrderSale()
        {
            try
            {
                GlobalFunctions.logOperation("美股交易窗体老版下卖单操作");
                string message = "";
                if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockAM, ref message))
                {
                    MessageBox.Show(message);
                    this.zdTextBox_Code.Focus();
                    return;
                }
                // A buy direction is switched to sell here only when auto-direction is on;
                // otherwise checkData rejects the mismatch.
                if (checkData("2"))
                {
                    NetInfo info = new NetInfo();
                    info.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    info.code = CommandCode.OrderStockHK;
                    info.clientNo = GlobalValues.CurrentUserStockAM;
                    info.todayCanUse = FormTradeStockHK.userType;
                    info.localSystemCode = GlobalFunctions.getNextLocalNumberStockAM();
                    info.exchangeCode = stock.jiaoyisuo;

                    OrderInfo order = new OrderInfo();
                    order.code = stock.code;
                    // "2" marks the order as a sell.
                    order.buySale = "2";
                    order.orderNumber = this.textBox_orderQuantity.Text.Replace(",", "");
                    order.orderPrice = this.textBox_OrderPrice.Text;
                    order.priceType = (comboBox_OrderType_StockAM_Buy.SelectedItem as BaseLib.Bean.ComboboxInfo).value;


                    order.FIsRiskOrder = "C";
                    order.accountNo = info.accountNo;
                    order.validDate = "1";
                    order.userId = info.clientNo;
                    info.infoT = order.MyToString();

                    //提示框 
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        ContractStockHK conInfo = GlobalFunctions.getContractInfoStockAM(order.code);
                        string alertMsg =
                        GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin", null) +
                        "\r\n\r\n" +
                        "    " + GlobalFunctions.getTxtByKey("Common_label_Name_1", null) + stock.name + "\r\n" +
                        "    " + GlobalFunctions.getTxtByKey("Common_label_Code_1", null) + order.code + "\r\n" +
                        //“买卖方向”
                        "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale", null) + GlobalFunctions.getBuySaleByCode(order.buySale) + "\r\n" +
                        //“委托类型”
                        "    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1", null) + this.comboBox_OrderType_StockAM_Buy.Text + "\r\n" +
                        //委托价格
                        ((comboBox_OrderType_StockAM_Buy.SelectedItem as BaseLib.Bean.ComboboxInfo).value == "1" ?
                        "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1", null) + order.orderPrice + "\r\n" :
                        "") +
                        //委托数量
                        "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1", null) + order.orderNumber + "\r\n";
                        alertMsg = alertMsg + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End", null);

                        if (MessageBox.Show(alertMsg
                            , GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title", null)
                            , MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }


                    BaseLib.InfoData data = new BaseLib.InfoData();
                    data.Info = info;
                    data.InfoType = BaseLib.InfoType.TradeStockAM_Send_OrderInfo;
                    // Sends the sell order, then clears the fields unless keep-data is on.
                    InfoHandler.Invoke(this, new BaseLib.InfoEvent(data));

                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        clearOrderData();
                    }
                }
                else
                {
                    doEnterFlag = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清空下单数据
        /// </summary>
        public void clearOrderData()
        {
            // Resets the entry fields after an order: first order type, empty quantity and price,
            // and buy direction. Setting SelectedIndex runs the order-type handler, and setting
            // the direction text runs textBox_direct_TextChanged, so the follow price and maximum
            // labels are recomputed.
            try
            {
                comboBox_OrderType_StockAM_Buy.SelectedIndex = 0;
                textBox_orderQuantity.Text = "";
                textBox_OrderPrice.Text = "";
                textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                textBox_direct.ForeColor = GlobalValues.buyForeColor;
                // Clearing changeflag here stops the next fillOrderData from emptying the quantity
                // because of a direction change made before this order.
                changeflag = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        // “委托类型”
        private void comboBox_OrderType_StockHK_Buy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Order type index 0 is the only one whose price can be edited. Any other type empties
            // the price box and locks the box and its spinner.
            try
            {
                //限价编辑 市价锁定
                if (comboBox_OrderType_StockAM_Buy.SelectedIndex == 0)
                {
                    this.textBox_OrderPrice.Enabled = true;
                    this.numericUpDown_OrderPrice.Enabled = true;
                }
                else
                {
                    this.textBox_OrderPrice.Enabled = false;
                    this.textBox_OrderPrice.Text = "";
                    this.numericUpDown_OrderPrice.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 委托数量 千分位显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_orderQuantity_Click(object sender, EventArgs e)
        {
            // Clicking into the quantity removes commas so the number can be edited directly.
            try
            {
                textBox_orderQuantity.Text = textBox_orderQuantity.Text.Replace(",", "");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// When focus leaves, the quantity is formatted with getTextFomatting. If the result has no
        /// comma, the helper label below is cleared because it would only repeat the box.
        /// </summary>
        private void textBox_orderQuantity_Leave(object sender, EventArgs e)
        {
            try
            {
                textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(textBox_orderQuantity.Text);
                if (textBox_orderQuantity.Text.IndexOf(",") < 0)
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
        /// While the user types plain digits, the helper label shows the formatted value. Once the
        /// box holds commas, the label is cleared.
        /// </summary>
        private void textBox_orderQuantity_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (textBox_orderQuantity.Text.IndexOf(",") < 0)
                {
                    if (textBox_orderQuantity.Focused)
                    {
                        label_orderQty.Text = GlobalFunctions.getTextFomatting(textBox_orderQuantity.Text);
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
        /// 下单量倍数 上下箭头变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_quickorder_rate_ValueChanged(object sender, EventArgs e)
        {
            // Steps the quick-order multiplier by 1. stockInfo is set to null so the step does not
            // depend on any security.
            try
            {
                GlobalFunctions.logOperation("美股交易窗体老版下单量倍数上下变动操作");
                BaseLib.ZDNumericUpDown upDown = sender as BaseLib.ZDNumericUpDown;
                if (upDown != null)
                {
                    textBox_quickorder_rate.stockInfo = null;
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBox_quickorder_rate, upDown, 1, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Updates the maximum buy and sell labels. It works only with a current security and
        /// PackageTypeStockHK "1". Both values come from calMaxOrderQuantityStockHK using the typed
        /// price and quantity and order type "1".
        /// </summary>
        public void updateMaxOrderQuantity()
        {
            try
            {
                if (stock != null && BaseLib.GlobalValues.PackageTypeStockHK == "1")
                {
                    long vol = 0;

                    vol = GlobalFunctions.calMaxOrderQuantityStockHK(stock, BuySellDirection.Buy, textBox_OrderPrice.Text, textBox_orderQuantity.Text.Replace(",", ""), "1");
                    if (vol > 0)
                    {
                        // A buy maximum of zero or less leaves the label empty instead of showing
                        // zero.
                        lbl_BuyMaxVol.Text = "可买" + vol;
                    }
                    else
                    {
                        lbl_BuyMaxVol.Text = "";
                    }

                    vol = GlobalFunctions.calMaxOrderQuantityStockHK(stock, BuySellDirection.Sell, textBox_OrderPrice.Text, textBox_orderQuantity.Text.Replace(",", ""), "1");
                    // The sell label is always filled, so no holding shows a sell maximum of 0.
                    lbl_SaleMaxVol.Text = "可卖" + vol;

                    // The hidden label_max_ordervol copies whichever label matches the direction.
                    // Any direction other than buy uses the sell value and colour.
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        label_max_ordervol.ForeColor = GlobalValues.buyForeColor;
                        label_max_ordervol.Text = lbl_BuyMaxVol.Text;
                    }
                    else
                    {
                        label_max_ordervol.ForeColor = GlobalValues.saleForeColor;
                        label_max_ordervol.Text = lbl_SaleMaxVol.Text;
                    }
                }


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        ///<summary>
        /// 计算可下单的最大数量
        /// </summary>
        public long calMaxOrderQuantity()
        {
            long max = 0;
            try
            {
                if (stock != null)
                {
                    ZiJinInfo zijin = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                    if (zijin == null)
                    {
                        return max;
                    }
                    //汇率转换
                    decimal price = 0;
                    // orderNumber is parsed from the quantity box but not used afterwards.
                    Int32 orderNumber = BaseLib.GlobalFunctions.PaseInt(textBox_orderQuantity.Text.Replace(",",""));

                    decimal tmpPrice = 0;

                    Int64 quantity = 0;

                    if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)//买入
                    {
                        // For order type values other than "2" and "6" the typed price is used,
                        // and a zero or unparsable price gives 0. Note that SelectedValue is read
                        // directly here and not through SelectedItem.
                        if (this.comboBox_OrderType_StockAM_Buy.SelectedValue.ToString() != "2" && this.comboBox_OrderType_StockAM_Buy.SelectedValue.ToString() != "6")
                        {
                            price = GlobalFunctions.PaseDecimal(this.textBox_OrderPrice.Text);
                            if (price == 0)
                            {
                                this.label_max_ordervol.Text = "";
                                return max;
                            }
                        }
                        else
                        {
                            // For types "2" and "6" the last price is used, or the previous close
                            // when that is higher. Example: last 9.80 and previous close 10.00
                            // give 10.00. A last price of 0 falls back to the previous close, and
                            // if both are 0 the result is 0.
                            price = GlobalFunctions.PaseDecimal(stock.currPrice);
                            if (price == 0)
                            {
                                price = GlobalFunctions.PaseDecimal(stock.oldClose);
                            }
                            else if (GlobalFunctions.PaseDecimal(stock.oldClose) > 0 && GlobalFunctions.PaseDecimal(stock.oldClose) > price)//最新价比上次收盘价小时取上次收盘价
                            {
                                price = GlobalFunctions.PaseDecimal(stock.oldClose);
                            }

                            if (price == 0)
                            {
                                this.label_max_ordervol.Text = "";
                                return max;
                            }
                        }

                        // The price is converted into the base currency with the account's rate,
                        // so it can be compared with the base account's money.
                        tmpPrice = GlobalFunctions.transferMoneyToBase(price.ToString(), zijin.currencyRate);//汇率转换

                        // Funds come from the base account row, not from the security's own
                        // account.
                        ZiJinInfo baseInfo = GlobalValues.ZiJinDataListStockHK.FirstOrDefault<ZiJinInfo>((ZiJinInfo p) => { return p.accountNo == GlobalConstants.baseAccountNo; });
                        if(baseInfo != null)
                        {
                            // Filling Basecashable lets Basetimer stop on its next tick.
                            Basecashable = baseInfo.cashable;
                            //现金可用 港币
                            decimal cashable = GlobalFunctions.PaseDecimal(baseInfo.cashable);

                            // The security's mortgage percentage is used as a ratio in the
                            // formulas below. A ratio of exactly 1 divides by zero; the exception
                            // is caught and logged and the result stays 0.
                            decimal cashloanCreditLimit = GlobalFunctions.PaseDecimal(stock.FMortgagePercent);
                            //信用限额 港币
                            decimal limit = GlobalFunctions.PaseDecimal(baseInfo.tradeLimit);
                            // 冻结的保证金  冻结的质押品 港币
                            decimal FMortgageMoney = GlobalFunctions.PaseDecimal(baseInfo.FMortgageMoney);

                            // Mortgage money already tied up by pending orders is added to the
                            // frozen amount before the limit check.
                            FMortgageMoney = FMortgageMoney + GlobalFunctions.getGuaDanMortgageMoneyStockAll();
                            decimal money = cashable;

                            if (GlobalValues.PackageTypeStockHK == "1")
                            {
                                if (GlobalValues.userTypeStockHK != "M")//非保证金账户
                                {
                                    limit = GlobalFunctions.PaseDecimal(baseInfo.tradeLimit);
                                    // Non-M accounts with package "1". Example: cashable 10000,
                                    // ratio 0.5 and price 20 give 10000 / 0.5 / 20 = 1000 shares,
                                    // which ties up 20 × 1000 × 0.5 = 10000. If tradeLimit 5000 is
                                    // below frozen money plus 10000, the quantity becomes
                                    // (todayTotal + limit) / price. With todayTotal 1000 that is
                                    // (1000 + 5000) / 20 = 300.
                                    quantity = (long)(money / (1 - cashloanCreditLimit) / tmpPrice);
                                    decimal ordermoney = tmpPrice * (decimal)quantity * cashloanCreditLimit;

                                    if (limit < FMortgageMoney + ordermoney)
                                    {
                                        quantity = (long)((GlobalFunctions.PaseDecimal(baseInfo.todayTotal) + limit) / tmpPrice);
                                    }
                                }
                                else//保证金账户
                                {
                                    // M accounts with package "1" use the same formula, but
                                    // MarginLimit is the ceiling and the casts go through Int32.
                                    quantity = (Int32)(money / (1 - cashloanCreditLimit) / tmpPrice);
                                    decimal ordermoney = tmpPrice * (decimal)quantity * cashloanCreditLimit;
                                    limit = GlobalFunctions.PaseDecimal(baseInfo.MarginLimit);

                                    if (limit < FMortgageMoney + ordermoney)
                                    {
                                        quantity = (Int32)((GlobalFunctions.PaseDecimal(baseInfo.todayTotal) + limit) / tmpPrice);
                                    }
                                }
                            }
                            else if (GlobalValues.PackageTypeStockHK == "2")
                            {
                                if (GlobalValues.userTypeStockHK != "M")//非保证金账户
                                {
                                    // Non-M accounts with package "2" may buy only with cash: for
                                    // example 10000 / 20 = 500.
                                    quantity = (Int32)(money / tmpPrice);
                                }
                                else//保证金账户
                                {
                                    // M accounts with package "2" use the same formula with the
                                    // credit field as the ceiling. Any other package type leaves
                                    // the quantity at 0.
                                    quantity = (Int32)(money / (1 - cashloanCreditLimit) / tmpPrice);
                                    decimal ordermoney = tmpPrice * (decimal)quantity * cashloanCreditLimit;
                                    limit = GlobalFunctions.PaseDecimal(baseInfo.credit);

                                    if (limit < FMortgageMoney + ordermoney)
                                    {
                                        quantity = (Int32)((GlobalFunctions.PaseDecimal(baseInfo.todayTotal) + limit) / tmpPrice);
                                    }
                                }

                            }

                            // Rounds down to whole lots. Example: 1050 with lot size 100 gives
                            // 1000. A lot size of 0 or one that does not parse leaves the quantity
                            // as it is.
                            if (GlobalFunctions.PaseInt(stock.FLotSize) != 0)
                            {
                                max = quantity - (quantity % GlobalFunctions.PaseInt(stock.FLotSize));
                            }
                            else
                            {
                                max = quantity;
                            }
                        }
                    }
                    else //卖出
                    {
                        // A sell is limited by the tradable volume of the holding with this code;
                        // with no holding the result is 0.
                        HoldInfoDispStockHK holdStock = BaseLib.TradeDataManager.StockNASD.ChiCangDataList.FirstOrDefault<HoldInfoDispStockHK>((HoldInfoDispStockHK p) => { return p.FCommodityNo == stock.code; });
                        if (holdStock != null)
                        {
                            max = BaseLib.GlobalFunctions.PaseInt(holdStock.FCanTradeVol);
                        }
                    }
                    
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return max;
        }
        //委托价格---改变
        private void textBox_OrderPrice_TextChanged(object sender, EventArgs e)
        {
            // Changing the price changes the funds needed, so the maximum labels are recomputed.
            try
            {
                updateMaxOrderQuantity();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The picture buttons are hidden in the designer. Their clicks go to the same manual order
        /// paths as the main buttons.
        /// </summary>
        private void pictureBox_buy_Click(object sender, EventArgs e)
        {
            try
            {
                DoOrderBuy();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void pictureBox_sale_Click(object sender, EventArgs e)
        {
            try
            {
                DoOrderSale();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The hand cursor shows over the picture buttons while the mouse is on them, and the
        /// normal cursor comes back when it leaves.
        /// </summary>
        private void pictureBox_buy_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.Hand;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void pictureBox_buy_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void pictureBox_sale_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.Hand;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void pictureBox_sale_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The picture login button goes through the same checks as the login label.
        /// </summary>
        private void pictureBox_login_Click(object sender, EventArgs e)
        {
            button_Login_Click(null, null);
        }

        /// <summary>
        /// 五档行情传来的买卖方向、价格填充
        /// </summary>
        /// <param name="fiveInfo"></param>
        public void fillFiveOrderDataPic(string fiveInfo)
        {
            // Fills direction, order type, price and quantity from a depth-of-market entry. The
            // entry is four '@'-separated fields; the second field must be exactly two characters
            // and the fourth must equal the current code, otherwise nothing changes. Nothing
            // changes either without a security or a logged-in US-stock user.
            try
            {
                if (stock == null || String.IsNullOrEmpty(fiveInfo))
                {
                    return;
                }
                // This checks the AM login field.
                if (String.IsNullOrEmpty(GlobalValues.CurrentUserStockAM))
                {
                    return;
                }
                string[] fiveArr = fiveInfo.Split('@');
                if (fiveArr.Length != 4 || fiveArr[1].Length != 2 || fiveArr[3] != stock.code)
                {
                    return;
                }
                // The first character of the second field decides the side: "2" gives buy and
                // anything else gives sale.
                if (fiveArr[1].Substring(0, 1) == "2")
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                GlobalFunctions.setOrderTypeDefaultSelectedStockAM(comboBox_OrderType_StockAM_Buy);
                // The third field is the price, passed through getMarketHideData before it is
                // shown.
                textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(fiveArr[2]);
                // The default quantity for the chosen side is worked out from the quantity already
                // in the box, with commas removed, and then formatted with getTextFomatting.
                String orderQty = textBox_orderQuantity.Text.Replace(",", "");
                if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "1", orderQty, true, false));
                }
                else
                {
                    textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "2", orderQty, true, false));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The visible login label sends its click to the login request.
        /// </summary>
        private void FormLoginPanel_button_Login_Click(object sender, EventArgs e)
        {
            button_Login_Click(null, null);
        }

        /// <summary>
        /// The hidden large order labels also lead to the manual order paths.
        /// </summary>
        private void panel_buttonBuy_label_buy_Click(object sender, EventArgs e)
        {
            try
            {
                DoOrderBuy();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void panel_buttonSale_label_sale_Click(object sender, EventArgs e)
        {
            try
            {
                DoOrderSale();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 页面检查
        /// </summary>
        /// <returns></returns>
        private Boolean checkData(string buySaleFlag)
        {
            // Checks the manual order fields in a fixed order: code present and known, funds
            // account present, direction set and consistent, price for limit orders, then quantity
            // positive and within the maximum. The first failure shows a message, usually focuses
            // the field and returns false. An exception is logged and also returns false.
            bool isValid;
            try
            {
                string stockCode = "";
                stockCode = this.zdTextBox_Code.Text.Trim();
                if (stockCode == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100016"));
                    this.zdTextBox_Code.Focus();
                    return false;
                }
                // The typed code is checked with a lookup, but the later checks use the field
                // stock, which is set when a code is picked.
                if (GlobalFunctions.getStockInfoStockHK(stockCode) == null)//代码不存在
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100211"));
                    this.zdTextBox_Code.Focus();
                    return false;
                }
                if (GlobalFunctions.getZiJinInfoByStockInfo(stock) == null)
                {
                    String[] temp_Msg_Content_100160 = new String[1];
                    temp_Msg_Content_100160[0] = stock.currencyNo;
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", temp_Msg_Content_100160));
                    return false;
                }
                if (string.IsNullOrEmpty(this.textBox_direct.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100171"));
                    this.textBox_direct.Focus();
                    return false;
                }
                string buySale = this.textBox_direct.Text;
                // The direction box does not match the button pressed. Example: the box says buy
                // and Sell was pressed. With auto-direction "1" the box changes to sell and the
                // checks go on; otherwise Msg_Content_100167 is shown and the order is refused.
                if ((buySale == GlobalConstants.TRADE_BUYSALE_BUY && buySaleFlag == "2") ||
                    (buySale == GlobalConstants.TRADE_BUYSALE_SALE && buySaleFlag=="1"))
                {
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_auto_direct_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {//自动转向 买/卖方向不一致
                        if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            buySale = GlobalConstants.TRADE_BUYSALE_SALE;
                            this.textBox_direct.ForeColor = GlobalValues.saleForeColor;
                        }
                        else
                        {
                            buySale = GlobalConstants.TRADE_BUYSALE_BUY;
                            this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
                        }
                        // Setting the text raises TextChanged, so the follow price and maximum
                        // labels update for the new direction.
                        this.textBox_direct.Text = buySale;
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100167"));
                        this.textBox_direct.Focus();
                        return false;
                    }
                }
                // Only order type index 0 needs a price, and it must be greater than zero: empty,
                // zero, negative or unparsable prices are refused.
                if (this.comboBox_OrderType_StockAM_Buy.SelectedIndex == 0)
                {
                    if (this.textBox_OrderPrice.Text.Trim() == "")
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037"));// "请输入委托价格", "提示"
                        this.textBox_OrderPrice.Focus();
                        return false;
                    }
                    // 委托价格只能输入数字，且大于0
                    if (GlobalFunctions.PaseDecimal(this.textBox_OrderPrice.Text.Trim()) <= 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                        this.textBox_OrderPrice.Focus();
                        return false;
                    }
                }
                
                // Quantity is checked without commas. On failure the plain text is put back so the
                // user sees what was parsed.
                String orderQty = this.textBox_orderQuantity.Text.Replace(",", "");
                if (orderQty.Trim() == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                    this.textBox_orderQuantity.Focus();
                    return false;
                }

                // 委托数量只能输入数字,且大于0

                int orderNumber = GlobalFunctions.PaseInt(orderQty.Trim());
                if (orderNumber <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                    this.textBox_orderQuantity.Focus();
                    this.textBox_orderQuantity.Text = orderQty;
                    return false;
                }
                if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)//买入
                {
                    
                    // Buys are limited by calMaxOrderQuantityStockHK with the selected order type
                    // value. Example: a maximum of 500 with a quantity of 600 is refused as not
                    // enough funds.
                    if (GlobalFunctions.calMaxOrderQuantityStockHK(stock, BuySellDirection.Buy, this.textBox_OrderPrice.Text.Trim(), orderQty, (this.comboBox_OrderType_StockAM_Buy.SelectedValue).ToString()) < orderNumber)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100402"));//"现货余额不足,不能申报", "提示"
                        this.textBox_orderQuantity.Focus();
                        this.textBox_orderQuantity.Text = orderQty;
                        return false;
                    }
                }
                else
                {
                    Int32 maxVol=0;
                    // Sells are limited by the holding's tradable volume. With no holding the
                    // limit is 0, so every quantity is refused.
                    HoldInfoDispStockHK holdStock = BaseLib.TradeDataManager.StockNASD.ChiCangDataList.FirstOrDefault<HoldInfoDispStockHK>((HoldInfoDispStockHK p) => { return p.FCommodityNo == stock.code; });
                            if (holdStock != null)
                            {
                                maxVol = BaseLib.GlobalFunctions.PaseInt(holdStock.FCanTradeVol);
                            }

                    if (orderNumber > maxVol )
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100157"));//"可卖数量不足，不能委托", "提示"
                        this.textBox_orderQuantity.Focus();
                        this.textBox_orderQuantity.Text = orderQty;
                        return false;
                    }
                }

                isValid = true;
                return isValid;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// On close this form stops being the active trade form, the global reference is cleared
        /// and the form is removed from the form registry under AddKey.
        /// </summary>
        private void FormTradeStockAMOld_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股交易窗体老版关闭操作");
                GlobalValues.activedTradeFormKey = -1;
                GlobalValues.FormTradeStockAM = null;
                GlobalFunctions.RemoveForm(AddKey);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormTradeStockAMOld_Activated(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股交易窗体老版激活操作");
                // Each activation goes through WindowActived, which also applies any security that
                // arrived while the form was not active.
                WindowActived();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Makes this form the active US-stock trade form and brings it up to date. A floating pane
        /// that is neither the active float content nor activated is skipped. Otherwise the form
        /// takes focus, registers itself in the globals, syncs linked forms, sets follow-price from
        /// settings, refreshes prices and applies any pending security.
        /// </summary>
        public void WindowActived()
        {
            try
            {
                if (IsFloat && (FloatPane.ActiveContent != this && !IsActivated))
                {
                    return;
                }
                this.Focus();
                GlobalValues.activedTradeFormKey = GetFromKey();
                GlobalValues.CurrentStockTradeType = 1;
                GlobalValues.FormTradeStockAM = this;
                SynchroForm();

                // The follow-price box is set from the shared setting on each activation, because
                // another form may have changed it in the meantime.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_FollowPrice.Checked = true;
                }
                else
                {
                    checkBox_FollowPrice.Checked = false;
                }
                updateFollowPrice();
                this.doWinActive();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Asks each loaded search form to refresh its tabs. The form is picked by its GetFromKey
        /// value: 1004 to 1008 are cast to the order, pending-order, fill, holdings and account
        /// search forms, and any other key is skipped.
        /// </summary>
        public void changeSearchTabDisplay()
        {
            try
            {
                foreach(KeyValuePair<int, FormInterface> kvp in GlobalValues.LoadFormList)
                {
                    if (kvp.Value.GetFromKey() == 1004)
                    {
                        (kvp.Value as VelnoVik.search.FormSearchOrder).changeTabDisplay();
                    }
                    else if (kvp.Value.GetFromKey() == 1005)
                    {
                        (kvp.Value as VelnoVik.search.FormSearchGuaDan).changeTabDisplay();
                    }
                    else if (kvp.Value.GetFromKey() == 1006)
                    {
                        (kvp.Value as VelnoVik.search.FormSearchFill).changeTabDisplay();
                    }
                    else if (kvp.Value.GetFromKey() == 1007)
                    {
                        (kvp.Value as VelnoVik.search.FormSearchHold).changeTabDisplay();
                    }
                    else if (kvp.Value.GetFromKey() == 1008)
                    {
                        (kvp.Value as VelnoVik.search.FormSearchAccount).changeTabDisplay();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The coloured buy and sell panels are hidden in the designer. A mouse-up on a panel or on
        /// one of its labels places an order through the same manual path.
        /// </summary>
        private void panel_buttonBuy_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderBuy();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void panel_buttonSale_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderSale();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Each label inside the buy panel also sends the order, so a release anywhere on the panel
        /// counts.
        /// </summary>
        private void label_buy_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderBuy();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void label_buyPrice_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderBuy();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void label_lineBuy_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderBuy();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Each label inside the sell panel also sends a sell order, the same as a release on the
        /// panel itself.
        /// </summary>
        private void label_sale_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderSale();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void label_salePrice_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderSale();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void label_lineSale_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderSale();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The argument only decides whether to go on: a null security or one whose displayFlag is
        /// false is ignored. updateFollowPrice then reads the field stock.
        /// </summary>
        public void updateMarketPrice(StockInfo stockInfo)
        {
            try 
            {
                if (stockInfo == null || !stockInfo.displayFlag){
                    return;
                }
                updateFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Applies a pending security and, when autofill is on, fills direction, order type, price
        /// and quantity for it.
        /// </summary>
        public void doWinActive()
        {
            try
            {
                this.fillStockData();
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    this.fillOrderData();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /**
        * desc  填充股票信息
        */
        public void fillStockData()
        {
            try
            {
                if (onfillingflag)
                {//防止重入
                    return;
                }
                onfillingflag = true;

                // Only a security pending through needInitStockInfo is applied, so a typed code is
                // kept. The same code only sets needInitStockInfo to false, with no
                // other work.
                if (needInitStockInfo && (stock == null || stock.code != receivedStockInfo.code))
                {
                    // The price and quantity boxes get the security too, so their stepping and
                    // formatting follow it.
                    stock = receivedStockInfo;
                    this.textBox_OrderPrice.stockInfo = stock;
                    this.textBox_orderQuantity.stockInfo = stock;
                    needInitStockInfo = false;
                }
                else
                {
                    needInitStockInfo = false;
                    return;
                }

                if (stock != null)
                {
                    updateMarketPrice(stock);
                }

                if (stock == null)
                {
                    return;
                }                
                // Selects the exchange whose code matches the security's jiaoyisuo. If there is no
                // match, the exchange selection is left as it is.
                BaseLib.Bean.JiaoYiSuoInfo selectjys = GlobalValues.ExchangeStockList.FirstOrDefault<BaseLib.Bean.JiaoYiSuoInfo>((BaseLib.Bean.JiaoYiSuoInfo p) => { return p.code == stock.jiaoyisuo; });
                if (selectjys != null)
                {
                    this.comboBox_exchange.SelectedItem = selectjys;
                }

                Thread.Sleep(10);

                // The code box shows the contract's FCommodityNo from the US contract dictionary,
                // keyed by commodityNo. Without an entry, neither the code nor the name changes.
                if (GlobalValues.ContractDataDicStockAM.ContainsKey(stock.commodityNo))
                {
                    CommonClassLib.ContractStockHK co = GlobalValues.ContractDataDicStockAM[stock.commodityNo];
                    this.zdTextBox_Code.Text = co.FCommodityNo;
                    this.textBox_StockHK_Buy_Name.Text = stock.name;
                }

                // Records the code now shown, or an empty string, so fillOrderData can tell later
                // whether the code changed.
                if (zdTextBox_Code.Text != "")
                {
                    oldHeyue = zdTextBox_Code.Text;
                }
                else
                {
                    oldHeyue = "";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                // Clears the guard first so the retry is not blocked. The retry runs only if
                // needInitStockInfo was set again while this call was running.
                onfillingflag = false;
                if (needInitStockInfo)
                {
                    fillStockData();
                }
            }
        }
        /**
         *desc  填充Order价格
         */
        private void fillOrderPrice()
        {
            try
            {
                if (stock == null || !GlobalValues.currMouseDoubleClickFlag)
                {
                    return;
                }
                //限价编辑，市价锁定
                if (comboBox_OrderType_StockAM_Buy.SelectedValue.ToString() != "2")
                {
                    String orderPriceDefault = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderPrice", GlobalValues.SelfParamSetConfig);
                    // Mode "1" takes the last price. Mode "2" takes the opposite side: the ask for
                    // a buy, the bid for a sale. Mode "3" takes the own side: the bid for a buy,
                    // the ask for a sale. Mode "4" leaves the box as it is. Any other value,
                    // including empty, acts like "2".
                    if (orderPriceDefault == "1")
                    {
                        this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.currPrice);
                    }
                    else if (orderPriceDefault == "2")//对手价
                    {
                        if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        }
                        else
                        {
                            this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        }
                    }
                    else if (orderPriceDefault == "3")//本方价
                    {
                        if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        }
                        else
                        {
                            this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        }
                    }
                    else if (orderPriceDefault == "4")//空
                    {
                    }
                    else
                    {
                        if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        }
                        else
                        {
                            this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        }
                    }
                }
                else if (oldHeyue != stock.code)
                {
                    this.textBox_OrderPrice.Text = "";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /**
         * desc   填充Order信息
         */
        public void fillOrderData()
        {
            try
            {
                if (stock == null)
                {
                    return;
                }
                GlobalFunctions.fillDirect(textBox_direct);
                GlobalFunctions.setOrderTypeDefaultSelectedStockAM(comboBox_OrderType_StockAM_Buy);
                if (oldHeyue != stock.code)
                {
                    this.textBox_OrderPrice.Text = "";
                }

                fillOrderPrice();
                
                String orderQty = this.textBox_orderQuantity.Text.Replace(",", "");

                // Both change flags are reset in either branch, so a change counts for exactly one
                // fill.
                if (changeflag || contractchangeflag || String.IsNullOrEmpty(orderQty))
                {
                    this.textBox_orderQuantity.Text = "";
                    changeflag = false;
                    contractchangeflag = false;
                }
                else
                {
                    changeflag = false;
                    contractchangeflag = false;
                }

                updateMaxOrderQuantity();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 持仓明细双击填充
        /// </summary>
        public void FillHold(BaseLib.Bean.HoldInfoDispStockHK chicang)
        {
            try
            {
                if (chicang != null)
                {
                    if (stock == null || stock.code != chicang.FCommodityNo)
                    {
                        stock = BaseLib.GlobalFunctions.getStockInfoStockHK(chicang.FCommodityNo);
                    }
                    if (stock.jiaoyisuo != null)
                    {
                        // 设置交易所
                        this.comboBox_exchange.SelectedItem = stock.jiaoyisuo;
                    }                    
                    ContractStockHK conInfo = GlobalFunctions.getContractInfoStockAM(  stock.code);
                    zdTextBox_Code.Text = conInfo.FCommodityNo;
                    textBox_StockHK_Buy_Name.Text = stock.name;

                    //反向下单
                    if (chicang.FDirect == BaseLib.GlobalConstants.HOLD_DIRECTORY_BUY)
                    {
                        this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                        this.textBox_direct.ForeColor = GlobalValues.saleForeColor;
                    }
                    else
                    {
                        this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                        this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
                    }

                    changeflag = false;
                    GlobalFunctions.setOrderTypeDefaultSelectedStockHK(comboBox_OrderType_StockAM_Buy);
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                    }
                    else
                    {
                        this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                    }
                    //在盘口、行情中双击效果一样的 
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(chicang.FCanTradeVol);
                    }
                    else
                    {
                        this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(chicang.FCanTradeVol);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Every typed character is swallowed. The direction changes only through the arrow and
        /// digit keys in textBox_direct_KeyUp and through double-click.
        /// </summary>
        private void textBox_direct_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// A visible border marks which of the buy and sell panels has focus; it is removed when
        /// focus leaves.
        /// </summary>
        private void panel_buttonBuy_Enter(object sender, EventArgs e)
        {
            panel_buttonBuy.BorderStyle = BorderStyle.FixedSingle;
        }

        private void panel_buttonBuy_Leave(object sender, EventArgs e)
        {
            panel_buttonBuy.BorderStyle = BorderStyle.None;
        }

        private void panel_buttonSale_Enter(object sender, EventArgs e)
        {
            panel_buttonSale.BorderStyle = BorderStyle.FixedSingle;
        }

        private void panel_buttonSale_Leave(object sender, EventArgs e)
        {
            panel_buttonSale.BorderStyle = BorderStyle.None;
        }

        /// <summary>
        /// Any direction change, from code or from the user, refreshes the follow price and the
        /// maximum labels for the new side.
        /// </summary>
        private void textBox_direct_TextChanged(object sender, EventArgs e)
        {
            try
            {
                updateFollowPrice();
                updateMaxOrderQuantity();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Up and Down toggle the direction, 1 sets buy and 2 sets sale, from either the main row
        /// or the number pad. Other keys leave the text as it is.
        /// </summary>
        private void textBox_direct_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    textBox_direct_MouseDoubleClick(null, null);
                } else if (e.KeyCode == Keys.D1|| e.KeyCode == Keys.NumPad1)
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else if (e.KeyCode == Keys.D2|| e.KeyCode == Keys.NumPad2)
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                e.Handled = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbl_Exit_MouseClick(object sender, MouseEventArgs e)
        {
            // Logs out after an OK/Cancel confirmation. It sends Common_Send_ExitInfo first and
            // then returns this form to the login table.
            try
            {
                GlobalFunctions.logOperation("美股交易窗体老版退出登录操作");
                if (MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100222")
                    , BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200009"), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    InfoData data = new InfoData();
                    data.InfoType = InfoType.Common_Send_ExitInfo;
                    InfoHandler.Invoke(this, new InfoEvent(data));
                    exitLogin();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Clearing the US-stock user makes showLogin collapse the order panel and show the login
        /// table. The login button is enabled for the next attempt.
        /// </summary>
        public void exitLogin()
        {
            try
            {
                GlobalValues.CurrentUserStockAM = "";
                showLogin();

                this.button_Login.Enabled = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Calls HistoryLoginInfo.SaveHistoryLoginInfo and then removes the user combo's data
        /// source, so no saved users are offered afterwards.
        /// </summary>
        private void lbl_historyClear_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股交易窗体老版清除用户名历史纪录操作");
                HistoryLoginInfo.SaveHistoryLoginInfo();
                cmb_userId.DataSource = null;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Applies a history entry's saved flags. A flag value "0" means the user or password was
        /// saved, which checks the matching box. A saved password is filled in; otherwise the
        /// password box is emptied and focused.
        /// </summary>
        private void cmb_userId_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股交易窗体老版选择历史记录用户名操作");
                HistoryLoginInfo info = cmb_userId.SelectedItem as HistoryLoginInfo;
                if (info != null)
                {
                    if (info.isSaveUserFlag == "0")
                    {
                        checkBox_SaveUser.Checked = true;
                    }
                    else
                    {
                        checkBox_SaveUser.Checked = false;
                    }
                    if (info.isSavePwdFlag == "0")
                    {
                        textBox_pwd.Text = info.userPwd;
                        checkBox_SavePwd.Checked = true;
                        button_Login.Focus();
                    }
                    else
                    {
                        textBox_pwd.Text = null;
                        checkBox_SavePwd.Checked = false;
                        textBox_pwd.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Matches the typed user name exactly against the history entries and selects the first
        /// match. With no match, the password is cleared and both save boxes are unchecked.
        /// </summary>
        private void cmb_userId_Leave(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < cmb_userId.Items.Count; i++)
                {
                    HistoryLoginInfo info = cmb_userId.Items[i] as HistoryLoginInfo;
                    if (cmb_userId.Text == info.userId)
                    {
                        cmb_userId.SelectedIndex = i;
                        break;
                    }
                }
                if (cmb_userId.SelectedIndex < 0)
                {
                    textBox_pwd.Text = null;
                    checkBox_SaveUser.Checked = false;
                    checkBox_SavePwd.Checked = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Saving a password is only possible together with saving the user. Unchecking save-user
        /// also unchecks and disables save-password.
        /// </summary>
        private void checkBox_SaveUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股交易窗体老版保存用户名选择操作");

                if (checkBox_SaveUser.Checked)
                {
                    checkBox_SavePwd.Enabled = true;
                }
                else
                {
                    checkBox_SavePwd.Enabled = false;
                    checkBox_SavePwd.Checked = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Entering the quantity box shows the digits without thousands separators.
        /// </summary>
        private void textBox_orderQuantity_Enter(object sender, EventArgs e)
        {
            try
            {
                textBox_orderQuantity.Text = textBox_orderQuantity.Text.Replace(",", "");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Only direction changes made by the user set changeflag, so the next fillOrderData
        /// empties the quantity. Direction changes made in code go through TextChanged and do not
        /// set it.
        /// </summary>
        private void textBox_direct_UserControlValueChanged(object sender, ZDTextBoxBack.TextChangeEventArgs e)
        {
            try
            {
                updateFollowPrice();
                updateMaxOrderQuantity();
                changeflag = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The helper label shows the formatted quantity only while the box has focus, holds no
        /// commas and is longer than three characters. Example: "12345" shows a formatted copy,
        /// while "999" leaves the label empty.
        /// </summary>
        private void textBox_orderQuantity_UserControlValueChanged(object sender, ZDTextBoxBack.TextChangeEventArgs e)
        {
            try
            {
                if (textBox_orderQuantity.Text.IndexOf(",") < 0)
                {
                    if (textBox_orderQuantity.Focused && textBox_orderQuantity.Text.Length > 3)
                    {
                        label_orderQty.Text = GlobalFunctions.getTextFomatting(textBox_orderQuantity.Text); 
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

        private void cmb_userId_KeyUp(object sender, KeyEventArgs e)
        {
        }
        
        private void textBox_pwd_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void zdButton_buy_Click(object sender, EventArgs e)
        {
            try
            {
                DoOrderBuy();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void zdButton_sale_Click(object sender, EventArgs e)
        {
            try
            {
                DoOrderSale();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A multiplier of zero or one that does not parse is put back to 1 when focus leaves, so
        /// do_Quick always finds a usable value.
        /// </summary>
        private void textBox_quickorder_rate_Leave(object sender, EventArgs e)
        {
            try
            {
                ZDTextBoxBack box = textBox_quickorder_rate;
                if (BaseLib.GlobalFunctions.PaseInt(box.Text) == 0)
                {
                    box.Text = "1";
                }
            }
            catch(Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Entering the code box selects all of its text, so typing replaces the old code.
        /// </summary>
        private void zdTextBox_Code_Enter(object sender, EventArgs e)
        {
            try
            {
                if (this.zdTextBox_Code.Text.Length > 0)
                {
                    this.zdTextBox_Code.textBox.Select(0, this.zdTextBox_Code.Text.Length);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //根据输入的证券代码 更新证券信息
        private void zdTextBox_Code_UserControlValueChanged(object sender, BaseLib.Input.ZDTextBox.TextChangeEventArgs e)
        {
            try
            {
                StockInfo co = GlobalFunctions.getStockInfoStockHK(this.zdTextBox_Code.Text);
                if (co != null && co != stock)
                {
                    this.textBox_StockHK_Buy_Name.Text = co.name;
                    stock = co;
                    this.textBox_OrderPrice.stockInfo = stock;
                    this.textBox_orderQuantity.stockInfo = stock;
                    this.contractchangeflag = true;

                    this.initDataByCode(co.code);
                }
                else if (co != null)
                {
                    textBox_StockHK_Buy_Name.Text = co.name;
                }
                else
                {
                    textBox_StockHK_Buy_Name.Text = string.Empty;
                }

                // oldText records the code text after each value change; the Leave and Enter
                // handlers compare it with newText.
                oldText = this.zdTextBox_Code.Text;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Code text seen at the most recent value change.
        /// </summary>
        private string oldText = string.Empty;
        /// <summary>
        /// Code text recorded at the end of the most recent zdTextBox_Code_Leave; it stays empty
        /// until the first Leave.
        /// </summary>
        private string newText = string.Empty;

        /// <summary>
        /// On leaving the code box, the text is replaced by the popup's selected item. A code that
        /// does not resolve shows a message and takes focus back: after an earlier leave, only when
        /// the text changed since then; before any leave, whenever a value change has already been
        /// seen.
        /// </summary>
        private void zdTextBox_Code_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(this.zdTextBox_Code.Text))
                {
                    this.zdTextBox_Code.Text = zdTextBox_Code.textBox.getSelectedItemText();
                }
                if (!string.IsNullOrEmpty(newText))//已经再失去焦点前按了一回车去选择了选项 这里的检测主要是防止直接vscode测试等脚本输入，没有模拟按回车键
                {
                    if (oldText != newText && GlobalFunctions.getStockInfoStockHK(this.zdTextBox_Code.Text) == null)
                    {
                        MessageBox.Show("输入的证券代码不正确！");
                        this.zdTextBox_Code.Focus();
                    }
                }
                else if(!string.IsNullOrEmpty(oldText)) //没有再失去焦点前按了一回车去选择了选项 ，模拟测试等直接赋值的情况 或者选择后在按鼠标失去焦点
                {
                    if (GlobalFunctions.getStockInfoStockHK(this.zdTextBox_Code.Text) == null)
                    {
                        MessageBox.Show("输入的证券代码不正确！");
                        this.zdTextBox_Code.Focus();
                    }
                }
                newText = this.zdTextBox_Code.Text;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Enter moves focus through the same order as Tab in the key-up handler. In the code box,
        /// focus goes to the direction box when the code has not changed since the last leave, or
        /// when oldText matches a contract key ignoring case. It also goes there when
        /// GlobalValues.isLeaveFlag is false.
        /// </summary>
        private void FormTradeStockAMOld_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)//回车
                {
                    if (checkBox_quick_order_stockAM.Focused)
                    {
                        this.zdTextBox_Code.Focus();
                    }
                    else if (this.zdTextBox_Code.ContainsFocus)
                    {
                        // Before any value change has been seen in the code box, Enter simply
                        // moves on to the direction box.
                        if (string.IsNullOrEmpty(oldText))//首次进入下单界面
                        {
                            this.textBox_direct.Focus();
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(newText))
                            {
                                if (oldText == newText)
                                {
                                    this.textBox_direct.Focus();
                                }
                                else if (string.IsNullOrEmpty(GlobalValues.ContractDataDicStockAM.FirstOrDefault<KeyValuePair<string, ContractStockHK>>(p => p.Key.ToLower() == oldText.ToLower()).Key))
                                {
                                    if (!GlobalValues.isLeaveFlag)
                                        this.textBox_direct.Focus();
                                }
                                else
                                {
                                    this.textBox_direct.Focus();
                                }
                            }
                            else
                            {
                                if (!GlobalValues.isLeaveFlag)
                                    this.textBox_direct.Focus();
                                if (!string.IsNullOrEmpty(oldText))
                                {
                                    if (string.IsNullOrEmpty(GlobalValues.ContractDataDicStockAM.FirstOrDefault<KeyValuePair<string, ContractStockHK>>(p => p.Key.ToLower() == oldText.ToLower()).Key))
                                    {
                                        return;
                                    }
                                    else
                                    {
                                        this.textBox_direct.Focus();
                                    }
                                }
                            }
                        }
                    }
                    else if (textBox_direct.Focused)
                    {
                        comboBox_OrderType_StockAM_Buy.Focus();
                    }
                    else if (comboBox_OrderType_StockAM_Buy.Focused)//委托价格
                    {
                        textBox_OrderPrice.Focus();
                    }
                    else if (textBox_OrderPrice.Focused)//委托数量
                    {
                        textBox_orderQuantity.Focus();
                        textBox_orderQuantity.Text = textBox_orderQuantity.Text.Replace(",", "");
                    }
                    else if (textBox_orderQuantity.Focused)
                    {
                        if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            this.zdButton_buy.Focus();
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
                        }
                        this.zdTextBox_Code.Focus();
                    }
                    else if (zdButton_sale.Focused)
                    {
                        if (e.KeyCode == Keys.Return)
                        {
                            DoOrderSale();
                        }
                        this.zdTextBox_Code.Focus();
                    }
                    else if (cmb_userId.textBox.Focused)
                    {
                        if (clickFlag)
                        {
                            clickFlag = false;
                        }
                        else
                        {
                            textBox_pwd.Focus();
                        }
                    }
                    else if (textBox_pwd.Focused)//密码
                    {
                        if (e.KeyCode == Keys.Return)
                        {
                            FormLoginPanel_button_Login_Click(null, null);
                        }
                        else
                        {

                            this.checkBox_SaveUser.Focus();
                        }
                    }
                    else if (checkBox_SaveUser.Focused)
                    {

                        if (checkBox_SaveUser.Checked)
                        {
                            checkBox_SavePwd.Focus();
                        }
                        else
                        {
                            FormLoginPanel_button_Login.Focus();
                        }
                    }
                    else if (checkBox_SavePwd.Focused)
                    {
                        FormLoginPanel_button_Login.Focus();
                    }
                    else if (FormLoginPanel_button_Login.Focused)
                    {
                        cmb_userId.textBox.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// When focus leaves, the price is formatted for the current security through
        /// GetTextFomatting.
        /// </summary>
        private void textBox_OrderPrice_Leave(object sender, EventArgs e)
        {
            try
            {
                this.textBox_OrderPrice.Text = GlobalFunctions.GetTextFomatting(stock, textBox_OrderPrice.Text);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Forwards a menu choice to the host with the menu control itself as the payload. It does
        /// nothing while no handler is attached.
        /// </summary>
        private void switchMenu1_MenuItemClick(object sender, BaseLib.InfoEvent e)
        {
            if (InfoHandler == null)
            {
                return;
            }
            BaseLib.InfoData data = new BaseLib.InfoData();
            data.Info = sender;
            data.InfoType = BaseLib.InfoType.Common_SwitchSynchroForm;
            InfoHandler.Invoke(this, new InfoEvent(data)); 
        }
    }
}
