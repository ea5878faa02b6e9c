using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using IxviVel;
using SystemLogin;
using VelnoVik;
using Xunit;

namespace Tests.IxviVel
{
    /// <summary>
    /// The overseas-futures order round trip through the program's own code against the stand-in's
    /// trade front, in an application domain of its own as the login chain: the reference data and
    /// the trade login as LoginChainTests runs them, then orders as the classic ticket sends them
    /// (its FormTradeClsLogic.DoOrder raises 1055, which the main window sends to the front), and the
    /// replies in the lists the query windows bind (working orders, orders, fills, positions, funds).
    /// </summary>
    public class OrderRoundTripTests
    {
        [Fact]
        public void AnOrderFromTheTicketWorksThenFillsIntoFillsPositionsAndFunds()
        {
            AppDomain domain = AppDomain.CreateDomain("OrderRoundTrip", null, AppDomain.CurrentDomain.SetupInformation);
            domain.DoCallBack(Run);
            Assert.Null(domain.GetData("failure"));
        }

        private static void Run()
        {
            global::Server.Program servers = new global::Server.Program(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), 0, 0);
            try
            {
                new OrderRoundTripTests().RoundTrip(servers);
            }
            catch (Exception e)
            {
                AppDomain.CurrentDomain.SetData("failure", e.ToString());
            }
            finally
            {
                servers.Stop();
            }
        }

        private FormMain main;

        private static void WaitFor(Func<bool> done, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                Assert.True(DateTime.Now < end, what);
                Thread.Sleep(50);
            }
        }

        private void OnUi(Action action)
        {
            main.Invoke(action);
        }

        private void RoundTrip(global::Server.Program servers)
        {
            ManualResetEventSlim ready = new ManualResetEventSlim();
            ManualResetEventSlim loadDataEnd = new ManualResetEventSlim();
            Thread ui = new Thread(() =>
            {
                main = new FormMain();
                main.loginDirect = new FormLoginDirect();
                main.loginDirect.InfoHandler += (o, e) =>
                {
                    if (e.EventArg.InfoType == InfoType.SystemLogin_Send_InitFormMainDisplay)
                        loadDataEnd.Set();
                };
                GC.KeepAlive(main.Handle);
                GC.KeepAlive(main.loginDirect.Handle);
                ready.Set();
                Application.Run();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(ready.Wait(60000));

            GlobalValues.allConfig["server"]["PORT"] = servers.All.Port.ToString();
            Assert.True(main.mainLogicObj.ConnectAllServer());
            WaitFor(() => GlobalValues.frontServerList.Count > 0, "no front server");
            ServerInfo front = GlobalValues.frontServerList.Single();
            WaitFor(() => main.loginDirect.canSelectServer, "the front server was not selected");
            main.mainLogicObj.ConnectFrontServer(front.IP, front.Port);
            main.allServerObj.requestTradeTime();
            Assert.True(loadDataEnd.Wait(30000), "no LoadDataEnd");
            WaitFor(() => main.frontServerObj.connectedFlag, "front server not connected");

            GlobalValues.currentLoginType = "0";
            GlobalValues.currentLoginUserName = "demo";
            GlobalValues.currentLoginUserPwd = "demo123";
            main.mainLogicObj.SendDataToFrontServer((NetInfo)TradeUtils.generateLoginData().Info);
            WaitFor(() => GlobalValues.CurrentUserFutures == "demo", "the trade login failed");
            // the funds of the account, which the ticket takes the account number from
            StockInfo es = GlobalValues.allMarketInfoDicFutures.Values.First(s => s.code == "ES2712");
            // the contract carries its exchange's name, which the board shows and a watchlist line saves
            Assert.Equal(GlobalValues.ExchangeList.First(x => x.code == "CME").name, es.jiaoyisuo_name);
            WaitFor(() => GlobalFunctions.getZiJinInfoByStockInfo(es) != null, "no funds in the contract's currency");

            // the stand-in's ES2712 series runs between 6049.50 and 6056.00: a buy at 6000 waits, one at 6060 fills
            FormTradeClsLogic ticket = null;
            OnUi(() => ticket = new FormTradeClsLogic(DummyDoc.TriggerEvent, new FormTradeClassic()) { StockInfo = es });
            string working = null, filled = null;
            OnUi(() => working = ticket.DoOrder(BuySellDirection.Buy, "6000", "1", "", "1", "", "", "", "1", "", "", ""));
            WaitFor(() => GlobalValues.GuaDanDataList.Any(g => g.localNo == working), "the order at 6000 is not working");
            Assert.Contains(GlobalValues.WeiTuoDataList, w => w.localNo == working);
            Assert.DoesNotContain(GlobalValues.ChengJiaoDataList, c => c.code == "ES2712");

            OnUi(() => filled = ticket.DoOrder(BuySellDirection.Buy, "6060", "2", "", "1", "", "", "", "1", "", "", ""));
            WaitFor(() => GlobalValues.ChengJiaoDataList.Any(c => c.code == "ES2712"), "the order at 6060 did not fill");
            WaitFor(() => GlobalValues.ChiCangDataList.Any(c => c.code == "ES2712" && c.totalHoldBuyNumber == "2" && Money(c.holdMargin) == 24000m), "no position of 2 bought holding their margin");
            Assert.DoesNotContain(GlobalValues.GuaDanDataList, g => g.localNo == filled);
            Assert.Contains(GlobalValues.GuaDanDataList, g => g.localNo == working);
            // the funds follow: two lots of ES2712 hold 12000 margin each and cost 2.5 fee each (contracts_futures.txt)
            ZiJinInfo usd = GlobalFunctions.getZiJinInfoByStockInfo(es);
            WaitFor(() => Money(usd.promiseMoney) == 24000m, "the margin did not follow the fill");
            Assert.Equal(5m, Money(usd.operationMoney));
            Assert.Equal(1000000m - 5m, Money(usd.todayAccount));
            // the positions page's closable volume: the two held, less what a working sell would close
            WaitFor(() => GlobalValues.ChiCangDataList.Any(c => c.code == "ES2712" && c.CanTradeVol == "2"), "the closable volume is not the position");
            OnUi(() => ticket.DoOrder(BuySellDirection.Sell, "6100", "1", "", "1", "", "", "", "1", "", "", ""));
            WaitFor(() => GlobalValues.ChiCangDataList.Any(c => c.code == "ES2712" && c.CanTradeVol == "1"), "a working sell did not take from the closable volume");
        }

        private static decimal Money(string text)
        {
            decimal d;
            return decimal.TryParse((text ?? "").Replace(",", ""), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out d) ? d : -1;
        }
    }
}
