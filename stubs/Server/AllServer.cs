// Stand-in, not the maker's servers: the load-balance "AllServer" of stubs/Server.
using System;
using System.Collections.Generic;
using System.Linq;
using CommonClassLib;

namespace Server
{
    /// <summary>
    /// The load-balance server: the server list and the reference data of the login chain (Reference); a
    /// LOGIN here is checked as on the trade front.
    /// </summary>
    public class AllServer : Role
    {
        private readonly Reference reference;
        private readonly TradeServer trade;

        public AllServer(int port, Reference reference, TradeServer trade) : base(port)
        {
            this.reference = reference;
            this.trade = trade;
        }

        protected override void Handle(Session session, NetInfo request)
        {
            if (request.code == CommandCode.LOGIN || request.code == CommandCode.LOGINHK)
            {
                trade.Login(session, request);
                return;
            }
            // strategies, commodities, fees: lists this stand-in has no data for
            session.Send(reference.Answer(request) ?? Reference.Last(request, ""));
        }
    }

    /// <summary>
    /// The answers to the reference-data requests, which the AllServer and the trade front both take: the list
    /// of the other servers (the trade front as type 1, stock quotes 2, futures quotes 3, all on this machine)
    /// and the lists of the data files. Long lists go in pages: the request's systemCode is the first record
    /// wanted, the reply's the next one to ask for, "0" after the last page.
    /// </summary>
    public class Reference
    {
        public const int PageSize = 50;

        private readonly Data data;
        private readonly Func<List<ServerResponseInfo>> servers;

        public Reference(Data data, Func<List<ServerResponseInfo>> servers)
        {
            this.data = data;
            this.servers = servers;
        }

        /// <summary>
        /// The reply to a reference-data request, null for any other code.
        /// </summary>
        public NetInfo Answer(NetInfo request)
        {
            switch (request.code)
            {
                case CommandCode.GetServerInfoList:
                    return Role.Reply(request, Wire.List(servers()));
                case CommandCode.GetTradeTime:
                    // the trade day of the sessions that run (before their open, the one that crossed midnight)
                    TradeTimeInfo time = new TradeTimeInfo { tradeDate = data.TradeDay().ToString("yyyyMMdd"), openTime = data.TradeTime.openTime, closeTime = data.TradeTime.closeTime };
                    return Role.Reply(request, Wire.Line(time));
                case CommandCode.GETVERSION:
                    return Role.Reply(request, Wire.Line(data.Version));
                case CommandCode.GETEXCHANGE:
                    return Last(request, Wire.List(data.FuturesExchanges));
                case CommandCode.GetExchangeStock:
                    return Last(request, Wire.List(data.StockExchanges));
                case CommandCode.GETTCONTRACT:
                    return Page(request, data.FuturesContracts);
                case CommandCode.GetContractStock:
                    return Page(request, data.StockContracts);
                case CommandCode.ReqContractData:
                    return Role.Reply(request, OneContract(request));
                case CommandCode.GetPlateList:
                    return Page(request, data.FuturesPlates);
                case CommandCode.GetPlateListStockHK:
                    return Page(request, data.StockPlates);
                case CommandCode.GetMainContractList:
                    return Role.Reply(request, Wire.List(data.MainContracts));
                case CommandCode.GetContractStockUpperTick:
                    return Role.Reply(request, Wire.List(data.UpperTicks));
                case CommandCode.GetStockHKBrokerList:
                    return Role.Reply(request, Wire.List(data.Brokers));
                case CommandCode.CURRENCYLIST:
                    return Role.Reply(request, Wire.List(data.Currencies));
                case CommandCode.GetVerifyQuestionList:
                    return Role.Reply(request, Wire.List(data.Questions));
                default:
                    return null;
            }
        }

        public static NetInfo Last(NetInfo request, string infoT)
        {
            NetInfo reply = Role.Reply(request, infoT);
            reply.systemCode = "0";
            return reply;
        }

        private static NetInfo Page<T>(NetInfo request, List<T> all)
        {
            int from = Math.Max(0, CommonClassLib.CommonFunction.PaseInt(request.systemCode));
            NetInfo reply = Role.Reply(request, Wire.List(all.Skip(from).Take(PageSize)));
            reply.systemCode = from + PageSize < all.Count ? (from + PageSize).ToString() : "0";
            return reply;
        }

        /// <summary>
        /// ReqContractData: one contract by exchange and code (in accountNo); todayCanUse "1" asks for a stock.
        /// </summary>
        private string OneContract(NetInfo request)
        {
            object found = request.todayCanUse == "1"
                ? (object)data.StockContracts.FirstOrDefault(c => c.FExchangeNo == request.exchangeCode && c.FCommodityNo == request.accountNo)
                : data.FuturesContracts.FirstOrDefault(c => c.FExchangeNo == request.exchangeCode && (c.code == request.accountNo || c.FContractNo == request.accountNo));
            return found == null ? "" : Wire.Line(found);
        }
    }
}
