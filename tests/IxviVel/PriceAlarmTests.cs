using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using IxviVel;
using Xunit;

namespace Tests.IxviVel
{
    public class PriceAlarmTests
    {
        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>A quote of the contract as the market server hands it on, then the main logic's refresh.</summary>
        private static void Quote(string price)
        {
            var quote = new MarketInfo { code = "GCZ6", exchangeCode = "COMEX", type = "Z", oldClose = "2400.0", currPrice = price, currNumber = "1",
                buyPrice = price, buyNumber = "1", salePrice = price, saleNumber = "1", filledNum = "10", holdNum = "" };
            StockInfo row = GlobalFunctions.getStockInfoFutures(quote);
            row.SetMarketData(quote);
            row.freshMarket();
        }

        [Fact]
        public void AnAlarmFiresWhenAQuoteCrossesItsPriceAndNotBefore()
        {
            // The main window ties itself to static events and lists as it is built; it is built in a
            // domain of its own so that the other tests never meet it. The domain is left to the end of the
            // run: unloading it, with the windows it made, brings down Mono's test host.
            AppDomain domain = AppDomain.CreateDomain("FormMain", null, AppDomain.CurrentDomain.SetupInformation);
            domain.DoCallBack(Run);
        }

        private static void Run()
        {
            // xunit's failures do not cross domains: each comes back as its text
            try { AlarmScenario(); }
            catch (Exception e) { throw new Exception(e.ToString()); }
        }

        /// <summary>
        /// A Hong Kong stock's alarm on its nominal price (按盘价, the alarm window's first condition for the market,
        /// which the check reads as any code past 5): the stock account's login connects the stock quote server, whose
        /// quotes carry the nominal price, and the main window's check fires the alarm on it.
        /// </summary>
        [Fact]
        public void AnAlarmOnAHongKongStocksNominalPriceFiresFromItsQuotes()
        {
            ProgramInDomain.Run("NominalPriceAlarm", program =>
            {
                program.Start();
                program.LoadReferenceData();
                program.TradeLogin(global::VelnoVik.FormTradeStockHK.userType, "stock", "stock123");
                ProgramInDomain.WaitFor(() => GlobalValues.CurrentUserStockHK == "stock", "the stock login failed");
                // the market loop refreshes the rows a board lists, here the one the alarm watches
                program.ConnectQuotes();
                StockInfo tencent = GlobalFunctions.getStockInfoStockHK("00700");
                ProgramInDomain.WaitFor(() => tencent.MarketData != null, "no quote of 00700");
                program.OnUi(() => tencent.freshMarket());
                // a level below the price, which the next tick's price stays above
                string level = (GlobalFunctions.PaseDecimal(tencent.nominalPrice) - 10).ToString();
                AlarmInfo alarm = new AlarmInfo { alarmNo = "20261215020202", alarmCode = "00700", alarmName = tencent.name, alarmCondition = "按盘价>=" + level,
                    alarmConparePrice = 0, alarmConpareFlag = 0, alarmSetPrice = level, alarmSetTime = DateTime.Now.ToString(),
                    alarmUserID = GlobalValues.CurrentUserStockHK, TradeType = tencent.TradeType };
                GlobalValues.AlarmSetListALL.Add(alarm);
                GlobalValues.AlarmSetList.Insert(0, alarm);
                // the alarm timer's ticks, until the login's state and the quote link are both seen
                ProgramInDomain.WaitFor(() => { program.OnUi(() => program.Main.alarmtimer_Tick()); return !GlobalValues.AlarmSetList.Contains(alarm); }, "the 按盘价 alarm did not fire");
                Assert.Equal("00700", GlobalValues.AlarmHistoryList[0].alarmCode);
                Assert.True(GlobalFunctions.PaseDecimal(GlobalValues.AlarmHistoryList[0].alarmPrice) >= GlobalFunctions.PaseDecimal(level));
            });
        }

        /// <summary>预警管理 rebuilds the current user's lists from an alarm file of several users: only that user's alarms.</summary>
        [Fact]
        public void TheAlarmManagementListsOnlyTheCurrentUsersAlarms()
        {
            ProgramInDomain.Run("AlarmsOfAUser", program =>
            {
                program.Start();
                GlobalValues.CurrentUserStockHK = "stock";
                AlarmInfo own = new AlarmInfo { alarmNo = "20261215040401", alarmUserID = "stock" };
                AlarmInfo other = new AlarmInfo { alarmNo = "20261215040402", alarmUserID = "other" };
                foreach (AlarmInfo alarm in new[] { own, other })
                {
                    GlobalValues.AlarmSetListALL.Add(alarm);
                    GlobalValues.AlarmHistoryListALL.Add(alarm);
                }
                program.OnUi(program.Main.initCurrUserIDAlarmList);
                Assert.Equal(new[] { own }, GlobalValues.AlarmSetList);
                Assert.Equal(new[] { own }, GlobalValues.AlarmHistoryList);
            });
        }

        /// <summary>
        /// 预警管理's delete, with the settings grid sorted by code so that its rows are not in the list's order:
        /// the alarm on the focused row leaves both lists, and the other one stays.
        /// </summary>
        [Fact]
        public void DeletingTheFocusedAlarmOfASortedGridDeletesThatAlarm()
        {
            AlarmInfo focused = new AlarmInfo { alarmNo = "20261215030301", alarmCode = "A1", alarmSetPrice = "1" };
            AlarmInfo other = new AlarmInfo { alarmNo = "20261215030302", alarmCode = "B1", alarmSetPrice = "2" };
            GlobalValues.AlarmSetListALL.Add(focused);
            GlobalValues.AlarmSetListALL.Add(other);
            GlobalValues.AlarmSetList.Insert(0, focused);
            GlobalValues.AlarmSetList.Insert(0, other);
            try
            {
                using (var form = new global::FenneLio.FormAlarmManage())
                {
                    form.Show();
                    Application.DoEvents();
                    var view = Field<global::BaseLib.TelnoRio.Controls.ZDGridView>(form, "gv_dataGridView_AlarmSetting");
                    view.Columns["alarmCode"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                    view.FocusedRowHandle = 0;
                    Assert.Same(focused, view.GetFocusedRow());
                    typeof(global::FenneLio.FormAlarmManage).GetMethod("button_del_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(form, new object[] { null, EventArgs.Empty });
                }
                Assert.DoesNotContain(focused, GlobalValues.AlarmSetList);
                Assert.DoesNotContain(focused, GlobalValues.AlarmSetListALL);
                Assert.Contains(other, GlobalValues.AlarmSetList);
            }
            finally
            {
                GlobalValues.AlarmSetList.Remove(focused);
                GlobalValues.AlarmSetList.Remove(other);
                GlobalValues.AlarmSetListALL.Remove(focused);
                GlobalValues.AlarmSetListALL.Remove(other);
            }
        }

        private static void AlarmScenario()
        {
            // The main window's refresh checks the alarm list after each round of quotes: an alarm as the
            // alarm window saves it (current price >= 2450) stays while the quote is below it, and fires once a
            // quote reaches it: an alert window opens, the alarm leaves the list and enters the history.
            GlobalValues.CanUseFuturesOutFlag = true;
            FormMain main = new FormMain();
            // The main window names the markets from the language texts, which are not loaded here: the
            // Hong Kong market keeps its name so that a futures row is not taken for one.
            GlobalConstants.MarketType_StockHK = "港股";
            StockInfo row = GlobalFunctions.generateStockInfoByContractInfo(new UseContract { code = "GCZ6", ContractFName = "黄金", FExchangeNo = "COMEX",
                FCommodityNo = "GC", FCommodityType = "F", FDotNum = 1, FLowerTick = 10, FUpperTick = 0.1m });
            GlobalValues.allMarketInfoDicFutures["GCZ6"] = row;
            ServerManagerConfig server = ServerManager.GetServerManagerConfig(ServerType.MarketServerFutures);
            int history = GlobalValues.AlarmHistoryList.Count;
            try
            {
                // The check reads that the futures account is logged in and its quote server connected; the
                // login chain is not run here, so both are marked as it leaves them.
                typeof(AccountDataInfo).GetField("loginState", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(AccountManager.Futures, AccountState.Login);
                server.IsConnected = true;
                // The alarm as the alarm window's OK saves it: current price (index 0), ">=" (index 0), 2450.0.
                AlarmInfo alarm = new AlarmInfo { alarmNo = "20261215010101", alarmCode = row.code, alarmName = row.name, alarmCondition = "现价>=2450.0",
                    alarmConparePrice = 0, alarmConpareFlag = 0, alarmSetPrice = "2450.0", alarmSetTime = DateTime.Now.ToString(),
                    alarmUserID = GlobalValues.CurrentUserStockHK, TradeType = row.TradeType };
                GlobalValues.AlarmSetListALL.Add(alarm);
                GlobalValues.AlarmSetList.Insert(0, alarm);

                Quote("2449.9");
                main.alarmtimer_Tick();
                Assert.Contains(alarm, GlobalValues.AlarmSetList);
                Assert.Equal(history, GlobalValues.AlarmHistoryList.Count);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is global::VelnoVik.FormMsg);

                Quote("2450.3");
                main.alarmtimer_Tick();
                Assert.DoesNotContain(alarm, GlobalValues.AlarmSetList);
                Assert.DoesNotContain(alarm, GlobalValues.AlarmSetListALL);
                AlarmInfo fired = GlobalValues.AlarmHistoryList[0];
                Assert.Equal(new[] { "GCZ6", "2450.3" }, new[] { fired.alarmCode, fired.alarmPrice });
                Form alert = Assert.Single(Application.OpenForms.Cast<Form>(), f => f is global::VelnoVik.FormMsg);
                alert.Close();
            }
            finally
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is global::VelnoVik.FormMsg).ToList())
                    f.Close();
                main.Dispose();
            }
        }
    }
}
