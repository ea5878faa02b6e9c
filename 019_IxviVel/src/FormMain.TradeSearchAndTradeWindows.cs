/*
 * Routes messages from the trading query, order, hold and alarm windows to the back-end calls and
 * windows that act on them. TradeSearchHandler and DoTradeAll compare the message's InfoType
 * against known values and then cancel orders, refresh order, fill, hold and account lists, open
 * modal modify dialogs, or pass orders to frontServerObj, frontServerConnectionObj_CITT,
 * mainLogicObj or the spot and CN wrappers. Refresh requests raise shared flags in
 * BaseLib.GlobalValues before the request is sent. Methods that build or activate windows first
 * marshal onto the UI thread with Invoke and re-enter themselves. Each new window subscribes
 * Info_InfoHandler, and SendInfoToTradeFrm forwards messages to the classic and modern trade
 * windows.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.bean;
using CommonClassLib;
using VelnoVik;
using StockCNLib;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxviVel
{
    public partial class FormMain : Form
    {
        #region 管理业务逻辑行为方法

        #region 交易查询窗口消息处理
        /// <summary>
        /// 处理交易查询窗口发来的撤单、改单、刷新等请求
        /// </summary>
        private void TradeSearchHandler(object sender, BaseLib.InfoData data)
        {
            // Each message matches at most one branch of this else-if chain, tested in order; an
            // InfoType that matches none is ignored. A tab switch is passed on in a new InfoData
            // whose Info is getSearchTabType(3, tabIndex), not the raw index, so the search form
            // receives the converted tab type while changeActionSearchFormTab still gets the
            // original index.
            if (data.InfoType == BaseLib.InfoType.Common_ActiveSearchTab)//切换查询窗口标签
            {
                int tabIndex = (int)data.Info;
                BaseLib.InfoData ifData = new BaseLib.InfoData();
                ifData.InfoType = BaseLib.InfoType.Common_ActiveSearchTab;
                int searchTabType = getSearchTabType(3, tabIndex);
                ifData.Info = searchTabType;
                changeActionSearchFormTab(tabIndex, ifData);
            }
            else if (data.InfoType == BaseLib.InfoType.SelectMarket_Send_StockInfo)//选择代码
            {
                // The second argument is true here, as it is in DoTradeAll's code-selection
                // branch.
                selectStockByStockInfo(data.Info as BaseLib.StockInfo, true);
            }
            else if (data.InfoType == BaseLib.InfoType.Search_Send_ActiveWinInfo)
            {
                // A direct unboxing cast, so Info must hold a boxed int or this line throws
                // InvalidCastException.
                int tabType = (int)data.Info;
                activeMarketListWinByStockInfo(tabType);
            }
            #region 撤单
            else if (data.InfoType == BaseLib.InfoType.OrderList_Send_CancelInfoFutures)
            {
                // Single-order cancels pass the WeiTuoInfo through an "as" cast, so a payload of
                // another type reaches the cancel call as null.
                frontServerObj.doCancelOrderFutures(data.Info as WeiTuoInfo);
            }
            else if (data.InfoType == BaseLib.InfoType.OrderList_Send_CancelInfoSpot)
            {
                frontServerObj.doCancelOrderSpot(data.Info as WeiTuoInfo);
            }
            else if (data.InfoType == BaseLib.InfoType.OrderList_Send_CancelInfoKRX)
            {
                // KRX, ASX and Hong Kong stock cancels all use doCancelOrderStockHK with flag 0,
                // while the AM branch below uses the same method with flag 1.
                frontServerObj.doCancelOrderStockHK(data.Info as WeiTuoInfo, 0);
            }
            else if (data.InfoType == BaseLib.InfoType.OrderList_Send_CancelInfoSGXQ)
            {
                frontServerObj.doCancelOrderStockSGXQ(data.Info as WeiTuoInfo);
            }
            else if (data.InfoType == BaseLib.InfoType.OrderList_Send_CancelInfoASX)
            {
                frontServerObj.doCancelOrderStockHK(data.Info as WeiTuoInfo, 0);
            }
            else if (data.InfoType == BaseLib.InfoType.OrderList_Send_CancelInfoStockHK)
            {
                frontServerObj.doCancelOrderStockHK(data.Info as WeiTuoInfo, 0);
            }
            else if (data.InfoType == BaseLib.InfoType.OrderList_Send_CancelInfoStockCN)
            {
                frontServerObj.doCancelOrderStockCN(data.Info as WeiTuoInfo);
            }
            else if (data.InfoType == BaseLib.InfoType.OrderList_Send_CancelInfoStockAM)
            {
                frontServerObj.doCancelOrderStockHK(data.Info as WeiTuoInfo, 1);
            }
            else if (data.InfoType == BaseLib.InfoType.OrderList_Send_CancelInfoFuturesCN)
            {
                frontServerObj.doCancelOrderFuturesCN(data.Info as WeiTuoInfo);
            }
            else if (data.InfoType == BaseLib.InfoType.OrderList_Send_CancelInfoStrategy)
            {
                // Strategy orders are cancelled through strategyTriggerLogic, not frontServerObj.
                strategyTriggerLogic.doCancelOrderStrategy(data.Info as WeiTuoInfo);
            }
            #endregion
            #region 全部撤单
            else if (data.InfoType == BaseLib.InfoType.OrderList_Send_CancelInfoFuturesAll)
            {
                // Cancel-all requests carry no payload, so each branch only picks which market's
                // bulk cancel to call.
                frontServerObj.doCancelOrderFuturesAll();
            }
            else if (data.InfoType == 1238)
            {
                frontServerObj.doCancelOrderINEAll();
            }
            else if (data.InfoType == BaseLib.InfoType.OrderList_Send_CancelInfoStockHKAll)
            {
                frontServerObj.doCancelOrderStockHKAll();
            }
            else if (data.InfoType == BaseLib.InfoType.OrderList_Send_CancelInfoStockCNAll)
            {
                frontServerObj.doCancelOrderStockCNAll();
            }
            else if (data.InfoType == BaseLib.InfoType.OrderList_Send_CancelInfoStockAMAll)
            {
                frontServerObj.doCancelOrderStockAMAll();
            }
            else if (data.InfoType == BaseLib.InfoType.OrderList_Send_CancelInfoFuturesCNAll)
            {
                frontServerObj.doCancelOrderFuturesCNAll();
            }
            else if (data.InfoType == BaseLib.InfoType.OrderList_Send_CancelInfoStrategyAll)
            {
                strategyTriggerLogic.doCancelOrderStrategyAll();
            }
            else if (data.InfoType == BaseLib.InfoType.OrderList_Send_CancelInfoSpotAll)
            {
                frontServerObj.doCancelOrderSpotAll();
            }
            else if (data.InfoType == BaseLib.InfoType.OrderList_Send_CancelInfoStockKRXAll)
            {
                frontServerObj.doCancelOrderStockKRXAll();
            }
            else if (data.InfoType == BaseLib.InfoType.OrderList_Send_CancelInfoStockSGXQAll)
            {
                frontServerObj.doCancelOrderStockSGXQAll();
            }
            else if (data.InfoType == BaseLib.InfoType.OrderList_Send_CancelInfoStockASXAll)
            {
                // The ASX and generic stock cancel-all share doCancelOrderStockAll and differ only
                // in the TradeType value cast from an integer literal.
                frontServerObj.doCancelOrderStockAll((BaseLib.TradeType)8192);
            }
            else if (data.InfoType == BaseLib.InfoType.OrderList_Send_CancelInfoStockAll)
            {
                frontServerObj.doCancelOrderStockAll((BaseLib.TradeType)61184);
            }
            #endregion
            #region 改单
            else if (data.InfoType == BaseLib.InfoType.SearchStockHK_Send_ModifyInfo)
            {
                // Each modify branch builds its dialog inside Invoke, so it is created on the UI
                // thread. Invoke is synchronous and ShowDialog is modal, so the calling thread
                // waits here until the user closes the dialog. Subscribing Info_InfoHandler lets
                // the dialog's own messages reach the main form's handler.
                GuaDanInfo guadan = data.Info as GuaDanInfo;
                this.Invoke(new Action(() =>
                {
                    VelnoVik.FormModifyStockHK m_winView = new VelnoVik.FormModifyStockHK(guadan);
                    m_winView.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    m_winView.ShowDialog();
                }));
            }
            else if (data.InfoType == BaseLib.InfoType.SearchStockAM_Send_ModifyInfo)
            {
                GuaDanInfo guadan = data.Info as GuaDanInfo;
                this.Invoke(new Action(() =>
                {
                    VelnoVik.FormModifyStockAM m_winView = new VelnoVik.FormModifyStockAM(guadan);
                    m_winView.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    m_winView.ShowDialog();
                }));
            }
            else if (data.InfoType == BaseLib.InfoType.SearchStockCN_Send_ModifyInfo)
            {
                GuaDanInfo guadan = data.Info as GuaDanInfo;
                this.Invoke(new Action(() =>
                {
                    VelnoVik.FormModifyStockCN m_winView = new VelnoVik.FormModifyStockCN(guadan);
                    m_winView.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    m_winView.ShowDialog();
                }));
            }
            else if (data.InfoType == BaseLib.InfoType.SearchFutures_Send_ModifyInfo)
            {
                GuaDanInfo guadan = data.Info as GuaDanInfo;
                this.Invoke(new Action(() =>
                {
                    VelnoVik.FormModifyFutures m_winView = new VelnoVik.FormModifyFutures(guadan);
                    m_winView.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    m_winView.ShowDialog();
                }));
            }
            else if (data.InfoType == BaseLib.InfoType.SearchStrategy_Send_ModifyInfo)
            {
                // The strategy dialog takes the WeiTuoInfo order record, while every other modify
                // branch takes a GuaDanInfo.
                WeiTuoInfo weituo = data.Info as WeiTuoInfo;
                this.Invoke(new Action(() =>
                {
                    VelnoVik.FormModifyStrategy m_winView = new VelnoVik.FormModifyStrategy(weituo);
                    m_winView.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    m_winView.ShowDialog();
                }));
            }
            else if (data.InfoType == BaseLib.InfoType.SearchFuturesCN_Send_ModifyInfo)
            {
                GuaDanInfo guadan = data.Info as GuaDanInfo;
                this.Invoke(new Action(() =>
                {
                    // China futures orders reuse the same FormModifyFutures dialog as the other
                    // futures branch.
                    VelnoVik.FormModifyFutures m_winView = new VelnoVik.FormModifyFutures(guadan);
                    m_winView.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    m_winView.ShowDialog();
                }));
            }
            else if (data.InfoType == BaseLib.InfoType.SearchStockKRX_Send_ModifyInfo)
            {
                GuaDanInfo guadan = data.Info as GuaDanInfo;
                this.Invoke(new Action(() =>
                {
                    // KRX orders reuse the Hong Kong stock modify dialog.
                    VelnoVik.FormModifyStockHK m_winView = new VelnoVik.FormModifyStockHK(guadan);
                    m_winView.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    m_winView.ShowDialog();
                }));
            }
            #endregion
            #region 刷新委托
            else if (data.InfoType == BaseLib.InfoType.OrderList_Send_FrushInfoStockHK)
            {
                // Every order-list refresh raises the shared isFrushOrderDataList flag before
                // sending its request. The Hong Kong and futures requests pass true here, while
                // the load-all-orders branches further down call the same methods with false.
                BaseLib.GlobalValues.isFrushOrderDataList = true;
                frontServerObj.requestOrderStockHK(true);
            }
            else if (data.InfoType == BaseLib.InfoType.OrderList_Send_FrushInfoFutures)
            {
                BaseLib.GlobalValues.isFrushOrderDataList = true;
                frontServerObj.requestOrder(true);
            }
            else if (data.InfoType == BaseLib.InfoType.Common_Send_ConditionSetInfo)
            {
                // A condition-order refresh uses its own flag, isFrushConditionDataList, instead
                // of the order-list flag.
                BaseLib.GlobalValues.isFrushConditionDataList = true;
                frontServerObj.requestConditionSet();
            }
            else if (data.InfoType == BaseLib.InfoType.OrderList_Send_FrushInfoFuturesInner)
            {
                // The inner futures refresh takes one of two paths. When InnerTradeFlag is false,
                // the request goes to the CITT connection and FuturesCN.IsRefreshingOrderDataList
                // is also set. When it is true, the request goes to
                // frontServerObj.requestOrder(true), the same call the plain futures branch makes.
                BaseLib.GlobalValues.isFrushOrderDataList = true;
                if (!BaseLib.GlobalValues.InnerTradeFlag)
                {
                    BaseLib.TradeDataManager.FuturesCN.IsRefreshingOrderDataList = true;
                    frontServerConnectionObj_CITT.requestOrderList();
                }
                else
                {
                    frontServerObj.requestOrder(true);
                }
            }
            else if (data.InfoType == BaseLib.InfoType.OrderList_Send_FrushInfoStockCN)
            {
                BaseLib.GlobalValues.isFrushOrderDataList = true;
                frontServerObj.requestOrderStockCN();
            }
            else if (data.InfoType == BaseLib.InfoType.OrderList_Send_FrushInfoSpot)
            {
                BaseLib.GlobalValues.isFrushOrderDataList = true;
                frontServerObj.requestOrderSpotGold();
            }
            else if (data.InfoType == BaseLib.InfoType.Order_MessageKey.Order_LoadAllOrderList_Stock)
            {
                // The load-all branches call the same requests as the refresh branches above, but
                // pass false instead of true.
                BaseLib.GlobalValues.isFrushOrderDataList = true;
                frontServerObj.requestOrderStockHK(false);
            }
            else if (data.InfoType == BaseLib.InfoType.Order_MessageKey.Order_LoadAllOrderList_Futures)
            {
                BaseLib.GlobalValues.isFrushOrderDataList = true;
                frontServerObj.requestOrder(false);
            }
            #endregion
            #region 刷新成交
            else if (data.InfoType == BaseLib.InfoType.FillSearch_Send_FrushInfoStockHK)
            {
                // Fill refreshes follow the same pattern as order refreshes, using the
                // isFrushFilledDataList flag.
                BaseLib.GlobalValues.isFrushFilledDataList = true;
                frontServerObj.requestFilledStockHK();
            }
            else if (data.InfoType == BaseLib.InfoType.FillSearch_Send_FrushInfoFutures)
            {
                BaseLib.GlobalValues.isFrushFilledDataList = true;
                frontServerObj.requestFilled();
            }
            else if (data.InfoType == BaseLib.InfoType.FillSearch_Send_FrushInfoFuturesInner)
            {
                BaseLib.GlobalValues.isFrushFilledDataList = true;
                // This test is the positive form of the one used for the inner order refresh, so
                // the two branches are swapped compared with that block. The true case goes to
                // frontServerObj, and the false case goes to CITT and sets
                // IsRefreshingFillDataList.
                if (BaseLib.GlobalValues.InnerTradeFlag)
                {
                    frontServerObj.requestFilled();
                }
                else
                {
                    BaseLib.TradeDataManager.FuturesCN.IsRefreshingFillDataList = true;
                    frontServerConnectionObj_CITT.requestFilledList();
                }
            }
            else if (data.InfoType == BaseLib.InfoType.FillSearch_Send_FrushInfoStockCN)
            {
                BaseLib.GlobalValues.isFrushFilledDataList = true;
                frontServerObj.requestFilledStockCN();
            }
            #endregion
            #region 刷新持仓
            else if (data.InfoType == BaseLib.InfoType.HoldSearch_Send_FrushInfoStockHK)
            {
                BaseLib.GlobalValues.isFrushHoldDataList = true;
                frontServerObj.requestHoldDetailStockHK();
            }
            else if (data.InfoType == BaseLib.InfoType.HoldSearch_Send_FrushInfoFutures)
            {
                // Besides raising the hold flag, the futures hold refresh clears
                // isFrushAccountDataList, so a pending account-refresh flag does not stay set
                // through this request.
                BaseLib.GlobalValues.isFrushHoldDataList = true;
                BaseLib.GlobalValues.isFrushAccountDataList = false;
                frontServerObj.requestHoldDetail();
            }
            else if (data.InfoType == BaseLib.InfoType.YingSunSet_Send_Message_Set)
            {
                // The profit/loss settings request clears the hold flag and raises
                // isFrushYingSunSet instead.
                BaseLib.GlobalValues.isFrushHoldDataList = false;
                BaseLib.GlobalValues.isFrushYingSunSet = true;
                frontServerObj.requestYingSunSet();
            }
            else if (data.InfoType == BaseLib.InfoType.HoldSearch_Send_FrushInfoFuturesInner)
            {
                BaseLib.GlobalValues.isFrushHoldDataList = true;
                if (BaseLib.GlobalValues.InnerTradeFlag)
                {
                    frontServerObj.requestHoldDetail();
                }
                else
                {
                    // On the CITT path, isFrushHoldDataList is raised above and then cleared again
                    // right after requestHoldList returns. From this point the
                    // FuturesCN.IsRefreshingHoldDataList flag is the one left set.
                    BaseLib.TradeDataManager.FuturesCN.IsRefreshingHoldDataList = true;
                    frontServerConnectionObj_CITT.requestHoldList();
                    BaseLib.GlobalValues.isFrushHoldDataList = false;
                }
            }
            else if (data.InfoType == BaseLib.InfoType.HoldSearch_Send_FrushInfoStockCN)
            {
                BaseLib.GlobalValues.isFrushHoldDataList = true;
                frontServerObj.requestHoldDetailStockCN();
            }
            #endregion
            #region 刷新资金
            else if (data.InfoType == BaseLib.InfoType.AccountSearch_Send_FrushInfoStockHK)
            {
                // Each account refresh also refreshes holds, so both flags are raised and both
                // requests are sent. The AM branch further down is the exception: it requests the
                // account only.
                BaseLib.GlobalValues.isFrushAccountDataList = true;
                frontServerObj.requestAccountStockHK();
                BaseLib.GlobalValues.isFrushHoldDataList = true;
                frontServerObj.requestHoldDetailStockHK();
            }
            else if (data.InfoType == BaseLib.InfoType.AccountSearch_Send_FrushInfoFutures)
            {
                BaseLib.GlobalValues.isFrushAccountDataList = true;
                frontServerObj.requestAccount();
                BaseLib.GlobalValues.isFrushHoldDataList = true;
                // The futures account refresh also raises isFrushFutures before the hold request.
                // The other account branches do not set this flag.
                BaseLib.GlobalValues.isFrushFutures = true;
                frontServerObj.requestHoldDetail();
            }
            else if (data.InfoType == BaseLib.InfoType.AccountSearch_Send_FrushInfoFuturesInner)
            {
                // On the inner futures account path, both requests go over the CITT connection.
                // isFrushAccountDataList is raised first and cleared after the requests are sent,
                // while isFrushHoldDataList stays raised.
                BaseLib.GlobalValues.isFrushAccountDataList = true;
                BaseLib.TradeDataManager.FuturesCN.IsRefreshingAccountDataList = true;
                frontServerConnectionObj_CITT.requestAccountList();
                BaseLib.GlobalValues.isFrushHoldDataList = true;
                frontServerConnectionObj_CITT.requestHoldList();
                BaseLib.GlobalValues.isFrushAccountDataList = false;
            }
            else if (data.InfoType == BaseLib.InfoType.AccountSearch_Send_FrushInfoStockCN)
            {
                BaseLib.GlobalValues.isFrushAccountDataList = true;
                frontServerObj.requestAccountStockCN();
                BaseLib.GlobalValues.isFrushHoldDataList = true;
                frontServerObj.requestHoldDetailStockCN();
            }
            else if (data.InfoType == BaseLib.InfoType.AccountSearch_Send_FrushInfoStockAM)
            {
                BaseLib.GlobalValues.isFrushAccountDataList = true;
                frontServerObj.requestAccountStockAM();
            }
            #endregion
            #region 条件单与盈损设置
            else if (data.InfoType == BaseLib.InfoType.OrderFutures_Send_Message_OpenConditionSet)
            {
                // Condition-order and profit/loss settings messages are handed to helper methods
                // with their payload cast by "as". The whole-position variant passes null instead
                // of a ChiCangInfo.
                OpenConditionSet();
            }
            else if (data.InfoType == BaseLib.InfoType.OrderFutures_Send_Message_ModifyConditionSet)
            {
                ModifyConditionSet(data.Info as BaseLib.bean.ConditionOrderInfo);
            }
            else if (data.InfoType == BaseLib.InfoType.OrderFutures_Send_Message_DelConditionSet)
            {
                DelConditionSet(data.Info as BaseLib.bean.ConditionOrderInfo);
            }
            else if (data.InfoType == BaseLib.InfoType.HoldFutures_Send_Message_OpenYingSunSet)
            {
                OpenYingSunSimpleSet(data.Info as BaseLib.ChiCangInfo);
            }
            else if (data.InfoType == BaseLib.InfoType.HoldFutures_Send_Message_OpenYingSunSetWhole)
            {
                OpenYingSunSet(null);
            }
            else if (data.InfoType == BaseLib.InfoType.HoldFutures_Send_Message_ModifyYingSunSet)
            {
                // A payload that is not a YingSunSetInfo is dropped here without action. Otherwise
                // setType "1" selects the simple editor, and any other value, including null,
                // selects the full editor.
                BaseLib.bean.YingSunSetInfo yingSunSet = data.Info as BaseLib.bean.YingSunSetInfo;
                if (yingSunSet == null)
                {
                    return;
                }
                if (yingSunSet.setType == "1")
                {
                    ModifyYingSunSimpleSet(yingSunSet);
                }
                else
                {
                    ModifyYingSunSet(yingSunSet);
                }
            }
            else if (data.InfoType == BaseLib.InfoType.HoldFutures_Send_Message_DelYingSunSet)
            {
                DelYingSunSet(data.Info as BaseLib.bean.YingSunSetInfo);
            }
            #endregion
            else if (data.InfoType == BaseLib.InfoType.Pingcang_Send_OrderInfo)//下单
            {
                // The order's todayCanUse string picks its route. "0", empty, null or "1" go to
                // mainLogicObj. "2" goes to mainLogicObj when isTradeStockCN is set and otherwise
                // to the StockCN wrapper. "4" goes to the CITT connection and "5" goes to the
                // spot-gold wrapper. Any other value sends nothing.
                CommonClassLib.NetInfo netSendInfo = data.Info as CommonClassLib.NetInfo;
                // netSendInfo is dereferenced before any null test, so a payload that is not a
                // NetInfo throws here.
                if (netSendInfo.todayCanUse == "0" || string.IsNullOrEmpty(netSendInfo.todayCanUse))
                {
                    mainLogicObj.SendDataToFrontServer(netSendInfo, true, true);
                }
                else if (netSendInfo.todayCanUse == "1")
                {
                    mainLogicObj.SendDataToFrontServer(netSendInfo, true, true);
                }
                else if (netSendInfo.todayCanUse == "2")
                {
                    if (BaseLib.GlobalValues.isTradeStockCN)
                    {
                        mainLogicObj.SendDataToFrontServer(netSendInfo, true, true);
                    }
                    else
                    {
                        // When the order is not sent to the front server, it is first inserted
                        // into frontServerObj's local data and then sent through the wrapper. The
                        // spot-gold branch below follows the same order.
                        frontServerObj.InsertDataByWeituoInfo(netSendInfo);
                        StockCNWrapper.SendMessage(netSendInfo);
                    }
                }
                else if (netSendInfo.todayCanUse == "4")
                {
                    frontServerConnectionObj_CITT.PlaceOrder(netSendInfo);
                }
                else if (netSendInfo.todayCanUse == "5")
                {
                    frontServerObj.InsertSpotDataByWeituoInfo(netSendInfo);
                    wrapperSpotGold.SendMessage(netSendInfo);
                }
            }
            else if (data.InfoType == BaseLib.InfoType.Common_Send_FillOrderInfo)
            {
                // Fill-order messages are passed unchanged to the trade windows through
                // SendInfoToTradeFrm.
                SendInfoToTradeFrm(data);
            }
            else if (data.InfoType == BaseLib.InfoType.HoldList_Send_HoldInfo)
            {
                OpenFormHoldAll();
            }
            else if (data.InfoType == BaseLib.InfoType.SelfDefineManage_Send_OrderInfo)
            {
                // A settings change rebuilds the custom-tab submenu and then notifies listeners
                // that the custom tab list changed.
                RstSelfDefineMenuAndTab();
            }
        }
        #endregion

        #region m_MainForm_AlarmSetHandler
        /// <summary>
        /// Fires the alarm at index alarmIndex, then removes it from both alarm lists. The entry is
        /// removed from AlarmSetListALL first, while AlarmSetList[alarmIndex] still points to it;
        /// reversing the order would remove the wrong item. If alarmIndex is out of range, the exception
        /// is logged and nothing is removed.
        /// </summary>
        private void AlarmDatamanage(int alarmIndex, string price, string msg)
        {
            try
            {
                // When called from a non-UI thread, the same fire-and-remove steps run inside a
                // synchronous Invoke, so the caller returns only after both lists have been
                // updated. Any exception is caught by the outer try, including one thrown inside
                // the Invoke call.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => {
                        alarmAndwriteFile(BaseLib.GlobalValues.AlarmSetList[alarmIndex], price, msg);
                        BaseLib.GlobalValues.AlarmSetListALL.Remove(BaseLib.GlobalValues.AlarmSetList[alarmIndex]);
                        BaseLib.GlobalValues.AlarmSetList.RemoveAt(alarmIndex);
                    }
                    ));
                }
                else
                {
                    alarmAndwriteFile(BaseLib.GlobalValues.AlarmSetList[alarmIndex], price, msg);
                    BaseLib.GlobalValues.AlarmSetListALL.Remove(BaseLib.GlobalValues.AlarmSetList[alarmIndex]);
                    BaseLib.GlobalValues.AlarmSetList.RemoveAt(alarmIndex);
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion



        #region 【打开交易界面】

        /// <summary>
        /// Shows or activates the classic trade window and sets its TradeType to kind. When no
        /// window passes the FormIsExist check, a new FormTradeClassic is created, wired to
        /// Info_InfoHandler, registered with AddForm and docked in dockPanel. TradeType is assigned
        /// after Show. When the check passes, every FormTradeClassic in LoadFormList is activated
        /// and given the new kind.
        /// </summary>
        public void OpenTradeClassic(BaseLib.DraraVio.ZDEnumCls.TradeKind kind)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // When called from another thread, the method re-enters itself on the UI
                    // thread and returns, so the rest always runs on the UI thread.
                    this.Invoke(new Action(() =>
                    {
                        OpenTradeClassic(kind);
                    }));
                    return;
                }

                //如果经典交易窗口没有则打开
                if (!GlobalFunctions.FormIsExist(1060))
                {
                    VelnoVik.FormTradeClassic m_winView = new VelnoVik.FormTradeClassic();
                    m_winView.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(m_winView);
                    m_winView.Show(dockPanel);
                    m_winView.TradeType = kind;
                }
                else//激活交易窗口
                {
                    // The loop does not stop at the first match, so if LoadFormList holds several
                    // classic trade windows, each one is activated and updated.
                    foreach (KeyValuePair<int, FormInterface> kvp in BaseLib.GlobalValues.LoadFormList)
                    {
                        if (kvp.Value is VelnoVik.FormTradeClassic)
                        {
                            activeWindow(kvp.Value as VelnoVik.FormTradeClassic);
                            (kvp.Value as VelnoVik.FormTradeClassic).TradeType = kind;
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
        #region 【打开交易便捷界面】
        /// <summary>
        /// Works the same way as OpenTradeClassic, but for FormTradeModern and its own FormIsExist
        /// key.
        /// </summary>
        public void OpenTradeModern(BaseLib.DraraVio.ZDEnumCls.TradeKind kind)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        OpenTradeModern(kind);
                    }));
                    return;
                }
                //如果简单交易窗口没有则打开
                if (!GlobalFunctions.FormIsExist(1061))
                {
                    // TradeType is assigned only after Show returns, as in the classic version.
                    VelnoVik.FormTradeModern m_winView = new VelnoVik.FormTradeModern();
                    m_winView.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(m_winView);
                    m_winView.Show(dockPanel);
                    m_winView.TradeType = kind;
                }
                //激活该按钮
                else
                {
                    foreach (KeyValuePair<int, FormInterface> kvp in BaseLib.GlobalValues.LoadFormList)
                    {
                        if (kvp.Value is VelnoVik.FormTradeModern)
                        {
                            activeWindow(kvp.Value as VelnoVik.FormTradeModern);
                            (kvp.Value as VelnoVik.FormTradeModern).TradeType = kind;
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
        /// 激活交易窗口
        /// </summary>
        /// <param name="actionFormKeyAndTabType"></param>
        public void ActiveTradeWin(int actionFormKeyAndTabType)
        {
            // Maps the key to a TradeKind. Any value not listed keeps the default of 0. For
            // example, 2022 maps to kind 1, 2012 to kind 4 and 2026 to kind 5.
            BaseLib.DraraVio.ZDEnumCls.TradeKind kind = (BaseLib.DraraVio.ZDEnumCls.TradeKind)0;
            if (actionFormKeyAndTabType == 2026 || actionFormKeyAndTabType == 7)
            {
                kind = (BaseLib.DraraVio.ZDEnumCls.TradeKind)5;
            }
            else if (actionFormKeyAndTabType == 2022 || actionFormKeyAndTabType == 1 || actionFormKeyAndTabType == 5 || actionFormKeyAndTabType == 8)
            {
                kind = (BaseLib.DraraVio.ZDEnumCls.TradeKind)1;
            }
            else if (actionFormKeyAndTabType == 2012 || actionFormKeyAndTabType == 4)
            {
                kind = (BaseLib.DraraVio.ZDEnumCls.TradeKind)4;
            }
            else if (actionFormKeyAndTabType == 2000 || actionFormKeyAndTabType == 2 || actionFormKeyAndTabType == 9)
            {
                kind = (BaseLib.DraraVio.ZDEnumCls.TradeKind)0;
            }

            // Values below 100 pick a tab, so the value is sent unchanged to the trade windows as
            // a tab-activation message, and the kind computed above is not used. For example, 7
            // sends Info = 7 and returns here.
            if (actionFormKeyAndTabType < 100)//actionFormKeyAndTabType说明：100以下选择Form，100以上选择form中的Tab
            {
                BaseLib.InfoData ifData = new BaseLib.InfoData();
                ifData.InfoType = BaseLib.InfoType.Common_ActiveSearchTab;
                ifData.Info = actionFormKeyAndTabType;
                SendInfoToTradeFrm(ifData);
                return;
            }

            // Values of 100 and above choose the window by CurrentTradeModel: 1 means classic,
            // anything else means modern. Each call is made only when that window already exists,
            // so this path activates an existing window and never creates one. For example, 2022
            // with CurrentTradeModel 1 and an existing classic window calls OpenTradeClassic with
            // kind 1.
            if (BaseLib.GlobalValues.CurrentTradeModel == 1)
            {
                if (GlobalFunctions.FormIsExist(1060))
                {
                    OpenTradeClassic(kind);
                }
            }
            else
            {
                if (GlobalFunctions.FormIsExist(1061))
                {
                    OpenTradeModern(kind);
                }
            }

        }
        #endregion


        /// <summary>
        /// Handles order, cancel, code-selection, logout and condition-order messages from the
        /// trade windows. Its tests form three separate chains, beginning at the futures order
        /// test, the Hong Kong order test and the condition-set test. A message is therefore
        /// checked against each chain in turn.
        /// </summary>
        public void DoTradeAll(BaseLib.InfoData data)
        {
            if (data.InfoType == BaseLib.InfoType.TradeFutures_Send_OrderInfo)//客户端发送自选股查询
            {
                // The futures, Hong Kong and AM order messages all forward their NetInfo to
                // mainLogicObj with the same arguments.
                mainLogicObj.SendDataToFrontServer(data.Info as CommonClassLib.NetInfo, true, true);
            }
            if (data.InfoType == BaseLib.InfoType.TradeStockHK_Send_OrderInfo) //客户端发送至前置机 存储的产品栏位信息
            {
                mainLogicObj.SendDataToFrontServer(data.Info as CommonClassLib.NetInfo, true, true);
            }
            else if (data.InfoType == BaseLib.InfoType.TradeStockAM_Send_OrderInfo) //客户端发送至前置机 反馈信息
            {
                mainLogicObj.SendDataToFrontServer(data.Info as CommonClassLib.NetInfo, true, true);
            }
            else if (data.InfoType == BaseLib.InfoType.OrderList_Send_CancelInfoFutures)  //撤单请求
            {
                frontServerObj.doCancelOrderFutures(data.Info as WeiTuoInfo);
            }
            else if (data.InfoType == BaseLib.InfoType.Common_SynchroFollowPrice)//【同步追价设置】
            {
                SynchroFollowPriceSet();
            }
            else if (data.InfoType == BaseLib.InfoType.SelectMarket_Send_StockInfo)//取消或确认选择代码
            {
                selectStockByStockInfo(data.Info as BaseLib.StockInfo, true);
            }
            else if (data.InfoType == BaseLib.InfoType.Common_Send_ExitInfo)//【上海连接期货初始化】
            {
                // The logout message sets futuresType, calls exitLogin("0") and clears
                // canUseYingSunFlag. The flag is cleared before SetYinSunConditionRight runs, so
                // that call sees it as false.
                futuresType = "futures";
                exitLogin("0");
                BaseLib.GlobalValues.canUseYingSunFlag = false;
                SetYinSunConditionRight();
            }
            else if (data.InfoType == BaseLib.InfoType.TradeFuturesInner_Send_OrderInfo)//【盈损委托下单】
            {
                // Inner futures orders skip mainLogicObj and go straight to the CITT connection.
                frontServerConnectionObj_CITT.PlaceOrder(data.Info as CommonClassLib.NetInfo);
            }
            if (data.InfoType == BaseLib.InfoType.ConditionSet_Send_Message_Set) //客户端发送交易请求
            {
                CommonClassLib.NetInfo netSendInfo = data.Info as CommonClassLib.NetInfo;
                mainLogicObj.SendDataToFrontServer(netSendInfo, true, true);
            }
            else if (data.InfoType == BaseLib.InfoType.OrderFutures_Send_Message_DelConditionSet)//删除条件单
            {
                DelConditionSet(data.Info as BaseLib.bean.ConditionOrderInfo);
            }
        }

        /// <summary>
        /// 改变最大下单手数
        /// </summary>
        public void UpdateTradeWinMaxOrderQuantity()
        {
            // Always goes through Invoke, even when already on the UI thread. In that case Invoke
            // runs the delegate directly. The message carries only an InfoType and no payload.
            this.Invoke(new Action(() =>
            {
                BaseLib.InfoData ifData = new BaseLib.InfoData();
                ifData.InfoType = BaseLib.InfoType.TRADE_UPDATE_MAX_ORDER_QUANTITY;
                SendInfoToTradeFrm(ifData);
            }));
        }

        /// <summary>
        /// 将form之间通信的数据发送到交易窗口
        /// </summary>
        public void SendInfoToTradeFrm(BaseLib.InfoData data)
        {
            // Messages are forwarded only while isUseFormTradeAll is true and are dropped
            // otherwise. InfoType 1083 goes to just one window, chosen by currType: 1 means the
            // classic window, anything else the modern one. Every other InfoType goes to both
            // windows through the current layout's handler.
            if (BaseLib.GlobalValues.isUseFormTradeAll == true)
            {
                if (data.InfoType == 1083)
                {
                    if (BaseLib.GlobalValues.currType == 1)
                    {
                        BaseLib.GlobalValues.CurrentLayoutForm.handler.SendInfoToFrom<FormTradeClassic>(data);
                    }
                    else
                    {
                        BaseLib.GlobalValues.CurrentLayoutForm.handler.SendInfoToFrom<FormTradeModern>(data);
                    }
                }
                else
                {
                    BaseLib.GlobalValues.CurrentLayoutForm.handler.SendInfoToFrom<FormTradeClassic>(data);
                    BaseLib.GlobalValues.CurrentLayoutForm.handler.SendInfoToFrom<FormTradeModern>(data);
                }
            }
        }

        /// <summary>
        /// 【系统设定变化重置系统子菜单及标签】
        /// </summary>
        private void RstSelfDefineMenuAndTab()
        {
            //将用户【自定义标签】菜单清空
            generateSelfDefineSubMenu();
            //向标签管理器广播，【重新创建用户自定义标签集合】
            GlobalEvents.OnCustomTabListChanged?.Invoke();
        }
        #endregion

        #region 事件与方法

        #region 打开在线业务服务菜单时触发的事件
        private void OpenFormOnlineBusinessService()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Re-enters on the UI thread and returns, so the rest of the method runs where
                    // the window can be created.
                    this.Invoke(new Action(OpenFormOnlineBusinessService));
                    return;
                }

                // When IsMoNiFlag is set, a keyed message box is shown and no window is opened.
                if (BaseLib.GlobalValues.IsMoNiFlag)
                {
                    ZDExtensionMethods.ShowMessageBoxKey("Msg_Content_100798");
                    return;
                }

                //如果在线业务服务窗口没有则打开
                if (!GlobalFunctions.FormIsExist(1063))
                {
                    // The window is opened only if it does not exist yet. It is shown modally, so
                    // this call blocks until the user closes it.
                    VelnoVik.FormOnlineBusinessService m_winView = new VelnoVik.FormOnlineBusinessService();
                    m_winView.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(m_winView);
                    m_winView.ShowDialog();

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 发送消息固定函数【DoInfoFromFrmOBS】
        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="info"></param>
        private void DoInfoFromFrmOBS(BaseLib.InfoData info)
        {
            // For InfoType 2014, the payload's string form is split on '@'. The first part becomes
            // code and the second becomes clientNo. For example, "A@B" gives code "A" and clientNo
            // "B". A string without '@' makes the [1] index throw, and nothing here catches it.
            if (info.InfoType == 2014)//请求进度查询
            {
                string code = info.Info.ToString().Split('@')[0];
                string msg = info.Info.ToString().Split('@')[1];

                CommonClassLib.NetInfo ni = new CommonClassLib.NetInfo();
                ni.code = code;
                ni.clientNo = msg;

                BaseLib.GlobalFunctions.logSended("请求进度查询：" + ni.MyToString());
                mainLogicObj.SendDataToFrontServer(ni, true, true);
            }
            else if (info.InfoType == BaseLib.InfoType.Common_SendApply)//行情订阅
            {
                // These branches use a direct cast instead of "as", so a payload that is not a
                // NetInfo throws InvalidCastException rather than passing null on. Each request is
                // logged with logSended before it is sent.
                var netInfo = (CommonClassLib.NetInfo)info.Info;
                BaseLib.GlobalFunctions.logSended("请求订阅行情：" + netInfo.MyToString());
                mainLogicObj.SendDataToFrontServer(netInfo, true, true);
            }
            else if (info.InfoType == BaseLib.InfoType.Common_MarketModeChg)//信息订阅
            {
                var netInfo = (CommonClassLib.NetInfo)info.Info;
                BaseLib.GlobalFunctions.logSended("请求订阅信息：" + netInfo.MyToString());
                mainLogicObj.SendDataToFrontServer(netInfo, true, true);
            }
        }
        #endregion


        #region 打开持仓盈亏界面
        private void OpenFormHoldDisplay()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(OpenFormHoldDisplay));
                    return;
                }

                //如果持仓盈亏界面已经打开，则返回
                if (GlobalFunctions.FormIsExist(1066))
                {
                    return;
                }

                BaseLib.FormHoldDisplay m_winView = new BaseLib.FormHoldDisplay();
                m_winView.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                GlobalFunctions.AddForm(m_winView);
                // positionH is used as the x coordinate and positionX as the y coordinate, both
                // relative to the main form's client area. y is the status bar's top minus the
                // window height minus 50. For example, with the bar at 800 and a height of 200, y
                // is 550, and the point (500, 550) is converted to screen coordinates.
                int positionH = 500;
                int positionX = zdStatusBar1.Location.Y - m_winView.Height - 50;

                m_winView.StartPosition = FormStartPosition.Manual;
                m_winView.Location = this.PointToScreen(new System.Drawing.Point(positionH, positionX));
                m_winView.ShowInTaskbar = false;
                // This line sets TopMost on the main form from the global setting, not on the new
                // window. The window is then shown owned by the main form.
                this.TopMost = BaseLib.GlobalValues.isTopMost;
                m_winView.Show(this);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// 基于市场类型，完成市场初始化（MarketType）
        /// </summary>
        /// <param name="marketType"></param>
        public void OpenMarketAll(BaseLib.DraraVio.ZDEnumCls.MarketType marketType)
        {
            try
            {
                // The menu option is assigned before the thread check, by casting the market type
                // directly to MenuOption. On a non-UI call it is therefore assigned once from the
                // calling thread and again when the method re-enters through Invoke.
                zdSwitchMenu1.MenuOption = (MenuOption)marketType;
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        OpenMarketAll(marketType);
                    }));
                }
                else
                {
                    // Market initialisation goes to DefaultLayoutForm, while ActiveWinMarketAll
                    // below uses CurrentLayoutForm.
                    BaseLib.GlobalValues.DefaultLayoutForm.OpenMarketAll(marketType);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void ActiveWinMarketAll()
        {
            // Calls the parameterless OpenMarketAll on the current layout without marshalling to
            // the UI thread and without any exception handling.
            BaseLib.GlobalValues.CurrentLayoutForm.OpenMarketAll();

        }
    }
}
