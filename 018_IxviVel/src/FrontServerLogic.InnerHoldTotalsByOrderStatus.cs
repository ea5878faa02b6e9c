/*
 * Applies one order-status update to the shared holding list, where each account and contract has
 * either separate buy and sell rows or one combined row. Each row keeps a today part, set by
 * today-type updates, and an earlier part, set by other updates, and rebuilds its totals, average
 * prices and margin from those two parts. Rows are found under a lock on the list and changed in
 * place, and they are added or removed only through main.Invoke. A row ignores any update whose
 * status number is lower than the one it stored. After a change, updateInnerHoldTotalInfo
 * recomputes the totals.
 */
using BaseLib.Bean;
using BaseLib.Logic;
using StockCNLib.Bean;
using HPSocketCS;
using System;
using System.Collections.Generic;
using System.Linq;
using IxviVel.config;
using AutoUpdate;
using BaseLib;
using IxviVel.Util;
using CommonClassLib;
using System.Net.Sockets;
using RcpbProtocol;
using ProtoBuf;
using System.Collections.Concurrent;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        #region 消息处理方法

        /// <summary>
        /// responseInfo supplies the account, contract, status, hold type and the counts, prices
        /// and margins for each side. heyue is read only for the descriptive fields of a new row,
        /// and dotLen sets the decimals for displayed prices.
        /// </summary>
        private void updateChicangTotalByOrderStatusInfoInner(OrderStatusInfo responseInfo, UseContract heyue, int dotLen)
        {
            try
            {
                // With this flag set, each account and contract keeps separate buy and sell rows;
                // otherwise a single combined row marked "9" carries both sides.
                if (GlobalValues.isInnerHoldTwoRecordFlag)
                {
                    // Both rows are captured by the lambdas passed to main.Invoke below, so a row
                    // created in this call is the same instance that gets added.
                    HoldInfoInner chicangTotalBuy = null;
                    HoldInfoInner chicangTotalSale = null;
                    // The sell and buy passes share these two flags, and each pass sets at most
                    // one of them. They are never both true, because needDel is set only for an
                    // existing row and needAdd only for a missing one.
                    bool needAdd = false, needDel = false;


                    ///单向持仓的处理
                    lock (GlobalValues.ChiCangDataCNList)
                    {
                        // The lock covers only these two lookups; the field writes below and the
                        // Add or Remove through main.Invoke happen after it is released.
                        // FirstOrDefault returns the first match, so if two rows match, only the
                        // first is updated.
                        chicangTotalBuy = GlobalValues.ChiCangDataCNList.FirstOrDefault(c =>
                            c.accountNo == responseInfo.accountNo && c.code == responseInfo.contractNo
                            && c.buySale == GlobalConstants.Hold_Direct_Buy);
                        chicangTotalSale = GlobalValues.ChiCangDataCNList.FirstOrDefault(c =>
                            c.accountNo == responseInfo.accountNo && c.code == responseInfo.contractNo &&
                            c.buySale == GlobalConstants.Hold_Direct_Sale);


                    }
                    needAdd = false;
                    needDel = false;
                    // An existing sell row is updated in place; a missing one may be created in
                    // the else branch.
                    if (chicangTotalSale != null)
                    {
                        // An update whose status is lower than the row's stored status is stale
                        // and is ignored. Returning here also skips the buy-side row and the
                        // totals refresh for this update.
                        if (chicangTotalSale.status > responseInfo.status)//状态不对
                        {
                            return;
                        }
                        // A zero sell count removes the whole row, without updating its fields,
                        // only when no lots of the other type remain on this side.
                        if (responseInfo.saleHoldNumber == 0
                            && (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY ? chicangTotalSale.totalHoldSaleNumberYestoday : chicangTotalSale.todayHoldSaleNumber) == 0)
                        {
                            // The row keeps its last field values and is removed from the list in
                            // the main.Invoke below. Example: with a stored earlier count of 3, a
                            // today-type update with zero sells keeps the row; with a stored today
                            // count of 0, an earlier-type update with zero sells removes it.
                            needDel = true;
                        }
                        if (!needDel)
                        {
                            // Storing the status here makes later updates with a lower status be
                            // ignored; an update with the same status is still applied.
                            chicangTotalSale.status = responseInfo.status;
                            // A today-type update carries the full count, price and margin of
                            // today's lots. The earlier part comes from the snapshot fields stored
                            // by the last update of the other type.
                            if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)//持仓类型为当日持仓
                            {
                                // The zero check avoids a division by zero when neither today's
                                // nor earlier lots remain; the previous averages are then kept.
                                if ((responseInfo.saleHoldNumber + chicangTotalSale.totalHoldSaleNumberYestoday) != 0)
                                {
                                    // For a today-type update, the average is weighted over
                                    // today's lots from the update and the stored earlier lots.
                                    // Example: today 2 at 100, earlier 3 at 110: (200 + 330) / 5 =
                                    // 106.
                                    chicangTotalSale.totalHoldSaleAdvPriceAct =
                                        (responseInfo.saleHoldPrice * responseInfo.saleHoldNumber + chicangTotalSale.totalHoldSaleAdvPriceActYestoday * chicangTotalSale.totalHoldSaleNumberYestoday) /
                                        (responseInfo.saleHoldNumber + chicangTotalSale.totalHoldSaleNumberYestoday);
                                    // The open price is weighted the same way, using the earlier
                                    // open price snapshot.
                                    chicangTotalSale.openPriceSaleAct =
                                        (responseInfo.saleHoldOpenPrice * responseInfo.saleHoldNumber + chicangTotalSale.openPriceSaleActYestoday * chicangTotalSale.totalHoldSaleNumberYestoday) /
                                        (responseInfo.saleHoldNumber + chicangTotalSale.totalHoldSaleNumberYestoday);
                                }
                                // Example: an earlier margin of 500 and a today's margin of 300
                                // from the update give 800. ChinaRound rounds this to moneyDotLen
                                // decimals, and it is stored as a string.
                                chicangTotalSale.useMarginSale =
                                    GlobalFunctions.ChinaRound(chicangTotalSale.useMarginSaleYestoday + responseInfo.holdMarginSale, GlobalValues.moneyDotLen).ToString();
                                // The today count is replaced, not added to, so each today-type
                                // update must carry all of today's count on this side.
                                chicangTotalSale.todayHoldSaleNumber = responseInfo.saleHoldNumber;
                                // Example: 3 earlier lots and 2 today give a total of 5.
                                chicangTotalSale.totalHoldSaleNumber = chicangTotalSale.totalHoldSaleNumberYestoday + chicangTotalSale.todayHoldSaleNumber;
                            }
                            else
                            {
                                // An earlier-type update replaces the earlier part and keeps
                                // today's part. The denominator is the new earlier count plus the
                                // stored today count.
                                if ((responseInfo.saleHoldNumber + chicangTotalSale.todayHoldSaleNumber) != 0)
                                {
                                    // Today's value is recovered as the stored average times the
                                    // stored total, minus the old earlier average times the old
                                    // earlier count; the new earlier value is then added. Example:
                                    // total 5 at 106 is 530 and old earlier 3 at 110 is 330, so
                                    // today is 200; a new earlier 3 at 120 gives (360 + 200) / 5 =
                                    // 112.
                                    chicangTotalSale.totalHoldSaleAdvPriceAct =
                                        (responseInfo.saleHoldPrice * responseInfo.saleHoldNumber + chicangTotalSale.totalHoldSaleAdvPriceAct * chicangTotalSale.totalHoldSaleNumber - chicangTotalSale.totalHoldSaleAdvPriceActYestoday * chicangTotalSale.totalHoldSaleNumberYestoday) /
                                        (responseInfo.saleHoldNumber + chicangTotalSale.todayHoldSaleNumber);
                                    // The open price is rebuilt by the same subtraction, using the
                                    // open price snapshots.
                                    chicangTotalSale.openPriceSaleAct =
                                        (responseInfo.saleHoldOpenPrice * responseInfo.saleHoldNumber + chicangTotalSale.openPriceSaleAct * chicangTotalSale.totalHoldSaleNumber - chicangTotalSale.openPriceSaleActYestoday * chicangTotalSale.totalHoldSaleNumberYestoday) /
                                        (responseInfo.saleHoldNumber + chicangTotalSale.todayHoldSaleNumber);
                                }

                                // The margin is rebuilt the same way: the stored displayed total
                                // is parsed back, the old earlier margin is removed and the new
                                // one added, so today's margin carries over unchanged.
                                chicangTotalSale.useMarginSale =
                                    GlobalFunctions.ChinaRound(responseInfo.holdMarginSale + GlobalFunctions.PaseDecimal(chicangTotalSale.useMarginSale) - chicangTotalSale.useMarginSaleYestoday, GlobalValues.moneyDotLen).ToString();
                                // The earlier-position snapshot fields are overwritten only after
                                // the re-weighting above has used their old values; moving these
                                // assignments earlier would subtract the new earlier part instead
                                // of the old one.
                                chicangTotalSale.openPriceSaleActYestoday = responseInfo.saleHoldOpenPrice;
                                chicangTotalSale.totalHoldSaleAdvPriceActYestoday = responseInfo.saleHoldPrice;
                                chicangTotalSale.useMarginSaleYestoday = responseInfo.holdMarginSale;
                                chicangTotalSale.totalHoldSaleNumberYestoday = responseInfo.saleHoldNumber;
                                // Example: a new earlier count of 3 plus the unchanged today count
                                // of 2 gives 5.
                                chicangTotalSale.totalHoldSaleNumber = chicangTotalSale.totalHoldSaleNumberYestoday + chicangTotalSale.todayHoldSaleNumber;

                            }


                            // The rounded strings are the displayed values; the Act fields keep
                            // full precision so repeated re-weighting does not build up rounding
                            // error.
                            chicangTotalSale.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(chicangTotalSale.totalHoldSaleAdvPriceAct, dotLen).ToString();
                            // The open price is rounded with the dotLen stored on the row when it
                            // was created, while the average above uses this call's dotLen.
                            chicangTotalSale.openPriceSale = GlobalFunctions.ChinaRound(chicangTotalSale.openPriceSaleAct, chicangTotalSale.dotLen).ToString();
                            // The closable count always mirrors the total held on this side after
                            // each update.
                            chicangTotalSale.pingcangSaleNumber = chicangTotalSale.totalHoldSaleNumber;
                        }
                    }
                    else
                    {
                        // A new row is created only for a positive count; a zero or negative count
                        // with no existing row changes nothing.
                        if (responseInfo.saleHoldNumber > 0)
                        {
                            // The new row is only built here. It enters the list in the
                            // main.Invoke below, after all its fields are set.
                            needAdd = true;
                            chicangTotalSale = new HoldInfoInner();
                            chicangTotalSale.buySale = GlobalConstants.Hold_Direct_Sale;
                            chicangTotalSale.dotLen = dotLen;
                            // The account, contract and sell marker set here are the keys the
                            // lookups above match on, so later updates for this pair find this
                            // row.
                            chicangTotalSale.code = responseInfo.contractNo;
                            chicangTotalSale.jiaoyisuo_code = responseInfo.exchangeNo;
                            chicangTotalSale.accountNo = responseInfo.accountNo;
                            // These descriptive fields come from heyue, which is read only when a
                            // row is created. A null heyue throws here; the catch below logs it
                            // and no row is added.
                            chicangTotalSale.codeType = getHeYueTypeName(heyue.FCommodityType);
                            chicangTotalSale.currencyNo = heyue.CommodityFCurrencyNo;
                            chicangTotalSale.currencyName = heyue.CurrencyFName;
                            chicangTotalSale.name = heyue.ContractFName;

                            // The first update's status becomes the floor for later updates to
                            // this row.
                            chicangTotalSale.status = responseInfo.status;
                            chicangTotalSale.totalHoldSaleAdvPriceAct = responseInfo.saleHoldPrice;
                            chicangTotalSale.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(chicangTotalSale.totalHoldSaleAdvPriceAct, dotLen).ToString();
                            chicangTotalSale.openPriceSaleAct = responseInfo.saleHoldOpenPrice;
                            chicangTotalSale.openPriceSale = GlobalFunctions.ChinaRound(chicangTotalSale.openPriceSaleAct, chicangTotalSale.dotLen).ToString();
                            // The total and closable counts start at the update's count, whatever
                            // the hold type.
                            chicangTotalSale.totalHoldSaleNumber = responseInfo.saleHoldNumber;
                            chicangTotalSale.pingcangSaleNumber = responseInfo.saleHoldNumber;
                            // A new row's margin is rounded with the contract's price decimals,
                            // while later updates round margin with the money decimals.
                            chicangTotalSale.useMarginSale = GlobalFunctions.ChinaRound(responseInfo.holdMarginSale, dotLen).ToString();
                            // When the first update is not a today-type one, it fills the earlier
                            // part instead of the today count.
                            if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)//持仓类型为当日持仓
                            {
                                // The earlier snapshot stays at its defaults, so a later
                                // today-type update weights against zero earlier lots.
                                chicangTotalSale.todayHoldSaleNumber = responseInfo.saleHoldNumber;
                            }
                            else
                            {
                                // Seeding the earlier snapshot lets later updates subtract or
                                // weight the earlier part correctly; the today count stays at its
                                // default.
                                chicangTotalSale.openPriceSaleActYestoday = responseInfo.saleHoldOpenPrice;
                                chicangTotalSale.totalHoldSaleAdvPriceActYestoday = responseInfo.saleHoldPrice;
                                chicangTotalSale.useMarginSaleYestoday = responseInfo.holdMarginSale;
                                chicangTotalSale.totalHoldSaleNumberYestoday = responseInfo.saleHoldNumber;
                            }

                        }

                    }
                    // The list is bound to the UI, so rows are added or removed only through the
                    // main form's thread. Invoke blocks until that is done, so the sell-side
                    // change is in place before the buy side is looked at.
                    main.Invoke(new Action(() =>
                    {
                        // Runs on the main form's thread. Only list membership changes here, since
                        // the row's fields were already set above.
                        if (needAdd)
                        {
                            GlobalValues.ChiCangDataCNList.Add(chicangTotalSale);
                        }
                        else if (needDel)
                        {
                            // Remove is given the row instance that the lookup found.
                            GlobalValues.ChiCangDataCNList.Remove(chicangTotalSale);
                        }
                    }));
                    // Clearing the flags stops the buy-side Invoke from repeating the sell side's
                    // Add or Remove.
                    needAdd = false;
                    needDel = false;
                    // The buy pass repeats the sell pass step by step, using the buy fields, the
                    // buy marker and holdMarginBuy.
                    if (chicangTotalBuy != null)
                    {
                        // Returning here skips only the buy side and the totals refresh; the
                        // sell-side list change has already been applied.
                        if (chicangTotalBuy.status > responseInfo.status)//状态不对
                        {
                            return;
                        }
                        // Example: with a stored today count of 0, an earlier-type update with
                        // zero buys removes the buy row. With a stored earlier count of 2, a
                        // today-type update with zero buys keeps the row with a total of 2.
                        if (responseInfo.buyHoldNumber == 0
                            && (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY ? chicangTotalBuy.totalHoldBuyNumberYestoday : chicangTotalBuy.todayHoldBuyNumber) == 0)
                        {
                            needDel = true;
                        }
                        if (!needDel)
                        {
                            // The buy row stores its status apart from the sell row, so the two
                            // rows can reject different updates.
                            chicangTotalBuy.status = responseInfo.status;
                            if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)//持仓类型为当日持仓
                            {
                                if ((responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyNumberYestoday) != 0)
                                {
                                    // Example: today 4 at 50 from the update and earlier 1 at 60
                                    // give (200 + 60) / 5 = 52.
                                    chicangTotalBuy.totalHoldBuyAdvPriceAct =
                                        (responseInfo.buyHoldPrice * responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyAdvPriceActYestoday * chicangTotalBuy.totalHoldBuyNumberYestoday) /
                                        (responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyNumberYestoday);
                                    chicangTotalBuy.openPriceBuyAct =
                                        (responseInfo.buyHoldOpenPrice * responseInfo.buyHoldNumber + chicangTotalBuy.openPriceBuyActYestoday * chicangTotalBuy.totalHoldBuyNumberYestoday) /
                                        (responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyNumberYestoday);
                                }
                                // Today's margin from the update is added to the stored earlier
                                // buy margin, not to the previous total.
                                chicangTotalBuy.useMarginBuy =
                                    GlobalFunctions.ChinaRound(chicangTotalBuy.useMarginBuyYestoday + responseInfo.holdMarginBuy, GlobalValues.moneyDotLen).ToString();
                                // Replaces today's buy count outright; the total below is the
                                // earlier count plus today's.
                                chicangTotalBuy.todayHoldBuyNumber = responseInfo.buyHoldNumber;
                                chicangTotalBuy.totalHoldBuyNumber = chicangTotalBuy.totalHoldBuyNumberYestoday + chicangTotalBuy.todayHoldBuyNumber;
                            }
                            else
                            {
                                if ((responseInfo.buyHoldNumber + chicangTotalBuy.todayHoldBuyNumber) != 0)
                                {
                                    // This is the same subtraction as on the sell side: the stored
                                    // total value minus the old earlier value leaves today's
                                    // value, and the new earlier value is then added.
                                    chicangTotalBuy.totalHoldBuyAdvPriceAct =
                                        (responseInfo.buyHoldPrice * responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyAdvPriceAct * chicangTotalBuy.totalHoldBuyNumber - chicangTotalBuy.totalHoldBuyAdvPriceActYestoday * chicangTotalBuy.totalHoldBuyNumberYestoday) /
                                        (responseInfo.buyHoldNumber + chicangTotalBuy.todayHoldBuyNumber);
                                    chicangTotalBuy.openPriceBuyAct =
                                        (responseInfo.buyHoldOpenPrice * responseInfo.buyHoldNumber + chicangTotalBuy.openPriceBuyAct * chicangTotalBuy.totalHoldBuyNumber - chicangTotalBuy.openPriceBuyActYestoday * chicangTotalBuy.totalHoldBuyNumberYestoday) /
                                        (responseInfo.buyHoldNumber + chicangTotalBuy.todayHoldBuyNumber);
                                }

                                // Example: a displayed margin of 800 with an old earlier margin of
                                // 500 leaves 300 for today; a new earlier margin of 450 gives 750.
                                chicangTotalBuy.useMarginBuy =
                                    GlobalFunctions.ChinaRound(responseInfo.holdMarginBuy + GlobalFunctions.PaseDecimal(chicangTotalBuy.useMarginBuy) - chicangTotalBuy.useMarginBuyYestoday, GlobalValues.moneyDotLen).ToString();
                                chicangTotalBuy.openPriceBuyActYestoday = responseInfo.buyHoldOpenPrice;
                                chicangTotalBuy.totalHoldBuyAdvPriceActYestoday = responseInfo.buyHoldPrice;
                                chicangTotalBuy.useMarginBuyYestoday = responseInfo.holdMarginBuy;
                                chicangTotalBuy.totalHoldBuyNumberYestoday = responseInfo.buyHoldNumber;
                                // The total is rebuilt from the new earlier count and the
                                // unchanged today count.
                                chicangTotalBuy.totalHoldBuyNumber = chicangTotalBuy.totalHoldBuyNumberYestoday + chicangTotalBuy.todayHoldBuyNumber;

                            }


                            // Both display strings, for the average and for the open price, are
                            // refreshed after either branch.
                            chicangTotalBuy.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(chicangTotalBuy.totalHoldBuyAdvPriceAct, dotLen).ToString();
                            chicangTotalBuy.openPriceBuy = GlobalFunctions.ChinaRound(chicangTotalBuy.openPriceBuyAct, chicangTotalBuy.dotLen).ToString();
                            chicangTotalBuy.pingcangBuyNumber = chicangTotalBuy.totalHoldBuyNumber;
                        }
                    }
                    else
                    {
                        // A missing buy row is created only for a positive buy count, whatever the
                        // sell pass did.
                        if (responseInfo.buyHoldNumber > 0)
                        {
                            needAdd = true;
                            chicangTotalBuy = new HoldInfoInner();
                            // The buy marker set here is what the buy lookup above matches on.
                            chicangTotalBuy.buySale = GlobalConstants.Hold_Direct_Buy;
                            chicangTotalBuy.dotLen = dotLen;
                            chicangTotalBuy.code = responseInfo.contractNo;
                            chicangTotalBuy.jiaoyisuo_code = responseInfo.exchangeNo;
                            chicangTotalBuy.accountNo = responseInfo.accountNo;
                            chicangTotalBuy.codeType = getHeYueTypeName(heyue.FCommodityType);
                            chicangTotalBuy.currencyNo = heyue.CommodityFCurrencyNo;
                            chicangTotalBuy.currencyName = heyue.CurrencyFName;
                            chicangTotalBuy.name = heyue.ContractFName;

                            chicangTotalBuy.status = responseInfo.status;
                            chicangTotalBuy.totalHoldBuyAdvPriceAct = responseInfo.buyHoldPrice;
                            chicangTotalBuy.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(chicangTotalBuy.totalHoldBuyAdvPriceAct, dotLen).ToString();
                            chicangTotalBuy.openPriceBuyAct = responseInfo.buyHoldOpenPrice;
                            chicangTotalBuy.openPriceBuy = GlobalFunctions.ChinaRound(chicangTotalBuy.openPriceBuyAct, chicangTotalBuy.dotLen).ToString();
                            chicangTotalBuy.totalHoldBuyNumber = responseInfo.buyHoldNumber;
                            chicangTotalBuy.pingcangBuyNumber = responseInfo.buyHoldNumber;
                            chicangTotalBuy.useMarginBuy = GlobalFunctions.ChinaRound(responseInfo.holdMarginBuy, dotLen).ToString();
                            // As for the sell row, a first today-type update sets today's count,
                            // while an update of the other type fills the earlier snapshot.
                            if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)//持仓类型为当日持仓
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
                    }
                    // Adds or removes the buy row on the main form's thread, after the sell side's
                    // change.
                    main.Invoke(new Action(() =>
                    {
                        if (needAdd)
                        {
                            GlobalValues.ChiCangDataCNList.Add(chicangTotalBuy);
                        }
                        else if (needDel)
                        {
                            GlobalValues.ChiCangDataCNList.Remove(chicangTotalBuy);
                        }
                    }));

                }
                else
                {
                    // In combined mode one row carries both sides, so one lookup and one set of
                    // flags serve both.
                    HoldInfoInner chicangTotal = null;
                    bool needAdd = false, needDel = false;
                    // The lock again covers only the lookup; all changes happen after it is
                    // released.
                    lock (GlobalValues.ChiCangDataCNList)
                    {
                        // The combined row is found by the fixed side marker "9" rather than a buy
                        // or sell constant.
                        chicangTotal = GlobalValues.ChiCangDataCNList.FirstOrDefault(c =>
                                   c.accountNo == responseInfo.accountNo && c.code == responseInfo.contractNo && c.buySale == "9");

                    }
                    if (chicangTotal != null)
                    {
                        // One status is kept for both sides, so a stale update is ignored for buy
                        // and sell together.
                        if (chicangTotal.status > responseInfo.status)//状态不对
                        {
                            return;
                        }
                        // The combined row is removed only when both sides are zero and no lots
                        // of the other type remain; if just one side is zero, that side's averages
                        // and counts are recomputed with zero for the new lots.
                        if (responseInfo.buyHoldNumber == 0 && responseInfo.saleHoldNumber == 0
                            && (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY ? chicangTotal.totalHoldBuyNumberYestoday + chicangTotal.totalHoldSaleNumberYestoday : chicangTotal.todayHoldBuyNumber + chicangTotal.todayHoldSaleNumber) == 0)
                        {
                            // Example: with 2 earlier buy lots and 0 earlier sell lots, a
                            // today-type update with zero on both sides keeps the row. The row is
                            // removed only when the stored counts of the other type, buy plus
                            // sell, add up to zero.
                            needDel = true;
                        }
                        if (!needDel)
                        {
                            // The status is stored once for the whole row, before either side is
                            // recomputed.
                            chicangTotal.status = responseInfo.status;
                            if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)//持仓类型为当日持仓
                            {
                                // The buy side uses the same weighting as in two-row mode; the
                                // zero check skips the averages when no buy lots remain.
                                if ((responseInfo.buyHoldNumber + chicangTotal.totalHoldBuyNumberYestoday) != 0)
                                {
                                    chicangTotal.totalHoldBuyAdvPriceAct =
                                        (responseInfo.buyHoldPrice * responseInfo.buyHoldNumber + chicangTotal.totalHoldBuyAdvPriceActYestoday * chicangTotal.totalHoldBuyNumberYestoday) /
                                        (responseInfo.buyHoldNumber + chicangTotal.totalHoldBuyNumberYestoday);
                                    chicangTotal.openPriceBuyAct =
                                        (responseInfo.buyHoldOpenPrice * responseInfo.buyHoldNumber + chicangTotal.openPriceBuyActYestoday * chicangTotal.totalHoldBuyNumberYestoday) /
                                        (responseInfo.buyHoldNumber + chicangTotal.totalHoldBuyNumberYestoday);
                                }
                                // Example: an earlier buy margin of 200 plus today's 100 gives
                                // 300.
                                chicangTotal.useMarginBuy =
                                    GlobalFunctions.ChinaRound(chicangTotal.useMarginBuyYestoday + responseInfo.holdMarginBuy, GlobalValues.moneyDotLen).ToString();
                                chicangTotal.todayHoldBuyNumber = responseInfo.buyHoldNumber;
                                // Example: 2 earlier buy lots and 4 today give 6.
                                chicangTotal.totalHoldBuyNumber = chicangTotal.totalHoldBuyNumberYestoday + chicangTotal.todayHoldBuyNumber;
                            }
                            else
                            {
                                // An earlier-type update replaces the earlier buy part, and
                                // today's buy part carries over.
                                if ((responseInfo.buyHoldNumber + chicangTotal.todayHoldBuyNumber) != 0)
                                {
                                    // Example: total 6 at 52 is 312 and old earlier 2 at 60 is
                                    // 120, so today is 192; a new earlier 2 at 66 gives (132 +
                                    // 192) / 6 = 54.
                                    chicangTotal.totalHoldBuyAdvPriceAct =
                                        (responseInfo.buyHoldPrice * responseInfo.buyHoldNumber + chicangTotal.totalHoldBuyAdvPriceAct * chicangTotal.totalHoldBuyNumber - chicangTotal.totalHoldBuyAdvPriceActYestoday * chicangTotal.totalHoldBuyNumberYestoday) /
                                        (responseInfo.buyHoldNumber + chicangTotal.todayHoldBuyNumber);
                                    chicangTotal.openPriceBuyAct =
                                        (responseInfo.buyHoldOpenPrice * responseInfo.buyHoldNumber + chicangTotal.openPriceBuyAct * chicangTotal.totalHoldBuyNumber - chicangTotal.openPriceBuyActYestoday * chicangTotal.totalHoldBuyNumberYestoday) /
                                        (responseInfo.buyHoldNumber + chicangTotal.todayHoldBuyNumber);
                                }

                                // Today's buy margin is recovered from the displayed total before
                                // the new earlier margin replaces the old one.
                                chicangTotal.useMarginBuy =
                                    GlobalFunctions.ChinaRound(responseInfo.holdMarginBuy + GlobalFunctions.PaseDecimal(chicangTotal.useMarginBuy) - chicangTotal.useMarginBuyYestoday, GlobalValues.moneyDotLen).ToString();
                                chicangTotal.openPriceBuyActYestoday = responseInfo.buyHoldOpenPrice;
                                chicangTotal.totalHoldBuyAdvPriceActYestoday = responseInfo.buyHoldPrice;
                                chicangTotal.useMarginBuyYestoday = responseInfo.holdMarginBuy;
                                chicangTotal.totalHoldBuyNumberYestoday = responseInfo.buyHoldNumber;
                                chicangTotal.totalHoldBuyNumber = chicangTotal.totalHoldBuyNumberYestoday + chicangTotal.todayHoldBuyNumber;

                            }


                            // The buy display strings are refreshed before the sell side is
                            // computed; the sell side does not read them.
                            chicangTotal.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(chicangTotal.totalHoldBuyAdvPriceAct, dotLen).ToString();
                            chicangTotal.openPriceBuy = GlobalFunctions.ChinaRound(chicangTotal.openPriceBuyAct, chicangTotal.dotLen).ToString();
                            chicangTotal.pingcangBuyNumber = chicangTotal.totalHoldBuyNumber;
                            // The sell side of the combined row follows the same today/earlier
                            // rules as the buy side above.
                            if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)//持仓类型为当日持仓
                            {
                                // The hold type is checked again for the sell side; both sides use
                                // the same hold type from the update.
                                if ((responseInfo.saleHoldNumber + chicangTotal.totalHoldSaleNumberYestoday) != 0)
                                {
                                    chicangTotal.totalHoldSaleAdvPriceAct =
                                        (responseInfo.saleHoldPrice * responseInfo.saleHoldNumber + chicangTotal.totalHoldSaleAdvPriceActYestoday * chicangTotal.totalHoldSaleNumberYestoday) /
                                        (responseInfo.saleHoldNumber + chicangTotal.totalHoldSaleNumberYestoday);
                                    chicangTotal.openPriceSaleAct =
                                        (responseInfo.saleHoldOpenPrice * responseInfo.saleHoldNumber + chicangTotal.openPriceSaleActYestoday * chicangTotal.totalHoldSaleNumberYestoday) /
                                        (responseInfo.saleHoldNumber + chicangTotal.totalHoldSaleNumberYestoday);
                                }
                                // The sell margin is built only from the sell fields, so buy and
                                // sell margins stay separate on the combined row.
                                chicangTotal.useMarginSale =
                                    GlobalFunctions.ChinaRound(chicangTotal.useMarginSaleYestoday + responseInfo.holdMarginSale, GlobalValues.moneyDotLen).ToString();
                                chicangTotal.todayHoldSaleNumber = responseInfo.saleHoldNumber;
                                chicangTotal.totalHoldSaleNumber = chicangTotal.totalHoldSaleNumberYestoday + chicangTotal.todayHoldSaleNumber;
                            }
                            else
                            {
                                // This is the sell counterpart of the buy re-weighting above, with
                                // the same zero check.
                                if ((responseInfo.saleHoldNumber + chicangTotal.todayHoldSaleNumber) != 0)
                                {
                                    chicangTotal.totalHoldSaleAdvPriceAct =
                                        (responseInfo.saleHoldPrice * responseInfo.saleHoldNumber + chicangTotal.totalHoldSaleAdvPriceAct * chicangTotal.totalHoldSaleNumber - chicangTotal.totalHoldSaleAdvPriceActYestoday * chicangTotal.totalHoldSaleNumberYestoday) /
                                        (responseInfo.saleHoldNumber + chicangTotal.todayHoldSaleNumber);
                                    chicangTotal.openPriceSaleAct =
                                        (responseInfo.saleHoldOpenPrice * responseInfo.saleHoldNumber + chicangTotal.openPriceSaleAct * chicangTotal.totalHoldSaleNumber - chicangTotal.openPriceSaleActYestoday * chicangTotal.totalHoldSaleNumberYestoday) /
                                        (responseInfo.saleHoldNumber + chicangTotal.todayHoldSaleNumber);
                                }
                                // Example: a displayed sell margin of 600 with an old earlier
                                // margin of 400 leaves 200 for today; a new earlier margin of 350
                                // gives 550.
                                chicangTotal.useMarginSale =
                                    GlobalFunctions.ChinaRound(responseInfo.holdMarginSale + GlobalFunctions.PaseDecimal(chicangTotal.useMarginSale) - chicangTotal.useMarginSaleYestoday, GlobalValues.moneyDotLen).ToString();
                                chicangTotal.openPriceSaleActYestoday = responseInfo.saleHoldOpenPrice;
                                chicangTotal.totalHoldSaleAdvPriceActYestoday = responseInfo.saleHoldPrice;
                                chicangTotal.useMarginSaleYestoday = responseInfo.holdMarginSale;
                                chicangTotal.totalHoldSaleNumberYestoday = responseInfo.saleHoldNumber;
                                // Example: a new earlier sell count of 1 and today's 3 give a
                                // total of 4.
                                chicangTotal.totalHoldSaleNumber = chicangTotal.totalHoldSaleNumberYestoday + chicangTotal.todayHoldSaleNumber;

                            }
                            // As on the buy side, the average uses this call's dotLen and the open
                            // price uses the row's stored dotLen.
                            chicangTotal.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(chicangTotal.totalHoldSaleAdvPriceAct, dotLen).ToString();
                            chicangTotal.openPriceSale = GlobalFunctions.ChinaRound(chicangTotal.openPriceSaleAct, chicangTotal.dotLen).ToString();
                            chicangTotal.pingcangSaleNumber = chicangTotal.totalHoldSaleNumber;
                        }
                    }
                    else
                    {
                        // A new combined row is created if either side has lots; the side with
                        // none is filled from the update's zero or default values.
                        if (responseInfo.buyHoldNumber > 0
                            || responseInfo.saleHoldNumber > 0)
                        {
                            // The combined row is built here and added to the list by the
                            // main.Invoke below.
                            needAdd = true;

                            chicangTotal = new HoldInfoInner();
                            // The marker set here is what the combined lookup above matches on.
                            chicangTotal.buySale = "9";
                            chicangTotal.dotLen = dotLen;
                            chicangTotal.code = responseInfo.contractNo;
                            chicangTotal.jiaoyisuo_code = responseInfo.exchangeNo;
                            chicangTotal.accountNo = responseInfo.accountNo;
                            chicangTotal.codeType = getHeYueTypeName(heyue.FCommodityType);
                            chicangTotal.currencyNo = heyue.CommodityFCurrencyNo;
                            chicangTotal.currencyName = heyue.CurrencyFName;
                            chicangTotal.name = heyue.ContractFName;

                            chicangTotal.status = responseInfo.status;
                            chicangTotal.totalHoldBuyAdvPriceAct = responseInfo.buyHoldPrice;
                            chicangTotal.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(chicangTotal.totalHoldBuyAdvPriceAct, dotLen).ToString();
                            chicangTotal.openPriceBuyAct = responseInfo.buyHoldOpenPrice;
                            chicangTotal.openPriceBuy = GlobalFunctions.ChinaRound(chicangTotal.openPriceBuyAct, chicangTotal.dotLen).ToString();
                            // The counts start at the update's buy count, which may be zero when
                            // only sells are held.
                            chicangTotal.totalHoldBuyNumber = responseInfo.buyHoldNumber;
                            chicangTotal.pingcangBuyNumber = responseInfo.buyHoldNumber;
                            chicangTotal.useMarginBuy = GlobalFunctions.ChinaRound(responseInfo.holdMarginBuy, dotLen).ToString();
                            // For each side, the hold type decides whether the first counts go to
                            // today's part or to the earlier snapshot.
                            if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)//持仓类型为当日持仓
                            {
                                chicangTotal.todayHoldBuyNumber = responseInfo.buyHoldNumber;
                            }
                            else
                            {
                                chicangTotal.openPriceBuyActYestoday = responseInfo.buyHoldOpenPrice;
                                chicangTotal.totalHoldBuyAdvPriceActYestoday = responseInfo.buyHoldPrice;
                                chicangTotal.useMarginBuyYestoday = responseInfo.holdMarginBuy;
                                chicangTotal.totalHoldBuyNumberYestoday = responseInfo.buyHoldNumber;
                            }
                            // The sell side is seeded the same way from the update's sell fields.
                            chicangTotal.totalHoldSaleAdvPriceAct = responseInfo.saleHoldPrice;
                            chicangTotal.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(chicangTotal.totalHoldSaleAdvPriceAct, dotLen).ToString();
                            chicangTotal.openPriceSaleAct = responseInfo.saleHoldOpenPrice;
                            chicangTotal.openPriceSale = GlobalFunctions.ChinaRound(chicangTotal.openPriceSaleAct, chicangTotal.dotLen).ToString();
                            chicangTotal.totalHoldSaleNumber = responseInfo.saleHoldNumber;
                            chicangTotal.pingcangSaleNumber = responseInfo.saleHoldNumber;
                            chicangTotal.useMarginSale = GlobalFunctions.ChinaRound(responseInfo.holdMarginSale, dotLen).ToString();
                            if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)//持仓类型为当日持仓
                            {
                                chicangTotal.todayHoldSaleNumber = responseInfo.saleHoldNumber;
                            }
                            else
                            {
                                chicangTotal.openPriceSaleActYestoday = responseInfo.saleHoldOpenPrice;
                                chicangTotal.totalHoldSaleAdvPriceActYestoday = responseInfo.saleHoldPrice;
                                chicangTotal.useMarginSaleYestoday = responseInfo.holdMarginSale;
                                chicangTotal.totalHoldSaleNumberYestoday = responseInfo.saleHoldNumber;
                            }



                        }
                    }
                    // Adds or removes the combined row on the main form's thread; if neither flag
                    // is set, nothing changes.
                    main.Invoke(new Action(() =>
                    {
                        if (needAdd)
                        {
                            GlobalValues.ChiCangDataCNList.Add(chicangTotal);
                        }
                        else if (needDel)
                        {
                            GlobalValues.ChiCangDataCNList.Remove(chicangTotal);
                        }
                    }));

                }


                // Totals are refreshed after every list change, but the stale-status returns above
                // leave this call out.
                updateInnerHoldTotalInfo();
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed, so a bad update leaves rows partly updated
                // without stopping message handling.
                GlobalFunctions.logException(ex);
            }

        }
        #endregion
    }
}
