/*
 * Connects the main form to its history-stock, message, "all", and strategy servers, and sets up
 * the strategy handler either locally or through the strategy server. The history and message
 * connect methods share one rule: they reconnect only when no server object exists yet, when the
 * address registered in ServerManager differs from the requested one, or when the existing object
 * is not connected. A reused object is stopped and given the new address before Connect is called.
 * The file also applies futures settle prices from a pending string once data loading has
 * finished, and forwards market-maker events to the front server. Each method logs and swallows
 * its own exceptions, so callers see a false return or nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using CommonFunction;
using CTPInvoke;
using DevExpress.XtraEditors;
using VelnoVik;
using VelnoVik.World;

namespace IxviVel
{
    public partial class FormMainLogic
    {
        /// <summary>
        /// Static, so every FormMainLogic instance shares this one value.
        /// </summary>
        public static bool needFreshMarketFlag = true;

        /// <summary>
        /// Form whose server object fields these methods create, replace, and connect; it must be
        /// assigned before any method here runs.
        /// </summary>
        public FormMain main;

        /// <summary>
        /// Creates or retargets main.historyServerObjStock for the given server, or logs and
        /// returns when the same address is already connected.
        /// </summary>
        public void ConnectHistoryServerStock(ServerInfo server)
        {
            try
            {
                bool needConnectFlag = false;
                if (main.historyServerObjStock == null)
                {
                    needConnectFlag = true;
                }
                else
                {
                    // A missing registry entry or a different IP or port forces a reconnect; if IP
                    // and port match, only a dropped connection does.
                    ServerInfo mms = ServerManager.GetServerInfo(global::BaseLib.ServerType.HistoryServerStock);
                    if (mms == null || mms.IP != server.IP || mms.Port != server.Port)
                    {
                        needConnectFlag = true;
                    }
                    else
                    {
                        if (!main.historyServerObjStock.connectedFlag)
                        {
                            needConnectFlag = true;
                        }
                    }
                }

                if (!needConnectFlag)
                {
                    // Not an error; the skip is only logged through the exception log.
                    GlobalFunctions.LogException("ServerType.HistoryServerStock 不需要连接");
                    return;
                }

                // The object is built only once; later calls reuse it and change its address in
                // place.
                if (main.historyServerObjStock == null)
                {
                    main.historyServerObjStock = new HistoryServerObj(server.IP, server.Port, global::BaseLib.ServerType.HistoryServerStock, main, true, "HistoryServerStock");
                    main.historyServerObjStock.isStockServerFlag = true;
                }
                else
                {
                    if (main.historyServerObjStock.connectedFlag)
                    {
                        // Stopped before the address changes so the old connection is closed
                        // before Connect opens the new one.
                        main.historyServerObjStock.stop();
                    }
                    main.historyServerObjStock.serverIp = server.IP;
                    main.historyServerObjStock.serverPort = server.Port;
                }

                // Reached for both a new object and a retargeted one.
                main.historyServerObjStock.Connect();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same decision and reuse pattern as ConnectHistoryServerStock, applied to
        /// main.msgServerObj and the MessageServer registry entry.
        /// </summary>
        public void ConnectMsgServer(ServerInfo server)
        {
            try
            {
                bool needConnectFlag = false;
                if (main.msgServerObj == null)
                {
                    needConnectFlag = true;
                }
                else
                {
                    ServerInfo mms = ServerManager.GetServerInfo(global::BaseLib.ServerType.MessageServer);
                    if (mms == null || mms.IP != server.IP || mms.Port != server.Port)
                    {
                        needConnectFlag = true;
                    }
                    else
                    {
                        if (!main.msgServerObj.connectedFlag)
                        {
                            needConnectFlag = true;
                        }
                    }
                }

                if (!needConnectFlag)
                {
                    GlobalFunctions.LogException("ServerType.MessageServer 不需要连接");
                    return;
                }

                if (main.msgServerObj == null)
                {
                    main.msgServerObj = new MsgServerObj(server.IP, server.Port, main, false, true, "MsgServer");
                }
                else
                {
                    if (main.msgServerObj.connectedFlag)
                    {
                        main.msgServerObj.stop();
                    }
                    main.msgServerObj.serverIp = server.IP;
                    main.msgServerObj.serverPort = server.Port;
                }

                main.msgServerObj.Connect();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Only the first call builds main.allServerObj and picks its address; later calls call
        /// Connect on the existing object. Returns true unless an exception was thrown.
        /// </summary>
        public bool ConnectAllServer()
        {
            try
            {
                if (main.allServerObj == null)
                {
                    string ip = "";
                    string port = "";

                    string serverPre = "server";
                    //新添加的选服逻辑
                    ip = GlobalFunctions.getIniValueFromDic("server", "IP", GlobalValues.allConfig);
                    port = GlobalFunctions.getIniValueFromDic("server", "PORT", GlobalValues.allConfig);

                    serverPre = "server";

                    // Every config section whose key starts with "server" becomes a candidate,
                    // including the plain "server" section read above.
                    var serverDic = GlobalValues.allConfig.Where(x => x.Key.StartsWith(serverPre)).Select(x => new ServerInfo
                    {
                        IP = x.Value["IP"],
                        Port = x.Value["PORT"]
                    }).ToList();

                    // A null result keeps the fallback address from the [server] section.
                    ServerInfo optimal =
                        TestNetSpeed.SelectOptimalServerBaseCurrent(serverDic,
                            null);

                    if (optimal != null)
                    {
                        ip = optimal.IP;
                        port = optimal.Port;
                    }

                    main.allServerObj = new AllServerObj(ip, port,
                                                            main, false, true, "AllServer");
                    // Both reconnect intervals get the same value, so the short and long retry
                    // steps do not differ for this connection.
                    main.allServerObj.reconnectStepTime = 1000;
                    main.allServerObj.reconnectStepLongTime = 1000;
                }
                main.allServerObj.Connect();

                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

                return false;
            }
        }

        /// <summary>
        /// Reads the strategy address on every call, but uses it only when main.strategyServerObj
        /// is still null; an existing object reconnects to whatever address it already has.
        /// </summary>
        public bool ConnectStrategyServer()
        {
            try
            {
                string serverIP = "";
                string serverPort = "";
                // In IsMoNiFlag mode the ServerTest section of strategyConfig replaces the server
                // section.
                if (!GlobalValues.IsMoNiFlag)
                {
                    serverIP = GlobalFunctions.getIniValueFromDic("server", "IP", GlobalValues.strategyConfig);
                    serverPort = GlobalFunctions.getIniValueFromDic("server", "PORT", GlobalValues.strategyConfig);
                }
                else
                {
                    serverIP = GlobalFunctions.getIniValueFromDic("ServerTest", "IP", GlobalValues.strategyConfig);
                    serverPort = GlobalFunctions.getIniValueFromDic("ServerTest", "PORT", GlobalValues.strategyConfig);
                }
                if (main.strategyServerObj == null)
                {
                    main.strategyServerObj = new StrategyServerObj(
                                                       serverIP,
                                                       GlobalFunctions.PaseInt(serverPort),
                                                       main, false, true, "StrategyServer");
                }
                main.strategyServerObj.Connect();
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// Unlike ConnectStrategyServer, this always builds a new StrategyServerObj, overwriting
        /// main.strategyServerObj, then makes it the active strategy handler.
        /// </summary>
        public bool InitStrategyHandleServer()
        {
            try
            {
                string serverIP = "";
                string serverPort = "";
                if (!GlobalValues.IsMoNiFlag)
                {
                    serverIP = GlobalFunctions.getIniValueFromDic("server", "IP", GlobalValues.strategyConfig);
                    serverPort = GlobalFunctions.getIniValueFromDic("server", "PORT", GlobalValues.strategyConfig);
                }
                else
                {
                    serverIP = GlobalFunctions.getIniValueFromDic("ServerTest", "IP", GlobalValues.strategyConfig);
                    serverPort = GlobalFunctions.getIniValueFromDic("ServerTest", "PORT", GlobalValues.strategyConfig);
                }
                if (main.strategyHandleObj != null)
                {
                    // A failure while disposing the old handler is logged on its own so the new
                    // connection is still built.
                    try
                    {
                        main.strategyHandleObj.Dispose();
                    }
                    catch (Exception ex)
                    {
                        GlobalFunctions.logOperation("关闭策略连接出错：" + ex.ToString());
                    }

                }
                main.strategyServerObj = new StrategyServerObj(
                                                    serverIP,
                                                    GlobalFunctions.PaseInt(serverPort),
                                                    main, false, true, "StrategyServer");
                main.strategyServerObj.Connect();
                // Once this runs, strategyHandleObj and strategyServerObj refer to the same
                // object.
                main.strategyHandleObj = main.strategyServerObj;
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// GlobalValues.isStrategyOnLocalFlag chooses between a local StrategyHandleClient and the
        /// server-backed handler built by InitStrategyHandleServer.
        /// </summary>
        public void InitStrategyHandle()
        {
            try
            {
                if (GlobalValues.isStrategyOnLocalFlag)
                {
                    if (main.strategyHandleObj != null)
                    {
                        main.strategyHandleObj.Dispose();
                    }
                    // The previous handler is disposed before the local client replaces it.
                    main.strategyHandleObj = new StrategyHandleClient();
                    main.strategyHandleObj.strategyTriggerLogic = main.strategyTriggerLogic;
                    main.strategyHandleObj.main = main;
                    // The trade types are OR-combined, so a single load covers all three kinds.
                    main.strategyHandleObj.LoadStrategyData(global::BaseLib.TradeType.Futures | global::BaseLib.TradeType.Futures_Out | global::BaseLib.TradeType.SPOT);
                }
                else
                {
                    InitStrategyHandleServer();
                }


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //处理结算价
        public void doUpdateSettlePriceFuture()
        {
            try
            {
                if (!string.IsNullOrEmpty(GlobalValues.SettlePriceStrFuture) && !GlobalValues.IsLoadingDataFlag)//加载完成数据之后再进行
                {
                    GlobalFunctions.logOperation("》》》开始更新结算价数据！");
                    List<SettlePriceInfo> SettlePriceData = CommonFunction.CommonFunction.ObjectListFromString<SettlePriceInfo>(SettlePriceInfo.MyPropToString(), GlobalValues.SettlePriceStrFuture);

                    if (SettlePriceData != null && SettlePriceData.Count > 0)
                    {
                        StockInfo stock = null;
                        foreach (SettlePriceInfo info in SettlePriceData)
                        {
                            stock = GlobalFunctions.getStockInfoFutures(info.code);
                            // Codes with no futures StockInfo and rows whose oldSettlePrice is
                            // zero are skipped, so those stocks keep their current oldTradePrice.
                            if (stock != null && info.oldSettlePrice != 0)
                            {
                                // The price is formatted to the decimal length getMoneyDotLength
                                // gives for this stock, then mirrored to the main-contract
                                // StockInfo when one is linked.
                                stock.oldTradePrice = GlobalFunctions.getFormatMoney(info.oldSettlePrice.ToString(), GlobalFunctions.getMoneyDotLength(stock, 0m));
                                if (stock.MainStockInfo != null)
                                {
                                    stock.MainStockInfo.oldTradePrice = stock.oldTradePrice;
                                }
                            }
                        }
                    }
                    // Cleared whether or not any row matched.
                    GlobalValues.SettlePriceStrFuture = ""; //清空
                    GlobalFunctions.logOperation("》》》更新结算价数据完成！一共更新" + SettlePriceData.Count + "条！");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Dispatches on data.InfoType. 1257 and 1258 forward the contained NetInfo to the front
        /// server with the same flags. 1259 cancels the contained order through the futures or Hong
        /// Kong stock path chosen by the instrument's MarketType. Other InfoType values and other
        /// market types are ignored.
        /// </summary>
        public void doMarketMakerTriggerEvent(InfoData data)
        {
            try
            {

                if (data.InfoType == 1257)  //发送实时主推送
                {
                    NetInfo info = (NetInfo)data.Info;
                    if (info != null)
                    {
                        main.frontServerObj.SendData(info, false, false, true);
                    }
                }
                else if (data.InfoType == 1258) //发送查询
                {
                    NetInfo info = (NetInfo)data.Info;
                    if (info != null)
                    {
                        main.frontServerObj.SendData(info, false, false, true);
                    }
                }
                else if (data.InfoType == 1259) //撤单
                {
                    BaseLib.Bean.WeiTuoInfo info = (BaseLib.Bean.WeiTuoInfo)data.Info;
                    if (info != null)
                    {
                        StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.code, info.jiaoyisuo_code);
                        if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                        {
                            main.frontServerObj.doCancelOrderFutures(info);
                        }
                        else if (stockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                        {
                            main.frontServerObj.doCancelOrderStockHK(info, 0);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

    }
}
