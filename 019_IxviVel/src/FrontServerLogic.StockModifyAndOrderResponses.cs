/*
 * Handles server replies about stock and spot orders: acknowledgements of order changes and of
 * order placements. Each handler decodes the reply from the NetInfo payload and looks up the
 * matching order record in the shared global dictionaries. It then updates or creates that record,
 * refreshes the pending-order view for its market and, if the user's config flags are set,
 * notifies the user on the UI thread. Modify replies find the record by exchange code plus order
 * number. Order replies find it by exchange code plus system code, then register the record under
 * both keys so that later replies can find it either way.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using System;
using System.Collections.Generic;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        #region 收到外汇交易服务端发送过来的修改委托
        /// <summary>
        /// Applies an order-change reply for SGXQ contracts. It refreshes quantity, price and
        /// status on the record, pushes it to the pending-order view and then optionally shows a
        /// confirmation dialog. A reply whose order number matches no known record changes nothing.
        /// </summary>
        public void doReceivedResponseInfoModifyStockSGXQ(NetInfo obj)
        {
            try
            {
                OrderResponseInfo info = new OrderResponseInfo();
                // The reply fields used below (code, orderNo, orderState, orderNumber, orderPrice)
                // all come from this decode of obj.infoT.
                info.MyReadString(obj.infoT);

                ContractStockHK contract = null;
                contract = GlobalFunctions.getContractInfoStockSGXQ(info.code);
                // If the contract lookup returns null, dotLength stays 0, and that 0 is what the
                // price formatter receives below.
                int dotLength = 0;
                if (contract != null)
                {
                    dotLength = GlobalFunctions.getMoneyDotLength(contract, 0);
                }

                // The lookup key is the reply's exchange code, the split character and the order
                // number. It has to match the format used when records were registered in
                // weituoDataDicOrderNo by the order handlers further down.
                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoByOrderNo(info.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                if (weituoInfo != null)
                {
                    weituoInfo.tradeNumber = info.orderNumber;
                    // The new price is formatted with the contract's money precision. The stored
                    // string therefore depends on the contract having been found above.
                    weituoInfo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, dotLength);
                    weituoInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;

                    //8、待发送改单  9、待发送撤单
                    if (info.orderState == "8")
                    {
                        // Reply state "8" maps to TRADE_STATUS_DAISONGCHU and "9" to
                        // TRADE_STATUS_DAIGENGGAI. Any other state falls through to the fill check
                        // below.
                        weituoInfo.status = GlobalConstants.TRADE_STATUS_DAISONGCHU;
                    }
                    else if (info.orderState == "9")
                    {
                        weituoInfo.status = GlobalConstants.TRADE_STATUS_DAIGENGGAI;
                    }
                    else
                    {
                        // For example, okNumber "300" parses above 0, so the order is marked
                        // partly filled (BUFEN). With "0" it is marked as queued (YIPAIDUI). The
                        // check uses the record's existing fill count, not anything in this reply.
                        if (GlobalFunctions.PaseInt(weituoInfo.okNumber) > 0)
                        {
                            weituoInfo.status = GlobalConstants.TRADE_STATUS_BUFEN;
                        }
                        else
                        {
                            weituoInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                        }
                    }

                    // The view update runs after the status is chosen, so the pending-order list
                    // shows the new status together with the new quantity and price.
                    this.updateGuaDanDataByWeituoInfoStockSGXQ(weituoInfo, "insert");

                    // The flag is set only after the view update. If an exception is thrown
                    // earlier, the catch below leaves the flag unchanged.
                    weituoInfo.canModifyFlag = true;

                    //如果配置修改后提示，就弹出修改成功的对话框
                    if (GlobalFunctions.getIniValueFromDic("common", "common_notice_modifyedwin_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {

                        //修改成功
                        main.Invoke(new Action(() =>
                        {
                            // Invoke is synchronous and MessageBox is modal. The calling thread
                            // therefore waits here until the user dismisses the dialog.
                            System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100009", null), GlobalFunctions.getTxtByKey("Msg_Title_200001", null));
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure is logged and swallowed, so the caller never sees it. Fields
                // already assigned before the failure stay assigned.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 收到服务端发送过来的修改委托
        /// <summary>
        /// Same flow as the SGXQ handler, except that the contract is resolved from the NetInfo
        /// exchange code together with the contract code. The view update goes through the general
        /// stock routine.
        /// </summary>
        public void doReceivedResponseInfoModifyStock(NetInfo obj)
        {
            try
            {
                OrderResponseInfo info = new OrderResponseInfo();
                info.MyReadString(obj.infoT);

                ContractStockHK contract = null;
                // This lookup takes obj.exchangeCode, while the order-record key below is built
                // from info.exchangeCode.
                contract = GlobalFunctions.GetContractInfo(obj.exchangeCode, info.code);
                int dotLength = 0;
                if (contract != null)
                {
                    dotLength = GlobalFunctions.getMoneyDotLength(contract, 0);
                }

                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoByOrderNo(info.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                if (weituoInfo != null)
                {
                    weituoInfo.tradeNumber = info.orderNumber;
                    weituoInfo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, dotLength);
                    weituoInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;

                    //8、待发送改单  9、待发送撤单
                    if (info.orderState == "8")
                    {
                        weituoInfo.status = GlobalConstants.TRADE_STATUS_DAISONGCHU;
                    }
                    else if (info.orderState == "9")
                    {
                        weituoInfo.status = GlobalConstants.TRADE_STATUS_DAIGENGGAI;
                    }
                    else
                    {
                        if (GlobalFunctions.PaseInt(weituoInfo.okNumber) > 0)
                        {
                            weituoInfo.status = GlobalConstants.TRADE_STATUS_BUFEN;
                        }
                        else
                        {
                            weituoInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                        }
                    }

                    // The "insert" argument is passed exactly as in the other stock handlers of
                    // this file.
                    this.updateGuaDanDataByWeituoInfoStock(weituoInfo, "insert");

                    weituoInfo.canModifyFlag = true;

                    //如果配置修改后提示，就弹出修改成功的对话框
                    if (GlobalFunctions.getIniValueFromDic("common", "common_notice_modifyedwin_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {

                        //修改成功
                        main.Invoke(new Action(() =>
                        {
                            System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100009", null), GlobalFunctions.getTxtByKey("Msg_Title_200001", null));
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        #endregion

        /// <summary>
        /// A-share order-change reply. Unlike the two handlers above, it leaves status and
        /// responseInfo untouched. It only copies the new quantity and formatted price, refreshes
        /// the A-share pending-order view and optionally confirms.
        /// </summary>
        public void doReceivedResponseInfoModifyStockCN(NetInfo obj)
        {
            try
            {
                OrderResponseInfo info = new OrderResponseInfo();
                info.MyReadString(obj.infoT);

                ContractStockHK contract = null;
                contract = GlobalFunctions.getContractInfoStock(info.code);
                int dotLength = 0;
                if (contract != null)
                {
                    dotLength = GlobalFunctions.getMoneyDotLength(contract, 0);
                }

                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoByOrderNo(info.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                if (weituoInfo != null)
                {
                    weituoInfo.tradeNumber = info.orderNumber;
                    weituoInfo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, dotLength);
                    // The view is refreshed with the record's current status, which this handler
                    // does not recompute.
                    this.updateGuaDanDataByWeituoInfoStockCN(weituoInfo, "insert");

                    weituoInfo.canModifyFlag = true;

                    //如果配置修改后提示，就弹出修改成功的对话框
                    if (GlobalFunctions.getIniValueFromDic("common", "common_notice_modifyedwin_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        //修改成功
                        main.Invoke(new Action(() =>
                        {
                            System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100009", null), GlobalFunctions.getTxtByKey("Msg_Title_200001", null));
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        /// <summary>
        /// A-share order acknowledgement. An order already known by system code is updated in
        /// place. Otherwise a new record is built, indexed and put at the top of the A-share order
        /// list. Both paths end with the pending-order view refresh, then the optional sound and
        /// the optional opening of the order search window.
        /// </summary>
        public void doReceivedResponseInfoOrderStockCN(NetInfo obj)
        {
            try
            {
                OrderResponseInfo info = new OrderResponseInfo();
                info.MyReadString(obj.infoT);

                ContractStockHK contract = null;
                contract = GlobalFunctions.getContractInfoStock(info.code);
                int dotLength = 0;
                // The money precision is computed from whatever the contract lookup returned and
                // is handed to the record builder for new orders.
                dotLength = GlobalFunctions.getMoneyDotLength(contract, 0);

                // The lookup uses the system code from the NetInfo envelope, not the order number.
                // Records created before the exchange assigned an order number can still be
                // matched this way.
                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode);
                if (weituoInfo != null)
                {
                    weituoInfo.isForcePingCang = false;
                    // Copies the envelope's system code back onto the record, so the system-number
                    // key registered below matches the key used for this lookup.
                    weituoInfo.systemNo = obj.systemCode;
                    //A股下单委托 (下单方式 A：手动下单 B：程序化下单 D：程序化下单（手工程序（多笔委托）） E：程序化报价（第三方程序）  
                    if (GlobalValues.isTradeStockCN)
                    {
                        // When A-share trading is enabled, the trade type comes from the reply's
                        // FIsRiskOrder code. Otherwise every order is labelled as a market order.
                        weituoInfo.tradeType = getTradeTypeNameByCode(info.FIsRiskOrder);
                    }
                    else
                    {
                        weituoInfo.tradeType = GlobalConstants.TRADE_TRADETYPE_MARKET;
                    }


                    weituoInfo.date = info.orderDate;
                    weituoInfo.time = info.orderTime;
                    weituoInfo.userId = obj.clientNo;
                    weituoInfo.xiadanUser = info.userId;

                    // The order number is only overwritten when the reply carries one, so an empty
                    // field does not erase a number learned from an earlier reply.
                    if (!GlobalFunctions.isNull(info.orderNo))
                    {
                        weituoInfo.orderNo = info.orderNo;
                    }
                    // The original order number is copied even when it is empty, unlike orderNo
                    // above.
                    weituoInfo.origOrderNo = info.origOrderNo;

                    // Records already in one of these six statuses keep their status. A late
                    // acknowledgement therefore cannot move a partly filled, filled, cancelled or
                    // failed order back to queued. Any other status, such as sending, becomes
                    // YIPAIDUI.
                    if (weituoInfo.status != GlobalConstants.TRADE_STATUS_BUFEN
                         && weituoInfo.status != GlobalConstants.TRADE_STATUS_WANQUAN
                         && weituoInfo.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                         && weituoInfo.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                         && weituoInfo.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                         && weituoInfo.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS
                         )
                    {
                        //这里存在牌队中，发送中的情况
                        weituoInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                        // The font colour is recomputed only when the status changes here, so
                        // colour and status stay consistent.
                        weituoInfo.cellFontColor = getStatusColor(weituoInfo.status);

                        weituoInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    }

                    // ContainsKey followed by TryAdd never replaces an existing entry. If the key
                    // is already present for another object, that object stays indexed under it.
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(weituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.systemNo))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd(weituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.systemNo, weituoInfo);
                    }

                    // This runs after orderNo may have been updated above, so the newly learned
                    // order number is indexed. Any entry under an older number is left as it was.
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(weituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.orderNo))
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(weituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.orderNo, weituoInfo);
                    }
                    this.updateGuaDanDataByWeituoInfoStockCN(weituoInfo, "insert");
                }
                else//新单
                {
                    // The builder receives the decoded reply, the contract and the precision, and
                    // it sets jiaoyisuo_code, systemNo and orderNo, which the keys below are built
                    // from.
                    weituoInfo = generateWeituoInfoByOrderResponseInfoStockCN(obj, info, contract, dotLength);

                    weituoInfo.isForcePingCang = false;

                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(weituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.systemNo))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd(weituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.systemNo, weituoInfo);
                    }
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(weituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.orderNo))
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(weituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.orderNo, weituoInfo);
                    }

                    // The insert is marshalled synchronously onto the UI thread and done under a
                    // lock on the list. Index 0 keeps the newest order at the top, and the record
                    // is in the list before the view refresh that follows.
                    main.Invoke(new Action(() =>
                    {
                        //插入委托数据
                        lock (GlobalValues.WeiTuoDataListStockCN)
                        {
                            GlobalValues.WeiTuoDataListStockCN.Insert(0, weituoInfo);
                        }
                    }));
                    this.updateGuaDanDataByWeituoInfoStockCN(weituoInfo, "insert");
                }
                // The sound flag is read on this thread. Playback runs through a synchronous
                // Invoke, so this thread waits until playVoice returns.
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_ordered_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke(new Action(() =>
                    {
                        //响声提示有新的委托到达
                        GlobalFunctions.playVoice(GlobalValues.orderedSoundPlayer, GlobalValues.orderedSoundFile);
                    }));
                }

                // BeginInvoke queues this work without waiting, and the config flag is read only
                // when the UI thread runs the delegate. A flag change made in the meantime is
                // therefore honoured.
                main.BeginInvoke(new Action(() =>
                {
                    // 是否显示这个界面
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        main.OpenOrderSearch();
                    }
                }));
            }
            catch (Exception ex)
            {
                // Exceptions are logged and dropped, so a record can be left half updated, for
                // example indexed but never inserted into the list.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Spot acknowledgement. It follows the A-share flow but always labels the trade type as
        /// market, files new records in the spot list and refreshes the spot view through the
        /// single-argument update.
        /// </summary>
        public void doReceivedResponseInfoOrderSpot(NetInfo obj)
        {
            try
            {
                OrderResponseInfo info = new OrderResponseInfo();
                info.MyReadString(obj.infoT);

                ContractStockHK contract = null;
                contract = GlobalFunctions.getContractInfoStock(info.code);
                int dotLength = 0;
                dotLength = GlobalFunctions.getMoneyDotLength(contract, 0);

                // Only the part before the first underscore is kept. For example "AB_CD" becomes
                // "AB", and a code with no underscore is used whole. This prefix is used only for
                // the lookup key. The registrations below use the record's jiaoyisuo_code.
                string exchangeCode = obj.exchangeCode.Split('_')[0];
                //现货赋值后转为国际市场代码
                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode);
                if (weituoInfo != null)
                {
                    weituoInfo.isForcePingCang = false;
                    weituoInfo.systemNo = obj.systemCode;
                    // Unlike the A-share handler, this one does not read FIsRiskOrder, so the
                    // trade type is market for every spot order.
                    weituoInfo.tradeType = GlobalConstants.TRADE_TRADETYPE_MARKET;
                    weituoInfo.date = info.orderDate;
                    weituoInfo.time = info.orderTime;
                    weituoInfo.userId = obj.clientNo;
                    weituoInfo.xiadanUser = info.userId;

                    if (!GlobalFunctions.isNull(info.orderNo))
                    {
                        weituoInfo.orderNo = info.orderNo;
                    }
                    weituoInfo.origOrderNo = info.origOrderNo;

                    // Same six protected statuses as the A-share handler. A late acknowledgement
                    // cannot overwrite a terminal or partly filled state.
                    if (weituoInfo.status != GlobalConstants.TRADE_STATUS_BUFEN
                         && weituoInfo.status != GlobalConstants.TRADE_STATUS_WANQUAN
                         && weituoInfo.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                         && weituoInfo.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                         && weituoInfo.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                         && weituoInfo.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS
                         )
                    {
                        //这里存在牌队中，发送中的情况
                        weituoInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                        weituoInfo.cellFontColor = getStatusColor(weituoInfo.status);

                        weituoInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    }

                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(weituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.systemNo))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd(weituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.systemNo, weituoInfo);
                    }

                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(weituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.orderNo))
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(weituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.orderNo, weituoInfo);
                    }
                    // The spot view update takes only the record, with no "insert" mode argument.
                    this.updateGuaDanDataByWeituoInfoSpotGold(weituoInfo);
                }
                else//新单
                {
                    // The spot-specific builder creates the record from the same reply, contract
                    // and precision inputs that the A-share path uses.
                    weituoInfo = generateWeituoInfoByOrderResponseInfoSpot(obj, info, contract, dotLength);

                    weituoInfo.isForcePingCang = false;

                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(weituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.systemNo))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd(weituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.systemNo, weituoInfo);
                    }
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(weituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.orderNo))
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(weituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.orderNo, weituoInfo);
                    }

                    // The new record is placed at the head of the spot list on the UI thread,
                    // under the list's lock, before the spot view is refreshed.
                    main.Invoke(new Action(() =>
                    {
                        //插入委托数据
                        lock (GlobalValues.WeiTuoDataListSpot)
                        {
                            GlobalValues.WeiTuoDataListSpot.Insert(0, weituoInfo);
                        }
                    }));
                    this.updateGuaDanDataByWeituoInfoSpotGold(weituoInfo);
                }
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_ordered_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke(new Action(() =>
                    {
                        //响声提示有新的委托到达
                        GlobalFunctions.playVoice(GlobalValues.orderedSoundPlayer, GlobalValues.orderedSoundFile);
                    }));
                }

                main.BeginInvoke(new Action(() =>
                {
                    // 是否显示这个界面
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        main.OpenOrderSearch();
                    }
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Hong Kong stock acknowledgement. Besides refreshing known orders and creating new ones,
        /// it maps reply states "8" and "9" onto status for non-protected orders. New records are
        /// also indexed by local number and added to the HKEX order list.
        /// </summary>
        public void doReceivedResponseInfoOrderStockHK(NetInfo obj)
        {
            try
            {
                OrderResponseInfo info = new OrderResponseInfo();
                info.MyReadString(obj.infoT);

                ContractStockHK contract = null;
                contract = GlobalFunctions.getContractInfoStockHK(info.code);
                int dotLength = 0;
                dotLength = GlobalFunctions.getMoneyDotLength(contract, 0);

                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode);
                if (weituoInfo != null)
                {
                    weituoInfo.isForcePingCang = false;
                    weituoInfo.systemNo = obj.systemCode;
                    weituoInfo.tradeType = getTradeTypeNameByCode(info.FIsRiskOrder);
                    weituoInfo.date = info.orderDate;
                    weituoInfo.time = info.orderTime;
                    // Both the account and the placing user are filled from obj.todayCanUse here,
                    // not from obj.clientNo and info.userId as in the A-share handler.
                    weituoInfo.userId = obj.todayCanUse;
                    weituoInfo.xiadanUser = obj.todayCanUse;

                    if (!GlobalFunctions.isNull(info.orderNo))
                    {
                        weituoInfo.orderNo = info.orderNo;
                    }
                    weituoInfo.origOrderNo = info.origOrderNo;

                    //8、待发送改单  9、待发送撤单
                    if (weituoInfo.status != GlobalConstants.TRADE_STATUS_BUFEN
                         && weituoInfo.status != GlobalConstants.TRADE_STATUS_WANQUAN
                         && weituoInfo.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                         && weituoInfo.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                         && weituoInfo.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                         && weituoInfo.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS
                         )
                    {
                        // Inside the protected-status guard, state "8" gives DAISONGCHU, "9" gives
                        // DAIGENGGAI and anything else gives YIPAIDUI. The A-share and spot
                        // handlers always choose YIPAIDUI.
                        if (info.orderState == "8")
                        {
                            weituoInfo.status = GlobalConstants.TRADE_STATUS_DAISONGCHU;
                        }
                        else if (info.orderState == "9")
                        {
                            weituoInfo.status = GlobalConstants.TRADE_STATUS_DAIGENGGAI;
                        }
                        else
                        {
                            weituoInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                        }
                        // The colour is recomputed after whichever of the three statuses was
                        // chosen.
                        weituoInfo.cellFontColor = getStatusColor(weituoInfo.status);

                        weituoInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    }

                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(weituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.systemNo))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd(weituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.systemNo, weituoInfo);
                    }

                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(weituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.orderNo))
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(weituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.orderNo, weituoInfo);
                    }
                    // The view refresh runs after both dictionary registrations, so the record can
                    // be found by either key by then.
                    this.updateGuaDanDataByWeituoInfoStockHK(weituoInfo, "insert");
                }
                else//新单
                {
                    weituoInfo = generateWeituoInfoByOrderResponseInfoStockHK(obj, info, contract, dotLength);

                    weituoInfo.isForcePingCang = false;

                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(weituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.systemNo))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd(weituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.systemNo, weituoInfo);
                    }
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(weituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.orderNo))
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(weituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.orderNo, weituoInfo);
                    }

                    // Only new HK records are also registered by local number, and again an
                    // existing entry is never replaced.
                    if (!GlobalValues.weituoDataDicLocal.ContainsKey(weituoInfo.localNo))
                    {
                        GlobalValues.weituoDataDicLocal.TryAdd(weituoInfo.localNo, weituoInfo);
                    }

                    // New HK records go to the head of the HKEX list held by TradeDataManager, not
                    // a GlobalValues list.
                    main.Invoke(new Action(() =>
                    {
                        //插入委托数据
                        lock (TradeDataManager.StockHKEX.WeiTuoDataList)
                        {
                            TradeDataManager.StockHKEX.WeiTuoDataList.Insert(0, weituoInfo);
                        }
                    }));
                    this.updateGuaDanDataByWeituoInfoStockHK(weituoInfo, "insert");
                }
                // Same optional new-order sound as the other order handlers, played synchronously
                // through the UI thread.
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_ordered_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke(new Action(() =>
                    {
                        //响声提示有新的委托到达
                        GlobalFunctions.playVoice(GlobalValues.orderedSoundPlayer, GlobalValues.orderedSoundFile);
                    }));
                }

                // Whether the order search window opens is decided on the UI thread when this
                // queued delegate runs.
                main.BeginInvoke(new Action(() =>
                {
                    // 是否显示这个界面
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        main.OpenOrderSearch();
                    }
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Acknowledgement for contracts resolved through getContractInfoStockAM. It keeps the HK
        /// status rules, but builds its index keys from the envelope's exchange code. New records
        /// are added to the NASD list, and after the optional sound the handler ends without the
        /// order search step.
        /// </summary>
        public void doReceivedResponseInfoOrderStockAM(NetInfo obj)
        {
            try
            {
                OrderResponseInfo info = new OrderResponseInfo();
                info.MyReadString(obj.infoT);

                ContractStockHK contract = null;
                contract = GlobalFunctions.getContractInfoStockAM(info.code);
                int dotLength = 0;
                dotLength = GlobalFunctions.getMoneyDotLength(contract, 0);

                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode);
                if (weituoInfo != null)
                {
                    weituoInfo.isForcePingCang = false;
                    weituoInfo.systemNo = obj.systemCode;
                    weituoInfo.tradeType = getTradeTypeNameByCode(info.FIsRiskOrder);
                    weituoInfo.date = info.orderDate;
                    weituoInfo.time = info.orderTime;
                    // As in the HK handler, both the account and the placing user are taken from
                    // obj.todayCanUse.
                    weituoInfo.userId = obj.todayCanUse;
                    weituoInfo.xiadanUser = obj.todayCanUse;

                    if (!GlobalFunctions.isNull(info.orderNo))
                    {
                        weituoInfo.orderNo = info.orderNo;
                    }
                    weituoInfo.origOrderNo = info.origOrderNo;

                    //8、待发送改单  9、待发送撤单
                    if (weituoInfo.status != GlobalConstants.TRADE_STATUS_BUFEN
                         && weituoInfo.status != GlobalConstants.TRADE_STATUS_WANQUAN
                         && weituoInfo.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                         && weituoInfo.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                         && weituoInfo.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                         && weituoInfo.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS
                         )
                    {
                        // The reply state is consulted only when the current status is outside the
                        // protected set. For example, a partly filled order stays BUFEN even if
                        // the reply says "8".
                        if (info.orderState == "8")
                        {
                            weituoInfo.status = GlobalConstants.TRADE_STATUS_DAISONGCHU;
                        }
                        else if (info.orderState == "9")
                        {
                            weituoInfo.status = GlobalConstants.TRADE_STATUS_DAIGENGGAI;
                        }
                        else
                        {
                            weituoInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                        }
                        weituoInfo.cellFontColor = getStatusColor(weituoInfo.status);

                        weituoInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    }

                    // Keys here use obj.exchangeCode rather than weituoInfo.jiaoyisuo_code. They
                    // match the lookup at the top of this method as long as systemNo was just
                    // copied from obj.systemCode.
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.systemNo))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.systemNo, weituoInfo);
                    }

                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.orderNo))
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.orderNo, weituoInfo);
                    }
                    updateGuaDanDataByWeituoInfoStockAM(weituoInfo, "insert");
                }
                else//新单
                {
                    // The AM builder receives the reply, contract and precision, and new records
                    // are indexed with the same envelope-based keys as existing ones.
                    weituoInfo = generateWeituoInfoByOrderResponseInfoStockAM(obj, info, contract, dotLength);
                    weituoInfo.isForcePingCang = false;

                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.systemNo))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.systemNo, weituoInfo);
                    }
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.orderNo))
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.orderNo, weituoInfo);
                    }

                    // New records are inserted at the head of the list held by
                    // TradeDataManager.StockNASD, on the UI thread and under that list's lock.
                    main.Invoke(new Action(() =>
                    {
                        //插入委托数据
                        lock (TradeDataManager.StockNASD.WeiTuoDataList)
                        {
                            TradeDataManager.StockNASD.WeiTuoDataList.Insert(0, weituoInfo);
                        }
                    }));
                    this.updateGuaDanDataByWeituoInfoStockAM(weituoInfo, "insert");
                }
                // The handler finishes after this optional sound. There is no BeginInvoke for the
                // order search window.
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_ordered_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke(new Action(() =>
                    {
                        //响声提示有新的委托到达
                        GlobalFunctions.playVoice(GlobalValues.orderedSoundPlayer, GlobalValues.orderedSoundFile);
                    }));
                }
            }
            catch (Exception ex)
            {
                // As in every handler here, exceptions are only logged, so the network caller
                // never sees decoding or lookup failures.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
