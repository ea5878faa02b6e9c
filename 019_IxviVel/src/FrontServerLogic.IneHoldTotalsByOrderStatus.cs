/*
 * Folds one position report from an order-status message into the per-contract hold totals in
 * GlobalValues.ChiCangDataListIne, then calls updateIneHoldTotalInfo. Each report carries either
 * today's or yesterday's part of a position, as decided by getHoldTypeByCode. The stored record
 * keeps the yesterday part in separate Yestoday fields, so a new report replaces only its own part
 * and is then recombined with the other part into totals, weighted-average prices and margin. With
 * GlobalValues.isInnerHoldTwoRecordFlag set, sale and buy sides live in separate records handled
 * one after the other; otherwise one record per contract holds both sides.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

namespace IxviVel
{
	public partial class FrontServerLogic
	{
		/// <summary>
		/// dotLen rounds the average-price display strings and becomes the precision stored on new
		/// records. heyue is read only when a record is created, for its commodity type and
		/// currency. Any exception is logged and swallowed, so a failed report leaves the list as
		/// far as it got.
		/// </summary>
		private void updateChicangTotalByOrderStatusInfoIne(OrderStatusInfo responseInfo, UseContract heyue, int dotLen)
		{
			try
			{
				// These flags tell the UI-thread delegate below whether to insert a new record,
				// remove an emptied one, or do nothing when an existing record was only updated in
				// place.
				bool needAdd = false;
				bool needDel = false;
				HoldInfoInner chicangTotalBuy = null;
				HoldInfoInner chicangTotalSale = null;
				// Two-record mode: the sale record is processed and committed before the buy
				// record is looked at.
				if (GlobalValues.isInnerHoldTwoRecordFlag)
				{
					lock (GlobalValues.ChiCangDataListIne)
					{
						// A record counts as the buy or sale record of a contract only while its
						// total on that side is above zero, so an emptied record is no longer
						// matched here.
						chicangTotalBuy = GlobalValues.ChiCangDataListIne.FirstOrDefault((HoldInfoInner p) => p.code == responseInfo.contractNo && p.totalHoldBuyNumber > 0);
						chicangTotalSale = GlobalValues.ChiCangDataListIne.FirstOrDefault((HoldInfoInner p) => p.code == responseInfo.contractNo && p.totalHoldSaleNumber > 0);
					}
					needAdd = false;
					needDel = false;
					// Everything below edits the found record directly, since it is the same
					// object held in the list; only adds and removes go through the UI thread.
					if (chicangTotalSale != null)
					{
						// Reports older than the stored state are dropped: a stored status of 3
						// with an incoming status of 2 returns here. Returning from the sale side
						// also skips the buy side and the final refresh for this report.
						if (chicangTotalSale.status > responseInfo.status)
						{
							return;
						}
						// The record empties when the reported part is zero and the other part is
						// zero too. A today report checks the stored yesterday count, and a
						// yesterday report checks the stored today count.
						if (responseInfo.saleHoldNumber == 0 && ((getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY && chicangTotalSale.totalHoldSaleNumberYestoday == 0) || (getHoldTypeByCode(responseInfo.holdType) != GlobalConstants.TRADE_CHICANG_TYPE_TODAY && chicangTotalSale.todayHoldSaleNumber == 0)))
						{
							needDel = true;
						}
						if (!needDel)
						{
							// Storing the new status makes a later report with a lower status
							// stale.
							chicangTotalSale.status = responseInfo.status;
							// A today report replaces today's part and keeps the stored yesterday
							// part as it is.
							if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
							{
								// With no lots on either part the averages cannot be weighted, so
								// they keep their previous values.
								if (responseInfo.saleHoldNumber + chicangTotalSale.totalHoldSaleNumberYestoday != 0)
								{
									// Lot-weighted average of today's and yesterday's prices.
									// Example: today 3 lots at 100 and yesterday 2 at 110 give
									// (300 + 220) / 5 = 104.
									chicangTotalSale.totalHoldSaleAdvPriceAct = (responseInfo.saleHoldPrice * (decimal)responseInfo.saleHoldNumber + chicangTotalSale.totalHoldSaleAdvPriceActYestoday * (decimal)chicangTotalSale.totalHoldSaleNumberYestoday) / (decimal)(responseInfo.saleHoldNumber + chicangTotalSale.totalHoldSaleNumberYestoday);
									chicangTotalSale.openPriceSaleAct = (responseInfo.saleHoldOpenPrice * (decimal)responseInfo.saleHoldNumber + chicangTotalSale.openPriceSaleActYestoday * (decimal)chicangTotalSale.totalHoldSaleNumberYestoday) / (decimal)(responseInfo.saleHoldNumber + chicangTotalSale.totalHoldSaleNumberYestoday);
								}
								// Total margin is the stored yesterday margin plus the margin in
								// this today report, rounded to the money precision and stored as
								// text.
								chicangTotalSale.useMarginSale = (chicangTotalSale.useMarginSaleYestoday + responseInfo.holdMarginSale).ChinaRound(GlobalValues.moneyDotLen).ToString();
								chicangTotalSale.todayHoldSaleNumber = responseInfo.saleHoldNumber;
								// The total is rebuilt from the two parts rather than adjusted by
								// a difference, so repeated today reports never accumulate.
								chicangTotalSale.totalHoldSaleNumber = chicangTotalSale.totalHoldSaleNumberYestoday + chicangTotalSale.todayHoldSaleNumber;
							}
							else
							{
								// A yesterday report keeps today's part, which only survives
								// inside the current average. The denominator therefore uses the
								// new yesterday count plus the stored today count.
								if (responseInfo.saleHoldNumber + chicangTotalSale.todayHoldSaleNumber != 0)
								{
									// The old yesterday contribution is taken out of the weighted
									// sum to leave today's share, and the new yesterday
									// contribution is added. Example: average 104 over 5 lots, old
									// yesterday 2 at 110, new yesterday 4 at 108 gives (432 + 520
									// - 220) / (4 + 3) ≈ 104.571. This must run before the
									// Yestoday fields are overwritten.
									chicangTotalSale.totalHoldSaleAdvPriceAct = (responseInfo.saleHoldPrice * (decimal)responseInfo.saleHoldNumber + chicangTotalSale.totalHoldSaleAdvPriceAct * (decimal)chicangTotalSale.totalHoldSaleNumber - chicangTotalSale.totalHoldSaleAdvPriceActYestoday * (decimal)chicangTotalSale.totalHoldSaleNumberYestoday) / (decimal)(responseInfo.saleHoldNumber + chicangTotalSale.todayHoldSaleNumber);
									chicangTotalSale.openPriceSaleAct = (responseInfo.saleHoldOpenPrice * (decimal)responseInfo.saleHoldNumber + chicangTotalSale.openPriceSaleAct * (decimal)chicangTotalSale.totalHoldSaleNumber - chicangTotalSale.openPriceSaleActYestoday * (decimal)chicangTotalSale.totalHoldSaleNumberYestoday) / (decimal)(responseInfo.saleHoldNumber + chicangTotalSale.todayHoldSaleNumber);
								}
								// Margin follows the same swap: the current total text is parsed
								// back to decimal, the old yesterday margin is subtracted and the
								// reported one added.
								chicangTotalSale.useMarginSale = (responseInfo.holdMarginSale + chicangTotalSale.useMarginSale.PaseDecimal() - chicangTotalSale.useMarginSaleYestoday).ChinaRound(GlobalValues.moneyDotLen).ToString();
								// The yesterday part is replaced only now, after the averages and
								// margin above have used the old values.
								chicangTotalSale.openPriceSaleActYestoday = responseInfo.saleHoldOpenPrice;
								chicangTotalSale.totalHoldSaleAdvPriceActYestoday = responseInfo.saleHoldPrice;
								chicangTotalSale.useMarginSaleYestoday = responseInfo.holdMarginSale;
								chicangTotalSale.totalHoldSaleNumberYestoday = responseInfo.saleHoldNumber;
								// The total is recomputed from the new yesterday count and the
								// unchanged today count.
								chicangTotalSale.totalHoldSaleNumber = chicangTotalSale.totalHoldSaleNumberYestoday + chicangTotalSale.todayHoldSaleNumber;
							}
							// The average display uses the dotLen argument, while the open price
							// display below uses the precision stored on the record.
							chicangTotalSale.totalHoldSaleAdvPrice = chicangTotalSale.totalHoldSaleAdvPriceAct.ChinaRound(dotLen).ToString();
							chicangTotalSale.openPriceSale = chicangTotalSale.openPriceSaleAct.ChinaRound(chicangTotalSale.dotLen).ToString();
							// The pingcang count is kept equal to the full total on this side
							// after each update.
							chicangTotalSale.pingcangSaleNumber = chicangTotalSale.totalHoldSaleNumber;
						}
					}
					else if (responseInfo.saleHoldNumber > 0)
					{
						// A record is created only when no sale record matched and the report
						// holds sale lots; a zero report with no record changes nothing.
						needAdd = true;
						// The futures stock lookup supplies the display name and the currency
						// value for the new record.
						StockInfo contractStock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(responseInfo.contractNo, responseInfo.exchangeNo);
						chicangTotalSale = new HoldInfoInner();
						chicangTotalSale.buySale = GlobalConstants.Hold_Direct_Sale;
						chicangTotalSale.dotLen = dotLen;
						chicangTotalSale.code = responseInfo.contractNo;
						chicangTotalSale.jiaoyisuo_code = responseInfo.exchangeNo;
						chicangTotalSale.accountNo = responseInfo.accountNo;
						chicangTotalSale.codeType = getHeYueTypeName(heyue.FCommodityType);
						chicangTotalSale.currencyNo = heyue.CommodityFCurrencyNo;
						chicangTotalSale.currencyName = contractStock.currencyNo;
						chicangTotalSale.name = contractStock.name;
						chicangTotalSale.status = responseInfo.status;
						chicangTotalSale.totalHoldSaleAdvPriceAct = responseInfo.saleHoldPrice;
						chicangTotalSale.totalHoldSaleAdvPrice = chicangTotalSale.totalHoldSaleAdvPriceAct.ChinaRound(dotLen).ToString();
						chicangTotalSale.openPriceSaleAct = responseInfo.saleHoldOpenPrice;
						chicangTotalSale.openPriceSale = chicangTotalSale.openPriceSaleAct.ChinaRound(chicangTotalSale.dotLen).ToString();
						// On a new record the total equals the reported count, because the other
						// part starts at zero.
						chicangTotalSale.totalHoldSaleNumber = responseInfo.saleHoldNumber;
						chicangTotalSale.pingcangSaleNumber = responseInfo.saleHoldNumber;
						// The first margin text is rounded with dotLen, not with
						// GlobalValues.moneyDotLen as in the update paths.
						chicangTotalSale.useMarginSale = responseInfo.holdMarginSale.ChinaRound(dotLen).ToString();
						// A first report of yesterday type fills the yesterday fields.
						if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
						{
							// A first report of today type sets only the today count, so the
							// yesterday fields stay at their defaults until a yesterday report
							// arrives.
							chicangTotalSale.todayHoldSaleNumber = responseInfo.saleHoldNumber;
						}
						else
						{
							chicangTotalSale.openPriceSaleActYestoday = responseInfo.saleHoldOpenPrice;
							chicangTotalSale.totalHoldSaleAdvPriceActYestoday = responseInfo.saleHoldPrice;
							chicangTotalSale.useMarginSaleYestoday = responseInfo.holdMarginSale;
							chicangTotalSale.totalHoldSaleNumberYestoday = responseInfo.saleHoldNumber;
						}
					}
					// Adding and removing run through main.Invoke. The delegate captures the
					// needAdd and needDel variables themselves, not copies, so it must finish
					// before they are reset below for the buy side.
					main.Invoke(new Action(delegate
					{
						if (needAdd)
						{
							addChicangTotalDataIne(chicangTotalSale);
						}
						else if (needDel)
						{
							// Removal takes the same lock used by the lookups, so a concurrent
							// FirstOrDefault never sees the list mid-change.
							lock (GlobalValues.ChiCangDataListIne)
							{
								// The emptied record is removed as it stands; its counts were not
								// zeroed because the update branch was skipped.
								GlobalValues.ChiCangDataListIne.Remove(chicangTotalSale);
							}
						}
					}));
					// Reset so a sale-side add or remove is not repeated for the buy record.
					needAdd = false;
					needDel = false;
					// The buy side mirrors the sale side field for field, using the buy counts,
					// prices and margins of the same report.
					if (chicangTotalBuy != null)
					{
						// A stale buy record ends processing here, after the sale side has already
						// been committed.
						if (chicangTotalBuy.status > responseInfo.status)
						{
							return;
						}
						// Same emptiness rule as the sale side: the reported buy part is zero and
						// the stored opposite part is zero.
						if (responseInfo.buyHoldNumber == 0 && ((getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY && chicangTotalBuy.totalHoldBuyNumberYestoday == 0) || (getHoldTypeByCode(responseInfo.holdType) != GlobalConstants.TRADE_CHICANG_TYPE_TODAY && chicangTotalBuy.todayHoldBuyNumber == 0)))
						{
							needDel = true;
						}
						if (!needDel)
						{
							chicangTotalBuy.status = responseInfo.status;
							// Today report: the weighted average uses the new today lots and the
							// stored yesterday lots, as in the sale example.
							if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
							{
								if (responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyNumberYestoday != 0)
								{
									chicangTotalBuy.totalHoldBuyAdvPriceAct = (responseInfo.buyHoldPrice * (decimal)responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyAdvPriceActYestoday * (decimal)chicangTotalBuy.totalHoldBuyNumberYestoday) / (decimal)(responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyNumberYestoday);
									chicangTotalBuy.openPriceBuyAct = (responseInfo.buyHoldOpenPrice * (decimal)responseInfo.buyHoldNumber + chicangTotalBuy.openPriceBuyActYestoday * (decimal)chicangTotalBuy.totalHoldBuyNumberYestoday) / (decimal)(responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyNumberYestoday);
								}
								chicangTotalBuy.useMarginBuy = (chicangTotalBuy.useMarginBuyYestoday + responseInfo.holdMarginBuy).ChinaRound(GlobalValues.moneyDotLen).ToString();
								chicangTotalBuy.todayHoldBuyNumber = responseInfo.buyHoldNumber;
								chicangTotalBuy.totalHoldBuyNumber = chicangTotalBuy.totalHoldBuyNumberYestoday + chicangTotalBuy.todayHoldBuyNumber;
							}
							else
							{
								// Yesterday report: the old yesterday share is removed from the
								// current buy average and the new one added, before the Yestoday
								// fields are replaced.
								if (responseInfo.buyHoldNumber + chicangTotalBuy.todayHoldBuyNumber != 0)
								{
									chicangTotalBuy.totalHoldBuyAdvPriceAct = (responseInfo.buyHoldPrice * (decimal)responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyAdvPriceAct * (decimal)chicangTotalBuy.totalHoldBuyNumber - chicangTotalBuy.totalHoldBuyAdvPriceActYestoday * (decimal)chicangTotalBuy.totalHoldBuyNumberYestoday) / (decimal)(responseInfo.buyHoldNumber + chicangTotalBuy.todayHoldBuyNumber);
									chicangTotalBuy.openPriceBuyAct = (responseInfo.buyHoldOpenPrice * (decimal)responseInfo.buyHoldNumber + chicangTotalBuy.openPriceBuyAct * (decimal)chicangTotalBuy.totalHoldBuyNumber - chicangTotalBuy.openPriceBuyActYestoday * (decimal)chicangTotalBuy.totalHoldBuyNumberYestoday) / (decimal)(responseInfo.buyHoldNumber + chicangTotalBuy.todayHoldBuyNumber);
								}
								// Buy margin becomes the current total minus the old yesterday
								// margin plus the reported yesterday margin.
								chicangTotalBuy.useMarginBuy = (responseInfo.holdMarginBuy + chicangTotalBuy.useMarginBuy.PaseDecimal() - chicangTotalBuy.useMarginBuyYestoday).ChinaRound(GlobalValues.moneyDotLen).ToString();
								chicangTotalBuy.openPriceBuyActYestoday = responseInfo.buyHoldOpenPrice;
								chicangTotalBuy.totalHoldBuyAdvPriceActYestoday = responseInfo.buyHoldPrice;
								chicangTotalBuy.useMarginBuyYestoday = responseInfo.holdMarginBuy;
								chicangTotalBuy.totalHoldBuyNumberYestoday = responseInfo.buyHoldNumber;
								chicangTotalBuy.totalHoldBuyNumber = chicangTotalBuy.totalHoldBuyNumberYestoday + chicangTotalBuy.todayHoldBuyNumber;
							}
							chicangTotalBuy.totalHoldBuyAdvPrice = chicangTotalBuy.totalHoldBuyAdvPriceAct.ChinaRound(dotLen).ToString();
							chicangTotalBuy.openPriceBuy = chicangTotalBuy.openPriceBuyAct.ChinaRound(chicangTotalBuy.dotLen).ToString();
							chicangTotalBuy.pingcangBuyNumber = chicangTotalBuy.totalHoldBuyNumber;
						}
					}
					else if (responseInfo.buyHoldNumber > 0)
					{
						// A new buy record needs a report with buy lots and no matching buy
						// record. It is marked with Hold_Direct_Buy, so in this mode each record
						// carries one direction.
						needAdd = true;
						StockInfo contractStock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(responseInfo.contractNo, responseInfo.exchangeNo);
						chicangTotalBuy = new HoldInfoInner();
						chicangTotalBuy.buySale = GlobalConstants.Hold_Direct_Buy;
						chicangTotalBuy.dotLen = dotLen;
						chicangTotalBuy.code = responseInfo.contractNo;
						chicangTotalBuy.jiaoyisuo_code = responseInfo.exchangeNo;
						chicangTotalBuy.accountNo = responseInfo.accountNo;
						chicangTotalBuy.codeType = getHeYueTypeName(heyue.FCommodityType);
						chicangTotalBuy.currencyNo = heyue.CommodityFCurrencyNo;
						chicangTotalBuy.currencyName = contractStock.currencyNo;
						chicangTotalBuy.name = contractStock.name;
						chicangTotalBuy.status = responseInfo.status;
						chicangTotalBuy.totalHoldBuyAdvPriceAct = responseInfo.buyHoldPrice;
						chicangTotalBuy.totalHoldBuyAdvPrice = chicangTotalBuy.totalHoldBuyAdvPriceAct.ChinaRound(dotLen).ToString();
						chicangTotalBuy.openPriceBuyAct = responseInfo.buyHoldOpenPrice;
						chicangTotalBuy.openPriceBuy = chicangTotalBuy.openPriceBuyAct.ChinaRound(chicangTotalBuy.dotLen).ToString();
						chicangTotalBuy.totalHoldBuyNumber = responseInfo.buyHoldNumber;
						chicangTotalBuy.pingcangBuyNumber = responseInfo.buyHoldNumber;
						chicangTotalBuy.useMarginBuy = responseInfo.holdMarginBuy.ChinaRound(dotLen).ToString();
						// As with the sale record, a today report sets only the today count and a
						// yesterday report fills the Yestoday fields.
						if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
						{
							chicangTotalBuy.todayHoldBuyNumber = responseInfo.buyHoldNumber;
						}
						else
						{
							chicangTotalBuy.openPriceBuyActYestoday = responseInfo.buyHoldOpenPrice;
							chicangTotalBuy.totalHoldBuyAdvPriceActYestoday = responseInfo.buyHoldPrice;
							chicangTotalBuy.useMarginBuyYestoday = responseInfo.holdMarginBuy;
							chicangTotalBuy.totalHoldBuyNumberYestoday = responseInfo.buyHoldNumber;
						}
					}
					// Commits the buy-side add or remove on the UI thread, in the same way as the
					// sale side above.
					main.Invoke(new Action(delegate
					{
						if (needAdd)
						{
							addChicangTotalDataIne(chicangTotalBuy);
						}
						else if (needDel)
						{
							lock (GlobalValues.ChiCangDataListIne)
							{
								GlobalValues.ChiCangDataListIne.Remove(chicangTotalBuy);
							}
						}
					}));
				}
				else
				{
					// One-record mode: a single record per contract carries both directions, held
					// in chicangTotalBuy despite its name.
					lock (GlobalValues.ChiCangDataListIne)
					{
						// The match uses the contract code only, so a record is found even when
						// both of its totals are zero.
						chicangTotalBuy = GlobalValues.ChiCangDataListIne.FirstOrDefault((HoldInfoInner p) => p.code == responseInfo.contractNo);
					}
					if (chicangTotalBuy != null)
					{
						// One status field guards both sides, so a stale report changes neither of
						// them.
						if (chicangTotalBuy.status > responseInfo.status)
						{
							return;
						}
						// The shared record is removed only when both reported sides are zero and
						// both stored opposite parts are zero. One side still open keeps the
						// record.
						if (responseInfo.buyHoldNumber == 0 && responseInfo.saleHoldNumber == 0 && ((getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY && chicangTotalBuy.totalHoldBuyNumberYestoday == 0 && chicangTotalBuy.totalHoldSaleNumberYestoday == 0) || (getHoldTypeByCode(responseInfo.holdType) != GlobalConstants.TRADE_CHICANG_TYPE_TODAY && chicangTotalBuy.todayHoldBuyNumber == 0 && chicangTotalBuy.todayHoldSaleNumber == 0)))
						{
							needDel = true;
						}
						// The buy half and then the sale half are updated with the same formulas
						// as the two-record paths, each on its own fields of the one record.
						if (!needDel)
						{
							chicangTotalBuy.status = responseInfo.status;
							if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
							{
								if (responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyNumberYestoday != 0)
								{
									chicangTotalBuy.totalHoldBuyAdvPriceAct = (responseInfo.buyHoldPrice * (decimal)responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyAdvPriceActYestoday * (decimal)chicangTotalBuy.totalHoldBuyNumberYestoday) / (decimal)(responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyNumberYestoday);
									chicangTotalBuy.openPriceBuyAct = (responseInfo.buyHoldOpenPrice * (decimal)responseInfo.buyHoldNumber + chicangTotalBuy.openPriceBuyActYestoday * (decimal)chicangTotalBuy.totalHoldBuyNumberYestoday) / (decimal)(responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyNumberYestoday);
								}
								chicangTotalBuy.useMarginBuy = (chicangTotalBuy.useMarginBuyYestoday + responseInfo.holdMarginBuy).ChinaRound(GlobalValues.moneyDotLen).ToString();
								chicangTotalBuy.todayHoldBuyNumber = responseInfo.buyHoldNumber;
								chicangTotalBuy.totalHoldBuyNumber = chicangTotalBuy.totalHoldBuyNumberYestoday + chicangTotalBuy.todayHoldBuyNumber;
							}
							else
							{
								if (responseInfo.buyHoldNumber + chicangTotalBuy.todayHoldBuyNumber != 0)
								{
									chicangTotalBuy.totalHoldBuyAdvPriceAct = (responseInfo.buyHoldPrice * (decimal)responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyAdvPriceAct * (decimal)chicangTotalBuy.totalHoldBuyNumber - chicangTotalBuy.totalHoldBuyAdvPriceActYestoday * (decimal)chicangTotalBuy.totalHoldBuyNumberYestoday) / (decimal)(responseInfo.buyHoldNumber + chicangTotalBuy.todayHoldBuyNumber);
									chicangTotalBuy.openPriceBuyAct = (responseInfo.buyHoldOpenPrice * (decimal)responseInfo.buyHoldNumber + chicangTotalBuy.openPriceBuyAct * (decimal)chicangTotalBuy.totalHoldBuyNumber - chicangTotalBuy.openPriceBuyActYestoday * (decimal)chicangTotalBuy.totalHoldBuyNumberYestoday) / (decimal)(responseInfo.buyHoldNumber + chicangTotalBuy.todayHoldBuyNumber);
								}
								chicangTotalBuy.useMarginBuy = (responseInfo.holdMarginBuy + chicangTotalBuy.useMarginBuy.PaseDecimal() - chicangTotalBuy.useMarginBuyYestoday).ChinaRound(GlobalValues.moneyDotLen).ToString();
								chicangTotalBuy.openPriceBuyActYestoday = responseInfo.buyHoldOpenPrice;
								chicangTotalBuy.totalHoldBuyAdvPriceActYestoday = responseInfo.buyHoldPrice;
								chicangTotalBuy.useMarginBuyYestoday = responseInfo.holdMarginBuy;
								chicangTotalBuy.totalHoldBuyNumberYestoday = responseInfo.buyHoldNumber;
								chicangTotalBuy.totalHoldBuyNumber = chicangTotalBuy.totalHoldBuyNumberYestoday + chicangTotalBuy.todayHoldBuyNumber;
							}
							chicangTotalBuy.totalHoldBuyAdvPrice = chicangTotalBuy.totalHoldBuyAdvPriceAct.ChinaRound(dotLen).ToString();
							chicangTotalBuy.openPriceBuy = chicangTotalBuy.openPriceBuyAct.ChinaRound(chicangTotalBuy.dotLen).ToString();
							chicangTotalBuy.pingcangBuyNumber = chicangTotalBuy.totalHoldBuyNumber;
							// The sale half uses the same today or yesterday choice as the buy
							// half, since both come from the same report.
							if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
							{
								if (responseInfo.saleHoldNumber + chicangTotalBuy.totalHoldSaleNumberYestoday != 0)
								{
									chicangTotalBuy.totalHoldSaleAdvPriceAct = (responseInfo.saleHoldPrice * (decimal)responseInfo.saleHoldNumber + chicangTotalBuy.totalHoldSaleAdvPriceActYestoday * (decimal)chicangTotalBuy.totalHoldSaleNumberYestoday) / (decimal)(responseInfo.saleHoldNumber + chicangTotalBuy.totalHoldSaleNumberYestoday);
									chicangTotalBuy.openPriceSaleAct = (responseInfo.saleHoldOpenPrice * (decimal)responseInfo.saleHoldNumber + chicangTotalBuy.openPriceSaleActYestoday * (decimal)chicangTotalBuy.totalHoldSaleNumberYestoday) / (decimal)(responseInfo.saleHoldNumber + chicangTotalBuy.totalHoldSaleNumberYestoday);
								}
								chicangTotalBuy.useMarginSale = (chicangTotalBuy.useMarginSaleYestoday + responseInfo.holdMarginSale).ChinaRound(GlobalValues.moneyDotLen).ToString();
								chicangTotalBuy.todayHoldSaleNumber = responseInfo.saleHoldNumber;
								chicangTotalBuy.totalHoldSaleNumber = chicangTotalBuy.totalHoldSaleNumberYestoday + chicangTotalBuy.todayHoldSaleNumber;
							}
							else
							{
								if (responseInfo.saleHoldNumber + chicangTotalBuy.todayHoldSaleNumber != 0)
								{
									// The yesterday sale swap reads totalHoldSaleNumber before it
									// is recomputed below; moving that line up would weight the
									// old average wrongly.
									chicangTotalBuy.totalHoldSaleAdvPriceAct = (responseInfo.saleHoldPrice * (decimal)responseInfo.saleHoldNumber + chicangTotalBuy.totalHoldSaleAdvPriceAct * (decimal)chicangTotalBuy.totalHoldSaleNumber - chicangTotalBuy.totalHoldSaleAdvPriceActYestoday * (decimal)chicangTotalBuy.totalHoldSaleNumberYestoday) / (decimal)(responseInfo.saleHoldNumber + chicangTotalBuy.todayHoldSaleNumber);
									chicangTotalBuy.openPriceSaleAct = (responseInfo.saleHoldOpenPrice * (decimal)responseInfo.saleHoldNumber + chicangTotalBuy.openPriceSaleAct * (decimal)chicangTotalBuy.totalHoldSaleNumber - chicangTotalBuy.openPriceSaleActYestoday * (decimal)chicangTotalBuy.totalHoldSaleNumberYestoday) / (decimal)(responseInfo.saleHoldNumber + chicangTotalBuy.todayHoldSaleNumber);
								}
								chicangTotalBuy.useMarginSale = (responseInfo.holdMarginSale + chicangTotalBuy.useMarginSale.PaseDecimal() - chicangTotalBuy.useMarginSaleYestoday).ChinaRound(GlobalValues.moneyDotLen).ToString();
								chicangTotalBuy.openPriceSaleActYestoday = responseInfo.saleHoldOpenPrice;
								chicangTotalBuy.totalHoldSaleAdvPriceActYestoday = responseInfo.saleHoldPrice;
								chicangTotalBuy.useMarginSaleYestoday = responseInfo.holdMarginSale;
								chicangTotalBuy.totalHoldSaleNumberYestoday = responseInfo.saleHoldNumber;
								chicangTotalBuy.totalHoldSaleNumber = chicangTotalBuy.totalHoldSaleNumberYestoday + chicangTotalBuy.todayHoldSaleNumber;
							}
							chicangTotalBuy.totalHoldSaleAdvPrice = chicangTotalBuy.totalHoldSaleAdvPriceAct.ChinaRound(dotLen).ToString();
							chicangTotalBuy.openPriceSale = chicangTotalBuy.openPriceSaleAct.ChinaRound(chicangTotalBuy.dotLen).ToString();
							chicangTotalBuy.pingcangSaleNumber = chicangTotalBuy.totalHoldSaleNumber;
						}
					}
					else if (responseInfo.buyHoldNumber > 0 || responseInfo.saleHoldNumber > 0)
					{
						// A shared record is created when either side has lots. A side with zero
						// lots still gets its price, margin and zero counts copied from the
						// report.
						needAdd = true;
						StockInfo contractStock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(responseInfo.contractNo, responseInfo.exchangeNo);
						// No buySale direction is set here, unlike the two-record mode.
						chicangTotalBuy = new HoldInfoInner();
						chicangTotalBuy.dotLen = dotLen;
						chicangTotalBuy.code = responseInfo.contractNo;
						chicangTotalBuy.jiaoyisuo_code = responseInfo.exchangeNo;
						chicangTotalBuy.accountNo = responseInfo.accountNo;
						chicangTotalBuy.codeType = getHeYueTypeName(heyue.FCommodityType);
						chicangTotalBuy.currencyNo = heyue.CommodityFCurrencyNo;
						chicangTotalBuy.currencyName = contractStock.currencyNo;
						chicangTotalBuy.name = contractStock.name;
						chicangTotalBuy.status = responseInfo.status;
						chicangTotalBuy.totalHoldBuyAdvPriceAct = responseInfo.buyHoldPrice;
						chicangTotalBuy.totalHoldBuyAdvPrice = chicangTotalBuy.totalHoldBuyAdvPriceAct.ChinaRound(dotLen).ToString();
						chicangTotalBuy.openPriceBuyAct = responseInfo.buyHoldOpenPrice;
						chicangTotalBuy.openPriceBuy = chicangTotalBuy.openPriceBuyAct.ChinaRound(chicangTotalBuy.dotLen).ToString();
						chicangTotalBuy.totalHoldBuyNumber = responseInfo.buyHoldNumber;
						chicangTotalBuy.pingcangBuyNumber = responseInfo.buyHoldNumber;
						chicangTotalBuy.useMarginBuy = responseInfo.holdMarginBuy.ChinaRound(dotLen).ToString();
						if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
						{
							chicangTotalBuy.todayHoldBuyNumber = responseInfo.buyHoldNumber;
						}
						else
						{
							chicangTotalBuy.openPriceBuyActYestoday = responseInfo.buyHoldOpenPrice;
							chicangTotalBuy.totalHoldBuyAdvPriceActYestoday = responseInfo.buyHoldPrice;
							chicangTotalBuy.useMarginBuyYestoday = responseInfo.holdMarginBuy;
							chicangTotalBuy.totalHoldBuyNumberYestoday = responseInfo.buyHoldNumber;
						}
						// The sale half is filled from the same report right after the buy half,
						// with the same today or yesterday split.
						chicangTotalBuy.totalHoldSaleAdvPriceAct = responseInfo.saleHoldPrice;
						chicangTotalBuy.totalHoldSaleAdvPrice = chicangTotalBuy.totalHoldSaleAdvPriceAct.ChinaRound(dotLen).ToString();
						chicangTotalBuy.openPriceSaleAct = responseInfo.saleHoldOpenPrice;
						chicangTotalBuy.openPriceSale = chicangTotalBuy.openPriceSaleAct.ChinaRound(chicangTotalBuy.dotLen).ToString();
						chicangTotalBuy.totalHoldSaleNumber = responseInfo.saleHoldNumber;
						chicangTotalBuy.pingcangSaleNumber = responseInfo.saleHoldNumber;
						chicangTotalBuy.useMarginSale = responseInfo.holdMarginSale.ChinaRound(dotLen).ToString();
						if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
						{
							chicangTotalBuy.todayHoldSaleNumber = responseInfo.saleHoldNumber;
						}
						else
						{
							chicangTotalBuy.openPriceSaleActYestoday = responseInfo.saleHoldOpenPrice;
							chicangTotalBuy.totalHoldSaleAdvPriceActYestoday = responseInfo.saleHoldPrice;
							chicangTotalBuy.useMarginSaleYestoday = responseInfo.holdMarginSale;
							chicangTotalBuy.totalHoldSaleNumberYestoday = responseInfo.saleHoldNumber;
						}
					}
					// Only one add or remove can be needed in this mode, since a single record
					// covers both directions.
					main.Invoke(new Action(delegate
					{
						if (needAdd)
						{
							addChicangTotalDataIne(chicangTotalBuy);
						}
						else if (needDel)
						{
							lock (GlobalValues.ChiCangDataListIne)
							{
								GlobalValues.ChiCangDataListIne.Remove(chicangTotalBuy);
							}
						}
					}));
				}
				// Runs after all adds, removes and in-place updates, unless a stale-status return
				// left the method early.
				updateIneHoldTotalInfo();
			}
			catch (Exception bts)
			{
				// logException is called on the caught exception; nothing is rethrown, so the
				// caller keeps running.
				bts.logException();
			}
		}
	}
}
