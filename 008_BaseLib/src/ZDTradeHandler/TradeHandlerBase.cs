/*
 * Base class for order handlers in each market: subclasses supply quote lookup and trigger-price
 * validation, and register checks on OrderCheckHandle. Check runs those checks in registration
 * order until one rejects the order. A static helper picks a reference price and its display label
 * from a quote, falling back through several quotes. Two static validators check the login user id
 * and password, and show a message box keyed by resource name when the input is rejected.
 */
using System;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib.TelnoRio.Controls;
using BaseLib.ZDTradeHandler;

namespace BaseLib.ZDTradeHandler
{
    public abstract partial class TradeHandlerBase
    {
        /// <summary>
        /// 获取行情信息
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public abstract StockInfo GetStockInfo(string code);


        /// <summary>
        /// A multicast list of checks that subclasses add to in their constructor; the order of +=
        /// is the order Check runs them in, and a handler returns false to reject the order.
        /// </summary>
        public Func<OrderInfo, bool> OrderCheckHandle = null;

        public bool Check(OrderInfo info)
        {
            try
            {
                if (this.OrderCheckHandle == null)
                {
                    return true;
                }
                // The invocation list is walked by hand because invoking a multicast Func directly
                // would run every handler and return only the last handler's result.
                Delegate[] mDele = OrderCheckHandle.GetInvocationList();
                bool checkResult = true;
                foreach (var del in mDele)
                {
                    checkResult = ((Func<OrderInfo, bool>)del).Invoke(info);
                    // Stops at the first false, so later handlers, and any dialogs they would
                    // show, do not run.
                    if (!checkResult)
                    {
                        break;
                    }
                }
                return checkResult;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                // An exception from any handler is logged and rejects the order.
                return false;
            }
        }

        public abstract bool CheckTriggerPrice(OrderInfo info);


        #region 报价
        /// <summary>
        /// 根据买卖方向 最新价选择价格
        /// 最新价没有时、买入方向 选择卖一价 否则选择买一价
        /// 卖出方向 选择买一价 否则选择卖一价
        /// </summary>
        /// <param name="stockInfo"></param>
        /// <returns></returns>
        public static void SetPriceNameByDirectAndStockInfo(StockInfo stockInfo, BuySellDirection buySale, ref decimal marketPrice, ref string priceName2)
        {
            // Both ref values are overwritten whatever the caller passed in; the label names the
            // quote the price was taken from. Only the fallback quotes pass through
            // getMarketHideData; the last price is parsed directly.
            priceName2 = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_1");
            marketPrice = GlobalFunctions.PaseDecimal(stockInfo.currPrice);
            // When the last price is zero the fallbacks run in this order: salePrice for a buy or
            // buyPrice for a sell, then the other side, then oldTradePrice. Example: a buy with
            // last 0, salePrice 0 and buyPrice 12.5 ends with 12.5 and the triggerMethod_2 label.
            if (marketPrice == 0)
            {
                if (buySale == BuySellDirection.Buy)
                {
                    priceName2 = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_3");
                    marketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.salePrice));
                }
                else
                {
                    priceName2 = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_2");
                    marketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.buyPrice));
                }

                if (marketPrice == 0)
                {
                    if (buySale == BuySellDirection.Buy)
                    {
                        priceName2 = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_2");
                        marketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.buyPrice));
                    }
                    else
                    {
                        priceName2 = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_3");
                        marketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.salePrice));
                    }
                }

                // If every quote is zero the result stays zero, so callers must handle a zero
                // reference price.
                if (marketPrice == 0)
                {
                    priceName2 = GlobalFunctions.getTxtByKey("Common_OldSettlementPrice");
                    marketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.oldTradePrice));
                }
            }
        }
        #endregion
        #region  //用户校验
        /// <summary>
        /// 账户登陆 帐号校验
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool CheckUserId(string value)
        {
            // Returns false only after showing a message, either for empty input or for a trimmed
            // value that fails RegexValidate; an exception is logged and the method then returns
            // true.
            try
            {
                if (value.IsNull())
                {
                    ZDExtensionMethods.ShowMessageBoxKey("FormLogin_LoginFail_UserEmpty");
                    return false;
                }

                // Trimming changes only the local copy, so leading or trailing spaces in the
                // caller's string do not fail this check.
                value = value.Trim();
                if (!GlobalFunctions.RegexValidate(value))
                {
                    ZDExtensionMethods.ShowMessageBoxKey("Msg_Content_100873");
                    return false;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            return true;
        }

        /// <summary>
        /// 账户登陆 密码校验
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool CheckPassword(string value)
        {
            // Follows the same flow as CheckUserId, with message keys for the password.
            try
            {
                if (value.IsNull())
                {
                    ZDExtensionMethods.ShowMessageBoxKey("FormLogin_LoginFail_PwdEmpty");
                    return false;
                }

                value = value.Trim();
                if (!GlobalFunctions.RegexValidate(value))
                {
                    ZDExtensionMethods.ShowMessageBoxKey("Msg_Content_100874");
                    return false;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            return true;
        }
        #endregion
        
 
    }
}
