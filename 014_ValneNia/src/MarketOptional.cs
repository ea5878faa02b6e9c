/*
 * Identifies one entry of a user's optional market list by user id, code and trade type, with
 * MarketType derived whenever TradeType is set. IsEquals compares those three fields, and
 * MyToString joins them with "@", writing the trade type as its integer value.
 */
using BaseLib;

namespace ValneNia
{
    public class MarketOptional
    {
        private TradeType tradeType; 
        public string UserId { get; set; }
        public string Code { get; set; }
        public TradeType TradeType
        {
            get { return this.tradeType; }
            set
            {
                this.tradeType = value; 
                this.MarketType = this.tradeType.ConvertToMarketType();
            }
        }
        public string MarketType
        { get; private set; }

        public bool IsEquals(MarketOptional obj)
        {
            if (this.UserId != obj.UserId)
                return false;
            if (this.Code != obj.Code)
                return false;
            if (this.TradeType != obj.TradeType)
                return false;
            return true;
        }

        public string MyToString()
        {
            return this.UserId + "@" + this.Code + "@" + (int)this.TradeType;
        }
    }
}
