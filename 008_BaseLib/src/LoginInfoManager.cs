/*
 * Fills and checks the fields of a login form: the server list, the account dropdown, the password
 * box and the save and default check boxes. Two families of methods key a server differently.
 * InitHistoryLoginedUser and Combox_FrontServer_SelectedIndexChanged mark history as live "1" or
 * simulation "2" and filter by IsSimulation, while initHistoryLoginedUser and
 * Combox_TradeServer_SelectedIndexChanged key entries by serverIpPort. Server lists come from the
 * caller or from numbered config sections; they are shown in the current language and preselected
 * from a saved "IP:Port" value. checkLogin validates input and refuses accounts already logged in
 * here or in another running copy of the same executable, and setLoginData then copies the
 * accepted values into GlobalValues. Every method reads or writes shared state in GlobalValues or
 * AccountManager and logs exceptions instead of throwing them.
 */
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using TelnoRio.Common.WinAPI;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace BaseLib
{
    /// <summary>
    /// 登录信息处理类
    /// </summary>
    public partial class LoginInfoManager
    {
        #region 登录相关

        /// <summary>
        /// 初始化历史登录用户
        /// </summary>
        public static void InitHistoryLoginedUser(ZDLookUpEdit server, ZDLookUpInputEdit comboxUser, ZDTextEdit txtboxPwd, ZDCheckEdit checkboxSaveUser, ZDCheckEdit checkboxSavePwd,
            ZDCheckEdit checkboxDefaultUser, TradeType tradeType)
        {
            try
            {
                // Both members are "userId", so the dropdown shows and returns the account name of
                // the HistoryLoginInfo items that the server-change handlers bind later.
                comboxUser.DisplayMember = "userId";
                comboxUser.ValueMember = "userId";
                HistoryLoginInfo userInfoTemp = GlobalFunctions.GetLatestLoginInfo(AccountManager.GetLoginInfo(tradeType).UserType);
                // With no history for this user type the form falls back to defaults: the first
                // server if the list has any, an empty account and password, and both save boxes
                // ticked. The default-user box is left as it was.
                if (userInfoTemp == null)
                {
                    if (server.Count > 0)
                    {
                        server.Properties.ForceInitialize();
                        server.SelectedIndex = 0;
                    }
                    comboxUser.Text = "";
                    txtboxPwd.Text = "";
                    checkboxSaveUser.Checked = true;
                    checkboxSavePwd.Checked = true;
                    return;
                }
                // Live history maps to server value "1" and simulation to "2", the same codes that
                // Combox_FrontServer_SelectedIndexChanged reads back.
                server.EditValue = userInfoTemp.IsSimulation ? "2" : "1";
                comboxUser.EditValue = userInfoTemp.userId;
                checkboxSaveUser.Checked = true;
                txtboxPwd.Text = userInfoTemp.userPwd;
                // Save-password is ticked only when a password was stored; an empty stored
                // password leaves it unticked.
                checkboxSavePwd.Checked = !userInfoTemp.userPwd.IsNull();
                checkboxDefaultUser.Checked = userInfoTemp.IsDefaultUser;
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 初始化历史登录用户
        /// </summary>
        public static void initHistoryLoginedUser(ZDLookUpEdit server, ZDLookUpInputEdit comboxUser, ZDTextEdit txtboxPwd, ZDCheckEdit checkboxSaveUser, ZDCheckEdit checkboxSavePwd,
            ZDCheckEdit checkboxDefaultUser, TradeType tradeType)
        {
            try
            {
                comboxUser.DisplayMember = "userId";
                comboxUser.ValueMember = "userId";
                HistoryLoginInfo userInfoTemp = GlobalFunctions.GetLatestLoginInfo(AccountManager.GetLoginInfo(tradeType).UserType);
                if (userInfoTemp == null)
                {
                    if (server.Count > 0)
                    {
                        server.Properties.ForceInitialize();
                        server.SelectedIndex = 0;
                    }
                    comboxUser.Text = "";
                    txtboxPwd.Text = "";
                    checkboxSaveUser.Checked = true;
                    checkboxSavePwd.Checked = true;
                    return;
                }
                // Here the server is chosen by the stored serverIpPort, the key that
                // Combox_TradeServer_SelectedIndexChanged filters history by, so this variant fits
                // a server list whose values are addresses rather than "1"/"2".
                server.EditValue = userInfoTemp.serverIpPort;
                comboxUser.EditValue = userInfoTemp.userId;
                txtboxPwd.Text = userInfoTemp.userPwd;
                checkboxSaveUser.Checked = true;
                checkboxSavePwd.Checked = !GlobalFunctions.isNull(userInfoTemp.userPwd);
                checkboxDefaultUser.Checked = userInfoTemp.IsDefaultUser;
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 服务器切换时切换登录组件
        /// </summary>
        public static void Combox_TradeServer_SelectedIndexChanged(ZDLookUpEdit server, ZDLookUpInputEdit comboxUser, ZDTextEdit txtboxPwd, TradeType tradeType)
        {
            try
            {
                LoginUserType userType = AccountManager.GetLoginInfo(tradeType).UserType;
                string serverValue = server.SelectedValue;
                // No selected server, or no history for this user type, clears the account and
                // password and returns before rebinding, so the dropdown keeps its previous
                // DataSource.
                if (serverValue.IsNull() || !GlobalValues.HistoryLoginedDIcInfo.ContainsKey(userType.GetValue()))
                {
                    comboxUser.SelectedIndex = -1;
                    comboxUser.EditValue = "";
                    txtboxPwd.EditValue = "";
                    return;
                }
                var tempList = GlobalValues.HistoryLoginedDIcInfo[userType.GetValue()].Where(x => x.serverIpPort == serverValue).ToList();
                comboxUser.DataSource = tempList;
                if (tempList.Count == 0)
                {
                    comboxUser.SelectedIndex = -1;
                    comboxUser.EditValue = "";
                    txtboxPwd.EditValue = "";
                    return;
                }
                HistoryLoginInfo historyInfoTemp = GlobalFunctions.GetLatestLoginInfo(userType);
                // The most recent login wins if it was on this server; otherwise the first
                // filtered entry is picked, in the stored list's order.
                if (historyInfoTemp != null && historyInfoTemp.serverIpPort == serverValue)
                {
                    comboxUser.EditValue = historyInfoTemp.userId;
                }
                else
                {
                    comboxUser.EditValue = tempList[0].userId;
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 切换服务器类型
        /// </summary>
        public static void Combox_FrontServer_SelectedIndexChanged(ZDLookUpEdit server, ZDLookUpInputEdit comboxUser, ZDTextEdit txtboxPwd, TradeType tradeType)
        {
            try
            {
                var loginInfo = AccountManager.GetLoginInfo(tradeType);
                // A missing login record for this trade type ends the handler without touching the
                // form.
                if (loginInfo == null) return;
                LoginUserType userType = loginInfo.UserType;
                if (server.SelectedValue == null || !GlobalValues.HistoryLoginedDIcInfo.ContainsKey(userType.GetValue()))
                {
                    comboxUser.SelectedIndex = -1;
                    comboxUser.EditValue = "";
                    txtboxPwd.EditValue = "";
                    return;
                }
                // Value "2" means simulation; any other value, "1" included, is treated as live.
                bool isSimulation = server.SelectedValue == "2";
                var tempList = GlobalValues.HistoryLoginedDIcInfo[userType.GetValue()].Where(x => x.IsSimulation == isSimulation).ToList();
                comboxUser.DataSource = tempList;
                if (tempList.Count == 0)
                {
                    comboxUser.SelectedIndex = -1;
                    comboxUser.EditValue = "";
                    txtboxPwd.EditValue = "";
                    return;
                }
                HistoryLoginInfo historyInfoTemp = GlobalFunctions.GetLatestLoginInfo(userType);
                // Same preference as in the trade-server handler, but matched on the live or
                // simulation side instead of on the address.
                if (historyInfoTemp != null && historyInfoTemp.IsSimulation == isSimulation)
                {
                    comboxUser.EditValue = historyInfoTemp.userId;
                }
                else
                {
                    comboxUser.EditValue = tempList[0].userId;
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 获取交易服务器列表
        /// </summary>
        public static void InitServerListWithBroker(List<ServerInfo> serverList, ConcurrentDictionary<string, Dictionary<string, string>> serverConfigDic, ZDLookUpEdit control, string defaultServerKey)
        {
            try
            {
                // A caller's non-empty list is bound as it is; only a null or empty list is filled
                // from config.
                if (serverList == null)
                {
                    serverList = new List<ServerInfo>();
                }
                if (serverList.Count == 0)
                {
                    string serverIP1 = "";
                    string serverIP1Name_zh_CN = "";
                    string serverIP1Name_zh_TW = "";
                    string serverIP1Name_en_US = "";
                    string brokerId = "";
                    string needAuth = "";
                    string authCode = "";
                    string authUserProductInfo = "";
                    string section = "";
                    // IsMoNiFlag picks which family of sections is read, so one process sees only
                    // live or only simulation servers.
                    if (!GlobalValues.IsMoNiFlag)
                    {
                        section = "shipan_server";
                    }
                    else
                    {
                        section = "moni_server";
                    }
                    int serverIndex = 1;
                    // Sections are read by number, such as "shipan_server1", then
                    // "shipan_server2". The loop stops at the first number whose IP is empty, so a
                    // gap in the numbering hides every later section.
                    while (true)
                    {
                        if (GlobalFunctions.isNull(GlobalFunctions.getIniValueFromDic(section + serverIndex, "IP", serverConfigDic))) break;
                        serverIP1 = GlobalFunctions.getIniValueFromDic(section + serverIndex, "IP", serverConfigDic);
                        brokerId = GlobalFunctions.getIniValueFromDic(section + serverIndex, "BrokerID", serverConfigDic);
                        needAuth = GlobalFunctions.getIniValueFromDic(section + serverIndex, "NeedAuthUser", serverConfigDic);
                        authCode = GlobalFunctions.getIniValueFromDic(section + serverIndex, "AuthCode", serverConfigDic);
                        authUserProductInfo = GlobalFunctions.getIniValueFromDic(section + serverIndex, "AuthProductInfo", serverConfigDic);
                        serverIP1Name_zh_CN = GlobalFunctions.getIniValueFromDic(section + serverIndex, "NAME_zh-CN", serverConfigDic);
                        serverIP1Name_zh_TW = GlobalFunctions.getIniValueFromDic(section + serverIndex, "NAME_zh-TW", serverConfigDic);
                        serverIP1Name_en_US = GlobalFunctions.getIniValueFromDic(section + serverIndex, "NAME_en-US", serverConfigDic);
                        string serverIP1Market = GlobalFunctions.getIniValueFromDic(section + serverIndex, "MarketIP", serverConfigDic);
                        ServerInfo tempInfo1 = new ServerInfo();
                        tempInfo1.IP = serverIP1;
                        tempInfo1.brokerId = brokerId;
                        // Any value other than exactly "0", an absent key included, turns
                        // authentication on.
                        tempInfo1.NeedAuthUser = needAuth != "0";
                        tempInfo1.AuthCode = authCode;
                        tempInfo1.AuthUserProductInfo = authUserProductInfo;
                        tempInfo1.Name_zh_CN = tempInfo1.Name_zh_CN + serverIP1Name_zh_CN;
                        tempInfo1.Name_zh_TW = tempInfo1.Name_zh_TW + serverIP1Name_zh_TW;
                        tempInfo1.Name_en_US = tempInfo1.Name_en_US + serverIP1Name_en_US;
                        tempInfo1.MakrketIP = serverIP1Market;
                        serverList.Add(tempInfo1);
                        serverIndex++;
                    }

                    // Entries were appended to the caller's list in config order. The sort builds
                    // a new list, so only the control sees the sorted order. An unlisted language
                    // keeps config order.
                    if (GlobalValues.currentLanguage == "zh-CN")
                    {
                        serverList = serverList.OrderBy(p => { return p.Name_zh_CN; }).ToList();
                    }
                    else if (GlobalValues.currentLanguage == "zh-TW")
                    {
                        serverList = serverList.OrderBy(p => { return p.Name_zh_TW; }).ToList();
                    }
                    else if (GlobalValues.currentLanguage == "en-US")
                    {
                        serverList = serverList.OrderBy(p => { return p.Name_en_US; }).ToList();
                    }
                }
                control.DataSource = null;
                control.DataSource = serverList;
                setFrontServerListDisplayMember(control);
                //控件里已经默认是IP为ValueMember的
                //如果为""则will specify ValueMember or use existing column and make it ValueMember
                control.SelectedValue = "IP";
                string selectedServer = GlobalFunctions.getIniValueFromDic("ServerSet", defaultServerKey, GlobalValues.SelfSystemSetConfig);
                if (!GlobalFunctions.isNull(selectedServer))
                {
                    for (int i = 0; i < serverList.Count; i++)
                    {
                        if (serverList[i].IP + ":" + serverList[i].Port == selectedServer)
                        {
                            control.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 获取交易服务器列表
        /// </summary>
        public static void InitServerListWithBroker(System.ComponentModel.BindingList<ServerInfo> serverList, ZDLookUpEdit control, string defaultServerKey)
        {
            try
            {
                // Unlike the other overload, a null list is not filled from config; the control is
                // left untouched.
                if (serverList == null)
                {
                    return;
                }

                control.DataSource = serverList;
                setFrontServerListDisplayMember(control);
                // The popup is rebuilt with one column for the display name in the current
                // language, and it is made at least as wide as the control.
                control.Properties.Columns.Clear();
                control.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(control.DisplayMember));
                control.Properties.PopupFormMinSize = new Size(control.Width, 0);

                //控件里已经默认是IP为ValueMember的
                //如果为""则will specify ValueMember or use existing column and make it ValueMember
                control.ValueMember = "IP";
                string selectedServer = GlobalFunctions.getIniValueFromDic("ServerSet", defaultServerKey, GlobalValues.SelfSystemSetConfig);
                if (!GlobalFunctions.isNull(selectedServer))
                {
                    for (int i = 0; i < serverList.Count; i++)
                    {
                        if (serverList[i].IP + ":" + serverList[i].Port == selectedServer)
                        {
                            control.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 检查登录参数
        /// </summary>
        public static bool checkLogin(ZDLookUpEdit server, ZDLookUpInputEdit combUserId, ZDTextEdit txtboxUserPwd, ZDCheckEdit checkboxSaveUser, ZDCheckEdit checkboxSavePwd, string userType, ref string msg)
        {
            try
            {
                // The account is compared and keyed in trimmed lowercase, so "ABC " and "abc"
                // count as the same account.
                string userId = combUserId.Text.Trim().ToLower();
                if (userId == "")
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserEmpty");
                    combUserId.Focus();
                    return false;
                }
                // The password is trimmed only for this emptiness test.
                if (txtboxUserPwd.Text.Trim() == "")
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdEmpty");
                    txtboxUserPwd.Focus();
                    return false;
                }
                var loginInfo = AccountManager.GetLoginInfo(userType.GetTradeType());
                bool isSimulation = false;
                // checkKey joins the user type value, the lowercased account and, for TELNORIO
                // types, the server value with "@". For a type value "5", account "abc" and server
                // "2" it reads "5@abc@2". Outside TELNORIO it stays "5@abc@", so that account is
                // refused whichever server is chosen.
                string checkKey = loginInfo.ZDUserType.GetValue() + "@" + userId + "@";
                if (ZDUserType.TELNORIO.Contains(loginInfo.ZDUserType))
                {
                    isSimulation = server.SelectedValue == "2";
                    checkKey += server.SelectedValue;
                }
                // An account already logged in within this process is refused. For TELNORIO types
                // this happens only on the same live or simulation side, so one account can hold a
                // live login and a simulation login at once.
                if (loginInfo.LoginState == AccountState.Login && userId.IsEquals(loginInfo.UserId, true))
                {
                    if (!ZDUserType.TELNORIO.Contains(loginInfo.ZDUserType) || loginInfo.LoginAccountView.IsSimulation == isSimulation)
                    {
                        msg = GlobalFunctions.getTxtByKey("Msg_Content_100359");
                        combUserId.Focus();
                        return false;
                    }
                }
                //判断是否存在相同代码的 GlobalValues.mainExeName 进程，并且全路径相同
                string currentPath1 = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
                // Only copies started from the same executable path are asked; a copy of the
                // program in another folder is not checked.
                List<System.Diagnostics.Process> sameProgress = System.Diagnostics.Process.GetProcessesByName(GlobalValues.mainExeName).Where(x => x.MainModule.FileName == currentPath1).ToList();
                if (sameProgress.Count > 1)
                {
                    for (int i = 0; i < sameProgress.Count; i++)
                    {
                        // The current process is skipped by comparing main window handles.
                        if (sameProgress[i].MainWindowHandle != System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle)
                        {
                            GlobalFunctions.logOperation("发送多开模式登录用户重复check " + checkKey);
                            // Each other copy gets wParam 1025 with checkKey and answers through
                            // the SendMessage return value. The first nonzero reply refuses the
                            // login without asking the remaining copies.
                            IntPtr result = WinFunction.SendMessage(sameProgress[i].MainWindowHandle, WinFunction.WM_COPYDATA, 1025, checkKey);
                            if (result != IntPtr.Zero)
                            {
                                //result = 1代表此次传值的已登录
                                msg = GlobalFunctions.getTxtByKey("Msg_Content_100552");
                                combUserId.Focus();
                                return false;
                            }
                        }
                    }
                }
                // Saving the password without saving the account is refused, but only while the
                // save-password box is visible.
                if (checkboxSavePwd.Visible && checkboxSavePwd.Checked && !checkboxSaveUser.Checked)
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100361");
                    checkboxSaveUser.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception err)
            {
                // Any exception, including one raised while inspecting other processes, is logged
                // and refuses the login; msg then keeps its earlier value.
                GlobalFunctions.logException(err);
                return false;
            }
        }

        /// <summary>
        /// 系统登录成功后给GlobalValues赋相关数据
        /// </summary>
        public static void setLoginData(ZDLookUpInputEdit combUserId, ZDTextEdit txtboxUserPwd, ZDCheckEdit checkboxSaveUser, ZDCheckEdit checkboxSavePwd,
            ZDCheckEdit checkboxDefaultUser, string userType, int formAddKey)
        {
            try
            {
                // These globals are read after login. The account and password are stored trimmed,
                // and the account keeps its typed case here although checkLogin lowercased it for
                // its own checks.
                GlobalValues.isSaveUser = checkboxSaveUser.Checked;
                GlobalValues.isSavePwd = checkboxSavePwd.CheckedCanUse;
                GlobalValues.IsDefaultUser = checkboxDefaultUser.CheckedCanUse;
                GlobalValues.currentLoginUserName = combUserId.Text.Trim();
                GlobalValues.currentLoginUserPwd = txtboxUserPwd.Text.Trim();
                GlobalValues.currentLoginType = userType;
                GlobalValues.currentLoginFormAddKey = formAddKey;
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 系统登录成功后给GlobalValues赋相关数据
        /// </summary>
        public static void setLoginData(ZDLookUpEdit server, ZDLookUpInputEdit combUserId, ZDTextEdit txtboxUserPwd, ZDCheckEdit checkboxSaveUser, ZDCheckEdit checkboxSavePwd,
            ZDCheckEdit checkboxDefaultUser, string userType, int formAddKey)
        {
            try
            {
                // The shared fields are set first, so they stay set even if reading the server
                // selection below fails.
                setLoginData(combUserId, txtboxUserPwd, checkboxSaveUser, checkboxSavePwd, checkboxDefaultUser, userType, formAddKey);
                // With no ServerInfo selected, the cast gives null and reading brokerId throws;
                // the exception is logged and neither server global is changed.
                GlobalValues.currentLoginBrokerId = (server.SelectedItem as ServerInfo).brokerId;
                GlobalValues.currentLoginServerInfo = server.SelectedItem as ServerInfo;
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }


        /// <summary>
        /// 切换服务器列表语言切换
        /// </summary>
        public static void setFrontServerListDisplayMember(ZDLookUpEdit combox)
        {
            try
            {
                // Any language other than the three listed sets DisplayMember to an empty string.
                string displayMemberValue = "";
                if (GlobalValues.currentLanguage == "zh-CN")
                {
                    displayMemberValue = "Name_zh_CN";
                }
                else if (GlobalValues.currentLanguage == "zh-TW")
                {
                    displayMemberValue = "Name_zh_TW";
                }
                else if (GlobalValues.currentLanguage == "en-US")
                {
                    displayMemberValue = "Name_en_US";
                }
                combox.DisplayMember = displayMemberValue;
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        #endregion
    }
}
