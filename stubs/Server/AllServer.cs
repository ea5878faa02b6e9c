// Stand-in, not the maker's servers: the load-balance "AllServer" of stubs/Server.
using System;
using System.Collections.Generic;
using System.Linq;
using CommonClassLib;

namespace Server
{
    /// <summary>
    /// The load-balance server: the list of the other servers (the trade front as type 1, stock quotes 2,
    /// futures quotes 3, all on this machine) and the reference data of the login chain, read from the data
    /// files. Long lists go in pages: the request's systemCode is the first record wanted, the reply's the
    /// next one to ask for, "0" after the last page.
    /// </summary>
    public class AllServer : Role
    {
        public const int PageSize = 50;

        private readonly Data data;
        private readonly Func<List<ServerResponseInfo>> servers;
        private readonly TradeServer trade;

        public AllServer(int port, Data data, Func<List<ServerResponseInfo>> servers, TradeServer trade) : base(port)
        {
            this.data = data;
            this.servers = servers;
            this.trade = trade;
        }

        protected override void Handle(Session session, NetInfo request)
        {
            switch (request.code)
            {
                case CommandCode.GetServerInfoList:
                    session.Send(Reply(request, Wire.List(servers())));
                    break;
                case CommandCode.GetTradeTime:
                    TradeTimeInfo time = new TradeTimeInfo { tradeDate = DateTime.Today.ToString("yyyy-MM-dd"), openTime = data.TradeTime.openTime, closeTime = data.TradeTime.closeTime };
                    session.Send(Reply(request, Wire.Line(time)));
                    break;
                case CommandCode.GETVERSION:
                    session.Send(Reply(request, Wire.Line(data.Version)));
                    break;
                case CommandCode.GETEXCHANGE:
                    session.Send(Last(request, Wire.List(data.FuturesExchanges)));
                    break;
                case CommandCode.GetExchangeStock:
                    session.Send(Last(request, Wire.List(data.StockExchanges)));
                    break;
                case CommandCode.GETTCONTRACT:
                    session.Send(Page(request, data.FuturesContracts));
                    break;
                case CommandCode.GetContractStock:
                    session.Send(Page(request, data.StockContracts));
                    break;
                case CommandCode.ReqContractData:
                    session.Send(Reply(request, OneContract(request)));
                    break;
                case CommandCode.GetPlateList:
                    session.Send(Page(request, data.FuturesPlates));
                    break;
                case CommandCode.GetPlateListStockHK:
                    session.Send(Page(request, data.StockPlates));
                    break;
                case CommandCode.GetMainContractList:
                    session.Send(Reply(request, Wire.List(data.MainContracts)));
                    break;
                case CommandCode.GetContractStockUpperTick:
                    session.Send(Reply(request, Wire.List(data.UpperTicks)));
                    break;
                case CommandCode.GetStockHKBrokerList:
                    session.Send(Reply(request, Wire.List(data.Brokers)));
                    break;
                case CommandCode.CURRENCYLIST:
                    session.Send(Reply(request, Wire.List(data.Currencies)));
                    break;
                case CommandCode.LOGIN:
                case CommandCode.LOGINHK:
                    trade.Login(session, request);
                    break;
                default:
                    // strategies, commodities, fees, questions: lists this stand-in has no data for
                    session.Send(Last(request, ""));
                    break;
            }
        }

        private static NetInfo Last(NetInfo request, string infoT)
        {
            NetInfo reply = Reply(request, infoT);
            reply.systemCode = "0";
            return reply;
        }

        private static NetInfo Page<T>(NetInfo request, List<T> all)
        {
            int from = Math.Max(0, CommonClassLib.CommonFunction.PaseInt(request.systemCode));
            NetInfo reply = Reply(request, Wire.List(all.Skip(from).Take(PageSize)));
            reply.systemCode = from + PageSize < all.Count ? (from + PageSize).ToString() : "0";
            return reply;
        }

        /// <summary>
        /// ReqContractData: one contract by exchange and code; todayCanUse "1" asks for a stock.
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
