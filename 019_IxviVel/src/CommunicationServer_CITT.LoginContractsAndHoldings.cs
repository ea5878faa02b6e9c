/*
 * Handles the domestic futures front connection's login outcomes and rebuilds its cached contract
 * and holding data. Login callbacks behave differently for the trade connection and the market
 * connection (IsMarketServer): trade results are pushed to the login forms, while a failed market
 * login simply retries. do_getContractData_success writes the received contractList to a file,
 * clears it, reloads contracts from that file, then calls beginDealTradeData.
 * do_getHoldData_success parses the '@'-separated records in holdList into aggregated holding rows
 * and merges them into GlobalValues.ChiCangDataCNList through mainWin.Invoke, then clears holdList
 * for the next batch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Linq;
using System.Windows;

using BaseLib;
using BaseLib.Bean;
using CommonClassLib;

using VelnoVik;

namespace IxviVel
{
	/// <summary>
	/// 国内期货前置通信节点
	/// </summary>
	public partial class CommunicationServer_CITT : CommonClassLib.CommunicationServer, IFrontServer
	{

		/// <summary>
		/// Handles a failed login; if mainWin is null nothing happens. For the trade connection it
		/// resets login state, notifies the forms and disposes this node; for the market connection
		/// it logs and calls do_login again.
		/// </summary>
		public void do_login_fail()
		{
			try
			{
				if (mainWin == null)
				{ return; }
				if (!IsMarketServer)
				{
					// Marks the futures account as needing a resync before any notification goes
					// out.
					AccountManager.FuturesCN.IsNeedSyn = true;

					isOnLogining = false;
					// Clears the current user so a later do_login_success treats the next
					// successful login as a first login.
					GlobalValues.CurrentUserFuturesInner = "";

					GlobalFunctions.logOperation("国内交易登陆失败");
					string notice = GlobalFunctions.getTxtByKey("Msg_Content_100356");
					InfoData info = new InfoData();
					info.InfoType = InfoType.FuturesInner_LoginFail;
					info.Info = notice;
					// The same InfoData is sent to the current login form and to the form found by
					// currentLoginFormAddKey; either may be null and is then skipped.
					if (GlobalValues.CurrentLoginingForm != null)
					{ GlobalValues.CurrentLoginingForm.SendInfoToFrom(info); }

					FormInterface multiLogin = GlobalFunctions.getFormByAddKey(GlobalValues.currentLoginFormAddKey);
					if (multiLogin != null)
					{ multiLogin.SendInfoToFrom(info); }

					// Disposed only after both forms have been told, so the notification does not
					// depend on this node staying alive.
					this.Dispose();
				}
				else
				{
					GlobalFunctions.logOperation("国内行情登陆失败");
					// Retries the market login from inside the failure handler; no retry count is
					// kept here.
					do_login();
				}
			}
			catch (Exception ex)
			{
				logException(ex);
			}
		}

		/// <summary>
		/// Handles a successful login. For the trade connection it records the user only on the
		/// first success, which is when CurrentUserFuturesInner is still empty; for the market
		/// connection it only logs.
		/// </summary>
		public void do_login_success()
		{
			try
			{
				if (mainWin == null)
				{ return; }
				if (!IsMarketServer)
				{
					isOnLogining = false;
					// A repeat success while a user is already recorded only clears isOnLogining
					// and sends no second notice.
					if (GlobalFunctions.isNull(GlobalValues.CurrentUserFuturesInner))
					{
						AccountManager.FuturesCN.UserId = this.userId;
						GlobalFunctions.saveHistoryLoginInfo(TradeType.FuturesInner);

						AccountManager.FuturesCN.LoginState = AccountState.Login;

						// Stores this node's userId, pwd, brokerId and frontServer as the current
						// domestic futures session; these stay set until do_login_fail clears the
						// user.
						GlobalValues.CurrentUserFuturesInner = this.userId;
						GlobalValues.CurrentUserPwdFuturesInner = this.pwd;
						GlobalValues.CurrentUserBrokerIdFuturesInner = this.brokerId;
						GlobalValues.CurrentUserTradeServerFuturesInner = this.frontServer;

						string notice = GlobalFunctions.getTxtByKey("Msg_Content_100515");

						InfoData info = new InfoData();
						info.InfoType = InfoType.FuturesInner_LoginSuccess;
						info.Info = notice;
						if (GlobalValues.CurrentLoginingForm != null)
						{ GlobalValues.CurrentLoginingForm.SendInfoToFrom(info); }

						FormInterface multiLogin = GlobalFunctions.getFormByAddKey(GlobalValues.currentLoginFormAddKey);
						if (multiLogin != null)
						{ multiLogin.SendInfoToFrom(info); }
					}
				}
				else
				{
					GlobalFunctions.logOperation("国内行情登陆成功");
				}
			}
			catch (Exception ex)
			{
				logException(ex);
			}
		}

		/// <summary>
		/// Empties the six cached domestic futures lists for funds, holdings, orders, pending
		/// orders, trade details and trades.
		/// </summary>
		public void clearDataInner()
		{
			try
			{
				// Each list is locked and cleared on its own, so another thread can briefly see
				// some lists already empty and others not yet cleared. An exception stops the
				// remaining clears.
				lock (GlobalValues.ZiJinDataListFuturesCN)
				{
					GlobalValues.ZiJinDataListFuturesCN.Clear();
				}
				lock (GlobalValues.ChiCangDataCNList)
				{
					GlobalValues.ChiCangDataCNList.Clear();
				}
				lock (GlobalValues.WeiTuoDataListFuturesCN)
				{
					GlobalValues.WeiTuoDataListFuturesCN.Clear();
				}
				lock (GlobalValues.GuaDanDataListFuturesCN)
				{
					GlobalValues.GuaDanDataListFuturesCN.Clear();
				}
				lock (GlobalValues.ChengJiaoDetailDataListFuturesCN)
				{
					GlobalValues.ChengJiaoDetailDataListFuturesCN.Clear();
				}
				lock (GlobalValues.ChengJiaoDataListFuturesCN)
				{
					GlobalValues.ChengJiaoDataListFuturesCN.Clear();
				}
			}
			catch (Exception ex)
			{
				logException(ex);
			}
		}


		/// <summary>
		/// Persists the freshly received contract lines, then reloads them from that file, so the
		/// file and the in-memory contracts match.
		/// </summary>
		public void do_getContractData_success()
		{
			try
			{
				GlobalFunctions.saveFileContent_UTF8(GlobalValues.ContractListFileCTPFuturesCN, contractList);
				// contractList is cleared after saving so the next contract response starts from
				// an empty buffer.
				contractList.Clear();

				loadInnerContractData(GlobalValues.ContractListFileCTPFuturesCN);
				// Trade-data processing starts only after the contracts are loaded, because
				// holdings and orders are resolved against those contracts.
				beginDealTradeData();

			}
			catch (Exception ex)
			{
				logException(ex);
			}
		}

		/// <summary>
		/// Parses one contract per comma-separated line and adds or updates it in the inner
		/// contract store. A missing file or a null read returns without changes.
		/// </summary>
		public void loadInnerContractData(string fileName)
		{
			try
			{
				if (!File.Exists(fileName))
				{ return; }

				string[] ret = GlobalFunctions.getFileContent(fileName);
				if (ret == null)
				{ return; }

				int madeIndex = 0;

				for (int i = 0; i < ret.Length; i++)
				{
					// Each line must hold at least 24 comma-separated fields. A shorter line
					// throws, and the catch stops the whole load, so later lines are not read.
					string[] arr = ret[i].Trim().Split(',');
					var ucr = new UseContract();
					int index = 0;
					// Fields are read strictly by position: 0 exchange, 1 and 4 code (field 4 is
					// the value kept), 2 tick, 3 contract name, 5 commodity, 6 commodity type, 7
					// and 8 month, 13 multiplier, 23 freeze percent.
					ucr.FExchangeNo = arr[index++];
					ucr.code = arr[index++];
					ucr.FUpperTick = GlobalFunctions.PaseDecimal(arr[index++]);
					ucr.ContractFName = arr[index++];
					ucr.code = arr[index++];
					ucr.FCommodityNo = arr[index++];
					ucr.FCommodityType = arr[index++];
					ucr.FTradeMonth = arr[index++];
					string suffixDays = GlobalFunctions.nvl(arr[index++]);
					// Single-character day suffixes are zero-padded before being appended; for
					// example month "2405" with suffix "5" gives "240505".
					ucr.FTradeMonth += suffixDays.Length == 1 ? "0" + suffixDays : suffixDays;

					// do_responseContractData writes four order-volume limits before the multiplier
					index++;
					string openDays = arr[index++];
					string startTime = arr[index++];
					string endTime = arr[index++];
					string productDot = arr[index++];
					// Stores tick times multiplier. For example, multiplier "10" and tick 0.2 give
					// FProductDot 2. do_getHoldData_success divides it by the tick again to get
					// the multiplier back.
					ucr.FProductDot = GlobalFunctions.PaseDecimal(productDot) * ucr.FUpperTick;
					ucr.FLastUpdateDay = arr[index++];
					string firstDay = arr[index++];
					ucr.FLastTradeDay = arr[index++];
					// Field 17 replaces the month value built from fields 7 and 8 above.
					ucr.FTradeMonth = arr[index++];
					string endDays = arr[index++];
					string autoClose = arr[index++];
					string canTrade = arr[index++];
					string deferTimes = arr[index++];
					string traceTimes = arr[index++];
					ucr.FFreezenPercent = GlobalFunctions.PaseDecimal(arr[index++]);

					// Every domestic contract is set to RMB, with a Chinese currency name that is
					// replaced below for other languages.
					ucr.CommodityFCurrencyNo = "RMB";
					ucr.CurrencyFName = "人民币";

					if (ucr.FCommodityNo != "")
					{
						// The contract number is the code with the commodity removed; for example,
						// code "rb2405" and commodity "rb" give "2405". Replace removes every
						// occurrence, not just a prefix.
						ucr.FContractNo = ucr.code.Replace(ucr.FCommodityNo, "");
					}

					if (!GlobalFunctions.isNull(ucr.FContractNo))
					{
						// The commodity name is the contract name with that number removed, or the
						// full contract name when no number is left.
						ucr.CommodityFName = ucr.ContractFName.Replace(ucr.FContractNo, "");
					}
					else
					{
						ucr.CommodityFName = ucr.ContractFName;
					}

					// Outside the zh-CN language, the currency and commodity names fall back to
					// their codes.
					if (GlobalValues.currentLanguage != "zh-CN")
					{
						ucr.CurrencyFName = "RMB";
						ucr.CommodityFName = ucr.FCommodityNo;
					}

					ucr.FDotNum = 0;
					// FDotNum counts the characters after "." in the tick's string form; for
					// example, tick 0.2 gives 1 and tick 5 gives 0.
					if (ucr.FUpperTick.ToString().IndexOf(".") >= 0)
					{ ucr.FDotNum = ucr.FUpperTick.ToString().Substring(ucr.FUpperTick.ToString().IndexOf(".") + 1).Length; }

					// FLowerTick becomes 10 to the power FDotNum; for example, tick 0.2 gives 10
					// and a whole-number tick gives 1.
					ucr.FLowerTick = 1;
					if (ucr.FDotNum > 0)
					{
						for (int j = 0; j < ucr.FDotNum; j++)
						{ ucr.FLowerTick = ucr.FLowerTick * 10; }
					}

					ucr.FName = ucr.FExchangeNo;

					// The contract store is updated one line at a time, so if a bad line throws,
					// the contracts read before it stay loaded.
					GlobalFunctions.addOrUpdateContractAndStockInfoByUseContractInner(ucr, true);
				}

				// Sorting by code runs after all lines are loaded, so the list stays ordered by
				// code string.
				GlobalValues.ContractListFuturesInner.Sort((x, y) => x.code.CompareTo(y.code));

				GlobalFunctions.logOperation("总共加载内盘合约数据：" + madeIndex + "条");

				if (ret.Length > 0)
				{
					// Market display setup runs on the main window's thread, once for each
					// exchange that isInnerFuturesContract accepts.
					mainWin.Invoke(new Action(() =>
					{
						foreach (JiaoYiSuoInfo jys in GlobalValues.ExchangeList)
						{
							if (GlobalFunctions.isInnerFuturesContract(jys.code))
							{
								GlobalFunctions.initMarketDataDisplayFutures(jys.code);
							}
						}
					}));
				}

			}
			catch (Exception ex)
			{
				logException(ex);
			}
		}

		/// <summary>
		/// 返回持仓列表，先急速初始化相关记录备用
		/// </summary>
		public void do_getHoldData_success()
		{
			try
			{
				// A fresh working list is built for each call; its entries are merged into the
				// shared holding list at the end.
				var holdDataListInner = new System.Collections.ObjectModel.ObservableCollection<HoldInfoInner>();
				// Running totals across all records. buyA and saleA below hold only the current
				// record's lots, for the weighted averages.
				int buyTotal = 0;
				int saleTotal = 0;
				int todayTotal = 0;
				int buySP = 0;
				int buySKC = 0;

				int saleSP = 0;
				int saleSKC = 0;

				for (int i = 0; i < holdList.Count; i++)
				{
					int buyA = 0;
					int saleA = 0;

					// Record layout by position: code, broker, user, direction, date (skipped),
					// hedge type, then yesterday lots, lots, frozen lots, money fields and prices.
					// A missing field leaves its value unchanged.
					string[] arr = holdList[i].Split('@');
					int index = 0;

					string code = "";
					string buySale = "";
					string brokerID = "";
					string userID = "";
					string codeType = "";

					if (arr.Length > index) { code = arr[index++]; }
					if (arr.Length > index) { brokerID = arr[index++]; }
					if (arr.Length > index) { userID = arr[index++]; }
					if (arr.Length > index) { buySale = GlobalFunctions.getHoldDirectoryByCodeInner(arr[index++]); } //直接持仓方向
					if (arr.Length > index) { index++; }	//直接处理产生持仓日期
					if (arr.Length > index) { codeType = GlobalFunctions.getHoldTypeByCodeInner(arr[index++]); } //持仓投机套保

					HoldInfoInner holdInfo = null;
					// When isInnerHoldTwoRecordFlag is set, rows are keyed by code and direction,
					// giving separate long and short rows; otherwise all records of a code merge
					// into one row.
					lock (holdDataListInner)
					{
						if (GlobalValues.isInnerHoldTwoRecordFlag)
						{
							holdInfo = holdDataListInner.FirstOrDefault(p => p.code == code && p.buySale == buySale);
						}
						else
						{
							holdInfo = holdDataListInner.FirstOrDefault(p => p.code == code);
						}
					}

					UseContract objCt = GlobalFunctions.getContractInfoFuturesInner(code);
					StockInfo objSt = GlobalFunctions.getStockInfoFuturesInner(code);

					// Records whose code has no known contract are skipped entirely.
					if (objCt != null)
					{
						int priceDotLen = 4;
						if (objCt != null)
						{
							priceDotLen = GlobalFunctions.getMoneyDotLength(objCt);
						}
						// Money fields are kept to two more decimals than the contract's money
						// precision.
						int moneyDotLen = GlobalFunctions.getMoneyDotLength(objCt) + 2;

						bool isFirst = false;

						// A new row is added to the working list only at the end of this record's
						// processing. If the record is skipped by the zero-lot check, the row is
						// dropped.
						if (holdInfo == null)
						{
							isFirst = true;
							holdInfo = new HoldInfoInner();
							holdInfo.dotLen = moneyDotLen;
							holdInfo.currencyName = "人民币";
							holdInfo.currencyNo = "RMB";
							holdInfo.jiaoyisuo_code = objCt.FExchangeNo;
							holdInfo.codeType = objCt.FCommodityType;
							holdInfo.dotLen = moneyDotLen;
							holdInfo.brokerID = brokerID;
							holdInfo.userID = userID;
							holdInfo.code = code;
						}

						holdInfo.buySale = buySale;
						holdInfo.holdType = codeType;
						holdInfo.holdDate = codeType;
						if (objCt != null)
						{
							holdInfo.name = objSt.name;
						}

						if (arr.Length > index) { holdInfo.yestodayHoldNum = GlobalFunctions.PaseInt(arr[index++]); }

						if (arr.Length > index)
						{
							int holdNum = GlobalFunctions.PaseInt(arr[index++]);
							// Zero-lot records are skipped before any totals or prices change.
							if (holdNum == 0) { continue; }
							// Lots add to both total and closeable counts for the record's
							// direction; any other direction value updates neither.
							if (buySale == GlobalConstants.HOLD_DIRECTORY_BUY)
							{
								buyA = holdNum;
								holdInfo.totalHoldBuyNumber += holdNum;
								holdInfo.pingcangBuyNumber += holdNum;

								buyTotal += holdNum;
								buySP += holdNum;
							}
							else if (buySale == GlobalConstants.HOLD_DIRECTORY_SALE)
							{
								saleA = holdNum;
								holdInfo.totalHoldSaleNumber += holdNum;
								holdInfo.pingcangSaleNumber += holdNum;

								saleTotal += holdNum;
								saleSP += holdNum;
							}
							holdInfo.holdNum = holdNum;
						}

						if (holdInfo.holdNum != 0)
						{
							if (arr.Length > index)
							{
								// Both frozen quantities reduce the closeable count of the
								// record's own direction. For example, 5 lots with 2 and 1 frozen
								// leave 2 closeable.
								holdInfo.buyFrozenNum = GlobalFunctions.PaseInt(arr[index++]);

								if (buySale == GlobalConstants.HOLD_DIRECTORY_BUY)
								{
									holdInfo.pingcangBuyNumber -= holdInfo.buyFrozenNum;
									buySP -= holdInfo.buyFrozenNum;
								}
								else if (buySale == GlobalConstants.HOLD_DIRECTORY_SALE)
								{
									holdInfo.pingcangSaleNumber -= holdInfo.buyFrozenNum;
									saleSP -= holdInfo.buyFrozenNum;
								}
							}
							if (arr.Length > index)
							{
								holdInfo.saleFrozenNum = GlobalFunctions.PaseInt(arr[index++]);
								if (buySale == GlobalConstants.HOLD_DIRECTORY_BUY)
								{
									holdInfo.pingcangBuyNumber -= holdInfo.saleFrozenNum;
									buySP -= holdInfo.saleFrozenNum;
								}
								else if (buySale == GlobalConstants.HOLD_DIRECTORY_SALE)
								{
									holdInfo.pingcangSaleNumber -= holdInfo.saleFrozenNum;
									saleSP -= holdInfo.saleFrozenNum;
								}
							}

							// Closeable counts and the closeable totals are clamped at zero when
							// frozen lots exceed held lots.
							if (holdInfo.pingcangBuyNumber < 0)
							{ holdInfo.pingcangBuyNumber = 0; }
							if (holdInfo.pingcangSaleNumber < 0)
							{ holdInfo.pingcangSaleNumber = 0; }

							if (buySP < 0) { buySP = 0; }
							if (saleSP < 0) { saleSP = 0; }

							if (arr.Length > index) { holdInfo.buyFrozenMoney = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(arr[index++], moneyDotLen)); }
							if (arr.Length > index) { holdInfo.saleFrozenMoney = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(arr[index++], moneyDotLen)); }
							if (arr.Length > index) { holdInfo.openNum = GlobalFunctions.PaseInt(arr[index++]); }

							if (arr.Length > index) { holdInfo.closeNum = GlobalFunctions.PaseInt(arr[index++]); }

							if (arr.Length > index) { holdInfo.openMoney = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(arr[index++], moneyDotLen)); }

							if (arr.Length > index) { holdInfo.closeMoney = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(arr[index++], moneyDotLen)); }

							decimal productDot = 0;
							if (objCt.FUpperTick > 0)
							{
								// productDot recovers the multiplier stored by
								// loadInnerContractData; for example, FProductDot 2 and tick 0.2
								// give 10. A zero tick leaves it 0, and the price averages below
								// are then skipped.
								productDot = objCt.FProductDot / objCt.FUpperTick;
							}
							else
							{ GlobalFunctions.logOperation("合约" + objCt.code + objCt.ContractFName + "的最小跳点为0，持仓价格计算不了！点值=" + objCt.FProductDot); }

							if (arr.Length > index)
							{
								decimal holdMoney = GlobalFunctions.PaseDecimal(arr[index++]);
								// This is a running weighted average over records merged into the
								// same row. For example, 2 lots with money 80000 and multiplier 10
								// give 4000; adding 3 lots with 123000 gives (4000*2+12300)/5 =
								// 4060.
								if (buySale == GlobalConstants.HOLD_DIRECTORY_BUY && productDot != 0 && holdInfo.totalHoldBuyNumber != 0)
								{
									holdInfo.totalHoldBuyAdvPriceAct = (holdInfo.totalHoldBuyAdvPriceAct * (holdInfo.totalHoldBuyNumber - buyA) + holdMoney / productDot) / holdInfo.totalHoldBuyNumber;
									holdInfo.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(holdInfo.totalHoldBuyAdvPriceAct, moneyDotLen).ToString();
								}
								else if (buySale == GlobalConstants.HOLD_DIRECTORY_SALE && productDot != 0 && holdInfo.totalHoldSaleNumber != 0)
								{
									holdInfo.totalHoldSaleAdvPriceAct = (holdInfo.totalHoldSaleAdvPriceAct * (holdInfo.totalHoldSaleNumber - saleA) + holdMoney / productDot) / holdInfo.totalHoldSaleNumber;
									holdInfo.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(holdInfo.totalHoldSaleAdvPriceAct, moneyDotLen).ToString();
								}

								// The per-record cost is money divided by lots and by multiplier,
								// for example 80000/2/10 = 4000. The last merged record sets it.
								if (holdInfo.holdNum > 0)
								{
									holdMoney = holdMoney / holdInfo.holdNum;
								}
								if (productDot != 0)
								{
									holdMoney = holdMoney / productDot;
								}

								holdInfo.holdCostAct = holdMoney;
								holdInfo.holdCost = GlobalFunctions.ChinaRound(holdMoney, moneyDotLen);
							}

							if (arr.Length > index) { holdInfo.preMargin = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(arr[index++], moneyDotLen)); }
							if (arr.Length > index)
							{
								holdInfo.useMargin = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(arr[index++], moneyDotLen));
								if (buySale == GlobalConstants.HOLD_DIRECTORY_BUY)
								{
									if (holdInfo.useMargin != 0)
									{
										// Used margin is accumulated per direction as a string, so
										// merged records sum their margins.
										holdInfo.useMarginBuy = (GlobalFunctions.PaseDecimal(holdInfo.useMarginBuy) + holdInfo.useMargin).ToString();
									}
								}
								else if (buySale == GlobalConstants.HOLD_DIRECTORY_SALE)
								{
									if (holdInfo.useMargin != 0)
									{
										holdInfo.useMarginSale = (GlobalFunctions.PaseDecimal(holdInfo.useMarginSale) + holdInfo.useMargin).ToString();
									}
								}
							}
							if (arr.Length > index) { holdInfo.frozenMargin = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(arr[index++], moneyDotLen)); }
							if (arr.Length > index) { holdInfo.frozenCash = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(arr[index++], moneyDotLen)); }
							if (arr.Length > index) { holdInfo.frozenCommission = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(arr[index++], moneyDotLen)); }
							if (arr.Length > index) { holdInfo.cashIn = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(arr[index++], moneyDotLen)); }
							if (arr.Length > index) { holdInfo.commission = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(arr[index++], moneyDotLen)); }
							if (arr.Length > index) { holdInfo.closeProfit = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(arr[index++], moneyDotLen)); }
							if (arr.Length > index) { holdInfo.holdProfit = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(arr[index++], moneyDotLen)); }
							if (arr.Length > index) { holdInfo.preSettlementPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(arr[index++], priceDotLen)); }
							if (arr.Length > index) { holdInfo.settlementPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(arr[index++], priceDotLen)); }
							if (arr.Length > index) { holdInfo.tradingDate = GlobalFunctions.getDateDisplay(arr[index++]); }
							if (arr.Length > index) { holdInfo.settlementID = arr[index++]; }

							if (arr.Length > index)
							{
								decimal holdPrice = GlobalFunctions.PaseDecimal(arr[index++]);
								// Open price uses the same running weighted average as the hold
								// price above, with the opening amount in place of the hold
								// amount.
								if (buySale == GlobalConstants.HOLD_DIRECTORY_BUY && productDot != 0 && holdInfo.totalHoldBuyNumber != 0)
								{
									holdInfo.openPriceBuyAct = (holdInfo.openPriceBuyAct * (holdInfo.totalHoldBuyNumber - buyA) + holdPrice / productDot) / holdInfo.totalHoldBuyNumber;
									holdInfo.openPriceBuy = GlobalFunctions.ChinaRound(holdInfo.openPriceBuyAct, moneyDotLen).ToString();
								}
								else if (buySale == GlobalConstants.HOLD_DIRECTORY_SALE && productDot != 0 && holdInfo.totalHoldSaleNumber != 0)
								{
									holdInfo.openPriceSaleAct = (holdInfo.openPriceSaleAct * (holdInfo.totalHoldSaleNumber - saleA) + holdPrice / productDot) / holdInfo.totalHoldSaleNumber;
									holdInfo.openPriceSale = GlobalFunctions.ChinaRound(holdInfo.openPriceSaleAct, moneyDotLen).ToString();
								}

								if (holdInfo.holdNum > 0)
								{
									holdPrice = holdPrice / holdInfo.holdNum;
								}
								if (productDot != 0)
								{
									holdPrice = holdPrice / productDot;
								}

								holdInfo.openCostAct = holdPrice;
								holdInfo.openCost = GlobalFunctions.ChinaRound(holdPrice, moneyDotLen);
							}

							if (arr.Length > index) { holdInfo.exchangeMargin = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(arr[index++], moneyDotLen)); }
							if (arr.Length > index) { holdInfo.zuheHoldNum = GlobalFunctions.PaseInt(arr[index++]); }

							if (arr.Length > index) { holdInfo.zuheBuyFrozenNum = GlobalFunctions.PaseInt(arr[index++]); }
							if (arr.Length > index) { holdInfo.zuheSaleFrozenNum = GlobalFunctions.PaseInt(arr[index++]); }
							if (arr.Length > index) { holdInfo.closeProfitByDate = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(arr[index++], moneyDotLen)); }
							if (arr.Length > index) { holdInfo.closeProfitByTrade = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(arr[index++], moneyDotLen)); }
							// Today's lots add to the row's per-direction today counts and to the
							// overall today total.
							if (arr.Length > index)
							{
								holdInfo.todayHoldNum = GlobalFunctions.PaseInt(arr[index++]);
								if (buySale == GlobalConstants.HOLD_DIRECTORY_BUY)
								{
									holdInfo.todayHoldBuyNumber += holdInfo.todayHoldNum;

									todayTotal += holdInfo.todayHoldNum;
								}
								else if (buySale == GlobalConstants.HOLD_DIRECTORY_SALE)
								{
									holdInfo.todayHoldSaleNumber += holdInfo.todayHoldNum;

									todayTotal += holdInfo.todayHoldNum;
								}
							}
							if (arr.Length > index) { holdInfo.marginRateByMoney = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(arr[index++], moneyDotLen)); }
							if (arr.Length > index) { holdInfo.marginRateByVolume = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(arr[index++], moneyDotLen)); }

							// Existing rows were changed in place, so only new rows need adding.
							if (isFirst)
							{
								holdDataListInner.Add(holdInfo);
							}
						}
					}
				}

				//删除旧的持仓
				for (int i = GlobalValues.ChiCangDataCNList.Count - 1; i >= 0; i--)
				{
					// The shared list is walked backwards so entries can be removed without
					// skipping any. Entries whose exchange IsFuturesCNOut matches are left alone.
					var oldInfo = GlobalValues.ChiCangDataCNList[i];
					if (!ExchangeCode.IsFuturesCNOut(oldInfo.jiaoyisuo_code))
					{
						HoldInfoInner hii = null;
						if (GlobalValues.isInnerHoldTwoRecordFlag)
						{
							hii = holdDataListInner.FirstOrDefault(p => p.code == oldInfo.code && p.buySale == oldInfo.buySale);
						}
						else
						{
							hii = holdDataListInner.FirstOrDefault(p => p.code == oldInfo.code);
						}

						if (hii != null)
						{
							// A matching old row keeps its place in the shared list and receives
							// only the fields updateInnerHoldInfo copies. The new row is then
							// dropped so it is not inserted again.
							updateInnerHoldInfo(oldInfo, hii);
							holdDataListInner.Remove(hii);
						}
						else
						{
							// An old row with no match in this batch is removed on the main
							// window's thread, under the shared list's lock.
							mainWin.Invoke(new Action(() =>
							{
								lock (GlobalValues.ChiCangDataCNList)
								{ GlobalValues.ChiCangDataCNList.Remove(oldInfo); }
							}));
						}
					}
				}

				if (holdDataListInner.Count > 0)
				{
					mainWin.Invoke(new Action(() =>
					{
						lock (GlobalValues.ChiCangDataCNList)
						{
							// Walking backwards while inserting at 0 keeps the working order at
							// the top; for example, [A, B] ends as A, B. Rows coded
							// baseChiCangTotal are appended at the end instead.
							for (int i = holdDataListInner.Count - 1; i >= 0; i--)
							{
								if (holdDataListInner[i].code == GlobalConstants.baseChiCangTotal)
								{
									GlobalValues.ChiCangDataCNList.Add(holdDataListInner[i]);
								}
								else
								{
									GlobalValues.ChiCangDataCNList.Insert(0, holdDataListInner[i]);
								}
							}
						}
					}));
					holdDataListInner.Clear();
				}
				holdDataListInner = null;

				// Totals are recomputed after the shared list holds the merged rows.
				mainWin.frontserverLogic.updateChicangTotalInner();

				// Clears all three refresh flags together once a requested hold refresh has
				// completed.
				if (GlobalValues.isFrushHoldDataList)
				{
					GlobalValues.isFrushHoldDataList = false;
					GlobalValues.isFrushFutures = false;
					GlobalValues.isFrushFuturesCN = false;
				}

				// holdList is emptied so the next hold response starts a new batch.
				holdList.Clear();

				mainWin.Invoke(new Action(() =>
				{
					if (FormStrategy.StrategyForm != null)
					{
						StrategyHandle.LoadHoldDataList();
					}
				}));

				// Subscribers are told that FuturesInner holdings changed after the list and the
				// strategy data are updated.
				if (GlobalEvents.OnUpdateHoldRecord != null) GlobalEvents.OnUpdateHoldRecord(this, TradeType.FuturesInner);

				// Hold and order lines are redrawn for every current holding, but only on the
				// first FenneLio.FormPicMinute found.
				foreach (var form in GlobalValues.NeedMarketFormList.Values)
				{
					if (form is FenneLio.FormPicMinute)
					{
						for (int p = 0; p < GlobalValues.ChiCangDataCNList.Count; p++)
						{
							StockInfo sti = GlobalFunctions.getStockInfoFuturesInner(GlobalValues.ChiCangDataCNList[p].code);
							(form as FenneLio.FormPicMinute).DrawHoldLine(sti);
							(form as FenneLio.FormPicMinute).DrawWeiTuoLine(sti);
						}
						break;
					}
				}

				GlobalFunctions.logOperation("内盘持仓更新请求行情");

			}
			catch (Exception ex)
			{
				logException(ex);
			}
			finally
			{
				// The hold display is refreshed even when parsing throws.
				mainWin.RefreshHoldInfo(TradeType.FuturesInner);
			}
		}

		/// <summary>
		/// Copies the aggregated counts, average prices, per-direction margins and closeable counts
		/// from a new row into an existing one; other fields of the existing row are left as they
		/// were.
		/// </summary>
		private void updateInnerHoldInfo(HoldInfoInner oldInfo, HoldInfoInner newInfo)
		{
			try
			{
				oldInfo.totalHoldBuyNumber = newInfo.totalHoldBuyNumber;
				oldInfo.totalHoldSaleNumber = newInfo.totalHoldSaleNumber;
				oldInfo.todayHoldBuyNumber = newInfo.todayHoldBuyNumber;
				oldInfo.todayHoldSaleNumber = newInfo.todayHoldSaleNumber;

				oldInfo.totalHoldBuyAdvPrice = newInfo.totalHoldBuyAdvPrice;
				oldInfo.totalHoldBuyAdvPriceAct = newInfo.totalHoldBuyAdvPriceAct;
				oldInfo.totalHoldSaleAdvPrice = newInfo.totalHoldSaleAdvPrice;
				oldInfo.totalHoldSaleAdvPriceAct = newInfo.totalHoldSaleAdvPriceAct;

				oldInfo.useMarginBuy = newInfo.useMarginBuy;
				oldInfo.useMarginSale = newInfo.useMarginSale;

				oldInfo.pingcangBuyNumber = newInfo.pingcangBuyNumber;
				oldInfo.pingcangSaleNumber = newInfo.pingcangSaleNumber;

			}
			catch (Exception ex)
			{
				// Failures are logged and the copy stops, which can leave the existing row partly
				// updated.
				GlobalFunctions.logException(ex);
			}
		}

	}
}
