/*
 * Handles the server's reply to a login, and builds the relogin and data-list requests for each
 * account type. do_ReceiveLoginData takes one of two paths, chosen by whether main.login is set.
 * Each path parses obj.infoT into LoginResponseInfo records and stores the first record's id,
 * password and name in GlobalValues. It then runs setup chosen by obj.clientNo and notifies the
 * login and chart forms. The request methods each fill a NetInfo with a command code, an account
 * number and a clientNo. They send it through sendData, or through StockCNWrapper or
 * main.wrapperSpotGold. The nested TractorLine lends this front's connection to GroupTradeLib's
 * RunningManagement, and RegisterTractorData then hands that service an XML document read from a
 * per-user file.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.IO;
using System.Windows;

using System.Xml;

using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

using BaseLib;

using CommonClassLib;

using VelnoVik;


using StockCNLib;
namespace IxviVel
{
    public partial class FrontServerObj: BaseLib.TelnoRio.Communication.ClientConnectionBase
    {
        #region 登录登出
        /// <summary>
        ///  处理服务器返回的登录信息
        /// </summary>
        /// <param name="obj"></param>
        private void do_ReceiveLoginData(NetInfo obj)
        {
            // Every step of the handler sits inside this try. An exception from parsing infoT,
            // from a form call or from RegisterTractorData is only logged, and the steps after it
            // are skipped.
            try
            {
                // With main.login set, only successful replies are acted on and failed ones do
                // nothing. Otherwise the else branch serves the domestic stock login window and
                // the other login windows, and it also refreshes the lightning-hand forms.
                if (this.main.login != null)
                {
                    if (obj.errorCode == ErrorCode.SUCCESS)
                    {
                        //存储账户类型
                        List<LoginResponseInfo> li = new List<LoginResponseInfo>();
                        // The empty list created above is replaced at once by the parsed result.
                        // MyPropToString supplies the field layout used to split infoT. The result
                        // is published to loginInfoList before any check, even when it is null or
                        // empty.
                        li = CommonFunction.CommonFunction.ObjectListFromString<LoginResponseInfo>(LoginResponseInfo.MyPropToString(), obj.infoT);
                        GlobalValues.loginInfoList = li;
                        // loginInfo starts from the credentials already held in LoginData.infoT.
                        // If the reply carries no records, those stored values become the current
                        // user below.
                        LoginInfo loginInfo = new LoginInfo();
                        loginInfo.MyReadString(GlobalValues.LoginData.infoT);
                        if (li != null)
                        {
                            if (li.Count>0)
                            {
                                // The first record overrides the stored id and password. Writing
                                // them back into LoginData.infoT keeps that copy in step with what
                                // the server returned.
                                loginInfo.userId = li[0].userId;
                                loginInfo.userPwd = li[0].loginPwd;
                                GlobalValues.LoginData.infoT = loginInfo.MyToString();
                                // A failed certificate check returns before CurrentUser and the
                                // other current-user fields are set, so they keep their earlier
                                // values. loginInfoList and LoginData.infoT have already been
                                // updated by this point.
                                if (!ChkSecurityCertificate(li[0], obj))
                                {
                                    return;
                                }
                            }
                        }                        
                        GlobalValues.CurrentUser = loginInfo.userId;
                        GlobalValues.CurrentUserPwd = loginInfo.userPwd;
                        // CurrentUserType takes the raw clientNo first. The next check may replace
                        // it.
                        GlobalValues.CurrentUserType = obj.clientNo;
                        // An empty clientNo marks an older front server: the flag is raised and
                        // the type falls back to the futures type. For example, clientNo "" gives
                        // CurrentUserType = FormTradeFutures.userType.
                        if (string.IsNullOrEmpty(obj.clientNo))
                        {
                            GlobalValues.isOldFrontServer = true;
                            GlobalValues.CurrentUserType = FormTradeFutures.userType;
                        }
                        
                        // SetUserInfo receives the resolved type, so an empty clientNo is saved as
                        // the futures type.
                        SetUserInfo(GlobalValues.CurrentUserType, GlobalValues.CurrentUser, GlobalValues.CurrentUserPwd);

                        // The per-type setup needs at least one record, because the first record
                        // supplies the user name and the rights.
                        if (li.Count > 0)
                        {
                            GlobalValues.CurrentUserName = li[0].userName;
                            // The futures branch also runs when clientNo is empty, which matches
                            // the fallback above.
                            if (obj.clientNo == FormTradeFutures.userType ||string.IsNullOrEmpty(obj.clientNo))//兼容服务器登录返回type为空
                            {  
                                this.SetUserRightFutures(li[0]);
                                this.main.initMarketDataFutures();

                                GlobalValues.CurrentFuturesUserName = li[0].userName;
                            }                           
                            // HK stock setup sets the rights, starts the HK market data and
                            // records the user name under both the generic stock field and the HK
                            // field.
                            if (obj.clientNo == FormTradeStockHK.userType)
                            {
                                this.SetUserRightStockHK(li[0]);
                                this.main.initMarketDataStockHK();

                                GlobalValues.CurrentStockUserName = li[0].userName;
                                GlobalValues.CurrentUserNameStockHK = li[0].userName;
                                // Changing the account-search form's columns is marshalled onto
                                // the main window's UI thread through Invoke, and only when that
                                // form is open.
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormSearchAccount))
                                {
                                    main.Invoke(new Action(() =>
                                    {
                                        (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormSearchAccount) as VelnoVik.search.FormSearchAccount).changeColumnsDisplayByStockUserType();
                                    }));
                                }
                                
                            }
                            // This account type reuses the HK rights and HK market-data setup, but
                            // it records its name in the StockAM field.
                            if (obj.clientNo == FormTradeStockAM.userType)
                            {
                                this.SetUserRightStockHK(li[0]);
                                this.main.initMarketDataStockHK();

                                GlobalValues.CurrentStockUserName = li[0].userName;
                                GlobalValues.CurrentUserNameStockAM = li[0].userName;
                                //是否提示订单成交或者取消
                                if (GlobalFunctions.getIniValueFromDic("StockAM", "MarketOrderNoticeFlag@" + GlobalValues.CurrentUserStockHK, GlobalValues.SelfSystemSetConfig) == "0")
                                {
                                    GlobalValues.isStockAMMarketOrderNoticeFlag = false;
                                }
                                else
                                {
                                    GlobalValues.isStockAMMarketOrderNoticeFlag = true;
                                }
                            }
                            // The raw clientNo is passed here, so it may be empty, together with
                            // the first record's id and password.
                            this.main.NoticeModifyPwd(obj.clientNo, li[0].userId, li[0].loginPwd);
                        }
                        // hasLogin makes the trade-time request happen only on the first
                        // successful login. Later logins that pass through here skip it.
                        if (!GlobalValues.hasLogin)
                        {
                            GlobalValues.hasLogin = true;//第一次登录
                            this.requestTradeTime();
                        }
                        // Tractor data is registered on every successful reply in this path,
                        // whatever the clientNo.
                        this.RegisterTractorData();
                    }
                }
                else
                {
                    // The LoginOk message is built before the branches split, so both sub-paths
                    // send the same InfoData to their login windows.
                    string Msg_Content = GlobalFunctions.getTxtByKey("Msg_Content_100515");
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.LoginOk;
                    infoData.Info = Msg_Content;
                    // Domestic stock login window path: this needs the stockCNlogin window to be
                    // set and the reply to be a success. It ends with a return, so the
                    // lightning-hand refresh at the end does not run for it.
                    if (this.main.stockCNlogin != null && obj.errorCode == ErrorCode.SUCCESS)//国内股票登录界面
                    {
                        // The login history is saved on the UI thread before the reply is parsed.
                        this.main.Invoke(new Action(() =>
                        {
                            GlobalFunctions.saveHistoryLoginInfo(TradeType.StockCN);
                        }));

                        // The parsing and credential merge here match the first path, but there is
                        // no certificate check.
                        List<LoginResponseInfo> li = new List<LoginResponseInfo>();
                        li = CommonFunction.CommonFunction.ObjectListFromString<LoginResponseInfo>(LoginResponseInfo.MyPropToString(), obj.infoT);
                        GlobalValues.loginInfoList = li;
                        LoginInfo loginInfo = new LoginInfo();
                        loginInfo.MyReadString(GlobalValues.LoginData.infoT);
                        if (li != null)
                        {
                            if (li.Count > 0)
                            {
                                loginInfo.userId = li[0].userId;
                                loginInfo.userPwd = li[0].loginPwd;
                                GlobalValues.LoginData.infoT = loginInfo.MyToString();
                            }
                        }
                        GlobalValues.CurrentUser = loginInfo.userId;
                        GlobalValues.CurrentUserPwd = loginInfo.userPwd;
                        // Unlike the first path, there is no fallback when clientNo is empty. An
                        // empty type is stored and saved as it came.
                        GlobalValues.CurrentUserType = obj.clientNo;
                        SetUserInfo(GlobalValues.CurrentUserType, GlobalValues.CurrentUser, GlobalValues.CurrentUserPwd);
                        // The stock user names are set only when the reply's type is the domestic
                        // stock type and at least one record came back.
                        if (li.Count > 0 && obj.clientNo == FormTradeStockCN.userType)
                        {
                            GlobalValues.CurrentStockUserName = li[0].userName;

                            GlobalValues.CurrentUserNameStockCN = li[0].userName;
                        }
                        // Both the stockCN login window and the login form registered under
                        // currentLoginFormAddKey receive the LoginOk info. The second is skipped
                        // if no form is found for that key.
                        this.main.stockCNlogin.SendInfoToFrom(infoData);
                        FormInterface fm = GlobalFunctions.getFormByAddKey(GlobalValues.currentLoginFormAddKey);//现货登录窗口
                        if (fm!=null)
                        {
                            fm.SendInfoToFrom(infoData);
                        }
                        // Market data and trade data are reloaded for the reply's own clientNo.
                        main.initMarketDataByUserType(obj.clientNo);//初始化行情数据
                        this.reloadTradeData(obj.clientNo);
                        return;
                    }

                    // A failed reply skips everything in this block. It still reaches the
                    // lightning-hand refresh below.
                    if (obj.errorCode == ErrorCode.SUCCESS)
                    {       
                        // A successful reply's errorMsg field is stored as the connection key.
                        BaseLib.AccountManager.ConnectionKey = obj.errorMsg;
                        //保存登录账户类型
                        GlobalValues.CurrentUserType = obj.clientNo;
                 
                        List<LoginResponseInfo> li = new List<LoginResponseInfo>();                    
                        li = CommonFunction.CommonFunction.ObjectListFromString<LoginResponseInfo>(LoginResponseInfo.MyPropToString(), obj.infoT);                   
                        // Unlike the first path, a null or empty list is guarded here. With no
                        // record, only the type-specific setup is skipped; reloadTradeData, the
                        // history save, the notifications and the data requests below still run.
                        if (li != null && li.Count > 0)
                        {  
                            LoginResponseInfo loginResponseInfo = li[0];
                            // A failed certificate check returns after ConnectionKey and
                            // CurrentUserType have already been changed, but before SetUserInfo.
                            if (!ChkSecurityCertificate(li[0], obj))
                            {
                                return;
                            }
                            //save曾经登录过的账户
                            SetUserInfo(obj.clientNo, loginResponseInfo.userId, loginResponseInfo.loginPwd);

                            // Futures setup also signals autoEventStart on the strategy server
                            // object, when there is one. This branch also runs for an empty
                            // clientNo.
                            if (obj.clientNo == FormTradeFutures.userType ||string.IsNullOrEmpty(obj.clientNo))//兼容服务器登录返回type为空
                            {  
                                this.SetUserRightFutures(li[0]);
                                this.main.initMarketDataFutures();
                                //开启自动执行策略
                                if (this.main.strategyServerObj!=null)
                                {
                                    this.main.strategyServerObj.autoEventStart.Set();
                                }
                                GlobalValues.CurrentFuturesUserName = li[0].userName;
                                this.main.SetYinSunConditionRight();
                            }                           
                            // For the domestic stock type, only the two name fields are set; there
                            // is no rights or market-data setup here.
                            if (obj.clientNo == FormTradeStockCN.userType)
                            {
                                GlobalValues.CurrentStockUserName = li[0].userName;
                                GlobalValues.CurrentUserNameStockCN = li[0].userName;
                            }                           
                            // HK setup is the same as in the first path, including the column
                            // refresh on the UI thread.
                            if (obj.clientNo == FormTradeStockHK.userType)
                            {
                                this.SetUserRightStockHK(li[0]);
                                this.main.initMarketDataStockHK();

                                GlobalValues.CurrentStockUserName = li[0].userName;
                                GlobalValues.CurrentUserNameStockHK = li[0].userName;
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormSearchAccount))
                                {
                                    main.Invoke(new Action(() =>
                                    {
                                        (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormSearchAccount) as VelnoVik.search.FormSearchAccount).changeColumnsDisplayByStockUserType();
                                    }));
                                }
                            }
                            // Here this type gets no rights or market-data setup, only the names
                            // and the notice flag. The flag key again uses CurrentUserStockHK.
                            if (obj.clientNo == FormTradeStockAM.userType)
                            {                                         
                                GlobalValues.CurrentStockUserName = li[0].userName;
                                GlobalValues.CurrentUserNameStockAM = li[0].userName;
                                //是否提示订单成交或者取消
                                if (GlobalFunctions.getIniValueFromDic("StockAM", "MarketOrderNoticeFlag@" + GlobalValues.CurrentUserStockHK, GlobalValues.SelfSystemSetConfig) == "0")
                                {
                                    GlobalValues.isStockAMMarketOrderNoticeFlag = false;
                                }
                                else
                                {
                                    GlobalValues.isStockAMMarketOrderNoticeFlag = true;
                                }
                            }
                            // Spot gold keeps the user id, and the trade server address is built
                            // as "frontendIp:frontendPort". For example, "hostA" and "9000" give
                            // "hostA:9000".
                            if (obj.clientNo == FormTradeSpotGoldOld.userType)
                            {
                                GlobalValues.CurrentSpotUserName = li[0].userName;                              
                                GlobalValues.CurrentUserSpot = li[0].userId;
                                GlobalValues.currTradeServerSpot = li[0].frontendIp + ":" + li[0].frontendPort;
                            }                            
                            this.main.NoticeModifyPwd(obj.clientNo,li[0].userId, li[0].loginPwd);
                        }
                       
                        // Trade data is reloaded for the reply's clientNo even when the reply had
                        // no records.
                        this.reloadTradeData(obj.clientNo);
                        // GetTradeType maps the clientNo to a TradeType, and the history save runs
                        // on the UI thread.
                        main.Invoke(new Action(() =>
                        {
                            GlobalFunctions.saveHistoryLoginInfo(EnumExtension.GetTradeType(obj.clientNo));
                        }));                    
                        // The LoginOk info goes to the login form stored under
                        // currentLoginFormAddKey, if it is still found.
                        FormInterface fm = GlobalFunctions.getFormByAddKey(GlobalValues.currentLoginFormAddKey);
                        if (fm != null)
                        {
                            fm.SendInfoToFrom(infoData);
                        }
                        
                        // Only the tick, K-line and minute chart windows receive info type 2014.
                        // They receive it only when the futures or HK stock account for this reply
                        // needs synchronising.
                        foreach (KeyValuePair<int, FormInterface> kit in GlobalValues.NeedMarketFormList)                        
                        {
                            // Forms are matched by their form key, not by their class.
                            FormInterface fmF = kit.Value;
                            if (fmF.GetFromKey() == GlobalFormIDDefine.FormPicTicks || fmF.GetFromKey() == GlobalFormIDDefine.FormPicKLine || fmF.GetFromKey() == GlobalFormIDDefine.FormPicMinute)
                            {
                                InfoData i = new InfoData();
                                i.InfoType = 2014;
                                if ((obj.clientNo == FormTradeFutures.userType && BaseLib.AccountManager.Futures.IsNeedSyn)
                                    || (obj.clientNo == FormTradeStockHK.userType && BaseLib.AccountManager.StockHK.IsNeedSyn))
                                {
                                    fmF.SendInfoToFrom(i);
                                }
                            }
                        }                    

                        // The latest market fills are requested after every successful reply in
                        // this path, for any account type.
                        this.main.requestLastMarketFilledList();

                        // When currType is 6, the strategy form becomes the active content of the
                        // market dock pane. This is done through Invoke because it changes a
                        // docking control.
                        if (GlobalValues.currType == 6)
                        {
                            this.main.Invoke(new Action(() => { this.main.marketDockPane.ActiveContent = FormStrategy.StrategyForm; }));
                        }

                        // Here tractor data is registered only for an exact futures clientNo. An
                        // empty clientNo does not register, unlike the first path.
                        if (obj.clientNo == FormTradeFutures.userType)
                        {
                            this.RegisterTractorData();
                        }
                    }

                    // This runs after both successful and failed replies in this path, on the UI
                    // thread.
                    this.main.Invoke(new Action(() =>
                    {
                        //登录成功后刷新闪电手
                        foreach (var fm in GlobalValues.NeedMarketFormList.Values)
                        {
                            // Only FormLightningHandOrder instances among the market forms receive
                            // do_login_success; other forms are passed over.
                            if (fm is FormLightningHandOrder)
                            {
                                (fm as FormLightningHandOrder).do_login_success();
                            }
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller never sees a failed login
                // handling.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion 登录登出
        /// <summary>
        /// 向订单风控系统服务注册
        /// </summary>
        private void RegisterTractor()
        {
            // Each call builds a new TractorLine and replaces the field. RunningManagement is then
            // started with that connection.
            tractorLine = new TractorLine(this);
            GroupTradeLib.UIController.RunningManagement.Start(tractorLine);
        }

        /// <summary>
        /// The connection object handed to RunningManagement. It is assigned only in
        /// RegisterTractor.
        /// </summary>
        private TractorLine tractorLine;

        /// <summary>
        /// This front as group trading's core takes its leader's connection: the leader's requests go
        /// out through the front, and each reply the front receives is handed on (doOneReceivedData).
        /// </summary>
        private class TractorLine : CommonClassLib.ClientConnectionBase
        {
            /// <summary>
            /// Back-reference used to route outgoing sends through the front's own connection.
            /// </summary>
            private readonly FrontServerObj front;

            /// <summary>
            /// The base class gets the same endpoint as the front. The port is converted from the
            /// front's serverPort string with PaseInt.
            /// </summary>
            public TractorLine(FrontServerObj front) : base(front.serverIp, CommonFunction.CommonFunction.PaseInt(front.serverPort))
            {
                this.front = front;
            }

            /// <summary>
            /// Outgoing messages go through front.sendData, and the method returns true whatever
            /// that call does.
            /// </summary>
            public override bool sendData(NetInfo obj)
            {
                front.sendData(obj);
                return true;
            }

            /// <summary>
            /// Each call queues the raw reply text in the inherited ServerWaitReceivedDataQueue,
            /// then calls doReceivedData to work through the queue.
            /// </summary>
            public void Received(string data)
            {
                ServerWaitReceivedDataQueue.Enqueue(data);
                doReceivedData();
            }
        }

        /// <summary>
        /// 向订单风控系统服务注册
        /// </summary>
        private void RegisterTractorData()
        {
            var jialocalUserId = GlobalValues.CurrentUserFutures;
            var addstr = ".gifnoc";//config的倒装
            var path = GlobalValues.SelfConfigPath + jialocalUserId + addstr;
            XmlDocument Request = new XmlDocument();
            // With no XmlResolver, Load does not fetch external entities or DTDs that the file
            // refers to.
            Request.XmlResolver = null;
            {
                // When the file does not exist, an empty XmlDocument is registered instead.
                // Invalid XML makes Load throw; there is no try here, so the exception reaches the
                // caller, and do_ReceiveLoginData logs it.
                if (System.IO.File.Exists(path))
                {
                    Request.Load(path);
                }
            }

            // The document, loaded or empty, is handed to RunningManagement.
            GroupTradeLib.UIController.RunningManagement.RegisterData(Request);
        }
        /// <summary>
        /// 向订单风控系统服务释放
        /// </summary>
        private void ReleaseTractor()
        {
            //停止订单风控客户端
            GroupTradeLib.UIController.RunningManagement.Stop();
        }
        /// <summary>
        /// 发送期货重新登录
        /// </summary>
        public void reloginFutures()
        {
            try
            {
                // The futures relogin sends LOGIN with todayCanUse "C". The id, password and type
                // come from the futures globals, and clientNo is set to the same type string.
                NetInfo net = new NetInfo();
                net.code = CommandCode.LOGIN;
                net.todayCanUse = "C";

                LoginInfo loginInfo = new LoginInfo();
                loginInfo.userId = GlobalValues.CurrentUserFutures;
                loginInfo.userPwd = GlobalValues.CurrentUserPwdFutures;
                loginInfo.userType = FormTradeFutures.userType;

                net.infoT = loginInfo.MyToString();
                net.clientNo = loginInfo.userType;
                this.sendData(net, true, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 发送港股重新登录
        /// </summary>
        public void reloginStockHK()
        {
            try
            {
                NetInfo net = new NetInfo();
                // The HK relogin uses the LOGINHK command with the HK credentials and the HK user
                // type as clientNo.
                net.code = CommandCode.LOGINHK;
                net.todayCanUse = "C";

                LoginInfo loginInfo = new LoginInfo();
                loginInfo.userId = GlobalValues.CurrentUserStockHK;
                loginInfo.userPwd = GlobalValues.CurrentUserPwdStockHK;
                loginInfo.userType = FormTradeStockHK.userType;

                net.infoT = loginInfo.MyToString();
                net.clientNo = loginInfo.userType;
                this.sendData(net, true, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 发送国内股票重新登录
        /// </summary>
        public void reloginStockCN()
        {
            try
            {
                NetInfo net = new NetInfo();
                // This uses the same LOGINHK command as the HK relogin. The two differ only in the
                // credentials and in clientNo, which here is FormTradeStockCN.userType.
                net.code = CommandCode.LOGINHK;
                net.todayCanUse = "C";

                LoginInfo loginInfo = new LoginInfo();
                loginInfo.userId = GlobalValues.CurrentUserStockCN;                
                loginInfo.userPwd = GlobalValues.CurrentUserPwdStockCN;                   
                loginInfo.userType = FormTradeStockCN.userType;

                net.infoT = loginInfo.MyToString();
                net.clientNo = loginInfo.userType;
                this.sendData(net, true, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 发送美股重新登录
        /// </summary>
        public void reloginStockAM()
        {
            try
            {
                NetInfo net = new NetInfo();
                // This also sends LOGINHK, with the StockAM credentials and the StockAM user type
                // as clientNo.
                net.code = CommandCode.LOGINHK;
                net.todayCanUse = "C";

                LoginInfo loginInfo = new LoginInfo();
                loginInfo.userId = GlobalValues.CurrentUserStockAM;
                loginInfo.userPwd = GlobalValues.CurrentUserPwdStockAM;
                loginInfo.userType = FormTradeStockAM.userType;

                net.infoT = loginInfo.MyToString();
                net.clientNo = loginInfo.userType;
                this.sendData(net, true, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #region 订单数据
        /// <summary>
        /// 从远端读取订单数据
        /// </summary>
        public void requestOrderStockHK(bool onlyWorking = true)
        {
            try
            {
                // The HK login progress moves to RequestOrder before the message is built, so it
                // changes even if building or sending then throws.
                BaseLib.AccountManager.StockHK.LoginProgress = LoginProgress.RequestOrder;
                NetInfo net = new NetInfo();
                net.code = CommandCode.GetOrderListStock;
                net.accountNo = GlobalValues.CurrentUserStockHK;
                // HK and StockAM list requests use clientNo "1", futures "0" and domestic stock
                // "2".
                net.clientNo = "1";
                OrderSearchInfo searchInfo = new OrderSearchInfo();
                searchInfo.userId = GlobalValues.CurrentUserStockHK;
                net.infoT = searchInfo.MyToString();
                // onlyWorking true sets todayCanUse "L" and puts the quantity limit, as text, in
                // systemCode; false leaves both empty. For example, a MaxLoadOrderDataQuantity of
                // 500 gives systemCode "500".
                net.todayCanUse = onlyWorking? "L":"";
                net.systemCode = onlyWorking ? GlobalValues.MaxLoadOrderDataQuantity.ToString() : "" ;
                // The counter is increased before use and is shared with the other list requests
                // that set RequestNo. Each of those requests therefore gets a new, higher number.
                net.RequestNo = (++GlobalValues.SearchDataFreshRequestNo).ToString();

                // compress "2" is set on the HK and futures list requests, but not on the domestic
                // stock, StockAM or spot gold ones.
                net.compress = "2";

                GlobalFunctions.logSended("请求港股订单数据列表：" + net.MyToString());
                this.sendData(net, true, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 从远端读取订单数据
        /// </summary>
        public void requestOrderStockCN()
        {
            try
            {
                NetInfo net = new NetInfo();
                net.code = CommandCode.GetOrderListStock;
                net.accountNo = GlobalValues.CurrentUserStockCN;
                net.clientNo = "2";
                OrderSearchInfo searchInfo = new OrderSearchInfo();
                // The domestic stock order search fills both accountNo and userId with the same
                // account. No RequestNo is set and no login progress is updated.
                searchInfo.accountNo = GlobalValues.CurrentUserStockCN;
                searchInfo.userId = GlobalValues.CurrentUserStockCN;
                net.infoT = searchInfo.MyToString();
                net.todayCanUse = "L";
                net.systemCode = GlobalValues.MaxLoadOrderDataQuantity.ToString();

                GlobalFunctions.logSended("请求国内股票订单数据列表：" + net.MyToString());
                // isTradeStockCN chooses the route: true sends through this front, false sends
                // through StockCNWrapper.
                if (GlobalValues.isTradeStockCN)
                {
                    this.sendData(net, true, true);
                }
                else
                {
                    StockCNWrapper.SendMessage(net);

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 从远端读取订单数据
        /// </summary>
        public void requestOrderSpotGold()
        {
            try
            {
                // The spot gold request carries no infoT payload, only the account and the type.
                // It always goes through main.wrapperSpotGold, never through this front.
                NetInfo net = new NetInfo();
                net.code = CommandCode.GetOrderListStock;
                net.accountNo = GlobalValues.CurrentUserSpot;
                net.clientNo = FormTradeSpotGoldOld.userType;

                GlobalFunctions.logSended("请求国内现货订单数据列表：" + net.MyToString());
                this.main.wrapperSpotGold.SendMessage(net);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 从远端读取订单数据
        /// </summary>
        public void requestOrderStockAM()
        {
            try
            {
                // The StockAM order request always asks for working orders only ("L" plus the
                // quantity limit). It does not update login progress and sets no compress flag.
                NetInfo net = new NetInfo();
                net.code = CommandCode.GetOrderListStock;
                net.accountNo = GlobalValues.CurrentUserStockAM;
                net.clientNo = "1";
                OrderSearchInfo searchInfo = new OrderSearchInfo();
                searchInfo.userId = GlobalValues.CurrentUserStockAM;
                net.infoT = searchInfo.MyToString();
                net.todayCanUse = "L";
                net.systemCode = GlobalValues.MaxLoadOrderDataQuantity.ToString();
                net.RequestNo = (++GlobalValues.SearchDataFreshRequestNo).ToString();

                GlobalFunctions.logSended("请求美股订单数据列表：" + net.MyToString());
                this.sendData(net, true, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 从远端读取订单数据
        /// </summary>
        public void requestOrder(bool onlyWorking = true)
        {
            try
            {
                // Futures orders use ORDERSEARCH instead of GetOrderListStock. The onlyWorking
                // handling is the same as in the HK order request.
                BaseLib.AccountManager.Futures.LoginProgress = LoginProgress.RequestOrder;
                NetInfo net = new NetInfo();
                net.code = CommandCode.ORDERSEARCH;
                net.accountNo = GlobalValues.CurrentUserFutures;
                net.clientNo = "0";
                OrderSearchInfo searchInfo = new OrderSearchInfo();
                searchInfo.userId = GlobalValues.CurrentUserFutures;
                net.infoT = searchInfo.MyToString();
                net.todayCanUse = onlyWorking ? "L" : "";
                net.systemCode = onlyWorking ? GlobalValues.MaxLoadOrderDataQuantity.ToString() : "";
                net.RequestNo = (++GlobalValues.SearchDataFreshRequestNo).ToString();

                net.compress = "2";

                GlobalFunctions.logSended(net.MyToString());
                this.sendData(net, true, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 从远端读取成交数据
        /// </summary>
        public void requestFilled()
        {
            try
            {
                // The futures progress moves to RequestFilled. The filled search carries only the
                // user id, with no working-only limit.
                BaseLib.AccountManager.Futures.LoginProgress = LoginProgress.RequestFilled;
                NetInfo net = new NetInfo();
                net.code = CommandCode.FILLEDSEARCH;
                net.accountNo = GlobalValues.CurrentUserFutures;
                net.clientNo = "0";
                net.RequestNo = (++GlobalValues.SearchDataFreshRequestNo).ToString();
                FilledSearchInfo searchInfo = new FilledSearchInfo();
                searchInfo.userId = GlobalValues.CurrentUserFutures;
                net.infoT = searchInfo.MyToString();
                net.compress = "2";
                GlobalFunctions.logSended("请求国际期货成交数据列表：" + net.MyToString());

                this.sendData(net, true, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 从远端读取港股成交数据
        /// </summary>
        public void requestFilledStockHK()
        {
            try
            {
                // HK fills use GetFilledListStock with clientNo "1", the same code as the StockAM
                // fill request.
                BaseLib.AccountManager.StockHK.LoginProgress = LoginProgress.RequestFilled;
                NetInfo net = new NetInfo();
                net.code = CommandCode.GetFilledListStock;
                net.accountNo = GlobalValues.CurrentUserStockHK;
                net.clientNo = "1";
                net.RequestNo = (++GlobalValues.SearchDataFreshRequestNo).ToString();
                FilledSearchInfo searchInfo = new FilledSearchInfo();
                searchInfo.userId = GlobalValues.CurrentUserStockHK;
                net.infoT = searchInfo.MyToString();
                net.compress = "2";

                GlobalFunctions.logSended("请求港股美股成交数据列表：" + net.MyToString());
                this.sendData(net, true, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 从远端读取国股票成交数据
        /// </summary>
        public void requestFilledStockCN()
        {
            try
            {
                // The domestic stock fill request has no RequestNo or compress flag. It is routed
                // by isTradeStockCN, like the order request.
                NetInfo net = new NetInfo();
                net.code = CommandCode.GetFilledListStock;
                net.accountNo = GlobalValues.CurrentUserStockCN;
                net.clientNo = "2";
                FilledSearchInfo searchInfo = new FilledSearchInfo();
                searchInfo.userId = GlobalValues.CurrentUserStockCN;
                net.infoT = searchInfo.MyToString();

                GlobalFunctions.logSended("请求国内股票成交数据列表：" + net.MyToString());
                if (GlobalValues.isTradeStockCN)
                {
                    this.sendData(net, true, true);
                }
                else
                {
                    StockCNWrapper.SendMessage(net);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 从远端读取现货成交数据
        /// </summary>
        public void requestFilledSpotGold()
        {
            try
            {
                // The spot gold fill request carries no payload and always goes through
                // main.wrapperSpotGold.
                NetInfo net = new NetInfo();
                net.code = CommandCode.GetFilledListStock;
                net.accountNo = GlobalValues.CurrentUserSpot;
                net.clientNo = FormTradeSpotGoldOld.userType;
                GlobalFunctions.logSended("请求国内现货成交数据列表：" + net.MyToString());
                this.main.wrapperSpotGold.SendMessage(net);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 从远端读取美股成交数据
        /// </summary>
        public void requestFilledStockAM()
        {
            try
            {
                // StockAM fills share the HK command and clientNo "1", but they do not update any
                // login progress.
                NetInfo net = new NetInfo();
                net.code = CommandCode.GetFilledListStock;
                net.accountNo = GlobalValues.CurrentUserStockAM;
                net.clientNo = "1";
                net.RequestNo = (++GlobalValues.SearchDataFreshRequestNo).ToString();
                FilledSearchInfo searchInfo = new FilledSearchInfo();
                searchInfo.userId = GlobalValues.CurrentUserStockAM;
                net.infoT = searchInfo.MyToString();

                GlobalFunctions.logSended("请求美股成交数据列表：" + net.MyToString());
                this.sendData(net, true, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 从远端读取条件委托设置数据
        /// </summary>
        public void requestConditionSet()
        {
            try
            {
                // The condition-order list request carries no infoT payload and no RequestNo, only
                // the futures account.
                BaseLib.AccountManager.Futures.LoginProgress = LoginProgress.RequestConditionSet;
                NetInfo net = new NetInfo();
                net.code = CommandCode.GetConditionList;
                net.accountNo = GlobalValues.CurrentUserFutures;
                net.clientNo = "0";

                net.compress = "2";

                GlobalFunctions.logSended("请求国际期货条件单数据列表：" + net.MyToString());
                this.sendData(net, true, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 从远端读取止盈止损设置数据
        /// </summary>
        public void requestYingSunSet()
        {
            try
            {
                // The take-profit and stop-loss list request puts the futures user id in a
                // YingSunListRequestInfo payload.
                BaseLib.AccountManager.Futures.LoginProgress = LoginProgress.RequestYingSunSet;
                NetInfo net = new NetInfo();
                net.code = CommandCode.GETYINGSUNLIST;
                net.accountNo = GlobalValues.CurrentUserFutures;
                net.clientNo = "0";
                YingSunListRequestInfo yingSunListRequestInfo = new YingSunListRequestInfo();
                yingSunListRequestInfo.userId = GlobalValues.CurrentUserFutures;
                net.infoT = yingSunListRequestInfo.MyToString();

                net.compress = "2";

                GlobalFunctions.logSended("请求国际期货止盈损设置数据列表：" + net.MyToString());
                this.sendData(net, true, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 从远端读取持仓明细数据
        /// </summary>
        public void requestHoldDetail()
        {
            try
            {
                // The inner braces only limit the scope of the locals. The futures hold-detail
                // search is keyed by accountNo, not userId.
                BaseLib.AccountManager.Futures.LoginProgress = LoginProgress.RequestHoldDetail;
                {
                    NetInfo net = new NetInfo();
                    net.code = CommandCode.OPENDETAIL;
                    net.accountNo = GlobalValues.CurrentUserFutures;
                    net.clientNo = "0";
                    net.RequestNo = (++GlobalValues.SearchDataFreshRequestNo).ToString();
                    OpenSearchInfo searchInfo = new OpenSearchInfo();
                    searchInfo.accountNo = GlobalValues.CurrentUserFutures;
                    net.infoT = searchInfo.MyToString();

                    net.compress = "2";

                    GlobalFunctions.logSended("请求国际期货持仓明细数据列表：" + net.MyToString());
                    this.sendData(net, true, true);
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 从远端读取持仓明细数据
        /// </summary>
        public void requestHoldDetailStockHK()
        {
            try
            {
                // The HK progress moves to RequestHoldDetail before the GetHoldListStock request
                // is built.
                BaseLib.AccountManager.StockHK.LoginProgress = LoginProgress.RequestHoldDetail;
                NetInfo net = new NetInfo();
                net.code = CommandCode.GetHoldListStock;
                net.accountNo = GlobalValues.CurrentUserStockHK;
                net.clientNo = "1";
                net.RequestNo = (++GlobalValues.SearchDataFreshRequestNo).ToString();
                OpenSearchInfo searchInfo = new OpenSearchInfo();
                searchInfo.accountNo = GlobalValues.CurrentUserStockHK;
                net.infoT = searchInfo.MyToString();
                net.compress = "2";

                GlobalFunctions.logSended("请求港股美股持仓明细数据列表：" + net.MyToString());
                this.sendData(net, true, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 从远端读取持仓明细数据
        /// </summary>
        public void requestHoldDetailStockCN()
        {
            try
            {
                // The domestic stock hold request has no RequestNo or compress flag.
                // isTradeStockCN chooses between this front and StockCNWrapper.
                NetInfo net = new NetInfo();
                net.code = CommandCode.GetHoldListStock;
                net.accountNo = GlobalValues.CurrentUserStockCN;
                net.clientNo = "2";
                OpenSearchInfo searchInfo = new OpenSearchInfo();
                searchInfo.accountNo = GlobalValues.CurrentUserStockCN;
                net.infoT = searchInfo.MyToString();

                GlobalFunctions.logSended("请求国内股票持仓明细数据列表：" + net.MyToString());
                if (GlobalValues.isTradeStockCN)
                {
                    this.sendData(net, true, true);
                }
                else
                {
                    StockCNWrapper.SendMessage(net);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion 数据外围
    }
}
