/*
 * Routes one BaseLib.InfoData message to the main form's action for its InfoType, using a single
 * if/else-if chain in which the first matching type runs and any unmatched type is ignored. Order
 * cancels, both single and all-at-once, go to frontServerObj or strategyTriggerLogic for the
 * market named by the type. Modify requests open a modal dialog on the UI thread, and that dialog
 * reports back through Info_InfoHandler. Refresh requests for the order, fill, hold and account
 * tabs raise GlobalValues flags before calling the matching request method, which is the state
 * this dispatcher shares with the rest of the program. Condition-order and YingSun settings,
 * placing orders from a NetInfo, and a few form-opening actions are dispatched the same way.
 */
#region using
using BaseLib;
using BaseLib.bean;
using BaseLib.Bean;
using CommonClassLib;
using DevExpress.XtraEditors;
using GroupTradeLib;
using VelnoVik;
using Chart;
using FenneLio;
using ValneNia;
using StockCNLib;
using SystemLogin;
using WeifenLuo.WinFormsUI.Docking;
using WPFFiveTen;
using IxviVel;
using System;
using System.Windows.Controls;
using System.Windows.Forms;
#endregion

namespace IxviVel
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// 根据订单信息进行相关处理
        /// </summary>
        /// <param name="data"></param>
        private void DoSearchAllAction(BaseLib.InfoData data)
        {
            // Each branch compares data.InfoType for equality, so the order of branches only
            // matters for speed, not for which action runs. The branches cast data.Info with "as";
            // if Info holds another type the cast gives null, and that null is passed to the call
            // unchanged.
            if (data.InfoType == InfoType.Common_ActiveSearchTab)
            {
                // Unboxing requires Info to hold a boxed int. Any other type throws
                // InvalidCastException, and a null Info throws NullReferenceException.
                int tabIndex = (int)data.Info;

                // A new message is built rather than forwarding data. It keeps the same InfoType
                // but replaces the raw index with the value computed below.
                InfoData idtemp = new InfoData();

                idtemp.InfoType = InfoType.Common_ActiveSearchTab;
                // tabIndex is used in two ways: as the tab to activate, and as input to
                // getSearchTabType, whose result becomes the Info of the forwarded message.
                int tempInt = getSearchTabType(3, tabIndex);

                idtemp.Info = tempInt;
                changeActionSearchFormTab(tabIndex, idtemp);
            }
            else if (data.InfoType == InfoType.SelectMarket_Send_StockInfo)
            {
                // The second argument is passed as true for every stock selected through this
                // message.
                this.selectStockByStockInfo(data.Info as StockInfo, true);
            }
            else if (data.InfoType == InfoType.Search_Send_ActiveWinInfo)
            {
                int tabIdx = (int)data.Info;
                // The boxed int carried in Info is passed straight through as the tab index.
                this.activeMarketListWinByStockInfo(tabIdx);
            }
            // 撤期货的委托
            else if (data.InfoType == InfoType.OrderList_Send_CancelInfoFutures)
            {
                // The single-order cancel branches that follow all share one shape: cast Info to
                // WeiTuoInfo, then hand it to the market's cancel method on frontServerObj.
                BaseLib.Bean.WeiTuoInfo wtinfo = data.Info as BaseLib.Bean.WeiTuoInfo;

                // Futures cancels use doCancelOrderFutures; the FuturesCN type further down uses a
                // separate method, doCancelOrderFuturesCN.
                this.frontServerObj.doCancelOrderFutures(wtinfo);
            }
            // 撤现货黄金挂单
            else if (data.InfoType == InfoType.OrderList_Send_CancelInfoSpot)
            {
                BaseLib.Bean.WeiTuoInfo wtinfo = data.Info as BaseLib.Bean.WeiTuoInfo;
                // Spot cancels have their own front-server method, separate from the stock and
                // futures paths.
                this.frontServerObj.doCancelOrderSpot(wtinfo);
            }
            // 撤股票港股的委托
            else if (data.InfoType == InfoType.OrderList_Send_CancelInfoStockHK)
            {
                BaseLib.Bean.WeiTuoInfo wtinfo = data.Info as BaseLib.Bean.WeiTuoInfo;
                // The HK cancel is called here without the second argument, unlike the ASX and AM
                // branches, which pass 1.
                this.frontServerObj.doCancelOrderStockHK(wtinfo);
            }
            // 撤股票新交所的委托
            else if (data.InfoType == InfoType.OrderList_Send_CancelInfoSGXQ)
            {
                BaseLib.Bean.WeiTuoInfo wtinfo = data.Info as BaseLib.Bean.WeiTuoInfo;
                // SGXQ cancels go to their own method and do not share the HK call.
                this.frontServerObj.doCancelOrderStockSGXQ(wtinfo);
            }
            //撤股票港股的入金出金
            else if (data.InfoType == InfoType.OrderList_Send_CancelInfoASX)
            {
                BaseLib.Bean.WeiTuoInfo wtinfo = data.Info as BaseLib.Bean.WeiTuoInfo;
                // The ASX cancel goes through the HK cancel call with type 1, which takes the
                // exchange code from the contract when the order carries none.
                this.frontServerObj.doCancelOrderStockHK(wtinfo, 1);
  
            }
            //港股条件单取消
            else if (data.InfoType == InfoType.OrderList_Send_CancelInfoKRX)
            {
                BaseLib.Bean.WeiTuoInfo wtinfo = data.Info as BaseLib.Bean.WeiTuoInfo;
                // KRX single cancels reuse the HK cancel with no second argument, the same call as
                // plain HK.
                this.frontServerObj.doCancelOrderStockHK(wtinfo);
            }
            //撤A股的委托
            else if (data.InfoType == InfoType.OrderList_Send_CancelInfoStockCN)
            {
                BaseLib.Bean.WeiTuoInfo wtinfo = data.Info as BaseLib.Bean.WeiTuoInfo;
                // A-share cancels have their own front-server method.
                this.frontServerObj.doCancelOrderStockCN(wtinfo);
            }
            //撤港股出入金的委托
            else if (data.InfoType == InfoType.OrderList_Send_CancelInfoStockAM)
            {
                BaseLib.Bean.WeiTuoInfo wtinfo = data.Info as BaseLib.Bean.WeiTuoInfo;
                // The AM cancel makes the same call as the ASX branch, doCancelOrderStockHK with
                // 1.
                this.frontServerObj.doCancelOrderStockHK(wtinfo, 1);
            }
            //撤国际期货的委托
            else if (data.InfoType == InfoType.OrderList_Send_CancelInfoFuturesCN)
            {
                BaseLib.Bean.WeiTuoInfo wtinfo = data.Info as BaseLib.Bean.WeiTuoInfo;
                // FuturesCN cancels go through a method separate from the plain futures cancel.
                this.frontServerObj.doCancelOrderFuturesCN(wtinfo);
            }

            // 撤策略
            else if (data.InfoType == InfoType.OrderList_Send_CancelInfoStrategy)
            {
                BaseLib.Bean.WeiTuoInfo wtinfo = data.Info as BaseLib.Bean.WeiTuoInfo;
                // Strategy orders are cancelled through strategyTriggerLogic, not frontServerObj,
                // so this cancel does not use the front-server methods at all.
                this.strategyTriggerLogic.doCancelOrderStrategy(wtinfo);
            }

            //一键撤销--期货
            else if (data.InfoType == InfoType.OrderList_Send_CancelInfoFuturesAll)
            {
                // The cancel-all branches that follow take no order from Info. Each calls one
                // parameterless cancel-all method for its market, so whatever Info holds is
                // ignored.
                this.frontServerObj.doCancelOrderFuturesAll();
            }

            //一键撤销--INE
            else if (data.InfoType == InfoType.OrderList_Send_CancelInfoINEAll)
            {
                // INE has a cancel-all method of its own.
                this.frontServerObj.doCancelOrderINEAll();
            }

            //一键撤销--股票
            else if (data.InfoType == InfoType.OrderList_Send_CancelInfoStockHKAll)
            {
                // This cancel-all clears HK stock orders through doCancelOrderStockHKAll.
                this.frontServerObj.doCancelOrderStockHKAll();
            }

            //一键撤销--A股
            else if (data.InfoType == InfoType.OrderList_Send_CancelInfoStockCNAll)
            {
                // A-share orders are cleared through doCancelOrderStockCNAll.
                this.frontServerObj.doCancelOrderStockCNAll();
            }

            //一键撤销--NCE
            else if (data.InfoType == InfoType.OrderList_Send_CancelInfoStockAMAll)
            {
                // The type is named StockAMAll and it calls doCancelOrderStockAMAll.
                this.frontServerObj.doCancelOrderStockAMAll();
            }

            //一键撤销--国际期货
            else if (data.InfoType == InfoType.OrderList_Send_CancelInfoFuturesCNAll)
            {
                // FuturesCN orders are cleared through doCancelOrderFuturesCNAll.
                this.frontServerObj.doCancelOrderFuturesCNAll();
            }

            //一键撤销--策略
            else if (data.InfoType == InfoType.OrderList_Send_CancelInfoStrategyAll)
            {
                // The strategy cancel-all goes to strategyTriggerLogic, matching the single
                // strategy cancel.
                this.strategyTriggerLogic.doCancelOrderStrategyAll();
            }
            //一键撤销--现货
            else if (data.InfoType == InfoType.OrderList_Send_CancelInfoSpotAll)
            {
                // Spot orders are cleared through doCancelOrderSpotAll.
                this.frontServerObj.doCancelOrderSpotAll();
            }
            //一键撤销--KRX
            else if (data.InfoType == InfoType.OrderList_Send_CancelInfoStockKRXAll)
            {
                // KRX has a cancel-all method of its own, although its single cancel reuses the HK
                // call.
                this.frontServerObj.doCancelOrderStockKRXAll();
            }
            //一键撤销--新交所
            else if (data.InfoType == InfoType.OrderList_Send_CancelInfoStockSGXQAll)
            {
                // SGXQ orders are cleared through doCancelOrderStockSGXQAll.
                this.frontServerObj.doCancelOrderStockSGXQAll();
            }
            else if (data.InfoType == InfoType.OrderList_Send_CancelInfoStockAll)
            {
                // Unlike the other cancel-all calls, this one is parameterised, and it is given
                // TradeType.Stock.
                this.frontServerObj.doCancelOrderStockAll(BaseLib.TradeType.Stock);
            }
            //港股改单
            else if (data.InfoType == InfoType.SearchStockHK_Send_ModifyInfo)
            {
                // The GuaDanInfo is captured before Invoke, so the closure uses the order taken
                // from this message.
                var guadan = data.Info as GuaDanInfo;
                // Control.Invoke runs the delegate on the form's UI thread and waits for it.
                // Because ShowDialog is modal, this method does not return until the dialog
                // closes. When already on the UI thread, Invoke runs the delegate directly.
                this.Invoke(new Action(() => 
                {
                    FormModifyStockHK formModifyStockHK = new FormModifyStockHK(guadan);
                    // The handler must be attached before ShowDialog, because ShowDialog blocks
                    // until the dialog closes. Messages the dialog raises come back into the main
                    // form through Info_InfoHandler.
                    formModifyStockHK.InfoHandler += Info_InfoHandler;
                    formModifyStockHK.ShowDialog();
                }));
            }
            //证券
            else if (data.InfoType == InfoType.SearchStockAM_Send_ModifyInfo)
            {
                var guadan = data.Info as GuaDanInfo;
                this.Invoke(new Action(() =>
                {
                    // AM modifies use their own dialog class but the same Invoke, subscribe, then
                    // show sequence as HK.
                    FormModifyStockAM formModifyStockAM = new FormModifyStockAM(guadan);
                    formModifyStockAM.InfoHandler += Info_InfoHandler;
                    formModifyStockAM.ShowDialog();
                }));
            }
            //证券
            else if (data.InfoType == InfoType.SearchStockCN_Send_ModifyInfo)
            {
                var guadan = data.Info as GuaDanInfo;
                this.Invoke(new Action(() =>
                {
                    // A-share modifies follow the same sequence with FormModifyStockCN.
                    FormModifyStockCN formModifyStockCN = new FormModifyStockCN(guadan);
                    formModifyStockCN.InfoHandler += Info_InfoHandler;
                    formModifyStockCN.ShowDialog();
                }));
            }
            //期货
            else if (data.InfoType == InfoType.SearchFutures_Send_ModifyInfo)
            {
                var guadan = data.Info as GuaDanInfo;
                this.Invoke(new Action(() =>
                {
                    // Plain futures modifies open FormModifyFutures, which is the same class the
                    // FuturesCN branch uses below.
                    FormModifyFutures formModifyFutures = new FormModifyFutures(guadan);
                    formModifyFutures.InfoHandler += Info_InfoHandler;
                    formModifyFutures.ShowDialog();
                }));
            }
            // 策略改单
            else if (data.InfoType == InfoType.SearchStrategy_Send_ModifyInfo)
            {
                // Strategy modifies differ from the others: Info is cast to WeiTuoInfo, not
                // GuaDanInfo, and is given to FormModifyStrategy.
                var weituo = data.Info as BaseLib.Bean.WeiTuoInfo;
                this.Invoke(new Action(() =>
                {
                    FormModifyStrategy formModifyStrategy = new FormModifyStrategy(weituo);
                    formModifyStrategy.InfoHandler += Info_InfoHandler;
                    formModifyStrategy.ShowDialog();
                }));
            }
            else if (data.InfoType == InfoType.SearchFuturesCN_Send_ModifyInfo)
            {
                var guadan = data.Info as GuaDanInfo;
                this.Invoke(new Action(() =>
                {
                    // FuturesCN orders are edited with the same FormModifyFutures dialog as plain
                    // futures.
                    FormModifyFutures formModifyFutures = new FormModifyFutures(guadan);
                    formModifyFutures.InfoHandler += Info_InfoHandler;
                    formModifyFutures.ShowDialog();
                }));
            }
            //港股条件单修改
            else if (data.InfoType == InfoType.SearchStockKRX_Send_ModifyInfo)
            {
                var guadan = data.Info as GuaDanInfo;
                this.Invoke(new Action(() =>
                {
                    // KRX modifies reuse the HK dialog, the same as the KRX cancel reuses the HK
                    // cancel.
                    FormModifyStockHK formModifyStockHK = new FormModifyStockHK(guadan);
                    formModifyStockHK.InfoHandler += Info_InfoHandler;
                    formModifyStockHK.ShowDialog();
                }));
            }

            //委托Tab请求数据
            else if (data.InfoType == InfoType.OrderList_Send_FrushInfoStockHK)
            {
                // The refresh branches below raise a GlobalValues flag and then call the request.
                // The flag is set first, so it is already true while the request method runs.
                GlobalValues.isFrushOrderDataList = true;
                this.frontServerObj.requestOrderStockHK(true);
            }

            //委托Tab请求数据
            else if (data.InfoType == InfoType.OrderList_Send_FrushInfoFutures)
            {
                // Info selects the list to refresh. The exact string "WeiTuoDataList" reloads
                // orders, and any other value reloads condition orders. A null Info throws
                // NullReferenceException on ToString.
                if (data.Info.ToString() == "WeiTuoDataList")
                {
                    GlobalValues.isFrushOrderDataList = true;
                    this.frontServerObj.requestOrder(true);
                }
                else
                {
                    GlobalValues.isFrushConditionDataList = true;
                    // The condition branch raises isFrushConditionDataList instead of the order
                    // flag.
                    this.frontServerObj.requestConditionSet();
                }
            }

            //委托Tab请求数据--CITT
            else if (data.InfoType == InfoType.OrderList_Send_FrushInfoFuturesInner)
            {
                GlobalValues.isFrushOrderDataList = true;
                // The order flag is raised for both sources. When InnerTradeFlag is false the CITT
                // connection is asked; when it is true frontServerObj handles the request.
                if (!GlobalValues.InnerTradeFlag)
                {
                    this.frontServerConnectionObj_CITT.requestOrderList();
                }
                else
                {
                    this.frontServerObj.requestOrder(true);
                }

            }

            //委托Tab请求A股
            else if (data.InfoType == InfoType.OrderList_Send_FrushInfoStockCN)
            {
                GlobalValues.isFrushOrderDataList = true;
                this.frontServerObj.requestOrderStockCN();
            }

            //委托Tab请求A股
            else if (data.InfoType == InfoType.OrderList_Send_FrushInfoStockAM)
            {
                GlobalValues.isFrushOrderDataList = true;
                this.frontServerObj.requestOrderStockAM();
            }

            //委托Tab请求现货黄金
            else if (data.InfoType == InfoType.OrderList_Send_FrushInfoSpot)
            {
                GlobalValues.isFrushOrderDataList = true;
                this.frontServerObj.requestOrderSpotGold();
            }


            //成交Tab请求数据
            else if (data.InfoType == InfoType.FillSearch_Send_FrushInfoStockHK)
            {
                // Fill refreshes use isFrushFilledDataList rather than the order flag.
                GlobalValues.isFrushFilledDataList = true;
                this.frontServerObj.requestFilledStockHK();
            }

            //成交Tab请求数据
            else if (data.InfoType == InfoType.FillSearch_Send_FrushInfoFutures)
            {
                GlobalValues.isFrushFilledDataList = true;
                this.frontServerObj.requestFilled();
            }

            //成交Tab请求数据  --CITT
            else if (data.InfoType == InfoType.FillSearch_Send_FrushInfoFuturesInner)
            {
                GlobalValues.isFrushFilledDataList = true;
                // The test here is written the other way round from the order branch, but the
                // mapping is the same: true goes to frontServerObj and false goes to the CITT
                // connection.
                if (GlobalValues.InnerTradeFlag)
                    this.frontServerObj.requestFilled();
                else
                    this.frontServerConnectionObj_CITT.requestFilledList();
            }

            //成交Tab请求A股
            else if (data.InfoType == InfoType.FillSearch_Send_FrushInfoStockCN)
            {
                // A-share fills go through requestFilledStockCN.
                GlobalValues.isFrushFilledDataList = true;
                this.frontServerObj.requestFilledStockCN();
            }

            //成交Tab请求A股
            else if (data.InfoType == InfoType.FillSearch_Send_FrushInfoStockAM)
            {
                GlobalValues.isFrushFilledDataList = true;
                // AM fills go through requestFilledStockAM.
                this.frontServerObj.requestFilledStockAM();
            }


            //持仓Tab请求数据  --港股
            else if (data.InfoType == InfoType.HoldSearch_Send_FrushInfoStockHK)
            {
                GlobalValues.isFrushHoldDataList = true;
                // Hold refreshes raise isFrushHoldDataList before the request.
                this.frontServerObj.requestHoldDetailStockHK();
            }

            //持仓Tab请求数据  --期货
            else if (data.InfoType == InfoType.HoldSearch_Send_FrushInfoFutures)
            {
                // The hold flag is raised first for both cases. The YingSun path then lowers it
                // again, so only the "ChiCangDataList" path leaves it set.
                GlobalValues.isFrushHoldDataList = true;
                if (data.Info.ToString() == "ChiCangDataList")
                {
                    // When reloading hold detail, the account flag is cleared, so an account
                    // refresh still pending is no longer marked.
                    GlobalValues.isFrushAccountDataList = false;

                    this.frontServerObj.requestHoldDetail();
                }
                else
                {
                    // For any Info other than "ChiCangDataList", the hold flag is lowered and
                    // isFrushYingSunSet is raised, so the request goes to the YingSun settings
                    // instead.
                    GlobalValues.isFrushHoldDataList = false;
                    //赢顺损
                    GlobalValues.isFrushYingSunSet = true;
                    this.frontServerObj.requestYingSunSet();
                }
            }

            //持仓Tab请求数据  --期货--CITT
            else if (data.InfoType == InfoType.HoldSearch_Send_FrushInfoFuturesInner)
            {
                GlobalValues.isFrushHoldDataList = true;
                // With InnerTradeFlag true, frontServerObj serves the hold request and the hold
                // flag stays set.
                if (GlobalValues.InnerTradeFlag)
                    this.frontServerObj.requestHoldDetail();
                else
                {
                    this.frontServerConnectionObj_CITT.requestHoldList();
                    // On the CITT path the hold flag is lowered, but only after requestHoldList
                    // has been called.
                    GlobalValues.isFrushHoldDataList = false;
                }
            }

            //持仓Tab请求A股
            else if (data.InfoType == InfoType.HoldSearch_Send_FrushInfoStockCN)
            {
                GlobalValues.isFrushHoldDataList = true;
                this.frontServerObj.requestHoldDetailStockCN();
            }

            //持仓Tab请求A股
            else if (data.InfoType == InfoType.HoldSearch_Send_FrushInfoStockAM)
            {
                GlobalValues.isFrushHoldDataList = true;
                this.frontServerObj.requestHoldDetailStockAM();
            }

            //资金Tab请求数据  --港股
            else if (data.InfoType == InfoType.AccountSearch_Send_FrushInfoStockHK)
            {
                // An HK account refresh also reloads HK hold detail. Both flags are raised, each
                // just before its own request.
                GlobalValues.isFrushAccountDataList = true;
                this.frontServerObj.requestAccountStockHK();
                GlobalValues.isFrushHoldDataList = true;
                this.frontServerObj.requestHoldDetailStockHK();
            }

            //资金Tab请求数据  --期货
            else if (data.InfoType == InfoType.AccountSearch_Send_FrushInfoFutures)
            {
                GlobalValues.isFrushAccountDataList = true;
                this.frontServerObj.requestAccount();
                GlobalValues.isFrushHoldDataList = true;
                //持仓
                GlobalValues.isFrushFutures = true;
                this.frontServerObj.requestHoldDetail();
            }

            //资金Tab请求数据  --期货--CITT
            else if (data.InfoType == InfoType.AccountSearch_Send_FrushInfoFuturesInner)
            {
                // The CITT account refresh asks for accounts and then holds. Afterwards it lowers
                // the account flag and leaves the hold flag raised.
                GlobalValues.isFrushAccountDataList = true;
                this.frontServerConnectionObj_CITT.requestAccountList();
                GlobalValues.isFrushHoldDataList = true;
                this.frontServerConnectionObj_CITT.requestHoldList();
                GlobalValues.isFrushAccountDataList = false;

            }

            //资金Tab请求A股
            else if (data.InfoType == InfoType.AccountSearch_Send_FrushInfoStockCN)
            {
                // An A-share account refresh also reloads A-share hold detail, the same pairing as
                // HK.
                GlobalValues.isFrushAccountDataList = true;
                this.frontServerObj.requestAccountStockCN();
                GlobalValues.isFrushHoldDataList = true;
                this.frontServerObj.requestHoldDetailStockCN();
            }

            //资金Tab请求A股
            else if (data.InfoType == InfoType.AccountSearch_Send_FrushInfoStockAM)
            {
                // The AM account refresh requests only the account and does not reload holds.
                GlobalValues.isFrushAccountDataList = true;
                this.frontServerObj.requestAccountStockAM();
            }

            // 条件定单设置
            else if (data.InfoType == InfoType.OrderFutures_Send_Message_OpenConditionSet)
            {
                // Opening a new condition order takes nothing from Info.
                this.OpenConditionSet();
            }

            else if (data.InfoType == InfoType.OrderFutures_Send_Message_ModifyConditionSet)
            {
                // A null or wrongly typed Info reaches ModifyConditionSet as null.
                ConditionOrderInfo cinfo = data.Info as ConditionOrderInfo;

                this.ModifyConditionSet(cinfo);
            }
            else if (data.InfoType == InfoType.OrderFutures_Send_Message_DelConditionSet)
            {
                ConditionOrderInfo cinfo = data.Info as ConditionOrderInfo;

                // Deletion uses the same cast as the modify branch above.
                this.DelConditionSet(cinfo);
            }

            //赢顺损复合
            else if (data.InfoType == InfoType.HoldFutures_Send_Message_OpenYingSunSet)
            {
                // The simple YingSun dialog receives the position carried in Info as a
                // ChiCangInfo.
                this.OpenYingSunSimpleSet(data.Info as ChiCangInfo);
            }
            // 增加
            else if (data.InfoType == InfoType.HoldFutures_Send_Message_OpenYingSunSetWhole)
            {
                // The full YingSun dialog is opened with null, so no position is preset.
                this.OpenYingSunSet(null);
            }
            //修改条件单
            else if (data.InfoType == InfoType.HoldFutures_Send_Message_ModifyYingSunSet)
            {
                // The "is" test means a null or wrongly typed Info is ignored, with no call made.
                if (data.Info != null && data.Info is YingSunSetInfo)
                {
                    YingSunSetInfo cinfo = data.Info as YingSunSetInfo;
                    // A setType of exactly "1" picks the simple editor. Every other value,
                    // including a null setType, picks the full editor.
                    if (cinfo != null && cinfo.setType == "1")
                    {
                        this.ModifyYingSunSimpleSet(cinfo);
                    }
                    else if (cinfo != null)
                    {
                        this.ModifyYingSunSet(cinfo);
                    }
                }
            }
            else if (data.InfoType == InfoType.HoldFutures_Send_Message_DelYingSunSet)
            {
                // Unlike the modify branch there is no type check here, so a wrongly typed Info
                // reaches DelYingSunSet as null.
                YingSunSetInfo cinfo = data.Info as YingSunSetInfo;
                this.DelYingSunSet(cinfo);
            }

            //A股 持仓买卖操作
            else if (data.InfoType == InfoType.Pingcang_Send_OrderInfo)
            {
                // netInfo must not be null, because the first test reads its todayCanUse field.
                // Values not listed below, such as "3", match no branch and nothing is sent.
                NetInfo netInfo = data.Info as NetInfo;
                // String == is null-safe, so a null todayCanUse fails the "0" test and then
                // matches IsNullOrEmpty. Example: null or "" takes this branch, as "0" does.
                if (netInfo.todayCanUse == "0" || string.IsNullOrEmpty(netInfo.todayCanUse))
                {
                    this.mainLogicObj.SendDataToFrontServer(netInfo, true, true);
                }
                else if (netInfo.todayCanUse == "1")
                {
                    // The "1" case makes the same call as "0", SendDataToFrontServer with both
                    // flags true.
                    this.mainLogicObj.SendDataToFrontServer(netInfo, true, true);
                }
                else if (netInfo.todayCanUse == "2")
                {
                    // For "2", isTradeStockCN chooses the route: if true, the order goes to the
                    // front server as in "0" and "1"; if false, it is saved locally and then
                    // passed to StockCNWrapper.
                    if (GlobalValues.isTradeStockCN)
                    {
                        this.mainLogicObj.SendDataToFrontServer(netInfo, true, true);
                    }
                    else
                    {
                        //保存数据库
                        this.frontServerObj.InsertDataByWeituoInfo(netInfo);
                        //发送至DLL插件
                        StockCNWrapper.SendMessage(netInfo);
                    }
                }
                //港股 --CITT
                else if (netInfo.todayCanUse == "4")
                {
                    // For "4" the order goes only to the CITT connection, with no database insert.
                    this.frontServerConnectionObj_CITT.PlaceOrder(netInfo);
                }
                //AM 现货黄金
                else if (netInfo.todayCanUse == "5")
                {
                    //保存数据库
                    this.frontServerObj.InsertSpotDataByWeituoInfo(netInfo);
                    //发送至DLL插件
                    wrapperSpotGold.SendMessage(netInfo);
                }
            }

            //发送信息到交易界面
            else if (data.InfoType == InfoType.Common_Send_FillOrderInfo)
            {
                // The whole message, not just Info, is forwarded to the trade form.
                SendInfoToTradeFrm(data);
            }

            // 查看所有持仓
            else if (data.InfoType == InfoType.HoldList_Send_HoldInfo)
            {
                // Info is not read here.
                OpenFormHoldAll();
            }

            // 修改用户自定义页面功能
            else if (data.InfoType == InfoType.SelfDefineManage_Send_OrderInfo)
            {
                // The custom menus and tabs are rebuilt whatever Info holds.
                RstSelfDefineMenuAndTab();
            }
        }
    }
}
