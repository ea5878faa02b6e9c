using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using Xunit;

namespace Tests.FenneLio
{
    public class QuoteRowTests
    {
        [Fact]
        public void AListRowShowsEachQuoteOfItsContractOnceTheRefreshRuns()
        {
            // A quote list's row is built from the contract; when a quote arrives the market server object
            // finds the row by the quote's code and exchange and hands the quote on, and the main logic's
            // timer refreshes the row, whose changes the list's grid sees through PropertyChanged.
            StockInfo row = GlobalFunctions.generateStockInfoByContractInfo(new UseContract { code = "CLZ6", FExchangeNo = "NYMEX", FCommodityNo = "CL",
                FCommodityType = "F", FDotNum = 2, FLowerTick = 100, FUpperTick = 0.01m });
            GlobalValues.allMarketInfoDicFutures["CLZ6"] = row;
            var changed = new List<string>();
            row.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            try
            {
                var first = new MarketInfo { code = "CLZ6", exchangeCode = "NYMEX", type = "Z", oldClose = "70.00", currPrice = "71.50", currNumber = "3",
                    buyPrice = "71.49", buyNumber = "5", salePrice = "71.51", saleNumber = "4", filledNum = "100", holdNum = "" };
                StockInfo found = GlobalFunctions.getStockInfoFutures(first);
                Assert.Same(row, found);
                found.SetMarketData(first);
                Assert.Empty(changed);
                found.freshMarket();
                Assert.Equal(new[] { "71.50", "3", "1.50", "2.14", "71.49", "71.51", "100" },
                    new[] { row.currPrice, row.currNumber, row.upDown, row.upDownPercent, row.buyPrice, row.salePrice, row.totalNumber });
                Assert.Contains("currPrice", changed);

                // The next quote, below the previous settlement, replaces the shown one only when the
                // refresh runs again.
                var second = new MarketInfo { code = "CLZ6", exchangeCode = "NYMEX", type = "Z", oldClose = "70.00", currPrice = "69.25", currNumber = "2",
                    buyPrice = "69.24", buyNumber = "1", salePrice = "69.26", saleNumber = "7", filledNum = "102", holdNum = "" };
                GlobalFunctions.getStockInfoFutures(second).SetMarketData(second);
                Assert.Equal("71.50", row.currPrice);
                found.freshMarket();
                Assert.Equal(new[] { "69.25", "2", "-0.75", "-1.07", "69.24", "69.26", "102" },
                    new[] { row.currPrice, row.currNumber, row.upDown, row.upDownPercent, row.buyPrice, row.salePrice, row.totalNumber });
            }
            finally
            {
                StockInfo removed;
                GlobalValues.allMarketInfoDicFutures.TryRemove("CLZ6", out removed);
            }
        }

        [Fact]
        public void TheQuoteBoardPaintsEveryRowOfTheExchangeItShows()
        {
            // The quote board's futures grid as FormAllMarket's InitDataGrid sets it up (the shipped columns, the
            // market style, virtual mode), bound to the rows initMarketDataDisplayFutures gives an exchange; every
            // contract of the exchange (each with its name, as the contract lists bring it) is a row, and each row
            // is painted.
            var contracts = new List<StockInfo>();
            foreach (var code in new[] { "ESZ6", "NQZ6", "YMZ6" })
                contracts.Add(GlobalFunctions.generateStockInfoByContractInfo(new UseContract { code = code, ContractFName = "股指" + code, FExchangeNo = "CME",
                    FCommodityNo = code.Substring(0, 2), FCommodityType = "F", FDotNum = 2, FLowerTick = 100, FUpperTick = 0.01m }));
            GlobalValues.AllMarketInfoListFutures.AddRange(contracts);
            try
            {
                var board = new DataGridInfo();
                board.setDataByExchangeNo("CME");
                var rows = board.StockDataCollection;
                Assert.Equal(new[] { "ESZ6", "NQZ6", "YMZ6" }, rows.Select(r => r.code));
                using (var form = new Form { ClientSize = new Size(800, 200) })
                using (var grid = new ZDMarketGridView { Dock = DockStyle.Fill })
                {
                    form.Controls.Add(grid);
                    grid.InitColumns(GlobalValues.ColumnDisplayFile_HangQing_Futures, false);
                    grid.RefreshStyle();
                    grid.VirtualMode = true;
                    grid.DataSource = rows;
                    form.Show();
                    Application.DoEvents();
                    using (var shot = new Bitmap(grid.Width, grid.Height))
                    {
                        grid.DrawToBitmap(shot, new Rectangle(0, 0, grid.Width, grid.Height));
                        Color back = grid.styleConfig.RowBackColor;
                        for (int i = 0; i < rows.Count; i++)
                        {
                            Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns["code"].Index, i, false);
                            int ink = 0;
                            for (int x = cell.Left + 2; x < cell.Right - 2; x++)
                                for (int y = cell.Top + 2; y < cell.Bottom - 2; y++)
                                    if (shot.GetPixel(x, y).ToArgb() != back.ToArgb()) ink++;
                            Assert.True(ink > 0, "row " + i + " (" + rows[i].code + ") is not painted");
                        }
                    }
                }
            }
            finally
            {
                GlobalValues.AllMarketInfoListFutures.RemoveAll(contracts.Contains);
            }
        }

        [Fact]
        public void AWatchlistTabShowsItsSavedRowsUnderTheWatchlistsColumns()
        {
            // The board on a watchlist tab (its rows as the tab's file gives them back at start) takes the
            // watchlist's column file, so the rows show.
            var tab = new DataGridInfo { exchangeNo = "w" + Guid.NewGuid().ToString("N") };
            tab.StockDataCollection = new BindingCollection<StockInfo>();
            tab.StockDataCollection.Add(GlobalFunctions.generateStockInfoByContractInfo(new UseContract { code = "ESZ6", FExchangeNo = "CME",
                FCommodityNo = "ES", FCommodityType = "F", FDotNum = 2, FLowerTick = 100, FUpperTick = 0.25m }));
            GlobalValues.hangqingSelfInfoList.Add(tab);
            try
            {
                using (var layout = new global::IxviVel.SystemLayout.FormDefaultLayout2())
                {
                    var board = layout.handler.CreateInstance<global::FenneLio.FormAllMarket>();
                    board.Show();
                    Application.DoEvents();
                    Assert.Equal(global::BaseLib.DraraVio.ZDEnumCls.MarketType.MarketSelf, board.MarketType);
                    board.Exchange = tab.exchangeNo;
                    var grid = (DataGridView)typeof(global::FenneLio.FormAllMarket).GetField("dgvSM", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(board);
                    Assert.Contains(grid.Columns.Cast<DataGridViewColumn>(), c => c.DataPropertyName == "code");
                    Assert.Equal("ESZ6", Assert.Single(grid.Rows.Cast<DataGridViewRow>()).Cells["code"].Value);
                }
            }
            finally
            {
                GlobalValues.hangqingSelfInfoList.Remove(tab);
            }
        }
    }
}
