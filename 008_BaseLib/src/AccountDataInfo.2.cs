using CommonClassLib;
using System;
using System.Collections.Generic;

namespace BaseLib
{
    /// <summary>
    /// Tracks one account's login state and progress. Constructing it with a TradeType registers it
    /// in AccountManager.AccountDataInfoDic, replacing any instance already stored for that type.
    /// </summary>
    public partial class AccountDataInfo
    {
        #region 公共成员



        #endregion

        #region 私有成员




        #endregion

        #region 事件

        #endregion

        #region 构造方法

        /// <summary>
        /// On entering Login with stored login info, this binds UserConfigDic to the shared
        /// per-user dictionary. If none exists, it creates and registers an empty one. Keys are
        /// upper-cased, so "abc" and "ABC" share one dictionary. Exceptions are logged, not thrown,
        /// so the state setter still raises its success and exit events.
        /// </summary>
        private void AccountDataInfo_OnLoginStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (loginState != AccountState.Login)
                    return;

                if (defaultLoginInfo == null)
                    return;

                if (GlobalValues.UserSelfParamSetConfig.ContainsKey(defaultLoginInfo.Key.ToUpper()))
                {
                    UserConfigDic = GlobalValues.UserSelfParamSetConfig[defaultLoginInfo.Key.ToUpper()];
                }
                else
                {
                    UserConfigDic = new Dictionary<string, string>();
                    GlobalValues.UserSelfParamSetConfig.TryAdd(defaultLoginInfo.Key.ToUpper(), UserConfigDic);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion



        public string LoginMsg { get; set; }











    }
}
