/*
 * Maintains the client side of a message-server connection: it logs in as soon as it connects,
 * sends report and history requests, and parses each incoming text frame into a NetInfo that is
 * dispatched by command code. Pushed messages go into shared global lists and may raise popups.
 * Fill history is copied into Fillsummary rows in ChengJiaoDetailDataList. Hold history is netted
 * by contract code and direction into ChiCangDataList before being bound to an open form. List
 * inserts, removals and form work run through main.Invoke on the form's thread, while parsing and
 * the netting arithmetic run on the caller's thread. On disconnect the object can queue itself in
 * a global reconnect list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using BaseLib.TelnoRio.Communication;
using BaseLib;
using CommonClassLib;
using CommonFunction;
using System.Runtime.InteropServices;
using VelnoVik;
using BaseLib.TelnoRio.Controls;
using BaseLib.Bean;
using System.Threading;
using VelnoVik.search;
using System.Collections.Concurrent;
using System.ComponentModel;

namespace IxviVel
{
    /// <summary>
    /// 与消息服务器通信类
    /// </summary>
    public class MsgServerObj : BaseLib.TelnoRio.Communication.ClientConnectionBase
    {
        #region 全局私有变量

        /// <summary>
        /// Public flag for other code. requestLogin and requestUnLogin take a parameter with the
        /// same name and read that parameter, not this field.
        /// </summary>
        public bool isStockMarketServer = true;
        
        public bool isOptionMarketServer = false;

        public bool SettlePriceLoadedFlag;

        private bool CanRequestMarketFlag = false;
        private bool marketFreshFlag = true;

        /// <summary>
        /// The form used as the Invoke target for all UI-thread work here and as the receiver of
        /// SendInfoToFrom notifications. It is set once, in the constructor.
        /// </summary>
        private FormMain main;

        /// <summary>
        /// 获取系统最后一次输入信息
        /// </summary>
        /// <param name="plii">最后一次输入信息</param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);
        
        /// <summary>
        /// Queue drained by the SendInfoToFrom loop. Take blocks until an item exists, and
        /// MarketCount reports how many items are still waiting.
        /// </summary>
        private BlockingCollection<MarketInfo> LocMarketInfo;
        /// <summary>
        /// Condition for the SendInfoToFrom loop. The loop only sees a change after its blocking
        /// Take returns.
        /// </summary>
        public bool RunReceive = false;
        /// <summary>
        /// Written by zhuanhuan. Each call replaces it with a new instance and returns that
        /// instance. If copying throws, the instance filled so far is still returned.
        /// </summary>
        Fillsummary fillsummary;

        private TimeSpan marketStopTime = new TimeSpan(new DateTime(1900, 1, 1).Ticks);

        /// <summary>
        /// Rebuilt on every "Match" report. It is cleared first, then each converted row is
        /// inserted at index 0, so rows end up in the reverse of the order the server sent them.
        /// </summary>
        public BindingList<Fillsummary> ChengJiaoDetailDataList = new BindingList<Fillsummary>();

        /// <summary>
        /// Netted holds. An incoming hold is merged into an existing row with the same code and
        /// direction, offset against a row of the opposite direction, or added as a new row.
        /// </summary>
        public BindingList<SettleTHold> ChiCangDataList = new BindingList<SettleTHold>();

        private DateTime startTime = DateTime.Now;

        #endregion

    
        #region 构造函数

        /// <summary>
        /// The base is always given ServerType.MessageServer and two false flags. The isCompress,
        /// isWriteLog and logfilename arguments are not read here.
        /// </summary>
        public MsgServerObj(string ip, string port,FormMain formMain, bool isCompress=false, bool isWriteLog=false, string logfilename="")
            : base(ip, port, ServerType.MessageServer, false, false)
        {
            try
            {
                this.main = formMain;
                // The queue must exist before RunReceive is true, because the receive loop calls
                // Take on it while RunReceive holds.
                LocMarketInfo = new BlockingCollection<MarketInfo>();
                RunReceive = true;
            }
            catch (Exception ex)
            {
                // A failure is only logged, so the object can be left with a null queue and
                // RunReceive still false.
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 消息中心（断开、方法vo
        public override void Connect()
        {
            try
            {
                GlobalFunctions.logOperation("开始连接消息服务器：ip=" + this.serverIp + ";port=" + this.serverPort);
                // Arms automatic reconnection before connecting, so that a drop during
                // base.Connect is already treated as reconnectable by ServerDisconnected.
                this.reconnectFlag = true;
                this.reconnectStepTime = 1000;
                base.Connect();
                // Login is sent right after base.Connect. Passing false selects CurrentUserFutures
                // as the account, and requestLogin does not read its userId argument.
                requestLogin("", false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds a LOGIN frame. The account comes from the flag (stock account when true, futures
        /// otherwise), the client number is the local IP address, and systemCode is "PC_V" followed
        /// by the version number. The frame is logged only after sendData returns.
        /// </summary>
        public void requestLogin(string userId, bool isStockMarketServer)
        {
            try
            {
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.LOGIN;
                if (isStockMarketServer)
                {
                    requestInfo.accountNo = GlobalValues.CurrentUserStockHK;
                }
                else
                {
                    requestInfo.accountNo = GlobalValues.CurrentUserFutures;
                }
                requestInfo.clientNo = GlobalFunctions.GetAddressIP();
                requestInfo.systemCode = "PC_V" + GlobalValues.VersionNo;
                base.sendData(requestInfo);
                GlobalFunctions.logSended(requestInfo.MyToString());
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same frame layout as requestLogin but with the UNLOGIN code. Afterwards it drops local
        /// personal messages stored under the chosen account.
        /// </summary>
        public void requestUnLogin(string userId, bool isStockMarketServer)
        {
            try
            {
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.UNLOGIN;
                if (isStockMarketServer)
                {
                    requestInfo.accountNo = GlobalValues.CurrentUserStockHK;
                }
                else
                {
                    requestInfo.accountNo = GlobalValues.CurrentUserFutures;
                }
                requestInfo.clientNo = GlobalFunctions.GetAddressIP();
                requestInfo.systemCode = "PC_V" + GlobalValues.VersionNo;
                base.sendData(requestInfo);
                GlobalFunctions.logSended(requestInfo.MyToString());
                // Runs only if sendData did not throw. On failure the catch skips this step, and
                // personal messages stay in the list.
                DelPersongMsgByUserId(requestInfo.accountNo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求历史成交、持仓数据
        /// </summary>
        /// <param name="info"></param>
        public void requestFilledHistoryInfo(SettleDailyReqInfo info)
        {
            try
            {
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.ReportDaily;
                // FClientNo arrives as a selector: "1" picks the stock account and any other value
                // picks the futures account. The caller's object is overwritten with the real
                // account number, so the header and the serialized body carry the same account.
                // Example: FClientNo "1" becomes CurrentUserStockHK in both places.
                if (info.FClientNo == "1")
                {
                    requestInfo.accountNo = GlobalValues.CurrentUserStockHK;
                    info.FClientNo = GlobalValues.CurrentUserStockHK;
                }
                else
                {
                    requestInfo.accountNo = GlobalValues.CurrentUserFutures ;
                    info.FClientNo = GlobalValues.CurrentUserFutures;
                }
                requestInfo.clientNo = GlobalFunctions.GetAddressIP(); 
                requestInfo.systemCode = "PC_V" + GlobalValues.VersionNo;
                requestInfo.infoT = info.MyToString();
                base.sendData(requestInfo);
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
                base.ServerConnected();
                // Re-arms reconnection after each successful connect, so a later drop is queued
                // again by ServerDisconnected.
                reconnectFlag = true;
                GlobalFunctions.logOperation("消息服务器连接成功：ip=" + this.serverIp + ";port=" + this.serverPort);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Requests settlement prices. todayCanUse is set to "STOCK" only when isStock is true and
        /// is left unset otherwise. Unlike the other requests, this sends the serialized string
        /// rather than the NetInfo object.
        /// </summary>
        public void requestSettlePrice(bool isStock=true)
        {
            try
            {
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.GetSettlePrice;
                if (isStock)
                {
                    requestInfo.todayCanUse = "STOCK";
                }
                base.sendData(requestInfo.MyToString());
                GlobalFunctions.logSended(requestInfo.MyToString());
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Has no try/catch, so exceptions from logging, Invoke or sendData reach the caller. The
        /// form is told the outcome with message 2026. False is passed here when offline, and true
        /// is passed by doReceiveMoneyTrendInfo once data arrives.
        /// </summary>
        public void requestMoneyTrend(NetInfo requestInfo)
        {
            GlobalFunctions.logSended("请求资金走势情报：" + requestInfo.MyToString());

            if (client.isConnected == false)
            {
                // When offline, the result list is cleared on the UI thread so the trend form does
                // not show data from an earlier query.
                main.Invoke(new Action(() =>
                {
                    GlobalValues.MoneyTrendInfoList = null;
                    main.SendInfoToFrom((int)GlobalFormIDDefine.FormSearchMoneyTrend, 2026, false);
                }));
            }
            else
            {
                base.sendData(requestInfo);
            }
        }

        /// <summary>
        /// Disconnect handling is skipped entirely when GlobalValues.IsFreshFuYingFlag is false.
        /// Otherwise, if reconnection is armed, the object marks itself and enqueues itself in the
        /// shared reconnect list. The start time is recorded under the same lock that other code
        /// takes on that list.
        /// </summary>
        public override void ServerDisconnected()
        {
            try
            {
                GlobalFunctions.logOperation("消息服务器连接断开：ip=" + this.serverIp + ";port=" + this.serverPort);
                if (!GlobalValues.IsFreshFuYingFlag)
                {
                    return;
                }
                if (this.reconnectFlag)
                {
                    GlobalFunctions.logOperation(">>>消息服务器需要重连：ip=" + this.serverIp + ";port=" + this.serverPort);
                    lock (GlobalValues.needReconnectServerObjList)
                    {
                        this.needReconnectFlag = true;
                        this.reconnectBeginDateTime = DateTime.Now;
                        GlobalValues.needReconnectServerObjList.Add(this);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 接收服务器信息（处理接收到的信息）

        /// <summary>
        /// Parses one frame and branches on its command code: SENDMSG, ReportDaily,
        /// ReportSettleDaily and SearchHistoryAccount. Any other code is parsed and ignored. Every
        /// exception, including ones from doReceiveMoneyTrendInfo, ends in the catch at the bottom.
        /// </summary>
        public override void doOneReceivedData(string data)
        {
            try
            {
                NetInfo obj = new NetInfo();
                obj.MyReadString(data);
                // GetSettlePrice frames are not written to the received-message log. All other
                // frames are logged before dispatch.
                if (obj.code != CommandCode.GetSettlePrice)
                {
                    GlobalFunctions.msgLogReceived(data);
                }
                if (obj.code == CommandCode.SENDMSG)
                {
                    //接收消息
                    CommonClassLib.ZDMessage msg = new CommonClassLib.ZDMessage();
                    msg.MyReadString(obj.infoT);
                    // msgType "P" is a personal message. The "C" and "D" checks ignore case, but
                    // "P", "0" and "1" must match exactly.
                    if (msg.msgType == "P")
                    {
                        // 个人消息
                        msg.msgLength = obj.accountNo;
                        // The message is stored before the UI step, so it stays in the list even
                        // when the popup is skipped while data is loading.
                        GlobalValues.personMsgList.Add(msg);
                        main.Invoke(new Action(() =>
                        {

                            if (!GlobalValues.IsLoadingDataFlag)
                            {
                                FormMsg msgFrm = FormMsg.InstantInstance;
                                if (!msgFrm.Visible)
                                {
                                    // When the popup is hidden and IsMsgReaded reports the list as
                                    // read, nothing is shown and the message is not marked as
                                    // read.
                                    if (BusinessFunction.IsMsgReaded(GlobalValues.personMsgList))
                                    {
                                        return;
                                    }

                                    msgFrm.source = GlobalValues.personMsgList;
                                    msgFrm.StartPosition = FormStartPosition.Manual;
                                    msgFrm.ShowInTaskbar = false;
                                    // Places the popup near the bottom-right corner of the working
                                    // area. Example: working-area width 1920 and form width 300
                                    // give Left = 1920 - 300 - 25 = 1595.
                                    msgFrm.Left = SystemInformation.WorkingArea.Width - msgFrm.Width - 25;
                                    msgFrm.Top = SystemInformation.WorkingArea.Height - msgFrm.Height - 55;
                                    msgFrm.Show();
                                }
                                // Runs both for a freshly shown popup and for one already on
                                // screen, so a visible popup simply receives the new message.
                                msgFrm.SetMsg(msg, true);

                                BusinessFunction.SaveReadedMsgToLst(msg);
                            }
                        }));
                    }
                    else if (msg.msgType.ToUpper() == "C")
                    {
                        GlobalFunctions.logOperation("待确定的系统通知：" + msg.msgTitle + ";" + msg.msgDetail);
                        //添加进list待后续加载历史消息
                        if (GlobalValues.systemMsgList.FirstOrDefault(x => x.msgID == msg.msgID) == null)
                        {
                            GlobalValues.systemMsgList.Insert(0, msg);
                        }

                        //当前状态不需要确认，则页面不显示
                        if (msg.State.Equals("0"))
                        {
                            // State "0" means no confirmation is needed. The notice is stored but
                            // not displayed and no reply is sent.
                            return;
                        }

                        main.Invoke(new Action(() =>
                        {
                            if (!GlobalValues.IsLoadingDataFlag)
                            {
                                //弹出消息提醒框
                                string NoteConfirm = GlobalFunctions.getTxtByKey("Msg_Content_100743", null);

                                // Modal dialog on the UI thread. Whether State is "2" is passed as
                                // its last flag.
                                DialogResultEx dlgResult = ZDMessageBox.Show(main, msg.msgTitle, msg.msgDetail, NoteConfirm, true, false, true, msg.State.Equals("2"));
                                if (dlgResult.DialogResult == DialogResult.OK)
                                {
                                    GlobalFunctions.logOperation("系统通告点击确认需求-点击【确定】");
                                }
                                else
                                {
                                    GlobalFunctions.logOperation("系统通告点击确认需求-点击【取消】");
                                }
                                //返回确认动作
                                NetInfo info = new NetInfo();
                                info.code = CommandCode.ConfirmMessage;
                                ConfirmMessageInfo infoT = new ConfirmMessageInfo();
                                infoT.MessageID = msg.msgID;
                                infoT.clientNo = AccountManager.Futures.UserId;
                                // Any result other than OK, including closing the dialog, is
                                // reported as "0". The reply always names the futures user,
                                // whichever account logged in.
                                infoT.isConfirm = (dlgResult.DialogResult == DialogResult.OK ? "1" : "0");
                                info.infoT = infoT.MyToString();
                                // The confirmation reply is sent from inside the UI-thread
                                // callback, after the user has answered the dialog.
                                base.sendData(info);
                            }
                        }));
                    }
                    else if (msg.msgType.ToUpper() == "D")
                    {
                        //添加进list待后续加载历史消息
                        if (GlobalValues.systemMsgList.FirstOrDefault(x => x.msgID == msg.msgID) == null)
                        {
                            GlobalValues.systemMsgList.Insert(0, msg);
                        }

                        //当前状态不需要确认，则页面不显示
                        if (msg.State.Equals("0"))
                        {
                            // As with "C", state "0" stores the message without showing it or
                            // replying.
                            return;
                        }

                        main.Invoke(new Action(() =>
                        {
                            if (!GlobalValues.IsLoadingDataFlag)
                            {
                                //弹出消息提醒框
                                string remindContent = GlobalFunctions.getTxtByKey("Msg_Content_100743", null);

                                // Same confirmation round trip as "C", but the dialog uses two
                                // button captions from the text keys rather than the single
                                // confirm text.
                                DialogResultEx dlgResult = ZDMessageBox.Show(main, msg.msgTitle, msg.msgDetail, GlobalFunctions.getTxtByKey("Msg_Content_100838", null), GlobalFunctions.getTxtByKey("Msg_Content_100839", null));
                                if (dlgResult.DialogResult == DialogResult.OK)
                                {
                                    GlobalFunctions.logOperation("成交邮件通知-点击【确定】");
                                }
                                else
                                {
                                    GlobalFunctions.logOperation("成交邮件通知-点击【取消】");
                                }
                                //返回确认动作
                                NetInfo info = new NetInfo();
                                info.code = CommandCode.ConfirmMessage;
                                ConfirmMessageInfo infoT = new ConfirmMessageInfo();
                                infoT.MessageID = msg.msgID;
                                infoT.clientNo = AccountManager.Futures.UserId;
                                infoT.isConfirm = (dlgResult.DialogResult == DialogResult.OK ? "1" : "0");
                                info.infoT = infoT.MyToString();
                                base.sendData(info);
                            }
                        }));
                    }
                    else if (msg.msgType == "0")
                    {
                        // msgType "0" is a stored notice: deduplicated by msgID and kept newest
                        // first, with no popup per message.
                        if (GlobalValues.systemMsgList.FirstOrDefault(x => x.msgID == msg.msgID) == null)
                        {
                            GlobalValues.systemMsgList.Insert(0, msg);
                        }
                        // exchangeCode "end" marks the last notice of a batch. Only then does the
                        // startup notice display run.
                        if (obj.exchangeCode == "end")
                        {
                            // Polls every 100 ms on the thread that called doOneReceivedData. No
                            // later frame is processed until loading finishes.
                            while (GlobalValues.IsLoadingDataFlag)
                            {
                                Thread.Sleep(100);
                            }
                            main.ShowNoticeInfoWhenStart();
                        }
                    }
                    else if (msg.msgType == "1")
                    {
                        //拦截重复信息
                        if (GlobalValues.publicMsgList.FirstOrDefault(x => x.msgID == msg.msgID) != null)
                        {
                            return;
                        }
                        GlobalValues.publicMsgList.Insert(0, msg);
                        if (GlobalValues.publicMsgList.Count > 0)
                        {
                            // Rebuilds the scrolling title from at most the five newest messages,
                            // each followed by six spaces. Example: with 7 messages, only indices
                            // 0 to 4 are used.
                            GlobalValues.ShowScollNewsTitle = "";
                            for (int i = 0; i < GlobalValues.publicMsgList.Count; i++)
                            {
                                if (i == 5)
                                {
                                    break;
                                }
                                string title = GlobalValues.publicMsgList[i].msgTitle;
                                GlobalValues.ShowScollNewsTitle += title + "      ";
                            }
                        }
                        // Waits out data loading before the UI step. The flag is checked again
                        // inside the callback because it can change before the callback runs.
                        while (GlobalValues.IsLoadingDataFlag)
                        {
                            Thread.Sleep(100);
                        }
                        main.Invoke(new Action(() =>
                        {
                            if (!GlobalValues.IsLoadingDataFlag)
                            {
                                //弹出消息提醒框
                                GlobalValues.msgList.Insert(0, msg);
                                FormMsg msgFrm = FormMsg.InstantInstance;
                                if (!msgFrm.Visible)
                                {
                                    if (BusinessFunction.IsMsgReaded(GlobalValues.msgList))
                                    {
                                        return;
                                    }

                                    msgFrm.source = GlobalValues.msgList;
                                    msgFrm.StartPosition = FormStartPosition.Manual;
                                    msgFrm.ShowInTaskbar = false;
                                    msgFrm.Left = SystemInformation.WorkingArea.Width - msgFrm.Width - 25;
                                    msgFrm.Top = SystemInformation.WorkingArea.Height - msgFrm.Height - 55;
                                    msgFrm.Show();
                                }
                                msgFrm.SetMsg(msg, true);

                                BusinessFunction.SaveReadedMsgToLst(msg);
                            }
                        }));
                    }
                }
                else if (obj.code == CommandCode.ReportDaily)
                {
                    //历史成交持仓信息
                    doReceiveFilledHistoryInfo(obj);
                }
                else if (obj.code == CommandCode.ReportSettleDaily)
                {
                    //历史账户信息
                    main.SendInfoToFrom(GlobalFormIDDefine.FormSearchDaySettleRpt, InfoType.RequestSearchDaySettleReport, obj);
                }
                else if (obj.code == CommandCode.SearchHistoryAccount)
                {
                    //历史账户走势信息
                    doReceiveMoneyTrendInfo(obj);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Copies a SettleMatch into a new Fillsummary field by field. Royalty is filled only for
        /// option contracts (FCommodityType "O") whose FOptionStyle is not "E". The contract is the
        /// first futures contract with the same FCommodityNo, and without a match royalty stays
        /// unset.
        /// </summary>
        public Fillsummary zhuanhuan(SettleMatch settleMatch)
        {
            try
            {
                fillsummary = new Fillsummary();
                fillsummary.FSystemNo = settleMatch.FSystemNo;
                fillsummary.FClientFee = settleMatch.FClientFee;
                fillsummary.FMatchPrice = settleMatch.FMatchPrice;
                fillsummary.FMatchPriceDisplay = settleMatch.FMatchPriceDisplay;
                fillsummary.FMatchTotal = settleMatch.FMatchTotal;
                fillsummary.STime = settleMatch.STime;
                fillsummary.FExchangeNo = settleMatch.FExchangeNo;
                fillsummary.FDeliveryPeriod = settleMatch.FDeliveryPeriod;
                fillsummary.FCurrencyNo = settleMatch.FCurrencyNo;
                fillsummary.FMatchDate = settleMatch.FMatchDate;
                fillsummary.FCommdityNm = settleMatch.FCommdityNm;
                fillsummary.FContractNm = settleMatch.FContractNm.ToString();
                fillsummary.FIsCarryTrade = settleMatch.FIsCarryTrade;
                fillsummary.FIsRiskOrder = settleMatch.FIsRiskOrder;
                fillsummary.FDotNum = settleMatch.FDotNum;
                fillsummary.FCommodityType = settleMatch.FCommodityType;
                fillsummary.FSettleGroupNo = settleMatch.FSettleGroupNo;
                fillsummary.FMatchVolDisplay = settleMatch.FMatchVolDisplay;
                fillsummary.FMatchVol = settleMatch.FMatchVol;
                fillsummary.FDirectMay = settleMatch.FDirectMay;
                fillsummary.FDirectColor = settleMatch.FDirectColor;
                fillsummary.FMatchNo = settleMatch.FMatchNo;
                fillsummary.FClientNo = settleMatch.FClientNo;
                fillsummary.FDate = settleMatch.FDate;
                fillsummary.FCommodityNo = settleMatch.FCommodityNo;
                fillsummary.FEts = settleMatch.FEts;
                fillsummary.code = settleMatch.code;
                fillsummary.FCodeNo = settleMatch.FCodeNo;
                fillsummary.FContractNo = settleMatch.FContractNo;
                fillsummary.fCodeName = settleMatch.fCodeName;
                fillsummary.FCodeNm = settleMatch.FCodeNm;
                fillsummary.FProductDot = settleMatch.FProductDot;
                fillsummary.FDirect = settleMatch.FDirect;
                fillsummary.fDirectShow = settleMatch.fDirectShow;
                fillsummary.FDirectDisplay = settleMatch.FDirectDisplay;
                fillsummary.name = settleMatch.name;
                fillsummary.FEtsDis = settleMatch.FEtsDis;
                fillsummary.FClientFeeDisplay = settleMatch.FClientFeeDisplay;

                UseContract useContract = GlobalValues.ContractListFutures.FirstOrDefault(p => p.FCommodityNo == fillsummary.FCommodityNo);
                if (useContract != null && useContract.FCommodityType == "O" && useContract.FOptionStyle != "E")
                {
                    decimal contractUnit = GlobalFunctions.getRealUnitValue(useContract);
                    // Royalty is real price × contract unit × volume, negated for buys. Example:
                    // real price 2.5, unit 100 and volume 3 give 750, and a buy gives -750. The
                    // result is formatted to moneyDotLen decimals.
                    decimal royalty = GlobalFunctions.getRealPrice(useContract, fillsummary.FMatchPrice) * contractUnit * fillsummary.FMatchVol;
                    if (fillsummary.fDirectShow == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        //买正卖负
                        royalty *= -1;
                    }
                    fillsummary.royalty = GlobalFunctions.getFormatMoney(royalty.ToString(), GlobalValues.moneyDotLen);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return fillsummary;
        }
        /// <summary>
        /// 处理查询历史成交、持仓信息
        /// </summary>
        /// <param name="obj"></param>
        private void doReceiveFilledHistoryInfo(NetInfo obj)
        {
            try
            {
                if (obj.todayCanUse == "Match")
                {
                    // 接收到成交明细数据，推送至成交明细界面

                    List<SettleMatch> responseInfoList = CommonFunction.CommonFunction.ObjectListFromString<SettleMatch>(SettleMatch.MyPropToString(), obj.infoT);
                    // The whole fill rebuild runs inside one UI-thread callback, so bound grids
                    // never see a half-filled list.
                    main.Invoke(new Action(() =>
                    {
                        ChengJiaoDetailDataList.Clear();

                        for (int i = 0; i < responseInfoList.Count; i++)
                        {
                            if (!GlobalFunctions.isNull(responseInfoList[i].STime))
                            {
                                // The time is cut at the dot only when it contains exactly one.
                                // Example: "09:30:15.123" becomes "09:30:15", while a value with
                                // no dot or with two dots is kept as it is.
                                string[] sl = responseInfoList[i].STime.Split('.');
                                if (sl.Length == 2)
                                {
                                    responseInfoList[i].STime = sl[0];
                                }
                            }
                            /*填充买卖方向显示文字*/
                            responseInfoList[i].fDirectShow = GlobalFunctions.getBuySaleByCode(responseInfoList[i].FDirect);
                            responseInfoList[i].fCodeName = responseInfoList[i].name;

                            // Only en-US and zh-TW replace the commodity name, using the localized
                            // dictionary name or, if the code is missing there, the bare commodity
                            // number. Other languages keep the server's name.
                            if (GlobalValues.currentLanguage == "en-US" || GlobalValues.currentLanguage == "zh-TW")
                            {
                                if (GlobalValues.CommondityDataDicFutures.ContainsKey(responseInfoList[i].FCommodityNo))
                                {
                                    UseContract commondityNameInfo = GlobalValues.CommondityDataDicFutures[responseInfoList[i].FCommodityNo];
                                    responseInfoList[i].FCommdityNm = GlobalFunctions.getCommodityNameByUseContract(commondityNameInfo);
                                }
                                else
                                {
                                    responseInfoList[i].FCommdityNm = responseInfoList[i].FCommodityNo;
                                }
                            }
                            ChengJiaoDetailDataList.Insert(0, zhuanhuan(responseInfoList[i]));
                        }
                        // Binds the rebuilt list to the transaction-history form if it is open,
                        // otherwise to the position form. It is never bound to both.
                        if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTransactionHistory))
                        {
                            //交易历史历史查询界面上，切换到成交明细
                            (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormTransactionHistory) as FormTransactionHistory).BindFill(ChengJiaoDetailDataList);
                        }
                        else if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormPosition))
                        {
                            (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormPosition) as FormPosition).BindFill(ChengJiaoDetailDataList);
                        }
                    }));
                }
                else if (obj.todayCanUse == "Hold")
                {
                    // 接收到持仓明细数据，根据代码分类

                    List<SettleTHold> responseInfoList = CommonFunction.CommonFunction.ObjectListFromString<SettleTHold>(SettleTHold.MyPropToString(), obj.infoT);
                    // Invoke waits for the clear to finish, so the netting loop below starts from
                    // an empty list.
                    main.Invoke(new Action(() =>
                    {
                        ChiCangDataList.Clear();
                    }));
                    // The loop runs on the caller's thread. Price and volume edits to existing
                    // rows happen here, while inserts and removals go through Invoke.
                    for (int i = 0; i < responseInfoList.Count; i++)
                    {
                        SettleTHold detailInfo = responseInfoList[i];
                        //查询 现有list中是否有当前合约代码、方向的数据
                        SettleTHold tmp = ChiCangDataList.FirstOrDefault(p => p.code == detailInfo.code && p.FDirect == detailInfo.FDirect);
                        StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(detailInfo.code);
                        //算盘位
                        int dotLen = GlobalFunctions.getMoneyDotLength(stockInfo, 0);
                        if (tmp != null)
                        {

                            //执行加仓
                            tmp.FHoldPrice = GlobalFunctions.getDisplayPrice(stockInfo, (GlobalFunctions.getRealPrice(stockInfo, tmp.FHoldPrice)
                                * tmp.FholdVol + GlobalFunctions.getRealPrice(stockInfo, detailInfo.FHoldPrice) * detailInfo.FholdVol)
                                / (tmp.FholdVol + detailInfo.FholdVol)); //重新计算加权平均价
                            tmp.FHoldPriceDisplay = GlobalFunctions.getFormatMoney(tmp.FHoldPrice.ToString(), dotLen);
                            tmp.FholdVol += detailInfo.FholdVol;
                            continue;
                        }

                        bool isNotAddPriceFlag = false;
                        // For LME, an opposite row only offsets when its delivery period also
                        // matches. On other exchanges, any opposite row with the same code
                        // offsets.
                        if (detailInfo.FExchangeNo != "LME")
                        {
                            //查询是否有反向持仓，合约代码相等，持仓方向不相等
                            tmp = ChiCangDataList.FirstOrDefault(p => p.code == detailInfo.code && p.FDirect != detailInfo.FDirect);
                        }
                        else
                        {
                            //查询是否有反向持仓，合约代码相等，持仓方向不相等,交割期相等
                            tmp = ChiCangDataList.FirstOrDefault(p => p.code == detailInfo.code && p.FDirect != detailInfo.FDirect && p.FDeliveryPeriod == detailInfo.FDeliveryPeriod);
                        }

                        if (tmp != null) //有反向持仓
                        {
                            if (tmp.FholdVol > detailInfo.FholdVol)
                            {
                                //反向持仓部位大于现持仓部位，执行平仓操作
                                tmp.FHoldPrice = GlobalFunctions.getDisplayPrice(stockInfo, (GlobalFunctions.getRealPrice(stockInfo, tmp.FHoldPrice)
                                    * tmp.FholdVol - GlobalFunctions.getRealPrice(stockInfo, detailInfo.FHoldPrice) * detailInfo.FholdVol)
                                    / (tmp.FholdVol - detailInfo.FholdVol)); //重新计算加权平均价
                                tmp.FHoldPriceDisplay = GlobalFunctions.getFormatMoney(tmp.FHoldPrice.ToString(), dotLen);
                                tmp.FholdVol -= detailInfo.FholdVol;
                            }
                            else if (tmp.FholdVol == detailInfo.FholdVol)
                            {
                                //反向持仓部位等于现持仓部位，删除反向持仓
                                main.Invoke(new Action(() =>
                                {
                                    ChiCangDataList.Remove(tmp);
                                }));
                            }
                            else
                            {
                                //反向持仓部位小于现持仓部位，删除反向持仓
                                detailInfo.FholdVol -= tmp.FholdVol;
                                isNotAddPriceFlag = true;
                                main.Invoke(new Action(() =>
                                {
                                    ChiCangDataList.Remove(tmp);
                                }));
                            }
                        }
                        else
                        {
                            isNotAddPriceFlag = true;
                        }

                        //新增持仓
                        if (isNotAddPriceFlag)
                        {
                            tmp = new SettleTHold();
                            tmp.FDeliveryPeriod = detailInfo.FDeliveryPeriod;
                            tmp.fCodeName = detailInfo.name;
                            if (GlobalValues.currentLanguage == "en-US" || GlobalValues.currentLanguage == "zh-TW")
                            {
                                if (GlobalValues.CommondityDataDicFutures.ContainsKey(detailInfo.FCommodityNo))
                                {
                                    UseContract commondityNameInfo = GlobalValues.CommondityDataDicFutures[detailInfo.FCommodityNo];
                                    detailInfo.FCommdityNm = GlobalFunctions.getCommodityNameByUseContract(commondityNameInfo);
                                }
                                else
                                {
                                    detailInfo.FCommdityNm = detailInfo.FCommodityNo;
                                }
                            }
                            tmp.FCommdityNm = detailInfo.FCommdityNm;

                            tmp.FContractNm = detailInfo.FContractNm;
                            tmp.FCommodityNo = detailInfo.FCommodityNo;
                            tmp.FCommodityType = detailInfo.FCommodityType;
                            tmp.FContractNo = detailInfo.FContractNo;
                            tmp.FCurrencyNo = detailInfo.FCurrencyNo;
                            tmp.FDirect = detailInfo.FDirect;
                            // FDirect "1" shows as buy and "2" as sell. Any other value leaves
                            // fDirectShow unset.
                            if (detailInfo.FDirect == "1")
                                tmp.fDirectShow = GlobalConstants.HOLD_DIRECTORY_BUY;
                            else if (detailInfo.FDirect == "2")
                                tmp.fDirectShow = GlobalConstants.HOLD_DIRECTORY_SALE;

                            tmp.FExchangeNo = detailInfo.FExchangeNo;
                            tmp.FHoldPrice = detailInfo.FHoldPrice;
                            tmp.FHoldPriceDisplay = GlobalFunctions.getFormatMoney(tmp.FHoldPrice.ToString(), dotLen);
                            tmp.FHoldProfit = detailInfo.FHoldProfit;
                            tmp.FHoldTotal = detailInfo.FHoldTotal;
                            tmp.FholdVol = detailInfo.FholdVol;
                            tmp.FMatchWay = detailInfo.FMatchWay;

                            // The new row is placed next to rows of the same code by
                            // addChicangTotalData. That work runs on the UI thread because the
                            // list is bound.
                            main.Invoke(new Action(() =>
                            {
                                addChicangTotalData(tmp);
                            }));
                        }
                    }

                    // Bound only if the position form is open. Otherwise the list is just kept for
                    // later use.
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormPosition))
                    {
                        main.Invoke(new Action(() =>
                        {
                            (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormPosition) as FormPosition).BindHold(ChiCangDataList);
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        

        /// <summary>
        /// 处理资金走势数据
        /// </summary>
        /// <param name="obj"></param>
        private void doReceiveMoneyTrendInfo(NetInfo obj)
        {
            List<SettleClientBaseInfo> responseInfoList = CommonFunction.CommonFunction.ObjectListFromString<SettleClientBaseInfo>(SettleClientBaseInfo.MyPropToString(), obj.infoT);
            if (responseInfoList != null && responseInfoList.Count > 0)
            {
                foreach (SettleClientBaseInfo item in responseInfoList)
                {
                    // Every backtick in FPostAddress is turned into "@" before the list is
                    // published.
                    item.FPostAddress = item.FPostAddress.Replace("`", "@");
                }
            }
            main.Invoke(new Action(() =>
            {
                GlobalValues.MoneyTrendInfoList = responseInfoList;
                // True tells the trend form that data arrived. requestMoneyTrend sends false on
                // the same message id when offline.
                main.SendInfoToFrom((int)GlobalFormIDDefine.FormSearchMoneyTrend, 2026, true);
            }));
        }





        /// <summary>
        /// 查询 现有list中是否有当前合约代码
        ///             如果有，则插入到现有数据旁（买方向在前，卖方向在后）
        ///             如果没有则插入第一条
        /// </summary>
        private void addChicangTotalData(SettleTHold displayInfo)
        {
            try
            {
                bool isAdded = false;
                for(int i=0;i<this.ChiCangDataList.Count;i++)
                {
                    if(ChiCangDataList[i].FCodeNo == displayInfo.FCodeNo)
                    {
                        lock (ChiCangDataList)
                        {
                            if (displayInfo.FDirect == "1")
                                ChiCangDataList.Insert(i, displayInfo);
                            else
                                ChiCangDataList.Insert(i + 1, displayInfo);
                        }
                        isAdded = true;
                        break;
                    }
                }
                if (!isAdded)
                {
                    lock (ChiCangDataList)
                    {
                        ChiCangDataList.Insert(0, displayInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        #endregion

        /// <summary>
        /// Layout passed to GetLastInputInfo. cbSize must hold the struct size before the call.
        /// </summary>
        private struct LASTINPUTINFO
        {
            [MarshalAs(UnmanagedType.U4)] public int cbSize;
            [MarshalAs(UnmanagedType.U4)] public uint dwTime;
        }

        /// <summary>
        /// 取得系统用户最后一次输入的时间
        /// </summary>
        /// <returns></returns>
        private static long GetLastInputTime()
        {
            LASTINPUTINFO vLastInputInfo = new LASTINPUTINFO();
            vLastInputInfo.cbSize = Marshal.SizeOf(vLastInputInfo);
            if (!GetLastInputInfo(ref vLastInputInfo))
                return 0;
            else
                return Environment.TickCount - (long)vLastInputInfo.dwTime;
        }


        public void SendToOtherInfoReceiver(int ThreadCount)
        {
        }


        /// <summary>
        /// 接收组合数量
        /// </summary>
        public int MarketCount
        {
            get
            {
                // Number of queued market items not yet taken by the SendInfoToFrom loop.
                return this.LocMarketInfo.Count;
            }
        }


        /// <summary>
        /// Drains LocMarketInfo, wraps each item as a TYP_UPDATE_MARKET InfoData, and forwards it
        /// to the futures and HK stock market-list forms when they exist.
        /// </summary>
        private void SendInfoToFrom()
        {
            while (RunReceive)
            {
                // Blocks until an item arrives. A null item that was enqueued leads to a 10 ms
                // sleep instead of a forward.
                MarketInfo marketInfo = LocMarketInfo.Take();
                if (marketInfo == null)
                    Thread.Sleep(10);
                else
                {
                    InfoData iData = new InfoData();
                    iData.Info = marketInfo;  //将行情信息转发至行情列表界面
                    iData.InfoType = InfoType.TYP_UPDATE_MARKET;
                    if (BaseLib.GlobalValues.FormFuturesMarketList != null)
                        BaseLib.GlobalValues.FormFuturesMarketList.SendInfoToFrom(iData);
                    if (BaseLib.GlobalValues.FormStockHKMarketList != null)
                        BaseLib.GlobalValues.FormStockHKMarketList.SendInfoToFrom(iData);
                }
            }
        }


        /// <summary>
        /// 删除本地所有个人消息
        /// </summary>
        /// <param name="userId"></param>
        public void DelPersongMsgByUserId(string userId)
        {
            if (BaseLib.GlobalValues.personMsgList != null && BaseLib.GlobalValues.personMsgList.Count > 0)
            {
                for (int i = BaseLib.GlobalValues.personMsgList.Count - 1; i >= 0; i--)
                {
                    if (BaseLib.GlobalValues.personMsgList[i].msgLength == userId)
                    {
                        BaseLib.GlobalValues.personMsgList.Remove(BaseLib.GlobalValues.personMsgList[i]);
                    }
                }
            }
        }
    }
}
