/*
 * Keeps per-contract position totals and per-market stock holding rows in step with incoming hold
 * records. The futures path folds one hold detail into a running total by volume-weighted
 * averaging of two prices. It updates the passed total and its formatted display twin in place
 * under locks, or builds a new pair through cloneChiCangInfo when no total exists yet. The four
 * stock paths each turn a raw holding record into a row of formatted strings and derive the net
 * held volume. Each then hands the row to a market-specific add method on the UI thread while
 * holding that market's list lock. Every method logs and swallows its exceptions instead of
 * throwing them.
 */
using System;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;
using BaseLib.Bean;

namespace IxviVel {
    public partial class FrontServerLogic {

        /// <summary>
        /// Merges addNumber lots of one hold detail into a contract's total. With an existing
        /// total, the buySale of that total picks the buy or sell side, which gets new weighted
        /// averages and a larger lot count, and the display twin is then refreshed from it. Without
        /// one, a new total and display pair is built from the detail alone and returned through
        /// the out parameters. dotLength sets the decimal places of displayed prices; margins
        /// always use GlobalValues.moneyDotLen.
        /// </summary>
        void updateChicangTotalByDetail_add(ChiCangInfo todayChicangTotalInfo, ChiCangInfo todayChicangTotalInfoDisplay, CommonClassLib.HoldDetailResponseInfo detailInfo, ChiCangDetailInfo detailInfoDisplay, int addNumber, int dotLength, UseContract heyueTmpInfo,out ChiCangInfo chicangInfo, out ChiCangInfo displayInfo) {
            // Out parameters must be assigned before the early return and before the catch can
            // complete, so both start as empty objects. In the update branch they stay empty, and
            // the caller sees the change only through the objects it passed in.
            chicangInfo = new ChiCangInfo();
            displayInfo = new ChiCangInfo();
            try {
                // The quote record is needed for price conversion and for the name and currency of
                // a new total. heyueTmpInfo is dereferenced here, so a null contract raises an
                // exception that ends in the catch block.
                StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(heyueTmpInfo.code, heyueTmpInfo.FExchangeNo);
                // Without a quote record nothing is changed, and both outputs stay the empty
                // objects created above.
                if (stockInfo == null) {
                    GlobalFunctions.logOperation("行情数据不存在，持仓合计数据加载失败！code=" + heyueTmpInfo.code);
                    return;
                }
                if (todayChicangTotalInfo != null) {
                    // Locking on the total object itself makes concurrent updates to the same
                    // contract's total run one after another.
                    lock (todayChicangTotalInfo) {
                        if (todayChicangTotalInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY) {
                            // Volume-weighted average. The old average is converted with
                            // getRealPrice and weighted by the current buy count. The detail's
                            // FForciblyClosePrice is converted and weighted by addNumber, the sum
                            // is divided by the combined count, and the result goes back through
                            // getDisplayPrice. Example, ignoring conversion: 2 lots averaging 100
                            // plus 1 lot at 103 gives (200 + 103) / 3 = 101. A combined count of
                            // zero makes the decimal division throw, which ends in the catch.
                            todayChicangTotalInfo.totalHoldBuyAdvPrice = GlobalFunctions.getDisplayPrice(stockInfo, (GlobalFunctions.getRealPrice(heyueTmpInfo, GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldBuyAdvPrice)) * GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldBuyNumber) + GlobalFunctions.getRealPrice(heyueTmpInfo, detailInfo.FForciblyClosePrice) * (decimal)addNumber) / (GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldBuyNumber) + (decimal)addNumber)).ToString();
                            // Each Act field holds the numeric form of the string just stored,
                            // parsed back with PaseDecimal.
                            todayChicangTotalInfo.totalHoldBuyAdvPriceAct = GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldBuyAdvPrice);
                            //将数据按价格*持仓数量加起来，并除去全部手数
                            todayChicangTotalInfo.openPrice = GlobalFunctions.getDisplayPrice(stockInfo, (GlobalFunctions.getRealPrice(heyueTmpInfo, GlobalFunctions.PaseDecimal(todayChicangTotalInfo.openPrice)) * GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldBuyNumber) + GlobalFunctions.getRealPrice(heyueTmpInfo, detailInfo.FHoldPrice) * (decimal)addNumber) / (GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldBuyNumber) + (decimal)addNumber)).ToString();
                            todayChicangTotalInfo.openPriceAct = GlobalFunctions.PaseDecimal(todayChicangTotalInfo.openPrice);
                            // The count is raised only after both averages. Moving this line up
                            // would weight the old averages by the new count, e.g. (100 * 3 + 103)
                            // / 4 instead of the correct (100 * 2 + 103) / 3.
                            todayChicangTotalInfo.totalHoldBuyNumber = (GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldBuyNumber) + addNumber).ToString();
                        } else if (todayChicangTotalInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE) {
                            // The sell side mirrors the buy side, using the sale average and sale
                            // count. A buySale matching neither constant leaves prices and counts
                            // untouched, but the margin below is still added.
                            todayChicangTotalInfo.totalHoldSaleAdvPrice = GlobalFunctions.getDisplayPrice(stockInfo, (GlobalFunctions.getRealPrice(heyueTmpInfo, GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldSaleAdvPrice)) * GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldSaleNumber) + GlobalFunctions.getRealPrice(heyueTmpInfo, detailInfo.FForciblyClosePrice) * (decimal)addNumber) / (GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldSaleNumber) + (decimal)addNumber)).ToString();
                            todayChicangTotalInfo.totalHoldSaleAdvPriceAct = GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldSaleAdvPrice);
                            //将数据按价格*持仓数量加起来，并除去全部手数
                            todayChicangTotalInfo.openPrice = GlobalFunctions.getDisplayPrice(stockInfo, (GlobalFunctions.getRealPrice(heyueTmpInfo, GlobalFunctions.PaseDecimal(todayChicangTotalInfo.openPrice)) * GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldSaleNumber) + GlobalFunctions.getRealPrice(heyueTmpInfo, detailInfo.FHoldPrice) * (decimal)addNumber) / (GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldSaleNumber) + (decimal)addNumber)).ToString();
                            todayChicangTotalInfo.openPriceAct = GlobalFunctions.PaseDecimal(todayChicangTotalInfo.openPrice);
                            todayChicangTotalInfo.totalHoldSaleNumber = (GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldSaleNumber) + addNumber).ToString();
                        }
                        // Margin is a plain sum of the detail's margin and the stored total,
                        // formatted to GlobalValues.moneyDotLen places, whichever side was
                        // updated.
                        todayChicangTotalInfo.holdMargin = GlobalFunctions.getFormatMoney((detailInfo.holdMargin + GlobalFunctions.PaseDecimal(todayChicangTotalInfo.holdMargin)).ToString(), GlobalValues.moneyDotLen);
                    }
                    // The display twin is refreshed only after the total's lock is released, under
                    // its own lock. It copies both sides whatever buySale is.
                    if (todayChicangTotalInfoDisplay != null) {
                        lock (todayChicangTotalInfoDisplay) {

                            todayChicangTotalInfoDisplay.totalHoldBuyAdvPriceAct = todayChicangTotalInfo.totalHoldBuyAdvPriceAct;
                            // Price strings are reformatted to dotLength places, while the Act
                            // numbers and the lot counts are copied unchanged.
                            todayChicangTotalInfoDisplay.totalHoldBuyAdvPrice = GlobalFunctions.getFormatMoney(todayChicangTotalInfo.totalHoldBuyAdvPrice, dotLength);
                            todayChicangTotalInfoDisplay.totalHoldSaleAdvPriceAct = todayChicangTotalInfo.totalHoldSaleAdvPriceAct;
                            todayChicangTotalInfoDisplay.totalHoldSaleAdvPrice = GlobalFunctions.getFormatMoney(todayChicangTotalInfo.totalHoldSaleAdvPrice, dotLength);

                            todayChicangTotalInfoDisplay.openPriceAct = todayChicangTotalInfo.openPriceAct;
                            todayChicangTotalInfoDisplay.openPrice = GlobalFunctions.getFormatMoney(todayChicangTotalInfo.openPrice, dotLength);
                            todayChicangTotalInfoDisplay.totalHoldBuyNumber = todayChicangTotalInfo.totalHoldBuyNumber;
                            todayChicangTotalInfoDisplay.totalHoldSaleNumber = todayChicangTotalInfo.totalHoldSaleNumber;
                            todayChicangTotalInfoDisplay.holdMargin = GlobalFunctions.getFormatMoney(todayChicangTotalInfo.holdMargin, GlobalValues.moneyDotLen);
                        }
                    }
                } else {
                    // No total exists yet, so a new one is seeded from this single detail and
                    // replaces the empty object that chicangInfo held.
                    chicangInfo = new ChiCangInfo();
                    chicangInfo.code = detailInfoDisplay.code;
                    // In the else branch, currency comes from the detail, and a display name
                    // longer than 10 characters loses its last 10 characters. A name of 10 or
                    // fewer characters is kept whole.
                    if (heyueTmpInfo != null) {
                        chicangInfo.name = stockInfo.name;
                        chicangInfo.currencyName = stockInfo.currencyNo;
                    } else {
                        chicangInfo.currencyName = detailInfo.FCurrencyNo;
                        if (detailInfoDisplay.name.Length > 10) {
                            chicangInfo.name = detailInfoDisplay.name.Substring(0, detailInfoDisplay.name.Length - 10);
                        } else {
                            chicangInfo.name = detailInfoDisplay.name;
                        }
                    }
                    chicangInfo.accountNo = detailInfoDisplay.accountNo;
                    chicangInfo.buySale = detailInfoDisplay.buySale;
                    chicangInfo.codeType = detailInfoDisplay.codeType;
                    chicangInfo.dotLen = dotLength;
                    chicangInfo.currencyNo = stockInfo.currencyNo;
                    chicangInfo.currencyName = stockInfo.currencyNo;
                    chicangInfo.fuying = "";
                    chicangInfo.openPrice = detailInfo.FHoldPrice.ToString();
                    chicangInfo.openPriceAct = GlobalFunctions.PaseDecimal(chicangInfo.openPrice);
                    chicangInfo.tradeAddress = detailInfoDisplay.tradeAddress;
                    chicangInfo.jiaoyisuo_code = detailInfoDisplay.jiaoyisuo_code;
                    // Both sides start at "0", so the side not chosen below reads as zero. Only
                    // the side picked by FDirect gets a real price and count.
                    chicangInfo.totalHoldBuyAdvPrice = "0";
                    chicangInfo.totalHoldBuyNumber = "0";
                    chicangInfo.totalHoldSaleAdvPrice = "0";
                    chicangInfo.totalHoldSaleNumber = "0";
                    chicangInfo.holdType = detailInfoDisplay.chicangType;

                    // FDirect "1" fills the buy side with the detail's FForciblyClosePrice and
                    // full FHoldVol; any other value fills the sell side. Unlike the update
                    // branch, addNumber is not used here, so the lot count comes from the detail
                    // itself.
                    if (detailInfo.FDirect == "1") {
                        chicangInfo.totalHoldBuyAdvPrice = detailInfo.FForciblyClosePrice.ToString();

                        chicangInfo.totalHoldBuyAdvPriceAct = GlobalFunctions.PaseDecimal(chicangInfo.totalHoldBuyAdvPrice);
                        chicangInfo.totalHoldBuyNumber = detailInfo.FHoldVol.ToString();//持仓量
                    } else {
                        chicangInfo.totalHoldSaleAdvPrice = detailInfo.FForciblyClosePrice.ToString();
                        chicangInfo.totalHoldSaleAdvPriceAct = GlobalFunctions.PaseDecimal(chicangInfo.totalHoldSaleAdvPrice);
                        chicangInfo.totalHoldSaleNumber = detailInfo.FHoldVol.ToString();//持仓量
                    }

                    // Margin starts as the detail's own margin, formatted to
                    // GlobalValues.moneyDotLen places.
                    chicangInfo.holdMargin = GlobalFunctions.getFormatMoney(detailInfo.holdMargin.ToString(), GlobalValues.moneyDotLen);

                    // The display copy is a separate object, so rounding its price strings to
                    // dotLength places leaves the raw total's strings at full precision. Its
                    // margin string is taken as already formatted.
                    displayInfo = cloneChiCangInfo(chicangInfo);
                    displayInfo.totalHoldBuyAdvPrice = GlobalFunctions.getFormatMoney(displayInfo.totalHoldBuyAdvPrice, dotLength);
                    displayInfo.totalHoldSaleAdvPrice = GlobalFunctions.getFormatMoney(displayInfo.totalHoldSaleAdvPrice, dotLength);
                    displayInfo.openPrice = GlobalFunctions.getFormatMoney(displayInfo.openPrice, dotLength);
                    displayInfo.holdMargin = chicangInfo.holdMargin;

                    todayChicangTotalInfo = chicangInfo;
                    todayChicangTotalInfoDisplay = displayInfo;

                }
            } catch (Exception ex) {
                // Any failure, such as a null heyueTmpInfo or a zero combined count, is only
                // logged. The out values keep whatever they held when it occurred, and a total may
                // already be partly updated.
                GlobalFunctions.logException(ex);
            }
        }



        /// <summary>
        /// Copies a ChiCangInfo field by field into a new object, so the clone's string and number
        /// fields can be reassigned without touching the source. currencyNo and fuying are not
        /// among the copied fields and keep the new object's defaults. A failure, for example from
        /// a null argument at the first field read, is logged and an empty ChiCangInfo is returned
        /// instead.
        /// </summary>
        ChiCangInfo cloneChiCangInfo(ChiCangInfo chicangInfo) {
            try {
                ChiCangInfo tmpInfo = new ChiCangInfo();
                tmpInfo.accountNo = chicangInfo.accountNo;
                tmpInfo.currencyName = chicangInfo.currencyName;
                tmpInfo.code = chicangInfo.code;
                tmpInfo.name = chicangInfo.name;
                tmpInfo.deliveryDate = chicangInfo.deliveryDate;
                tmpInfo.buySale = chicangInfo.buySale;
                tmpInfo.codeType = chicangInfo.codeType;
                tmpInfo.tradeAddress = chicangInfo.tradeAddress;
                tmpInfo.jiaoyisuo_code = chicangInfo.jiaoyisuo_code;
                tmpInfo.tradeAccountNo = chicangInfo.tradeAccountNo;
                tmpInfo.totalHoldBuyAdvPrice = chicangInfo.totalHoldBuyAdvPrice;
                tmpInfo.totalHoldBuyNumber = chicangInfo.totalHoldBuyNumber;
                tmpInfo.totalHoldSaleAdvPrice = chicangInfo.totalHoldSaleAdvPrice;
                tmpInfo.totalHoldSaleNumber = chicangInfo.totalHoldSaleNumber;
                
                tmpInfo.holdType = chicangInfo.holdType;
                tmpInfo.openPrice = chicangInfo.openPrice;
                tmpInfo.status = chicangInfo.status;
                tmpInfo.dotLen = chicangInfo.dotLen;
                
                tmpInfo.openPriceAct = chicangInfo.openPriceAct;
                tmpInfo.totalHoldSaleAdvPriceAct = chicangInfo.totalHoldSaleAdvPriceAct;
                tmpInfo.totalHoldBuyAdvPriceAct = chicangInfo.totalHoldBuyAdvPriceAct;

                tmpInfo.holdMargin = chicangInfo.holdMargin;
                return tmpInfo;
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
                return new ChiCangInfo();
            }
        }


        /// <summary>
        /// 增加持仓明细列表数据
        /// </summary>
        /// <param name="tmpInfo"></param>
        /// <param name="heyueTmpInfo"></param>
        public void addHoldDetailDataByHoldDetailResponseInfoStockHK(CommonClassLib.HoldResponseInfoStock tmpInfo, CommonClassLib.ContractStockHK heyueTmpInfo, int dotLen) {
            // Turns one raw holding record into a display row for the StockHKEX list. A missing
            // contract is only logged. Otherwise numbers become strings, money values are
            // formatted to dotLen places, and currency comes from the contract record rather than
            // the holding.
            try {
                if (heyueTmpInfo == null) {
                    GlobalFunctions.logOperation("港股持仓合约数据不存在：合约代码=" + tmpInfo.FCommodityNo);
                    return;
                }

                // Only the name is taken from this lookup. If it returns null, reading its name
                // throws and the record is only logged, with no row added.
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(tmpInfo.FCommodityNo);

                HoldInfoDispStockHK detailInfo = new HoldInfoDispStockHK();
                detailInfo.FClientNo = tmpInfo.FClientNo;
                detailInfo.FExchangeNo = tmpInfo.FExchangeNo;
                detailInfo.FCommodityNo = tmpInfo.FCommodityNo;
                detailInfo.FCommodityName = stockInfo.name;
                // FDirect is replaced by the text from getHoldDirectByCode, while Direction holds
                // the GetBuySellDirection result for the same raw code.
                detailInfo.FDirect = getHoldDirectByCode(tmpInfo.FDirect);
                detailInfo.Direction = GlobalFunctions.GetBuySellDirection(tmpInfo.FDirect);
                detailInfo.FHoldPrice = GlobalFunctions.getFormatMoney(tmpInfo.FHoldPrice.ToString(), dotLen);
                detailInfo.FCanTradeVol = tmpInfo.FCanTradeVol.ToString();
                detailInfo.FTodayBuyVol = tmpInfo.FTodayBuyVol.ToString();
                detailInfo.FFrozenVol = tmpInfo.FFrozenVol.ToString();
                detailInfo.FTotalBuyMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalBuyMoney.ToString(), dotLen);
                detailInfo.FTotalSellMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalSellMoney.ToString(), dotLen);
                detailInfo.FTotalBuyVol = tmpInfo.FTotalBuyVol.ToString();
                detailInfo.FTotalSellVol = tmpInfo.FTotalSellVol.ToString();
                detailInfo.FOpenDate = GlobalFunctions.nvl(tmpInfo.FOpenDate);
                detailInfo.currencyName = heyueTmpInfo.FCurrencyName;
                detailInfo.currencyNo = heyueTmpInfo.FCurrencyNo;
                // A value with exactly one space, a date part followed by a time part, is cut to
                // the date part with slashes turned into dashes. A value with no space or with
                // several spaces is kept as it is.
                string[] aryDate = detailInfo.FOpenDate.Split(new char[] { ' ' });
                if (aryDate.Length == 2)
                    detailInfo.FOpenDate = aryDate[0].Replace("/", "-");
                detailInfo.FFlatProfit = GlobalFunctions.getFormatMoney(tmpInfo.FFlatProfit.ToString(), dotLen);
                detailInfo.FHkexT1 = tmpInfo.FHkexT1.ToString();
                detailInfo.FHkexT2 = tmpInfo.FHkexT2.ToString();
                detailInfo.FHkexT3 = tmpInfo.FHkexT3.ToString();
                // Net held volume is total bought minus total sold; for example, 500 bought and
                // 200 sold gives 300. It is computed from the strings just stored, not from
                // FCanTradeVol.
                detailInfo.FHoldVol = (GlobalFunctions.PaseInt(detailInfo.FTotalBuyVol) - GlobalFunctions.PaseInt(detailInfo.FTotalSellVol)).ToString();
                // When buys and sells cancel out, the hold price is shown as 0 instead of a
                // leftover cost.
                if (GlobalFunctions.PaseInt(detailInfo.FHoldVol) == 0) {
                    detailInfo.FHoldPrice = "0";
                }
                detailInfo.FUnsettleVol = tmpInfo.FUnsettleVol.ToString();
                detailInfo.FSettledVol = tmpInfo.FSettledVol.ToString();
                detailInfo.FSellFrozenMoney = tmpInfo.FSellFrozenMoney;
                // Rows with neither buys nor sells are skipped. A fully closed position, with
                // equal nonzero totals, is still added, with volume 0 and price 0.
                if (GlobalFunctions.PaseInt(detailInfo.FTotalBuyVol) != 0 || GlobalFunctions.PaseInt(detailInfo.FTotalSellVol) != 0) {
                    // Control.Invoke runs the add on the thread that owns main and blocks this
                    // thread until it finishes. The list lock inside keeps out any other code
                    // locking the same list while the add runs.
                    this.main.Invoke(new Action(() => {
                        lock (TradeDataManager.StockHKEX.ChiCangDataList) {
                            addChiCangDetailDataStockHK(detailInfo, tmpInfo);
                        }
                    }));
                        
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same conversion as the StockHKEX method, but for the StockNASD list. The exchange is
        /// always written as NASD instead of being taken from the record, and the name lookup still
        /// goes through getStockInfoStockHK.
        /// </summary>
        public void addHoldDetailDataByHoldDetailResponseInfoStockAM(CommonClassLib.HoldResponseInfoStock tmpInfo, CommonClassLib.ContractStockHK heyueTmpInfo, int dotLen) {
            try {
                if (heyueTmpInfo == null) {
                    GlobalFunctions.logOperation("美股持仓合约数据不存在：合约代码=" + tmpInfo.FCommodityNo);
                    return;
                }

                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(tmpInfo.FCommodityNo);

                HoldInfoDispStockHK detailInfo = new HoldInfoDispStockHK();
                detailInfo.FClientNo = tmpInfo.FClientNo;
                detailInfo.FExchangeNo = "NASD";
                detailInfo.FCommodityNo = tmpInfo.FCommodityNo;
                detailInfo.FCommodityName = stockInfo.name;
                detailInfo.FDirect = getHoldDirectByCode(tmpInfo.FDirect);
                detailInfo.Direction = GlobalFunctions.GetBuySellDirection(tmpInfo.FDirect);
                detailInfo.FHoldPrice = GlobalFunctions.getFormatMoney(tmpInfo.FHoldPrice.ToString(), dotLen);
                detailInfo.FCanTradeVol = tmpInfo.FCanTradeVol.ToString();
                detailInfo.FTodayBuyVol = tmpInfo.FTodayBuyVol.ToString();
                detailInfo.FFrozenVol = tmpInfo.FFrozenVol.ToString();
                detailInfo.FTotalBuyMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalBuyMoney.ToString(), dotLen);
                detailInfo.FTotalSellMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalSellMoney.ToString(), dotLen);
                detailInfo.FTotalBuyVol = tmpInfo.FTotalBuyVol.ToString();
                detailInfo.FTotalSellVol = tmpInfo.FTotalSellVol.ToString();
                detailInfo.FOpenDate = GlobalFunctions.nvl(tmpInfo.FOpenDate);
                detailInfo.currencyName = heyueTmpInfo.FCurrencyName;
                detailInfo.currencyNo = heyueTmpInfo.FCurrencyNo;
                string[] aryDate = detailInfo.FOpenDate.Split(new char[] { ' ' });
                if (aryDate.Length == 2)
                    detailInfo.FOpenDate = aryDate[0].Replace("/", "-");
                detailInfo.FFlatProfit = GlobalFunctions.getFormatMoney(tmpInfo.FFlatProfit.ToString(), dotLen);
                detailInfo.FHkexT1 = tmpInfo.FHkexT1.ToString();
                detailInfo.FHkexT2 = tmpInfo.FHkexT2.ToString();
                detailInfo.FHkexT3 = tmpInfo.FHkexT3.ToString();
                // Net volume and the zero-price rule work as in the StockHKEX method.
                detailInfo.FHoldVol = (GlobalFunctions.PaseInt(detailInfo.FTotalBuyVol) - GlobalFunctions.PaseInt(detailInfo.FTotalSellVol)).ToString();
                if (GlobalFunctions.PaseInt(detailInfo.FHoldVol) == 0) {
                    detailInfo.FHoldPrice = "0";
                }
                detailInfo.FUnsettleVol = tmpInfo.FUnsettleVol.ToString();
                detailInfo.FSettledVol = tmpInfo.FSettledVol.ToString();
                detailInfo.FSellFrozenMoney = tmpInfo.FSellFrozenMoney;
                if (GlobalFunctions.PaseInt(detailInfo.FTotalBuyVol) != 0 || GlobalFunctions.PaseInt(detailInfo.FTotalSellVol) != 0) {
                    // The add runs on main's UI thread, blocking the caller, while the StockNASD
                    // list lock is held.
                    this.main.Invoke(new Action(()=> {
                        lock (TradeDataManager.StockNASD.ChiCangDataList) {
                            addChiCangDetailDataStockAM(detailInfo, tmpInfo);
                        }
                    }));

                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 增加持仓明细列表数据
        /// </summary>
        /// <param name="tmpInfo"></param>
        /// <param name="heyueTmpInfo"></param>
        public void addHoldDetailDataByHoldDetailResponseInfoStockKRX(CommonClassLib.HoldResponseInfoStock tmpInfo, CommonClassLib.ContractStockHK heyueTmpInfo,int dotLen) {
            // Same conversion for the StockKRX list, except that FHkexT3 and FSellFrozenMoney are
            // never set, so they keep the row's defaults.
            try {
                if (heyueTmpInfo == null) {
                    GlobalFunctions.logOperation("韩股持仓合约数据不存在：合约代码=" + tmpInfo.FCommodityNo);
                    return;
                }

                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(tmpInfo.FCommodityNo);

                HoldInfoDispStockHK detailInfo = new HoldInfoDispStockHK();
                detailInfo.FClientNo = tmpInfo.FClientNo;
                detailInfo.FExchangeNo = tmpInfo.FExchangeNo;
                detailInfo.FCommodityNo = tmpInfo.FCommodityNo;
                detailInfo.FCommodityName = stockInfo.name;
                detailInfo.FDirect = getHoldDirectByCode(tmpInfo.FDirect);
                detailInfo.Direction = GlobalFunctions.GetBuySellDirection(tmpInfo.FDirect);
                detailInfo.FHoldPrice = GlobalFunctions.getFormatMoney(tmpInfo.FHoldPrice.ToString(), dotLen);
                detailInfo.FCanTradeVol = tmpInfo.FCanTradeVol.ToString();
                detailInfo.FTodayBuyVol = tmpInfo.FTodayBuyVol.ToString();
                detailInfo.FFrozenVol = tmpInfo.FFrozenVol.ToString();
                detailInfo.FTotalBuyMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalBuyMoney.ToString(), dotLen);
                detailInfo.FTotalSellMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalSellMoney.ToString(), dotLen);
                detailInfo.FTotalBuyVol = tmpInfo.FTotalBuyVol.ToString();
                detailInfo.FTotalSellVol = tmpInfo.FTotalSellVol.ToString();
                detailInfo.FOpenDate = GlobalFunctions.nvl(tmpInfo.FOpenDate);
                detailInfo.currencyName = heyueTmpInfo.FCurrencyName;
                detailInfo.currencyNo = heyueTmpInfo.FCurrencyNo;
                string[] aryDate = detailInfo.FOpenDate.Split(new char[] { ' ' });
                if (aryDate.Length == 2)
                    detailInfo.FOpenDate = aryDate[0].Replace("/", "-");
                detailInfo.FFlatProfit = GlobalFunctions.getFormatMoney(tmpInfo.FFlatProfit.ToString(), dotLen);
                detailInfo.FHkexT1 = tmpInfo.FHkexT1.ToString();
                detailInfo.FHkexT2 = tmpInfo.FHkexT2.ToString();
                // Net volume is buys minus sells, and a zero net shows the hold price as 0.
                detailInfo.FHoldVol = (GlobalFunctions.PaseInt(detailInfo.FTotalBuyVol) - GlobalFunctions.PaseInt(detailInfo.FTotalSellVol)).ToString();
                if (GlobalFunctions.PaseInt(detailInfo.FHoldVol) == 0) {
                    detailInfo.FHoldPrice = "0";
                }
                detailInfo.FUnsettleVol = tmpInfo.FUnsettleVol.ToString();
                detailInfo.FSettledVol = tmpInfo.FSettledVol.ToString();

                // Without braces, only the Invoke call depends on this check. Records with no buys
                // and no sells are dropped.
                if (GlobalFunctions.PaseInt(detailInfo.FTotalBuyVol) != 0 || GlobalFunctions.PaseInt(detailInfo.FTotalSellVol) != 0)
                   main.Invoke(new Action(() => {
                        lock (TradeDataManager.StockKRX.ChiCangDataList) {
                            addChiCangDetailDataStockKRX(detailInfo, tmpInfo);
                        }
                    }));
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 增加持仓明细列表数据
        /// </summary>
        /// <param name="tmpInfo"></param>
        /// <param name="heyueTmpInfo"></param>
        public void addHoldDetailDataByHoldDetailResponseInfoStockSGXQ(CommonClassLib.HoldResponseInfoStock tmpInfo, CommonClassLib.ContractStockHK heyueTmpInfo, int dotLen) {
            // Same conversion for the StockSGXQ list. It sets FHkexT3 like the StockHKEX method
            // but never sets FSellFrozenMoney.
            try {
                if (heyueTmpInfo == null) {
                    GlobalFunctions.logOperation("新加坡股持仓合约数据不存在：合约代码=" + tmpInfo.FCommodityNo);
                    return;
                }

                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(tmpInfo.FCommodityNo);

                HoldInfoDispStockHK detailInfo = new HoldInfoDispStockHK();
                detailInfo.FClientNo = tmpInfo.FClientNo;
                detailInfo.FExchangeNo = tmpInfo.FExchangeNo;
                detailInfo.FCommodityNo = tmpInfo.FCommodityNo;
                detailInfo.FCommodityName = stockInfo.name;
                detailInfo.FDirect = getHoldDirectByCode(tmpInfo.FDirect);
                detailInfo.Direction = GlobalFunctions.GetBuySellDirection(tmpInfo.FDirect);
                detailInfo.FHoldPrice = GlobalFunctions.getFormatMoney(tmpInfo.FHoldPrice.ToString(), dotLen);
                detailInfo.FCanTradeVol = tmpInfo.FCanTradeVol.ToString();
                detailInfo.FTodayBuyVol = tmpInfo.FTodayBuyVol.ToString();
                detailInfo.FFrozenVol = tmpInfo.FFrozenVol.ToString();
                detailInfo.FTotalBuyMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalBuyMoney.ToString(), dotLen);
                detailInfo.FTotalSellMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalSellMoney.ToString(), dotLen);
                detailInfo.FTotalBuyVol = tmpInfo.FTotalBuyVol.ToString();
                detailInfo.FTotalSellVol = tmpInfo.FTotalSellVol.ToString();
                detailInfo.FOpenDate = GlobalFunctions.nvl(tmpInfo.FOpenDate);
                detailInfo.currencyName = heyueTmpInfo.FCurrencyName;
                detailInfo.currencyNo = heyueTmpInfo.FCurrencyNo;
                string[] aryDate = detailInfo.FOpenDate.Split(new char[] { ' ' });
                if (aryDate.Length == 2)
                    detailInfo.FOpenDate = aryDate[0].Replace("/", "-");
                detailInfo.FFlatProfit = GlobalFunctions.getFormatMoney(tmpInfo.FFlatProfit.ToString(), dotLen);
                detailInfo.FHkexT1 = tmpInfo.FHkexT1.ToString();
                detailInfo.FHkexT2 = tmpInfo.FHkexT2.ToString();
                detailInfo.FHkexT3 = tmpInfo.FHkexT3.ToString();
                detailInfo.FHoldVol = (GlobalFunctions.PaseInt(detailInfo.FTotalBuyVol) - GlobalFunctions.PaseInt(detailInfo.FTotalSellVol)).ToString();
                if (GlobalFunctions.PaseInt(detailInfo.FHoldVol) == 0) {
                    detailInfo.FHoldPrice = "0";
                }
                detailInfo.FUnsettleVol = tmpInfo.FUnsettleVol.ToString();
                detailInfo.FSettledVol = tmpInfo.FSettledVol.ToString();
                // Only records with some buy or sell volume are added, on main's UI thread under
                // the StockSGXQ list lock.
                if (GlobalFunctions.PaseInt(detailInfo.FTotalBuyVol) != 0 || GlobalFunctions.PaseInt(detailInfo.FTotalSellVol) != 0)
                   main.Invoke(new Action(() => {
                        lock (TradeDataManager.StockSGXQ.ChiCangDataList) {
                            addChiCangDetailDataStockSGXQ(detailInfo, tmpInfo);
                        }
                    }));
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

    }


}
