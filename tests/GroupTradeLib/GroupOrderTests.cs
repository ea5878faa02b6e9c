using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml;
using CommonClassLib;
using GroupTradeLib;
using GroupTradeLib.Models;
using GroupTradeLib.UIController;
using Xunit;

namespace Tests.GroupTradeLib
{
    public class GroupOrderTests
    {
        /// <summary>The leader's connection as the program hands it over: sends are kept, replies are fed in.</summary>
        class LeaderLine : ClientConnectionBase
        {
            public override bool sendData(NetInfo obj) { return true; }
            public void Reply(NetInfo info)
            {
                ServerWaitReceivedDataQueue.Enqueue(info.MyToString());
                doReceivedData();
            }
        }

        /// <summary>
        /// Starts group trading under leader L with group G of the strategy and the members' values,
        /// all logged in, places a group order of volume lots, and returns "member:lots" as inserted
        /// and the orders the core reports back.
        /// </summary>
        static (List<string> inserted, List<OrderSimple> orders) GroupOrder(TradeStrategy strategy, int volume, params (string user, decimal value)[] members)
        {
            return GroupOrder(strategy, () => TradeUIController.InsertGroupOrder("G", "600000", "CNY", "SH", "1", 10m, "1", volume), members);
        }

        /// <summary>As above, the group order placed by place; with nothing inserted, waits for an order of each member.</summary>
        static (List<string> inserted, List<OrderSimple> orders) GroupOrder(TradeStrategy strategy, Action place, params (string user, decimal value)[] members)
        {
            var line = new LeaderLine();
            var inserted = new List<string>();
            var orders = new List<OrderSimple>();
            Action<MemberInsertLogShow> onInsert = l => inserted.Add(l.AccountName + ":" + l.Volume);
            Action<TradeMember, OrderSimple> onOrder = (m, o) => { lock (orders) orders.Add(o); };
            RunningManagement.Start(line);
            try
            {
                line.Reply(new NetInfo { code = CommandCode.LOGIN, errorCode = "00000", infoT = CommonClassLib.CommonFunction.ObjectListToString(new List<NetParent> { new LoginResponseInfo { userId = "L" } }) });
                var xml = new XmlDocument();
                xml.LoadXml("<GroupTrade><BelongTo>L</BelongTo><AllMembers>" + string.Concat(members.Select(m => "<Member>" + m.user + ":p:</Member>"))
                    + "</AllMembers><AllGroups><Group><ID>G</ID><Name>G</Name><StrategyType>" + (int)strategy + "</StrategyType>"
                    + string.Concat(members.Select(m => "<Follower><LoginUser>" + m.user + "</LoginUser><LoginPassword>p</LoginPassword><StrategyValue>" + m.value + "</StrategyValue></Follower>"))
                    + "</Group></AllGroups></GroupTrade>");
                RunningManagement.RegisterData(xml);
                foreach (var m in members) TradeMember.GetInstance(m.user).IsLogin = true;
                TradeUIController.OnMemberInsertLogAdded += onInsert;
                GroupTradeCore.OnMemberOrderDataChanged += onOrder;
                place();
                // Members without an account in the currency have their orders reported back as rejected.
                SpinWait.SpinUntil(() => { lock (orders) return orders.Count >= (inserted.Count > 0 ? inserted.Count : members.Length); }, 10000);
                return (inserted, orders);
            }
            finally
            {
                TradeUIController.OnMemberInsertLogAdded -= onInsert;
                GroupTradeCore.OnMemberOrderDataChanged -= onOrder;
                RunningManagement.Stop();
            }
        }

        [Fact]
        public void SeparatePercentSplitsTheVolumeByRatioWithTheRestToTheLast()
        {
            // Shares of 2.5: the halves carry over to the second member, the last takes the rest.
            var r = GroupOrder(TradeStrategy.SeparatePercent, 10, ("A", 1), ("B", 1), ("C", 1), ("D", 1));
            Assert.Equal(new[] { "A:2", "B:3", "C:2", "D:3" }, r.inserted);
        }

        [Fact]
        public void TheCoreSeparatePercentCountsTheShareOfARejectedMemberAsSent()
        {
            // Neither member has an account in the currency: A's rejected half still counts as sent, so B's order stays at its own half.
            var r = GroupOrder(TradeStrategy.SeparatePercent, () => GroupTradeCore.GroupOrder(GroupTradeCore.GetGroup("G"), "600000", "CNY", "SH", "1", 10m, "1", 10), ("A", 1), ("B", 1));
            Assert.Equal(new[] { "A:5", "B:5" }, r.orders.Select(o => o.LoginUser + ":" + o.OrderVolume).OrderBy(s => s));
        }

        [Fact]
        public void SeparateFixedRollsTheOverflowToTheNextRound()
        {
            var r = GroupOrder(TradeStrategy.SeparateFixed, 7, ("A", 2), ("B", 3));
            Assert.Equal(new[] { "A:2", "B:3", "A:2" }, r.inserted);
        }

        [Fact]
        public void FollowAndAssetPercentMultiplyAndDropSharesUnderOneLot()
        {
            Assert.Equal(new[] { "A:5" }, GroupOrder(TradeStrategy.FollowPercent, 2, ("A", 2.5m), ("B", 0.4m)).inserted);
            Assert.Equal(new[] { "A:1" }, GroupOrder(TradeStrategy.AssetPercent, 3, ("A", 0.5m), ("B", 0.2m)).inserted);
        }

        [Fact]
        public void AnOrderOfAMemberWithoutAnAccountInTheCurrencyIsRejectedAndExceptional()
        {
            var r = GroupOrder(TradeStrategy.SeparatePercent, 2, ("A", 1));
            var order = Assert.Single(r.orders);
            Assert.Equal("2", order.OrderVolume);
            Assert.Equal(OrderSimple.Rejected.ToString(), order.Status);
            Assert.Equal("20006", order.ErrorCode);
            Assert.Contains(TradeUIController.QueryExceptionalLog().ExceptionalOrders, o => o.SystemNo == order.SystemNo);
        }

        [Fact]
        public void SeparateFixedStopsWhenAllMembersLogOutAfterTheFirstPass()
        {
            Action<MemberInsertLogShow> logOut = l => { TradeMember.GetInstance("A").IsLogin = false; TradeMember.GetInstance("B").IsLogin = false; };
            TradeUIController.OnMemberInsertLogAdded += logOut;
            try
            {
                Thread order = new Thread(() => GroupOrder(TradeStrategy.SeparateFixed, 7, ("A", 2), ("B", 3))) { IsBackground = true };
                order.Start();
                Assert.True(order.Join(30000));
            }
            finally
            {
                TradeUIController.OnMemberInsertLogAdded -= logOut;
            }
        }
    }
}
