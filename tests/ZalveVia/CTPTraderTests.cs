using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;
using ZalveVia.Trading.CTP;

namespace Tests.ZalveVia
{
    public class CTPTraderTests
    {
        private static CTPResponseInfo LoginAnswer(string password, bool authenticate)
        {
            var trader = new CTPTrader();
            var answered = new ManualResetEventSlim();
            CTPResponseInfo answer = null;
            trader.UserLoginResponse += (s, e) => { answer = e.ResponseInfo; answered.Set(); };
            // a caller that logs in all the same once the authentication is refused
            trader.AuthenticateResponse += (s, e) => trader.UserLogin();
            try
            {
                trader.Connect(new[] { "tcp://127.0.0.1:41205" }, "9999", "8001", password, true, authenticate, "made-up", "", "made-up");
                Assert.True(answered.Wait(5000));
                Assert.False(trader.IsLogin);
                return answer;
            }
            finally
            {
                trader.Dispose();
            }
        }

        [Fact]
        public void TheFrontLogsInNoOneWhomNoAuthenticationPassed()
        {
            // no key passes the terminal authentication, so a login after it is refused, as is one without it
            Assert.Equal(63, LoginAnswer("p8001", true).ErrorID);
            Assert.Equal(63, LoginAnswer("p8001", false).ErrorID);
        }

        [Fact]
        public void AWrongPasswordIsRefusedAsAnInvalidLogin()
        {
            Assert.Equal(3, LoginAnswer("wrong", false).ErrorID);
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
