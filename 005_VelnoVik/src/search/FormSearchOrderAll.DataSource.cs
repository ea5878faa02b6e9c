/*
 * Refreshes the search form's data for one search kind (orders and pending orders, fills, holdings
 * or account funds) and one market type. FreshDataGridDataSource first picks a branch by search
 * type, then by market type. Each branch empties the shared result lists it owns, locking each
 * list, sets refresh flags held in GlobalValues, and raises InfoHandler with an InfoData whose
 * InfoType names the request. Every branch that does any work calls FreshBtnSet after raising the
 * event. The lists live in two places: per-exchange TradeDataInfo objects reached through
 * TradeDataManager, and static lists in GlobalValues.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using WeifenLuo.WinFormsUI.Docking;
using System.Resources;
using BaseLib;
using BaseLib.Bean;
using BaseLib.DraraVio;
using CommonClassLib;
using GroupTradeLib;
using FenneLio;
using StockType = BaseLib.DraraVio.ZDEnumCls.StockType;
using SearchType = BaseLib.DraraVio.ZDEnumCls.SearchType;


namespace VelnoVik.search
{
    public partial class FormSearchOrderAll : DummyDoc, FormInterface
    {
        /// <summary>
        /// Takes the search kind and the market type as separate arguments. Some checks below read
        /// the form's own StockType member instead of skType, so a branch can depend on both
        /// values. A combination that matches no branch does nothing: no list is cleared, no event
        /// is raised and the buttons are not refreshed.
        /// </summary>
        private void FreshDataGridDataSource(SearchType shType, StockType skType)
        {
            // Order search and pending-order search share one path, so choosing either one empties
            // both the order lists and the pending lists.
            if (shType == SearchType.Weituo || shType == SearchType.Guadan)
            {
                #region == 委托查询 ==
                if (BusinessFunction.IsStock(skType))
                {//股票

                    int type = -1;

                    // The form's StockType member decides Hong Kong, Korea and US, while skType
                    // decides SGQ and ASX. For example, skType STOCK_ASX gives 1101 whatever the
                    // member holds, and member STOCK_AM with any other skType gives 1104. Every
                    // other case keeps -1, and that -1 is still sent as the InfoType.
                    if ((StockType == StockType.STOCK_HK || StockType == StockType.STOCK_KR || skType == StockType.STOCK_SGQ || skType == StockType.STOCK_ASX)) //港股
                        type = 1101;
                    else if (StockType == StockType.STOCK_AM)//美股
                        type = 1104;

                    // Each list is locked on itself before Clear, so the clear cannot interleave
                    // with other code that locks the same list object. All four exchanges are
                    // emptied whichever market was chosen.
                    lock (TradeDataManager.StockHKEX.WeiTuoDataList)
                    { TradeDataManager.StockHKEX.WeiTuoDataList.Clear(); }

                    lock (TradeDataManager.StockNASD.WeiTuoDataList)
                    { TradeDataManager.StockNASD.WeiTuoDataList.Clear(); }

                    lock (TradeDataManager.StockKRX.WeiTuoDataList)
                    { TradeDataManager.StockKRX.WeiTuoDataList.Clear(); }

                    lock (TradeDataManager.StockSGXQ.WeiTuoDataList) { TradeDataManager.StockSGXQ.WeiTuoDataList.Clear(); }

                    lock (TradeDataManager.StockHKEX.GuaDanDataList) { TradeDataManager.StockHKEX.GuaDanDataList.Clear(); }
                    lock (TradeDataManager.StockNASD.GuaDanDataList) { TradeDataManager.StockNASD.GuaDanDataList.Clear(); }
                    lock (TradeDataManager.StockKRX.GuaDanDataList) { TradeDataManager.StockKRX.GuaDanDataList.Clear(); }
                    lock (TradeDataManager.StockSGXQ.GuaDanDataList) { TradeDataManager.StockSGXQ.GuaDanDataList.Clear(); }

                    // The CN stock entry comes from the manager's indexer rather than a static
                    // property, and its order and pending lists are emptied as well.
                    TradeDataInfo info = TradeDataManager.Instance[TradeType.StockCN];
                    lock (info.WeiTuoDataList) { info.WeiTuoDataList.Clear(); }
                    lock (info.GuaDanDataList) { info.GuaDanDataList.Clear(); }

                    InfoData info_Data = new InfoData();
                    info_Data.InfoType = type;

                    // In this branch every stock order and pending list is already empty when the
                    // request is raised.
                    this.InfoHandler(this, new InfoEvent(info_Data));
                    this.FreshBtnSet();
                }
                else if (BusinessFunction.IsFutures(skType))
                {//期货
                    // The form's StockType member, not skType, chooses between ordinary futures
                    // orders and condition orders. Both paths send the same InfoType and differ
                    // only in the list cleared and the Info string.
                    if (StockType != StockType.FUTURE_CON)
                    {
                        InfoData info_weituo = new InfoData();
                        // Info carries the name of the list being refreshed, here the main futures
                        // order list. The INE order and pending lists are emptied alongside it.
                        info_weituo.Info = "WeiTuoDataList";
                        info_weituo.InfoType = InfoType.OrderList_Send_FrushInfoFutures;
                        lock (GlobalValues.WeiTuoDataList)
                        { GlobalValues.WeiTuoDataList.Clear(); }

                        lock (GlobalValues.WeiTuoDataListIne)
                        { GlobalValues.WeiTuoDataListIne.Clear(); }

                        lock (GlobalValues.GuaDanDataList)
                        { GlobalValues.GuaDanDataList.Clear(); }

                        lock (GlobalValues.WeiTuoDataListIne)
                        { GlobalValues.WeiTuoDataListIne.Clear(); }

                        lock (GlobalValues.GuaDanDataListIne)
                        { GlobalValues.GuaDanDataListIne.Clear(); }
                        // The futures refresh flag is raised before the event, so it is already
                        // set while InfoHandler runs.
                        GlobalValues.isFrushFutures = true;
                        this.InfoHandler(this, new InfoEvent(info_weituo));
                    }
                    else
                    {
                        InfoData info_weituo = new InfoData();
                        info_weituo.Info = "conditionDataList";
                        info_weituo.InfoType = InfoType.OrderList_Send_FrushInfoFutures;
                        lock (GlobalValues.conditionDataList)
                        { GlobalValues.conditionDataList.Clear(); }
                        this.InfoHandler(this, new InfoEvent(info_weituo));
                    }

                    this.FreshBtnSet();
                }
                else if (BusinessFunction.IsFuturesCN(skType))
                {//期货虚盘
                    // Inner futures requests leave Info unset and carry only the InfoType.
                    InfoData info_weituo = new InfoData();
                    info_weituo.InfoType = InfoType.OrderList_Send_FrushInfoFuturesInner;

                    lock (GlobalValues.WeiTuoDataListFuturesCN)
                    { GlobalValues.WeiTuoDataListFuturesCN.Clear(); }
                    lock (GlobalValues.GuaDanDataListFuturesCN)
                    { GlobalValues.GuaDanDataListFuturesCN.Clear(); }

                    // isFrushFuturesCN is raised only when InnerTradeFlag is on, while
                    // isFrushOrderDataList is raised in both cases.
                    if (GlobalValues.InnerTradeFlag)
                        GlobalValues.isFrushFuturesCN = true;
                    GlobalValues.isFrushOrderDataList = true;
                    this.InfoHandler(this, new InfoEvent(info_weituo));
                    this.FreshBtnSet();
                }
                else if (skType == StockType.SPOTGOLD)
                {
                    // Spot gold clears its own order and pending lists, then sends the spot
                    // refresh type.
                    lock (GlobalValues.WeiTuoDataListSpot)
                    { GlobalValues.WeiTuoDataListSpot.Clear(); }
                    lock (GlobalValues.GuaDanDataListSpot)
                    { GlobalValues.GuaDanDataListSpot.Clear(); }

                    InfoData info_weituo = new InfoData();
                    info_weituo.InfoType = InfoType.OrderList_Send_FrushInfoSpot;
                    this.InfoHandler(this, new InfoEvent(info_weituo));
                    this.FreshBtnSet();
                }
                #endregion
            }
            else if (shType == SearchType.Filled)
            {
                #region == 成交查询 ==
                if (BusinessFunction.IsStock(skType))
                {
                    int type = -1;
                    // Hong Kong and the markets shown with it give 1120, US stocks 1123. Any other
                    // stock type leaves -1.
                    if (StockType == StockType.STOCK_HK || StockType == StockType.STOCK_KR ||
                        skType == StockType.STOCK_SGQ || skType == StockType.STOCK_ASX)
                        type = 1120;
                    else if (StockType == StockType.STOCK_AM)
                        type = 1123;
                    // Unlike the order branch, this one raises the request and calls FreshBtnSet
                    // before the fill-detail lists below are cleared.
                    InfoData info_chengjiao = new InfoData();
                    info_chengjiao.InfoType = type;

                    this.InfoHandler(this, new InfoEvent(info_chengjiao));
                    this.FreshBtnSet();

                    // Only the HKEX, NASD and KRX detail lists are cleared here; the fill branch
                    // does not touch SGXQ.
                    lock (TradeDataManager.StockHKEX.ChengJiaoDetailDataList) { TradeDataManager.StockHKEX.ChengJiaoDetailDataList.Clear(); }
                    lock (TradeDataManager.StockNASD.ChengJiaoDetailDataList) { TradeDataManager.StockNASD.ChengJiaoDetailDataList.Clear(); }
                    lock (TradeDataManager.StockKRX.ChengJiaoDetailDataList) { TradeDataManager.StockKRX.ChengJiaoDetailDataList.Clear(); }

                    TradeDataInfo info = TradeDataManager.Instance[TradeType.StockCN];
                    lock (info.ChengJiaoDetailDataList) { info.ChengJiaoDetailDataList.Clear(); }

                    // The CN stock detail list in GlobalValues is cleared only when isTradeStockCN
                    // is set.
                    if (GlobalValues.isTradeStockCN) { lock (GlobalValues.ChengJiaoDetailDataListStockCN) { GlobalValues.ChengJiaoDetailDataListStockCN.Clear(); } }
                }
                else if (BusinessFunction.IsFutures(skType))
                {
                    // Futures fill search empties the main fill detail list, TiaoqiDetailDataList
                    // and the INE detail list before raising the event.
                    InfoData info_chengjiao = new InfoData();
                    info_chengjiao.InfoType = InfoType.FillSearch_Send_FrushInfoFutures;
                    lock (GlobalValues.ChengJiaoDetailDataList) { GlobalValues.ChengJiaoDetailDataList.Clear(); }
                    lock (GlobalValues.TiaoqiDetailDataList) { GlobalValues.TiaoqiDetailDataList.Clear(); }
                    lock (GlobalValues.ChengJiaoDataListDetailIne) { GlobalValues.ChengJiaoDataListDetailIne.Clear(); }

                    // The futures fill branch raises isFrushFuturesCN, not isFrushFutures.
                    GlobalValues.isFrushFuturesCN = true;
                    this.InfoHandler(this, new InfoEvent(info_chengjiao));
                    this.FreshBtnSet();
                }
                else if (BusinessFunction.IsFuturesCN(skType))
                {//期货虚盘
                    InfoData info_chengjiao = new InfoData();
                    info_chengjiao.InfoType = InfoType.FillSearch_Send_FrushInfoFuturesInner;
                    lock (GlobalValues.ChengJiaoDataListFuturesCN) { GlobalValues.ChengJiaoDataListFuturesCN.Clear(); }
                    lock (GlobalValues.ChengJiaoDetailDataListFuturesCN) { GlobalValues.ChengJiaoDetailDataListFuturesCN.Clear(); }

                    // The inner futures fill branch raises isFrushFutures, and only under
                    // InnerTradeFlag, while isFrushFilledDataList is always set.
                    if (GlobalValues.InnerTradeFlag) GlobalValues.isFrushFutures = true;
                    GlobalValues.isFrushFilledDataList = true;
                    this.InfoHandler(this, new InfoEvent(info_chengjiao));
                    this.FreshBtnSet();
                }
                else if (skType == StockType.SPOTGOLD)
                {
                    // Spot gold fills reuse the spot order refresh type and clear no list. The
                    // hold and account searches below do the same for spot gold.
                    InfoData info = new InfoData();
                    info.InfoType = InfoType.OrderList_Send_FrushInfoSpot;
                    this.InfoHandler(this, new InfoEvent(info));
                    this.FreshBtnSet();
                }
                #endregion
            }
            else if (shType == SearchType.Hold)
            {
                #region == 持仓查询 ==
                // Holdings compare skType directly rather than calling IsStock, so any stock type
                // other than HK, KR, SGQ, ASX or AM matches no stock branch. HK, KR, SGQ and ASX
                // all send the HK hold request.
                if (skType == StockType.STOCK_HK || skType == StockType.STOCK_KR || skType == StockType.STOCK_SGQ || skType == StockType.STOCK_ASX)
                {
                    InfoData info_chicang = new InfoData();
                    info_chicang.InfoType = InfoType.HoldSearch_Send_FrushInfoStockHK;
                    this.InfoHandler(this, new InfoEvent(info_chicang));
                    this.FreshBtnSet();

                    // As in the fill branch, the holding lists are cleared after the request has
                    // been raised.
                    lock (TradeDataManager.StockHKEX.ChiCangDataList) { TradeDataManager.StockHKEX.ChiCangDataList.Clear(); }
                    lock (TradeDataManager.StockNASD.ChiCangDataList) { TradeDataManager.StockNASD.ChiCangDataList.Clear(); }
                    lock (TradeDataManager.StockKRX.ChiCangDataList) { TradeDataManager.StockKRX.ChiCangDataList.Clear(); }

                    TradeDataInfo info = TradeDataManager.Instance[TradeType.StockCN];
                    lock (info.ChiCangDataList) { info.ChiCangDataList.Clear(); }
                }
                else if (skType == StockType.STOCK_AM)
                {
                    InfoData info_chicang = new InfoData();
                    info_chicang.InfoType = InfoType.HoldSearch_Send_FrushInfoStockAM;
                    this.InfoHandler(this, new InfoEvent(info_chicang));
                    this.FreshBtnSet();

                    // The US branch clears the same three exchange lists as the HK branch but not
                    // the CN entry in TradeDataManager. Instead it clears the GlobalValues CN hold
                    // detail list when isTradeStockCN is set.
                    lock (TradeDataManager.StockHKEX.ChiCangDataList) { TradeDataManager.StockHKEX.ChiCangDataList.Clear(); }
                    lock (TradeDataManager.StockNASD.ChiCangDataList) { TradeDataManager.StockNASD.ChiCangDataList.Clear(); }
                    lock (TradeDataManager.StockKRX.ChiCangDataList) { TradeDataManager.StockKRX.ChiCangDataList.Clear(); }

                    if (GlobalValues.isTradeStockCN) { lock (GlobalValues.ChiCangDetailDataListStockCN) { GlobalValues.ChiCangDetailDataListStockCN.Clear(); } }
                }
                else if (BusinessFunction.IsFutures(skType))
                {
                    // The form's StockType member separates stop-loss settings from ordinary
                    // holdings. Both paths send HoldSearch_Send_FrushInfoFutures and set the same
                    // pair of flags.
                    if (StockType != StockType.FUTURE_STOPLOSS)
                    {
                        InfoData info_chicang = new InfoData();
                        info_chicang.Info = "ChiCangDataList";
                        lock (GlobalValues.ChiCangDataList) { GlobalValues.ChiCangDataList.Clear(); }

                        lock (GlobalValues.ChiCangDetailDataList) { GlobalValues.ChiCangDetailDataList.Clear(); }

                        lock (GlobalValues.ChiCangDataListIne) { GlobalValues.ChiCangDataListIne.Clear(); }

                        // The two flags are set as a pair: futures on and inner futures off. The
                        // FUTURE_CN branch below sets the opposite pair.
                        GlobalValues.isFrushFutures = true;
                        GlobalValues.isFrushFuturesCN = false;
                        info_chicang.InfoType = InfoType.HoldSearch_Send_FrushInfoFutures;
                        this.InfoHandler(this, new InfoEvent(info_chicang));
                    }
                    else
                    {
                        InfoData info_chicang = new InfoData();
                        info_chicang.Info = "yingsunsetDataList";
                        lock (GlobalValues.yingsunsetDataList)
                        { GlobalValues.yingsunsetDataList.Clear(); }
                        GlobalValues.isFrushFutures = true;
                        GlobalValues.isFrushFuturesCN = false;
                        info_chicang.InfoType = InfoType.HoldSearch_Send_FrushInfoFutures;
                        this.InfoHandler(this, new InfoEvent(info_chicang));
                    }


                    this.FreshBtnSet();
                }
                else if (skType == StockType.FUTURE_CN)
                {//期货虚盘
                    // Only skType FUTURE_CN matches here, not every type IsFuturesCN accepts,
                    // which is narrower than the order and fill branches.
                    InfoData info_chengjiao = new InfoData();
                    lock (GlobalValues.ChiCangDataCNList) { GlobalValues.ChiCangDataCNList.Clear(); }
                    info_chengjiao.InfoType = InfoType.HoldSearch_Send_FrushInfoFuturesInner;
                    GlobalValues.isFrushFutures = false;
                    GlobalValues.isFrushFuturesCN = true;
                    this.InfoHandler(this, new InfoEvent(info_chengjiao));
                    this.FreshBtnSet();
                }
                else if (skType == StockType.SPOTGOLD)
                {
                    InfoData info = new InfoData();
                    info.InfoType = InfoType.OrderList_Send_FrushInfoSpot;
                    this.InfoHandler(this, new InfoEvent(info));
                    this.FreshBtnSet();
                }
                #endregion
            }
            else if (shType == SearchType.Account)
            {
                // Only the account branch is wrapped in try/catch. An exception from a clear, the
                // event or FreshBtnSet is logged and not rethrown, so FreshBtnSet is skipped when
                // an earlier step throws.
                try
                {
                    if (BusinessFunction.IsStock(skType))
                    {
                        InfoData info = new InfoData();

                        // Every stock type, not only Hong Kong, clears ZiJinDataListStockHK and
                        // sends the HK account request.
                        lock (GlobalValues.ZiJinDataListStockHK) { GlobalValues.ZiJinDataListStockHK.Clear(); }
                        info.InfoType = InfoType.AccountSearch_Send_FrushInfoStockHK;
                        this.InfoHandler(this, new InfoEvent(info));
                        this.FreshBtnSet();
                    }
                    else if (BusinessFunction.IsFutures(skType))
                    {
                        InfoData info = new InfoData();
                        info.InfoType = InfoType.AccountSearch_Send_FrushInfoFutures;

                        // Futures account search empties both the main and the INE fund lists.
                        lock (GlobalValues.ZiJinDataList) { GlobalValues.ZiJinDataList.Clear(); }
                        lock (GlobalValues.ZiJinDataINEList) { GlobalValues.ZiJinDataINEList.Clear(); }
                        this.InfoHandler(this, new InfoEvent(info));
                        this.FreshBtnSet();
                    }
                    else if (BusinessFunction.IsFuturesCN(skType))
                    {
                        InfoData info = new InfoData();

                        //（新增）加入INNER委托返回的交易接口
                        if (GlobalValues.InnerTradeFlag)
                        {
                            // With InnerTradeFlag on, inner futures reuse the ordinary futures
                            // account request and clear ZiJinDataListFuturesCN. Otherwise they
                            // send the inner request and clear ZiJinDataListFuturesCNInner.
                            info.InfoType = InfoType.AccountSearch_Send_FrushInfoFutures;
                            lock (GlobalValues.ZiJinDataListFuturesCN) { GlobalValues.ZiJinDataListFuturesCN.Clear(); }
                        }
                        else
                        {
                            info.InfoType = InfoType.AccountSearch_Send_FrushInfoFuturesInner;
                            lock (GlobalValues.ZiJinDataListFuturesCNInner)
                            { GlobalValues.ZiJinDataListFuturesCNInner.Clear(); }
                        }
                        this.InfoHandler(this, new InfoEvent(info));
                        this.FreshBtnSet();
                    }
                    else if (skType == StockType.SPOTGOLD)
                    {
                        InfoData info = new InfoData();
                        info.InfoType = InfoType.OrderList_Send_FrushInfoSpot;
                        this.InfoHandler(this, new InfoEvent(info));
                        this.FreshBtnSet();
                    }
                }
                catch (Exception e)
                {
                    GlobalFunctions.logException(e);
                }
            }
        }
        
    };
        
}
