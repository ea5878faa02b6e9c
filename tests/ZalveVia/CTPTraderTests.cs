using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;
using ZalveVia.Trading.CTP;

namespace Tests.ZalveVia
{
    public class CTPTraderTests
    {
        [Fact]
        public void ALoginAndAnOrderComeBackAsTheOrderAndItsFill()
        {
            var trader = new CTPTrader();
            var logged = new ManualResetEventSlim();
            var filled = new ManualResetEventSlim();
            var account = new ManualResetEventSlim();
            var listed = new ManualResetEventSlim();
            var orders = new List<CThostFtdcOrderField>();
            var trades = new List<CThostFtdcTradeField>();
            CThostFtdcTradingAccountField funds = default(CThostFtdcTradingAccountField);
            trader.FrontConnectedResponse += (s, e) => trader.UserLogin();
            trader.UserLoginResponse += (s, e) => logged.Set();
            trader.ReturnOrderResponse += (s, e) => { orders.Add(e.Value); if (e.Value.OrderStatus == CTPOrderStatusType.AllTraded) filled.Set(); };
            trader.ReturnTradeResponse += (s, e) => trades.Add(e.Value);
            trader.QueryTradingAccountResponse += (s, e) => { funds = e.Value; account.Set(); };
            trader.QueryInstrumentResponse += (s, e) => listed.Set();
            try
            {
                trader.Connect(new[] { "tcp://127.0.0.1:41205" }, "9999", "u1", "p1", false);
                Assert.True(logged.Wait(5000));
                Assert.True(trader.IsLogin);
                trader.QueryInstrument();
                Assert.True(listed.Wait(5000));
                Assert.Equal("SHFE", trader.GetInstrument("rb2705").ExchangeID);

                trader.InsertOrder("rb2705", 3500, CTPDirectionType.Buy, 2, CTPOffsetFlagType.Open, "7");
                Assert.True(filled.Wait(5000));
                Assert.Equal(new[] { CTPOrderStatusType.Unknown, CTPOrderStatusType.NoTradeQueueing, CTPOrderStatusType.AllTraded }, orders.Select(o => o.OrderStatus).ToArray());
                Assert.All(orders, o => Assert.Equal("7", o.OrderRef));
                var trade = Assert.Single(trades);
                Assert.Equal(2, trade.Volume);
                Assert.Equal(3500, trade.Price);

                // the margin of 2 lots of 10 at 3500 with a ratio of 0.1 is held from the funds
                trader.QueryTradingAccount();
                Assert.True(account.Wait(5000));
                Assert.Equal(7000, funds.CurrMargin, 6);
            }
            finally
            {
                trader.Dispose();
            }
        }

        [Fact]
        public void ARequestBeforeConnectingIsAnsweredAsNotSent()
        {
            var trader = new CTPTrader();
            CTPEventArgs<CThostFtdcRspUserLoginField> answer = null;
            trader.UserLoginResponse += (s, e) => answer = e;
            Assert.Equal((int)ErrorID.NOTCONNECT, trader.UserLogin());
            Assert.Equal((int)ErrorID.NOTCONNECT, answer.ResponseInfo.ErrorID);
            Assert.False(trader.IsLogin);
        }
    }
}
