/*
 * Routes each InfoData message from the main form to one action, chosen by its InfoType. The
 * actions are: open contract-search tabs and charts; cancel one order or all orders for a market;
 * show a modal order-modify dialog; raise AccountManager refresh flags and request fresh order,
 * filled, hold or account data; manage condition and YingSun settings; send a new order down the
 * route picked by its todayCanUse code. The five fields below are shared by these branches and
 * must be assigned before a message that uses them arrives. In each refresh, the flag is set
 * before its request is issued.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.bean;
using VelnoVik;
using JSDGoldLib;

namespace IxviVel
{
    public partial class FormMain : Form
    {
        #region [变量]

        /// <summary>
        /// Second server connection, used for FuturesCN refreshes when GlobalValues.InnerTradeFlag
        /// is false, for every FuturesCN account refresh, and for orders whose todayCanUse is "4".
        /// </summary>
        public CommunicationServer_CITT frontServerConnectionObj_CITT;
        /// <summary>
        /// Main front-server object: handles most cancels and refresh requests, and records StockCN
        /// and spot orders before they are sent through their wrappers.
        /// </summary>
        public FrontServerObj frontServerObj;
        /// <summary>
        /// Starts as null and is used only by the todayCanUse "5" order path, so it must be
        /// assigned before a spot order arrives or that branch throws NullReferenceException.
        /// </summary>
        public TradeWrapper wrapperSpotGold = null;
        /// <summary>
        /// Sends orders whose todayCanUse is "0", "1", null or empty, and "2" orders when
        /// GlobalValues.isTradeStockCN is true.
        /// </summary>
        public FormMainLogic mainLogicObj;
        /// <summary>
        /// Strategy orders are cancelled here rather than through frontServerObj, both singly and
        /// all at once.
        /// </summary>
        public StrategyTriggerLogic strategyTriggerLogic;
        #endregion

        #region [方法]

        /// <summary>
        /// One else-if chain on data.InfoType, so only the first matching branch runs and an
        /// unmatched type does nothing. The payload in data.Info is converted per branch. Direct
        /// (int) casts and ToString calls throw on a wrong or null payload. The 'as' casts instead
        /// pass null on to the callee.
        /// </summary>
        private void DoSearchAllAction(InfoData data)
        {
            //显示所有合约列表
            if (data.InfoType == GlobalValues.InfoType_AllContractList)
            {
                // Info must hold a boxed int tab index; any other payload throws
                // InvalidCastException at this unboxing cast.
                int index = (int)data.Info;
                InfoData data2 = new InfoData();
                data2.InfoType = GlobalValues.InfoType_AllContractList;
                // A fresh message with the same InfoType is built. Its Info carries the tab type
                // resolved from ContractInfo and the index, while the raw index goes to
                // changeActionSearchFormTab as its own argument.
                int _type = this.getSearchTabType(DataType_Stock.ContractInfo, index);
                data2.Info = _type;
                this.changeActionSearchFormTab(index, data2);
            }
            #region 合约搜索相关-----END
            else if (data.InfoType == GlobalValues.InfoType_OpenStockChart)
            {

                // A payload that is not a StockInfo reaches selectStockByStockInfo as null.
                this.selectStockByStockInfo(data.Info as StockInfo, true);
            }
            else if (data.InfoType == GlobalValues.InfoType_OpenStockChartType)
            {
                // Info must be a boxed int here too, or the cast throws.
                int indexType = (int)data.Info;
                this.activeMarketListWinByStockInfo(indexType);
            }

            #endregion

            #region [撤单相关]
            else if (data.InfoType == GlobalValues.InfoType_OrderListCancelFutures)
            {
                WeiTuoInfo order1 = data.Info as WeiTuoInfo;
                // Single-cancel branches each take the WeiTuoInfo from Info and hand it to a
                // market-specific cancel method.
                frontServerObj.doCancelOrderFutures(order1);
            }
            else if (data.InfoType == GlobalValues.InfoType_OrderListCancelSpot)
            {
                WeiTuoInfo order1 = data.Info as WeiTuoInfo;
                frontServerObj.doCancelOrderSpot(order1);
            }
            else if (data.InfoType == GlobalValues.InfoType_OrderListCancelStockSH)
            {
                WeiTuoInfo order1 = data.Info as WeiTuoInfo;
                // SH, FR and HK all go to doCancelOrderStockHK with 0; only the AM branch passes 1
                // to the same method.
                frontServerObj.doCancelOrderStockHK(order1, 0);
            }
            else if (data.InfoType == GlobalValues.InfoType_OrderListCancelStockKRX)
            {
                WeiTuoInfo order1 = data.Info as WeiTuoInfo;
                // The single KRX cancel is routed to doCancelOrderStockSGXQ. The KRX cancel-all
                // further down calls doCancelOrderStockKRXAll.
                frontServerObj.doCancelOrderStockSGXQ(order1);
            }
            else if (data.InfoType == GlobalValues.InfoType_OrderListCancelStockFR)
            {
                WeiTuoInfo order1 = data.Info as WeiTuoInfo;
                frontServerObj.doCancelOrderStockHK(order1, 0);
            }
            else if (data.InfoType == GlobalValues.InfoType_OrderListCancelStockHK)
            {
                WeiTuoInfo order1 = data.Info as WeiTuoInfo;
                frontServerObj.doCancelOrderStockHK(order1, 0);
            }
            else if (data.InfoType == GlobalValues.InfoType_OrderListCancelStockCN)
            {
                WeiTuoInfo order1 = data.Info as WeiTuoInfo;
                frontServerObj.doCancelOrderStockCN(order1);
            }
            else if (data.InfoType == GlobalValues.InfoType_OrderListCancelStockAM)
            {
                WeiTuoInfo order1 = data.Info as WeiTuoInfo;
                frontServerObj.doCancelOrderStockHK(order1, 1);
            }
            else if (data.InfoType == GlobalValues.InfoType_OrderListCancelFuturesCN)
            {
                WeiTuoInfo order1 = data.Info as WeiTuoInfo;
                frontServerObj.doCancelOrderFuturesCN(order1);
            }
            else if (data.InfoType == GlobalValues.InfoType_OrderListCancelStrategy)
            {
                WeiTuoInfo order1 = data.Info as WeiTuoInfo;
                strategyTriggerLogic.doCancelOrderStrategy(order1);
            }
            else if (data.InfoType == GlobalValues.InfoType_OrderListCancelFuturesAll)
            {
                // Cancel-all branches read no payload, so data.Info is ignored for them.
                frontServerObj.doCancelOrderFuturesAll();
            }
            else if (data.InfoType == GlobalValues.InfoType_OrderListCancelINEAll)
            {
                frontServerObj.doCancelOrderINEAll();
            }
            else if (data.InfoType == GlobalValues.InfoType_OrderListCancelStockHKAll)
            {
                frontServerObj.doCancelOrderStockHKAll();
            }
            else if (data.InfoType == GlobalValues.InfoType_OrderListCancelStockCNAll)
            {
                frontServerObj.doCancelOrderStockCNAll();
            }
            else if (data.InfoType == GlobalValues.InfoType_OrderListCancelStockAMAll)
            {
                frontServerObj.doCancelOrderStockAMAll();
            }
            else if (data.InfoType == GlobalValues.InfoType_OrderListCancelFuturesCNAll)
            {
                frontServerObj.doCancelOrderFuturesCNAll();
            }
            else if (data.InfoType == GlobalValues.InfoType_OrderListCancelStrategyAll)
            {
                strategyTriggerLogic.doCancelOrderStrategyAll();
            }
            else if (data.InfoType == GlobalValues.InfoType_OrderListCancelSpotAll)
            {
                frontServerObj.doCancelOrderSpotAll();
            }
            else if (data.InfoType == GlobalValues.InfoType_OrderListCancelStockKRXALL)
            {
                frontServerObj.doCancelOrderStockKRXAll();
            }
            else if (data.InfoType == GlobalValues.InfoType_OrderListCancelStockSGXQALL)
            {
                frontServerObj.doCancelOrderStockSGXQAll();
            }
                else if (data.InfoType == GlobalValues.InfoType_OrderListCancelStockSHALL)
            {
                // Shanghai cancel-all uses the generic doCancelOrderStockAll with a TradeType
                // argument, not a dedicated per-market method.
                frontServerObj.doCancelOrderStockAll(TradeType.stockShangHai);
            }
            #endregion

            #region [改单相关]
            else if (data.InfoType == GlobalValues.InfoType_OrderListModifyGuaDanHK)
            {
                // GuaDanInfo is taken before the Invoke, and the lambda captures it, so a
                // non-GuaDanInfo payload opens the dialog with null.
                GuaDanInfo guadan = data.Info as GuaDanInfo;
                // Control.Invoke runs the lambda on the form's UI thread and blocks the caller
                // until it returns. Because ShowDialog is modal, the caller waits until the dialog
                // closes.
                this.Invoke((Action)(() =>
                {
                    FormModifyStockHK formModify = new FormModifyStockHK(guadan);
                    // Messages raised by the dialog are routed back into the main form's
                    // Info_InfoHandler, so a confirmed modification can re-enter this dispatcher.
                    formModify.InfoHandler += Info_InfoHandler;
                    formModify.ShowDialog();
                }));
            }
            else if (data.InfoType == GlobalValues.InfoType_OrderListModifyGuaDanAM)
            {
                GuaDanInfo guadan = data.Info as GuaDanInfo;
                this.Invoke((Action)(() =>
                {
                    FormModifyStockAM formModify = new FormModifyStockAM(guadan);
                    formModify.InfoHandler += Info_InfoHandler;
                    formModify.ShowDialog();
                }));
            }
            else if (data.InfoType == GlobalValues.InfoType_OrderListModifyGuaDanCN)
            {
                GuaDanInfo guadan = data.Info as GuaDanInfo;
                this.Invoke((Action)(() =>
                {
                    FormModifyStockCN formModify = new FormModifyStockCN(guadan);
                    formModify.InfoHandler += Info_InfoHandler;
                    formModify.ShowDialog();
                }));
            }
            else if (data.InfoType == GlobalValues.InfoType_OrderListModifyGuaDanFutures)
            {
                GuaDanInfo guadan = data.Info as GuaDanInfo;
                this.Invoke((Action)(() =>
                {
                    FormModifyFutures formModify = new FormModifyFutures(guadan);
                    formModify.InfoHandler += Info_InfoHandler;
                    formModify.ShowDialog();
                }));
            }
            else if (data.InfoType == GlobalValues.InfoType_OrderListModifyStrategy)
            {
                // Strategy modifications carry a WeiTuoInfo, not a GuaDanInfo, and use their own
                // dialog.
                WeiTuoInfo weituo = data.Info as WeiTuoInfo;
                this.Invoke((Action)(() =>
                {
                    FormModifyStrategy formModify = new FormModifyStrategy(weituo);
                    formModify.InfoHandler += Info_InfoHandler;
                    formModify.ShowDialog();
                }));
            }
            else if (data.InfoType == GlobalValues.InfoType_OrderListModifyGuaDanFuturesCN)
            {
                GuaDanInfo guadan = data.Info as GuaDanInfo;
                this.Invoke((Action)(() =>
                {
                    // FuturesCN modifications reuse the same FormModifyFutures dialog as the
                    // futures branch above.
                    FormModifyFutures formModify = new FormModifyFutures(guadan);
                    formModify.InfoHandler += Info_InfoHandler;
                    formModify.ShowDialog();
                }));
            }
            else if (data.InfoType == GlobalValues.InfoType_OrderListModifyGuaDanKRX)
            {
                GuaDanInfo guadan = data.Info as GuaDanInfo;
                this.Invoke((Action)(() =>
                {
                    // KRX modifications reuse the HK stock dialog.
                    FormModifyStockHK formModify = new FormModifyStockHK(guadan);
                    formModify.InfoHandler += Info_InfoHandler;
                    formModify.ShowDialog();
                }));
            }
            #endregion

            #region [重请求相关]
            else if (data.InfoType == GlobalValues.InfoType_OPENWidthFrmHoldIndex)
            {
                OpenFormHoldAll();
            }
            else if (data.InfoType == GlobalValues.InfoType_ReFreshOrderListStockHK)
            {
                // Each refresh branch raises the matching isFrush flag on the AccountManager entry
                // before sending its request.
                AccountManager.StockHK.isFrushOrderDataList = true;
                frontServerObj.requestOrderStockHK(true);

            }
            else if (data.InfoType == GlobalValues.InfoType_ReFreshOrderList)
            {
                // Info is compared by its string form: "WeiTuoDataList" refreshes futures orders,
                // and any other text refreshes the condition-order list. A null Info throws here.
                if (data.Info.ToString() == "WeiTuoDataList")
                {
                    AccountManager.Futures.isFrushOrderDataList = true;
                    // Futures orders are requested through AccountManager.Futures.FrontServer, not
                    // through the frontServerObj field.
                    AccountManager.Futures.FrontServer.requestOrder(true);
                }
                else
                {
                    GlobalValues.isFrushConditionDataList = true;
                    frontServerObj.requestConditionSet();
                }
            }
            else if (data.InfoType == GlobalValues.InfoType_ReFreshOrderListFuturesCN)
            {
                AccountManager.FuturesCN.isFrushOrderDataList = true;
                // InnerTradeFlag picks the route. When true, the request goes through the futures
                // front server even though the flag raised is the FuturesCN one. When false, the
                // CITT connection is asked instead.
                if (GlobalValues.InnerTradeFlag)
                {
                    AccountManager.Futures.FrontServer.requestOrder(true);
                }
                else
                {
                    frontServerConnectionObj_CITT.requestOrderList();
                }
            }
            else if (data.InfoType == GlobalValues.InfoType_ReFreshOrderListStockCN)
            {
                AccountManager.StockCN.isFrushOrderDataList = true;
                frontServerObj.requestOrderStockCN();
            }
            else if (data.InfoType == GlobalValues.InfoType_ReFreshOrderListStockAM)
            {
                // The AM refresh branches for orders, filled, hold and account all raise flags on
                // AccountManager.StockHK, not on an AM entry.
                AccountManager.StockHK.isFrushOrderDataList = true;
                frontServerObj.requestOrderStockAM();
            }
            else if (data.InfoType == GlobalValues.InfoType_ReFreshOrderListSpot)
            {
                AccountManager.Spot.isFrushOrderDataList = true;
                frontServerObj.requestOrderSpotGold();
            }
            else if (data.InfoType == GlobalValues.InfoType_ReFreshFilledListStockHK)
            {
                AccountManager.StockHK.isFrushFilledDataList = true;
                frontServerObj.requestFilledStockHK();

            }
            else if (data.InfoType == GlobalValues.InfoType_ReFreshChenJiaoList)
            {
                AccountManager.Futures.isFrushFilledDataList = true;
                frontServerObj.requestFilled();
            }
            else if (data.InfoType == GlobalValues.InfoType_ReFreshFilledListFuturesCN)
            {
                AccountManager.FuturesCN.isFrushFilledDataList = true;
                // Same InnerTradeFlag split as the FuturesCN order refresh: frontServerObj when
                // true, CITT when false.
                if (GlobalValues.InnerTradeFlag)
                {
                    frontServerObj.requestFilled();
                }
                else
                {
                    frontServerConnectionObj_CITT.requestFilledList();
                }
            }
            else if (data.InfoType == GlobalValues.InfoType_ReFreshFilledListStockCN)
            {
                AccountManager.StockCN.isFrushFilledDataList = true;
                frontServerObj.requestFilledStockCN();
            }
            else if (data.InfoType == GlobalValues.InfoType_ReFreshFilledListStockAM)
            {
                AccountManager.StockHK.isFrushFilledDataList = true;
                frontServerObj.requestFilledStockAM();

            }
            else if (data.InfoType == GlobalValues.InfoType_ReFreshFilledListSpot)
            {
                AccountManager.Spot.isFrushFilledDataList = true;
                frontServerObj.requestFilledSpotGold();
            }
            else if (data.InfoType == GlobalValues.InfoType_ReFreshChiCangListStockHK)
            {
                AccountManager.StockHK.isFrushHoldDataList = true;
                frontServerObj.requestHoldDetailStockHK();

            }
            else if (data.InfoType == GlobalValues.InfoType_ReFreshChiCangList)
            {
                // The hold flag is raised first for both cases. Only the "ChiCangDataList" payload
                // keeps it; any other payload clears it again and refreshes the YingSun set
                // instead.
                AccountManager.Futures.isFrushHoldDataList = true;
                if (data.Info.ToString() == "ChiCangDataList")
                {
                    // On the hold-list path the futures account flag is cleared, so this request
                    // runs with only the hold flag set.
                    AccountManager.Futures.isFrushAccountDataList = false;
                    frontServerObj.requestHoldDetail();
                }
                else
                {
                    //ying sun set list
                    AccountManager.Futures.isFrushHoldDataList = false;
                    GlobalValues.isFrushYingSunSet = true;
                    frontServerObj.requestYingSunSet();
                }
            }
            else if (data.InfoType == GlobalValues.InfoType_ReFreshChiCangListFuturesCN)
            {
                AccountManager.FuturesCN.isFrushHoldDataList = true;
                // On the inner route the FuturesCN hold flag stays true after requestHoldDetail.
                // On the CITT route it is cleared right after requestHoldList is issued.
                if (GlobalValues.InnerTradeFlag)
                {
                    frontServerObj.requestHoldDetail();
                }
                else
                {
                    frontServerConnectionObj_CITT.requestHoldList();
                    AccountManager.FuturesCN.isFrushHoldDataList = false;
                }
            }
            else if (data.InfoType == GlobalValues.InfoType_ReFreshChiCangListStockCN)
            {
                AccountManager.StockCN.isFrushHoldDataList = true;
                frontServerObj.requestHoldDetailStockCN();
            }
            else if (data.InfoType == GlobalValues.InfoType_ReFreshChiCangListStockAM)
            {
                AccountManager.StockHK.isFrushHoldDataList = true;
                frontServerObj.requestHoldDetailStockAM();

            }
            else if (data.InfoType == GlobalValues.InfoType_ReFreshChiCangListSpot)
            {
                AccountManager.Spot.isFrushHoldDataList = true;
                frontServerObj.requestHoldDetailSpotGold();
            }
            else if (data.InfoType == GlobalValues.InfoType_ReFreshZhangHuInfoStockHK)
            {
                // An account refresh also refreshes holdings for StockHK, Futures, FuturesCN,
                // StockCN and Spot. The AM account refresh requests only the account.
                AccountManager.StockHK.isFrushAccountDataList = true;
                frontServerObj.requestAccountStockHK();
                AccountManager.StockHK.isFrushHoldDataList = true;
                frontServerObj.requestHoldDetailStockHK();

            }
            else if (data.InfoType == GlobalValues.InfoType_ReFreshZhangHuInfo)
            {
                AccountManager.Futures.isFrushAccountDataList = true;
                frontServerObj.requestAccount();
                AccountManager.Futures.isFrushHoldDataList = true;
                // The futures account refresh also raises isFrushFutures, which no other branch
                // here sets.
                AccountManager.Futures.isFrushFutures = true;
                frontServerObj.requestHoldDetail();
            }
            else if (data.InfoType == GlobalValues.InfoType_ReFreshZhangHuInfoFuturesCN)
            {
                // FuturesCN account refreshes go through the CITT connection whatever
                // InnerTradeFlag holds. The account flag is cleared again after both requests,
                // while the hold flag is left true.
                AccountManager.FuturesCN.isFrushAccountDataList = true;
                frontServerConnectionObj_CITT.requestAccountList();
                AccountManager.FuturesCN.isFrushHoldDataList = true;
                frontServerConnectionObj_CITT.requestHoldList();
                AccountManager.FuturesCN.isFrushAccountDataList = false;
            }
            else if (data.InfoType == GlobalValues.InfoType_ReFreshZhangHuInfoStockCN)
            {
                AccountManager.StockCN.isFrushAccountDataList = true;
                frontServerObj.requestAccountStockCN();
                AccountManager.StockCN.isFrushHoldDataList = true;
                frontServerObj.requestHoldDetailStockCN();

            }
            else if (data.InfoType == GlobalValues.InfoType_ReFreshZhangHuInfoStockAM)
            {
                AccountManager.StockHK.isFrushAccountDataList = true;
                frontServerObj.requestAccountStockAM();

            }
            else if (data.InfoType == GlobalValues.InfoType_ReFreshZhangHuInfoSpot)
            {
                AccountManager.Spot.isFrushAccountDataList = true;
                frontServerObj.requestAccountSpotGold();
                AccountManager.Spot.isFrushHoldDataList = true;
                frontServerObj.requestHoldDetailSpotGold();
            }
            #endregion

            #region [条件单设置相关]
            else if (data.InfoType == GlobalValues.InfoType_OpenConditionSet)
            {
                OpenConditionSet();
            }
            else if (data.InfoType == GlobalValues.InfoType_ModifyConditionSet)
            {
                // Payloads of the wrong type reach ModifyConditionSet, DelConditionSet,
                // OpenYingSunSimpleSet and DelYingSunSet as null; only the YingSun modify branch
                // checks for it.
                ModifyConditionSet(data.Info as ConditionOrderInfo);
            }

            else if (data.InfoType == GlobalValues.InfoType_DelConditionSet)
            {
                DelConditionSet(data.Info as ConditionOrderInfo);
            }
            else if (data.InfoType == GlobalValues.InfoType_OpenYingSunSimpleSet)
            {
                OpenYingSunSimpleSet(data.Info as ChiCangInfo);
            }

            else if (data.InfoType == GlobalValues.InfoType_OpenYingSunSet)
            {
                // The full YingSun settings window is opened with no existing entry.
                OpenYingSunSet(null);
            }
            else if (data.InfoType == GlobalValues.InfoType_ModifyYingSunSet)
            {
                YingSunSetInfo info = data.Info as YingSunSetInfo;
                // A missing or wrong-typed payload ends the dispatch here without opening any
                // editor.
                if (info == null)
                {
                    return;
                }
                // setType "1" selects the simple editor; any other value, including null, opens
                // the full editor.
                if (info.setType == "1")
                {
                    ModifyYingSunSimpleSet(info);
                }
                else
                {
                    ModifyYingSunSet(info);
                }

            }

            else if (data.InfoType == GlobalValues.InfoType_DelYingSunSet)
            {
                DelYingSunSet(data.Info as YingSunSetInfo);
            }
            #endregion

            #region [委托单下单相关]
            else if (data.InfoType == GlobalValues.InfoType_OrderListSendOrder)
            {
                // todayCanUse chooses the sending route. A payload that is not a NetInfo is null,
                // and reading todayCanUse then throws NullReferenceException.
                CommonClassLib.NetInfo netInfoData = data.Info as CommonClassLib.NetInfo;
                // A null todayCanUse fails the "0" comparison without throwing, then matches
                // IsNullOrEmpty, so null, "" and "0" all take the main-logic route.
                if (netInfoData.todayCanUse == "0"
                    || string.IsNullOrEmpty(netInfoData.todayCanUse))
                {
                    mainLogicObj.SendDataToFrontServer(netInfoData, true, true);
                }
                else if (netInfoData.todayCanUse == "1")
                {
                    // "1" currently takes the same main-logic call with the same arguments as "0".
                    mainLogicObj.SendDataToFrontServer(netInfoData, true, true);
                }
                else if (netInfoData.todayCanUse == "2")
                {
                    if (GlobalValues.isTradeStockCN)//不使用SPAN统一平台
                    {
                        mainLogicObj.SendDataToFrontServer(netInfoData, true, true);
                    }
                    else
                    {
                        // When isTradeStockCN is false, the order is first recorded in
                        // frontServerObj and then sent through the static StockCNWrapper.
                        frontServerObj.InsertDataByWeituoInfo(netInfoData);
                        StockCNLib.StockCNWrapper.SendMessage(netInfoData);
                    }
                }
                else if (netInfoData.todayCanUse == "4")
                {
                    // "4" goes straight to the CITT connection, with no record inserted into
                    // frontServerObj first.
                    frontServerConnectionObj_CITT.PlaceOrder(netInfoData);
                }
                else if (netInfoData.todayCanUse == "5")
                {
                    // Spot orders are recorded in frontServerObj before wrapperSpotGold sends
                    // them. Any todayCanUse value not tested here, such as "3", sends nothing and
                    // raises no error.
                    frontServerObj.InsertSpotDataByWeituoInfo(netInfoData);
                    wrapperSpotGold.SendMessage(netInfoData);
                }
            }
            #endregion

            #region [其他]
            else if (data.InfoType == GlobalValues.InfoType_SendInfoToTradeForm)
            {
                // The whole message, not just its Info, is passed on.
                SendInfoToTradeFrm(data);
            }
            else if (data.InfoType == GlobalValues.InfoType_RstSelfDefineMenuAndTab)//向所有Form发送重置自定义Tab栏以及自选菜单的指令
            {
                RstSelfDefineMenuAndTab();
            }
            #endregion
        }

        #endregion
    }
}
