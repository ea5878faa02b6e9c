using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CommonClassLib;
using Xunit;

namespace Tests.CommonClassLibTests
{
    public class NetInfoTests
    {
        [Fact]
        public void CompressedListReplyReadsBackIntoRecords()
        {
            var servers = new List<NetParent> { new ServerResponseInfo { serverIp = "127.0.0.1", serverPort = "9001", type = 1 } };
            var sent = new NetInfo { code = CommandCode.GetServerInfoList, errorCode = ErrorCode.SUCCESS, compress = "2", infoT = CommonClassLib.CommonFunction.ObjectListToString(servers) };
            string line = sent.MyToString();
            Assert.DoesNotContain("127.0.0.1", line);

            var read = new NetInfo();
            read.MyReadString(line);
            List<ServerResponseInfo> list = CommonClassLib.CommonFunction.ObjectListFromString<ServerResponseInfo>(ServerResponseInfo.MyPropToString(), read.infoT);
            Assert.Equal(CommandCode.GetServerInfoList, read.code);
            Assert.Equal("9001", list[0].serverPort);
            Assert.Equal(1, list[0].type);
        }

        [Fact]
        public void IniFileIsReadInItsOwnEncoding()
        {
            string dir = Path.Combine(Path.GetTempPath(), "cclib_ini" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string gb = Path.Combine(dir, "gb.ini"), utf = Path.Combine(dir, "utf.ini");
                File.WriteAllText(gb, "[server]\nNAME=主服务器\n", Encoding.GetEncoding("GB2312"));
                File.WriteAllText(utf, "[server]\nNAME=主服务器\n", new UTF8Encoding(false));

                Assert.Equal("主服务器", CommonClassLib.CommonFunction.getIniFileContentToDic(gb, false)["server"]["NAME"]);
                Assert.Equal("主服务器", CommonClassLib.CommonFunction.getIniFileContentToDic(utf, false)["server"]["NAME"]);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
