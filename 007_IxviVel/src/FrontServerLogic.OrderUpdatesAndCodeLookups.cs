/*
 * Turns server order responses into WeiTuoInfo rows for two markets, stock (using HK contract and
 * quote lookups) and spot gold, and then passes each row on to the matching guadan update. Both
 * paths format prices with a decimal count taken from the quote, derive status and colours, and
 * for risk orders copy fill and cancel progress into the matching entry of
 * GlobalValues.yingsunsetDataList. Every local number that passes through raises one of several
 * per-family counters, each held under its own lock. The file also stores login history and
 * per-user sell limits, and it rebuilds an order from an error message by matching its '@' count
 * against known record layouts. Small lookups at the end map wire codes to display constants.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.bean;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxviVel
{
	public partial class FrontServerLogic
	{
		/// <summary>
		/// Fills info in place from tmpInfo, then hands it to updateGuaDanDataByWeituoInfoStockCN
		/// with "add"; it does not check whether info already held data.
		/// </summary>
		public void updateWeituoInfoByOrderResponseInfoStockCN(WeiTuoInfo info, OrderResponseInfo tmpInfo)
		{
			try
			{
				// An empty order number and the literal "0" both mean the server has not assigned
				// one yet, so the display stays blank.
				if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
				{
					info.orderNo = tmpInfo.orderNo;
				}
				else
				{
					info.orderNo = "";
				}
				info.origOrderNo = tmpInfo.origOrderNo;
				info.code = tmpInfo.code.Trim();
				info.jiaoyisuo_code = tmpInfo.exchangeCode;
				ContractStockHK contractInfoStock = GlobalFunctions.getContractInfoStock(info.code);
				StockInfo stockInfoStockHK = GlobalFunctions.getStockInfoStockHK(info.code);
				// num2 is the number of decimals for prices, derived from the quote's last trade
				// price. If either lookup fails it stays 0, prices format with no decimals, and
				// name, currency and exchange keep the values set just above or before.
				int num2 = 0;
				if (contractInfoStock != null && stockInfoStockHK != null)
				{
					num2 = stockInfoStockHK.getDotLen(GlobalFunctions.PaseDecimal(stockInfoStockHK.oldTradePrice));
					info.name = stockInfoStockHK.name;
					info.currencyName = contractInfoStock.FCurrencyNo;
					info.currencyNo = contractInfoStock.FCurrencyNo;
					info.jiaoyisuo_code = contractInfoStock.FExchangeNo;
				}
				info.buySale = getBuySaleByCode(tmpInfo.buySale);
				info.tradeNumber = tmpInfo.orderNumber;
				// Only price type "1" sets tradePrice here; any other type leaves the previous
				// tradePrice on info unchanged.
				if (tmpInfo.priceType == "1")
				{
					info.tradePrice = GlobalFunctions.getFormatMoney(tmpInfo.orderPrice, num2);
				}
				info.okNumber = tmpInfo.filledNumber;
				// The average fill price gets two more decimals than the order price, so num2 = 2
				// formats it with 4.
				info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, num2 + 2);
				info.localNo = tmpInfo.localNo;
				// Every response updates the counter for its local-number family, so numbers
				// generated later cannot repeat one the server already knows.
				updateMaxLocalNo(info.localNo);
				info.systemNo = tmpInfo.systemNo;
				info.time = tmpInfo.orderTime;
				info.submitTime = tmpInfo.orderDate + " " + tmpInfo.orderTime;
				info.date = tmpInfo.orderDate;
				info.fillType = tmpInfo.tradeType;
				info.userId = tmpInfo.userId;
				info.chedanUser = tmpInfo.cancelUserId;
				info.xiadanUser = tmpInfo.userId;
				info.priceType = tmpInfo.priceType;
				info.orderType = getOrderTypeByCdStockCN(info.priceType);
				info.accountNo = tmpInfo.accountNo;
				// Status must be set before the two colour lookups below, because both read it.
				GlobalFunctions.setOrderStatusByOrderStateCode(ref info, tmpInfo);
				info.cellFontColor = getStatusColor(GlobalFunctions.nvl(info.status));
				info.cellFontColor2 = getBuySaleFontColor(info.buySale);
				// A blank fill count becomes "0" so that the PaseInt check and the cancel
				// arithmetic below have a number to work with.
				if (string.IsNullOrEmpty(info.okNumber))
				{
					info.okNumber = "0";
				}
				if (GlobalFunctions.PaseInt(info.okNumber) > 0)
				{
					info.cellFontColor4 = System.Drawing.Brushes.Red;
				}
				if (string.IsNullOrEmpty(info.okAdvPrice))
				{
					info.okAdvPrice = GlobalFunctions.getFormatMoney("0", num2);
				}
				if (GlobalValues.isTradeStockCN)
				{
					info.tradeType = getTradeTypeNameByCode(tmpInfo.FIsRiskOrder);
				}
				else
				{
					info.tradeType = GlobalConstants.TRADE_TRADETYPE_MARKET;
				}
				info.triggerPrice = GlobalFunctions.getFormatMoney(tmpInfo.triggerPrice, num2);
				// If formatting the trigger price returns empty, a zero is shown instead,
				// formatted with the same num2 decimals.
				info.triggerPrice = (string.IsNullOrEmpty(info.triggerPrice) ? GlobalFunctions.getFormatMoney("0", num2) : info.triggerPrice);
				info.validDate = getValidateByCode(tmpInfo.validDate);
				info.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);
				// Only risk orders whose local number starts with the yingsun prefix update a
				// yingsun record, and only when a record with the same number exists.
				if (tmpInfo.FIsRiskOrder == "Y")
				{
					if (info.localNo.StartsWith(GlobalConstants.YINGSUN_ORDER_LOCALNO_START))
					{
						// Drops the first two characters of the local number, and the rest is used
						// as the key into yingsunsetDataList.
						info.yingsunNo = info.localNo.Substring(2);
						YingSunSetInfo yingSunSetInfo = GlobalValues.yingsunsetDataList.FirstOrDefault((YingSunSetInfo p) => p.yingsunNo == info.yingsunNo);
						if (yingSunSetInfo != null)
						{
							// Full fill sets record status "5", partial fill sets "4", and either
							// cancel status sets "3". Any other status leaves the record
							// untouched.
							if (info.status == GlobalConstants.TRADE_STATUS_WANQUAN)
							{
								yingSunSetInfo.status = "5";
								yingSunSetInfo.filledQuantity = info.okNumber;
							}
							else if (info.status == GlobalConstants.TRADE_STATUS_BUFEN)
							{
								yingSunSetInfo.status = "4";
								yingSunSetInfo.filledQuantity = info.okNumber;
							}
							else if (info.status == GlobalConstants.TRADE_STATUS_YICHEDAN || info.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
							{
								yingSunSetInfo.status = "3";
								yingSunSetInfo.filledQuantity = info.okNumber;
								// The cancelled amount is the ordered amount minus the filled
								// amount, so with 10 ordered and 3 filled it stores "7".
								yingSunSetInfo.canceledQuantity = (GlobalFunctions.PaseInt(info.tradeNumber) - GlobalFunctions.PaseInt(info.okNumber)).ToString();
							}
						}
					}
				}
				updateGuaDanDataByWeituoInfoStockCN(info, "add");
			}
			catch (Exception ex)
			{
				// Errors are logged and swallowed, so info can be left partly updated and the
				// guadan step may not have run.
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Same flow as the stock variant, except for these points: it uses the spot gold quote,
		/// maps addReduce, always sets tradePrice, fixes orderType to the stock limit label and
		/// calls updateGuaDanDataByWeituoInfoSpotGold.
		/// </summary>
		public void updateWeituoInfoByOrderResponseInfoSpotGold(WeiTuoInfo info, OrderResponseInfo tmpInfo)
		{
			try
			{
				if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
				{
					info.orderNo = tmpInfo.orderNo;
				}
				else
				{
					info.orderNo = "";
				}
				info.origOrderNo = tmpInfo.origOrderNo;
				info.code = tmpInfo.code.Trim();
				info.jiaoyisuo_code = tmpInfo.exchangeCode;
				ContractStockHK contractInfoStock = GlobalFunctions.getContractInfoStock(info.code);
				StockInfo stockInfoSpotGold = GlobalFunctions.getStockInfoSpotGold(info.code);
				int num2 = 0;
				if (contractInfoStock != null && stockInfoSpotGold != null)
				{
					num2 = stockInfoSpotGold.getDotLen(GlobalFunctions.PaseDecimal(stockInfoSpotGold.oldTradePrice));
					info.name = stockInfoSpotGold.name;
					info.currencyName = contractInfoStock.FCurrencyNo;
					info.currencyNo = contractInfoStock.FCurrencyNo;
					info.jiaoyisuo_code = contractInfoStock.FExchangeNo;
				}
				info.buySale = getBuySaleByCode(tmpInfo.buySale);
				info.tradeNumber = tmpInfo.orderNumber;
				// Only "1" and "2" are mapped; any other value leaves the existing addReduce on
				// info as it was.
				if (tmpInfo.addReduce == "1")
				{
					info.addReduce = GlobalConstants.TRADE_KAIPING_KAICANG;
				}
				else if (tmpInfo.addReduce == "2")
				{
					info.addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
				}
				info.tradePrice = GlobalFunctions.getFormatMoney(tmpInfo.orderPrice, num2);
				info.okNumber = tmpInfo.filledNumber;
				info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, num2 + 2);
				info.localNo = tmpInfo.localNo;
				updateMaxLocalNo(info.localNo);
				info.systemNo = tmpInfo.systemNo;
				info.time = tmpInfo.orderTime;
				info.submitTime = tmpInfo.orderDate + " " + tmpInfo.orderTime;
				info.date = tmpInfo.orderDate;
				info.fillType = tmpInfo.tradeType;
				info.userId = tmpInfo.userId;
				info.chedanUser = tmpInfo.cancelUserId;
				info.xiadanUser = tmpInfo.userId;
				info.priceType = tmpInfo.priceType;
				info.orderType = GlobalConstants.TRADE_ORDERTYPE_STOCKCN_LIMIT;
				info.accountNo = tmpInfo.accountNo;
				GlobalFunctions.setOrderStatusByOrderStateCode(ref info, tmpInfo);
				info.cellFontColor = getStatusColor(GlobalFunctions.nvl(info.status));
				info.cellFontColor2 = getBuySaleFontColor(info.buySale);
				if (string.IsNullOrEmpty(info.okNumber))
				{
					info.okNumber = "0";
				}
				if (GlobalFunctions.PaseInt(info.okNumber) > 0)
				{
					info.cellFontColor4 = System.Drawing.Brushes.Red;
				}
				if (string.IsNullOrEmpty(info.okAdvPrice))
				{
					info.okAdvPrice = GlobalFunctions.getFormatMoney("0", num2);
				}
				// The trade type still depends on the global isTradeStockCN flag in this spot gold
				// path.
				if (GlobalValues.isTradeStockCN)
				{
					info.tradeType = getTradeTypeNameByCode(tmpInfo.FIsRiskOrder);
				}
				else
				{
					info.tradeType = GlobalConstants.TRADE_TRADETYPE_MARKET;
				}
				info.triggerPrice = GlobalFunctions.getFormatMoney(tmpInfo.triggerPrice, num2);
				info.triggerPrice = (string.IsNullOrEmpty(info.triggerPrice) ? GlobalFunctions.getFormatMoney("0", num2) : info.triggerPrice);
				info.validDate = getValidateByCode(tmpInfo.validDate);
				info.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);
				if (tmpInfo.FIsRiskOrder == "Y")
				{
					if (info.localNo.StartsWith(GlobalConstants.YINGSUN_ORDER_LOCALNO_START))
					{
						info.yingsunNo = info.localNo.Substring(2);
						YingSunSetInfo yingSunSetInfo = GlobalValues.yingsunsetDataList.FirstOrDefault((YingSunSetInfo p) => p.yingsunNo == info.yingsunNo);
						if (yingSunSetInfo != null)
						{
							if (info.status == GlobalConstants.TRADE_STATUS_WANQUAN)
							{
								yingSunSetInfo.status = "5";
								yingSunSetInfo.filledQuantity = info.okNumber;
							}
							else if (info.status == GlobalConstants.TRADE_STATUS_BUFEN)
							{
								yingSunSetInfo.status = "4";
								yingSunSetInfo.filledQuantity = info.okNumber;
							}
							else if (info.status == GlobalConstants.TRADE_STATUS_YICHEDAN || info.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
							{
								yingSunSetInfo.status = "3";
								yingSunSetInfo.filledQuantity = info.okNumber;
								yingSunSetInfo.canceledQuantity = (GlobalFunctions.PaseInt(info.tradeNumber) - GlobalFunctions.PaseInt(info.okNumber)).ToString();
							}
						}
					}
				}
				updateGuaDanDataByWeituoInfoSpotGold(info);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Rebuilds the same-IP login list and the last-login text from a serialized
		/// LoginHistoryIpInfo list in obj.infoT.
		/// </summary>
		public void addLoginHistoryList(NetInfo obj)
		{
			try
			{
				// The list is cleared before parsing, so it ends empty if the payload is empty or
				// parsing throws.
				GlobalValues.LoginSameIpList.Clear();
				List<LoginHistoryIpInfo> list = CommonFunction.CommonFunction.ObjectListFromString<LoginHistoryIpInfo>(LoginHistoryIpInfo.MyPropToString(), obj.infoT);
				if (list != null && list.Count > 0)
				{
					foreach (LoginHistoryIpInfo item in list)
					{
						// Each entry of type "1" overwrites LastLoginInfo, so the last such entry
						// wins. Every other entry goes into the same-IP list.
						if (item.LoginType == "1")
						{
							GlobalValues.LastLoginInfo = " " + GlobalFunctions.getTxtByKey("Common_LastLogin") + item.LoginDateTime + " " + item.IpPort;
						}
						else
						{
							GlobalValues.LoginSameIpList.Add(item);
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
		/// Copies FSellMax onto cached HK stock quotes for the user who is logged in by default,
		/// and records each changed quote in GlobalValues.StockSellMax.
		/// </summary>
		public void DoUpdateClientContractDataInfo(NetInfo obj)
		{
			try
			{
				// Without a default HK login there is no user to filter by, so the message is
				// ignored.
				if (AccountManager.StockHK == null || AccountManager.StockHK.DefaultLoginInfo == null)
				{
					return;
				}
				string userId = AccountManager.StockHK.DefaultLoginInfo.userId;
				List<UpdateClientContractDataInfo> list = CommonFunction.CommonFunction.ObjectListFromString<UpdateClientContractDataInfo>(UpdateClientContractDataInfo.MyPropToString(), obj.infoT);
				if (list == null)
				{
					return;
				}
				// Rows for other users are dropped, so only the logged-in user's limits reach the
				// shared quotes.
				list = (from x in list
				where x.userId == userId
				select x).ToList();
				for (int i = 0; i < list.Count; i++)
				{
					UpdateClientContractDataInfo updateClientContractDataInfo = list[i];
					StockInfo stockInfoStockHK = GlobalFunctions.getStockInfoStockHK(updateClientContractDataInfo.FCommodityNo);
					if (stockInfoStockHK != null)
					{
						stockInfoStockHK.FSellMax = updateClientContractDataInfo.FSellMax;
						// Keeps each quote object in StockSellMax at most once, even when several
						// rows name the same commodity.
						if (!GlobalValues.StockSellMax.Contains(stockInfoStockHK))
						{
							GlobalValues.StockSellMax.Add(stockInfoStockHK);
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
		/// Rebuilds an order from an error message by comparing its '@' count with the separator
		/// count of known record templates. It returns null when the payload is empty, matches no
		/// template, produces no code, or throws.
		/// </summary>
		public WeiTuoInfo GenerateOrderByTradeErrorMsg(NetInfo obj)
		{
			try
			{
				if (GlobalFunctions.isNull(obj.infoT))
				{
					return null;
				}
				// For example, if the payload and the OrderResponseInfo template each contain the
				// same number of '@' separators, the payload is treated as an order response.
				int num = obj.infoT.Count((char x) => x == '@');
				int num2 = OrderResponseInfo.MyPropToString().Count((char x) => x == '@');
				if (num == num2)
				{
					// The response is handled by the normal path first; the row is then read back
					// through obj.localSystemCode.
					doReceivedResponseInfoOrder(obj);
					return GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode);
				}
				num2 = OrderInfo.MyPropToString().Count((char x) => x == '@');
				if (num == num2)
				{
					WeiTuoInfo weiTuoInfo = new WeiTuoInfo();
					// Domestic or CN-out futures are built on the calling thread. Other futures
					// are built through main.Invoke, which waits for the UI thread to finish the
					// delegate.
					if (GlobalFunctions.isInnerFuturesContract(obj.exchangeCode) || ExchangeCode.IsFuturesCNOut(obj.exchangeCode))
					{
						main.frontserverLogic.generateWeiTuoInfoByOrderInfoFuturesCN(weiTuoInfo, obj);
					}
					else
					{
						main.Invoke(new System.Action(delegate
						{
							main.frontserverLogic.generateWeiTuoInfoByOrderInfoFutures(weiTuoInfo, obj);
						}));
					}
					// weiTuoInfo was created with new and cannot be null here, so the real test is
					// whether the builder set a code.
					if (weiTuoInfo == null || string.IsNullOrEmpty(weiTuoInfo.code))
					{
						return null;
					}
					// Subscribers to OrderReceived are only told about orders built from an
					// OrderInfo payload; the response path above does not raise it.
					if (this.OrderReceived != null)
					{
						this.OrderReceived(weiTuoInfo);
					}
					return weiTuoInfo;
				}
				return null;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
				return null;
			}
		}

		/// <summary>
		/// Raises the counter for the local-number family that localNo belongs to, so new local
		/// numbers continue above any number already seen. Counters only ever grow.
		/// </summary>
		public void updateMaxLocalNo(string localNo)
		{
			try
			{
				// The futures form is today's yyyyMMdd date followed by a '0', 14 characters in
				// total. Eight date digits followed by 000042 would give 42. Numbers from other
				// days are ignored.
				if (GlobalFunctions.nvl(localNo).StartsWith(DateTime.Now.ToString("yyyyMMdd") + "0") && GlobalFunctions.nvl(localNo).Length == 14)
				{
					int num = GlobalFunctions.PaseInt(localNo.Substring(8));
					lock (GlobalValues.lockLocanNoFutures)
					{
						if (num > GlobalValues.localCurrentNumberFutures)
						{
							GlobalValues.localCurrentNumberFutures = num;
						}
					}
				}
				else if (GlobalFunctions.nvl(localNo).StartsWith(GlobalConstants.preLocalNoInner) && localNo.Length == 13)
				{
					int num2 = GlobalFunctions.PaseInt(localNo.Substring(1, 6));
					lock (GlobalValues.lockInnerLocanNo)
					{
						if (num2 > GlobalValues.localCurrentNumber_Inner)
						{
							GlobalValues.localCurrentNumber_Inner = num2;
						}
					}
				}
				else if (GlobalFunctions.nvl(localNo).StartsWith(GlobalConstants.STOCKHK_ORDER_LOCALNO_START))
				{
					// The prefixed stock families read the counter from everything after their
					// prefix. The else-if chain stops at the first prefix that matches, so the
					// order of the tests matters.
					int num3 = GlobalFunctions.PaseInt(localNo.Substring(GlobalConstants.STOCKHK_ORDER_LOCALNO_START.Length));
					lock (GlobalValues.lockStockHKLocalNo)
					{
						if (num3 > GlobalValues.localCurrentNumberStockHK)
						{
							GlobalValues.localCurrentNumberStockHK = num3;
						}
					}
				}
				else if (GlobalFunctions.nvl(localNo).StartsWith(GlobalConstants.STOCKCN_ORDER_LOCALNO_START))
				{
					int num4 = GlobalFunctions.PaseInt(localNo.Substring(GlobalConstants.STOCKCN_ORDER_LOCALNO_START.Length));
					lock (GlobalValues.lockStockCNLocalNo)
					{
						if (num4 > GlobalValues.localCurrentNumberStockCN)
						{
							GlobalValues.localCurrentNumberStockCN = num4;
						}
					}
				}
				else if (GlobalFunctions.nvl(localNo).StartsWith(GlobalConstants.STOCKAM_ORDER_LOCALNO_START))
				{
					int num5 = GlobalFunctions.PaseInt(localNo.Substring(GlobalConstants.STOCKAM_ORDER_LOCALNO_START.Length));
					lock (GlobalValues.lockStockAMLocalNo)
					{
						if (num5 > GlobalValues.localCurrentNumberStockAM)
						{
							GlobalValues.localCurrentNumberStockAM = num5;
						}
					}
				}
				else if (GlobalFunctions.nvl(localNo).StartsWith(GlobalConstants.STOCKKRX_ORDER_LOCALNO_START))
				{
					int num6 = GlobalFunctions.PaseInt(localNo.Substring(GlobalConstants.STOCKKRX_ORDER_LOCALNO_START.Length));
					lock (GlobalValues.lockStockKRXLocalNo)
					{
						if (num6 > GlobalValues.localCurrentNumberStockKRX)
						{
							GlobalValues.localCurrentNumberStockKRX = num6;
						}
					}
				}
				else if (GlobalFunctions.nvl(localNo).StartsWith(GlobalConstants.STOCKSGXQ_ORDER_LOCALNO_START))
				{
					int num7 = GlobalFunctions.PaseInt(localNo.Substring(GlobalConstants.STOCKSGXQ_ORDER_LOCALNO_START.Length));
					lock (GlobalValues.lockStockSGQLocalNo)
					{
						if (num7 > GlobalValues.localCurrentNumberStockSGQ)
						{
							GlobalValues.localCurrentNumberStockSGQ = num7;
						}
					}
				}
				else if (GlobalFunctions.nvl(localNo).StartsWith(GlobalConstants.STRATEGY_ORDER_LOCALNO_START))
				{
					// Replace removes every occurrence of the prefix, not just the leading one,
					// before the rest is parsed.
					int num8 = GlobalFunctions.PaseInt(localNo.Replace(GlobalConstants.STRATEGY_ORDER_LOCALNO_START, ""));
					lock (GlobalValues.lockStrategyLocanNo)
					{
						if (num8 > GlobalValues.localCurrentNumberStrategy)
						{
							GlobalValues.localCurrentNumberStrategy = num8;
						}
					}
				}
				else if (GlobalFunctions.nvl(localNo).StartsWith(GlobalConstants.SPOTGOLD_ORDER_LOCALNO_START))
				{
					int num9 = GlobalFunctions.PaseInt(localNo.Substring(GlobalConstants.SPOTGOLD_ORDER_LOCALNO_START.Length));
					lock (GlobalValues.lockSpotGoldLocalNo)
					{
						if (num9 > GlobalValues.localCurrentNumberSpotGold)
						{
							GlobalValues.localCurrentNumberSpotGold = num9;
						}
					}
				}
				else if (GlobalFunctions.nvl(localNo).StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START))
				{
					int num10 = GlobalFunctions.PaseInt(localNo.Replace(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START, ""));
					lock (GlobalValues.lockMarketMakerLocanNo)
					{
						if (num10 > GlobalValues.localCurrentNumberMarketMaker)
						{
							GlobalValues.localCurrentNumberMarketMaker = num10;
						}
					}
				}
				else if (GlobalFunctions.nvl(localNo).StartsWith("ASX"))
				{
					int num11 = GlobalFunctions.PaseInt(localNo.Substring("ASX".Length));
					// Local numbers with the "ASX" prefix advance the HardCoin stock instance's
					// counter, under that instance's own lock.
					lock (TradeConfigDataManager.StockInstance[TradeType.HardCoin].lockStockLocalNo)
					{
						if (num11 > TradeConfigDataManager.StockInstance[TradeType.HardCoin].localCurrentNumber)
						{
							TradeConfigDataManager.StockInstance[TradeType.HardCoin].localCurrentNumber = num11;
						}
					}
				}
				// The XSSC and XSEC checks are separate ifs, not part of the chain above, so they
				// run even when an earlier branch already matched.
				if (GlobalFunctions.nvl(localNo).StartsWith("XSSC"))
				{
					int num12 = GlobalFunctions.PaseInt(localNo.Substring("XSSC".Length));
					lock (TradeConfigDataManager.StockInstance["XSSC"].lockStockLocalNo)
					{
						if (num12 > TradeConfigDataManager.StockInstance["XSSC"].localCurrentNumber)
						{
							TradeConfigDataManager.StockInstance["XSSC"].localCurrentNumber = num12;
						}
					}
				}
				if (GlobalFunctions.nvl(localNo).StartsWith("XSEC"))
				{
					int num13 = GlobalFunctions.PaseInt(localNo.Substring("XSEC".Length));
					lock (TradeConfigDataManager.StockInstance["XSEC"].lockStockLocalNo)
					{
						if (num13 > TradeConfigDataManager.StockInstance["XSEC"].localCurrentNumber)
						{
							TradeConfigDataManager.StockInstance["XSEC"].localCurrentNumber = num13;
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
		/// Maps "1", "2" and "4" to today, forever and IOC. Null, empty and any other code fall
		/// back to today.
		/// </summary>
		public static string getValidateByCode(string code)
		{
			if (GlobalFunctions.nvl(code) == "1")
			{
				return GlobalConstants.VALIDATE_TODAY;
			}
			if (GlobalFunctions.nvl(code) == "2")
			{
				return GlobalConstants.VALIDATE_FOREVER;
			}
			if (GlobalFunctions.nvl(code) == "4")
			{
				return GlobalConstants.VALIDATE_IOC;
			}
			return GlobalConstants.VALIDATE_TODAY;
		}

		/// <summary>
		/// Maps "1" to "4" to limit, market, stop-limit and stop-market. Anything else becomes
		/// limit.
		/// </summary>
		public static string getOrderTypeByCd(string code)
		{
			if (GlobalFunctions.nvl(code) == "1")
			{
				return GlobalConstants.TRADE_ORDERTYPE_LIMIT;
			}
			if (GlobalFunctions.nvl(code) == "2")
			{
				return GlobalConstants.TRADE_ORDERTYPE_MARKET;
			}
			if (GlobalFunctions.nvl(code) == "3")
			{
				return GlobalConstants.TRADE_ORDERTYPE_STOPLIMIT;
			}
			if (GlobalFunctions.nvl(code) == "4")
			{
				return GlobalConstants.TRADE_ORDERTYPE_STOPMARKET;
			}
			return GlobalConstants.TRADE_ORDERTYPE_LIMIT;
		}

		/// <summary>
		/// Only "1", "5" to "9", "A" and "B" have stock labels. Codes such as "2" to "4" fall back
		/// to the stock limit label.
		/// </summary>
		public static string getOrderTypeByCdStockCN(string code)
		{
			if (GlobalFunctions.nvl(code) == "1")
			{
				return GlobalConstants.TRADE_ORDERTYPE_STOCKCN_LIMIT;
			}
			if (GlobalFunctions.nvl(code) == "5")
			{
				return GlobalConstants.TRADE_ORDERTYPE_STOCKCN_FIVECANCEL;
			}
			if (GlobalFunctions.nvl(code) == "6")
			{
				return GlobalConstants.TRADE_ORDERTYPE_STOCKCN_FIVEGUA;
			}
			if (GlobalFunctions.nvl(code) == "7")
			{
				return GlobalConstants.TRADE_ORDERTYPE_STOCKCN_DUIJIA;
			}
			if (GlobalFunctions.nvl(code) == "8")
			{
				return GlobalConstants.TRADE_ORDERTYPE_STOCKCN_GUAPAN;
			}
			if (GlobalFunctions.nvl(code) == "9")
			{
				return GlobalConstants.TRADE_ORDERTYPE_STOCKCN_FILLCANCEL;
			}
			if (GlobalFunctions.nvl(code) == "A")
			{
				return GlobalConstants.TRADE_ORDERTYPE_STOCKCN_FIVECANCEL_SZ;
			}
			if (GlobalFunctions.nvl(code) == "B")
			{
				return GlobalConstants.TRADE_ORDERTYPE_STOCKCN_FILLCANCEL_SZ;
			}
			return GlobalConstants.TRADE_ORDERTYPE_STOCKCN_LIMIT;
		}

		/// <summary>
		/// Maps "F", "O" and "S"; the comparison is case-sensitive, and any other value returns the
		/// same label as "F".
		/// </summary>
		public static string getHeYueTypeName(string heyueType)
		{
			if (GlobalFunctions.nvl(heyueType).Equals("F"))
			{
				return GlobalConstants.TRADE_HEYUE_TYPE_QIHUO;
			}
			if (GlobalFunctions.nvl(heyueType).Equals("O"))
			{
				return GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN;
			}
			if (GlobalFunctions.nvl(heyueType).Equals("S"))
			{
				return GlobalConstants.KUAQI_NAME;
			}
			return GlobalConstants.TRADE_HEYUE_TYPE_QIHUO;
		}

		/// <summary>
		/// Unlike the lookups above, an unknown direction code returns an empty string instead of a
		/// default label.
		/// </summary>
		public static string getHoldDirectByCode(string code)
		{
			if (GlobalFunctions.nvl(code) == "1")
			{
				return GlobalConstants.Hold_Direct_Buy;
			}
			if (GlobalFunctions.nvl(code) == "2")
			{
				return GlobalConstants.Hold_Direct_Sale;
			}
			return "";
		}

		/// <summary>
		/// Maps "0" and "1" to the two hold-type constants; any other value, null included, returns
		/// an empty string.
		/// </summary>
		public static string getHoldTypeByCode(string code)
		{
			if (GlobalFunctions.nvl(code).Equals("0"))
			{
				return GlobalConstants.TRADE_CHICANG_TYPE_YESTODAY;
			}
			if (GlobalFunctions.nvl(code).Equals("1"))
			{
				return GlobalConstants.TRADE_CHICANG_TYPE_TODAY;
			}
			return "";
		}
	}
}
