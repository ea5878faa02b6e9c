/*
 * Checks that TelnoRioNewRequestInfoV3 holds back a packet split across receives: the first five
 * bytes of two SendInfo frames yield nothing, and the remainder yields both whole strings.
 */
using System;
using System.Linq;
using System.Text;
using FilterCommom;
using Xunit;

namespace Tests.FilterCommomTests
{
    public class RequestInfoTests
    {
        [Fact]
        public void PacketsSplitAcrossReceivesComeOutWhole()
        {
            var filter = new TelnoRioNewRequestInfoV3(4, 64);
            byte[] stream = filter.SendInfo("abc").Concat(filter.SendInfo("行情")).ToArray();

            Assert.Empty(filter.FilterRequestInfo(stream.Take(5).ToArray(), 5));
            var packets = filter.FilterRequestInfo(stream.Skip(5).ToArray(), stream.Length - 5);

            Assert.Equal(new[] { "abc", "行情" }, packets.Select(p => Encoding.UTF8.GetString((byte[])p.obj)));
            Assert.All(packets, p => Assert.Equal((int)HPSocketCS.InfoType.正常信息, p.InfoType));
        }
    }
}
