/*
 * A docked trading panel that shows a login table until a futures user is logged in, then an
 * order-entry table for strategy contracts. Every outgoing request (login, orders, exit,
 * market-data requests, form sync) leaves through the InfoHandler event. Replies come back through
 * SendInfoToFrom, which dispatches on InfoType to the login, market-price and shortcut code.
 * Manual orders are built in DoOrderBuy/DoOrderSale after checkData validates the on-screen
 * fields; quick orders are built in do_Quick from configured settings without that check. The
 * shared stock field feeds price filling, validation and order building, and
 * GlobalValues.activedTradeFormKey decides whether keyboard shortcuts reach this form.
 */
using System;
using System.Drawing;

using System.Windows.Forms;
using System.Collections.Generic;
using BaseLib;
using CommonClassLib;
using System.Linq;
using BaseLib.Bean;
using VelnoVik.search;
using System.ComponentModel;

namespace VelnoVik
{
    public partial class FormTradeStrategyOld : DummyDoc, FormInterface
    {
        #region 变量定义
        /// <summary>
        /// Height panel_trade had when showLogin collapsed it; showLogin restores it only when
        /// non-zero, and showTrade writes it back as stored.
        /// </summary>
        int tradeHeight = 0;//交易界面的高度
        //当前股票
        public StockInfo stock;
        /// <summary>
        /// Credentials of the last login attempt, rebuilt on each click of the login button.
        /// </summary>
        public LoginInfo info;
        public delegate void ShowFailMsg(String msg);
        /// <summary>
        /// Used by showFailMsg to marshal the message onto the UI thread when it is called from
        /// another thread.
        /// </summary>
        public ShowFailMsg showFailMsgDelegate;
        /// <summary>
        /// Set by the login click; the next Tab or Return on the user or password box clears it
        /// instead of moving focus.
        /// </summary>
        bool clickFlag = false;
        /// <summary>
        /// Set on every contract selection change; fillOrderData refreshes the order quantity only
        /// while it is set, then clears it.
        /// </summary>
        bool changeflag = false;
        /// <summary>
        /// Backing field for winBackImage; assign through the property so the background is
        /// repainted.
        /// </summary>
        private Image WinBackImage;
        #endregion

        /// <summary>
        /// Eight display values handed to the order confirmation dialog, reused by both DoOrderBuy
        /// and DoOrderSale, with the last slot always left empty.
        /// </summary>
        String[] sendList = new String[8];

        /// <summary>
        /// Assigning through winBackImage rather than the field repaints the background whenever
        /// the global image differs from the current one, which starts as null.
        /// </summary>
        public FormTradeStrategyOld()
        {
            try
            {
                InitializeComponent();

                winlanguage = GlobalValues.currentLanguage;

                //全局变量赋值
                winBackImage = GlobalValues.background;
                // Global registration that FormClosing undoes by setting the reference back to
                // null.
                GlobalValues.FormTradeStrategy = this;
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        #region 接口
        /// <summary>
        /// Re-applies the current language texts; off the UI thread it is queued with BeginInvoke,
        /// so the caller does not wait for it.
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate, null);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// The setter compares references and repaints only when a different image is assigned;
        /// assigning the same image again does nothing.
        /// </summary>
        public Image winBackImage
        {
            //获取或设置窗体背景图片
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
        /// Unlike changeFormDisplay this marshals with Invoke, so a call from a worker thread
        /// blocks until the repaint has run.
        /// </summary>
        public virtual void changeFormBackGround()//改变背景
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }
        #endregion

        #region 传递跨线程访问消息给股票页面
        /// <summary>
        /// 向当前窗体发送数据
        /// </summary>
        /// <param name="info"></param>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                // A contract sent from the market list first rebinds the contract box
                // (initContract selects its first entry), then becomes the current stock and
                // refreshes prices; the order fields are filled only when the autofill setting is
                // "1".
                if (obj.InfoType == InfoType.MarketList_Send_StockInfo)
                {
                    initContract();
                    stock = obj.Info as StockInfo;
                    if (stock != null)
                    {
                        updateMarketPrice(stock, stock.marketData);
                    }

                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        fillOrderData();
                    }
                }
                else if (obj.InfoType == InfoType.TYP_UPDATE_MARKET)
                {
                    MarketInfo marketData = obj.Info as MarketInfo;
                    // Ticks for other contracts are ignored; only a code matching the current
                    // stock refreshes prices.
                    if (stock != null && marketData.code == stock.code)
                    {
                        updateMarketPrice(stock, marketData);
                    }
                }
                else if (obj.InfoType == InfoType.MainForm_SendKey)//只有主界面才能发送快捷键消息
                {
                    KeyEventArgs keyArgs = obj.Info as KeyEventArgs;
                    // Shortcut keys arrive from the main form and are handled as if pressed on
                    // this form; the key handler itself checks whether this form is the active
                    // trade form.
                    this.FormTradeStrategyOld_KeyUp(this, keyArgs);
                }
                else if (obj.InfoType == InfoType.LoginOk)
                {
                    LoginInfo info = obj.Info as LoginInfo;
                    // Success shows the trade panel and stores the user according to the remember
                    // setting; the payload is not read further.
                    do_login_success();
                }
                else if (obj.InfoType == InfoType.LoginFail)
                {
                    NetInfo info = obj.Info as NetInfo;
                    // The NetInfo error code selects the message shown under the login button.
                    doLoginFail(info);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 获取来自窗体key值
        /// </summary>
        /// <returns></returns>
        public int GetFromKey()
        {
            // Fixed key identifying this form; WindowActived stores it in
            // GlobalValues.activedTradeFormKey, and the shortcut handler acts only while that
            // global equals this value.
            return 1031;
        }

        /// <summary>
        /// Key under which the host registered this form, set through setAddKey and passed to
        /// GlobalFunctions.RemoveForm on closing; -1 until set.
        /// </summary>
        public int AddKey = -1;
        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }

        /// <summary>
        /// The login, quick-order, manual order and exit paths raise this without a null check, so
        /// with no subscriber they throw there and the exception is only logged; initDataByCode and
        /// WindowActived check for null first.
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;
        #endregion

        /// <summary>
        /// Cleared when an order fails validation so the next Tab or Return keeps focus on the
        /// control checkData focused; the key handler sets it back to true while consuming that one
        /// key.
        /// </summary>
        bool doEnterFlag = true;
        public List<StrategyCombination> comboxCommodityList = new List<StrategyCombination>();

        /// <summary>
        /// Order matters: combo boxes are filled first, the empty direction box is set to buy by
        /// simulating a double click, the order-type and valid-date lists are trimmed, and only
        /// then is the login or trade panel chosen.
        /// </summary>
        private void FormTradeStrategyOld_Load(object sender, EventArgs e)
        {
            try
            {
                initCombox();
                textBox_direct_MouseDoubleClick(null,null);

                // Expects the order-type box to be bound to a BindingList<ComboboxInfo>; any other
                // source makes the cast null, the loop throws, and the rest of Load including
                // showLogin is skipped with only a log entry.
                BindingList<ComboboxInfo> listOrder = comboBox_OrderType_TradeFutures_1.DataSource as BindingList<ComboboxInfo>;
                // Removes from the end down to index 2, so only the first two order types remain;
                // for a list of five, indices 4, 3 and 2 are removed in that order.
                for (int i = listOrder.Count - 1; i > 1; i--)
                {
                    listOrder.RemoveAt(i);
                }

                BindingList<ComboboxInfo> listValidDate = comboBox_ValidDate_TradeFutures_1.DataSource as BindingList<ComboboxInfo>;
                // Keeps only the first valid-date entry, so the index 0 that clearOrderData and
                // fillOrderData select is always that single entry.
                for (int i = listValidDate.Count - 1; i > 0; i--)
                {
                    listValidDate.RemoveAt(i);
                }

                comboBox_OrderType_TradeFutures_1.SelectedIndex = 0;
                showLogin();
            }
            catch (Exception ex)
            { 
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// GlobalValues.CurrentUserFutures being empty means logged out. Returns true only when the
        /// login table is shown; the logged-in path and an exception both return false.
        /// </summary>
        public bool showLogin()
        {
            try
            {
                // Calling the handler directly syncs the remember-password box with the
                // remember-user box before the login table may be shown.
                checkBox_SaveUser_CheckedChanged(null, null);
                //如果没有登录则显示登录界面，且隐藏交易界面
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                {
                    panel_trade.Visible = false;
                    // The height is captured before collapsing to zero so the logged-in branch and
                    // showTrade can restore it.
                    tradeHeight = panel_trade.Height;
                    panel_trade.Height = 0;
                    FormLoginTable.Visible = true;
                    label_Msg.Text = "";
                    return true;
                }
                else//隐藏登录界面，且显示交易界面
                {
                    FormLoginTable.Visible = false;
                    panel_trade.Visible = true;
                    // A zero height means the panel was never collapsed here, so its designer
                    // height is kept.
                    if (tradeHeight != 0)
                    {
                        panel_trade.Height = tradeHeight;
                    }
                }
            }
            catch(Exception ee)
            {
                GlobalFunctions.logException(ee);
            }

            return false;

        }

        /// <summary>
        /// 登陆按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Login_Click(object sender, EventArgs e)
        {
            // Checks run in a fixed order and stop at the first failure, showing the message in
            // label_Msg and focusing the field: empty user, empty password, user already logged
            // in, and remember-password without remember-user.
            try
            {
                GlobalFunctions.logOperation("策略交易窗体老版登录按钮操作");
                // Makes the Tab/Return handler swallow the next key on the user or password box
                // once, so focus stays where validation put it.
                clickFlag = true;
                String Msg = "";
                // Trimmed, so a user id of only spaces counts as empty; the same trimmed value is
                // what gets sent.
                if (cmb_userId.Text.Trim() == "")
                {
                    Msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserEmpty");
                    showFailMsg(Msg);
                    cmb_userId.Focus();
                    return;
                }

                if (textBox_pwd.Text.Trim() == "")
                {
                    Msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdEmpty");
                    showFailMsg(Msg);
                    textBox_pwd.Focus();
                    return;
                }

                //这是后台用户
                GlobalValues.LoginedUserConfig = GlobalFunctions.getIniFileContent(GlobalValues.LoginedUserFile, false);
                // The logged-in file is reread on every attempt; any non-empty value for this user
                // id under the FormTradeFutures.userType section stops the login as already logged
                // in.
                string canLoginFlag = GlobalFunctions.getIniValueFromDic(FormTradeFutures.userType, cmb_userId.Text.Trim(), GlobalValues.LoginedUserConfig);
                //此账户已登录
                if (!string.IsNullOrEmpty(canLoginFlag))
                {
                    Msg = GlobalFunctions.getTxtByKey("Msg_Content_100359");
                    showFailMsg(Msg);
                    cmb_userId.Focus();
                    return;
                }

                // The same rule the remember-user checkbox enforces in the UI, checked again
                // before anything is sent.
                if(checkBox_SavePwd.Checked && !checkBox_SaveUser.Checked)
                {
                    Msg = GlobalFunctions.getTxtByKey("Msg_Content_100361");
                    showFailMsg(Msg);
                    textBox_pwd.Focus();
                    return;
                }

                // The disabled button marks a pending login; showFailMsg re-enables it, and the
                // timeout handler uses that to tell whether a reply arrived.
                button_Login.Enabled = false;
                GlobalValues.IsFuturesCNLoginFlag = true;
                GlobalValues.IsStrategyLoginFlag = true;

                // The request is a SystemLogin InfoData wrapping a NetInfo with command LOGIN and
                // todayCanUse "C"; the LoginInfo is serialized with MyToString, and the user type
                // goes into both info.userType and net.clientNo.
                InfoData infoData = new InfoData();
                infoData.InfoType = InfoType.SystemLogin;
                NetInfo net = new NetInfo();
                net.code = CommandCode.LOGIN;
                net.todayCanUse = "C";
                info = new LoginInfo();
                info.userId = cmb_userId.Text.Trim();
                info.userPwd = textBox_pwd.Text.Trim();
                info.userType = FormTradeStrategy.userType;
                net.infoT = info.MyToString();
                net.clientNo = info.userType;
                infoData.Info = net;

                // Raised directly after the button was disabled; if this throws, the catch only
                // logs and the button stays disabled.
                InfoHandler(this, new InfoEvent(infoData));

                //响应超时
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                // A new one-shot timer per click: after 10000 ms (10 s) time_Tick_LoginNoResponse
                // shows the timeout message if the button is still disabled, then stops and
                // disposes the timer.
                timer.Tick += new EventHandler(time_Tick_LoginNoResponse);
                timer.Interval = 10000;
                timer.Start();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void time_Tick_LoginNoResponse(object sender, EventArgs e)
        {
            try
            {
                // An enabled button means a reply or another message already re-enabled it, so no
                // timeout text is shown.
                if (button_Login.Enabled == false)
                {
                    showFailMsg(GlobalFunctions.getTxtByKey("Msg_Content_100360"));
                }

                // Stopping and disposing in the first tick makes each timer fire once; because the
                // timer comes from sender, overlapping clicks each clean up their own.
                System.Windows.Forms.Timer timer = sender as System.Windows.Forms.Timer;
                if (timer != null)
                {
                    timer.Stop();
                    timer.Dispose();
                    timer = null;
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// 登录失败消息
        /// </summary>
        /// <param name="obj"></param>
        private void doLoginFail(NetInfo obj)
        {
            try
            {
                String msg = "";
                //用户账号不存在
                if (obj.errorCode == ErrorCode.ERR_LOGIN_0001)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserError");
                }
                //密码错误
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0002)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdError");
                }
                //密码错误超限
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0003)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdErrorBeyond");
                }
                //用户冻结
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0004)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserFrozen");
                }

                // Invoke is used unconditionally; showFailMsg's own thread check then finds itself
                // on the UI thread.
                this.Invoke(new MethodInvoker(delegate
                {
                    showFailMsg(msg);
                }));
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Both steps run on the UI thread; showLogin switches to the trade panel only if
        /// GlobalValues.CurrentUserFutures is non-empty by then, otherwise the login table stays.
        /// </summary>
        public void do_login_success()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        showLogin();
                        saveUser();
                    }));
                }
                else
                {
                    showLogin();
                    saveUser();
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Also ends a pending login: re-enabling the button keeps the 10-second timer from
        /// reporting a timeout.
        /// </summary>
        public void showFailMsg(String msg)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // From another thread the call goes through the showFailMsgDelegate field with
                    // msg as its single argument.
                    this.Invoke(showFailMsgDelegate, new object[] { msg });
                }
                else
                {
                    label_Msg.Text = msg;
                    label_Msg.ForeColor = System.Drawing.Color.Red;
                    button_Login.Enabled = true;
                    System.Threading.Thread.Sleep(10);
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// 初始化下拉框控件
        /// </summary>
        public void initCombox()
        {
            try
            {
                initHistoryLoginedUser();
                // The contract list is bound after the history step; initContract is also rerun
                // for every stock sent from the market list.
                initContract();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void initHistoryLoginedUser()
        {
        }

        /// <summary>
        /// 合约组合下拉选择框初始化
        /// </summary>
        private void initContract()
        {
            try
            {
                // Strategy contracts are the first market-list group whose exchangeNo equals
                // GlobalConstants.STARTEGY_CODE; without such a group the box is unbound and
                // empty.
                DataGridInfo dataGridParam = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == GlobalConstants.STARTEGY_CODE);
                if (dataGridParam == null)
                {
                    comboBox_contract.DataSource = null;
                }
                else
                {
                    //首先刷新默认数据
                    comboBox_contract.DataSource = dataGridParam.StockDataCollection;
                    // Setting index 0 raises SelectedIndexChanged, which marks changeflag and,
                    // with more than one contract, requests data for that first contract.
                    if (dataGridParam.StockDataCollection.Count > 0)
                    {
                        comboBox_contract.SelectedIndex = 0;
                    }
                }
                // Set after binding and also when unbound, so list items show their Code property.
                comboBox_contract.DisplayMember = "Code";
            }
            catch (Exception exx)
            {
                GlobalFunctions.logException(exx);
            }
        }
        
        /// <summary>
        /// 根据股票代码初始化股票信息，不仅仅是行情
        /// </summary>
        /// <param name="code"></param>
        private void initDataByCode(String code)
        {
            try
            {
                // Null or empty codes do nothing. The stock is broadcast as
                // MarketList_Send_StockInfo only when it is found, is of the strategy market type,
                // and a handler is attached.
                if (!String.IsNullOrEmpty(code) )
                {
                    StockInfo stock = GlobalFunctions.GetStockInfoStrategy(code);
                    if (stock != null && stock.MarketType == GlobalConstants.MarketType_Strategy && InfoHandler != null)
                    {
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.MarketList_Send_StockInfo;
                        infoData.Info = stock;
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                }
            }
            catch (Exception exx)
            {
                GlobalFunctions.logException(exx);
            }
        }

        private void comboBox_contract_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略交易窗体老版合约选择操作");

                // Set before the guard, so even a change to -1 or within a one-item list marks the
                // quantity for refilling.
                changeflag = true;
                // With a single contract in the list the selection is not acted on here; stock
                // then comes only from SendInfoToFrom.
                if (comboBox_contract.Items.Count > 1 && comboBox_contract.SelectedIndex >= 0)
                {                    
                    StockInfo stockP = comboBox_contract.SelectedItem as StockInfo;
                    // stock is re-read from the global lookup by code rather than taken from the
                    // list item, and initDataByCode looks it up again before broadcasting it.
                    stock = GlobalFunctions.GetStockInfoStrategy(stockP.code);   

                    initDataByCode(stockP.code);                     
                }
            }
            catch (Exception exx)
            {
                GlobalFunctions.logException(exx);
            }
        }

        private void textBox_direct_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Cycles empty → buy → sale → buy; any other text is left unchanged. Load, the
                // Up/Down keys and the double click all use this, and the text change fires
                // textBox_direct_TextChanged, which refreshes the follow price.
                GlobalFunctions.logOperation("策略交易窗体老版买/卖方向双击操作");
                //买入，卖出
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
            catch (Exception exx)
            {
                GlobalFunctions.logException(exx);
            }
        }        
        
        private void numericUpDown_OrderPrice_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The narrow NumericUpDown serves only as up/down arrows; its own value is never
                // used as the price. The direction comes from comparing Value with the number
                // still shown in its Text: larger means up, anything else down.
                GlobalFunctions.logOperation("策略交易窗体老版委托价格上下变动操作");

                NumericUpDown control = sender as NumericUpDown;

                // Without a current stock there is no tick size or market price, so clicks are
                // ignored.
                if (control == null || stock == null)
                {
                    return;
                }

                TextBox orderPrice = this.textBox_OrderPrice;
                // An empty box is seeded instead of stepped: sale price first, then current price,
                // then the previous settlement price, each through getMarketHideData, taking the
                // first non-empty one.
                if (String.IsNullOrEmpty(orderPrice.Text))
                {
                    orderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);//最大买价
                    if (String.IsNullOrEmpty(orderPrice.Text))
                    {
                        orderPrice.Text = GlobalFunctions.getMarketHideData(stock.currPrice);//当前价
                    }
                    if (String.IsNullOrEmpty(orderPrice.Text))
                    {
                        orderPrice.Text = GlobalFunctions.getMarketHideData(stock.oldTradePrice);//结算价
                    }
                }
                else
                {
                    Decimal data = GlobalFunctions.PaseDecimal(orderPrice.Text);
                    // Tick size and displayed decimals are derived from the current price.
                    // Example: 3500 with a tick of 1 becomes 3501 on up and 3499 on down,
                    // formatted to the contract's decimals.
                    int minPriceChange = GlobalFunctions.getMoneyDotLength(stock, data);
                    Decimal minChangePrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(data.ToString(), stock, true));

                    if (control.Value > GlobalFunctions.PaseDecimal(control.Text))//最小变动价位
                    {
                        orderPrice.Text = GlobalFunctions.getFormatMoney((data + minChangePrice).ToString(), minPriceChange);
                    }
                    else
                    {
                        orderPrice.Text = GlobalFunctions.getFormatMoney((data - minChangePrice).ToString(), minPriceChange);
                    }

                    // A step that lands on zero blanks the box; e.g. price 1 with tick 1 clicked
                    // down gives 0 and then "".
                    if (GlobalFunctions.PaseDecimal(orderPrice.Text) == 0)
                    {
                        orderPrice.Text = "";
                    }
                }
            }
            catch (Exception exx)
            {
                GlobalFunctions.logException(exx);
            }
        }

        private void numericUpDown_orderQuantity_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same arrow-only use as the price spinner, with a fixed step of one.
                GlobalFunctions.logOperation("策略交易窗体老版委托数量上下变动操作");

                NumericUpDown control = sender as NumericUpDown;
                if (control == null)
                {
                    return;
                }

                TextBox orderQty = this.textBox_orderQuantity;
                // On an empty box only an up click does anything: it writes one more than PaseInt
                // of the empty text, while a down click leaves the box empty.
                if (String.IsNullOrEmpty(orderQty.Text))
                {
                    int data = GlobalFunctions.PaseInt(orderQty.Text);
                    if (control.Value > GlobalFunctions.PaseDecimal(control.Text))
                    {
                        orderQty.Text = (data + 1).ToString();
                    }
                }
                else
                {
                    int data = GlobalFunctions.PaseInt(orderQty.Text);
                    if (control.Value > GlobalFunctions.PaseDecimal(control.Text))
                    {
                        orderQty.Text = (data + 1).ToString();
                    }
                    else
                    {
                        orderQty.Text = (data - 1).ToString();
                    }

                    // Results that parse as zero are blanked; e.g. quantity 1 clicked down gives 0
                    // and then "".
                    if (GlobalFunctions.PaseDecimal(orderQty.Text) == 0)
                    {
                        orderQty.Text = "";
                    }
                }
            }
            catch (Exception exx)
            {
                GlobalFunctions.logException(exx);
            }
        }

        /// <summary>
        /// 判断输入框是否有光标
        /// </summary>
        /// <returns></returns>
        public bool isInput()
        {
            try
            {
                // Covers the five text entry controls; the contract, open/close, order-type and
                // valid-date combo boxes are not included, so B, S or K with focus there still
                // acts as a shortcut.
                if (textBox_direct.Focused || textBox_OrderPrice.Focused || textBox_orderQuantity.Focused || cmb_userId.Focused || textBox_pwd.Focused)
                {
                    return true;
                }
            }
            catch (Exception exx)
            {
                GlobalFunctions.logException(exx);
            }

            return false;
        }

        /// <summary>
        /// KeyUp事件
        /// </summary>        
        private void FormTradeStrategyOld_KeyUp(object sender, KeyEventArgs e)
        {
            // Nothing happens unless GlobalValues.activedTradeFormKey equals GetFromKey(), which
            // WindowActived sets and FormClosing resets to -1. In quick mode the configured keys
            // work even while a text box has focus; otherwise the fixed keys need isInput() to be
            // false.
            try 
            {
                //如果快速交易打开，无论这时控件是否获得光标都可以下单;否则本界面激活且控件无光标才能通过快捷键下单
                if (checkBox_quick_order_strategy.Checked && GlobalValues.activedTradeFormKey == this.GetFromKey())
                {
                    // K leaves quick mode; because Checked is set in code, the Click handler is
                    // called directly to re-enable the order table.
                    if (e.KeyCode == Keys.K)
                    {
                        GlobalFunctions.logOperation("策略交易窗体老版K键操作");

                        checkBox_quick_order_strategy.Checked = false;
                        //快速下单关闭
                        checkBox_quick_order_strategy_Click(null, null);
                        return;
                    }

                    #region buy 1
                    // Each of the four quick slots is read from the quickfutures section and
                    // matched first through keybordMap, then through littleKeybordMap. The slots
                    // are checked independently with no else between them, so a key assigned to
                    // two slots sends two orders. The log line is written whenever the slot has a
                    // key, matched or not.
                    String buy1Key = GlobalFunctions.getIniValueFromDic("quickfutures","quick_buy_1_key_futures", GlobalValues.SelfParamSetConfig);
                    // An empty or blank setting turns the slot off.
                    if (!buy1Key.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("策略交易窗体老版买入快捷键1操作");

                        Keys tmpKeys = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(buy1Key, out tmpKeys) && e.KeyCode == tmpKeys)
                        {
                            do_Quick("buy1");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(buy1Key, out tmpKeys) && e.KeyCode == tmpKeys)
                        {
                            do_Quick("buy1");
                        }
                    }

                    #endregion

                    #region buy 2
                    String buy2Key = GlobalFunctions.getIniValueFromDic("quickfutures","quick_buy_2_key_futures", GlobalValues.SelfParamSetConfig);
                    if (!buy2Key.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("策略交易窗体老版买入快捷键2操作");

                        Keys tmpKeys = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(buy2Key, out tmpKeys) && e.KeyCode == tmpKeys)
                        {
                            do_Quick("buy2");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(buy2Key, out tmpKeys) && e.KeyCode == tmpKeys)
                        {
                            do_Quick("buy2");
                        }
                    }
                    #endregion

                    #region sale 1
                    // The sale slots mirror the buy slots; do_Quick takes the side from the "sale"
                    // prefix of the slot name.
                    String sale1Key = GlobalFunctions.getIniValueFromDic("quickfutures","quick_sale_1_key_futures", GlobalValues.SelfParamSetConfig);
                    if (!sale1Key.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("策略交易窗体老版卖出快捷键1操作");

                        Keys tmpKeys = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(sale1Key, out tmpKeys) && e.KeyCode == tmpKeys)
                        {
                            do_Quick("sale1");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(sale1Key, out tmpKeys) && e.KeyCode == tmpKeys)
                        {
                            do_Quick("sale1");
                        }
                    }
                    #endregion

                    #region sale 2
                    String sale2Key = GlobalFunctions.getIniValueFromDic("quickfutures","quick_sale_2_key_futures", GlobalValues.SelfParamSetConfig);
                    if (!sale2Key.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("策略交易窗体老版卖出快捷键2操作");

                        Keys tmpKeys = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(sale2Key, out tmpKeys) && e.KeyCode == tmpKeys)
                        {
                            do_Quick("sale2");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(sale2Key, out tmpKeys) && e.KeyCode == tmpKeys)
                        {
                            do_Quick("sale2");
                        }
                    }
                    #endregion
                }
                else if(checkBox_quick_order_strategy.Checked == false && GlobalValues.activedTradeFormKey == this.GetFromKey())//如果快速交易没有打开状态，按照正常的热键下单
                {
                    //BS下单反向后仍大写
                    if (e.KeyCode == Keys.B && isInput() == false)//买入快捷键
                    {
                        GlobalFunctions.logOperation("策略交易窗体老版B键操作");
                        // B and S go through the same validation and confirmation as the buy and
                        // sale panels.
                        DoOrderBuy();
                    }
                    else if (e.KeyCode == Keys.S && isInput() == false)//卖出快捷键
                    {
                        GlobalFunctions.logOperation("策略交易窗体老版S键操作");
                        DoOrderSale();
                    }
                    else if (e.KeyCode == Keys.K && isInput() == false)//快速交易状态切换
                    {
                        GlobalFunctions.logOperation("策略交易窗体老版K键操作");
                        // K enters quick mode, which disables the whole order table through the
                        // Click handler.
                        checkBox_quick_order_strategy.Checked = true;
                        //快速下单开启
                        checkBox_quick_order_strategy_Click(null, null);
                    }
                    else if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
                    {
                        // False means the last order failed validation and focus was put on the
                        // bad field; this key is consumed without moving focus and the flag is
                        // reset, so only the next Tab or Return advances.
                        if (doEnterFlag == false)//如果此时正在检查必须的下单的必须字段，则不进行切换
                        {
                            doEnterFlag = true;//将其设置为真，在checkData中如果没有输入相应的信息止此值会变化
                            return;
                        }

                        // Focus order: contract, direction, open/close, order type, price,
                        // quantity, valid date, then the buy or sale panel matching the direction.
                        if (comboBox_contract.Focused)
                        {
                            textBox_direct.Focus();
                        }
                        else if (textBox_direct.Focused)
                        {
                            comboBox_KaiPing_Buy.Focus();
                        }
                        else if (comboBox_KaiPing_Buy.Focused)
                        {
                            comboBox_OrderType_TradeFutures_1.Focus();
                        }
                        else if (comboBox_OrderType_TradeFutures_1.Focused)//订单类型
                        {
                            textBox_OrderPrice.Focus();
                        }
                        else if (textBox_OrderPrice.Focused)//委托价格
                        {
                            textBox_orderQuantity.Focus();                            
                        }
                        else if (textBox_orderQuantity.Focused)
                        {
                            comboBox_ValidDate_TradeFutures_1.Focus();
                        }
                        else if (comboBox_ValidDate_TradeFutures_1.Focused)
                        {
                            // With an empty or unrecognised direction no panel gets focus and
                            // focus stays on the valid-date box.
                            if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                panel_buttonBuy.Focus();
                            }
                            else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                            {
                                panel_buttonSale.Focus();
                            }                            
                        }
                        else if (panel_buttonBuy.Focused)
                        {
                            // On the order panels only Return places the order; Tab leaves focus
                            // where it is.
                            if (e.KeyCode == Keys.Return)
                            {
                                DoOrderBuy();
                            }
                        }
                        else if (panel_buttonSale.Focused)
                        {
                            if (e.KeyCode == Keys.Return)
                            {
                                DoOrderSale();
                            }
                        }
                        #region 登录按钮，焦点切换
                        else if (cmb_userId.Focused)
                        {
                            // After a login click this one key is swallowed so focus stays where
                            // the click's validation put it.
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
                            if (clickFlag)
                            {
                                clickFlag = false;
                            }
                            else
                            {
                                checkBox_SaveUser.Focus();
                            }
                        }
                        else if (checkBox_SaveUser.Focused)
                        {
                            checkBox_SavePwd.Focus();
                        }
                        else if (checkBox_SavePwd.Focused)
                        {
                            button_Login.Focus();
                        }
                        else if (button_Login.Focused)
                        {
                            // The login chain wraps from the button back to the user box.
                            cmb_userId.Focus();
                        }
                        #endregion

                        //不跳动光标
                        e.Handled = true;
                    }
                }
            }
            catch (Exception exx)
            {
                GlobalFunctions.logException(exx);
            }
        }

        /// <summary>
        /// 快速下单
        /// </summary>
        /// <param name="type"></param>
        public void do_Quick(String type)
        {
            // Builds and sends an order straight from the quickfutures settings for the current
            // stock, without checkData, without the confirmation dialog and without reading the
            // on-screen order fields.
            try
            {
                //如果stock为空，则不能发送，一般情况下不会发生
                if (stock == null)
                {
                    return;
                }
                #region 构造OrderInfo对象
                NetInfo net = new NetInfo();
                // The funds account is found from the stock; without one, a message names the
                // stock's currency and nothing is sent.
                ZiJinInfo ziJin = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                if (ziJin == null)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new String[] { stock.currencyNo }));
                    return;
                }
                net.accountNo = ziJin.accountNo;
                net.exchangeCode = stock.jiaoyisuo;
                net.code = CommandCode.ORDER;
                net.todayCanUse = FormTradeStrategy.userType;
                net.clientNo = GlobalValues.CurrentUserFutures;
                // Quick orders take their local number from getNextLocalNumberFutures, while the
                // manual buy and sale paths use getNextLocalNumberStrategy.
                net.localSystemCode = GlobalFunctions.getNextLocalNumberFutures();
                
                OrderInfo order = new OrderInfo();
                order.exchangeCode = stock.jiaoyisuo;
                order.code = stock.code;

                // The side comes only from the prefix: "buy…" gives "1", "sale…" gives "2";
                // anything else is logged and dropped.
                if (type.StartsWith("buy"))
                {
                    order.buySale = "1";
                }
                else if (type.StartsWith("sale"))
                {
                    order.buySale = "2";
                }
                else 
                {
                    GlobalFunctions.logOperation("错误的快速下单类型：" +　type);
                    return;
                }

                // digit stays 1, so the quantity is just the configured volume parsed as an
                // integer.
                Decimal digit = 1;
                int quickOrderQty = 0;
                String quickPrice = "";
                String quickorderType = "";

                // Only the four exact names carry settings; a name such as "buy3" passes the
                // prefix check, matches no branch, keeps quantity 0 and is dropped below.
                if (type == "buy1")
                {
                    quickOrderQty = (int)(digit * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures","quick_buy_1_vol_futures", GlobalValues.SelfParamSetConfig)));
                    quickPrice = GlobalFunctions.getIniValueFromDic("quickfutures","quick_buy_1_price_futures", GlobalValues.SelfParamSetConfig);
                    quickorderType = GlobalFunctions.getIniValueFromDic("quickfutures","quick_buy_1_ordertype_futures", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "buy2")
                {
                    quickOrderQty = (int)(digit * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures","quick_buy_2_vol_futures", GlobalValues.SelfParamSetConfig)));
                    quickPrice = GlobalFunctions.getIniValueFromDic("quickfutures","quick_buy_2_price_futures", GlobalValues.SelfParamSetConfig);
                    quickorderType = GlobalFunctions.getIniValueFromDic("quickfutures","quick_buy_2_ordertype_futures", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale1")
                {
                    quickOrderQty = (int)(digit * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures","quick_sale_1_vol_futures", GlobalValues.SelfParamSetConfig)));
                    quickPrice = GlobalFunctions.getIniValueFromDic("quickfutures","quick_sale_1_price_futures", GlobalValues.SelfParamSetConfig);
                    quickorderType = GlobalFunctions.getIniValueFromDic("quickfutures","quick_sale_1_ordertype_futures", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale2")
                {
                    quickOrderQty = (int)(digit * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures","quick_sale_2_vol_futures", GlobalValues.SelfParamSetConfig)));
                    quickPrice = GlobalFunctions.getIniValueFromDic("quickfutures","quick_sale_2_price_futures", GlobalValues.SelfParamSetConfig);
                    quickorderType = GlobalFunctions.getIniValueFromDic("quickfutures","quick_sale_2_ordertype_futures", GlobalValues.SelfParamSetConfig);
                }

                // A missing or zero volume setting stops the order with only a log entry and no
                // message to the user.
                if (quickOrderQty == 0)
                {
                    GlobalFunctions.logOperation("下单数量为0，快速下单类型：" +　type);
                    return;
                }

                order.orderNumber = quickOrderQty.ToString();//委托数量

                //如果价格为负数，合约代码不可用
                String orderPrice = GlobalFunctions.getQuickPrice(stock, type, quickPrice);
                // getQuickPrice turns the configured price setting into a price for this stock; an
                // empty result drops the order with a log entry.
                if (orderPrice == "")
                {
                    GlobalFunctions.logOperation("下单价格为空，快速下单类型：" +　type);
                    return;
                }
                order.orderPrice = orderPrice;
                order.priceType = quickorderType;
                order.FIsRiskOrder = "C";
               
                order.accountNo = net.accountNo;
                // Quick orders always carry validDate "1" and FIsRiskOrder "C", and addReduce is
                // not set here.
                order.validDate = "1";
                order.userId = net.clientNo;
                net.infoT = order.MyToString();
                InfoData infoData = new InfoData();
                infoData.Info = net;
                infoData.InfoType = InfoType.TradeStrategy_Send_OrderInfo;

                // Sent with the same InfoType as manual orders.
                InfoHandler(this, new InfoEvent(infoData));
                #endregion
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 下单数据检查
        /// </summary>
        /// <param name="buySaleFlag">buySaleFlag = 1 买入， buySaleFlag = 2 卖出</param>
        /// <returns></returns>
        private bool checkData(String buySaleFlag)
        {
            // Checks run in a fixed order and stop at the first failure, showing a message box and
            // focusing the field; the caller then clears doEnterFlag. The direction check can
            // change textBox_direct as a side effect. Any exception, for example with no current
            // stock, is logged and returns false.
            try
            {
                if (comboBox_contract.SelectedIndex == -1)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100036"));
                    comboBox_contract.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(textBox_direct.Text))
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100171"));
                    textBox_direct.Focus();
                    return false;
                }

                //不可自动反手
                if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY && buySaleFlag == "2"
                    || textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE && buySaleFlag == "1")
                {
                    // When the direction box disagrees with the side requested, auto-direction
                    // setting "1" flips the box to match and validation continues, otherwise the
                    // order is refused. Example: box shows buy, the sale path runs, setting "1"
                    // turns the box to sale.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_auto_direct_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                            textBox_direct.ForeColor = GlobalValues.saleForeColor;
                        }
                        else
                        {
                            textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                            textBox_direct.ForeColor = GlobalValues.buyForeColor;
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100167"));
                        textBox_direct.Focus();
                        return false;
                    }
                }

                //订单类型
                if (!GlobalFunctions.checkIsSupportOrderType(stock.jiaoyisuo, stock.commodityNo, comboBox_OrderType_TradeFutures_1.SelectedValue.ToString(), comboBox_ValidDate_TradeFutures_1.SelectedValue.ToString()))
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062"));
                    comboBox_OrderType_TradeFutures_1.Focus();
                    return false;
                }

                // The reference price for the checks below is the current price. If that is zero,
                // the opposite side of the book for the direction is used (sale price for buy, buy
                // price for sale), then the same side, then the previous settlement price;
                // lblMarketPrice names the one used in the confirmation message.
                decimal orderPrice = 0;
                // These prices come from the list item selected in the contract box, while the
                // order-type check above used the stock field.
                StockInfo stockInfo = comboBox_contract.SelectedItem as StockInfo;
                decimal marketPrice = GlobalFunctions.PaseDecimal(stockInfo.currPrice);
                String lblMarketPrice = "最新价";
                if (marketPrice == 0)
                {
                    //客户希望买入时看卖价，卖出时看买价
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        lblMarketPrice = "卖价";
                        marketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.salePrice));
                    }
                    else
                    {
                        lblMarketPrice = "买价";
                        marketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.buyPrice));
                    }                    
                    if (marketPrice == 0)
                    {
                        if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            lblMarketPrice = "买价";
                            marketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.buyPrice));
                        }
                        else
                        {
                            lblMarketPrice = "卖价";
                            marketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.salePrice));
                        }
                    }
                    if (marketPrice == 0)
                    {
                        lblMarketPrice = "前结算价";
                        marketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.oldTradePrice));
                    }
                }

                // The tick is derived at the reference price; a zero tick makes the % below throw,
                // and the catch returns false.
                Decimal minChangePrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(marketPrice.ToString(), stockInfo, true));
                if (textBox_OrderPrice.Text.Trim().Equals(""))//限价
                {
                    // An empty price is refused only for order types at index 0 and 3; other types
                    // may be sent without a price.
                    if (comboBox_OrderType_TradeFutures_1.SelectedIndex == 0 || comboBox_OrderType_TradeFutures_1.SelectedIndex == 3)//限价
                    {
                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                        textBox_OrderPrice.Focus();
                        return false;
                    }
                }
                else
                {
                    if (comboBox_OrderType_TradeFutures_1.SelectedIndex == 0 || comboBox_OrderType_TradeFutures_1.SelectedIndex == 3)//限价
                    {
                        String orderPriceOld = textBox_OrderPrice.Text.Trim();
                        // The price must parse with decimal.TryParse under the current culture.
                        if (!decimal.TryParse(orderPriceOld, out orderPrice))
                        {
                            System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100175"));					
                            textBox_OrderPrice.Focus();
                            return false;
                        }

                        // Example: with a tick of 0.5, 3500.5 passes but 3500.2 is refused, since
                        // its remainder is 0.2.
                        if (orderPrice % minChangePrice != 0)
                        {
                            GlobalFunctions.logOperation("委托价格必须是行情价格最小跳点的整数倍.委托价格=" + orderPrice + ";最小跳点=" + minChangePrice + ";行情价格=" + marketPrice + ";合约跳点=" + stockInfo.minPriceChange);
                            System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                            textBox_OrderPrice.Focus();
                            return false;
                        }

                        // Zero or negative prices are accepted only for contracts with IsKuaQi set
                        // or productType "D".
                        if (!stockInfo.IsKuaQi && stockInfo.productType != "D" && orderPrice <= 0)
                        {
                            System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                            textBox_OrderPrice.Focus();
                            return false;
                        }

                        // A price at least ten times the reference in absolute value asks for
                        // confirmation with Cancel as the default button; e.g. reference 350 asks
                        // at 3500 but not at 3499. A zero reference skips this check.
                        if (Math.Abs(orderPrice) >= Math.Abs(marketPrice) * 10 && marketPrice != 0)
                        {
                            if (System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100169", new String[] { lblMarketPrice }), GlobalFunctions.getTxtByKey("Msg_Title_200018"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Cancel)
                            {
                                textBox_OrderPrice.Focus();
                                return false;
                            }
                        }
                    }
                }

                // The quantity is checked for every order type and must give a positive number
                // through PaseInt.
                if (textBox_orderQuantity.Text.Trim() == "")//委托数量
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                    textBox_orderQuantity.Focus();
                    return false;
                }
                else if (GlobalFunctions.PaseInt(textBox_orderQuantity.Text.Trim()) <= 0)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                    textBox_orderQuantity.Focus();
                    return false;
                }

                return true;
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
                return false;
            }
        }

        /// <summary>
        /// 买入 方法
        /// </summary>
        private void DoOrderBuy()
        {
            // Validates with checkData("1"), builds the NetInfo envelope and OrderInfo from the
            // on-screen fields, optionally asks for confirmation, sends, and then clears the
            // fields unless the keep-data setting is "1".
            try
            {
                GlobalFunctions.logOperation("策略交易窗体老版下买单操作");

                if (checkData("1"))
                {
                    NetInfo info = new NetInfo();
                    // The account is the first funds record whose currency equals the stock's;
                    // with no match accountNo keeps the NetInfo default.
                    foreach (ZiJinInfo one in GlobalValues.ZiJinDataList)
                    {
                        if (one.currencyNo == stock.currencyNo)
                        {
                            info.accountNo = one.accountNo;
                            break;
                        }
                    }
                    info.code = CommandCode.ORDER;
                    info.clientNo = GlobalValues.CurrentUserFutures;
                    info.todayCanUse = FormTradeStrategy.userType;
                    info.exchangeCode = stock.jiaoyisuo;
                    info.localSystemCode = GlobalFunctions.getNextLocalNumberStrategy();

                    OrderInfo order = new OrderInfo();
                    order.exchangeCode = stock.jiaoyisuo;
                    order.code = stock.code;
                    order.orderNumber = textBox_orderQuantity.Text;
                    order.orderPrice = textBox_OrderPrice.Text;
                    // The casts expect ComboboxInfo items in the order-type and valid-date boxes;
                    // their value fields are sent, while the confirmation shows the display text.
                    order.priceType = (comboBox_OrderType_TradeFutures_1.SelectedItem as ComboboxInfo).value;
                    order.validDate = (comboBox_ValidDate_TradeFutures_1.SelectedItem as ComboboxInfo).value;
                    order.buySale = "1";
                    order.FIsRiskOrder = "C";
                    // The open/close choice is sent as the combo box's displayed text.
                    order.addReduce = comboBox_KaiPing_Buy.Text;
                    order.accountNo = info.accountNo;
                    order.userId = info.clientNo;

                    info.infoT = order.MyToString();

                    //是否询问下单
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        // With notice setting "1" the dialog shows code, full contract name, side
                        // text, open/close, order type, price and quantity; Cancel returns without
                        // sending or clearing.
                        UseContract contract = GlobalFunctions.getContractInfoByStockInfo(stock);
                        sendList[0] = order.code;
                        sendList[1] = contract.ContractFName;
                        sendList[2] = GlobalFunctions.getBuySaleByCode(order.buySale);
                        sendList[3] = order.addReduce;
                        sendList[4] = comboBox_OrderType_TradeFutures_1.Text;
                        sendList[5] = order.orderPrice;
                        sendList[6] = order.orderNumber;
                        sendList[7] = "";
                        FormStrategyOrderConfirm orderConfirm = new FormStrategyOrderConfirm(sendList);
                        if (orderConfirm.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    // Passes the order on to the strategy handler. Unless the keep-data setting is
                    // "1", the fields are then reset to their defaults.
                    InfoHandler(this, new InfoEvent(new InfoData { Info = info, InfoType = InfoType.TradeStrategy_Send_OrderInfo }));
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        clearOrderData();
                    }
                }
                else//说明此时需要将光标停留在控件上继续查找，不可进行不为空的判断跳入下一个控件
                {
                    doEnterFlag = false;//将其设置为假，在checkData中如果没有输入相应的信息止此值会变化
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        //内部函数，给外面调用
        public void clearOrderData()
        {
            try
            {
                // Resets to the defaults set up in Load: first order type, the only valid date,
                // empty price and quantity, and direction buy in red; the direction change also
                // refreshes the follow price through TextChanged.
                comboBox_OrderType_TradeFutures_1.SelectedIndex = 0;
                comboBox_ValidDate_TradeFutures_1.SelectedIndex = 0;

                textBox_orderQuantity.Text = "";
                textBox_OrderPrice.Text = "";

                textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                textBox_direct.ForeColor = System.Drawing.Color.Red;
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// The red buy panel and each label on it all route to DoOrderBuy, so the whole panel acts
        /// as one button.
        /// </summary>
        private void panel_buttonBuy_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderBuy();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// 卖出 方法
        /// </summary>
        private void DoOrderSale()
        {
            // Same steps as DoOrderBuy with checkData("2") and buySale "2"; the two methods must
            // be kept in step when either changes.
            try
            {
                GlobalFunctions.logOperation("策略交易窗体老版下卖单操作");

                if (checkData("2"))
                {
                    #region 构造界面下单信息
                    NetInfo info = new NetInfo();
                    foreach (ZiJinInfo one in GlobalValues.ZiJinDataList)
                    {
                        if (one.currencyNo == stock.currencyNo)
                        {
                            info.accountNo = one.accountNo;
                            break;
                        }
                    }
                    info.code = CommandCode.ORDER;
                    info.clientNo = GlobalValues.CurrentUserFutures;
                    info.todayCanUse = FormTradeStrategy.userType;
                    info.exchangeCode = stock.jiaoyisuo;
                    info.localSystemCode = GlobalFunctions.getNextLocalNumberStrategy();

                    OrderInfo order = new OrderInfo();
                    order.exchangeCode = stock.jiaoyisuo;
                    order.code = stock.code;
                    order.orderNumber = textBox_orderQuantity.Text;
                    order.orderPrice = textBox_OrderPrice.Text;
                    order.priceType = (comboBox_OrderType_TradeFutures_1.SelectedItem as ComboboxInfo).value;
                    order.validDate = (comboBox_ValidDate_TradeFutures_1.SelectedItem as ComboboxInfo).value;
                    order.buySale = "2";
                    order.FIsRiskOrder = "C";
                    order.addReduce = comboBox_KaiPing_Buy.Text;
                    order.accountNo = info.accountNo;
                    order.userId = info.clientNo;

                    info.infoT = order.MyToString();

                    //是否询问下单
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        UseContract contract = GlobalFunctions.getContractInfoByStockInfo(stock);
                        sendList[0] = order.code;
                        sendList[1] = contract.ContractFName;
                        sendList[2] = GlobalFunctions.getBuySaleByCode(order.buySale);
                        sendList[3] = order.addReduce;
                        sendList[4] = comboBox_OrderType_TradeFutures_1.Text;
                        sendList[5] = order.orderPrice;
                        sendList[6] = order.orderNumber;
                        sendList[7] = "";
                        FormStrategyOrderConfirm orderConfirm = new FormStrategyOrderConfirm(sendList);
                        if (orderConfirm.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    InfoHandler(this, new InfoEvent(new InfoData { Info = info, InfoType = InfoType.TradeStrategy_Send_OrderInfo }));
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        clearOrderData();
                    }
                    #endregion
                }
                else//说明此时需要将光标停留在控件上继续查找，不可进行不为空的判断跳入下一个控件
                {
                    doEnterFlag = false;//将其设置为假，在checkData中如果没有输入相应的信息止此值会变化
                }
            }
            catch (Exception exx)
            {
                GlobalFunctions.logException(exx);
            }
        }

        private void panel_buttonSale_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderSale();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Resetting activedTradeFormKey to -1 means this form's key no longer matches, so
        /// shortcuts stop reaching it; the global reference and the host registration under AddKey
        /// are removed.
        /// </summary>
        private void FormTradeStrategyOld_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略交易窗体老版关闭操作");

                GlobalValues.activedTradeFormKey = -1;
                GlobalValues.FormTradeStrategy = null;
                GlobalFunctions.RemoveForm(AddKey);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        public void WindowActived()
        {
            try
            {
                // A floating pane that is neither its pane's active content nor activated returns
                // early, leaving the active-form key unchanged. Otherwise the form takes the key
                // that enables its shortcuts, announces itself with Common_SynchroForm carrying
                // that key, and re-requests data for the current stock.
                if (IsFloat && FloatPane.ActiveContent != this && !IsActivated)
                {
                    return;
                }

                this.Focus();
                GlobalValues.activedTradeFormKey = this.GetFromKey(); 
            
                if (InfoHandler != null)  
                {  
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.Common_SynchroForm;
                    infoData.Info = GetFromKey(); 
                    InfoHandler(this, new InfoEvent(infoData));
                }

                if (stock != null)
                {
                    initDataByCode(stock.code);
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        public void changeSearchTabDisplay()
        {
            try
            {
                // Goes through every loaded form and, by the fixed keys 1004 to 1008, casts it to
                // the matching search form type and refreshes its tabs; other keys are skipped.
                foreach (KeyValuePair<int, FormInterface> formInterface in GlobalValues.LoadFormList)
                {
                    if (formInterface.Value.GetFromKey() == 1004)
                    {
                        (formInterface.Value as FormSearchOrder).changeTabDisplay();
                    }
                    else if (formInterface.Value.GetFromKey() == 1005)
                    {
                        (formInterface.Value as FormSearchGuaDan).changeTabDisplay();
                    }
                    else if (formInterface.Value.GetFromKey() == 1006)
                    {
                        (formInterface.Value as FormSearchFill).changeTabDisplay();
                    }
                    else if (formInterface.Value.GetFromKey() == 1007)
                    {
                        (formInterface.Value as FormSearchHold).changeTabDisplay();
                    }
                    else if (formInterface.Value.GetFromKey() == 1008)
                    {
                        (formInterface.Value as FormSearchAccount).changeTabDisplay();
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void FormTradeStrategyOld_Activated(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略交易窗体老版激活操作");

                WindowActived();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        #region 快速下单
        private void checkBox_quick_order_strategy_Click(object sender, EventArgs e)
        {
            // Setting Checked in code does not raise Click, so the key handler calls this directly
            // after changing the box. Quick mode disables the entire order table, including the
            // buy and sale panels.
            try
            {
                GlobalFunctions.logOperation("策略交易窗体老版快速下单选择操作");

                if (checkBox_quick_order_strategy.Checked == true)
                {
                    FormTradeTable_TradeFutures_Buy.Enabled = false;
                }
                else
                {
                    FormTradeTable_TradeFutures_Buy.Enabled = true;
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        #endregion

        #region 跟价下单
        private void checkBox_FollowPrice_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略交易窗体老版跟价选择操作");

                //value设置存储状态，再进行跳价；防止在updatetxt2hide之后，获取涨停跌停价时为空即updatetxt2hide执行过程中无法赋值
                GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", checkBox_FollowPrice.Checked ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                updateFollowPrice();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// 跟价标签的实时刷新函数
        /// </summary>
        private void updateFollowPrice()
        {
            // Runs updateFollowPriceReal on the UI thread with Invoke, so a worker thread
            // delivering market updates waits until it is done.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        updateFollowPriceReal();
                    }));
                }
                else
                {
                    updateFollowPriceReal();
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void updateFollowPriceReal()
        {
            try
            {
                // With follow price on, the price box takes the sale price for a buy and the buy
                // price for a sale, through getMarketHideData; with it off the price box is left
                // alone. The button price labels are refreshed either way.
                if (stock != null)
                {
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        if (checkBox_FollowPrice.Checked)
                        {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        }
                    }
                    else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        if (checkBox_FollowPrice.Checked)
                        {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        }
                    }

                    label_buyPrice.Text = stock.buyPrice;
                    label_salePrice.Text = stock.salePrice;
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// 界面中需要高速更新的价格，不需要对字段进行加锁
        /// </summary>
        /// <param name="stockInfo"></param>
        /// <param name="marketData"></param>
        public void updateMarketPrice(StockInfo stockInfo, MarketInfo marketData)
        {
            try
            {
                // A null stock or tick, or a stock not flagged for display, only resets the button
                // labels; marketData is checked for null, but prices are read from the stock
                // object.
                if (stockInfo == null || marketData == null || !stockInfo.displayFlag)
                {
                    clearLblPrice();
                    return;
                }

                updateFollowPrice();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void clearLblPrice()
        {
            try
            {
                // With a current stock the labels still show its prices; they are blanked only
                // when there is no stock.
                if (stock != null)
                {
                    label_buyPrice.Text = stock.buyPrice;
                    label_salePrice.Text = stock.salePrice;
                }
                else
                {
                    label_buyPrice.Text = "";
                    label_salePrice.Text = "";
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// The price label, caption and divider inside the buy panel all place a buy.
        /// </summary>
        private void label_buyPrice_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderBuy();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void label_buy_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderBuy();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void label_lineBuy_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderBuy();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// The caption, price label and divider inside the sale panel all place a sale.
        /// </summary>
        private void label_sale_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderSale();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void label_salePrice_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderSale();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
       
        private void label_lineSale_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderSale();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        #endregion

        #region 填充界面下单信息
        /// <summary>
        /// 填充界面下单信息
        /// </summary>
        public void fillOrderData()
        {
            // Fills the order fields for the current stock when autofill is on: selects it in the
            // contract box, sets the direction, seeds the price for limit-style order types and
            // refreshes the quantity after a contract change.
            try
            {
                if (stock == null)
                {
                    return;
                }

                String srcCode = "";
                // Only an index above 0 records the previous code; at index 0 srcCode stays "", so
                // the stock counts as changed and the price box is cleared.
                if (comboBox_contract.SelectedIndex > 0)
                {
                    srcCode = comboBox_contract.SelectedValue.ToString();
                }

                // The key is checked in ContractDataDicStrategy but the item is read from
                // StockDataDicStrategy, so the code must be in both. Changing the selection raises
                // SelectedIndexChanged, which sets changeflag, so a contract switch here also
                // refreshes the quantity below.
                if (GlobalValues.ContractDataDicStrategy.ContainsKey(stock.code))
                {
                    comboBox_contract.SelectedItem = GlobalValues.StockDataDicStrategy[stock.code];
                }

                //买/卖
                GlobalFunctions.fillDirect(textBox_direct);                

                // digit is fixed at 1, so the digit != 0 block below always runs.
                Decimal digit = 1;
                //委托价格	
                if (srcCode != stock.code)
                {
                    textBox_OrderPrice.Text = "";
                }
                if (digit != 0)
                {
                    //订单类型有  限价 条件保本
                    if (comboBox_OrderType_TradeFutures_1.SelectedIndex == 0 || comboBox_OrderType_TradeFutures_1.SelectedIndex == 3)
                    {
                        // Limit-style types (index 0 or 3) get the opposite side of the book, sale
                        // price for a buy and buy price for a sale, as in updateFollowPriceReal.
                        if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        }
                        else
                        {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        }
                    }
                    else if (srcCode != stock.code)
                    {
                        textBox_OrderPrice.Text = "";
                    }
                }


                //委托数量
				if (changeflag)
                {					
                    // getDefaultOrderNumber receives the side code and the current text; without
                    // changeflag the quantity keeps what the user entered.
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        textBox_orderQuantity.Text = GlobalFunctions.getDefaultOrderNumber(stock, "1", textBox_orderQuantity.Text, false,false);
                    }
                    else
                    {
                        textBox_orderQuantity.Text = GlobalFunctions.getDefaultOrderNumber(stock, "2", textBox_orderQuantity.Text, false, false);
                    }
                    changeflag = false;
                }
                else
                {
                    changeflag = false;
                }

                // Reset to the first valid date, which after Load is the only one.
                comboBox_ValidDate_TradeFutures_1.SelectedIndex = 0;
            }
            catch (Exception exx)
            {
                GlobalFunctions.logException(exx);
            }
        }

        #endregion

        #region 输入外观控件的事件响应函数
        private void textBox_direct_TextChanged(object sender, EventArgs e)
        {
            // Every direction change re-seeds the price when follow price is on.
            try
            {
                updateFollowPrice();
            }
            catch (Exception exx)
            {
                GlobalFunctions.logException(exx);
            }
        }        

        private void textBox_direct_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows every typed character, so the direction text changes only through code:
            // double click, Up/Down, the 1/2 keys, checkData, clearOrderData and fillDirect.
            e.Handled = true;//不需要再触发控件的键盘事件
        }

        private void textBox_direct_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Up and Down toggle as a double click does; 1 on the main row or numeric pad
                // forces buy and 2 forces sale; other keys change nothing.
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    textBox_direct_MouseDoubleClick(null, null);
                }
                else if (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1)
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2)
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                e.Handled = true;
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        #endregion

        #region 按钮边框颜色
        /// <summary>
        /// Draws a single-line border while the sale panel is entered; the Leave handler removes
        /// it, and the buy panel has the same pair.
        /// </summary>
        private void panel_buttonSale_Enter(object sender, EventArgs e)
        {
            panel_buttonSale.BorderStyle = BorderStyle.FixedSingle;
        }

        private void panel_buttonSale_Leave(object sender, EventArgs e)
        {
            panel_buttonSale.BorderStyle = BorderStyle.None;
        }

        private void panel_buttonBuy_Leave(object sender, EventArgs e)
        {
            panel_buttonBuy.BorderStyle = BorderStyle.None;
        }

        private void panel_buttonBuy_Enter(object sender, EventArgs e)
        {
            panel_buttonBuy.BorderStyle = BorderStyle.FixedSingle;
        }
        #endregion

        /// <summary>
        /// 保存登录用户信息
        /// </summary>
        private void saveUser()
        {
            try
            {
                // Stores the user id as DefaultUserFutures in the Login section of the system
                // settings when remember-user is checked, otherwise blanks it; if this throws, the
                // login button is re-enabled.
                if (checkBox_SaveUser.Checked)
                {
                    GlobalFunctions.updateDictionaryValue("Login", "DefaultUserFutures", cmb_userId.Text.Trim(), GlobalValues.SelfSystemSetConfig, true);
                }
                else
                {
                    GlobalFunctions.updateDictionaryValue("Login", "DefaultUserFutures", "", GlobalValues.SelfSystemSetConfig, true);
                }
            }
            catch (Exception ex)
            {
                button_Login.Enabled = true;
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 显示交易界面，且隐藏登录界面
        /// </summary>
        public void showTrade()
        {
            try
            {
                // The reverse of showLogin's logged-out branch, also collapsing the login table to
                // zero height.
                panel_trade.Visible = true;
                panel_trade.Height = tradeHeight;

                FormLoginTable.Visible = false;
                FormLoginTable.Height = 0;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void lbl_Exit_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略交易窗体老版退出登录操作");
                // After OK the exit message is raised before local state is cleared; Cancel leaves
                // the session untouched.
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100222"), GlobalFunctions.getTxtByKey("Msg_Title_200009"), MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.Common_Send_ExitInfo;
                    InfoHandler(this, new InfoEvent(infoData));

                    exitLogin();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void exitLogin()
        {
            try
            {
                // Clearing CurrentUserFutures is what makes showLogin take the logged-out branch;
                // the button is re-enabled in case a login was still pending.
                GlobalValues.CurrentUserFutures = "";
                showLogin();
                button_Login.Enabled = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void lbl_historyClear_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略交易窗体老版清除用户名历史记录操作");

                // After HistoryLoginInfo.SaveHistoryLoginInfo runs, the user box is unbound and
                // autocomplete is switched off, leaving only typed input.
                HistoryLoginInfo.SaveHistoryLoginInfo();

                cmb_userId.DataSource = null;
                cmb_userId.AutoCompleteMode = AutoCompleteMode.None; 
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void cmb_userId_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略交易窗体老版选择历史记录用户名操作");

                HistoryLoginInfo info = cmb_userId.SelectedItem as HistoryLoginInfo;
                if (info != null)
                {
                    // In the history records "0" marks a remembered value, so "0" checks the box
                    // and any other value clears it. Changing SaveUser fires its CheckedChanged,
                    // which enables or clears the password box before the password flag is
                    // applied.
                    if (info.isSaveUserFlag == "0")
                    {
                        checkBox_SaveUser.Checked = true;
                    }
                    else
                    {
                        checkBox_SaveUser.Checked = false;
                    }
                    // A remembered password is filled in and focus jumps to the login button;
                    // otherwise the password is cleared and focused.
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
        /// 判断是否选择历史记录用户登录
        /// </summary>
        private void cmb_userId_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Leaving the user box matches the typed text exactly, case-sensitive, against the
                // history user ids and selects the first match, which applies its saved flags
                // through SelectedIndexChanged.
                for (int i = 0; i < cmb_userId.Items.Count; i++)
                {
                    HistoryLoginInfo one = cmb_userId.Items[i] as HistoryLoginInfo;
                    if (cmb_userId.Text == one.userId)
                    {
                        cmb_userId.SelectedIndex = i;
                        break;
                    }
                }

                // No selection means an unknown user: the password and both remember boxes are
                // cleared.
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

        private void checkBox_SaveUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略交易窗体老版保存用户名选择操作");

                // Remember-password is available only with remember-user; unchecking remember-user
                // also unchecks it, the same rule button_Login_Click checks again.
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
    }
}
