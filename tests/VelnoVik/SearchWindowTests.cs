/*
 * Exercises the query windows' market pages through SendInfoToFrom with type-1146 messages whose
 * Info is a tab type, with getSelectTabType reading the current type back. One test covers
 * FormSearchHold's tab switching, one covers FormSearchGuaDan's cancelAll, which works only on the
 * working order list of the page shown, and one covers FormSearchHold's stop-loss filter by held
 * contract. The global lists each test replaces are saved first and restored in finally.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using BaseLib;
using BaseLib.Bean;
using BaseLib.bean;
using VelnoVik.search;
using Xunit;

namespace Tests.VelnoVik
{
    public class SearchWindowTests
    {
        private static InfoData Tab(int type)
        {
            // The Info is boxed as an int tab type, not a NetInfo.
            return new InfoData { InfoType = 1146, Info = type };
        }

        [Fact]
        public void PositionsWindowShowsTheMarketTheProgramNamesAndReportsItBack()
        {
            using (var form = new FormSearchHold())
            {
                // Each switch is read straight back, so the tab shown and the type reported must
                // agree.
                form.SendInfoToFrom(Tab(5));
                Assert.Equal(5, form.getSelectTabType());
                form.SendInfoToFrom(Tab(9));
                Assert.Equal(9, form.getSelectTabType());
                // back to the futures page leaves its energy sub-page
                form.SendInfoToFrom(Tab(2));
                Assert.Equal(2, form.getSelectTabType());
                form.SendInfoToFrom(Tab(3));
                Assert.Equal(3, form.getSelectTabType());
                // an unknown type leaves the page
                form.SendInfoToFrom(Tab(6));
                Assert.Equal(3, form.getSelectTabType());
            }
        }

        [Fact]
        public void WorkingOrdersCancelAllAsksTheMarketOfThePageShown()
        {
            // the lists as the main window makes them at start
            var futures = GlobalValues.GuaDanDataList;
            var stockCN = GlobalValues.GuaDanDataListStockCN;
            GlobalValues.GuaDanDataList = new TradeDataCollection<GuaDanInfo>(TradeType.Futures);
            GlobalValues.GuaDanDataListStockCN = new System.ComponentModel.BindingList<GuaDanInfo>();
            var sent = new List<int>();
            // One working futures order, added only after the empty case is checked.
            var order = new GuaDanInfo { orderNo = "7", localNo = "1", jiaoyisuo_code = "CME" };
            using (var form = new FormSearchGuaDan())
            {
                form.InfoHandler += (s, e) => sent.Add(e.EventArg.InfoType);
                form.SendInfoToFrom(Tab(2));
                Assert.Equal(2, form.getSelectTabType());
                // nothing working: the quick cancel sends nothing
                form.cancelAll(true);
                Assert.Empty(sent);
                GlobalValues.GuaDanDataList.Add(order);
                try
                {
                    form.cancelAll(true);
                    // One message of type 1053 for the one working futures order.
                    Assert.Equal(new[] { 1053 }, sent);
                    // the mainland stock page cancels its own list, which is empty
                    form.SendInfoToFrom(Tab(3));
                    form.cancelAll(true);
                    // Still only the earlier message: the stock page looks only at its own list.
                    Assert.Equal(new[] { 1053 }, sent);
                }
                finally
                {
                    GlobalValues.GuaDanDataList = futures;
                    GlobalValues.GuaDanDataListStockCN = stockCN;
                }
            }
        }

        [Fact]
        public void StopLossPageShowsTheOrdersOfTheChosenHoldingOrOfNoHolding()
        {
            // the lists as the main window makes them at start
            var holds = GlobalValues.ChiCangDataList;
            var settings = GlobalValues.yingsunsetDataList;
            // The filter handle is saved and restored along with the lists.
            var filter = GlobalValues.StopLossProfitFilterHandle;
            // One held contract, CL2601; GC2602 has a stop-loss setting but no holding.
            GlobalValues.ChiCangDataList = new BindingList<ChiCangInfo> { new ChiCangInfo { code = "CL2601" } };
            GlobalValues.yingsunsetDataList = new BindingList<YingSunSetInfo> { new YingSunSetInfo { contractNo = "CL2601" }, new YingSunSetInfo { contractNo = "GC2602" } };
            try
            {
                using (var form = new FormSearchHold())
                {
                    // initData and then BindHoldCodeList fill the code list from the holdings.
                    form.initData();
                    form.BindHoldCodeList();
                    // The combo box is a private field, read by reflection; setting SelectedIndex
                    // refilters StopLossProfitSetDataList.
                    var codes = (ZDComboBoxBack)typeof(FormSearchHold).GetField("cmb_codeList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    // the list: all, no holding, then each held contract
                    codes.SelectedIndex = 2;
                    Assert.Equal(new[] { "CL2601" }, GlobalValues.StopLossProfitSetDataList.Select(x => x.contractNo));
                    codes.SelectedIndex = 1;
                    // The no-holding entry shows only settings whose contract is not held.
                    Assert.Equal(new[] { "GC2602" }, GlobalValues.StopLossProfitSetDataList.Select(x => x.contractNo));
                    codes.SelectedIndex = 0;
                    // The all entry shows both settings.
                    Assert.Equal(2, GlobalValues.StopLossProfitSetDataList.Count);
                }
            }
            finally
            {
                GlobalValues.ChiCangDataList = holds;
                GlobalValues.yingsunsetDataList = settings;
                GlobalValues.StopLossProfitFilterHandle = filter;
                // The filtered list is shared and is emptied so later tests start without these
                // settings.
                GlobalValues.StopLossProfitSetDataList.Clear();
            }
        }
    }
}
