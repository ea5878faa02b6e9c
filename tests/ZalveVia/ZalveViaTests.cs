/*
 * Checks that GetUnicodeString decodes a zero-padded code page 936 buffer back to its text and
 * turns null into an empty string.
 */
using System;
using System.Text;
using Xunit;
using ZalveVia.Trading.CTP;

namespace Tests.ZalveVia
{
    public class PInvokeUtilityTests
    {
        [Fact]
        public void NativeTextIsDecodedFromCodePage936AndItsPaddingDropped()
        {
            // An 81-byte buffer leaves trailing zero bytes after the encoded text.
            byte[] msg = new byte[81];
            byte[] text = Encoding.GetEncoding(936).GetBytes("CTP:不合法的登录");
            Array.Copy(text, msg, text.Length);

            Assert.Equal("CTP:不合法的登录", PInvokeUtility.GetUnicodeString(msg));
            Assert.Equal("", PInvokeUtility.GetUnicodeString(null));
        }
    }
}
