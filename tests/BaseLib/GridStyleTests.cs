using System;
using BaseLib;
using Xunit;

namespace Tests.BaseLib
{
    public class GridStyleTests
    {
        // The quote, trade, plain and query-list styles replace the grid's cell styles; the cells are painted with the font
        // they inherit, which is the grid's own.
        [Fact]
        public void EachGridStyleLeavesItsCellsTheGridsFont()
        {
            // the colours the styles read come with the skin, which the main window applies at start
            ZDSkinManager.changeSkin(GlobalValues.currentSkinNo);
            var styles = new Action<DoubleBufferDataGridView>[]
            {
                g => g.setStyle(new DrabetorGeInfo()),
                g => g.RefreshToTradeStyle(new DrabetorGeInfo()),
                g => g.RefreshToNormalStyle(new DrabetorGeInfo()),
                g => g.setSearchListStyle(new DrabetorGeInfo()),
            };
            foreach (var style in styles)
            {
                var grid = new DoubleBufferDataGridView();
                grid.Columns.Add("price", "price");
                grid.Rows.Add("6050.25");
                style(grid);
                Assert.Equal(grid.Font, grid.Rows[0].Cells[0].InheritedStyle.Font);
            }
        }
    }
}
