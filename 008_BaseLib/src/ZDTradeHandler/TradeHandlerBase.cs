using System;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib.TelnoRio.Controls;
using BaseLib.ZDTradeHandler;

namespace BaseLib.ZDTradeHandler
{
    /// <summary>
    /// Base for per-market handlers: quote lookup plus the checks an order must pass before it is
    /// sent.
    /// </summary>
    public abstract partial class TradeHandlerBase
    {
        /// <summary>
        /// 获取行情信息
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public abstract StockInfo GetStockInfo(string code);


        /// <summary>
        /// Subclasses append checks in their constructors, and the checks run in subscription
        /// order.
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
                // Each check is called separately because invoking a multicast Func returns only
                // the last result; stopping at the first false keeps later checks and their
                // dialogs from running.
                Delegate[] mDele = OrderCheckHandle.GetInvocationList();
                bool checkResult = true;
                foreach (var del in mDele)
                {
                    checkResult = ((Func<OrderInfo, bool>)del).Invoke(info);
                    if (!checkResult)
                    {
                        break;
                    }
                }
                // With no checks subscribed the order passes; if a check throws, the error is
                // logged and the order is rejected.
                return checkResult;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        public abstract bool CheckTriggerPrice(OrderInfo info);


        #region 报价
        #endregion
        #region  //用户校验
        /// <summary>
        /// 账户登陆 帐号校验
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool CheckUserId(string value)
        {
            try
            {
                if (value.IsNull())
                {
                    ZDExtensionMethods.ShowMessageBoxKey("FormLogin_LoginFail_UserEmpty");
                    return false;
                }

                // Trimming affects only this check; the caller's string is unchanged.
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
