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
    /// The Hong Kong stock order round trip through the program's own code against the stand-in's trade
    /// front, built as OrderRoundTripTests: the reference data (the shipped SystemSet.ini opens Hong Kong
    /// stocks beside futures), the stock account's login (LOGINHK), then orders as the classic ticket sends a
    /// Hong Kong stock (its FormTradeClsLogic.DoOrder raises 1040, the stock order), and the replies in the
    /// stock lists the query pages bind (working orders, fills, positions).
    /// </summary>
    public class StockOrderRoundTripTests
    {
        [Fact]
        public void AStockOrderFromTheTicketWorksThenFillsIntoFillsAndPositions()
        {
            AppDomain domain = AppDomain.CreateDomain("StockOrderRoundTrip", null, AppDomain.CurrentDomain.SetupInformation);
            domain.DoCallBack(Run);
            Assert.Null(domain.GetData("failure"));
        }

        private static void Run()
        {
            global::Server.Program servers = new global::Server.Program(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), 0, 0);
            try
            {
                new StockOrderRoundTripTests().RoundTrip(servers);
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
            StockInfo tencent = GlobalFunctions.getStockInfoStockHK("00700");
            Assert.NotNull(tencent);
            // the stocks account's type, as the login dialog checks it, is the stocks account
            Assert.Same(AccountManager.StockHK, AccountManager.GetLoginInfo(FormTradeStockHK.userType.GetTradeType()));

            GlobalValues.currentLoginType = FormTradeStockHK.userType;
            GlobalValues.currentLoginUserName = "stock";
            GlobalValues.currentLoginUserPwd = "stock123";
            main.mainLogicObj.SendDataToFrontServer((NetInfo)TradeUtils.generateLoginData().Info);
            WaitFor(() => GlobalValues.CurrentUserStockHK == "stock", "the stock login failed");

            // the stand-in's 00700 series runs between 416.8 and 420: an enhanced limit buy (7) at 400 waits,
            // a special limit buy (5) at 425 fills
            FormTradeClsLogic ticket = null;
            OnUi(() => ticket = new FormTradeClsLogic(DummyDoc.TriggerEvent, new FormTradeClassic()) { StockInfo = tencent });
            string working = null, filled = null;
            OnUi(() => working = ticket.DoOrder(BuySellDirection.Buy, "400", "100", "", "1", "", "", "", "", "", "7", ""));
            Assert.False(string.IsNullOrEmpty(working), "no stock order was sent");
            WaitFor(() => TradeDataManager.Stock.GuaDanDataList.Any(g => g.localNo == working), "the order at 400 is not working");
            Assert.DoesNotContain(TradeDataManager.Stock.ChengJiaoDataList, c => c.code == "00700");

            OnUi(() => filled = ticket.DoOrder(BuySellDirection.Buy, "425", "100", "", "1", "", "", "", "", "", "5", ""));
            WaitFor(() => TradeDataManager.Stock.ChengJiaoDataList.Any(c => c.code == "00700"), "the order at 425 did not fill");
            WaitFor(() => TradeDataManager.StockHKEX.ChiCangDataList.Any(h => h.FCommodityNo == "00700" && h.FHoldVol == "100"), "no holding of 100 bought");
            Assert.DoesNotContain(TradeDataManager.Stock.GuaDanDataList, g => g.localNo == filled);
            Assert.Contains(TradeDataManager.Stock.GuaDanDataList, g => g.localNo == working);
        }
    }
}
