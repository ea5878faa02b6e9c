/*
 * Checks three pieces of the A-share trading path without starting the whole program: the old
 * ticket's sellable count, the new ticket's reaction to a clicked bid row, and a funds query sent
 * through StockCNWrapper to a broker run in-process. The first two swap shared GlobalValues
 * members, build a ticket and reach its private members by reflection, then put the globals back
 * in finally blocks, since other tests in the same domain read them. The third logs in over the
 * wrapper first, then lets a FrontServerObj with no address of its own ask for the funds and waits
 * for the reply to fill the A-share funds list.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using IxviVel;
using Server;
using StockCNLib;
using Xunit;

namespace Tests.IxviVel
{
    public class StockCNFrontTests
    {
        // The A-share ticket's 可卖 is its holding's sellable quantity: no Hong Kong stock funds stand before it
        [Fact]
        public void TheAShareTicketsSellableQuantityIsItsHoldings()
        {
            var holdings = GlobalValues.ChiCangDetailDataListStockCN;
            string package = GlobalValues.PackageTypeStockHK;
            // One holding of 600000.CN with 300 sellable shares and the package flag set to "1",
            // so the ticket's sellable count can come from this holding alone.
            GlobalValues.ChiCangDetailDataListStockCN = new System.ComponentModel.BindingList<HoldInfoDispStockHK>
                { new HoldInfoDispStockHK { FCommodityNo = "600000.CN", FCanTradeVol = "300", Direction = BuySellDirection.Buy } };
            GlobalValues.PackageTypeStockHK = "1";
            try
            {
                using (var ticket = new global::VelnoVik.FormTradeStockCNOld())
                {
                    ticket.stock = new StockInfo { code = "600000.CN", MarketType = GlobalConstants.MarketType_StockCN };
                    ticket.updateMaxOrderQuantity();
                    var sellable = (System.Windows.Forms.Label)typeof(global::VelnoVik.FormTradeStockCNOld).GetField("lbl_SaleMaxVol",
                        System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ticket);
                    // Only the end of the label is checked, so any caption before the number does
                    // not matter.
                    Assert.EndsWith("300", sellable.Text);
                }
            }
            finally
            {
                GlobalValues.ChiCangDetailDataListStockCN = holdings;
                GlobalValues.PackageTypeStockHK = package;
            }
        }

        // A bid row of the A-share ticket's quotes, as its click hands it on ("Sale"), fills the sell side with its price
        [Fact]
        public void TheAShareTicketsBidRowFillsTheSellSide()
        {
            var saved = GlobalValues.FormTradeStockCN;
            try
            {
                using (var ticket = new global::VelnoVik.FormTradeStockCN())
                using (var bids = new DoubleBufferDataGridView { BindingContext = new System.Windows.Forms.BindingContext() })
                {
                    // The grid has its own BindingContext so the list binds without a parent form;
                    // row 0 is this 10.50 bid.
                    bids.DataSource = new System.Collections.Generic.List<PopupInfo> { new PopupInfo { price = "10.50", quantity = "100" } };
                    var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                    // Row 0 and "Sale" are what the bid row's click hands on; the private method
                    // is reached by reflection.
                    typeof(global::VelnoVik.FormTradeStockCN).GetMethod("fiveMarketInfo", flags).Invoke(ticket, new object[] { 0, "Sale", bids });
                    Func<string, string> text = name => ((System.Windows.Forms.Control)typeof(global::VelnoVik.FormTradeStockCN).GetField(name, flags).GetValue(ticket)).Text;
                    // Only the sell price box takes 10.50; the buy price box stays empty.
                    Assert.Equal(new[] { "10.50", "" }, new[] { text("textBox_StockHK_Sale_OrderPrice"), text("textBox_StockHK_Buy_OrderPrice") });
                }
            }
            finally
            {
                GlobalValues.FormTradeStockCN = saved;
            }
        }

        [Fact]
        public void TheProgramsFundsQueryGoesThroughTheWrapperAndItsReplyFillsTheAShareFunds()
        {
            var broker = new StockCNBroker(0, new Data(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data")), null);
            broker.Start();
            // Replies come in on the wrapper's side; the blocking collection passes them to the
            // test, which waits up to 5 seconds for the login reply.
            var logins = new BlockingCollection<NetInfo>();
            Action<NetInfo> login = logins.Add;
            StockCNWrapper.OnMessageReturn += login;
            using (var window = new MainWindow())
            {
                try
                {
                    // The wrapper tests' Unregister runs before Register, so a registration left
                    // by another test does not stand in the way.
                    Tests.StockCNLib.StockCNWrapperTests.Unregister();
                    Assert.True(StockCNWrapper.Register("127.0.0.1", "00-00-00-00-00-00", "disk", "127.0.0.1", broker.Port, false));
                    StockCNWrapper.SendMessage(new NetInfo { code = CommandCode.LOGINHK, clientNo = "2", accountNo = "ashare", infoT = new LoginInfo { userId = "ashare", userPwd = "ashare123" }.MyToString() });
                    NetInfo reply;
                    Assert.True(logins.TryTake(out reply, 5000));
                    Assert.Equal(ErrorCode.SUCCESS, reply.errorCode);
                    // Unhooked once the login reply is in, so later replies do not pile into the
                    // collection; the finally removes it again when an assertion threw first.
                    StockCNWrapper.OnMessageReturn -= login;

                    // as FormMain does for the A-share login: a front without an address, fed by the wrapper
                    var front = new FrontServerObj(null, 0, window.Main, false, true, "");
                    // The funds query is made for this user, and the list is emptied so the wait
                    // below sees only this reply.
                    GlobalValues.CurrentUserStockCN = "ashare";
                    GlobalValues.ZiJinDataListStockCN.Clear();
                    front.requestAccountStockCN();
                    Assert.True(MainWindow.Until(() => GlobalValues.ZiJinDataListStockCN.Count > 0));
                    ZiJinInfo funds = GlobalValues.ZiJinDataListStockCN.Single();
                    // The funds row comes back under "Aashare", the user id with an A in front,
                    // with 1,000,000 usable today.
                    Assert.Equal("Aashare", funds.accountNo);
                    Assert.Equal(1000000m, GlobalFunctions.PaseDecimal(funds.todayCanUse));
                }
                finally
                {
                    StockCNWrapper.OnMessageReturn -= login;
                    // The broker stops even when an assertion fails, before the window is
                    // disposed.
                    broker.Stop();
                }
            }
        }
    }
}
