/*
 * Client connection to the front trade server. The constructor replaces every shared GlobalValues
 * binding list with an empty one and creates a FrontServerLogic that points back at this object.
 * Connect sets the protocol version, packet size and reconnect settings before the base class
 * opens the socket. After a connection, ServerConnected either tells the login window the link is
 * up or, if a user was already logged in, queues one login request per stored account and hands
 * them to reloginUser. ServerDisconnected clears trade data on the UI thread and registers this
 * object in the shared reconnect list under a lock.
 */
using BaseLib.YunXingLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Media;
using CommonClassLib;

using BaseLib;
using BaseLib.Bean;
using BaseLib.bean;
using BaseLib.db;

using System.Net.NetworkInformation;

using VelnoVik;
using VelnoVik.search;
using VelnoVik.futuresCN;
using VelnoVik.stockHK;
using VelnoVik.stockAM;
using VelnoVik.plate;

namespace IxviVel
{
    /// <summary>
    /// Every connection event below first runs its own work and then calls or overrides the
    /// ClientConnectionBase member; the constructor passes 11 as the last base argument unchanged.
    /// </summary>
    public class FrontServerObj:ClientConnectionBase
    {

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given property name only when at least one handler is
        /// attached, so a call with no subscribers does nothing.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            // 如果注册了事件处理程序 则发送事件
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        //封装引用
        public FormMain main= null;
        //实例化逻辑操作类
        public FrontServerLogic logic = null;
        /// <summary>
        /// Public list of strategy order logic objects; the class creates it empty and does not
        /// read or change it here.
        /// </summary>
        public List<StrategyWeiTuoLogic> strategyWeituoLogicList = new List<StrategyWeiTuoLogic>();


        private List<PlateCommodityInfo> plateDataListFutures = new List<PlateCommodityInfo>();
        private List<PlateCommodityInfo> plateDataListStock = new List<PlateCommodityInfo>();

        /// <summary>
        /// Public flag initialised to false; nothing in this class reads or sets it afterwards.
        /// </summary>
        public bool hasStartTriggerFlag = false;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        /// <param name="formMain"></param>
        /// <param name="isCompress"></param>
        /// <param name="isWriteLog"></param>
        public FrontServerObj(string ip, int port, FormMain formMain, bool isCompress = false, bool isWriteLog = true)
            : base(ip, port, isCompress, isWriteLog, 11)
        {
            // Each new instance swaps in fresh empty lists, so any rows held by an earlier
            // instance's lists are no longer reachable through GlobalValues. If an exception is
            // thrown part-way, it is only logged, and logic can be left null.
            try
            {
                //从主窗体传入主窗体对象引用
                this.main = formMain;

                //以下都是都是由服务器Push过来的数据，所以实例化在客户端初始化的时候完成
                GlobalValues.WeiTuoDataList = new BindingList<WeiTuoInfo>();
                // Each market (futures CN, stock HK, CN and AM) gets its own order list next to
                // the general and strategy lists.
                GlobalValues.WeiTuoDataListStrategy = new BindingList<WeiTuoInfo>();
                GlobalValues.WeiTuoDataList_chaodan = new BindingList<WeiTuoInfo>();
                GlobalValues.WeiTuoDataListFuturesCN = new BindingList<WeiTuoInfo>();
                GlobalValues.WeiTuoDataListStockHK = new BindingList<WeiTuoInfo>();
                GlobalValues.WeiTuoDataListStockCN = new BindingList<WeiTuoInfo>();
                GlobalValues.WeiTuoDataListStockAM = new BindingList<WeiTuoInfo>();

                // Pending-order lists, one general list plus one per market.
                GlobalValues.GuaDanDataList = new BindingList<GuaDanInfo>();
                GlobalValues.GuaDanDataListFuturesCN = new BindingList<GuaDanInfo>();
                GlobalValues.GuaDanDataListStockHK = new BindingList<GuaDanInfo>();
                GlobalValues.GuaDanDataListStockCN = new BindingList<GuaDanInfo>();
                GlobalValues.GuaDanDataListStockAM = new BindingList<GuaDanInfo>();

                // Fill lists; TiaoqiDetailDataList uses the same detail type as the fill details.
                GlobalValues.ChengJiaoDetailDataList = new BindingList<ChengJiaoDetailInfo>();
                GlobalValues.ChengJiaoDataList = new BindingList<ChengJiaoInfo>();
                GlobalValues.TiaoqiDetailDataList = new BindingList<ChengJiaoDetailInfo>();//写到一起
                GlobalValues.ChengJiaoDetailDataListFuturesCN = new BindingList<ChengJiaoDetailInfo>();
                GlobalValues.ChengJiaoDataListFuturesCN = new BindingList<ChengJiaoInfo>();
                GlobalValues.ChengJiaoDetailDataListStockHK = new BindingList<ChengJiaoDetailInfo>();
                GlobalValues.ChengJiaoDetailDataListStockCN = new BindingList<ChengJiaoDetailInfo>();
                GlobalValues.ChengJiaoDetailDataListStockAM = new BindingList<ChengJiaoDetailInfo>();

                // Holdings lists; the general ones use separate detail and summary types, and
                // ChiCangDataCNList uses the inner hold type.
                GlobalValues.ChiCangDetailDataList = new BindingList<ChiCangDetailInfo>();
                GlobalValues.ChiCangDataList = new BindingList<ChiCangInfo>();
                GlobalValues.ChiCangDataCNList = new BindingList<HoldInfoInner>();

                // The HK, CN and AM holding detail lists all share the HoldInfoDispStockHK row
                // type.
                GlobalValues.ChiCangDetailDataListStockHK = new BindingList<HoldInfoDispStockHK>();
                GlobalValues.ChiCangDetailDataListStockCN = new BindingList<HoldInfoDispStockHK>();
                GlobalValues.ChiCangDetailDataListStockAM = new BindingList<HoldInfoDispStockHK>();

                // Fund lists; futures CN has both a display list and an inner AccountInfoInner
                // list.
                GlobalValues.ZiJinDataList = new BindingList<ZiJinInfo>();
                GlobalValues.ZiJinDataListFuturesCN = new BindingList<ZiJinInfo>();
                GlobalValues.ZiJinDataListFuturesCNInner = new BindingList<AccountInfoInner>();
                GlobalValues.ZiJinDataListStockHK = new BindingList<ZiJinInfo>();
                GlobalValues.ZiJinDataListStockCN = new BindingList<ZiJinInfo>();
                GlobalValues.ZiJinDataListStockAM = new BindingList<ZiJinInfo>();

                // Profit/loss settings and condition orders are also held in global lists bound to
                // the UI.
                GlobalValues.yingsunsetDataList = new BindingList<YingSunSetInfo>();
                GlobalValues.conditionDataList = new BindingList<ConditionOrderInfo>();

                // Money application lists exist only for the general case and stock HK.
                GlobalValues.moneyApplyDataList = new BindingList<MoneyApplyDisplayInfo>();
                GlobalValues.moneyApplyDataListStockHK = new BindingList<MoneyApplyDisplayInfo>();

                //新建逻辑操作类对象
                logic = new FrontServerLogic(this.main);
                //封装自己到逻辑操作类中
                logic.server = this;

            }
            catch (Exception ex)
            {
                //输出异常日志
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 连接服务器
        /// </summary>
        public override void Connect()
        {
            // Version, size and reconnect settings are assigned before base.Connect, so they are
            // already in place when the base connection starts; exceptions are logged and
            // swallowed.
            try
            {
                //写操作日志
                GlobalFunctions.logOperation(">>>开始连接前置服务器：ip=" + this.serverIp + ";port=" + this.serverPort);

                //设置版本
                this.setVersion(100);

                //设置接收包大小
                this.setSize(1024 * 1024 * 10);

                //设置可重连
                this.reconnectFlag = true;

                //设置重连时间
                this.reconnectStepTime = 1000;

                //调用父类方法
                base.Connect();

            }
            catch (Exception ex)
            {
                //输出异常日志
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 连接成功时响应
        /// </summary>
        public override void ServerConnected()
        {
            // Title and menu are refreshed first; then either the first-login path or the
            // reconnect path runs, chosen by GlobalValues.hasLogin.
            try
            {
                //调用父类方法
                base.ServerConnected();

                //修改窗体的标题栏显示
                this.main.updateTitle();

                //修改菜单的显示
                this.main.updateTradeServerMenu();

                //写操作日志
                GlobalFunctions.logOperation(">>>前置服务器连接成功：ip=" + this.serverIp + ";port=" + this.serverPort);

                //------用于处理：经常出现客户端发送订阅堵塞，2份协议检测一下 2014-01-09
                //请求版本号
                if (this.client.versionNo >= 200)//210新版服务端
                {
                    // The version request is sent only when versionNo is 200 or more. infoT
                    // carries the client version as text (e.g. 210 becomes "210"), and the log
                    // line records socket handle, current max send number and payload for success
                    // or failure.
                    NetInfo data = new NetInfo();
                    data.code = CommandCode.GETVERSIONCOMU;
                    data.infoT = this.client.versionNo.ToString();//将客户端的版本号带到服务端
                    if (base.sendData(data.MyToString()))
                    {
                        GlobalFunctions.logSended("发送给前置服务器数据成功：socketId=" + ((int)this.client.getSocketHandle()).ToString() + ";sendNum=" + this.client.selfRequestInfo.getCurrentMaxSendNumber() + ";" + data.MyToString());
                    }
                    else
                    {
                        GlobalFunctions.logSended("发送给前置服务器数据失败：socketId=" + ((int)this.client.getSocketHandle()).ToString() + ";sendNum=" + this.client.selfRequestInfo.getCurrentMaxSendNumber() + ";" + data.MyToString());
                    }
                }

                //处理用户已经登录成功，断线自动重连服务器补发登录，重新登录成功后要重新订阅、重新查询成交（持仓、账户不处理）、重新请求账单信息等
                if (!GlobalValues.hasLogin)
                {
                    //发送登录成功的标志，并传给登录窗口处理
                    //延时0.1秒钟
                    Thread.Sleep(100);
                    InfoData info = new InfoData();
                    info.InfoType = InfoType.ConnectOk;
                    info.Info = "";
                    //发送给登录窗体处理
                    this.main.login.SendInfoToFrom(info);
                }
                else
                {
                    // Reconnect path: the flag marks a relogin in progress, and the queue and both
                    // counters are reset, so requests from an earlier reconnect are never resent.
                    GlobalValues.isReconnectedFrontServer = true;

                    GlobalValues.reloginNetInfoList.Clear();
                    GlobalValues.needReloginUserCount = 0;
                    GlobalValues.hasReloginUserCount = 0;

                    // Each account with a non-empty stored user name adds one login request and
                    // raises needReloginUserCount. For example, futures and HK users logged in
                    // give two queued requests at indexes 0 and 1. todayCanUse is set to "C" on
                    // each.
                    if (!String.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                    {
                        GlobalValues.needReloginUserCount++;
                        NetInfo info = new NetInfo();
                        info.code = CommandCode.LOGIN;
                        info.todayCanUse = "C";
                        LoginInfo loginInfo = new LoginInfo();
                        loginInfo.userId = GlobalValues.CurrentUserFutures;
                        loginInfo.userPwd = GlobalValues.CurrentUserPwdFutures;
                        loginInfo.userType = FormTradeFutures.userType;
                        info.infoT = loginInfo.MyToString();
                        // clientNo repeats the userType that is also packed into infoT.
                        info.clientNo = loginInfo.userType;
                        GlobalValues.reloginNetInfoList.Add(info);
                    }

                    if (!String.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                    {
                        GlobalValues.needReloginUserCount++;
                        NetInfo info = new NetInfo();
                        info.code = CommandCode.LOGINHK;
                        info.todayCanUse = "C";
                        LoginInfo loginInfo = new LoginInfo();
                        loginInfo.userId = GlobalValues.CurrentUserStockHK;
                        loginInfo.userPwd = GlobalValues.CurrentUserPwdStockHK;
                        loginInfo.userType = FormTradeStockHK.userType;
                        info.infoT = loginInfo.MyToString();
                        info.clientNo = loginInfo.userType;
                        GlobalValues.reloginNetInfoList.Add(info);
                    }
                    // The CN and AM requests use the same LOGINHK code as the HK one; only user
                    // id, password and userType differ.
                    if (!String.IsNullOrEmpty(GlobalValues.CurrentUserStockCN))
                    {
                        GlobalValues.needReloginUserCount++;
                        NetInfo info = new NetInfo();
                        info.code = CommandCode.LOGINHK;
                        info.todayCanUse = "C";
                        LoginInfo loginInfo = new LoginInfo();
                        loginInfo.userId = GlobalValues.CurrentUserStockCN;
                        loginInfo.userPwd = GlobalValues.CurrentUserPwdStockCN;
                        loginInfo.userType = FormTradeStockCN.userType;
                        info.infoT = loginInfo.MyToString();
                        info.clientNo = loginInfo.userType;
                        GlobalValues.reloginNetInfoList.Add(info);
                    }

                    if (!String.IsNullOrEmpty(GlobalValues.CurrentUserStockAM))
                    {
                        GlobalValues.needReloginUserCount++;
                        NetInfo info = new NetInfo();
                        info.code = CommandCode.LOGINHK;
                        info.todayCanUse = "C";
                        LoginInfo loginInfo = new LoginInfo();
                        loginInfo.userId = GlobalValues.CurrentUserStockAM;
                        loginInfo.userPwd = GlobalValues.CurrentUserPwdStockAM;
                        loginInfo.userType = FormTradeStockAM.userType;
                        info.infoT = loginInfo.MyToString();
                        info.clientNo = loginInfo.userType;
                        GlobalValues.reloginNetInfoList.Add(info);
                    }
                    // Starts the relogin sequence with the first queued request.
                    this.reloginUser();
                }

            }
            catch (Exception ex)
            {
                //输出异常日志
                GlobalFunctions.logException(ex);

            }
        }

        /// <summary>
        /// Each call sends at most one queued login request, the one at index hasReloginUserCount.
        /// Once that index reaches the needed count, it finishes the reconnect state and refreshes
        /// the query forms.
        /// </summary>
        public void reloginUser()
        {
            try
            {
                // Both tests are needed. With need=2 and has=0, entry 0 is sent. With has=2, or a
                // queue shorter than has+1, the else branch runs, so a short list cannot cause an
                // out-of-range index.
                if (GlobalValues.hasReloginUserCount < GlobalValues.needReloginUserCount && GlobalValues.reloginNetInfoList.Count > GlobalValues.hasReloginUserCount)
                {
                    // The request is sent through this object's sendData overload with both extra
                    // flags true.
                    this.sendData(GlobalValues.reloginNetInfoList[GlobalValues.hasReloginUserCount], true, true);
                }
                else
                {
                    // Clearing both flags ends the reconnect and loading state before the open
                    // query windows rebind their data.
                    GlobalValues.isReconnectedFrontServer = false;
                    GlobalValues.IsLoadingDataFlag = false;

                    //更新查询窗体的数据

                    if (GlobalFunctions.FormIsExist(1004))
                    {
                        //更新窗体界面
                        main.Invoke((MethodInvoker)delegate
                        {
                            (GlobalFunctions.getFormByFormKey(1004) as FormSearchOrder).bindData();
                        });
                    }

                    // Each query form (keys 1004 to 1008) is rebound only if it is open.
                    // main.Invoke runs bindData on the UI thread and waits for it to finish before
                    // the next check.
                    if (GlobalFunctions.FormIsExist(1005))
                    {
                        //更新窗体界面
                        main.Invoke((MethodInvoker)delegate
                        {
                            (GlobalFunctions.getFormByFormKey(1005) as FormSearchGuaDan).bindData();
                        });
                    }

                    if (GlobalFunctions.FormIsExist(1006))
                    {
                        //更新窗体界面
                        main.Invoke((MethodInvoker)delegate
                        {
                            (GlobalFunctions.getFormByFormKey(1006) as FormSearchFill).bindData();
                        });
                    }

                    if (GlobalFunctions.FormIsExist(1007))
                    {
                        //更新窗体界面
                        main.Invoke((MethodInvoker)delegate
                        {
                            (GlobalFunctions.getFormByFormKey(1007) as FormSearchHold).bindData();
                        });
                    }

                    if (GlobalFunctions.FormIsExist(1008))
                    {
                        //更新窗体界面
                        main.Invoke((MethodInvoker)delegate
                        {
                            (GlobalFunctions.getFormByFormKey(1008) as FormSearchAccount).bindData();
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                //输出异常日志
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 连接断开时响应
        /// </summary>
        public override void ServerDisconnected()
        {
            // On every disconnect the client is marked as not connected. Everything after that
            // depends on IsFreshFuYingFlag.
            try
            {
                //写操作日志
                GlobalFunctions.logOperation(">>>前置服务器连接断开：ip=" + this.serverIp + ";port=" + this.serverPort);

                //修改可连接状态
                this.client.isConnected = false;

                // When IsFreshFuYingFlag is false, the title, menu and trade data are left alone,
                // no reconnect is registered, and the login window is not notified.
                if (!GlobalValues.IsFreshFuYingFlag)
                {
                    return;
                }

                //更新界面
                this.main.updateTitle();

                //修改菜单的显示
                this.main.updateTradeServerMenu();

                //修改界面为字段不可用
                this.main.Invoke((MethodInvoker)delegate
                 {
                     // Trade data is cleared inside Invoke because the cleared lists feed UI
                     // controls; running on the UI thread keeps the controls and lists consistent.
                     this.clearTradeData();

                     // Only when form 1009 is open, each drag-order form in NeedMarketFormList
                     // that has a stock set clears its pending-order data; forms without a stock
                     // are skipped.
                     if (GlobalFunctions.FormIsExist(1009))
                     {
                         //清除拖拽下单窗口的挂单数据
                         foreach (FormInterface fr in GlobalValues.NeedMarketFormList.Values)
                         {
                             if (fr is FormDragOrder)
                             {
                                 FormDragOrder frOrder = (FormDragOrder)fr;
                                 if (frOrder.stock != null)
                                 {
                                     (fr as FormDragOrder).clearGuaDanData();
                                 }
                             }
                         }
                     }
                 });

                //将对象加入需要重连的集合中
                if (this.reconnectFlag && GlobalValues.hasLogin)
                {
                    // Registration happens only when reconnecting is enabled and a user has logged
                    // in; before login, a disconnect never reaches the reconnect list.
                    GlobalFunctions.logOperation(">>>需要重连：ip=" + this.serverIp + ";port=" + this.serverPort);

                    // The Monitor.Enter overload with a ref flag lets finally call Exit only if
                    // the lock was actually taken. needReconnectFlag and the list entry are set
                    // together under the same lock that guards the shared list.
                    bool lockFlag = false;
                    try
                    {
                        //集合要加锁
                        Monitor.Enter(GlobalValues.needReconnectServerObjList, ref lockFlag);
                        this.needReconnectFlag = true;
                        GlobalValues.needReconnectServerObjList.Add(this);
                    }
                    finally
                    {
                        if (lockFlag)
                        {
                            Monitor.Exit(GlobalValues.needReconnectServerObjList);
                        }
                    }
                }

                //用户登录窗口显示与否
                if (this.main.login != null)
                {
                    // With a login window present it receives ConnectFail. Otherwise
                    // hasReloginUserCount returns to 0, so a later relogin starts from the first
                    // queued request.
                    InfoData info = new InfoData();
                    info.InfoType = InfoType.ConnectFail;
                    info.Info = "";
                    //发送给登录窗体处理
                    this.main.login.SendInfoToFrom(info);
                }
                else
                {
                    GlobalValues.hasReloginUserCount = 0;
                }

            }
            catch (Exception ex)
            {
                //输出异常日志
                GlobalFunctions.logException(ex);

            }
        }


    }
}
