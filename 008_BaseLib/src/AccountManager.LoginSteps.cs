/*
 * Builds, for each market, the ordered list of login steps that the account login sequence works
 * through after connecting.
 */
using System;
using System.Collections.Generic;  
using System.Linq;
using System.Timers;

namespace BaseLib
{
    /// <summary>
    /// 账号管理类
    /// 主要用来处理账号登陆执行顺序和管理
    /// </summary>
    public partial class AccountManager
    {
        #region 订阅事件
        #endregion




        /// <summary>
        /// 初始化期货国内登录相关部分
        /// </summary>
        static void InitFuturesCN()
        {
            // List order is the order the login steps run in, so inserting or moving an entry
            // changes the login sequence. This market ends with the settlement query, settlement
            // and confirmation steps.
            FuturesCN.LoginProgressList = new List<LoginProgress>();

            FuturesCN.LoginProgressList.Add(LoginProgress.RequestLogin);
            FuturesCN.LoginProgressList.Add(LoginProgress.RequestContract);
            FuturesCN.LoginProgressList.Add(LoginProgress.RequestOrder);
            FuturesCN.LoginProgressList.Add(LoginProgress.RequestFilled);
            FuturesCN.LoginProgressList.Add(LoginProgress.RequestHoldDetail);
            FuturesCN.LoginProgressList.Add(LoginProgress.RequestAccount);
            FuturesCN.LoginProgressList.Add(LoginProgress.RequestQuerySettlementInfoConfirm);
            FuturesCN.LoginProgressList.Add(LoginProgress.RequestSettlement);
            FuturesCN.LoginProgressList.Add(LoginProgress.RequestSettlementConfirm);
        }

        /// <summary>
        /// Unlike the domestic futures list, this one fetches account and holdings before orders
        /// and fills, and adds the YingSunSet and ConditionSet steps; it has no settlement steps.
        /// </summary>
        static void InitFutures()
        {
            // A new list is assigned each time, so calling this again replaces the earlier steps
            // instead of appending duplicates.
            Futures.LoginProgressList = new List<LoginProgress>();

            Futures.LoginProgressList.Add(LoginProgress.RequestLogin);
            Futures.LoginProgressList.Add(LoginProgress.RequestAccount);      
            Futures.LoginProgressList.Add(LoginProgress.RequestHoldDetail);
            Futures.LoginProgressList.Add(LoginProgress.RequestYingSunSet);
            Futures.LoginProgressList.Add(LoginProgress.RequestConditionSet);
            Futures.LoginProgressList.Add(LoginProgress.RequestOrder);
            Futures.LoginProgressList.Add(LoginProgress.RequestFilled);
        }

        /// <summary>
        /// Hong Kong stocks use the shortest sequence: account, holdings, orders and fills after
        /// login, with no settlement or condition steps.
        /// </summary>
        static void InitStockHK()
        {
            StockHK.LoginProgressList = new List<LoginProgress>();

            StockHK.LoginProgressList.Add(LoginProgress.RequestLogin);
            StockHK.LoginProgressList.Add(LoginProgress.RequestAccount);
            StockHK.LoginProgressList.Add(LoginProgress.RequestHoldDetail);
            StockHK.LoginProgressList.Add(LoginProgress.RequestOrder);
            StockHK.LoginProgressList.Add(LoginProgress.RequestFilled);
        }

        #region 处理交易接口事件同步问题


        #endregion

        #region 登录类相关方法



        #endregion


    }
}
