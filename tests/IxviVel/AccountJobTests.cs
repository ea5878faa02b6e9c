using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using IxviVel;
using Xunit;
using static Tests.IxviVel.ProgramInDomain;

namespace Tests.IxviVel
{
    /// <summary>
    /// The futures account's own jobs through the program against the stand-in servers (ProgramInDomain): each
    /// window opened as the program opens it, filled and pressed through its own handlers.
    /// </summary>
    public class AccountJobTests
    {
        private static void LoggedIn(ProgramInDomain program)
        {
            program.Start();
            program.LoadReferenceData();
            // the main window's display, as the login window's 1063 starts it: status bar, the other servers
            program.OnUi(program.Main.initMainFormDisplay);
            program.TradeLogin("0", "demo", "demo123");
            WaitFor(() => GlobalValues.CurrentUserFutures == "demo", "the trade login failed");
            // loading done, as the login's end (LoginOk) leaves it; the message server, which the program connects
            // after the front (its config's [server], here the stand-in's port)
            GlobalValues.IsLoadingDataFlag = false;
            GlobalValues.msgConfig["server"]["PORT"] = program.Servers.Messages.Port.ToString();
            program.Main.mainLogicObj.ConnectMsgServer();
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void Press(ProgramInDomain program, object target, string handler, params object[] args)
        {
            program.OnUi(() => target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args.Length > 0 ? args : new object[] { null, EventArgs.Empty }));
        }

        /// <summary>Begins what opens a window (a dialog: not waited for) and finds the window.</summary>
        private static T Open<T>(ProgramInDomain program, Action open, Func<T, bool> which = null) where T : Form
        {
            program.Main.BeginInvoke(open);
            T form = null;
            WaitFor(() => (form = (T)program.Main.Invoke(new Func<T>(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.IsHandleCreated && (which == null || which(f)))))) != null, "no " + typeof(T).Name);
            return form;
        }

        /// <summary>An item of the futures account's menu (its Tag: 2 资金调拨, 3 修改密码, 4 历史成交查询, 6 资金流水), as the item raises it.</summary>
        private static T Menu<T>(ProgramInDomain program, int item) where T : Form
        {
            var menu = global::BaseLib.Menu.ZDLoginMenu.LoginMenuList.First(m => m.TradeType == TradeType.Futures);
            return Open<T>(program, () => ZDBaseUserControl.TriggerEvent(menu, 1222, item));
        }

        /// <summary>Presses a button whose handler asks for confirmation (MessageBox.Show, begun, not waited for) and presses OK in each box it shows.</summary>
        private static void Confirm(ProgramInDomain program, object window, string handler, int boxes = 1)
        {
            program.Main.BeginInvoke(new Action(() => Press(program, window, handler)));
            for (int i = 0; i < boxes; i++)
            {
                Form box = Open<Form>(program, () => { }, f => f.GetType().Name == "MessageBoxForm");
                program.OnUi(() => box.DialogResult = DialogResult.OK);
                WaitFor(() => (bool)program.Main.Invoke(new Func<bool>(() => !box.Visible)), "the message box stayed");
            }
        }

        /// <summary>ES2712 with its settlement price (6050), which the futures quote server gives as the program connects it.</summary>
        private static StockInfo Settled(ProgramInDomain program)
        {
            StockInfo es = GlobalValues.allMarketInfoDicFutures.Values.First(s => s.code == "ES2712");
            program.Main.mainLogicObj.ConnectMarketServerFutures("127.0.0.1", program.Servers.FuturesQuotes.Port.ToString(), true);
            WaitFor(() => GlobalFunctions.PaseDecimal(es.oldTradePrice) == 6050m, "no settlement price");
            return es;
        }

        /// <summary>ES2712 bought at 6060, which fills at once (the stand-in's series runs between 6049.50 and 6056).</summary>
        private static StockInfo Bought(ProgramInDomain program)
        {
            StockInfo es = GlobalValues.allMarketInfoDicFutures.Values.First(s => s.code == "ES2712");
            WaitFor(() => GlobalFunctions.getZiJinInfoByStockInfo(es) != null, "no funds in the contract's currency");
            program.OnUi(() => new global::VelnoVik.FormTradeClsLogic(DummyDoc.TriggerEvent, new global::VelnoVik.FormTradeClassic()) { StockInfo = es }
                .DoOrder(BuySellDirection.Buy, "6060", "1", "", "1", "", "", "", "1", "", "", ""));
            WaitFor(() => Held() == "1", "the buy did not fill");
            return es;
        }

        private static string Held()
        {
            return GlobalValues.ChiCangDataList.Where(c => c.code == "ES2712").Select(c => c.totalHoldBuyNumber).FirstOrDefault();
        }

        /// <summary>修改密码 (account menu): the window checks the old password before it sends, takes the new one on the front's reply, and it logs in.</summary>
        [Fact]
        public void APasswordChangeTakesTheOldPasswordAndTheNewOneLogsIn()
        {
            ProgramInDomain.Run("ModifyPassword", program =>
            {
                LoggedIn(program);
                var window = Menu<global::VelnoVik.FormModifyPassword>(program, 3);
                Action<string> change = old => program.OnUi(() =>
                {
                    Field<Control>(window, "textBox_Password").Text = old;
                    Field<Control>(window, "textBox_NewPassword").Text = Field<Control>(window, "textBox_NewPasswordRe").Text = "newpass88";
                });
                change("wrong");
                Press(program, window, "button_Modify_Click");
                Assert.Equal(GlobalFunctions.getTxtByKey("Msg_Content_100385"), (string)program.Main.Invoke(new Func<string>(() => Field<Control>(window, "curLabel").Text)));
                change("demo123");
                Confirm(program, window, "button_Modify_Click");
                Assert.Equal("newpass88", GlobalValues.CurrentUserPwdFutures);
                GlobalValues.CurrentUserFutures = "";
                program.TradeLogin("0", "demo", "newpass88");
                WaitFor(() => GlobalValues.CurrentUserFutures == "demo", "the new password did not log in");
            });
        }

        /// <summary>系统消息: the window's three tabs list the notices the message server sends at login.</summary>
        [Fact]
        public void TheSystemMessageWindowListsWhatTheMessageServerSends()
        {
            ProgramInDomain.Run("SystemMessages", program =>
            {
                LoggedIn(program);
                WaitFor(() => GlobalValues.systemMsgList.Count == 2 && GlobalValues.personMsgList.Count == 1, "the notices did not come");
                var window = Open<global::VelnoVik.FormMessage>(program, () => program.Main.OpenSystemMsgWin());
                var tab = Field<global::BaseLib.TelnoRio.Controls.ZDTabControl>(window, "tab");
                var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(window, "gridView1");
                foreach (var page in new[] { new { tab = "xtraTabPage1", titles = new[] { "假期交易安排", "系统维护通知" } },
                    new { tab = "xtraTabPage2", titles = new[] { "美国非农就业数据今晚公布" } }, new { tab = "xtraTabPage3", titles = new[] { "保证金提醒" } } })
                {
                    program.OnUi(() => tab.SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(window, page.tab));
                    Assert.Equal(page.titles, (string[])program.Main.Invoke(new Func<string[]>(() => Enumerable.Range(0, view.RowCount).Select(i => ((ZDMessage)view.GetRow(i)).msgTitle).ToArray())));
                }
            });
        }

        /// <summary>历史成交查询 (account menu): the window's query lists the day's fills from the message server.</summary>
        [Fact]
        public void TheFillHistoryListsTheDaysFills()
        {
            ProgramInDomain.Run("FillHistory", program =>
            {
                LoggedIn(program);
                Bought(program);
                var window = Menu<global::VelnoVik.search.FormTransactionHistory>(program, 4);
                // the range ends yesterday as it opens: up to now
                program.OnUi(() => Field<DateTimePicker>(window, "dt_EndDt").Value = DateTime.Now);
                Press(program, window, "btn_Search_Click");
                var grid = Field<ZDGridControl>(window, "dataGrid_Fill");
                WaitFor(() => (bool)program.Main.Invoke(new Func<bool>(() => ((IEnumerable)grid.DataSource ?? new object[0]).Cast<Fillsummary>().Any(f => f.FCommodityNo == "ES"))), "the fill is not listed");
            });
        }

        /// <summary>资金流水 (account menu): the window draws the account's balance a day from yesterday to today.</summary>
        [Fact]
        public void TheMoneyTrendDrawsTheDaysBalances()
        {
            ProgramInDomain.Run("MoneyTrend", program =>
            {
                LoggedIn(program);
                var window = Menu<global::VelnoVik.search.FormSearchMoneyTrend>(program, 6);
                program.OnUi(() => Field<DateTimePicker>(window, "dtStartDt").Value = DateTime.Today.AddDays(-1));
                Press(program, window, "btn_Search_Click");
                WaitFor(() => (bool)program.Main.Invoke(new Func<bool>(() => Field<Control>(window, "moneyChart").Visible)), "no balance curve");
                Assert.Equal(new[] { 1000000m, 1000000m }, GlobalValues.MoneyTrendInfoList.Select(d => d.FBalance));
                // the second day stands one day's step from the first (half the axis), not two steps off at its end
                var image = (System.Drawing.Bitmap)program.Main.Invoke(new Func<object>(() => new System.Drawing.Bitmap(Field<PictureBox>(window, "moneyChart").Image)));
                int end = Enumerable.Range(0, image.Width).Last(x => Enumerable.Range(0, image.Height).Any(y => image.GetPixel(x, y).ToArgb() == System.Drawing.Color.Red.ToArgb()));
                Assert.InRange(end, 0, image.Width * 0.6);
            });
        }

        /// <summary>The futures account's logout with inner trading on: its nested logout of the inner account takes that account off the logged-in list.</summary>
        [Fact]
        public void AFuturesLogoutWithInnerTradingLogsTheInnerAccountOut()
        {
            ProgramInDomain.Run("InnerLogout", program =>
            {
                LoggedIn(program);
                GlobalValues.InnerTradeFlag = true;
                GlobalValues.CurrentUserFuturesInner = "6001";
                GlobalValues.CurrentUserBrokerIdFuturesInner = "9999";
                GlobalValues.loginedUserList.Add("2,6001,9999");
                program.OnUi(() => program.Main.exitLogin(global::VelnoVik.FormTradeFutures.userType));
                Assert.DoesNotContain("2,6001,9999", GlobalValues.loginedUserList);
                Assert.Equal("", GlobalValues.CurrentUserFuturesInner);
            });
        }

        /// <summary>资金调拨 (account menu): a transfer from the futures account's USD into the stock account's moves the funds the status bar shows.</summary>
        [Fact]
        public void ATransferMovesTheFundsTheStatusBarShows()
        {
            ProgramInDomain.Run("MoneyTransfer", program =>
            {
                LoggedIn(program);
                program.TradeLogin(global::VelnoVik.FormTradeStockHK.userType, "stock", "stock123");
                ZiJinInfo stockUsd = null;
                WaitFor(() => (stockUsd = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(z => z.accountNo == "stockUSD")) != null, "the stock login failed");
                var window = Menu<global::VelnoVik.FormMoneyTransfer>(program, 2);
                program.OnUi(() =>
                {
                    Field<ZDLookUpEdit>(window, "cmbCategories_intoTransferA").SelectedValue = "1";
                    var into = Field<ZDLookUpEdit>(window, "cmb_Account_intoTransferA");
                    into.SelectedIndex = ((System.Collections.Generic.List<ZiJinInfo>)into.DataSource).IndexOf(stockUsd);
                    Field<Control>(window, "txt_Into_zijin").Text = "1000";
                });
                Press(program, window, "btn_Application_transferA_Click");
                ZiJinInfo usd = GlobalValues.ZiJinDataList.First(z => z.accountNo == "demoUSD");
                WaitFor(() => GlobalFunctions.PaseDecimal(usd.todayAccount) == 999000m && GlobalFunctions.PaseDecimal(stockUsd.todayAccount) == 1000m, "the funds did not move");
            });
        }

        /// <summary>条件单 (the ticket's condition window): a buy set to fire once the last price is at or under the next tick's fires on it and fills.</summary>
        [Fact]
        public void AConditionOrderFiresOnTheTick()
        {
            ProgramInDomain.Run("ConditionOrder", program =>
            {
                LoggedIn(program);
                StockInfo es = Settled(program);
                WaitFor(() => GlobalFunctions.getZiJinInfoByStockInfo(es) != null, "no funds in the contract's currency");
                var window = Open<global::VelnoVik.search.FormConditionSet>(program, () =>
                {
                    var condition = new global::VelnoVik.search.FormConditionSet();
                    condition.setStockData(es);
                    condition.ShowDialog();
                });
                program.OnUi(() =>
                {
                    Field<ZDLookUpEdit>(window, "comboBox_compare").SelectedIndex = 1;
                    Field<Control>(window, "textBox_conditionPrice").Text = "6049.50";
                    Field<Control>(window, "textBox_orderPrice").Text = "6060";
                    Field<Control>(window, "textBox_orderNumber").Text = "1";
                });
                Confirm(program, window, "button_set_Click");
                WaitFor(() => GlobalValues.conditionDataList.Any(c => !string.IsNullOrEmpty(c.tjSequence)), "the condition was not kept");
                Assert.Null(Held());
                program.Servers.Market.Tick();
                WaitFor(() => Held() == "1", "the condition's buy did not fill");
            });
        }

        /// <summary>止盈止损 (the position's stop window): a stop-loss at the next tick's price closes the holding on it.</summary>
        [Fact]
        public void AStopClosesTheHoldingOnTheTick()
        {
            ProgramInDomain.Run("StopLoss", program =>
            {
                LoggedIn(program);
                Settled(program);
                GlobalValues.currSelectedStockInfo = Bought(program);
                ChiCangInfo hold = GlobalValues.ChiCangDataList.First(c => c.code == "ES2712");
                var window = Open<global::VelnoVik.search.FormYingSunSimpleSet>(program, () => Press(program, program.Main, "OpenYingSunSimpleSet", hold));
                program.OnUi(() => Field<Control>(window, "txt_StopLossPrice").Text = "6049.50");
                Confirm(program, window, "btn_Submit_Click", 2);
                WaitFor(() => GlobalValues.yingsunsetDataList.Any(y => !string.IsNullOrEmpty(y.yingsunNo)), "the stop was not kept");
                program.Servers.Market.Tick();
                WaitFor(() => Held() != "1", "the stop did not close the holding");
            });
        }

        /// <summary>条件单 set on a time (trigger type 时间): the condition list, as its refresh loads it, shows the time, not a price wording.</summary>
        [Fact]
        public void ATimeConditionShowsItsTime()
        {
            ProgramInDomain.Run("TimeCondition", program =>
            {
                LoggedIn(program);
                StockInfo es = Settled(program);
                WaitFor(() => GlobalFunctions.getZiJinInfoByStockInfo(es) != null, "no funds in the contract's currency");
                var window = Open<global::VelnoVik.search.FormConditionSet>(program, () =>
                {
                    var condition = new global::VelnoVik.search.FormConditionSet();
                    condition.setStockData(es);
                    condition.ShowDialog();
                });
                program.OnUi(() =>
                {
                    Field<ZDLookUpEdit>(window, "comboBox_condition_trigger_type_0").SelectedIndex = 1;
                    Field<DateTimePicker>(window, "dateTimePickerTriggerTime").Value = DateTime.Now.AddHours(1);
                    Field<Control>(window, "textBox_orderPrice").Text = "6000";
                    Field<Control>(window, "textBox_orderNumber").Text = "1";
                });
                Confirm(program, window, "button_set_Click");
                WaitFor(() => GlobalValues.conditionDataList.Any(c => !string.IsNullOrEmpty(c.tjSequence)), "the condition was not kept");
                var kept = GlobalValues.conditionDataList.First();
                // the condition list's refresh (its tab's 刷新), which rebuilds the list from the front's reply
                GlobalValues.isFrushConditionDataList = true;
                program.Main.frontServerObj.requestConditionSet();
                global::BaseLib.bean.ConditionOrderInfo loaded = null;
                WaitFor(() => (loaded = GlobalValues.conditionDataList.FirstOrDefault(c => c != kept && !string.IsNullOrEmpty(c.tjSequence))) != null, "the condition list did not come back");
                Assert.Contains(loaded.tjTime, loaded.tjTriggerCondition);
            });
        }
    }
}
