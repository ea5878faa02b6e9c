/*
 * Opens and reuses docked windows, recolors menu labels on hover, tracks whether the main form is
 * active, closes the form after a short delay, and runs the spot gold connection and the custom
 * tool bar. The spot gold login is a chain of callbacks. doConnectAndLoginServerSpot either
 * connects the quote client or registers the trade wrapper directly. A successful quote connect
 * leads to quote login, and a successful quote login leads to trade registration and a LOGINHK
 * message. wrapper_OnMessageReturn then requests the contract list and loads it on the UI thread.
 * The custom tool bar is read from a settings file into GlobalValues lists, turned into tool
 * items, laid out left to right, and each click is routed by the code taken from the tool name.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.DraraVio;
using CommonClassLib;
using JSDGoldLib;
using ValneNia;
using FenneLio;
using VelnoVik;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace IxviVel
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// 打开期货交易面板(新)
        /// </summary>
        public void OpenFuturesTradeNew()
        {
            try
            {
                // When the unified trade form setting is on, the modern trade window is opened
                // instead and none of the docking logic below runs.
                if (GlobalValues.isUseFormTradeAll)
                {
                    OpenTradeModern(ZDEnumCls.TradeKind.Futures);
                    return;
                }

                // Both branches do the same work; Invoke moves the form creation and display onto
                // the UI thread and blocks until it finishes.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        // The existence check picks between creating and registering a new panel
                        // and reactivating whatever futures panels are already loaded.
                        if (!GlobalFunctions.FormIsExist(1045))
                        {
                            FormTradeFuturesNew form = new FormTradeFuturesNew();
                            // InfoHandler is attached before Show so that messages raised by the
                            // panel reach the main form from the start.
                            form.InfoHandler += Info_InfoHandler;
                            // AddForm puts the panel into the global form list, and that list is
                            // what the else branch scans for reactivation.
                            GlobalFunctions.AddForm(form);
                            form.Show(dockPanel);
                            return;
                        }
                        else
                        {
                            // Every FormTradeFuturesNew found in LoadFormList is activated and
                            // told WindowActived(false), not only the first one.
                            foreach (KeyValuePair<int, BaseLib.FormInterface> keyValue in GlobalValues.LoadFormList)
                            {
                                if (keyValue.Value is FormTradeFuturesNew)
                                {
                                    activeWindow(keyValue.Value as FormTradeFuturesNew);
                                    (keyValue.Value as FormTradeFuturesNew).WindowActived(false);
                                }
                            }
                        }

                        return;
                    }));
                }
                else
                {
                    if (!GlobalFunctions.FormIsExist(1045))
                    {
                        FormTradeFuturesNew form = new FormTradeFuturesNew();
                        form.InfoHandler += Info_InfoHandler;
                        GlobalFunctions.AddForm(form);
                        form.Show(dockPanel);
                    }
                    else
                    {
                        foreach (KeyValuePair<int, BaseLib.FormInterface> keyValue in GlobalValues.LoadFormList)
                        {
                            if (keyValue.Value is FormTradeFuturesNew)
                            {
                                activeWindow(keyValue.Value as FormTradeFuturesNew);
                                (keyValue.Value as FormTradeFuturesNew).WindowActived(false);
                            }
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
        /// The button opens the CN stock trade panel; any exception is logged rather than raised to
        /// the event loop.
        /// </summary>
        private void zdButton2_Click(object sender, EventArgs e)
        {
            try
            {
                OpenStockCNTradeNew();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Hover styling applies only to labels that are neither the selected trade model (compared
        /// by Text) nor disabled (compared by ForeColor against DisableColor), so selected and
        /// disabled styling is never overwritten.
        /// </summary>
        private void label_menulist_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                Label label_menu = sender as Label;
                if (label_menu == null) return;

                if (label_menu.Text != SelectedTradeModel.Text && label_menu.ForeColor != GlobalValues.DisableColor)
                {
                    label_menu.BackColor = GlobalValues.SelectSWMenuBackColor;
                    label_menu.ForeColor = GlobalValues.SelectSWMenuFontColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void label_menulist_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                Label label_menu = sender as Label;
                if (label_menu == null) return;
                // Uses the same condition as MouseEnter, so leaving a selected or disabled label
                // keeps its colors and any other label goes back to the main menu colors.
                if (label_menu.Text != SelectedTradeModel.Text && label_menu.ForeColor != GlobalValues.DisableColor)
                {
                    label_menu.BackColor = GlobalValues.MainMenuBackColor;
                    label_menu.ForeColor = GlobalValues.MainMenuFontColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void dockPanel_SizeChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// isActivated mirrors window focus: Activated sets it and Deactivate clears it.
        /// </summary>
        private void FormMain_Activated(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation(">>>主窗体FormMain_Activated处理开始！");
                isActivated = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormMain_Deactivate(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation(">>>主窗体FormMain_Deactivate处理开始！");
                isActivated = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 退出，不提示
        /// </summary>
        public void doExit()
        {
            try
            {
                // Close runs from a background task after a 100 ms pause so the caller returns
                // first; Invoke marshals Close onto the UI thread because a form must be closed on
                // its own thread.
                Task task = new Task(() =>
                {
                    Thread.Sleep(100);
                    this.Invoke(new Action(()=>{
                        Close();
                    }));
                });
                task.Start();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 退出，不提示
        /// </summary>
        public void doUpdateExit()
        {
            try
            {
                Task task = new Task(() =>
                {
                    Thread.Sleep(100);
                    this.Invoke(new Action(() => {                        
                        // Both flags are set on the UI thread right before Close, so closing
                        // handlers running in that same call see the update-exit values.
                        GlobalValues.hasNewVersion = false;
                        GlobalValues.exitNoNoticeFlag = true;
                        Close();
                    }));
                });
                task.Start();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 显示 新闻详情
        /// </summary>
        /// <param name="info"></param>
        public void showStockNewsDetail(NewsInfo info)
        {
            try
            {
                // If a news detail window is already loaded, it is re-initialised with the new
                // item instead of a second window being opened.
                if (GlobalFunctions.FormIsExist(2024))
                {
                    (GlobalFunctions.getFormByFormKey(2024) as FormNewsDatil).Init(info, false, false);
                }
                else
                {
                    FormNewsDatil newsDatilForm = new FormNewsDatil();
                    newsDatilForm.Init(info, false, false);
                    newsDatilForm.StartPosition = FormStartPosition.Manual;
                    // The dock panel's float size is set from the news form before Show with
                    // DockState.Float, so the floating window takes the form's own size.
                    this.dockPanel.DefaultFloatWindowSize = new System.Drawing.Size(newsDatilForm.Width, newsDatilForm.Height);
                    newsDatilForm.AllowEndUserDocking = false;
                    
                    newsDatilForm.TopLevel = true;
                    
                    // Centers on the main form: with Left 100, Width 1200 and a 600-wide news
                    // form, x = 100 + (1200 - 600) / 2 = 400; y is derived the same way from Top
                    // and Height.
                    int x = this.Left + (this.Width - newsDatilForm.Width) / 2;
                    int y = this.Top + (this.Height - newsDatilForm.Height) / 2;
                    System.Drawing.Rectangle formRectangle = new Rectangle(new Point(x, y), newsDatilForm.Size);
                    // The main form's TopMost is dropped while the float window is shown and is
                    // set back afterwards only when GlobalValues.isTopMost is on.
                    this.TopMost = false;
                    newsDatilForm.Show(dockPanel, DockState.Float, newsDatilForm.PointToScreen(new Point(x, y)));
                    if (GlobalValues.isTopMost)
                    {
                        this.TopMost = true;
                    }
                    // The form is registered only after it is shown, and from then on the
                    // FormIsExist check above finds it and reuses it.
                    GlobalFunctions.AddForm(newsDatilForm);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
           
        }
        

        private void zdButton_market_futuresinner_Click(object sender, EventArgs e)
        {
            OpenMarketFuturesInner();
        }

        private void zdButton_trade_furutesinner_Click(object sender, EventArgs e)
        {
            OpenTradeFuturesInner();
        }
        public void requestStockCNMarket()
        {
            try
            {
                if (marketServerObj == null) return;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 创建黄金现货接口
        /// </summary>
        /// <param name="tradeServer"></param>
        /// <param name="brokerId"></param>
        /// <param name="userId"></param>
        /// <param name="userPwd"></param>
        /// <param name="marketServer"></param>
        public void doConnectAndLoginServerSpot(string tradeServer, string brokerId, string userId, string userPwd, string marketServer)
        {
            try
            {
                GlobalFunctions.logOperation("黄金现货接口初始化");
                // With spot trading disabled nothing is connected, and neither branch below runs.
                if (!GlobalValues.CanUseSpotFlag)
                {
                    return;
                }

                // The quote-first path runs only when no quote client exists yet and the upper
                // spot market flag is set; otherwise the trade wrapper is registered directly.
                if (marketSpotGoldClient == null && GlobalValues.IsUseUpperSpotMarketFlag)
                {
                    GlobalFunctions.logOperation("连接黄金现货服务器");
                    // marketServer must be "host:port", e.g. "host:9000" gives host "host" and
                    // port 9000 through PaseInt; a value with no colon throws on IP_PORTS[1], and
                    // the catch below logs it.
                    string[] IP_PORTS = marketServer.Split(':');
                    marketSpotGoldClient = new QuoteWrapper(IP_PORTS[0], GlobalFunctions.PaseInt(IP_PORTS[1]));
                    // Handlers are attached before Connect so the connect result drives the rest
                    // of the chain: OnConnected logs in, and OnLoginResultArrived registers the
                    // trade wrapper.
                    marketSpotGoldClient.OnConnected += marketSpotGoldClient_OnConnected;
                    marketSpotGoldClient.OnLoginResultArrived += marketSpotGoldClient_OnLoginResultArrived;
                    marketSpotGoldClient.OnQuoteArrived += marketSpotGoldClient_OnQuoteArrived;
                    marketSpotGoldClient.Connect();
                }
                else
                {
                    // In this path the trade address comes from currentLoginServerInfo.IP in
                    // "host:port" form, and the credentials come from GlobalValues.
                    wrapperSpotGold = new TradeWrapper();
                    string[] IP_PORTS = GlobalValues.currentLoginServerInfo.IP.Split(':');
                    bool registered = wrapperSpotGold.Register(IP_PORTS[0], GlobalFunctions.PaseInt(IP_PORTS[1]));
                    // Replies from the trade server, including the LOGINHK answer, arrive in
                    // wrapper_OnMessageReturn.
                    wrapperSpotGold.OnMessageReturn += wrapper_OnMessageReturn;

                    GlobalFunctions.logOperation("注册登录交易服务器"+registered.ToString());
                    if (registered)
                    {
                        // The login request carries the serialized LoginInfo in infoT, the user
                        // type in clientNo and LOGINHK as its code; the reply is matched on that
                        // code.
                        NetInfo sendinfo = new NetInfo();
                        LoginInfo logininfo = new LoginInfo();

                        logininfo.userId = GlobalValues.currentLoginUserName;
                        logininfo.userPwd = GlobalValues.currentLoginUserPwd;
                        logininfo.userType = FormTradeSpotGoldOld.userType;
                        sendinfo.infoT = logininfo.MyToString();
                        sendinfo.clientNo = logininfo.userType;
                        sendinfo.code = CommandCode.LOGINHK;
                        wrapperSpotGold.SendMessage(sendinfo);
                    }
                    else
                    {

                        // When registration fails, a localized error text is looked up and shown
                        // through the login forms.
                        string Msg = BaseLib.GlobalFunctions.getTxtByKey("ErrorCode_ERR_ORDER_0002_MSG");
                        showSpotLoginMsg(Msg);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 显示交易接口连接失败信息
        /// </summary>
        /// <param name="errMsg">错误信息</param>
        private void showSpotLoginMsg(string errMsg)
        {
            try
            {
                // The error is wrapped as a LoginFail InfoData holding a NetInfo with errorMsg,
                // the shape the login forms receive through SendInfoToFrom.
                BaseLib.InfoData infoData = new BaseLib.InfoData();
                infoData.InfoType = BaseLib.InfoType.LoginFail;
                CommonClassLib.NetInfo sendinfo = new CommonClassLib.NetInfo();
                sendinfo.errorMsg = errMsg;
                infoData.Info = sendinfo;

                //连接后端
                BaseLib.FormInterface backFormLogin = GlobalFunctions.getFormByAddKey(GlobalValues.currentLoginFormAddKey);
                // The message goes to both the back-end login form (found by
                // currentLoginFormAddKey) and the form currently logging in, each only when it is
                // non-null.
                if (backFormLogin != null)
                {
                    backFormLogin.SendInfoToFrom(infoData);
                }

                //连接前端Form
                if (GlobalValues.CurrentLoginingForm != null)
                {
                    GlobalValues.CurrentLoginingForm.SendInfoToFrom(infoData);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void marketSpotGoldClient_OnConnected(bool connectFlag, string errMsg)
        {
            try
            {
                // A successful connect goes on to quote login with the global user name and
                // password; a failure passes errMsg to the login forms.
                if(connectFlag)
                {
                    GlobalFunctions.logOperation("连接行情服务器成功");
                    //连接成功，尝试登录
                    marketSpotGoldClient.Login(GlobalValues.currentLoginUserName, GlobalValues.currentLoginUserPwd);
                }
                else
                {
                    showSpotLoginMsg(errMsg);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void marketSpotGoldClient_OnLoginResultArrived(bool loginFlag, string errMsg)
        {
            try
            {
                if (loginFlag)
                {
                    GlobalFunctions.logOperation("现货行情登录成功");
                    // 初始化交易wrapper
                    wrapperSpotGold = new TradeWrapper();
                    string[] IP_PORTS = GlobalValues.currentLoginServerInfo.IP.Split(':');
                    bool registered = wrapperSpotGold.Register(IP_PORTS[0], GlobalFunctions.PaseInt(IP_PORTS[1]));
                    wrapperSpotGold.OnMessageReturn += wrapper_OnMessageReturn;
                    GlobalFunctions.logOperation("交易服务器注册" + registered.ToString());
                    if (registered)
                    {
                        NetInfo sendinfo = new NetInfo();
                        LoginInfo logininfo = new LoginInfo();

                        logininfo.userId = GlobalValues.currentLoginUserName;
                        logininfo.userPwd = GlobalValues.currentLoginUserPwd;
                        logininfo.userType = FormTradeSpotGoldOld.userType;
                        sendinfo.infoT = logininfo.MyToString();
                        sendinfo.clientNo = logininfo.userType;
                        sendinfo.code = CommandCode.LOGINHK;
                        wrapperSpotGold.SendMessage(sendinfo);
                    }
                    else
                    {
                        // On failed registration the quote login's errMsg is shown, and the return
                        // skips the market subscription below.
                        showSpotLoginMsg(errMsg);
                        return;
                    }

                    // Subscription is requested only after the trade login message has been sent.
                    marketSpotGoldClient.SubMarket(new string[] { });  // 订阅函数
                }
                else
                {
                    showSpotLoginMsg(errMsg);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void marketSpotGoldClient_OnQuoteArrived(NetInfo obj)
        {
            try
            {
                // Each quote is parsed from infoT, and gCurrentTime is updated from every quote
                // before any filtering.
                MarketInfo marketInfo = new MarketInfo();
                marketInfo.MyReadString(obj.infoT);
                GlobalValues.gCurrentTime = marketInfo.time;
                // The contract number is the part of exchangeCode before the first '_'; e.g.
                // "AU_X" gives "AU", and a code with no '_' is used whole.
                string contractNo = marketInfo.exchangeCode.Split('_')[0];
                // Only spot gold contracts are processed, and only while CurrentUserSpot is set;
                // other quotes just update the time.
                if (GlobalFunctions.isSpotGoldContract(contractNo) && !string.IsNullOrEmpty(GlobalValues.CurrentUserSpot))
                {
                    StockInfo stockInfo = GlobalFunctions.getStockInfoSpot(marketInfo);
                    if (stockInfo != null)
                    {
                        // A whole-number tick such as 1 gives 1 % 1 == 0, so dotLength becomes 0
                        // and prices show no decimals; a tick of 0.01 leaves dotLength as loaded.
                        if (GlobalFunctions.PaseDecimal(stockInfo.minPriceChange) % 1 == 0)
                        {
                            stockInfo.dotLength = 0;
                        }
                        // The type is set before SetMarketData and MarketInfoReceived, so both see
                        // the spot marker.
                        marketInfo.type = "Z";//为了和期货类标记做区分
                        stockInfo.SetMarketData(marketInfo);
                        MarketInfoReceived(stockInfo, marketInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void wrapper_OnMessageReturn(CommonClassLib.NetInfo info)
        {
            try
            {
                // Replies are dispatched by command code: LOGINHK and GetContractStock are handled
                // here, and every other code is forwarded to frontServerObj.
                if (info.code == CommandCode.LOGINHK)
                {
                    if (info.errorCode == ErrorCode.SUCCESS)
                    {
                        GlobalFunctions.logOperation("交易服务器登录成功");
                        //新增口令历史信息
                        GlobalFunctions.saveHistoryLoginInfo(TradeType.Spot);

                        // The contract request uses the spot account name; its reply comes back
                        // through this same handler under GetContractStock.
                        NetInfo sendinfo = new NetInfo();
                        sendinfo.code = CommandCode.GetContractStock;
                        sendinfo.accountNo = GlobalValues.CurrentUserNameSpot;
                        sendinfo.clientNo = FormTradeSpotGoldOld.userType;
                        wrapperSpotGold.SendMessage(sendinfo);
                    }
                    else
                    {
                        showSpotLoginMsg(info.errorMsg);
                        GlobalFunctions.logOperation("交易服务器登录失败");
                    }

                }
                else if (info.code == CommandCode.GetContractStock)
                {
                    // The contract list is parsed with ContractStockHK's property layout; a null
                    // or empty result skips loading but still logs the total and subscribes.
                    List<ContractStockHK> lcsh = CommonFunction.CommonFunction.ObjectListFromString<ContractStockHK>(ContractStockHK.MyPropToString(), info.infoT);
                    if (lcsh != null && lcsh.Count > 0)
                    {
                        // Contract and stock info updates run on the UI thread, and Invoke waits
                        // for them, so the total logged below already includes them.
                        this.Invoke(new Action(()=> { 
                            GlobalFunctions.logOperation("收到黄金现货合约数据" + lcsh.Count + "条");
                            // n counts the contracts passed to addOrUpdate, so it always equals
                            // lcsh.Count.
                            int n = 0;
                            foreach (var c in lcsh)
                            {
                                GlobalFunctions.addOrUpdateContractAndStockInfoByContractSpotGold(c, false);
                                n++;
                            }
                            GlobalFunctions.logOperation("加载黄金现货合约数据" + n + "条");
                        }));
                       
                    }

                    GlobalFunctions.logOperation("共加载黄金现货合约数：" + GlobalValues.allMarketInfoDicSpotGold.Count);
                    marketSpotGoldClient.SubMarket(new string[] { });  // 订阅函数
                }
                else
                {
                    // Replies for other codes are dropped when frontServerObj is null.
                    if (frontServerObj != null)
                    {
                        frontServerObj.do_ReceiveData(info);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        
        private void ControlTextTranslateExtend()
        {
            try
            {
                // Menu texts come from resource keys, except the delete-drawing item, which uses
                // hard-coded text per language.
                toolStripMenuItem_AddSelf.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AddSelfDefine_1");


                ToolStripMenuItem_views.Text = GlobalFunctions.getTxtByKey("MenuItem_View");
                ToolStripMenuItem_view1.Text = GlobalFunctions.getTxtByKey("MenuItem_View_One");
                ToolStripMenuItem_view2.Text = GlobalFunctions.getTxtByKey("MenuItem_View_Two");
                ToolStripMenuItem_view3.Text = GlobalFunctions.getTxtByKey("MenuItem_View_Three");
                ToolStripMenuItem_view4.Text = GlobalFunctions.getTxtByKey("MenuItem_View_Four");
                ToolStripMenuItem_view5.Text = GlobalFunctions.getTxtByKey("MenuItem_View_Five");
                ToolStripMenuItem_view6.Text = GlobalFunctions.getTxtByKey("MenuItem_View_Six");

                ToolStripMenuItem_SelKlineIndex.Text = GlobalFunctions.getTxtByKey("MenuItem_Select");

                ToolStripMenuItem_DeaultConfig.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_DeaultConfig");
                ToolStripMenuItem_RefreshData.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_RefreshData_1");
                toolStripMenuItem_Close.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_Close_1");

                toolStripMenuItem_LineVisible.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_LineVisible_1");
                // The Chinese default stays for any language other than en-US and zh-TW.
                toolStripMenuItem_DeleteOrder.Text = "删除画线";
                String lang = GlobalValues.currentLanguage;
                if (lang == "zh-CN")
                {
                    toolStripMenuItem_DeleteOrder.Text = "删除画线";
                }
                if (lang == "en-US")
                {
                    toolStripMenuItem_DeleteOrder.Text = "Delete Draw Order";
                }
                if (lang == "zh-TW")
                {
                    toolStripMenuItem_DeleteOrder.Text = "刪除畫線";
                }
                toolStripMenuItem_Paint.Text = GlobalFunctions.getTxtByKey("MenuItem_DrawLines");
                toolStripMenuItem_ModifyIndicator.Text = GlobalFunctions.getTxtByKey("MenuItem_Manage");
                {
                    toolStripMenuItem_ViewTenMarket.Text = "Common_MenuItem_ViewTenMarket_1".ResourceValue();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void zdButton_classical_Click(object sender, EventArgs e)
        {
            // Classical and modern views swap by hiding one dock panel, then showing, raising and
            // filling the other.
            layOutObj.dockpanelModern.Visible = false;
            layOutObj.dockpanelClassical.Visible = true;
            layOutObj.dockpanelClassical.BringToFront();
            layOutObj.dockpanelClassical.Dock = DockStyle.Fill;
        }

        private void zdButton_modern_Click(object sender, EventArgs e)
        {
            layOutObj.dockpanelClassical.Visible = false;
            layOutObj.dockpanelModern.Visible = true;
            layOutObj.dockpanelModern.BringToFront();
            layOutObj.dockpanelModern.Dock = DockStyle.Fill;
        }

        private void zdButton_click_Click(object sender, EventArgs e)
        {
        }

        private void zdButton_easy_Click(object sender, EventArgs e)
        {
        }

        #region 自选工具条
        private void initSelfToolList()
        {
            try
            {
                // The list is cleared first, so reloading replaces entries instead of adding to
                // them.
                GlobalValues.SelfToolSetList.Clear();
                if (String.IsNullOrEmpty(GlobalValues.SelfConfigPath))
                {
                    // When no custom config path is set, the global file name is rewritten in
                    // place to the config directory plus the file name.
                    GlobalValues.ListSelfToolSettingFile = GlobalFunctions.getSelfConfigDirectory() + GlobalValues.ListSelfToolSettingFile;
                }
                if (File.Exists(GlobalValues.ListSelfToolSettingFile))
                {
                    string[] list = GlobalFunctions.getFileContent(GlobalValues.ListSelfToolSettingFile);
                    foreach (string value in list)
                    {
                        if (!string.IsNullOrEmpty(value))
                        {
                            SelfToolInfo TSSInfo = new SelfToolInfo();
                            string[] arr_value = value.Split('@');
                            if (arr_value.Length == 6)
                            {
                                TSSInfo.toolType = arr_value[0].Trim();
                                TSSInfo.toolCode = arr_value[1].Trim();
                                TSSInfo.toolName = arr_value[2].Trim();
                                TSSInfo.isSelect = arr_value[3].Trim();
                                TSSInfo.picName_Select = arr_value[4].Trim();
                                TSSInfo.picName = arr_value[5].Trim();

                                GlobalValues.SelfToolSetList.Add(TSSInfo);
                            }
                        }
                    }
                    // Tool items are built only when the settings file exists; otherwise the list
                    // stays empty.
                    initShowSelfToolList();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void initShowSelfToolList()
        {
            try
            {
                if (GlobalValues.SelfToolSetList.Count > 0)
                {
                    for (int i = 0; i < GlobalValues.SelfToolSetList.Count; i++)
                    {
                        ZDUserToolItem zdTool = new ZDUserToolItem();

                        // SetListDicSelfTool is keyed by tool code, so a code already present is
                        // skipped, and repeated calls or duplicate lines never add a second item.
                        string toolCode = GlobalValues.SelfToolSetList[i].toolCode;
                        //添加工具，不重复添加
                        if (!GlobalValues.SetListDicSelfTool.ContainsKey(toolCode))
                        {
                            // The display text is looked up under "Common_ToolMenuItem_" plus the
                            // code, while Name keeps the file's tool name, which SelfTool_Click
                            // parses later.
                            zdTool.Text = GlobalFunctions.getTxtByKey("Common_ToolMenuItem_" + toolCode);
                            zdTool.Name = GlobalValues.SelfToolSetList[i].toolName;
                            //加载对应主菜单点击时加载不同的底图
                            if(GlobalValues.SelfToolSetList[i].toolType == "0")
                            {                                
                                // Tool types "0", "1" and "2" pick the trade, market and info
                                // images; any other type leaves PictureBox unset.
                                zdTool.PictureBox = BaseLib.Properties.GlobalResources.selftooltrade;
                            }
                            else if(GlobalValues.SelfToolSetList[i].toolType == "1")
                            {
                               
                                 zdTool.PictureBox = BaseLib.Properties.GlobalResources.selftoolMarket;
                            }
                            else if (GlobalValues.SelfToolSetList[i].toolType == "2")
                            {   
                                zdTool.PictureBox = BaseLib.Properties.GlobalResources.selftoolInfo;
                            }
                            //工具点击事件
                            zdTool.Click += SelfTool_Click;
                            //将此工具添加至待移动工具字典
                            GlobalValues.SetListDicSelfTool.TryAdd(toolCode, zdTool);
                            // SelfToolMenilist order is the layout order used by reSortTool; the
                            // dictionary only guards against duplicates.
                            GlobalValues.SelfToolMenilist.Add(zdTool);
                            // The ControlMove instance is not stored, so only what its constructor
                            // does to zdTool is kept.
                            new ControlMove(zdTool);
                            
                        }

                    }
                    //自选工具遍历排序
                    reSortTool();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void reSortTool()
        {
            try
            {
                // Items are placed left to right at Top 2 with no gaps; e.g. widths 80, 60, 70
                // give Left 0, 80, 140.
                for (int i = 0; i < GlobalValues.SelfToolMenilist.Count; i++)
                {
                    if (i == 0)
                    {
                        GlobalValues.SelfToolMenilist[i].Left = 0;
                        GlobalValues.SelfToolMenilist[i].Top = 2;
                    }
                    else
                    {
                        GlobalValues.SelfToolMenilist[i].Left = GlobalValues.SelfToolMenilist[i - 1].Left + GlobalValues.SelfToolMenilist[i - 1].Width;
                        GlobalValues.SelfToolMenilist[i].Top = 2;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 点击工具时，根据名称响应菜单点击
        /// </summary>
        private void SelfTool_Click(object sender, EventArgs e)
        {
            try
            {
                ZDUserToolItem zdTool = sender as ZDUserToolItem;
                if (zdTool != null)
                {
                    // The tool code is the second '_' part of the item's Name, e.g. "tool_X" gives
                    // "X"; a Name with no '_' throws on arr1[1], and the catch below logs it.
                    string[] arr1 = zdTool.Name.Split('_');
                    string toolCode = arr1[1];

                    doTopMainMenuClick(toolCode);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        #endregion
    }
}
