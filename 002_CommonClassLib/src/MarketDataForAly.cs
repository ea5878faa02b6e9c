/*
 * Holds one bar of price and volume data with a linked MarketInfo, and gives a shallow copy
 * through ICloneable.
 */
using System;

namespace CommonClassLib
{
    public class MarketDataForAly : ICloneable
    {
        public DateTime marketTime { get; set; }
        public float open { get; set; }
        public float close { get; set; }
        public float high { get; set; }
        public float low { get; set; }
        public float tradeVol { get; set; }
        public float holdVol { get; set; }
        public string location { get; set; }
        public bool isCal { get; set; }
        public string type { get; set; }
        public float yClose { get; set; }
        public MarketInfo marketData { get; set; }
        #region ICloneable 成员

        public object Clone()
        {
            // MemberwiseClone copies field values only, so the clone and the source share the same
            // marketData object.
            return this.MemberwiseClone();
        }

        #endregion 
    }
}
