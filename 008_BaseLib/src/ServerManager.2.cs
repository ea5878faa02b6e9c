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
    public partial class ServerManager
    {

        /// <summary>
        /// Entries are fixed here, when the type is first used. FrontServer is always present, and
        /// the others only if their flags are set at that moment. If an Add throws, the entries
        /// added before it stay.
        /// </summary>
        static ServerManager()
        {
            dic = new Dictionary<ServerType, ServerManagerConfig>();
            try
            {
                dic.Add(ServerType.FrontServer, new ServerManagerConfig() { ServerType = ServerType.FrontServer, ServerInfo = new ServerInfo() });
                if (GlobalValues.CanUseStockHKAMFlag)
                    dic.Add(ServerType.MarketServerStock, new ServerManagerConfig() { ServerType = ServerType.MarketServerStock, ServerInfo = new ServerInfo() });
                // The option entry is tied to the futures flag, so either both futures and option
                // entries exist or neither does.
                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    dic.Add(ServerType.MarketServerFutures, new ServerManagerConfig() { ServerType = ServerType.MarketServerFutures, ServerInfo = new ServerInfo() });
                    dic.Add(ServerType.MarketServerOption, new ServerManagerConfig() { ServerType = ServerType.MarketServerFutures, ServerInfo = new ServerInfo(), IsNeedDisplay = false });
                }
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
                // Runs on the caller's thread. Only entries whose OptimalServer is set raise
                // OnServerSwitch.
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
                // && binds tighter than ||. This branch is taken for Futures, and for FuturesInner
                // only when IsUseUpperFuturesInnerMarketFlag is off.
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
                        // Options use the option server only when OptionMarketFlag is set.
                        // Otherwise they fall through to the futures server below.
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
                        // This bare block scopes a second config variable. Every contract reaching
                        // this point reports the futures server state.
                        ServerManagerConfig config = ServerManager.GetServerManagerConfig(ServerType.MarketServerFutures);
                        return config != null && config.IsConnected;
                    }
                    
                }
                // Any trade type contained in TradeType.Stock is checked against the stock market
                // server.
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
            // Other trade types, and types whose server has no entry, report not connected.
            return false;
        }
    }


}
