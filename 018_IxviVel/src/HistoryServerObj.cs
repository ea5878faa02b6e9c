/*
 * Keeps a client connection to a history market data server and relays what it receives to the
 * open windows; isStockServerFlag selects the stock or futures variant. Connect reads the
 * compression and buffer options, sets the connection parameters and connects. ServerConnected
 * then logs in, and on the first connection it requests the reference data (DST info, trade time
 * info, trade day, main contracts). doOneReceivedData decodes each reply: reference data updates
 * GlobalValues, and other messages are forwarded to windows as InfoData. ServerDisconnected blocks
 * further market requests, notifies the chart windows and queues this object for reconnection.
 */
using BaseLib;
using System;
using System.Collections.Generic;
using CommonClassLib;
using HPSocketCS;
using System.Windows.Forms;
using FenneLio;

namespace IxviVel
{
    public class HistoryServerObj : ClientConnectionMarketBase
    {                
        /// <summary>
        /// Never set to true in this class, so the check in ServerConnected that reads it never
        /// runs its body.
        /// </summary>
        private bool SettlePriceLoadedFlag = false;
        /// <summary>
        /// Gate for requestMarket and requestHistoryMarket. ServerConnected sets it and
        /// ServerDisconnected clears it, so requests made while disconnected are dropped without
        /// being sent or logged.
        /// </summary>
        private bool CanRequestMarketFlag = false;
        public bool RunReceive;

        public int bufferSize = 512;
        public Boolean useCompress = false;
        /// <summary>
        /// Serialises the SENDMSG handling in doOneReceivedData, which reads and changes
        /// msgMarketData.
        /// </summary>
        private Object lockMsgData = new Object();
        FormMain main = null;

        /// <summary>
        /// The three stacks are each filled with 50 new objects in the constructor; nothing else in
        /// this class reads them.
        /// </summary>
        private Stack<NetInfo> NetInfoStack;
        private Stack<InfoData> NetInfoData;
        private Stack<MarketInfo> MarketStack;
        /// <summary>
        /// Chunk buffer keyed by msgID. It is only touched under lockMsgData, and an entry stays
        /// until a chunk titled "RES-E" arrives for that msgID.
        /// </summary>
        private Dictionary<string, List<string>> msgMarketData = null;

        public bool isStockServerFlag = false;

        public HistoryServerObj(string ip, int port, FormMain formMain,bool isWriteLog=false)
            : base(ip,port,true,isWriteLog,11)
        {            
            try
            {
                main = formMain;
                msgMarketData = new Dictionary<string, List<string>>();
                RunReceive = true;
                NetInfoStack = new Stack<NetInfo>();
                NetInfoData = new Stack<InfoData>();
                MarketStack = new Stack<MarketInfo>();
                for (int i = 0; i < 50; i++)
                {
                    NetInfoStack.Push(new NetInfo());
                    NetInfoData.Push(new InfoData());
                    MarketStack.Push(new MarketInfo());
                }
                SendToOtherInfoReceiver(4);

            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Shared by ServerConnected and the LOGIN branch of doOneReceivedData. Whichever of them
        /// runs first sends the reference-data requests, and clearing the flag stops the other from
        /// sending them again.
        /// </summary>
        bool isFirstConnected = true;
     
        /// <summary>
        /// init must run before base.Connect, because it sets GlobalValues.messageReq, which the
        /// login and request messages later carry. reconnectFlag is set to true here, so a later
        /// ServerDisconnected queues this object for reconnection.
        /// </summary>
        public override void Connect()
        {
            try
            {
                if (isStockServerFlag)
                {
                    GlobalFunctions.logOperation(">>>开始连接股票历史行情服务器：ip=" + serverIp + ";port=" + serverPort);
                }
                else
                {
                    GlobalFunctions.logOperation(">>>开始连接期货历史行情服务器：ip=" + serverIp + ";port=" + serverPort);
                }
                init();
                this.setVersion(100);
                // 10 * 1024 * 1024 = 10485760.
                this.setSize(10 * 1024 * 1024);
                this.reconnectFlag = true;
                this.reconnectStepTime = 1000;
                base.Connect();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reads two options from GlobalValues.HistoryServerConfig. An empty compress option counts
        /// as "1", which gives messageReq "REQ-C" and turns compression on. Any other value, for
        /// example "0", gives "REQ" and sets isCompress to false; useCompress is not cleared on
        /// that path. An empty buffer size falls back to "4096" before it is parsed.
        /// </summary>
        private void init()
        {
            try
            {
                string buffsize = GlobalFunctions.getIniValueFromDic("OPTION", "MSGSERVER_BUFFSIZE", GlobalValues.HistoryServerConfig);
                string server_compress = GlobalFunctions.getIniValueFromDic("OPTION", "SERVERER_COMPRESS", GlobalValues.HistoryServerConfig);
                if (string.IsNullOrEmpty(server_compress))
                {
                    server_compress = "1";
                }
                if ("1" == server_compress)
                {
                    GlobalValues.messageReq = "REQ-C";
                    useCompress = true;
                    isCompress = true;
                }
                else
                {
                    GlobalValues.messageReq = "REQ";
                    isCompress = false;
                }
                if (string.IsNullOrEmpty(buffsize))
                {
                    buffsize = "4096";
                }
                bufferSize = GlobalFunctions.PaseInt(buffsize);


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// base.ServerConnected runs first, then market requests are enabled and the login is sent.
        /// On a reconnection (isFirstConnected already false), no reference data is requested
        /// again. Instead, every K-line, minute and tick chart window in NeedMarketFormList gets an
        /// InfoData of type 2015.
        /// </summary>
        public override void ServerConnected()
        {
            try
            {
                base.ServerConnected();
                CanRequestMarketFlag = true;
                if (isStockServerFlag)
                {
                    GlobalFunctions.logOperation(">>>股票历史行情服务器连接成功：ip=" + serverIp + ";port=" + serverPort);
                }
                else
                {
                    GlobalFunctions.logOperation(">>>期货历史行情服务器连接成功：ip=" + serverIp + ";port=" + serverPort);
                }
                requestLogin();
                if (SettlePriceLoadedFlag)
                {
                    CanRequestMarketFlag = true;
                }
                if (isFirstConnected)
                {
                    isFirstConnected = false;
                    sendInfoToMessageServer();
                }
                else
                {
                    InfoData sendData = new InfoData();
                    sendData.InfoType = 2015;
                    foreach (KeyValuePair<int, FormInterface> fInterface in GlobalValues.NeedMarketFormList)
                    {
                        if (fInterface.Value is FormPicKLine || fInterface.Value is FormPicMinute || fInterface.Value is FormPicTicks)
                        {
                            fInterface.Value.SendInfoToFrom(sendData);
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
        /// Wraps the caller's string in a MARKET01 NetInfo with todayCanUse "+T". Nothing is sent
        /// unless CanRequestMarketFlag is set.
        /// </summary>
        public void requestMarket(string data)
        {
            try
            {
                if (this.CanRequestMarketFlag)
                {
                    NetInfo netInfo = new NetInfo();
                    netInfo.code = CommandCode.MARKET01;
                    netInfo.infoT = data;
                    netInfo.todayCanUse = "+T";
                    if (this.sendData(netInfo.MyToString()))
                    {
                        GlobalFunctions.logSended("历史行情请求发送成功！" + netInfo.MyToString());
                    }
                    else
                    {
                        GlobalFunctions.logSended("历史行情请求发送失败！" + netInfo.MyToString());
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sends the login carrying messageReq (from init), the local IP as clientNo and "PC_V"
        /// plus the version number. The server's LOGIN reply goes to the LOGIN branch of
        /// doOneReceivedData. The send result is only logged.
        /// </summary>
        public void requestLogin()
        {
            try
            {
                NetInfo netInfo = new NetInfo();
                netInfo.code = CommandCode.LOGIN;
                netInfo.todayCanUse = GlobalValues.messageReq;
                netInfo.clientNo = GlobalFunctions.GetAddressIP();
                netInfo.systemCode = "PC_V" + GlobalValues.VersionNo;
                if (this.sendData(netInfo.MyToString()))
                {
                    GlobalFunctions.logSended("历史行情登录请求发送成功！" + netInfo.MyToString());
                }
                else
                {
                    GlobalFunctions.logSended("历史行情登录请求发送失败！" + netInfo.MyToString());
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sends a NetInfo the caller has already built, under the same CanRequestMarketFlag gate
        /// as requestMarket.
        /// </summary>
        public void requestHistoryMarket(NetInfo netInfo)
        {
            try
            {
                if (this.CanRequestMarketFlag)
                {
                    if (this.sendData(netInfo.MyToString()))
                    {
                        GlobalFunctions.logSended("历史行情请求发送成功！" + netInfo.MyToString());
                    }
                    else
                    {
                        GlobalFunctions.logSended("历史行情请求发送失败！" + netInfo.MyToString());
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Unlike the market requests, this one does not check CanRequestMarketFlag before sending.
        /// </summary>
        public void requestSettlePrice()
        {
            try
            {
                NetInfo netInfo = new NetInfo();
                netInfo.code = CommandCode.GetSettlePrice;
                if (this.sendData(netInfo.MyToString()))
                {
                    GlobalFunctions.logSended("历史行情请求发送成功！" + netInfo.MyToString());
                }
                else
                {
                    GlobalFunctions.logSended("历史行情请求发送失败！" + netInfo.MyToString());
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Market requests are disabled first, so they stop even when the method returns early. If
        /// GlobalValues.IsFreshFuYingFlag is false, the method returns before the chart windows get
        /// the 2013 InfoData and before reconnect queueing. In that case the object is not added to
        /// needReconnectServerObjList.
        /// </summary>
        public override void ServerDisconnected()
        {
            try
            {
                if (isStockServerFlag)
                {
                    GlobalFunctions.logOperation(">>>股票历史行情服务器连接断开：ip=" + serverIp + ";port=" + serverPort);
                }
                else
                {
                    GlobalFunctions.logOperation(">>>期货历史行情服务器连接断开：ip=" + serverIp + ";port=" + serverPort);
                }
                CanRequestMarketFlag = false;
                client.isConnected = false;
                if (!GlobalValues.IsFreshFuYingFlag)
                {
                    return;
                }
                InfoData sendData = new InfoData();
                sendData.InfoType = 2013;
                foreach (KeyValuePair<int, FormInterface> fInterface in GlobalValues.NeedMarketFormList)
                {
                    if (fInterface.Value is FormPicKLine || fInterface.Value is FormPicMinute || fInterface.Value is FormPicTicks)
                    {
                        fInterface.Value.SendInfoToFrom(sendData);
                    }
                }
                if (this.reconnectFlag)
                {
                    GlobalFunctions.logOperation(">>>需要重连：ip=" + serverIp + ";port=" + serverPort);
                    // needReconnectServerObjList is a global shared list, so the flag change and
                    // the Add are made while holding that list's lock.
                    lock (GlobalValues.needReconnectServerObjList)
                    {
                        needReconnectFlag = true;
                        GlobalValues.needReconnectServerObjList.Add(this);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

            }
        }

        /// <summary>
        /// Differs from requestLogin: it sets accountNo "hangqing" and does not set clientNo or
        /// systemCode. The send result is neither checked nor logged.
        /// </summary>
        public void Login()
        {
            //重新登录
            try
            {
                NetInfo netInfo = new NetInfo();
                netInfo.code = CommandCode.LOGIN;
                netInfo.accountNo = "hangqing";
                netInfo.todayCanUse = GlobalValues.messageReq;
                this.sendData(netInfo.MyToString());
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Each request is a SENDMSG NetInfo wrapping a ZDMessage whose msgID is the wanted item
        /// and whose detail is ",," followed by that item. doOneReceivedData routes the reply by
        /// the same msgID. DST and trade-time info are requested only while their global lists are
        /// null or empty. The trade day and main contracts are requested every time.
        /// </summary>
        public void sendInfoToMessageServer()
        {
            try
            {
                NetInfo netInfo = new NetInfo();
                ZDMessage tmpZDMsg = new ZDMessage();
                if (GlobalValues.lstDstInfo == null || GlobalValues.lstDstInfo.Count == 0)
                {
                    tmpZDMsg = new ZDMessage();
                    tmpZDMsg.insertTime = "XX";
                    tmpZDMsg.msgTitle = GlobalValues.messageReq;
                    tmpZDMsg.msgDetail = ",," + MarketConst.DST_INFO;
                    tmpZDMsg.msgID = MarketConst.DST_INFO;
                    tmpZDMsg.msgType = "M";
                    netInfo = new NetInfo();
                    netInfo.code = CommandCode.SENDMSG;
                    netInfo.infoT = tmpZDMsg.MyToString();


                    this.sendData(netInfo.MyToString());
                    GlobalFunctions.logSended(netInfo.MyToString());

                }
                if (GlobalValues.lstTradeTimeInfo == null || GlobalValues.lstTradeTimeInfo.Count == 0)
                {
                    tmpZDMsg = new ZDMessage();
                    tmpZDMsg.insertTime = "XX";
                    tmpZDMsg.msgTitle = GlobalValues.messageReq;
                    tmpZDMsg.msgDetail = ",," + MarketConst.TRADE_TIME_INFO;
                    tmpZDMsg.msgID = MarketConst.TRADE_TIME_INFO;
                    tmpZDMsg.msgType = "M";

                    netInfo = new NetInfo();
                    netInfo.code = CommandCode.SENDMSG;
                    netInfo.infoT = tmpZDMsg.MyToString();


                    this.sendData(netInfo.MyToString());
                    GlobalFunctions.logSended(netInfo.MyToString());
                }
                requestTradeDate();


                tmpZDMsg = new ZDMessage();
                tmpZDMsg.insertTime = "XX";
                tmpZDMsg.msgTitle = GlobalValues.messageReq;
                tmpZDMsg.msgDetail = ",," + MarketConst.MAIN_CONTRACT_INFO;
                tmpZDMsg.msgID = MarketConst.MAIN_CONTRACT_INFO;
                tmpZDMsg.msgType = "M";
                netInfo = new NetInfo();
                netInfo.code = CommandCode.SENDMSG;
                netInfo.infoT = tmpZDMsg.MyToString();

                this.sendData(netInfo.MyToString());
                GlobalFunctions.logSended(netInfo.MyToString());
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Builds the same kind of ZDMessage request with msgID TRADE_DAY. Unlike the reference
        /// requests in sendInfoToMessageServer, it logs whether the send succeeded.
        /// </summary>
        public void requestTradeDate()
        {
            try
            {
                ZDMessage reqZDMsg = new ZDMessage();
                reqZDMsg = new ZDMessage();
                reqZDMsg.insertTime = "XX";
                reqZDMsg.msgTitle = GlobalValues.messageReq;
                reqZDMsg.msgDetail = ",," + MarketConst.TRADE_DAY;
                reqZDMsg.msgID = MarketConst.TRADE_DAY;
                reqZDMsg.msgType = "M";
                NetInfo netInfo = new NetInfo();
                netInfo = new NetInfo();
                netInfo.code = CommandCode.SENDMSG;
                netInfo.infoT = reqZDMsg.MyToString();

                if (this.sendData(netInfo.MyToString()))
                {
                    GlobalFunctions.logSended("历史行情交易日请求发送成功！" + netInfo.MyToString());
                }
                else
                {
                    GlobalFunctions.logSended("历史行情交易日请求发送失败！" + netInfo.MyToString());
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Handles LOGIN and SENDMSG replies; any other code is parsed and logged but otherwise
        /// ignored. Any exception, including a failed date parse, is caught and logged, and the
        /// message is dropped.
        /// </summary>
        public override void doOneReceivedData(string data)
        {
            try
            {
                NetInfo netInfo = new NetInfo();
                netInfo.MyReadString(data);
                GlobalFunctions.logReceived(data);
                if (netInfo.code == CommandCode.LOGIN)
                {
                    if (isFirstConnected)
                    {
                        isFirstConnected = false;
                        sendInfoToMessageServer();
                    }


                }
                //接收信息
                else if (netInfo.code == CommandCode.SENDMSG)
                {

                    lock (lockMsgData)
                    {
                        // A null infoT makes this return null, and reading msgType then throws
                        // into the outer catch, which logs it.
                        ZDMessage tmpZDMsg = ConvertNetInfoToZdMsgInfo(netInfo.infoT);
                        // Only message types "M" and "G" are handled. Returning here also leaves
                        // the lock.
                        if (!"M".Equals(tmpZDMsg.msgType) && !"G".Equals(tmpZDMsg.msgType))
                        {
                            return;
                        }
                        // The msgID checks come before the "RES-TD" title check. A message whose
                        // msgID is one of these reference constants is handled here whatever its
                        // title.
                        if (MarketConst.TRADE_DAY.Equals(tmpZDMsg.msgID))
                        {
                            if (!isStockServerFlag)
                            {
                                // msgDetail must parse as a date; the hours from getTradeTimeFrom
                                // for that date are then added to it. On the stock server the
                                // trade day is left unchanged.
                                GlobalValues.tradeDay = DateTime.Parse(tmpZDMsg.msgDetail);
                                GlobalValues.tradeDay = GlobalValues.tradeDay.AddHours(GlobalFunctions.getTradeTimeFrom(GlobalValues.tradeDay));
                            }
                            else
                            {
                                //股票不用求交易日
                            }
                        }
                        else if (MarketConst.TRADE_TIME_INFO.Equals(tmpZDMsg.msgID))
                        {
                            if (!isStockServerFlag)
                            {
                                GlobalFunctions.createAllTradeTimeInfo(tmpZDMsg.msgDetail);
                            }
                            else
                            {
                                //股票不用求交易日
                            }

                        }
                        else if (MarketConst.DST_INFO.Equals(tmpZDMsg.msgID))
                        {
                            if (!isStockServerFlag)
                            {
                                GlobalFunctions.createAllDstInfo(tmpZDMsg.msgDetail);
                            }
                            else
                            {
                                //股票不用求交易日
                            }
                        }
                        else if (MarketConst.MAIN_CONTRACT_INFO.Equals(tmpZDMsg.msgID))
                        {
                            if (!isStockServerFlag)
                            {
                                GlobalFunctions.createAllMainContract(tmpZDMsg.msgDetail);
                            }
                            else
                            {
                                //股票不用求交易日
                            }
                        }
                        else if ("RES-TD".Equals(tmpZDMsg.msgTitle))
                        {
                            // RES-TD replies are passed whole, as InfoType 2011, to every window
                            // in LoadFormList rather than NeedMarketFormList, and are not
                            // buffered.
                            InfoData tmpZdSendData = new InfoData();
                            tmpZdSendData.InfoType = 2011;
                            tmpZdSendData.Info = tmpZDMsg;
                            foreach (KeyValuePair<int, FormInterface> fInterface in GlobalValues.LoadFormList)
                            {
                                fInterface.Value.SendInfoToFrom(tmpZdSendData);
                            }

                        }
                        else
                        {
                            // Any other message is one chunk of a chunked reply. Chunks pile up
                            // per msgID until a "RES-E" title arrives; the chunks are then joined
                            // by the records' separator ';' into the final message, which goes
                            // to the windows as InfoType 2010.
                            List<string> tmplstTmp = new List<string>();
                            if (!msgMarketData.ContainsKey(tmpZDMsg.msgID))
                            {
                                tmplstTmp.Add(tmpZDMsg.msgDetail);
                                msgMarketData.Add(tmpZDMsg.msgID, tmplstTmp);
                            }
                            else
                            {
                                tmplstTmp = msgMarketData[tmpZDMsg.msgID];
                                tmplstTmp.Add(tmpZDMsg.msgDetail);
                                msgMarketData[tmpZDMsg.msgID] = tmplstTmp;
                            }
                            // The "RES-E" chunk's own detail was appended above before the join.
                            // Example: chunks "a" then "b" (titled RES-E) for one msgID give
                            // msgDetail "a;b". A lone RES-E chunk gives just its own detail.
                            if ("RES-E".Equals(tmpZDMsg.msgTitle))
                            {
                                tmpZDMsg.msgDetail = string.Join(";", tmplstTmp);
                                InfoData tmpZdSendData = new InfoData();
                                tmpZdSendData.InfoType = 2010;
                                tmpZdSendData.Info = tmpZDMsg;
                                foreach (KeyValuePair<int, FormInterface> fInterface in GlobalValues.NeedMarketFormList)
                                {
                                    fInterface.Value.SendInfoToFrom(tmpZdSendData);
                                }
                                // Removing the entry lets a later reply with the same msgID start
                                // a new buffer.
                                msgMarketData.Remove(tmpZDMsg.msgID);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Sends the login (as Login does), then the same requests as sendInfoToMessageServer, in
        /// the same order, without logging. It has no try/catch, so a failure partway through goes
        /// to the caller and the remaining requests are not sent.
        /// </summary>
        public void SendInfoFirst()
        {

            NetInfo netInfo = new NetInfo();
            netInfo.code = CommandCode.LOGIN;
            netInfo.accountNo = "hangqing";
            netInfo.todayCanUse = GlobalValues.messageReq;
            this.sendData(netInfo.MyToString());

            ZDMessage tmpZDMsg = new ZDMessage();
            if (GlobalValues.lstDstInfo == null || GlobalValues.lstDstInfo.Count == 0)
            {
                tmpZDMsg = new ZDMessage();
                tmpZDMsg.insertTime = "XX";
                tmpZDMsg.msgTitle = GlobalValues.messageReq;
                tmpZDMsg.msgDetail = ",," + MarketConst.DST_INFO;
                tmpZDMsg.msgID = MarketConst.DST_INFO;
                tmpZDMsg.msgType = "M";
                netInfo = new NetInfo();
                netInfo.code = CommandCode.SENDMSG;
                netInfo.infoT = tmpZDMsg.MyToString();


                this.sendData(netInfo.MyToString());

            }
            if (GlobalValues.lstTradeTimeInfo == null || GlobalValues.lstTradeTimeInfo.Count == 0)
            {
                tmpZDMsg = new ZDMessage();
                tmpZDMsg.insertTime = "XX";
                tmpZDMsg.msgTitle = GlobalValues.messageReq;
                tmpZDMsg.msgDetail = ",," + MarketConst.TRADE_TIME_INFO;
                tmpZDMsg.msgID = MarketConst.TRADE_TIME_INFO;
                tmpZDMsg.msgType = "M";

                netInfo = new NetInfo();
                netInfo.code = CommandCode.SENDMSG;
                netInfo.infoT = tmpZDMsg.MyToString();


                this.sendData(netInfo.MyToString());
            }


            netInfo = new NetInfo();

            tmpZDMsg = new ZDMessage();
            ZDMessage reqZDMsg = new ZDMessage();
            reqZDMsg = new ZDMessage();
            reqZDMsg.insertTime = "XX";
            reqZDMsg.msgTitle = GlobalValues.messageReq;
            reqZDMsg.msgDetail = ",," + MarketConst.TRADE_DAY;
            reqZDMsg.msgID = MarketConst.TRADE_DAY;
            reqZDMsg.msgType = "M";
            netInfo = new NetInfo();
            netInfo.code = CommandCode.SENDMSG;
            netInfo.infoT = reqZDMsg.MyToString();

            this.sendData(netInfo.MyToString());

            tmpZDMsg = new ZDMessage();
            tmpZDMsg.insertTime = "XX";
            tmpZDMsg.msgTitle = GlobalValues.messageReq;
            tmpZDMsg.msgDetail = ",," + MarketConst.MAIN_CONTRACT_INFO;
            tmpZDMsg.msgID = MarketConst.MAIN_CONTRACT_INFO;
            tmpZDMsg.msgType = "M";
            netInfo = new NetInfo();
            netInfo.code = CommandCode.SENDMSG;
            netInfo.infoT = tmpZDMsg.MyToString();

            this.sendData(netInfo.MyToString());
        }

        /// <summary>
        /// Accepts every send notification without further work.
        /// </summary>
        public override HandleResult OnSend(TcpClient sender, IntPtr pData, int length)
        {
            try
            {

                return HandleResult.Ok;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return HandleResult.Error;
            }
        }
        /// <summary>
        /// Logs the error code and the sender's error message, then runs the same handling as a
        /// disconnection, including reconnect queueing. It returns Ok unless that logging itself
        /// throws.
        /// </summary>
        public override HandleResult OnError(TcpClient sender, SocketOperation enOperation, int errorCode)
        {
            try
            {

                GlobalFunctions.logOperation("历史行情服务器连接出错：ip=" + serverIp + ";port=" + serverPort + ";errorcode=" + errorCode + ";message=" + sender.ErrorMessage);

                this.ServerDisconnected();

                return HandleResult.Ok;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return HandleResult.Error;
            }
        }
        #region 向其他客户端程序发送信息的函数

        public void SendToOtherInfoReceiver(int ThreadCount)
        {
        }
        private void SendInfoToFrom()
        {
        }
        #endregion

        #region//数据解析函数
        /// <summary>
        /// Returns null for null input; otherwise it fills a new ZDMessage from the string with
        /// MyReadString.
        /// </summary>
        public static ZDMessage ConvertNetInfoToZdMsgInfo(string value)
        {
            ZDMessage tmpZdMessage = null;
            if (value == null)
                return null;
            tmpZdMessage = new ZDMessage();
            tmpZdMessage.MyReadString(value);
            return tmpZdMessage;


        }
        #endregion
    }



}
