using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseLib;
using IxviVel;
using Xunit;
using static Tests.IxviVel.ProgramInDomain;

namespace Tests.IxviVel
{
    /// <summary>
    /// The domestic-futures job through the program's own front, CommunicationServer_CITT, over the
    /// futures API stand-in (stubs/CTPApi): the login the main window starts for the front of
    /// config\FrontServerInner.ini, the load chain (instruments, orders, fills, positions, funds,
    /// settlement statement and its confirmation), then an order from the classic ticket, whose
    /// order, fill and position land in the lists the domestic query windows bind. The test begins
    /// behind the login window's broker-key check and the front's terminal authentication, which it
    /// does not pass. It runs in an application
    /// domain of its own, with the main window on a thread of its own (see ProgramInDomain).
    /// </summary>
    public class DomesticFuturesOrderTests
    {
        [Fact]
        public void AnInternalCommodityCodeGoesBackToItsExchangeCode()
        {
            Assert.Equal("SR", GlobalFunctions.changeInnerCommondityNoFromZdToUp(GlobalFunctions.changeInnerCommondityNoFromUpToZd("SR", "CZCE"), "CZCE"));
        }

        [Fact]
        public void ALoginLoadsTheAccountAndAnOrderComesBackAsOrderFillAndPosition()
        {
            ProgramInDomain.Run("DomesticFutures", program => new DomesticFuturesOrderTests().OrderChain(program));
        }

        private FormMain main;

        private void OrderChain(ProgramInDomain program)
        {
            program.Start(false);
            main = program.Main;
            // the main window stands on the direct login's trade front, which the fills' totals are handed through
            main.mainLogicObj.ConnectFrontServer("127.0.0.1", program.Servers.Trade.Port.ToString());
            WaitFor(() => main.frontServerObj != null && main.frontServerObj.connectedFlag, "front server not connected");

            // the login window's choice: the front of FrontServerInner.ini and the typed user
            ServerInfo front = ServerInfo.GetServerList(GlobalValues.FrontServerInnerConfig).First();
            GlobalValues.currentLoginServerInfo = front;
            GlobalValues.currentLoginUserName = "8001";
            GlobalValues.currentLoginUserPwd = "p8001";

            // the test begins behind the terminal authentication, which nothing here passes (DomesticFuturesLoginTests):
            // the login and the load chain, to its settlement statement
            CTPApi.FtdcApi.TestBeginsBehindAuthentication = true;
            front.NeedAuthUser = false;
            Login(front);
            CommunicationServer_CITT citt = main.frontServerConnectionObj_CITT;
            WaitFor(() => main.Invoke(new Func<bool>(CloseSettlementStatement)).Equals(true), "no settlement statement after the load chain");
            WaitFor(() => AccountManager.FuturesCN.LoginState == AccountState.Login && !citt.isLoadDataFlag, "the load chain did not end");
            Assert.Equal("8001", GlobalValues.CurrentUserFuturesInner);
            Assert.NotNull(GlobalFunctions.getStockInfoFuturesInner("rb2705"));

            // the classic ticket's buy (FormTradeClsLogic.DoOrder): a domestic contract goes to the domestic front (1129)
            global::VelnoVik.FormTradeClsLogic ticket = null;
            main.Invoke(new Action(() => ticket = new global::VelnoVik.FormTradeClsLogic(DummyDoc.TriggerEvent, new global::VelnoVik.FormTradeClassic()) { StockInfo = GlobalFunctions.getStockInfoFuturesInner("rb2705") }));
            main.Invoke(new Action(() => ticket.DoOrder(BuySellDirection.Buy, "3500", "2", GlobalConstants.TRADE_KAIPING_KAICANG, "1", "", "", "", "1", "", "", "")));

            WaitFor(() => GlobalValues.WeiTuoDataListFuturesCN.Any(w => w.code == "rb2705" && w.okNumber == "2"), "the order did not come back filled");
            WaitFor(() => GlobalValues.ChengJiaoDataListFuturesCN.Any(c => c.code == "rb2705" && c.okNumber == "2"), "no fill");
            WaitFor(() => GlobalValues.ChiCangDataCNList.Any(h => h.code == "rb2705" && h.totalHoldBuyNumber == 2), "no long position");

            // a long position off SHFE, taken from the positions list into the domestic ticket (fillHoldData), at the bid
            // the quote shows: the sale its 卖出 hands the main window closes the position, though the sell tab was on 开仓
            main.Invoke(new Action(() => ticket.StockInfo = GlobalFunctions.getStockInfoFuturesInner("m2705")));
            main.Invoke(new Action(() => ticket.DoOrder(BuySellDirection.Buy, "3000", "2", GlobalConstants.TRADE_KAIPING_KAICANG, "1", "", "", "", "1", "", "", "")));
            WaitFor(() => GlobalValues.ChiCangDataCNList.Any(h => h.code == "m2705" && h.totalHoldBuyNumber == 2), "no long position in m2705");
            CommonClassLib.OrderInfo sale = new CommonClassLib.OrderInfo();
            main.Invoke(new Action(() =>
            {
                GlobalFunctions.getStockInfoFuturesInner("m2705").buyPrice = "3000";
                global::VelnoVik.FormTradeFuturesCN form = new global::VelnoVik.FormTradeFuturesCN();
                form.InfoHandler += (o, e) => sale.MyReadString(((CommonClassLib.NetInfo)e.EventArg.Info).infoT);
                form.Show();
                ((ComboBox)typeof(global::VelnoVik.FormTradeFuturesCN).GetField("comboBox_KaiPing_Sale", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Text = GlobalConstants.TRADE_KAIPING_KAICANG;
                form.fillHoldData(GlobalValues.ChiCangDataCNList.First(h => h.code == "m2705"));
                typeof(global::VelnoVik.FormTradeFuturesCN).GetMethod("button_StockHK_Sale_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            }));
            Assert.Equal(new[] { "m2705", "2", "2", GlobalConstants.TRADE_KAIPING_PINGCANG }, new[] { sale.code, sale.buySale, sale.orderNumber, sale.addReduce });
        }

        /// <summary>As the main window's login handler does for the domestic-futures login.</summary>
        private void Login(ServerInfo front)
        {
            main.Invoke(new Action(() => main.doConnectAndLoginFuturesInner(front.IP, front.brokerId, GlobalValues.currentLoginUserName, GlobalValues.currentLoginUserPwd, front.MakrketIP)));
        }

        /// <summary>The user closes the settlement statement that the end of the load chain shows.</summary>
        private static bool CloseSettlementStatement()
        {
            global::VelnoVik.FormFuturesInnerSettleWin statement = Application.OpenForms.OfType<global::VelnoVik.FormFuturesInnerSettleWin>().FirstOrDefault();
            if (statement == null) return false;
            statement.Close();
            return true;
        }

        /// <summary>
        /// A domestic option's fill (contract type O) from the trade front carries its premium: price × multiplier × lots,
        /// paid on a buy.
        /// </summary>
        [Fact]
        public void ADomesticOptionFillCarriesItsPremium()
        {
            ProgramInDomain.Run("DomesticOptionFill", program =>
            {
                program.Start(false);
                GlobalValues.ContractDataDicFuturesInner["m2705-C-3000"] = new CommonClassLib.UseContract { code = "m2705-C-3000", FExchangeNo = "DCE", FCommodityType = "O", FUpperTick = 0.5m, FProductDot = 5m };
                CommonClassLib.FilledResponseInfo fill = new CommonClassLib.FilledResponseInfo { filledNo = "F1", exchangeCode = "DCE", code = "m2705-C-3000", buySale = "1", filledNumber = "2", filledPrice = "50", commsion = "0" };
                program.Main.frontserverLogic.doReceivedResponseInfoFilledInner(new CommonClassLib.NetInfo { infoT = fill.MyToString() });
                Assert.Equal(-1000m, decimal.Parse(GlobalValues.ChengJiaoDetailDataListFuturesCN.Single(c => c.code == "m2705-C-3000").royalty.Replace(",", "")));
            });
        }

        /// <summary>
        /// The energy exchange's fills summary keeps a code's rows of one open/close flag together, the sell above the buy:
        /// a buy that opens after a sell opened goes below that sell.
        /// </summary>
        [Fact]
        public void AnEnergyExchangeBuyTotalGoesBelowTheSellTotalOfItsFlag()
        {
            ProgramInDomain.Run("IneFillTotals", program =>
            {
                program.Start(false);
                program.Main.mainLogicObj.ConnectFrontServer("127.0.0.1", program.Servers.Trade.Port.ToString());
                WaitFor(() => program.Main.frontServerObj != null && program.Main.frontServerObj.connectedFlag, "front server not connected");
                foreach (string side in new[] { "2", "1" })
                {
                    CommonClassLib.FilledResponseInfo fill = new CommonClassLib.FilledResponseInfo { filledNo = "F" + side, filledTime = "10:00:0" + side, exchangeCode = "INE", code = "sc2705", buySale = side, addReduce = "1", filledNumber = "1", filledPrice = "500", commsion = "0" };
                    program.Main.frontserverLogic.doReceivedResponseInfoFilledINE(new CommonClassLib.NetInfo { infoT = fill.MyToString() });
                }
                Assert.Equal(new[] { GlobalConstants.TRADE_BUYSALE_SALE, GlobalConstants.TRADE_BUYSALE_BUY }, GlobalValues.ChengJiaoDataListTotalIne.Where(c => c.code == "sc2705").Select(c => c.buySale));
            });
        }

        /// <summary>
        /// A long position of 2 lots from before today, on its one row: the trade front's position push reports no
        /// lots of today on either side, and the row keeps the 2 earlier lots.
        /// </summary>
        [Fact]
        public void APositionPushWithNoLotsOfTodayKeepsTheEarlierLots()
        {
            ProgramInDomain.Run("DomesticFuturesHoldPush", program => new DomesticFuturesOrderTests().HoldPush(program));
        }

        private void HoldPush(ProgramInDomain program)
        {
            program.Start(false);
            main = program.Main;
            main.mainLogicObj.ConnectFrontServer("127.0.0.1", program.Servers.Trade.Port.ToString());
            WaitFor(() => main.frontServerObj != null && main.frontServerObj.connectedFlag, "front server not connected");
            ServerInfo front = ServerInfo.GetServerList(GlobalValues.FrontServerInnerConfig).First();
            GlobalValues.currentLoginServerInfo = front;
            GlobalValues.currentLoginUserName = "8001";
            GlobalValues.currentLoginUserPwd = "p8001";
            CTPApi.FtdcApi.TestBeginsBehindAuthentication = true;
            front.NeedAuthUser = false;
            Login(front);
            WaitFor(() => main.Invoke(new Func<bool>(CloseSettlementStatement)).Equals(true), "no settlement statement after the load chain");
            WaitFor(() => AccountManager.FuturesCN.LoginState == AccountState.Login && !main.frontServerConnectionObj_CITT.isLoadDataFlag, "the load chain did not end");

            global::BaseLib.Bean.HoldInfoInner held = new global::BaseLib.Bean.HoldInfoInner { code = "rb2705", jiaoyisuo_code = "SHFE", totalHoldBuyNumberYestoday = 2, totalHoldBuyNumber = 2, pingcangBuyNumber = 2 };
            main.Invoke(new Action(() => { lock (GlobalValues.ChiCangDataCNList) GlobalValues.ChiCangDataCNList.Add(held); }));
            CommonClassLib.OrderStatusInfo push = new CommonClassLib.OrderStatusInfo { exchangeNo = "SHFE", contractNo = "rb2705", holdType = "1" };
            main.frontserverLogic.doReceivedResponseInfoLastHoldStatus(new CommonClassLib.NetInfo { infoT = push.MyToString() });
            Assert.Contains(held, GlobalValues.ChiCangDataCNList);
            Assert.Equal(2, held.totalHoldBuyNumber);
        }
    }
}
