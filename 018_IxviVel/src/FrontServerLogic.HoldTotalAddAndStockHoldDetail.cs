/*
 * Builds and updates position data for display. updateChicangTotalByDetail_add folds one newly
 * added hold-detail record into a per-contract total: it either updates an existing total and its
 * formatted display twin under locks, or builds a new total and a formatted clone through
 * cloneChiCangInfo and hands both back through out parameters. The three stock methods for the HK,
 * AM and CN markets turn a HoldResponseInfoStock into a HoldInfoDispStockHK row and pass it to the
 * hold-detail form on main's thread. The three addChiCangDetailData methods append such rows to
 * shared per-market lists in GlobalValues, keeping rows with the same commodity next to each other
 * when ChiCangDetailOrderFlag is set.
 */
using System;
using System.Windows.Forms;

using System.Security.Cryptography;
using System.Data.SqlClient;
using System.Net.Sockets;
using System.IO.Compression;

using ShZdAbsTradeLib;
using ShZdInterface;
using VelnoVik;

using CommonClassLib;
using SystemLogin;
using WeifenLuo.WinFormsUI.Docking;
using FenneLio;

using CTPInvoke;


using BaseLib;
using BaseLib.Bean;
using TradeLogic;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// 通过持仓明细来修改持仓统计信息，为了提高效率，直接将该函数写在本分类内部
        /// </summary>
        /// <param name="todayChicangTotalInfo">统计信息</param>
        /// <param name="detailInfo">增加的持仓明细</param>
        private void updateChicangTotalByDetail_add(ChiCangInfo todayChicangTotalInfo,
            ChiCangInfo todayChicangTotalInfoDisplay, HoldDetailResponseInfo detailInfo,
            ChiCangDetailInfo detailInfoDisplay, int addNumber, int dotLength, UseContract heyueTmpInfo,
            out ChiCangInfo chicangInfo, out ChiCangInfo displayInfo)
        {
            // Both out values start as empty objects, so every exit (a missing quote, the update
            // branch, or a caught exception) still hands the caller non-null instances; only the
            // creation branch fills them.
            chicangInfo = new ChiCangInfo();
            displayInfo = new ChiCangInfo();
            try
            {
                // The contract's code is preferred, and the display detail's code is used only
                // when no contract is passed; the quote lookup below is keyed on this code.
                string stockCodeTmp = heyueTmpInfo != null ? heyueTmpInfo.code : detailInfoDisplay.code;
                StockInfo stockTmp = GlobalFunctions.getStockInfoFutures(stockCodeTmp);
                // Without a quote there is no currency or display-price context, so the method
                // logs the code and returns with the two empty out values.
                if (stockTmp == null)
                {
                    GlobalFunctions.logOperation("行情数据不存在，持仓合计数据加载失败！code=" + stockCodeTmp);
                    return; ;
                }

                // A null total means no row exists yet for this position, so the else branch
                // creates one; a non-null total is updated in place.
                if (todayChicangTotalInfo != null)
                {//显示的时候取明细显示
                    // The lock serializes changes to the shared total object with any other code
                    // that locks the same instance, so the read-modify-write of averages and
                    // counts is not interleaved.
                    lock (todayChicangTotalInfo)
                    {
                        //持仓均价和开仓价要用实际价格计算，用了显示的价格可能变为0,除去合约的小数点位数就是实际价格了
                        if (todayChicangTotalInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {//buy
                            // New average = (old average × old count + added price × addNumber) /
                            // (old count + addNumber), worked in real prices and then turned back
                            // into a display price. For example, 10 lots at 100 plus 5 at 106
                            // gives (1000 + 530) / 15 = 102. The side is chosen from the existing
                            // total's buySale, not from the detail's direction.
                            todayChicangTotalInfo.totalHoldBuyAdvPrice =
                                GlobalFunctions.getDisplayPrice(stockTmp, (GlobalFunctions.getRealPrice(heyueTmpInfo,
                                GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldBuyAdvPrice))
                                * GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldBuyNumber) +
                                GlobalFunctions.getRealPrice(heyueTmpInfo, detailInfo.FForciblyClosePrice) * addNumber)
                                / (GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldBuyNumber) + addNumber)).ToString();
                            // The Act field mirrors the string as a decimal, so it stays in step
                            // with every change to totalHoldBuyAdvPrice.
                            todayChicangTotalInfo.totalHoldBuyAdvPriceAct = GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldBuyAdvPrice);
                            // The open price is averaged the same way, but uses the detail's
                            // FHoldPrice as the added price instead of FForciblyClosePrice. It
                            // must still use the old totalHoldBuyNumber as its weight.
                            todayChicangTotalInfo.openPrice = GlobalFunctions.getDisplayPrice(stockTmp,
                                (GlobalFunctions.getRealPrice(heyueTmpInfo, GlobalFunctions.PaseDecimal(todayChicangTotalInfo.openPrice)) *
                                GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldBuyNumber)
                                + GlobalFunctions.getRealPrice(heyueTmpInfo, detailInfo.FHoldPrice) * addNumber)
                                / (GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldBuyNumber) + addNumber)).ToString();
                            todayChicangTotalInfo.openPriceAct = GlobalFunctions.PaseDecimal(todayChicangTotalInfo.openPrice);

                            // The count is raised only after both averages are done, because both
                            // formulas weight the old value by the old count; moving this line up
                            // would overweight the old price.
                            todayChicangTotalInfo.totalHoldBuyNumber =
                                (GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldBuyNumber)
                                + addNumber).ToString();
                        }
                        else if (todayChicangTotalInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                        {//sale
                            // Same weighted average as the buy side, applied to the sale fields.
                            // For example, 4 lots at 50 plus 4 at 54 gives (200 + 216) / 8 = 52.
                            todayChicangTotalInfo.totalHoldSaleAdvPrice =
                            GlobalFunctions.getDisplayPrice(stockTmp, (GlobalFunctions.getRealPrice(heyueTmpInfo,
                                GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldSaleAdvPrice))
                                * GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldSaleNumber) +
                                GlobalFunctions.getRealPrice(heyueTmpInfo, detailInfo.FForciblyClosePrice) * addNumber)
                                / (GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldSaleNumber) + addNumber)).ToString();
                            todayChicangTotalInfo.totalHoldSaleAdvPriceAct = GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldSaleAdvPrice);
                            // The open price is shared by both sides of the total, so the sale
                            // branch averages it against the sale count.
                            todayChicangTotalInfo.openPrice =
                                GlobalFunctions.getDisplayPrice(stockTmp,
                                (GlobalFunctions.getRealPrice(heyueTmpInfo, GlobalFunctions.PaseDecimal(todayChicangTotalInfo.openPrice))
                                * GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldSaleNumber)
                                + GlobalFunctions.getRealPrice(heyueTmpInfo, detailInfo.FHoldPrice) * addNumber)
                                / (GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldSaleNumber) + addNumber)).ToString();
                            todayChicangTotalInfo.openPriceAct = GlobalFunctions.PaseDecimal(todayChicangTotalInfo.openPrice);

                            // As on the buy side, the sale count changes only after the two
                            // averages that use it as a weight.
                            todayChicangTotalInfo.totalHoldSaleNumber =
                                (GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldSaleNumber) + addNumber).ToString();
                        }
                        // Margin is summed whatever the direction and formatted to
                        // GlobalValues.moneyDotLen decimals. For example, 1200.5 already held plus
                        // 300 added gives 1500.5.
                        todayChicangTotalInfo.holdMargin =
                            GlobalFunctions.getFormatMoney(
                            (detailInfo.holdMargin + GlobalFunctions.PaseDecimal(todayChicangTotalInfo.holdMargin)).ToString(),
                            GlobalValues.moneyDotLen);
                    }//end lock

                    // The display twin is refreshed from the total after the total's lock is
                    // released. Prices are reformatted to the contract's dotLength, while counts
                    // are copied as they are.
                    if (todayChicangTotalInfoDisplay != null)
                    {
                        // The display object takes its own lock, so readers that lock it see a
                        // complete set of fields.
                        lock (todayChicangTotalInfoDisplay)
                        {
                            todayChicangTotalInfoDisplay.totalHoldBuyAdvPriceAct = todayChicangTotalInfo.totalHoldBuyAdvPriceAct;
                            // Both sides are copied even though only one side changed above, so
                            // the display never keeps a stale value for the other side.
                            todayChicangTotalInfoDisplay.totalHoldBuyAdvPrice = GlobalFunctions.getFormatMoney(todayChicangTotalInfo.totalHoldBuyAdvPrice, dotLength);

                            todayChicangTotalInfoDisplay.totalHoldSaleAdvPriceAct = todayChicangTotalInfo.totalHoldSaleAdvPriceAct;
                            todayChicangTotalInfoDisplay.totalHoldSaleAdvPrice = GlobalFunctions.getFormatMoney(todayChicangTotalInfo.totalHoldSaleAdvPrice, dotLength);

                            todayChicangTotalInfoDisplay.openPriceAct = todayChicangTotalInfo.openPriceAct;
                            todayChicangTotalInfoDisplay.openPrice = GlobalFunctions.getFormatMoney(todayChicangTotalInfo.openPrice, dotLength);

                            todayChicangTotalInfoDisplay.totalHoldBuyNumber = todayChicangTotalInfo.totalHoldBuyNumber;
                            todayChicangTotalInfoDisplay.totalHoldSaleNumber = todayChicangTotalInfo.totalHoldSaleNumber;

                            // The margin is formatted again with moneyDotLen, which matches the
                            // precision already used on the total.
                            todayChicangTotalInfoDisplay.holdMargin = GlobalFunctions.getFormatMoney(todayChicangTotalInfo.holdMargin, GlobalValues.moneyDotLen);
                        }
                    }
                }
                else
                {//创建一条
                    // Creation branch: a fresh total is filled from the detail, the display detail
                    // and the quote, and is returned through the out parameter.
                    chicangInfo = new ChiCangInfo();
                    chicangInfo.code = detailInfoDisplay.code;
                    // With a contract, its name and currency name are used. Without one, the
                    // values come from the hold detail itself.
                    if (heyueTmpInfo != null)
                    {
                        chicangInfo.name = heyueTmpInfo.ContractFName;
                        chicangInfo.currencyName = heyueTmpInfo.CurrencyFName;
                    }
                    else
                    {//可能是实盘的，取持仓中的合约名称
                        chicangInfo.currencyName = detailInfo.FCurrencyNo;
                        // A display name longer than 10 characters loses its last 10 characters.
                        // For example, a 16-character name keeps its first 6, while a name of 10
                        // characters or fewer is kept whole.
                        if (detailInfoDisplay.name.Length > 10)
                        {
                            chicangInfo.name = detailInfoDisplay.name.Substring(0, detailInfoDisplay.name.Length - 10);
                        }
                        else
                        {
                            chicangInfo.name = detailInfoDisplay.name;
                        }
                    }
                    chicangInfo.accountNo = detailInfoDisplay.accountNo;
                    chicangInfo.buySale = detailInfoDisplay.buySale;
                    chicangInfo.codeType = detailInfoDisplay.codeType;
                    chicangInfo.dotLen = dotLength;
                    // The quote's currency number and name are assigned after the branch above, so
                    // they are the currency values the new total ends up with.
                    chicangInfo.currencyNo = stockTmp.currencyNo;
                    chicangInfo.currencyName = stockTmp.currencyName;
                    chicangInfo.fuying = "";
                    // The first open price is taken from FHoldPrice as it arrives, with no
                    // averaging, because this detail is the only one counted so far.
                    chicangInfo.openPrice = detailInfo.FHoldPrice.ToString();
                    chicangInfo.openPriceAct = GlobalFunctions.PaseDecimal(chicangInfo.openPrice);
                    chicangInfo.tradeAddress = detailInfoDisplay.tradeAddress;
                    chicangInfo.jiaoyisuo_code = detailInfoDisplay.jiaoyisuo_code;
                    // Both sides start at "0" so that the side this detail does not touch still
                    // reads as a valid zero rather than null.
                    chicangInfo.totalHoldBuyAdvPrice = "0";
                    chicangInfo.totalHoldBuyNumber = "0";
                    chicangInfo.totalHoldSaleAdvPrice = "0";
                    chicangInfo.totalHoldSaleNumber = "0";
                    chicangInfo.holdType = detailInfoDisplay.chicangType;
                    // Only FDirect equal to "1" fills the buy side; any other value, including an
                    // empty one, fills the sale side. The side's count is the detail's FHoldVol
                    // rather than addNumber.
                    if (detailInfo.FDirect == "1")
                    {//buy
                        chicangInfo.totalHoldBuyAdvPrice = detailInfo.FForciblyClosePrice.ToString();
                        chicangInfo.totalHoldBuyAdvPriceAct = GlobalFunctions.PaseDecimal(chicangInfo.totalHoldBuyAdvPrice);
                        chicangInfo.totalHoldBuyNumber = detailInfo.FHoldVol.ToString();
                    }
                    else
                    {
                        chicangInfo.totalHoldSaleAdvPrice = detailInfo.FForciblyClosePrice.ToString();
                        chicangInfo.totalHoldSaleAdvPriceAct = GlobalFunctions.PaseDecimal(chicangInfo.totalHoldSaleAdvPrice);
                        chicangInfo.totalHoldSaleNumber = detailInfo.FHoldVol.ToString();
                    }
                    // Margin is formatted to moneyDotLen decimals here, so the display copy below
                    // can reuse it without reformatting.
                    chicangInfo.holdMargin = GlobalFunctions.getFormatMoney(detailInfo.holdMargin.ToString(), GlobalValues.moneyDotLen);

                    // The display copy starts as a field-by-field clone, and only its three price
                    // strings are reformatted to the contract's dotLength.
                    displayInfo = cloneChiCangInfo(chicangInfo);
                    displayInfo.totalHoldBuyAdvPrice = GlobalFunctions.getFormatMoney(displayInfo.totalHoldBuyAdvPrice, dotLength);
                    displayInfo.totalHoldSaleAdvPrice = GlobalFunctions.getFormatMoney(displayInfo.totalHoldSaleAdvPrice, dotLength);
                    displayInfo.openPrice = GlobalFunctions.getFormatMoney(displayInfo.openPrice, dotLength);
                    displayInfo.holdMargin = chicangInfo.holdMargin;

                    todayChicangTotalInfo = chicangInfo;
                    todayChicangTotalInfoDisplay = displayInfo;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so the out values keep whatever was
                // assigned before the failure.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Copies the listed fields one by one into a new ChiCangInfo, so later changes to the
        /// display copy do not touch the source object. Fields that are not listed, such as
        /// currencyNo or fuying, are left at their defaults in the copy.
        /// </summary>
        private ChiCangInfo cloneChiCangInfo(ChiCangInfo chicangInfo)
        {
            try
            {
                return new ChiCangInfo()
                {
                    accountNo = chicangInfo.accountNo,
                    currencyName = chicangInfo.currencyName,
                    code = chicangInfo.code,
                    name = chicangInfo.name,
                    deliveryDate = chicangInfo.deliveryDate,
                    buySale = chicangInfo.buySale,
                    codeType = chicangInfo.codeType,
                    tradeAddress = chicangInfo.tradeAddress,
                    jiaoyisuo_code = chicangInfo.jiaoyisuo_code,
                    tradeAccountNo = chicangInfo.tradeAccountNo,
                    totalHoldBuyAdvPrice = chicangInfo.totalHoldBuyAdvPrice,
                    totalHoldBuyNumber = chicangInfo.totalHoldBuyNumber,
                    totalHoldSaleAdvPrice = chicangInfo.totalHoldSaleAdvPrice,
                    totalHoldSaleNumber = chicangInfo.totalHoldSaleNumber,
                    holdType = chicangInfo.holdType,
                    openPrice = chicangInfo.openPrice,
                    status = chicangInfo.status,
                    dotLen = chicangInfo.dotLen,
                    openPriceAct = chicangInfo.openPriceAct,
                    totalHoldSaleAdvPriceAct = chicangInfo.totalHoldSaleAdvPriceAct,
                    totalHoldBuyAdvPriceAct = chicangInfo.totalHoldBuyAdvPriceAct,
                    holdMargin = chicangInfo.holdMargin
                };
            }
            catch (Exception ex)
            {
                // If copying throws, for example on a null argument, the error is logged and an
                // empty ChiCangInfo is returned instead of null.
                GlobalFunctions.logException(ex);
                return new ChiCangInfo();
            }
        }

        /// <summary>
        /// 增加持仓明细信息
        /// </summary>
        /// <param name="tmpInfo"></param>
        ///
        public void addHoldDetailDataByHoldDetailResponseInfoStockHK(HoldResponseInfoStock tmpInfo, ContractStockHK heyueTmpInfo, int num)
        {
            try
            {
                // A hold whose contract is unknown is logged with its commodity code and is never
                // shown in the grid.
                if (heyueTmpInfo == null)
                {
                    GlobalFunctions.logOperation("港股持仓合约数据不存在：合约代码=" + tmpInfo.FCommodityNo);
                    return;
                }
                BaseLib.Bean.HoldInfoDispStockHK detailInfo = new BaseLib.Bean.HoldInfoDispStockHK();
                detailInfo.FClientNo = tmpInfo.FClientNo;
                detailInfo.FExchangeNo = tmpInfo.FExchangeNo;
                detailInfo.FCommodityNo = tmpInfo.FCommodityNo;
                detailInfo.FCommodityName = heyueTmpInfo.FCommodityName;
                // The raw direction code is converted through getHoldDirectByCode before it is
                // stored, so the row holds that method's result rather than the raw code.
                detailInfo.FDirect = getHoldDirectByCode(tmpInfo.FDirect);
                // Money fields are formatted to num decimals, which the caller supplies, so all
                // money values on the row share one precision.
                detailInfo.FHoldPrice = GlobalFunctions.getFormatMoney(tmpInfo.FHoldPrice.ToString(), num); ;
                detailInfo.FCanTradeVol = tmpInfo.FCanTradeVol.ToString();
                detailInfo.FTodayBuyVol = tmpInfo.FTodayBuyVol.ToString();
                detailInfo.FFrozenVol = tmpInfo.FFrozenVol.ToString();
                detailInfo.FTotalBuyMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalBuyMoney.ToString(), num);
                detailInfo.FTotalSellMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalSellMoney.ToString(), num);
                detailInfo.FTotalBuyVol = tmpInfo.FTotalBuyVol.ToString();
                detailInfo.FTotalSellVol = tmpInfo.FTotalSellVol.ToString();
                // nvl is applied before Split, so the Split call works on the value nvl returns
                // rather than on the raw FOpenDate.
                detailInfo.FOpenDate = GlobalFunctions.nvl(tmpInfo.FOpenDate);
                detailInfo.currencyName = heyueTmpInfo.FCurrencyName;
                detailInfo.currencyNo = heyueTmpInfo.FCurrencyNo;
                // An open date with exactly one space is cut to its first part, with slashes
                // turned into hyphens; for example "A/B/C T" becomes "A-B-C". A value with no
                // space, or with more than one space, is kept as it is.
                string[] opendateTmp = detailInfo.FOpenDate.Split(' ');
                if (opendateTmp.Length == 2)
                {
                    detailInfo.FOpenDate = opendateTmp[0].Replace("/", "-");
                }
                detailInfo.FFlatProfit = GlobalFunctions.getFormatMoney(tmpInfo.FFlatProfit.ToString(), num);
                detailInfo.FHkexT1 = tmpInfo.FHkexT1.ToString();
                detailInfo.FHkexT2 = tmpInfo.FHkexT2.ToString();
                // The held volume is derived as total bought minus total sold rather than read
                // from the response. For example, 500 bought and 200 sold gives 300.
                detailInfo.FHoldVol = (GlobalFunctions.PaseInt(detailInfo.FTotalBuyVol) - GlobalFunctions.PaseInt(detailInfo.FTotalSellVol)).ToString();
                // When the net volume is zero, the hold price is forced to "0", so a fully closed
                // row shows no average price.
                if (GlobalFunctions.PaseInt(detailInfo.FHoldVol) == 0)
                {
                    detailInfo.FHoldPrice = "0";
                }
                detailInfo.FUnsettleVol = tmpInfo.FUnsettleVol.ToString();
                detailInfo.FSettledVol = tmpInfo.FSettledVol.ToString();

                // A row is shown if anything was bought or sold, so a closed position (equal
                // non-zero buys and sells) still appears with volume 0. A row with no trades on
                // either side is dropped.
                if (GlobalFunctions.PaseInt(detailInfo.FTotalBuyVol) != 0 || GlobalFunctions.PaseInt(detailInfo.FTotalSellVol) != 0)
                {
                    // The grid update runs through main.Invoke, so the form is touched on main's
                    // thread even when this method is called from a network thread.
                    main.Invoke(new Action(() =>
                    {
                        main.holdDetailForm.dispHoldDetailToGridStockHK(detailInfo);
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 增加持仓明细信息
        /// </summary>
        /// <param name="tmpInfo"></param>
        /// 
        public void addHoldDetailDataByHoldDetailResponseInfoStockAM(HoldResponseInfoStock tmpInfo, ContractStockHK heyueTmpInfo, int num)
        {
            try
            {
                // The same flow as the HK method, with its own log text for a missing contract.
                if (heyueTmpInfo == null)
                {
                    GlobalFunctions.logOperation("美股持仓合约数据不存在：合约代码=" + tmpInfo.FCommodityNo);
                    return;
                }
                BaseLib.Bean.HoldInfoDispStockHK detailInfo = new BaseLib.Bean.HoldInfoDispStockHK();
                detailInfo.FClientNo = tmpInfo.FClientNo;
                detailInfo.FExchangeNo = tmpInfo.FExchangeNo;
                detailInfo.FCommodityNo = tmpInfo.FCommodityNo;
                detailInfo.FCommodityName = heyueTmpInfo.FCommodityName;
                detailInfo.FDirect = getHoldDirectByCode(tmpInfo.FDirect);
                detailInfo.FHoldPrice = GlobalFunctions.getFormatMoney(tmpInfo.FHoldPrice.ToString(), num); ;
                detailInfo.FCanTradeVol = tmpInfo.FCanTradeVol.ToString();
                detailInfo.FTodayBuyVol = tmpInfo.FTodayBuyVol.ToString();
                detailInfo.FFrozenVol = tmpInfo.FFrozenVol.ToString();
                detailInfo.FTotalBuyMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalBuyMoney.ToString(), num);
                detailInfo.FTotalSellMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalSellMoney.ToString(), num);
                detailInfo.FTotalBuyVol = tmpInfo.FTotalBuyVol.ToString();
                detailInfo.FTotalSellVol = tmpInfo.FTotalSellVol.ToString();
                detailInfo.FOpenDate = GlobalFunctions.nvl(tmpInfo.FOpenDate);
                detailInfo.currencyName = heyueTmpInfo.FCurrencyName;
                detailInfo.currencyNo = heyueTmpInfo.FCurrencyNo;
                // The open date is cut in the same way as the HK row: only a value with exactly
                // one space is trimmed to its first part with hyphens.
                string[] opendateTmp = detailInfo.FOpenDate.Split(' ');
                if (opendateTmp.Length == 2)
                {
                    detailInfo.FOpenDate = opendateTmp[0].Replace("/", "-");
                }
                detailInfo.FFlatProfit = GlobalFunctions.getFormatMoney(tmpInfo.FFlatProfit.ToString(), num);
                detailInfo.FHkexT1 = tmpInfo.FHkexT1.ToString();
                detailInfo.FHkexT2 = tmpInfo.FHkexT2.ToString();
                // Unlike the HK method, this row also carries FHkexT3 from the response.
                detailInfo.FHkexT3 = tmpInfo.FHkexT3.ToString();
                // Net volume is again total bought minus total sold, with the hold price set to
                // "0" when it nets to zero.
                detailInfo.FHoldVol = (GlobalFunctions.PaseInt(detailInfo.FTotalBuyVol) - GlobalFunctions.PaseInt(detailInfo.FTotalSellVol)).ToString();
                if (GlobalFunctions.PaseInt(detailInfo.FHoldVol) == 0)
                {
                    detailInfo.FHoldPrice = "0";
                }
                detailInfo.FUnsettleVol = tmpInfo.FUnsettleVol.ToString();
                detailInfo.FSettledVol = tmpInfo.FSettledVol.ToString();

                if (GlobalFunctions.PaseInt(detailInfo.FTotalBuyVol) != 0 || GlobalFunctions.PaseInt(detailInfo.FTotalSellVol) != 0)
                {
                    // The row goes to the AM grid method of the hold-detail form, marshalled
                    // through main.Invoke as for HK rows.
                    main.Invoke(new Action(() =>
                    {
                        main.holdDetailForm.dispHoldDetailToGridStockAM(detailInfo);
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        public void addHoldDetailDataByHoldDetailResponseInfoStockCN(HoldResponseInfoStock tmpInfo, ContractStockHK heyueTmpInfo, int num)
        {
            try
            {
                // An unknown contract returns silently here, with no log entry.
                if (heyueTmpInfo == null)
                {//hk合约不存在就不显示了
                    return;
                }
                // Unlike the HK and AM methods, no currency fields are set on this row.
                BaseLib.Bean.HoldInfoDispStockHK detailInfo = new BaseLib.Bean.HoldInfoDispStockHK();
                detailInfo.FClientNo = tmpInfo.FClientNo;
                detailInfo.FExchangeNo = tmpInfo.FExchangeNo;
                detailInfo.FCommodityNo = tmpInfo.FCommodityNo;
                detailInfo.FCommodityName = heyueTmpInfo.FCommodityName;
                detailInfo.FDirect = getHoldDirectByCode(tmpInfo.FDirect);
                detailInfo.FHoldPrice = GlobalFunctions.getFormatMoney(tmpInfo.FHoldPrice.ToString(), num); ;
                detailInfo.FCanTradeVol = tmpInfo.FCanTradeVol.ToString();
                detailInfo.FTodayBuyVol = tmpInfo.FTodayBuyVol.ToString();
                detailInfo.FFrozenVol = tmpInfo.FFrozenVol.ToString();
                detailInfo.FTotalBuyMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalBuyMoney.ToString(), num);
                detailInfo.FTotalSellMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalSellMoney.ToString(), num);
                detailInfo.FTotalBuyVol = tmpInfo.FTotalBuyVol.ToString();
                detailInfo.FTotalSellVol = tmpInfo.FTotalSellVol.ToString();
                detailInfo.FOpenDate = GlobalFunctions.nvl(tmpInfo.FOpenDate);
                string[] opendateTmp = detailInfo.FOpenDate.Split(' ');
                if (opendateTmp.Length == 2)
                {
                    detailInfo.FOpenDate = opendateTmp[0].Replace("/", "-");
                }
                detailInfo.FFlatProfit = GlobalFunctions.getFormatMoney(tmpInfo.FFlatProfit.ToString(), num);
                detailInfo.FHkexT1 = tmpInfo.FHkexT1.ToString();
                detailInfo.FHkexT2 = tmpInfo.FHkexT2.ToString();
                // The held volume is copied from the response rather than derived from buys minus
                // sells, and no zero-volume price reset is applied.
                detailInfo.FHoldVol = tmpInfo.FHoldVol.ToString();

                // The same visibility rule applies: a row is shown only when the total bought or
                // the total sold is non-zero.
                if (GlobalFunctions.PaseInt(detailInfo.FTotalBuyVol) != 0 || GlobalFunctions.PaseInt(detailInfo.FTotalSellVol) != 0)
                {
                    main.Invoke(new Action(() =>
                    {
                        main.holdDetailForm.dispHoldDetailToGridStockCN(detailInfo);
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Adds a CN row to the shared list. The holdInfo argument is not read.
        /// </summary>
        public void addChiCangDetailDataStockCN(BaseLib.Bean.HoldInfoDispStockHK chicangDetailInfo, HoldResponseInfoStock holdInfo)
        {
            try
            {
                //这里可能有问题，因为是t+0可能会造成一个合约有多条记录
                if (GlobalValues.ChiCangDetailOrderFlag)
                {
                    // With ordering on, the loop scans the whole list and keeps the last index
                    // whose commodity matches. A result of -1 means no match.
                    int sortNumTmp = -1;
                    for (int i = 0; i < GlobalValues.ChiCangDetailDataListStockCN.Count; i++)
                    {
                        if (GlobalValues.ChiCangDetailDataListStockCN[i].FCommodityNo == chicangDetailInfo.FCommodityNo)
                        {
                            sortNumTmp = i;
                        }
                    }
                    // With no existing row for this commodity, the new row is appended at the end.
                    if (sortNumTmp < 0)
                    {//没有找到
                        lock (GlobalValues.ChiCangDetailDataListStockCN)
                        {
                            GlobalValues.ChiCangDetailDataListStockCN.Add(chicangDetailInfo);
                        }
                    }
                    else
                    {
                        lock (GlobalValues.ChiCangDetailDataListStockCN)
                        {
                            // Inserting just after the last match keeps rows of one commodity
                            // together. For example, [A, B, A, C] plus a new A becomes [A, B, A,
                            // A, C].
                            GlobalValues.ChiCangDetailDataListStockCN.Insert(sortNumTmp + 1, chicangDetailInfo);
                        }
                    }
                }
                else
                {
                    // With ordering off, rows are appended in arrival order, and duplicates of the
                    // same commodity may end up apart.
                    lock (GlobalValues.ChiCangDetailDataListStockCN)
                    {
                        GlobalValues.ChiCangDetailDataListStockCN.Add(chicangDetailInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The same grouping logic as the CN method, applied to the HK list.
        /// </summary>
        public void addChiCangDetailDataStockHK(BaseLib.Bean.HoldInfoDispStockHK chicangDetailInfo, HoldResponseInfoStock holdInfo)
        {
            try
            {
                //这里可能有问题，因为是t+0可能会造成一个合约有多条记录
                if (GlobalValues.ChiCangDetailOrderFlag)
                {
                    // The scan keeps the last matching index, so the new HK row lands after every
                    // existing row for its commodity that precedes it.
                    int sortNumTmp = -1;
                    for (int i = 0; i < GlobalValues.ChiCangDetailDataListStockHK.Count; i++)
                    {
                        if (GlobalValues.ChiCangDetailDataListStockHK[i].FCommodityNo == chicangDetailInfo.FCommodityNo)
                        {
                            sortNumTmp = i;
                        }
                    }
                    if (sortNumTmp < 0)
                    {//没有找到
                        lock (GlobalValues.ChiCangDetailDataListStockHK)
                        {
                            GlobalValues.ChiCangDetailDataListStockHK.Add(chicangDetailInfo);
                        }
                    }
                    else
                    {
                        lock (GlobalValues.ChiCangDetailDataListStockHK)
                        {
                            // Insert at sortNumTmp + 1 puts the new row just after that last
                            // match. If the match is the final element, this is the same as
                            // appending.
                            GlobalValues.ChiCangDetailDataListStockHK.Insert(sortNumTmp + 1, chicangDetailInfo);
                        }
                    }
                }
                else
                {
                    lock (GlobalValues.ChiCangDetailDataListStockHK)
                    {
                        GlobalValues.ChiCangDetailDataListStockHK.Add(chicangDetailInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The same grouping logic as the CN and HK methods, applied to the AM list.
        /// </summary>
        public void addChiCangDetailDataStockAM(BaseLib.Bean.HoldInfoDispStockHK chicangDetailInfo, HoldResponseInfoStock holdInfo)
        {
            try
            {
                //这里可能有问题，因为是t+0可能会造成一个合约有多条记录
                if (GlobalValues.ChiCangDetailOrderFlag)
                {
                    // A result of -1 after the scan means the commodity is not yet in the AM list.
                    int sortNumTmp = -1;
                    for (int i = 0; i < GlobalValues.ChiCangDetailDataListStockAM.Count; i++)
                    {
                        if (GlobalValues.ChiCangDetailDataListStockAM[i].FCommodityNo == chicangDetailInfo.FCommodityNo)
                        {
                            sortNumTmp = i;
                        }
                    }
                    if (sortNumTmp < 0)
                    {//没有找到
                        lock (GlobalValues.ChiCangDetailDataListStockAM)
                        {
                            GlobalValues.ChiCangDetailDataListStockAM.Add(chicangDetailInfo);
                        }
                    }
                    else
                    {
                        lock (GlobalValues.ChiCangDetailDataListStockAM)
                        {
                            // Inserting just after the last match keeps AM rows for one commodity
                            // next to each other. For example, [X, Y] plus a new X becomes [X, X,
                            // Y].
                            GlobalValues.ChiCangDetailDataListStockAM.Insert(sortNumTmp + 1, chicangDetailInfo);
                        }
                    }
                }
                else
                {
                    lock (GlobalValues.ChiCangDetailDataListStockAM)
                    {
                        GlobalValues.ChiCangDetailDataListStockAM.Add(chicangDetailInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while adding is logged and swallowed, so the caller is not told
                // whether the row was added.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
