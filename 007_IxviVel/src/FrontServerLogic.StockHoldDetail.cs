/*
 * Turns hold (position) responses for several markets into display rows and adds them to in-memory
 * hold lists for each market. Each addHoldDetailDataBy... method checks that a contract record was
 * passed, copies and formats the response fields into a new HoldInfoDispStockHK, and tidies the
 * open date. If the row has any bought or sold volume, it passes the row through main.Invoke to an
 * addChiCang... method while holding a lock on the target list. The addChiCang... methods then
 * choose where in the list the row goes, based on GlobalValues.ChiCangDetailOrderFlag.
 */
using System;
using BaseLib;
using CommonClassLib;
using System.Windows.Forms;
using BaseLib.Bean;
using CommonFunction;

namespace IxviVel
{
    /// <summary>
    /// 回报请求
    /// </summary>
    public partial class FrontServerLogic
    {
        /// <summary>
        /// 新加坡股处理持仓动态表数据
        /// </summary>
        /// <param name="tmpInfo"></param>
        public void addHoldDetailDataByHoldDetailResponseInfoStockSGXQ(HoldResponseInfoStock tmpInfo, ContractStockHK heyueTmpInfo, int num)
        {
            // Any exception in this method, including from the lookups or the list add, is logged
            // and swallowed, so a bad response loses only this one row.
            try
            {
                // In this variant the contract record is read only for its currency fields, but a
                // missing record still stops the whole row, and the commodity code is logged.
                if (heyueTmpInfo == null)
                {
                    GlobalFunctions.logOperation("新加坡股持仓合约数据不存在：合约代码=" + tmpInfo.FCommodityNo);
                    return;
                }
                // stockInfo supplies only the display name; if the lookup returns null, reading
                // stockInfo.name throws, the catch below logs it, and no row is added.
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(tmpInfo.FCommodityNo);
                HoldInfoDispStockHK chicangDetailInfo = new HoldInfoDispStockHK();
                chicangDetailInfo.FClientNo      = tmpInfo.FClientNo;
                chicangDetailInfo.FExchangeNo    = tmpInfo.FExchangeNo;
                chicangDetailInfo.FCommodityNo   = tmpInfo.FCommodityNo;
                chicangDetailInfo.FCommodityName = stockInfo.name;
                chicangDetailInfo.FDirect        = getHoldDirectByCode(tmpInfo.FDirect);
                chicangDetailInfo.Direction      = GlobalFunctions.GetBuySellDirection(tmpInfo.FDirect);
                // Prices and money totals are formatted by getFormatMoney with the caller's num,
                // while the volume fields are stored as plain ToString text.
                chicangDetailInfo.FHoldPrice     = GlobalFunctions.getFormatMoney(tmpInfo.FHoldPrice.ToString(), num);
                chicangDetailInfo.FCanTradeVol   = tmpInfo.FCanTradeVol.ToString();
                chicangDetailInfo.FTodayBuyVol   = tmpInfo.FTodayBuyVol.ToString();
                chicangDetailInfo.FFrozenVol     = tmpInfo.FFrozenVol.ToString();
                chicangDetailInfo.FTotalBuyMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalBuyMoney.ToString(), num);
                chicangDetailInfo.FTotalSellMoney= GlobalFunctions.getFormatMoney(tmpInfo.FTotalSellMoney.ToString(), num);
                chicangDetailInfo.FTotalBuyVol   = tmpInfo.FTotalBuyVol.ToString();
                chicangDetailInfo.FTotalSellVol  = tmpInfo.FTotalSellVol.ToString();
                // The open date goes through nvl before the Split below, which is called on
                // whatever nvl returns.
                chicangDetailInfo.FOpenDate      = GlobalFunctions.nvl(tmpInfo.FOpenDate);
                chicangDetailInfo.currencyName   = heyueTmpInfo.FCurrencyName;
                chicangDetailInfo.currencyNo     = heyueTmpInfo.FCurrencyNo;
                // A value shaped like "yyyy/MM/dd HH:mm:ss" splits into exactly two parts and is
                // cut to its date part, with slashes changed to dashes ("yyyy-MM-dd"); a value
                // with no space or with more than one space is kept as it is.
                string[] FOpenDateArr = chicangDetailInfo.FOpenDate.Split(' ');
                if (FOpenDateArr.Length == 2)
                {
                    chicangDetailInfo.FOpenDate = FOpenDateArr[0].Replace("/", "-");
                }
                chicangDetailInfo.FFlatProfit = GlobalFunctions.getFormatMoney(tmpInfo.FFlatProfit.ToString(), num);
                // The three FHkexT fields are copied as text without checking them.
                chicangDetailInfo.FHkexT1 = tmpInfo.FHkexT1.ToString();
                chicangDetailInfo.FHkexT2 = tmpInfo.FHkexT2.ToString();
                chicangDetailInfo.FHkexT3 = tmpInfo.FHkexT3.ToString();

                // Hold volume is not read from the response but rebuilt from the two totals just
                // stored: 500 bought and 200 sold gives "300", and 100 bought with 300 sold gives
                // "-200".
                chicangDetailInfo.FHoldVol = (GlobalFunctions.PaseInt(chicangDetailInfo.FTotalBuyVol) - GlobalFunctions.PaseInt(chicangDetailInfo.FTotalSellVol)).ToString();
                // A flat position, for example 200 bought and 200 sold, shows a hold price of "0"
                // instead of the formatted average price set above.
                if (GlobalFunctions.PaseInt(chicangDetailInfo.FHoldVol) == 0)
                {
                    chicangDetailInfo.FHoldPrice = "0";
                }

                // The settled and unsettled volumes are set after the hold volume, but nothing
                // here depends on that order.
                chicangDetailInfo.FUnsettleVol = tmpInfo.FUnsettleVol.ToString();
                chicangDetailInfo.FSettledVol  = tmpInfo.FSettledVol.ToString();
                // A row is added only if at least one of the two totals is nonzero; a response
                // with no buying and no selling leaves every list unchanged.
                if (GlobalFunctions.PaseInt(chicangDetailInfo.FTotalBuyVol) != 0 || GlobalFunctions.PaseInt(chicangDetailInfo.FTotalSellVol) != 0)
                {
                    // The list is changed only inside the delegate given to main.Invoke. The
                    // delegate captures chicangDetailInfo and tmpInfo, which are local to this
                    // call, so each invocation adds its own row object.
                    main.Invoke(
                    new Action(
                        delegate()
                        {
                            // The lock is taken inside the delegate, so it covers the whole
                            // addChiCangDetailDataStockSGXQ call on the SGXQ hold list.
                            lock (TradeDataManager.StockSGXQ.ChiCangDataList)
                            {
                                addChiCangDetailDataStockSGXQ(chicangDetailInfo, tmpInfo);
                            }
                        }
                        ));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 处理持仓动态表数据
        /// </summary>
        /// <param name="tmpInfo"></param>
        public void addHoldDetailDataByHoldDetailResponseInfoStock(HoldResponseInfoStock tmpInfo, ContractStockHK heyueTmpInfo, int num)
        {
            // The mapping, the date handling and the computed hold volume match the SGXQ method
            // above. The differences are the log text and the target list, which is chosen by the
            // response's exchange number.
            try
            {
                if (heyueTmpInfo == null)
                {
                    GlobalFunctions.logOperation("持仓合约数据不存在：合约代码=" + tmpInfo.FCommodityNo);
                    return;
                }
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(tmpInfo.FCommodityNo);
                HoldInfoDispStockHK chicangDetailInfo = new HoldInfoDispStockHK();
                chicangDetailInfo.FClientNo      = tmpInfo.FClientNo;
                chicangDetailInfo.FExchangeNo    = tmpInfo.FExchangeNo;
                chicangDetailInfo.FCommodityNo   = tmpInfo.FCommodityNo;
                chicangDetailInfo.FCommodityName = stockInfo.name;
                chicangDetailInfo.FDirect        = getHoldDirectByCode(tmpInfo.FDirect);
                chicangDetailInfo.Direction      = GlobalFunctions.GetBuySellDirection(tmpInfo.FDirect);
                chicangDetailInfo.FHoldPrice     = GlobalFunctions.getFormatMoney(tmpInfo.FHoldPrice.ToString(), num);
                chicangDetailInfo.FCanTradeVol   = tmpInfo.FCanTradeVol.ToString();
                chicangDetailInfo.FTodayBuyVol   = tmpInfo.FTodayBuyVol.ToString();
                chicangDetailInfo.FFrozenVol     = tmpInfo.FFrozenVol.ToString();
                chicangDetailInfo.FTotalBuyMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalBuyMoney.ToString(), num);
                chicangDetailInfo.FTotalSellMoney= GlobalFunctions.getFormatMoney(tmpInfo.FTotalSellMoney.ToString(), num);
                chicangDetailInfo.FTotalBuyVol   = tmpInfo.FTotalBuyVol.ToString();
                chicangDetailInfo.FTotalSellVol  = tmpInfo.FTotalSellVol.ToString();
                chicangDetailInfo.FOpenDate      = GlobalFunctions.nvl(tmpInfo.FOpenDate);
                chicangDetailInfo.currencyName   = heyueTmpInfo.FCurrencyName;
                chicangDetailInfo.currencyNo     = heyueTmpInfo.FCurrencyNo;
                string[] FOpenDateArr = chicangDetailInfo.FOpenDate.Split(' ');
                if (FOpenDateArr.Length == 2)
                {
                    chicangDetailInfo.FOpenDate = FOpenDateArr[0].Replace("/", "-");
                }
                chicangDetailInfo.FFlatProfit = GlobalFunctions.getFormatMoney(tmpInfo.FFlatProfit.ToString(), num);
                chicangDetailInfo.FHkexT1 = tmpInfo.FHkexT1.ToString();
                chicangDetailInfo.FHkexT2 = tmpInfo.FHkexT2.ToString();
                chicangDetailInfo.FHkexT3 = tmpInfo.FHkexT3.ToString();

                // As above, the hold volume comes from total bought minus total sold, and a result
                // of zero resets the hold price to "0".
                chicangDetailInfo.FHoldVol = (GlobalFunctions.PaseInt(chicangDetailInfo.FTotalBuyVol) - GlobalFunctions.PaseInt(chicangDetailInfo.FTotalSellVol)).ToString();
                if (GlobalFunctions.PaseInt(chicangDetailInfo.FHoldVol) == 0)
                {
                    chicangDetailInfo.FHoldPrice = "0";
                }

                chicangDetailInfo.FUnsettleVol = tmpInfo.FUnsettleVol.ToString();
                chicangDetailInfo.FSettledVol  = tmpInfo.FSettledVol.ToString();
                // Rows with zero buy and zero sell totals are dropped here as well.
                if (GlobalFunctions.PaseInt(chicangDetailInfo.FTotalBuyVol) != 0 || GlobalFunctions.PaseInt(chicangDetailInfo.FTotalSellVol) != 0)
                {
                    main.Invoke(
                    new Action(
                        delegate()
                        {
                            // TradeDataManager.Instance is indexed with tmpInfo.FExchangeNo inside
                            // the delegate, so the row goes into the list for the exchange named
                            // in the response, and the lookup happens only when the delegate runs.
                            lock (TradeDataManager.Instance[tmpInfo.FExchangeNo].ChiCangDataList)
                            {
                                addChiCangDetailDataStock(chicangDetailInfo, tmpInfo);
                            }
                        }
                        ));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        

        /// <summary>
        /// 处理持仓动态表数据A股
        /// </summary>
        /// <param name="tmpInfo"></param>
        public void addHoldDetailDataByHoldDetailResponseInfoStockCN(HoldResponseInfoStock tmpInfo, ContractStockHK heyueTmpInfo, int num)
        {
            try
            {
                // In this variant a missing contract returns without logging, and the contract is
                // not read anywhere else in the method, so the currency fields of the row are left
                // unset.
                if (heyueTmpInfo == null)
                {
                    return;
                }
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(tmpInfo.FCommodityNo);
                HoldInfoDispStockHK chicangDetailInfo = new HoldInfoDispStockHK();
                chicangDetailInfo.FClientNo      = tmpInfo.FClientNo;
                chicangDetailInfo.FExchangeNo    = tmpInfo.FExchangeNo;
                chicangDetailInfo.FCommodityNo   = tmpInfo.FCommodityNo;
                chicangDetailInfo.FCommodityName = stockInfo.name;
                chicangDetailInfo.FDirect        = getHoldDirectByCode(tmpInfo.FDirect);
                chicangDetailInfo.Direction      = GlobalFunctions.GetBuySellDirection(tmpInfo.FDirect);
                chicangDetailInfo.FHoldPrice     = GlobalFunctions.getFormatMoney(tmpInfo.FHoldPrice.ToString(), num);
                chicangDetailInfo.FCanTradeVol   = tmpInfo.FCanTradeVol.ToString();
                chicangDetailInfo.FTodayBuyVol   = tmpInfo.FTodayBuyVol.ToString();
                chicangDetailInfo.FFrozenVol     = tmpInfo.FFrozenVol.ToString();
                chicangDetailInfo.FTotalBuyMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalBuyMoney.ToString(), num);
                chicangDetailInfo.FTotalSellMoney= GlobalFunctions.getFormatMoney(tmpInfo.FTotalSellMoney.ToString(), num);
                chicangDetailInfo.FTotalBuyVol   = tmpInfo.FTotalBuyVol.ToString();
                chicangDetailInfo.FTotalSellVol  = tmpInfo.FTotalSellVol.ToString();
                // The field mapping follows the methods above, except that currency and FHkexT3
                // are not copied.
                chicangDetailInfo.FOpenDate      = GlobalFunctions.nvl(tmpInfo.FOpenDate);

                string[] FOpenDateArr = chicangDetailInfo.FOpenDate.Split(' ');
                if (FOpenDateArr.Length == 2)
                {
                    chicangDetailInfo.FOpenDate = FOpenDateArr[0].Replace("/", "-");
                }
                chicangDetailInfo.FFlatProfit = GlobalFunctions.getFormatMoney(tmpInfo.FFlatProfit.ToString(), num);
                chicangDetailInfo.FHkexT1 = tmpInfo.FHkexT1.ToString();
                chicangDetailInfo.FHkexT2 = tmpInfo.FHkexT2.ToString();
                // Hold volume is copied from the response as sent rather than derived from the
                // totals, and FHoldPrice keeps its formatted value even when this volume is zero.
                chicangDetailInfo.FHoldVol = tmpInfo.FHoldVol.ToString();
                // The zero-activity filter still uses the buy and sell totals, not the copied hold
                // volume.
                if (GlobalFunctions.PaseInt(chicangDetailInfo.FTotalBuyVol) != 0 || GlobalFunctions.PaseInt(chicangDetailInfo.FTotalSellVol) != 0)
                {
                    main.Invoke(
                    new Action(
                        delegate()
                        {
                            // addChiCangDetailDataStockCN locks this same list again. C# lock
                            // (Monitor) is re-entrant for the thread that already holds it, so
                            // those inner locks succeed at once.
                            lock (GlobalValues.ChiCangDetailDataListStockCN)
                            {
                                addChiCangDetailDataStockCN(chicangDetailInfo, tmpInfo);
                            }
                        }
                        ));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 持仓表添加本地模拟持仓数据
        /// </summary>
        /// <param name="chicangDetailInfo"></param>
        public void addChiCangDetailDataStockCN(HoldInfoDispStockHK chicangDetailInfo, HoldResponseInfoStock holdInfo)
        {
            // The new row's position depends on GlobalValues.ChiCangDetailOrderFlag, which is read
            // once on entry. The method expects to be called with the list already locked by the
            // caller, as addHoldDetailDataByHoldDetailResponseInfoStockCN does.
            try
            {
                // With ordering on, rows of the same commodity are kept next to each other. For
                // the list [A, B, A, C], a new A is placed after the last A (index 2), at index 3,
                // giving [A, B, A, A, C].
                if (GlobalValues.ChiCangDetailOrderFlag)
                {
                    int curIndex = -1;
                    // This is a full linear scan that keeps overwriting curIndex, so the last
                    // match wins, not the first.
                    for (int j = 0; j < GlobalValues.ChiCangDetailDataListStockCN.Count; j++)
                    {
                        if (GlobalValues.ChiCangDetailDataListStockCN[j].FCommodityNo == chicangDetailInfo.FCommodityNo)
                        {
                            curIndex = j;//找到最后一个（是该持仓合约的最后一个）
                        }
                    }
                    // A commodity not yet in the list is appended at the end.
                    if (curIndex == -1)
                    {
                        lock (GlobalValues.ChiCangDetailDataListStockCN)
                        {
                            GlobalValues.ChiCangDetailDataListStockCN.Add(chicangDetailInfo);
                        }
                    }
                    else
                    {
                        lock (GlobalValues.ChiCangDetailDataListStockCN)
                        {
                            // Inserting at curIndex + 1 is always in range, because curIndex is at
                            // most Count - 1; inserting at Count is the same as appending.
                            GlobalValues.ChiCangDetailDataListStockCN.Insert(curIndex + 1, chicangDetailInfo);
                        }
                    }
                }
                else
                {
                    // With ordering off, every row is appended, so the list keeps the order in
                    // which responses arrive.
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
        /// Follows the A-share method step for step, but uses the spot lookup for the name and
        /// targets GlobalValues.ChiCangDetailDataListSpot.
        /// </summary>
        public void addHoldDetailDataByHoldDetailResponseInfoSpotGold(HoldResponseInfoStock tmpInfo, ContractStockHK heyueTmpInfo, int num)
        {
            try
            {
                if (heyueTmpInfo == null)
                {
                    return;
                }
                // The display name comes from getStockInfoSpotGold; a null result throws when name
                // is read, and the catch below logs it.
                StockInfo stockInfo = GlobalFunctions.getStockInfoSpotGold(tmpInfo.FCommodityNo);
                HoldInfoDispStockHK chicangDetailInfo = new HoldInfoDispStockHK();
                chicangDetailInfo.FClientNo      = tmpInfo.FClientNo;
                chicangDetailInfo.FExchangeNo    = tmpInfo.FExchangeNo;
                chicangDetailInfo.FCommodityNo   = tmpInfo.FCommodityNo;
                chicangDetailInfo.FCommodityName = stockInfo.name;
                chicangDetailInfo.FDirect        = getHoldDirectByCode(tmpInfo.FDirect);
                chicangDetailInfo.Direction      = GlobalFunctions.GetBuySellDirection(tmpInfo.FDirect);
                chicangDetailInfo.FHoldPrice     = GlobalFunctions.getFormatMoney(tmpInfo.FHoldPrice.ToString(), num);
                chicangDetailInfo.FCanTradeVol   = tmpInfo.FCanTradeVol.ToString();
                chicangDetailInfo.FTodayBuyVol   = tmpInfo.FTodayBuyVol.ToString();
                chicangDetailInfo.FFrozenVol     = tmpInfo.FFrozenVol.ToString();
                chicangDetailInfo.FTotalBuyMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalBuyMoney.ToString(), num);
                chicangDetailInfo.FTotalSellMoney= GlobalFunctions.getFormatMoney(tmpInfo.FTotalSellMoney.ToString(), num);
                chicangDetailInfo.FTotalBuyVol   = tmpInfo.FTotalBuyVol.ToString();
                chicangDetailInfo.FTotalSellVol  = tmpInfo.FTotalSellVol.ToString();
                chicangDetailInfo.FOpenDate      = GlobalFunctions.nvl(tmpInfo.FOpenDate);

                string[] FOpenDateArr = chicangDetailInfo.FOpenDate.Split(' ');
                if (FOpenDateArr.Length == 2)
                {
                    chicangDetailInfo.FOpenDate = FOpenDateArr[0].Replace("/", "-");
                }
                chicangDetailInfo.FFlatProfit = GlobalFunctions.getFormatMoney(tmpInfo.FFlatProfit.ToString(), num);
                chicangDetailInfo.FHkexT1 = tmpInfo.FHkexT1.ToString();
                chicangDetailInfo.FHkexT2 = tmpInfo.FHkexT2.ToString();
                // Hold volume is taken from the response as sent, and the hold price is not reset
                // when that volume is zero.
                chicangDetailInfo.FHoldVol = tmpInfo.FHoldVol.ToString();
                if (GlobalFunctions.PaseInt(chicangDetailInfo.FTotalBuyVol) != 0 || GlobalFunctions.PaseInt(chicangDetailInfo.FTotalSellVol) != 0)
                {
                    main.Invoke(
                    new Action(
                        delegate()
                        {
                            // The same re-entrant locking as the A-share path:
                            // addChiCangDetailDataSpotGold locks this list again on the same
                            // thread.
                            lock (GlobalValues.ChiCangDetailDataListSpot)
                            {
                                addChiCangDetailDataSpotGold(chicangDetailInfo, tmpInfo);
                            }
                        }
                        ));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 持仓表添加本地模拟持仓数据
        /// </summary>
        /// <param name="chicangDetailInfo"></param>
        public void addChiCangDetailDataSpotGold(HoldInfoDispStockHK chicangDetailInfo, HoldResponseInfoStock holdInfo)
        {
            try
            {
                // Uses the same placement rule as the A-share method: after the last row with the
                // same FCommodityNo, or at the end if there is none.
                if (GlobalValues.ChiCangDetailOrderFlag)
                {
                    int curIndex = -1;
                    // The whole list is scanned, and the index of the last matching row is kept.
                    for (int j = 0; j < GlobalValues.ChiCangDetailDataListSpot.Count; j++)
                    {
                        if (GlobalValues.ChiCangDetailDataListSpot[j].FCommodityNo == chicangDetailInfo.FCommodityNo)
                        {
                            curIndex = j;//找到最后一个（是该持仓合约的最后一个）
                        }
                    }
                    if (curIndex == -1)
                    {
                        lock (GlobalValues.ChiCangDetailDataListSpot)
                        {
                            GlobalValues.ChiCangDetailDataListSpot.Add(chicangDetailInfo);
                        }
                    }
                    else
                    {
                        lock (GlobalValues.ChiCangDetailDataListSpot)
                        {
                            GlobalValues.ChiCangDetailDataListSpot.Insert(curIndex + 1, chicangDetailInfo);
                        }
                    }
                }
                else
                {
                    lock (GlobalValues.ChiCangDetailDataListSpot)
                    {
                        GlobalValues.ChiCangDetailDataListSpot.Add(chicangDetailInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 持仓表添加本地模拟持仓数据
        /// </summary>
        /// <param name="chicangDetailInfo"></param>
        public void addChiCangDetailDataStockHK(HoldInfoDispStockHK chicangDetailInfo, HoldResponseInfoStock holdInfo)
        {
            try
            {
                // The same row object is added to three lists: ChiCangDataList, HoldTotalList and
                // HoldDetailList. Later changes to its fields therefore show in all three.
                if (GlobalValues.ChiCangDetailOrderFlag)
                {
                    int curIndex = -1;
                    // Only ChiCangDataList is scanned. The index found there is reused for
                    // HoldTotalList and HoldDetailList.
                    for (int j = 0; j < TradeDataManager.StockHKEX.ChiCangDataList.Count; j++)
                    {
                        if (TradeDataManager.StockHKEX.ChiCangDataList[j].FCommodityNo == chicangDetailInfo.FCommodityNo)
                        {
                            curIndex = j;//找到最后一个（是该持仓合约的最后一个）
                        }
                    }
                    // A commodity not yet in ChiCangDataList is appended to the end of all three
                    // lists, each under its own lock.
                    if (curIndex == -1)
                    {
                        lock (TradeDataManager.StockHKEX.ChiCangDataList)
                        {
                            TradeDataManager.StockHKEX.ChiCangDataList.Add(chicangDetailInfo);
                        }
                        lock (TradeDataManager.StockHKEX.HoldTotalList)
                        {
                            TradeDataManager.StockHKEX.HoldTotalList.Add(chicangDetailInfo);
                        }
                        lock (TradeDataManager.StockHKEX.HoldDetailList)
                        {
                            TradeDataManager.StockHKEX.HoldDetailList.Add(chicangDetailInfo);
                        }
                    }
                    else
                    {
                        // The row is inserted one past the last matching row, at the same index in
                        // every list. For example, if the last match in ChiCangDataList is at 4,
                        // the row goes to index 5 in each of the three lists.
                        lock (TradeDataManager.StockHKEX.ChiCangDataList)
                        {
                            TradeDataManager.StockHKEX.ChiCangDataList.Insert(curIndex + 1, chicangDetailInfo);
                        }
                        lock (TradeDataManager.StockHKEX.HoldTotalList)
                        {
                            TradeDataManager.StockHKEX.HoldTotalList.Insert(curIndex + 1, chicangDetailInfo);
                        }
                        lock (TradeDataManager.StockHKEX.HoldDetailList)
                        {
                            TradeDataManager.StockHKEX.HoldDetailList.Insert(curIndex + 1, chicangDetailInfo);
                        }
                    }
                }
                else
                {
                    // With ordering off, placement depends on HoldVol.Int(). A zero result appends
                    // the row at the end of each list; any other value puts it at index 0 in all
                    // three lists. For example, a row with hold volume 300 goes to the front, and
                    // a row with hold volume 0 goes to the back.
                    if (chicangDetailInfo.HoldVol.Int() == 0)
                    {
                        lock (TradeDataManager.StockHKEX.ChiCangDataList)
                        {
                            TradeDataManager.StockHKEX.ChiCangDataList.Add(chicangDetailInfo);
                        }
                        lock (TradeDataManager.StockHKEX.HoldTotalList)
                        {
                            TradeDataManager.StockHKEX.HoldTotalList.Add(chicangDetailInfo);
                        }
                        lock (TradeDataManager.StockHKEX.HoldDetailList)
                        {
                            TradeDataManager.StockHKEX.HoldDetailList.Add(chicangDetailInfo);
                        }
                    }
                    else
                    {
                        // Inserting at index 0 moves every existing row down by one in each list,
                        // so the newest row with a nonzero hold volume is shown first.
                        lock (TradeDataManager.StockHKEX.ChiCangDataList)
                        {
                            TradeDataManager.StockHKEX.ChiCangDataList.Insert(0, chicangDetailInfo);
                        }
                        lock (TradeDataManager.StockHKEX.HoldTotalList)
                        {
                            TradeDataManager.StockHKEX.HoldTotalList.Insert(0, chicangDetailInfo);
                        }
                        lock (TradeDataManager.StockHKEX.HoldDetailList)
                        {
                            TradeDataManager.StockHKEX.HoldDetailList.Insert(0, chicangDetailInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
