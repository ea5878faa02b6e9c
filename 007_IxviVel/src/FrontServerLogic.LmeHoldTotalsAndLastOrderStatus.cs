/*
 * Keeps the client's futures hold totals and order follow-ups in step with order status messages
 * from the front server. doReceivedResponseInfoLastOrderStatus parses a status message, matches it
 * to a stored order and updates that order. It then updates strategies, queues market-maker fills,
 * places pending yingsun settings and refreshes hold and order views; a message whose order is not
 * yet known goes back on the receive queue. updateChicangTotalByOrderStatusInfo_LME keeps
 * per-contract, per-direction rows in GlobalValues.ChiCangDataList and
 * GlobalValues.chicangTotalList consistent, editing existing rows in place and deferring adds and
 * removals to a delegate run through main.Invoke. Shared lists are guarded by locking the list
 * object itself.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.bean;
using CommonClassLib;
using DevExpress.XtraEditors.DXErrorProvider;
using ShZd.Common;
using ValneNia;
using FenneLio;
using VelnoVik;
using VelnoVik.alert;
using VelnoVik.search;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ZDSkinManager;
namespace IxviVel
{
    public partial class FrontServerLogic
    {
        #region 成交同步处理方法
        /// <summary>
        /// 根据报单状态更新汇总持仓信息
        /// </summary>
        /// <param name="responseInfo"></param>
        /// <param name="heyue"></param>
        /// <param name="dotLen"></param>
        private void updateChicangTotalByOrderStatusInfo_LME(OrderStatusInfo responseInfo, UseContract heyue, int dotLen)
        {
            // Errors are logged and swallowed, and fields already changed in place before a
            // failure stay changed while nothing queued for the delegate below is applied.
            try
            {
                // Each flag records a list change decided here and applied later inside the
                // main.Invoke block, after both buy and sale sides are settled.
                Boolean needAddBuy = false;
                Boolean needDelBuy = false;
                Boolean needAddSale = false;
                Boolean needDelSale = false;

                // chicangTotal and chicangTotalSale are rows of GlobalValues.ChiCangDataList; the
                // Memo variants are the matching rows of GlobalValues.chicangTotalList, found by
                // the same contract code and direction.
                ChiCangInfo chicangTotal = null;
                ChiCangInfo chicangTotalMemo = null;
                ChiCangInfo chicangTotalSale = null;
                ChiCangInfo chicangTotalSaleMemo = null;

                //买入数量
                if (responseInfo.buyHoldNumber > 0)
                {
                    // Each lookup locks only the list it reads, and the lock is released before
                    // the found row is changed.
                    lock (GlobalValues.ChiCangDataList)
                    {
                        // A contract is looked up by code plus direction; FirstOrDefault takes the
                        // first matching buy row.
                        chicangTotal = GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == responseInfo.contractNo && p.buySale == GlobalConstants.TRADE_BUYSALE_BUY);
                    }

                    if (chicangTotal != null)
                    {
                        #region update
                        // A row status higher than the message status marks the message as older;
                        // returning here ends the whole method, so the sale side and any deferred
                        // change are skipped too. Example: row 5, message 3 returns; message 5 or
                        // 6 updates.
                        if (chicangTotal.status > responseInfo.status)
                        {
                            return;//状态变化大于上次的时候，才更新
                        }
                        // Status is written first so the next message is compared against this
                        // one.
                        chicangTotal.status = responseInfo.status;
                        // Display prices are rounded to dotLen places and margin to
                        // GlobalValues.moneyDotLen places, then stored as strings.
                        chicangTotal.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(responseInfo.buyHoldPrice, dotLen).ToString();
                        chicangTotal.totalHoldBuyNumber = responseInfo.buyHoldNumber.ToString();
                        chicangTotal.openPrice = GlobalFunctions.ChinaRound(responseInfo.buyHoldOpenPrice, dotLen).ToString();
                        chicangTotal.holdMargin = GlobalFunctions.ChinaRound(responseInfo.holdMarginBuy, GlobalValues.moneyDotLen).ToString();

                        //更新原始持仓信息
                        lock (GlobalValues.chicangTotalList)
                        {
                            // The memo row is matched on the display row's direction, which is buy
                            // on this path.
                            chicangTotalMemo = GlobalValues.chicangTotalList.FirstOrDefault(p => p.code == responseInfo.contractNo && p.buySale == chicangTotal.buySale);
                        }
                        // With no memo row only the display row is updated.
                        if (chicangTotalMemo != null)
                        {
                            // The memo keeps the unrounded average price string, while open price
                            // and margin are copied from the already-rounded display row.
                            chicangTotalMemo.totalHoldBuyAdvPrice = responseInfo.buyHoldPrice.ToString();
                            chicangTotalMemo.totalHoldBuyNumber = responseInfo.buyHoldNumber.ToString();
                            chicangTotalMemo.openPrice = chicangTotal.openPrice.ToString();
                            chicangTotalMemo.holdMargin = chicangTotal.holdMargin;
                        }
                        #endregion
                    }
                    else
                    {
                        #region add
                        // No buy row yet: the row is built as the memo and a clone becomes the
                        // display row, so the two lists get separate objects; both go to
                        // addChicangTotalData in the delegate below.
                        needAddBuy = true;
                        StockInfo stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(responseInfo.contractNo, responseInfo.exchangeNo);

                        chicangTotalMemo = new ChiCangInfo();

                        chicangTotalMemo.dotLen = dotLen;
                        chicangTotalMemo.code = responseInfo.contractNo;
                        chicangTotalMemo.jiaoyisuo_code = responseInfo.exchangeNo;
                        chicangTotalMemo.accountNo = responseInfo.accountNo;
                        // Commodity type and currency code come from the heyue contract, while
                        // currency name, name and trade address come from the looked-up stock
                        // info.
                        chicangTotalMemo.codeType = getHeYueTypeName(heyue.FCommodityType);
                        chicangTotalMemo.currencyNo = heyue.CommodityFCurrencyNo;
                        chicangTotalMemo.currencyName = stock.currencyNo;
                        chicangTotalMemo.name = stock.name;
                        chicangTotalMemo.tradeAddress = stock.jiaoyisuo;
                        chicangTotalMemo.buySale = GlobalConstants.TRADE_BUYSALE_BUY;
                        // The message status becomes the baseline for later stale checks on this
                        // row.
                        chicangTotalMemo.status = responseInfo.status;
                        chicangTotalMemo.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(responseInfo.buyHoldPrice, dotLen).ToString();
                        chicangTotalMemo.totalHoldBuyNumber = responseInfo.buyHoldNumber.ToString();
                        chicangTotalMemo.openPrice = GlobalFunctions.ChinaRound(responseInfo.buyHoldOpenPrice, dotLen).ToString();
                        // A buy row carries zero sale totals; the sale branch mirrors this with
                        // zero buy totals.
                        chicangTotalMemo.totalHoldSaleAdvPrice = "0";
                        chicangTotalMemo.totalHoldSaleNumber = "0";
                        chicangTotalMemo.holdMargin = GlobalFunctions.ChinaRound(responseInfo.holdMarginBuy, GlobalValues.moneyDotLen).ToString();

                        chicangTotal = cloneChiCangInfo(chicangTotalMemo);

                        #endregion
                    }
                }
                else
                {
                    // A zero or negative buy quantity means the buy side is closed: an existing
                    // buy row is marked for removal, and without one nothing happens.
                    lock (GlobalValues.ChiCangDataList)
                    {
                        chicangTotal = GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == responseInfo.contractNo && p.buySale == GlobalConstants.TRADE_BUYSALE_BUY);
                    }
                    if (chicangTotal != null)
                    {
                        #region del
                        needDelBuy = true;
                        chicangTotalMemo = null;
                        lock (GlobalValues.chicangTotalList)
                        {
                            // The memo may be absent; the removal step checks it for null.
                            chicangTotalMemo = GlobalValues.chicangTotalList.FirstOrDefault(p => p.code == responseInfo.contractNo && p.buySale == chicangTotal.buySale);
                        }


                        #endregion
                    }
                }

                #region 卖出
                //卖出数量
                if (responseInfo.saleHoldNumber > 0)
                {
                    // The sale side repeats the buy logic with sale fields and
                    // GlobalConstants.TRADE_BUYSALE_SALE.
                    chicangTotalSale = null;
                    lock (GlobalValues.ChiCangDataList)
                    {
                        chicangTotalSale = GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == responseInfo.contractNo && p.buySale == GlobalConstants.TRADE_BUYSALE_SALE);
                    }

                    if (chicangTotalSale != null)
                    {
                        #region update
                        // Same stale-status rule as the buy side. A stale message leaves the sale
                        // rows as they are, and the deferred adds and removes still run below.
                        if (chicangTotalSale.status > responseInfo.status)
                        {
                            //状态变化大于上次的时候，才更新
                        }
                        else
                        {
                            chicangTotalSale.status = responseInfo.status;
                            chicangTotalSale.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(responseInfo.saleHoldPrice, dotLen).ToString();
                            chicangTotalSale.totalHoldSaleNumber = responseInfo.saleHoldNumber.ToString();
                            chicangTotalSale.openPrice = GlobalFunctions.ChinaRound(responseInfo.saleHoldOpenPrice, dotLen).ToString();
                            chicangTotalSale.holdMargin = GlobalFunctions.ChinaRound(responseInfo.holdMarginSale, GlobalValues.moneyDotLen).ToString();

                            //更新原始持仓信息
                            chicangTotalSaleMemo = null;
                            lock (GlobalValues.chicangTotalList)
                            {
                                chicangTotalSaleMemo = GlobalValues.chicangTotalList.FirstOrDefault(p => p.code == responseInfo.contractNo && p.buySale == chicangTotalSale.buySale);
                            }
                            if (chicangTotalSaleMemo != null)
                            {
                                chicangTotalSaleMemo.openPrice = chicangTotalSale.openPrice.ToString();
                                // As on the buy side, the memo gets the raw sale price and the
                                // rounded open price and margin.
                                chicangTotalSaleMemo.totalHoldSaleAdvPrice = responseInfo.saleHoldPrice.ToString();
                                chicangTotalSaleMemo.totalHoldSaleNumber = responseInfo.saleHoldNumber.ToString();
                                chicangTotalSaleMemo.holdMargin = chicangTotalSale.holdMargin;
                            }
                        }

                        #endregion
                    }
                    else
                    {
                        #region add
                        // A new sale row is built like a new buy row, with its own stock lookup
                        // for the same contract.
                        needAddSale = true;
                        StockInfo stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(responseInfo.contractNo, responseInfo.exchangeNo);

                        chicangTotalSaleMemo = new ChiCangInfo();

                        chicangTotalSaleMemo.dotLen = dotLen;
                        chicangTotalSaleMemo.code = responseInfo.contractNo;
                        chicangTotalSaleMemo.jiaoyisuo_code = responseInfo.exchangeNo;
                        chicangTotalSaleMemo.accountNo = responseInfo.accountNo;
                        chicangTotalSaleMemo.codeType = getHeYueTypeName(heyue.FCommodityType);
                        chicangTotalSaleMemo.currencyNo = heyue.CommodityFCurrencyNo;
                        chicangTotalSaleMemo.currencyName = stock.currencyNo;
                        chicangTotalSaleMemo.name = stock.name;
                        chicangTotalSaleMemo.tradeAddress = stock.jiaoyisuo;
                        chicangTotalSaleMemo.buySale = GlobalConstants.TRADE_BUYSALE_SALE;
                        chicangTotalSaleMemo.status = responseInfo.status;
                        chicangTotalSaleMemo.totalHoldBuyAdvPrice = "0";
                        chicangTotalSaleMemo.totalHoldBuyNumber = "0";
                        chicangTotalSaleMemo.openPrice = GlobalFunctions.ChinaRound(responseInfo.saleHoldOpenPrice, dotLen).ToString();
                        chicangTotalSaleMemo.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(responseInfo.saleHoldPrice, dotLen).ToString();
                        chicangTotalSaleMemo.totalHoldSaleNumber = responseInfo.saleHoldNumber.ToString();
                        chicangTotalSaleMemo.holdMargin = GlobalFunctions.ChinaRound(responseInfo.holdMarginSale, GlobalValues.moneyDotLen).ToString();

                        chicangTotalSale = cloneChiCangInfo(chicangTotalSaleMemo);
                        #endregion

                    }
                }
                else
                {
                    // A zero or negative sale quantity with an existing sale row marks it for
                    // removal.
                    chicangTotalSale = null;
                    lock (GlobalValues.ChiCangDataList)
                    {
                        chicangTotalSale = GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == responseInfo.contractNo && p.buySale == GlobalConstants.TRADE_BUYSALE_SALE);
                    }
                    if (chicangTotalSale != null)
                    {
                        #region del
                        needDelSale = true;
                        chicangTotalSaleMemo = null;
                        lock (GlobalValues.chicangTotalList)
                        {
                            chicangTotalSaleMemo = GlobalValues.chicangTotalList.FirstOrDefault(p => p.code == responseInfo.contractNo && p.buySale == chicangTotalSale.buySale);
                        }

                        #endregion
                    }
                }
                #endregion

                #region 数据操作
                // All adds and removals happen in this delegate passed to main.Invoke; in-place
                // field updates above took effect before it runs.
                main.Invoke(new Action(() =>
                {
                    if (needAddBuy)
                    {
                        // Each add is followed by a market data request, so a contract that gets
                        // both a new buy row and a new sale row sends it twice.
                        addChicangTotalData(chicangTotal, chicangTotalMemo);
                        GlobalValues.CurrentLayoutForm.SendMarketDataRequestMessageReal();
                    }
                    if (needAddSale)
                    {
                        addChicangTotalData(chicangTotalSale, chicangTotalSaleMemo);
                        GlobalValues.CurrentLayoutForm.SendMarketDataRequestMessageReal();
                    }

                    // Removals go through ChiCangDataList, TradeDataManager.Futures.HoldTotalList
                    // and chicangTotalList in that order, each under its own lock, with no two
                    // held at once.
                    lock (GlobalValues.ChiCangDataList)
                    {
                        if (needDelBuy)
                        {
                            GlobalValues.ChiCangDataList.Remove(chicangTotal);
                        }
                        if (needDelSale)
                        {
                            GlobalValues.ChiCangDataList.Remove(chicangTotalSale);
                        }
                    }

                    lock (TradeDataManager.Futures.HoldTotalList)
                    {
                        if (needDelBuy)
                        {
                            TradeDataManager.Futures.HoldTotalList.Remove(chicangTotal);;
                        }
                        if (needDelSale)
                        {
                            TradeDataManager.Futures.HoldTotalList.Remove(chicangTotalSale); ;
                        }
                    }

                    lock (GlobalValues.chicangTotalList)
                    {
                        // A closed side may have no memo row, hence the null check before removal.
                        if (needDelBuy && chicangTotalMemo != null)
                        {
                            GlobalValues.chicangTotalList.Remove(chicangTotalMemo);
                        }
                        if (needDelSale && chicangTotalSaleMemo != null)
                        {
                            GlobalValues.chicangTotalList.Remove(chicangTotalSaleMemo);
                        }
                    }


                }));
                #endregion
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Handles one last-order-status message: the order is found by exchange number joined to
        /// order number with GlobalConstants.ExchangeAndContract_SplitChar, updated and followed
        /// up, then hold and order views are refreshed whether or not it was found.
        /// </summary>
        public void doReceivedResponseInfoLastOrderStatus(NetInfo obj)
        {
            try
            {
                OrderStatusInfo infoQH = new OrderStatusInfo();
                // MyReadString fills the status fields from the serialized text in obj.infoT.
                infoQH.MyReadString(obj.infoT);

                WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByOrderNo(infoQH.exchangeNo + GlobalConstants.ExchangeAndContract_SplitChar + infoQH.orderNo);
                StockInfo stock = null;
                if (weituo != null)
                {                 
                    stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(weituo.code, weituo.jiaoyisuo_code);
                    // dotLen is two places more than the stock's money precision; for a money
                    // length of 2, prices use 4 decimals. The status tests below read weituo after
                    // updateWeituoInfoByOrderStatusInfo has applied this message.
                    int dotLen = GlobalFunctions.getMoneyDotLength(stock, 0) + 2;

                    //更新委托
                    updateWeituoInfoByOrderStatusInfo(infoQH, stock, weituo, dotLen);

                    //更新策略
                    if (!GlobalFunctions.isNull(weituo.strategyId))
                    {
                        // Orders with a strategyId update their strategy, except a market-maker
                        // order (localNo starting with MARKETMAKER_ORDER_LOCALNO_START) with a
                        // fill while FormMakerMain is open; that case matches the condition below
                        // and goes to the queue instead.
                        if (!(weituo.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START) && infoQH.filledNumber > 0 && FormMakerMain.Instance != null))
                        {
                            main.strategyTriggerLogic.updateStrategyOrderDataByDetailWeiTuoInfo(weituo);
                        }
                    }

                    // Market-maker fills go to CommonValues.receiveOrderStatusDataQueueFuture
                    // whether or not the order has a strategyId.
                    if (weituo != null && weituo.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START) && infoQH.filledNumber > 0 && FormMakerMain.Instance != null)
                    {
                        //做市商单子的处理
                        CommonValues.receiveOrderStatusDataQueueFuture.Enqueue(infoQH);
                    }

                    //2017-01-18 处理开仓同时挂止盈止损单
                    if (weituo.chaodanFlag)
                    {
                        // For chaodan orders only three statuses act: TRADE_STATUS_WANQUAN and
                        // TRADE_STATUS_YICHEYUDAN place the pending yingsun setting, while
                        // TRADE_STATUS_YICHEDAN instead resets the auto order on the form
                        // registered under key 1030 if it is open.
                        if (weituo.status == GlobalConstants.TRADE_STATUS_WANQUAN || weituo.status == GlobalConstants.TRADE_STATUS_YICHEDAN || weituo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                        {
                            if (weituo.status != GlobalConstants.TRADE_STATUS_YICHEDAN)
                            {
                                // setYingSunForChaoDanOrder runs inside the delegate passed to
                                // main.Invoke, like the form update below.
                                main.Invoke(new Action(() =>
                                {
                                    setYingSunForChaoDanOrder(weituo);
                                }));
                            }
                            
                            if (weituo.status == GlobalConstants.TRADE_STATUS_YICHEDAN)
                            {
                                main.Invoke(new Action(() =>
                                {
                                    //更新超短界面按钮状态
                                    if (GlobalFunctions.FormIsExist(1030))
                                    {
                                        (GlobalFunctions.getFormByFormKey(1030) as FormChaoDan).resetAutoOrder(weituo);
                                    }

                                }));
                            }
                        }
                    }

                    //2017-02-02 处理快捷交易开仓同时挂止盈止损单
                    if (weituo.hasYingSunSetFlag)
                    {
                        // Quick-hand orders place their pending yingsun setting on
                        // TRADE_STATUS_WANQUAN or TRADE_STATUS_YICHEYUDAN; unlike the chaodan
                        // path, TRADE_STATUS_YICHEDAN does nothing here.
                        if (weituo.status == GlobalConstants.TRADE_STATUS_WANQUAN || weituo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                        {
                            main.Invoke(new Action(() =>
                            {
                                setYingSunForQuickHandOrder(weituo);
                            }));
                        }
                    }

                    //止损单止盈单触发之后，更新状态
                    if (weituo.localNo.StartsWith(GlobalConstants.YINGSUN_ORDER_LOCALNO_START))
                    {
                        // This check is independent of the two flags above, so one order can pass
                        // through several of these branches.
                        updateYingsunSetInfoByWeituoInf(weituo);
                    }
                }
                else
                {
                    //重新放入队列
                    main.frontServerObj.receiveDataQueue.Enqueue(obj);
                    // The message was put back on main.frontServerObj.receiveDataQueue just above
                    // so it is tried again later, each time parsed afresh from obj.infoT; this
                    // line logs every miss with exchange, order number and status.
                    GlobalFunctions.logOperation("没找到委托数据exchangeno=" + infoQH.exchangeNo + "；orderno=" + infoQH.orderNo + "；status=" + infoQH.status);
                }




                // This refresh runs for found and unfound orders alike; when the order was not
                // found, stock is still null and is passed to the minute charts as is.
                main.Invoke(new Action(() =>
                {
                    //更新止损界面的持仓
                    if (FormStrategy.StrategyForm != null)
                    {
                        StrategyHandle.LoadHoldDataList();
                    }
                    //如果查询持仓窗口还在的话，那么就刷新此窗口数据
                    if (GlobalFunctions.FormIsExist(1007))
                    {
                        (GlobalFunctions.getFormByFormKey(1007) as FormSearchHold).BindHoldHist_Futures();
                       
                    }
                    //更新盘面委托更新 //更新盘面持仓
                    foreach (FormInterface form in GlobalValues.NeedMarketFormList.Values)
                    {
                        // Among forms in NeedMarketFormList, only FormPicMinute instances redraw
                        // hold and order lines for this stock.
                        if (form is FormPicMinute)
                        {
                            (form as FormPicMinute).DrawHoldLine(stock);
                            (form as FormPicMinute).DrawWeiTuoLine(stock);
                        }
                    }
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 止盈止损报单触发后处理事件
        /// <summary>
        /// 快捷交易-》止盈止损
        /// </summary>
        /// <param name="weituo"></param>
        private void setYingSunForQuickHandOrder(WeiTuoInfo weituo)
        {
            try
            {
                // The lock on yingsunsetDataList_QuickHand is held for the whole move, and
                // yingsunsetDataList is locked inside it, the same nesting
                // setYingSunForChaoDanOrder uses.
                lock (GlobalValues.yingsunsetDataList_QuickHand)
                {
                    // The pending quick-hand setting is matched by the order's localNo and
                    // contract code.
                    YingSunSetInfo ysToTrigger = GlobalValues.yingsunsetDataList_QuickHand.FirstOrDefault(p => p.localNo == weituo.localNo && p.contractNo == weituo.code);
                    if (ysToTrigger != null)
                    {
                        // The request builder is shared with the chaodan path; a null request or
                        // null setting leaves the pending entry in place, so a later status for
                        // the same order tries again.
                        YingSunRequestInfo requestInfo = generateYingsunRequestInfoByWeituoAndChaoDanInfo(weituo, ysToTrigger);

                        if (requestInfo != null)
                        {
                            YingSunSetInfo newYS = generateYingsunSetInfoByYingsunRequestInfo(requestInfo);
                            if (newYS != null)
                            {
                                // quickhandSystemNo links the new setting to the triggering
                                // order's system number.
                                newYS.quickhandSystemNo = weituo.systemNo;
                                lock (GlobalValues.yingsunsetDataList)
                                {
                                    // Inserting at index 0 keeps the newest setting first.
                                    GlobalValues.yingsunsetDataList.Insert(0, newYS);
                                }

                                // The request goes out as a SETYINGSUN command for
                                // GlobalValues.CurrentUserFutures, with infoT holding the
                                // serialized request.
                                NetInfo obj = new NetInfo();
                                obj.code = CommandCode.SETYINGSUN;
                                obj.accountNo = GlobalValues.CurrentUserFutures;
                                obj.todayCanUse = "0";
                                obj.infoT = requestInfo.MyToString();
                                main.mainLogicObj.SendDataToFrontServer(obj, true, true);

                                // The pending entry is removed only after the send call returns,
                                // so if anything above throws it stays for a later attempt; once
                                // removed, a later status for the same order finds nothing and
                                // sends no second request.
                                GlobalValues.yingsunsetDataList_QuickHand.Remove(ysToTrigger);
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

        /// <summary>
        /// 超短-》止盈止损
        /// </summary>
        /// <param name="weituo"></param>
        private void setYingSunForChaoDanOrder(WeiTuoInfo weituo)
        {
            try
            {
                // Same steps as the quick-hand version, reading yingsunsetDataList_chaodan and
                // stamping chaodanSystemNo instead, under the same lock nesting.
                lock (GlobalValues.yingsunsetDataList_chaodan)
                {
                    YingSunSetInfo ysToTrigger =  GlobalValues.yingsunsetDataList_chaodan.FirstOrDefault(p=>p.localNo == weituo.localNo && p.contractNo == weituo.code);
                    if (ysToTrigger != null)
                    {

                        YingSunRequestInfo requestInfo = generateYingsunRequestInfoByWeituoAndChaoDanInfo(weituo, ysToTrigger);

                        if (requestInfo != null)
                        {
                            YingSunSetInfo newYS = generateYingsunSetInfoByYingsunRequestInfo(requestInfo);
                            if (newYS != null)
                            {
                                newYS.chaodanSystemNo = weituo.systemNo;
                                lock (GlobalValues.yingsunsetDataList)
                                {
                                    GlobalValues.yingsunsetDataList.Insert(0, newYS);
                                }

                                NetInfo obj = new NetInfo();
                                obj.code = CommandCode.SETYINGSUN;
                                obj.accountNo = GlobalValues.CurrentUserFutures;
                                obj.todayCanUse = "0";
                                obj.infoT = requestInfo.MyToString();
                                main.mainLogicObj.SendDataToFrontServer(obj, true , true);

                                // Removal after the send makes each pending chaodan setting
                                // produce at most one request, even though both
                                // TRADE_STATUS_WANQUAN and TRADE_STATUS_YICHEYUDAN call this
                                // method.
                                GlobalValues.yingsunsetDataList_chaodan.Remove(ysToTrigger);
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

    }
}
