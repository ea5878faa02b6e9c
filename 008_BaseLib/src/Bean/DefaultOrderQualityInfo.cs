/*
 * Keeps default buy and sell order quantities per contract in a static dictionary, loaded from and
 * saved to an '@'-separated text file under the self-config path. LoadFile reads the file and lets
 * Convert rewrite lines from two older header layouts into the current six-column layout. It then
 * parses each line after the header with MyReadString and adds the result under its Key. Save
 * writes the header and each entry's MyToString back out. GetDefaultOrderQuality looks up the
 * contract's entry first, then the commodity's entry for futures, and otherwise falls back to the
 * lot size for stocks or "1" for other types. Every method logs and swallows its exceptions.
 */
using System;
using System.Collections.Generic;
using CommonClassLib;
namespace BaseLib.Bean
{
	public partial class DefaultOrderQualityInfo
	{
		/// <summary>
		/// Shared by LoadFile, Save and GetDefaultOrderQuality; it is keyed by Key, so there is one
		/// entry per trade type and contract code.
		/// </summary>
		public static Dictionary<string, DefaultOrderQualityInfo> DefaultOrderQualityDic = new Dictionary<string, DefaultOrderQualityInfo>();

		public static string ColumnDisplayFile_xiaDanNumSet = GlobalValues.SelfConfigPath + "\\columns_xiaDanNumSet.cfg";

		/// <summary>
		/// LoadFile reads this path and Save overwrites it whole.
		/// </summary>
		public static string ConfigFile_DefaultOrderQualityInfo = GlobalValues.SelfConfigPath + "\\List_XiaDanNumSet.cfg";

		public string Key
		{
			get
			{
				// Built from the trade type's config ID, the split char and the contract code.
				// GetDefaultOrderQuality builds its lookup strings from the trade type's GetValue,
				// so it finds an entry only where that text equals this ID.
				return string.Concat(this.TradeType.GetTradeTypeConfig().ID, GlobalConstants.ExchangeAndContract_SplitChar, this.Code);
			}
		}

		public TradeType TradeType
		{
			get;
			set;
		}

		public string MarketType
		{
			get;
			set;
		}

		public string ExchangeCode
		{
			get;
			set;
		}

		public string CommodityCode
		{
			get;
			set;
		}

		public string CommodityName
		{
			get;
			set;
		}

		public string Code
		{
			get;
			set;
		}

		public string BuyQuality
		{
			get;
			set;
		}

		public string SaleQuality
		{
			get;
			set;
		}

		public string MyToString()
		{
			// Writes the six columns in the order MyReadString parses them. MarketType and
			// CommodityName are left out because MyReadString derives them again.
			return this.TradeType.GetValue() + "@" + this.ExchangeCode + "@" + this.CommodityCode + "@" + this.Code + "@" + this.BuyQuality + "@" + this.SaleQuality;
		}

		public void MyReadString(string text)
		{
			try
			{
				string[] fields = text.Split(new char[]
				{
					'@'
				});
				// A line with fewer than six fields leaves the object unchanged, and fields past
				// the sixth are ignored.
				if (fields.Length >= 6)
				{
					// The number from the trimmed text is cast directly to TradeType, with no
					// range check here.
					this.TradeType = (TradeType)fields[0].Trim().Int();
					this.ExchangeCode = fields[1].Trim();
					this.CommodityCode = fields[2].Trim();
					this.Code = fields[3].Trim();
					this.BuyQuality = fields[4].Trim();
					this.SaleQuality = fields[5].Trim();
					this.MarketType = this.TradeType.GetTradeTypeConfig().Text;
					// Futures get a commodity code and name from the contract tables, while all
					// other types get only a name from the stock info.
					if (TradeType.FuturesOut.Contains(this.TradeType) || this.TradeType == TradeType.FuturesInner)
					{
						// When there is no commodity code, the contract is resolved by its code in
						// the table for the matching futures kind. If that misses, it is resolved
						// by code plus exchange through getContractInfoByCodeAndExchange, and both
						// the commodity code and name are filled.
						if (this.CommodityCode.IsNull())
						{
							UseContract useContract = null;
							if (TradeType.FuturesOut.Contains(this.TradeType) && GlobalValues.CommondityDataDicFutures.ContainsKey(this.Code))
							{
								useContract = GlobalValues.CommondityDataDicFutures[this.Code];
							}
							else
							{
								if (this.TradeType == TradeType.FuturesInner && GlobalValues.CommondityDataDicFuturesInner.ContainsKey(this.Code))
								{
									useContract = GlobalValues.CommondityDataDicFuturesInner[this.Code];
								}
								else
								{
									useContract = GlobalFunctions.getContractInfoByCodeAndExchange(this.Code, this.ExchangeCode);
								}
							}
							if (useContract != null)
							{
								this.CommodityCode = useContract.FCommodityNo;
								this.CommodityName = useContract.CommodityFName;
							}
						}
						else
						{
							// When a commodity code is given, only the two dictionaries are tried,
							// with no code-and-exchange fallback, and only the name is filled. A
							// miss leaves CommodityName unset.
							UseContract useContract = null;
							if (TradeType.FuturesOut.Contains(this.TradeType) && GlobalValues.CommondityDataDicFutures.ContainsKey(this.CommodityCode))
							{
								useContract = GlobalValues.CommondityDataDicFutures[this.CommodityCode];
							}
							else
							{
								if (this.TradeType == TradeType.FuturesInner && GlobalValues.CommondityDataDicFuturesInner.ContainsKey(this.CommodityCode))
								{
									useContract = GlobalValues.CommondityDataDicFuturesInner[this.CommodityCode];
								}
							}
							if (useContract != null)
							{
								this.CommodityName = useContract.CommodityFName;
							}
						}
					}
					else
					{
						// The name stays null when GetStockInfo finds nothing.
						this.CommodityName = BaseLib.GlobalFunctions.GetStockInfo(this.Code, this.TradeType)?.name;
					}
				}
			}
			catch (Exception ex)
			{
				// An exception stops parsing, and any fields already assigned keep their values.
				GlobalFunctions.logException(ex);
			}
		}

		public static void LoadFile()
		{
			try
			{
				// A missing file leaves the dictionary as it is.
				if (System.IO.File.Exists(BaseLib.Bean.DefaultOrderQualityInfo.ConfigFile_DefaultOrderQualityInfo))
				{
					string[] fileContent = GlobalFunctions.getFileContent(BaseLib.Bean.DefaultOrderQualityInfo.ConfigFile_DefaultOrderQualityInfo);
					// Convert must run before parsing because it rewrites legacy lines in place in
					// this same array.
					BaseLib.Bean.DefaultOrderQualityInfo.Convert(fileContent);
					// Starts at 1 to skip the header line.
					for (int i = 1; i < fileContent.Length; i++)
					{
						string line = fileContent[i];
						if (!string.IsNullOrEmpty(line))
						{
							BaseLib.Bean.DefaultOrderQualityInfo defaultOrderQualityInfo = new BaseLib.Bean.DefaultOrderQualityInfo();
							defaultOrderQualityInfo.MyReadString(line);
							// Add throws on a key that is already present, including one from an
							// earlier LoadFile, since nothing here clears the dictionary. The
							// catch logs the error and the remaining lines are not loaded.
							BaseLib.Bean.DefaultOrderQualityInfo.DefaultOrderQualityDic.Add(defaultOrderQualityInfo.Key, defaultOrderQualityInfo);
						}
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		public static void Save()
		{
			try
			{
				List<string> lines = new List<string>();
				// This is the same header Convert checks for, so a file written here is left
				// unconverted on the next load.
				lines.Add("交易类型@交易所@品种@合约代码@买量@卖量");
				foreach (string key in BaseLib.Bean.DefaultOrderQualityInfo.DefaultOrderQualityDic.Keys)
				{
					BaseLib.Bean.DefaultOrderQualityInfo defaultOrderQualityInfo = BaseLib.Bean.DefaultOrderQualityInfo.DefaultOrderQualityDic[key];
					lines.Add(defaultOrderQualityInfo.MyToString());
				}
				GlobalFunctions.saveFileContent_UTF8(BaseLib.Bean.DefaultOrderQualityInfo.ConfigFile_DefaultOrderQualityInfo, lines);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private static void Convert(string[] strings)
		{
			try
			{
				// Needs a header plus at least one data line; otherwise nothing is touched.
				if (strings != null && strings.Length >= 2)
				{
					if (!strings[0].Contains("交易类型@交易所@品种@合约代码@买量@卖量"))
					{
						// In this legacy six-column layout, each six-field line becomes a mapped
						// trade type, the exchange, an empty commodity, the code, buy and sell.
						// For example, X@1@E@C@100@200 becomes StockHK's value followed by
						// @E@@C@100@200. Codes other than 1, 3, 8, 17, 0 and 5 are kept as
						// written.
						if (strings[0].Contains("交易类型@交易Code@交易所@合约代码@买量@卖量"))
						{
							for (int i = 1; i < strings.Length; i++)
							{
								string line = strings[i];
								if (!string.IsNullOrEmpty(line))
								{
									string[] fields = line.Split(new char[]
									{
										'@'
									});
									if (fields.Length == 6)
									{
										// Column 1, not column 0, becomes the trade type, and
										// column 0 is dropped.
										string tradeTypeValue = fields[1].Trim();
										if (tradeTypeValue == "1")
										{
											tradeTypeValue = TradeType.StockHK.GetValue();
										}
										else
										{
											if (tradeTypeValue == "3")
											{
												tradeTypeValue = TradeType.StockAM.GetValue();
											}
											else
											{
												if (tradeTypeValue == "8")
												{
													tradeTypeValue = TradeType.StockKR.GetValue();
												}
												else
												{
													if (tradeTypeValue == "17")
													{
														tradeTypeValue = TradeType.StockSGQ.GetValue();
													}
													else
													{
														if (tradeTypeValue == "0")
														{
															tradeTypeValue = TradeType.Futures.GetValue();
														}
														else
														{
															if (tradeTypeValue == "5")
															{
																tradeTypeValue = TradeType.FuturesInner.GetValue();
															}
														}
													}
												}
											}
										}
										strings[i] = string.Concat(new string[]
										{
											tradeTypeValue,
											"@",
											fields[2].Trim(),
											"@@",
											fields[3].Trim(),
											"@",
											fields[4].Trim(),
											"@",
											fields[5].Trim()
										});
									}
								}
							}
						}
						else
						{
							// In this legacy seven-column layout, only lines of exactly seven
							// fields are rewritten. Column 3 is dropped and the commodity is left
							// empty for MyReadString to resolve again.
							if (strings[0].Contains("交易类型 @交易Code@交易所 @品种@合约代码@买量@卖量"))
							{
								for (int j = 1; j < strings.Length; j++)
								{
									string line = strings[j];
									if (!string.IsNullOrEmpty(line))
									{
										string[] fields = line.Split(new char[]
										{
											'@'
										});
										if (fields.Length == 7)
										{
											string tradeTypeValue = fields[1].Trim();
											if (tradeTypeValue == "1")
											{
												tradeTypeValue = TradeType.StockHK.GetValue();
											}
											else
											{
												if (tradeTypeValue == "3")
												{
													tradeTypeValue = TradeType.StockAM.GetValue();
												}
												else
												{
													if (tradeTypeValue == "8")
													{
														tradeTypeValue = TradeType.StockKR.GetValue();
													}
													else
													{
														if (tradeTypeValue == "17")
														{
															tradeTypeValue = TradeType.StockSGQ.GetValue();
														}
														else
														{
															if (tradeTypeValue == "0")
															{
																tradeTypeValue = TradeType.Futures.GetValue();
															}
															else
															{
																if (tradeTypeValue == "5")
																{
																	tradeTypeValue = TradeType.FuturesInner.GetValue();
																}
															}
														}
													}
												}
											}
											strings[j] = string.Concat(new string[]
											{
												tradeTypeValue,
												"@",
												fields[2].Trim(),
												"@@",
												fields[4].Trim(),
												"@",
												fields[5].Trim(),
												"@",
												fields[6].Trim()
											});
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Returns the quantity as text. For example, a futures contract with no contract-level
		/// entry but an entry under its commodityNo gets that entry's buy or sell quantity.
		/// </summary>
		public static string GetDefaultOrderQuality(StockInfo stock, BuySellDirection buySale)
		{
			string result;
			try
			{
				if (stock == null)
				{
					// With no instrument, the default is one.
					result = "1";
				}
				else
				{
					string value = stock.TradeType.GetValue();
					BaseLib.Bean.DefaultOrderQualityInfo defaultOrderQualityInfo = null;
					if (BaseLib.Bean.DefaultOrderQualityInfo.DefaultOrderQualityDic.ContainsKey(value + GlobalConstants.ExchangeAndContract_SplitChar + stock.code))
					{
						defaultOrderQualityInfo = BaseLib.Bean.DefaultOrderQualityInfo.DefaultOrderQualityDic[value + GlobalConstants.ExchangeAndContract_SplitChar + stock.code];
					}
					// Futures fall back to an entry stored under the commodity number, so one
					// setting can cover every contract of that commodity.
					if (defaultOrderQualityInfo == null && (stock.TradeType == TradeType.FuturesInner || TradeType.FuturesOut.Contains(stock.TradeType)) && BaseLib.Bean.DefaultOrderQualityInfo.DefaultOrderQualityDic.ContainsKey(value + GlobalConstants.ExchangeAndContract_SplitChar + stock.commodityNo))
					{
						defaultOrderQualityInfo = BaseLib.Bean.DefaultOrderQualityInfo.DefaultOrderQualityDic[value + GlobalConstants.ExchangeAndContract_SplitChar + stock.commodityNo];
					}
					if (defaultOrderQualityInfo != null)
					{
						if (buySale == BuySellDirection.Buy)
						{
							result = defaultOrderQualityInfo.BuyQuality;
							return result;
						}
						// A direction other than Buy or Sell ignores the found entry and drops
						// through to the defaults below.
						if (buySale == BuySellDirection.Sell)
						{
							result = defaultOrderQualityInfo.SaleQuality;
							return result;
						}
					}
					// Stocks default to their lot size, and all other types default to one.
					if (TradeType.Stock.Contains(stock.TradeType))
					{
						result = stock.FLotSize;
					}
					else
					{
						result = "1";
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
				// Failures also yield one.
				result = "1";
			}
			return result;
		}
	}
}
