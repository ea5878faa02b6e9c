/*
 * Tests for the FenneLio screens and the news client. The news test runs a loopback TCP server
 * that reads one request line and writes one XML reply per step, and the client's event handlers
 * chain login, then a news query, then an IPO query. The list, board and manager tests reach
 * private fields and menu handlers through reflection. They change static GlobalValues state
 * (config path, cached tabs, flags), use a fresh temp folder and unique list names, and restore
 * everything in finally. A WinForms timer dismisses the confirmation boxes that the handlers open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using BaseLib;
using BaseLib.TelnoRio.Forms;
using CommonClassLib;
using FenneLio;
using NewsLib;
using Xunit;

namespace Tests.FenneLio
{
    public class NewsClientTests
    {
        [Fact]
        public void LoginThenQueryHandsTheFeedsItemsToTheirEvents()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint so
            // the client can dial it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var requests = new List<string>();
            // The server serves a single connection in a fixed order: request, reply, request,
            // reply. Each reply is one newline-ended XML document, so the client's next query has
            // to come from the handler of the previous reply. The last ReadLine holds the
            // connection until the client sends again or closes.
            var server = new Thread(() =>
            {
                using (var c = listener.AcceptTcpClient())
                {
                    var r = new StreamReader(c.GetStream());
                    // AutoFlush pushes each reply out as soon as it is written; without it the
                    // client would wait on buffered bytes.
                    var w = new StreamWriter(c.GetStream()) { AutoFlush = true };
                    requests.Add(r.ReadLine());
                    w.Write("<LoginResult><Result>true</Result><Msg>ok</Msg></LoginResult>\n");
                    requests.Add(r.ReadLine());
                    // The second News element carries only an ID, so the asserts at the end can
                    // check what an item with missing elements gets.
                    w.Write("<NewsList><News><ID>n1</ID><Time>2026-03-05 14:30</Time><Category>RUM</Category><Title>t</Title><RelatedStocks>00700,00005</RelatedStocks></News><News><ID>n2</ID></News></NewsList>\n");
                    requests.Add(r.ReadLine());
                    w.Write("<IPOList><IPO><StockID>9</StockID><Symbol>09999</Symbol><StockName>x</StockName><ListingDate>2026-04-01</ListingDate><LotSize>500</LotSize><IssuePrice>10.5</IssuePrice></IPO></IPOList>\n");
                    r.ReadLine();
                }
            });
            server.Start();

            var client = new NewsClient("127.0.0.1", port, false);
            var login = new ManualResetEvent(false);
            var news = new List<HKStockNews>();
            var ipos = new List<IPONews>();
            var done = new ManualResetEvent(false);
            // Each step is started by the event of the step before it: connected leads to login, a
            // good login leads to the RUM query with two cursors, and the news reply leads to the
            // IPO query, whose reply sets done.
            client.OnConnected += (s, e) => client.Login("u<1>", "p");
            client.OnLoginResultArrived += (ok, msg) => { if (ok) client.QueryHKStock("RUM", 10, new[] { "n0", "2026-03-01" }); };
            client.OnStockNewsArrived += l => { news.AddRange(l); client.QueryHKStock("IPO", 100); };
            client.OnIPONewsArrived += l => { ipos.AddRange(l); done.Set(); };
            client.Connect();

            // The ten-second bound makes a stalled exchange fail the test instead of hanging it.
            Assert.True(done.WaitOne(10000));
            // The client is closed before the listener stops, which also ends the server thread's
            // final ReadLine.
            client.Close();
            listener.Stop();
            // The user name u<1> is sent XML-escaped as u&lt;1&gt;, so values are encoded into the
            // request element text.
            Assert.Equal("<Login><User>u&lt;1&gt;</User><Password>p</Password></Login>", requests[0]);
            // Each cursor becomes its own Cursor element, in the order given; the IPO query passes
            // none and has no Cursor element.
            Assert.Equal("<Query><Category>RUM</Category><Count>10</Count><Cursor>n0</Cursor><Cursor>2026-03-01</Cursor></Query>", requests[1]);
            Assert.Equal("<Query><Category>IPO</Category><Count>100</Count></Query>", requests[2]);
            Assert.Equal(2, news.Count);
            Assert.Equal(new[] { "00700", "00005" }, news[0].RelatedStocks);
            // "2026-03-05 14:30" parses to that day at 14:30 with zero seconds.
            Assert.Equal(new DateTime(2026, 3, 5, 14, 30, 0), news[0].Time);
            // The item with only an ID gets an empty category and an empty related-stock array,
            // not nulls.
            Assert.Equal("", news[1].Category);
            Assert.Empty(news[1].RelatedStocks);
            Assert.Equal(500, ipos[0].LotSize);
            // IssuePriceStr keeps the price as the text that was sent, "10.5".
            Assert.Equal("10.5", ipos[0].IssuePriceStr);
        }

        // The HK stock list files an arriving item under its category with the stocks it relates to.
        [Fact]
        public void TheHKStockListKeepsAnArrivingItemsRelatedStocks()
        {
            // A fresh Guid as the ID lets Single find exactly this item, even if the static list
            // already holds items from other tests.
            var item = new HKStockNews("<News><ID>" + Guid.NewGuid() + "</ID><Category>RUM</Category><RelatedStocks>00700,00005</RelatedStocks></News>");
            // as the main window's logic makes it at its start
            GlobalValues.NewsRUMInfoList = GlobalValues.NewsRUMInfoList ?? new System.ComponentModel.BindingList<global::BaseLib.Bean.NewsInfo>();
            using (var form = new FormStockHKList())
                typeof(FormStockHKList).GetMethod("client_OnStockNewsArrived", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new List<HKStockNews> { item } });
            Assert.Equal("00700,00005", GlobalValues.NewsRUMInfoList.Single(n => n.newsID == item.ID).related_Stocks);
        }
    }

    public class LockTests
    {
        [Fact]
        public void ContentIsLockedExactlyWhileTheScreenUnlinksIt()
        {
            // IsLocked is read from GroupId: -1 means locked. Unlocking a locked content sets
            // GroupId to 0, unlocking an unlocked one leaves its group (3 stays 3), and locking
            // sets -1.
            var content = new FormLayoutContentBase();
            Assert.False(content.IsLocked);
            content.GroupId = 3;
            Assert.False(content.IsLocked);
            content.GroupId = -1;
            Assert.True(content.IsLocked);
            content.IsLocked = false;
            Assert.Equal(0, content.GroupId);
            content.GroupId = 3;
            content.IsLocked = false;
            Assert.Equal(3, content.GroupId);
            content.IsLocked = true;
            Assert.Equal(-1, content.GroupId);
        }
    }

    public class QuoteListTests
    {
        [Fact]
        public void WatchlistRequestsTheQuotesOfItsShownRowsByMarket()
        {
            // oldBeginRow 1 and oldEndRow 2 mark the shown rows. The asserts show the range is
            // zero-based and inclusive, so only 00700 and CL2601 are requested; HSI1 at row 0 and
            // 00005 at row 3 are left out. The unique exchangeNo keeps this tab apart from any
            // others in the static list.
            var tab = new DataGridInfo { exchangeNo = "t" + Guid.NewGuid().ToString("N"), oldBeginRow = 1, oldEndRow = 2 };
            tab.StockDataCollection = new BindingCollection<StockInfo>();
            tab.StockDataCollection.Add(new StockInfo { code = "HSI1", jiaoyisuo = "HKEX", MarketType = GlobalConstants.MarketType_FuturesOut });
            tab.StockDataCollection.Add(new StockInfo { code = "00700", jiaoyisuo = "HKEX", MarketType = GlobalConstants.MarketType_StockHK });
            tab.StockDataCollection.Add(new StockInfo { code = "CL2601", jiaoyisuo = "NYMEX", MarketType = GlobalConstants.MarketType_FuturesOut });
            tab.StockDataCollection.Add(new StockInfo { code = "00005", jiaoyisuo = "HKEX", MarketType = GlobalConstants.MarketType_StockHK });
            // The form finds its rows by looking up its private exchangeNo, set at 193, in this
            // static list.
            GlobalValues.hangqingSelfInfoList.Add(tab);
            var list = new FormMarketSelfList();
            typeof(FormMarketSelfList).GetField("exchangeNo", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(list, tab.exchangeNo);
            var sent = new List<int>();
            list.InfoHandler += (s, e) => sent.Add(e.EventArg.InfoType);
            // The loading flag and the selected stock are static; they are saved, set for the
            // call, and restored in finally so other tests see the values they had.
            bool loading = GlobalValues.IsLoadingDataFlag;
            StockInfo selected = GlobalValues.currSelectedStockInfo;
            GlobalValues.IsLoadingDataFlag = false;
            GlobalValues.currSelectedStockInfo = null;
            try
            {
                list.sendMarketDataRequestMessageReal();
            }
            finally
            {
                GlobalValues.IsLoadingDataFlag = loading;
                GlobalValues.currSelectedStockInfo = selected;
            }

            // A single message is raised, of that info type, for both markets together.
            Assert.Equal(new[] { 2026 }, sent);
            // Rows are split by market type: the HK stock goes to the stock request list, the
            // futures contract to the futures list.
            Assert.Equal(new[] { "00700" }, GlobalValues.currRequestedMarketStockList.ConvertAll(p => p.code));
            Assert.Equal(new[] { "CL2601" }, GlobalValues.currRequestedMarketFuturesList.ConvertAll(p => p.code));
            // The futures request string is "exchange,code", here NYMEX,CL2601.
            Assert.Equal("NYMEX,CL2601", GlobalValues.currMarketFuturesRequestStr);
        }
    }

    public class CustomListTests
    {
        /// <summary>
        /// A bare layout whose overrides do nothing, so its handler can create content forms
        /// without a real screen.
        /// </summary>
        private class Layout : FormLayoutBase
        {
            public override void SynchroSmartSearchStockInfo() { }
            public override void ReceiveKey(object sender, System.Windows.Forms.KeyEventArgs e) { }
        }

        // 新建画面 → 行情列表: the new screen's list takes the watchlist tabs, the browsing history last, as the
        // board's watchlist does; a new user has only that one, whose rows the list shows.
        [Fact]
        public void ANewScreensQuoteListOpensOnTheWatchlistTabsAndShowsTheirRows()
        {
            // An existing browsing-history tab is reused and one is added only when missing; added
            // records whether finally must remove it again.
            DataGridInfo history = GlobalValues.hangqingSelfInfoList.Find(p => p.exchangeNo == "BrowsingHistory");
            bool added = history == null;
            if (added)
            {
                history = new DataGridInfo { exchangeNo = "BrowsingHistory", StockDataCollection = new BindingCollection<StockInfo>() };
                GlobalValues.hangqingSelfInfoList.Add(history);
            }
            var viewed = new StockInfo { code = "CL2712", jiaoyisuo = "NYMEX", MarketType = GlobalConstants.MarketType_FuturesOut };
            // The viewed contract is appended as the newest history row and is removed in finally,
            // so the shared tab is left as it was found.
            history.StockDataCollection.Add(viewed);
            try
            {
                using (var layout = new Layout())
                {
                    var list = layout.handler.CreateInstance<global::FenneLio.FormMarket.FormMarketListCustom>();
                    list.Show();
                    // DoEvents lets the shown form handle its pending messages, so the grid is
                    // bound before the asserts read it.
                    System.Windows.Forms.Application.DoEvents();
                    Assert.Equal("BrowsingHistory", list.Exchange);
                    // gc_main is a private field declared on the list's base class, so the field
                    // is looked up on that type.
                    var grid = (System.Windows.Forms.DataGridView)typeof(global::FenneLio.FormMarket.FormMarketListBase).GetField("gc_main", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
                    Assert.Contains(viewed, grid.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Select(r => r.DataBoundItem));
                }
            }
            finally
            {
                history.StockDataCollection.Remove(viewed);
                if (added)
                {
                    GlobalValues.hangqingSelfInfoList.Remove(history);
                }
            }
        }

        // 删除所选 on a watchlist row rewrites the list's saved file without that row; a saved row whose code
        // holds the deleted code (CL in CLZ6) stays.
        [Fact]
        public void DeletingAWatchlistRowKeepsTheSavedRowsOfOtherCodes()
        {
            // Each test gets its own temp folder, and SelfConfigPath is pointed at it so saved
            // list files land there.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string configPath = GlobalValues.SelfConfigPath;
            GlobalValues.SelfConfigPath = dir;
            string exchange = "t" + Guid.NewGuid().ToString("N");
            var deleted = new StockInfo { code = "CL", jiaoyisuo = "NYMEX", MarketType = GlobalConstants.MarketType_FuturesOut };
            var tab = new DataGridInfo { exchangeNo = exchange, StockDataCollection = new BindingCollection<StockInfo>() };
            tab.StockDataCollection.Add(deleted);
            try
            {
                // Saved rows have the form exchange@code@name@number. CLZ6 contains the deleted
                // code CL, so the delete has to match whole codes.
                GlobalFunctions.SaveAddSelfDefineDetail(new List<string> { "NYMEX@CLZ6@原油@4", "NYMEX@CL@原油连续@4" }, exchange);
                using (var list = new global::FenneLio.FormMarket.FormMarketListCustom())
                {
                    var listType = typeof(global::FenneLio.FormMarket.FormMarketListBase);
                    // The list's private exchange, its tab (obj) and its selected row
                    // (currentStockInfo) are set as the screen would set them before the menu is
                    // used.
                    listType.GetField("exchange", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(list, exchange);
                    listType.GetField("obj", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(list, tab);
                    typeof(FormLayoutContentBase).GetField("currentStockInfo", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(list, deleted);
                    typeof(global::FenneLio.FormMarket.FormMarketListCustom).GetMethod("toolStripMenuItem_Delete_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(list, new object[] { null, EventArgs.Empty });
                }
                // The list file is the folder plus the prefix, the exchange and .cfg. Its first
                // line is a header, skipped at 287 together with blank lines.
                string[] lines = GlobalFunctions.getFileContent(dir + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchange + ".cfg");
                Assert.Equal(new[] { "NYMEX@CLZ6@原油@4" }, lines.Skip(1).Where(l => l.Length > 0));
                Assert.Empty(tab.StockDataCollection);
            }
            finally
            {
                GlobalValues.SelfConfigPath = configPath;
                Directory.Delete(dir, true);
            }
        }

        // 删除全部 on the board's watchlist grid, confirmed: the saved file and the tab's bound rows are both emptied.
        [Fact]
        public void DeletingAllOfABoardsWatchlistEmptiesItsRows()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string configPath = GlobalValues.SelfConfigPath;
            GlobalValues.SelfConfigPath = dir;
            string exchange = "t" + Guid.NewGuid().ToString("N");
            var rows = new BindingCollection<StockInfo>();
            rows.Add(new StockInfo { code = "CLZ6", jiaoyisuo = "NYMEX", MarketType = GlobalConstants.MarketType_FuturesOut });
            // The handler asks for confirmation in a modal box. The timer's ticks still run while
            // that box is modal, and they answer any open MessageBoxForm with OK so the call can
            // return.
            var ok = new System.Windows.Forms.Timer { Interval = 100 };
            ok.Tick += (s, e) => System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()
                .ForEach(f => f.DialogResult = System.Windows.Forms.DialogResult.OK);
            try
            {
                GlobalFunctions.SaveAddSelfDefineDetail(new List<string> { "NYMEX@CLZ6@原油@4" }, exchange);
                using (var layout = new Layout())
                {
                    var board = layout.handler.CreateInstance<FormAllMarket>();
                    board.Show();
                    // selExchangeDic, keyed by the board's market type, points the board at the
                    // test's list.
                    board.selExchangeDic[board.MarketType] = exchange;
                    ((System.Windows.Forms.DataGridView)typeof(FormAllMarket).GetField("dgvSM", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(board)).DataSource = rows;
                    ok.Start();
                    typeof(FormAllMarket).GetMethod("toolStripMenuItem_DeleteAll_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(board, new object[] { null, EventArgs.Empty });
                }
                // After a confirmed delete-all, only the header (or nothing) is left in the file.
                Assert.Empty(GlobalFunctions.getFileContent(dir + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchange + ".cfg").Skip(1).Where(l => l.Length > 0));
                Assert.Empty(rows);
            }
            finally
            {
                ok.Dispose();
                GlobalValues.SelfConfigPath = configPath;
                Directory.Delete(dir, true);
            }
        }

        // 相关期权 on the board's futures grid with no row: the board asks for a row instead of failing.
        [Fact]
        public void ARelatedMenuOnAnEmptyBoardGridAsksForARow()
        {
            var ok = new System.Windows.Forms.Timer { Interval = 100 };
            ok.Tick += (s, e) => System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()
                .ForEach(f => f.DialogResult = System.Windows.Forms.DialogResult.OK);
            try
            {
                using (var layout = new Layout())
                {
                    var board = layout.handler.CreateInstance<FormAllMarket>();
                    board.Show();
                    ((System.Windows.Forms.DataGridView)typeof(FormAllMarket).GetField("dgvFutures", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(board)).DataSource = new BindingCollection<StockInfo>();
                    ok.Start();
                    // With an empty grid there is no row to read. The test passes if the handler
                    // returns without throwing once its prompt is dismissed.
                    typeof(FormAllMarket).GetMethod("toolStripMenuItem_RelatedOptions_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(board, new object[] { null, EventArgs.Empty });
                    // 相关牛熊 on the stock grid with no row, likewise
                    ((System.Windows.Forms.DataGridView)typeof(FormAllMarket).GetField("dataGrid_HangQing", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(board)).DataSource = new BindingCollection<StockInfo>();
                    // The same check runs on the stock grid's related menu.
                    typeof(FormAllMarket).GetMethod("toolStripMenuItem_RelatedWlnx_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(board, new object[] { null, EventArgs.Empty });
                }
            }
            finally
            {
                ok.Dispose();
            }
        }

        // 清空 in the watchlist manager with one list, not the open one: its file and its cached rows go with it.
        [Fact]
        public void ClearingTheManagersOnlyListDeletesItsFileAndRows()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Three statics are saved in one declaration and restored in finally.
            string configPath = GlobalValues.SelfConfigPath, tabFile = GlobalValues.ListSelfDefineTab, open = GlobalValues.currSelectedTabName;
            GlobalValues.SelfConfigPath = dir;
            GlobalValues.ListSelfDefineTab = Path.Combine(dir, "tabs.cfg");
            // BrowsingHistory is made the open tab, so the list being cleared is not the open one.
            GlobalValues.currSelectedTabName = "BrowsingHistory";
            // the style the login loads, which the manager's list takes (no blank row to add one)
            DrabetorGeInfo style = GlobalValues.DrabetorGe;
            GlobalValues.DrabetorGe = new DrabetorGeInfo();
            string exchange = "t" + Guid.NewGuid().ToString("N");
            var tab = new DataGridInfo { exchangeNo = exchange, StockDataCollection = new BindingCollection<StockInfo>() };
            // The tab is also removed in finally, so it does not stay cached if an assert fails
            // first.
            GlobalValues.hangqingSelfInfoList.Add(tab);
            var ok = new System.Windows.Forms.Timer { Interval = 100 };
            ok.Tick += (s, e) => System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()
                .ForEach(f => f.DialogResult = System.Windows.Forms.DialogResult.OK);
            try
            {
                File.WriteAllLines(GlobalValues.ListSelfDefineTab, new[] { exchange });
                GlobalFunctions.SaveAddSelfDefineDetail(new List<string> { "NYMEX@CLZ6@原油@4" }, exchange);
                using (var manager = new FormSelfDefineManage())
                {
                    manager.Show();
                    ok.Start();
                    typeof(FormSelfDefineManage).GetMethod("button_DeleteAll_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager, new object[] { null, EventArgs.Empty });
                }
                // Clearing removes the list's file itself, not just its rows.
                Assert.False(File.Exists(dir + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchange + ".cfg"));
                Assert.DoesNotContain(tab, GlobalValues.hangqingSelfInfoList);
            }
            finally
            {
                ok.Dispose();
                // Remove just returns false when the clear has already taken the tab out.
                GlobalValues.hangqingSelfInfoList.Remove(tab);
                GlobalValues.SelfConfigPath = configPath;
                GlobalValues.ListSelfDefineTab = tabFile;
                GlobalValues.currSelectedTabName = open;
                GlobalValues.DrabetorGe = style;
                Directory.Delete(dir, true);
            }
        }
    }
}
