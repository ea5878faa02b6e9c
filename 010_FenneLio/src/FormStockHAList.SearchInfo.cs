/*
 * Defines a private nested class of the stock list form that holds one set of search criteria:
 * stock code, type, publisher, an end-date kind, and start/end pairs for strike price, strike
 * rate, receive price and total number. Every numeric field starts at -1. ToString joins all
 * twelve fields into one comma-separated line.
 */
using BaseLib;
using System.Windows.Forms;

namespace FenneLio
{
    public partial class FormStockHAList : DummyDoc, FormInterface, SynchroMarketInterface
    {
        private class SearchInfo
        {
            public string stockCode;
            public string type;
            public string publisher;
            /// <summary>
            /// Each numeric criterion keeps -1 until a caller assigns it, and the instance has no
            /// other setup.
            /// </summary>
            public int endDateKind = -1;
            public decimal strikePriceStart = -1;
            public decimal strikePriceEnd = -1;
            public decimal strikeRateStart = -1;
            public decimal strikeRateEnd = -1;
            public decimal receivePriceStart = -1;
            public decimal receivePriceEnd = -1;
            public decimal totalNumberStart = -1;
            public decimal totalNumberEnd = -1;

            public SearchInfo()
            {
            }

            public override string ToString()
            {
                // Fields appear in declaration order, and null strings format as empty text, so a
                // fresh instance gives ",,,-1,-1,-1,-1,-1,-1,-1,-1,-1".
                return string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11}", this.stockCode, this.type, this.publisher, this.endDateKind, this.strikePriceStart, this.strikePriceEnd, this.strikeRateStart, this.strikeRateEnd, this.receivePriceStart, this.receivePriceEnd, this.totalNumberStart, this.totalNumberEnd);
            }
        }
    }
}
