/*
 * Turns order responses into WeiTuoInfo rows for two product lines, then handles several server
 * pushes and maps one-character codes to display constants. The two conversion methods follow the
 * same path: copy the response fields, find the contract and quote to get a decimal length for
 * price formatting, let setOrderStatusByOrderStateCode set the status, derive colours and defaults
 * from that status, update any matching YingSunSetInfo, and pass the row to a guadan update. The
 * push handlers fill shared GlobalValues lists (LoginSameIpList, StockSellMax) and LastLoginInfo.
 * GenerateOrderByTradeErrorMsg works out the payload type by counting '@' separators against known
 * field layouts. The static helpers fall back to a default constant or "" on unknown codes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using CommonClassLib;
using BaseLib;
using BaseLib.Bean;
using BaseLib.bean;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        #region 现金股票交易委托相关

        /// <summary>
        /// 将下单响应对象OrderResponseInfo转换为主力合约界面使用的WeiTuoInfo对象，并添加至委托hashtable，更新挂单合约列表
        /// </summary>
        /// <param name="info"></param>
        /// <param name="tmpInfo"></param>
        public void updateWeituoInfoByOrderResponseInfoStockCN(WeiTuoInfo info, OrderResponseInfo tmpInfo)
        {
            // Any exception is logged and swallowed, so the row may be left half filled and
            // updateGuaDanDataByWeituoInfoStockCN is then not called.
            try
            {
                String tmpOrderStr = info.status;
                // An empty order number or the literal "0" both count as no number, so the row
                // gets "" rather than "0".
                if (!String.IsNullOrEmpty(tmpInfo.orderNo) && !tmpInfo.orderNo.Equals("0"))
                {
                    info.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    info.orderNo = "";
                }
                info.origOrderNo = tmpInfo.origOrderNo;
                // A null code throws here; the catch logs it and the row is never passed on.
                info.code = tmpInfo.code.Trim();
                info.jiaoyisuo_code = tmpInfo.exchangeCode;
                // Contract and quote are looked up by the trimmed code, so stray spaces from the
                // response do not cause a missed lookup.
                ContractStockHK contract = GlobalFunctions.getContractInfoStock(info.code);
                StockInfo quote = GlobalFunctions.getStockInfoStockHK(info.code);
                // dotLen stays 0 unless both lookups succeed, so prices are then formatted with no
                // decimals, and name, currency and exchange keep the values they already had (the
                // exchange keeps the response's exchangeCode).
                int dotLen = 0;
                if (contract != null && quote != null)
                {
                    // The decimal length comes from the quote's oldTradePrice, so every price on
                    // this row uses the quote's precision.
                    dotLen = quote.getDotLen(GlobalFunctions.PaseDecimal(quote.oldTradePrice));
                    info.name = quote.name;
                    info.currencyName = contract.FCurrencyNo;
                    info.currencyNo = contract.FCurrencyNo;//币种
                    info.jiaoyisuo_code = contract.FExchangeNo;//交易所
                }

                info.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.buySale);
                info.tradeNumber = tmpInfo.orderNumber;
                // Only priceType "1" (mapped to the limit type by getOrderTypeByCdStockCN) writes
                // tradePrice; other price types leave tradePrice as it was on info.
                if (tmpInfo.priceType == "1")
                {
                    info.tradePrice = GlobalFunctions.getFormatMoney(tmpInfo.orderPrice, dotLen);
                }
                info.okNumber = tmpInfo.filledNumber;
                // The average filled price keeps two more decimals than the order price, e.g.
                // dotLen 2 formats filledPrice with 4 decimals.
                info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, dotLen + 2);
                info.localNo = tmpInfo.localNo;
                GlobalFunctions.updateMaxLocalNo(info.localNo);//校验本地委托号
                info.systemNo = tmpInfo.systemNo;
                info.time = tmpInfo.orderTime;
                // submitTime joins orderDate and orderTime with one space, so date D and time T
                // give "D T".
                info.submitTime = tmpInfo.orderDate + " " + tmpInfo.orderTime;
                info.date = tmpInfo.orderDate;
                info.fillType = tmpInfo.tradeType;//成交类型
                info.userId = tmpInfo.userId;
                info.chedanUser = tmpInfo.cancelUserId;
                info.xiadanUser = tmpInfo.userId;
                info.priceType = tmpInfo.priceType;//价格条件
                // The display order type is taken from the price condition code, not from a
                // separate field of the response.
                info.orderType = getOrderTypeByCdStockCN(info.priceType);//委托类型
                string orderMethod = tmpInfo.orderMethod;//委托方式
                string orderProp = tmpInfo.acceptType;//委托属性
                info.accountNo = tmpInfo.accountNo;

                // Status must be set before the colour and YingSunSetInfo steps below, because
                // both read info.status; info is passed by ref.
                GlobalFunctions.setOrderStatusByOrderStateCode(ref info, tmpInfo);

                info.cellFontColor = getStatusColor(GlobalFunctions.nvl(info.status));
                info.cellFontColor2 = getBuySaleFontColor(info.buySale);
                // okNumber defaults to "0" so the PaseInt check below and the cancelled-quantity
                // subtraction work with a number.
                if (String.IsNullOrEmpty(info.okNumber))
                {
                    info.okNumber = "0";
                }
                // Any filled quantity above zero colours the fill column red.
                if (GlobalFunctions.PaseInt(info.okNumber) > 0)
                {
                    info.cellFontColor4 = Brushes.Red;
                }
                if (String.IsNullOrEmpty(info.okAdvPrice))
                {
                    info.okAdvPrice = GlobalFunctions.getFormatMoney("0", dotLen);
                }
                // With isTradeStockCN the trade type is derived from FIsRiskOrder; otherwise every
                // row is marked as market.
                if (GlobalValues.isTradeStockCN)
                {
                    info.tradeType = getTradeTypeNameByCode(tmpInfo.FIsRiskOrder);
                }
                else
                {
                    info.tradeType = GlobalConstants.TRADE_TRADETYPE_MARKET; //创建报单  市价
                }
                info.triggerPrice = GlobalFunctions.getFormatMoney(tmpInfo.triggerPrice, dotLen);
                // If formatting the trigger price gives an empty string, a formatted zero with the
                // same decimals is used instead.
                info.triggerPrice = String.IsNullOrEmpty(info.triggerPrice) ? GlobalFunctions.getFormatMoney("0", dotLen) : info.triggerPrice;
                info.validDate = GlobalFunctions.getValidateByCode(tmpInfo.validDate);
                // The fee column always starts at zero, formatted with the account's money
                // decimals.
                info.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);
                // Only a response with FIsRiskOrder "Y" whose localNo starts with
                // YINGSUN_ORDER_LOCALNO_START is linked to a setting; yingsunNo is localNo without
                // its first two characters.
                if (tmpInfo.FIsRiskOrder == "Y" && info.localNo.StartsWith(GlobalConstants.YINGSUN_ORDER_LOCALNO_START))
                {
                    //赢损委托

                    info.yingsunNo = info.localNo.Substring(2);
                    // The first setting with the same yingsunNo is used; if none is found the
                    // setting list is left unchanged.
                    YingSunSetInfo yingSunSetInfo = GlobalValues.yingsunsetDataList.FirstOrDefault(p => p.yingsunNo == info.yingsunNo);
                    if (yingSunSetInfo != null)
                    {
                        // Full fill, partial fill and the two cancelled states map to setting
                        // status "5", "4" and "3"; any other status leaves the setting untouched.
                        if (info.status == GlobalConstants.TRADE_STATUS_WANQUAN)
                        {
                            yingSunSetInfo.status = "5";
                            yingSunSetInfo.filledQuantity = info.okNumber;
                        }
                        else if (info.status == GlobalConstants.TRADE_STATUS_BUFEN)
                        {
                            yingSunSetInfo.status = "4";
                            yingSunSetInfo.filledQuantity = info.okNumber;
                        }
                        else if (info.status == GlobalConstants.TRADE_STATUS_YICHEDAN || info.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                        {
                            yingSunSetInfo.status = "3";
                            yingSunSetInfo.filledQuantity = info.okNumber;
                            // Cancelled quantity is ordered minus filled, e.g. tradeNumber "10"
                            // and okNumber "3" give "7".
                            yingSunSetInfo.canceledQuantity = (GlobalFunctions.PaseInt(info.tradeNumber) - GlobalFunctions.PaseInt(info.okNumber)).ToString();
                        }
                    }
                }
                // The finished row is handed over with mode "add".
                this.updateGuaDanDataByWeituoInfoStockCN(info, "add");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 现货黄金委托相关

        /// <summary>
        /// 将下单响应对象OrderResponseInfo转换为主力合约界面使用的WeiTuoInfo对象，并添加至委托hashtable，更新挂单合约列表
        /// </summary>
        /// <param name="info"></param>
        /// <param name="tmpInfo"></param>
        public void updateWeituoInfoByOrderResponseInfoSpotGold(WeiTuoInfo info, OrderResponseInfo tmpInfo)
        {
            try
            {
                String tmpOrderStr = info.status;
                if (!String.IsNullOrEmpty(tmpInfo.orderNo) && !tmpInfo.orderNo.Equals("0"))
                {
                    info.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    info.orderNo = "";
                }
                info.origOrderNo = tmpInfo.origOrderNo;
                info.code = tmpInfo.code.Trim();
                info.jiaoyisuo_code = tmpInfo.exchangeCode;
                ContractStockHK contract = GlobalFunctions.getContractInfoStock(info.code);
                // Same conversion as the StockCN method, except that the quote comes from the spot
                // gold lookup.
                StockInfo quote = GlobalFunctions.getStockInfoSpotGold(info.code);
                int dotLen = 0;
                if (contract != null && quote != null)
                {
                    dotLen = quote.getDotLen(GlobalFunctions.PaseDecimal(quote.oldTradePrice));
                    info.name = quote.name;
                    info.currencyName = contract.FCurrencyNo;
                    info.currencyNo = contract.FCurrencyNo;//币种
                    info.jiaoyisuo_code = contract.FExchangeNo;//交易所
                }

                info.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.buySale);
                info.tradeNumber = tmpInfo.orderNumber;

                // addReduce "1" and "2" map to the open and close constants; any other value
                // leaves info.addReduce unchanged.
                if ("1".Equals(tmpInfo.addReduce))
                {
                    info.addReduce = GlobalConstants.TRADE_KAIPING_KAICANG;
                }
                else if ("2".Equals(tmpInfo.addReduce))
                {
                    info.addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
                }

                // Unlike the StockCN method, the order price is written whatever the priceType is.
                info.tradePrice = GlobalFunctions.getFormatMoney(tmpInfo.orderPrice, dotLen);
                info.okNumber = tmpInfo.filledNumber;
                info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, dotLen + 2);
                info.localNo = tmpInfo.localNo;
                GlobalFunctions.updateMaxLocalNo(info.localNo);//校验本地委托号
                info.systemNo = tmpInfo.systemNo;
                info.time = tmpInfo.orderTime;
                info.submitTime = tmpInfo.orderDate + " " + tmpInfo.orderTime;
                info.date = tmpInfo.orderDate;
                info.fillType = tmpInfo.tradeType;//成交类型
                info.userId = tmpInfo.userId;
                info.chedanUser = tmpInfo.cancelUserId;
                info.xiadanUser = tmpInfo.userId;
                info.priceType = tmpInfo.priceType;//价格条件
                // The order type is always the STOCKCN limit constant, whatever priceType the
                // response carries.
                info.orderType = GlobalConstants.TRADE_ORDERTYPE_STOCKCN_LIMIT;//委托类型
                string orderMethod = tmpInfo.orderMethod;//委托方式
                string orderProp = tmpInfo.acceptType;//委托属性
                info.accountNo = tmpInfo.accountNo;

                GlobalFunctions.setOrderStatusByOrderStateCode(ref info, tmpInfo);

                info.cellFontColor = getStatusColor(GlobalFunctions.nvl(info.status));
                info.cellFontColor2 = getBuySaleFontColor(info.buySale);
                if (String.IsNullOrEmpty(info.okNumber))
                {
                    info.okNumber = "0";
                }
                if (GlobalFunctions.PaseInt(info.okNumber) > 0)
                {
                    info.cellFontColor4 = Brushes.Red;
                }
                if (String.IsNullOrEmpty(info.okAdvPrice))
                {
                    info.okAdvPrice = GlobalFunctions.getFormatMoney("0", dotLen);
                }
                // isTradeStockCN is checked here too, so spot gold rows follow the same trade type
                // rule as StockCN rows.
                if (GlobalValues.isTradeStockCN)
                {
                    info.tradeType = getTradeTypeNameByCode(tmpInfo.FIsRiskOrder);
                }
                else
                {
                    info.tradeType = GlobalConstants.TRADE_TRADETYPE_MARKET; //创建报单  市价
                }
                info.triggerPrice = GlobalFunctions.getFormatMoney(tmpInfo.triggerPrice, dotLen);
                info.triggerPrice = String.IsNullOrEmpty(info.triggerPrice) ? GlobalFunctions.getFormatMoney("0", dotLen) : info.triggerPrice;
                info.validDate = GlobalFunctions.getValidateByCode(tmpInfo.validDate);
                info.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);
                if (tmpInfo.FIsRiskOrder == "Y" && info.localNo.StartsWith(GlobalConstants.YINGSUN_ORDER_LOCALNO_START))
                {
                    //赢损委托

                    info.yingsunNo = info.localNo.Substring(2);
                    YingSunSetInfo yingSunSetInfo = GlobalValues.yingsunsetDataList.FirstOrDefault(p => p.yingsunNo == info.yingsunNo);
                    if (yingSunSetInfo != null)
                    {
                        if (info.status == GlobalConstants.TRADE_STATUS_WANQUAN)
                        {
                            yingSunSetInfo.status = "5";
                            yingSunSetInfo.filledQuantity = info.okNumber;
                        }
                        else if (info.status == GlobalConstants.TRADE_STATUS_BUFEN)
                        {
                            yingSunSetInfo.status = "4";
                            yingSunSetInfo.filledQuantity = info.okNumber;
                        }
                        else if (info.status == GlobalConstants.TRADE_STATUS_YICHEDAN || info.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                        {
                            yingSunSetInfo.status = "3";
                            yingSunSetInfo.filledQuantity = info.okNumber;
                            yingSunSetInfo.canceledQuantity = (GlobalFunctions.PaseInt(info.tradeNumber) - GlobalFunctions.PaseInt(info.okNumber)).ToString();
                        }
                    }
                }
                // The row is handed to the spot gold update with no mode argument.
                this.updateGuaDanDataByWeituoInfoSpotGold(info);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region  20160305 共用业务依存逻辑方法

        /// <summary>
        /// 接收服务器推送：客户端同一IP地址最近连续登入记录。
        /// 只保留当前客户端登入信息
        /// </summary>
        /// <param name="obj"></param>
        public void addLoginHistoryList(NetInfo obj)
        {
            try
            {
                // The list is cleared before the client check, so a push for another client type
                // still leaves it empty; LastLoginInfo is not cleared.
                GlobalValues.LoginSameIpList.Clear();//最近连续登入记录

                // Only pushes whose clientNo equals CurrentUserType are processed.
                if (obj.clientNo != GlobalValues.CurrentUserType)
                {
                    return;
                }

                // infoT is parsed into records using the field layout given by
                // LoginHistoryIpInfo.MyPropToString.
                List<LoginHistoryIpInfo> loginHistoryIpInfoList = CommonFunction.CommonFunction.ObjectListFromString<LoginHistoryIpInfo>(LoginHistoryIpInfo.MyPropToString(), obj.infoT);
                if (loginHistoryIpInfoList != null && loginHistoryIpInfoList.Count > 0)
                {
                    foreach (LoginHistoryIpInfo historyInfo in loginHistoryIpInfoList)
                    {
                        // A LoginType "1" record builds the last-login text; if several arrive,
                        // the last one wins. Every other record goes to LoginSameIpList.
                        if (historyInfo.LoginType == "1") //最近一次登录
                        {
                            GlobalValues.LastLoginInfo = " " + GlobalFunctions.getTxtByKey("Common_LastLogin", null) + historyInfo.LoginDateTime + " " + historyInfo.IpPort;
                        }
                        else //同一IP地址最近连续登入记录
                        {
                            GlobalValues.LoginSameIpList.Add(historyInfo);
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
        /// 接收服务器推送：服务器端商品数据更新
        /// </summary>
        /// <param name="obj"></param>
        public void DoUpdateClientContractDataInfo(NetInfo obj)
        {
            try
            {
                // Without a default StockHK login there is no user id to filter on, so the push is
                // ignored.
                if (AccountManager.StockHK == null
                    || AccountManager.StockHK.DefaultLoginInfo == null)
                {
                    return;
                }
                String clientNo = AccountManager.StockHK.DefaultLoginInfo.userId;

                List<UpdateClientContractDataInfo> updateClientContractDataInfoList = CommonFunction.CommonFunction.ObjectListFromString<UpdateClientContractDataInfo>(UpdateClientContractDataInfo.MyPropToString(), obj.infoT);
                if (updateClientContractDataInfoList == null)
                {
                    return;
                }
                // Only records for the logged-in user are kept; records for other users are
                // dropped.
                updateClientContractDataInfoList = updateClientContractDataInfoList.Where(x => x.userId == clientNo).ToList();

                for (int i = 0; i < updateClientContractDataInfoList.Count; i++)
                {
                    UpdateClientContractDataInfo data = updateClientContractDataInfoList[i];
                    // Records whose FCommodityNo has no StockHK quote are skipped.
                    StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(data.FCommodityNo);
                    if (stockInfo != null)
                    {
                        stockInfo.FSellMax = data.FSellMax;
                        // The quote's FSellMax is updated in place, and the quote is added to
                        // StockSellMax only if the list does not already contain it, so repeated
                        // pushes add no duplicates.
                        if (!GlobalValues.StockSellMax.Contains(stockInfo))
                            GlobalValues.StockSellMax.Add(stockInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Works out what an error push carries by counting '@' separators in infoT and comparing
        /// the count with the field layouts of OrderResponseInfo and OrderInfo; it returns the
        /// resulting WeiTuoInfo, or null when the payload is empty, matches neither layout, yields
        /// no code, or throws.
        /// </summary>
        public WeiTuoInfo GenerateOrderByTradeErrorMsg(NetInfo obj)
        {
            try
            {
                // An empty payload returns null before any counting.
                if (GlobalFunctions.isNull(obj.infoT)) return null;
                //报单响应
                int orderResponseInfoCount = obj.infoT.Count(x => x == '@');
                int baseCount = OrderResponseInfo.MyPropToString().Count(x => x == '@');
                // The OrderResponseInfo layout is tested first, so if both layouts had the same
                // separator count this branch would always win.
                if (orderResponseInfoCount == baseCount)
                {
                    //调用单品报单方法
                    this.doReceivedResponseInfoOrder(obj);
                    // The row built by doReceivedResponseInfoOrder is fetched again by
                    // obj.localSystemCode rather than returned directly.
                    return GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode);
                }
                else if (orderResponseInfoCount == OrderInfo.MyPropToString().Count(x => x == '@'))
                {
                    //期货报单确认
                    //生成WeiTuoInfo返回

                    WeiTuoInfo orderInfo = new WeiTuoInfo();
                    // Inner futures and FuturesCNOut exchanges use the FuturesCN generator
                    // directly; all other exchanges go through main.Invoke.
                    if (GlobalFunctions.isInnerFuturesContract(obj.exchangeCode)
                        || ExchangeCode.IsFuturesCNOut(obj.exchangeCode)) //国内仓
                    {
                        this.main.frontserverLogic.generateWeiTuoInfoByOrderInfoFuturesCN(orderInfo, obj);
                    }
                    else
                    {
                        this.main.Invoke(new Action(() =>
                        {
                            this.main.frontserverLogic.generateWeiTuoInfoByOrderInfoFutures(orderInfo, obj);
                        }));
                    }

                    // A row with no code counts as not generated: null is returned and
                    // OrderReceived is not raised.
                    if (orderInfo == null || String.IsNullOrEmpty(orderInfo.code)) return null;
                    // Subscribers are notified only for rows built on this OrderInfo path, and
                    // only when a handler is attached.
                    if (OrderReceived != null)
                        OrderReceived(orderInfo);
                    return orderInfo;
                }
                else
                {
                    // A separator count that matches neither layout is not treated as an order.
                    return null;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and turned into a null result, so callers must handle
                // null.
                GlobalFunctions.logException(e);
                return null;
            }
        }

        /// <summary>
        /// 期货用 格式的委托类型
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static String getOrderTypeByCd(String code)
        {
            // Each branch compares GlobalFunctions.nvl(code) with one of the futures codes "1" to
            // "4".
            if (GlobalFunctions.nvl(code) == "1")
            {
                return GlobalConstants.TRADE_ORDERTYPE_LIMIT;//创建报单 限价
            }
            else if (GlobalFunctions.nvl(code) == "2")
            {
                return GlobalConstants.TRADE_ORDERTYPE_MARKET;//创建报单  市价
            }
            else if (GlobalFunctions.nvl(code) == "3")
            {
                return GlobalConstants.TRADE_ORDERTYPE_STOPLIMIT;//创建报单 触价限价
            }
            else if (GlobalFunctions.nvl(code) == "4")
            {
                return GlobalConstants.TRADE_ORDERTYPE_STOPMARKET;//创建报单 触价市价
            }
            else
            {
                // Any unrecognised code falls back to limit, so the result is never empty.
                return GlobalConstants.TRADE_ORDERTYPE_LIMIT;//创建报单 限价
            }
        }

        /// <summary>
        /// 现货报单类型转换为委托类型名称
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static String getOrderTypeByCdStockCN(String code)
        {
            // Recognised codes are "1", "5" to "9", "A" and "B"; the
            // updateWeituoInfoByOrderResponseInfoStockCN method feeds its priceType through here.
            if (GlobalFunctions.nvl(code) == "1")
            {
                return GlobalConstants.TRADE_ORDERTYPE_STOCKCN_LIMIT;
            }
            else if (GlobalFunctions.nvl(code) == "5")
            {
                return GlobalConstants.TRADE_ORDERTYPE_STOCKCN_FIVECANCEL;
            }
            else if (GlobalFunctions.nvl(code) == "6")
            {
                return GlobalConstants.TRADE_ORDERTYPE_STOCKCN_FIVEGUA;
            }
            else if (GlobalFunctions.nvl(code) == "7")
            {
                return GlobalConstants.TRADE_ORDERTYPE_STOCKCN_DUIJIA;
            }
            else if (GlobalFunctions.nvl(code) == "8")
            {
                return GlobalConstants.TRADE_ORDERTYPE_STOCKCN_GUAPAN;
            }
            else if (GlobalFunctions.nvl(code) == "9")
            {
                return GlobalConstants.TRADE_ORDERTYPE_STOCKCN_FILLCANCEL;
            }
            else if (GlobalFunctions.nvl(code) == "A")
            {
                return GlobalConstants.TRADE_ORDERTYPE_STOCKCN_FIVECANCEL_SZ;
            }
            else if (GlobalFunctions.nvl(code) == "B")
            {
                return GlobalConstants.TRADE_ORDERTYPE_STOCKCN_FILLCANCEL_SZ;
            }
            else
            {
                // Unrecognised codes fall back to the STOCKCN limit constant, the same result as
                // code "1".
                return GlobalConstants.TRADE_ORDERTYPE_STOCKCN_LIMIT;
            }
        }

        /// <summary>
        /// 通过存储常量名称返回持仓类型 合约类型：Ｆ为期货　Ｏ期权
        /// </summary>
        /// <param name="heyueType"></param>
        /// <returns></returns>
        public static String getHeYueTypeName(String heyueType)
        {
            // "F", "O" and "S" are the recognised contract types.
            if (GlobalFunctions.nvl(heyueType).Equals("F"))
            {
                return GlobalConstants.TRADE_HEYUE_TYPE_QIHUO;
            }
            else if (GlobalFunctions.nvl(heyueType).Equals("O"))
            {
                return GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN;
            }
            else if (GlobalFunctions.nvl(heyueType).Equals("S"))
            {
                return GlobalConstants.KUAQI_NAME;
            }
            else
            {
                // Any other value is shown as TRADE_HEYUE_TYPE_QIHUO, the same as "F", so an
                // unknown type cannot be told apart from "F".
                return GlobalConstants.TRADE_HEYUE_TYPE_QIHUO;
            }

        }

        /// <summary>
        /// 返回持仓方向
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static String getHoldDirectByCode(String code)
        {
            // Only "1" (Hold_Direct_Buy) and "2" (Hold_Direct_Sale) map to a direction.
            if (GlobalFunctions.nvl(code) == "1")
            {
                return GlobalConstants.Hold_Direct_Buy;
            }
            else if (GlobalFunctions.nvl(code) == "2")
            {
                return GlobalConstants.Hold_Direct_Sale;
            }
            // Unknown direction codes return "" rather than a default side.
            return "";
        }

        /// <summary>
        /// 返回持仓类型
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static String getHoldTypeByCode(String code)
        {
            // "0" maps to the yesterday hold type and "1" to today.
            if (GlobalFunctions.nvl(code).Equals("0"))
            {
                return GlobalConstants.TRADE_CHICANG_TYPE_YESTODAY;
            }
            else if (GlobalFunctions.nvl(code).Equals("1"))
            {
                return GlobalConstants.TRADE_CHICANG_TYPE_TODAY;
            }
            // Any other code returns "".
            return "";
        }
        #endregion
    }
}
