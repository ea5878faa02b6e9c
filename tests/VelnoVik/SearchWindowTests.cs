using System.Collections.Generic;
using BaseLib;
using BaseLib.Bean;
using VelnoVik.search;
using Xunit;

namespace Tests.VelnoVik
{
    public class SearchWindowTests
    {
        private static InfoData Tab(int type)
        {
            return new InfoData { InfoType = 1146, Info = type };
        }

        [Fact]
        public void PositionsWindowShowsTheMarketTheProgramNamesAndReportsItBack()
        {
            using (var form = new FormSearchHold())
            {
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
                    Assert.Equal(new[] { 1053 }, sent);
                    // the mainland stock page cancels its own list, which is empty
                    form.SendInfoToFrom(Tab(3));
                    form.cancelAll(true);
                    Assert.Equal(new[] { 1053 }, sent);
                }
                finally
                {
                    GlobalValues.GuaDanDataList = futures;
                    GlobalValues.GuaDanDataListStockCN = stockCN;
                }
            }
        }
    }
}
