/*
 * Builds the order requests that the trading tickets send for foreign futures, stocks, spot gold
 * and domestic futures. Each builder fills a NetInfo envelope with the account, command code,
 * client and a freshly drawn local sequence number. It also fills an OrderInfo whose serialised
 * text becomes the envelope's infoT, and the OrderInfo is handed back through out, except in the
 * domestic case, which returns only envelopes. Direction is turned into a code for the request, or
 * into a display name for comparisons and for resolving automatic open/close. CheckOrderBuySale
 * guards the ticket's direction box before any of these are called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;

namespace BaseLib
{
    /// <summary>
    /// The order requests the classic and modern tickets build (FormTradeClsLogic), their checks,
    /// and the cancel message by market.
    /// </summary>
    public static partial class BusinessFunction
    {
        /// <summary>
        /// Sell maps to "2" and every other direction to "1"; this is the form written into
        /// OrderInfo.buySale.
        /// </summary>
        private static string BuySaleCode(BuySellDirection direct)
        {
            return direct == BuySellDirection.Sell ? "2" : "1";
        }

        /// <summary>
        /// This is the display-name counterpart, used where text is compared with the direction box
        /// or passed to setKaiPingByStockInfo.
        /// </summary>
        private static string BuySaleName(BuySellDirection direct)
        {
            return direct == BuySellDirection.Sell ? GlobalConstants.TRADE_BUYSALE_SALE : GlobalConstants.TRADE_BUYSALE_BUY;
        }

        /// <summary>
        /// 开平名称转为委托的开平代码（已是代码或为空时原样返回）
        /// </summary>
        private static string AddReduceCode(string kaiping)
        {
            // When the name lookup gives nothing, the input passes through unchanged, so a value
            // that is already a code, or an empty value, survives.
            string code = GlobalFunctions.getAddReduceByName(kaiping);
            return string.IsNullOrEmpty(code) ? kaiping : code;
        }

        /// <summary>
        /// 国际期货委托请求
        /// </summary>
        public static NetInfo GetOrderInfoByFutures(BuySellDirection direct, StockInfo stock, string orderType, string price, string quantity, string userType, string kaiping, string triggerPrice, string validDate, string showVol, string minVol, out OrderInfo order)
        {
            NetInfo info = new NetInfo();
            // The account comes from the fund record matched to the stock; when none matches, the
            // account stays null rather than throwing.
            info.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock)?.accountNo;
            info.code = CommandCode.ORDER;
            info.clientNo = GlobalValues.CurrentUserFutures;
            info.todayCanUse = userType;
            info.exchangeCode = stock.jiaoyisuo;
            // Every call draws the next futures local number, even if the request is never sent.
            info.localSystemCode = GlobalFunctions.getNextLocalNumberFutures();

            order = new OrderInfo();
            order.exchangeCode = stock.jiaoyisuo;
            order.code = stock.code;
            order.buySale = BuySaleCode(direct);
            // Thousands separators are stripped, so "1,000" becomes "1000"; the same is done for
            // the show and minimum volumes.
            order.orderNumber = GlobalFunctions.nvl(quantity).Replace(",", "");
            order.orderPrice = price;
            order.priceType = orderType;
            order.triggerPrice = triggerPrice;
            order.validDate = validDate;
            order.MaxShow = GlobalFunctions.nvl(showVol).Replace(",", "");
            order.MinQty = GlobalFunctions.nvl(minVol).Replace(",", "");
            order.FIsRiskOrder = "C";
            // With no open/close value, addReduce is left unset in the request.
            if (!string.IsNullOrEmpty(kaiping))
            {
                // Automatic open/close is resolved from the holdings, the direction name and the
                // quantity; the result may be a name, which AddReduceCode turns into a code.
                if (kaiping == GlobalConstants.TRADE_KAIPING_AUTO)
                {
                    kaiping = GlobalFunctions.setKaiPingByStockInfo(stock, BuySaleName(direct), kaiping, order.orderNumber);
                }
                order.addReduce = AddReduceCode(kaiping);
            }
            order.accountNo = info.accountNo;
            order.userId = info.clientNo;
            // Only products of type "S" get the htsType tag.
            if (stock.productType == "S")
            {
                order.htsType = "STARTEGY";
            }
            // The order is serialised here, so fields changed on the returned order afterwards are
            // not in this request.
            info.infoT = order.MyToString();
            return info;
        }

        /// <summary>
        /// 股票委托请求（港股、美股、韩股、新加坡）：addReduce 为空时不带开平
        /// </summary>
        public static NetInfo GetOrderInfoByStock(BuySellDirection direct, StockInfo stock, string orderType, string price, string quantity, string userType, string validDate, out OrderInfo order, string addReduce)
        {
            // The US-stock flag selects both the client user and, below, the local-number
            // sequence.
            bool isAM = stock.MarketType == GlobalConstants.MarketType_StockAM;
            NetInfo info = new NetInfo();
            info.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock)?.accountNo;
            info.code = CommandCode.OrderStockHK;
            info.clientNo = isAM ? GlobalValues.CurrentUserStockAM : GlobalValues.CurrentUser;
            info.todayCanUse = userType;
            info.exchangeCode = stock.jiaoyisuo;
            // Each stock market keeps its own sequence; any market type other than US, KRX or SGQ
            // falls back to the Hong Kong sequence.
            if (isAM)
            {
                info.localSystemCode = GlobalFunctions.getNextLocalNumberStockAM();
            }
            else if (stock.MarketType == GlobalConstants.MarketType_KRX)
            {
                info.localSystemCode = GlobalFunctions.getNextLocalNumberStockKRX();
            }
            else if (stock.MarketType == GlobalConstants.MarketType_SGQ)
            {
                info.localSystemCode = GlobalFunctions.getNextLocalNumberStockSGQ();
            }
            else
            {
                info.localSystemCode = GlobalFunctions.getNextLocalNumberStockHK();
            }

            order = new OrderInfo();
            order.exchangeCode = stock.jiaoyisuo;
            order.code = stock.code;
            order.buySale = BuySaleCode(direct);
            order.orderNumber = GlobalFunctions.nvl(quantity).Replace(",", "");
            order.orderPrice = price;
            order.priceType = orderType;
            order.FIsRiskOrder = "C";
            order.validDate = validDate;
            // Unlike the futures builder, addReduce is used as given, with no name-to-code
            // conversion.
            if (!string.IsNullOrEmpty(addReduce))
            {
                order.addReduce = addReduce;
            }
            order.accountNo = info.accountNo;
            order.userId = info.clientNo;
            info.infoT = order.MyToString();
            return info;
        }

        /// <summary>
        /// 黄金现货委托请求
        /// </summary>
        public static NetInfo GetOrderInfoBySpot(BuySellDirection direct, StockInfo stock, string price, string quantity, string userType, string kaiping, out OrderInfo order)
        {
            NetInfo info = new NetInfo();
            info.code = CommandCode.OrderStockHK;
            info.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock)?.accountNo;
            // Here the client number is the userType argument itself, not a logged-in user.
            info.clientNo = userType;
            info.localSystemCode = GlobalFunctions.getNextLocalNumberSpot();
            // The envelope's exchange is fixed, while the order's exchange is taken from the spot
            // contract's FExchange2 when the code is in the contract dictionary, else from the
            // stock.
            info.exchangeCode = "SGE";

            order = new OrderInfo();
            order.userId = info.clientNo;
            order.accountNo = info.accountNo;
            order.code = stock.code;
            ContractStockHK contract;
            order.exchangeCode = GlobalValues.ContractDataDicSpotGold.TryGetValue(stock.code, out contract) ? contract.FExchange2 : stock.jiaoyisuo;
            order.buySale = BuySaleCode(direct);
            order.addReduce = kaiping;
            order.orderNumber = GlobalFunctions.nvl(quantity).Replace(",", "");
            order.orderPrice = price;
            // Price type and validity are fixed for spot; the ticket's order type is used only in
            // the confirmation text.
            order.priceType = "1";
            order.FIsRiskOrder = "C";
            order.validDate = "1";
            info.infoT = order.MyToString();
            return info;
        }

        /// <summary>
        /// 黄金现货下单确认信息
        /// </summary>
        public static string GetSpotConfirmMsg(OrderInfo order, StockInfo stock, string orderTypeName)
        {
            // Each line pairs a localised label with a value and is indented four spaces; the
            // open/close and direction codes are turned back into names for display.
            return GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin")
                + "\r\n\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + stock.name
                + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + order.code
                + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_kaiping_1") + GlobalFunctions.getaddReduceTypeByCd(order.addReduce)
                + "\r\n    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(order.buySale)
                + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + orderTypeName
                + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + order.orderPrice
                + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + order.orderNumber
                + "\r\n" + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");
        }

        /// <summary>
        /// 国内期货（上海能源）委托请求：自动开平时，今仓、隔夜仓单独都不足而合计足够的，
        /// 拆成平今与平仓两笔；返回空列表表示无法下单
        /// </summary>
        public static List<NetInfo> getFuturesInnerOrderInfo(StockInfo stock, BuySellDirection direct, string kaiping, string price, int quantity)
        {
            // An empty list means nothing can be ordered: a missing stock or a quantity of zero or
            // less.
            List<NetInfo> result = new List<NetInfo>();
            if (stock == null || quantity <= 0)
            {
                return result;
            }
            string buySale = BuySaleName(direct);
            List<KeyValuePair<string, int>> parts = new List<KeyValuePair<string, int>>();
            // An empty result from setKaiPingByStockInfo marks the split case described above.
            string addReduce = GlobalFunctions.setKaiPingByStockInfo(stock, buySale, kaiping, quantity.ToString());
            if (addReduce == "")
            {
                int today = 0;
                // Buying closes short positions and selling closes long ones, so today's lots on
                // the opposite side are summed across every row of this contract.
                foreach (HoldInfoInner hold in GlobalValues.ChiCangDataCNList)
                {
                    if (hold.code == stock.code)
                    {
                        today += direct == BuySellDirection.Buy ? hold.todayHoldSaleNumber : hold.todayHoldBuyNumber;
                    }
                }
                parts.Add(new KeyValuePair<string, int>(GlobalConstants.TRADE_KAIPING_PINGJIN, today));
                // Example: today's opposite lots 3 and quantity 5 give a close-today order of 3
                // and a close order of 2.
                parts.Add(new KeyValuePair<string, int>(GlobalConstants.TRADE_KAIPING_PINGCANG, quantity - today));
            }
            else
            {
                parts.Add(new KeyValuePair<string, int>(addReduce, quantity));
            }
            // One request is made per part, and each draws its own domestic-futures local number.
            foreach (KeyValuePair<string, int> part in parts)
            {
                NetInfo info = new NetInfo();
                info.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock)?.accountNo;
                info.code = CommandCode.ORDER;
                info.clientNo = GlobalValues.CurrentUserFuturesInner;
                info.exchangeCode = stock.jiaoyisuo;
                info.localSystemCode = GlobalFunctions.getNextLocalNumberFuturesCN();
                OrderInfo order = new OrderInfo();
                order.exchangeCode = stock.jiaoyisuo;
                order.code = stock.code;
                order.buySale = BuySaleCode(direct);
                // The part's key may be a name, such as the close or close-today constants, so it
                // is converted to a code here.
                order.addReduce = AddReduceCode(part.Key);
                order.orderNumber = part.Value.ToString();
                order.orderPrice = price;
                order.priceType = "1";
                order.validDate = "1";
                order.FIsRiskOrder = "C";
                order.accountNo = info.accountNo;
                order.userId = info.clientNo;
                info.infoT = order.MyToString();
                result.Add(info);
            }
            return result;
        }

        /// <summary>
        /// 买卖方向框与所按按钮是否一致：为空时提示选择；不一致时按设置自动改为按钮方向，否则提示
        /// </summary>
        public static bool CheckOrderBuySale(ZDTextEdit txtDirect, BuySellDirection buySaleFlag)
        {
            // An empty direction box stops the order, focusing the box after the message.
            if (string.IsNullOrEmpty(txtDirect.Text))
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100171"));
                txtDirect.Focus();
                return false;
            }
            if (txtDirect.Text != BuySaleName(buySaleFlag))
            {
                // With the setting common_order_auto_direct_flag equal to "1", the box is switched
                // to the button's direction and coloured to match, and the check passes.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_auto_direct_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    txtDirect.Text = BuySaleName(buySaleFlag);
                    txtDirect.ForeColor = buySaleFlag == BuySellDirection.Sell ? GlobalValues.saleForeColor : GlobalValues.buyForeColor;
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100167"));
                    txtDirect.Focus();
                    return false;
                }
            }
            return true;
        }
    }
}
