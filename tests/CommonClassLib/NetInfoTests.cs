/*
 * Tests the text serialization of NetInfo and OrderInfo and the ini helpers in CommonFunction. The
 * first test checks that compress "2" hides the payload text in the line and that the line still
 * parses back into records. The second checks that an order survives a write, read and write
 * again. The last two check that ini text reads the same from GB2312 and from UTF-8, and that
 * values written by section and key are matched without regard to case.
 */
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
            // With compress "2", MyToString encodes infoT, so the server address text does not
            // appear in the line, as the next assertion checks.
            var sent = new NetInfo { code = CommandCode.GetServerInfoList, errorCode = ErrorCode.SUCCESS, compress = "2", infoT = CommonClassLib.CommonFunction.ObjectListToString(servers) };
            string line = sent.MyToString();
            Assert.DoesNotContain("127.0.0.1", line);

            var read = new NetInfo();
            read.MyReadString(line);
            // The field layout from MyPropToString tells ObjectListFromString how to split the
            // decoded text back into ServerResponseInfo records.
            List<ServerResponseInfo> list = CommonClassLib.CommonFunction.ObjectListFromString<ServerResponseInfo>(ServerResponseInfo.MyPropToString(), read.infoT);
            Assert.Equal(CommandCode.GetServerInfoList, read.code);
            Assert.Equal("9001", list[0].serverPort);
            // type was sent as text and comes back as the integer 1.
            Assert.Equal(1, list[0].type);
        }

        [Fact]
        public void QueuedOrderReadBackKeepsItsTrailingFields()
        {
            // The trailing fields, Tag50 through CommodityType, are filled in, so a reader that
            // stopped early would lose them and the comparison would fail.
            var order = new OrderInfo { userId = "u1", accountNo = "A01", exchangeCode = "CME", code = "CL2406", buySale = "1", orderNumber = "2", orderPrice = "80.5", addReduce = "1", OrdSourceType = "P", Tag50 = "T50", Box1 = "79", Box2 = "82", Box3 = "x", CommodityType = "F" };
            var read = new OrderInfo();
            read.MyReadString(order.MyToString());
            // The test compares the two serialized strings instead of checking each field
            // separately.
            Assert.Equal(order.MyToString(), read.MyToString());
        }

        [Fact]
        public void IniFileIsReadInItsOwnEncoding()
        {
            string dir = Path.Combine(Path.GetTempPath(), "cclib_ini" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string gb = Path.Combine(dir, "gb.ini"), utf = Path.Combine(dir, "utf.ini");
                // Both files get the same text; the UTF-8 file has no byte-order mark, so the
                // reader must tell the two encodings apart from the content.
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

        [Fact]
        public void IniValueWrittenThroughKernelCallsIsReadBack()
        {
            // Only the top folder is created here. The config subfolder is left to the writes, and
            // the final File.ReadAllLines shows that it exists afterwards.
            string dir = Path.Combine(Path.GetTempPath(), "cclib_kini" + Guid.NewGuid().ToString("N")), file = dir + "\\config\\SelfSystemSet.ini";
            Directory.CreateDirectory(dir);
            try
            {
                CommonClassLib.CommonFunction.IniWriteValue("ServerSet", "FrontServer", "127.0.0.1:9000", file);
                CommonClassLib.CommonFunction.IniWriteValue("Version", "No", "1", file);
                // The lower-case section name updates the value under the existing [ServerSet]
                // section instead of adding a new section, as the final line check shows.
                CommonClassLib.CommonFunction.IniWriteValue("serverset", "FrontServer", "127.0.0.1:9001", file);

                Assert.Equal("127.0.0.1:9001", CommonClassLib.CommonFunction.IniReadValue("SERVERSET", "frontserver", file));
                Assert.Equal("1", CommonClassLib.CommonFunction.IniReadValue("Version", "No", file));
                // A key that is missing reads back as an empty string.
                Assert.Equal("", CommonClassLib.CommonFunction.IniReadValue("Version", "Type", file));
                // The file keeps the first casing used for the section and key, and the order of
                // writing, with no blank lines.
                Assert.Equal(new[] { "[ServerSet]", "FrontServer=127.0.0.1:9001", "[Version]", "No=1" }, File.ReadAllLines(file));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
