// Stand-in, not the maker's servers: the strategy server of stubs/Server, on CommonClassLib's own server base
// (the HPSocket framing the client's StrategyServerObj speaks).
using System.Collections.Generic;
using System.Linq;
using CommonClassLib;
using FilterCommom;

namespace Server
{
    /// <summary>
    /// Keeps the strategies the client stores (setStrategy, one StrategyInfo line "userId@fCode@fKeyId@...", one a
    /// fKeyId a user: a modify replaces it; answered "userId@fCode") and their legs (setStrategyDetail, StrategyInfoDetailInfo lines
    /// "userId@fCode@...", replacing that strategy's legs), lists them back to the user in clientNo (GetStrategyList,
    /// GetStrategyDetailList) and deletes a strategy
    /// with its legs (delStrategy, infoT "userId~fCode"); every other request is answered with success and an
    /// empty body.
    /// </summary>
    public class StrategyServer : TELNORIOTcpServerBase
    {
        private readonly List<string> strategies = new List<string>();
        private readonly List<string> details = new List<string>();

        public StrategyServer(int port) : base("127.0.0.1", port)
        {
        }

        public override void doReceivedOneData(TelnoRioServerClient client, string data)
        {
            NetInfo request = new NetInfo();
            request.MyReadString(data);
            if (request.code == CommandCode.HEARTBIT || string.IsNullOrEmpty(request.code))
            {
                return;
            }
            string infoT = "";
            lock (strategies)
            {
                if (request.code == CommandCode.setStrategy)
                {
                    // One strategy an id (fKeyId) a user: a modify replaces the line it stored.
                    string[] key = (request.infoT ?? "").Split('@');
                    strategies.RemoveAll(s => s.Split('@')[0] == key[0] && s.Split('@').ElementAtOrDefault(2) == key.ElementAtOrDefault(2));
                    strategies.Add(request.infoT);
                    // the reply names the strategy saved as "userId@fCode" (StrategyServerObj.do_ReceiveAddData)
                    infoT = key[0] + "@" + key.ElementAtOrDefault(1);
                }
                else if (request.code == CommandCode.delStrategy)
                {
                    string[] key = (request.infoT ?? "").Split('~');
                    strategies.RemoveAll(s => key.All(k => s.Split('@').Contains(k)));
                    details.RemoveAll(s => key.All(k => s.Split('@').Contains(k)));
                    infoT = request.infoT;
                }
                else if (request.code == CommandCode.setStrategyDetail)
                {
                    List<string> legs = (request.infoT ?? "").Split('^').Where(l => l != "").ToList();
                    foreach (string[] key in legs.Select(l => l.Split('@').Take(2).ToArray()).ToList())
                    {
                        details.RemoveAll(s => s.Split('@').Take(2).SequenceEqual(key));
                    }
                    details.AddRange(legs);
                    infoT = request.infoT;
                }
                else if (request.code == CommandCode.GetStrategyDetailList)
                {
                    infoT = string.Join("^", details.Where(s => s.Split('@')[0] == request.clientNo));
                }
                else if (request.code == CommandCode.GetStrategyList)
                {
                    infoT = string.Join("^", strategies.Where(s => s.Split('@')[0] == request.clientNo));
                }
            }
            SendData(Role.Reply(request, infoT).MyToString(), client);
        }
    }
}
