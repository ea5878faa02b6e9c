/*
 * Links one trading account to a matching account of the other type through a front server,
 * stepping through a small state machine held in `mode`. The public constructor either takes the
 * logged-in account through SetLoginInfo and asks `trade` for its binding list, or shows the
 * credentials row. In that second case btn_check_Click verifies the typed account, and the
 * verification handler stores it in `bindingInfo` and then asks for the list. The list handler
 * fills the grid and sets Binding or Create mode. button_ok_Click then verifies the chosen match
 * or binds alone, and the binding handler moves to Finish. The fields `trade`, `bindingInfo`,
 * `userType` and `mode` are shared by all handlers. Server events are subscribed in the private
 * constructor and removed in OnClosing.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.ZDTradeHandler;
using CommonClassLib;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;

namespace VelnoVik
{
    /// <summary>
    /// 账户绑定
    /// </summary>
    public partial class FormAccountBinding : BaseLib.TelnoRio.Controls.ZDBaseForm
    {
        /// <summary>
        /// 0 未操作 
        /// 1 无匹配账户则创建
        /// 2 有匹配账户则绑定
        /// 3 绑定后确认转向登录界面
        /// </summary>
        private enum Mode
        {
            /// <summary>
            /// Starting value of `mode` until a binding-list response arrives; button_ok_Click does
            /// nothing in this mode.
            /// </summary>
            None = 0,
            /// <summary>
            /// Set only when the list response fails with ERR_ClientBind_004; button_ok then binds
            /// the current account alone.
            /// </summary>
            Create = 1,
            /// <summary>
            /// Set whenever the list response carries a non-null list, even an empty one; button_ok
            /// then verifies the checked row's password.
            /// </summary>
            Binding = 2,
            /// <summary>
            /// Set after a successful binding response; button_ok then may open the login form and
            /// closes this one.
            /// </summary>
            Finish = 3,
        }

        /// <summary>
        /// 前置服务
        /// </summary>
        BaseLib.ZDFrontServer trade;

        /// <summary>
        /// 绑定账户信息
        /// </summary>
        CommonClassLib.ClientAssociationInfo bindingInfo = new CommonClassLib.ClientAssociationInfo();

        /// <summary>
        /// 当前账户类型
        /// </summary>
        private LoginUserType userType = (LoginUserType)(-1);

        /// <summary>
        /// 操作方式
        /// </summary>
        private Mode mode;

        /// <summary>
        /// 初始化绑定窗体
        /// </summary>
        /// <param name="type">当前账户类型</param>
        public FormAccountBinding(TradeType type)
            : this()
        {
            // Picks which logged-in account feeds `bindingInfo`, in this order: the requested
            // Futures type if logged in, then the requested StockHK type, then any Futures login,
            // then any StockHK login. Example: `type` holds only StockHK but only Futures is
            // logged in, so the third branch picks Futures.
            try
            {
                if (type.Contains(TradeType.Futures) && AccountManager.Futures.IsLoggedIn)
                {
                    // SetLoginInfo fills `bindingInfo` and `trade` from the account; `userType` is
                    // set just after so that it matches the branch taken.
                    SetLoginInfo(LoginUserType.Futures);
                    userType = LoginUserType.Futures;
                }
                else if (type.Contains(TradeType.StockHK) && AccountManager.StockHK.IsLoggedIn)
                {
                    SetLoginInfo(LoginUserType.Stock);
                    userType = LoginUserType.Stock;
                }
                else if (AccountManager.Futures.IsLoggedIn)
                {
                    SetLoginInfo(LoginUserType.Futures);
                    userType = LoginUserType.Futures;
                }
                else if (AccountManager.StockHK.IsLoggedIn)
                {
                    SetLoginInfo(LoginUserType.Stock);
                    userType = LoginUserType.Stock;
                }

                // When no branch matched, clientNo stays empty and `trade` stays unassigned until
                // btn_check_Click sets it from the server combo box.
                if (bindingInfo.clientNo.IsNull())//如果未登录则输入账号绑定，用于子账户登录否则用于父账户绑定列表显示
                {
                    // Keeps the login menu entries that pass the ProperSubset test against
                    // Futures|StockChinaK; the first kept entry is preselected below.
                    var dataSource = BaseLib.Menu.ZDLoginMenu.LoginMenuList.Where(x => (TradeType.Futures | TradeType.StockChinaK).ProperSubset(x.TradeType)).Select(x => x).ToList();
                    comboBox_tradetype_shzd.ValueMember = "TradeType";
                    comboBox_tradetype_shzd.DisplayMember = "Text";
                    comboBox_tradetype_shzd.DataSource = dataSource;
                    // EditValue holds a TradeType value, which btn_check_Click casts back to
                    // TradeType to build clientType.
                    comboBox_tradetype_shzd.EditValue = dataSource[0].TradeType;

                    // Fills the real/simulation choice; GetServer reads its SelectedValue, where
                    // "2" selects the simulation server.
                    this.cmb_front_server_type.DataSource = MultiLanguage.GetComboxList("VersionType_RealSimulation");
                    this.cmb_front_server_type.ValueMember = "value";
                    this.cmb_front_server_type.DisplayMember = "DisplayText";
                    // One explicit column showing DisplayText, since the popup header is turned
                    // off in the designer.
                    this.cmb_front_server_type.Properties.Columns.Add(new LookUpColumnInfo(this.cmb_front_server_type.DisplayMember));
                    // Selects the first item by default, so GetServer normally finds a value.
                    this.cmb_front_server_type.SelectedIndex = 0;

                    // The account label row stays hidden until a successful verification shows it
                    // in OnResponsePasswordVerification.
                    this.panel_account_display.Visible = false;
                    this.txt_userId.Focus();
                }
                else //如果已登录则直接根据账户号获取绑定列表
                {
                    // 登录类型 
                    this.label_account_display_title.Text = userType == LoginUserType.Futures ? "FormTradeSearchFutures_Title".ResourceValue() : "FormTradeSearchStock_Title".ResourceValue();
                    // 登录账户号
                    this.label_account_display_value.Text = bindingInfo.clientNo;

                    //隐藏账户登录框
                    this.panel_user_check.Visible = false;

                    // 请求账户绑定列表
                    trade.RequestAccountBindingList(new ClientAssociationInfo() { clientNo = bindingInfo.clientNo, clientType = bindingInfo.clientType });
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the form still opens with whatever state was
                // set before the failure.
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        private FormAccountBinding()
        {
            // The designer controls must exist before the code below and the event handlers touch
            // them.
            InitializeComponent();

            // Hidden until a binding-list response decides between Create and Binding.
            this.button_ok.Visible = false;

            // 事件监听
            BaseLib.ZDServers.ZDTrade.OnResponseAccountBindingList += new EventHandler<BaseLib.ZDTradeEventArgs<List<CommonClassLib.MatchClientInfo>>>(ZDTrade_OnResponseAccountBindingList);
            // Both server objects get the same handlers, because which one answers depends on
            // `trade`, and that is chosen later.
            BaseLib.ZDServers.ZDTrade.OnResponsePasswordVerification += new EventHandler<BaseLib.ZDTradeEventArgs<ClientAssociationInfo>>(ZDTrade_OnResponsePasswordVerification);
            BaseLib.ZDServers.ZDTrade.OnResponseAccountBinding += new EventHandler<BaseLib.ZDTradeEventArgs<ClientAssociationInfo>>(ZDTrade_OnResponseAccountBinding);
            // Simulation responses go through the same handlers, so one set of mode logic serves
            // both servers.
            BaseLib.ZDServers.ZDTradeSimulation.OnResponseAccountBindingList += new EventHandler<BaseLib.ZDTradeEventArgs<List<CommonClassLib.MatchClientInfo>>>(ZDTrade_OnResponseAccountBindingList);
            BaseLib.ZDServers.ZDTradeSimulation.OnResponsePasswordVerification += new EventHandler<BaseLib.ZDTradeEventArgs<ClientAssociationInfo>>(ZDTrade_OnResponsePasswordVerification);
            BaseLib.ZDServers.ZDTradeSimulation.OnResponseAccountBinding += new EventHandler<BaseLib.ZDTradeEventArgs<ClientAssociationInfo>>(ZDTrade_OnResponseAccountBinding);

        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void FormAccountBinding_Load(object sender, EventArgs e)
        {
            // Column layout comes from a config file first; the grid settings and the checkbox
            // column are applied on top of it.
            try
            {
                // 列表显示列
                string columnset = GlobalValues.SelfConfigPath + "\\columns_account_binding.cfg";
                // Reads columns_account_binding.cfg from SelfConfigPath; the "Password" column
                // that later code looks up by name has to come from this file.
                gcMain.InitColumns(columnset, false);

                this.gcMain.BorderStyle = BorderStyle.None;
                // The grid must be editable as a whole so Password cells can take input; the
                // per-column loop below locks every other column.
                this.gcMain.ReadOnly = false;
                this.gcMain.AllowDrop = false;
                this.gcMain.AutoGenerateColumns = false;
                this.gcMain.VirtualMode = true;
                this.gcMain.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                this.gcMain.BackgroundColor = this.BackColor;
                this.gcMain.NoSelColor = true;
                this.gcMain.AllowUserToAddRows = false;
                this.gcMain.AllowUserToDeleteRows = false;
                this.gcMain.AllowUserToResizeRows = false;
                this.gcMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.gcMain.MultiSelect = false;
                this.gcMain.RowHeadersVisible = false;
                this.gcMain.AllowUserToResizeColumns = true;
                this.gcMain.AllowUserToOrderColumns = true;
                this.gcMain.ShowCellErrors = false;
                this.gcMain.ShowCellToolTips = false;
                this.gcMain.ShowEditingIcon = false;
                this.gcMain.ShowRowErrors = false;
                // Only when the system DPI is not 1 and the scale rate is 1, rows become 25
                // DPI-scaled pixels high and the header matches them; EnableResizing keeps that
                // header height instead of auto-sizing it.
                if (GlobalValues.SystemDpi != 1f && GlobalValues.SystemScaleRate == 1f)
                {
                    this.gcMain.RowTemplate.Height = 25.ToDpiSize();
                    this.gcMain.ColumnHeadersHeight = this.gcMain.RowTemplate.Height;
                    this.gcMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                }

                // Inserted at index 0; gcMain_CellContentClick relies on column 0 being this
                // checkbox column to keep a single selection.
                DataGridViewCheckBoxColumn checkColumn = new DataGridViewCheckBoxColumn();
                checkColumn.Name = "checkColunm";
                checkColumn.HeaderText = "";
                this.gcMain.Columns.Insert(0, checkColumn);
                checkColumn.Resizable = DataGridViewTriState.False;
                checkColumn.Width = 60.ToDpiSize();
                checkColumn.MinimumWidth = checkColumn.Width;
                checkColumn.TrueValue = true;
                checkColumn.FalseValue = false;
                // Binds to AccountMatchClientInfo.IsChecked, which the list handler presets on the
                // first row and button_ok_Click reads to find the chosen match.
                checkColumn.DataPropertyName = "IsChecked";

                // The checkbox column becomes read-only as well; its value changes only through
                // gcMain_CellContentClick writing Cells[0].Value.
                foreach (DataGridViewColumn column in gcMain.Columns)
                {
                    column.ReadOnly = column.Name != "Password";
                }

                this.button_cancel.Text = "Common_button_cancel_1".ResourceValue();
                // Puts the ok button 10 px left of cancel; this is repeated each time the button
                // text, and so its width, changes.
                this.button_ok.Left = this.button_cancel.Left - this.button_ok.Width - 10;
                this.txt_userId.Focus();

            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Removes the server subscriptions and, if the account asks for it, cancels the
            // pending binding on the server.
            try
            {
                // Base handling runs first, and the cleanup below runs even if a handler set
                // e.Cancel.
                base.OnClosing(e);

                // 移除所有事件监听
                BaseLib.ZDServers.ZDTrade.OnResponseAccountBindingList -= new EventHandler<BaseLib.ZDTradeEventArgs<List<CommonClassLib.MatchClientInfo>>>(ZDTrade_OnResponseAccountBindingList);
                // Mirrors the six subscriptions in the private constructor; a new delegate for the
                // same method on this instance removes the earlier one.
                BaseLib.ZDServers.ZDTrade.OnResponsePasswordVerification -= new EventHandler<BaseLib.ZDTradeEventArgs<ClientAssociationInfo>>(ZDTrade_OnResponsePasswordVerification);
                BaseLib.ZDServers.ZDTrade.OnResponseAccountBinding -= new EventHandler<BaseLib.ZDTradeEventArgs<ClientAssociationInfo>>(ZDTrade_OnResponseAccountBinding);
                BaseLib.ZDServers.ZDTradeSimulation.OnResponseAccountBindingList -= new EventHandler<BaseLib.ZDTradeEventArgs<List<CommonClassLib.MatchClientInfo>>>(ZDTrade_OnResponseAccountBindingList);
                BaseLib.ZDServers.ZDTradeSimulation.OnResponsePasswordVerification -= new EventHandler<BaseLib.ZDTradeEventArgs<ClientAssociationInfo>>(ZDTrade_OnResponsePasswordVerification);
                BaseLib.ZDServers.ZDTradeSimulation.OnResponseAccountBinding -= new EventHandler<BaseLib.ZDTradeEventArgs<ClientAssociationInfo>>(ZDTrade_OnResponseAccountBinding);

                // 当前账户登录显示绑定列表
                AccountDataInfo userInfo = AccountManager.GetLoginInfo(userType);
                // `userType` may still hold its starting value (LoginUserType)(-1) when no account
                // was logged in and no verification succeeded; CancelAccountBinding is sent only
                // when the returned info is non-null and ShowAccountBinding is set.
                if (userInfo != null && userInfo.ShowAccountBinding)
                {
                    trade.CancelAccountBinding(new ClientAssociationInfo { clientNo = bindingInfo.clientNo, clientType = bindingInfo.clientType });
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 获取关联版本
        /// </summary>
        /// <returns></returns>
        private ZDFrontServer GetServer()
        {
            // Maps the server combo box selection to a front server object.
            try
            {
                var curType = this.cmb_front_server_type.SelectedValue;
                // No selection shows a message and returns null.
                if (curType.IsNull())
                {
                    BaseLib.ZDExtensionMethods.ShowMessageBoxKey("Msg_Content_100330");
                    return null;
                }

                // A selected value of "2" returns the simulation server; any other value returns
                // the real trade server.
                return curType == "2" ? BaseLib.ZDServers.ZDTradeSimulation : BaseLib.ZDServers.ZDTrade;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
            // Reached only after an exception has been logged.
            return null;
        }

        // 响应绑定账号列表查询
        private void ZDTrade_OnResponseAccountBindingList(object sender, BaseLib.ZDTradeEventArgs<List<CommonClassLib.MatchClientInfo>> e)
        {
            // Turns the server's match list into grid rows and decides which mode and ok-button
            // state follow.
            try
            {
                //非主线程调用
                if (this.InvokeRequired)
                {
                    // Server callbacks may come on another thread; Invoke re-enters this method on
                    // the UI thread and waits until it has finished.
                    this.Invoke(new Action(() =>
                    {
                        ZDTrade_OnResponseAccountBindingList(sender, e);
                    }));
                    return;
                }

                // InfoType 0 marks real match rows; types 1 and 2 are message rows that
                // gcMain_RowPrePaint draws by hand.
                List<AccountMatchClientInfo> dataSource = new List<AccountMatchClientInfo>();
                if (e.Value != null)
                {
                    foreach (CommonClassLib.MatchClientInfo matchClientInfo in e.Value)
                    {
                        AccountMatchClientInfo client = new AccountMatchClientInfo();
                        client.InfoType = 0;
                        client.ClientNo = matchClientInfo.clientNo;
                        client.State = matchClientInfo.state;
                        // The raw type becomes an int and is cast to LoginUserType; any value
                        // other than Futures or Stock gets the "none" market text.
                        client.UserType = (LoginUserType)matchClientInfo.type.Int();
                        if (client.UserType == LoginUserType.Futures)
                        {
                            client.TypeText = "MenuOption_OverView_FuturesOut".ResourceValue();
                        }
                        else if (client.UserType == LoginUserType.Stock)
                        {
                            client.TypeText = "MenuOption_OverView_StockHA".ResourceValue();
                        }
                        else
                        {
                            client.TypeText = "Common_MarketType_None".ResourceValue();
                        }
                        dataSource.Add(client);
                    }

                    // The first match is checked in advance, so the user can bind without clicking
                    // a row.
                    if (dataSource.Count > 0)
                    {
                        dataSource[0].IsChecked = true;
                    }

                    // Any non-null list, even an empty one, switches to Binding mode and shows the
                    // ok button.
                    this.mode = Mode.Binding;
                    this.button_ok.Visible = true;
                    this.button_ok.Text = "panel_button_bottom_button_ok_binding".ResourceValue();
                    this.button_ok.Left = this.button_cancel.Left - this.button_ok.Width - 10;
                }

                // On failure one message row is added for the opposite account type. Example: a
                // Futures login with ERR_ClientBind_004 gives a Stock row with InfoType 2 and
                // Create mode, and the ok button is shown unless Message is "1".
                if (e.Success == false)
                {
                    AccountMatchClientInfo client = new AccountMatchClientInfo();
                    if (userType == LoginUserType.Futures)
                    {
                        // For a Futures login the row offers Stock and the button is first shown;
                        // for any other login it offers Futures and the button is hidden.
                        client.UserType = LoginUserType.Stock;
                        client.TypeText = "MenuOption_OverView_StockHA".ResourceValue();
                        this.button_ok.Visible = true;
                    }
                    else
                    {
                        client.UserType = LoginUserType.Futures;
                        client.TypeText = "MenuOption_OverView_FuturesOut".ResourceValue();
                        this.button_ok.Visible = false;
                    }

                    // ERR_ClientBind_001 adds a create-prompt row and always hides the ok button.
                    if (e.Errorcode == ErrorCode.ERR_ClientBind_001)
                    {
                        client.InfoType = 1;
                        dataSource.Add(client);
                        this.button_ok.Visible = false;
                    }
                    else if (e.Errorcode == ErrorCode.ERR_ClientBind_004)
                    {
                        // ERR_ClientBind_004 adds a row with a clickable link area, and the ok
                        // button becomes the create action.
                        client.InfoType = 2;
                        dataSource.Add(client);
                        this.mode = Mode.Create;
                        this.button_ok.Text = "panel_button_bottom_button_ok_create".ResourceValue();
                        this.button_ok.Left = this.button_cancel.Left - this.button_ok.Width - 10;
                        // Stays visible only if the branch above left it visible and the server
                        // message is not "1".
                        this.button_ok.Visible = this.button_ok.Visible && e.Message != "1";
                    }
                }

                // The grid is rebound once at the end so match rows and message rows appear
                // together; other error codes bind the rows gathered so far, possibly none.
                this.gcMain.DataSource = dataSource;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        // 响应密码验证结果
        private void ZDTrade_OnResponsePasswordVerification(object sender, BaseLib.ZDTradeEventArgs<ClientAssociationInfo> e)
        {
            // One handler serves two flows: Binding mode verifies a matched account from the grid,
            // and any other mode verifies the typed credentials.
            try
            {
                //非主线程调用
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        ZDTrade_OnResponsePasswordVerification(sender, e);
                    }));
                    return;
                }

                // In Binding mode this reply is for the password typed into the grid for the
                // checked match.
                if (this.mode == Mode.Binding)
                {
                    if (e.Success)
                    {
                        string filePath = BaseLib.GlobalFunctions.getCurrentDirectory() + "config\\doc\\" + GlobalValues.currentLanguage + "\\binding_account_confirmation_consent.txt";
                        string content = BaseLib.ZDHelpers.FileHelper.GetContent(filePath);
                        DialogResult result = BaseLib.TelnoRio.Controls.ZDMessageBox.Show(null, "Msg_Title_200027".ResourceValue(), content, "Msg_Content_100743".ResourceValue(), false, false, true, true).DialogResult;
                        if (result != DialogResult.OK)
                        {
                            // Declining keeps Binding mode, so the user can press the button
                            // again.
                            this.mode = Mode.Binding;
                            return;
                        }

                        // Pairs the current account from `bindingInfo` with the verified account
                        // from e.Value as the replace fields; the reply arrives in
                        // ZDTrade_OnResponseAccountBinding.
                        ClientAssociationInfo info = new ClientAssociationInfo();
                        info.clientNo = bindingInfo.clientNo;
                        info.clientPwd = bindingInfo.clientPwd;
                        info.clientType = bindingInfo.clientType;
                        info.replaceClientNo = e.Value.clientNo;
                        info.replaceClientPwd = e.Value.clientPwd;
                        info.replaceClientType = e.Value.clientType;
                        trade.AccountBinding(info);
                    }
                    else
                    {
                        // A failed verification shows the login error and stays in Binding mode.
                        this.doLoginFail(e.Errorcode);
                        this.mode = Mode.Binding;
                    }
                }
                else
                {
                    // 验证结果
                    if (e.Success)
                    {
                        // After a successful verification a non-empty Message blocks progress
                        // unless it trims and upper-cases to "U". Example: " u " passes, "X" shows
                        // FormAccountBinding_Msg_6, and an empty message passes.
                        if (e.Message.IsNull() == false && e.Message.Trim().ToUpper() != "U")
                        {
                            BaseLib.ZDExtensionMethods.ShowMessageBoxKey("FormAccountBinding_Msg_6");
                            return;
                        }

                        // The verified account becomes the current account: the panels swap and
                        // its id, password and type are copied into `bindingInfo`.
                        this.panel_account_display.Visible = true;
                        this.panel_user_check.Visible = false;
                        this.bindingInfo.clientNo = e.Value.clientNo;
                        this.bindingInfo.clientPwd = e.Value.clientPwd;
                        this.bindingInfo.clientType = e.Value.clientType;
                        // A clientType of "0" maps to Futures, and any other value to Stock.
                        userType = bindingInfo.clientType == "0" ? LoginUserType.Futures : LoginUserType.Stock;

                        // 登录类型 
                        this.label_account_display_title.Text = userType == LoginUserType.Futures ? "FormTradeSearchFutures_Title".ResourceValue() : "FormTradeSearchStock_Title".ResourceValue();
                        // 登录账户号
                        this.label_account_display_value.Text = bindingInfo.clientNo;

                        // 请求账户绑定列表
                        trade.RequestAccountBindingList(new ClientAssociationInfo() { clientNo = bindingInfo.clientNo, clientType = bindingInfo.clientType });
                    }
                    else
                    {
                        // A failed credential check only shows the error; the credentials row
                        // stays visible for another try.
                        this.doLoginFail(e.Errorcode);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors, including a null e.Value on success, are logged and leave the form as it
                // was.
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        // 响应单账户绑定
        private void ZDTrade_OnResponseAccountBinding(object sender, BaseLib.ZDTradeEventArgs<ClientAssociationInfo> e)
        {
            // Shows the result of AccountBinding, sent from either the consent step in Binding
            // mode or the Create branch of button_ok_Click.
            try
            {
                //非主线程调用
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        ZDTrade_OnResponseAccountBinding(sender, e);
                    }));
                    return;
                }

                // On success the header shows the SHZD type text with the member account returned
                // by the server.
                if (e.Success)
                {
                    // 登录类型 
                    this.label_account_display_title.Text = "MenuItem_Account_TradeType_SHZD".ResourceValue();
                    // 登录账户号
                    this.label_account_display_value.Text = e.Value.memberAccount;

                    // The success text gains Msg_5 only when no login form is open; BringToFront
                    // raises the Fill-docked label to the front of the z-order so it shows over
                    // the content panel.
                    this.label_bing_success_title.Text = "FormAccountBinding_Msg_4".ResourceValue();
                    if (GlobalValues.CurrentLoginingForm == null)
                    {
                        this.label_bing_success_title.Text += Environment.NewLine + "FormAccountBinding_Msg_5".ResourceValue();
                    }
                    this.label_bing_success_title.BringToFront();


                    // Finish mode changes the ok button to a confirm action; AutoSize is turned
                    // off and on again so the width is worked out anew for the new text before the
                    // button is moved.
                    this.mode = Mode.Finish;
                    this.button_ok.Text = "Common_confirm".ResourceValue();
                    this.button_ok.AutoSize = false;
                    this.button_ok.AutoSize = true;
                    this.button_ok.Left = this.button_cancel.Left - this.button_ok.Width - 10;
                }
                else
                {
                    // On failure the server's message is shown as is, and the mode does not
                    // change.
                    BaseLib.ZDExtensionMethods.ShowMessageBox(e.Message);
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 取消按钮点击
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            // Closing runs OnClosing, which removes the subscriptions and may cancel the binding.
            this.Close();
        }

        /// <summary>
        /// 密码验证按钮点击
        /// </summary>
        private void btn_check_Click(object sender, EventArgs e)
        {
            // Checks the id, then the password, with the TradeHandlerBase rules, and puts focus on
            // the first field that fails.
            try
            {
                if (!TradeHandlerBase.CheckUserId(this.txt_userId.Text))
                {
                    this.txt_userId.Focus();
                    return;
                }

                if (!TradeHandlerBase.CheckPassword(this.txt_password.Text))
                {
                    this.txt_password.Focus();
                    return;
                }

                // `trade` is taken from the server combo box here, so the later list and binding
                // requests go to the server that did the verification.
                this.trade = GetServer();
                ClientAssociationInfo info = new ClientAssociationInfo();
                info.clientNo = this.txt_userId.Text.Trim();
                info.clientPwd = this.txt_password.Text.Trim();
                // clientType is the description of the selected TradeType, read through
                // GetDescription with its second argument true.
                info.clientType = BaseLib.EnumExtension.GetDescription((TradeType)this.comboBox_tradetype_shzd.EditValue, true);
                // The reply comes to ZDTrade_OnResponsePasswordVerification; `mode` is not Binding
                // yet, so it takes the credentials branch.
                trade.PasswordVerification(info);
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 登录失败信息显示
        /// </summary>
        private void doLoginFail(string errorCode)
        {
            // Only ERR_LOGIN_0001, ERR_LOGIN_0002 and ERR_LOGIN_0004 map to their own texts; other
            // codes pass the starting empty msg.
            try
            {
                string msg = "";
                if (errorCode == CommonClassLib.ErrorCode.ERR_LOGIN_0001)
                {
                    msg = BaseLib.GlobalFunctions.getTxtByKey("ErrorCode_ERR_LOGIN_0001_MSG", null);
                }
                else if (errorCode == CommonClassLib.ErrorCode.ERR_LOGIN_0002)
                {
                    msg = BaseLib.GlobalFunctions.getTxtByKey("ErrorCode_ERR_LOGIN_0002_MSG", null);
                }
                else if (errorCode == CommonClassLib.ErrorCode.ERR_LOGIN_0004)
                {
                    msg = BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100542", null);
                }

                BaseLib.ZDExtensionMethods.ShowMessageBox(msg);
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 绑定信息界面查询登录按钮点击
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            // Dispatches on `mode`; None does nothing, so the button has no effect before a list
            // response.
            try
            {
                // 0 未操作 
                // 1 无匹配账户则创建
                // 2 有匹配账户则绑定
                // 3 绑定后确认转向登录界面
                if (this.mode == Mode.Create)
                {
                    // Create mode asks for the same consent as binding, then sends AccountBinding
                    // with only the current account's fields and no replace fields.
                    string filePath = BaseLib.GlobalFunctions.getCurrentDirectory() + "config\\doc\\" + GlobalValues.currentLanguage + "\\binding_account_confirmation_consent.txt";
                    string content = BaseLib.ZDHelpers.FileHelper.GetContent(filePath);
                    DialogResult result = BaseLib.TelnoRio.Controls.ZDMessageBox.Show(this, "Msg_Title_200027".ResourceValue(), content, "Msg_Content_100743".ResourceValue(), false, false, true, true).DialogResult;
                    if (result != DialogResult.OK)
                    {
                        return;
                    }

                    this.trade.AccountBinding(new ClientAssociationInfo { clientNo = bindingInfo.clientNo, clientPwd = bindingInfo.clientPwd, clientType = bindingInfo.clientType });
                }
                else if (this.mode == Mode.Binding)
                {
                    // Binding mode reads the list the list handler bound to the grid.
                    List<AccountMatchClientInfo> dataSource = this.gcMain.DataSource as List<AccountMatchClientInfo>;
                    if (dataSource == null)
                    {
                        BaseLib.ZDExtensionMethods.ShowMessageBox("未找到匹配账户");
                        return;
                    }

                    // Takes the first checked row; gcMain_CellContentClick keeps at most one row
                    // checked after a click.
                    AccountMatchClientInfo match = dataSource.FirstOrDefault(x => x.IsChecked == true);
                    if (match == null)
                    {
                        BaseLib.ZDExtensionMethods.ShowMessageBox("未选中匹配账户");
                        return;
                    }

                    // If the chosen row's password fails the check, that row's Password cell
                    // becomes current and editing starts, so the user can type it.
                    if (!TradeHandlerBase.CheckPassword(match.Password))
                    {
                        this.gcMain.CurrentCell = this.gcMain.Rows[dataSource.IndexOf(match)].Cells["Password"];
                        this.gcMain.BeginEdit(true);
                        return;
                    }

                    // The match is verified first; its reply in Binding mode shows the consent and
                    // then binds.
                    ClientAssociationInfo info = new ClientAssociationInfo();
                    info.clientNo = match.ClientNo;
                    info.clientPwd = match.Password;
                    // clientType comes from the row's UserType through GetValue.
                    info.clientType = match.UserType.GetValue();
                    trade.PasswordVerification(info);
                }
                else if (this.mode == Mode.Finish)
                {
                    // 登录界面为空
                    if (GlobalValues.CurrentLoginingForm == null)
                    {
                        // 跳转到登录界面 
                        Task.Factory.StartNew(() => BaseLib.FormOperationEvents.LoginEvents.OnOpenFormLoginSystem(this, new BaseLib.ZDOperationEventArgs<BaseLib.OpenLoginFormArgs>(new BaseLib.OpenLoginFormArgs() { TradeType = TradeType.Futures | TradeType.StockChinaK })));
                    }

                    // 如果在登录界面打开绑定界面需要关闭界面
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged; the mode is left as it was.
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 特殊行重绘事件
        /// </summary>
        private void gcMain_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Draws InfoType 1 and 2 message rows across the full row width; header rows, unbound
            // rows and match rows go back to default painting.
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }

                AccountMatchClientInfo info = gcMain.Rows[e.RowIndex].DataBoundItem as AccountMatchClientInfo;

                if (info == null || info.InfoType == 0)
                {
                    return;
                }

                StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
                format.LineAlignment = StringAlignment.Center;
                format.Alignment = StringAlignment.Center;

                // A white fill covers the whole row before the text is drawn on it.
                e.Graphics.FillRectangle(Brushes.White, e.RowBounds);
                //提示创建
                if (info.InfoType == 1)
                {
                    // InfoType 1: a single centered line built from the Msg_1 format and the row's
                    // type text.
                    string msg = string.Format("FormAccountBinding_Msg_1".ResourceValue(), info.TypeText);
                    e.Graphics.DrawString(msg, BaseLib.ZDFontConfig.FontYaHei.Font9, Brushes.Black, e.RowBounds, format);
                }
                //提示绑定
                else
                {
                    // InfoType 2: the left text is right-aligned and the right link text
                    // left-aligned, so the pair sits centered with a 25 DPI-scaled gap. Example at
                    // X 0, width 600, left 200 and right 80: space = (600-200-80-25)/2 = 147, the
                    // left box ends at 347 and the right box starts at 600-147-80 = 373.
                    string msgLeft = string.Format("FormAccountBinding_Msg_2".ResourceValue(), info.TypeText);
                    string msgRight = "FormAccountBinding_Msg_3".ResourceValue();
                    int widthLeft = BaseLib.GlobalFunctions.GetFontWidth(msgLeft, BaseLib.ZDFontConfig.FontYaHei.Font9);
                    int widthRight = BaseLib.GlobalFunctions.GetFontWidth(msgRight, BaseLib.ZDFontConfig.FontYaHei.Font9);
                    //关联账户的区域范围
                    int space = (e.RowBounds.Width - widthLeft - widthRight - 25.ToDpiSize()) / 2;
                    Rectangle left = new Rectangle(e.RowBounds.X, e.RowBounds.Y, space + widthLeft, e.RowBounds.Height);
                    format.Alignment = StringAlignment.Far;
                    e.Graphics.DrawString(msgLeft, BaseLib.ZDFontConfig.FontYaHei.Font9, Brushes.Black, left, format);

                    //登录账户的区域范围
                    Rectangle right = new Rectangle(e.RowBounds.Width - space - widthRight, e.RowBounds.Y, space + widthRight, e.RowBounds.Height);
                    format.Alignment = StringAlignment.Near;
                    // The link text is drawn in blue; its Rectangle, stored just below, covers
                    // only the text width and is what gcMain_CellMouseClick tests against.
                    e.Graphics.DrawString(msgRight, BaseLib.ZDFontConfig.FontYaHei.Font9, Brushes.Blue, right, format);

                    //具体确定超链接的范围，否则鼠标移动太丑
                    info.Rectangle = new Rectangle(e.RowBounds.Width - space - widthRight, e.RowBounds.Y, widthRight, e.RowBounds.Height);
                }

                // Handled stops the grid from painting the row itself, so no cells or checkbox
                // appear on message rows.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 特殊行点击
        /// </summary>
        private void gcMain_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only InfoType 2 rows react, and only when the mouse is inside the Rectangle stored
            // while the row was painted.
            try
            {
                if (e.RowIndex == -1)
                {
                    return;
                }

                AccountMatchClientInfo info = (gcMain.Rows[e.RowIndex].DataBoundItem as AccountMatchClientInfo);
                if (info == null || info.InfoType != 2)
                {
                    return;
                }

                //必须在指定区域范围内
                if (!info.Rectangle.Contains(this.gcMain.PointToClient(MousePosition)))
                {
                    // A click outside the link text does nothing, so the rest of the row stays
                    // inert.
                    return;
                }

                // 模拟交易
                if (trade.IsSimulation)
                {
                    //开立期货仿真账户
                    string url = GlobalFunctions.getIniValueFromDic("TradeFlag", "opening_account_netaddress_simulation", GlobalValues.CompanyConfig);
                    // On a simulation server the simulation account-opening URL from the TradeFlag
                    // config section is used whatever the row type; the futures and stock URLs
                    // below get the current clientNo appended.
                    BaseLib.FormOperationEvents.OnOpenFormWebBrowser(this, new ZDFormOperationEventArgs<string>(url));
                }
                else if (info.UserType == LoginUserType.Futures)
                {
                    //打开期货开户窗体
                    string url = GlobalFunctions.getIniValueFromDic("TradeFlag", "opening_account_futures_netaddress", GlobalValues.CompanyConfig) + this.bindingInfo.clientNo;
                    BaseLib.FormOperationEvents.OnOpenFormWebBrowser(this, new ZDFormOperationEventArgs<string>(url));
                }
                else
                {
                    //打开恒生开户窗体
                    string url = GlobalFunctions.getIniValueFromDic("TradeFlag", "opening_account_stock_netaddress", GlobalValues.CompanyConfig) + this.bindingInfo.clientNo;
                    BaseLib.FormOperationEvents.OnOpenFormWebBrowser(this, new ZDFormOperationEventArgs<string>(url));
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 选中列点击事件
        /// </summary>
        private void gcMain_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on column 0 count: every row is unchecked, then the clicked one is
            // checked, so it acts like a radio button.
            try
            {
                if (e.RowIndex == -1 || e.ColumnIndex != 0)
                {
                    return;
                }

                for (int i = 0; i < gcMain.Rows.Count; i++)
                {
                    this.gcMain.Rows[i].Cells[0].Value = false;
                }
                // Writing Value reaches the bound IsChecked property, which button_ok_Click reads.
                this.gcMain.Rows[e.RowIndex].Cells[0].Value = true;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 密码列展示
        /// </summary>
        private void gcMain_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Masks the Password column's display with one '*' per character. Example: "abc12"
            // shows "*****"; null or empty values are left as they are.
            try
            {
                if (e.ColumnIndex < 0)
                {
                    return;
                }
                if (gcMain.Columns[e.ColumnIndex].DataPropertyName != "Password")
                {
                    return;
                }

                // Only the shown value changes; the bound Password keeps the real text.
                if (e.Value != null && e.Value.ToString().Length > 0)
                {
                    e.Value = new string('*', e.Value.ToString().Length);
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 单元格编辑控件显示
        /// </summary>
        private void gcMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid may reuse one TextBox editor across cells, so the password mask is set for
            // Password cells and cleared to char 0 for all others.
            try
            {
                TextBox result = e.Control as TextBox;
                if (result == null)
                {
                    return;
                }

                // Copies the raw cell value into the editor, so editing starts from the real text
                // and not the masked display.
                if (this.gcMain.CurrentCell.Value != null)
                {
                    result.Text = this.gcMain.CurrentCell.Value.ToString();
                }

                if (this.gcMain.CurrentCell.ColumnIndex == this.gcMain.Columns["Password"].Index)
                {
                    result.PasswordChar = '*';
                }
                else
                {
                    result.PasswordChar = (char)0;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置登录用户账号密码信息
        /// </summary>
        private void SetLoginInfo(LoginUserType userType)
        {
            // Copies the account's id, latest login password and type into `bindingInfo`, and
            // takes `trade` from the account's front server so later requests go to the server it
            // logged in on.
            try
            {
                var accountInfo = AccountManager.GetLoginInfo(userType);
                bindingInfo.clientNo = accountInfo.UserId;
                bindingInfo.clientPwd = accountInfo.LatestLoginInfo.userPwd;
                bindingInfo.clientType = accountInfo.UserType.GetValue();
                trade = accountInfo.FrontServer;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Tab or Enter moves focus from the id box, or starts verification from the password box.
        /// </summary>
        private void txt_password_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Tab && e.KeyCode != Keys.Enter)
                {
                    return;
                }

                if (this.ActiveControl == this.txt_userId)
                {
                    this.txt_password.Focus();
                    return;
                }

                // Keys.Return has the same value as Keys.Enter, so only Enter, never Tab, runs
                // btn_check_Click, and only while the password box has focus.
                if (this.txt_password.ContainsFocus && e.KeyCode == Keys.Return)
                {
                    this.btn_check_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
    }
}
