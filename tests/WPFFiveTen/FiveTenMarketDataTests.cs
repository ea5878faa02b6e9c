using WPFFiveTen;
using Xunit;

namespace Tests.WPFFiveTen
{
    public class FiveTenMarketDataTests
    {
        [Fact]
        public void ClearDataEmptiesEveryLevel()
        {
            FiveTenMarketData data = new FiveTenMarketData { code = "CL", lastPrice = "61.2", lastBuyPrice = "61.1", BuyPrice10 = "60.2", SaleNumber5 = "7" };
            data.ClearData();
            Assert.Equal("", data.code);
            Assert.Equal("", data.lastPrice);
            Assert.Equal("", data.lastBuyPrice);
            Assert.Equal("", data.BuyPrice10);
            Assert.Equal("", data.SaleNumber5);
        }
    }
}
