/*
 * Holds one ServerManagerConfig per ServerType in a static dictionary that the static constructor
 * builds once, and uses it to answer connection queries and to raise connection and switch events.
 * The front and simulation-front entries are always added. Stock, futures (with option and
 * history) and message entries depend on configuration flags and files, and each comes from its
 * own initializer, which logs its own failure without stopping the others. Connection clients
 * report their state through ServerConnectChanged, which updates the stored config and raises
 * OnServerConnectChanged. Server switches go out through OnServerSwitch: from a background speed
 * test, from stored OptimalServer values, or on request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseLib.TelnoRio.Communication;
using System.Threading.Tasks;

namespace BaseLib
{
    public partial class ServerManager
    {
        #region 全局配置

        /// <summary>
        /// Filled only during static construction. Later calls read it and change the config
        /// objects it holds, but never add or remove entries.
        /// </summary>
        private static Dictionary<ServerType, ServerManagerConfig> dic;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        static ServerManager()
        {
            // The dictionary is created before the try block, so if an initializer throws, lookups
            // find a partial map rather than a null field.
            dic = new Dictionary<ServerType, ServerManagerConfig>();

            try
            {
                //初始化前置服务器配置
                dic.Add(ServerType.FrontServer, new ServerManagerConfig()
                {
                    ServerType = ServerType.FrontServer,
                });

                //初始化前置模拟服务器配置
                dic.Add(ServerType.FrontServerSimulation, new ServerManagerConfig()
                {
                    ServerType = ServerType.FrontServerSimulation,
                    IsNeedDisplay = false,
                });

                //初始化股票行情服务器配置
                InitStockServerConfig();

                //初始化期货行情服务器配置
                InitFuturesOutServerConfig();

                //初始化消息服务器配置
                InitMsgServerConfig();
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        #region 静态方法

        /// <summary>
        /// 获取服务器连接信息
        /// </summary>
        /// <param name="type">服务器类型</param>
        public static ServerInfo GetServerInfo(ServerType type)
        {
            try
            {
                // A type that was never registered gives null instead of an exception, for example
                // the stock market server when CanUseStockHKAMFlag is off. Callers must check for
                // null.
                if (dic.ContainsKey(type))
                {
                    return dic[type].ServerInfo;
                }
            }
            catch(Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }

            return null;
        }

        /// <summary>
        /// 获取服务器管理配置
        /// </summary>
        /// <param name="type">服务器类型</param>
        public static ServerManagerConfig GetServerManagerConfig(ServerType type)
        {
            try
            {
                // Returns the live config object, so callers that change its properties change the
                // shared state that IsConnected and the display read.
                if (dic.ContainsKey(type))
                {
                    return dic[type];
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }

            return null;
        }

        /// <summary>
        /// 服务器连接状态
        /// </summary>
        public static event Action<ServerType, bool> OnServerConnectChanged;

        /// <summary>
        /// 通知服务器连接状态已改变
        /// </summary>
        /// <param name="isConnect">连接状态</param>
        /// <param name="serverIp">服务器ip</param>
        public static void ServerConnectChanged(ClientConnectionBase client, bool isConnected, string serverIp, string serverPort)
        {
            try
            {
                // The client's ServerType selects the config. A type with no entry, such as a
                // market server disabled by configuration, is ignored and raises no event.
                ServerManagerConfig config = GetServerManagerConfig(client.ServerType);
                if (config == null)
                {
                    return;
                }

                // Every report overwrites the stored client, state and address, so the config
                // reflects the latest report for that type, connected or not. The IP and Port
                // writes depend on the ServerInfo that the ServerManagerConfig constructor
                // creates.
                config.Client = client;
                config.IsConnected = isConnected;
                config.ServerInfo.IP = serverIp;
                config.ServerInfo.Port = serverPort;

                // Handlers run on the reporting thread inside the try, so a handler exception is
                // logged and not passed back to the connection code.
                if (OnServerConnectChanged != null)
                {
                    OnServerConnectChanged(client.ServerType, isConnected);
                }
            }
            catch(Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 选择最优服务器
        /// </summary>
        public static void SelectOptimalServer()
        {
            try
            {
                // The common parameter SelectOptimalServer turns the whole feature off; when it is
                // false, no test starts.
                if (!GlobalValues.ParameterConfig.Common.SelectOptimalServer)
                {
                    return;
                }

                //测试网速
                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((x) =>
                {
                    foreach(KeyValuePair<ServerType, ServerManagerConfig> item in dic)
                    {
                        Task.Factory.StartNew(() =>
                        {
                            // Tests the candidates for this server type against the current
                            // connection. Only a non-null result leads to a switch.
                            ServerInfo optimalServer = TestNetSpeed.SelectOptimalServerBaseCurrent(item.Key);
                            if (optimalServer == null)
                            {
                                GlobalFunctions.logOperation(string.Format("选择最优服务器 当前无服务器选择或者已经是最优服务器 ServerType={0}", item.Key));
                                // When the test picks nothing, the current connection is kept
                                // and no switch event is raised.
                                return;
                            }
                            OnServerSwitch?.Invoke(item.Key, optimalServer);
                        });
                    }
                }));
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 服务器切换事件
        /// </summary>
        public static event Action<ServerType, ServerInfo> OnServerSwitch;

        /// <summary>
        /// 根据每一个服务器的最优连接关系，进行连接切换
        /// </summary>
        public static void SwitchOptimalServer()
        {
            try
            {
                // Runs synchronously on the caller's thread and raises one switch per type whose
                // OptimalServer is set; types without one are skipped.
                foreach (KeyValuePair<ServerType, ServerManagerConfig> item in dic)
                {
                    if (item.Value.OptimalServer == null)
                    {
                        continue;
                    }

                    OnServerSwitch?.Invoke(item.Key, item.Value.OptimalServer);
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 对指定的服务器进行切换
        /// </summary>
        /// <param name="type">服务器类型</param>
        /// <param name="server">指定的服务器</param>
        public static void SwitchServer(ServerType type, ServerInfo server)
        {
            // Raises the switch event directly, with no check on type or server. With no
            // subscriber, nothing happens.
            OnServerSwitch?.Invoke(type, server);
        }

        /// <summary>
        /// 判断行情服务器是否已连接
        /// </summary>
        /// <param name="stock">品种对象</param>
        /// <returns>是 : 否</returns>
        public static bool IsConnected(StockInfo stock)
        {
            try
            {
                if (stock == null)
                {
                    return false;
                }

                // Routing: Futures, and FuturesInner when IsUseUpperFuturesInnerMarketFlag is off,
                // use the futures market server. Any trade type contained in TradeType.Stock uses
                // the stock market server. Every other type gives false, as do a null stock and
                // any exception.
                if((stock.TradeType == TradeType.Futures)
                     || (stock.TradeType == TradeType.FuturesInner && (!GlobalValues.IsUseUpperFuturesInnerMarketFlag)))
                {
                    if (stock.TradeType == TradeType.Futures)
                    {
                        // A Futures option contract (productType TRADE_HEYUE_TYPE_QIQUAN or "O")
                        // reads the option market server only when OptionMarketFlag is set;
                        // otherwise it falls through to the futures server. Example: with the flag
                        // off, an option reports the futures server's state. FuturesInner options
                        // always use the futures server.
                        if(stock.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN || stock.productType == "O")
                        {
                            if (GlobalValues.OptionMarketFlag)
                            {
                                ServerManagerConfig config = ServerManager.GetServerManagerConfig(ServerType.MarketServerOption);
                                // When the flag is set but no option entry exists, the result is
                                // false; there is no fallback to the futures server.
                                return (config != null) && config.IsConnected;
                            }
                        }
                    }

                    ServerManagerConfig s = ServerManager.GetServerManagerConfig(ServerType.MarketServerFutures);
                    return (s != null) && s.IsConnected;
                }
                else if (TradeType.Stock.Contains(stock.TradeType))
                {
                    ServerManagerConfig s = ServerManager.GetServerManagerConfig(ServerType.MarketServerStock);
                    return (s != null) && s.IsConnected;
                }
            }
            catch(Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }

            return false;
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 初始化股票服务器配置
        /// </summary>
        private static void InitStockServerConfig()
        {
            try
            {
                // Without this flag, neither the stock market entry nor the stock history entry
                // exists, so lookups for them return null.
                if (!GlobalValues.CanUseStockHKAMFlag)
                {
                    return;
                }

                dic.Add(ServerType.MarketServerStock, new ServerManagerConfig()
                {
                    ServerType = ServerType.MarketServerStock,
                });

                // The history entry takes its server list from the history config under the
                // "stock" key and is hidden from display. The market entry keeps the empty list
                // the constructor creates.
                ServerManagerConfig history = new ServerManagerConfig()
                {
                    ServerType = ServerType.HistoryServerStock,
                    IsNeedDisplay = false,
                };

                history.ServerList = ServerInfo.GetServerList(GlobalValues.HistoryServerConfig, "stock");

                // The indexer replaces any existing entry, whereas Add would throw on a duplicate
                // key.
                dic[history.ServerType] = history;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化期货服务器配置
        /// </summary>
        private static void InitFuturesOutServerConfig()
        {
            try
            {
                if (!GlobalValues.CanUseFuturesOutFlag)
                {
                    return;
                }

                dic.Add(ServerType.MarketServerFutures, new ServerManagerConfig()
                {
                    ServerType = ServerType.MarketServerFutures,
                });


                //期权行情服务器
                if (GlobalFunctions.getIniValueFromDic("TradeFlag", "OptionMarketFlag", GlobalValues.SystemSetConfig) == "1")
                {
                    // The global OptionMarketFlag that IsConnected reads is set true here. This
                    // class never sets it back to false.
                    GlobalValues.OptionMarketFlag = true;
                    ServerManagerConfig config = new ServerManagerConfig()
                    {
                        ServerType = ServerType.MarketServerOption,
                        IsNeedDisplay = false,
                    };

                    // The option server list comes from the futures market config under the
                    // "OptionServer" key.
                    config.ServerList = ServerInfo.GetServerList(GlobalValues.MarketServerFuturesConfig, "OptionServer");

                    dic[ServerType.MarketServerOption] = config;
                }


                ServerManagerConfig history = new ServerManagerConfig()
                {
                    ServerType = ServerType.HistoryServerFutures,
                    IsNeedDisplay = false,
                };

                // The futures history entry works like the stock one but reads the "futures" key
                // from the same history config.
                history.ServerList = ServerInfo.GetServerList(GlobalValues.HistoryServerConfig, "futures");

                dic[history.ServerType] = history;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化消息服务器配置
        /// </summary>
        private static void InitMsgServerConfig()
        {
            try
            {
                // Reads the message server file and builds the message server list from its
                // "server" entries. If the read throws, no MessageServer entry is added.
                var x = GlobalFunctions.getIniFileContent(GlobalValues.MsgServerFile,false);
                dic.Add(ServerType.MessageServer, new ServerManagerConfig()
                {   ServerType = ServerType.MessageServer,
                    ServerList = ServerInfo.GetServerList(x, "server"),
                    IsNeedDisplay = false,
                });
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion
    }

    /// <summary>
    /// 服务器管理类配置
    /// </summary>
    public partial class ServerManagerConfig
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ServerManagerConfig()
        {
            // Both are created here so that ServerConnectChanged can write IP and Port and
            // readers can walk ServerList without null checks.
            ServerInfo = new ServerInfo();
            ServerList = new List<ServerInfo>();
        }

        #endregion

        #region 属性

        /// <summary>
        /// 服务器类型
        /// </summary>
        public ServerType ServerType { get; set; }

        /// <summary>
        /// The last client reported for this type through ServerManager.ServerConnectChanged. It is
        /// null until the first report.
        /// </summary>
        public ClientConnectionBase Client { get; set; }
        
        /// <summary>
        /// 连接状态
        /// </summary>
        public bool IsConnected { get; set; }

        /// <summary>
        /// 是否需要提醒
        /// </summary>
        public bool IsNeedWarning { get; set; } = true;

        /// <summary>
        /// 是否需要显示（特殊服务器不显示，例如： 历史行情服务器）
        /// </summary>
        public bool IsNeedDisplay { get; set; } = true;

        /// <summary>
        /// 服务器连接信息，用于连接显示
        /// </summary>
        public ServerInfo ServerInfo { get; set; }

        /// <summary>
        /// 最优服务器
        /// </summary>
        public ServerInfo OptimalServer { get; set; }

        /// <summary>
        /// 服务器配置列表
        /// </summary>
        public List<ServerInfo> ServerList { get; set; }

        #endregion
    }
}
