/*
 * Runs the client side of the strategy server connection. It logs in, downloads each user's
 * strategies and their legs, and keeps strategy orders and their detail orders in the shared
 * GlobalValues lists. It also sends requests to add and delete strategies and to place, cancel,
 * modify and fill-leg orders. The LOGIN reply opens the gate in sendData and starts a chain of
 * requests, each reply setting off the next: strategy list, then strategy detail list, then order
 * search, then order sequence list. doOneReceivedData handles market pushes and the login reply on
 * the socket thread and marshals every other reply onto the FormMain UI thread. Server trigger
 * notifications and front-server order events can arrive in either order, so they meet in a
 * per-strategy trigger queue and in the actionOrderDic lists before they are logged.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Xml.Linq;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using CommonFunction;
using HPSocketCS;
using ValneNia;
using VelnoVik;
using VelnoVik.Strategy;
using WeifenLuo.WinFormsUI.Docking;

namespace IxviVel {
    /// <summary>
    /// Each instance holds its own reconnect state, login gate and trigger meeting state. The
    /// strategy and order lists it fills are the shared GlobalValues and StrategyGlobalValues
    /// collections.
    /// </summary>
    public class StrategyServerObj : ClientConnectionMarketBase, IStrategyHandle {

        #region memger
        /// <summary>
        /// Set to true only by the LOGIN reply in doOneReceivedData. Until then sendData refuses
        /// every command except LOGIN. Nothing in this class sets it back to false.
        /// </summary>
        private bool CanRequestMarketFlag = false;
        private BlockingCollection<MarketInfo> LocMarketInfo;
        #endregion

        public bool RunReceive;
        public FormMain main { get; set; }
        private bool marketFreshFlag = true;
        private TimeSpan marketStopTime = new TimeSpan(new DateTime(1900, 1, 1).Ticks);

        public AutoResetEvent autoEventStart = new AutoResetEvent(false);
        /// <summary>
        /// Strategy headers from GetStrategyList replies, keyed by 'userId~fCode', waiting for
        /// their legs. doReceiveStrategyDetailList takes an entry out once it has built that
        /// strategy's legs.
        /// </summary>
        private Dictionary<string, StrategyCombination> strategyListBuffer = new Dictionary<string, StrategyCombination>();
        /// <summary>
        /// Detail orders seen by the front-server events before a matching trigger was queued, with
        /// one list per action. StrategyTriggerInfoReceived removes an order from its list once its
        /// trigger has been logged.
        /// </summary>
        private Dictionary<StrategyTriggerAction, List<WeiTuoInfo>> actionOrderDic = new Dictionary<StrategyTriggerAction, List<WeiTuoInfo>>();
        /// <summary>
        /// Modify text per detail order, stored as 'oldPrice@newPrice', and read and removed when
        /// the Modify trigger is logged. Dictionary.Add rejects a key that is already present, so a
        /// second modify for the same order before the first is logged ends in the catch and is
        /// dropped.
        /// </summary>
        private Dictionary<WeiTuoInfo, string> modifyOrderDic = new Dictionary<WeiTuoInfo, string>();
        public BindingList<SettleMatch> ChengJiaoDetailDataList = new BindingList<SettleMatch>();
        public BindingList<SettleTHold> ChiCangDataList = new BindingList<SettleTHold>();
        private DateTime startTime = DateTime.Now;
        [DllImport("user32.dll")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);
        private struct LASTINPUTINFO {
            [MarshalAs(UnmanagedType.U4)]
            public int cbSize;
            [MarshalAs(UnmanagedType.U4)]
            public uint dwTime;
        }

        #region 构造函数
        /// <summary>
        /// The base connection is created as the QUOTE server type. The shared strategy data is
        /// cleared first. Then the self-defined strategy file is set to the server variant under
        /// SelfConfigPath and loaded. If an exception occurs it is logged and the object is left
        /// partly set up, for example without its event subscriptions.
        /// </summary>
        public StrategyServerObj(string ip, int port, FormMain formMain, bool isCompress = false, bool isWriteLog = false, string logfilename = "") :
            base(ip, port, isCompress, isWriteLog, CommunicationServerType.QUOTE, logfilename) {
            try {
                StrategyHandle.ClearStrategyData();
                main = formMain;
                LocMarketInfo = new BlockingCollection<MarketInfo>();
                RunReceive = true;

                GlobalValues.StrategySelfDefine_FileName = GlobalValues.SelfConfigPath + "\\List_CustomStrategy_SelfDefine_Server.cfg";
                GlobalFunctions.LoadStrategySelfDefine();

                // The handlers and StrategyTriggerInfoReceived index actionOrderDic directly by
                // action. Only these three actions have lists, so any other key would throw
                // KeyNotFoundException.
                actionOrderDic.Add(StrategyTriggerAction.DoOrder, new List<WeiTuoInfo>());
                actionOrderDic.Add(StrategyTriggerAction.Modify, new List<WeiTuoInfo>());
                actionOrderDic.Add(StrategyTriggerAction.Cancel, new List<WeiTuoInfo>());

                // Six subscriptions are made here. Three front-server order events feed the
                // trigger meeting, and three order-refresh callbacks rebuild the strategy detail
                // lists, each bound to whichever Frontserver_OrderListReceived overload fits its
                // delegate. Dispose removes the same six.
                main.frontserverLogic.OrderReceived += FrontserverLogic_OrderReceived;
                main.frontserverLogic.ModifyOrderReceived += FrontserverLogic_OrderModifyReceived;
                main.frontserverLogic.CancelOrderReceived += FrontserverLogic_CancelOrderReceived;
                main.strategyTriggerLogic.StrategyOrderDetailRefreshCallBack += Frontserver_OrderListReceived;
                main.frontServerObj.OnOrderRefreshCallBack += Frontserver_OrderListReceived;
                CommunicationServer_CITT.OnOrderRefreshCallBack += Frontserver_OrderListReceived;
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Handles a new detail order from the front-server logic on the UI thread. It finds the
        /// parent strategy order whose systemNo equals the order's strategyId and puts the order at
        /// the head of the parent's WeiTuoDataList. It then looks in the parent's trigger queue for
        /// a waiting DoOrder trigger. If one is found, this order completes it. Otherwise the order
        /// is kept in actionOrderDic[DoOrder].
        /// </summary>
        private void FrontserverLogic_OrderReceived(WeiTuoInfo obj) {
            try {
                // Invoke blocks the caller until the recursive call has run on the UI thread, so
                // the list edits below happen on that one thread.
                if (main.InvokeRequired) {
                    main.Invoke(new Action(() => {
                        FrontserverLogic_OrderReceived(obj);
                    }));
                    return;
                }
                var strategyOrder = GlobalValues.WeiTuoDataListStrategyAll.FirstOrDefault(x => x.systemNo == obj.strategyId);
                // A detail order whose strategyId names no known strategy order is ignored.
                if (strategyOrder == null) {
                    return;
                }
                // The parent's list is locked, as addOrderData does when it fills such a list.
                // Removing by systemNo before inserting at 0 means a repeated event moves the
                // order to the top instead of adding a duplicate. On the first arrival oldOrder is
                // null and Contains(null) is false, so nothing is removed.
                lock (strategyOrder.WeiTuoDataList) {
                    var oldOrder = strategyOrder.WeiTuoDataList.FirstOrDefault(x => x.systemNo == obj.systemNo);
                    if (strategyOrder.WeiTuoDataList.Contains(oldOrder)) {
                        strategyOrder.WeiTuoDataList.Remove(oldOrder);
                    }
                    obj.strategyWeituoInfo = strategyOrder;
                    strategyOrder.WeiTuoDataList.Insert(0, obj);
                }
                var queue = StrategyGlobalFunctions.GetStrategyOrderTriggerQueue(strategyOrder);
                // Without a trigger queue for this strategy order, nothing is matched and nothing
                // is kept.
                if (queue == null) {
                    return;
                }
                var action = StrategyTriggerAction.DoOrder;
                var stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(obj.code, obj.jiaoyisuo_code);
                // Exists matches on action, local order number and contract info, and the first
                // queued match is used.
                var triggerInfo = queue.FirstOrDefault(x => x.Exists(action, obj.localNo, stockInfo));
                if (triggerInfo == null) {//正常提交远程单
                    actionOrderDic[action].Add(obj);
                    return;
                }
                // This fills in the half that the server notification could not supply.
                // StrategyTriggerInfoReceived still returns early while TriggerCode is 0, which
                // leaves the entry in the queue.
                triggerInfo.StrategyOrder = strategyOrder;
                triggerInfo.OrderAction = action;
                triggerInfo.DetailOrderLocalNo = obj.localNo;
                triggerInfo.StockInfo = stockInfo;
                triggerInfo.DetailOrder = obj;
                StrategyTriggerInfoReceived(triggerInfo);
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Handles a modify response for a detail order, on the thread that raised the event. The
        /// parent is read from weituo.strategyWeituoInfo, so the order must already have been
        /// linked by FrontserverLogic_OrderReceived, addOrderData or the list rebuild. The meeting
        /// logic is the same as for new orders, with the Modify list.
        /// </summary>
        private void FrontserverLogic_OrderModifyReceived(WeiTuoInfo weituo, OrderResponseInfo responseInfo) {
            try {
                // Orders without a strategyId, or without a linked parent, are ignored.
                if (GlobalFunctions.isNull(weituo.strategyId)) {
                    return;
                }
                if (weituo.strategyWeituoInfo == null) {
                    return;
                }
                var queue = StrategyGlobalFunctions.GetStrategyOrderTriggerQueue(weituo.strategyWeituoInfo);
                if (queue == null) {
                    return;
                }
                modifyOrderDic.Add(weituo, weituo.tradePrice + "@" + responseInfo.orderPrice);
                var action = StrategyTriggerAction.Modify;
                var stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(weituo.code, weituo.jiaoyisuo_code);
                var triggerInfo = queue.FirstOrDefault(x => x.Exists(action, weituo.localNo, stockInfo));
                if (triggerInfo == null) {//正常提交远程单
                    actionOrderDic[action].Add(weituo);
                    return;
                }
                triggerInfo.OrderAction = action;
                triggerInfo.DetailOrderLocalNo = weituo.localNo;
                triggerInfo.StockInfo = stockInfo;
                triggerInfo.DetailOrder = weituo;
                StrategyTriggerInfoReceived(triggerInfo);
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Handles a cancel with the same meeting logic as FrontserverLogic_OrderReceived, on the
        /// UI thread. The parent's detail list is not changed. Orders without a strategyId are
        /// ignored.
        /// </summary>
        private void FrontserverLogic_CancelOrderReceived(WeiTuoInfo obj) {
            try {
                if (main.InvokeRequired) {
                    main.Invoke(new Action(() => {
                        FrontserverLogic_CancelOrderReceived(obj);
                    }));
                    return;
                }
                if (GlobalFunctions.isNull(obj.strategyId)) {
                    return;
                }
                var strategyOrder = GlobalValues.WeiTuoDataListStrategyAll.FirstOrDefault(x => x.systemNo == obj.strategyId);
                if (strategyOrder == null) {
                    return;
                }
                var queue = StrategyGlobalFunctions.GetStrategyOrderTriggerQueue(strategyOrder);
                if (queue == null) {
                    return;
                }
                var action = StrategyTriggerAction.Cancel;
                var stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(obj.code, obj.jiaoyisuo_code);
                var triggerInfo = queue.FirstOrDefault(x => x.Exists(action, obj.localNo, stockInfo));
                if (triggerInfo == null) {//正常提交远程单
                    actionOrderDic[action].Add(obj);
                    return;
                }
                triggerInfo.OrderAction = action;
                triggerInfo.DetailOrderLocalNo = obj.localNo;
                triggerInfo.StockInfo = stockInfo;
                triggerInfo.DetailOrder = obj;
                StrategyTriggerInfoReceived(triggerInfo);
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Rebuilds every strategy order's WeiTuoDataList from the detail orders in
        /// weituoDataDicOrderNo whose strategyId names a known strategy order. A strategy order
        /// with no matching detail orders keeps its current list untouched. While a manual data
        /// check is running, this also completes the detail half of that check.
        /// </summary>
        private void Frontserver_OrderListReceived() {
            try {
                if (main.InvokeRequired) {
                    main.Invoke(new Action(() => {
                        Frontserver_OrderListReceived();
                    }));
                    return;
                }
                // systemNo is mapped to its strategy order so each detail order's strategyId can
                // be checked and grouped in one pass.
                var systemNoArray = GlobalValues.WeiTuoDataListStrategyAll.ToDictionary(x => x.systemNo, y => y);
                var dic = GlobalValues.weituoDataDicOrderNo.Values.Where(x => x.strategyId != null && systemNoArray.ContainsKey(x.strategyId)).GroupBy(x => x.strategyId).ToDictionary(x => x.Key, y => y.ToList());

                foreach (var key in systemNoArray.Keys) {
                    if (dic.ContainsKey(key)) {
                        var strategy = systemNoArray[key];
                        // The list is cleared and refilled, not merged, so a detail order that is
                        // gone from weituoDataDicOrderNo also leaves its strategy's list. Each
                        // detail order is pointed back at its parent.
                        strategy.WeiTuoDataList.Clear();
                        foreach (var tmpOrder in dic[key]) {
                            tmpOrder.strategyWeituoInfo = strategy;
                            strategy.WeiTuoDataList.Add(tmpOrder);
                        }
                    }
                }
                // The check has two halves. This method clears IsStrategyOrderDetailDataChecking,
                // and do_ReceiveCheckOrderListData clears IsStrategyOrderDataChecking. Whichever
                // finishes second sees the other flag already false, resets the check state and
                // shows the completion message. The order sequences of every user with detail
                // orders are then requested again.
                if (main.strategyTriggerLogic.isOnDoingStrategyOrderDataCheck) {//检查数据
                    main.strategyTriggerLogic.IsStrategyOrderDetailDataChecking = false;
                    if (!main.strategyTriggerLogic.IsStrategyOrderDataChecking) {
                        main.strategyTriggerLogic.resetStrategyOrderDataCheckData();
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100703"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    }
                    GetOrderSequenceList();
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
                // The check state is also reset on failure, so the check is not left marked as
                // running.
                main.strategyTriggerLogic.resetStrategyOrderDataCheckData();
            }
        }
        /// <summary>
        /// Refreshes the lists for one trade account. It finds strategy users whose userId contains
        /// that trade type's latest login user, ignoring case, and who have at least one strategy
        /// order with detail orders. For example, login user 'ab1' matches userId 'X~AB1'. If no
        /// user matches, nothing happens. Otherwise all detail lists are rebuilt and the order
        /// sequence is requested for each matching user.
        /// </summary>
        private void Frontserver_OrderListReceived(TradeType tradeType) {
            try {
                var user = AccountManager.GetLoginInfo(tradeType).LatestLoginUser.ToUpper();
                var userList = GlobalValues.WeiTuoDataListStrategyAll.Where(x => x.userId.ToUpper().Contains(user.ToUpper()) && x.WeiTuoDataList.Count > 0).GroupBy(x => x.userId).Select(x => x.Key).ToList();
                if (userList.Count == 0) {
                    return;
                }
                Frontserver_OrderListReceived();
                foreach (var tmpUser in userList) {
                    GetOrderSequenceList(tmpUser);
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
                main.strategyTriggerLogic.resetStrategyOrderDataCheckData();
            }
        }
        #endregion


        #region ClientConnectionMarket 实现父类方法
        /// <summary>
        /// Turns on automatic reconnect with a step of 1 * 1000 ms before the base class connects.
        /// Dispose turns the flag off again.
        /// </summary>
        public override void Connect() {
            try {
                GlobalFunctions.logOperation("开始连接策略服务器：ip=" + this.serverIp + ";port=" + this.serverPort);
                this.reconnectFlag = true;
                this.reconnectStepTime = 1 * 1000;
                base.Connect();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Returns true unless the connection flag is false. If reading the flag throws, the
        /// exception is logged and the result is still true.
        /// </summary>
        public bool canTrade() {
            try {
                if (!this.connectedFlag) {
                    return false;
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
            return true;
        }
        /// <summary>
        /// Every request in this class is sent through here. A command is refused when the socket
        /// is not connected, or when it is not LOGIN and no LOGIN reply has opened the gate. A
        /// refused command may show a message on the UI thread, is stamped ERR_SERVER_0001 and is
        /// fed back through doOneReceivedData as if the server had rejected it. That way a caller
        /// waiting for a reply still gets one, for example AddStrategyCallBack through TradeError.
        /// </summary>
        public void sendData(NetInfo obj, bool needLogic = true, bool needNotice = true) {
            try {
                if (!canTrade() || (obj.code != CommandCode.LOGIN && !CanRequestMarketFlag)) {
                    if (needNotice) {
                        // Invoke is synchronous and MessageBox.Show is modal, so the sending
                        // thread waits until the message is closed.
                        main.Invoke(new Action(() => {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100696"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                        }));
                    }
                    // The stamped request is turned into a string and parsed again, the same route
                    // a real reply takes. If IsFreshFuYingFlag is false, that route drops it.
                    obj.errorCode = ErrorCode.ERR_SERVER_0001;
                    this.doOneReceivedData(obj.MyToString());
                    return;
                }
                // When the base send returns false, the failure is only logged and no error reply
                // is made up for it.
                if (base.sendData(obj)) {
                    GlobalFunctions.logSended("数据发送成功：" + obj.MyToString());
                } else {
                    GlobalFunctions.logSended("数据发送失败：" + obj.MyToString());
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);

            }
        }
        /// <summary>
        /// Login is sent as soon as the socket is up, because LOGIN is the only command sendData
        /// lets through before the login reply.
        /// </summary>
        public override void ServerConnected() {
            try {
                base.ServerConnected();
                GlobalFunctions.logOperation("策略服务器连接成功：ip=" + this.serverIp + ";port=" + this.serverPort);
                requestLogin();

            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Called on disconnect, including from OnError. The client's connected flag is cleared
        /// first. If IsFreshFuYingFlag is false, nothing else happens: no data is cleared and no
        /// reconnect is queued.
        /// </summary>
        public override void ServerDisconnected() {
            try {
                GlobalFunctions.logOperation("策略服务器连接断开：ip=" + this.serverIp + ";port=" + this.serverPort);
                this.client.isConnected = false;
                if (!GlobalValues.IsFreshFuYingFlag) {
                    return;
                }
                // Strategy data is cleared on the UI thread, and this thread waits for that before
                // it registers for reconnect.
                main.Invoke(new Action(() => {
                    StrategyHandle.ClearStrategyData();
                }));
                //需要重新登录
                if (this.reconnectFlag) {
                    GlobalFunctions.logOperation("策略云服务器需要重连：ip=" + this.serverIp + ";port=" + this.serverPort);
                    // The flag, the start time and the list entry are set under the shared list's
                    // lock, so they change together for any code that locks the same list.
                    lock (GlobalValues.needReconnectServerObjList) {
                        needReconnectFlag = true;
                        this.reconnectBeginDateTime = DateTime.Now;
                        GlobalValues.needReconnectServerObjList.Add(this);
                    }
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 发送接收

        /// <summary>
        /// Builds the LOGIN request from the current futures user, this machine's IP address, and
        /// 'PC_V' followed by the version number.
        /// </summary>
        public void requestLogin() {
            try {
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.LOGIN;
                obj.accountNo = GlobalValues.CurrentUserFutures;
                obj.clientNo = GlobalFunctions.GetAddressIP();
                obj.systemCode = "PC_V" + GlobalValues.VersionNo;
                this.sendData(obj);

                GlobalFunctions.logSended(obj.MyToString());
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Runs after login. Only the strategy header lists are requested here.
        /// </summary>
        public void RequestData() {
            try {
                LoadStrategyList();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Asks for one user's strategy headers. The reply goes to doReceiveStrategyList, which
        /// only buffers them until a strategy detail reply arrives.
        /// </summary>
        public void GetStrategyList(string user) {
            try {
                var obj = new NetInfo();
                obj.code = CommandCode.GetStrategyList;
                obj.localSystemCode = user;
                obj.clientNo = user;
                obj.systemCode = "PC_V" + GlobalValues.VersionNo + ";IP=" + GlobalFunctions.GetAddressIP();
                this.sendData(obj);
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Asks for the legs of one user's strategies. The reply goes to
        /// doReceiveStrategyDetailList, which only builds strategies whose headers are already in
        /// strategyListBuffer.
        /// </summary>
        public void requestStrategyDetailList(string user) {
            try {
                var obj = new NetInfo();
                obj.code = CommandCode.GetStrategyDetailList;
                obj.clientNo = user;
                obj.systemCode = "PC_V" + GlobalValues.VersionNo + ";IP=" + GlobalFunctions.GetAddressIP();
                this.sendData(obj);
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Requests the user's orders for one trading session. For a tradeDate D given as yyyyMMdd,
        /// infoT becomes 'D as yyyy-MM-dd, a space, openTime; the day after D as yyyy-MM-dd, a
        /// space, closeTime'. The window therefore always ends on the day after the trade date. A
        /// tradeDate in any other format makes ParseExact throw; the exception is logged and
        /// nothing is sent.
        /// </summary>
        public void GetOrderList(string user) {
            try {
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.ORDERSEARCH;
                obj.localSystemCode = user;
                var tradeDate = DateTime.ParseExact(GlobalValues.TradeDateTime.tradeDate, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture);
                var openTime = tradeDate.ToString("yyyy-MM-dd") + " " + GlobalValues.TradeDateTime.openTime;
                var closeTime = tradeDate.AddDays(1).ToString("yyyy-MM-dd") + " " + GlobalValues.TradeDateTime.closeTime;
                obj.infoT = openTime + ";" + closeTime;
                this.sendData(obj);

            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Uses the same session window as GetOrderList, but asks for the order sequence list. The
        /// reply goes to do_ReceiveOrderSequenceList.
        /// </summary>
        public void GetOrderSequenceList(string user) {
            try {
                var obj = new NetInfo();
                obj.code = CommandCode.GetStrategyOrderSeqList;
                obj.localSystemCode = user;
                var tradeDate = DateTime.ParseExact(GlobalValues.TradeDateTime.tradeDate, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture);
                var openTime = tradeDate.ToString("yyyy-MM-dd") + " " + GlobalValues.TradeDateTime.openTime;
                var closeTime = tradeDate.AddDays(1).ToString("yyyy-MM-dd") + " " + GlobalValues.TradeDateTime.closeTime;
                obj.infoT = openTime + ";" + closeTime;
                this.sendData(obj);
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Sends one sequence request per distinct userId that owns at least one strategy order
        /// with detail orders. Strategy orders with empty detail lists cause no request.
        /// </summary>
        public void GetOrderSequenceList() {
            try {
                var userList = GlobalValues.WeiTuoDataListStrategyAll.Where(x => x.WeiTuoDataList.Count > 0).GroupBy(x => x.userId).Select(x => x.Key).ToList();
                if (userList.Count == 0) {
                    return;
                }
                foreach (var user in userList) {
                    GetOrderSequenceList(user);
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Entry point for each raw message on the socket side. Nothing is processed while
        /// IsFreshFuYingFlag is false. Any non-empty errorCode other than SUCCESS goes to
        /// TradeError instead of normal handling. Market pushes and the LOGIN reply are handled on
        /// the calling thread, and every other command is passed to the UI thread with a blocking
        /// Invoke.
        /// </summary>
        public override void doOneReceivedData(string data) {
            try {
                if (!GlobalValues.IsFreshFuYingFlag) {
                    return;
                }
                var obj = new NetInfo();
                obj.MyReadString(data);

                if (obj.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode)) {
                    TradeError(obj);
                    return;
                }
                // Every message except settle prices and MARKET01 pushes is written to the receive
                // log.
                if (obj.code != CommandCode.GetSettlePrice && obj.code != CommandCode.MARKET01) {
                    GlobalFunctions.logReceived(data);
                }
                // A MARKET01 message carries a serialized MarketInfo inside infoT, which is parsed
                // in a second step.
                if (obj.code == CommandCode.MARKET01) {
                    var info = new MarketInfo();
                    info.MyReadString(obj.infoT);
                    RefreshMarket(info);
                } else if (obj.code == CommandCode.LOGIN) {
                    CanRequestMarketFlag = true;
                    RequestData();
                } else {
                    main.Invoke(new Action(() => {
                        doOneReceivedData(obj);
                    }));

                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);

            }
        }
        /// <summary>
        /// Dispatches by command code on the UI thread, and codes without a branch are ignored.
        /// After ORDER and ORDERSEARCH replies the fill data list is reloaded.
        /// </summary>
        private void doOneReceivedData(NetInfo obj) {
            try {
                if (obj.code == CommandCode.GetStrategyList) {
                    doReceiveStrategyList(obj);
                } else if (obj.code == CommandCode.GetStrategyDetailList) {
                    doReceiveStrategyDetailList(obj);
                } else if (obj.code == CommandCode.setStrategy) {
                    do_ReceiveAddData(obj);
                } else if (obj.code == CommandCode.delStrategy) {
                    do_ReceiveDeleteData(obj);
                } else if (obj.code == CommandCode.ORDER) {
                    var tmpInfo = new OrderResponseInfo();
                    tmpInfo.MyReadString(obj.infoT);
                    // isDoOrder is true here, so a strategy order first created from a single
                    // ORDER reply is also written to the strategy log by addOrderData.
                    this.ReceiveOrderData(tmpInfo, true);
                    StrategyHandle.LoadFillDataList();
                } else if (obj.code == CommandCode.ORDERSEARCH) {
                    do_ReceiveOrderListData(obj);
                    StrategyHandle.LoadFillDataList();
                } else if (obj.code == CommandCode.CheckStrategyOrder) {
                    do_ReceiveCheckOrderListData(obj);
                } else if (obj.code == CommandCode.StrategyTriggerInfo) {
                    do_ReceiveTriggerInfoData2(obj);
                } else if (obj.code == CommandCode.StrategyOrderFillLeg) {
                    do_ReceiveOrderFillLegData(obj);
                } else if (obj.code == CommandCode.GetStrategyOrderSeqList) {
                    do_ReceiveOrderSequenceList(obj);
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Only a failed setStrategy with ERR_SERVER_0001 is handled; every other error is dropped.
        /// That is the code sendData stamps on refused commands. The StrategyInfo in infoT is
        /// rewritten as 'userId@fCode', the form do_ReceiveAddData expects. Because errorCode is
        /// not SUCCESS, do_ReceiveAddData then reports failure to AddStrategyCallBack.
        /// </summary>
        private void TradeError(NetInfo obj) {
            try {
                if (obj.code == CommandCode.GetStrategyList) {
                } else if (obj.code == CommandCode.GetStrategyDetailList) {
                } else if (obj.code == CommandCode.setStrategy) {
                    if (obj.errorCode == ErrorCode.ERR_SERVER_0001) {
                        StrategyInfo strategyInfo = new StrategyInfo();
                        strategyInfo.MyReadString(obj.infoT);
                        obj.infoT = strategyInfo.userId + "@" + strategyInfo.fCode;
                        do_ReceiveAddData(obj);
                    }
                } else if (obj.code == CommandCode.delStrategy) {
                } else if (obj.code == CommandCode.ORDER) {
                } else if (obj.code == CommandCode.ORDERSEARCH) {
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Buffers strategy headers until their legs arrive. Each header gets the fKeyId
        /// 'userId~fCode', so user 'U1' with fCode 'SP01' gives 'U1~SP01'. A header whose key is
        /// already buffered is skipped, and so is one whose user fails StockInfoIsLogin. The first
        /// copy under a key stays until doReceiveStrategyDetailList uses it.
        /// </summary>
        public void doReceiveStrategyList(NetInfo obj) {
            try {
                var list = CommonFunction.CommonFunction.ObjectListFromString<StrategyInfo>(StrategyInfo.MyPropToString(), obj.infoT);
                foreach (StrategyInfo info in list) {
                    info.fKeyId = info.userId + "~" + info.fCode;
                    if (!this.strategyListBuffer.ContainsKey(info.fKeyId) && GlobalFunctions.StockInfoIsLogin(info.userId)) {
                        StrategyCombination combination = new StrategyCombination();
                        combination.userId = info.userId;
                        combination.fCode = info.fCode;
                        // OriCode starts equal to fCode. AddStrategy later sends OriCode, not
                        // fCode, as the request's accountNo.
                        combination.OriCode = info.fCode;
                        combination.fKeyId = info.fKeyId;
                        combination.fName = info.fName;
                        combination.innerProtect = info.innerProtect;
                        combination.passiveFailCloseMainLeg = info.passiveFailCloseMainLeg;
                        combination.priceFormula = info.priceFormula;
                        combination.priceTypeReal = info.priceType;
                        combination.priceTypeDetailTypeReal = info.priceTypeDetailType;
                        combination.triggerMethod = info.triggerMethod;
                        combination.setType = info.setType;
                        combination.recoverPriceMethod = info.recoverPriceMethod;
                        combination.recoverPriceSeconds = info.recoverPriceSeconds;
                        combination.slipPoint = info.slipPoint;
                        combination.minChangePrice = info.minChangePrice;
                        combination.dotLen = info.dotLen;
                        this.strategyListBuffer.Add(combination.fKeyId, combination);
                    }
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);

            }
        }
        /// <summary>
        /// Joins legs to buffered headers. Leg rows are grouped by 'userId~fCode', the same key
        /// doReceiveStrategyList uses, and groups without a buffered header are dropped. For each
        /// matched header the legs are rebuilt, the header leaves the buffer, and all finished
        /// strategies are passed to ReceivedStrategyList together.
        /// </summary>
        public void doReceiveStrategyDetailList(NetInfo obj) {
            try {
                List<StrategyCombination> localList = new List<StrategyCombination>();
                var list = CommonFunction.CommonFunction.ObjectListFromString<StrategyInfoDetailInfo>(StrategyInfoDetailInfo.MyPropToString(), obj.infoT);
                var dic = list.GroupBy(x => x.userId + "~" + x.fCode).ToDictionary(x => x.Key, y => y.ToList());
                foreach (var key in dic.Keys) {
                    if (strategyListBuffer.ContainsKey(key)) {
                        var info = strategyListBuffer[key];
                        if (info != null) {
                            var tempList = dic[key].OrderBy(x => x.model).OrderBy(x => x.indexNo).ToList();
                            // The leg list is cleared first, so it holds exactly the rows of this
                            // reply.
                            info.selfList.Clear();
                            foreach (StrategyInfoDetailInfo detailInfo in tempList) {
                                detailInfo.fKeyId = key;
                                StrategyDetailDef leg = new StrategyDetailDef();
                                info.selfList.Add(leg);
                                leg.userId = detailInfo.userId;
                                leg.fCode = detailInfo.fCode;
                                leg.fKeyId = detailInfo.fKeyId;
                                leg.exchangeNo = detailInfo.exchangeNo;
                                // The leg code is built from the exchange and the raw code by
                                // StrategyDetailDef.GetCode. AddStrategy sends
                                // detail.ConversionCode rather than this code.
                                leg.code = StrategyDetailDef.GetCode(detailInfo.exchangeNo, detailInfo.code);
                                // indexNo is stored on the leg as a string, and AddStrategy parses
                                // it back with PaseInt.
                                leg.indexNo = detailInfo.indexNo.ToString();
                                leg.direct = detailInfo.direct;
                                leg.model = detailInfo.model;
                                leg.priceType = detailInfo.priceType;
                                leg.quantity = detailInfo.quantity;
                                leg.mainRange = detailInfo.mainRange;
                                leg.tradeUserId = detailInfo.tradeUserId;
                                leg.tradeUserPwd = detailInfo.tradeUserPwd;
                                leg.tradeBroker = detailInfo.tradeBroker;
                                leg.tradeServer = detailInfo.tradeServer;
                                leg.codeType = detailInfo.codeType;
                                leg.priceTolerance = detailInfo.priceTolerance;
                            }
                            // Once the header is removed, a repeated detail reply for the same key
                            // builds nothing until a new strategy list reply buffers the header
                            // again.
                            strategyListBuffer.Remove(key);
                            localList.Add(info);
                        }
                    }
                }
                ReceivedStrategyList(localList);
                // Only the userId of the first row is used for the follow-up order search. An
                // empty reply sends no search.
                if (list.Count > 0) {
                    GetOrderList(list[0].userId);
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Reads 'userId@fCode' from infoT, for example 'U1@SP01', builds the fKeyId 'U1~SP01', and
        /// reports success or failure based on errorCode. Text that does not split into exactly two
        /// parts is ignored, and the pending entry then stays in AddOrUpdateStrategyListDic.
        /// </summary>
        private void do_ReceiveAddData(NetInfo obj) {
            try {
                string[] tmpStrs = obj.infoT.Split(new string[] { "@" }, StringSplitOptions.None);
                if (tmpStrs.Count() != 2) {
                    return;
                }
                string fKeyId = tmpStrs[0] + "~" + tmpStrs[1];
                AddStrategyCallBack(fKeyId, obj.errorCode == ErrorCode.SUCCESS);
            } catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// The delStrategy reply's infoT is taken as the fKeyId. The matching registered strategy
        /// is passed to the removal calls, or null when nothing matches. The fill and hold lists
        /// are reloaded afterwards.
        /// </summary>
        private void do_ReceiveDeleteData(NetInfo obj) {
            try {
                string fKeyId = obj.infoT.ToString();
                var info = GlobalValues.strategySelfDefineList.FirstOrDefault(x => x.fKeyId == fKeyId);
                StrategyHandle.DeleteStrategyOptional(info);
                StrategyHandle.DeleteStrategyData(info);
                StrategyHandle.LoadFillDataList();
                StrategyHandle.LoadHoldDataList();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Passes every order from an order search through ReceiveOrderData without logging,
        /// refreshes the shown list once, and then asks for the order sequence list of the first
        /// order's user.
        /// </summary>
        private void do_ReceiveOrderListData(NetInfo obj) {
            try {
                var tmpInfos = CommonFunction.CommonFunction.ObjectListFromString<OrderResponseInfo>(OrderResponseInfo.MyPropToString(), obj.infoT);
                tmpInfos = tmpInfos.OrderBy(x => x.orderDate).OrderBy(x => x.orderTime).ToList();
                foreach (var tmpInfo in tmpInfos) {
                    this.ReceiveOrderData(tmpInfo);
                }
                GlobalFunctions.LoadWeituoDataListStrategyShow();

                if (tmpInfos.Count > 0) {
                    GetOrderSequenceList(tmpInfos[0].userId);
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        private void do_ReceiveCancelOrderData(NetInfo obj) {
            try {
                CancelResponseInfo tmpInfo = new CancelResponseInfo();
                tmpInfo.MyReadString(obj.infoT);
                var info = GlobalValues.WeiTuoDataListStrategyAll.FirstOrDefault(x => x.systemNo == tmpInfo.systemNo);
                if (info == null) {
                    return;
                }
                if (!GlobalFunctions.isNull(tmpInfo.filledNumber)) {
                    if (tmpInfo.filledNumber == info.tradeNumber) {
                        return;
                    }
                }
                info.chedanUser = tmpInfo.userId;
                info.chedanTime = tmpInfo.cancelTime;
                info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Completes the server half of a manual data check, the counterpart of the detail half in
        /// Frontserver_OrderListReceived. The completion message appears only if the detail half
        /// has already finished.
        /// </summary>
        private void do_ReceiveCheckOrderListData(NetInfo obj) {
            try {
                main.strategyTriggerLogic.IsStrategyOrderDataChecking = false;
                if (!main.strategyTriggerLogic.IsStrategyOrderDetailDataChecking) {
                    main.strategyTriggerLogic.resetStrategyOrderDataCheckData();
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100703"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
                main.strategyTriggerLogic.resetStrategyOrderDataCheckData();
            }
        }
        private void do_ReceiveTriggerInfoData(NetInfo obj) {
            try {
                string systemNo = obj.systemCode;
                var info = GlobalValues.WeiTuoDataListStrategyAll.FirstOrDefault(x => x.systemNo == systemNo);
                if (info == null) {
                    return;
                }
                string indexNo = obj.clientNo;
                if (!GlobalFunctions.IsInteger(indexNo)) {
                    return;
                }
                int index = GlobalFunctions.PaseInt(indexNo);
                if (index > info.strategyInfo.selfList.Count) {
                    return;
                }
                int codeTriggerType = GlobalFunctions.PaseInt(obj.accountNo);
                string localNo = obj.localSystemCode;
                var action = StrategyGlobalFunctions.GetOrderAction(codeTriggerType);
                if (action == StrategyTriggerAction.None) {
                    return;
                }
                var detail = info.strategyInfo.selfList[index - 1];
                var order = GlobalValues.weituoDataDicSystemNo.Values.FirstOrDefault(x => x.code == detail.code && x.jiaoyisuo_code == detail.exchangeNo && x.localNo == localNo);
                if (action == StrategyTriggerAction.DoOrder) {
                    if (order == null) {
                        return;
                    }
                    if (codeTriggerType == 7 || codeTriggerType == 9) {//内外成败发送成功触发
                        if (GlobalFunctions.getIniValueFromDic("common", "common_strategyset_voice_prompts_after_order_flag", GlobalValues.SelfParamSetConfig) == "1") {
                            main.Invoke(new Action(() => {
                                GlobalFunctions.playVoice(GlobalValues.alarmSoundPlayer, GlobalValues.alarmSoundFile);
                            }));
                        }
                    }
                    main.strategyTriggerLogic.logOrder(order, info.strategyInfo, detail, codeTriggerType, string.Empty, string.Empty);
                    return;
                }
                var stockInfo = GlobalFunctions.getStockInfoByStrategyDetailInfo(detail);
                var triggerInfo = StrategyGlobalValues.TriggerInfoList.FirstOrDefault(x => x.Exists(action, localNo, stockInfo));
                if (triggerInfo == null) {
                    triggerInfo = new StrategyTriggerInfo();
                    StrategyGlobalValues.TriggerInfoList.Add(triggerInfo);
                }
                triggerInfo.OrderAction = action;
                triggerInfo.StrategyOrder = info;
                triggerInfo.TriggerCode = codeTriggerType;
                triggerInfo.DetailOrderLocalNo = localNo;
                triggerInfo.DetailOrder = order;
                triggerInfo.Detail = detail;
                triggerInfo.StockInfo = stockInfo;
                triggerInfo.RefrenceLocalNo = obj.todayCanUse;
                StrategyTriggerInfoReceived(triggerInfo);
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Handles the reply to ManualCompOrder's StrategyOrderFillLeg request. Any such reply that
        /// is not routed to TradeError reports success to the OnManualCompOrderCallBack subscriber.
        /// </summary>
        private void do_ReceiveOrderFillLegData(NetInfo obj) {
            try {
                if (StrategyGlobalValues.OnManualCompOrderCallBack != null) {
                    StrategyGlobalValues.OnManualCompOrderCallBack(true);
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }

        }
        /// <summary>
        /// Handles a trigger notification from the server. Fields are reused: systemCode holds the
        /// strategy order's systemNo, clientNo the 1-based leg index, accountNo the trigger code,
        /// localSystemCode the leg order's localNo, and todayCanUse the reference local number. A
        /// DoOrder trigger is logged at once against the existing detail order. Modify and Cancel
        /// triggers are queued per strategy order and completed once the detail order is known,
        /// either now from actionOrderDic or later from a front-server event.
        /// </summary>
        private void do_ReceiveTriggerInfoData2(NetInfo obj) {
            try {
                string systemNo = obj.systemCode;
                var info = GlobalValues.WeiTuoDataListStrategyAll.FirstOrDefault(x => x.systemNo == systemNo);
                if (info == null) {
                    return;
                }
                string indexNo = obj.clientNo;
                if (!GlobalFunctions.IsInteger(indexNo)) {
                    return;
                }
                int index = GlobalFunctions.PaseInt(indexNo);
                // The index is 1-based, so clientNo '2' selects selfList[1]. A value above the leg
                // count ends processing here.
                if (index > info.strategyInfo.selfList.Count) {
                    return;
                }
                int codeTriggerType = GlobalFunctions.PaseInt(obj.accountNo);
                string localNo = obj.localSystemCode;
                // GetOrderAction maps the trigger code to an action, and codes that map to None
                // are ignored.
                var action = StrategyGlobalFunctions.GetOrderAction(codeTriggerType);
                if (action == StrategyTriggerAction.None) {
                    return;
                }
                var detail = info.strategyInfo.selfList[index - 1];
                // The detail order is looked up by contract, exchange and localNo among all orders
                // keyed by system number.
                var order = GlobalValues.weituoDataDicSystemNo.Values.FirstOrDefault(x => x.code == detail.code && x.jiaoyisuo_code == detail.exchangeNo && x.localNo == localNo);
                if (action == StrategyTriggerAction.DoOrder) {
                    if (order == null) {
                        return;
                    }
                    // Trigger codes 7 and 9 play the alarm sound on the UI thread when the self
                    // parameter flag is '1'.
                    if (codeTriggerType == 7 || codeTriggerType == 9) {//内外成败发送成功触发
                        if (GlobalFunctions.getIniValueFromDic("common", "common_strategyset_voice_prompts_after_order_flag", GlobalValues.SelfParamSetConfig) == "1") {
                            main.Invoke(new Action(() => {
                                GlobalFunctions.playVoice(GlobalValues.alarmSoundPlayer, GlobalValues.alarmSoundFile);
                            }));
                        }
                    }
                    main.strategyTriggerLogic.logOrder(order, info.strategyInfo, detail, codeTriggerType, string.Empty, string.Empty);
                    return;
                }
                var queue = StrategyGlobalFunctions.GetStrategyOrderTriggerQueue(info);
                if (queue == null) {
                    return;
                }
                var stockInfo = GlobalFunctions.getStockInfoByStrategyDetailInfo(detail);
                var triggerInfo = queue.FirstOrDefault(x => x.Exists(action, localNo, stockInfo));
                // If a trigger for the same action, localNo and contract is already queued, this
                // notification is ignored and the queued entry keeps waiting.
                if (triggerInfo != null) {
                    return;
                }
                triggerInfo = new StrategyTriggerInfo();
                queue.Add(triggerInfo);
                triggerInfo.OrderAction = action;
                triggerInfo.StrategyOrder = info;
                triggerInfo.TriggerCode = codeTriggerType;
                triggerInfo.DetailOrderLocalNo = localNo;
                // The detail order is taken from the parked list if the front-server event came
                // first. Null means that event has not arrived yet. StrategyTriggerInfoReceived
                // then leaves the entry queued, and the front-server handler completes it later.
                triggerInfo.DetailOrder = actionOrderDic[action].FirstOrDefault(x => x.code == detail.code && x.jiaoyisuo_code == detail.exchangeNo && x.localNo == localNo);
                triggerInfo.Detail = detail;
                triggerInfo.StockInfo = stockInfo;
                triggerInfo.RefrenceLocalNo = obj.todayCanUse;
                StrategyTriggerInfoReceived(triggerInfo);
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }//do_ReceiveTriggerInfoData2
        /// <summary>
        /// Groups the sequence rows by systemCode and sorts each group by orderSeq from highest to
        /// lowest. StrategyOrderDetailSort then reorders that strategy order's details. The
        /// strategy order lookup gives null when the systemCode is unknown.
        /// </summary>
        private void do_ReceiveOrderSequenceList(NetInfo obj) {
            try {
                var dic = CommonFunction.CommonFunction.ObjectListFromString<StrategyOrderSeqInfo>(StrategyOrderSeqInfo.MyPropToString(), obj.infoT).GroupBy(x => x.systemCode).ToDictionary(x => x.Key, y => y.ToList().OrderByDescending(x => x.orderSeq).ToList());
                foreach (var systemNo in dic.Keys) {
                    StrategyGlobalFunctions.StrategyOrderDetailSort(GlobalValues.WeiTuoDataListStrategyAll.FirstOrDefault(x => x.systemNo == systemNo), dic[systemNo]);
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Builds a detail order from an outgoing order request, using the OrderInfo parsed from
        /// infoT. The row is shown at the top of the strategy order list with the requested status
        /// and a filled quantity of '0'. Prices use the contract's decimal count, and a missing
        /// trigger price becomes 0.
        /// </summary>
        public void generateWeiTuoInfo(WeiTuoInfo weituo, NetInfo obj) {
            try {
                OrderInfo info = new OrderInfo();
                info.MyReadString(obj.infoT);
                weituo.localNo = obj.localSystemCode;
                weituo.accountNo = obj.accountNo;
                weituo.userId = obj.clientNo;
                weituo.code = info.code;
                var stockInfo = GlobalFunctions.GetStockInfoStrategy(info.userId, info.code);
                var dotLength = stockInfo.dotLength;
                weituo.name = stockInfo.name;
                weituo.jiaoyisuo_code = info.exchangeCode;
                weituo.buySale = GlobalFunctions.getBuySaleByCode(info.buySale);
                weituo.orderType = FrontServerLogic.getOrderTypeByCd(info.priceType);
                weituo.priceType = info.priceType;
                weituo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, dotLength);
                weituo.tradeNumber = info.orderNumber;
                weituo.xiadanUser = info.userId;
                weituo.tradeType = FrontServerLogic.getTradeTypeNameByCode(info.FIsRiskOrder);
                weituo.validDate = GlobalFunctions.getValidateByCode(info.validDate);
                weituo.triggerPrice = GlobalFunctions.getFormatMoney(GlobalFunctions.isNull(info.triggerPrice) ? "0" : info.triggerPrice, dotLength);
                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);
                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                weituo.okNumber = "0";
                // A numeric addReduce code is translated, and any other text is kept as it is.
                if (GlobalFunctions.IsInteger(info.addReduce)) {
                    weituo.addReduce = GlobalFunctions.getAddReduceByCode(info.addReduce);
                } else {
                    weituo.addReduce = info.addReduce;
                }
                // The order is registered by local number only if that number is not there yet, so
                // a later order with the same local number leaves the first entry in place. It is
                // still added to the shown list.
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(obj.localSystemCode)) {
                    GlobalValues.weituoDataDicLocal.TryAdd(obj.localSystemCode, weituo);
                }
                GlobalValues.WeiTuoDataListStrategyShow.Insert(0, weituo);
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Empties the four shared display lists for every user.
        /// </summary>
        public void ClearStrategyInfoList() {
            try {
                GlobalValues.StrategyMarketDataList.Clear();
                GlobalValues.WeiTuoDataListStrategyShow.Clear();
                GlobalValues.StrategyHoldDataList.Clear();
                GlobalValues.StrategyFillDataList.Clear();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Removes market and order rows for one user. Matching uses the second '~'-separated part
        /// of the stored user id: 'A~U1' matches userId 'U1', and ids without '~' never match. Each
        /// query is copied with ToList before rows are removed, so no list is changed while it is
        /// being enumerated. The fill list is cleared for all users.
        /// </summary>
        public void ClearStrategyInfoList(string userId) {
            try {
                string[] separator = new string[] { "~" };
                foreach (var stockInfo in GlobalValues.StrategyMarketDataList.Where(x => x.strategyInfo.userId.IndexOf("~") != -1 && x.strategyInfo.userId.Split(separator, StringSplitOptions.None)[1] == userId).ToList()) {
                    GlobalValues.StrategyMarketDataList.Remove(stockInfo);
                }
                foreach (var info in GlobalValues.WeiTuoDataListStrategyShow.Where(x => x.userId.IndexOf("~") != -1 && x.userId.Split(separator, StringSplitOptions.None)[1] == userId).ToList()) {
                    GlobalValues.WeiTuoDataListStrategyShow.Remove(info);
                }
                GlobalValues.StrategyFillDataList.Clear();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        public StrategyTriggerLogic strategyTriggerLogic { get; set; }

        #endregion
        private static long GetLastInputTime() {
            LASTINPUTINFO vLastInputInfo = new LASTINPUTINFO();
            vLastInputInfo.cbSize = Marshal.SizeOf(vLastInputInfo);
            if (!GetLastInputInfo(ref vLastInputInfo)) {
                return 0;
            } else {
                return Environment.TickCount - (long)vLastInputInfo.dwTime;
            }
        }

        /// <summary>
        /// Nothing is done per sent packet, and returning Ok lets the socket carry on.
        /// </summary>
        public override HandleResult OnSend(TcpClient sender, IntPtr pData, int length) {
            try {
                return HandleResult.Ok;
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
                return HandleResult.Error;
            }
        }
        /// <summary>
        /// A socket error is logged with the connection's error message and then handled as a
        /// disconnect, which may queue a reconnect.
        /// </summary>
        public override HandleResult OnError(TcpClient sender, SocketOperation enOperation, int errorCode) {
            try {
                GlobalFunctions.logOperation("策略服务器连接出错：ip=" + this.serverIp + ";port=" + this.serverPort + ";errorcode=" + errorCode + ";message=" + sender.ErrorMessage);
                ServerDisconnected();
                return HandleResult.Ok;
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
                return HandleResult.Error;
            }
        }
        /// <summary>
        /// Applies a market push to the strategy it belongs to. info.code has the form
        /// 'userId~code', so 'U1~SP01' gives user 'U1' and code 'SP01'. Pushes for unknown codes,
        /// or for a code registered under another user, are dropped. A code without '~' throws, and
        /// the exception is only logged. AddStrategyCallBack also calls this with a MarketInfo that
        /// has only its code set.
        /// </summary>
        private void RefreshMarket(MarketInfo info) {
            try {
                if (info == null) {
                    return;
                }
                var userId = info.code.Split('~')[0];
                var code = info.code.Split('~')[1];
                if (!GlobalValues.StockDataDicStrategy.ContainsKey(code)) {
                    return;
                }
                var stockInfo = GlobalValues.StockDataDicStrategy[code];
                if (stockInfo.strategyInfo.userId != userId) {
                    return;
                }
                stockInfo.SetMarketData(info);
                stockInfo.freshMarket();
                GlobalEvents.OnRefreshMarketMultiLevel?.Invoke();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Sends a strategy and its legs to the server as two messages, setStrategy and then
        /// setStrategyDetail. Before sending, it records the strategy in
        /// AddOrUpdateStrategyListDic: true if its fCode has no strategy stock entry yet, which
        /// marks an add, and false if it has one, which marks an update. TryAdd leaves an entry
        /// that is already pending unchanged. AddStrategyCallBack reads this flag when the
        /// setStrategy reply arrives.
        /// </summary>
        public void AddStrategy(StrategyCombination info) {
            try {
                if (info == null) {
                    return;
                }
                if (GlobalValues.StockDataDicStrategy.ContainsKey(info.fCode)) {
                    StrategyGlobalValues.AddOrUpdateStrategyListDic.TryAdd(info, false);
                } else {
                    StrategyGlobalValues.AddOrUpdateStrategyListDic.TryAdd(info, true);
                }
                var obj = new NetInfo();
                obj.code = CommandCode.setStrategy;
                obj.clientNo = info.userId;
                obj.accountNo = info.OriCode;
                var strategyInfo = new StrategyInfo();
                strategyInfo.userId = info.userId;
                strategyInfo.fCode = info.fCode;
                strategyInfo.fKeyId = info.fKeyId;
                strategyInfo.fName = info.fName;
                strategyInfo.innerProtect = info.innerProtect;
                strategyInfo.passiveFailCloseMainLeg = info.passiveFailCloseMainLeg;
                strategyInfo.priceFormula = info.priceFormula;
                strategyInfo.priceType = info.priceTypeReal;
                strategyInfo.priceTypeDetailType = info.priceTypeDetailTypeReal;
                strategyInfo.triggerMethod = info.triggerMethod;
                strategyInfo.setType = info.setType;
                strategyInfo.recoverPriceMethod = info.recoverPriceMethod;
                strategyInfo.recoverPriceSeconds = info.recoverPriceSeconds;
                strategyInfo.slipPoint = info.slipPoint;
                strategyInfo.minChangePrice = info.minChangePrice;
                strategyInfo.dotLen = info.dotLen;
                obj.infoT = strategyInfo.MyToString();
                this.sendData(obj);

                var detailObj = new NetInfo();
                detailObj.code = CommandCode.setStrategyDetail;
                detailObj.clientNo = info.userId;
                detailObj.accountNo = info.OriCode;
                var detailList = new List<NetParent>();
                // Legs are sent in selfList order. indexNo is parsed back from the leg's string,
                // and mainRangeReal is sent, not mainRange.
                for (int i = 0; i < info.selfList.Count; i++) {
                    var detail = info.selfList[i];
                    var detailInfo = new StrategyInfoDetailInfo();
                    detailInfo.userId = strategyInfo.userId;
                    detailInfo.fCode = strategyInfo.fCode;
                    detailInfo.fKeyId = detail.fKeyId;
                    detailInfo.exchangeNo = detail.exchangeNo;
                    detailInfo.code = detail.ConversionCode;
                    detailInfo.indexNo = GlobalFunctions.PaseInt(detail.indexNo);
                    detailInfo.direct = detail.direct;
                    detailInfo.model = detail.model;
                    detailInfo.priceType = detail.priceType;
                    detailInfo.quantity = detail.quantity;
                    detailInfo.mainRange = detail.mainRangeReal;
                    detailInfo.tradeUserId = detail.tradeUserId;
                    detailInfo.tradeUserPwd = detail.tradeUserPwd;
                    detailInfo.tradeBroker = detail.tradeBroker;
                    detailInfo.tradeServer = detail.tradeServer;
                    detailInfo.codeType = detail.codeType;
                    detailInfo.priceTolerance = detail.priceTolerance;
                    detailList.Add(detailInfo);
                }
                // All legs go in one message as a serialized list.
                detailObj.infoT = CommonClassLib.CommonFunction.ObjectListToString(detailList);
                this.sendData(detailObj);
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Finishes an add or update once its setStrategy reply arrives, or a refusal from
        /// sendData. The pending entry is removed whatever the result, and isAdd comes from that
        /// removal. On success the strategy is registered. A new strategy also gets a self-defined
        /// market entry, saved, unless an equal one already exists; an updated strategy has its row
        /// refreshed. OnStrategySetCallBack fires on success and failure alike. If nothing is
        /// pending under strategyId, nothing happens.
        /// </summary>
        public void AddStrategyCallBack(string strategyId, bool success) {
            try {
                var strategy = StrategyGlobalValues.AddOrUpdateStrategyListDic.Keys.Where(x => x.fKeyId == strategyId).FirstOrDefault();
                if (strategy == null) {
                    return;
                }
                bool isAdd;
                // If TryRemove fails, isAdd stays false and the outcome is reported as an update.
                StrategyGlobalValues.AddOrUpdateStrategyListDic.TryRemove(strategy, out isAdd);
                if (success) {
                    GenerateStrategyData(strategy);
                    if (isAdd) {
                        var stockInfo = GlobalFunctions.GetStockInfoStrategy(strategy.fCode);
                        var optional = GlobalFunctions.GetStrategySelfDefineStringList(stockInfo);
                        if (optional != null && GlobalValues.StrategySelfDefineMarketDataListAll.FirstOrDefault(x => x.IsEquals(optional)) == null) {
                            GlobalValues.StrategySelfDefineMarketDataListAll.Add(optional);
                            GlobalFunctions.SaveStrategySelfDefine();
                        }
                    } else {
                        // A MarketInfo whose only field is the fKeyId 'userId~fCode' makes
                        // RefreshMarket run SetMarketData and freshMarket again for the updated
                        // strategy.
                        var marketInfo = new MarketInfo();
                        marketInfo.code = strategy.fKeyId;
                        RefreshMarket(marketInfo);
                    }
                    ReBindStrategyCustomList();
                    StrategyHandle.LoadHoldDataList();
                }
                if (StrategyGlobalValues.OnStrategySetCallBack != null) {
                    var args = new StrategySetEventArgs();
                    args.Strategy = strategy;
                    args.Success = success;
                    args.IsAdd = isAdd;
                    StrategyGlobalValues.OnStrategySetCallBack(this, args);
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// A row without strategy info is removed locally at once. For a real strategy only a
        /// delete request is sent, and the local data is removed when do_ReceiveDeleteData handles
        /// the reply. The request carries the fKeyId in infoT, which is the field that handler
        /// reads back.
        /// </summary>
        public void DeleteStrategy(StockInfo stockInfo) {
            try {
                if (stockInfo == null) {
                    return;
                }
                var strategy = stockInfo.strategyInfo;
                if (strategy == null) {
                    StrategyHandle.DeleteStrategyOptional(stockInfo);
                    lock (GlobalValues.StrategyMarketDataList) {
                        if (GlobalValues.StrategyMarketDataList.Contains(stockInfo)) {
                            GlobalValues.StrategyMarketDataList.Remove(stockInfo);
                        }
                    }
                    return;
                }
                var obj = new NetInfo();
                obj.code = CommandCode.delStrategy;
                obj.clientNo = strategy.userId;
                obj.infoT = strategy.fKeyId;
                this.sendData(obj);
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Requests strategy headers for every strategy user. A null user list sends nothing.
        /// </summary>
        public void LoadStrategyList() {
            try {
                var userList = GlobalFunctions.GetStrategyUserId();
                if (userList == null) {
                    return;
                }
                foreach (var user in userList) {
                    GetStrategyList(user);
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Does the same as the overload above, but for a specific trade type only user ids
        /// containing that type's latest login user are asked for. TradeType.All asks for every
        /// user.
        /// </summary>
        public void LoadStrategyList(TradeType tradeType) {
            try {
                var userList = GlobalFunctions.GetStrategyUserId();
                if (userList == null) {
                    return;
                }
                if (tradeType != TradeType.All) {
                    var userId = AccountManager.GetLoginInfo(tradeType).LatestLoginUser;
                    userList = userList.Where(x => x.Contains(userId)).ToList();
                }
                foreach (var user in userList) {
                    GetStrategyList(user);
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Runs on the UI thread. It reloads the custom strategy list, rebuilds the market request
        /// string and requests market data again.
        /// </summary>
        public void ReBindStrategyCustomList() {
            try {
                if (main.InvokeRequired) {
                    main.Invoke(new Action(() => {
                        ReBindStrategyCustomList();
                    }));
                    return;
                }
                StrategyHandle.LoadStrategyCustomList();
                GlobalFunctions.generateMarketRequestStringByDataGridInfo(null, null);
                main.requestMarket();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Sends a prepared order request after emptying its localSystemCode.
        /// </summary>
        public void DoOrder(NetInfo obj) {
            try {
                obj.localSystemCode = "";
                this.sendData(obj);
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Cancels one detail order, passing its filled quantity and price in the CancelInfo. A
        /// manual-cancel entry is written to the strategy log after sendData returns.
        /// </summary>
        public void CancelOrder(WeiTuoInfo info) {
            try {
                var obj = new NetInfo();
                obj.code = CommandCode.CANCEL;
                var cancelInfo = new CancelInfo();
                cancelInfo.orderNo = info.orderNo;
                cancelInfo.userId = info.userId;
                cancelInfo.accountNo = info.accountNo;
                cancelInfo.systemNo = info.systemNo;
                cancelInfo.exchangeCode = info.jiaoyisuo_code;
                cancelInfo.code = info.code;
                cancelInfo.buySale = info.buySale;
                cancelInfo.orderNumber = info.tradeNumber;
                cancelInfo.filledNumber = info.okNumber;
                cancelInfo.orderPrice = info.tradePrice;
                obj.infoT = cancelInfo.MyToString();
                this.sendData(obj);
                main.strategyTriggerLogic.logOrder(info, info.strategyInfo, null, StrategyActionType.ManualCancelStrategyOrder, string.Empty, string.Empty);
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// CancelOrder catches its own errors, so one failed cancel does not stop the orders after
        /// it.
        /// </summary>
        public void CancelOrderList(List<WeiTuoInfo> cancelList) {
            try {
                foreach (var info in cancelList) {
                    CancelOrder(info);
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// originalPrice holds the new price and quantity as 'price:number', so '101.5:3' gives
        /// modifyPrice '101.5' and modifyNumber '3'. Text without ':' throws on the second index;
        /// the exception is logged and nothing is sent. The order is addressed by its systemNo,
        /// which also fills orderNo, and the modify is logged with the new values.
        /// </summary>
        public void ModifyOrder(WeiTuoInfo weituo) {
            try {
                if (weituo == null) {
                    return;
                }
                string[] priceAndNumber = weituo.originalPrice.Split(':');
                string modifyPrice = priceAndNumber[0];
                string modifyNumber = priceAndNumber[1];
                var obj = new NetInfo();
                obj.code = CommandCode.MODIFY;
                obj.systemCode = weituo.systemNo;
                var modifyInfo = new ModifyInfo();
                modifyInfo.code = weituo.code;
                modifyInfo.orderNo = weituo.systemNo;
                modifyInfo.userId = weituo.userId;
                modifyInfo.buySale = GlobalFunctions.getBuySaleByName(weituo.buySale);
                modifyInfo.orderNumber = weituo.tradeNumber;
                modifyInfo.orderPrice = weituo.tradePrice;
                modifyInfo.modifyNumber = modifyNumber;
                modifyInfo.modifyPrice = modifyPrice;
                obj.infoT = modifyInfo.MyToString();
                this.sendData(obj);
                main.strategyTriggerLogic.logOrder(weituo, weituo.strategyInfo, null, StrategyActionType.StrategyOrderModify, modifyPrice, modifyNumber);
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Starts a manual data check. A CheckStrategyOrder request is sent only if
        /// strategyTriggerLogic has marked the check as running, and it goes for the last user in
        /// the strategy user list. The reply goes to do_ReceiveCheckOrderListData, and the detail
        /// half finishes in Frontserver_OrderListReceived.
        /// </summary>
        public void OrderDataCheck(bool needConfirm) {
            try {
                main.strategyTriggerLogic.doStrategyOrderDataCheck();
                if (!main.strategyTriggerLogic.isOnDoingStrategyOrderDataCheck) {
                    return;
                }
                var userList = GlobalFunctions.GetStrategyUserId();
                if (userList == null) {
                    return;
                }
                var user = userList.LastOrDefault();
                var obj = new NetInfo();
                obj.code = CommandCode.CheckStrategyOrder;
                obj.localSystemCode = user;
                obj.clientNo = user;
                this.sendData(obj);
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Asks strategyTriggerLogic for complement orders. If there are none, nothing is sent and
        /// OnBeforeManualCompOrder is not raised. Otherwise subscribers are told first, and the
        /// orders go out together as one StrategyOrderFillLeg message. The log entry type depends
        /// on whether orderType is the market type. The reply raises OnManualCompOrderCallBack
        /// through do_ReceiveOrderFillLegData.
        /// </summary>
        public void ManualCompOrder(WeiTuoInfo orderInfo, string orderType) {
            try {
                var orderList = main.strategyTriggerLogic.ManualComplementOrderServer(orderInfo, orderType);
                if (orderList == null || orderList.Count == 0) {
                    return;
                }
                if (StrategyGlobalValues.OnBeforeManualCompOrder != null) {
                    StrategyGlobalValues.OnBeforeManualCompOrder();
                }
                var netList = orderList.Select(x => (NetParent)x).ToList();
                var obj = new NetInfo();
                obj.code = CommandCode.StrategyOrderFillLeg;
                obj.localSystemCode = orderInfo.localNo;
                obj.systemCode = orderInfo.systemNo;
                obj.clientNo = orderInfo.userId;
                obj.infoT = CommonClassLib.CommonFunction.ObjectListToString(netList);
                this.sendData(obj);
                if (orderType == GlobalConstants.TRADE_ORDERTYPE_MARKET) {
                    main.strategyTriggerLogic.logOrder(orderInfo, orderInfo.strategyInfo, null, StrategyActionType.StrategyManualCompleteShiJia, string.Empty, string.Empty);
                } else {
                    main.strategyTriggerLogic.logOrder(orderInfo, orderInfo.strategyInfo, null, StrategyActionType.StrategyManualCompleteDuiJia, string.Empty, string.Empty);
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Removes the six subscriptions made in the constructor. Reconnect is turned off before
        /// the base connection is disposed, so any later disconnect is not queued for reconnect.
        /// </summary>
        public void Dispose() {
            try {
                main.frontserverLogic.OrderReceived -= FrontserverLogic_OrderReceived;
                main.frontserverLogic.ModifyOrderReceived -= FrontserverLogic_OrderModifyReceived;
                main.frontserverLogic.CancelOrderReceived -= FrontserverLogic_CancelOrderReceived;
                main.strategyTriggerLogic.StrategyOrderDetailRefreshCallBack -= Frontserver_OrderListReceived;
                main.frontServerObj.OnOrderRefreshCallBack -= Frontserver_OrderListReceived;
                CommunicationServer_CITT.OnOrderRefreshCallBack -= Frontserver_OrderListReceived;
                this.reconnectFlag = false;
                base.dispose();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Reloads one trade type's strategy data on the UI thread. The selected strategy is
        /// remembered before the data is cleared, and then the headers are requested again.
        /// </summary>
        public void LoadStrategyData(TradeType tradeType) {
            try {
                if (main.InvokeRequired) {
                    main.Invoke(new Action(() => {
                        LoadStrategyData(tradeType);
                    }));
                    return;
                }
                StrategyHandle.RememberSelectedStrategy();
                StrategyHandle.ClearStrategyData(tradeType);
                LoadStrategyList(tradeType);
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        public void LoadStrategyDataAfterSwitch() {
        }
        public void SwitchSaveData() {
        }
        /// <summary>
        /// Clears one trade type's strategy data on the UI thread, calling directly when already on
        /// it.
        /// </summary>
        public void LogOut(TradeType tradeType) {
            try {
                if (main.InvokeRequired) {
                    main.Invoke(new Action(() => {
                        StrategyHandle.ClearStrategyData(tradeType);
                    }));
                } else {
                    StrategyHandle.ClearStrategyData(tradeType);
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Registers a strategy, replacing any entry with the same userId and fCode, and then
        /// builds its contract and stock data.
        /// </summary>
        private void GenerateStrategyData(StrategyCombination strategy) {
            try {
                var oldStrategy = GlobalValues.strategySelfDefineList.FirstOrDefault(x => x.userId == strategy.userId && x.fCode == strategy.fCode);
                if (oldStrategy != null) {
                    GlobalValues.strategySelfDefineList.Remove(oldStrategy);
                }
                GlobalValues.strategySelfDefineList.Add(strategy);
                GlobalFunctions.generateContractAndStockInfoByStrategyInfo(strategy);
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Copies an order response onto a strategy order row. The contract code drops its 'user~'
        /// prefix before the stock lookup, so 'U1~SP01' becomes 'SP01'. When the stock is found,
        /// its name, currency and strategy are taken. When it is not found, prices use 0 decimals.
        /// Status, colours and zero defaults are set last, and the front-server logic applies the
        /// error code.
        /// </summary>
        public void updateWeituoInfoByOrderResponseInfo(WeiTuoInfo info, OrderResponseInfo tmpInfo) {
            try {
                info.systemNo = tmpInfo.systemNo;
                info.localNo = tmpInfo.localNo;
                info.accountNo = tmpInfo.accountNo;
                info.userId = tmpInfo.userId;
                info.code = tmpInfo.code;
                if (info.code.Contains('~')) {
                    info.code = info.code.Split('~')[1];
                }
                info.submitTime = tmpInfo.orderDate + " " + tmpInfo.orderTime;
                info.date = tmpInfo.orderDate;
                info.time = tmpInfo.orderTime;
                info.strategyId = tmpInfo.strategyId;
                var stockInfo = GlobalFunctions.GetStockInfoStrategy(info.code);
                int dotLength = 0;
                if (stockInfo != null) {
                    info.name = stockInfo.name;
                    dotLength = GlobalFunctions.getMoneyDotLength(stockInfo, 0m);
                    info.currencyName = stockInfo.currencyName;
                    info.currencyNo = stockInfo.currencyNo;
                    info.strategyInfo = stockInfo.strategyInfo;
                    // This replaces the strategyId copied from the response earlier in this method
                    // with the strategy's fKeyId.
                    info.strategyId = stockInfo.strategyInfo.fKeyId;
                }
                info.jiaoyisuo_code = tmpInfo.exchangeCode;
                info.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.buySale);
                info.priceType = tmpInfo.priceType;
                info.orderType = GlobalFunctions.getOrderTypeByCd(info.priceType);
                // The order price is formatted only for price types other than '2' and '4'. For
                // those two types tradePrice keeps its previous value.
                if (tmpInfo.priceType != "2" && tmpInfo.priceType != "4") {
                    info.tradePrice = GlobalFunctions.getFormatMoney(tmpInfo.orderPrice, dotLength);
                }
                info.tradeNumber = tmpInfo.orderNumber;
                info.xiadanUser = tmpInfo.userId;
                info.tradeType = GlobalFunctions.getTradeTypeNameByCode(tmpInfo.FIsRiskOrder);
                info.status = StrategyHandle.GetOrderStatusDescribe(tmpInfo.orderState);
                info.okNumber = tmpInfo.filledNumber;
                // The average fill price gets two more decimals than the order price.
                info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, dotLength + 2);
                info.validDate = GlobalFunctions.getValidateByCode(tmpInfo.validDate);
                info.MaxShow = tmpInfo.MaxShow;
                info.MinQty = tmpInfo.MinQty;
                info.triggerPrice = GlobalFunctions.getFormatMoney(GlobalFunctions.isNull(tmpInfo.triggerPrice) ? "0" : tmpInfo.triggerPrice, dotLength);
                info.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);
                // addReduce is filled only for strategies with an inner contract. Numeric codes
                // are translated and other text is kept.
                if (stockInfo != null && GlobalFunctions.hasInnerContract(stockInfo.strategyInfo)) {
                    if (GlobalFunctions.IsInteger(tmpInfo.addReduce)) {
                        info.addReduce = GlobalFunctions.getAddReduceByCode(tmpInfo.addReduce);
                    } else {
                        info.addReduce = tmpInfo.addReduce;
                    }
                }
                info.origOrderNo = tmpInfo.origOrderNo;
                GlobalFunctions.updateMaxLocalNo(info.localNo);
                info.fillType = tmpInfo.tradeType;
                info.chedanUser = tmpInfo.cancelUserId;
                info.cellFontColor = FrontServerLogic.getStatusColor(GlobalFunctions.nvl(info.status));
                info.cellFontColor2 = FrontServerLogic.getBuySaleFontColor(info.buySale);
                // An empty filled quantity becomes '0' before it is parsed. Any quantity above
                // zero sets cellFontColor4 to red.
                if (string.IsNullOrEmpty(info.okNumber)) {
                    info.okNumber = "0";
                }
                if (GlobalFunctions.PaseInt(info.okNumber) > 0) {
                    info.cellFontColor4 = Brushes.Red;
                }
                if (string.IsNullOrEmpty(info.okAdvPrice)) {
                    info.okAdvPrice = GlobalFunctions.getFormatMoney("0", dotLength);
                }
                main.frontserverLogic.updateResponseInfoByErrorCode(tmpInfo.errorCode, info);
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Creates a strategy order row from a response and links every detail order whose
        /// strategyId equals its systemNo, highest localNo first.
        /// </summary>
        public void addOrderData(OrderResponseInfo tmpInfo, bool isDoOrder) {
            try {
                var info = new WeiTuoInfo();
                updateWeituoInfoByOrderResponseInfo(info, tmpInfo);
                var detailOrders = GlobalValues.weituoDataDicSystemNo.Values.Where(x => x.strategyId == info.systemNo).OrderByDescending(x => x.localNo);
                lock (info.WeiTuoDataList) {
                    foreach (var detailOrder in detailOrders) {
                        if (!info.WeiTuoDataList.Contains(detailOrder)) {
                            detailOrder.strategyWeituoInfo = info;
                            info.WeiTuoDataList.Add(detailOrder);
                        }
                    }
                }
                // The new row goes before the first existing row whose time is earlier, compared
                // as strings, or at the end if there is none. For example, with rows at '10:05'
                // and '09:30', a new row at '09:45' gets index 1. The same index is used for
                // WeiTuoDataListStrategy, so that list is expected to mirror
                // WeiTuoDataListStrategyAll.
                int index = 0;
                var earlierOrder = GlobalValues.WeiTuoDataListStrategyAll.FirstOrDefault(x => x.time.CompareTo(info.time) < 0);
                if (earlierOrder != null) {
                    index = GlobalValues.WeiTuoDataListStrategyAll.IndexOf(earlierOrder);
                } else {
                    index = GlobalValues.WeiTuoDataListStrategyAll.Count();
                }
                lock (GlobalValues.WeiTuoDataListStrategy) {
                    GlobalValues.WeiTuoDataListStrategy.Insert(index, info);
                }
                lock (GlobalValues.WeiTuoDataListStrategyAll) {
                    GlobalValues.WeiTuoDataListStrategyAll.Insert(index, info);
                }
                GlobalFunctions.LoadWeituoDataListStrategyShow();
                // After the shown list is reloaded, the first grid row is selected if there is
                // one.
                if (GlobalValues.StrategyOrderView.Rows.Count > 0) {
                    GlobalValues.StrategyOrderView.Rows[0].Selected = true;
                }
                // Only orders from a single ORDER reply are logged here; orders from a bulk order
                // search are not.
                if (isDoOrder) {
                    main.strategyTriggerLogic.logOrder(info, info.strategyInfo, null, StrategyActionType.StrategyOrder, string.Empty, string.Empty);
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Updates the existing strategy order with the same systemNo. If there is none, a new one
        /// is added, but only when its user is logged in; otherwise the response is dropped.
        /// </summary>
        public void ReceiveOrderData(OrderResponseInfo info, bool isDoOrder = false) {
            try {
                var order = GlobalValues.WeiTuoDataListStrategyAll.FirstOrDefault(x => x.systemNo == info.systemNo);
                if (order == null) {
                    if (GlobalFunctions.StockInfoIsLogin(info.userId)) {
                        addOrderData(info, isDoOrder);
                    }
                } else {
                    updateWeituoInfoByOrderResponseInfo(order, info);
                    GlobalFunctions.LoadWeituoDataListStrategyShow();
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Registers downloaded strategies unless they clash with one already registered. fCode is
        /// checked first and then fName, each against every user. A clashing strategy gets a
        /// message and the name of the property the user may edit. It is shown in
        /// FormStrategyRepeatModify if that form is not visible, and added to StrategyRepeatList
        /// unless an entry for the same user with the same fCode or fName is already there. The
        /// custom list and hold data are reloaded at the end.
        /// </summary>
        public void ReceivedStrategyList(List<StrategyCombination> strategyList) {
            try {
                if (strategyList == null || strategyList.Count == 0) {
                    return;
                }
                var repeatList = new List<StrategyCombination>();
                foreach (var strategy in strategyList) {
                    // Strategies registered earlier in this loop count as well, so if one reply
                    // holds two strategies with the same fCode, the first is registered and the
                    // second is flagged.
                    if (GlobalValues.strategySelfDefineList.FirstOrDefault(x => x.fCode == strategy.fCode) != null) {
                        strategy.Message = GlobalFunctions.getTxtByKey("Msg_Content_100654");
                        strategy.CanEdit = true;
                        strategy.CanEditPropertyName = "fCode";
                        repeatList.Add(strategy);
                    } else if (GlobalValues.strategySelfDefineList.FirstOrDefault(x => x.fName == strategy.fName) != null) {
                        strategy.Message = GlobalFunctions.getTxtByKey("Msg_Content_100655");
                        strategy.CanEdit = true;
                        strategy.CanEditPropertyName = "fName";
                        repeatList.Add(strategy);
                    } else {
                        GenerateStrategyData(strategy);
                    }
                }
                if (repeatList.Count > 0 && !FormStrategyRepeatModify.Instance.Visible) {
                    // The form is opened from a task that posts back to the UI thread, so this
                    // method does not wait for it. TopMost is lifted while the form is shown and
                    // restored only when isTopMost is set.
                    var task = new Task(() => {
                        main.Invoke(new Action(() => {
                            var form = FormStrategyRepeatModify.Instance;
                            form.InfoHandler += main.Info_InfoHandler;
                            form.TopLevel = true;
                            main.dockPanel.DefaultFloatWindowSize = ZDExtensionMethods.ConvertToSystemDpiSize(form.Size);
                            form.AllowEndUserDocking = false;
                            main.TopMost = false;
                            form.Show(main.dockPanel, DockState.Float);
                            if (GlobalValues.isTopMost) {
                                main.TopMost = true;
                            }
                        }));
                    });
                    task.Start();
                }
                // An entry already kept for the same user with the same fCode or fName filters out
                // a new one, so a clash reported again is not added twice.
                repeatList = repeatList.Where(x => StrategyGlobalValues.StrategyRepeatList.FirstOrDefault(y => y.userId == x.userId && (y.fCode == x.fCode || y.fName == x.fName)) == null).ToList();
                foreach (var strategy in repeatList) {
                    StrategyGlobalValues.StrategyRepeatList.Add(strategy);
                }
                if (strategyList.Count > 0) {
                    ReBindStrategyCustomList();
                    StrategyHandle.LoadHoldDataList();
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Completes a trigger once both halves are known: the detail order and a non-zero trigger
        /// code. Until then it returns and the entry stays queued. A Modify trigger takes its text
        /// from modifyOrderDic and is logged as a whole. Other actions are logged with the
        /// strategy, the leg and the trigger code. Afterwards the entry leaves its strategy's queue
        /// and the detail order leaves the parked list for its action.
        /// </summary>
        private void StrategyTriggerInfoReceived(StrategyTriggerInfo info) {
            try {
                if (info == null) {
                    return;
                }
                if (info.DetailOrder == null || info.TriggerCode == 0) {
                    return;
                }
                if (info.OrderAction == StrategyTriggerAction.Modify) {
                    // If no modify text was recorded for this order, the indexer throws; the
                    // exception is logged and the trigger stays queued.
                    info.Message = modifyOrderDic[info.DetailOrder];
                    modifyOrderDic.Remove(info.DetailOrder);
                    main.strategyTriggerLogic.logOrder(info);
                } else {
                    main.strategyTriggerLogic.logOrder(info.DetailOrder, info.StrategyOrder.strategyInfo, info.Detail, info.TriggerCode, string.Empty, string.Empty);
                }
                StrategyGlobalValues.TriggerInfoQueueDic[info.StrategyOrder].Remove(info);
                actionOrderDic[info.OrderAction].Remove(info.DetailOrder);
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        private void StrategyTriggerInfoReceived(WeiTuoInfo strategyOrder) {
            try {
                var queue = StrategyGlobalValues.TriggerInfoQueueDic[strategyOrder];
                while (queue.Count != 0) {
                    var info = queue[0];
                    if (info == null) {
                        return;
                    }
                    if (info.DetailOrder == null || info.TriggerCode == 0) {
                        return;
                    }
                    if (info.OrderAction == StrategyTriggerAction.Modify) {
                        info.Message = modifyOrderDic[info.DetailOrder];
                        modifyOrderDic.Remove(info.DetailOrder);
                        main.strategyTriggerLogic.logOrder(info);
                    } else {
                        main.strategyTriggerLogic.logOrder(info.DetailOrder, info.StrategyOrder.strategyInfo, info.Detail, info.TriggerCode, string.Empty, string.Empty);
                    }
                    queue.Remove(info);
                    actionOrderDic[info.OrderAction].Remove(info.DetailOrder);
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
