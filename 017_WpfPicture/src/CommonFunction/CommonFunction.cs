using System.Collections.Generic;

namespace CommonFunction
{
    /// <summary>
    /// 公共函数: CommonClassLib's, under the name the chart code and its callers use, with the
    /// K-line data functions.
    /// </summary>
    public class CommonFunction : CommonClassLib.CommonFunction
    {
        /// <summary>
        /// Puts a bar in its place by time: a bar of a time already held replaces it, an older
        /// bar goes in front of the newer ones.
        /// </summary>
        public static void PutByTime(List<MarketData> list, MarketData data)
        {
            int i = list.Count;
            while (i > 0 && string.CompareOrdinal(list[i - 1].dateTime, data.dateTime) > 0)
                i--;
            if (i > 0 && list[i - 1].dateTime == data.dateTime)
                list[i - 1] = data;
            else
                list.Insert(i, data);
        }

        /// <summary>
        /// Moving average of the closes over n bars; NaN until n bars have passed.
        /// </summary>
        public static List<double> MovingAverage(List<MarketData> data, int n)
        {
            List<double> result = new List<double>(data.Count);
            double sum = 0;
            for (int i = 0; i < data.Count; i++)
            {
                sum += data[i].closePrice;
                if (i >= n)
                    sum -= data[i - n].closePrice;
                result.Add(i >= n - 1 ? sum / n : double.NaN);
            }
            return result;
        }
    }

    /// <summary>
    /// 一根K线: dateTime is "yyyyMMdd HH:mm:ss".
    /// </summary>
    public class MarketData
    {
        public string dateTime;
        public double openPrice;
        public double highPrice;
        public double lowPrice;
        public double closePrice;
        public double tradeVol;
        public double holdVol;
    }

    /// <summary>
    /// 五档行情 (level 1 in last*, levels 2-5 in Buy/Sale*N).
    /// </summary>
    public class FiveMarketData
    {
        public string code;
        public string lastPrice, lastOpen, lastHigh, lastLow, lastOldClose;
        public string lastNumber, lastFilledNumber, lastHoldNumber;
        public string lastBuyPrice, lastBuyNumber, lastSalePrice, lastSaleNumber;
        public string BuyPrice2, BuyPrice3, BuyPrice4, BuyPrice5, BuyNumber2, BuyNumber3, BuyNumber4, BuyNumber5;
        public string SalePrice2, SalePrice3, SalePrice4, SalePrice5, SaleNumber2, SaleNumber3, SaleNumber4, SaleNumber5;
        public string hideBuyPrice, hideBuyNumber, hideSalePrice, hideSaleNumber;
    }

    /// <summary>
    /// 指标的一个参数: par_value holds the computed series (List&lt;double&gt;) of the line par_Name,
    /// par_CalStr the comma-separated reference levels of a "refLine".
    /// </summary>
    public class DrawParamter
    {
        public string par_Name;
        public string par_CalStr;
        public object par_value;
    }

    /// <summary>
    /// 指标的一个设置值: par_Type "2" marks a value that the title leaves out.
    /// </summary>
    public class Paramter
    {
        public string par_Name;
        public string par_Value;
        public string par_Type;
    }
}
