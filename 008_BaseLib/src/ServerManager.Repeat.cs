/*
 * Tracks the connection state of each server kind the client uses and announces connection changes
 * and server switches through static events. The static constructor decides which kinds exist,
 * based on feature flags. Connection code reports through ServerConnectChanged, which updates that
 * kind's ServerManagerConfig. SelectOptimalServer probes each registered kind on a thread-pool
 * thread, while SwitchOptimalServer reuses OptimalServer values already stored on the configs.
 * IsConnected maps a contract's trade type and product type to the market server whose state
 * decides the answer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BaseLib.TelnoRio.Communication;

// ##############################################################
// # 创建@2018.4.24
// # 服务管理，通过该类，可以统一管理服务器
// # 包括服务器连接，以及服务器切换等
// ##############################################################
namespace BaseLib
{
    /// <summary>
    /// 服务器管理类，主要用于统一管理服务器的连接、断开和切换
    /// </summary>
    public class ServerManager
    {
        //设置一个Server管理的类，通过这个类，来判断当前连接在用的是哪个服务器
        private static Dictionary<ServerType, ServerManagerConfig> dic;

        /// <summary>
        /// The front server is always registered; the stock, futures and option market servers
        /// exist only when their flags are set at type initialization. Kinds that are not
        /// registered make the lookups below return null.
        /// </summary>
        static ServerManager()
        {
            dic = new Dictionary<ServerType, ServerManagerConfig>();
            try
            {
                dic.Add(ServerType.FrontServer, new ServerManagerConfig() { ServerType = ServerType.FrontServer, ServerInfo = new ServerInfo() });
                if (GlobalValues.CanUseStockHKAMFlag)
                    dic.Add(ServerType.MarketServerStock, new ServerManagerConfig() { ServerType = ServerType.MarketServerStock, ServerInfo = new ServerInfo() });
                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    dic.Add(ServerType.MarketServerFutures, new ServerManagerConfig() { ServerType = ServerType.MarketServerFutures, ServerInfo = new ServerInfo() });
                    // The option entry is created with IsNeedDisplay set to false.
                    dic.Add(ServerType.MarketServerOption, new ServerManagerConfig() { ServerType = ServerType.MarketServerFutures, ServerInfo = new ServerInfo(), IsNeedDisplay = false });
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 在每个服务器连接后，都需要调用这个方法，以便于判断服务是否已连接。
        /// </summary>
        public static event Action<ServerType, bool> OnServerConnectChanged;

        /// <summary>
        /// 当服务器发生连接变更的时候
        /// </summary>
        /// <param name="client">客户端</param>
        /// <param name="isConnected">是否连接成功</param>
        /// <param name="serverIp">服务器IP</param>
        /// <param name="serverPort">服务器端口</param>
        public static void ServerConnectChanged(ClientConnectionBase client, bool isConnected, string serverIp, string serverPort)
        {
            try
            {
                // Reports for a server kind that was never registered are ignored. A null client
                // throws here, and the exception is caught and logged.
                ServerManagerConfig config = GetServerManagerConfig(client.ServerType);
                if (config == null)
                    return;
                config.Client = client;
                config.IsConnected = isConnected;
                config.ServerInfo.IP = serverIp;
                config.ServerInfo.Port = serverPort;
                // State is updated before subscribers are notified, so handlers that read the
                // config see the new values.
                if (OnServerConnectChanged != null)
                    OnServerConnectChanged(client.ServerType, isConnected);
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        //--------------------------------------------
        //判断当前连接的服务器
        //--------------------------------------------

        /// <summary>
        /// 根据服务器类型获取配置项
        /// </summary>
        /// <param name="type">服务器类型</param>
        /// <returns>服务器配置</returns>
        public static ServerInfo GetServerInfo(ServerType type)
        {
            // Returns the same ServerInfo instance that ServerConnectChanged changes in place, or
            // null for a kind that is not registered.
            try
            {
                if (dic.ContainsKey(type))
                    return dic[type].ServerInfo;
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
            return null;
        }

        /// <summary>
        /// 根据服务器类型获取服务器配置信息
        /// </summary>
        /// <param name="type">服务器类型</param>
        /// <returns>服务器配置信息</returns>
        public static ServerManagerConfig GetServerManagerConfig(ServerType type)
        {
            try
            {
                if (dic.ContainsKey(type))
                    return dic[type];
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
            return null;
        }

        /// <summary>
        /// 在每台服务器连上后，都需要通知，当通知结束后，需要调用SelectOptimalServer方法，以便于快速连接服务器
        /// </summary>
        public static event Action<ServerType, ServerInfo> OnServerSwitch;

        /// <summary>
        /// 选择最优服务器
        /// </summary>
        public static void SelectOptimalServer()
        {
            try
            {
                // Probing is skipped when the user setting is off. The work item logs its own
                // exceptions.
                if (!GlobalValues.ParameterConfig.Common.SelectOptimalServer)
                    return;
                //---------------------------------------------
                //通过多线程获取最快速的服务器
                //---------------------------------------------
                ThreadPool.QueueUserWorkItem((x) =>
                {
                    try
                    {
                        foreach (KeyValuePair<ServerType, ServerManagerConfig> keyValue in dic)
                        {
                            // A null result leads only to a log entry and no switch event for that
                            // kind.
                            ServerInfo info = TestNetSpeed.SelectOptimalServerBaseCurrent(keyValue.Key);
                            if (info == null)
                            {
                                GlobalFunctions.logOperation(string.Format("选择最优服务器 当前无服务器选择或者已经是最优服务器 ServerType={0}", keyValue.Key));
                            }
                            else
                            {
                                if (OnServerSwitch != null)
                                    OnServerSwitch(keyValue.Key, info);
                            }
                        }
                    }
                    catch (Exception err)
                    {
                        GlobalFunctions.logException(err);
                    }
                });
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 切换最优服务器
        /// </summary>
        public static void SwitchOptimalServer()
        {
            try
            {
                // Works synchronously on the caller's thread and raises events only for configs
                // whose OptimalServer is non-null.
                foreach (KeyValuePair<ServerType, ServerManagerConfig> keyValue in dic)
                {
                    if (keyValue.Value.OptimalServer != null)
                    {
                        if (OnServerSwitch != null)
                            OnServerSwitch(keyValue.Key, keyValue.Value.OptimalServer);
                    }
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }


        /// <summary>
        /// 判断服务器状态是否已经连接
        /// </summary>
        /// <param name="stock">合约</param>
        /// <returns>已经连接</returns>
        public static bool IsConnected(StockInfo stock)
        {
            try
            {
                if (stock == null)
                    return false;
                //---------------------------
                //判断商品合约状态
                //---------------------------
                if (stock.TradeType == TradeType.Futures || stock.TradeType == TradeType.FuturesInner && !GlobalValues.IsUseUpperFuturesInnerMarketFlag)
                {
                    //商品合约使用商品合约的行情服务器
                    if (stock.TradeType == TradeType.Futures)
                    {
                        // Futures options go to the option server only when OptionMarketFlag is
                        // set. Otherwise, and for other futures, the block below checks the
                        // futures market server.
                        if(stock.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN
                            || stock.productType == "O")
                        {
                            if(GlobalValues.OptionMarketFlag)
                            {
                                ServerManagerConfig config = ServerManager.GetServerManagerConfig(ServerType.MarketServerOption);
                                return config != null && config.IsConnected;
                            }
                        }
                    }
                    {
                        ServerManagerConfig config = ServerManager.GetServerManagerConfig(ServerType.MarketServerFutures);
                        return config != null && config.IsConnected;
                    }
                    
                }
                // Trade types matched by neither check return false.
                if (TradeType.Stock.Contains(stock.TradeType))
                {
                    ServerManagerConfig config = ServerManager.GetServerManagerConfig(ServerType.MarketServerStock);
                    return config != null && config.IsConnected;
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
            return false;
        }
    }

    /// <summary>
    /// Mutable state for one server kind, held in ServerManager's table and updated in place when
    /// connections change.
    /// </summary>
    public class ServerManagerConfig
    {
        /// <summary>
        /// 服务器类型
        /// </summary>
        public ServerType ServerType { get; set; }
        /// <summary>
        /// 是否需要提示
        /// </summary>
        public bool IsNeedWarning { get; set; } = true;
        /// <summary>
        /// 是否需要显示
        /// </summary>
        public bool IsNeedDisplay { get; set; } = true;
        /// <summary>
        /// 客户端
        /// </summary>
        public ClientConnectionBase Client { get; set; }
        /// <summary>
        /// 是否已经连接
        /// </summary>
        public bool IsConnected { get; set; }
        /// <summary>
        /// 当前连接的服务器
        /// </summary>
        public ServerInfo ServerInfo { get; set; }
        /// <summary>
        /// 最优服务器
        /// </summary>
        public ServerInfo OptimalServer { get; set; }
    }

    /// <summary>
    /// Holds one shared front-server reference that stays null until it is assigned.
    /// </summary>
    public class ZDServers
    {
        //对外交互
        public static IFrontServer FutureCN = null;
    }
}
