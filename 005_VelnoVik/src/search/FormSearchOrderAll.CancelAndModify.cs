/*
 * Handles the cancel-all, cancel-selected and modify actions of the order query form, and does so
 * only when SearchType is the order view or the pending-order view. Each action branches on
 * StockType into three groups: the five stock markets (HK, AM, KR, SGQ, ASX), the three futures
 * types, and spot gold. Each group runs its own checks: whether there is data, whether the market
 * allows trading now, confirmation prompts, and order status rules. Cancel-all and modify then
 * raise InfoHandler with an InfoData whose InfoType is the command id, while cancel-selected
 * passes the chosen order to CancelSingleWeituoInfo. The actions share dgvOrder's selection, the
 * SearchType and StockType properties, the common_cancel_notice_flag setting and the global
 * pending-order lists.
 */
using BaseLib;
using BaseLib.Bean;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;


namespace VelnoVik.search
{
    //全部查询
    public partial class FormSearchOrderAll : BaseLib.DummyDoc, BaseLib.FormInterface
    {
        /// <summary>
        /// 全撤单
        /// </summary>
        /// <param name="isQuickCancel">是否是快速撤单</param>
        private void CancelAll(bool isQuickCancel)
        {
            // Every exception in this method is caught and logged, so the caller never sees a
            // failure, and any dialog already shown is not undone.
            try
            {
                // Only the order view and the pending-order view can cancel. For any other
                // SearchType the method does nothing and shows no message.
                if (SearchType == BaseLib.DraraVio.ZDEnumCls.SearchType.Weituo
                        || SearchType == BaseLib.DraraVio.ZDEnumCls.SearchType.Guadan)
                {
                    //获取公共撤单提示参数
                    string cancelNoticeFlag = BaseLib.GlobalFunctions.getIniValueFromDic(
                        "common", "common_cancel_notice_flag", BaseLib.GlobalValues.SelfParamSetConfig);

                    // The five stock markets share one path. Each branch below sets the market
                    // string for the trading-time check, the pending list to test, the first
                    // waiting order and the cancel-all command id.
                    if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_HK || StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_AM 
                        || StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_KR || StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_SGQ
                        || StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_ASX)//香港
                    {

                        // istradeCan fills msg through ref with the reason trading is refused, and
                        // that reason is shown to the user.
                        String msg = "";
                        
                        string marketTypeStr = "";
                        //命令ID
                        int infoType = -1;
                        // Holds the first order whose status is TRADE_STATUS_DAISONGCHU or
                        // TRADE_STATUS_DAIGENGGAI. Such an order counts as something to cancel
                        // even when the pending list is empty. For example, 0 pending entries plus
                        // one DAISONGCHU order still passes the check below.
                        BaseLib.Bean.WeiTuoInfo weituoInfo = null;
                        // The outer condition ensures one of the five branches assigns this list
                        // before its Count is read.
                        BindingList<BaseLib.Bean.GuaDanInfo> guaDanDataList = null;
                        if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_HK)
                        {
                            // HK reads the StockHKEX data set, and each of the other markets reads
                            // its own TradeDataManager set.
                            marketTypeStr = BaseLib.GlobalConstants.MarketType_StockHK;
                            guaDanDataList = BaseLib.TradeDataManager.StockHKEX.GuaDanDataList;
                            weituoInfo = 
                                BaseLib.TradeDataManager.StockHKEX.WeiTuoDataList.FirstOrDefault(p=>(p.status == BaseLib.GlobalConstants.TRADE_STATUS_DAISONGCHU || p.status == BaseLib.GlobalConstants.TRADE_STATUS_DAIGENGGAI));
                            infoType = BaseLib.InfoType.OrderList_Send_CancelInfoStockHKAll;
                        }
                        else if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_AM)
                        {
                            marketTypeStr = BaseLib.GlobalConstants.MarketType_StockAM;
                            guaDanDataList = BaseLib.TradeDataManager.StockNASD.GuaDanDataList;
                            weituoInfo = 
                                BaseLib.TradeDataManager.StockNASD.WeiTuoDataList.FirstOrDefault(p =>(p.status == BaseLib.GlobalConstants.TRADE_STATUS_DAISONGCHU || p.status == BaseLib.GlobalConstants.TRADE_STATUS_DAIGENGGAI));
                            infoType = BaseLib.InfoType.OrderList_Send_CancelInfoStockAMAll;
                        }
                        else if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_KR)
                        {
                            marketTypeStr = BaseLib.GlobalConstants.MarketType_KRX;
                            guaDanDataList = BaseLib.TradeDataManager.StockKRX.GuaDanDataList;
                            weituoInfo =
                                BaseLib.TradeDataManager.StockKRX.WeiTuoDataList.FirstOrDefault(p => (p.status == BaseLib.GlobalConstants.TRADE_STATUS_DAISONGCHU || p.status == BaseLib.GlobalConstants.TRADE_STATUS_DAIGENGGAI));
                            infoType = BaseLib.InfoType.OrderList_Send_CancelInfoStockKRXAll;
                        }
                        else if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_SGQ)
                        {
                            marketTypeStr = BaseLib.GlobalConstants.MarketType_SGQ;
                            guaDanDataList = BaseLib.TradeDataManager.StockSGXQ.GuaDanDataList;
                            weituoInfo =
                                BaseLib.TradeDataManager.StockSGXQ.WeiTuoDataList.FirstOrDefault(p => (p.status == BaseLib.GlobalConstants.TRADE_STATUS_DAISONGCHU || p.status == BaseLib.GlobalConstants.TRADE_STATUS_DAIGENGGAI));
                            infoType = BaseLib.InfoType.OrderList_Send_CancelInfoStockSGXQAll;
                        }
                        else if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_ASX)
                        {
                            // Unlike the other four markets, ASX takes its market string from the
                            // trade type config Text instead of a GlobalConstants value.
                            marketTypeStr = BaseLib.ZDExtensionMethods.GetTradeTypeConfig(BaseLib.TradeType.StockASX).Text ;
                            guaDanDataList = BaseLib.TradeDataManager.StockASX.GuaDanDataList;
                            weituoInfo =
                                BaseLib.TradeDataManager.StockASX.WeiTuoDataList.FirstOrDefault(p => (p.status == BaseLib.GlobalConstants.TRADE_STATUS_DAISONGCHU || p.status == BaseLib.GlobalConstants.TRADE_STATUS_DAIGENGGAI));
                            infoType = BaseLib.InfoType.OrderList_Send_CancelInfoStockASXAll;
                        }


                        //查询的sdk有数据
                        if (guaDanDataList.Count > 0 || weituoInfo != null)
                        {
                            //是否交易时间
                            if (!BaseLib.GlobalFunctions.istradeCan(marketTypeStr, ref msg))
                            {
                                // The market is not open for trading, so nothing is sent and no
                                // confirmation is asked for.
                                MessageBox.Show(msg);
                                return;
                            }

                            // The prompt appears only when the flag equals "1" and this is not a
                            // quick cancel. Any other flag value skips it.
                            if (cancelNoticeFlag == "1" && !isQuickCancel)
                            {
                                // Choosing Cancel in the dialog returns before any command is
                                // raised.
                                if (MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"), BaseLib.GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                    return;
                            }

                            //港股全部撤单的二三级问题校验
                            if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_HK)
                            {
                                //全部撤单不用选择特定的订单，所以传入null
                                if (!BaseLib.GlobalFunctions.StockHKCancelOrderValidate(null))
                                {
                                    // HK gets an extra validation. A null order means the check
                                    // covers cancel-all, and a false result stops the cancel.
                                    return;
                                }
                            }

                            // The command carries only InfoType and sets no Info, so the receiver
                            // itself works out which orders to cancel from the command id.
                            BaseLib.InfoData infoData = new BaseLib.InfoData();
                            infoData.InfoType = infoType;
                            InfoHandler(this, new BaseLib.InfoEvent(infoData));
                        }
                        else
                        {
                            //不需要提示
                            if (!isQuickCancel)
                                MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100008"));
                        }
                    }
                    else if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.FUTURE
                             || StockType == BaseLib.DraraVio.ZDEnumCls.StockType.FUTURE_CN
                             || StockType == BaseLib.DraraVio.ZDEnumCls.StockType.FUTURE_INE)//大陆和国内商品期货
                    {
                        // Holds the trade type passed to the cancel validation. It defaults to
                        // StockChinaK, and the FUTURE_INE branch leaves it unchanged, so INE is
                        // validated with StockChinaK.
                        BaseLib.TradeType tradeTypeTemp = TradeType.StockChinaK;

                        //命令ID
                        int infoType = -1;
                        BindingList<BaseLib.Bean.GuaDanInfo> guaDanDataList = null;
                        if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.FUTURE)
                        {
                            tradeTypeTemp = BaseLib.TradeType.StockChinaK;
                            // For the futures group only the pending list is tested. Unlike the
                            // stock markets, orders waiting in the order list are not considered.
                            infoType = BaseLib.InfoType.OrderList_Send_CancelInfoFuturesAll;

                            // FUTURE reads the general GlobalValues pending list, while FUTURE_CN
                            // and FUTURE_INE each read their own list.
                            guaDanDataList = BaseLib.GlobalValues.GuaDanDataList;
                        }
                        else if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.FUTURE_CN)
                        {
                            // FUTURE_CN validates as TradeType.Futures, whereas FUTURE validates
                            // as StockChinaK.
                            tradeTypeTemp = BaseLib.TradeType.Futures;
                            infoType = BaseLib.InfoType.OrderList_Send_CancelInfoFuturesCNAll;

                            guaDanDataList = BaseLib.GlobalValues.GuaDanDataListFuturesCN;
                        }
                        else if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.FUTURE_INE)
                        {
                            // INE sets only the command id and the list. tradeTypeTemp keeps its
                            // StockChinaK default.
                            infoType = BaseLib.InfoType.OrderList_Send_CancelInfoINEAll;
                            guaDanDataList = BaseLib.GlobalValues.GuaDanDataListIne;
                        }

                        //查询的sdk有数据
                        if (guaDanDataList.Count > 0)
                        {
                            //校验是否可以撤单
                            if (!BaseLib.StrategyGlobalFunctions.StockCancelOrderValidate(tradeTypeTemp, isQuickCancel))
                                return;

                            // This group gets no trading-time check or notice-flag prompt here.
                            // StockCancelOrderValidate receives isQuickCancel and decides alone
                            // whether to go on.
                            BaseLib.InfoData infoData = new BaseLib.InfoData();
                            infoData.InfoType = infoType;
                            InfoHandler(this, new BaseLib.InfoEvent(infoData));
                        }
                        else
                        {
                            //不需要提示
                            if (!isQuickCancel)
                                MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100008"));
                        }
                    }
                    else if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.SPOTGOLD)
                    {
                        //查询的sdk有数据
                        if (BaseLib.GlobalValues.GuaDanDataListSpot.Count > 0)
                        {
                            // Spot gold uses the same confirmation rule as the stock markets, with
                            // no trading-time check before it.
                            if (cancelNoticeFlag == "1" && !isQuickCancel)
                            {
                                if (MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"), BaseLib.GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                    return;
                            }

                            // Like the stock path, the spot gold command carries no order details,
                            // only the cancel-all command id.
                            BaseLib.InfoData infoData = new BaseLib.InfoData();
                            infoData.InfoType = BaseLib.InfoType.OrderList_Send_CancelInfoSpotAll;
                            InfoHandler(this, new BaseLib.InfoEvent(infoData));
                        }
                        else
                        {
                            //不需要提示
                            if (!isQuickCancel)
                                MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100008"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the exception only. The user gets no dialog about the failure.
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 撤单
        /// </summary>
        private void CancelSel()
        {
            // Exceptions are caught and logged as in CancelAll.
            try
            {
                // Only the first selected row is used, even when several rows are selected.
                if (dgvOrder.SelectedRows.Count > 0)
                {
                    if (SearchType == BaseLib.DraraVio.ZDEnumCls.SearchType.Weituo
                        || SearchType == BaseLib.DraraVio.ZDEnumCls.SearchType.Guadan)
                    {
                        // In the order view the row is bound directly to the order. In the
                        // pending-order view the order is looked up by a key made of the exchange
                        // code, ExchangeAndContract_SplitChar and the order number.
                        BaseLib.Bean.WeiTuoInfo weituoInfo = null;
                        if (SearchType == BaseLib.DraraVio.ZDEnumCls.SearchType.Weituo)//报单查询
                        {
                            weituoInfo = dgvOrder.SelectedRows[0].DataBoundItem as BaseLib.Bean.WeiTuoInfo;
                        }
                        else//报价查询
                        {
                            BaseLib.Bean.GuaDanInfo guaDanInfo = dgvOrder.SelectedRows[0].DataBoundItem as BaseLib.Bean.GuaDanInfo;
                            // Builds the lookup key by joining exchange code, split char and order
                            // number. If no order matches that key, weituoInfo stays null and the
                            // branches below do nothing.
                            weituoInfo = BaseLib.GlobalFunctions.getWeituoInfoByOrderNo(guaDanInfo.jiaoyisuo_code + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + guaDanInfo.orderNo);
                        }
                        //获取公共撤单提示参数
                        string cancelNoticeFlag = BaseLib.GlobalFunctions.getIniValueFromDic(
                            "common", "common_cancel_notice_flag", BaseLib.GlobalValues.SelfParamSetConfig);

                        // For stock markets the trading-time check runs before the null check on
                        // weituoInfo, so a closed market is reported even when no order was found.
                        if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_HK || StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_AM 
                            || StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_KR || StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_SGQ
                            || StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_ASX)//港股撤单
                        {
                            #region 港股
                            // Filled by istradeCan with the message shown when trading is refused.
                            string msg = "";
                            //市场类型
                            string marketTypeStr = "";
                            if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_HK)
                            {
                                marketTypeStr = BaseLib.GlobalConstants.MarketType_StockHK;
                            }
                            else if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_AM)
                            {
                                marketTypeStr = BaseLib.GlobalConstants.MarketType_StockAM;
                            }
                            else if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_KR)
                            {
                                marketTypeStr = BaseLib.GlobalConstants.MarketType_KRX;
                            }
                            else if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_SGQ)
                            {
                                marketTypeStr = BaseLib.GlobalConstants.MarketType_SGQ;
                            }
                            else if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_ASX)
                            {
                                // ASX again takes its market string from the trade type config
                                // Text.
                                marketTypeStr = BaseLib.ZDExtensionMethods.GetTradeTypeConfig(BaseLib.TradeType.StockASX).Text ;
                            }
                            //是否交易时间
                            if (!BaseLib.GlobalFunctions.istradeCan(marketTypeStr, ref msg))
                            {
                                MessageBox.Show(msg);
                                // The market is closed, so the method returns before the status
                                // check and before any prompt.
                                return;
                            }



                            // If no order was resolved, the method ends without any message.
                            if (weituoInfo != null)
                            {
                                // Stock markets accept four statuses here, while futures and spot
                                // gold accept only TRADE_STATUS_YIPAIDUI and TRADE_STATUS_BUFEN.
                                if (weituoInfo.status == BaseLib.GlobalConstants.TRADE_STATUS_YIPAIDUI
                                    || weituoInfo.status == BaseLib.GlobalConstants.TRADE_STATUS_BUFEN
                                    || weituoInfo.status == BaseLib.GlobalConstants.TRADE_STATUS_DAISONGCHU
                                    || weituoInfo.status == BaseLib.GlobalConstants.TRADE_STATUS_DAIGENGGAI)
                                {
                                    // A single cancel has no quick mode, so only the notice flag
                                    // decides whether to prompt.
                                    if (cancelNoticeFlag == "1")
                                    {
                                        if (MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"),
                                            BaseLib.GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                            return;
                                    }

                                    // The confirmation prompt comes before this HK check. The user
                                    // may confirm and still be refused if the order is paired.
                                    if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_HK)
                                    {
                                        //配对
                                        if (weituoInfo.addReduce == "1"
                                            || weituoInfo.addReduce == "2")
                                        {
                                            MessageBox.Show(string.Format(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100661"), BaseLib.GlobalValues.TradeDeptPhone), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                                            return;
                                        }
                                    }

                                    // All five stock markets use this same HK stock-info lookup by
                                    // order code before handing the order to
                                    // CancelSingleWeituoInfo.
                                    BaseLib.StockInfo stockInfo = BaseLib.GlobalFunctions.getStockInfoStockHK(weituoInfo.code);
                                    CancelSingleWeituoInfo(weituoInfo, stockInfo);


                                }
                                else
                                {
                                    // The order's status is not cancellable, so message 100006 is
                                    // shown and nothing is sent.
                                    MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100006"));
                                }
                            }
                            #endregion
                        }
                        else if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.FUTURE
                                 || StockType == BaseLib.DraraVio.ZDEnumCls.StockType.FUTURE_CN
                                 || StockType == BaseLib.DraraVio.ZDEnumCls.StockType.FUTURE_INE)
                        {
                            #region 大陆股票、国内商品期货、上交所商品期货
                            // A null order ends this branch silently.
                            if (weituoInfo != null)
                            {
                                if (weituoInfo.status == BaseLib.GlobalConstants.TRADE_STATUS_YIPAIDUI
                                    || weituoInfo.status == BaseLib.GlobalConstants.TRADE_STATUS_BUFEN)
                                {

                                    // FUTURE_INE skips both the market-maker check and the
                                    // server-detail check, and goes straight to the prompt.
                                    if (StockType != BaseLib.DraraVio.ZDEnumCls.StockType.FUTURE_INE)
                                    {
                                        // An order is treated as market-maker when its localNo
                                        // starts with MARKETMAKER_ORDER_LOCALNO_START. It is
                                        // blocked only when the OnMakerOrderCanChange callback is
                                        // set and returns false. When the callback is null, the
                                        // order passes.
                                        if (weituoInfo.localNo.StartsWith(BaseLib.GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START)
                                        && BaseLib.GlobalValues.OnMakerOrderCanChange != null
                                        && !BaseLib.GlobalValues.OnMakerOrderCanChange(weituoInfo))
                                        {
                                            MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("FormMakerMain_Msg_Content_001"), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                                            return;
                                        }

                                        // Orders that StrategyGlobalFunctions reports as
                                        // server-detail orders are refused with message 100687.
                                        if (BaseLib.StrategyGlobalFunctions.IsServerDetailOrder(weituoInfo))
                                        {
                                            MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100687"), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                                            return;
                                        }
                                    }

                                    // The prompt comes after the blocking checks, so the user is
                                    // asked to confirm only for orders that can actually be
                                    // cancelled.
                                    if (cancelNoticeFlag == "1")
                                    {
                                        if (MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"),
                                         BaseLib.GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                            return;
                                    }

                                    // Futures instrument info is looked up by both code and
                                    // exchange code, because the code alone is not used to
                                    // identify it.
                                    BaseLib.StockInfo stockInfo = BaseLib.GlobalFunctions.getStockInfoFuturesByCodeAndExchange(weituoInfo.code,weituoInfo.jiaoyisuo_code);
                                    CancelSingleWeituoInfo(weituoInfo, stockInfo);
                                }
                                else
                                {
                                    // The status is outside YIPAIDUI and BUFEN, so the order is
                                    // reported as not cancellable.
                                    MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100006"));
                                }
                            }
                            #endregion
                        }
                        else if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.SPOTGOLD)
                        {
                            #region 现货黄金
                            // Spot gold has no trading-time or market-maker checks, only the
                            // status check and the optional prompt.
                            if (weituoInfo != null)
                            {
                                if (weituoInfo.status == BaseLib.GlobalConstants.TRADE_STATUS_YIPAIDUI
                                    || weituoInfo.status == BaseLib.GlobalConstants.TRADE_STATUS_BUFEN)
                                {
                                    if (cancelNoticeFlag == "1")
                                    {
                                        if (MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"),
                                         BaseLib.GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                            return;
                                    }

                                    // Instrument info comes from the spot-gold lookup by order
                                    // code.
                                    BaseLib.StockInfo stockInfo = BaseLib.GlobalFunctions.getStockInfoSpotGold(weituoInfo.code);
                                    CancelSingleWeituoInfo(weituoInfo, stockInfo);
                                }
                                else
                                {
                                    // Same not-cancellable message as the other groups.
                                    MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100006"));
                                }
                            }
                            #endregion
                        }
                    }

                }
                else //未选择
                {
                    // No row is selected, so the user is told to pick one. This runs before
                    // SearchType is checked, so it appears in any view.
                    MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100007"));
                }
            }
            catch (Exception ex)
            {
                // Logs the exception without telling the user.
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 改单逻辑
        /// </summary>
        private void ModifyOrder()
        {
            // Unlike the cancel methods, this method has no try/catch, so any exception here
            // reaches the caller. The SearchType check comes before the selection check, so other
            // views show nothing.
            if (SearchType == BaseLib.DraraVio.ZDEnumCls.SearchType.Weituo
                        || SearchType == BaseLib.DraraVio.ZDEnumCls.SearchType.Guadan)//报单查询、切换事件
            {
                // As with cancel, only the first selected row is used.
                if (dgvOrder.SelectedRows.Count > 0)
                {
                    BaseLib.Bean.WeiTuoInfo weituoInfo = null;
                    if (SearchType == BaseLib.DraraVio.ZDEnumCls.SearchType.Weituo)//报单查询
                    {
                        weituoInfo = dgvOrder.SelectedRows[0].DataBoundItem as BaseLib.Bean.WeiTuoInfo;
                    }
                    else//报价查询
                    {
                        // The pending-order view resolves the order the same way as CancelSel,
                        // through exchange code, split char and order number.
                        BaseLib.Bean.GuaDanInfo guaDanInfo = dgvOrder.SelectedRows[0].DataBoundItem as BaseLib.Bean.GuaDanInfo;
                        weituoInfo = BaseLib.GlobalFunctions.getWeituoInfoByOrderNo(guaDanInfo.jiaoyisuo_code + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + guaDanInfo.orderNo);
                    }
                    // An unresolved order ends the method silently.
                    if (weituoInfo != null)
                    {
                        // Only the five stock markets and FUTURE have a modify path. FUTURE_CN,
                        // FUTURE_INE and SPOTGOLD fall through without any message.
                        if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_HK || StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_AM 
                            || StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_KR || StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_SGQ
                            || StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_ASX)//港股改单
                        {
                            #region 港股
                            String msg = "";
                            //市场类型
                            string marketTypeStr = "";
                            //命令ID
                            int infoType = -1;
                            // The pending list is used to find the entry whose orderNo matches the
                            // order, and that entry becomes the command payload.
                            BindingList<BaseLib.Bean.GuaDanInfo> guaDanDataList = null;
                            if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_HK)
                            {
                                marketTypeStr = BaseLib.GlobalConstants.MarketType_StockHK;
                                guaDanDataList = BaseLib.TradeDataManager.StockHKEX.GuaDanDataList;
                                // HK, AM and KRX each send their own modify command id.
                                infoType = BaseLib.InfoType.SearchStockHK_Send_ModifyInfo;
                            }
                            else if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_AM)
                            {
                                marketTypeStr = BaseLib.GlobalConstants.MarketType_StockAM;
                                guaDanDataList = BaseLib.TradeDataManager.StockNASD.GuaDanDataList;
                                infoType = BaseLib.InfoType.SearchStockAM_Send_ModifyInfo;
                            }
                            else if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_KR)
                            {
                                marketTypeStr = BaseLib.GlobalConstants.MarketType_KRX;
                                guaDanDataList = BaseLib.TradeDataManager.StockKRX.GuaDanDataList;
                                infoType = BaseLib.InfoType.SearchStockKRX_Send_ModifyInfo;
                            }
                            else if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_SGQ)
                            {
                                marketTypeStr = BaseLib.GlobalConstants.MarketType_SGQ;
                                guaDanDataList = BaseLib.TradeDataManager.StockSGXQ.GuaDanDataList;
                                // SGQ sends SearchStockKRX_Send_ModifyInfo, the same command id as
                                // KRX, so its request reaches whatever handles the KRX modify id.
                                infoType = BaseLib.InfoType.SearchStockKRX_Send_ModifyInfo;
                            }
                            else if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_ASX)
                            {
                                marketTypeStr = BaseLib.ZDExtensionMethods.GetTradeTypeConfig(BaseLib.TradeType.StockASX).Text;
                                guaDanDataList = BaseLib.TradeDataManager.StockASX.GuaDanDataList;
                                // ASX also sends the KRX modify command id.
                                infoType = BaseLib.InfoType.SearchStockKRX_Send_ModifyInfo;
                            }



                            //是否交易时间
                            if (!BaseLib.GlobalFunctions.istradeCan(marketTypeStr, ref msg))
                            {
                                // The market is closed, so no modify command is raised.
                                MessageBox.Show(msg);
                                return;
                            }

                            // The same four statuses accepted for stock cancels are accepted for
                            // stock modifies.
                            if (weituoInfo.status == BaseLib.GlobalConstants.TRADE_STATUS_YIPAIDUI
                                     || weituoInfo.status == BaseLib.GlobalConstants.TRADE_STATUS_BUFEN
                                        || weituoInfo.status == BaseLib.GlobalConstants.TRADE_STATUS_DAISONGCHU
                                        || weituoInfo.status == BaseLib.GlobalConstants.TRADE_STATUS_DAIGENGGAI)
                            {
                                //通过委托号找到对应的挂单信息
                                BaseLib.Bean.GuaDanInfo temp = guaDanDataList.FirstOrDefault(p => p.orderNo == weituoInfo.orderNo);
                                // If no pending entry has a matching orderNo, the method ends with
                                // no command and no message.
                                if (temp != null)
                                {
                                    // The HK pairing check reads addReduce from the pending entry,
                                    // where CancelSel reads it from the order itself.
                                    if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_HK)
                                    {
                                        //配对
                                        if (temp.addReduce == "1"
                                            || temp.addReduce == "2")
                                        {
                                            MessageBox.Show(string.Format(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100661"), BaseLib.GlobalValues.TradeDeptPhone), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                                            return;
                                        }
                                    }

                                    // Unlike cancel-all, this command carries the matched pending
                                    // entry in Info, so the receiver knows which order to modify.
                                    BaseLib.InfoData infoData = new BaseLib.InfoData();
                                    infoData.InfoType = infoType;
                                    infoData.Info = temp;
                                    InfoHandler(this, new BaseLib.InfoEvent(infoData));
                                }
                            }
                            else//指令处理失败
                            {
                                // The status is not modifiable, and message 100003 is shown.
                                MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100003"));
                            }
                            #endregion
                        }
                        else if (StockType == BaseLib.DraraVio.ZDEnumCls.StockType.FUTURE)//大陆股票
                        {
                            #region 大陆股票
                            // Only FUTURE orders with status YIPAIDUI or BUFEN can be modified.
                            if (weituoInfo.status == BaseLib.GlobalConstants.TRADE_STATUS_YIPAIDUI
                                     || weituoInfo.status == BaseLib.GlobalConstants.TRADE_STATUS_BUFEN)
                            {
                                //做市商
                                if (weituoInfo.localNo.StartsWith(BaseLib.GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START) && BaseLib.GlobalValues.OnMakerOrderCanChange != null)
                                {
                                    if (!BaseLib.GlobalValues.OnMakerOrderCanChange(weituoInfo))
                                    {
                                        // A market-maker order that the callback refuses gets a
                                        // modify-specific message (002), where the cancel path
                                        // uses 001.
                                        MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("FormMakerMain_Msg_Content_002"), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                                        return;
                                    }
                                }
                                else if (BaseLib.StrategyGlobalFunctions.IsServerDetailOrder(weituoInfo))
                                {
                                    // Server-detail orders are refused with message 100688, where
                                    // the cancel path uses 100687.
                                    MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100688"), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                                    return;
                                }


                                //GuaDanDataList只有大陆股票才有，商品期货没有
                                BaseLib.Bean.GuaDanInfo temp = BaseLib.GlobalValues.GuaDanDataList.FirstOrDefault(p => p.orderNo == weituoInfo.orderNo);


                                // If no pending entry in GlobalValues.GuaDanDataList matches, no
                                // modify command is raised and no message is shown.
                                if (temp != null)
                                {
                                    BaseLib.InfoData infoData = new BaseLib.InfoData();
                                    // The FUTURE modify command carries the matched pending entry,
                                    // just like the stock path.
                                    infoData.InfoType = BaseLib.InfoType.SearchFutures_Send_ModifyInfo;
                                    infoData.Info = temp;
                                    InfoHandler(this, new BaseLib.InfoEvent(infoData));
                                }
                            }
                            else
                            {
                                // The order's status does not allow a modify.
                                MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100003"));
                            }
                            #endregion
                        }
                    }
                }
                else
                {
                    // No row is selected. This uses message key 100004, while CancelSel uses
                    // 100007 for the same case.
                    MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100004"));
                }
            }
        }
    }
}
