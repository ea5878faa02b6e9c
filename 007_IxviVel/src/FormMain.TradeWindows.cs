/*
 * Routes messages from trade, quote and order-list windows to the front-server connections and to
 * modal edit dialogs. It also opens or brings forward trade, hold, service and market windows.
 * TradeSearchHandler and DoTradeAll test data.InfoType against event constants in if/else chains,
 * so within a chain only the first matching branch runs. Where a refresh branch sets an isFrush…
 * flag on an AccountManager section, it does so before issuing the matching request. Window
 * openers move onto the UI thread with Invoke, then either create a form and register it through
 * GlobalFunctions.AddForm or reuse the one listed in GlobalValues.LoadFormList. SendInfoToTradeFrm
 * is the shared path for messages bound to FormTradeClassic and FormTradeModern through the
 * current layout form's handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using FenneLio;
using BaseLib;
using BaseLib.Menu;
using BaseLib.Service;
using BaseLib.DraraVio;
using VelnoVik;
using CommonClassLib;
using HPSocketCS;
using StockCNLib;
using JSDGoldLib;
using BaseLib.bean;
using BaseLib.Bean;
using UFXQuoteLib;
using CommonFunction;
using ValneNia;
using GroupTradeLib;
using WeifenLuo.WinFormsUI.Docking;
using BaseLib.AccountManager;


namespace IxviVel
{
    /// <summary>
    /// FormMain
    /// </summary>
    public partial class FormMain : Form
    {

        #region 窗体相关事件

        /// <summary>
        /// 窗体信息传递
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="data"></param>
        void TradeSearchHandler(object sender, InfoData data)
        {
            if (data.InfoType == EventTypeFromFormGlobal.EtActiveTradeWinByTab)//tab切换
            {
                // data.Info must hold a boxed int here; unboxing a null Info throws
                // NullReferenceException, and any other type throws InvalidCastException.
                int actionFormKeyAndTabType = (int)data.Info;
                InfoData newInfoData = new InfoData();
                newInfoData.InfoType = EventTypeFromFormGlobal.EtActiveTradeWinByTab;
                // The forwarded message carries the value returned by getSearchTabType, while
                // changeActionSearchFormTab still receives the raw value as its first argument.
                int tabFormGroupType = getSearchTabType(SearchTabType.STTSellBuy, actionFormKeyAndTabType);
                newInfoData.Info = tabFormGroupType;
                changeActionSearchFormTab(actionFormKeyAndTabType, newInfoData);
            }
            else if (data.InfoType == EventTypeFromFormGlobal.EtSelectStockInfoForPopUp)
            {//行情窗口双击弹出
                // The as cast turns a payload that is not a StockInfo into null before it reaches
                // selectStockByStockInfo, which is called with true as its second argument.
                selectStockByStockInfo(data.Info as StockInfo, true);
            }
            else if (data.InfoType == EventTypeFromFormGlobal.EtActiveQuoteWinByActiveMarket)
            {//独立行情窗口激活
                // Same boxed-int requirement as the tab-switch branch; the value goes straight to
                // activeMarketListWinByStockInfo without mapping.
                int actionFormKeyAndTabType = (int)data.Info;
                activeMarketListWinByStockInfo(actionFormKeyAndTabType);
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtCancelOrder)
            {//发送期货撤单请求
                // Each single-order cancel branch casts Info with as, so a wrong payload reaches
                // the cancel method as null. The branch picks the cancel method for the market the
                // event names.
                WeiTuoInfo info = data.Info as WeiTuoInfo;
                frontServerObj.doCancelOrderFutures(info);
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtCancelSpotOrder)
            {//发现货撤单
                WeiTuoInfo info = data.Info as WeiTuoInfo;
                frontServerObj.doCancelOrderSpot(info);
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtCancelStockHKOrder)
            {//港股下单撤单
                WeiTuoInfo info = data.Info as WeiTuoInfo;
                // doCancelOrderStockHK takes a second int. It gets 0 here and in the CES and ine
                // branches, and 1 in the NYHK branch.
                frontServerObj.doCancelOrderStockHK(info, 0);
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtCancelFromT0StockSGXQ_)
            {//新加坡下单撤单
                WeiTuoInfo info = data.Info as WeiTuoInfo;
                frontServerObj.doCancelOrderStockSGXQ(info);
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtCancelStockIne)
            {//CES下单撤单
                WeiTuoInfo info = data.Info as WeiTuoInfo;
                // CES cancels use the same HK cancel call with argument 0, not a method of their
                // own.
                frontServerObj.doCancelOrderStockHK(info, 0);
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtCancelFromT0StockIne_)
            {//ine下单撤单
                // Same call as the two branches above. Three different events therefore end in an
                // identical doCancelOrderStockHK(info, 0).
                WeiTuoInfo info = data.Info as WeiTuoInfo;
                frontServerObj.doCancelOrderStockHK(info, 0);
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtCancelStockCNOrder)
            {//A股下单撤单
                WeiTuoInfo info = data.Info as WeiTuoInfo;
                frontServerObj.doCancelOrderStockCN(info);
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtCancelStockNYHKOrder)
            {
                WeiTuoInfo info = data.Info as WeiTuoInfo;
                // Same HK cancel method with second argument 1, the only branch that passes a
                // value other than 0.
                frontServerObj.doCancelOrderStockHK(info, 1);
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtCancelFuturesCNOrder)
            {//ctp撤单
                WeiTuoInfo info = data.Info as WeiTuoInfo;
                frontServerObj.doCancelOrderFuturesCN(info);
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtCancelStrategyOrder)
            {//策略撤单
                WeiTuoInfo info = data.Info as WeiTuoInfo;
                // Strategy orders are cancelled through strategyTriggerLogic instead of
                // frontServerObj. The cancel-all branch for strategies does the same.
                strategyTriggerLogic.doCancelOrderStrategy(info);
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtCancelAllFuturesOrder)
            {//期货委托全部撤单
                // The cancel-all branches ignore data.Info entirely and call one per-market
                // cancel-all method each.
                frontServerObj.doCancelOrderFuturesAll();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtCancelAllINEOrder)
            {//国际原油撤单
                frontServerObj.doCancelOrderINEAll();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtCancelAllStockHKOrder)
            {//港股委托全部撤单
                frontServerObj.doCancelOrderStockHKAll();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtCancelAllStockCNOrder)
            {//A股委托全部撤单
                frontServerObj.doCancelOrderStockCNAll();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtCancelAllStockAMOrder)
            {//美股委托全部撤单
                frontServerObj.doCancelOrderStockAMAll();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtCancelAllFuturesCNOrder)
            {//国内期货委托全部撤单
                frontServerObj.doCancelOrderFuturesCNAll();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtCancelAllStrategyOrder)
            {//策略委托全部撤单
                strategyTriggerLogic.doCancelOrderStrategyAll();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtCancelAllSpotOrder)
            {//现货委托全部撤单
                frontServerObj.doCancelOrderSpotAll();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtCancelAllStockKRXOrder)
            {//韩股委托全部撤单
                frontServerObj.doCancelOrderStockKRXAll();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtCancelAllStockSGXQOrder)
            {//新加坡委托全部撤单
                frontServerObj.doCancelOrderStockSGXQAll();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtCancelAllStockNYHKOrder)
            {//纳斯达克委托全部撤单
                // NASDAQ and the fast-trade general cancel-all share doCancelOrderStockAll and
                // differ only in the TradeType argument.
                frontServerObj.doCancelOrderStockAll(TradeType.NASDAQ);
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtCancelAllStockFromT0)
            {//快速交易通用全撤单
                frontServerObj.doCancelOrderStockAll(TradeType.NASDAQFromT0);
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtModifyGuaDanHK)
            {

                #region  修改港股交易
                // Each modify branch opens a modal edit dialog inside Invoke. Control.Invoke is
                // synchronous, so the calling thread waits until the dialog closes. The dialog's
                // InfoHandler is wired to Info_InfoHandler so what it produces comes back into the
                // main form's message handling.
                GuaDanInfo tempGDInfo = data.Info as GuaDanInfo;
                this.Invoke(new Action(() =>
                    {
                        FormModifyStockHK fmStockHK = new FormModifyStockHK(tempGDInfo);
                        fmStockHK.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        fmStockHK.ShowDialog();
                    }));

                #endregion
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtModifyGuaDanAM)
            {
                #region  修改美股交易
                GuaDanInfo tempGDInfo = data.Info as GuaDanInfo;
                this.Invoke(new Action(() =>
                {
                    FormModifyStockAM fmStockHK = new FormModifyStockAM(tempGDInfo);
                    fmStockHK.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    fmStockHK.ShowDialog();
                }));

                #endregion
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtModifyGuaDanCN)
            {
                #region  修改A股交易
                GuaDanInfo tempGDInfo = data.Info as GuaDanInfo;

                this.Invoke(new Action(() =>
                {
                    FormModifyStockCN fmStockCN = new FormModifyStockCN(tempGDInfo);
                    fmStockCN.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    fmStockCN.ShowDialog();
                }));
                #endregion
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtModifyFutures)
            {
                #region  修改期货交易
                // The futures and the CN_CTP modify events both open FormModifyFutures with the
                // GuaDanInfo payload.
                GuaDanInfo tempGDInfo = data.Info as GuaDanInfo;
                this.Invoke(new Action(() =>
                    {
                        FormModifyFutures fmFutur = new FormModifyFutures(tempGDInfo);
                        fmFutur.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        fmFutur.ShowDialog();
                    }));


                #endregion
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtModifyStrategyQD)
            {
                #region  修改策略委托
                // The strategy edit takes a WeiTuoInfo rather than a GuaDanInfo. A different
                // payload becomes null through as before FormModifyStrategy is constructed.
                WeiTuoInfo weituo = data.Info as WeiTuoInfo;
                this.Invoke(new Action(() =>
                {
                    FormModifyStrategy fms = new FormModifyStrategy(weituo);
                    fms.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    fms.ShowDialog();
                }));


                #endregion
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtModifyGuaDanCN_CTP)
            {
                #region 修改国内期货交易
                GuaDanInfo tempGDInfo = data.Info as GuaDanInfo;
                this.Invoke(new Action(() =>
                    {
                        FormModifyFutures fmFutur = new FormModifyFutures(tempGDInfo);
                        fmFutur.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        fmFutur.ShowDialog();
                    }));
                #endregion

            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtModifyGuaDanHK_Old)
            {
                #region  修改港股交易
                // The _Old event opens the same FormModifyStockHK dialog as EtModifyGuaDanHK, with
                // an identical setup.
                GuaDanInfo tempGDInfo = data.Info as GuaDanInfo;
                this.Invoke(new Action(() =>
                {
                    FormModifyStockHK fmStockHK = new FormModifyStockHK(tempGDInfo);
                    fmStockHK.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    fmStockHK.ShowDialog();
                }));

                #endregion
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtFrushHoldDataListFromHDD)
            {//请求委托（潜在持仓明细）
                // This branch sets the StockHK order flag and calls requestOrderStockHK with true.
                // The HKD order refresh further down sets the same flag but passes false.
                AccountManager.StockHK.isFrushOrderDataList = true;
                frontServerObj.requestOrderStockHK(true);
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtFrushHoldDataListFromTR)
            {//请求委托（潜在持仓明细）
                AccountManager.Futures.isFrushOrderDataList = true;
                // Futures orders are requested through AccountManager.Futures.FrontServer rather
                // than frontServerObj. This branch passes true, while the TR order refresh passes
                // false.
                AccountManager.Futures.FrontServer.requestOrder(true);
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtFrushConditionDataListFromTR)
            {//请求条件单
                // Condition orders use a flag on BaseLib.GlobalValues instead of an AccountManager
                // section.
                BaseLib.GlobalValues.isFrushConditionDataList = true;
                frontServerObj.requestConditionSet();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtFrushOrdersFromTO)
            {//请求国内期货委托
                // When InnerTradeFlag is false, flags are set on both AccountManager.FuturesCN and
                // TradeDataManager.FuturesCN and the list is requested from
                // frontServerConnectionObj_CITT. When it is true, no flag is set and a
                // refresh-orders event is raised with ZDUTFromTradeWin as the user type.
                if (!GlobalValues.InnerTradeFlag)//新平台
                {
                    AccountManager.FuturesCN.isFrushOrderDataList = true;
                    TradeDataManager.FuturesCN.IsRefreshingOrderDataList = true;
                    frontServerConnectionObj_CITT.requestOrderList();
                }
                else//原平台查
                {
                    BaseLib.FormOperationEvents.TradeDataEvents.OnRefreshOrders(this, new BaseLib.ZDOperationEventArgs(BaseLib.ZDUserType.ZDUTFromTradeWin));
                }
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtFrushOrdersFromB4)
            {//请求a股委托
                AccountManager.StockCN.isFrushOrderDataList = true;
                // Each A-share, spot, HK and futures order or fill refresh below follows the same
                // pair of steps: set that section's flag, then call its request.
                frontServerObj.requestOrderStockCN();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtFrushSpotOrdersFromSA)
            {//请求现货委托
                AccountManager.Spot.isFrushOrderDataList = true;
                frontServerObj.requestOrderSpotGold();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtFrushOrdersFromHKD)
            {//请求港股委托
                AccountManager.StockHK.isFrushOrderDataList = true;
                frontServerObj.requestOrderStockHK(false);
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtFrushOrdersFromTR)
            {//请求委托
                AccountManager.Futures.isFrushOrderDataList = true;
                // Unlike the HK fill branch, futures fills are requested on frontServerObj, while
                // futures orders use AccountManager.Futures.FrontServer.
                AccountManager.Futures.FrontServer.requestOrder(false);
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtFrushFilledOrdersFromHKD)
            {//请求港股成交
                AccountManager.StockHK.isFrushFilledDataList = true;
                frontServerObj.requestFilledStockHK();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtFrushFilledOrdersFromTR)
            {//请求成交
                AccountManager.Futures.isFrushFilledDataList = true;
                frontServerObj.requestFilled();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtFrushFilledFuturesCNOrdersFromTO)
            {//请求国内期货成交
                // The same InnerTradeFlag split applies to fills. The true route calls
                // frontServerObj.requestFilled and sets no flag in this branch.
                if (!GlobalValues.InnerTradeFlag)
                {
                    AccountManager.FuturesCN.isFrushFilledDataList = true;
                    TradeDataManager.FuturesCN.IsRefreshingFillDataList = true;
                    frontServerConnectionObj_CITT.requestFilledList();
                }
                else
                {
                    frontServerObj.requestFilled();
                }
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtFrushFilledOrdersFromB4)
            {//请求a股成交
                AccountManager.StockCN.isFrushFilledDataList = true;
                frontServerObj.requestFilledStockCN();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtFrushSpotFilledOrdersFromSA)
            {//请求现货成交
                AccountManager.Spot.isFrushFilledDataList = true;
                frontServerObj.requestFilledSpotGold();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtFrushHoldDataListFromHD)
            {//请求港股持仓
                AccountManager.StockHK.isFrushHoldDataList = true;
                // This is a hold-only refresh for HK. The account branch below requests the same
                // hold detail after the account.
                frontServerObj.requestHoldDetailStockHK();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtFrushHoldDataListFromHDD_)
            {//请求期货持仓
                AccountManager.Futures.isFrushHoldDataList = true;
                // The futures hold refresh raises the hold flag and clears the futures account
                // flag before requesting hold detail.
                AccountManager.Futures.isFrushAccountDataList = false;

                frontServerObj.requestHoldDetail();
            }

            else if (data.InfoType == EventTypeFromFormMessenger.EtFrushHoldYingSunSetListFromHDD)
            {//请求期货止盈止损
                // Before requesting take-profit/stop-loss settings, the futures hold flag is
                // cleared and the global isFrushYingSunSet flag is raised.
                AccountManager.Futures.isFrushHoldDataList = false;
                BaseLib.GlobalValues.isFrushYingSunSet = true;
                frontServerObj.requestYingSunSet();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtFrushHoldDataListFromt0)
            {//请求国内期货持仓
                // When InnerTradeFlag is true, CN futures holds come through the
                // AccountManager.Futures flag and frontServerObj.requestHoldDetail instead of the
                // FuturesCN path.
                if (!GlobalValues.InnerTradeFlag)
                {
                    AccountManager.FuturesCN.isFrushHoldDataList = true;
                    TradeDataManager.FuturesCN.IsRefreshingHoldDataList = true;
                    frontServerConnectionObj_CITT.requestHoldList();
                }
                else
                {
                    AccountManager.Futures.isFrushHoldDataList = true;
                    frontServerObj.requestHoldDetail();
                }
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtFrushHoldDataListFromB4)
            {//请求a股持仓数据
                AccountManager.StockCN.isFrushHoldDataList = true;
                frontServerObj.requestHoldDetailStockCN();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtFrushHoldDataListFromSA)
            {//请求现货持仓数据
                AccountManager.Spot.isFrushHoldDataList = true;
                frontServerObj.requestHoldDetailSpotGold();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtFrushAccountDataListFromHD)
            {//请求港股账户
                // The HK, A-share and spot account refreshes each request the account first and
                // then the hold detail, with each request preceded by its own flag.
                AccountManager.StockHK.isFrushAccountDataList = true;
                frontServerObj.requestAccountStockHK();

                AccountManager.StockHK.isFrushHoldDataList = true;
                frontServerObj.requestHoldDetailStockHK();

            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtFrushAccountDataListFromHDD)
            {//请求期货账户
                // The futures account refresh also sets isFrushFutures, next to the account and
                // hold flags, before requesting hold detail.
                AccountManager.Futures.isFrushAccountDataList = true;
                frontServerObj.requestAccount();
                AccountManager.Futures.isFrushHoldDataList = true;
                AccountManager.Futures.isFrushFutures = true;

                frontServerObj.requestHoldDetail();

            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtFrushAccountDataListFromFOCN)//原tqt请求国内期货账户
            {//请求国内期货账户
                // This branch does not test InnerTradeFlag. It sends both the account and the hold
                // request through frontServerConnectionObj_CITT, and only the account request also
                // gets a TradeDataManager flag.
                AccountManager.FuturesCN.isFrushAccountDataList = true;
                TradeDataManager.FuturesCN.IsRefreshingAccountDataList = true;
                frontServerConnectionObj_CITT.requestAccountList();
                AccountManager.FuturesCN.isFrushHoldDataList = true;
                frontServerConnectionObj_CITT.requestHoldList();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtFrushAccountDataListFromB4)
            {//请求a股账户
                AccountManager.StockCN.isFrushAccountDataList = true;
                frontServerObj.requestAccountStockCN();

                AccountManager.StockCN.isFrushHoldDataList = true;
                frontServerObj.requestHoldDetailStockCN();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtFrushAccountDataListFromHDD05)
            {//请求美股账户
                AccountManager.StockHK.isFrushAccountDataList = true;
                frontServerObj.requestAccountStockAM();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtFrushAccountDataListFromSA)
            {//请求现货账户
                AccountManager.Spot.isFrushAccountDataList = true;
                frontServerObj.requestAccountSpotGold();

                AccountManager.Spot.isFrushHoldDataList = true;
                frontServerObj.requestHoldDetailSpotGold();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtOpenConditionOrderForm)
            {//打开条件单窗口
                // Opens the condition-order window. The modify and delete branches that follow
                // pass the payload cast as ConditionOrderInfo, which may be null.
                OpenConditionSet();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtModifyCondition)
            {//修改条件单
                ModifyConditionSet(data.Info as ConditionOrderInfo);


            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtDeleteCondition)
            {//删除条件单
                DelConditionSet(data.Info as ConditionOrderInfo);


            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtFrushHoldYingsunSetFromHD_Simple)
            {//打开持仓列表中的止盈止损简洁版窗口
                // The simple take-profit/stop-loss window receives the selected ChiCangInfo,
                // unlike the standalone window below, which gets null.
                OpenYingSunSimpleSet(data.Info as ChiCangInfo);
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtOpenYinSunSetForm)
            {//打开独立的止盈止损窗口
                OpenYingSunSet(null);
            }

            else if (data.InfoType == EventTypeFromFormMessenger.EtModifyYingsunSet)
            {//打开持仓明细列表修改止盈止损设置
                // A payload that is not a YingSunSetInfo makes the handler return. When setType
                // equals "1" the simple editor is used; any other value, null included, goes to
                // ModifyYingSunSet.
                YingSunSetInfo dataInfo = data.Info as YingSunSetInfo;
                if (dataInfo == null)
                {
                    return;
                }
                if (dataInfo.setType == "1")
                {
                    //止盈止损定价

                    ModifyYingSunSimpleSet(dataInfo);
                }
                else
                {
                    //止盈止损点数
                    ModifyYingSunSet(dataInfo);
                }

            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtDelPriceYingsunSet)
            {//删除持仓明细列表修改止盈止损设置
                // DelYingSunSet receives the payload cast with as, without the null check used in
                // the modify branch above.
                DelYingSunSet(data.Info as YingSunSetInfo);
            }
            else if (data.InfoType == EventTypeFromFormGlobalOther.EtCommuntionFuthre)//通用发送交易通讯信息
            {
                // n is cast with as and then read, so the payload must be a NetInfo. todayCanUse
                // picks the channel: null, empty, "0" and "1" go through SendDataToFrontServer;
                // "2" goes there only when isTradeStockCN is true; "4" and "5" use their own
                // channels; any other value sends nothing.
                NetInfo n = data.Info as NetInfo;

                if (n.todayCanUse == "0" || string.IsNullOrEmpty(n.todayCanUse))
                {

                    mainLogicObj.SendDataToFrontServer(n, true, true);
                }
                else if (n.todayCanUse == "1")
                {
                    mainLogicObj.SendDataToFrontServer(n, true, true);
                }
                else if (n.todayCanUse == "2")
                {
                    if (GlobalValues.isTradeStockCN)
                    {
                        mainLogicObj.SendDataToFrontServer(n, true, true);
                    }
                    else
                    {
                        // With isTradeStockCN false, the order is first recorded through
                        // InsertDataByWeituoInfo and then sent by StockCNWrapper.
                        frontServerObj.InsertDataByWeituoInfo(n);
                        StockCNWrapper.SendMessage(n);
                    }
                }
                else if (n.todayCanUse == "4")
                {
                    // "4" bypasses mainLogicObj and places the order directly on
                    // frontServerConnectionObj_CITT.
                    frontServerConnectionObj_CITT.PlaceOrder(n);
                }
                else if (n.todayCanUse == "5")
                {

                    // "5" records the order with InsertSpotDataByWeituoInfo before wrapperSpotGold
                    // sends it, the same insert-then-send pattern as the "2" fallback.
                    frontServerObj.InsertSpotDataByWeituoInfo(n);
                    wrapperSpotGold.SendMessage(n);
                }
            }
            else if (data.InfoType == EventTypeFromFormGlobal.UpdateOrderQuatityForTrade)
            {
                // Forwards the message unchanged to the trade windows, subject to the
                // isUseFormTradeAll check in SendInfoToTradeFrm.
                SendInfoToTradeFrm(data);
            }
            else if (data.InfoType == EventTypeFromFormGlobal.CtOpenHoldWin)
            {
                OpenFormHoldAll();
            }
            else if (data.InfoType == EventTypeFromFormGlobal.CtCreateSelfDefineSubMenuAndTab)
            {//重建常用菜单和自定义页面
                RstSelfDefineMenuAndTab();
            }
        }


        /// <summary>
        /// Raises the alarm for entry num of GlobalValues.AlarmSetList, then removes that entry
        /// from AlarmSetListALL by reference and from AlarmSetList by index. The ALL removal reads
        /// AlarmSetList[num], so it must run before RemoveAt shifts later entries down. An
        /// out-of-range num throws, and the catch logs it. Example: with three alarms and num 1,
        /// the second alarm fires and is removed, and the former third alarm moves to index 1.
        /// </summary>
        private void AlarmDatamanage(int num, string price, string msg)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        alarmAndwriteFile(GlobalValues.AlarmSetList[num], price, msg);

                        GlobalValues.AlarmSetListALL.Remove(GlobalValues.AlarmSetList[num]);

                        GlobalValues.AlarmSetList.RemoveAt(num);
                    }));
                }
                else
                {
                    alarmAndwriteFile(GlobalValues.AlarmSetList[num], price, msg);

                    GlobalValues.AlarmSetListALL.Remove(GlobalValues.AlarmSetList[num]);

                    GlobalValues.AlarmSetList.RemoveAt(num);
                }



            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }

        }
        #endregion

        #region 快速交易窗口相关


        /// <summary>
        /// 快速交易窗口打开或置前
        /// </summary>
        public void OpenTradeClassic(ZDEnumCls.TradeKind kind)
        {
            // Re-invokes itself on the UI thread when needed. If no Classic trade form is
            // registered, a new one is created, hooked to Info_InfoHandler, registered, docked
            // into dockPanel and then given kind. Otherwise every FormTradeClassic in LoadFormList
            // is activated and has its TradeType reset to kind, so an existing window switches
            // markets.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => { OpenTradeClassic(kind); }));
                }
                else
                {
                    if (!BaseLib.GlobalFunctions.FormIsExist(FormCountMSG.MIformTradeClassic))
                    {
                        FormTradeClassic fm = new FormTradeClassic();
                        fm.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(fm);
                        fm.Show(dockPanel);
                        // TradeType is assigned only after Show, so the form is already docked
                        // when it receives the kind.
                        fm.TradeType = kind;
                    }
                    else
                    {
                        // The loop covers every entry, so it would activate and retarget more than
                        // one FormTradeClassic if several were registered.
                        foreach (KeyValuePair<int, FormInterface> tmp in GlobalValues.LoadFormList)
                        {
                            if (tmp.Value is FormTradeClassic)//Type变化，需要重新赋值
                            {
                                activeWindow(tmp.Value as FormTradeClassic);

                                (tmp.Value as FormTradeClassic).TradeType = kind;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 精简版交易窗口打开或置前
        /// </summary>
        public void OpenTradeModern(ZDEnumCls.TradeKind kind)
        {
            // Mirrors OpenTradeClassic for FormTradeModern, with the same existence check,
            // registration, docking and TradeType reassignment.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => { OpenTradeModern(kind); }));
                }
                else
                {
                    if (!BaseLib.GlobalFunctions.FormIsExist(FormCountMSG.MIformTradeModern))
                    {
                        FormTradeModern fm = new FormTradeModern();
                        fm.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(fm);
                        fm.Show(dockPanel);
                        fm.TradeType = kind;
                    }
                    else
                    {
                        foreach (KeyValuePair<int, FormInterface> tmp in GlobalValues.LoadFormList)
                        {
                            if (tmp.Value is FormTradeModern)//Type变化，需要重新赋值
                            {
                                activeWindow(tmp.Value as FormTradeModern);

                                (tmp.Value as FormTradeModern).TradeType = kind;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 置前交易界面
        /// </summary>
        /// <param name="actionFormKeyAndTabType"></param>
        public void ActiveTradeWin(int actionFormKeyAndTabType)
        {
            #region 获取触发交易类型
            // The key is mapped to a TradeKind, with Futures as the default when no group matches.
            // Keys below 100 skip kind entirely and are broadcast as an EtActiveTradeWinByTab
            // message. Keys of 100 or more bring forward the Classic window when CurrentTradeModel
            // is 1 and the Modern window otherwise, and only if that window already exists, so
            // nothing is created here.
            ZDEnumCls.TradeKind kind = ZDEnumCls.TradeKind.Futures;
            // The literals 5, 8 and 9 are matched as keys next to the named FormCountMSG and
            // TradeTabFormKeys constants.
            if (actionFormKeyAndTabType == FormCountMSG.MarketFormStockAM || actionFormKeyAndTabType == TradeTabFormKeys.TtStockAm)//美股行情  T0AM
            {
                kind = ZDEnumCls.TradeKind.ExchangeStockAM;
            }
            else if (actionFormKeyAndTabType == FormCountMSG.MarketFormStockHK
                || actionFormKeyAndTabType == TradeTabFormKeys.TtStockHk_
                || actionFormKeyAndTabType == 5
                || actionFormKeyAndTabType == 8//港股行情 T0HK
                )
            {
                kind = ZDEnumCls.TradeKind.ExchangeStockHK;
            }
            else if (actionFormKeyAndTabType == FormCountMSG.MarketFormStockCNA || actionFormKeyAndTabType == TradeTabFormKeys.TtStockSh_)//A股行情 T0SH
            {
                kind = ZDEnumCls.TradeKind.ExchangeStockCNA;
            }
            else if (actionFormKeyAndTabType == FormCountMSG.MarketFormFutures || actionFormKeyAndTabType == TradeTabFormKeys.TtFutures
                || actionFormKeyAndTabType == 9)//期货行情
            {
                kind = ZDEnumCls.TradeKind.Futures;
            }
            #endregion

            // Example: a key of 8 maps to ExchangeStockHK, but because 8 is below 100 it is only
            // broadcast as a tab-activation message and the mapped kind is not used.
            if (actionFormKeyAndTabType < 100)//主推品种窗口激活
            {
                InfoData data = new InfoData();
                data.InfoType = EventTypeFromFormGlobal.EtActiveTradeWinByTab;
                data.Info = actionFormKeyAndTabType;
                SendInfoToTradeFrm(data);
            }
            else
            {
                #region 交易窗口激活
                // A CurrentTradeModel of 1 selects Classic; any other value falls to Modern.
                if (GlobalValues.CurrentTradeModel == 1)
                {
                    if (BaseLib.GlobalFunctions.FormIsExist(FormCountMSG.MIformTradeClassic))
                    {
                        OpenTradeClassic(kind);
                    }
                }
                else
                {
                    if (BaseLib.GlobalFunctions.FormIsExist(FormCountMSG.MIformTradeModern))
                    {
                        OpenTradeModern(kind);
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// 将所有交易界面信息统一发送
        /// </summary>
        /// <param name="data"></param>
        public void DoTradeAll(InfoData data)
        {

            // The three fund-style events, the general-communication event in TradeSearchHandler
            // and the chongtu follow order all send their NetInfo through SendDataToFrontServer
            // with the same two true flags.
            if (data.InfoType == EventTypeFromFormMessenger.EtChuRuJinCN)
            {
                mainLogicObj.SendDataToFrontServer(data.Info as CommonClassLib.NetInfo, true, true);
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtShengGou)
            {
                mainLogicObj.SendDataToFrontServer(data.Info as CommonClassLib.NetInfo, true, true);
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtSellFunds)
            {
                mainLogicObj.SendDataToFrontServer(data.Info as CommonClassLib.NetInfo, true, true);
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtCancelOrder)//撤单数据发送
            {
                WeiTuoInfo tempWeituo = data.Info as WeiTuoInfo;
                // The same futures cancel as the EtCancelOrder branch in TradeSearchHandler,
                // reached from the trade windows' unified path.
                frontServerObj.doCancelOrderFutures(tempWeituo);
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtModifyFollowPriceParam)//修改追价参数
            {
                SynchroFollowPriceSet();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtSelectStockInfo)
            {//行情窗口双击
                selectStockByStockInfo(data.Info as StockInfo, true);
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtCloseAllForm)
            {
                // Closing all forms resets futuresType to "futures" and calls exitLogin with "0".
                // It then turns off take-profit/stop-loss use and refreshes the related rights
                // through SetYinSunConditionRight.
                futuresType = "futures";
                exitLogin("0");
                GlobalValues.canUseYingSunFlag = false;
                SetYinSunConditionRight();
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtSendCommunToCitt)//发送交易通讯信息(通用)
            {
                // Sends directly to the CITT connection, the same as the "4" route of
                // EtCommuntionFuthre.
                frontServerConnectionObj_CITT.PlaceOrder(data.Info as CommonClassLib.NetInfo);
            }


            #region 止损止盈定价
            // This second if-chain runs independently of the first. Its events do not appear in
            // the first chain, so each event shown is still handled at most once.
            if (data.InfoType == EventTypeFromFormMessenger.EtPlaceFollowOrderdForChongtu)
            {//止损止盈定价  开仓冲突时的追单操作
                CommonClassLib.NetInfo n = data.Info as CommonClassLib.NetInfo;
                mainLogicObj.SendDataToFrontServer(n, true, true);
            }
            else if (data.InfoType == EventTypeFromFormMessenger.EtDeleteCondition)
            {//删除条件单
                DelConditionSet(data.Info as ConditionOrderInfo);
            }
            #endregion

        }
        #endregion

        /// <summary>
        /// 修改主推品种窗口的交易可用量
        /// </summary>
        public void UpdateTradeWinMaxOrderQuantity()
        {
            // Invoke runs the broadcast on the UI thread and blocks the caller until it finishes.
            // Info is left unset, so the event type alone carries the request.
            this.Invoke(new Action(() =>
            {
                InfoData data = new InfoData();
                data.InfoType = EventTypeFromFormGlobal.UpdateOrderQuatityForFinancialProdControl;
                SendInfoToTradeFrm(data);
            }));
        }

        /// <summary>
        /// 发送信息到交易系列窗口
        /// </summary>
        /// <param name="data"></param>
        public void SendInfoToTradeFrm(InfoData data)
        { // 发送信息到快速交易或交易窗口，根据中间值确定操盘手模式
            // When isUseFormTradeAll is false, nothing is sent. An active-by-market event goes
            // only to the window type chosen by currType, where 1 selects Classic and any other
            // value selects Modern; every other event is sent to both types.
            if (BaseLib.GlobalValues.isUseFormTradeAll)//是否使用统一操盘手界面交易的各个tab页
            {
                if (data.InfoType == EventTypeFromFormGlobal.EtActiveTradeWinByActiveMarket)//主推品种激活图表窗口
                {
                    if (BaseLib.GlobalValues.currType == 1)//操盘手模式与布局窗口一致
                    {
                        GlobalValues.CurrentLayoutForm.handler.SendInfoToFrom<FormTradeClassic>(data);

                    }
                    else
                        GlobalValues.CurrentLayoutForm.handler.SendInfoToFrom<FormTradeModern>(data);
                }
                else//快速交易或交易窗口
                {
                    // Both calls run one after the other, so Classic receives the message before
                    // Modern.
                    GlobalValues.CurrentLayoutForm.handler.SendInfoToFrom<FormTradeClassic>(data);
                    GlobalValues.CurrentLayoutForm.handler.SendInfoToFrom<FormTradeModern>(data);
                }

            }

        }

        #region 功能设置菜单
        /// <summary>
        /// 重建常用菜单和自定义页面
        /// </summary>
        private void RstSelfDefineMenuAndTab()
        {
            // The menu is rebuilt first and then OnCustomTabListChanged subscribers are told. The
            // ?. skips the call when no handler is attached.
            generateSelfDefineSubMenu();

            BaseLib.GlobalEvents.OnCustomTabListChanged?.Invoke();
        }

        #endregion

        #region 窗体管理
        #region 窗口类窗体

        #region 系统消息相关
        /// <summary>
        /// 打开在线客服
        /// </summary>
        private void OpenFormOnlineBusinessService()
        {
            // Re-invokes itself on the UI thread. The service dialog opens modally only when none
            // is registered, so a request while one exists does nothing.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(OpenFormOnlineBusinessService));
                }
                else
                {
                    if (!BaseLib.GlobalFunctions.FormIsExist(FormCountMSG.MIformOnlineBusinessService))
                    {
                        FormOnlineBusinessService fm = new FormOnlineBusinessService();
                        fm.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(fm);
                        // ShowDialog blocks this method until the dialog closes; the form stays
                        // registered through AddForm for the FormIsExist check.
                        fm.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// For an order-progress query, Info's string form is split on '@': the first part becomes
        /// code and the second becomes clientNo. Example: "A@B" gives code "A" and clientNo "B". A
        /// string without '@' throws IndexOutOfRangeException on the second index, and this method
        /// does not catch it.
        /// </summary>
        private void DoInfoFromFrmOBS(InfoData info)
        {
            if (info.InfoType == EventTypeFromFormMessenger.EtSeleteOrderProcessInfo
                || info.InfoType == EventTypeFromFormMessenger.EtSeleteOrderProcessInfo)
            {//查询订单状态信息
                string code = ((object)info.Info).ToString().Split('@')[0];
                string nowDealerNo = ((object)info.Info).ToString().Split('@')[1];

                CommonClassLib.NetInfo n = new CommonClassLib.NetInfo();
                n.code = code;
                n.clientNo = nowDealerNo;
                // The request is logged with MyToString before it is sent; the other two branches
                // do the same with their own labels.
                GlobalFunctions.logSended("请求进度查询：" + n.MyToString());
                mainLogicObj.SendDataToFrontServer(n, true, true);
            }
            else if (info.InfoType == EventTypeFromFormMessenger.EtSubscribeQuotation)
            {//请求订阅行情信息
                // A direct cast is used here, so a payload that is not a NetInfo throws
                // InvalidCastException instead of becoming null.
                CommonClassLib.NetInfo n = (CommonClassLib.NetInfo)info.Info;
                GlobalFunctions.logSended("请求订阅行情：" + n.MyToString());
                mainLogicObj.SendDataToFrontServer(n, true, true);
            }
            else if (info.InfoType == EventTypeFromFormMessenger.EtQueryNews)
            {//查询财经信息
                CommonClassLib.NetInfo n = (CommonClassLib.NetInfo)info.Info;
                GlobalFunctions.logSended("请求订阅信息：" + n.MyToString());
                mainLogicObj.SendDataToFrontServer(n, true, true);
            }
        }


        #endregion

        /// <summary>
        /// 持仓中心窗口（整合版）
        /// </summary>
        private void OpenFormHoldDisplay()
        {
            // Re-invokes on the UI thread, returns early if the hold display is already
            // registered, and otherwise creates, wires and registers one before positioning it.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(OpenFormHoldDisplay));
                }
                else
                {


                    if (GlobalFunctions.FormIsExist(FormCountMSG.MIformholddisplay))
                    {
                        return;
                    }
                    FormHoldDisplay fm = new FormHoldDisplay();
                    fm.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(fm);

                    // 设定每次弹出持仓列表窗口位置
                    int llx = 500;//窗口显示左边距离
                    // The top edge is placed 50 px above the point where the form's bottom would
                    // meet the status bar. Example: status bar Y of 700 and form height 300 give
                    // lly = 350. Both offsets are in FormMain client coordinates and are converted
                    // by PointToScreen.
                    int lly = zdStatusBar1.Location.Y - fm.Height - 50;//窗口显示高度距离，状态栏加持仓表高度再加边距
                    // Manual is required; with another start position, the Location assigned below
                    // would be overridden when the form is shown.
                    fm.StartPosition = FormStartPosition.Manual;
                    fm.Location = this.PointToScreen(new Point(llx, lly));

                    fm.ShowInTaskbar = false;
                    // The main form's TopMost follows isTopMost. Showing fm with this as owner
                    // keeps the hold window above the main form, and ShowInTaskbar false hides it
                    // from the taskbar.
                    this.TopMost = GlobalValues.isTopMost;
                    fm.Show(this);
                }


            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #endregion

        #region 行情窗口 zrKL

        #region 应用于行情菜单和城市总控界面
        /// <summary>
        /// 打开行情窗口
        /// </summary>
        public void OpenMarketAll(ZDEnumCls.MarketType marketType)
        {
            try
            {
                // The switch menu's option is set before the thread check, and the open itself is
                // delegated to DefaultLayoutForm on the UI thread.
                zdSwitchMenu1.MenuOption = marketType;
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => { OpenMarketAll(marketType); }));
                }
                else
                {
                    GlobalValues.DefaultLayoutForm.OpenMarketAll(marketType);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 显示当前行情分类窗口
        /// </summary>
        public void ActiveWinMarketAll()
        {
            // Uses CurrentLayoutForm rather than DefaultLayoutForm and calls the parameterless
            // overload, without an InvokeRequired check.
            GlobalValues.CurrentLayoutForm.OpenMarketAll();
        }
        #endregion
        #endregion
    }
}
