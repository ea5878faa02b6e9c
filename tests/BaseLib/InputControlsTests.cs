using System.Windows.Forms;
using BaseLib;
using BaseLib.Input;
using BaseLib.TelnoRio.Controls;
using Xunit;

namespace Tests.BaseLib
{
    public class InputControlsTests
    {
        // The A-share ticket's code box (type 3) offers the A-shares only, and hands the ticket the candidate's code, which
        // it looks up in the contracts (the list shows "code：name").
        [Fact]
        public void TheAShareCodeBoxOffersTheASharesAndGivesTheCandidatesCode()
        {
            StockInfo ashare = new StockInfo { code = "600000.CN", name = "浦发银行", MarketType = GlobalConstants.MarketType_StockCN };
            StockInfo hk = new StockInfo { code = "00700", name = "腾讯控股", MarketType = GlobalConstants.MarketType_StockHK };
            GlobalValues.AllMarketInfoListStockHK.Add(ashare);
            GlobalValues.AllMarketInfoListStockHK.Add(hk);
            try
            {
                ZDTextBox box = new ZDTextBox();
                box.setType(3);
                box.Text = "6";
                Assert.Equal("600000.CN", box.textBox.getSelectedItemText());
                box.Text = "007";
                Assert.Equal("007", box.textBox.getSelectedItemText());
            }
            finally
            {
                GlobalValues.AllMarketInfoListStockHK.Remove(ashare);
                GlobalValues.AllMarketInfoListStockHK.Remove(hk);
            }
        }

        // The query windows remove the tabs of the markets not in use; the tab that then stands selected shows its page.
        [Fact]
        public void RemovingTheSelectedTabShowsTheNextOnesPage()
        {
            using (Form form = new Form())
            {
                TabControlEx tabs = new TabControlEx { Dock = DockStyle.Fill };
                TabPage stock = new TabPage("股票"), ashare = new TabPage("A股");
                tabs.TabPages.AddRange(new[] { stock, ashare });
                form.Controls.Add(tabs);
                form.Show();
                tabs.TabPages.Remove(stock);
                Assert.Same(ashare, tabs.SelectedTab);
                Assert.True(ashare.Visible);
            }
        }

        // 选择合约's tree (ZDContractTreeList) lists, under its market-maker root once opened, the logged-in strategy
        // quotes, as the other contract trees do.
        [Fact]
        public void OpeningTheMarketMakerRootListsItsContracts()
        {
            StockInfo maker = new StockInfo { code = "MM01", strategyInfo = new StrategyCombination { userId = "mm" } };
            GlobalValues.StrategyMarketDataListAll.Add(maker);
            GlobalValues.loginedUserList.Add("mm");
            try
            {
                ZDContractTreeList tree = new ZDContractTreeList { TradeType = TradeType.Maker };
                tree.ResetTreeList();
                var list = (DevExpress.XtraTreeList.TreeList)typeof(ZDContractTreeList).GetField("treeList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(tree);
                list.Nodes[0].Expand();
                Assert.Equal("MM01", list.Nodes[0].Nodes[0].GetDisplayText(list.Columns[0]));
            }
            finally
            {
                GlobalValues.StrategyMarketDataListAll.Remove(maker);
                GlobalValues.loginedUserList.Remove("mm");
            }
        }
    }
}
