/*
 * Applies order-status responses to the client's data and screens.
 * updateChicangTotalByOrderStatusInfo_LME turns one response's buy and sell hold totals into rows
 * in GlobalValues.ChiCangDataList and GlobalValues.chicangTotalList and into the two total grids.
 * doReceivedResponseInfoLastOrderStatus decodes a last-status message, updates the matching
 * WeiTuoInfo and starts follow-up work from its new status. The two setYingSun methods move a
 * pending YingSunSetInfo, keyed by systemNo, from a waiting list into yingsunsetDataList and send
 * a SETYINGSUN request. Shared lists are read and changed under locks on the lists themselves, and
 * every method catches and logs any exception instead of throwing it.
 */
using BaseLib;
using BaseLib.bean;
using BaseLib.Bean;
using CommonClassLib;
using CommonFunction;
using HPSocket;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utils;
namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Reconciles one OrderStatusInfo with the buy and sell hold rows for its contract and
        /// account. Each side falls into one of three cases. A count above zero with an existing
        /// row updates that row. A count above zero with no row builds a new chicangTotalList entry
        /// plus a clone for display. A count of zero or below with an existing row marks it for
        /// deletion. The data work runs on the calling thread, and the flags and found rows then
        /// drive the main.Invoke block. dotLen sets price rounding, and GlobalValues.moneyDotLen
        /// sets margin rounding.
        /// </summary>
        private void updateChicangTotalByOrderStatusInfo_LME(OrderStatusInfo responseInfo, UseContract heyue, int dotLen)
        {
            // These flags carry each side's case into the UI block; per side, add and delete are
            // never both set.
            bool needAddBuy = false;
            bool needDelBuy = false;
            bool needAddSale = false;
            bool needDelSale = false;
            // chicangTotal is the row handed to the grid and chicangTotalMemo is its entry in
            // chicangTotalList; for a new side the grid gets the object returned by
            // cloneChiCangInfo, not the list entry.
            ChiCangInfo chicangTotal = null;
            ChiCangInfo chicangTotalMemo = null;
            ChiCangInfo chicangTotalSale = null;
            ChiCangInfo chicangTotalSaleMemo = null;

            try
            {
                //持仓需要本人和他人共同处理,注这里需要注意下,一定要确保是同一个账号
                if (responseInfo.buyHoldNumber > 0)
                {
                    // Only the lookup runs inside the lock; the found row is written afterwards
                    // without holding it.
                    lock (GlobalValues.ChiCangDataList)
                    {
                        // Buy-side row is matched by contract, account and direction, and so is the
                        // mirror entry in chicangTotalList below.
                        chicangTotal = GlobalValues.ChiCangDataList.FirstOrDefault(y => y.code == responseInfo.contractNo && y.accountNo == responseInfo.accountNo
                            && y.buySale == GlobalConstants.TRADE_BUYSALE_BUY);
                    }

                    if (chicangTotal != null)
                    {
                        //先判断序号,序号小于当前序号则无视
                        if (chicangTotal.status > responseInfo.status)
                        {
                            // A stored status above the response's marks the response as older, so
                            // the whole method returns here: the sell side and the UI are not
                            // touched for this response either. An equal status passes, so stored
                            // 5 against response 5 rewrites the row.
                            return;
                        }
                        chicangTotal.status = responseInfo.status;
                        chicangTotal.totalHoldBuyAdvPrice = responseInfo.buyHoldPrice.ChinaRound(dotLen).ToString();
                        chicangTotal.totalHoldBuyNumber = responseInfo.buyHoldNumber.ToString();
                        chicangTotal.openPrice = responseInfo.buyHoldOpenPrice.ChinaRound(dotLen).ToString();
                        chicangTotal.holdMargin = responseInfo.holdMarginBuy.ChinaRound(GlobalValues.moneyDotLen).ToString();

                        lock (GlobalValues.chicangTotalList)
                        {
                            chicangTotalMemo = GlobalValues.chicangTotalList.FirstOrDefault(y => y.code == responseInfo.contractNo && y.accountNo == responseInfo.accountNo
                                && y.buySale == GlobalConstants.TRADE_BUYSALE_BUY);
                        }
                        if (chicangTotalMemo != null)
                        {
                            // The list entry takes the raw buyHoldPrice, while openPrice and
                            // holdMargin are copied from the rounded strings just stored on
                            // chicangTotal.
                            chicangTotalMemo.totalHoldBuyAdvPrice = responseInfo.buyHoldPrice.ToString();
                            chicangTotalMemo.totalHoldBuyNumber = responseInfo.buyHoldNumber.ToString();
                            chicangTotalMemo.openPrice = chicangTotal.openPrice.ToString();
                            chicangTotalMemo.holdMargin = chicangTotal.holdMargin;
                        }
                    }
                    else
                    {
                        // No buy row exists yet, so a full entry is built from the response and
                        // the contract; the sale totals are "0" because this entry carries only
                        // the buy side.
                        needAddBuy = true;
                        chicangTotalMemo = new ChiCangInfo();
                        chicangTotalMemo.dotLen = dotLen;
                        chicangTotalMemo.code = responseInfo.contractNo;
                        chicangTotalMemo.jiaoyisuo_code = responseInfo.exchangeNo;
                        chicangTotalMemo.accountNo = responseInfo.accountNo;
                        chicangTotalMemo.codeType = getHeYueTypeName(heyue.FCommodityType);
                        chicangTotalMemo.currencyNo = heyue.CommodityFCurrencyNo;
                        chicangTotalMemo.currencyName = heyue.CurrencyFName;
                        chicangTotalMemo.name = heyue.ContractFName;
                        chicangTotalMemo.tradeAddress = heyue.FName;
                        chicangTotalMemo.buySale = GlobalConstants.TRADE_BUYSALE_BUY;
                        chicangTotalMemo.status = responseInfo.status;
                        chicangTotalMemo.totalHoldBuyAdvPrice = responseInfo.buyHoldPrice.ChinaRound(dotLen).ToString();
                        chicangTotalMemo.totalHoldBuyNumber = responseInfo.buyHoldNumber.ToString();
                        chicangTotalMemo.openPrice = responseInfo.buyHoldOpenPrice.ChinaRound(dotLen).ToString();
                        chicangTotalMemo.totalHoldSaleAdvPrice = "0";
                        chicangTotalMemo.totalHoldSaleNumber = "0";
                        chicangTotalMemo.holdMargin = responseInfo.holdMarginBuy.ChinaRound(GlobalValues.moneyDotLen).ToString();

                        // The list entry itself is added to chicangTotalList only inside the UI
                        // block, under that list's lock.
                        chicangTotal = cloneChiCangInfo(chicangTotalMemo);
                    }
                }
                else
                {
                    // With no buy count left, an existing buy row is looked up only to mark it for
                    // removal; if there is none, this side does nothing.
                    lock (GlobalValues.ChiCangDataList)
                    {
                        chicangTotal = GlobalValues.ChiCangDataList.FirstOrDefault(y => y.code == responseInfo.contractNo && y.accountNo == responseInfo.accountNo
                            && y.buySale == GlobalConstants.TRADE_BUYSALE_BUY);
                    }
                    if (chicangTotal != null)
                    {
                        // chicangTotal stays set, so the UI block first calls
                        // updatePriceByChiCangInfo with this unchanged row and only then clears
                        // the grid through needDelBuy.
                        needDelBuy = true;
                        chicangTotalMemo = null;
                        lock (GlobalValues.chicangTotalList)
                        {
                            // chicangTotalMemo is fetched but not changed; the UI block removes it
                            // from chicangTotalList.
                            chicangTotalMemo = GlobalValues.chicangTotalList.FirstOrDefault(y => y.code == responseInfo.contractNo && y.accountNo == responseInfo.accountNo
                                && y.buySale == GlobalConstants.TRADE_BUYSALE_BUY);
                        }
                    }
                }

                // The sell side mirrors the buy logic with the sale fields and TRADE_BUYSALE_SALE,
                // except that a stale status skips only this side instead of returning.
                if (responseInfo.saleHoldNumber > 0)
                {

                    chicangTotalSale = null;
                    lock (GlobalValues.ChiCangDataList)
                    {
                        chicangTotalSale = GlobalValues.ChiCangDataList.FirstOrDefault(y => y.code == responseInfo.contractNo && y.accountNo == responseInfo.accountNo
                            && y.buySale == GlobalConstants.TRADE_BUYSALE_SALE);
                    }

                    // When the stored status is above the response's, chicangTotalSale stays set
                    // and chicangTotalSaleMemo stays null, so the UI block still refreshes the
                    // grid from the old row but leaves chicangTotalList alone.
                    if (chicangTotalSale != null)
                    {
                        //先判断序号,序号小于当前序号则无视
                        if (chicangTotalSale.status <= responseInfo.status)
                        {
                            chicangTotalSale.status = responseInfo.status;
                            chicangTotalSale.totalHoldSaleAdvPrice = responseInfo.saleHoldPrice.ChinaRound(dotLen).ToString();
                            chicangTotalSale.totalHoldSaleNumber = responseInfo.saleHoldNumber.ToString();
                            chicangTotalSale.openPrice = responseInfo.saleHoldOpenPrice.ChinaRound(dotLen).ToString();
                            chicangTotalSale.holdMargin = responseInfo.holdMarginSale.ChinaRound(GlobalValues.moneyDotLen).ToString();


                            chicangTotalSaleMemo = null;
                            lock (GlobalValues.chicangTotalList)
                            {
                                // Same contract, account and direction match as the buy side.
                                chicangTotalSaleMemo = GlobalValues.chicangTotalList.FirstOrDefault(y => y.code == responseInfo.contractNo && y.accountNo == responseInfo.accountNo
                                    && y.buySale == GlobalConstants.TRADE_BUYSALE_SALE);
                            }

                            if (chicangTotalSaleMemo != null)
                            {
                                chicangTotalSaleMemo.openPrice = chicangTotalSale.openPrice.ToString();
                                // As on the buy side, the list entry gets the raw saleHoldPrice
                                // but the rounded openPrice and holdMargin.
                                chicangTotalSaleMemo.totalHoldSaleAdvPrice = responseInfo.saleHoldPrice.ToString();
                                chicangTotalSaleMemo.totalHoldSaleNumber = responseInfo.saleHoldNumber.ToString();
                                chicangTotalSaleMemo.holdMargin = chicangTotalSale.holdMargin;

                            }
                        }
                    }
                    else
                    {
                        // The buy totals are "0" here because this new entry holds only the sell
                        // side.
                        needAddSale = true;
                        chicangTotalSaleMemo = new ChiCangInfo();
                        chicangTotalSaleMemo.dotLen = dotLen;
                        chicangTotalSaleMemo.code = responseInfo.contractNo;
                        chicangTotalSaleMemo.jiaoyisuo_code = responseInfo.exchangeNo;
                        chicangTotalSaleMemo.accountNo = responseInfo.accountNo;
                        chicangTotalSaleMemo.codeType = getHeYueTypeName(heyue.FCommodityType);
                        chicangTotalSaleMemo.currencyNo = heyue.CommodityFCurrencyNo;
                        chicangTotalSaleMemo.currencyName = heyue.CurrencyFName;
                        chicangTotalSaleMemo.name = heyue.ContractFName;
                        chicangTotalSaleMemo.tradeAddress = heyue.FName;
                        chicangTotalSaleMemo.buySale = GlobalConstants.TRADE_BUYSALE_SALE;
                        chicangTotalSaleMemo.status = responseInfo.status;
                        chicangTotalSaleMemo.totalHoldBuyAdvPrice = "0";
                        chicangTotalSaleMemo.totalHoldBuyNumber = "0";
                        chicangTotalSaleMemo.openPrice = responseInfo.saleHoldOpenPrice.ChinaRound(dotLen).ToString();
                        chicangTotalSaleMemo.totalHoldSaleAdvPrice = responseInfo.saleHoldPrice.ChinaRound(dotLen).ToString();
                        chicangTotalSaleMemo.totalHoldSaleNumber = responseInfo.saleHoldNumber.ToString();
                        chicangTotalSaleMemo.holdMargin = responseInfo.holdMarginSale.ChinaRound(GlobalValues.moneyDotLen).ToString();


                        // As with the buy side, the grid gets the clone and the list entry waits
                        // for the UI block to be added.
                        chicangTotalSale = cloneChiCangInfo(chicangTotalSaleMemo);
                    }
                }
                else
                {
                    chicangTotalSale = null;
                    lock (GlobalValues.ChiCangDataList)
                    {
                        chicangTotalSale = GlobalValues.ChiCangDataList.FirstOrDefault(y => y.code == responseInfo.contractNo && y.accountNo == responseInfo.accountNo
                            && y.buySale == GlobalConstants.TRADE_BUYSALE_SALE);
                    }
                    if (chicangTotalSale != null)
                    {
                        // As with the buy side, chicangTotalSale stays set, so the grid is
                        // refreshed from this row before needDelSale clears it.
                        needDelSale = true;
                        chicangTotalSaleMemo = null;
                        lock (GlobalValues.chicangTotalList)
                        {
                            chicangTotalSaleMemo = GlobalValues.chicangTotalList.FirstOrDefault(y => y.code == responseInfo.contractNo && y.accountNo == responseInfo.accountNo
                                && y.buySale == GlobalConstants.TRADE_BUYSALE_SALE);
                        }


                    }
                }

                // Grid changes and chicangTotalList membership changes run through main.Invoke;
                // the lambda reads the locals set above, which are not reassigned after this
                // point.
                main.Invoke(new Action(() =>
                {
                    //进行界面展示
                    //最上面的点击格子
                    if (chicangTotal != null)
                    {
                        // A new row replaces whatever the grid shows. Any shown row is cleared
                        // first, then the new one is filled and updatePriceByTimeChiCangInfo
                        // refreshes the grid.
                        if (needAddBuy)
                        {
                            if (chicangTotalBuySaleGrid.chiCangInfo != null)
                            {
                                clearChiCangPriceOnShow(chicangTotalBuySaleGrid);
                            }

                            fillChiCangPriceOnShow(chicangTotalBuySaleGrid, chicangTotal);
                            updatePriceByTimeChiCangInfo(chicangTotalBuySaleGrid);//更新下类型的判断信息
                        }
                        else
                        {
                            // This covers both an updated row and a row about to be deleted; only
                            // its prices are refreshed here.
                            updatePriceByChiCangInfo(chicangTotalBuySaleGrid, chicangTotal);
                        }
                    }

                    // The grid is cleared only while it still shows a long row.
                    if (needDelBuy)
                    {
                        if (chicangTotalBuySaleGrid.chiCangInfo != null && chicangTotalBuySaleGrid.chiCangInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            clearChiCangPriceOnShow(chicangTotalBuySaleGrid);
                            // Focus is cleared only together with the grid, so a closed long does
                            // not disturb a grid that shows a sell row.
                            clearAllChiCangFocus();
                        }
                    }
                    // When an existing row was only updated, chicangTotalMemo can be set while
                    // neither flag is, so nothing is added or removed and only the tab page is
                    // redrawn.
                    if (chicangTotalMemo != null)
                    {
                        // A new entry is added and a closed one removed, under the same lock used
                        // elsewhere on chicangTotalList.
                        lock (BaseLib.GlobalValues.chicangTotalList)
                        {
                            if (needAddBuy)
                            {
                                BaseLib.GlobalValues.chicangTotalList.Add(chicangTotalMemo);
                            }
                            else if (needDelBuy)
                            {
                                // The object removed here is the one fetched during the data
                                // phase; that lock was released between the lookup and this call.
                                BaseLib.GlobalValues.chicangTotalList.Remove(chicangTotalMemo);
                            }
                        }
                        // The tab page is redrawn whenever a buy entry was found or created, so
                        // list changes and updated values show.
                        TabPage zhichuPage = chuangtouFivePanel.getzhichuPage();
                        UIFormRepeater.getInstance().invalidateControlText(zhichuPage);
                    }


                    if (chicangTotalSale != null)
                    {
                        // Same replace-then-fill sequence as the buy grid, applied to
                        // chicangTotalSaleGrid.
                        if (needAddSale)
                        {
                            if (chicangTotalSaleGrid.chiCangInfo != null)
                            {
                                clearChiCangPriceOnShow(chicangTotalSaleGrid);
                            }

                            fillChiCangPriceOnShow(chicangTotalSaleGrid, chicangTotalSale);
                            updatePriceByTimeChiCangInfo(chicangTotalSaleGrid);//更新下类型的判断信息
                        }
                        else
                        {
                            updatePriceByChiCangInfo(chicangTotalSaleGrid, chicangTotalSale);
                        }
                    }

                    if (needDelSale)
                    {
                        // The buySale check keeps a closed short from clearing the sell grid while
                        // it shows a buy row.
                        if (chicangTotalSaleGrid.chiCangInfo != null && chicangTotalSaleGrid.chiCangInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                        {
                            clearChiCangPriceOnShow(chicangTotalSaleGrid);
                            clearAllChiCangFocus();
                        }
                    }

                    if (chicangTotalSaleMemo != null)
                    {
                        // Same add or remove for the sell entry. The tab page is refreshed only
                        // after the buy-side change.
                        lock (BaseLib.GlobalValues.chicangTotalList)
                        {
                            if (needAddSale)
                            {
                                BaseLib.GlobalValues.chicangTotalList.Add(chicangTotalSaleMemo);
                            }
                            else if (needDelSale)
                            {
                                // Removal happens only when needDelSale found an entry;
                                // needAddSale and needDelSale never hold together.
                                BaseLib.GlobalValues.chicangTotalList.Remove(chicangTotalSaleMemo);
                            }
                        }
                    }



                }));
            }
            catch (Exception ex)
            {
                // Any failure is only logged; changes already written to rows before the failure
                // stay in place.
                BaseLib.GlobalFunctions.logException(ex);

            }
        }

        /// <summary>
        /// Handles one last-status message. It decodes obj.infoT into an OrderStatusInfo, finds the
        /// order, applies the status to it and then starts the work that the new status calls for.
        /// The lookup key joins exchangeNo, ExchangeAndContract_SplitChar and orderNo, so a
        /// response whose exchange or order number differs from the stored order's finds nothing
        /// and is only logged.
        /// </summary>
        public void doReceivedResponseInfoLastOrderStatus(NetInfo obj)   //获取委托最后状态数据
        {
            try
            {
                OrderStatusInfo orderStatusInfo = new OrderStatusInfo();
                orderStatusInfo.MyReadString(obj.infoT);
                WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByOrderNo(orderStatusInfo.exchangeNo + GlobalConstants.ExchangeAndContract_SplitChar + orderStatusInfo.orderNo);
                if (weituo != null)
                {
                    UseContract heyue = GlobalFunctions.getContractInfoFutures(weituo.code);
                    // Prices use two more places than the contract's money precision: a money
                    // length of 2 gives a dotLen of 4.
                    int dotLen = GlobalFunctions.getMoneyDotLength(heyue) + 2;
                    //更新委托信息
                    updateWeituoInfoByOrderStatusInfo(orderStatusInfo, heyue, weituo, dotLen);
                    // The checks below read weituo after updateWeituoInfoByOrderStatusInfo, so
                    // they act on whatever status that call wrote.
                    if (!GlobalFunctions.isNull(weituo.strategyId))
                    {
                        server.updateStrategyOrderDataByDetailWeiTuoInfo(weituo);
                    }
                    // For a weituo with chaodanFlag, the three statuses split two ways. WANQUAN
                    // and YICHEYUDAN set up its YingSun through setYingSunForChaoDanOrder, while
                    // YICHEDAN clears the flag instead. Any other status leaves both alone, so a
                    // later status can still trigger one of them.
                    if (weituo.chaodanFlag && (
                           weituo.status == GlobalConstants.TRADE_STATUS_WANQUAN
                        || weituo.status == GlobalConstants.TRADE_STATUS_YICHEDAN
                        || weituo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN))
                    {
                        if (weituo.status != GlobalConstants.TRADE_STATUS_YICHEDAN)
                        {
                            main.Invoke(new Action(() =>
                            {

                                setYingSunForChaoDanOrder(weituo);
                            }));
                        }
                        if (weituo.status == GlobalConstants.TRADE_STATUS_YICHEDAN)
                        {
                            main.Invoke(new Action(() =>
                            {

                                setChaoDanFlagForWeituo(weituo, false);
                            }));
                        }

                    }

                    // This follows the same pattern for hasYingSunSetFlag, but YICHEDAN is not in
                    // the list, so that status starts nothing here.
                    if (weituo.hasYingSunSetFlag && (
                        weituo.status == GlobalConstants.TRADE_STATUS_WANQUAN
                        || weituo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN))
                    {
                        main.Invoke(new Action(() =>
                        {
                            setYingSunForQuickHandOrder(weituo);
                        }));
                    }

                    // Orders whose localNo begins with YINGSUN_ORDER_LOCALNO_START are passed to
                    // updateYingsunSetInfoByWeituoInf whatever their status.
                    if (weituo.localNo.StartsWith(GlobalConstants.YINGSUN_ORDER_LOCALNO_START))
                    {
                        updateYingsunSetInfoByWeituoInf(weituo);
                    }
                }
                else
                {
                    // An unmatched response is logged with its orderNo and status and otherwise
                    // dropped; it is not kept for a later match.
                    GlobalFunctions.logOperation("没找到委托数据orderno=" + orderStatusInfo.orderNo + "；status=" + orderStatusInfo.status);
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Moves the pending YingSunSetInfo for weituo.systemNo from yingsunsetDataList_QuickHand
        /// into yingsunsetDataList and sends its SETYINGSUN request. The pending list's lock is
        /// held for the whole step, and yingsunsetDataList's lock is taken inside it, so keep that
        /// order wherever both locks are taken. If either generate call returns null, the pending
        /// entry stays, and a later completed status can try again.
        /// </summary>
        private void setYingSunForQuickHandOrder(BaseLib.Bean.WeiTuoInfo weituo)
        {       //设置止盈止损
            try
            {
                YingSunSetInfo yingSunInfoTemp = null;
                lock (GlobalValues.yingsunsetDataList_QuickHand)
                {

                    // FirstOrDefault takes the first entry with this systemNo; only that entry is
                    // consumed, and any other with the same systemNo stays.
                    yingSunInfoTemp = GlobalValues.yingsunsetDataList_QuickHand.FirstOrDefault(y => y.systemNo == weituo.systemNo);
                    if (yingSunInfoTemp != null)
                    {
                        YingSunRequestInfo yingSunRequestInfo = generateYingsunRequestInfoByWeituoAndChaoDanInfo(weituo, yingSunInfoTemp);
                        if (yingSunRequestInfo != null)
                        {
                            YingSunSetInfo yingSunSetInfo = generateYingsunSetInfoByYingsunRequestInfo(yingSunRequestInfo);

                            if (yingSunSetInfo != null)
                            {
                                // The new entry records the systemNo of the order it came from.
                                yingSunSetInfo.quickhandSystemNo = weituo.systemNo;
                                lock (GlobalValues.yingsunsetDataList)
                                {
                                    // Insert(0) puts the newest entry at the head of
                                    // yingsunsetDataList.
                                    GlobalValues.yingsunsetDataList.Insert(0, yingSunSetInfo);
                                }


                                // The request goes out for the current futures user, with
                                // todayCanUse "0" and the serialized request as infoT. It is sent
                                // while the pending list's lock is still held.
                                NetInfo netInfo = new NetInfo();
                                netInfo.code = CommandCode.SETYINGSUN;
                                netInfo.accountNo = GlobalValues.CurrentUserFutures;
                                netInfo.todayCanUse = "0";
                                netInfo.infoT = yingSunRequestInfo.MyToString();
                                // Removing the pending entry after sending means a repeated status
                                // for the same order finds nothing and sends no second request.
                                server.sendData(netInfo, true, true);

                                //发送设置止盈的请求信息
                                GlobalValues.yingsunsetDataList_QuickHand.Remove(yingSunInfoTemp);

                            }

                        }


                    }

                }
            }
            catch (Exception ex)
            {
                // A failure before the removal leaves the pending entry in place, so a later
                // status for the order can retry it.
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Works like setYingSunForQuickHandOrder, but it takes the pending entry from
        /// yingsunsetDataList_chaodan and stores the systemNo in chaodanSystemNo. It is called for
        /// WANQUAN and YICHEYUDAN. The YICHEDAN path calls setChaoDanFlagForWeituo instead, so the
        /// pending entry of a YICHEDAN order is not removed by this code.
        /// </summary>
        private void setYingSunForChaoDanOrder(BaseLib.Bean.WeiTuoInfo weituo)
        {       //设置止盈止损
            try
            {
                YingSunSetInfo yingSunInfoTemp = null;
                lock (GlobalValues.yingsunsetDataList_chaodan)
                {

                    yingSunInfoTemp = GlobalValues.yingsunsetDataList_chaodan.FirstOrDefault(y => y.systemNo == weituo.systemNo);
                    if (yingSunInfoTemp != null)
                    {
                        YingSunRequestInfo yingSunRequestInfo = generateYingsunRequestInfoByWeituoAndChaoDanInfo(weituo, yingSunInfoTemp);
                        if (yingSunRequestInfo != null)
                        {
                            YingSunSetInfo yingSunSetInfo = generateYingsunSetInfoByYingsunRequestInfo(yingSunRequestInfo);

                            if (yingSunSetInfo != null)
                            {
                                yingSunSetInfo.chaodanSystemNo = weituo.systemNo;
                                lock (GlobalValues.yingsunsetDataList)
                                {
                                    GlobalValues.yingsunsetDataList.Insert(0, yingSunSetInfo);
                                }


                                NetInfo netInfo = new NetInfo();
                                netInfo.code = CommandCode.SETYINGSUN;
                                netInfo.accountNo = GlobalValues.CurrentUserFutures;
                                netInfo.todayCanUse = "0";
                                netInfo.infoT = yingSunRequestInfo.MyToString();
                                // As in the quick-hand version, the pending entry is removed only
                                // after a successful send, so one pending entry yields at most one
                                // request.
                                server.sendData(netInfo, true, true);

                                //发送设置止盈的请求信息
                                GlobalValues.yingsunsetDataList_chaodan.Remove(yingSunInfoTemp);

                            }

                        }


                    }

                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown under either lock are caught here; the locks are released as
                // the stack unwinds.
                BaseLib.GlobalFunctions.logException(ex);
            }
        }



    }
}
