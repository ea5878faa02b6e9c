/*
 * Connects the client to its all-purpose and strategy servers, chooses where strategies run, opens
 * the market history connections, applies pending futures settlement prices and forwards
 * market-maker order events. Every method reads addresses from GlobalValues config dictionaries,
 * and IsMoNiFlag switches each lookup from the production section to its test section. The
 * resulting connection objects are kept on `main`, so later calls reuse or replace them. Each
 * public method catches its own exceptions and logs them, so callers see at most a false return
 * value.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Threading;

using BaseLib;
using BaseLib.Bean;
using WeifenLuo.WinFormsUI.Docking;
using System.Windows.Forms;
using CommonClassLib;


namespace IxviVel
{
    public partial class FormMainLogic
    {

        public static bool needFreshMarketFlag = true;

        /// <summary>
        /// Builds the AllServerObj once and then reuses it, but Connect runs on every call; false
        /// is returned only when an exception was logged.
        /// </summary>
        public bool ConnectAllServer()
        {
            try
            {
                if (main.allServerObj == null)
                {
                    string ip = "";
                    string port = "";
                    string cof = "";
                    // The section name chosen here also serves as the prefix for the candidate
                    // server list below.
                    if (!GlobalValues.IsMoNiFlag)
                    {
                        ip = GlobalFunctions.getIniValueFromDic("server", "IP", GlobalValues.allConfig);
                        port = GlobalFunctions.getIniValueFromDic("server", "PORT", GlobalValues.allConfig);
                        cof = "server";
                    }
                    else
                    {
                        ip = GlobalFunctions.getIniValueFromDic("ServerTest", "IP", GlobalValues.allConfig);
                        port = GlobalFunctions.getIniValueFromDic("ServerTest", "PORT", GlobalValues.allConfig);
                        cof = "ServerTest";
                    }
                    // Every config section whose key starts with the chosen name becomes a
                    // candidate. The match is case-sensitive, so production "server…" sections and
                    // "ServerTest…" sections never mix.
                    var serverList = GlobalValues.allConfig.Where(x => x.Key.StartsWith(cof)).Select(x => new ServerInfo { IP = x.Value["IP"], Port = x.Value["PORT"] }).ToList();
                    // When the speed-based pick returns null, the address read from the single
                    // named section above is kept.
                    var serverInfo = ServerInfo.GetServerByReturnSpeed(serverList);
                    if (serverInfo != null)
                    {
                        ip = serverInfo.IP;
                        port = serverInfo.Port;
                    }

                    main.allServerObj = new AllServerObj(ip, port, main, false, true, "AllServer");
                    main.allServerObj.reconnectStepTime = 1000;
                    main.allServerObj.reconnectStepLongTime = 1000;
                }
                // Runs whether the object was just created or already existed, so a repeat call
                // reconnects the existing object.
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
        /// Reads the strategy address on each call, but the StrategyServerObj is constructed only
        /// once. After that, calls only reconnect it with the address it was built with; there is
        /// no speed-based selection here.
        /// </summary>
        public bool ConnectStrategyServer()
        {
            try
            {
                string ip = "";
                string port = "";
                if (!GlobalValues.IsMoNiFlag)
                {
                    ip = GlobalFunctions.getIniValueFromDic("server", "IP", GlobalValues.strategyConfig);
                    port = GlobalFunctions.getIniValueFromDic("server", "PORT", GlobalValues.strategyConfig);
                }
                else
                {
                    ip = GlobalFunctions.getIniValueFromDic("ServerTest", "IP", GlobalValues.strategyConfig);
                    port = GlobalFunctions.getIniValueFromDic("ServerTest", "PORT", GlobalValues.strategyConfig);
                }
                if (main.strategyServerObj == null)
                {
                    main.strategyServerObj = new StrategyServerObj(ip, GlobalFunctions.PaseInt(port), main, false, true, "StrategyServer");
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

        // 初始化客户端策略连接服务器策略
        public  bool InitStrategyHandleServer()
        {
            try
            {
                string ip = "";
                string port = "";
                if (!GlobalValues.IsMoNiFlag)
                {
                    ip = GlobalFunctions.getIniValueFromDic("server", "IP", GlobalValues.strategyConfig);
                    port = GlobalFunctions.getIniValueFromDic("server", "PORT", GlobalValues.strategyConfig);
                }
                else
                {
                    ip = GlobalFunctions.getIniValueFromDic("ServerTest", "IP", GlobalValues.strategyConfig);
                    port = GlobalFunctions.getIniValueFromDic("ServerTest", "PORT", GlobalValues.strategyConfig);
                }
                // The previous handle may be a local StrategyHandleClient or an earlier server
                // object. A failing Dispose is only logged, so setup continues.
                if (main.strategyHandleObj != null)
                {
                    try
                    {
                        main.strategyHandleObj.Dispose();
                    }
                    catch (Exception ex)
                    {
                        GlobalFunctions.logOperation("关闭策略连接出错：" + ex.ToString());
                    }
                }

                // Unlike ConnectStrategyServer, this always replaces main.strategyServerObj with a
                // fresh object.
                main.strategyServerObj = new StrategyServerObj(ip, GlobalFunctions.PaseInt(port), main, false, true, "StrategyServer");
                
                main.strategyServerObj.Connect();

                // After this line both fields refer to the same object, so later work through the
                // handle goes to the server connection that was just opened.
                main.strategyHandleObj = main.strategyServerObj;
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        // 初始化客户端策略连接策略
        public  void InitStrategyHandle()
        {
            try
            {
                // The local branch builds a StrategyHandleClient and sets its trigger logic and
                // `main` before LoadStrategyData runs. The server branch ignores
                // InitStrategyHandleServer's result, so a failure there shows only in the log.
                if (GlobalValues.isStrategyOnLocalFlag)
                {
                    // 策略在本地
                    if (main.strategyHandleObj != null)
                    {
                        main.strategyHandleObj.Dispose();
                    }

                    main.strategyHandleObj = new StrategyHandleClient();
                    main.strategyHandleObj.strategyTriggerLogic = main.strategyTriggerLogic;
                    main.strategyHandleObj.main = main;
                    
                    main.strategyHandleObj.LoadStrategyData(TradeType.All);
                }
                else
                {
                    // 策略在服务器端，连接服务器
                    InitStrategyHandleServer();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        // 连接行情历史服务器
        public  void doConnectMarketMsgHistoryServers()
        {
            try
            {
                // Records whether the stock history connection was started. Exactly one of the
                // stock and futures calls then receives true as its third argument, provided at
                // least one market is enabled.
                bool stockConnected = false;
                // Both server strings are expected as "ip:port". Without a colon, index 1 throws,
                // the exception is logged, and every later connection in this method is skipped.
                string[] strStock = GlobalValues.currMarketServer.Split(':');
                string[] strFutures = GlobalValues.currMarketServerFutures.Split(':');
                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    //连接历史服务器
                    ConnectMarketServerStock(strStock[0], strStock[1], true);
                    stockConnected = true;
                    System.Threading.Thread.Sleep(10);
                }

                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    ConnectMarketServerFutures(strFutures[0], strFutures[1], stockConnected ? false : true);
                    System.Threading.Thread.Sleep(10);

                    // 连接期权行情
                    string inistr = GlobalFunctions.getIniValueFromDic("TradeFlag", "OptionMarketFlag", GlobalValues.SystemSetConfig);
                    // The option connection is attempted only inside the futures branch and only
                    // when the setting is exactly "1". OptionMarketFlag is set to true here but
                    // never reset to false.
                    if (inistr == "1")
                    {
                        GlobalValues.OptionMarketFlag = true;

                        string orderIP = GlobalFunctions.getIniValueFromDic("OptionServer", "IP", GlobalValues.MarketServerFuturesConfig);
                        string orderPort = GlobalFunctions.getIniValueFromDic("OptionServer", "PORT", GlobalValues.MarketServerFuturesConfig);

                        // In test mode the production values read just above are overwritten by
                        // the test section.
                        if (GlobalValues.IsMoNiFlag)
                        {
                            orderIP = GlobalFunctions.getIniValueFromDic("OptionServerTest", "IP", GlobalValues.MarketServerFuturesConfig);
                            orderPort = GlobalFunctions.getIniValueFromDic("OptionServerTest", "PORT", GlobalValues.MarketServerFuturesConfig);
                        }

                        ConnectMarketServerFuturesOption(orderIP, orderPort);
                        System.Threading.Thread.Sleep(10);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 7300 

        // 更新结算价
        public void doUpdateSettlePriceFuture()
        {
            try
            {
                // Runs only when a settlement string is pending and no data load is in progress.
                // While loading, the string is kept so that a later call can apply it.
                if (!string.IsNullOrEmpty(GlobalValues.SettlePriceStrFuture) && !GlobalValues.IsLoadingDataFlag)
                {
                    GlobalFunctions.logOperation("》》》开始更新结算价数据！");

                    // The string is parsed into SettlePriceInfo objects using the property layout
                    // given by MyPropToString.
                    List<SettlePriceInfo> infoList = CommonFunction.CommonFunction.ObjectListFromString<SettlePriceInfo>(SettlePriceInfo.MyPropToString(), GlobalValues.SettlePriceStrFuture);
                    if (infoList != null && infoList.Count > 0)
                    {
                        // 设置结算价   
                        StockInfo stockInfo = null;

                        foreach (SettlePriceInfo info in infoList)
                        {
                            stockInfo = GlobalFunctions.getStockInfoFutures(info.code);

                            // Codes with no futures StockInfo are skipped, and so are entries with
                            // a zero settlement price, which leave the previous price unchanged.
                            if (stockInfo != null && info.oldSettlePrice != 0)
                            {
                                // The price is formatted to the number of decimal places that
                                // getMoneyDotLength returns for this contract.
                                stockInfo.oldTradePrice = GlobalFunctions.getFormatMoney(info.oldSettlePrice.ToString(), GlobalFunctions.getMoneyDotLength(stockInfo, decimal.Zero));
                                
                                if (stockInfo.MainStockInfo != null)
                                {
                                    stockInfo.MainStockInfo.oldTradePrice = stockInfo.oldTradePrice;
                                }
                            }
                        }
                    }

                    // Clearing the pending string stops the same prices from being applied again
                    // on the next call.
                    GlobalValues.SettlePriceStrFuture = "";

                    // The count logged is the number of parsed entries, not the number applied.
                    // For example, 10 entries of which 2 have a zero price still log 10.
                    GlobalFunctions.logOperation("》》》更新结算价数据完成！一共更新" + infoList.Count + "条！");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 做市商相关

        /// <summary>
        /// Place and modify events forward their NetInfo unchanged through
        /// frontServerObj.sendData(info, false, false). Cancel events are routed by the contract's
        /// market type, and any other market type or InfoType is ignored. If Info is not the
        /// expected type, the cast throws and the exception is logged.
        /// </summary>
        public void doMarketMakerTriggerEvent(BaseLib.InfoData data)
        {
            try
            {
                if (data.InfoType == InfoType.MarketMaker_PlaceOrder)
                {
                    CommonClassLib.NetInfo info = (CommonClassLib.NetInfo)data.Info;
                    if (info != null)
                    {
                        // 发送做市商期货报单请求
                        main.frontServerObj.sendData(info, false, false);
                    }
                }
                else if (data.InfoType == InfoType.MarketMaker_ModifyOrder)
                {
                    CommonClassLib.NetInfo info = (CommonClassLib.NetInfo)data.Info;
                    if (info != null)
                    {
                        // 发送做市商港股报单请求
                        main.frontServerObj.sendData(info, false, false);
                    }
                }
                else if (data.InfoType == InfoType.MarketMaker_CancelOrder)
                {
                    WeiTuoInfo weituoInfo = (WeiTuoInfo)data.Info;
                    if (weituoInfo != null)
                    {
                        // 发送做市商撤单请求
                        StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(weituoInfo.code, weituoInfo.jiaoyisuo_code);

                        if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                        {
                            main.frontServerObj.doCancelOrderFutures(weituoInfo);
                        }
                        else if (stockInfo.MarketType == BaseLib.GlobalConstants.MarketType_StockHK)
                        {
                            main.frontServerObj.doCancelOrderStockHK(weituoInfo, 0);
                        }
                    }
                }                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion
    }
}
