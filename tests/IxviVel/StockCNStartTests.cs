using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using IxviVel;
using SystemLogin;
using Xunit;

namespace Tests.IxviVel
{
    /// <summary>
    /// The A-share start (trade type 2) through the main window as the program joins it: FormStockCNLogin's login goes
    /// over StockCNWrapper to the stand-in broker, the account is logged in once its data has loaded, the A-share
    /// ticket's order, the working-order window's cancel, and the order, holding and funds lists they fill. In an
    /// application domain of its own, as the main window's handlers fill GlobalValues.
    /// </summary>
    public class StockCNStartTests
    {
        [Fact]
        public void TheAShareLoginOpensTheAccountAndTheTicketsOrderAndCancelGoThroughTheWrapper()
        {
            ProgramInDomain.Run("StockCNStart", Start);
        }

        // a handler of the window's control, as the control's event calls it
        private static void Click(object window, string handler, EventArgs e)
        {
            window.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { null, e });
        }

        private static void Start(ProgramInDomain program)
        {
            program.Start(false);
            FormMain main = program.Main;
            FormStockCNLogin login = null;
            ManualResetEventSlim opened = new ManualResetEventSlim();
            program.OnUi(() =>
            {
                // the markets of the A-share start (SystemSet.ini TradeType=2), where the shipped file opens 5
                GlobalValues.TradeType = "2";
                GlobalValues.CanUseFuturesOutFlag = GlobalValues.CanUseFuturesInnerFlag = GlobalValues.CanUseStockHKAMFlag = false;
                GlobalValues.CanUseStockCNFlag = true;
                // the stocks as the all-server's reference data hands them over (here the stand-in's SH stock)
                foreach (ContractStockHK contract in program.Servers.Data.StockContracts)
                    GlobalFunctions.addOrUpdateContractAndStockInfoByContractStockHK(contract, false);
                GlobalValues.FrontServerStockCNConfig["serverType"]["Type"] = "1";
                GlobalValues.FrontServerStockCNConfig["server"]["PORT"] = program.Servers.StockBroker.Port.ToString();
                // openLogin's A-share login, joined to the main window as openLogin joins it
                main.stockCNlogin = login = new FormStockCNLogin();
                login.InfoHandler += (o, e) => { main.Info_InfoHandler(o, e); if (e.EventArg.InfoType == InfoType.SystemLogin_Send_InitFormMainDisplay) opened.Set(); };
                GC.KeepAlive(login.Handle);
            });
            Func<string, Control> field = name => (Control)typeof(FormStockCNLogin).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(login);
            Action<string> enter = password => main.Invoke(new Action(() =>
            {
                field("textBox_userId").Text = "ashare";
                field("textBox_pwd").Text = password;
                typeof(FormStockCNLogin).GetMethod("button_Login_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, new object[] { null, EventArgs.Empty });
            }));

            enter("ashare12");
            ProgramInDomain.WaitFor(() => (string)main.Invoke(new Func<string>(() => field("label_Msg").Text)) == "密码输入错误", "the refusal was not shown");
            enter("ashare123");
            Assert.True(opened.Wait(30000), "the account's data did not load");
            ProgramInDomain.WaitFor(() => AccountManager.StockCN.IsLoggedIn, "the A-share account is not logged in");
            // the A-share stock's funds are the A-share account's
            Assert.Same(GlobalValues.ZiJinDataListStockCN.Single(), GlobalFunctions.getZiJinInfoByStockInfo(GlobalFunctions.getStockInfoStockHK("600000.CN")));
            Assert.Equal(1000000m, GlobalFunctions.PaseDecimal(GlobalValues.ZiJinDataListStockCN.Single().todayCanUse));

            // the main window's display is whole (its status bar's fund display, whose refresh the main task runs every second)
            Assert.NotNull(ZDFunDisplayOneControl.Instance);

            // the ticket the login opened, its buys as the user places them: under the price (10.50) it works, at it it fills
            global::VelnoVik.FormTradeStockCNOld ticket = GlobalValues.LoadFormList.Values.OfType<global::VelnoVik.FormTradeStockCNOld>().Single();
            // what its Load does once the main window shows it
            main.Invoke(new Action(() => ticket.initData()));
            Func<string, Control> box = name => (Control)typeof(global::VelnoVik.FormTradeStockCNOld).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ticket);
            Action<string> buy = price => main.Invoke(new Action(() =>
            {
                // 600000.CN picked from the code box's list
                box("zdTextBox_StockCNCode").Text = "600000.CN";
                Click(ticket, "zdTextBox_StockCNCode_UserControlValueChanged", new global::BaseLib.Input.ZDTextBox.TextChangeEventArgs("600000.CN"));
                box("textBox_OrderPrice").Text = price;
                box("textBox_orderQuantity").Text = "100";
                // 买(B) (the hidden window's button takes no PerformClick)
                Click(ticket, "zdButton_buy_Click", EventArgs.Empty);
            }));
            buy("10.00");
            ProgramInDomain.WaitFor(() => GlobalValues.WeiTuoDataListStockCN.Count == 1 && !string.IsNullOrEmpty(GlobalValues.WeiTuoDataListStockCN[0].orderNo), "the working order did not come back");
            WeiTuoInfo working = GlobalValues.WeiTuoDataListStockCN[0];
            ProgramInDomain.WaitFor(() => GlobalValues.GuaDanDataListStockCN.Count == 1, "the order is not working");
            object guaDan = FormatterServices.GetUninitializedObject(typeof(global::VelnoVik.search.FormSearchGuaDan));
            main.Invoke(new Action(() => main.Info_InfoHandler(guaDan, new InfoEvent(new InfoData { InfoType = 1078, Info = working }))));
            ProgramInDomain.WaitFor(() => GlobalValues.GuaDanDataListStockCN.Count == 0, "the cancel did not come back");
            Assert.Equal("已撤单", working.status);

            buy("10.50");
            ProgramInDomain.WaitFor(() => GlobalValues.ChiCangDetailDataListStockCN.Any(h => h.FCommodityNo == "600000.CN" && h.FHoldVol == "100"), "the fill is not held");
            Assert.Equal(2, GlobalValues.WeiTuoDataListStockCN.Count);
            ProgramInDomain.WaitFor(() => GlobalFunctions.PaseDecimal(GlobalValues.ZiJinDataListStockCN.Single().todayCanUse) == 1000000m - 1050m, "the funds did not move");

            // the holdings and orders queried again (the query windows' refresh, as a login loads them): the filled order keeps
            // its volume and its own time, and the shares bought today stay unsellable (T+1)
            WeiTuoInfo bought = GlobalValues.WeiTuoDataListStockCN.Single(w => w != working);
            ProgramInDomain.WaitFor(() => bought.okNumber == "100", "the fill did not reach the order");
            string placed = bought.time;
            Thread.Sleep(1100);
            main.Invoke(new Action(() => main.mainLogicObj.clearTradeDataStockCN()));
            GlobalValues.isFrushHoldDataList = true;
            main.frontServerObj.requestHoldDetailStockCN();
            GlobalValues.isFrushOrderDataList = true;
            main.frontServerObj.requestOrderStockCN();
            ProgramInDomain.WaitFor(() => GlobalValues.WeiTuoDataListStockCN.Count == 2 && GlobalValues.ChiCangDetailDataListStockCN.Count == 1, "the holdings and orders did not come back");
            WeiTuoInfo reloaded = GlobalValues.WeiTuoDataListStockCN.Single(w => w.orderNo == bought.orderNo);
            Assert.Equal("100", reloaded.okNumber);
            Assert.Equal(placed, reloaded.time);
            Assert.Equal("0", GlobalValues.ChiCangDetailDataListStockCN.Single().FCanTradeVol);
        }
    }
}
