/*
 * Keeps a TCP connection to the message server and turns its replies into shared client state.
 * Once the socket connects, ServerConnected sends a login. doOneReceivedData then parses each
 * incoming NetInfo and dispatches it by command code: broadcast messages update settlement prices
 * on StockInfo entries or fill the global message lists, and daily reports fill the BindingLists
 * of filled trades and held positions. Clears, adds and removes on those lists go through
 * main.Invoke so that they run on the UI thread. A disconnect or socket error queues this object
 * in GlobalValues.needReconnectServerObjList when reconnection is enabled. isStockMarketServer
 * chooses the account used in login and report requests.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Runtime.InteropServices;
using HPSocketCS;
using CommonClassLib;
using BaseLib;
using System.Collections.Concurrent;

namespace IxviVel
{
    public class MsgServerObj : ClientConnectionMarketBase
    {

        public bool isStockMarketServer = true;//是否股票站(true.香港股票，false.大小陆股票)
        public bool isOptionMarketServer = false;//是否期权站
        /// <summary>
        /// Queue drained by SendInfoToFrom; Take blocks the draining thread until an item arrives.
        /// </summary>
        private BlockingCollection<MarketInfo> LocMarketInfo;//【待处理】行情
        public bool RunReceive;

        public bool SettlePriceLoadedFlag = false;
        private bool CanRequestMarketFlag = false;
        private bool marketFreshFlag = true;
        private TimeSpan marketStopTime = new TimeSpan(new DateTime(1900, 1, 1).Ticks); 

        private FormMain main = null;

        /// <summary>
        /// Bound list of filled trades; each Match report replaces its whole contents on the UI
        /// thread.
        /// </summary>
        public BindingList<SettleMatch> ChengJiaoDetailDataList = new BindingList<SettleMatch>();
        /// <summary>
        /// Bound list of net positions, rebuilt from each Hold report; addChicangTotalData keeps
        /// rows with the same FCodeNo next to each other.
        /// </summary>
        public BindingList<SettleTHold> ChiCangDataList = new BindingList<SettleTHold>();
        private DateTime startTime = DateTime.Now;

        /// <summary>
        /// Only stores the form and creates the queue; no connection is opened until Connect is
        /// called. formMain must be set, because replies update bound lists through main.Invoke.
        /// </summary>
        public MsgServerObj(string ip, int port, FormMain formMain, bool isCompress = false, bool isWriteLog = false)
            : base(ip, port, isCompress, isWriteLog, 11)
        {
            try
            {
                this.main = formMain;
                this.LocMarketInfo = new BlockingCollection<MarketInfo>();
                this.RunReceive = true;
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }

        }


        public override void Connect()
        {
            try
            {
                GlobalFunctions.logOperation("开始连接消息服务器：ip=" + serverIp + ";port=" + serverPort);
                // Protocol settings and reconnect behaviour are set on the base before
                // base.Connect so that they apply to this connection. Setting reconnectFlag to
                // true is what later lets ServerDisconnected queue the object.
                setVersion(100);
                setSize(1024 * 10240);
                reconnectFlag = true;
                reconnectStepTime = 1000;
                base.Connect();
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        public void requestLogin()
        {
            try
            {
                // Called from ServerConnected, so the login goes out as soon as the socket is up.
                // accountNo is the HK stock user or the futures user depending on
                // isStockMarketServer, and clientNo carries the local IP from GetAddressIP.
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.LOGIN;
                if (isStockMarketServer)
                {
                    requestInfo.accountNo = GlobalValues.CurrentUserStockHK;//登录账号
                }
                else {
                    requestInfo.accountNo = GlobalValues.CurrentUserFutures;//登录账号
                }

                requestInfo.clientNo = GlobalFunctions.GetAddressIP();
                requestInfo.systemCode = "PC_V" + GlobalValues.VersionNo;

                sendData(requestInfo);
                GlobalFunctions.logSended(requestInfo.MyToString());
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 请求已成交日结数据
        /// </summary>
        /// <param name="info"></param>
        public void requestFilledHistoryInfo(SettleDailyReqInfo info)
        {
            try
            {
                // FClientNo is written onto the caller's info object before it is serialized into
                // infoT, so the object passed in is changed and both fields carry the same
                // account. The reply comes back with the ReportDaily code and is handled by
                // doReceiveFilledHistoryInfo.
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.ReportDaily;
                if (isStockMarketServer)
                {
                    requestInfo.accountNo = GlobalValues.CurrentUserStockHK;//登录账号
                    info.FClientNo = GlobalValues.CurrentUserStockHK;
                }
                else
                {
                    requestInfo.accountNo = GlobalValues.CurrentUserFutures;//登录账号
                    info.FClientNo = GlobalValues.CurrentUserFutures;
                }
                requestInfo.clientNo = GlobalFunctions.GetAddressIP();
                requestInfo.systemCode = "PC_V" + GlobalValues.VersionNo;
                requestInfo.infoT = info.MyToString();

                sendData(requestInfo);

            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        public override void ServerConnected()
        {
            try
            {
                // Base handling runs first and the login request follows.
                base.ServerConnected();
                GlobalFunctions.logOperation("消息服务器连接成功：ip=" + serverIp + ";port=" + serverPort);
                requestLogin();
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// 获取结算价
        /// </summary>
        public void requestSettlePrice(bool isStock=true)
        {
            try
            {
                // todayCanUse is set to STOCK only when isStock is true; otherwise it is left
                // unset. Replies with this code are kept out of the received log.
                NetInfo getInfo = new NetInfo();
                getInfo.code = CommandCode.GetSettlePrice;
                if (isStock)
                {
                    getInfo.todayCanUse = "STOCK";
                }
                sendData(getInfo.MyToString());

                GlobalFunctions.logSended(getInfo.MyToString());

            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        public override void ServerDisconnected()
        {
            try
            {
                GlobalFunctions.logOperation("消息服务器连接断开：ip=" + serverIp + ";port=" + serverPort);
                // The connection is marked as down before any early return, so the client reads as
                // disconnected even when no reconnect is queued.
                this.client.isConnected = false;
                // While IsFreshFuYingFlag is false, the object is not queued for reconnection.
                if (!GlobalValues.IsFreshFuYingFlag)
                {
                    return;
                }
                if (reconnectFlag)
                {
                    // The flag and the list entry are set together under the list's lock, so any
                    // code that takes the same lock sees both or neither.
                    lock (GlobalValues.needReconnectServerObjList)
                    {
                        this.needReconnectFlag = true;
                        GlobalValues.needReconnectServerObjList.Add(this);
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }


        public override void doOneReceivedData(string data)
        {
            try
            {
                // Every frame is parsed into a NetInfo first; all codes except GetSettlePrice are
                // logged before dispatch.
                NetInfo responseInfo = new NetInfo();
                responseInfo.MyReadString(data);
                if (responseInfo.code != CommandCode.GetSettlePrice)
                {
                    GlobalFunctions.logReceived(data);
                }
                // SENDMSG carries a ZDMessage in infoT, and its msgType selects the handling
                // below.
                if (responseInfo.code == CommandCode.SENDMSG)
                {
                    //消息
                    ZDMessage msg = new ZDMessage();
                    msg.MyReadString(responseInfo.infoT);
                    if (msg.msgType == "S")
                    {
                        //结算价
                        string[] tmpArray = GlobalFunctions.nvl(msg.msgDetail).Split(';');
                        if (tmpArray.Length > 0)
                        {
                            for (int i = 0; i < tmpArray.Length; i++)
                            {
                                if (!GlobalFunctions.isNull(tmpArray[i]))
                                {
                                    string[] tmpMarket = tmpArray[i].Split(',');
                                    if (tmpMarket.Length == 2)
                                    {
                                        // The code is looked up among futures first and then among
                                        // HK stocks. When it is found, the price becomes both
                                        // oldClose and oldTradePrice; codes that are not found are
                                        // ignored.
                                        StockInfo findInfo = GlobalFunctions.getStockInfoFutures(tmpMarket[0]);
                                        if (findInfo == null)
                                        {
                                            findInfo = GlobalFunctions.getStockInfoStockHK(tmpMarket[0]);
                                        }
                                        if (findInfo != null)
                                        {
                                            findInfo.oldClose = tmpMarket[1];
                                            findInfo.oldTradePrice = tmpMarket[1];

                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (msg.msgType == "P")
                    {
                        //个人信息
                        //私信不能被覆盖
                        GlobalValues.personMsgList.Add(msg);
                        
                        // An insertTime with exactly one space, such as "d t", is cut down to the
                        // part after the space; values with no space or with several spaces are
                        // left unchanged.
                        string[] tmparray = msg.insertTime.Split(' ');
                        if (tmparray.Length == 2)
                        {
                            msg.insertTime = tmparray[1];
                        }
                        //更新界面
                        main.Invoke(new Action(() =>
                        {
                            if (!GlobalValues.IsLoadingDataFlag)
                            {
                            }
                        }));
                    }
                    else if (msg.msgType == "M")
                    {
                    }
                    else if (msg.msgType == "0")
                    {
                        //系统通知
                        GlobalValues.systemMsgList.Insert(0, msg);
                        // System notices get the same time trimming and go to the front of
                        // systemMsgList, so that list holds the most recently received first.
                        string[] tmparray = msg.insertTime.Split(' ');
                        if (tmparray.Length == 2)
                        {
                            msg.insertTime = tmparray[1];
                        }
                    }
                    else if (msg.msgType == "1")
                    {
                        //公共区
                        string[] tmparray = msg.insertTime.Split(' ');
                        if (tmparray.Length == 2)
                        {
                            msg.insertTime = tmparray[1];
                        }
                        // Public messages go to the front of publicMsgList here and to the front
                        // of msgList on the UI thread.
                        GlobalValues.publicMsgList.Insert(0, msg);
                        main.Invoke(new Action(() =>
                        {
                            GlobalValues.msgList.Insert(0, msg);
                        }));
                    }
                }
                else if (responseInfo.code == CommandCode.ReportDaily)
                {
                    doReceiveFilledHistoryInfo(responseInfo);
                }
                else if (responseInfo.code == CommandCode.ReportSettleDaily)
                {
                    //历史持仓
                }
                else if (responseInfo.code == CommandCode.SearchHistoryAccount)
                {
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 收到已成交历史
        /// </summary>
        /// <param name="obj">info</param>
        private void doReceiveFilledHistoryInfo(NetInfo obj)
        {
            try
            {
                // todayCanUse tells the two report kinds apart: Match fills the trade list and
                // Hold fills the position list; other values are ignored.
                if (obj.todayCanUse == "Match")
                {

                    // infoT is parsed into objects using the property layout given by
                    // SettleMatch.MyPropToString.
                    List<SettleMatch> responseInfoList = CommonFunction.CommonFunction.ObjectListFromString<SettleMatch>
                        (SettleMatch.MyPropToString(), obj.infoT);


                    // The list is cleared and refilled in a single UI-thread call. A STime with
                    // exactly one '.' loses the part after it, so "10:15:30.250" becomes
                    // "10:15:30".
                    main.Invoke(new Action(() =>
                    {
                        ChengJiaoDetailDataList.Clear();
                        for (int i = 0; i < responseInfoList.Count; i++)
                        {
                            if (!GlobalFunctions.isNull(responseInfoList[i].STime))
                            {
                                string[] tmp = responseInfoList[i].STime.Split('.');
                                if (tmp.Length == 2)
                                {
                                    responseInfoList[i].STime = tmp[0];
                                }
                            }
                            ChengJiaoDetailDataList.Add(responseInfoList[i]);
                        }

                    }));

                }
                else if (obj.todayCanUse == "Hold")
                {
                    List<SettleTHold> responseInfoList = CommonFunction.CommonFunction.ObjectListFromString<SettleTHold>
                        (SettleTHold.MyPropToString(), obj.infoT);


                    // Invoke waits for the UI thread, so the list is empty before the loop below
                    // starts matching rows.
                    main.Invoke(new Action(() =>
                    {
                        ChiCangDataList.Clear();
                    }));

                    for (int i = 0; i < responseInfoList.Count; i++)
                    {
                        SettleTHold tmp=null;
                        SettleTHold detailInfo= responseInfoList[i];
                        // Rows are matched by code and direction on this thread. Price and volume
                        // fields of a matched row are changed here, while adds and removes go
                        // through main.Invoke.
                        tmp = ChiCangDataList.FirstOrDefault(p => p.FCodeNo == detailInfo.FCodeNo && p.FDirect == detailInfo.FDirect);
                        StockInfo info= GlobalFunctions.getStockInfoFutures(detailInfo.FCodeNo);
                        int tmpdotLength = GlobalFunctions.getMoneyDotLength(info, 0);
                        if (tmp != null)
                        {
                            // Same direction: the volumes add up and the price becomes their
                            // weighted average in real-price terms. For example, 2 at 100 plus 3
                            // at 110 gives (200 + 330) / 5 = 106, with volume 5.
                            tmp.FHoldPrice = GlobalFunctions.getDisplayPrice(info, (GlobalFunctions.getRealPrice(info, tmp.FHoldPrice) * tmp.FholdVol + GlobalFunctions.getRealPrice(info, detailInfo.FHoldPrice) * detailInfo.FholdVol) / (tmp.FholdVol + detailInfo.FholdVol));
                            tmp.FHoldPriceDisplay = GlobalFunctions.getFormatMoney(tmp.FHoldPrice.ToString(), tmpdotLength);
                            tmp.FholdVol += detailInfo.FholdVol;
                        }
                        else
                        {
                            bool addFlag = false;
                            // With no same-direction row, the code looks for an opposite-direction
                            // row to net against; for LME the delivery period must match as well.
                            if (detailInfo.FExchangeNo != "LME")
                            {
                                tmp = ChiCangDataList.FirstOrDefault(p => p.FCodeNo == detailInfo.FCodeNo && p.FDirect != detailInfo.FDirect);
                            }
                            else
                            {
                                tmp = ChiCangDataList.FirstOrDefault(p => p.FCodeNo == detailInfo.FCodeNo && p.FDirect != detailInfo.FDirect && p.FDeliveryPeriod == detailInfo.FDeliveryPeriod);
                            }

                            if (tmp != null)
                            {
                                // The opposite row is larger: its volume shrinks and its price is
                                // recomputed from the remaining cost. For example, 5 at 106 less 2
                                // at 100 gives (530 - 200) / 3 = 110, with volume 3.
                                if (tmp.FholdVol > detailInfo.FholdVol)
                                {
                                    tmp.FHoldPrice = GlobalFunctions.getDisplayPrice(info, (GlobalFunctions.getRealPrice(info, tmp.FHoldPrice) * tmp.FholdVol - GlobalFunctions.getRealPrice(info, detailInfo.FHoldPrice) * detailInfo.FholdVol) / (tmp.FholdVol - detailInfo.FholdVol));
                                    tmp.FHoldPriceDisplay = GlobalFunctions.getFormatMoney(tmp.FHoldPrice.ToString(), tmpdotLength);
                                    tmp.FholdVol -= detailInfo.FholdVol;
                                }
                                else if (tmp.FholdVol == detailInfo.FholdVol)
                                {
                                    //持仓为0
                                    main.Invoke(new Action(() =>
                                    {
                                        // Equal volumes cancel out, so the row is removed and
                                        // nothing is added.
                                        ChiCangDataList.Remove(tmp);
                                    }));

                                }
                                else
                                {
                                    // The incoming volume is larger: the old row is removed, and
                                    // the remainder (for example 5 against 2 leaves 3) is added as
                                    // a new row at the incoming price and in the incoming
                                    // direction.
                                    detailInfo.FholdVol -= tmp.FholdVol;
                                    addFlag = true;
                                    main.Invoke(new Action(() =>
                                    {
                                        ChiCangDataList.Remove(tmp);
                                    }));
                                }
                            }
                            else
                            {
                                addFlag = true;
                            }



                            if (addFlag)
                            {
                                // The new row copies the incoming fields one by one.
                                // FHoldPriceDisplay is formatted with the decimal places that
                                // getMoneyDotLength returns for the futures StockInfo.
                                tmp = new SettleTHold();
                                tmp.FCommdityNm = detailInfo.FCommdityNm;
                                tmp.FCommodityNo = detailInfo.FCommodityNo;
                                tmp.FCommodityType = detailInfo.FCommodityType;
                                tmp.FContractNo = detailInfo.FContractNo;
                                tmp.FCurrencyNo = detailInfo.FCurrencyNo;
                                tmp.FDirect = detailInfo.FDirect;
                                tmp.FExchangeNo = detailInfo.FExchangeNo;
                                tmp.FHoldPrice = detailInfo.FHoldPrice;
                                tmp.FHoldPriceDisplay = GlobalFunctions.getFormatMoney(tmp.FHoldPrice.ToString(), tmpdotLength);
                                tmp.FHoldProfit = detailInfo.FHoldProfit;
                                tmp.FHoldTotal = detailInfo.FHoldTotal;
                                tmp.FholdVol = detailInfo.FholdVol;
                                tmp.FMatchWay = detailInfo.FMatchWay;

                                //插入
                                main.Invoke(new Action(() =>
                                {
                                    addChicangTotalData(tmp);
                                }));
                            }
                        }

                    }

                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke. It finds the first row with the same FCodeNo and
        /// inserts before that row when FDirect is "1", or right after it otherwise, which keeps
        /// rows of one code together. A code not yet listed goes to the top.
        /// </summary>
        private void addChicangTotalData(SettleTHold displayInfo)
        {
            try
            {
                bool isAddFlag = false;
                for (int i = 0; i < ChiCangDataList.Count; i++)
                {
                    if (ChiCangDataList[i].FCodeNo == displayInfo.FCodeNo)
                    {
                        isAddFlag = true;
                        lock (ChiCangDataList)
                        {
                            if (displayInfo.FDirect == "1")
                            {
                                ChiCangDataList.Insert(i, displayInfo);
                            }
                            else
                            {
                                ChiCangDataList.Insert(i + 1, displayInfo);
                            }
                        }
                        break;
                    }
                }

                if (!isAddFlag)
                {
                    lock (ChiCangDataList)
                    {
                        ChiCangDataList.Insert(0, displayInfo);
                    }
                }

            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }



        /// <summary>
        /// Accepts every send without looking at the data.
        /// </summary>
        public override HandleResult OnSend(TcpClient sender, IntPtr pData, int length)
        {
            try
            {
                return HandleResult.Ok;
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
                return HandleResult.Error;
            }
        }

        /// <summary>
        /// 出现错误
        /// </summary>
        public override HandleResult OnError(TcpClient sender, SocketOperation enOperation, int errorCode)
        {
            try
            {
                // The error is logged with the socket's message and then handled as a disconnect,
                // which may queue a reconnect.
                GlobalFunctions.logOperation("消息服务器连接出错：ip=" + serverIp + ";port=" + serverPort + ";errorcode=" + errorCode + ";message=" + sender.ErrorMessage);
                ServerDisconnected();
                return HandleResult.Ok;
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
                return HandleResult.Error;
            }
        }

        public void SendToOtherInfoReceiver(int ThreadCount)
        {
        }
        private void SendInfoToFrom()
        {
            // RunReceive is checked only before each Take, and Take waits until an item is added.
            // Each market item is wrapped with InfoType 2006 and handed to whichever market list
            // forms currently exist.
            while (RunReceive)
            {
                MarketInfo sd = LocMarketInfo.Take();
                if (sd == null)
                {
                    Thread.Sleep(10);
                    continue;
                }

                InfoData objinfo = new InfoData();
                objinfo.Info = sd;
                objinfo.InfoType = 2006;
                if (GlobalValues.FormFuturesMarketList != null)
                    GlobalValues.FormFuturesMarketList.SendInfoToFrom(objinfo);
                if (GlobalValues.FormStockHKMarketList != null)
                    GlobalValues.FormStockHKMarketList.SendInfoToFrom(objinfo);

            }

        }
        /// <summary>
        /// Number of market items still waiting in the queue.
        /// </summary>
        public int MarketCount
        {
            get
            {
                return this.LocMarketInfo.Count;
            }
        }
        #region UserCode
        [DllImport("user32.dll")]
        static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        /// <summary>
        /// Layout passed to GetLastInputInfo: cbSize must hold the structure's size before the
        /// call, and dwTime receives the tick count of the last input event.
        /// </summary>
        struct LASTINPUTINFO
        {
            [MarshalAs(UnmanagedType.U4)]
            public int cbSize;
            [MarshalAs(UnmanagedType.U4)]
            public uint dwTime;
        }

        /// <summary>
        /// Returns the milliseconds since the last keyboard or mouse input, or 0 if the call fails.
        /// The subtraction is done on uint in an unchecked context, so it stays correct across the
        /// 32-bit tick wrap: with TickCount back at 100 and dwTime at 4294967196, the result is
        /// 200.
        /// </summary>
        static long GetLastInputTime()
        {
            LASTINPUTINFO p_LastInput = new LASTINPUTINFO();
            p_LastInput.cbSize = Marshal.SizeOf(p_LastInput);
            if (false == GetLastInputInfo(ref p_LastInput))
                return 0;
            return (long)unchecked((uint)Environment.TickCount - p_LastInput.dwTime);
        }
        #endregion
    }
}
