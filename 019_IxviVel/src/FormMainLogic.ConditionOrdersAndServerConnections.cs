/*
 * Turns a line-drawn smart order into a condition-order request and a display record, flattens net
 * futures positions with offsetting orders, clears open trade windows, and opens the front,
 * market, history and message server connections. generateConditionReqInfoBySmartOrder reads the
 * shared position and condition lists in GlobalValues and returns a request.
 * generateConditionOrderInfoByConditionReqInfo turns that request into a row matched by tjLocalNo
 * in conditionDataList. doMarketPingCangFutures nets position details per contract and passes each
 * order to Order, which wraps it in a NetInfo envelope for SendDataToFrontServer, so orders go out
 * only once ConnectFrontServer has created main.frontServerObj. The front and market connect
 * methods create their object on first use, or else stop and readdress it when the address changed
 * or it dropped, and the history and message ones build their object once and call Connect on
 * every call.
 */
namespace IxviVel
{
    using BaseLib;
    using BaseLib.bean;
    using BaseLib.Bean;
    using CommonClassLib;
    using VelnoVik;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using static BaseLib.OrderHelper;

    public partial class FormMainLogic
    {
        #region 条件单操作

        /// <summary>
        /// Returns null, after logging or showing a message, when a close or reverse order finds no
        /// position for the contract or when any step throws, so callers must check for null. The
        /// request's direction codes are "1" and "2", which the display method renders as 买入 and
        /// 卖出.
        /// </summary>
        public ConditionReqInfo generateConditionReqInfoBySmartOrder(SmartOrder order, UseContract heyue, StockInfo stock, ZiJinInfo zijin, decimal currPrice)
        {
            try
            {
                // A main-contract entry is swapped for its real contract before anything else, and
                // order.Instrument is overwritten on the caller's object, so the position lookups
                // below and the caller both see the real code.
                if (stock.IsMain)
                {
                    //转真实合约信息
                    stock = stock.MainReferenceStockInfo;
                    // heyue is fetched again for the real code so that the contract and exchange
                    // written below match it.
                    heyue = GlobalFunctions.getContractInfoFutures(stock.code);
                    order.Instrument = stock.code;
                }
                ConditionReqInfo info = new ConditionReqInfo();
                info.traceFlag = "0";
                info.tjStatus = "1";
                // Starts as the order function number; functions 3 and 4 overwrite it below from
                // the held side, and any other function value is passed through unchanged as the
                // direction code.
                info.tjOrderDirect = order.OrderFunction.ToString();
                int holdCount = 0;
                // Function 3 takes the side opposite to the held position, e.g. a
                // TRADE_BUYSALE_BUY position yields "2", a sell; its quantity still comes from
                // order.OrderVolume.
                if (order.OrderFunction == 3)
                {
                    // Only the first position row with this code is used.
                    ChiCangInfo tmpInfo = GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == order.Instrument);
                    if (tmpInfo != null)
                    {
                        if (tmpInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            info.tjOrderDirect = "2";
                        }
                        else if (tmpInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                        {
                            info.tjOrderDirect = "1";
                        }
                    }
                    else
                    {
                        GlobalFunctions.logOperation("合约" + order.Instrument + "无持仓，画线下平仓单失败！");
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100710", order.Instrument));
                        return null;
                    }
                }
                else if (order.OrderFunction == 4)
                {
                    // Function 4 opposes the held side in the same way and also records the total
                    // held quantity on that side.
                    ChiCangInfo tmpInfo = GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == order.Instrument);
                    if (tmpInfo != null)
                    {
                        if (tmpInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            info.tjOrderDirect = "2";
                            holdCount = GlobalFunctions.PaseInt(tmpInfo.totalHoldBuyNumber);
                        }
                        else if (tmpInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                        {
                            info.tjOrderDirect = "1";
                            holdCount = GlobalFunctions.PaseInt(tmpInfo.totalHoldSaleNumber);
                        }
                    }
                    else
                    {
                        GlobalFunctions.logOperation("合约" + order.Instrument + "无持仓，画线下反手开仓单失败！");
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100711", order.Instrument));
                        return null;
                    }
                }
                // A reverse order trades twice the held size, e.g. 3 lots held long gives a sell
                // of 6. If the held side matched neither constant, holdCount stays 0 and so does
                // the quantity.
                if (order.OrderFunction == 4)
                {
                    info.tjOrderQuentity = 2 * holdCount;
                }
                else
                {
                    // OrderVolume goes through ToString and PaseInt to become the int quantity.
                    info.tjOrderQuentity = GlobalFunctions.PaseInt(order.OrderVolume.ToString());
                }
                // GoOnOption 2 maps to validity code "1"; every other value maps to "2".
                info.tjOrderValidate = order.GoOnOption == 2 ? "1" : "2";
                // The trigger price is parsed from the order's text, then adjusted by CorrectPrice
                // with ChangeDirection.Reduce for a buy and Add for a sell; any other direction
                // code keeps the parsed value.
                info.tjTriggerPrice = GlobalFunctions.PaseDecimal(order.TriggerPriceStr);
                //纠正触发价格
                if (info.tjOrderDirect == "1")
                {
                    info.tjTriggerPrice = stock.CorrectPrice(info.tjTriggerPrice, ChangeDirection.Reduce);
                }
                else if (info.tjOrderDirect == "2")
                {
                    info.tjTriggerPrice = stock.CorrectPrice(info.tjTriggerPrice, ChangeDirection.Add);
                }
                // Price type 1 gives order type "2" and leaves tjOrderPrice unset; price type 2
                // gives order type "1" with the order price starting at the adjusted trigger
                // price. Any other price type leaves tjOrderType unset.
                if (order.OrderPriceType == 1)
                {
                    info.tjOrderType = "2";
                }
                else if (order.OrderPriceType == 2)
                {
                    info.tjOrderType = "1";
                    info.tjOrderPrice = info.tjTriggerPrice;
                    // A non-zero float moves the order price through ChangePrice with the float as
                    // given for a buy and negated for a sell, e.g. a float of 2 calls
                    // ChangePrice(p, 2) on a buy and ChangePrice(p, -2) on a sell.
                    if (order.OrderPriceFloat != 0)
                    {
                        //纠正下单价格
                        if (info.tjOrderDirect == "1")
                        {
                            info.tjOrderPrice = stock.ChangePrice(info.tjOrderPrice, order.OrderPriceFloat);
                        }
                        else if (info.tjOrderDirect == "2")
                        {
                            info.tjOrderPrice = stock.ChangePrice(info.tjOrderPrice, -order.OrderPriceFloat);
                        }
                    }
                }
                // tjTriggerCompare is "1" when the trigger is above the current price and "2" when
                // below; a tie gives "1" for a buy and "2" for a sell or any other direction.
                // Example: a sell with trigger 3500 and current 3510 gives "2".
                if (info.tjOrderDirect == "1")
                {
                    if (info.tjTriggerPrice > currPrice)
                    {
                        info.tjTriggerCompare = "1";
                    }
                    else if (info.tjTriggerPrice < currPrice)
                    {
                        info.tjTriggerCompare = "2";
                    }
                    else
                    {
                        info.tjTriggerCompare = "1";
                    }
                }
                else
                {
                    if (info.tjTriggerPrice > currPrice)
                    {
                        info.tjTriggerCompare = "1";
                    }
                    else if (info.tjTriggerPrice < currPrice)
                    {
                        info.tjTriggerCompare = "2";
                    }
                    else
                    {
                        info.tjTriggerCompare = "2";
                    }
                }
                // Contract and exchange come from the possibly replaced heyue, so a main-contract
                // order is sent for its real contract.
                info.tjTriggerMethod = "1";
                info.userId = GlobalValues.CurrentUserFutures;
                info.contractNo = heyue.code;
                info.exchangeNo = heyue.FExchangeNo;
                // An empty ID marks a new condition order: the shared counter is bumped first, so
                // with maxConditionLocalNo at 5 the new number is the prefix followed by "6".
                if (string.IsNullOrEmpty(order.ID)) //新加的条件
                {
                    GlobalValues.maxConditionLocalNo++;
                    info.tjLocalNo = GlobalConstants.CONDITION_ORDER_LOCALNO_START + GlobalValues.maxConditionLocalNo.ToString();
                }
                else
                {
                    // An edit keeps the tjLocalNo of the stored order found through tjSequence,
                    // which lets the display method update that same row.
                    ConditionOrderInfo tmpInfo = GlobalValues.conditionDataList.FirstOrDefault(p => p.tjSequence == order.ID);
                    if (tmpInfo != null)
                    {
                        info.tjLocalNo = tmpInfo.tjLocalNo;
                        // When either stop price is set on the stored order, its stop-loss and
                        // take-profit settings are copied into the request, with name fields
                        // turned back into codes, so editing the condition carries them along.
                        if (!GlobalFunctions.isNull(tmpInfo.stopLossPrice) || !GlobalFunctions.isNull(tmpInfo.stopProfitPrice))
                        {
                            info.triggerType = GlobalFunctions.getYingSunSetTriggerTypeCodeByName(tmpInfo.triggerType);
                            info.yingsunNo = "";
                            info.buySale = info.tjOrderDirect; //实际买卖方向
                            info.closeFlag = GlobalFunctions.getCloseFlagCdByName(tmpInfo.closeFlag);
                            info.isPermanent = GlobalFunctions.getValidityCodeByName(tmpInfo.isPermanent);
                            info.orderQuantity = tmpInfo.orderQuantity;
                            info.orderType = GlobalFunctions.getOrderTypeByName(tmpInfo.orderType);
                            info.status = "";
                            info.stopLossDot = tmpInfo.stopLossDot;
                            info.stopLossPrice = tmpInfo.stopLossPrice;
                            info.stopProfitDot = tmpInfo.stopProfitDot;
                            info.stopProfitPrice = tmpInfo.stopProfitPrice;
                            info.stopLossOrderPrice = tmpInfo.stopLossOrderPrice;
                            info.stopProfitOrderPrice = tmpInfo.stopProfitOrderPrice;
                        }
                    }
                    //从原单传过来的
                    info.tjSequence = order.ID;
                }
                // zijin must be non-null, or this line throws and the catch returns null.
                info.accountNo = zijin.accountNo;
                return info;
            }
            catch (Exception ex)
            {
                // Any exception, including one from a null stock, heyue or zijin argument, is
                // logged and becomes a null result.
                GlobalFunctions.logException(ex);
                return null;
            }
        }

        /// <summary>
        /// Builds or updates the local display record for a request. An entry with the same
        /// tjLocalNo is reused and its fields are overwritten in place, so an edit never adds a
        /// duplicate row. dotLen is the number of decimal places used for the displayed prices.
        /// </summary>
        public ConditionOrderInfo generateConditionOrderInfoByConditionReqInfo(ConditionReqInfo info, UseContract heyue, int dotLen)
        {
            try
            {
                // The key is the request's tjLocalNo, which the request builder keeps stable
                // across edits. A newly created object is returned without being added to
                // conditionDataList here.
                ConditionOrderInfo tmpInfo = GlobalValues.conditionDataList.FirstOrDefault(p => p.tjLocalNo == info.tjLocalNo);
                if (tmpInfo == null)
                {
                    tmpInfo = new ConditionOrderInfo();
                }
                // Stays empty for any direction code other than "1" and "2", so the order text
                // then shows no side.
                string tmpBuySale = "";
                if (info.tjOrderDirect == "1")
                {
                    tmpBuySale = "买入";
                }
                else if (info.tjOrderDirect == "2")
                {
                    tmpBuySale = "卖出";
                }
                tmpInfo.userId = info.userId;
                tmpInfo.tjLocalNo = info.tjLocalNo;
                tmpInfo.accountNo = info.accountNo;
                // The contract name comes from the futures stock lookup; if that lookup yields
                // null, stock.name throws and the method returns null through the catch.
                StockInfo stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(heyue.code, heyue.FExchangeNo);
                tmpInfo.contractName = stock.name;
                tmpInfo.contractNo = info.contractNo;
                tmpInfo.exchangeNo = info.exchangeNo;
                tmpInfo.frontId = info.frontId;
                tmpInfo.tjOrderDirect = GlobalFunctions.getBuySaleByCode(info.tjOrderDirect);
                tmpInfo.tjOrderPrice = info.tjOrderPrice;
                tmpInfo.tjOrderPriceDisplay = GlobalFunctions.getFormatMoney(tmpInfo.tjOrderPrice.ToString(), dotLen);
                tmpInfo.tjOrderQuentity = info.tjOrderQuentity;
                tmpInfo.tjOrderType = GlobalFunctions.getOrderTypeByCd(info.tjOrderType);
                tmpInfo.tjOrderValidate = GlobalFunctions.getValidityByCode(info.tjOrderValidate);
                // The status is reset to CONDITION_ORDER_STATUS_WEICHUFA on every call, including
                // edits of an existing row.
                tmpInfo.tjStatus = GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA;
                tmpInfo.tjTriggerCompare = GlobalFunctions.getConditionSetTriggerCompareNameByCode(info.tjTriggerCompare);
                tmpInfo.tjTriggerMethod = GlobalFunctions.getConditionSetTriggerMethodNameByCode(info.tjTriggerMethod);
                tmpInfo.tjTriggerPrice = info.tjTriggerPrice;
                tmpInfo.tjTriggerPriceDisplay = GlobalFunctions.getFormatMoney(tmpInfo.tjTriggerPrice.ToString(), dotLen);
                // The condition text joins the method name, compare name and formatted trigger
                // price with no separators.
                tmpInfo.tjTriggerCondition = tmpInfo.tjTriggerMethod + tmpInfo.tjTriggerCompare + tmpInfo.tjTriggerPriceDisplay;
                // Only the limit order type shows a price in the order text, built as "以", type,
                // price, 买入 or 卖出, quantity and "手"; other types omit the price.
                if (tmpInfo.tjOrderType == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                {
                    tmpInfo.tjTriggerOrder = "以" + tmpInfo.tjOrderType + tmpInfo.tjOrderPriceDisplay + tmpBuySale + tmpInfo.tjOrderQuentity + "手";
                }
                else
                {
                    tmpInfo.tjTriggerOrder = "以" + tmpInfo.tjOrderType + tmpBuySale + tmpInfo.tjOrderQuentity + "手";
                }
                return tmpInfo;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // The caller gets null and no row when any step fails.
                return null;
            }
        }
        #endregion

        /// <summary>
        /// 清空各交易窗口数据
        /// </summary>
        public void ClearTradeFormData()
        {
            try
            {
                // One message with no payload is built once and passed to every open trade window,
                // then to main.SendInfoToTradeFrm.
                InfoData info = new InfoData();
                info.InfoType = InfoType.Common_ClearStockInfo;
                info.Info = null;
                // Each window is checked with FormIsExist first, so only open windows receive the
                // message.
                if (GlobalFunctions.FormIsExist(1046))
                {
                    (GlobalFunctions.getFormByFormKey(FormTradeStockOld.FORM_KEY) as FormTradeStockOld).SendInfoToFrom(info);
                }
                if (GlobalFunctions.FormIsExist(1044))
                {
                    (GlobalFunctions.getFormByFormKey(FormTradeStockNew.FORM_KEY) as FormTradeStockNew).SendInfoToFrom(info);
                }
                if (GlobalFunctions.FormIsExist(1023))
                {
                    (GlobalFunctions.getFormByFormKey(FormTradeStockCNOld.FORM_KEY) as FormTradeStockCNOld).SendInfoToFrom(info);
                }
                if (GlobalFunctions.FormIsExist(1047))
                {
                    (GlobalFunctions.getFormByFormKey(1047) as FormTradeStockCNNew).SendInfoToFrom(info);
                }
                if (GlobalFunctions.FormIsExist(1054))
                {
                    (GlobalFunctions.getFormByFormKey(FormTradeSpotGoldOld.FORM_KEY) as FormTradeSpotGoldOld).SendInfoToFrom(info);
                }
                if (GlobalFunctions.FormIsExist(1055))
                {
                    (GlobalFunctions.getFormByFormKey(FormTradeSpotGoldNew.FORM_KEY) as FormTradeSpotGoldNew).SendInfoToFrom(info);
                }
                if (GlobalFunctions.FormIsExist(1020))
                {
                    (GlobalFunctions.getFormByFormKey(FormTradeFuturesOld.FORM_KEY) as FormTradeFuturesOld).SendInfoToFrom(info);
                }
                if (GlobalFunctions.FormIsExist(1045))
                {
                    (GlobalFunctions.getFormByFormKey(FormTradeFuturesNew.FORM_KEY) as FormTradeFuturesNew).SendInfoToFrom(info);
                }
                if (GlobalFunctions.FormIsExist(1021))
                {
                    (GlobalFunctions.getFormByFormKey(FormTradeFuturesCNOld.FORM_KEY) as FormTradeFuturesCNOld).SendInfoToFrom(info);
                }
                if (GlobalFunctions.FormIsExist(1051))
                {
                    (GlobalFunctions.getFormByFormKey(FormTradeFuturesCNNew.FORM_KEY) as FormTradeFuturesCNNew).SendInfoToFrom(info);
                }
                // This call runs whether or not any of the windows above were open.
                main.SendInfoToTradeFrm(info);
            }
            catch (Exception ex)
            {
                // An exception from any window stops the remaining sends and is only logged.
                GlobalFunctions.logException(ex);
            }
        }

    #region 市场功能
    /// <summary>
    /// 总持仓显示持平按钮(期货次新)
    /// </summary>
    public void doMarketPingCangFutures()
        {
            try
            {
                string accountNo = "";//资金账号
                string localNo = "";//本地编号
                string commandCode = "";//交易服务器命令
                string buySale = "";//买卖类型
                string orderPrice = "";//委托价格
                string orderVol = "";//委托数量
                string priceType = "";//价格类型：1，市价；2，限价
                string userType = "";
                // Rows from LME are kept only when chicangType is the today type, and all other
                // rows are kept. Each contract code then gets the summed okNumber of its buy rows
                // and of its sell rows, parsed with PaseInt.
                var grp = from x in GlobalValues.ChiCangDetailDataList where !(x.jiaoyisuo_code == "LME" && x.chicangType != GlobalConstants.TRADE_CHICANG_TYPE_TODAY) group x by new { x.code } into g select new { code = g.Key.code, buyNum = g.Where(x => x.buySale == GlobalConstants.TRADE_BUYSALE_BUY).Sum(m => GlobalFunctions.PaseInt(m.okNumber)), saleNum = g.Where(x => x.buySale == GlobalConstants.TRADE_BUYSALE_SALE).Sum(m => GlobalFunctions.PaseInt(m.okNumber)) };
                foreach (var gItem in grp)//循环合约组
                {
                    StockInfo info = GlobalFunctions.getStockInfoFutures(gItem.code);
                    ZiJinInfo ziJinInfo = GlobalFunctions.getZiJinInfoByStockInfo(info);
                    // Contracts with no matching fund account are skipped.
                    if (ziJinInfo != null)
                    {
                        accountNo = ziJinInfo.accountNo;
                        // Each contract starts as price type "2" with an empty price; only the
                        // fallback below fills in a price.
                        priceType = "2";
                        orderPrice = "";
                        commandCode = CommandCode.ORDER;
                        userType = FormTradeFutures.userType;
                        // Only the net difference is sent, in the opposing direction: buy 5 and
                        // sell 2 gives a sell ("2") of 3, and equal totals send nothing.
                        if (gItem.buyNum > gItem.saleNum)
                        {
                            // When checkIsSupportOrderType rejects type "2" here, the order
                            // switches to type "1" with an explicit price taken from buyPrice, or
                            // from currPrice if that parses to 0.
                            if (!GlobalFunctions.checkIsSupportOrderType(info.jiaoyisuo, info.commodityNo, "2", "1"))//不支持限价，则改为市价
                            {
                                priceType = "1";
                                orderPrice = GlobalFunctions.getMarketHideData(info.buyPrice);
                                if (GlobalFunctions.PaseDecimal(orderPrice) == 0)
                                {
                                    orderPrice = GlobalFunctions.getMarketHideData(info.currPrice);
                                }
                                // With no usable price the whole contract is skipped; the two
                                // branches exclude each other, so no second order for it is lost.
                                if (GlobalFunctions.PaseDecimal(orderPrice) == 0)
                                {
                                    continue;
                                }
                                decimal changeValue = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(info));
                                int gap = 5;//5个滑点
                                // The sell price is lowered by five minimum price steps and
                                // formatted to the contract's decimals, e.g. 100 with a step of
                                // 0.5 gives 97.5.
                                orderPrice = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(orderPrice) - changeValue * gap).ToString(), GlobalFunctions.getMoneyDotLength(info));
                            }
                            // A fresh local number is taken for every order sent.
                            localNo = GlobalFunctions.getNextLocalNumberFutures();
                            buySale = "2";
                            orderVol = (gItem.buyNum - gItem.saleNum).ToString();
                            Order(info, accountNo, commandCode, localNo, buySale, orderPrice, orderVol, priceType, userType, "");
                        }
                        // Mirror of the branch above for a net short position: it buys ("1") the
                        // difference and raises the price by five steps, e.g. 100 becomes 102.5
                        // with a step of 0.5, also starting from buyPrice.
                        if (gItem.saleNum > gItem.buyNum)
                        {
                            if (!GlobalFunctions.checkIsSupportOrderType(info.jiaoyisuo, info.commodityNo, "2", "1"))//不支持限价，则改为市价
                            {
                                priceType = "1";
                                orderPrice = GlobalFunctions.getMarketHideData(info.buyPrice);
                                if (GlobalFunctions.PaseDecimal(orderPrice) == 0)
                                {
                                    orderPrice = GlobalFunctions.getMarketHideData(info.currPrice);
                                }
                                if (GlobalFunctions.PaseDecimal(orderPrice) == 0)
                                {
                                    continue;
                                }
                                decimal changeValue = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(info));
                                int gap = 5;//5个滑点
                                orderPrice = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(orderPrice) + changeValue * gap).ToString(), GlobalFunctions.getMoneyDotLength(info));
                            }
                            localNo = GlobalFunctions.getNextLocalNumberFutures();
                            buySale = "1";
                            orderVol = (gItem.saleNum - gItem.buyNum).ToString();
                            Order(info, accountNo, commandCode, localNo, buySale, orderPrice, orderVol, priceType, userType, "");
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Unlike the other methods here, exceptions are rethrown to the caller; errors
                // inside Order are logged there and do not reach this catch.
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Builds the trade-server envelope and order body for one order and sends it; failures are
        /// logged and swallowed, so a loop of calls keeps going after one fails.
        /// </summary>
        public void Order(StockInfo info, string accountNo, string orderCommand, string localNo, string buySale, string orderPrice, string orderVol, string priceType, string userType, string kaiping = "")
        {
            try
            {
                NetInfo obj = new NetInfo();
                obj.accountNo = accountNo;
                // The client number and the body's userId both come from the user type, and the
                // user type itself is also stored in todayCanUse.
                obj.clientNo = GlobalFunctions.GetUserIdByUserType(userType);
                obj.exchangeCode = info.jiaoyisuo;
                obj.code = orderCommand;
                obj.todayCanUse = userType;
                obj.localSystemCode = localNo;
                OrderInfo body = new OrderInfo();
                body.exchangeCode = info.jiaoyisuo;//合约所属的交易所代码
                body.code = info.code;//合约代码
                body.buySale = buySale;//买卖方向
                body.orderNumber = orderVol;//委托数量
                body.orderPrice = orderPrice;//委托价格
                body.priceType = priceType;//价格类型：1)市价；2)限价
                // FIsRiskOrder and validDate are fixed for every order built here, while addReduce
                // carries kaiping, which is empty by default.
                body.FIsRiskOrder = "C";
                body.accountNo = obj.accountNo;
                body.validDate = "1";
                body.addReduce = kaiping;
                body.userId = GlobalFunctions.GetUserIdByUserType(userType);
                // The body reaches the server only as the MyToString text in infoT, so a new
                // OrderInfo field must be serialized there to be sent.
                obj.infoT = body.MyToString();
                SendDataToFrontServer(obj);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void SendDataToFrontServer(NetInfo obj, bool needLogic = true, bool needNotice = true)
        {
            // Without a front server object the data is dropped after a message box; nothing here
            // queues or retries it, and connectedFlag is not checked before sending.
            if (main.frontServerObj == null)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100397"));
                return;
            }

            main.frontServerObj.sendData(obj, needLogic, needNotice);
        }
        public void ConnectFrontServer(string serverIp, string serverPort)
        {
            try
            {
                // A reconnect happens in three cases: no object yet, an address different from the
                // one recorded, or a matching address whose object is not connected; otherwise the
                // call does nothing.
                bool isNewConnectFlag = false;
                if (main.frontServerObj == null)
                {
                    isNewConnectFlag = true;
                }
                else if (GlobalValues.currFrontServer != (serverIp + ":" + serverPort))
                {
                    isNewConnectFlag = true;
                    // The recorded address is updated only in the changed-address case.
                    GlobalValues.currFrontServer = serverIp + ":" + serverPort;
                }
                else if (main.frontServerObj.connectedFlag == false)
                {
                    isNewConnectFlag = true;
                }
                if (isNewConnectFlag)
                {
                    // Each login form that is present shows the connecting text before the
                    // attempt.
                    if (main.login != null)
                    {
                        main.login.showSuccessMsg(GlobalFunctions.getTxtByKey("FormLogin_Connect"));
                    }
                    if (main.loginDirect != null)
                    {
                        main.loginDirect.showSuccessMsg(GlobalFunctions.getTxtByKey("FormLogin_Connect"));
                    }
                    if (main.frontServerObj == null)
                    {
                        // The port is parsed to int for the constructor but assigned as the string
                        // on the reuse path below.
                        main.frontServerObj = new FrontServerObj(serverIp, GlobalFunctions.PaseInt(serverPort), main,false,true,"FrontServerObj");
                    }
                    else
                    {
                        // A connected object is stopped before its address is changed and Connect
                        // is called again.
                        if (main.frontServerObj.connectedFlag)
                        {
                            main.frontServerObj.stop();
                        }
                        main.frontServerObj.serverIp = serverIp;
                        main.frontServerObj.serverPort = serverPort;
                    }
                    // Connect runs for both a new and a reused object.
                    main.frontServerObj.Connect();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void ConnectMarketServerStock(string serverIp, string serverPort, bool needFreshMarketFlag)
        {
            try
            {
                // Does nothing when CanUseStockHKAMFlag is off, leaving any existing object
                // untouched.
                if (!GlobalValues.CanUseStockHKAMFlag)
                {
                    return;
                }
                // Same reconnect rule as the front server, keyed on currMarketServer.
                bool isNewConnectFlag = false;
                if (main.marketServerObj == null)
                {
                    isNewConnectFlag = true;
                }
                else if (GlobalValues.currMarketServer != (serverIp + ":" + serverPort))
                {
                    isNewConnectFlag = true;
                    GlobalValues.currMarketServer = serverIp + ":" + serverPort;
                }
                else if (main.marketServerObj.connectedFlag == false)
                {
                    isNewConnectFlag = true;
                }
                if (isNewConnectFlag)
                {
                    if (main.marketServerObj == null)
                    {
                        // needFreshMarketFlag reaches only a newly created object; on reuse it is
                        // ignored.
                        main.marketServerObj = new MarketServerObj(serverIp, serverPort, ServerType.MarketServerStock, main,false, false, needFreshMarketFlag,"MarketServerStock");
                    }
                    else
                    {
                        if (main.marketServerObj.connectedFlag)
                        {
                            main.marketServerObj.stop();
                        }
                        main.marketServerObj.serverIp = serverIp;
                        main.marketServerObj.serverPort = serverPort;
                    }
                    main.marketServerObj.Connect();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void ConnectMarketServerFutures(string serverIp, string serverPort, bool needFreshMarketFlag)
        {
            try
            {
                // With CanUseFuturesOutFlag off the method returns before any check.
                if (!GlobalValues.CanUseFuturesOutFlag)
                {
                    return;
                }
                bool isNewConnectFlag = false;
                if (main.marketServerFuturesObj == null)
                {
                    isNewConnectFlag = true;
                }
                else if (GlobalValues.currMarketServerFutures != (serverIp + ":" + serverPort))
                {
                    isNewConnectFlag = true;
                    GlobalValues.currMarketServerFutures = serverIp + ":" + serverPort;
                }
                else if (main.marketServerFuturesObj.connectedFlag == false)
                {
                    isNewConnectFlag = true;
                }
                if (isNewConnectFlag)
                {
                    if (main.marketServerFuturesObj == null)
                    {
                        main.marketServerFuturesObj = new MarketServerObj(serverIp, serverPort, ServerType.MarketServerFutures, main,false, false, needFreshMarketFlag, "MarketServerFuture");
                        // The server kind flags are set only at creation; a reused object keeps
                        // its values.
                        main.marketServerFuturesObj.isStockMarketServer = false;
                        main.marketServerFuturesObj.isOptionMarketServer = false;
                    }
                    else
                    {
                        if (main.marketServerFuturesObj.connectedFlag)
                        {
                            main.marketServerFuturesObj.stop();
                        }
                        main.marketServerFuturesObj.serverIp = serverIp;
                        main.marketServerFuturesObj.serverPort = serverPort;
                    }
                    main.marketServerFuturesObj.Connect();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// An existing object is stopped when connected and given the new address before it
        /// reconnects.
        /// </summary>
        public void ConnectMarketServerFuturesOption(string serverIp, string serverPort)
        {
            try
            {
                // No feature flag gates this connection, and the object is always created with
                // needFreshMarketFlag false.
                bool isNewConnectFlag = false;
                if (main.marketServerFuturesOptionObj == null)
                {
                    isNewConnectFlag = true;
                }
                else if (GlobalValues.currMarketServerFuturesOption != (serverIp + ":" + serverPort))
                {
                    isNewConnectFlag = true;
                    GlobalValues.currMarketServerFuturesOption = serverIp + ":" + serverPort;
                }
                else if (main.marketServerFuturesOptionObj.connectedFlag == false)
                {
                    isNewConnectFlag = true;
                }
                if (isNewConnectFlag)
                {
                    if (main.marketServerFuturesOptionObj == null)
                    {
                        main.marketServerFuturesOptionObj = new MarketServerObj(serverIp, serverPort, ServerType.MarketServerOption, main, false, false, false, "MarketServerFutureOption");
                        main.marketServerFuturesOptionObj.isStockMarketServer = false;
                        // This is the only market object here marked as an option server.
                        main.marketServerFuturesOptionObj.isOptionMarketServer = true;
                    }
                    else
                    {
                        if (main.marketServerFuturesOptionObj.connectedFlag)
                        {
                            main.marketServerFuturesOptionObj.stop();
                        }
                        main.marketServerFuturesOptionObj.serverIp = serverIp;
                        main.marketServerFuturesOptionObj.serverPort = serverPort;
                    }
                    main.marketServerFuturesOptionObj.Connect();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void ConnectHistoryServerFutures()
        {
            try
            {
                // The server is chosen only when the object is first built; later calls reuse it
                // and call Connect again without checking whether it is connected.
                if (main.historyServerObj == null)
                {
                    List<ServerInfo> lst = new List<ServerInfo>();
                    foreach (KeyValuePair<string, Dictionary<string, string>> item in GlobalValues.HistoryServerConfig)
                    {
                        // Sections whose name starts with MessageRemote are candidates, except the
                        // MessageRemoteStock ones used by the stock history server.
                        if (item.Key.StartsWith("MessageRemote") && !item.Key.StartsWith("MessageRemoteStock"))
                        {
                            string historyServerIp = GlobalFunctions.getIniValueFromDic(item.Key, "Ip", GlobalValues.HistoryServerConfig);
                            string historyServerPort = GlobalFunctions.getIniValueFromDic(item.Key, "Port", GlobalValues.HistoryServerConfig);
                            ServerInfo info = new ServerInfo();
                            info.IP = historyServerIp;
                            info.Port = historyServerPort;
                            lst.Add(info);
                        }
                    }
                    //选择最优的ip连接
                    ServerInfo tmpInfo = TestNetSpeed.SelectOptimalServerBaseCurrent(lst, null);
                    // A null choice falls back to the plain MessageRemote section.
                    if (tmpInfo == null)
                    {
                        string historyServerIp = GlobalFunctions.getIniValueFromDic("MessageRemote", "Ip", GlobalValues.HistoryServerConfig);
                        string historyServerPort = GlobalFunctions.getIniValueFromDic("MessageRemote", "Port", GlobalValues.HistoryServerConfig);
                        main.historyServerObj = new HistoryServerObj(historyServerIp, historyServerPort, ServerType.HistoryServerFutures, main, true, "HistoryServerFuture");
                    }
                    else
                    {
                        main.historyServerObj = new HistoryServerObj(tmpInfo.IP, tmpInfo.Port, ServerType.HistoryServerFutures, main, true, "HistoryServerFuture");
                    }
                }
                main.historyServerObj.Connect();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void ConnectHistoryServerStock()
        {
            try
            {
                if (main.historyServerObjStock == null)
                {
                    List<ServerInfo> lst = new List<ServerInfo>();
                    foreach (KeyValuePair<string, Dictionary<string, string>> item in GlobalValues.HistoryServerConfig)
                    {
                        // Takes only the MessageRemoteStock sections, the ones the futures history
                        // server excludes.
                        if (item.Key.StartsWith("MessageRemoteStock"))
                        {
                            string historyServerIp = GlobalFunctions.getIniValueFromDic(item.Key, "Ip", GlobalValues.HistoryServerConfig);
                            string historyServerPort = GlobalFunctions.getIniValueFromDic(item.Key, "Port", GlobalValues.HistoryServerConfig);
                            ServerInfo info = new ServerInfo();
                            info.IP = historyServerIp;
                            info.Port = historyServerPort;
                            lst.Add(info);
                        }
                    }
                    //选择最优的ip连接
                    ServerInfo tmpInfo = TestNetSpeed.SelectOptimalServerBaseCurrent(lst, null);
                    if (tmpInfo == null)
                    {
                        string historyServerIp = GlobalFunctions.getIniValueFromDic("MessageRemoteStock", "Ip", GlobalValues.HistoryServerConfig);
                        string historyServerPort = GlobalFunctions.getIniValueFromDic("MessageRemoteStock", "Port", GlobalValues.HistoryServerConfig);
                        main.historyServerObjStock = new HistoryServerObj(historyServerIp, historyServerPort, ServerType.HistoryServerStock, main, true, "HistoryServerStock");
                    }
                    else
                    {
                        main.historyServerObjStock = new HistoryServerObj(tmpInfo.IP, tmpInfo.Port, ServerType.HistoryServerStock, main, true, "HistoryServerStock");
                    }
                    // The stock flag is set once, at creation.
                    main.historyServerObjStock.isStockServerFlag = true;
                }
                main.historyServerObjStock.Connect();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public bool ConnectMsgServer()
        {
            try
            {
                // The address is read only when the object is first built, so a later change of
                // IsMoNiFlag does not affect an existing object.
                if (main.msgServerObj == null)
                {
                    string serverIp="";
                    string port="";
                    // IsMoNiFlag selects the ServerTest section; otherwise the server section is
                    // used.
                    if (!GlobalValues.IsMoNiFlag)
                    {
                        serverIp = GlobalFunctions.getIniValueFromDic("server", "IP", GlobalValues.msgConfig);
                        port = GlobalFunctions.getIniValueFromDic("server", "PORT", GlobalValues.msgConfig);
                    }
                    else
                    {
                        serverIp = GlobalFunctions.getIniValueFromDic("ServerTest", "IP", GlobalValues.msgConfig);
                        port = GlobalFunctions.getIniValueFromDic("ServerTest", "PORT", GlobalValues.msgConfig);
                    }
                    main.msgServerObj = new MsgServerObj(serverIp, port, main,false, true, "MsgServer");
                }
                main.msgServerObj.Connect();
                // True means Connect returned without throwing, not that the link is up; false
                // means an exception was logged.
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }
    }
}
