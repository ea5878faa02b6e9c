/*
 * Applies WeiTuoInfo updates to lists of GuaDanInfo records held in GlobalValues, one list each
 * for CN, HK, AM and a general list, and mirrors each change onto every open FormDragOrder through
 * updateOrderVol. Each update method looks up the record by orderNo under a lock on its list, then
 * takes one of three paths, chosen by whether the record exists and whether info.status is one of
 * five listed TRADE_STATUS constants. An unknown order outside that set is converted with
 * changeWeiTuoToGuaDan, logged and, except for HK, may fire an automatic fast order. A known order
 * outside the set has its fields overwritten and the change in remaining quantity pushed to the
 * forms, while a status inside the set removes the stored remaining quantity from the forms. The
 * two add methods insert into the HK or AM list so it stays ordered by systemNo, largest first,
 * and every method logs exceptions through GlobalFunctions.logException instead of rethrowing
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseLib;
using BaseLib.Bean;
using CommonFunction;
using VelnoVik;

namespace IxviVel
{
    public partial class FrontServerLogic
    {

       
        #region 更新挂单数据
        /// <summary>
        /// 更新港股挂单数据
        /// </summary>
        /// <param name="guadan"></param>
        private void addGuaDanInfoStockHK(GuaDanInfo guadan)
        {
            // Keeps the HK list in descending systemNo order by inserting the new record after the
            // last element whose systemNo compares greater than its own.
            try
            {
                // Locking the list object itself serialises this insert with any other code that
                // locks the same list, including the lookup in
                // updateGuaDanDataByWeituoInfoStockHK.
                lock (GlobalValues.GuaDanDataListStockHK)
                {
                    if (GlobalValues.GuaDanDataListStockHK.Count == 0)
                    {
                        GlobalValues.GuaDanDataListStockHK.Add(guadan);
                    }
                    else
                    {
                        // Scans from the end toward the front, so the first greater element found
                        // is the last one in the list. Example with systemNo values [9,7,5]:
                        // inserting 6 passes 5, stops at 7 (i=1) and inserts at index 2, giving
                        // [9,7,6,5].
                        for (int i = GlobalValues.GuaDanDataListStockHK.Count - 1; i >= 0; i--)
                        {
                            if ((GlobalValues.GuaDanDataListStockHK[i]).systemNo.CompareTo(guadan.systemNo) > 0)
                            {
                                // When the greater element is already last, appending gives the
                                // same position Insert(i + 1) would. For example, inserting 1 into
                                // [9,7,5] stops at i=2 and appends.
                                if (i == GlobalValues.GuaDanDataListStockHK.Count - 1)
                                {
                                    GlobalValues.GuaDanDataListStockHK.Add(guadan);
                                }
                                else
                                {
                                    GlobalValues.GuaDanDataListStockHK.Insert(i + 1, guadan);
                                }
                                // Without the break, earlier elements would also compare greater
                                // and insert the same record again on each pass.
                                break;
                            }
                            // Reaching index 0 without a stop means no element compares greater,
                            // so the record goes to the front; e.g. 10 into [9,7,5] gives
                            // [10,9,7,5]. Equal systemNo values do not stop the scan, so a new
                            // record lands before existing records with the same systemNo.
                            if (i == 0)
                            {
                                // After this insert, the loop's i-- takes i to -1 and the loop
                                // ends, so the record is inserted once.
                                GlobalValues.GuaDanDataListStockHK.Insert(i, guadan);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller cannot tell whether the
                // record was inserted.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 更新挂单数据
        /// </summary>
        /// <param name="guadan"></param>
        private void addGuaDanInfoStockAM(GuaDanInfo guadan)
        {
            // Performs the same ordered insert as addGuaDanInfoStockHK, but on the AM list and
            // under that list's own lock.
            try
            {
                lock (GlobalValues.GuaDanDataListStockAM)
                {
                    if (GlobalValues.GuaDanDataListStockAM.Count == 0)
                    {
                        GlobalValues.GuaDanDataListStockAM.Add(guadan);
                    }
                    else
                    {
                        for (int i = GlobalValues.GuaDanDataListStockAM.Count - 1; i >= 0; i--)
                        {
                            // Inserting systemNo 6 into [9,7,5] stops at 7 and inserts at index 2,
                            // giving [9,7,6,5].
                            if ((GlobalValues.GuaDanDataListStockAM[i]).systemNo.CompareTo(guadan.systemNo) > 0)
                            {
                                if (i == GlobalValues.GuaDanDataListStockAM.Count - 1)
                                {
                                    GlobalValues.GuaDanDataListStockAM.Add(guadan);
                                }
                                else
                                {
                                    GlobalValues.GuaDanDataListStockAM.Insert(i + 1, guadan);
                                }
                                break;
                            }
                            // If no element compares greater, the record is placed at index 0.
                            if (i == 0)
                            {
                                GlobalValues.GuaDanDataListStockAM.Insert(i, guadan);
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
        #endregion

        /// <summary>
        /// 通过委托信息更新挂单数据A股(滴灌，拖拽)
        /// </summary>
        /// <param name="info"></param>
        public void updateGuaDanDataByWeituoInfoStockCN(WeiTuoInfo info)
        {
            // Brings the CN list and the drag-order forms in line with one update. The path taken
            // depends on whether orderNo already has a record and whether info.status is one of
            // the five listed constants.
            try
            {
                // An update without an order number cannot be matched to a record, so it is
                // dropped before the lookup.
                if (info == null || GlobalFunctions.isNull(info.orderNo))
                {
                    return;
                }
                GuaDanInfo guadanInfo = null;
                // The lock covers only the lookup. The record found is changed further down
                // outside the lock.
                lock (GlobalValues.GuaDanDataListStockCN)
                {
                    // FirstOrDefault returns the first record with the same orderNo, or null when
                    // there is none.
                    guadanInfo = GlobalValues.GuaDanDataListStockCN.FirstOrDefault(c => c.orderNo == info.orderNo);
                }
                // This is the new-order path. An unknown order whose status is already in the
                // listed set skips it and falls to the else branch, where the null guard leaves
                // the forms untouched.
                if (guadanInfo == null && info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                                       && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                                       && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                                       && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                                       && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    // The converted record is the one the auto-order check and the log line below
                    // read from.
                    GuaDanInfo newGuadanInfo = changeWeiTuoToGuaDan(info);
                    // The auto-order check and the log write run inside main.Invoke. The form
                    // updates that follow run on the calling thread.
                    main.Invoke(new Action(() =>
                    {
                        // ComeOrderInfo can be null, hence the check before the lookup by code.
                        if (GlobalValues.ComeOrderInfo != null && GlobalValues.ComeOrderInfo.ContainsKey(newGuadanInfo.code))
                        {
                            decimal priceCome = (decimal)GlobalValues.ComeOrderInfo[newGuadanInfo.code];
                            // The same threshold test applies to both sides: the order price must
                            // be at or above priceCome. For example, with priceCome 10.00, an
                            // order at 10.00 qualifies and one at 9.99 does not.
                            if (GlobalFunctions.PaseDecimal(newGuadanInfo.tradePrice) >= priceCome)
                            {
                                // buySale is matched against the exact literals "Buy" and "Sell",
                                // so any other value sends nothing.
                                if (newGuadanInfo.buySale == "Buy")
                                {
                                    if (GlobalValues.AutoComeFastLocationBuyInfo.ContainsKey(newGuadanInfo.code))
                                    {
                                        // A blank or whitespace mapping counts as no mapping.
                                        if (!String.IsNullOrWhiteSpace(GlobalValues.AutoComeFastLocationBuyInfo[newGuadanInfo.code]))
                                        {
                                            // Passes the mapped value, the side literal and the
                                            // new record to the fast-order sender.
                                            IxviVel.OnLogicGlobal.SendOrderFastStockAM(GlobalValues.AutoComeFastLocationBuyInfo[newGuadanInfo.code], "Buy", newGuadanInfo);
                                        }
                                    }
                                }
                                else if (newGuadanInfo.buySale == "Sell")
                                {
                                    if (GlobalValues.AutoComeFastLocationSellInfo.ContainsKey(newGuadanInfo.code))
                                    {
                                        if (!String.IsNullOrWhiteSpace(GlobalValues.AutoComeFastLocationSellInfo[newGuadanInfo.code]))
                                        {
                                            IxviVel.OnLogicGlobal.SendOrderFastStockAM(GlobalValues.AutoComeFastLocationSellInfo[newGuadanInfo.code], "Sell", newGuadanInfo);
                                        }
                                    }
                                }
                            }
                        }
                        // Logging happens only while log\guadan.txt already exists under
                        // SystemRoot. The check keeps AppendText from creating the file.
                        if (System.IO.File.Exists(GlobalValues.SystemRoot + @"log\guadan.txt"))
                        {
                            System.IO.StreamWriter sw;
                            sw = System.IO.File.AppendText(GlobalValues.SystemRoot + @"log\guadan.txt");
                            // Each line holds four fields followed by eight empty ones. The fields
                            // are orderNo, the new record's tradeNumber text, the parsed ordered
                            // quantity and the parsed done quantity; e.g. an order A1 for 100 with
                            // none done writes "A1,100,100,0,,,,,,,,".
                            sw.WriteLine(newGuadanInfo.orderNo + "," + newGuadanInfo.tradeNumber + "," + BaseLib.GlobalFunctions.PaseInt(info.tradeNumber) + "," + GlobalFunctions.PaseInt(info.okNumber) + ",,,,,,,,");
                            sw.Close();
                        }
                    }));
                    // FormIsExist(1009) gates every form update. Each FormDragOrder found in
                    // NeedMarketFormList receives the same call.
                    if (GlobalFunctions.FormIsExist(1009))
                    {
                        foreach (KeyValuePair<int, FormInterface> item in GlobalValues.NeedMarketFormList)
                        {
                            // A new order adds its full ordered quantity, tradeNumber, at its
                            // price.
                            if (item.Value is VelnoVik.FormDragOrder)
                            {
                                (item.Value as VelnoVik.FormDragOrder).updateOrderVol(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), "Add", GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(info.tradeNumber));
                            }
                        }
                    }
                }
                else
                {
                    // A status outside the listed set can only reach this else branch when the
                    // record was found, so guadanInfo is non-null below.
                    if (info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                        && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                        && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                        && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                        && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                    {
                        // The stored record takes the update's status, prices, quantities,
                        // response and fee.
                        guadanInfo.status = info.status;
                        guadanInfo.okAdvPrice = info.okAdvPrice;
                        guadanInfo.okNumber = info.okNumber;
                        guadanInfo.tradePrice = info.tradePrice;
                        // num has to be computed before tradeNumber and restNumber are
                        // overwritten, because it reads the old restNumber. It equals the old
                        // remaining minus the new remaining. Example: old rest 100, update with
                        // trade 100 and ok 30 gives num 30. If the trade quantity rises from 100
                        // to 150 with ok 0, num is -50, and that value is still passed with
                        // "Reduce".
                        int num = GlobalFunctions.PaseInt(guadanInfo.restNumber) - GlobalFunctions.PaseInt(info.tradeNumber) + GlobalFunctions.PaseInt(info.okNumber);
                        guadanInfo.tradeNumber = info.tradeNumber;
                        guadanInfo.responseInfo = info.responseInfo;
                        // The remaining quantity is ordered minus done; e.g. 100 - 30 stores "70".
                        guadanInfo.restNumber = (GlobalFunctions.PaseInt(info.tradeNumber) - GlobalFunctions.PaseInt(info.okNumber)).ToString();
                        guadanInfo.shouxufei = info.shouxufei;
                        // num 0 means the remaining quantity did not change, so the forms are left
                        // alone.
                        if (GlobalFunctions.FormIsExist(1009) && num != 0)
                        {
                            foreach (KeyValuePair<int, FormInterface> item in GlobalValues.NeedMarketFormList)
                            {
                                if (item.Value is VelnoVik.FormDragOrder)
                                {
                                    (item.Value as VelnoVik.FormDragOrder).updateOrderVol(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), "Reduce", GlobalFunctions.getBuySaleByName(info.buySale), num);
                                }
                            }
                        }
                    }
                    else
                    {
                        // For a listed status, the forms lose the remaining quantity stored by the
                        // previous update, at the update's price. The record's own fields are not
                        // changed here. Example: stored rest 70 and a listed status gives Reduce
                        // 70.
                        if (GlobalFunctions.FormIsExist(1009))
                        {
                            foreach (KeyValuePair<int, FormInterface> item in GlobalValues.NeedMarketFormList)
                            {
                                if (item.Value is VelnoVik.FormDragOrder)
                                {
                                    // This guard covers an unknown order that arrives already in a
                                    // listed status, where guadanInfo is null.
                                    if (guadanInfo != null)
                                    {
                                        (item.Value as VelnoVik.FormDragOrder).updateOrderVol(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), "Reduce", GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber));
                                    }
                                }
                            }
                        }
                        main.Invoke(new Action(() =>
                        {
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from parsing, the forms or the file are logged here and the update is
                // abandoned part-way.
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 通过委托信息更新挂单数据港股(滴灌，拖拽)
        /// </summary>
        /// <param name="info"></param>
        public void updateGuaDanDataByWeituoInfoStockHK(WeiTuoInfo info)
        {
            // Follows the same three paths as the CN method but on the HK list, with no auto-order
            // check. The update path also copies triggerPrice and handles a price change by moving
            // the whole remaining quantity.
            try
            {
                if (info == null || GlobalFunctions.isNull(info.orderNo))
                {
                    return;
                }
                GuaDanInfo guadanInfo = null;
                lock (GlobalValues.GuaDanDataListStockHK)
                {
                    guadanInfo = GlobalValues.GuaDanDataListStockHK.FirstOrDefault(c => c.orderNo == info.orderNo);
                }
                if (guadanInfo == null && info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                                       && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                                       && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                                       && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                                       && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    GuaDanInfo newGuadanInfo = changeWeiTuoToGuaDan(info);
                    // Only the log write runs inside main.Invoke for HK.
                    main.Invoke(new Action(() =>
                    {
                        if (System.IO.File.Exists(GlobalValues.SystemRoot + @"log\guadan.txt"))
                        {
                            System.IO.StreamWriter sw;
                            sw = System.IO.File.AppendText(GlobalValues.SystemRoot + @"log\guadan.txt");
                            sw.WriteLine(newGuadanInfo.orderNo + "," + newGuadanInfo.tradeNumber + "," + BaseLib.GlobalFunctions.PaseInt(info.tradeNumber) + "," + GlobalFunctions.PaseInt(info.okNumber) + ",,,,,,,,");
                            sw.Close();
                        }
                    }));
                    if (GlobalFunctions.FormIsExist(1009))
                    {
                        foreach (KeyValuePair<int, FormInterface> item in GlobalValues.NeedMarketFormList)
                        {
                            if (item.Value is VelnoVik.FormDragOrder)
                            {
                                (item.Value as VelnoVik.FormDragOrder).updateOrderVol(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), "Add", GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(info.tradeNumber));
                            }
                        }
                    }
                }
                else
                {
                    if (info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                        && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                        && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                        && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                        && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                    {
                        // Captures the old price and old remaining before the fields are
                        // overwritten, because they are needed to take volume off the old price
                        // level.
                        string beforePrice = guadanInfo.tradePrice;
                        int beforeReset = GlobalFunctions.PaseInt(guadanInfo.restNumber);
                        guadanInfo.status = info.status;
                        guadanInfo.okAdvPrice = info.okAdvPrice;
                        guadanInfo.okNumber = info.okNumber;
                        guadanInfo.tradePrice = info.tradePrice;
                        guadanInfo.triggerPrice = info.triggerPrice;
                        // num is the old remaining minus the new remaining, computed before
                        // restNumber changes, as in the CN method.
                        int num = GlobalFunctions.PaseInt(guadanInfo.restNumber) - GlobalFunctions.PaseInt(info.tradeNumber) + GlobalFunctions.PaseInt(info.okNumber);
                        guadanInfo.tradeNumber = info.tradeNumber;
                        guadanInfo.responseInfo = info.responseInfo;
                        guadanInfo.restNumber = (GlobalFunctions.PaseInt(info.tradeNumber) - GlobalFunctions.PaseInt(info.okNumber)).ToString();
                        guadanInfo.shouxufei = info.shouxufei;
                        // The forms are updated when the remaining quantity changed or the price
                        // text differs. Prices are compared as strings.
                        if (GlobalFunctions.FormIsExist(1009) && (num != 0 || beforePrice != guadanInfo.tradePrice))
                        {
                            foreach (KeyValuePair<int, FormInterface> item in GlobalValues.NeedMarketFormList)
                            {
                                if (item.Value is VelnoVik.FormDragOrder)
                                {
                                    // When the price moved, all of the old remaining is removed at
                                    // the old price and the new remaining is added at the new
                                    // price. Example: old 10.5 with rest 100, then an update at
                                    // 10.6 with trade 100 and ok 20, gives Reduce 100 at 10.5 and
                                    // Add 80 at 10.6.
                                    if (beforePrice != guadanInfo.tradePrice)
                                    {
                                        (item.Value as VelnoVik.FormDragOrder).updateOrderVol(info.code, GlobalFunctions.PaseDecimal(beforePrice), "Reduce", GlobalFunctions.getBuySaleByName(info.buySale), beforeReset);
                                        (item.Value as VelnoVik.FormDragOrder).updateOrderVol(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), "Add", GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber));
                                    }
                                    else
                                    {
                                        (item.Value as VelnoVik.FormDragOrder).updateOrderVol(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), "Reduce", GlobalFunctions.getBuySaleByName(info.buySale), num);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // For a listed status, the stored remaining quantity is removed at the
                        // update's price, and the record itself is left unchanged.
                        if (GlobalFunctions.FormIsExist(1009))
                        {
                            foreach (KeyValuePair<int, FormInterface> item in GlobalValues.NeedMarketFormList)
                            {
                                if (item.Value is VelnoVik.FormDragOrder)
                                {
                                    if (guadanInfo != null)
                                    {
                                        (item.Value as VelnoVik.FormDragOrder).updateOrderVol(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), "Reduce", GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber));
                                    }
                                }
                            }
                        }
                        main.Invoke(new Action(() =>
                        {
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 通过委托信息更新挂单数据(滴灌，拖拽)
        /// </summary>
        /// <param name="info"></param>
        public void updateGuaDanDataByWeituoInfoStockAM(WeiTuoInfo info)
        {
            // Mirrors the CN method step for step but works on the AM list. It shares the CN
            // method's auto-order check through SendOrderFastStockAM and has no price-move
            // handling.
            try
            {
                if (info == null || GlobalFunctions.isNull(info.orderNo))
                {
                    return;
                }
                GuaDanInfo guadanInfo = null;
                // Only the lookup is locked; the record is modified afterwards outside the lock.
                lock (GlobalValues.GuaDanDataListStockAM)
                {
                    guadanInfo = GlobalValues.GuaDanDataListStockAM.FirstOrDefault(c => c.orderNo == info.orderNo);
                }
                // The new-order path is taken only when the record is absent and the status is
                // outside the five listed constants.
                if (guadanInfo == null && info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                                       && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                                       && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                                       && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                                       && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    GuaDanInfo newGuadanInfo = changeWeiTuoToGuaDan(info);
                    main.Invoke(new Action(() =>
                    {
                        if (GlobalValues.ComeOrderInfo != null && GlobalValues.ComeOrderInfo.ContainsKey(newGuadanInfo.code))
                        {
                            decimal priceCome = (decimal)GlobalValues.ComeOrderInfo[newGuadanInfo.code];
                            // The order price must be at or above the ComeOrderInfo threshold for
                            // either side before a fast order is sent.
                            if (GlobalFunctions.PaseDecimal(newGuadanInfo.tradePrice) >= priceCome)
                            {
                                if (newGuadanInfo.buySale == "Buy")
                                {
                                    if (GlobalValues.AutoComeFastLocationBuyInfo.ContainsKey(newGuadanInfo.code))
                                    {
                                        if (!String.IsNullOrWhiteSpace(GlobalValues.AutoComeFastLocationBuyInfo[newGuadanInfo.code]))
                                        {
                                            IxviVel.OnLogicGlobal.SendOrderFastStockAM(GlobalValues.AutoComeFastLocationBuyInfo[newGuadanInfo.code], "Buy", newGuadanInfo);
                                        }
                                    }
                                }
                                else if (newGuadanInfo.buySale == "Sell")
                                {
                                    if (GlobalValues.AutoComeFastLocationSellInfo.ContainsKey(newGuadanInfo.code))
                                    {
                                        if (!String.IsNullOrWhiteSpace(GlobalValues.AutoComeFastLocationSellInfo[newGuadanInfo.code]))
                                        {
                                            IxviVel.OnLogicGlobal.SendOrderFastStockAM(GlobalValues.AutoComeFastLocationSellInfo[newGuadanInfo.code], "Sell", newGuadanInfo);
                                        }
                                    }
                                }
                            }
                        }
                        // The log line is written only if the file exists, in the same
                        // eight-empty-field layout as the other methods.
                        if (System.IO.File.Exists(GlobalValues.SystemRoot + @"log\guadan.txt"))
                        {
                            System.IO.StreamWriter sw;
                            sw = System.IO.File.AppendText(GlobalValues.SystemRoot + @"log\guadan.txt");
                            sw.WriteLine(newGuadanInfo.orderNo + "," + newGuadanInfo.tradeNumber + "," + BaseLib.GlobalFunctions.PaseInt(info.tradeNumber) + "," + GlobalFunctions.PaseInt(info.okNumber) + ",,,,,,,,");
                            sw.Close();
                        }
                    }));
                    // A new order adds its whole tradeNumber at its price to each FormDragOrder.
                    if (GlobalFunctions.FormIsExist(1009))
                    {
                        foreach (KeyValuePair<int, FormInterface> item in GlobalValues.NeedMarketFormList)
                        {
                            if (item.Value is VelnoVik.FormDragOrder)
                            {
                                (item.Value as VelnoVik.FormDragOrder).updateOrderVol(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), "Add", GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(info.tradeNumber));
                            }
                        }
                    }
                }
                else
                {
                    if (info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                        && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                        && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                        && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                        && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                    {
                        guadanInfo.status = info.status;
                        guadanInfo.okAdvPrice = info.okAdvPrice;
                        guadanInfo.okNumber = info.okNumber;
                        guadanInfo.tradePrice = info.tradePrice;
                        // Read before restNumber is overwritten. For example, old rest 50, then an
                        // update with trade 50 and ok 50, gives num 50 and a new rest of 0.
                        int num = GlobalFunctions.PaseInt(guadanInfo.restNumber) - GlobalFunctions.PaseInt(info.tradeNumber) + GlobalFunctions.PaseInt(info.okNumber);
                        guadanInfo.tradeNumber = info.tradeNumber;
                        guadanInfo.responseInfo = info.responseInfo;
                        guadanInfo.restNumber = (GlobalFunctions.PaseInt(info.tradeNumber) - GlobalFunctions.PaseInt(info.okNumber)).ToString();
                        guadanInfo.shouxufei = info.shouxufei;
                        // A price change alone does not update the forms here, because only num is
                        // checked.
                        if (GlobalFunctions.FormIsExist(1009) && num != 0)
                        {
                            foreach (KeyValuePair<int, FormInterface> item in GlobalValues.NeedMarketFormList)
                            {
                                if (item.Value is VelnoVik.FormDragOrder)
                                {
                                    (item.Value as VelnoVik.FormDragOrder).updateOrderVol(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), "Reduce", GlobalFunctions.getBuySaleByName(info.buySale), num);
                                }
                            }
                        }
                    }
                    else
                    {
                        // For a listed status, the forms lose the stored remaining quantity when
                        // the record exists.
                        if (GlobalFunctions.FormIsExist(1009))
                        {
                            foreach (KeyValuePair<int, FormInterface> item in GlobalValues.NeedMarketFormList)
                            {
                                if (item.Value is VelnoVik.FormDragOrder)
                                {
                                    if (guadanInfo != null)
                                    {
                                        (item.Value as VelnoVik.FormDragOrder).updateOrderVol(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), "Reduce", GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber));
                                    }
                                }
                            }
                        }
                        main.Invoke(new Action(() =>
                        {
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown.
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 通过委托信息更新挂单数据
        /// </summary>
        /// <param name="info"></param>
        public void updateGuaDanDataByWeituoInfo(WeiTuoInfo info)
        {
            // Works on the general GuaDanDataList. It combines the auto-order check, sent through
            // SendOrderFast without a side argument, with the HK-style handling of a price change.
            try
            {
                if (info == null || GlobalFunctions.isNull(info.orderNo))
                {
                    return;
                }
                GuaDanInfo guadanInfo = null;
                lock (GlobalValues.GuaDanDataList)
                {
                    // Matches on orderNo only; if several records share it, the first is used.
                    guadanInfo = GlobalValues.GuaDanDataList.FirstOrDefault(c => c.orderNo == info.orderNo);
                }
                if (guadanInfo == null && info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                                       && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                                       && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                                       && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                                       && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {

                    // An unknown order outside the listed statuses is converted so it can be
                    // checked for an automatic order and logged.
                    GuaDanInfo newGuadanInfo = changeWeiTuoToGuaDan(info);
                    main.Invoke(new Action(() =>
                    {
                        if (GlobalValues.ComeOrderInfo != null && GlobalValues.ComeOrderInfo.ContainsKey(newGuadanInfo.code))
                        {
                            decimal priceCome = (decimal)GlobalValues.ComeOrderInfo[newGuadanInfo.code];
                            // Both sides use the same rule here: the order price must be at or
                            // above priceCome.
                            if (GlobalFunctions.PaseDecimal(newGuadanInfo.tradePrice) >= priceCome)
                            {
                                if (newGuadanInfo.buySale == "Buy")
                                {
                                    if (GlobalValues.AutoComeFastLocationBuyInfo.ContainsKey(newGuadanInfo.code))
                                    {
                                        if (!String.IsNullOrWhiteSpace(GlobalValues.AutoComeFastLocationBuyInfo[newGuadanInfo.code]))
                                        {
                                            // SendOrderFast receives the mapped value and the
                                            // record. The side is conveyed only by which mapping
                                            // the value came from.
                                            IxviVel.OnLogicGlobal.SendOrderFast(GlobalValues.AutoComeFastLocationBuyInfo[newGuadanInfo.code], newGuadanInfo);
                                        }
                                    }
                                }
                                else if (newGuadanInfo.buySale == "Sell")
                                {
                                    if (GlobalValues.AutoComeFastLocationSellInfo.ContainsKey(newGuadanInfo.code))
                                    {
                                        if (!String.IsNullOrWhiteSpace(GlobalValues.AutoComeFastLocationSellInfo[newGuadanInfo.code]))
                                        {
                                            IxviVel.OnLogicGlobal.SendOrderFast(GlobalValues.AutoComeFastLocationSellInfo[newGuadanInfo.code], newGuadanInfo);
                                        }
                                    }
                                }
                            }
                        }
                        // The log line has four fields and eight empty ones, written only while
                        // the file exists.
                        if (System.IO.File.Exists(GlobalValues.SystemRoot + @"log\guadan.txt"))
                        {
                            System.IO.StreamWriter sw;
                            sw = System.IO.File.AppendText(GlobalValues.SystemRoot + @"log\guadan.txt");
                            sw.WriteLine(newGuadanInfo.orderNo + "," + newGuadanInfo.tradeNumber + "," + BaseLib.GlobalFunctions.PaseInt(info.tradeNumber) + "," + GlobalFunctions.PaseInt(info.okNumber) + ",,,,,,,,");
                            sw.Close();
                        }
                    }));
                    // The full ordered quantity is added at the order price on each FormDragOrder.
                    if (GlobalFunctions.FormIsExist(1009))
                    {
                        foreach (KeyValuePair<int, FormInterface> item in GlobalValues.NeedMarketFormList)
                        {
                            if (item.Value is VelnoVik.FormDragOrder)
                            {
                                (item.Value as VelnoVik.FormDragOrder).updateOrderVol(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), "Add", GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(info.tradeNumber));
                            }
                        }
                    }
                }
                else
                {
                    if (info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                        && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                        && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                        && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                        && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                    {
                        // The old price and old remaining are saved before overwriting so that a
                        // price move can take the old volume off its old level.
                        string beforePrice = guadanInfo.tradePrice;
                        int beforeReset = GlobalFunctions.PaseInt(guadanInfo.restNumber);
                        guadanInfo.status = info.status;
                        guadanInfo.okAdvPrice = info.okAdvPrice;
                        guadanInfo.okNumber = info.okNumber;
                        guadanInfo.tradePrice = info.tradePrice;
                        guadanInfo.triggerPrice = info.triggerPrice;
                        // num is the old remaining minus the new remaining. For example, old rest
                        // 40 and an update with trade 40 and ok 10 gives num 10.
                        int num = GlobalFunctions.PaseInt(guadanInfo.restNumber) - GlobalFunctions.PaseInt(info.tradeNumber) + GlobalFunctions.PaseInt(info.okNumber);
                        guadanInfo.tradeNumber = info.tradeNumber;
                        guadanInfo.responseInfo = info.responseInfo;
                        guadanInfo.restNumber = (GlobalFunctions.PaseInt(info.tradeNumber) - GlobalFunctions.PaseInt(info.okNumber)).ToString();
                        guadanInfo.shouxufei = info.shouxufei;
                        // The forms are touched when the remaining quantity changed or the price
                        // text differs.
                        if (GlobalFunctions.FormIsExist(1009) && (num != 0 || beforePrice != guadanInfo.tradePrice))
                        {
                            foreach (KeyValuePair<int, FormInterface> item in GlobalValues.NeedMarketFormList)
                            {
                                if (item.Value is VelnoVik.FormDragOrder)
                                {
                                    // Example: old price 20 with rest 40, then an update at 21
                                    // with trade 40 and ok 10, gives Reduce 40 at 20 and Add 30 at
                                    // 21.
                                    if (beforePrice != guadanInfo.tradePrice)
                                    {
                                        (item.Value as VelnoVik.FormDragOrder).updateOrderVol(info.code, GlobalFunctions.PaseDecimal(beforePrice), "Reduce", GlobalFunctions.getBuySaleByName(info.buySale), beforeReset);
                                        (item.Value as VelnoVik.FormDragOrder).updateOrderVol(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), "Add", GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber));
                                    }
                                    else
                                    {
                                        (item.Value as VelnoVik.FormDragOrder).updateOrderVol(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), "Reduce", GlobalFunctions.getBuySaleByName(info.buySale), num);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // For a listed status, the stored remaining quantity is removed at the
                        // update's price; an unknown order is skipped by the null guard.
                        if (GlobalFunctions.FormIsExist(1009))
                        {
                            foreach (KeyValuePair<int, FormInterface> item in GlobalValues.NeedMarketFormList)
                            {
                                if (item.Value is VelnoVik.FormDragOrder)
                                {
                                    if (guadanInfo != null)
                                    {
                                        (item.Value as VelnoVik.FormDragOrder).updateOrderVol(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), "Reduce", GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber));
                                    }
                                }
                            }
                        }
                        main.Invoke(new Action(() =>
                        {
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and the update stops at that point.
                GlobalFunctions.logException(ex);
            }
        }
    }

}
