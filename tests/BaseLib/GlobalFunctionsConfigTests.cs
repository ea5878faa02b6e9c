/*
 * Tests GlobalFunctions' configuration helpers: INI files written and read back by section, listed
 * files stored encrypted line by line, an operation log written from many threads while it turns
 * over, and price rescaling and formatting. Each test works in its own temporary folder. The tests
 * change static GlobalValues settings, so every changed value is saved first and put back in a
 * finally block or in Dispose, where the folder is also deleted.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using BaseLib;
using Xunit;
using Reader = FileDecryptReader.GlobalFunctions;

namespace Tests.BaseLib
{
    public class GlobalFunctionsConfigTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder; the "N"
        /// format gives 32 hex digits with no hyphens.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "blcfg" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Read before any test replaces the list, so Dispose can restore it for the tests that
        /// follow.
        /// </summary>
        private readonly string[] encryptedFiles = GlobalValues.encryptNecessaryFileLst;

        public void Dispose()
        {
            GlobalValues.encryptNecessaryFileLst = encryptedFiles;
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void SavedIniIsReadBackBySection()
        {
            string file = Path.Combine(folder, "FrontServer.ini");
            // A key before any section header, a repeated IP key, a value that contains '=' and a
            // line with no '=' at all, read back by the asserts below.
            GlobalFunctions.saveFileContent_UTF8(file, new List<string> { "ip=127.0.0.2", "[shipan_server1]", "IP=127.0.0.1:9000", "NAME=a=b", "IP=127.0.0.1:9001", "no value line" });

            var ini = GlobalFunctions.getIniFileContent(file);

            // Of the two IP lines in the section, the later one (9001) is the value returned.
            Assert.Equal("127.0.0.1:9001", GlobalFunctions.getIniValueFromDic("shipan_server1", "IP", ini));
            // The line is split at its first '=', so "NAME=a=b" gives the value "a=b".
            Assert.Equal("a=b", GlobalFunctions.getIniValueFromDic("shipan_server1", "NAME", ini));
            Assert.Equal("127.0.0.2", GlobalFunctions.getIniValueFromDic("undefined section", "ip", ini));
            // A key absent from its section reads as an empty string, and a missing file reads as
            // an empty dictionary.
            Assert.Equal("", GlobalFunctions.getIniValueFromDic("shipan_server1", "Port", ini));
            Assert.Empty(GlobalFunctions.getIniFileContent(Path.Combine(folder, "missing.ini")));
        }

        [Fact]
        public void ListedConfigFileIsStoredEncryptedLineByLineAndReadDecrypted()
        {
            string file = Path.Combine(folder, "LoginedUser.ini");
            // Putting this file in the list switches on encryption for the save below.
            GlobalValues.encryptNecessaryFileLst = new[] { file };
            GlobalFunctions.saveFileContent_UTF8(file, new List<string> { "[Login]", "DefaultUser=张三" });

            string[] raw = File.ReadAllLines(file);
            // Each line is encrypted separately: the raw second line equals the encryption of
            // "DefaultUser=张三" alone.
            Assert.Equal(Reader.EncryptDES("DefaultUser=张三"), raw[1]);
            Assert.Equal("[Login]", Reader.DecryptDES(raw[0]));
            // Reading through getIniFileContent decrypts again, the Chinese value included.
            Assert.Equal("张三", GlobalFunctions.getIniValueFromDic("Login", "DefaultUser", GlobalFunctions.getIniFileContent(file)));
        }

        [Fact]
        public void OperationLogTurnsOverWhileThreadsLogAtOnce()
        {
            // Without a size in SystemSet.ini the log turns over on every line, while the login's
            // threads (window, load-balance replies, server connections) log at the same time.
            int size = GlobalValues.OptionLogSize, level = GlobalValues.Loglevel;
            GlobalValues.OptionLogSize = 0;
            GlobalValues.Loglevel = 11;
            GlobalValues.operationLog = new CommonClassLib.WriteLog(folder + "\\log\\operationLog.txt", 11);
            try
            {
                // 200 lines are logged at once from pool threads, each one able to trigger a
                // turnover.
                System.Threading.Tasks.Parallel.For(0, 200, i => GlobalFunctions.logOperation("line " + i));
            }
            finally
            {
                GlobalValues.operationLog.close();
                GlobalValues.operationLog = null;
                GlobalValues.OptionLogSize = size;
                GlobalValues.Loglevel = level;
            }
            // each line is in one of the log files, none lost at a turnover
            string logged = string.Concat(Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(File.ReadAllText));
            // The line must appear whole, with its newline, so a line cut or dropped at a turnover
            // fails the test.
            Assert.All(Enumerable.Range(0, 200), i => Assert.Contains("line " + i + Environment.NewLine, logged));
        }

        [Fact]
        public void DecryptDesLeavesTextThatIsNotCipherUnchanged()
        {
            Assert.Equal("IP=127.0.0.1", GlobalFunctions.DecryptDES("IP=127.0.0.1"));
        }

        // Only overseas futures prices carry a fraction base (unit 32, 2 places: 101.16 is 101.5); a stock's is as shown.
        [Fact]
        public void ADoublePriceIsRescaledForOverseasFuturesAlone()
        {
            var stock = new StockInfo { MarketType = GlobalConstants.MarketType_StockHK, unit = 5, dotLength = 3 };
            Assert.Equal(10.5, GlobalFunctions.getRealPrice(stock, 10.5));
            stock = new StockInfo { MarketType = GlobalConstants.MarketType_FuturesOut, unit = 32, dotLength = 2 };
            // With unit 32 the fraction .16 stands for 16/32, so 101.16 becomes 101.5; the
            // precision of 9 places allows for floating-point error.
            Assert.Equal(101.5, GlobalFunctions.getRealPrice(stock, 101.16), 9);
        }

        // A ticket's price box, left, is rescaled to the quote's magnitude: a spread's negative price stays negative
        // against a positive quote.
        [Fact]
        public void ALeftPriceKeepsItsMinusAgainstAPositiveQuote()
        {
            var spread = new StockInfo { productType = "S", currPrice = "0.80", dotLength = 2 };
            // With dotLength 2 and a positive current price of 0.80, the negative input keeps its
            // sign and its two places.
            Assert.Equal("-0.50", GlobalFunctions.GetTextFomatting(spread, "-0.50"));
        }
    }
}
