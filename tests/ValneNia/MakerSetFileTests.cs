/*
 * Saves one fully filled MakerSet with SaveMakerData into a fresh temp folder and reads it back
 * with LoadMakerData. The test checks that the file does not show its content as plain text, and
 * that prices, limits, both legs and the run periods come back unchanged. The folder path ends
 * with a directory separator because the file path is built by plain concatenation of the folder,
 * the KeyId and .xml. Dispose checks that the folder exists before deleting it, since the test
 * never creates the folder itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BaseLib;
using BaseLib.Bean;
using Xunit;
using MakerFunction = ValneNia.CommonFunction;

namespace Tests.ValneNia
{
    /// <summary>
    /// A maker set is kept in an encrypted file of its own, named after its key, and read back
    /// when its user logs in.
    /// </summary>
    [Collection("ValneNia")]
    public class MakerSetFileTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "maker" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public void Dispose()
        {
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ASavedSetLoadsBackWithItsLegsLimitsAndRunPeriods()
        {
            // Each RunTimeList entry is a start and end pair on day one of year one. Only the time
            // of day shows in GetRunningList's output.
            var maker = new MakerSet
            {
                UserId = "u1", Code = "TCH", KeyId = "u1~TCH", Name = "腾讯", PriceFormula = "P1*F=P2*S+C",
                paramP1 = 2, paramP2 = 1, paramC = 0.5m, MinChangePrice = 0.05m,
                BuyPriceDifference = -0.5m, SellPriceDifference = 0.5m, BuyUpperLimit = 100, SellUpperLimit = 80,
                MaxPriceDifference = 30, MaxOnceOrderQuantity = 25,
                RunTimeList = new List<DateTime[]>
                {
                    new[] { new DateTime(1, 1, 1, 9, 15, 0), new DateTime(1, 1, 1, 12, 0, 0) },
                    new[] { new DateTime(1, 1, 1, 13, 0, 0), new DateTime(1, 1, 1, 16, 0, 0) },
                },
                FutureDetail = new MakerSetDeatil { KeyId = "u1~TCH", code = "TCH2612", exchangeNo = "HKEX", TradeType = TradeType.Futures, quantity = 1, priceTolerance = 0 },
                StockDetail = new MakerSetDeatil { KeyId = "u1~TCH", code = "00700", exchangeNo = "HKEX", TradeType = TradeType.StockHK, quantity = 100, priceTolerance = 2 },
            };

            MakerFunction.SaveMakerData(folder, maker);
            string file = folder + "u1~TCH.xml";
            // The futures leg's code must not appear in the raw file text, so the content is not
            // stored as plain text.
            Assert.DoesNotContain("TCH2612", File.ReadAllText(file));

            MakerSet loaded = MakerFunction.LoadMakerData(file);

            // Values are compared boxed in object arrays, so every expected number is written as a
            // decimal: 2m rather than 2, because a boxed int never equals a boxed decimal.
            Assert.Equal(new object[] { "u1~TCH", "腾讯", "TCH", 2m, 0.5m, -0.5m, 0.5m, 100m, 80m, 30m, 25m },
                new object[] { loaded.KeyId, loaded.Name, loaded.Code, loaded.paramP1, loaded.paramC, loaded.BuyPriceDifference, loaded.SellPriceDifference, loaded.BuyUpperLimit, loaded.SellUpperLimit, loaded.MaxPriceDifference, loaded.MaxOnceOrderQuantity });
            Assert.Equal(new object[] { "TCH2612", TradeType.Futures, 1m }, new object[] { loaded.FutureDetail.code, loaded.FutureDetail.TradeType, loaded.FutureDetail.quantity });
            Assert.Equal(new object[] { "00700", TradeType.StockHK, 100m, 2m }, new object[] { loaded.StockDetail.code, loaded.StockDetail.TradeType, loaded.StockDetail.quantity, loaded.StockDetail.priceTolerance });
            // Each period is formatted as HH:mm:ss, two spaces, a full-width tilde, two spaces,
            // and the end time. Periods are joined with CRLF in list order.
            Assert.Equal("09:15:00  ～  12:00:00\r\n13:00:00  ～  16:00:00", MakerFunction.GetRunningList(loaded.RunTimeList));
        }
    }
}
