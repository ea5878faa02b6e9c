/*
 * Builds futures trading requests and manages server connections for the main form. A chart-drawn
 * SmartOrder becomes a ConditionReqInfo through generateConditionReqInfoBySmartOrder, and
 * generateConditionOrderInfoByConditionReqInfo turns that request into the display record kept in
 * GlobalValues.conditionDataList. doMarketPingCangFutures nets the shared position details per
 * contract and sends one offsetting order per contract through Order, which goes to a front server
 * via SendDataToFrontServer. ClearTradeFormData broadcasts one clear message to every open trade
 * window. The Connect* methods share one pattern: decide whether a connection is needed, then
 * create the server object or stop and retarget it, and then call Connect on it.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.bean;
using BaseLib.OrderHelper;
using BaseLib.TelnoRio.Communication;
using CommonClassLib;
using VelnoVik;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IxviVel
{
    public partial class FormMainLogic
    {
        #region 生成条件报单信息
        /// <summary>
        /// 根据参数生成条件报单信息
        /// </summary>
        /// <param name="info"></param>
        /// <param name="heyue"></param>
        /// <returns></returns>
        public CommonClassLib.ConditionReqInfo generateConditionReqInfoBySmartOrder(SmartOrder order, UseContract heyue, StockInfo stock, ZiJinInfo zijin, decimal currPrice)
        {
            // Every failure inside the build, including a null argument dereferenced below, is
            // logged and returns null. Callers must treat null as "no order", exactly as for the
            // no-position cases.
            try
            {
                // For a stock flagged IsMain, the order is moved to the StockInfo it references.
                // stock and heyue are replaced, and so is the caller's order.Instrument, so the
                // position lookups and the contract code written below all use the referenced
                // code.
                if (stock.IsMain)
                {
                    stock = stock.MainReferenceStockInfo;
                    heyue = GlobalFunctions.getContractInfoFutures(stock.code);//获取合约
                    order.Instrument = stock.code;
                }
                // 生成条件单对象
                CommonClassLib.ConditionReqInfo ret = new CommonClassLib.ConditionReqInfo();

                ret.traceFlag = "0";
                ret.tjStatus = "1";//未处理
                // By default the direction code is the OrderFunction number as text. Functions 3
                // and 4 overwrite it from the held position. Later code reads "1" as buy and "2"
                // as sell, matching the 买入/卖出 mapping in
                // generateConditionOrderInfoByConditionReqInfo.
                ret.tjOrderDirect = order.OrderFunction.ToString();
                // Stays 0 unless function 4 finds a position whose side is BUY or SALE. Only the
                // reverse branch uses it.
                int ContractsNum = 0;
                //平仓，反手
                if (order.OrderFunction == 3)
                {
                    // Closing takes the first position record for the instrument and picks the
                    // opposite side: a long (BUY) closes with "2" and a short closes with "1". If
                    // the record's side is neither constant, the direction stays "3".
                    ChiCangInfo chicangInfo = BaseLib.GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == order.Instrument);
                    if (chicangInfo != null)
                    {
                        if (chicangInfo.buySale == BaseLib.GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            ret.tjOrderDirect = "2";
                        }
                        else if (chicangInfo.buySale == BaseLib.GlobalConstants.TRADE_BUYSALE_SALE)
                        {
                            ret.tjOrderDirect = "1";
                        }
                    }
                    else
                    {
                        // Without a position nothing is built. The failure is logged, a localized
                        // message is shown with the instrument code, and null is returned.
                        GlobalFunctions.logOperation("合约" + order.Instrument + "无持仓，画线下平仓单失败！");
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100710", new string[] { order.Instrument }));
                        return null;
                    }
                }
                else if (order.OrderFunction == 4)
                {
                    // Reversing uses the same opposite-side rule. It also reads that side's total
                    // held quantity, totalHoldBuyNumber for a long or totalHoldSaleNumber for a
                    // short, into ContractsNum.
                    ChiCangInfo chicangInfo = BaseLib.GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == order.Instrument);
                    if (chicangInfo != null)
                    {
                        if (chicangInfo.buySale == BaseLib.GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            ret.tjOrderDirect = "2";
                            ContractsNum = GlobalFunctions.PaseInt(chicangInfo.totalHoldBuyNumber);
                        }
                        else if (chicangInfo.buySale == BaseLib.GlobalConstants.TRADE_BUYSALE_SALE)
                        {
                            ret.tjOrderDirect = "1";
                            ContractsNum = GlobalFunctions.PaseInt(chicangInfo.totalHoldSaleNumber);
                        }
                    }
                    else
                    {
                        GlobalFunctions.logOperation("合约" + order.Instrument + "无持仓，画线下反手开仓单失败！");
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100711", new string[] { order.Instrument }));
                        return null;
                    }
                }
                if (order.OrderFunction == 4)
                {
                    // Example: a long of 3 lots becomes a sell of 6. Three of those lots close the
                    // long and three open the new short.
                    ret.tjOrderQuentity = 2 * ContractsNum;//反手要开仓两倍手数
                }
                else
                {
                    // Every other function sends the entered volume, passed through its string
                    // form into PaseInt.
                    ret.tjOrderQuentity = GlobalFunctions.PaseInt(order.OrderVolume.ToString());
                }

                // A GoOnOption of 2 maps to validity code "1", and any other value maps to "2".
                // The display conversion later turns the code into text through getValidityByCode.
                ret.tjOrderValidate = order.GoOnOption == 2 ? "1" : "2";
                // The trigger price is parsed from text and then corrected by
                // StockInfo.CorrectPrice. Buy triggers are corrected with ChangeDirection.DOWN and
                // sell triggers with UP. Any other direction keeps the parsed value.
                ret.tjTriggerPrice = GlobalFunctions.PaseDecimal(order.TriggerPriceStr);
                if (ret.tjOrderDirect == "1")
                {
                    ret.tjTriggerPrice = stock.CorrectPrice(ret.tjTriggerPrice, ChangeDirection.DOWN);
                }
                else if (ret.tjOrderDirect == "2")
                {
                    ret.tjTriggerPrice = stock.CorrectPrice(ret.tjTriggerPrice, ChangeDirection.UP);
                }
                // Price type 1 gives order type "2" and sets no order price. Price type 2 gives
                // order type "1" with an order price that starts at the trigger price. Any other
                // price type leaves both unset.
                if (order.OrderPriceType == 1)
                {
                    ret.tjOrderType = "2";
                }
                else if (order.OrderPriceType == 2)
                {
                    ret.tjOrderType = "1";
                    ret.tjOrderPrice = ret.tjTriggerPrice; //委托价格和触发价格相同
                    // A non-zero float moves the order price with ChangePrice: by +OrderPriceFloat
                    // for a buy and by -OrderPriceFloat for a sell. For example, a float of 2
                    // calls ChangePrice(p, 2) for a buy and ChangePrice(p, -2) for a sell.
                    if (order.OrderPriceFloat != 0)
                    {
                        if (ret.tjOrderDirect == "1")
                        {
                            ret.tjOrderPrice = stock.ChangePrice(ret.tjOrderPrice, order.OrderPriceFloat);
                        }
                        else if (ret.tjOrderDirect == "2")
                        {
                            ret.tjOrderPrice = stock.ChangePrice(ret.tjOrderPrice, -order.OrderPriceFloat);
                        }
                    }
                }
                // The compare code records where the trigger sits against currPrice: "1" above and
                // "2" below. On a tie, buys get "1" and every other direction gets "2". Example
                // with currPrice 100: a buy triggering at 100 gets "1", and a sell triggering at
                // 100 gets "2".
                if (ret.tjOrderDirect == "1")
                {
                    if (ret.tjTriggerPrice > currPrice)
                    {
                        ret.tjTriggerCompare = "1";
                    }
                    else if (ret.tjTriggerPrice < currPrice)
                    {
                        ret.tjTriggerCompare = "2";
                    }
                    else
                    {
                        ret.tjTriggerCompare = "1";
                    }

                }
                else
                {
                    if (ret.tjTriggerPrice > currPrice)
                    {
                        ret.tjTriggerCompare = "1";
                    }
                    else if (ret.tjTriggerPrice < currPrice)
                    {
                        ret.tjTriggerCompare = "2";
                    }
                    else
                    {
                        ret.tjTriggerCompare = "2";
                    }

                }
                // The method is fixed to "1". The contract and exchange come from heyue, which the
                // IsMain branch may have replaced.
                ret.tjTriggerMethod = "1";
                ret.userId = GlobalValues.CurrentUserFutures;
                ret.contractNo = heyue.code;
                ret.exchangeNo = heyue.FExchangeNo;
                // A new order (empty ID) increments the shared maxConditionLocalNo before using
                // it, so the local number is one past the last issued. Example: a max of 7 becomes
                // 8, and tjLocalNo becomes CONDITION_ORDER_LOCALNO_START followed by "8".
                if (string.IsNullOrEmpty(order.ID))
                {
                    GlobalValues.maxConditionLocalNo++;
                    ret.tjLocalNo = BaseLib.GlobalConstants.CONDITION_ORDER_LOCALNO_START + GlobalValues.maxConditionLocalNo.ToString();
                }
                else
                {
                    // An edited order looks up its stored record by tjSequence. When no record
                    // matches, tjLocalNo stays unset, but tjSequence is still copied from the ID
                    // below.
                    ConditionOrderInfo conditionOrderInfo = GlobalValues.conditionDataList.FirstOrDefault(p => p.tjSequence == order.ID);

                    if (conditionOrderInfo != null)
                    {
                        ret.tjLocalNo = conditionOrderInfo.tjLocalNo;
                        // When the stored record has a stop-loss or stop-profit price, its
                        // take-profit/stop-loss settings are carried into the request. Display
                        // names are converted back to codes for the trigger type, close flag,
                        // validity and order type. buySale follows the newly chosen direction
                        // rather than the stored one.
                        if (!GlobalFunctions.isNull(conditionOrderInfo.stopLossPrice)
                            || !GlobalFunctions.isNull(conditionOrderInfo.stopProfitPrice))
                        {
                            ret.triggerType = GlobalFunctions.getYingSunSetTriggerTypeCodeByName(conditionOrderInfo.triggerType);
                            ret.yingsunNo = "";
                            ret.buySale = ret.tjOrderDirect;
                            ret.closeFlag = GlobalFunctions.getCloseFlagCdByName(conditionOrderInfo.closeFlag);
                            ret.isPermanent = GlobalFunctions.getValidityCodeByName(conditionOrderInfo.isPermanent);
                            ret.orderQuantity = conditionOrderInfo.orderQuantity;
                            ret.orderType = GlobalFunctions.getOrderTypeByName(conditionOrderInfo.orderType);
                            ret.status = "";
                            ret.stopLossDot = conditionOrderInfo.stopLossDot;
                            ret.stopLossPrice = conditionOrderInfo.stopLossPrice;
                            ret.stopProfitDot = conditionOrderInfo.stopProfitDot;
                            ret.stopProfitPrice = conditionOrderInfo.stopProfitPrice;
                            ret.stopLossOrderPrice = conditionOrderInfo.stopLossOrderPrice;
                            ret.stopProfitOrderPrice = conditionOrderInfo.stopProfitOrderPrice;
                        }
                    }

                    ret.tjSequence = order.ID;
                }
                // A null zijin throws here, and the catch turns that into a null result.
                ret.accountNo = zijin.accountNo;
                return ret;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return null;
            }
        }
        /// <summary>
        /// 根据CommonClassLib.ConditionReqInfo生成BaseLib.bean.ConditionOrderInfo
        /// </summary>
        /// <param name="info"></param>
        /// <param name="heyue"></param>
        /// <returns></returns>
        public ConditionOrderInfo generateConditionOrderInfoByConditionReqInfo(CommonClassLib.ConditionReqInfo info, UseContract heyue, int num)
        {
            try
            {
                // An existing cached record with the same tjLocalNo is updated in place, so the
                // change shows directly in conditionDataList. A new record is only created here
                // and is not added to the list.
                ConditionOrderInfo ret = GlobalValues.conditionDataList.FirstOrDefault(p => p.tjLocalNo == info.tjLocalNo);
                if (ret == null)
                {
                    ret = new ConditionOrderInfo();
                }

                //"1".显示买入 "2".显示卖出
                string buy_Sale = "";
                // The direction text is used only in tjTriggerOrder. A code other than "1" or "2"
                // leaves it empty.
                if (info.tjOrderDirect == "1")
                {
                    buy_Sale = "买入";
                }
                else if (info.tjOrderDirect == "2")
                {
                    buy_Sale = "卖出";
                }
                ret.userId = info.userId;
                ret.tjLocalNo = info.tjLocalNo;
                ret.accountNo = info.accountNo;
                // The contract name comes from the StockInfo found by heyue's code and exchange. A
                // failed lookup throws on .name, and the catch turns that into a null result.
                StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(heyue.code, heyue.FExchangeNo);
                ret.contractName = stockInfo.name;//合约名称
                ret.contractNo = info.contractNo;//合约代码
                ret.exchangeNo = info.exchangeNo;//交易所代码
                ret.frontId = info.frontId;//前置机
                ret.tjOrderDirect = GlobalFunctions.getBuySaleByCode(info.tjOrderDirect);//订单方向
                ret.tjOrderPrice = info.tjOrderPrice;//委托价格
                // num is the decimal length passed to getFormatMoney for both the order price and
                // the trigger price display strings.
                ret.tjOrderPriceDisplay = GlobalFunctions.getFormatMoney(ret.tjOrderPrice.ToString(), num);//委托价格显示
                ret.tjOrderQuentity = info.tjOrderQuentity;//数量
                ret.tjOrderType = GlobalFunctions.getOrderTypeByCd(info.tjOrderType);//委托类型
                ret.tjOrderValidate = GlobalFunctions.getValidityByCode(info.tjOrderValidate);//GTC有效
                // The status is reset to the not-yet-triggered constant whatever tjStatus the
                // request carried.
                ret.tjStatus = BaseLib.GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA;//状态
                ret.tjTriggerCompare = GlobalFunctions.getConditionSetTriggerCompareNameByCode(info.tjTriggerCompare);//大于小于
                ret.tjTriggerMethod = GlobalFunctions.getConditionSetTriggerMethodNameByCode(info.tjTriggerMethod);//触发方式
                ret.tjTriggerPrice = info.tjTriggerPrice;//触发价格
                ret.tjTriggerPriceDisplay = GlobalFunctions.getFormatMoney(ret.tjTriggerPrice.ToString(), num);//触发价格
                // The condition text joins the trigger method name, the comparison name and the
                // formatted trigger price, in that order.
                ret.tjTriggerCondition = ret.tjTriggerMethod + ret.tjTriggerCompare + ret.tjTriggerPriceDisplay;//触发条件
                //触发指令
                if (ret.tjOrderType == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                {
                    ret.tjTriggerOrder = "以" + ret.tjOrderType + ret.tjOrderPriceDisplay + buy_Sale + ret.tjOrderQuentity + "手";
                }
                else
                {
                    ret.tjTriggerOrder = "以" + ret.tjOrderType + buy_Sale + ret.tjOrderQuentity + "手";
                }
                return ret;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return null;
            }
        }

        #endregion

        #region 清空交易窗口数据
        /// <summary>
        /// 清楚交易窗口数据
        /// </summary>
        public void ClearTradeFormData()
        {
            try
            {
                // One InfoData instance with a null Info is sent to each open trade window checked
                // below and then to main's front trade window.
                InfoData info = new InfoData();
                info.InfoType = 1175;
                info.Info = null;//所有窗口清空数据

                //现货老版
                if (GlobalFunctions.FormIsExist(1046))
                {
                    // An exception from any window, including an as-cast that yields null, is
                    // logged by the catch. The windows after it in this sequence then receive
                    // nothing.
                    FormTradeStockOld form = GlobalFunctions.getFormByFormKey(1046) as FormTradeStockOld;
                    form.SendInfoToFrom(info);
                }
                //现货新版
                if (GlobalFunctions.FormIsExist(1044))
                {
                    FormTradeStockNew form = GlobalFunctions.getFormByFormKey(1044) as FormTradeStockNew;
                    form.SendInfoToFrom(info);
                }
                //现货国内老版
                if (GlobalFunctions.FormIsExist(1023))
                {
                    FormTradeStockCNOld form = GlobalFunctions.getFormByFormKey(1023) as FormTradeStockCNOld;
                    form.SendInfoToFrom(info);
                }
                //现货国内新版
                if (GlobalFunctions.FormIsExist(1047))
                {
                    FormTradeStockCNNew form = GlobalFunctions.getFormByFormKey(1047) as FormTradeStockCNNew;
                    form.SendInfoToFrom(info);
                }
                //现货北金老版
                if (GlobalFunctions.FormIsExist(1054))
                {
                    FormTradeSpotGoldOld form = GlobalFunctions.getFormByFormKey(1054) as FormTradeSpotGoldOld;
                    form.SendInfoToFrom(info);
                }
                //现货北金新版
                if (GlobalFunctions.FormIsExist(1055))
                {
                    FormTradeSpotGoldNew form = GlobalFunctions.getFormByFormKey(1055) as FormTradeSpotGoldNew;
                    form.SendInfoToFrom(info);
                }
                //期货老版
                if (GlobalFunctions.FormIsExist(1020))
                {
                    FormTradeFuturesOld form = GlobalFunctions.getFormByFormKey(1020) as FormTradeFuturesOld;
                    form.SendInfoToFrom(info);
                }
                //期货新版
                if (GlobalFunctions.FormIsExist(1045))
                {
                    FormTradeFuturesNew form = GlobalFunctions.getFormByFormKey(1045) as FormTradeFuturesNew;
                    form.SendInfoToFrom(info);
                }
                //期货国内老版
                if (GlobalFunctions.FormIsExist(1021))
                {
                    FormTradeFuturesCNOld form = GlobalFunctions.getFormByFormKey(1021) as FormTradeFuturesCNOld;
                    form.SendInfoToFrom(info);
                }
                //期货国内新版
                if (GlobalFunctions.FormIsExist(1051))
                {
                    FormTradeFuturesCNNew form = GlobalFunctions.getFormByFormKey(1051) as FormTradeFuturesCNNew;
                    form.SendInfoToFrom(info);
                }

                // The main form's own front trade window is notified last.
                this.main.SendInfoToTradeFrm(info);//最前端交易窗口
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 行情窗口止损平仓
        /// <summary>
        /// 批量止损平仓
        /// </summary>
        public void doMarketPingCangFutures()
        {
            try
            {
                // Reads the shared position detail list directly, with no copy or lock taken here.
                List<BaseLib.Bean.ChiCangDetailInfo> chiCangDetailDataList = BaseLib.GlobalValues.ChiCangDetailDataList;
                string strAccount = "";
                string localStr = "";
                string strOrderCommand = "";
                string strBuySale = "";
                string strPrice = "";
                string strVol = "";
                string strPriceType = "";
                string strFormType = "";//账号类型 对应FormTradeFutures.userType 1:技术账号 2:普通账号 3:风控账号 4:监控账号 
                // LME details count only when their chicangType is TODAY, while details from every
                // other exchange all count. The rest are grouped by code, and okNumber is summed
                // per side. Example: code X with buy details of 2 and 3 and a sell detail of 1
                // gives buyNum 5 and saleNum 1.
                var query = chiCangDetailDataList.Where(x => x.jiaoyisuo_code != "LME" || x.chicangType == BaseLib.GlobalConstants.TRADE_CHICANG_TYPE_TODAY).GroupBy(x => new
                {
                    x.code
                }).Select(g => new
                {
                    code = g.Key.code,
                    buyNum = g.Where(x => x.buySale == BaseLib.GlobalConstants.TRADE_BUYSALE_BUY).Sum(m => GlobalFunctions.PaseInt(m.okNumber)),
                    saleNum = g.Where(x => x.buySale == BaseLib.GlobalConstants.TRADE_BUYSALE_SALE).Sum(m => GlobalFunctions.PaseInt(m.okNumber)),
                });

                // Each code yields at most one order, sized by the net difference. Equal sides
                // send nothing.
                foreach (var v in query)
                {
                    #region 获取数据
                    StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(v.code);
                    BaseLib.Bean.ZiJinInfo zijinInfo = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                    // Codes without a ZiJinInfo are skipped. Otherwise the price type is reset to
                    // "2" for each code before the support check may change it.
                    if (zijinInfo != null)
                    {
                        strAccount = zijinInfo.accountNo;
                        strPriceType = "2";
                        strOrderCommand = CommandCode.ORDER;
                        strFormType = FormTradeFutures.userType;
                    }
                    else
                    {
                        continue;
                    }
                    #endregion

                    #region 报单
                    //买减去卖
                    if (v.buyNum > v.saleNum)
                    {
                        // When checkIsSupportOrderType rejects the ("2","1") combination, the
                        // order falls back to price type "1" with a computed price. That price is
                        // based on buyPrice, or on currPrice when buyPrice parses to 0.
                        if (!GlobalFunctions.checkIsSupportOrderType(stockInfo.jiaoyisuo, stockInfo.commodityNo, "2", "1"))
                        {
                            strPriceType = "1";
                            strPrice = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                            if (GlobalFunctions.PaseDecimal(strPrice) == 0)
                            {
                                strPrice = GlobalFunctions.getMarketHideData(stockInfo.currPrice);
                            }
                            // With no usable price the whole code is skipped, and no order is sent
                            // for it.
                            if (GlobalFunctions.PaseDecimal(strPrice) == 0) //还等于0，则跳出
                            {
                                continue;
                            }
                            decimal minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo));
                            int priceCount = 5;
                            // The sell price is the chosen price minus five minimum ticks, formatted to
                            // the commodity's decimal length. Example: buyPrice 100.50 with tick
                            // 0.01 gives "100.45".
                            strPrice = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(strPrice) - minPriceChange * priceCount).ToString(), GlobalFunctions.getMoneyDotLength(stockInfo));
                        }
                        // Each order takes a fresh local number from getNextLocalNumberFutures.
                        localStr = GlobalFunctions.getNextLocalNumberFutures();
                        strBuySale = "2";
                        // Example: buyNum 5 and saleNum 1 send a sell ("2") of 4.
                        strVol = (v.buyNum - v.saleNum).ToString();

                        Order(stockInfo, strAccount, strOrderCommand, localStr, strBuySale, strPrice, strVol, strPriceType, strFormType);
                    }
                    //卖减去买
                    if (v.saleNum > v.buyNum)
                    {
                        if (!GlobalFunctions.checkIsSupportOrderType(stockInfo.jiaoyisuo, stockInfo.commodityNo, "2", "1"))
                        {
                            strPriceType = "1";
                            strPrice = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                            if (GlobalFunctions.PaseDecimal(strPrice) == 0)
                            {
                                strPrice = GlobalFunctions.getMarketHideData(stockInfo.currPrice);
                            }
                            if (GlobalFunctions.PaseDecimal(strPrice) == 0) //还等于0，则跳出
                            {
                                continue;
                            }
                            decimal minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo));
                            int priceCount = 5;
                            // The buy price is the chosen price plus five minimum ticks. Example: 100.50
                            // with tick 0.01 gives "100.55".
                            strPrice = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(strPrice) + minPriceChange * priceCount).ToString(), GlobalFunctions.getMoneyDotLength(stockInfo));
                        }
                        localStr = GlobalFunctions.getNextLocalNumberFutures();
                        strBuySale = "1";
                        // Example: buyNum 1 and saleNum 4 send a buy ("1") of 3.
                        strVol = (v.saleNum - v.buyNum).ToString();

                        Order(stockInfo, strAccount, strOrderCommand, localStr, strBuySale, strPrice, strVol, strPriceType, strFormType);
                    }
                    #endregion
                }
            }
            catch (Exception)
            {
                // Unlike the other methods here, this one rethrows, so the caller sees any
                // exception.
                throw;
            }
        }
        #endregion

        #region 下报单
        /// <summary>
        /// 根据输入参数下报单
        /// </summary>
        /// <param name="info">合约</param>
        /// <param name="accountNo">账号</param>
        /// <param name="orderCommand">请求命令</param>
        /// <param name="localNo">本地编号</param>
        /// <param name="buySale">买卖</param>
        /// <param name="orderPrice">报单委托价格</param>
        /// <param name="orderVol">报单委托数量</param>
        /// <param name="priceType">报单委托价格类型</param>
        /// <param name="userType">当前账户类型</param>
        public void Order(StockInfo info, string accountNo, string orderCommand, string localNo, string buySale, string orderPrice, string orderVol, string priceType, string userType, string kaiping = "")
        {
            try
            {
                // The NetInfo envelope carries routing data: the account, the client user resolved
                // from userType, the exchange, the command code and the local number. todayCanUse
                // also carries userType.
                NetInfo net = new NetInfo();
                net.accountNo = accountNo;
                net.clientNo = BaseLib.GlobalFunctions.GetUserIdByUserType(userType);
                net.exchangeCode = info.jiaoyisuo;
                net.code = orderCommand;
                net.todayCanUse = userType;
                net.localSystemCode = localNo;

                #region 普通报单
                // The OrderInfo payload fixes FIsRiskOrder "C" and validDate "1". addReduce takes
                // kaiping, which is empty unless the caller passes a value.
                OrderInfo order = new OrderInfo();
                order.exchangeCode = info.jiaoyisuo;
                order.code = info.code;
                order.buySale = buySale;
                order.orderNumber = orderVol;
                order.orderPrice = orderPrice;
                order.priceType = priceType;
                order.FIsRiskOrder = "C";
                order.accountNo = net.accountNo;
                order.validDate = "1";
                order.addReduce = kaiping;
                order.userId = BaseLib.GlobalFunctions.GetUserIdByUserType(userType);
                // The payload travels as the MyToString text in infoT. No result is returned: send
                // failures surface only as the message in SendDataToFrontServer, and exceptions
                // are logged.
                net.infoT = order.MyToString();
                SendDataToFrontServer(net);
                #endregion
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        #region 发送数据 主动方式 不用接收数据

        /// <summary>
        /// 发送数据至前置机
        /// </summary>
        /// <param name="obj">发送对象</param>
        /// <param name="needLogic">是否需要当前窗口对结果数据处理</param>
        public void SendDataToFrontServer(NetInfo obj, bool needLogic = true, bool needNotice = true)
        {
            // The target server is resolved from the NetInfo itself. When none is found, a
            // localized message is shown and nothing is sent. needLogic and needNotice pass
            // through, and the last SendData flag is fixed to false.
            ZDFrontServer frontServer = ZDFrontServer.GetFrontServer(obj);
            if (frontServer == null)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100397"));
                return;
            }
            frontServer.SendData(obj, needLogic, needNotice, false);
        }

        /// <summary>
        /// Same as the NetInfo overload, except that the server is resolved from the ClientNetInfo
        /// and the object is cast to NetInfo for SendData.
        /// </summary>
        public void SendDataToFrontServer(ClientNetInfo obj, bool needLogic = true, bool needNotice = true)
        {
            ZDFrontServer frontServer = ZDFrontServer.GetFrontServer(obj);
            if (frontServer == null)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100397"));
                return;
            }
            frontServer.SendData((NetInfo)obj, needLogic, needNotice, false);
        }



        /// <summary>
        /// 连接前置机
        /// </summary>
        /// <param name="serverIp">服务器IP</param>
        /// <param name="serverPort">服务器端口</param>
        public void ConnectFrontServer(string serverIp, string serverPort)
        {
            try
            {
                // A connection is needed when no front server object exists, when the "ip:port"
                // text differs from currFrontServer, or when the object reports disconnected.
                // currFrontServer is written only in the changed-address branch.
                bool needConnect = false;
                if (main.frontServerObj == null)
                {
                    needConnect = true;
                }
                else//连接前置机信息变化
                {
                    if (GlobalValues.currFrontServer != serverIp + ":" + serverPort)
                    {
                        needConnect = true;
                        GlobalValues.currFrontServer = serverIp + ":" + serverPort;
                    }
                    else if (!main.frontServerObj.connectedFlag)//前置机断开
                    {
                        needConnect = true;
                    }
                }

                if (needConnect)
                {
                    // The login form, if present, shows the connecting text before the attempt.
                    if (main.loginDirect != null)
                    {
                        main.loginDirect.showSuccessMsg(GlobalFunctions.getTxtByKey("FormLogin_Connect"));
                    }

                    // A new object is created with the given address. An existing one is stopped
                    // first if connected and then retargeted. Both paths end in Connect.
                    if (main.frontServerObj == null)
                    {
                        main.frontServerObj = new FrontServerObj(serverIp, GlobalFunctions.PaseInt(serverPort), false, main, false, true, "FrontServerObj");
                    }
                    else
                    {
                        if (main.frontServerObj.connectedFlag)
                        {
                            main.frontServerObj.stop();
                        }
                        main.frontServerObj.serverIp = serverIp;
                        main.frontServerObj.serverPort = serverPort;
                    }
                    main.frontServerObj.Connect();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 连接前置机
        /// </summary>
        /// <param name="serverIp">服务器IP</param>
        /// <param name="serverPort">服务器端口</param>
        public void ConnectFrontServerSimulation(string serverIp, string serverPort)
        {
            try
            {
                // The address check compares against the FrontServerTradeSimulation entry from
                // ServerManager rather than a stored string, and this method writes no address
                // record.
                bool needConnect = false;
                if (ZDServers.ZDTradeSimulation == null)
                {
                    needConnect = true;
                }
                else//连接前置机信息变化
                {
                    ServerInfo info = ServerManager.GetServerInfo(ServerType.FrontServerTradeSimulation);
                    if (info == null || info.IP != serverIp || info.Port != serverPort)
                    {
                        needConnect = true;
                    }
                    else if (!ZDServers.ZDTradeSimulation.connectedFlag)//前置机断开
                    {
                        needConnect = true;
                    }
                }

                // When no connection is needed, a note is logged through LogException and the
                // method returns.
                if (!needConnect)
                {
                    GlobalFunctions.LogException("ConnectFrontServerSimulation 不需要连接");
                    return;
                }

                if (ZDServers.ZDTradeSimulation == null)
                {
                    // The third constructor argument is true here, where ConnectFrontServer passes
                    // false.
                    ZDServers.ZDTradeSimulation = new FrontServerObj(serverIp, GlobalFunctions.PaseInt(serverPort), true, main, false, true, "FrontServerObj");
                }
                else
                {
                    if (ZDServers.ZDTradeSimulation.connectedFlag)
                    {
                        ZDServers.ZDTradeSimulation.stop();
                    }
                    ZDServers.ZDTradeSimulation.serverIp = serverIp;
                    ZDServers.ZDTradeSimulation.serverPort = serverPort;
                }

                ZDServers.ZDTradeSimulation.Connect();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 连接行情服务器-股票
        /// </summary>
        /// <param name="serverIp">服务器IP</param>
        /// <param name="serverPort">服务器端口</param>
        public void ConnectMarketServerStock(string serverIp, string serverPort, bool needFreshMarketFlag)
        {
            try
            {
                // Does nothing unless CanUseStockHKAMFlag is set.
                if (!GlobalValues.CanUseStockHKAMFlag)
                {
                    return;
                }
                // Same decision rule as ConnectFrontServer, tracked through currMarketServer.
                bool needConnect = false;
                if (main.marketServerObj == null)
                {
                    needConnect = true;   
                }
                else//连接行情服务器信息变化
                {
                    if (GlobalValues.currMarketServer != serverIp + ":" + serverPort)
                    {
                        needConnect = true;
                        GlobalValues.currMarketServer = serverIp + ":" + serverPort;
                    }
                    else if (!main.marketServerObj.connectedFlag)//行情服务器断开
                    {
                        needConnect = true;
                    }
                }
                if (needConnect)
                {
                    if (main.marketServerObj == null)
                    {
                        // needFreshMarketFlag reaches only a newly created object. Reconnecting an
                        // existing object only changes its address.
                        main.marketServerObj = new MarketServerObj(serverIp, serverPort, ServerType.MarketServerStock, main, false, false, needFreshMarketFlag, "MarketServerStock");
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

        /// <summary>
        /// 连接行情服务器-期货
        /// </summary>
        /// <param name="serverIp">服务器IP</param>
        /// <param name="serverPort">服务器端口</param>
        public void ConnectMarketServerFutures(string serverIp, string serverPort, bool needFreshMarketFlag)
        {
            try
            {
                // Does nothing unless CanUseFuturesOutFlag is set. currMarketServerFutures is
                // compared and updated as in the stock version.
                if (!GlobalValues.CanUseFuturesOutFlag)
                {
                    return;
                }
                bool needConnect = false;
                if (main.marketServerFuturesObj == null)
                {
                    needConnect = true;
                }
                else//连接行情服务器信息变化
                {
                    if (GlobalValues.currMarketServerFutures != serverIp + ":" + serverPort)
                    {
                        needConnect = true;
                        GlobalValues.currMarketServerFutures = serverIp + ":" + serverPort;
                    }
                    else if (!main.marketServerFuturesObj.connectedFlag)//行情服务器断开
                    {
                        needConnect = true;
                    }
                }
                if (needConnect)
                {
                    if (main.marketServerFuturesObj == null)
                    {
                        main.marketServerFuturesObj = new MarketServerObj(serverIp, serverPort, ServerType.MarketServerFutures, main, false, false, needFreshMarketFlag, "MarketServerFuture");
                        // Both market-kind flags are set to false only at creation. An existing
                        // object keeps the values it has.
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
        /// 连接行情服务器-期权
        /// </summary>
        public void ConnectMarketServerFuturesOption(ServerInfo server)
        {
            try
            {
                bool needConnect = false;
                if (main.marketServerFuturesOptionObj == null)
                {
                    needConnect = true;
                }
                else//连接行情服务器信息变化
                {
                    // The address check uses the MarketServerFuturesOption entry from
                    // ServerManager and the passed ServerInfo. A missing entry forces a
                    // connection.
                    ServerInfo info = ServerManager.GetServerInfo(ServerType.MarketServerFuturesOption);
                    if (info == null || info.IP != server.IP || info.Port != server.Port)
                    {
                        needConnect = true;
                    }
                    else if (!main.marketServerFuturesOptionObj.connectedFlag)//行情服务器断开
                    {
                        needConnect = true;
                    }
                }

                if (!needConnect)
                {
                    GlobalFunctions.LogException("ServerType.MarketServerOption 不需要连接");
                    return;
                }

                if (main.marketServerFuturesOptionObj == null)
                {
                    main.marketServerFuturesOptionObj = new MarketServerObj(server.IP, server.Port, ServerType.MarketServerFuturesOption, main, false, false, false, "MarketServerFutureOption");
                    main.marketServerFuturesOptionObj.isStockMarketServer = false;
                    // At creation the object is marked as an option market server and not a stock
                    // one.
                    main.marketServerFuturesOptionObj.isOptionMarketServer = true;
                }
                else
                {
                    if (main.marketServerFuturesOptionObj.connectedFlag)
                    {
                        main.marketServerFuturesOptionObj.stop();
                    }
                    main.marketServerFuturesOptionObj.serverIp = server.IP;
                    main.marketServerFuturesOptionObj.serverPort = server.Port;
                }
                main.marketServerFuturesOptionObj.Connect();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 连接历史行情服务器-期货
        /// </summary>
        public void ConnectHistoryServerFutures(BaseLib.ServerInfo server)
        {
            try
            {
                bool needConnect = false;
                if (main.historyServerObj == null)
                {
                    needConnect = true;
                }
                else//连接行情服务器信息变化
                {
                    // Same rule against the HistoryServerFutures entry. When the address is
                    // unchanged and the link is connected, a note is logged and the call returns.
                    BaseLib.ServerInfo info = BaseLib.ServerManager.GetServerInfo(BaseLib.ServerType.HistoryServerFutures);
                    if (info == null || info.IP != server.IP || info.Port != server.Port)
                    {
                        needConnect = true;
                    }
                    else if (!main.historyServerObj.connectedFlag)//行情服务器断开
                    {
                        needConnect = true;
                    }
                }

                if (!needConnect)
                {
                    GlobalFunctions.LogException("ServerType.HistoryServerFutures 不需要连接");
                    return;
                }

                if (main.historyServerObj == null)
                {
                    // An existing history object is stopped if connected, then retargeted to
                    // server.IP and server.Port before Connect.
                    main.historyServerObj = new HistoryServerObj(server.IP, server.Port, BaseLib.ServerType.HistoryServerFutures, main, true, "HistoryServerFuture");
                }
                else
                {
                    if (main.historyServerObj.connectedFlag)
                    {
                        main.historyServerObj.stop();
                    }
                    main.historyServerObj.serverIp = server.IP;
                    main.historyServerObj.serverPort = server.Port;
                }
                main.historyServerObj.Connect();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion
        #endregion
    }
}
