/*
 * Checks that calling UserLogin on an unconnected CTPTrader both returns NOTCONNECT and raises
 * UserLoginResponse with that same code, leaving IsLogin false.
 */
using Xunit;
using ZalveVia.Trading.CTP;

namespace Tests.ZalveVia
{
    public class CTPTraderTests
    {
        [Fact]
        public void ARequestBeforeConnectingIsAnsweredAsNotSent()
        {
            var trader = new CTPTrader();
            CTPEventArgs<CThostFtdcRspUserLoginField> answer = null;
            trader.UserLoginResponse += (s, e) => answer = e;
            Assert.Equal((int)ErrorID.NOTCONNECT, trader.UserLogin());
            // The handler must already have run here, or answer would still be null.
            Assert.Equal((int)ErrorID.NOTCONNECT, answer.ResponseInfo.ErrorID);
            Assert.False(trader.IsLogin);
        }
    }
}
