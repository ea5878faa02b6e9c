/*
 * Carries a K-line query: the market type, exchange, contract and commodity codes and the K-line
 * type as strings, with nullable start and end times.
 */
using System;

namespace BaseLib
{
    public partial class KLineInfo
    {
        public string MarketType { get; set; }
        public string exChangeNo { get; set; }
        public string contactNo { get; set; }
        public string commodityNo{ get; set; }
        public string klineType{ get; set; }
        public DateTime? timeFrom { get; set; }
        public DateTime? timeTo { get; set; }
    }
}
