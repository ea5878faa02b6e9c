using System;
using System.Text;
using Xunit;
using ZalveVia.Trading.CTP;

namespace Tests.ZalveVia
{
    public class ResponseInfoTests
    {
        [Fact]
        public void NativeErrorTextIsDecodedFromCodePage936AndItsPaddingDropped()
        {
            byte[] msg = new byte[81];
            byte[] text = Encoding.GetEncoding(936).GetBytes("CTP:不合法的登录");
            Array.Copy(text, msg, text.Length);
            CThostFtdcRspInfoField field = new CThostFtdcRspInfoField { ErrorID = 3, ErrorMsg = msg };

            CTPResponseInfo info = new CTPResponseInfo(field);
            Assert.Equal(3, info.ErrorID);
            Assert.Equal("CTP:不合法的登录", info.Message);
            Assert.Equal("", PInvokeUtility.GetUnicodeString(null));
        }
    }
}
