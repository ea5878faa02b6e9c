/*
 * Manages one connection to a front server on top of ZDFrontServer, reacting to its connect and
 * disconnect callbacks and routing server replies to the application's open windows. Connect arms
 * automatic reconnection and then calls the base class. The connected and disconnected callbacks
 * each hand their work to a new Task, so the network callback returns at once, and that work reads
 * and writes shared GlobalValues and AccountManager state. After a disconnect while logged in, the
 * object queues itself in GlobalValues.needReconnectServerObjList until reconnectedNumber reaches
 * 10; on the next connect it either notifies the login window or starts a relogin through
 * ZDLoginMenu. sendInfoToForm wraps a reply in InfoData and picks the target window by command
 * code, client type and a set of one-shot login flags, clearing each flag as it is used.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;

namespace IxviVel
{
    /// <summary>
    /// 前置连接对象
    /// </summary>
    public class FrontServerObj : ZDFrontServer
    {
        /// <summary>
        /// 主窗体
        /// </summary>
        public FormMain main;


        /// <summary>
        /// 委托触发逻辑类集合
        /// </summary>
        public List<StrategyWeiTuoLogic> strategyWeituoLogicList = new List<StrategyWeiTuoLogic>();
        /// <summary>
        /// 队列DoOnce线程标识
        /// </summary>
        public bool queueOnDoingFlag = false;


        /// <summary>
        /// 需要接收回调的窗体集合 类型：Function_Order_INFO（1301：委托列表回报）
        /// </summary>
        public event Action<TradeType> OnOrderRefreshCallBack;



        /// <summary>
        /// 监听数据改变
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given property name; with no handler attached nothing
        /// happens.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot turn the call into a null invocation.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// 接收到的数据队列集合
        /// </summary>
        public ConcurrentQueue<NetInfo> receiveDataQueue = new ConcurrentQueue<NetInfo>();

        /// <summary>
        /// 板块组合信息，期货现在是只有国内期货
        /// </summary>
        private List<PlateCommodityInfo> plateDataListFutures = new List<PlateCommodityInfo>();
        /// <summary>
        /// 板块组合信息，股票本地与国内A股的id是相同的，目前认为是一致的
        /// </summary>
        private List<PlateCommodityInfo> plateDataListStock = new List<PlateCommodityInfo>();


        /// <summary>
        /// 前置连接对象类
        /// </summary>
        /// <param name="ip">期货前置IP</param>
        /// <param name="port">期货前置端口</param>
        /// <param name="isSimulation">是否模拟</param>
        /// <param name="formMain">主窗体</param>
        /// <param name="isCompress">是否压缩上传的数据</param>
        /// <param name="isWriteLog">是否记录日志到文件中</param>
        /// <param name="logfilename">记录日志的文件名</param>
        public FrontServerObj(string ip, int port, bool isSimulation, FormMain formMain, bool isCompress = false, bool isWriteLog = true, string logfilename = "")
            : base(ip, port, isSimulation)
        {
            // Any exception while storing the form or starting the task is logged and swallowed,
            // so construction never fails from here, even if the receive task was not started.
            try
            {
                // main must be set before the connect, disconnect and routing code run, because
                // all of them dereference it.
                main = formMain;

                // taskDoReceiveData is started once per instance here rather than in Connect, so
                // reconnecting does not start another copy of it.
                Task tk = new Task(() => { taskDoReceiveData(); });
                tk.Start();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 开始连接
        /// </summary>
        public override void Connect()
        {
            // An exception from the base connect is logged and not rethrown, so the caller sees no
            // failure from this call.
            try
            {
                GlobalFunctions.logOperation(">>>开始连接前置服务器：ip=" + serverIp + ";port=" + serverPort);
                // Set before base.Connect so it is already true if the connection drops at once;
                // doServerDisconnectedTask queues a reconnect only while reconnectFlag is true.
                reconnectFlag = true;                                   //表示一连接上就需要添加重连处理
                // Reset to 10000 on every explicit connect, so a value changed earlier does not
                // carry into this connection.
                reconnectStepTime = 10000;

                base.Connect();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 服务连接完成后处理
        /// </summary>
        public void doServerConnectedTask()
        {
            // Runs on the Task started by ServerConnected, so the Sleep calls below block only
            // that task and not the network callback.
            try
            {
                // Cleared on every successful connect, before either login branch runs.
                GlobalValues.TradeServerDicNetFlag = false;
                GlobalFunctions.logOperation(string.Format(">>>{0} 前置服务器连接成功：ip=", ServerType) + serverIp + ";port=" + serverPort);
                // Stored as "ip:port" text and written to the ServerSet section under the
                // FrontServer key of SelfSystemSetConfig, so the server last reached is recorded.
                GlobalValues.currFrontServer = serverIp + ":" + serverPort;
                GlobalFunctions.updateDictionaryValue("ServerSet", "FrontServer", GlobalValues.currFrontServer, GlobalValues.SelfSystemSetConfig, true);
                // Two cases: before login, the connect is only reported to the login window; after
                // login, this connect is a reconnection and may trigger a relogin.
                if (!GlobalValues.hasLogin)    //在正常登录之前断掉。
                {

                    System.Threading.Thread.Sleep(100);
                    // ConnectOk with an empty Info tells the login window the server is ready;
                    // with no login window open nothing is sent.
                    InfoData infoReturn = new InfoData();//不为空就需要让调用方再消费。
                    infoReturn.InfoType = InfoType.ConnectOk;
                    infoReturn.Info = "";
                    if (main.loginDirect != null)
                    {
                        main.loginDirect.SendInfoToFrom(infoReturn);
                    }
                }
                else   //登录之后是断线重连处理
                { 
                    // Only when no login window is open; with one present, nothing happens here
                    // and the user drives the next login.
                    if (main.loginDirect == null)
                    {
                        System.Threading.Thread.Sleep(1000);
                        // The reconnected flag is set and the relogin counter reset to 0 before
                        // DoReConnectLogin, which receives this object as the server to log back
                        // in through.
                        GlobalValues.isReconnectedFrontServer = true;
                        GlobalValues.hasReloginUserCount = 0;
                        BaseLib.Menu.ZDLoginMenu.DoReConnectLogin(this);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 服务连接完成后处理
        /// </summary>
        public override void ServerConnected()
        {
            try
            {
                // The base handler runs first so its own connection handling is complete before
                // the flag is set and the follow-up work starts.
                base.ServerConnected();
                // Set again here so a connection brought up by any path, not only through Connect,
                // arms reconnection for its later loss.
                reconnectFlag = true;                               //表示一连接上就需要添加重连处理
                // The follow-up moves to a new Task so the callback returns immediately;
                // doServerConnectedTask can sleep for up to 1000 ms.
                Task tk = new Task(() => { doServerConnectedTask(); });
                tk.Start();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 连接上后，重新登录
        /// </summary>
        public void reloginUser()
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
        /// 服务连接断开处理
        /// </summary>
        public void doServerDisconnectedTask()
        {
            try
            {
                // Cleared first, so the early return below still leaves it false.
                isOnReconnecting = false;
                // When IsFreshFuYingFlag is false the method stops here: no window cleanup, no
                // account state change, no reconnect queueing and no ConnectFail notice.
                if (!GlobalValues.IsFreshFuYingFlag)
                {
                    return;
                }
                // With a login window open, hasLogin is cleared; that also makes the reconnect
                // test below false, so no reconnect is queued and the login window gets
                // ConnectFail instead.
                if (main.loginDirect != null)
                {
                    GlobalValues.hasLogin = false;
                }
                // Invoke runs the block on the UI thread and waits for it, so trade data and
                // windows are cleared before account states and the reconnect list change.
                main.Invoke(
                    (Action)delegate
                    {
                        clearTradeData();
                        // Logged-in keys have the form "type,user": 1 with the futures user and 0
                        // with the HK stock user, so a futures user u1 gives "1,u1"; removing them
                        // means those users no longer count as logged in.
                        string tempK = "1," + GlobalValues.CurrentUserFutures;
                        if (GlobalValues.loginedUserList.Contains(tempK)) GlobalValues.loginedUserList.Remove(tempK);
                        tempK = "0," + GlobalValues.CurrentUserStockHK;
                        if (GlobalValues.loginedUserList.Contains(tempK)) GlobalValues.loginedUserList.Remove(tempK);
                        // Form keys 1009 and 2005 are checked first; then only windows of the
                        // matching type in NeedMarketFormList are cleared, and drag-order windows
                        // only when their stock is set.
                        if (GlobalFunctions.FormIsExist(1009))
                        {
                            foreach (var formLib in GlobalValues.NeedMarketFormList.Values)
                            {
                                if (formLib is VelnoVik.FormDragOrder && (formLib as VelnoVik.FormDragOrder).stock != null)
                                    (formLib as VelnoVik.FormDragOrder).clearGuaDanData();
                            }
                        }
                        if (GlobalFunctions.FormIsExist(2005))
                        {
                            foreach (var formLib in GlobalValues.NeedMarketFormList.Values)
                            {
                                if (formLib is FenneLio.FormPicMinute)
                                    (formLib as FenneLio.FormPicMinute).clearOrders();
                            }
                        }
                    }
                );

                InfoData infoReturn;
                // Only accounts in SHZDList bound to this same server object go Off; accounts on
                // other front servers keep their state.
                foreach (AccountDataInfo account in AccountManager.SHZDList)
                {
                    if (account.FrontServer == this)
                    {
                        account.LoginState = AccountState.Off;
                    }
                }
                // FuturesCN goes Off whenever InnerTradeFlag is set, whatever server it uses.
                if (GlobalValues.InnerTradeFlag) AccountManager.FuturesCN.LoginState = AccountState.Off;

                // A reconnect needs both reconnectFlag, set by Connect and ServerConnected, and a
                // user still counted as logged in.
                if (reconnectFlag && GlobalValues.hasLogin)
                {
                    // A reconnectedNumber of 10 or more ends automatic reconnecting, while 9 still
                    // queues another attempt; this class never changes the counter.
                    if (reconnectedNumber >= 10)
                    {
                        GlobalFunctions.logOperation(">>>前置服务器重连超过10次，不再自动重连：ip=" + serverIp + ";port=" + serverPort);
                        needReconnectFlag = false;
                    }
                    else
                    {
                        GlobalFunctions.logOperation(">>>前置服务器需要重连：ip=" + serverIp + ";port=" + serverPort);
                        // The flag, start time and list entry are written under the lock on the
                        // shared list, so other code locking the same list sees all three
                        // together.
                        lock (GlobalValues.needReconnectServerObjList)
                        {
                            needReconnectFlag = true;
                            reconnectBeginDateTime = System.DateTime.Now;
                            GlobalValues.needReconnectServerObjList.Add(this);
                        }
                    } 
                }

                //需要让前端重登陆状态
                infoReturn = new InfoData();
                // ConnectFail is built whether or not a reconnect was queued.
                infoReturn.InfoType = InfoType.ConnectFail;
                infoReturn.Info = "";

                // With a login window open, it receives ConnectFail; without one, the relogin
                // counter goes back to 0 and the futures out-trigger of main.strategyTriggerLogic
                // is stopped.
                if (main.loginDirect != null)
                {
                    main.loginDirect.SendInfoToFrom(infoReturn);
                }
                else
                {
                    GlobalValues.hasReloginUserCount = 0;
                    main.strategyTriggerLogic.stopFuturesOutTrigger();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 服务连接断开处理
        /// </summary>
        public override void ServerDisconnected()
        {
            // Only the log line runs on the callback thread; the cleanup moves to a Task because
            // it waits on the UI thread through Invoke.
            try
            {
                GlobalFunctions.logOperation(string.Format(">>>{0} 前置服务器连接断开：ip=", ServerType) + serverIp + ";port=" + serverPort);
                Task tk = new Task(() => { doServerDisconnectedTask(); });
                tk.Start();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 发送消息到窗体
        /// </summary>
        /// <param name="obj"></param>
        public void sendInfoToForm(NetInfo obj)
        {
            // Handles login replies, GoodsApply, MoneyApply, verify code, safe verify, SetVerifyQA
            // and ClientAssociation; any other code leaves without effect, and any exception is
            // logged.
            try
            {
                InfoData infoReturn = new InfoData();

                //登录
                if (obj.code == CommandCode.LOGIN || obj.code == CommandCode.LOGINHK || obj.code == CommandCode.LOGINM)
                {
                    //清空成功的登录历史，用于下次成功时登录历史保存提示
                    if (obj.code == CommandCode.LOGIN)
                    {
                        // The login history of the account matching the code is cleared on both
                        // success and failure.
                        AccountManager.Futures.LoginHistoryList.Clear();
                    }
                    else if (obj.code == CommandCode.LOGINHK)
                    {
                        AccountManager.StockHK.LoginHistoryList.Clear();
                    }
                    else if (obj.code == CommandCode.LOGINM)
                    {
                        AccountManager.SHZD.LoginHistoryList.Clear();
                    }

                    // Failure means a non-empty errorCode other than SUCCESS; a null or empty
                    // errorCode is treated as success.
                    if (obj.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))//失败
                    {
                        infoReturn.InfoType = InfoType.LoginFail;
                        //启用交易并处理状态
                        if (obj.clientNo == VelnoVik.FormTradeFutures.userType && !AccountManager.StockHK.IsNeedSyn)
                        {
                            AccountManager.StockHK.IsNeedSyn = false;
                        }
                        else if (obj.clientNo == VelnoVik.FormTradeStockHK.userType && !AccountManager.Futures.IsNeedSyn)
                        {
                            AccountManager.Futures.IsNeedSyn = false;
                        }


                        // On failure, the account that matches the code goes back to
                        // LoginMode.Normal.
                        if (obj.code == CommandCode.LOGIN)
                        {
                            AccountManager.Futures.LoginMode = LoginMode.Normal;
                        }
                        else if (obj.code == CommandCode.LOGINHK)
                        {
                            AccountManager.StockHK.LoginMode = LoginMode.Normal;
                        }
                        else if (obj.code == CommandCode.LOGINM)
                        {
                            AccountManager.SHZD.LoginMode = LoginMode.Normal;
                        }
                    }
                    else
                    {
                        infoReturn.InfoType = InfoType.LoginOk;
                    }
                    // The whole reply travels in Info, so receiving windows read its fields
                    // themselves.
                    infoReturn.Info = obj;

                    // On failure the reply goes to CurrentLoginingForm if set and then to the form
                    // found by currentLoginFormAddKey; when that form exists, routing stops there.
                    if (obj.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))//失败
                    {
                        //由另外的登录窗体接收
                        if (GlobalValues.CurrentLoginingForm != null)
                        {
                            GlobalValues.CurrentLoginingForm.SendInfoToFrom(infoReturn);
                        }
                        FormInterface formLib = GlobalFunctions.getFormByAddKey(GlobalValues.currentLoginFormAddKey);
                        if (formLib != null)
                        {
                            formLib.SendInfoToFrom(infoReturn);
                            return;
                        }                        
                    }
                    else
                    {
                        // On success, if the form found by currentLoginFormAddKey exists, the
                        // method returns at once: neither that form nor the trade windows below
                        // receive the reply from here.
                        if(GlobalFunctions.getFormByAddKey(GlobalValues.currentLoginFormAddKey) != null)
                        {
                            return;
                        }
                    }


                    //在主窗体显示出来
                    if (obj.clientNo == VelnoVik.FormTradeFutures.userType)//期货
                    {
                        // Futures client: the new interface sends to 1031 for a strategy login,
                        // else 1015 for domestic futures, or 1003 for foreign futures; the old
                        // interface tests domestic login, then quick/click/stock-new, stock-old
                        // and futures-new flags in that order, falling back to 1020.
                        if (GlobalValues.useNewTradeFlag)
                        {
                            if (GlobalValues.IsFuturesCNLoginFlag)//国内期货  策略也是
                            {
                                // IsStrategyLoginFlag is cleared even when form 1031 is not open,
                                // so the next domestic reply goes to 1015.
                                if (GlobalValues.IsStrategyLoginFlag){
                                    GlobalValues.IsStrategyLoginFlag = false;
                                    if (GlobalFunctions.FormIsExist(1031))
                                    {
                                        (GlobalFunctions.getFormByFormKey(1031) as VelnoVik.FormTradeStrategy).SendInfoToFrom(infoReturn);
                                    }
                                }else{
                                    if (GlobalFunctions.FormIsExist(1015))
                                    {
                                        (GlobalFunctions.getFormByFormKey(1015) as VelnoVik.FormTradeFuturesCN).SendInfoToFrom(infoReturn);
                                    }
                                }
                            }
                            else//国外期货
                            {                                
                                if (GlobalFunctions.FormIsExist(1003))
                                {
                                    (GlobalFunctions.getFormByFormKey(1003) as VelnoVik.FormTradeFutures).SendInfoToFrom(infoReturn);
                                }
                            }
                        }
                        else
                        {
                            if (GlobalValues.IsFuturesCNLoginFlag)//国内期货
                            {
                                if (GlobalValues.IsStrategyLoginFlag)
                                {
                                    GlobalValues.IsStrategyLoginFlag = false;
                                    if (GlobalFunctions.FormIsExist(1032))
                                    {
                                        (GlobalFunctions.getFormByFormKey(1032) as VelnoVik.FormTradeStrategyOld).SendInfoToFrom(infoReturn);
                                    }
                                }else{
                                    if (GlobalFunctions.FormIsExist(1021))
                                    {
                                        (GlobalFunctions.getFormByFormKey(1021) as VelnoVik.FormTradeFuturesCNOld).SendInfoToFrom(infoReturn);
                                    }
                                }
                            }
                            else if (GlobalValues.isQuickLogin || GlobalValues.isClickLogion || GlobalValues.isStockNewLogion)//点击期货和闪电手登录成功
                            {
                                // Sending to 1044 does not end this branch: with isStockNewLogion
                                // set, isQuickLogin clear and 1009 open, both 1044 and 1009 get
                                // the reply and isClickLogion is cleared too.
                                if(GlobalValues.isStockNewLogion && GlobalFunctions.FormIsExist(1044))  //股票新版拖拽下单
                                {
                                    GlobalValues.isStockNewLogion = false;
                                    (GlobalFunctions.getFormByFormKey(1044) as VelnoVik.FormTradeStockNew).SendInfoToFrom(infoReturn);
                                }

                                if (GlobalValues.isQuickLogin)//闪电手
                                {
                                    if (GlobalFunctions.FormIsExist(1039))
                                    {
                                        // The quick-login flag is cleared only when form 1039
                                        // exists; otherwise it stays set and catches the next
                                        // reply.
                                        GlobalValues.isQuickLogin = false;
                                        (GlobalFunctions.getFormByFormKey(1039) as VelnoVik.FormLightningHandOrder).SendInfoToFrom(infoReturn);
                                    }
                                }
                                else//期货拖拽下单
                                {
                                    if (GlobalFunctions.FormIsExist(1009))
                                    {
                                        GlobalValues.isClickLogion = false;
                                        (GlobalFunctions.getFormByFormKey(1009) as VelnoVik.FormDragOrder).SendInfoToFrom(infoReturn);
                                    }
                                }
                            }
                            else if(GlobalValues.isStockOldLogion)//股票拖单
                            {                                
                                if (GlobalFunctions.FormIsExist(1046))
                                {
                                    GlobalValues.isStockOldLogion = false;
                                    (GlobalFunctions.getFormByFormKey(1046) as VelnoVik.FormTradeStockOld).SendInfoToFrom(infoReturn);
                                }
                            }
                            else if (GlobalValues.isFuturesNewLogion)//期货拖拽
                            {
                                if (GlobalFunctions.FormIsExist(1045))
                                {
                                    GlobalValues.isFuturesNewLogion = false;
                                    (GlobalFunctions.getFormByFormKey(1045) as VelnoVik.FormTradeFuturesNew).SendInfoToFrom(infoReturn);
                                }
                            }
                            else//国外期货
                            {
                                if (GlobalFunctions.FormIsExist(1020))
                                {
                                    (GlobalFunctions.getFormByFormKey(1020) as VelnoVik.FormTradeFuturesOld).SendInfoToFrom(infoReturn);
                                }
                            }
                        }
                    }
                    else if (obj.clientNo == VelnoVik.FormTradeStockHK.userType && GlobalValues.isTradeFormLogin)
                    {
                        // HK client while isTradeFormLogin is set: the new interface sends to
                        // 1002; the old one uses the same flag chain as futures, falling back to
                        // 1022.
                        if (GlobalValues.useNewTradeFlag)
                        {
                            if (GlobalFunctions.FormIsExist(1002))
                            {
                                (GlobalFunctions.getFormByFormKey(1002) as VelnoVik.FormTradeStockHK).SendInfoToFrom(infoReturn);
                            }
                        }
                        else
                        {
                            if (GlobalValues.isQuickLogin || GlobalValues.isClickLogion || GlobalValues.isStockNewLogion)//点击期货和闪电手登录成功
                            {
                                if(GlobalValues.isStockNewLogion && GlobalFunctions.FormIsExist(1044))  //股票新版拖拽下单
                                {
                                    GlobalValues.isStockNewLogion = false;
                                    (GlobalFunctions.getFormByFormKey(1044) as VelnoVik.FormTradeStockNew).SendInfoToFrom(infoReturn);
                                }

                                if (GlobalValues.isQuickLogin)//闪电手
                                {
                                    if (GlobalFunctions.FormIsExist(1039))
                                    {
                                        GlobalValues.isQuickLogin = false;
                                        (GlobalFunctions.getFormByFormKey(1039) as VelnoVik.FormLightningHandOrder).SendInfoToFrom(infoReturn);
                                    }
                                }
                                else//期货拖拽下单
                                {
                                    if (GlobalFunctions.FormIsExist(1009))
                                    {
                                        GlobalValues.isClickLogion = false;
                                        (GlobalFunctions.getFormByFormKey(1009) as VelnoVik.FormDragOrder).SendInfoToFrom(infoReturn);
                                    }
                                }
                            }else if(GlobalValues.isStockOldLogion){//股票拖单                            
                                if (GlobalFunctions.FormIsExist(1046))
                                {
                                    GlobalValues.isStockOldLogion = false;
                                    (GlobalFunctions.getFormByFormKey(1046) as VelnoVik.FormTradeStockOld).SendInfoToFrom(infoReturn);
                                }
                            }else
                            {
                                if (GlobalFunctions.FormIsExist(1022))
                                    (GlobalFunctions.getFormByFormKey(1022) as VelnoVik.FormTradeStockHKOld).SendInfoToFrom(infoReturn);
                            }
                        }                    
                    }
                    else if (obj.clientNo != VelnoVik.FormTradeStockCN.userType && obj.clientNo == VelnoVik.FormTradeStockHK.userType && !GlobalValues.isTradeFormLogin)
                    {                    
                        // HK client without isTradeFormLogin: the new interface sends to 1016, the
                        // old one runs the same flag chain and falls back to 1024.
                        if (GlobalValues.useNewTradeFlag)
                        {  
                            if (GlobalFunctions.FormIsExist(1016))
                            {
                                (GlobalFunctions.getFormByFormKey(1016) as VelnoVik.FormTradeStockAM).SendInfoToFrom(infoReturn);
                            }
                        }
                        else
                        {
                            if (GlobalValues.isQuickLogin || GlobalValues.isClickLogion || GlobalValues.isStockNewLogion)//点击期货和闪电手登录成功
                            {
                                if(GlobalValues.isStockNewLogion && GlobalFunctions.FormIsExist(1044))  //股票新版拖拽下单
                                {
                                    GlobalValues.isStockNewLogion = false;
                                    (GlobalFunctions.getFormByFormKey(1044) as VelnoVik.FormTradeStockNew).SendInfoToFrom(infoReturn);
                                }

                                if (GlobalValues.isQuickLogin)//闪电手
                                {
                                    if (GlobalFunctions.FormIsExist(1039))
                                    {
                                        GlobalValues.isQuickLogin = false;
                                        (GlobalFunctions.getFormByFormKey(1039) as VelnoVik.FormLightningHandOrder).SendInfoToFrom(infoReturn);
                                    }
                                }
                                else//期货拖拽下单
                                {
                                    if (GlobalFunctions.FormIsExist(1009))
                                    {
                                        GlobalValues.isClickLogion = false;
                                        (GlobalFunctions.getFormByFormKey(1009) as VelnoVik.FormDragOrder).SendInfoToFrom(infoReturn);
                                    }
                                }
                            }else if(GlobalValues.isStockOldLogion){//股票拖单    
                                if (GlobalFunctions.FormIsExist(1046))
                                {
                                    GlobalValues.isStockOldLogion = false;
                                    (GlobalFunctions.getFormByFormKey(1046) as VelnoVik.FormTradeStockOld).SendInfoToFrom(infoReturn);
                                }
                            }else
                            {
                                if (GlobalFunctions.FormIsExist(1024))
                                    (GlobalFunctions.getFormByFormKey(1024) as VelnoVik.FormTradeStockAMOld).SendInfoToFrom(infoReturn);
                            }
                        }                     
                    }
                }
                //获取合同签署情况成功
                else if (obj.code == CommandCode.GoodsApply)
                {
                    // The reply reaches form 1038 only if it is open; InfoType 1161 is set only in
                    // that case.
                    if (GlobalFunctions.FormIsExist(1038))
                    {
                        infoReturn.InfoType = 1161;
                        infoReturn.Info = obj;
                        (GlobalFunctions.getFormByFormKey(1038) as VelnoVik.FormDepositGoods).SendInfoToFrom(infoReturn);
                    }
                }
                //获取签约情况
                else if (obj.code == CommandCode.MoneyApply)
                {
                    if (GlobalFunctions.FormIsExist(1037))
                    {
                        // Same pattern for form 1037 with InfoType 1100; with the form closed the
                        // reply is dropped.
                        infoReturn.InfoType = 1100;
                        infoReturn.Info = obj;
                        (GlobalFunctions.getFormByFormKey(1037) as VelnoVik.FormAccessMoney).SendInfoToFrom(infoReturn);
                    }
                }
                //密码验证码
                else if (obj.code == CommandCode.ReqVerifyCode || obj.code == CommandCode.SafeVerify)//要求输入验证码或验证问答
                {
                    // Verification requests go through main to form key 4001 with InfoType 1244,
                    // whichever trade window is open.
                    infoReturn.InfoType = 1244;
                    infoReturn.Info = obj;
                    main.SendInfoToFrom(4001, infoReturn);
                }
                else if (obj.code == CommandCode.SetVerifyQA)//设置验证问答完成
                {
                    infoReturn.InfoType = 1082;
                    infoReturn.Info = obj;
                    // The same InfoData instance is sent to both 1012 and 4001.
                    main.SendInfoToFrom(1012, infoReturn);
                    main.SendInfoToFrom(4001, infoReturn);
                }
                else if (obj.code == CommandCode.ClientAssociation)//做一个关联客户处理
                {
                    // Client association replies are handled entirely by the base class.
                    base.DoCommandCode_ClientAssociation(obj);
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

    }
}
