/*
 * Describes one stock holding row of twenty-five fields (client, exchange, commodity, direction,
 * prices, volumes, money totals and status) and converts it to and from an '@'-separated line.
 * MyToString writes every field in a fixed order, MyReadString reads them back by position, and
 * MyPropToString returns the column names in that same order, so the three must change together.
 * Numeric fields go through CommonFunction converters on read.
 */
using System;

namespace CommonClassLib
{
    public class HoldResponseInfoStock : NetParent
    {
        public string FClientNo { get; set; }

        public string FExchangeNo { get; set; }

        public string FCommodityNo { get; set; }

        public string FDirect { get; set; }

        public decimal FHoldPrice { get; set; }

        public int FCanTradeVol { get; set; }

        public int FTodayBuyVol { get; set; }

        public int FFrozenVol { get; set; }

        public decimal FTotalBuyMoney { get; set; }

        public decimal FTotalSellMoney { get; set; }

        public int FTotalBuyVol { get; set; }

        public int FTotalSellVol { get; set; }

        public string FOpenDate { get; set; }

        public decimal FFlatProfit { get; set; }

        /// <summary>
        /// The three FHkex counters sit at positions 14, 15 and 16; only the first two are required
        /// when reading.
        /// </summary>
        public int FHkexT1 { get; set; }

        public int FHkexT2 { get; set; }

        public int FHkexT3 { get; set; }

        public int FUnsettleVol { get; set; }

        public int FSettledVol { get; set; }

        public int FHoldVol { get; set; }

        public int FTodaySaleVol { get; set; }

        public decimal FSellFrozenMoney { get; set; }

        public decimal FOpenPrice { get; set; }

        /// <summary>
        /// Sits at position 23 on the line. It is read as an int and keeps its current value (0 on
        /// a new object) when the line is shorter.
        /// </summary>
        public int status { get; set; }
        public string orderNo { get; set; }

        public override string MyToString()
        {
            // Numbers are written with ToString. The order of segments here is the index order
            // MyReadString expects.
            return FClientNo + "@" + FExchangeNo + "@" + FCommodityNo + "@" + FDirect + "@" + FHoldPrice.ToString() + "@" + FCanTradeVol.ToString() + "@" + FTodayBuyVol.ToString() +
                "@" + FFrozenVol.ToString() + "@" + FTotalBuyMoney.ToString() + "@" + FTotalSellMoney.ToString() + "@" + FTotalBuyVol.ToString() + "@" + FTotalSellVol.ToString() +
                "@" + FOpenDate + "@" + FFlatProfit.ToString() + "@" + FHkexT1.ToString() + "@" + FHkexT2.ToString() + "@" + FHkexT3.ToString() +
                "@" + FUnsettleVol.ToString() + "@" + FSettledVol.ToString() + "@" + FHoldVol.ToString() + "@" + FTodaySaleVol.ToString() + "@" + FSellFrozenMoney.ToString() +
                "@" + FOpenPrice.ToString() + "@" + this.status.ToString() + "@" + this.orderNo;
        }
        public override void MyReadString(string temp)
        {
            // Positions 0 to 15 are required; a line with fewer than sixteen parts throws on
            // indexing.
            string[] temps = temp.Split('@');
            this.FClientNo = temps[0];
            this.FExchangeNo = temps[1];
            this.FCommodityNo = temps[2];
            this.FDirect = temps[3];
            this.FHoldPrice = CommonFunction.StringToDecimal(temps[4]);
            this.FCanTradeVol = CommonFunction.StringToInt(temps[5]);
            this.FTodayBuyVol = CommonFunction.StringToInt(temps[6]);
            this.FFrozenVol = CommonFunction.StringToInt(temps[7]);
            this.FTotalBuyMoney = CommonFunction.StringToDecimal(temps[8]);
            this.FTotalSellMoney = CommonFunction.StringToDecimal(temps[9]);
            this.FTotalBuyVol = CommonFunction.StringToInt(temps[10]);
            this.FTotalSellVol = CommonFunction.StringToInt(temps[11]);
            this.FOpenDate = temps[12];
            this.FFlatProfit = CommonFunction.StringToDecimal(temps[13]);
            this.FHkexT1 = CommonFunction.StringToInt(temps[14]);
            this.FHkexT2 = CommonFunction.StringToInt(temps[15]);

            // Each later field is read only if its position exists. A twenty-part line fills
            // FHkexT3 through FHoldVol (positions 16 to 19) and leaves FTodaySaleVol onward
            // unchanged.
            if (temps.Length > 16)
                this.FHkexT3 = CommonFunction.StringToInt(temps[16]);
            if (temps.Length > 17)
                this.FUnsettleVol = CommonFunction.StringToInt(temps[17]);
            if (temps.Length > 18)
                this.FSettledVol = CommonFunction.StringToInt(temps[18]);
            if (temps.Length > 19)
                this.FHoldVol = CommonFunction.StringToInt(temps[19]);
            if (temps.Length > 20)
                this.FTodaySaleVol = CommonFunction.StringToInt(temps[20]);
            if (temps.Length > 21)
                this.FSellFrozenMoney = CommonFunction.StringToDecimal(temps[21]);
            if (temps.Length > 22)
                this.FOpenPrice = CommonFunction.StringToDecimal(temps[22]);
            if (temps.Length > 23)
                this.status = CommonFunction.StringToInt(temps[23]);
            // orderNo is the last position and stays a string, with no conversion.
            if (temps.Length > 24)
                this.orderNo = temps[24];
        }
        public static string MyPropToString()
        {
            // Must list the same names in the same order that MyToString writes them.
            return "FClientNo@FExchangeNo@FCommodityNo@FDirect@FHoldPrice@FCanTradeVol@FTodayBuyVol@FFrozenVol@FTotalBuyMoney@FTotalSellMoney@FTotalBuyVol@FTotalSellVol@FOpenDate@FFlatProfit@FHkexT1@FHkexT2@FHkexT3@FUnsettleVol@FSettledVol@FHoldVol@FTodaySaleVol@FSellFrozenMoney@FOpenPrice@status@orderNo";
        }
    }
}
