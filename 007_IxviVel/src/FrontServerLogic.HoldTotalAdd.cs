/*
 * Folds one incoming hold-detail record into a per-contract position total, keeping two copies: a
 * working total with full-precision price strings, and a display total whose strings are formatted
 * to the contract's decimal places. When a total already exists, the quantity-weighted averages
 * and the margin are updated in place, each object under its own lock. When none exists, a new
 * total is built from the detail, copied with cloneChiCangInfo, formatted, and handed back through
 * the out parameters. Without market data for the contract nothing changes, and failures are
 * logged rather than thrown.
 */
using System;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.Classes;
using BaseLib.Thread;
using BaseLib.Delegate;
using CommonClassLib;
using GroupTradeLib;

namespace IxviVel
{
    public partial class FrontServerLogic
    {

        /// <summary>
        /// Form whose thread runs the hold-detail list updates; the stock methods call main.Invoke
        /// on it, so it must be set before they run or the call fails inside their try block.
        /// </summary>
        private FormMain main;//FormMain对象

        /// <summary>
        /// addNumber is the quantity added to an existing total and dotLength the price decimal
        /// places. Only the create path fills the out parameters with the new total; on the update
        /// path and on the early return they stay as empty ChiCangInfo objects, so the caller must
        /// tell the cases apart by whether it passed an existing total.
        /// </summary>
        private void updateChicangTotalByDetail_add(ChiCangInfo todayChicangTotalInfo, ChiCangInfo todayChicangTotalInfoDisplay, HoldDetailResponseInfo detailInfo, ChiCangDetailInfo detailInfoDisplay, int addNumber, int dotLength, UseContract heyueTmpInfo,
            out ChiCangInfo chicangInfo, out ChiCangInfo displayInfo)
        {
            // Both out parameters start as empty objects, so every exit path, including the early
            // return and the catch, leaves them assigned as C# requires.
            chicangInfo = new ChiCangInfo();
            displayInfo = new ChiCangInfo();
            try
            {
                //增加成交
                StockInfo stockInfoFutures = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(heyueTmpInfo.code, heyueTmpInfo.FExchangeNo);
                // stockInfoFutures feeds getDisplayPrice and the new total's name and currency, so
                // without it the whole update is skipped.
                if (stockInfoFutures == null)
                {
                    GlobalFunctions.logOperation("行情数据不存在，持仓合计数据加载失败！code=" + heyueTmpInfo.code);
                    return;
                }
                // An existing total is changed in place, so the caller's references keep pointing
                // at the same, now updated, objects.
                if (todayChicangTotalInfo != null)
                {
                    //已有该持仓
                    lock (todayChicangTotalInfo)
                    {
                        // The side comes from the stored total's buySale, not from the detail's
                        // FDirect as in the create path; a value matching neither constant leaves
                        // prices and counts as they were and only adds the margin.
                        if (todayChicangTotalInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {//多单
                            // Quantity-weighted average in real-price terms: (old average × old
                            // count + FForciblyClosePrice × addNumber) / (old count + addNumber),
                            // converted back with getDisplayPrice. For example, an average of 100
                            // over 2 lots plus 1 lot at 103 gives (200 + 103) / 3 = 101. The
                            // divisor must use the old count, which is why totalHoldBuyNumber is
                            // raised only after both averages.
                            todayChicangTotalInfo.totalHoldBuyAdvPrice = GlobalFunctions.getDisplayPrice(stockInfoFutures, (GlobalFunctions.getRealPrice(heyueTmpInfo, GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldBuyAdvPrice)) * GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldBuyNumber) + GlobalFunctions.getRealPrice(heyueTmpInfo, detailInfo.FForciblyClosePrice) * addNumber)
                                / (GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldBuyNumber) + addNumber)).ToString(); //保存实际价格

                            // The Act field is the same value parsed to decimal; the display copy
                            // below reads Act values directly, so it must be refreshed after every
                            // change to the string.
                            todayChicangTotalInfo.totalHoldBuyAdvPriceAct = GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldBuyAdvPrice);
                            // openPrice is averaged by the same formula but from the detail's
                            // FHoldPrice, weighted by the buy count.
                            todayChicangTotalInfo.openPrice = GlobalFunctions.getDisplayPrice(stockInfoFutures, (GlobalFunctions.getRealPrice(heyueTmpInfo, GlobalFunctions.PaseDecimal(todayChicangTotalInfo.openPrice)) * GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldBuyNumber) + GlobalFunctions.getRealPrice(heyueTmpInfo, detailInfo.FHoldPrice) * addNumber)
                                / (GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldBuyNumber) + addNumber)).ToString();
                            todayChicangTotalInfo.openPriceAct = GlobalFunctions.PaseDecimal(todayChicangTotalInfo.openPrice);
                            // Raising the count last keeps the old count in both averages above;
                            // moving it earlier would weight them with the new count.
                            todayChicangTotalInfo.totalHoldBuyNumber = (GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldBuyNumber) + addNumber).ToString();
                        }
                        else if (todayChicangTotalInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                        {//空单
                            // The short side uses the same formula with the sale average and sale
                            // count.
                            todayChicangTotalInfo.totalHoldSaleAdvPrice = GlobalFunctions.getDisplayPrice(stockInfoFutures, (GlobalFunctions.getRealPrice(heyueTmpInfo, GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldSaleAdvPrice)) * GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldSaleNumber) + GlobalFunctions.getRealPrice(heyueTmpInfo, detailInfo.FForciblyClosePrice) * addNumber)
                                / (GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldSaleNumber) + addNumber)).ToString();
                            todayChicangTotalInfo.totalHoldSaleAdvPriceAct = GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldSaleAdvPrice);
                            todayChicangTotalInfo.openPrice = GlobalFunctions.getDisplayPrice(stockInfoFutures, (GlobalFunctions.getRealPrice(heyueTmpInfo, GlobalFunctions.PaseDecimal(todayChicangTotalInfo.openPrice)) * GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldSaleNumber) + GlobalFunctions.getRealPrice(heyueTmpInfo, detailInfo.FHoldPrice) * addNumber)
                                / (GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldSaleNumber) + addNumber)).ToString();

                            todayChicangTotalInfo.openPriceAct = GlobalFunctions.PaseDecimal(todayChicangTotalInfo.openPrice);
                            todayChicangTotalInfo.totalHoldSaleNumber = (GlobalFunctions.PaseDecimal(todayChicangTotalInfo.totalHoldSaleNumber) + addNumber).ToString();
                        }

                        //保证金
                        todayChicangTotalInfo.holdMargin = GlobalFunctions.getFormatMoney((detailInfo.holdMargin + GlobalFunctions.PaseDecimal(todayChicangTotalInfo.holdMargin)).ToString(), GlobalValues.moneyDotLen);
                    }
                    // The display copy is optional; when present it is refreshed from the working
                    // total after the first lock has been released.
                    if (todayChicangTotalInfoDisplay != null)
                    {
                        lock (todayChicangTotalInfoDisplay)
                        {
                            // Decimal Act values are copied unchanged; only the string forms go
                            // through getFormatMoney with dotLength.
                            todayChicangTotalInfoDisplay.totalHoldBuyAdvPriceAct = todayChicangTotalInfo.totalHoldBuyAdvPriceAct;
                            todayChicangTotalInfoDisplay.totalHoldBuyAdvPrice = GlobalFunctions.getFormatMoney(todayChicangTotalInfo.totalHoldBuyAdvPrice, dotLength);

                            todayChicangTotalInfoDisplay.totalHoldSaleAdvPriceAct = todayChicangTotalInfo.totalHoldSaleAdvPriceAct;
                            todayChicangTotalInfoDisplay.totalHoldSaleAdvPrice = GlobalFunctions.getFormatMoney(todayChicangTotalInfo.totalHoldSaleAdvPrice, dotLength);

                            todayChicangTotalInfoDisplay.openPriceAct = todayChicangTotalInfo.openPriceAct;
                            todayChicangTotalInfoDisplay.openPrice = GlobalFunctions.getFormatMoney(todayChicangTotalInfo.openPrice, dotLength);

                            todayChicangTotalInfoDisplay.totalHoldBuyNumber = todayChicangTotalInfo.totalHoldBuyNumber;
                            todayChicangTotalInfoDisplay.totalHoldSaleNumber = todayChicangTotalInfo.totalHoldSaleNumber;
                            // Margin keeps the money precision moneyDotLen rather than the price
                            // precision dotLength.
                            todayChicangTotalInfoDisplay.holdMargin = GlobalFunctions.getFormatMoney(todayChicangTotalInfo.holdMargin, GlobalValues.moneyDotLen);
                        }
                    }

                }
                else
                {
                    //新增一个持仓
                    chicangInfo = new ChiCangInfo();
                    // Identity fields of the new total come from the display detail, not from the
                    // raw response.
                    chicangInfo.code = detailInfoDisplay.code;
                    if (heyueTmpInfo != null)
                    {
                        chicangInfo.name = stockInfoFutures.name;
                        chicangInfo.CurrencyNo = stockInfoFutures.currencyNo;
                        chicangInfo.currencyName = stockInfoFutures.currencyNo;
                    }
                    else
                    {
                        chicangInfo.CurrencyNo = detailInfo.FCurrencyNo;
                        chicangInfo.currencyName = detailInfo.FCurrencyNo;
                        // A name longer than 10 characters loses its last 10, so a 14-character
                        // name keeps its first 4; a name of 10 or fewer characters is used whole.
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
                    // The lower-case currencyNo is set from market data whatever branch ran above,
                    // and currencyName is overwritten with the same value here.
                    chicangInfo.currencyNo = stockInfoFutures.currencyNo;
                    chicangInfo.currencyName = stockInfoFutures.currencyNo;
                    chicangInfo.fuying = "";
                    // With a single detail, the open price is simply that detail's FHoldPrice, not
                    // an average.
                    chicangInfo.openPrice = detailInfo.FHoldPrice.ToString();
                    chicangInfo.openPriceAct = GlobalFunctions.PaseDecimal(chicangInfo.openPrice);
                    chicangInfo.tradeAddress = detailInfoDisplay.tradeAddress;
                    chicangInfo.jiaoyisuo_code = detailInfoDisplay.jiaoyisuo_code;
                    // Both sides start at "0" so the side left unfilled below parses as zero when
                    // the update path later averages against it.
                    chicangInfo.totalHoldBuyAdvPrice = "0";
                    chicangInfo.totalHoldBuyNumber = "0";
                    chicangInfo.totalHoldSaleAdvPrice = "0";
                    chicangInfo.totalHoldSaleNumber = "0";
                    chicangInfo.holdType = detailInfoDisplay.chicangType;
                    // FDirect "1" fills the long side; any other value, null included, fills the
                    // short side. The quantity here is the detail's FHoldVol, not addNumber.
                    if (detailInfo.FDirect == "1")
                    {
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
                    chicangInfo.holdMargin = GlobalFunctions.getFormatMoney(detailInfo.holdMargin.ToString(), GlobalValues.moneyDotLen);

                    // The display copy is a separate object, so formatting its strings leaves the
                    // working total's full-precision strings untouched; the clone copies the Act
                    // fields as they are.
                    displayInfo = cloneChiCangInfo(chicangInfo);
                    displayInfo.totalHoldBuyAdvPrice = GlobalFunctions.getFormatMoney(displayInfo.totalHoldBuyAdvPrice, dotLength);
                    displayInfo.totalHoldSaleAdvPrice = GlobalFunctions.getFormatMoney(displayInfo.totalHoldSaleAdvPrice, dotLength);
                    displayInfo.openPrice = GlobalFunctions.getFormatMoney(displayInfo.openPrice, dotLength);
                    // Margin was already formatted with moneyDotLen, so it is copied instead of
                    // being reformatted with dotLength.
                    displayInfo.holdMargin = chicangInfo.holdMargin;

                    // These parameters are passed by value, so these assignments change only local
                    // variables; the new objects reach the caller through chicangInfo and
                    // displayInfo.
                    todayChicangTotalInfo = chicangInfo;
                    todayChicangTotalInfoDisplay = displayInfo;

                }
            }
            catch (Exception ex)
            {
                // An exception ends the update with only a log entry; a total interrupted partway
                // may be left partly changed, and the out objects keep whatever was assigned
                // before the throw.
                GlobalFunctions.logException(ex);
            }
        }

        /** 
         * 复制一个持仓合计对象新的引用
         */
        private ChiCangInfo cloneChiCangInfo(ChiCangInfo chicangInfo)
        {
            // Each listed field is copied by plain assignment; fields not listed, such as fuying,
            // keep the defaults of a new ChiCangInfo.
            try
            {
                ChiCangInfo tmpInfo = new ChiCangInfo();
                tmpInfo.accountNo = chicangInfo.accountNo;
                tmpInfo.CurrencyNo = chicangInfo.CurrencyNo;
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
            }
            catch (Exception ex)
            {
                // A null argument fails on the first field read and yields an empty ChiCangInfo
                // instead of an exception.
                GlobalFunctions.logException(ex);
                return new ChiCangInfo();
            }
        }

    }
}
