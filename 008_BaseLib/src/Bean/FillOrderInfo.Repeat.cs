/*
 * Plain order data: a StockInfo, type, direct, and price and quantity as empty-default strings.
 */
using Drabetor.Bean;

namespace BaseLib.Bean
{
    public class FillOrderInfo
    {
        public StockInfo stockInfo;

        public int type;

        public int direct;

        public string price = "";

        public string quantity = "";
    }
}
