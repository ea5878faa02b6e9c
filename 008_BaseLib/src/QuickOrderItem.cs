/*
 * Represents one quick-order entry. Key and PriceOffset are not held in the object: they are read
 * from and written to the shared config dictionary under the section and key names given at
 * construction. Direction and MarketPriceType are plain in-memory properties.
 */
using System;
using System.Windows.Forms;

namespace BaseLib
{
	[Serializable]
	public class QuickOrderItem
	{
		private ParameterConfig config;
		private string section;
		private string keyKey;
		private string priceOffsetKey;

		public Keys Key
		{
			get
			{
				return GlobalFunctions.getIniValueFromDic(section, keyKey, config.ConfigDic).ToKeysEnum();
			}
			set
			{
				GlobalFunctions.updateDictionaryValue(section, keyKey, value.GetValue(), config.ConfigDic, true);
			}
		}
		public string PriceOffset
		{
			get
			{
				return GlobalFunctions.getIniValueFromDic(section, priceOffsetKey, config.ConfigDic);
			}
			set
			{
				GlobalFunctions.updateDictionaryValue(section, priceOffsetKey, value, config.ConfigDic, true);
			}
		}
		public BuySellDirection Direction { get; set; }
		public MarketPriceType MarketPriceType { get; set; }

		/// <summary>
		/// Callers must use the public constructor, so the section and key names are set together
		/// with config.
		/// </summary>
		private QuickOrderItem(ParameterConfig config)
		{
			this.config = config;
		}
		
		public QuickOrderItem(ParameterConfig config, string section, string keyKey, string priceOffsetKey) : this(config)
		{
			this.section = section;
			this.keyKey = keyKey;
			this.priceOffsetKey = priceOffsetKey;
		}
	}
}
