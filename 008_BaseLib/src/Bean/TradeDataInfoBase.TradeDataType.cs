/*
 * Holds a trade type that can be set only once and derives a localized display name from it.
 */
using System;
using System.Runtime.CompilerServices;
namespace BaseLib.Bean
{
	public class TradeDataInfoBase
	{
		private TradeType tradeDataType;

		public string TradeDataTypeName
		{
			get;
			private set;
		}

		public TradeType TradeDataType
		{
			get
			{
				return this.tradeDataType;
			}
			set
			{
				// Only the first assignment away from None takes effect, so TradeDataTypeName
				// never changes after that. Outer futures get a leading space before their
				// resource text.
				if (this.tradeDataType != value && this.tradeDataType == TradeType.None)
				{
					this.tradeDataType = value;
					if (TradeType.FuturesOut.Contains(this.tradeDataType))
					{
						this.TradeDataTypeName = " " + "MenuOption_OverView_FuturesOut".ResourceValue();
					}
					else
					{
						if (TradeType.Stock.Contains(this.tradeDataType))
						{
							this.TradeDataTypeName = "MenuOption_OverView_StockHA".ResourceValue();
						}
						else
						{
							this.TradeDataTypeName = "Common_MarketType_None".ResourceValue();
						}
					}
				}
			}
		}
	}
}
