/*
 * Holds a stock reference, price and quantity text, and integer type and direction codes.
 */
using System.Security;

namespace BaseLib.Bean
{
    public partial class FillOrderInfo
    {
        public StockInfo stockInfo;
        public string price = "";
        public string quantity = "";
        public int type;
        public int direct;
    }
}
