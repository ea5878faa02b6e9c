/*
 * Manages the client link to the trading front server and reacts to its connect and disconnect
 * events. Connect turns on automatic reconnection and then hands off to the base class. The
 * ServerConnected and ServerDisconnected overrides each pass their work to a new task, so sleeps
 * and UI calls run off the reporting thread. On connect, the handler either tells any open login
 * form that the link is up or, if a user is already logged in, queues futures and Hong Kong stock
 * login requests in GlobalValues. On disconnect, it clears trade state on the UI thread, marks the
 * accounts disconnected and adds this object to a shared reconnect list.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;
using BaseLib.Menu;
using BaseLib.TelnoRio.Communication;
using VelnoVik;
using FenneLio;

namespace IxviVel
{
    public partial class FrontServerObj : BaseLib.TelnoRio.Communication.ClientConnectionBase
    {
        //属性变化触发事件
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name, but only when at least one handler is
        /// subscribed.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The owning form: it supplies the login forms, the UI thread for Invoke and the strategy
        /// trigger used on disconnect.
        /// </summary>
        public FormMain main;
        public event Action<TradeType> OnOrderRefreshCallBack;

        /// <summary>
        /// 队列线程是否正在执行数据处理
        /// </summary>
        public bool queueOnDoingFlag = false;

        /// <summary>
        /// 数据队列
        /// </summary>
        public ConcurrentQueue<NetInfo> receiveDataQueue = new ConcurrentQueue<NetInfo>();

        /// <summary>
        /// 接收服务器回传的期货板块行情信息
        /// </summary>
        private System.Collections.Generic.List<PlateCommodityInfo> plateDataListFutures = new List<PlateCommodityInfo>();
        /// <summary>
        /// 接收服务器回传的股票板块行情信息
        /// </summary>
        private System.Collections.Generic.List<PlateCommodityInfo> plateDataListStock = new List<PlateCommodityInfo>();

        /// <summary>
        /// The A-share front, made without an address, gets its replies from the UFX wrapper, not
        /// from a socket: the wrapper's event is joined once, to the latest such front.
        /// </summary>
        private static FrontServerObj stockCNFront;

        static FrontServerObj()
        {
            // The static constructor runs once, so this handler is attached only once. Replies
            // that arrive before any address-less front exists are dropped by the null-conditional
            // call.
            StockCNLib.StockCNWrapper.OnMessageReturn += info => stockCNFront?.do_ReceiveData(info);
        }

        public FrontServerObj(string ip, int port, FormMain formMain, Boolean isCompress = false, Boolean isWriteLog = true, string logfilename = "")
            : base(ip, port.ToString(), ServerType.FrontServer, false, false)
        {
            try
            {
                main = formMain;
                // A later address-less instance replaces an earlier one as the target of wrapper
                // replies.
                if (ip == null)
                {
                    stockCNFront = this;
                }
				
				// The receive task starts at construction, before Connect, and is never awaited.
				// Anything it throws stays in the task and never reaches the catch below.
				Task dotask = new Task(() => 
                {
                    this.taskDoReceiveData();
                });
				dotask.Start();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 重写连接
        /// </summary>
        public override void Connect()
        {
            try
            {
                GlobalFunctions.logOperation(">>>开始连接前置服务器：ip=" + serverIp + ";port=" + serverPort);
                // Both reconnect settings are set before base.Connect runs, so they are in place
                // for the connection it opens.
                this.reconnectFlag = true;
                this.reconnectStepTime = 10000;
                
                base.Connect();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
		
		public void doServerConnectedTask()
        {
            try
            {
                // Marks the trade link as up and writes "ip:port" under ServerSet/FrontServer in
                // the system settings.
                GlobalValues.TradeServerConnectFlag = true;
                GlobalValues.TradeServerDicNetFlag = false;
                GlobalFunctions.logOperation(">>>前置服务器连接成功：ip=" + this.serverIp + ";port=" + this.serverPort);
                GlobalValues.currFrontServer = serverIp + ":" + serverPort;
                GlobalFunctions.updateDictionaryValue("ServerSet", "FrontServer", GlobalValues.currFrontServer, GlobalValues.SelfSystemSetConfig, true);
                // Not yet logged in: this is the login-window case, and each login form that is
                // open gets the same ConnectOk notice.
                if (!GlobalValues.hasLogin)
                {
                    Thread.Sleep(100);
                    InfoData info = new InfoData();
                    info.InfoType = InfoType.ConnectOk;
                    info.Info = "";
                    if (main.login != null)
                    {
                        main.login.SendInfoToFrom(info);
                    }
                    if (main.loginDirect != null)
                    {
                        main.loginDirect.SendInfoToFrom(info);
                    }
                }
                else
                {
                    // A relogin after a reconnect runs only when no direct-login form exists. If
                    // one exists, nothing is sent from here.
                    if (main.loginDirect == null)
                    {
                        Thread.Sleep(1000);
                        GlobalValues.isReconnectedFrontServer = true;
                        // The relogin list and both counters restart at zero on each reconnect.
                        // needReloginUserCount then gains one per account held, so if both the
                        // futures and the HK user are set, it ends at 2.
                        GlobalValues.reloginNetInfoList.Clear();
                        GlobalValues.needReloginUserCount = 0;
                        GlobalValues.hasReloginUserCount = 0;
                        if (!string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                        {
                            GlobalValues.needReloginUserCount++;

                            NetInfo info = new NetInfo();
                            // The request carries the connection key in errorMsg, the serialized
                            // LoginInfo in infoT and the user type in clientNo. IsReConnectLogin
                            // flags the account as logging in again.
                            info.code = CommandCode.LOGIN;
                            info.todayCanUse = "C";
                            info.errorMsg = AccountManager.ConnectionKey;
                            LoginInfo trade = new LoginInfo();
                            trade.userId = GlobalValues.CurrentUserFutures;
                            trade.userPwd = GlobalValues.CurrentUserPwdFutures;
                            trade.userType = VelnoVik.FormTradeFutures.userType;
                            info.infoT = trade.MyToString();
                            info.clientNo = trade.userType;
                            GlobalValues.reloginNetInfoList.Add(info);
                            AccountManager.Futures.IsReConnectLogin = true;
                        }
						//港股
                        if (!string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                        {
                            // Builds the same request for the Hong Kong stock account, but with
                            // LOGINHK as the command.
                            GlobalValues.needReloginUserCount++;
                            NetInfo info = new NetInfo();
                            info.code = CommandCode.LOGINHK;
                            info.todayCanUse = "C";
                            info.errorMsg = AccountManager.ConnectionKey;
                            LoginInfo trade = new LoginInfo();
                            trade.userId = GlobalValues.CurrentUserStockHK;
                            trade.userPwd = GlobalValues.CurrentUserPwdStockHK;
                            trade.userType = VelnoVik.FormTradeStockHK.userType;
                            info.infoT = trade.MyToString();
                            info.clientNo = trade.userType;
                            GlobalValues.reloginNetInfoList.Add(info);
                            AccountManager.StockHK.IsReConnectLogin = true;
                        }

                        reloginUser();
                        // Runs after the relogin list has been filled, so the menu-side reconnect
                        // login sees the new counts.
                        ZDLoginMenu.DoReConnectLogin();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public override void ServerConnected()
        {
            try
            {
                // The base class handles the connection first; then reconnection is re-armed for a
                // later drop.
                base.ServerConnected();
                
                this.reconnectFlag = true;
				
				// The handler sleeps for up to a second, so it runs on its own task rather than on
				// the thread that reported the connection.
				Task dotask = new Task(() => 
                {
					doServerConnectedTask();
                });
				dotask.Start();
                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 重新登录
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
		
		public void doServerDisconnectedTask()
        {
            try
            {
				// These two flags are cleared even when the rest of the handler is skipped.
				isOnReconnecting = false;
                GlobalValues.TradeServerConnectFlag = false;

                // When IsFreshFuYingFlag is false the handler stops here, with no cleanup, no
                // state change, no reconnect and no notice.
                if (!GlobalValues.IsFreshFuYingFlag)
                {
                    return;
                }
                // A direct-login session is treated as logged out. Because hasLogin is now false,
                // the reconnect branch below cannot run for it.
                if (main.loginDirect != null)
                {
                    GlobalValues.hasLogin = false;
                }

                    //仅从交易前置连接断开，行情不受影响
                    main.Invoke(new Action(() =>
                    {
                        // Control.Invoke blocks this task until this UI-thread cleanup finishes,
                        // so account states change only after the forms are cleared.
                        if (File.Exists(GlobalValues.LoginedUserFile))
                        {
                            File.Delete(GlobalValues.LoginedUserFile);
                        }

                        clearTradeData();
                        // Logged-in entries are stored as "type,user", with 1 for futures and 0
                        // for Hong Kong stock. Only the current users' entries are removed.
                        if (GlobalValues.loginedUserList.Contains("1," + GlobalValues.CurrentUserFutures))
                        {
                            GlobalValues.loginedUserList.Remove("1," + GlobalValues.CurrentUserFutures);
                        }

                        if (GlobalValues.loginedUserList.Contains("0," + GlobalValues.CurrentUserStockHK))
                        {
                            GlobalValues.loginedUserList.Remove("0," + GlobalValues.CurrentUserStockHK);
                        }
                        
                        //主动挂单强制撤单，适应期权做市商
                        if (GlobalFunctions.FormIsExist(1009))
                        {
                            // Only drag-order forms that have a stock set drop their resting-order
                            // data.
                            foreach (FormInterface frm in GlobalValues.NeedMarketFormList.Values)
                            {
                                if (frm is FormDragOrder && (frm as FormDragOrder).stock != null)
                                {
                                    (frm as FormDragOrder).clearGuaDanData();
                                }
                            }
                        }
                        //分时图里的挂单线，委托会被清空，也需要清空，为重连时刷新准备              
                        if (GlobalFunctions.FormIsExist(2005))
                        {
                            // Minute-chart forms lose their order lines so that they can be
                            // redrawn after a reconnect.
                            foreach (FormInterface frm in GlobalValues.NeedMarketFormList.Values)
                            {
                                if (frm is FormPicMinute)
                                {
                                    (frm as FormPicMinute).clearOrders();
                                }
                            }
                        }
                    }));

                // The futures and HK accounts are always marked disconnected; FuturesCN is marked
                // only when InnerTradeFlag is set.
                AccountManager.Futures.LoginState = AccountState.Disconnection;
                if (GlobalValues.InnerTradeFlag)
                {
                    AccountManager.FuturesCN.LoginState = AccountState.Disconnection;
                }
                AccountManager.StockHK.LoginState = AccountState.Disconnection;
                if (!GlobalValues.TradeServerConnectFlag
                    && main.loginDirect == null)
                {
                    // "Trade" goes into ServerDisconnectedFlag at most once, whether the list is
                    // empty or already holds other entries.
                    if (GlobalValues.ServerDisconnectedFlag.Count == 0)
                    {
                        GlobalValues.ServerDisconnectedFlag.Add("Trade");
                    }
                    else
                    {
                        if (!GlobalValues.ServerDisconnectedFlag.Contains("Trade"))
                        {
                            GlobalValues.ServerDisconnectedFlag.Add("Trade");
                        }
                    }
                }
				if (reconnectFlag && GlobalValues.hasLogin)
				{
					// Once reconnectedNumber reaches 10, needReconnectFlag is cleared and this
					// object is not queued. Below 10, it is queued with the current time as its
					// reconnect start.
					if(reconnectedNumber >= 10)
					{
						GlobalFunctions.logOperation(">>>前置服务器重连超过10次，不再自动重连：ip=" + this.serverIp + ";port=" + this.serverPort);
						needReconnectFlag = false;
					}
					else
					{
						GlobalFunctions.logOperation(">>>前置服务器需要重连：ip=" + this.serverIp + ";port=" + this.serverPort);
						// Locking the shared list keeps this addition from overlapping with other
						// threads that use the same list.
						lock (GlobalValues.needReconnectServerObjList)
						{
							needReconnectFlag = true;
							reconnectBeginDateTime = System.DateTime.Now;
							GlobalValues.needReconnectServerObjList.Add(this);
						}
					}
				}

                InfoData info = new InfoData();
                info.InfoType = InfoType.ConnectFail;
                info.Info = "";

                // Only one login form gets ConnectFail, and the plain login form takes precedence.
                // If neither is open, the relogin count resets and the futures out trigger is
                // stopped.
                if (main.login != null)
                {
                    main.login.SendInfoToFrom(info);
                }
                else if (main.loginDirect != null)
                {
                    main.loginDirect.SendInfoToFrom(info);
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

        public override void ServerDisconnected()
        {
            try
            {
                GlobalFunctions.logOperation(">>>前置服务器连接断开：ip=" + this.serverIp + ";port=" + this.serverPort);
                
				// The cleanup waits on the UI thread through Invoke, so it runs on its own task
				// rather than on the thread that reported the drop.
				Task dotask = new Task(() => 
                {
					doServerDisconnectedTask();
                });
				dotask.Start();
				
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

    }
}
