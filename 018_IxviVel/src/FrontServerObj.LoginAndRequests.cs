/*
 * Handles the front server's login, password-change and trade-time replies and builds the query
 * requests that follow a login, with all state kept in static GlobalValues fields. A successful
 * login reply flows through do_ReceiveLoginData. It records the credentials with SetUserInfo,
 * which persists them through addLoginUser. It then applies permission flags with
 * SetUserRightFutures or SetUserRightStockHK. The first login requests trade time, and
 * do_ReceiveTradeTimeData then calls requestVersion. Password replies update the matching
 * per-market slots and the saved user file through updateUserPwd. The request methods fill a
 * NetInfo with a command code, account, clientNo and a serialized query object, then send it with
 * sendData, or with StockCNWrapper for A-shares.
 */
using System;
using System.Collections.Generic;
using CommonClassLib;
using BaseLib;
using System.Net.Sockets;
using System.Linq;
using StockCNLib;
using CommonFunction;
using CTPInvoke.entity;
namespace IxviVel
{
    public partial class FrontServerObj : ClientConnectionBase
    {
      #region 数据
        /// <summary>
        /// Form used for all UI work here (login, pwdWin, Invoke, title and market-data calls), so
        /// it must be assigned before any reply is handled; otherwise the handlers throw and only
        /// log.
        /// </summary>
        public FormMain main;
        /// <summary>
        /// Parses a ModifyClientPWS from infoT; obj.todayCanUse carries the user type of the
        /// account whose password changed. Memory is updated only where both the type and the user
        /// code match a current user. The saved user file is updated unconditionally, and the
        /// password window, if open, shows the success message.
        /// </summary>
        private void do_ReceiveModifyPwd(NetInfo obj)
        {
            try
            {
                ModifyClientPWS pwd = new ModifyClientPWS();
                pwd.MyReadString(obj.infoT);
                // The else-if chain changes at most one per-market slot. For example, a futures
                // type with userCode equal to CurrentUserFutures changes only
                // CurrentUserPwdFutures, even if the same id is also the HK user.
                if (obj.todayCanUse == VelnoVik.FormTradeFutures.userType && pwd.userCode == GlobalValues.CurrentUserFutures)
                {
                    GlobalValues.CurrentUserPwdFutures = pwd.newPws;
                }
                else if (obj.todayCanUse == VelnoVik.FormTradeStockHK.userType && pwd.userCode == GlobalValues.CurrentUserStockHK)
                {
                    GlobalValues.CurrentUserPwdStockHK = pwd.newPws;
                }
                else if (obj.todayCanUse == VelnoVik.FormTradeStockCN.userType && pwd.userCode == GlobalValues.CurrentUserStockCN)
                {
                    GlobalValues.CurrentUserPwdStockCN = pwd.newPws;
                }
                else if (obj.todayCanUse == VelnoVik.FormTradeStockAM.userType && pwd.userCode == GlobalValues.CurrentUserStockAM)
                {
                    GlobalValues.CurrentUserPwdStockAM = pwd.newPws;
                }
                // This is a separate if, not part of the chain above, so the generic
                // CurrentUserPwd can change in the same call as a per-market slot.
                if (obj.todayCanUse == GlobalValues.CurrentUserType && pwd.userCode == GlobalValues.CurrentUser)
                {
                    GlobalValues.CurrentUserPwd = pwd.newPws;
                    // The reminder flag, raised at login when frontendPort is "1", is cleared once
                    // the current user has changed the password.
                    if (GlobalValues.noticeModifyPasswordFlag)
                    {
                        GlobalValues.noticeModifyPasswordFlag = false;
                    }
                    // Every entry of loginInfoList receives the new password, not only entries
                    // whose userId matches.
                    for (int i = 0; i < GlobalValues.loginInfoList.Count; i++)
                    {
                        GlobalValues.loginInfoList[i].loginPwd = pwd.newPws;
                    }
                }

                // This runs even when no in-memory slot matched, so the saved login file still
                // records the new password for that type and code.
                updateUserPwd(obj.todayCanUse, pwd.userCode, pwd.newPws);
                // pwdWin is null when the password form is not open; the change is then applied
                // silently.
                if (main.pwdWin != null)
                {
                    // Invoke runs the block synchronously on the form's UI thread, as WinForms
                    // controls require, and this method waits until the message is shown.
                    main.Invoke(new Action(() =>
                    {
                        string txt = GlobalFunctions.getTxtByKey("FormModifyPassword_ModifySuccess", null);
                        //修改登录密码成功。
                        main.pwdWin.showOkMsg(txt);
                        main.pwdWin.Focus();
                    }));
                }
            }
            catch (Exception x)
            {
                // Any failure, including an unparsable infoT, is logged and swallowed; globals
                // assigned before the throw keep their new values.
                GlobalFunctions.logException(x);
            }
        }
        /// <summary>
        /// Copies the trade date, open time and close time into GlobalValues.TradeDateTime, then
        /// always asks for the version. A successful first login triggers requestTradeTime, and
        /// this handler continues the chain with requestVersion.
        /// </summary>
        private void do_ReceiveTradeTimeData(NetInfo obj)
        {
            try
            {
                TradeTimeInfo t = new TradeTimeInfo();
                t.MyReadString(obj.infoT);
                if (t != null)
                {
                    // Only non-empty fields overwrite, so a reply carrying just a trade date keeps
                    // the previously stored open and close times.
                    if (!string.IsNullOrEmpty(t.tradeDate))
                    {
                        GlobalValues.TradeDateTime.tradeDate = t.tradeDate;
                    }
                    if (!string.IsNullOrEmpty(t.openTime))
                    {
                        GlobalValues.TradeDateTime.openTime = t.openTime;
                    }
                    if (!string.IsNullOrEmpty(t.closeTime))
                    {
                        GlobalValues.TradeDateTime.closeTime = t.closeTime;
                    }
                }
                // Runs even when every field was empty; it is skipped only if parsing threw first.
                requestVersion();
            }
            catch (Exception x)
            {
                GlobalFunctions.logException(x);
            }
        }
        /// <summary>
        /// Turns the string flags of a futures login response into GlobalValues permission
        /// booleans. Two conventions apply. Feature fields (strategy, ChaoDan, YingSun, option,
        /// SelAll) are on only when exactly "1". Market fields are off only when exactly "0". For
        /// example, FOption null gives canTradeOptionFlag false, while FCMEMarket null gives
        /// canUseCMEMarketFlag true.
        /// </summary>
        private void SetUserRightFutures(LoginResponseInfo info)
        {
            try
            {
                if (info.FStrategy == "1")
                {
                    GlobalValues.canUseStrategyFlag = true;
                }
                else
                {
                    GlobalValues.canUseStrategyFlag = false;
                }
                // Unlike the others, this flag is only raised here. A later login with FInner
                // other than "1" leaves an earlier true in place.
                if (info.FInner == "1")
                {
                    GlobalValues.canTradeInnerFlag = true;
                }
                if (info.FChaoDan == "1")
                {
                    GlobalValues.canUseChaoDanFlag = true;
                }
                else
                {
                    GlobalValues.canUseChaoDanFlag = false;
                }
                if (info.FYingSun == "1")
                {
                    GlobalValues.canUseYingSunFlag = true;
                }
                else
                {
                    GlobalValues.canUseYingSunFlag = false;
                }
                if (info.FOption == "1")
                {
                    GlobalValues.canTradeOptionFlag = true;
                }
                else
                {
                    GlobalValues.canTradeOptionFlag = false;
                }
                if (info.FSelAll == "1")
                {
                    GlobalValues.canSellOptionFlag = true;
                }
                else
                {
                    GlobalValues.canSellOptionFlag = false;
                }
                // Market flags follow the "0 means off" rule, so an empty or missing value enables
                // the market.
                if (info.FCMEMarket == "0")
                {
                    GlobalValues.canUseCMEMarketFlag = false;
                }
                else
                {
                    GlobalValues.canUseCMEMarketFlag = true;
                }
                if (info.FCMECBTMarket == "0")
                {
                    GlobalValues.canUseCMECBTMarketFlag = false;
                }
                else
                {
                    GlobalValues.canUseCMECBTMarketFlag = true;
                }
                if (info.FCMECOMEXMarket == "0")
                {
                    GlobalValues.canUseCMECOMEXMarketFlag = false;
                }
                else
                {
                    GlobalValues.canUseCMECOMEXMarketFlag = true;
                }
                if (info.FCMENYMEXMarket == "0")
                {
                    GlobalValues.canUseCMENYMEXMarketFlag = false;
                }
                else
                {
                    GlobalValues.canUseCMENYMEXMarketFlag = true;
                }
                if (info.ICEUSMarket == "0")
                {
                    GlobalValues.canUseICEUSMarketFlag = false;
                }
                else
                {
                    GlobalValues.canUseICEUSMarketFlag = true;
                }
                if (info.ICEECMarket == "0")
                {
                    GlobalValues.canUseICEECMarketFlag = false;
                }
                else
                {
                    GlobalValues.canUseICEECMarketFlag = true;
                }
                if (info.ICEEFMarket == "0")
                {
                    GlobalValues.canUseICEEFMarketFlag = false;
                }
                else
                {
                    GlobalValues.canUseICEEFMarketFlag = true;
                }
                // frontendPort "1" raises the password-change reminder; do_ReceiveModifyPwd lowers
                // it again after a successful change.
                if (info.frontendPort == "1")
                {
                    GlobalValues.noticeModifyPasswordFlag = true;
                }
                else
                {
                    GlobalValues.noticeModifyPasswordFlag = false;
                }


            }
            catch (Exception x)
            {
                GlobalFunctions.logException(x);
            }
        }
        /// <summary>
        /// Applies stock permissions for both HK and AM logins from the same LoginResponseInfo
        /// fields the futures path uses. FCMEMarket drives the HK market flag and FCMECOMEXMarket
        /// drives the AM market flag. Every market or trade flag is off only for exactly "0".
        /// userTypeStockHK is overwritten only when the response carries a non-empty userType.
        /// </summary>
        private void SetUserRightStockHK(LoginResponseInfo info)
        {
            try
            {
                if (info.FCMEMarket == "0")
                {
                    GlobalValues.canUseStockHKMarketFlag = false;
                }
                else
                {
                    GlobalValues.canUseStockHKMarketFlag = true;
                }
                if (info.FCMECOMEXMarket == "0")
                {
                    GlobalValues.canUseStockAMMarketFlag = false;
                }
                else
                {
                    GlobalValues.canUseStockAMMarketFlag = true;
                }
                if (info.FCanTradeStockAM == "0")
                {
                    GlobalValues.canTradeStockAM = false;
                }
                else
                {
                    GlobalValues.canTradeStockAM = true;
                }
                if (info.FCanTradeStockHK == "0")
                {
                    GlobalValues.canTradeStockHK = false;
                }
                else
                {
                    GlobalValues.canTradeStockHK = true;
                }
                // Same reminder rule as the futures path: "1" raises noticeModifyPasswordFlag,
                // anything else clears it.
                if (info.frontendPort == "1")
                {
                    GlobalValues.noticeModifyPasswordFlag = true;
                }
                else
                {
                    GlobalValues.noticeModifyPasswordFlag = false;
                }
                if (!string.IsNullOrEmpty(info.userType))
                {
                    GlobalValues.userTypeStockHK = info.userType;
                }

            }
            catch (Exception x)
            {
                GlobalFunctions.logException(x);
            }
        }
        /// <summary>
        /// Stores a new password for one user in the saved login file and in LoginedUserList. The
        /// first list entry matching both type and id is updated; when none matches, only the file
        /// changes.
        /// </summary>
        private void updateUserPwd(string userType, string userId, string pwd)
        {
            try
            {
                // The file is re-read before editing because the save below rebuilds the whole
                // file from this dictionary; editing a stale copy would drop entries written
                // elsewhere since the last load.
                GlobalValues.LoginedUserConfig = GlobalFunctions.getIniFileContent(GlobalValues.LoginedUserFile, false);
                GlobalFunctions.updateDictionaryValue(userType, userId, pwd, GlobalValues.LoginedUserConfig, true);
                GlobalFunctions.saveFileContent_UTF8(GlobalValues.LoginedUserFile, GlobalFunctions.changeDictionaryToListString(GlobalValues.LoginedUserConfig));
                // Matches on both userType and userId, because the same id can be saved under
                // several user types.
                LoginInfo existUser = GlobalValues.LoginedUserList.FirstOrDefault(u => u.userType == userType && u.userId == userId);
                if (existUser != null)
                {
                    existUser.userPwd = pwd;
                }
            }
            catch (Exception x)
            {
                GlobalFunctions.logException(x);
            }
        }
        /// <summary>
        /// Removes one saved user, matched by id and type, from both LoginedUserList and its
        /// userType section of the config, then rewrites the file. The file is rewritten from the
        /// reloaded content even when no user matched.
        /// </summary>
        public void delLoginUser(string userType, string userId, string pwd)
        {
            try
            {
                GlobalValues.LoginedUserConfig = GlobalFunctions.getIniFileContent(GlobalValues.LoginedUserFile, false);

                // The loop must stop right after List.Remove: continuing a foreach over a modified
                // List throws InvalidOperationException on the next step.
                foreach (LoginInfo existUser in GlobalValues.LoginedUserList)
                {
                    if (existUser.userId == userId && existUser.userType == userType)
                    {
                        // Config is a dictionary of userType sections keyed by userId; both levels
                        // are checked so a missing section or key does not throw
                        // KeyNotFoundException.
                        if (GlobalValues.LoginedUserConfig.ContainsKey(existUser.userType))
                        {
                            if (GlobalValues.LoginedUserConfig[existUser.userType].ContainsKey(existUser.userId))
                            {
                                GlobalValues.LoginedUserConfig[existUser.userType].Remove(existUser.userId);
                            }
                        }
                        GlobalValues.LoginedUserList.Remove(existUser);
                        break;
                    }
                }
                GlobalFunctions.saveFileContent_UTF8(GlobalValues.LoginedUserFile, GlobalFunctions.changeDictionaryToListString(GlobalValues.LoginedUserConfig));
            }
            catch (Exception x)
            {
                GlobalFunctions.logException(x);
            }
        }
        /// <summary>
        /// Persists a logged-in user's credentials and appends them to LoginedUserList. The config
        /// dictionary holds one entry per type and id, but the list is not searched first, so each
        /// call adds a new LoginInfo even for a user already present.
        /// </summary>
        private void addLoginUser(string userType, string userId, string pwd)
        {
            try
            {
                GlobalValues.LoginedUserConfig = GlobalFunctions.getIniFileContent(GlobalValues.LoginedUserFile, false);
                GlobalFunctions.updateDictionaryValue(userType, userId, pwd, GlobalValues.LoginedUserConfig, true);
                GlobalFunctions.saveFileContent_UTF8(GlobalValues.LoginedUserFile, GlobalFunctions.changeDictionaryToListString(GlobalValues.LoginedUserConfig));
                LoginInfo newUser = new LoginInfo();
                newUser.userId = userId;
                newUser.userPwd = pwd;
                newUser.userType = userType;
                GlobalValues.LoginedUserList.Add(newUser);
            }
            catch (Exception x)
            {
                GlobalFunctions.logException(x);
            }
        }
        /// <summary>
        /// Records credentials, then fills the current-user slots. userType "" or "0" fills the
        /// futures slot; any other type fills stock slots chosen by GlobalValues.TradeType. For
        /// example, TradeType "8" with userType "2" fills only CN, and with userType "1" fills HK
        /// and AM. An unlisted TradeType fills HK, CN and AM with the same id.
        /// </summary>
        private void SetUserInfo(string userType, string userId, string pwd)
        {
            try
            {
                addLoginUser(userType, userId, pwd);
                // An empty type counts as futures, matching the case where an older front server
                // sends no clientNo.
                if (userType == "" || userType == "0")
                {
                    GlobalValues.CurrentUserFutures = userId;
                    GlobalValues.CurrentUserPwdFutures = pwd;
                }
                else
                {
                    #region 港军股
                    // "1", "5", "6" and "7" all set HK and AM together, so after such a login
                    // reloginStockHK and reloginStockAM send the same credentials.
                    if (GlobalValues.TradeType == "1" || GlobalValues.TradeType == "5")
                    {
                        GlobalValues.CurrentUserStockHK = userId;
                        GlobalValues.CurrentUserPwdStockHK = pwd;
                        GlobalValues.CurrentUserStockAM = userId;
                        GlobalValues.CurrentUserPwdStockAM = pwd;
                    }
                    else if (GlobalValues.TradeType == "2")
                    {
                        GlobalValues.CurrentUserStockCN = userId;
                        GlobalValues.CurrentUserPwdStockCN = pwd;
                    }
                    else if (GlobalValues.TradeType == "3")
                    {
                        GlobalValues.CurrentUserStockAM = userId;
                        GlobalValues.CurrentUserPwdStockAM = pwd;
                    }
                    else if (GlobalValues.TradeType == "6" || GlobalValues.TradeType == "7")
                    {
                        GlobalValues.CurrentUserStockHK = userId;
                        GlobalValues.CurrentUserPwdStockHK = pwd;
                        GlobalValues.CurrentUserStockAM = userId;
                        GlobalValues.CurrentUserPwdStockAM = pwd;
                    }
                    else if (GlobalValues.TradeType == "8")
                    {
                        if (userType == "2")
                        {
                            GlobalValues.CurrentUserStockCN = userId;
                            GlobalValues.CurrentUserPwdStockCN = pwd;
                        }
                        else
                        {
                            GlobalValues.CurrentUserStockHK = userId;
                            GlobalValues.CurrentUserPwdStockHK = pwd;
                            GlobalValues.CurrentUserStockAM = userId;
                            GlobalValues.CurrentUserPwdStockAM = pwd;
                        }
                    }
                    else
                    {
                        GlobalValues.CurrentUserStockHK = userId;
                        GlobalValues.CurrentUserPwdStockHK = pwd;
                        GlobalValues.CurrentUserStockCN = userId;
                        GlobalValues.CurrentUserPwdStockCN = pwd;
                        GlobalValues.CurrentUserStockAM = userId;
                        GlobalValues.CurrentUserPwdStockAM = pwd;
                    }
                    #endregion
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Handles a login reply. main.login being non-null means the login form is open and this
        /// is the first login. Null means a re-login on an existing session, which refreshes rights
        /// and reloads trade data. Replies whose errorCode is not SUCCESS change nothing here.
        /// </summary>
        private void do_ReceiveLoginData(NetInfo obj)
        {
            try
            {

                if (main.login != null)
                {
                    //登录成功
                    if (obj.errorCode == ErrorCode.SUCCESS)
                    {
                        // infoT holds a list of LoginResponseInfo in the field order given by
                        // MyPropToString. The whole list is kept in loginInfoList, which
                        // do_ReceiveModifyPwd later updates with new passwords.
                        List<LoginResponseInfo> list = CommonFunction.CommonFunction.ObjectListFromString<LoginResponseInfo>(LoginResponseInfo.MyPropToString(), obj.infoT);
                        GlobalValues.loginInfoList = list;
                        // Starts from the credentials originally sent in LoginData and overwrites
                        // them with the server's first entry. Writing them back means later use of
                        // LoginData carries the server's id and password.
                        LoginInfo info = new LoginInfo();
                        info.MyReadString(GlobalValues.LoginData.infoT);
                        if (list != null && list.Count > 0)
                        {
                            info.userId = list[0].userId;
                            info.userPwd = list[0].loginPwd;
                            GlobalValues.LoginData.infoT = info.MyToString();
                        }
                        GlobalValues.CurrentUser = info.userId;
                        GlobalValues.CurrentUserPwd = info.userPwd;
                        // The reply's clientNo carries the user type. An empty value marks an
                        // older front server, which is treated as futures.
                        GlobalValues.CurrentUserType = obj.clientNo;
                        if (string.IsNullOrEmpty(obj.clientNo))
                        {
                            GlobalValues.isOldFrontServer = true;
                            GlobalValues.CurrentUserType = VelnoVik.FormTradeFutures.userType;
                        }

                        // Credentials are recorded before rights and names so the per-market
                        // current user already exists when the title and password notice run.
                        SetUserInfo(GlobalValues.CurrentUserType, GlobalValues.CurrentUser, GlobalValues.CurrentUserPwd);
                        // Only the first response entry supplies the user name and permissions.
                        if (list.Count > 0)
                        {
                            GlobalValues.CurrentUserName = list[0].userName;
                            // Futures rights also apply when clientNo is empty; HK and AM both use
                            // SetUserRightStockHK, and a CN login sets no rights on this path.
                            if (obj.clientNo == VelnoVik.FormTradeFutures.userType || string.IsNullOrEmpty(obj.clientNo))
                            {
                                SetUserRightFutures(list[0]);
                                GlobalValues.CurrentFuturesUserName = list[0].userName;
                            }
                            if (obj.clientNo == VelnoVik.FormTradeStockHK.userType)
                            {
                                SetUserRightStockHK(list[0]);
                                GlobalValues.CurrentStockUserName = list[0].userName;
                                GlobalValues.CurrentUserNameStockHK = list[0].userName;
                            }
                            if (obj.clientNo == VelnoVik.FormTradeStockAM.userType)
                            {
                                SetUserRightStockHK(list[0]);
                                GlobalValues.CurrentStockUserName = list[0].userName;
                                GlobalValues.CurrentUserNameStockAM = list[0].userName;
                            }
                            // Called after SetUserRight*, so any flag those set, such as
                            // noticeModifyPasswordFlag, is already in place.
                            main.updateTitle();
                            main.NoticeModifyPwd(obj.clientNo, list[0].userId, list[0].loginPwd);
                        }

                        // hasLogin limits requestTradeTime to the first successful login of the
                        // session; logging in a second market type does not request it again.
                        if (!GlobalValues.hasLogin)
                        {
                            GlobalValues.hasLogin = true;
                            requestTradeTime();
                        }

                    }
                }
                else
                {
                    //重新登录成功
                    if (obj.errorCode == ErrorCode.SUCCESS)
                    {
                        // When isReconnectedFrontServer is set, the reply is not parsed at all;
                        // only the trade data of that user type is reloaded.
                        if (GlobalValues.isReconnectedFrontServer)
                        {
                            GlobalValues.IsLoadingDataFlag = true;
                            reloadTradeData(obj.clientNo);
                        }
                        else
                        {
                            // Otherwise the reply is treated like a fresh login for that type:
                            // credentials, rights and names are refreshed, then market data is
                            // initialised and trade data reloaded.
                            List<LoginResponseInfo> list = CommonFunction.CommonFunction.ObjectListFromString<LoginResponseInfo>(LoginResponseInfo.MyPropToString(), obj.infoT);
                            if (list != null && list.Count > 0)
                            {
                                LoginResponseInfo info = list[0];
                                SetUserInfo(obj.clientNo, info.userId, info.loginPwd);
                                if (obj.clientNo == VelnoVik.FormTradeFutures.userType || string.IsNullOrEmpty(obj.clientNo))
                                {
                                    SetUserRightFutures(list[0]);
                                    GlobalValues.CurrentFuturesUserName = list[0].userName;
                                    //条件单界面刷新权限
                                    //止盈止损界面刷新权限
                                    if (GlobalFunctions.FormIsExist(1004))
                                    {
                                        main.Invoke(new Action(() =>
                                        {
                                            (GlobalFunctions.getFormByFormKey(1004) as VelnoVik.search.FormSearchOrder).setYinSunConditionRight();
                                        }));
                                    }
                                    if (GlobalFunctions.FormIsExist(1007))
                                    {
                                        main.Invoke(new Action(() =>
                                        {
                                            (GlobalFunctions.getFormByFormKey(1007) as VelnoVik.search.FormSearchHold).setYinSunConditionRight();
                                        }));
                                    }
                                }
                                // A CN re-login stores names only; no permission method runs for
                                // it.
                                if (obj.clientNo == VelnoVik.FormTradeStockCN.userType)
                                {
                                    GlobalValues.CurrentStockUserName = list[0].userName;
                                    GlobalValues.CurrentUserNameStockCN = list[0].userName;
                                } if (obj.clientNo == VelnoVik.FormTradeStockHK.userType)
                                {
                                    SetUserRightStockHK(list[0]);
                                    GlobalValues.CurrentStockUserName = list[0].userName;
                                    GlobalValues.CurrentUserNameStockHK = list[0].userName;
                                }
                                if (obj.clientNo == VelnoVik.FormTradeStockAM.userType)
                                {
                                    SetUserRightStockHK(list[0]);
                                    GlobalValues.CurrentStockUserName = list[0].userName;
                                    GlobalValues.CurrentUserNameStockAM = list[0].userName;
                                }

                                main.NoticeModifyPwd(obj.clientNo, list[0].userId, list[0].loginPwd);
                            }
                            // The loading flag is raised on both re-login paths before market data
                            // and trade data are requested.
                            GlobalValues.IsLoadingDataFlag = true;
                            main.initMarketDataByUserType(obj.clientNo);

                            reloadTradeData(obj.clientNo);
                        }
                    }

                }


            }
            catch (Exception x)
            {
                GlobalFunctions.logException(x);
            }
        }
        /// <summary>
        /// Re-sends a LOGIN using the stored futures credentials, which are empty if SetUserInfo
        /// never ran for futures. clientNo and LoginInfo.userType both carry the futures user type,
        /// the value do_ReceiveLoginData branches on; todayCanUse is "C" on all re-logins.
        /// </summary>
        public void reloginFutures()
        {
            try
            {
                NetInfo obj1 = new NetInfo();
                obj1.code = CommandCode.LOGIN;

                obj1.todayCanUse = "C";

                LoginInfo info2 = new LoginInfo();
                info2.userId = GlobalValues.CurrentUserFutures;
                info2.userPwd = GlobalValues.CurrentUserPwdFutures;
                info2.userType = VelnoVik.FormTradeFutures.userType;
                obj1.infoT = info2.MyToString();
                obj1.clientNo = info2.userType;

                sendData(obj1, true, true);
            }
            catch (Exception x)
            {
                GlobalFunctions.logException(x);
            }
        }
        /// <summary>
        /// HK re-login uses LOGINHK with the HK slot's credentials and HK user type.
        /// </summary>
        public void reloginStockHK()
        {
            try
            {
                NetInfo obj1 = new NetInfo();
                obj1.code = CommandCode.LOGINHK;

                obj1.todayCanUse = "C";

                LoginInfo info2 = new LoginInfo();
                info2.userId = GlobalValues.CurrentUserStockHK;
                info2.userPwd = GlobalValues.CurrentUserPwdStockHK;
                info2.userType = VelnoVik.FormTradeStockHK.userType;
                obj1.infoT = info2.MyToString();
                obj1.clientNo = info2.userType;
                sendData(obj1, true, true);
            }
            catch (Exception x)
            {
                GlobalFunctions.logException(x);
            }
        }
        /// <summary>
        /// CN re-login also sends LOGINHK; only the CN user type in clientNo and LoginInfo.userType
        /// distinguishes it from HK and AM.
        /// </summary>
        public void reloginStockCN()
        {
            try
            {
                NetInfo obj1 = new NetInfo();
                obj1.code = CommandCode.LOGINHK;

                obj1.todayCanUse = "C";

                LoginInfo info2 = new LoginInfo();
                info2.userId = GlobalValues.CurrentUserStockCN;
                info2.userPwd = GlobalValues.CurrentUserPwdStockCN;
                info2.userType = VelnoVik.FormTradeStockCN.userType;
                obj1.infoT = info2.MyToString();
                obj1.clientNo = info2.userType;

                sendData(obj1, true, true);
            }
            catch (Exception x)
            {
                GlobalFunctions.logException(x);
            }
        }
        /// <summary>
        /// AM re-login reads the AM slot, which SetUserInfo fills together with HK for most
        /// TradeType values, so it often sends the same id as HK.
        /// </summary>
        public void reloginStockAM()
        {
            try
            {
                NetInfo obj1 = new NetInfo();
                obj1.code = CommandCode.LOGINHK;

                obj1.todayCanUse = "C";

                LoginInfo info2 = new LoginInfo();
                info2.userId = GlobalValues.CurrentUserStockAM;
                info2.userPwd = GlobalValues.CurrentUserPwdStockAM;
                info2.userType = VelnoVik.FormTradeStockAM.userType;
                obj1.infoT = info2.MyToString();
                obj1.clientNo = info2.userType;
                sendData(obj1, true, true);
            }
            catch (Exception x)
            {
                GlobalFunctions.logException(x);
            }
        }
        //查询港股委托
        public void requestOrderStockHK()
        {

            // Stock order queries share GetOrderListStock and differ by clientNo: "1" for HK and
            // AM, "2" for CN; futures queries use "0". systemCode carries the row limit as decimal
            // text, so MaxLoadOrderDataQuantity 500 is sent as "500". todayCanUse "L" is set on
            // every order query.
            try
            {
                NetInfo obj1 = new NetInfo();
                obj1.code = CommandCode.GetOrderListStock;
                // accountNo on the envelope and userId inside the query both hold the current HK
                // user.
                obj1.accountNo = GlobalValues.CurrentUserStockHK;
                obj1.clientNo = "1";
                OrderSearchInfo info2 = new OrderSearchInfo();
                info2.userId = GlobalValues.CurrentUserStockHK;
                obj1.infoT = info2.MyToString();
                obj1.todayCanUse = "L";
                obj1.systemCode = GlobalValues.MaxLoadOrderDataQuantity.ToString();
                // compress "2" is set on the HK and futures queries but not on the AM or CN ones.
                obj1.compress = "2";
                //查询港股
                sendData(obj1, true, true);
              
            }
            catch (Exception x)
            {
                GlobalFunctions.logException(x);
            }

        }
        /// <summary>
        /// 查询A股委托
        /// </summary>
        public void requestOrderStockCN()
        {
            try
            {
                // Unlike the HK query, the CN query object also carries accountNo.
                NetInfo obj1 = new NetInfo();
                obj1.code = CommandCode.GetOrderListStock;
                obj1.accountNo = GlobalValues.CurrentUserStockCN;
                obj1.clientNo = "2";
                OrderSearchInfo info2 = new OrderSearchInfo();
                info2.accountNo = GlobalValues.CurrentUserStockCN;
                info2.userId = GlobalValues.CurrentUserStockCN;
                obj1.infoT = info2.MyToString();
                obj1.todayCanUse = "L";
                obj1.systemCode = GlobalValues.MaxLoadOrderDataQuantity.ToString();
                // The same NetInfo goes either to the front server or through
                // StockCNWrapper.SendMessage; GlobalValues.isTradeStockCN alone chooses the route.
                if (GlobalValues.isTradeStockCN)
                {
                    //C#直连A股版
                    sendData(obj1, true, true);
                }
                else
                {

                    StockCNWrapper.SendMessage(obj1);
                }
            }
            catch (Exception x)
            {
                GlobalFunctions.logException(x);
            }

        }

        /// <summary>
        /// 查询美股委托
        /// </summary>
        public void requestOrderStockAM()
        {
            try
            {
                // Same as the HK order query for the current AM user, with the same clientNo "1"
                // but without compress.
                NetInfo obj1 = new NetInfo();
                obj1.code = CommandCode.GetOrderListStock;
                obj1.accountNo = GlobalValues.CurrentUserStockAM;
                obj1.clientNo = "1";
                OrderSearchInfo info2 = new OrderSearchInfo();
                info2.userId = GlobalValues.CurrentUserStockAM;
                obj1.infoT = info2.MyToString();
                obj1.todayCanUse = "L";
                obj1.systemCode = GlobalValues.MaxLoadOrderDataQuantity.ToString();
                sendData(obj1, true, true);
            }
            catch (Exception x)
            {
                GlobalFunctions.logException(x);
            }

        }
        public void requestOrder()
        {

            try
            {
                // Futures order search: the ORDERSEARCH code, clientNo "0", the futures user as
                // account and user id, and the same row limit and "L" marker as the stock queries.
                NetInfo obj1 = new NetInfo();
                obj1.code = CommandCode.ORDERSEARCH;
                obj1.accountNo = GlobalValues.CurrentUserFutures;
                obj1.clientNo = "0";
                OrderSearchInfo info2 = new OrderSearchInfo();
                info2.userId = GlobalValues.CurrentUserFutures;
                obj1.infoT = info2.MyToString();
                obj1.todayCanUse = "L";
                obj1.systemCode = GlobalValues.MaxLoadOrderDataQuantity.ToString();
                obj1.compress = "2";
                sendData(obj1, true, true);
            }
            catch (Exception x)
            {
                GlobalFunctions.logException(x);
            }

        }

        public void requestFilled()
        {
            try
            {
                // Futures fill query: unlike order queries, it sends no todayCanUse or systemCode,
                // so no row limit goes with it.
                NetInfo obj1 = new NetInfo();
                obj1.code = CommandCode.FILLEDSEARCH;
                obj1.accountNo = GlobalValues.CurrentUserFutures;
                obj1.clientNo = "0";
                FilledSearchInfo info2 = new FilledSearchInfo();
                info2.userId = GlobalValues.CurrentUserFutures;
                obj1.infoT = info2.MyToString();
                obj1.compress = "2";
                sendData(obj1, true, true);
            }
            catch (Exception x)
            {
                GlobalFunctions.logException(x);
            }


        }
        /// <summary>
        /// 请求港股成交
        /// </summary>
        public void requestFilledStockHK()
        {
            try
            {
                // HK fill query with GetFilledListStock, clientNo "1" and compression; the user id
                // comes from CurrentUserStockHK.
                NetInfo obj1 = new NetInfo();
                obj1.code = CommandCode.GetFilledListStock;
                obj1.accountNo = GlobalValues.CurrentUserStockHK;
                obj1.clientNo = "1";
                FilledSearchInfo info2 = new FilledSearchInfo();
                info2.userId = GlobalValues.CurrentUserStockHK;
                obj1.infoT = info2.MyToString();
                obj1.compress = "2";
                sendData(obj1, true, true);
            }
            catch (Exception x)
            {
                GlobalFunctions.logException(x);
            }
        }
        /// <summary>
        /// 请求A股成交
        /// </summary>
        public void requestFilledStockCN()
        {
            try
            {
                // CN fills take the same two routes as CN orders, chosen by isTradeStockCN.
                NetInfo obj1 = new NetInfo();
                obj1.code = CommandCode.GetFilledListStock;
                obj1.accountNo = GlobalValues.CurrentUserStockCN;
                obj1.clientNo = "2";
                FilledSearchInfo info2 = new FilledSearchInfo();
                info2.userId = GlobalValues.CurrentUserStockCN;
                obj1.infoT = info2.MyToString();
                if (GlobalValues.isTradeStockCN)
                {
                    //C#直连A股版
                    sendData(obj1, true, true);
                }
                else
                {
                    //c++直连A股版
                    StockCNWrapper.SendMessage(obj1);
                }
            }
            catch (Exception x)
            {
                GlobalFunctions.logException(x);
            }
        }

        public void requestFilledStockAM()
        {
            try
            {
                // AM fill query: the same code and clientNo as HK, but for the AM user and without
                // compress.
                NetInfo obj1 = new NetInfo();
                obj1.code = CommandCode.GetFilledListStock;
                obj1.accountNo = GlobalValues.CurrentUserStockAM;
                obj1.clientNo = "1";
                FilledSearchInfo info2 = new FilledSearchInfo();
                info2.userId = GlobalValues.CurrentUserStockAM;
                obj1.infoT = info2.MyToString();
                sendData(obj1, true, true);
            }
            catch (Exception x)
            {
                GlobalFunctions.logException(x);
            }
        }
        public void requestConditionSet()
        {
            try
            {
                // The condition-list request carries no infoT; the server gets only the futures
                // account in accountNo.
                NetInfo obj1 = new NetInfo();
                obj1.code = CommandCode.GetConditionList;
                obj1.accountNo = GlobalValues.CurrentUserFutures;
                obj1.clientNo = "0";
                obj1.compress = "2";
                sendData(obj1, true, true);
            }
            catch (Exception x)
            {
                GlobalFunctions.logException(x);
            }
        }
        public void requestYingSunSet()
        {
            try
            {
                // The YingSun list request names the futures user both in accountNo and in the
                // userId of YingSunListRequestInfo.
                NetInfo obj1 = new NetInfo();
                obj1.code = CommandCode.GETYINGSUNLIST;
                obj1.accountNo = GlobalValues.CurrentUserFutures;
                obj1.clientNo = "0";
                YingSunListRequestInfo info2 = new YingSunListRequestInfo();
                info2.userId = GlobalValues.CurrentUserFutures;
                obj1.infoT = info2.MyToString();
                obj1.compress = "2";
                sendData(obj1, true, true);
            }
            catch (Exception x)
            {
                GlobalFunctions.logException(x);
            }
        }

        public void requestHoldDetail()
        {
            try
            {
                // Hold-detail request: OpenSearchInfo is keyed by accountNo, not userId, unlike
                // the order and fill query objects.
                NetInfo obj1 = new NetInfo();
                obj1.code = CommandCode.OPENDETAIL;
                obj1.accountNo = GlobalValues.CurrentUserFutures;
                obj1.clientNo = "0";
                OpenSearchInfo openInfo = new OpenSearchInfo();
                openInfo.accountNo = GlobalValues.CurrentUserFutures;
                obj1.infoT = openInfo.MyToString();
                obj1.compress = "2";
                sendData(obj1, true, true);

            }
            catch (Exception x)
            {
                GlobalFunctions.logException(x);
            }

        }
        #endregion
    }
}
