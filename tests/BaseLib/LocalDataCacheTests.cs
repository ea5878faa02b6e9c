/*
 * Checks that the exchange list and the Hong Kong tick table come back intact after being saved to
 * ini files and loaded again, and that loading the tick table twice does not double it. The
 * constructor points both global file paths at a fresh temp folder and empties both global lists.
 * Dispose puts the original paths back, empties the lists again and deletes the folder. This keeps
 * every test away from the real cache files and from lists left behind by other tests.
 */
using System;
using System.IO;
using System.Linq;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using Xunit;

namespace Tests.BaseLib
{
    public class LocalDataCacheTests : IDisposable
    {
        /// <summary>
        /// The name gets a new GUID for each test-class instance, and xUnit creates one instance
        /// per test, so two tests never write the same files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "blcache" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The original global path is read here, before the constructor overwrites it, so that
        /// Dispose can restore it.
        /// </summary>
        private readonly string exchangeFile = GlobalValues.LocalStockExchangeFile;
        private readonly string uptickFile = GlobalValues.LocalStockUptickFile;

        public LocalDataCacheTests()
        {
            GlobalValues.LocalStockExchangeFile = Path.Combine(folder, "LocalStockExchangeDataList.ini");
            GlobalValues.LocalStockUptickFile = Path.Combine(folder, "LocalStockUptickDataList.ini");
            GlobalValues.ExchangeStockList.Clear();
            GlobalValues.UpperTickListStockHK.Clear();
        }

        public void Dispose()
        {
            GlobalValues.LocalStockExchangeFile = exchangeFile;
            GlobalValues.LocalStockUptickFile = uptickFile;
            GlobalValues.ExchangeStockList.Clear();
            GlobalValues.UpperTickListStockHK.Clear();
            // The check is there because a test can end before anything has written into the
            // folder.
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void StockExchangesAndTicksSavedAtCloseAreLoadedAtNextStartOnce()
        {
            Exchange hkex = new Exchange { FExchangeNo = "HKEX", FName = "港交所", FNameEN = "HKEX", FSettleType = "2" };
            GlobalValues.ExchangeStockList.Add(new JiaoYiSuoInfo { code = "HKEX", name = "港交所", exchange = hkex });
            // This entry has a code but no exchange object; Assert.Single below shows that it is
            // not among the records loaded back.
            GlobalValues.ExchangeStockList.Add(new JiaoYiSuoInfo { code = "NONE" });
            GlobalValues.UpperTickListStockHK.Add(new UpperTick { FUpperTickCode = "A", FPriceFrom = "0.01", FUpperTick = "0.001" });
            GlobalValues.UpperTickListStockHK.Add(new UpperTick { FUpperTickCode = "A", FPriceFrom = "0.25", FUpperTick = "0.005" });

            BusinessFunction.saveStockExchangeDataListToLocalFile();
            BusinessFunction.saveStockUptickDataListToLocalFile();
            GlobalValues.ExchangeStockList.Clear();
            GlobalValues.UpperTickListStockHK.Clear();
            BusinessFunction.loadLocalStockExchangeDataList();
            BusinessFunction.loadLocalStockUptickDataList();
            // The tick table is loaded a second time on purpose: the final assertion expects two
            // entries, not four.
            BusinessFunction.loadLocalStockUptickDataList();

            JiaoYiSuoInfo loaded = Assert.Single(GlobalValues.ExchangeStockList);
            Assert.Equal("HKEX", loaded.code);
            // The loaded record carries the settle type "2" from the saved exchange.
            Assert.Equal("2", loaded.FSettleType);
            // The expected name is computed from the exchange object, not taken from the stored
            // name field.
            Assert.Equal(GlobalFunctions.getExchangeNameByExchange(hkex), loaded.name);
            Assert.Equal(new[] { "0.01:0.001", "0.25:0.005" }, GlobalValues.UpperTickListStockHK.Select(t => t.FPriceFrom + ":" + t.FUpperTick));
        }
    }
}
