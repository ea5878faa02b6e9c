/*
 * Keeps the position-total rows in step with cancel responses, and handles order lookups,
 * condition-order responses and fill pushes. responseForTradeCancel is the entry point for a
 * cancel response. It maps the response's isType and passes it to one of three updaters. Each
 * updater tracks pending cancels on the matching position row as a comma-joined list of local
 * order numbers plus a running quantity string, then re-adds or removes that row through
 * addChicangTotalData or addChicangTotalDataInner. Shared state lives in GlobalValues lists,
 * locked around inserts and removals; the delOperation field holds the mode of the next
 * condition-order response and is reset as soon as it is read.
 */
using BaseLib;
using CommonClassLib;
using CommonFunction;
using System;
using System.Collections.Generic;
using System.Linq;
using VelnoVik;
using VelnoVik.search;
using BaseFun;
using VelnoVik.common;
using BaseLib.Bean;
using BaseLib.bean;
using WeifenLuo.WinFormsUI.Docking;

using Microsoft.Win32;
using IxviVel.question;
using FenneLio;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        #region 撤单相关
        //将委托信息添加到总持仓区域，撤单出错
        //修改为按本地号删除委托信息
        private void delChicangTotalForCancelOrder(CommonClassLib.OrderStatusInfo responseInfo)
        {
            // The response's isType is mapped through getIsTypeByStaticType, and only a result of
            // 1 changes anything here. responseForTradeCancel also sends isType 2 to this method,
            // and such a response returns without any change.
            int isType = GlobalFunctions.getIsTypeByStaticType(responseInfo.isType);
            if (isType == 1) //电子盘
            {
                //获取持仓查询的数据
                ChiCangInfo chicangTotal = GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == responseInfo.contractNo);
                // The first row with the contract code is used, whatever its direction; if there
                // is no such row, the response is ignored.
                if (chicangTotal != null)
                {
                    //更新总持仓区域数正在撤单数量
                    bool needAdd = false;
                    // needAdd re-adds the row to the total area after a new pending cancel, and
                    // needDel removes it once its pending list has emptied. Both are decided in
                    // the branches below and acted on together in the delegate at the end.
                    bool needDel = false;
                    ChiCangInfo chicangTotalMemo = null;
                    //总单号为空，说明是第一次撤单
                    if (string.IsNullOrEmpty(chicangTotal.withDrawNumber))
                    {
                        // An empty withDrawNumber means no cancel is pending on this row, so the
                        // list starts with this order alone and its waiting quantity is added to
                        // the count, with a blank count taken as 0. Example: blank count,
                        // waitingQuantity 3 and localNo A1 give withDrawNumber A1 and
                        // withDrawQuantity 3.
                        chicangTotal.withDrawNumber = responseInfo.localNo;
                        if (String.IsNullOrEmpty(chicangTotal.withDrawQuantity))
                        {
                            chicangTotal.withDrawQuantity = "0";
                        }
                        chicangTotal.withDrawQuantity = (Convert.ToInt32(chicangTotal.withDrawQuantity) + Convert.ToInt32(responseInfo.waitingQuantity)).ToString();
                        needAdd = true;
                    }
                    else //非首次
                    {
                        // Pending local numbers are stored comma-joined, so Split recovers them.
                        // Contains then separates a later response for an order already in the
                        // list from an order not seen before.
                        string[] orderList = chicangTotal.withDrawNumber.Split(',');
                        bool noFirst = orderList.Contains(responseInfo.localNo); //First判断是否是同一笔订单

                        // A blank count is reset to 0 so the Convert.ToInt32 calls below always
                        // get a number to add to or subtract from.
                        if (GlobalFunctions.isNull(chicangTotal.withDrawQuantity))
                        {
                            chicangTotal.withDrawQuantity = "0";
                        }
                        //不是首次
                        if (noFirst)  //如果已存在，说明该订单已返回过状态
                        {
                            //响应为失败状态，则需要删除该状态
                            List<string> totalOrders = orderList.ToList<string>();
                            // Only a cancelled or void status takes the order out. Any other
                            // status for a known order leaves the list and the count as they were,
                            // although the list is still joined and written back below.
                            string status = responseInfo.status;
                            if (status == GlobalConstants.TRADE_STATUS_YICHEDAN || status == GlobalConstants.TRADE_STATUS_FEIDAN)
                            {
                                totalOrders.Remove(responseInfo.localNo);
                                //当且仅当总单号中存在
                                //数量只有存在的时候，才增加
                                int chexiaoAmount = int.Parse(responseInfo.withdrawnQuantity);
                                chicangTotal.withDrawQuantity = (Convert.ToInt32(chicangTotal.withDrawQuantity) - chexiaoAmount).ToString();
                            }
                            //更新总持仓区域，撤单数量
                            chicangTotal.withDrawNumber = string.Join(",", totalOrders);
                            GlobalFunctions.OutLog(responseInfo.localNo, "c", "删除持仓区域，订单号为：" + responseInfo.localNo);
                            // Removing the last pending order leaves an empty join, which sets
                            // needDel so the row is taken out of ChiCangDataList at the end.
                            if (chicangTotal.withDrawNumber.Equals(string.Empty))
                            {
                                needDel = true;
                            }
                        }
                        else
                        {
                            //添加
                            List<string> totalOrders = orderList.ToList<string>();
                            // A new order is appended and its waiting quantity added to the count.
                            // Example: list A1 with count 3 plus A2 waiting 5 gives list A1,A2 and
                            // count 8.
                            totalOrders.Add(responseInfo.localNo);
                            chicangTotal.withDrawNumber = string.Join(",", totalOrders);
                            chicangTotal.withDrawQuantity = (Convert.ToInt32(chicangTotal.withDrawQuantity) + Convert.ToInt32(responseInfo.waitingQuantity)).ToString();
                            needAdd = true;
                            GlobalFunctions.OutLog(responseInfo.localNo, "c", "添加持仓区域，订单号为：" + responseInfo.localNo);
                        }
                    }
                    //重新计算总持仓的方向
                    this.convertBuySaleDescForChiCangTotal(chicangTotal);
                    // The suffix is appended to whatever convertBuySaleDescForChiCangTotal has
                    // just left in the row. It is only added when two or more orders are pending,
                    // which is when the list holds a comma. Example: two pending orders totalling
                    // 8 on a buy row turn 买入 into 买入 待撤8.
                    if (!String.IsNullOrEmpty(chicangTotal.withDrawNumber))
                    {
                        if (chicangTotal.withDrawNumber.Contains(",") == true)
                        {
                            chicangTotal.buySale += " 待撤" + chicangTotal.withDrawQuantity;
                            // strBuySale is only rewritten when it equals the plain buy or sell
                            // text exactly, and any other text is left unchanged. buySale, by
                            // contrast, gets the suffix unconditionally.
                            if (chicangTotal.strBuySale == "买入")
                            {
                                chicangTotal.strBuySale = "买入 待撤" + chicangTotal.withDrawQuantity;
                            }
                            else if (chicangTotal.strBuySale == "卖出")
                            {
                                chicangTotal.strBuySale = "卖出 待撤" + chicangTotal.withDrawQuantity;
                            }
                        }
                    }
                   
                    //总持仓区域添加或删除拆分持仓数据
                    Action action4 = delegate
                    {
                        // The delegate is built and run at once on the calling thread. Adding goes
                        // through addChicangTotalData, while removal takes the ChiCangDataList
                        // lock and then the chicangTotalList lock, one after the other.
                        if (needAdd)
                        {
                            addChicangTotalData(chicangTotal, chicangTotalMemo);
                        }
                        else if (needDel)
                        {
                            lock (GlobalValues.ChiCangDataList)
                            {
                                // The row found at the start is removed by reference, inside the
                                // same lock the other writers in this file take on
                                // ChiCangDataList.
                                GlobalValues.ChiCangDataList.Remove(chicangTotal);
                            }
                            if (chicangTotalMemo != null)
                            {
                                lock (GlobalValues.chicangTotalList)
                                {
                                    GlobalValues.chicangTotalList.Remove(chicangTotalMemo);
                                }
                            }
                        }
                    };
                    action4();
                }
            }
        }
        
        //将委托信息添加到总持仓区域，撤单出错
        //修改：支持可以撤多张部分成交买入委托
        private void delChicangTotalForCancelOrderFutures(CommonClassLib.OrderStatusInfo responseInfo)
        {
            //获取持仓查询的数据
            HoldInfoInner chicangTotalBuy = GlobalValues.ChiCangDataListFuturesRMB.FirstOrDefault(p => p.code == responseInfo.contractNo && (p.buySale == GlobalConstants.Hold_Direct_Buy));
            // Buy and sell rows are looked up separately in ChiCangDataListFuturesRMB by contract
            // and direction. Each found row is updated in its own block, so a single response can
            // change both.
            HoldInfoInner chicangTotalSale = GlobalValues.ChiCangDataListFuturesRMB.FirstOrDefault(p => p.code == responseInfo.contractNo && (p.buySale == GlobalConstants.Hold_Direct_Sale));
            // needAdd is shared by both direction blocks, which is why each block clears it after
            // running its delegate.
            bool needAdd = false;
            // A row only takes part when the response's waiting quantity equals the row's
            // quantityWaiting or quantityWaitingTotal, or when quantityWaiting exceeds
            // quantityWaitingTotal, which marks merged data. Example: quantityWaiting 3,
            // quantityWaitingTotal 5 and a response waiting 3 pass; a response waiting 2 on that
            // row is ignored.
            if (chicangTotalBuy != null)
            {
                //当前委托区域双击撤单的时候，先判断是否是最后一张委托或者是合并后的数据
                if (Convert.ToInt32(responseInfo.waitingQuantity) == Convert.ToInt32(chicangTotalBuy.quantityWaiting) ||
                    Convert.ToInt32(responseInfo.waitingQuantity) == Convert.ToInt32(chicangTotalBuy.quantityWaitingTotal) ||
                    Convert.ToInt32(chicangTotalBuy.quantityWaiting) > Convert.ToInt32(chicangTotalBuy.quantityWaitingTotal))
                    //ps:如果是合并的数据则设定chicangTotalBuy.quantityWaiting>chicangTotalBuy.quantityWaitingTotal
                {
                    //总单号为空，说明是第一次撤单
                    if (string.IsNullOrEmpty(chicangTotalBuy.quantityWithDrawNumber))
                    {
                        // First pending cancel on this row: the list becomes this order, and the
                        // count is set to its waiting quantity, replacing any older count rather
                        // than adding to it.
                        chicangTotalBuy.quantityWithDrawNumber = responseInfo.localNo;
                        chicangTotalBuy.quantityWithDrawQuantity = responseInfo.waitingQuantity;
                        needAdd = true;
                    }
                    else //非首次
                    {
                        // Pending numbers are split on commas so Contains can tell whether this
                        // local number is already tracked on the buy row.
                        string[] orderList = chicangTotalBuy.quantityWithDrawNumber.Split(',');
                        bool noFirst = orderList.Contains(responseInfo.localNo); //First判断是否是同一笔订单
                        
                        //不是首次
                        if (noFirst)  //如果已存在，说明该订单已返回过状态
                        {
                            //响应为失败状态，则需要删除该状态
                            List<string> totalOrders = orderList.ToList<string>();
                            string status = responseInfo.status;
                            // A cancelled or void status removes the order and subtracts its
                            // withdrawnQuantity; any other status keeps the order listed with the
                            // count unchanged.
                            if (status == GlobalConstants.TRADE_STATUS_YICHEDAN || status == GlobalConstants.TRADE_STATUS_FEIDAN)
                            {
                                totalOrders.Remove(responseInfo.localNo);
                                //当且仅当总单号中存在
                                //数量只有存在的时候，才增加
                                int chexiaoAmount = int.Parse(responseInfo.withdrawnQuantity);
                                chicangTotalBuy.quantityWithDrawQuantity = (Convert.ToInt32(chicangTotalBuy.quantityWithDrawQuantity) - chexiaoAmount).ToString();
                            }
                            //更新总持仓区域，撤单数量
                            chicangTotalBuy.quantityWithDrawNumber = string.Join(",", totalOrders);

                            // An emptied list sets needAdd here, so the row is passed to
                            // addChicangTotalDataInner again instead of being removed. This method
                            // never removes a row from any list.
                            if (chicangTotalBuy.quantityWithDrawNumber.Equals(string.Empty))
                            {
                                needAdd = true;
                            }
                        }
                        else
                        {
                            //添加
                            List<string> totalOrders = orderList.ToList<string>();
                            // A new order is appended and its waiting quantity added. Example:
                            // list B1 with count 2 plus B2 waiting 4 gives list B1,B2 and count 6.
                            totalOrders.Add(responseInfo.localNo);
                            chicangTotalBuy.quantityWithDrawNumber = string.Join(",", totalOrders);
                            chicangTotalBuy.quantityWithDrawQuantity = (Convert.ToInt32(chicangTotalBuy.quantityWithDrawQuantity) + Convert.ToInt32(responseInfo.waitingQuantity)).ToString();
                            needAdd = true;
                        }
                    }

                    //总持仓区域添加拆分持仓数据
                    Action action4 = delegate
                    {
                        if (needAdd)
                        {
                            // addChicangTotalDataInner receives the updated buy row whenever
                            // needAdd is set, whether the pending list grew, started, or became
                            // empty.
                            addChicangTotalDataInner(chicangTotalBuy);
                        }
                    };
                    action4();
                    // Cleared so that the sell block below starts from false and does not re-add
                    // its row because of the buy block's result.
                    needAdd = false;
                }
            }
            // The sell row follows the same steps as the buy row with two differences: a blank
            // count is first reset to 0, and a cancelled or void order subtracts its
            // waitingQuantity rather than its withdrawnQuantity.
            if (chicangTotalSale != null)
            {
                //当前委托区域双击撤单的时候，先判断是否是最后一张委托或者是合并后的数据
                if (Convert.ToInt32(responseInfo.waitingQuantity) == Convert.ToInt32(chicangTotalSale.quantityWaiting)||
                    Convert.ToInt32(responseInfo.waitingQuantity) == Convert.ToInt32(chicangTotalSale.quantityWaitingTotal) ||
                    Convert.ToInt32(chicangTotalSale.quantityWaiting) > Convert.ToInt32(chicangTotalSale.quantityWaitingTotal))
                    //ps:如果是合并的数据则设定chicangTotalSale.quantityWaiting>chicangTotalSale.quantityWaitingTotal
                {

                    //总单号为空，说明是第一次撤单
                    if (string.IsNullOrEmpty(chicangTotalSale.quantityWithDrawNumber))
                    {
                        chicangTotalSale.quantityWithDrawNumber = responseInfo.localNo;
                        chicangTotalSale.quantityWithDrawQuantity = responseInfo.waitingQuantity;
                        needAdd = true;
                    }
                    else //非首次
                    {
                        string[] orderList = chicangTotalSale.quantityWithDrawNumber.Split(',');
                        bool noFirst = orderList.Contains(responseInfo.localNo); //FirstBuy判断是否是同一笔订单

                        // Resetting a blank count keeps the Convert.ToInt32 additions and
                        // subtractions below working on a number.
                        if (GlobalFunctions.isNull(chicangTotalSale.quantityWithDrawQuantity))
                        {
                            chicangTotalSale.quantityWithDrawQuantity = "0";
                        }
                        //不是首次
                        if (noFirst)  //如果已存在，说明该订单已返回过状态
                        {
                            //响应为失败状态，则需要删除该状态
                            List<string> totalOrderBuys = orderList.ToList<string>();
                            string status = responseInfo.status;
                            // Example: list S1,S2 with count 7 and a void S1 waiting 4 leave list
                            // S2 and count 3.
                            if (status == GlobalConstants.TRADE_STATUS_YICHEDAN || status == GlobalConstants.TRADE_STATUS_FEIDAN)
                            {
                                totalOrderBuys.Remove(responseInfo.localNo);
                                //当且仅当总单号中存在
                                //数量只有存在的时候，才增加
                                chicangTotalSale.quantityWithDrawQuantity = (Convert.ToInt32(chicangTotalSale.quantityWithDrawQuantity) - Convert.ToInt32(responseInfo.waitingQuantity)).ToString();
                            }
                            chicangTotalSale.quantityWithDrawNumber = string.Join(",", totalOrderBuys);
                            // As on the buy side, an emptied list re-adds the row through
                            // addChicangTotalDataInner rather than removing it.
                            if (chicangTotalSale.quantityWithDrawNumber.Equals(string.Empty))
                            {
                                needAdd = true;
                            }
                        }
                        else
                        {
                            List<string> totalOrderBuys = orderList.ToList<string>();
                            totalOrderBuys.Add(responseInfo.localNo);
                            chicangTotalSale.quantityWithDrawNumber = string.Join(",", totalOrderBuys);
                            chicangTotalSale.quantityWithDrawQuantity = (Convert.ToInt32(chicangTotalSale.quantityWithDrawQuantity) + Convert.ToInt32(responseInfo.waitingQuantity)).ToString();
                            needAdd = true;
                        }
                    }

                    //总持仓区域添加拆分持仓数据
                    Action action4 = delegate
                    {
                        if (needAdd)
                        {
                            // Runs at once, after all the fields of the sell row have been updated
                            // above.
                            addChicangTotalDataInner(chicangTotalSale);
                        }
                    };
                    action4();
                    needAdd = false;
                }
            }
        }

        //将委托信息添加到总持仓区域，撤单出错
        private void delChicangTotalForCancelOrderFuturesOld(CommonClassLib.OrderStatusInfo responseInfo)
        {
            // Separate add and delete flags for each direction let both rows change from one
            // response; all of them are applied together in the delegate at the end.
            bool needAddBuy = false;
            bool needDelBuy = false;
            bool needAddSale = false;
            bool needDelSale = false;
            //获取持仓查询的数据
            ChiCangInfo chicangTotal = GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == responseInfo.contractNo && p.buySale == GlobalConstants.TRADE_BUYSALE_BUY);
            // Rows come from ChiCangDataList, matched by contract code and by the buy or sell
            // direction constant.
            ChiCangInfo chicangTotalSale = GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == responseInfo.contractNo && p.buySale == GlobalConstants.TRADE_BUYSALE_SALE);
            // Memo rows are the matching entries in chicangTotalList. They are passed to
            // addChicangTotalData with their row and removed together with it; each stays null
            // when no match exists.
            ChiCangInfo chicangTotalMemo = null;
            ChiCangInfo chicangTotalSaleMemo = null;

            if (chicangTotal != null)
            {
                // The memo is matched by the same code and the direction of the row just found.
                chicangTotalMemo = GlobalValues.chicangTotalList.FirstOrDefault(p => p.code == responseInfo.contractNo && p.buySale == chicangTotal.buySale);
                //总单号为空，说明是第一次撤单
                if (string.IsNullOrEmpty(chicangTotal.withDrawNumber))
                {
                    chicangTotal.withDrawNumber = responseInfo.localNo;
                    // The count is set to this order's waiting quantity, replacing any previous
                    // count rather than adding to it.
                    chicangTotal.withDrawQuantity = responseInfo.waitingQuantity;
                    needAddBuy = true;
                }
                else //非首次
                {
                    string[] orderList = chicangTotal.withDrawNumber.Split(',');
                    // Contains on the split list tells whether this local number is already
                    // pending on the buy row.
                    bool noFirstBuy = orderList.Contains(responseInfo.localNo); //FirstBuy判断是否是同一笔订单

                    if (GlobalFunctions.isNull(chicangTotal.withDrawQuantity))
                    {
                        chicangTotal.withDrawQuantity = "0";
                    }
                    //不是首次
                    if (noFirstBuy)  //如果已存在，说明该订单已返回过状态
                    {
                        //响应为失败状态，则需要删除该状态
                        List<string> totalOrderBuys = orderList.ToList<string>();
                        string status = responseInfo.status;
                        // A cancelled or void response removes the order and subtracts its
                        // waitingQuantity. Example: list B1,B2 with count 6 and a cancelled B2
                        // waiting 2 leave list B1 and count 4.
                        if (status == GlobalConstants.TRADE_STATUS_YICHEDAN || status == GlobalConstants.TRADE_STATUS_FEIDAN)
                        {
                            totalOrderBuys.Remove(responseInfo.localNo);
                            //当且仅当总单号中存在
                            //数量只有存在的时候，才增加
                            chicangTotal.withDrawQuantity = (Convert.ToInt32(chicangTotal.withDrawQuantity) - Convert.ToInt32(responseInfo.waitingQuantity)).ToString();
                        }
                        chicangTotal.withDrawNumber = string.Join(",", totalOrderBuys);
                        // An empty list flags both the buy row and its memo row for removal.
                        if (chicangTotal.withDrawNumber.Equals(string.Empty))
                        {
                            needDelBuy = true;
                        }
                    }
                    else
                    {
                        List<string> totalOrderBuys = orderList.ToList<string>();
                        totalOrderBuys.Add(responseInfo.localNo);
                        chicangTotal.withDrawNumber = string.Join(",", totalOrderBuys);
                        // Example: list B1 with count 4 plus B3 waiting 1 gives list B1,B3 and
                        // count 5, and the row is re-added.
                        chicangTotal.withDrawQuantity = (Convert.ToInt32(chicangTotal.withDrawQuantity) + Convert.ToInt32(responseInfo.waitingQuantity)).ToString();
                        needAddBuy = true;
                    }
                }
            }
            // The sell row goes through the same steps as the buy row, with its own memo lookup
            // and flags.
            if (chicangTotalSale != null)
            {
                chicangTotalSaleMemo = GlobalValues.chicangTotalList.FirstOrDefault(p => p.code == responseInfo.contractNo && p.buySale == chicangTotalSale.buySale);
                //总单号为空，说明是第一次撤单
                if (string.IsNullOrEmpty(chicangTotalSale.withDrawNumber))
                {
                    chicangTotalSale.withDrawNumber = responseInfo.localNo;
                    chicangTotalSale.withDrawQuantity = responseInfo.waitingQuantity;
                    needAddSale = true;
                }
                else //非首次
                {
                    string[] orderList = chicangTotalSale.withDrawNumber.Split(',');
                    bool noFirstBuy = orderList.Contains(responseInfo.localNo); //FirstBuy判断是否是同一笔订单

                    if (GlobalFunctions.isNull(chicangTotalSale.withDrawQuantity))
                    {
                        chicangTotalSale.withDrawQuantity = "0";
                    }
                    //不是首次
                    if (noFirstBuy)  //如果已存在，说明该订单已返回过状态
                    {
                        //响应为失败状态，则需要删除该状态
                        List<string> totalOrderBuys = orderList.ToList<string>();
                        string status = responseInfo.status;
                        if (status == GlobalConstants.TRADE_STATUS_YICHEDAN || status == GlobalConstants.TRADE_STATUS_FEIDAN)
                        {
                            totalOrderBuys.Remove(responseInfo.localNo);
                            //当且仅当总单号中存在
                            //数量只有存在的时候，才增加
                            chicangTotalSale.withDrawQuantity = (Convert.ToInt32(chicangTotalSale.withDrawQuantity) - Convert.ToInt32(responseInfo.waitingQuantity)).ToString();
                        }
                        chicangTotalSale.withDrawNumber = string.Join(",", totalOrderBuys);
                        // An empty sell list flags the sell row and its memo for removal.
                        if (chicangTotalSale.withDrawNumber.Equals(string.Empty))
                        {
                            needDelSale = true;
                        }
                    }
                    else
                    {
                        List<string> totalOrderBuys = orderList.ToList<string>();
                        totalOrderBuys.Add(responseInfo.localNo);
                        chicangTotalSale.withDrawNumber = string.Join(",", totalOrderBuys);
                        chicangTotalSale.withDrawQuantity = (Convert.ToInt32(chicangTotalSale.withDrawQuantity) + Convert.ToInt32(responseInfo.waitingQuantity)).ToString();
                        needAddSale = true;
                    }
                }
            }

            //总持仓区域添加或删除拆分持仓数据
            Action action4 = delegate
            {
                // Adds run before removals. Removals take the ChiCangDataList lock and then the
                // chicangTotalList lock, one after the other and never nested, the same order
                // delChicangTotalForCancelOrder uses.
                if (needAddBuy)
                {
                    addChicangTotalData(chicangTotal, chicangTotalMemo);
                }
                if (needAddSale)
                {
                    addChicangTotalData(chicangTotalSale, chicangTotalSaleMemo);
                }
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
                lock (GlobalValues.chicangTotalList)
                {
                    if (needDelBuy)
                    {
                        // The memo is only removed when one was found; a null memo leaves
                        // chicangTotalList untouched.
                        if (chicangTotalMemo != null)
                        {
                            GlobalValues.chicangTotalList.Remove(chicangTotalMemo);
                        }
                    }
                    if (needDelSale)
                    {
                        if (chicangTotalSaleMemo != null)
                        {
                            GlobalValues.chicangTotalList.Remove(chicangTotalSaleMemo);
                        }
                    }
                }
            };
            action4();
        }
        #region 加总子持仓表后，锁定总持仓
        private void add()
        {
            // Items are copied into a local list while chicangDetailListFuturesHK is locked. The
            // copy is walked after the lock is released, so addChicangTotalDataInner runs without
            // holding that lock.
            List<ChiCangInfoFuturesOld> list = new List<ChiCangInfoFuturesOld>();
            lock (GlobalValues.chicangDetailListFuturesHK)
            {
                foreach (var item in GlobalValues.chicangDetailListFuturesHK)
                {
                    list.Add(item);
                }
            }
            if (list != null)
            {
                ChiCangInfoFuturesOld chiCangTemp = null;
                //子持仓表添加至总持仓表
                foreach (var item in list)
                {
                    // Only items whose frontSign equals GlobalValues.FRONTSIGN are added to the
                    // totals; the rest are skipped.
                    if (item.frontSign.Equals(GlobalValues.FRONTSIGN))
                    {
                        chiCangTemp = item;
                        this.addChicangTotalDataInner(chiCangTemp);
                    }
                }
            }
        }
        #endregion

        //进行委托响应处理
        public void responseForTradeCancel(CommonClassLib.OrderStatusInfo responseInfo)
        {
            // Passes null for isadd. In the overload below, null takes the same path as false.
            responseForTradeCancel (responseInfo,null);
        }

        public ChiCangInfo getChicangTotalByCode(string code, string buySale)
        {
            // buySale is a numeric string that getChicangTotalBuySale maps to the direction value
            // stored on rows, and Convert.ToInt32 throws if it is not numeric. The first row with
            // that code and direction is returned, or null if there is none.
            int type = getChicangTotalBuySale(Convert.ToInt32(buySale));
             if (GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == code && p.buySale == type) != null)
            {
                return GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == code && p.buySale == type);
            }
            return null;
        }
        
        //进行委托响应处理
        public void responseForTradeCancel(CommonClassLib.OrderStatusInfo responseInfo, bool? isadd)
        {
            // isType 1 and 2 go to delChicangTotalForCancelOrder, 6 goes to
            // delChicangTotalForCancelOrderFutures, and 7 goes to
            // delChicangTotalForCancelOrderFuturesOld; any other value makes no change.
            int isType = GlobalFunctions.getIsTypeByStaticType(responseInfo.isType);
            if (isType == 1 || isType == 2)
            {
                //修改待撤数据
                this.delChicangTotalForCancelOrder(responseInfo);
            }
            else if (isType == 6)
            {
                //修改待撤数据
                if (isadd == true)
                {
                    //撤单出错
                    this.delChicangTotalForCancelOrderFutures(responseInfo);
                }
                else
                {
                    //撤单返回
                    this.delChicangTotalForCancelOrderFutures(responseInfo);
                }
            }
            else if (isType == 7)
            {
                this.delChicangTotalForCancelOrderFuturesOld(responseInfo);
            }
        }

        /// <summary>
        /// Ends the wait-for-close auto-cancel mode. This happens only when waitEndCancelFlag is
        /// set and checkSellOption rejects the order's stock and order number; the pending list is
        /// then emptied under its lock, the flag is cleared, and the reset is logged.
        /// </summary>
        public void autoCancelOrder(CommonClassLib.NetInfo obj)
        {
            if (BaseLib.GlobalValues.waitEndCancelFlag == true)
            {
                CommonClassLib.OrderInfo info = obj.Data as CommonClassLib.OrderInfo;
                // The stock is resolved from the order's code and isType, so checkSellOption sees
                // the same instrument the order was placed on.
                StockInfo stockInfo = BaseLib.ManagerStockData.getStockByCode(info.code, info.isType);
                if (!GlobalFunctions.checkSellOption(stockInfo, info.orderNumber))
                {
                    lock (GlobalValues.waitEndCancelOrderList)
                    {
                        // The list is emptied before the flag is cleared, so the flag is only off
                        // once no pending entries remain.
                        GlobalValues.waitEndCancelOrderList.Clear();
                    }
                    GlobalValues.waitEndCancelFlag = false; 
                    GlobalFunctions.logOperation("自动撤单复位！");
                }
            }
        }

        /// <summary>
        /// Wraps the order in an InfoData tagged as a trade-button order and hands it to the main
        /// form's Info_InfoHandler, with a new FormTradeFuturesOld as the sender.
        /// </summary>
        public void updateOrderInfoWhenCancel(CommonClassLib.NetInfo obj)
        {
            CommonClassLib.OrderInfo info = obj.Data as CommonClassLib.OrderInfo;

            //执行买入
            InfoData data = new InfoData();
            data.custom = info;
            data.infoType = GlobalConstants.INFOTYPE_TRADEBUTTON_ODER;

            main.Info_InfoHandler(new FormTradeFuturesOld(), new BaseLib.InfoEvent(data));
        }

        #endregion


        #region 撤单时候，修改总持仓中虚影订单的成交数量等信息
        /// <summary>
        /// Applies a cancel status to the total row with the same code and direction, found through
        /// getChicangTotalByCode. If no such row exists, nothing changes.
        /// </summary>
        private void updateChicangTotalbyCancelOrderStatus(CommonClassLib.OrderStatusInfo info)
        {
            int buySale = Convert.ToInt32(info.buySale);
            {
                //得到当前买的持仓数据
                ChiCangInfo chicangBuy = getChicangTotalByCode(info.contractNo, info.buySale);
                if (chicangBuy != null)
                {
                    // canCancel drops by the waiting quantity, both read through GetIntFromString.
                    // Example: canCancel 10 and waitingQuantity 4 leave 6.
                    chicangBuy.canCancel = Convert.ToString(convertor.GetIntFromString(chicangBuy.canCancel) - convertor.GetIntFromString(info.waitingQuantity));
                    // withDrawNumber and withDrawQuantity are overwritten with this single order
                    // rather than appended, unlike the cancel updaters above.
                    chicangBuy.withDrawNumber = info.localNo;
                    chicangBuy.withDrawQuantity = info.waitingQuantity;
                    //重新计算总持仓的方向
                    convertBuySaleDescForChiCangTotal(chicangBuy);
                   
                }
            }
        }
        #endregion


        #region  条件单和止盈止损单相关方法
       
        /// <summary>
        /// Returns at once unless the ChaoDan form is open; otherwise that form resets its auto
        /// order from the given order.
        /// </summary>
        public void setYingSunForChaoDanOrder(BaseLib.Bean.WeiTuoInfo weituo)
        {
            if (!GlobalFunctions.FormIsExist(GlobalConstants.FORM_KEY_FORM_CHAODAN))
            {
                return;
            }
            FormChaoDan form = GlobalFunctions.getFormByFormKey(GlobalConstants.FORM_KEY_FORM_CHAODAN) as FormChaoDan;
            form.resetAutoOrder(weituo);
        }

        public void setYingSunForQuickHandOrder(BaseLib.Bean.WeiTuoInfo weituo)
        {
            
            
            // The same open-form check as above. The open ChaoDan form then resets its quick-hand
            // order from the given order.
            if (!GlobalFunctions.FormIsExist(GlobalConstants.FORM_KEY_FORM_CHAODAN))
            {
                return;
            }

            FormChaoDan form = GlobalFunctions.getFormByFormKey(GlobalConstants.FORM_KEY_FORM_CHAODAN) as FormChaoDan;
            form.resetKuaisuShoushuweituo(weituo);
        }

        public static WeiTuoInfo getWeiTuo(CommonClassLib.OrderInfo info)
        {
            // Lists are searched in a fixed order, the general list first and then the CN, HK and
            // AM stock lists, and the first match by code and mapped direction wins. With several
            // orders of the same code and side, the earliest one in the first list that holds any
            // of them is returned.
            WeiTuoInfo weituo = GlobalValues.WeiTuoDataList.FirstOrDefault(p => p.code == info.code && p.buySale == getBuySaleByCode(info.buySale)); //只判断合约和买卖方向，不能取委托状态进行判断，根据情景定制
            if (weituo == null)
            {
                weituo = GlobalValues.WeiTuoDataListStockCN.FirstOrDefault(p => p.code == info.code && p.buySale == getBuySaleByCode(info.buySale));
            }
            if (weituo == null)
            {
                weituo = GlobalValues.WeiTuoDataListStockHK.FirstOrDefault(p => p.code == info.code && p.buySale == getBuySaleByCode(info.buySale));
            }
            if (weituo == null)
            {
                weituo = GlobalValues.WeiTuoDataListStockAM.FirstOrDefault(p => p.code == info.code && p.buySale == getBuySaleByCode(info.buySale));
            }
            return weituo;
        }

        public static WeiTuoInfo getWeiTuoBySeq(CommonClassLib.OrderInfo info)
        {
            // The same list order as getWeiTuo, matched by seq alone; returns null if no list
            // holds that seq.
            WeiTuoInfo weituo = GlobalValues.WeiTuoDataList.FirstOrDefault(p => p.seq == info.seq);
            if (weituo == null)
            {
                weituo = GlobalValues.WeiTuoDataListStockCN.FirstOrDefault(p => p.seq == info.seq);
            }
            if (weituo == null)
            {
                weituo = GlobalValues.WeiTuoDataListStockHK.FirstOrDefault(p => p.seq == info.seq);
            }
            if (weituo == null)
            {
                weituo = GlobalValues.WeiTuoDataListStockAM.FirstOrDefault(p => p.seq == info.seq);
            }
            return weituo;
        }

        /// <summary>
        /// Mode of the next condition-order response. updateOrderInfoListForConditionOrder reads it
        /// and immediately resets it to 0, so each nonzero value applies to one response only.
        /// </summary>
        int delOperation = 0; //0是正常撤单；1是条件单；2是止盈止损单
        public void updateOrderInfoListForConditionOrder(CommonClassLib.NetInfo obj)
        {
            // The mode is copied before the reset, so the rest of the method works from the value
            // set for this response.
            int index = delOperation;
            delOperation = 0;

            CommonClassLib.NetInfo objTemp = obj as CommonClassLib.NetInfo;
            string errorCode = "";
            // A failure text chosen from the error code is shown in main.pwdWin and focused before
            // any order handling below.
            if (objTemp.errorCode == CommonClassLib.ErrorCode.ERR_MODIFY_001)
            {
                errorCode = GlobalFunctions.getTxtByKey("FormModifyPassword_ModifyFail_PwdError");
            }
            else if (objTemp.errorCode == CommonClassLib.ErrorCode.ERR_LOGIN_0004)
            {
                errorCode = "密码修改失败，" + CommonClassLib.ErrorCode.ERR_LOGIN_0004_MSG;
            }
            else
            {
                errorCode = GlobalFunctions.getTxtByKey("FormModifyPassword_ModifyFail_ServerError");
            }
            main.pwdWin.showFailMsg(errorCode);
            main.pwdWin.Focus();
            // ERR_BILL_OPERATE_ERR takes the failure path. Every other error code, including the
            // two checked above, takes the success path in the else branch.
            if (objTemp.errorCode == CommonClassLib.ErrorCode.ERR_BILL_OPERATE_ERR) //条件单的成功和失败，委托单全部
            {
                if (index == 0)
                {
                    OrderInfo info = (objTemp as CommonClassLib.NetInfo).Data as OrderInfo;
                    if (info != null)
                    {
                        // UpdateDataFail gets the code, the mapped direction and the order number;
                        // it is skipped when Data is not an OrderInfo.
                        UpdateDataFail(info.code, getBuySaleByCode(info.buySale), info.orderNumber);
                    }
                }
                else if (index == 1)
                {
                    // The condition sequence is localSystemCode with CONDITION_ORDER_LOCALNO_START
                    // removed; String.Replace removes every occurrence, not only a leading one.
                    string tjSequence = (obj.localSystemCode).Replace(GlobalConstants.CONDITION_ORDER_LOCALNO_START, "");
                    bool needchange=false;
                    ConditionOrderInfo conditionorderinfo = GlobalValues.conditionDataList.FirstOrDefault(p => p.tjSequence == tjSequence);
                    if (conditionorderinfo != null)
                    {
                        // A condition already marked notice-invalid or paused keeps its status,
                        // and any other status becomes order-failed.
                        if (!((conditionorderinfo.tjStatus == GlobalConstants.CONDITION_ORDER_STATUS_TONGZHIWEIYOUXIAO))&&(!(conditionorderinfo.tjStatus == GlobalConstants.CONDITION_ORDER_STATUS_PAUSE)))
                        {
                            conditionorderinfo.tjStatus = GlobalConstants.CONDITION_ORDER_STATUS_ORDER_FAIL;
                            needchange = true;
                        }
                    }
                    // The condition form is cleared only when a status was changed, the form is
                    // open, and the form shows this same sequence.
                    if (needchange&&GlobalFunctions.FormIsExist(GlobalConstants.FORM_KEY_CONDITIONORDER))
                    {
                        FormConditionSet form = GlobalFunctions.getFormByFormKey(GlobalConstants.FORM_KEY_CONDITIONORDER) as FormConditionSet;
                        if (form.currentConditionNo == tjSequence)
                        {
                            form.clearData();
                        }
                    }
                }
                else if (index == 2)
                {
                    // The stop-profit/stop-loss sequence is localSystemCode with
                    // YINGSUN_ORDER_LOCALNO_START removed, and it is first looked up among the
                    // condition records.
                    string tjSequence = (obj.localSystemCode).Replace(GlobalConstants.YINGSUN_ORDER_LOCALNO_START, "");
                    ConditionOrderInfo conditionorderinfo = GlobalValues.conditionDataList.FirstOrDefault(p => p.tjSequence == tjSequence);
                    if (conditionorderinfo != null)
                    {
                        // Unlike the condition-order branch, the form check here sits inside the
                        // status check, so the form is only cleared when the status was changed.
                        if (!((conditionorderinfo.tjStatus == GlobalConstants.CONDITION_ORDER_STATUS_TONGZHIWEIYOUXIAO)) && (!(conditionorderinfo.tjStatus == GlobalConstants.CONDITION_ORDER_STATUS_PAUSE)))
                        {
                            conditionorderinfo.tjStatus = GlobalConstants.CONDITION_ORDER_STATUS_ORDER_FAIL;
                            if (GlobalFunctions.FormIsExist(GlobalConstants.FORM_KEY_CONDITIONORDER))
                            {
                                FormConditionSet form = GlobalFunctions.getFormByFormKey(GlobalConstants.FORM_KEY_CONDITIONORDER) as FormConditionSet;
                                if (form.currentConditionNo == tjSequence)
                                {
                                    form.clearData();
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no condition record, the sequence is treated as the local number of
                        // an ordinary order. The general list is tried first, and a found order is
                        // marked void.
                        WeiTuoInfo orderinfo = GlobalValues.WeiTuoDataList.FirstOrDefault(p => p.localNo == ((obj.localSystemCode).Replace(GlobalConstants.YINGSUN_ORDER_LOCALNO_START, "")));
                        if (orderinfo != null)
                        {
                            orderinfo.status = GlobalConstants.TRADE_STATUS_FEIDAN;
                            if (GlobalFunctions.FormIsExist(GlobalConstants.FORM_KEY_YINGSUNSET))
                            {
                                FormYingSunSet form = GlobalFunctions.getFormByFormKey(GlobalConstants.FORM_KEY_YINGSUNSET) as FormYingSunSet;
                                if (form.currYingSunNo == tjSequence)
                                {
                                    form.clearData();
                                }
                            }
                        }
                        else
                        { 
                            WeiTuoInfo orderinfo1 = GlobalValues.WeiTuoDataListStockCN.FirstOrDefault(p => p.localNo == ((obj.localSystemCode).Replace(GlobalConstants.YINGSUN_ORDER_LOCALNO_START, "")));
                            WeiTuoInfo orderinfo2 = GlobalValues.WeiTuoDataListStockHK.FirstOrDefault(p => p.localNo == ((obj.localSystemCode).Replace(GlobalConstants.YINGSUN_ORDER_LOCALNO_START, "")));
                            WeiTuoInfo orderinfo3 = GlobalValues.WeiTuoDataListStockAM.FirstOrDefault(p => p.localNo == ((obj.localSystemCode).Replace(GlobalConstants.YINGSUN_ORDER_LOCALNO_START, "")));
                            // When the general list has no match, CN takes precedence over HK, and
                            // HK over AM, if more than one list holds the number.
                            WeiTuoInfo orderinfo0 = orderinfo1 != null ? orderinfo1 : orderinfo2 != null ? orderinfo2 : orderinfo3;
                            if (orderinfo0 != null)
                            {
                                orderinfo0.status = GlobalConstants.TRADE_STATUS_FEIDAN;
                                if (GlobalFunctions.FormIsExist(GlobalConstants.FORM_KEY_YINGSUNSET))
                                {
                                    FormYingSunSet form = GlobalFunctions.getFormByFormKey(GlobalConstants.FORM_KEY_YINGSUNSET) as FormYingSunSet;
                                    if (form.currYingSunNo == tjSequence)
                                    {
                                        form.clearData();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Success for an ordinary cancel passes the response's OrderInfo to
                // UpdateDataSuccess, which may be null when Data is not an OrderInfo.
                if (index == 0)
                {
                    UpdateDataSuccess((objTemp as CommonClassLib.NetInfo).Data as OrderInfo);
                }
                else if (index == 1)
                {
                    string tjSequence = (obj.localSystemCode).Replace(GlobalConstants.CONDITION_ORDER_LOCALNO_START, "");
                    ConditionOrderInfo conditionorderinfo = GlobalValues.conditionDataList.FirstOrDefault(p => p.tjSequence == tjSequence);
                    if (conditionorderinfo != null)
                    {
                        // On success only a notice-invalid condition keeps its status; a paused
                        // one is moved to waiting-for-trigger along with every other status.
                        if (!((conditionorderinfo.tjStatus == GlobalConstants.CONDITION_ORDER_STATUS_TONGZHIWEIYOUXIAO)))
                        {
                            // The condition form is then cleared only if it is open and shows this
                            // sequence.
                            conditionorderinfo.tjStatus = GlobalConstants.CONDITION_ORDER_STATUS_WAIT_TRIGGER;
                            if (GlobalFunctions.FormIsExist(GlobalConstants.FORM_KEY_CONDITIONORDER))
                            {
                                FormConditionSet form = GlobalFunctions.getFormByFormKey(GlobalConstants.FORM_KEY_CONDITIONORDER) as FormConditionSet;
                                if (form.currentConditionNo == tjSequence)
                                {
                                    form.clearData();
                                }
                            }
                        }
                    }
                }
                else if (index == 2)
                {
                    string tjSequence = (obj.localSystemCode).Replace(GlobalConstants.YINGSUN_ORDER_LOCALNO_START, "");
                    ConditionOrderInfo conditionorderinfo = GlobalValues.conditionDataList.FirstOrDefault(p => p.tjSequence == tjSequence);
                    if (conditionorderinfo != null)
                    {
                        if (!((conditionorderinfo.tjStatus == GlobalConstants.CONDITION_ORDER_STATUS_TONGZHIWEIYOUXIAO)))
                        {
                            // The stop-profit/stop-loss success path treats a condition record the
                            // same way as the condition-order path above.
                            conditionorderinfo.tjStatus = GlobalConstants.CONDITION_ORDER_STATUS_WAIT_TRIGGER;
                            if (GlobalFunctions.FormIsExist(GlobalConstants.FORM_KEY_CONDITIONORDER))
                            {
                                FormConditionSet form = GlobalFunctions.getFormByFormKey(GlobalConstants.FORM_KEY_CONDITIONORDER) as FormConditionSet;
                                if (form.currentConditionNo == tjSequence)
                                {
                                    form.clearData();
                                }
                            }
                        }
                    }
                    else
                    {
                        // The general order list is matched against the code with either the
                        // stop-profit/stop-loss prefix or the quick-order prefix removed. The CN,
                        // HK and AM lists are not searched on this path.
                        WeiTuoInfo orderinfo = GlobalValues.WeiTuoDataList.FirstOrDefault(p => (p.localNo == ((obj.localSystemCode).Replace(GlobalConstants.YINGSUN_ORDER_LOCALNO_START, "")) || (p.localNo == ((obj.localSystemCode).Replace(GlobalConstants.YINGSUN_QUICK_ORDER_LOCALNO_START, "")))));
                        if (orderinfo != null)
                        {
                            if (orderinfo.isSetZhiSun==true)
                            {
                                orderinfo.status = GlobalConstants.TRADE_STATUS_ZHISUN_ZHANGTING;
                            }
                            else
                            {
                                orderinfo.status = GlobalConstants.TRADE_STATUS_ZHISUN_ZHANGTING;
                            }
                            // Both the stop-profit/stop-loss form and the quick-hand form are
                            // cleared when they are open and show this sequence.
                            if (GlobalFunctions.FormIsExist(GlobalConstants.FORM_KEY_YINGSUNSET))
                            {
                                FormYingSunSet form = GlobalFunctions.getFormByFormKey(GlobalConstants.FORM_KEY_YINGSUNSET) as FormYingSunSet;
                                if (form.currYingSunNo == tjSequence)
                                {
                                    form.clearData();
                                }
                            }
                            if (GlobalFunctions.FormIsExist(GlobalConstants.FORM_KEY_FORM_QUICKHAND))
                            {
                                FormQuickHand form = GlobalFunctions.getFormByFormKey(GlobalConstants.FORM_KEY_FORM_QUICKHAND) as FormQuickHand;
                                if (form.currYingSunNo == tjSequence)
                                {
                                    form.clearData();
                                }
                            }
                        }
                    }
                }
            }
            
        }
        #endregion

        #region 止盈止损单

        public void updateOrderInfoListForYingSunOrder(string orderno, VelnoVik.search.FormYingSunSet form)
        {
        }


        #endregion

        #region 推成交信息
        //成交推送生成的成交明细行
        private static ChengJiaoDetailInfo newChengJiaoDetailInfo(CommonClassLib.FilledResponseInfo responseInfo)
        {
            // Builds a detail row from the fill push. Direction is mapped through
            // getBuySaleByCode, pingcangNumber starts at 0, and date and time come from the fill
            // date and time.
            return new ChengJiaoDetailInfo { accountNo = responseInfo.accountNo, buySale = GlobalFunctions.getBuySaleByCode(responseInfo.buySale), code = responseInfo.code,
                jiaoyisuo_code = responseInfo.exchangeCode, filledNo = responseInfo.filledNo, okNumber = responseInfo.filledNumber, pingcangNumber = "0", okAdvPrice = responseInfo.filledPrice,
                orderNo = responseInfo.orderNo, shouxufei = responseInfo.commsion, systemNo = responseInfo.systemNo, date = responseInfo.filledDate, time = responseInfo.filledTime };
        }

        //上海股票推成交
        //查询委托汇总信息，获取成交均价后，根据成交返回的结果，修改子持仓的现价
        //添加到总持仓中
        private void addChengJiaoDetailData_stock_sh_OrderData(CommonClassLib.FilledResponseInfo responseInfo, bool onlyAddFilledDataFlag)
        {
            // A fill already listed with the same filledNo and filledTime is skipped, so a
            // repeated push adds no second row.
            ChengJiaoDetailInfo info = GlobalValues.ChengJiaoDetailDataList.FirstOrDefault(p => p.filledNo == responseInfo.filledNo && p.time == responseInfo.filledTime);
            if (info == null)
            {
                info = newChengJiaoDetailInfo(responseInfo);
                //添加到成交中

                Action action4 = delegate
                {
                    // With onlyAddFilledDataFlag true the row also goes into TiaoqiDetailDataList.
                    // Both inserts use index 0, so the lists keep the newest fill first, and each
                    // list is locked only for its own insert.
                    if (onlyAddFilledDataFlag == true)
                    {
                        lock (GlobalValues.TiaoqiDetailDataList)
                        {
                            GlobalValues.TiaoqiDetailDataList.Insert(0, info);
                        }
                    }
                    lock (GlobalValues.ChengJiaoDetailDataList)
                    {
                        GlobalValues.ChengJiaoDetailDataList.Insert(0, info);
                    }
                };
                //全部都添加调期类型暂时无法判断
                action4();
            }
        }
        #endregion
        /// <summary>
        /// The same duplicate check and front insert as the Shanghai handler, applied to
        /// ChengJiaoDetailDataListFuturesCN under its own lock.
        /// </summary>
        public void addChengJiaoDetailDataFuturesCN(CommonClassLib.FilledResponseInfo responseInfo, bool onlyAddFilledDataFlag)
        {
            ChengJiaoDetailInfo info = GlobalValues.ChengJiaoDetailDataListFuturesCN.FirstOrDefault(p => p.filledNo == responseInfo.filledNo && p.time == responseInfo.filledTime);
            if (info == null)
            {
                info = newChengJiaoDetailInfo(responseInfo);
                lock (GlobalValues.ChengJiaoDetailDataListFuturesCN)
                {
                    GlobalValues.ChengJiaoDetailDataListFuturesCN.Insert(0, info);
                }
            }
        }
        /// <summary>
        /// The same duplicate check on filledNo and filledTime, applied to
        /// ChengJiaoDetailDataListFuturesHK, with the new row inserted first under that list's
        /// lock.
        /// </summary>
        public void addChengJiaoDetailDataHK(CommonClassLib.FilledResponseInfo responseInfo, bool onlyAddFilledDataFlag)
        {
            ChengJiaoDetailInfo info = GlobalValues.ChengJiaoDetailDataListFuturesHK.FirstOrDefault(p => p.filledNo == responseInfo.filledNo && p.time == responseInfo.filledTime);
            if (info == null)
            {
                info = newChengJiaoDetailInfo(responseInfo);
                //添加到成交中
                Action action4 = delegate
                {
                    lock (GlobalValues.ChengJiaoDetailDataListFuturesHK)
                    {
                        GlobalValues.ChengJiaoDetailDataListFuturesHK.Insert(0, info);
                    }
                };
                //全部都添加调期类型暂时无法判断
                action4();
            }
        }

       
        #region 业务常量及枚举
        /// <summary>
        /// Keeps the main form, which supplies pwdWin and Info_InfoHandler to the handlers above
        /// and serves as owner and anchor of the fill message window.
        /// </summary>
        public FrontServerLogic(FormLogInfo main)
        {
            this.main = main;
        }

        /// <summary>
        /// 主窗口
        /// </summary>
        private FormLogInfo main;

        #endregion

        private void messageFormshow(string msg)
        {
            #region 创建消息窗口
            // A window is only built when the ReceiveFilledMsgClick setting converts to 1; any
            // other value shows nothing.
            if (convertor.ToInt32(GlobalFunctions.GetConfigurationInfo("ReceiveFilledMsgClick")) == 1)
            {
                Action action6 = delegate
                {
                    FormMsg msgWin = new FormMsg();
                    msgWin.Init(msg, false, false, false);//不显示备注,不显示可撤单本地流水号
                    msgWin.Owner = main;
                    msgWin.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                    msgWin.ShowInTaskbar = false;
                    // Places the window near the main form's bottom-right corner, treating a
                    // negative X or Y as 0. Example: main at X 100 and width 800 with a message
                    // width of 300 gives Left 108+800-300-20 = 588; Y 50, height 600 and a message
                    // height of 200 give Top 50+600-200-20 = 430.
                    msgWin.Left = ((main.Location.X < 0 ? 0 : main.Location.X + 8) + main.Width - msgWin.Width - 20);
                    msgWin.Top = ((main.Location.Y < 0 ? 0 : main.Location.Y) + main.Height - msgWin.Height - 20);
                    // The window is shown without blocking, owned by the main form and kept out of
                    // the taskbar, so it stays tied to the main form.
                    msgWin.Show();
                };
                //如果成交回报时有前端单号，则显示提示信息
                if (GlobalFunctions.getFormByFormKey(GlobalConstants.FORM_KEY_QHCD).Visible == false)
                {
                    // The message is shown only while the QHCD form is hidden.
                    action6();
                }
            }
            #endregion
        }
    }
}
