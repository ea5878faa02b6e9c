// Stand-in, not the maker's servers: the servers the client talks to (load balance "AllServer", trade front,
// stock and futures quotes, history, messages, strategies, news, the A-share broker), one small program on 127.0.0.1 ports that
// speaks the client's protocol and answers from the data files in data/ and from what the client sends.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using CommonClassLib;

namespace Server
{
    /// <summary>
    /// Starts every role on its port: base (default 9100) for the AllServer, then base+1 trade front, +2 stock
    /// quotes, +3 futures quotes, +4 futures history, +5 stock history, +6 messages, +7 strategies, +8 news, +9 the A-share broker behind the T2 SDK
    /// (019_IxviVel/config/*.ini name the same ports). Base 0 takes free ports, for tests.
    /// </summary>
    public class Program
    {
        public Data Data;
        public Market Market;
        public AllServer All;
        public TradeServer Trade;
        public QuoteServer StockQuotes, FuturesQuotes;
        public HistoryServer FuturesHistory, StockHistory;
        public MsgServer Messages;
        public StrategyServer Strategies;
        public NewsServer News;
        public StockCNBroker StockBroker;

        public Program(string dataDir, int basePort, int tickMilliseconds)
        {
            Func<int, int> port = n => basePort == 0 ? 0 : basePort + n;
            Data = new Data(dataDir);
            Market = new Market(Data);
            Trade = new TradeServer(port(1), Data, Market);
            StockQuotes = new QuoteServer(port(2), Data, Market, true);
            FuturesQuotes = new QuoteServer(port(3), Data, Market, false);
            FuturesHistory = new HistoryServer(port(4), Data, false);
            StockHistory = new HistoryServer(port(5), Data, true);
            Messages = new MsgServer(port(6), Data) { Trade = Trade };
            News = new NewsServer(port(8), Data);
            Trade.Reference = new Reference(Data, ServerList);
            All = new AllServer(port(0), Trade.Reference, Trade);
            foreach (Role role in Roles)
            {
                role.Start();
            }
            Strategies = new StrategyServer(basePort == 0 ? FreePort() : port(7));
            Strategies.Start();
            StockBroker = new StockCNBroker(port(9), Data, Market);
            StockBroker.Start();
            if (tickMilliseconds > 0)
            {
                Market.Start(tickMilliseconds);
            }
        }

        public IEnumerable<Role> Roles => new Role[] { Trade, StockQuotes, FuturesQuotes, FuturesHistory, StockHistory, Messages, News, All };

        /// <summary>
        /// The GetServerInfoList reply: the trade front (type 1), the stock quotes (2) and the futures quotes (3).
        /// </summary>
        private List<ServerResponseInfo> ServerList()
        {
            return new List<ServerResponseInfo>
            {
                Entry(Trade.Port, 1, "交易服务器", "交易伺服器", "Trade server"),
                Entry(StockQuotes.Port, 2, "股票行情服务器", "股票行情伺服器", "Stock quotes"),
                Entry(FuturesQuotes.Port, 3, "期货行情服务器", "期貨行情伺服器", "Futures quotes"),
            };
        }

        private static ServerResponseInfo Entry(int port, int type, string cn, string tw, string en)
        {
            return new ServerResponseInfo { serverIp = "127.0.0.1", serverPort = port.ToString(), connectedCount = 0, status = 1, type = type, serverNameCN = cn, serverNameTW = tw, serverNameEN = en };
        }

        private static int FreePort()
        {
            System.Net.Sockets.TcpListener l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Stop()
        {
            Market.Stop();
            foreach (Role role in Roles)
            {
                role.Stop();
            }
            Strategies.ShutDown();
            StockBroker.Stop();
        }

        /// <summary>
        /// Server.exe [basePort] [dataDir]: runs until the process is stopped (Ctrl+C).
        /// </summary>
        public static void Main(string[] args)
        {
            int basePort = args.Length > 0 ? int.Parse(args[0]) : 9100;
            string dir = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            Program program = new Program(dir, basePort, 1000);
            Console.WriteLine("stand-in servers on 127.0.0.1:" + program.All.Port + ".." + (basePort + 9) + ", data " + dir);
            new ManualResetEvent(false).WaitOne();
        }
    }
}
