/*
 * Global hooks for opening windows, for login state changes and for trade data refreshes. They are
 * public static EventHandler fields, not events. Because they are plain delegate fields, any code
 * can add handlers with += or replace all of them with =. A raiser must check for null before
 * invoking, since nothing is attached by default.
 */
using BaseLib.Bean;
using CommonClassLib;
using System;

namespace BaseLib
{
    public class FormOperationEvents
    {
        /// <summary>
        /// 打开账号绑定窗口
        /// </summary>
        public static EventHandler<ZDOperationEventArgs> OnOpenFormAccountBinding;
        /// <summary>
        /// 打开财务管理窗口
        /// </summary>
        public static EventHandler<ZDOperationEventArgs> OnOpenFormFundInOut;
        /// <summary>
        /// 打开WEB窗口
        /// </summary>
        public static EventHandler<ZDFormOperationEventArgs<string>> OnOpenFormWebBrowser;

        /// <summary>
        /// The login-window hook carries OpenLoginFormArgs in Value, and the login-success hook
        /// carries a LoginInfo in Value.
        /// </summary>
        public class LoginEvents
        {
            /// <summary>
            /// 打开登录窗口
            /// </summary>
            public static EventHandler<ZDOperationEventArgs<OpenLoginFormArgs>> OnOpenFormLoginSystem;
            /// <summary>
            /// 登录成功时
            /// </summary>
            public static EventHandler<ZDOperationEventArgs<LoginInfo>> OnLogin;
            /// <summary>
            /// 退出登录时
            /// </summary>
            public static EventHandler<ZDOperationEventArgs> OnExitLogin;
        }

        /// <summary>
        /// Refresh hooks carry only the base arguments, so a trade type or user type is all a
        /// handler receives.
        /// </summary>
        public class TradeDataEvents
        {
            /// <summary>
            /// 刷新委托数据
            /// </summary>
            public static EventHandler<ZDOperationEventArgs> OnRefreshOrders;
            /// <summary>
            /// 刷新成交数据
            /// </summary>
            public static EventHandler<ZDOperationEventArgs> OnRefreshFills;
            /// <summary>
            /// 刷新持仓数据
            /// </summary>
            public static EventHandler<ZDOperationEventArgs> OnRefreshHolds;
            /// <summary>
            /// 刷新资金数据
            /// </summary>
            public static EventHandler<ZDOperationEventArgs> OnRefreshFunds;
        }
    }
}
