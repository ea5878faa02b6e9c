/*
 * Tests FenneLio market windows against global state. A ten-level window saves its instrument to
 * layout XML and restores it. The minute chart feeds the browsing-history watchlist. The tick
 * chart raises a history request through DummyDoc. PicFunction builds the indicator menu from a
 * picDraw text file. Every test that adds to a global collection removes its entries in finally,
 * so the next test finds the same state.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using BaseLib;
using CommonClassLib;
using FenneLio;
using FenneLio.FormMarket;
using Xunit;

namespace Tests.FenneLio
{
    public class ChartTests
    {
        [Fact]
        public void ATenLevelWindowSavedInALayoutReopensOnItsInstrument()
        {
            var stock = new StockInfo { code = "CLZ4", TradeType = TradeType.Futures };
            // The instrument is registered under its code, and Assert.Same below checks that the
            // reopened window ends up with this very object.
            GlobalValues.allMarketInfoDicFutures["CLZ4"] = stock;
            try
            {
                using (var saved = new FormMarketMultiLevel())
                using (var reopened = new FormMarketMultiLevel())
                {
                    saved.CurrentStockInfo = stock;
                    var node = new XElement("Content");
                    saved.GetContentInfoToXmlList(node);
                    reopened.RestoreContentInfoFromXml(node);
                    Assert.Same(stock, reopened.CurrentStockInfo);
                    // A window saved without an instrument restores nothing.
                    saved.CurrentStockInfo = null;
                    var empty = new XElement("Content");
                    saved.GetContentInfoToXmlList(empty);
                    reopened.RestoreContentInfoFromXml(empty);
                    // Restoring XML saved without an instrument leaves the reopened window on the
                    // instrument it already had.
                    Assert.Same(stock, reopened.CurrentStockInfo);
                }
            }
            finally
            {
                StockInfo removed;
                GlobalValues.allMarketInfoDicFutures.TryRemove("CLZ4", out removed);
            }
        }

        // The contracts a chart shows go into the watchlist's 浏览历史 list that the board reads, the latest first, each once.
        [Fact]
        public void AChartsContractsGoIntoTheBrowsingHistory()
        {
            var first = new StockInfo { code = "CLZ5", jiaoyisuo = "NYMEX", TradeType = TradeType.Futures };
            var second = new StockInfo { code = "CLF6", jiaoyisuo = "NYMEX", TradeType = TradeType.Futures };
            // History left by other tests is removed first, so the exact contents can be asserted.
            GlobalValues.hangqingSelfInfoList.RemoveAll(p => p.exchangeNo == GlobalConstants.BROWSING_HISTORY);
            try
            {
                using (var chart = new FormPicMinute())
                {
                    // Reading Handle creates the window handle before any instrument is set.
                    IntPtr handle = chart.Handle;
                    chart.stockInfo = first;
                    chart.stockInfo = second;
                    // The sequence first, second, first gives [first, second]: the repeated
                    // contract moves to the front instead of appearing twice.
                    chart.stockInfo = first;
                    var history = GlobalValues.hangqingSelfInfoList.Single(p => p.exchangeNo == GlobalConstants.BROWSING_HISTORY).StockDataCollection;
                    Assert.Equal(new[] { first, second }, history);
                }
            }
            finally
            {
                GlobalValues.hangqingSelfInfoList.RemoveAll(p => p.exchangeNo == GlobalConstants.BROWSING_HISTORY);
            }
        }

        // 闪电图: the tick chart, its canvas a WPF control (under Mono built through stubs/Mono), asks the history
        // server for the ticks of the contract it is given.
        [Fact]
        public void TheTickChartAsksForTheTicksOfTheContractItIsGiven()
        {
            var stock = new StockInfo { code = "ES2712", commodityNo = "ES", jiaoyisuo = "CME", MarketType = GlobalConstants.MarketType_FuturesOut, TradeType = TradeType.Futures };
            ZDMessage asked = null;
            // Only events with info type 2008 are captured; any other raised event is ignored.
            InfoEvent.InfoEventHander listen = (s, e) => { if (e.EventArg.InfoType == 2008) asked = (ZDMessage)e.EventArg.Info; };
            DummyDoc.EventHandler += listen;
            try
            {
                using (var chart = new FormPicTicks())
                {
                    chart.Show();
                    chart.SendInfoToFrom(new InfoData { InfoType = 2005, Info = stock });
                }
                // The request detail is the exchange, the code and a trailing T, separated by
                // commas. If no event was raised, asked stays null, and ?. turns that into a
                // failed comparison instead of a NullReferenceException.
                Assert.Equal("CME,ES2712,T", asked?.msgDetail);
            }
            finally
            {
                DummyDoc.EventHandler -= listen;
            }
        }

        [Fact]
        public void TheIndicatorMenuIsBuiltFromPicDrawOnceUnderItsGroups()
        {
            string file = Path.Combine(Path.GetTempPath(), "picDraw" + Guid.NewGuid().ToString("N") + ".txt");
            // Three blocks are written in GB2312; the VOL block has no ParBegin line.
            File.WriteAllText(file, "FileBegin\nName:=MACD;\nDrawName:=MACD;\nDes:=平滑异同;\nUpName:=趋势指标;\nParBegin\n"
                + "FileBegin\nName:=KDJ;\nDrawName:=KDJ;\nUpName:=趋势指标;\nParBegin\n"
                + "FileBegin\nName:=VOL;\nDrawName:=VOL;\nUpName:=成交量;\n", Encoding.GetEncoding("GB2312"));
            try
            {
                var menu = new MenuStrip();
                var root = new ToolStripMenuItem("选择指标");
                menu.Items.Add(root);
                PicFunction.AddMenuFromFile(menu, file, "选择指标");
                // The menu is built a second time to show that a repeated load adds no duplicates.
                PicFunction.AddMenuFromFile(menu, file, "选择指标");
                // The block without ParBegin adds nothing; loading again adds nothing new.
                var group = Assert.Single(root.DropDownItems.Cast<ToolStripMenuItem>());
                Assert.Equal("趋势指标", group.Text);
                // Each item's Name is the indicator name. Its Text is that name, followed by two
                // spaces and the Des text when a Des line exists, so KDJ shows its name alone.
                Assert.Equal(new[] { "MACD:MACD  平滑异同", "KDJ:KDJ" }, group.DropDownItems.Cast<ToolStripMenuItem>().Select(i => i.Name + ":" + i.Text));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
