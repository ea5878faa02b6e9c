/*
 * Opens or reactivates trade windows in the dock panel, tracks menu hover colours and focus,
 * closes the form after a delay and shows news in a floating window. It also drives the spot gold
 * login chain: the quote client connects and logs in, the trade wrapper registers and sends
 * LOGINHK, a successful reply requests contracts, and the contract reply loads them and subscribes
 * quotes, which are turned into stock data for MarketInfoReceived. Self-defined toolbar items are
 * read from an '@'-separated file, built once per tool code, laid out in a row and routed by name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using BaseLib;
using DevExpress.XtraEditors;
using UFXQuoteLib.QuoteStructLib;
using FenneLio;
using VelnoVik;
using StockCNLib.Bean;
using System.IO;
using CommonClassLib;
using BaseLib.Bean;
using System.Threading.Tasks;
using BaseLib.Properties;
using BaseLib.DraraVio;
using WeifenLuo.WinFormsUI.Docking;
using IxviVel;
namespace IxviVel
{
    //      首页
    public partial class FormMain : Form
    {
        /// <summary>
        /// Shows the new stock trade window docked in dockPanel or, when FormIsExist reports key
        /// 1047 as already loaded, activates the existing FormTradeStockCNNew entries in
        /// GlobalValues.LoadFormList instead. A new window is hooked to Info_InfoHandler and
        /// registered with AddForm before it is shown.
        /// </summary>
        public void OpenStockCNTradeNew()
        {
            try
            {
                // Called off the UI thread, the same steps run through Invoke, which blocks until
                // the UI thread has created or activated the window; both branches do identical
                // work.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        if (!GlobalFunctions.FormIsExist(1047))
                        {
                            VelnoVik.FormTradeStockCNNew frmTrade = new VelnoVik.FormTradeStockCNNew();
                            frmTrade.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                            GlobalFunctions.AddForm(frmTrade);
                            frmTrade.Show(dockPanel);
                        }
                        else
                        {
                            // The loop does not stop at the first match, so if several
                            // FormTradeStockCNNew entries are loaded, each one is passed to
                            // activeWindow in turn.
                            foreach (KeyValuePair<int, FormInterface> row in GlobalValues.LoadFormList)
                            {
                                if (row.Value is VelnoVik.FormTradeStockCNNew)
                                {
                                    activeWindow(row.Value as VelnoVik.FormTradeStockCNNew);
                                }
                            }
                        }
                    }));
                }
                else
                {
                    if (!GlobalFunctions.FormIsExist(1047))
                    {
                        VelnoVik.FormTradeStockCNNew frmTrade = new VelnoVik.FormTradeStockCNNew();
                        frmTrade.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(frmTrade);
                        frmTrade.Show(dockPanel);
                    }
                    else
                    {
                        foreach (KeyValuePair<int, FormInterface> row in GlobalValues.LoadFormList)
                        {
                            if (row.Value is VelnoVik.FormTradeStockCNNew)
                            {
                                activeWindow(row.Value as VelnoVik.FormTradeStockCNNew);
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
        /// Opens the new futures trade window with the same create-or-activate pattern as
        /// OpenStockCNTradeNew, using form key 1045, unless the request is first handed to
        /// OpenTradeModern.
        /// </summary>
        public void OpenFuturesTradeNew()
        {
            try
            {
                // When GlobalValues.isUseFormTradeAll is set, the request goes to OpenTradeModern
                // with TradeKind.Futures and none of the code below runs, so this method creates
                // no FormTradeFuturesNew in that mode.
                if (GlobalValues.isUseFormTradeAll)
                {
                    OpenTradeModern(ZDEnumCls.TradeKind.Futures);
                    return;
                }
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        if (!GlobalFunctions.FormIsExist(1045))
                        {
                            VelnoVik.FormTradeFuturesNew frmTrade = new VelnoVik.FormTradeFuturesNew();
                            frmTrade.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                            GlobalFunctions.AddForm(frmTrade);
                            frmTrade.Show(dockPanel);
                        }
                        else
                        {
                            // Besides activeWindow, each existing futures window is also told
                            // WindowActived(false); the stock path makes no such call.
                            foreach (KeyValuePair<int, FormInterface> row in GlobalValues.LoadFormList)
                            {
                                if (row.Value is VelnoVik.FormTradeFuturesNew)
                                {
                                    activeWindow(row.Value as VelnoVik.FormTradeFuturesNew);
                                    (row.Value as VelnoVik.FormTradeFuturesNew).WindowActived(false);
                                }
                            }
                        }
                    }));
                }
                else
                {
                    if (!GlobalFunctions.FormIsExist(1045))
                    {
                        VelnoVik.FormTradeFuturesNew frmTrade = new VelnoVik.FormTradeFuturesNew();
                        frmTrade.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(frmTrade);
                        frmTrade.Show(dockPanel);
                    }
                    else
                    {
                        foreach (KeyValuePair<int, FormInterface> row in GlobalValues.LoadFormList)
                        {
                            if (row.Value is VelnoVik.FormTradeFuturesNew)
                            {
                                activeWindow(row.Value as VelnoVik.FormTradeFuturesNew);
                                (row.Value as VelnoVik.FormTradeFuturesNew).WindowActived(false);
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
        /// Button handler for the stock trade window; errors are logged here as well as inside
        /// OpenStockCNTradeNew.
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
        /// Hover highlight for main-menu labels. The label naming the selected trade model and any
        /// label painted in GlobalValues.DisableColor keep their colours, so the selected and
        /// disabled looks are not overwritten. Senders that are not a Label are ignored.
        /// </summary>
        private void label_menulist_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                Label label = sender as Label;
                if (label == null) return;

                // Matching is by Text, so any label whose text equals SelectedTradeModel.Text is
                // treated as the selected one, even if it is a different control.
                if (label.Text != this.SelectedTradeModel.Text && label.ForeColor != GlobalValues.DisableColor)
                {
                    label.BackColor = GlobalValues.SelectSWMenuBackColor;
                    label.ForeColor = GlobalValues.SelectSWMenuFontColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Undoes the hover highlight with the normal menu colours, using the same skip rule as
        /// label_menulist_MouseEnter so the selected and disabled labels are left alone.
        /// </summary>
        private void label_menulist_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                Label label = sender as Label;
                if (label == null) return;

                if (label.Text != this.SelectedTradeModel.Text && label.ForeColor != GlobalValues.DisableColor)
                {
                    label.BackColor = GlobalValues.MainMenuBackColor;
                    label.ForeColor = GlobalValues.MainMenuFontColor;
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
        /// Records in isActivated that the main form has focus; FormMain_Deactivate clears it, so
        /// the flag follows whichever of the two events fired last.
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
        /// Closes the main form asynchronously: a background task waits 100 ms and then marshals
        /// Close onto the UI thread, so doExit returns at once and the caller's remaining work
        /// finishes before the form closes.
        /// </summary>
        public void doExit()
        {
            try
            {
                Task task = new Task(() =>
                {
                    System.Threading.Thread.Sleep(100);
                    // Invoke is needed because the lambda runs off the UI thread, and Close on a
                    // form has to run on the thread that created it.
                    this.Invoke(new Action(() =>
                    {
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
        /// Same delayed close as doExit, for an update exit: hasNewVersion is cleared and
        /// exitNoNoticeFlag set on the UI thread just before Close, so code that runs during
        /// closing already sees the new values.
        /// </summary>
        public void doUpdateExit()
        {
            try
            {
                Task task = new Task(() =>
                {
                    System.Threading.Thread.Sleep(100);
                    this.Invoke(new Action(() =>
                    {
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
        /// Shows a news item. If a form is registered under key 2024 it is re-initialised with the
        /// new NewsInfo and reused; otherwise a new FormNewsDatil is built, floated over dockPanel
        /// and registered with AddForm after it is shown.
        /// </summary>
        public void showStockNewsDetail(NewsInfo info)
        {
            try
            {
                if (GlobalFunctions.FormIsExist(2024))
                {
                    (GlobalFunctions.getFormByFormKey(2024) as FenneLio.FormNewsDatil).Init(info, false, false);
                }
                else
                {
                    FormNewsDatil frm = new FormNewsDatil();
                    frm.Init(info,false,false);

                    frm.StartPosition = FormStartPosition.Manual;
                    // The dock panel's default float size is set to the news form's own size, so
                    // the float window is created to fit it.
                    dockPanel.DefaultFloatWindowSize = new System.Drawing.Size(frm.Width, frm.Height);

                    frm.AllowEndUserDocking = false;
                    frm.TopLevel = true;
                    // Centres the news window over the main form with integer division: with Left
                    // 100, Width 1200 and a 400-wide news form, tmpX is 100 + (1200 - 400) / 2 =
                    // 500; tmpY is worked out the same way from Top and Height.
                    int tmpX = Left + (Width - frm.Width) / 2;
                    int tmpY = Top + (Height - frm.Height) / 2;
                    Rectangle floatWindowBounds = new Rectangle(new Point(tmpX, tmpY), frm.Size);
                    // TopMost is dropped while the float window is shown and restored only if
                    // GlobalValues.isTopMost is set, so the main form is not top-most at the
                    // moment the news window appears.
                    this.TopMost = false;
                    
                    frm.Show(dockPanel, DockState.Float, frm.PointToScreen(new Point(tmpX, tmpY)));
                    
                    if (GlobalValues.isTopMost)
                    {
                        this.TopMost = true;
                    }
                    GlobalFunctions.AddForm(frm);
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
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Starts the spot gold login; nothing happens while GlobalValues.CanUseSpotFlag is off. On
        /// the first call with the upper spot market enabled, only the quote client is created and
        /// connected, and the trade login follows later from
        /// marketSpotGoldClient_OnLoginResultArrived; otherwise the trade wrapper is registered and
        /// logged in directly. Credentials come from GlobalValues.currentLoginUserName and
        /// currentLoginUserPwd.
        /// </summary>
        public void doConnectAndLoginServerSpot(string tradeServer, string brokerId, string userId, string userPwd, string marketServer)
        {
            try
            {
                GlobalFunctions.logOperation("黄金现货接口初始化");
                if (GlobalValues.CanUseSpotFlag)
                {
                    if (marketSpotGoldClient == null && GlobalValues.IsUseUpperSpotMarketFlag) //首次登录
                    {
                        GlobalFunctions.logOperation("连接黄金现货服务器");
                        // marketServer is split as host:port, e.g. "host:9000" gives host arr[0]
                        // and port arr[1] through PaseInt; without a colon arr[1] throws and the
                        // catch only logs it.
                        string[] arr = marketServer.Split(':');
                        marketSpotGoldClient = new JSDGoldLib.QuoteWrapper(arr[0], GlobalFunctions.PaseInt(arr[1]));
                        // Handlers are attached before Connect so no result is raised before a
                        // handler is in place; a successful connect starts the quote login in
                        // marketSpotGoldClient_OnConnected.
                        marketSpotGoldClient.OnConnected += marketSpotGoldClient_OnConnected;
                        marketSpotGoldClient.OnLoginResultArrived += marketSpotGoldClient_OnLoginResultArrived;
                        marketSpotGoldClient.OnQuoteArrived += marketSpotGoldClient_OnQuoteArrived;
                        marketSpotGoldClient.Connect();
                    }
                    else
                    {
                        // A new TradeWrapper replaces whatever wrapperSpotGold held; the trade
                        // server address comes from currentLoginServerInfo.IP, also in host:port
                        // form.
                        wrapperSpotGold = new JSDGoldLib.TradeWrapper();
                        string[] arr = GlobalValues.currentLoginServerInfo.IP.Split(':');
                        bool regFlag = wrapperSpotGold.Register(arr[0], GlobalFunctions.PaseInt(arr[1]));
                        // wrapper_OnMessageReturn receives the LOGINHK reply and all later trade
                        // messages from this wrapper.
                        wrapperSpotGold.OnMessageReturn += wrapper_OnMessageReturn;
                        GlobalFunctions.logOperation("注册登录交易服务器" + regFlag.ToString());
                        if (regFlag)
                        {
                            // The login packet carries the LoginInfo serialised by MyToString in
                            // infoT, clientNo set to the same userType, and command code LOGINHK.
                            NetInfo SendInfo = new NetInfo();
                            LoginInfo loginInfo = new LoginInfo();
                            loginInfo.userId = GlobalValues.currentLoginUserName;
                            loginInfo.userPwd = GlobalValues.currentLoginUserPwd;
                            loginInfo.userType = FormTradeSpotGoldOld.userType;
                            SendInfo.infoT = loginInfo.MyToString();
                            SendInfo.clientNo = loginInfo.userType;
                            SendInfo.code = CommonClassLib.CommandCode.LOGINHK;
                            wrapperSpotGold.SendMessage(SendInfo);
                        }
                        else
                        {
                            // A failed registration is reported to the login forms with the text
                            // found under ErrorCode_ERR_ORDER_0002_MSG.
                            string message = GlobalFunctions.getTxtByKey("ErrorCode_ERR_ORDER_0002_MSG");
                            showSpotLoginMsg(message);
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
        /// Reports a spot login failure as an InfoType.LoginFail message whose NetInfo carries
        /// errMsg. It goes to the form found by currentLoginFormAddKey and also to
        /// CurrentLoginingForm, each only when not null, so either, both or neither may receive it.
        /// </summary>
        private void showSpotLoginMsg(string errMsg)
        {
            try
            {
                InfoData infoDataRst = new InfoData();
                infoDataRst.InfoType = InfoType.LoginFail;
                NetInfo netInfo = new NetInfo();
                netInfo.errorMsg = errMsg;
                infoDataRst.Info = netInfo;
                FormInterface formInterface = GlobalFunctions.getFormByAddKey(GlobalValues.currentLoginFormAddKey);
                if (formInterface != null)
                {
                    formInterface.SendInfoToFrom(infoDataRst);
                }
                if (GlobalValues.CurrentLoginingForm != null)
                {
                    GlobalValues.CurrentLoginingForm.SendInfoToFrom(infoDataRst);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Second step of the quote chain: a successful connect logs in to the quote server with
        /// the current user's credentials, and the result arrives in
        /// marketSpotGoldClient_OnLoginResultArrived; a failed connect is reported with the
        /// client's errMsg.
        /// </summary>
        void marketSpotGoldClient_OnConnected(bool connectFlag, string errMsg)
        {
            try
            {
                if (connectFlag)
                {
                    GlobalFunctions.logOperation("连接行情服务器成功");
                    marketSpotGoldClient.Login(GlobalValues.currentLoginUserName, GlobalValues.currentLoginUserPwd); //登陆接口行情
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

        /// <summary>
        /// Third step: once the quote login succeeds, the trade wrapper is registered and sent the
        /// LOGINHK login the same way as in doConnectAndLoginServerSpot, and quotes are subscribed
        /// with SubMarket.
        /// </summary>
        void marketSpotGoldClient_OnLoginResultArrived(bool loginFlag, string errMsg)
        {
            try
            {
                if (loginFlag)
                {
                    GlobalFunctions.logOperation("现货行情登录成功");

                    wrapperSpotGold = new JSDGoldLib.TradeWrapper();
                    string[] arr = GlobalValues.currentLoginServerInfo.IP.Split(':');
                    bool regFlag = wrapperSpotGold.Register(arr[0], GlobalFunctions.PaseInt(arr[1]));
                    wrapperSpotGold.OnMessageReturn += wrapper_OnMessageReturn;
                    GlobalFunctions.logOperation("交易服务器注册" + regFlag.ToString());
                    if (regFlag)
                    {
                        NetInfo SendInfo = new NetInfo();
                        LoginInfo loginInfo = new LoginInfo();
                        loginInfo.userId = GlobalValues.currentLoginUserName;
                        loginInfo.userPwd = GlobalValues.currentLoginUserPwd;
                        loginInfo.userType = FormTradeSpotGoldOld.userType;
                        SendInfo.infoT = loginInfo.MyToString();
                        SendInfo.clientNo = loginInfo.userType;
                        SendInfo.code = CommonClassLib.CommandCode.LOGINHK;
                        wrapperSpotGold.SendMessage(SendInfo);
                    }
                    else
                    {
                        // If registration fails, the errMsg received by this login callback is
                        // reported and the return skips SubMarket, so no quotes are subscribed.
                        showSpotLoginMsg(errMsg);
                        return;
                    }
                    // SubMarket runs right after the login is sent, without waiting for the
                    // LOGINHK reply; it is called again once contract data arrives in
                    // wrapper_OnMessageReturn.
                    marketSpotGoldClient.SubMarket();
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

        /// <summary>
        /// Turns each pushed quote into stock data. The infoT text is parsed into MarketInfo, and
        /// only spot gold contracts reach MarketInfoReceived, and only while CurrentUserSpot is set
        /// and getStockInfoSpot finds a matching StockInfo.
        /// </summary>
        void marketSpotGoldClient_OnQuoteArrived(NetInfo obj)
        {
            try
            {
                MarketInfo mktInfo = new MarketInfo();
                mktInfo.MyReadString(obj.infoT);
                // gCurrentTime is updated before the contract check, so quotes that are then
                // ignored still move it. The contract test uses the part of exchangeCode before
                // the first '_', e.g. "AB_CD" is checked as "AB".
                GlobalValues.gCurrentTime = mktInfo.time;
                //现货行情
                if (GlobalFunctions.isSpotGoldContract(mktInfo.exchangeCode.Split('_')[0]))
                {
                    if (!string.IsNullOrEmpty(GlobalValues.CurrentUserSpot))
                    {
                        StockInfo s = GlobalFunctions.getStockInfoSpot(mktInfo);
                        if (s != null)
                        {
                            // A whole-number tick size means prices have no decimals:
                            // minPriceChange "1" gives 1 % 1 = 0 and sets dotLength to 0, while
                            // "0.05" leaves dotLength as it was.
                            if (GlobalFunctions.PaseDecimal(s.minPriceChange) % 1 == 0)
                                s.dotLength = 0;
                            // The type is stamped before SetMarketData and MarketInfoReceived, so
                            // both the stored data and the listeners see it.
                            mktInfo.type = "Z";//现货数据的type = Z
                            s.SetMarketData(mktInfo);
                            MarketInfoReceived(s, mktInfo);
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
        /// Dispatches trade server replies by command code: a successful LOGINHK saves the login
        /// history and asks for the contract list, a GetContractStock reply loads contracts and
        /// subscribes quotes, and any other code is passed to frontServerObj when it exists and
        /// otherwise dropped.
        /// </summary>
        private void wrapper_OnMessageReturn(NetInfo info)
        {
            try
            {
                if (info.code == CommonClassLib.CommandCode.LOGINHK)
                {
                    if (info.errorCode == CommonClassLib.ErrorCode.SUCCESS)
                    {
                        GlobalFunctions.logOperation("交易服务器登录成功");
                        GlobalFunctions.saveHistoryLoginInfo(TradeType.OldGoldSpot);
                        // The contract request uses CurrentUserNameSpot as the account and the
                        // same userType as the login.
                        NetInfo requestNetInfo = new NetInfo();
                        requestNetInfo.code = CommonClassLib.CommandCode.GetContractStock;
                        requestNetInfo.accountNo = GlobalValues.CurrentUserNameSpot;
                        requestNetInfo.clientNo = FormTradeSpotGoldOld.userType;
                        wrapperSpotGold.SendMessage(requestNetInfo);
                    }
                    else
                    {
                        showSpotLoginMsg(info.errorMsg);
                        GlobalFunctions.logOperation("交易服务器登录失败");
                    }
                }
                else if (info.code == CommonClassLib.CommandCode.GetContractStock)
                {
                    // The reply text is parsed with ContractStockHK's property layout; a null or
                    // empty list skips loading, but the total is still logged and SubMarket below
                    // still runs.
                    List<ContractStockHK> localUseContract = CommonFunction.CommonFunction.ObjectListFromString<ContractStockHK>(ContractStockHK.MyPropToString(), info.infoT);
                    if (localUseContract != null && localUseContract.Count > 0)
                    {
                        // Contracts are added inside Invoke so the shared contract and stock
                        // tables change on the UI thread; Invoke blocks until all are added, so
                        // the total logged afterwards already includes them.
                        this.Invoke(new Action(() =>
                        {
                            GlobalFunctions.logOperation("收到黄金现货合约数据" + localUseContract.Count + "条");
                            int i = 0;
                            foreach (ContractStockHK con in localUseContract)
                            {
                                GlobalFunctions.addOrUpdateContractAndStockInfoByContractSpotGold(con);
                                i++;
                            }
                            GlobalFunctions.logOperation("加载黄金现货合约数据" + i + "条");
                        }));
                    }
                    GlobalFunctions.logOperation("共加载黄金现货合约数：" + GlobalValues.allMarketInfoDicSpotGold.Count);
                    marketSpotGoldClient.SubMarket();
                }
                else if (frontServerObj != null)
                {
                    frontServerObj.do_ReceiveData(info);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sets the context menu texts for the current language, mostly through getTxtByKey
        /// resource lookups.
        /// </summary>
        private void ControlTextTranslateExtend()
        {
            try
            {
                this.toolStripMenuItem_AddSelf.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AddSelfDefine_1");
                this.ToolStripMenuItem_views.Text = GlobalFunctions.getTxtByKey("MenuItem_View");
                this.ToolStripMenuItem_view1.Text = GlobalFunctions.getTxtByKey("MenuItem_View_One");
                this.ToolStripMenuItem_view2.Text = GlobalFunctions.getTxtByKey("MenuItem_View_Two");
                this.ToolStripMenuItem_view3.Text = GlobalFunctions.getTxtByKey("MenuItem_View_Three");
                this.ToolStripMenuItem_view4.Text = GlobalFunctions.getTxtByKey("MenuItem_View_Four");
                this.ToolStripMenuItem_view5.Text = GlobalFunctions.getTxtByKey("MenuItem_View_Five");
                this.ToolStripMenuItem_view6.Text = GlobalFunctions.getTxtByKey("MenuItem_View_Six");
                this.ToolStripMenuItem_SelKlineIndex.Text = GlobalFunctions.getTxtByKey("MenuItem_Select");
                this.ToolStripMenuItem_DeaultConfig.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_DeaultConfig");
                this.ToolStripMenuItem_RefreshData.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_RefreshData_1");
                this.toolStripMenuItem_Close.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_Close_1");
                this.toolStripMenuItem_LineVisible.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_LineVisible_1");
               
                // The delete-drawing item uses fixed strings instead of resources: simplified
                // Chinese is the default and is replaced only for en-US and zh-TW, so any other
                // language shows the default.
                this.toolStripMenuItem_DeleteOrder.Text = "删除画线";
                string currentlanguage = GlobalValues.currentLanguage;
                if (currentlanguage == "zh-CN")
                {
                    this.toolStripMenuItem_DeleteOrder.Text = "删除画线";
                }
                if (currentlanguage == "en-US")
                {
                    this.toolStripMenuItem_DeleteOrder.Text = "Delete Draw Order";
                }
                if (currentlanguage == "zh-TW")
                {
                    this.toolStripMenuItem_DeleteOrder.Text = "刪除畫線";
                }
                this.toolStripMenuItem_Paint.Text = GlobalFunctions.getTxtByKey("MenuItem_DrawLines");

                this.toolStripMenuItem_ModifyIndicator.Text = GlobalFunctions.getTxtByKey("MenuItem_Manage");
                this.toolStripMenuItem_MainType.Text = GlobalFunctions.getTxtByKey("MenuItem_MainType");

                this.toolStripMenuItem_deleteStrategy.Text = GlobalFunctions.getTxtByKey("MenuItem_DeleteIndex");
                // This item alone reads its text through ZDExtensionMethods.ResourceValue rather
                // than getTxtByKey.
                this.toolStripMenuItem_ViewTenMarket.Text = ZDExtensionMethods.ResourceValue("Common_MenuItem_ViewTenMarket_1");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Switches to the classical layout: the modern dock panel is hidden and the classical one
        /// shown, brought to the front and set to fill; zdButton_modern_Click does the reverse, so
        /// of the two only the chosen one stays visible.
        /// </summary>
        private void zdButton_classical_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Reloads GlobalValues.SelfToolSetList from ListSelfToolSettingFile: the list is cleared
        /// first, each non-empty line with exactly six '@'-separated fields becomes a SelfToolInfo,
        /// and initShowSelfToolList then builds the controls. If the file does not exist, the list
        /// stays empty and no controls are built.
        /// </summary>
        private void initSelfToolList()
        {
            try
            {
                GlobalValues.SelfToolSetList.Clear();
                if (string.IsNullOrEmpty(GlobalValues.SelfConfigPath))
                {
                    // With no SelfConfigPath, the settings file name is prefixed with the
                    // self-config directory and stored back into GlobalValues.
                    GlobalValues.ListSelfToolSettingFile = GlobalFunctions.getSelfConfigDirectory() + GlobalValues.ListSelfToolSettingFile;
                }
                if (File.Exists(GlobalValues.ListSelfToolSettingFile))
                {
                    string[] readLine = GlobalFunctions.getFileContent(GlobalValues.ListSelfToolSettingFile);
                    foreach (string strRead in readLine)
                    {
                        if (!string.IsNullOrEmpty(strRead))
                        {
                            SelfToolInfo toolInfo = new SelfToolInfo();
                            string[] currentRead = strRead.Split('@');
                            // Field order is type, code, name, selected flag, selected picture,
                            // picture, each trimmed; a line such as "a@b@c" with fewer or more
                            // fields is skipped without notice.
                            if (currentRead.Length == 6)
                            {
                                toolInfo.toolType = currentRead[0].Trim();
                                toolInfo.toolCode = currentRead[1].Trim();
                                toolInfo.toolName = currentRead[2].Trim();
                                toolInfo.isSelect = currentRead[3].Trim();
                                toolInfo.picName_Select = currentRead[4].Trim();
                                toolInfo.picName = currentRead[5].Trim();
                                GlobalValues.SelfToolSetList.Add(toolInfo);
                            }
                        }
                    }
                    initShowSelfToolList();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds one ZDUserToolItem per tool in SelfToolSetList and lays them out. A tool code
        /// already in SetListDicSelfTool is skipped, so calling this again after a reload adds only
        /// new codes and never a second control for the same code.
        /// </summary>
        public void initShowSelfToolList()
        {
            try
            {
                if (GlobalValues.SelfToolSetList.Count > 0)
                {
                    for (int i = 0; i < GlobalValues.SelfToolSetList.Count; i++)
                    {
                        ZDUserToolItem zDUserTool = new ZDUserToolItem();
                        string toolCode = GlobalValues.SelfToolSetList[i].toolCode;
                        if (!GlobalValues.SetListDicSelfTool.ContainsKey(toolCode))
                        {
                            // Text comes from the resource key "Common_ToolMenuItem_" plus the
                            // code, while Name takes the tool name, which SelfTool_Click later
                            // splits to find the code to run.
                            zDUserTool.Text = GlobalFunctions.getTxtByKey("Common_ToolMenuItem_" + toolCode);
                            zDUserTool.Name = GlobalValues.SelfToolSetList[i].toolName;
                            // toolType "0", "1" and "2" pick the trade, market and info icons; any
                            // other value leaves PictureBox unset.
                            if (GlobalValues.SelfToolSetList[i].toolType == "0")
                            {
                                zDUserTool.PictureBox = GlobalResources.selftooltrade;
                            }
                            else if (GlobalValues.SelfToolSetList[i].toolType == "1")
                            {
                                zDUserTool.PictureBox = GlobalResources.selftoolMarket;
                            }
                            else if (GlobalValues.SelfToolSetList[i].toolType == "2")
                            {
                                zDUserTool.PictureBox = GlobalResources.selftoolInfo;
                            }
                            zDUserTool.Click += new System.EventHandler(this.SelfTool_Click);
                            // The control is recorded both in SetListDicSelfTool, which blocks
                            // repeats of the code, and in SelfToolMenilist, whose order reSortTool
                            // uses for placement; ControlMove is given the control and no
                            // reference to it is kept here.
                            GlobalValues.SetListDicSelfTool.TryAdd(toolCode, zDUserTool);
                            GlobalValues.SelfToolMenilist.Add(zDUserTool);
                            new ControlMove(zDUserTool);
                        }
                    }
                    // The relayout covers the whole SelfToolMenilist, including items added by
                    // earlier calls.
                    reSortTool();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 自定义工具栏位置调整
        /// </summary>
        public void reSortTool()
        {
            try
            {
                // Items are placed left to right in list order, each at Top 2 and starting where
                // the previous one ends: widths 60 and 80 put item 0 at Left 0, item 1 at 60 and
                // item 2 at 140. An empty list does nothing.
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
        /// Runs a toolbar item's command: the code is the second '_'-separated part of the
        /// control's Name, so a name like "tool_12_x" runs doTopMainMenuClick("12"); a name with no
        /// '_' throws on the index and the catch only logs it. Senders that are not ZDUserToolItem
        /// are ignored.
        /// </summary>
        private void SelfTool_Click(object sender, EventArgs e)
        {
            try
            {
                ZDUserToolItem userTool = sender as ZDUserToolItem;
                if (userTool != null)
                {
                    string toolCode = userTool.Name.Split('_')[1];
                    doTopMainMenuClick(toolCode);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
