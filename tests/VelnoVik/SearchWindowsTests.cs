using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using VelnoVik.search;
using Xunit;

namespace Tests.VelnoVik
{
    /// <summary>
    /// The query windows the order tickets and the main window drive: the fill window's market
    /// tabs and refresh, the order window's single cancel.
    /// </summary>
    public class SearchWindowsTests : IDisposable
    {
        private readonly bool[] flags;

        public SearchWindowsTests()
        {
            flags = new[] { GlobalValues.CanUseFuturesOutFlag, GlobalValues.CanUseFuturesInnerFlag, GlobalValues.CanUseStockCNFlag,
                GlobalValues.CanUseStockHKAMFlag, GlobalValues.CanUseStockKRXFlag, GlobalValues.CanUseSpotFlag, GlobalValues.CanUseINEFlag };
            // an account that may trade every market: every tab stays
            GlobalValues.CanUseFuturesOutFlag = GlobalValues.CanUseFuturesInnerFlag = GlobalValues.CanUseStockCNFlag = true;
            GlobalValues.CanUseStockHKAMFlag = GlobalValues.CanUseStockKRXFlag = GlobalValues.CanUseSpotFlag = GlobalValues.CanUseINEFlag = true;
        }

        public void Dispose()
        {
            GlobalValues.CanUseFuturesOutFlag = flags[0];
            GlobalValues.CanUseFuturesInnerFlag = flags[1];
            GlobalValues.CanUseStockCNFlag = flags[2];
            GlobalValues.CanUseStockHKAMFlag = flags[3];
            GlobalValues.CanUseStockKRXFlag = flags[4];
            GlobalValues.CanUseSpotFlag = flags[5];
            GlobalValues.CanUseINEFlag = flags[6];
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void Click(object form, string name)
        {
            form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>An open order ticket, as the query windows find it by its key.</summary>
        private class Ticket : FormInterface
        {
            private readonly int key;
            public Ticket(int key) { this.key = key; }
            public event InfoEvent.InfoEventHander InfoHandler { add { } remove { } }
            public void SendInfoToFrom(InfoData obj) { }
            public void setAddKey(int addKey) { }
            public int GetFromKey() { return key; }
        }

        [Fact]
        public void FillWindowShowsTheTabOfAMarketTypeAndOfTheActiveTicket()
        {
            using (FormSearchFill fill = new FormSearchFill())
            {
                fill.Show();
                Application.DoEvents();
                // the codes the main window reads back (1 HK, 2 futures, 3 A-share, 4 domestic
                // futures, 5 US, 7 spot, 8 Korea, 9 the futures' INE sub-tab)
                foreach (int type in new[] { 5, 9, 1, 4, 8, 2, 7, 3 })
                {
                    fill.changeTabDisplayByType(type);
                    Assert.Equal(type, fill.getSelectTabType());
                }

                // a ticket that has become the active one brings its market's tab forward
                Ticket ticket = new Ticket(GlobalValues.useNewTradeFlag ? GlobalFormIDDefine.FormTradeStockAM : GlobalFormIDDefine.FormTradeStockAMOld);
                int active = GlobalValues.activedTradeFormKey;
                GlobalValues.LoadFormList.TryAdd(-9016, ticket);
                try
                {
                    GlobalValues.activedTradeFormKey = ticket.GetFromKey();
                    fill.changeTabDisplay();
                    Assert.Equal(5, fill.getSelectTabType());
                }
                finally
                {
                    GlobalValues.LoadFormList.TryRemove(-9016, out _);
                    GlobalValues.activedTradeFormKey = active;
                }
                // once it is gone, nothing moves
                fill.changeTabDisplayByType(3);
                fill.changeTabDisplay();
                Assert.Equal(3, fill.getSelectTabType());
            }
        }

        [Fact]
        public void FillRefreshClearsAndAsksForTheSelectedMarketsFills()
        {
            List<int> raised = new List<int>();
            string futuresUser = GlobalValues.CurrentUserFutures, amUser = GlobalValues.CurrentUserStockAM;
            GlobalValues.CurrentUserFutures = "F1";
            GlobalValues.CurrentUserStockAM = "A1";
            // the fill lists the main window makes at start
            GlobalValues.ChengJiaoDetailDataList = GlobalValues.ChengJiaoDetailDataList ?? new TradeDataCollection<ChengJiaoDetailInfo>(TradeType.Futures);
            GlobalValues.TiaoqiDetailDataList = GlobalValues.TiaoqiDetailDataList ?? new BindingCollection<ChengJiaoDetailInfo>();
            GlobalValues.ChengJiaoDataListDetailIne = GlobalValues.ChengJiaoDataListDetailIne ?? new TradeDataCollection<ChengJiaoDetailInfo>(TradeType.FuturesCNOut);
            using (FormSearchFill fill = new FormSearchFill())
            {
                try
                {
                    fill.InfoHandler += (sender, e) => raised.Add(e.EventArg.InfoType);
                    fill.Show();
                    Application.DoEvents();
                    Control refresh = Field<Control>(fill, "button_Frush");

                    GlobalValues.ChengJiaoDetailDataList.Add(new ChengJiaoDetailInfo { code = "CL1" });
                    fill.changeTabDisplayByType(2);
                    Click(fill, "button_Frush_Click");
                    Assert.Equal(new[] { 1121 }, raised);
                    Assert.Empty(GlobalValues.ChengJiaoDetailDataList);
                    // the button waits for the answer (1179) before it may be pressed again
                    Assert.False(refresh.Enabled);
                    fill.SendInfoToFrom(new InfoData { InfoType = 1179 });
                    Assert.True(refresh.Enabled);

                    fill.changeTabDisplayByType(5);
                    Click(fill, "button_Frush_Click");
                    Assert.Equal(new[] { 1121, 1123 }, raised);
                }
                finally
                {
                    GlobalValues.CurrentUserFutures = futuresUser;
                    GlobalValues.CurrentUserStockAM = amUser;
                }
            }
        }

        [Fact]
        public void OrderWindowCancelsTheSelectedQueuedOrderUnderItsMarketsCode()
        {
            string columns = Path.Combine(Path.GetTempPath(), "velnovik_columns_order_stockhk.cfg");
            File.WriteAllText(columns, "field@display@align@order@width@zh_CN@zh_TW@en_US\ncode@1@0@1@80@代码@代碼@Code\nstatus@1@0@2@80@状态@狀態@Status\n");
            string columnFile = GlobalValues.ColumnDisplayFile_Order_StockHK;
            GlobalValues.ColumnDisplayFile_Order_StockHK = columns;
            WeiTuoInfo queued = new WeiTuoInfo { code = "00700", status = GlobalConstants.TRADE_STATUS_YIPAIDUI };
            TradeDataManager.StockHKEX.WeiTuoDataList.Add(queued);
            List<InfoData> raised = new List<InfoData>();
            try
            {
                using (FormSearchOrder order = new FormSearchOrder())
                {
                    order.InfoHandler += (sender, e) => raised.Add(e.EventArg);
                    order.Show();
                    Application.DoEvents();
                    order.changeTabDisplayByType(1);
                    DataGridView grid = Field<DataGridView>(order, "dataGrid_WeituoStockHK");
                    grid.Rows[grid.Rows.Count - 1].Selected = true;

                    Click(order, "button_Cancel_Selected_Click");
                    InfoData cancel = Assert.Single(raised);
                    Assert.Equal(1052, cancel.InfoType);
                    Assert.Same(queued, cancel.Info);
                }
            }
            finally
            {
                TradeDataManager.StockHKEX.WeiTuoDataList.Remove(queued);
                GlobalValues.ColumnDisplayFile_Order_StockHK = columnFile;
                File.Delete(columns);
            }
        }
    }
}
