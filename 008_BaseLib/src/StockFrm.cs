using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;

using System.Windows.Forms;
using System.Diagnostics;


using System.Collections.Generic;
using System.Linq;
using BaseLib.TelnoRio;
using BaseLib;
using DevExpress.XtraTreeList.Nodes;

using System.Collections.Concurrent;

using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Controls;

using BaseLib.TelnoRio.Controls;

using BaseLib.Common;
using System.Data.SqlClient;

using BaseLib.Bean;


namespace BaseLib
{
    #region 登录信息管理
    /// <summary>
    /// 管理登录信息，初始化登录界面的控件值等
    /// </summary>
    public class LoginInfoManager
    {
        /// <summary>
        /// 从[所有登录过的用户使用过的服务器列表]里选择第一个
        /// 根据服务器获取历史登录过的用户列表
        /// 将用户id赋值给输入框
        /// </summary>
        public static void initHistoryLoginedUser(ZDLookUpInputEdit comboxUser, ZDTextEdit txtboxPwd
                                                            , ZDCheckEdit checkboxSaveUser, ZDCheckEdit checkboxSavePwd, ZDCheckEdit checkboxDefaultUser, TradeType tradeType)
        {
            try
            {
                #region 给用户ID数据源赋值

                BindingList<HistoryLoginInfo> HistoryLoginInfo_BindList;
                // The description text is the dictionary key.
                // Combox_TradeServer_SelectedIndexChanged builds it the same way, so both read the
                // same entry.
                string tradeTypeStr = tradeType.GetDescription(true);

                //没有登录数据时,初始historyLoginedDIcInfo
                if (GlobalValues.HistoryLoginedDIcInfo.ContainsKey(tradeTypeStr))
                {
                    HistoryLoginInfo_BindList = GlobalValues.HistoryLoginedDIcInfo[tradeTypeStr];
                }
                else
                {
                    HistoryLoginInfo_BindList = new BindingList<HistoryLoginInfo>();
                    // The new empty list is registered under the trade-type key, so later calls
                    // find and bind the same instance.
                    GlobalValues.HistoryLoginedDIcInfo.TryAdd(tradeTypeStr, HistoryLoginInfo_BindList);
                }

                // Rebinding is skipped when the list is already the data source, so the current
                // selection is not reset.
                if (comboxUser.DataSource != HistoryLoginInfo_BindList) comboxUser.DataSource = HistoryLoginInfo_BindList;
                comboxUser.DisplayMember = "userId";
                comboxUser.ValueMember = "userId";
                #endregion

                HistoryLoginInfo loginInfo = GlobalFunctions.GetLatestLoginInfo(tradeType);
                if (loginInfo == null)
                {
                    comboxUser.Text = "";
                    txtboxPwd.Text = "";
                    checkboxSaveUser.Checked = true;
                    checkboxSavePwd.Checked = true;
                    return;
                }

                comboxUser.EditValue = loginInfo.userId;
                checkboxSaveUser.Checked = true;

                txtboxPwd.Text = loginInfo.userPwd;
                // The save-password box starts checked only when a password was stored for this
                // user.
                checkboxSavePwd.Checked = !loginInfo.userPwd.IsNull();
                checkboxDefaultUser.Checked = loginInfo.IsDefaultUser;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 如果能拿到最后登录的用户,则将最后登录的用户初始化为界面数据
        /// 否则,如果能拿到server列表,则默认选择第一个
        /// </summary>
        public static void initHistoryLoginedUser(ZDLookUpEdit server,ZDLookUpInputEdit comboxUser, ZDTextEdit txtboxPwd
                                                                    , ZDCheckEdit checkboxSaveUser, ZDCheckEdit checkboxSavePwd,ZDCheckEdit checkboxDefaultUser, TradeType tradeType)
        {
            try
            {
                comboxUser.DisplayMember = "userId";
                comboxUser.ValueMember = "userId";

                HistoryLoginInfo loginInfo = GlobalFunctions.GetLatestLoginInfo(tradeType);
                if (loginInfo == null)
                {
                    if (server.Count > 0)
                    {
                        // ForceInitialize makes the editor apply its pending data binding, so that
                        // SelectedIndex = 0 selects a real row.
                        server.Properties.ForceInitialize();
                        server.SelectedIndex = 0;
                    }
                    comboxUser.Text = "";
                    txtboxPwd.Text = "";
                    checkboxSaveUser.Checked = true;
                    checkboxSavePwd.Checked = true;
                    return;
                }

                server.EditValue = loginInfo.serverIpPort;
                comboxUser.EditValue = loginInfo.userId;

                txtboxPwd.Text = loginInfo.userPwd;
                checkboxSaveUser.Checked = true;
                checkboxSavePwd.Checked = !loginInfo.userPwd.isNull();
                checkboxDefaultUser.Checked = loginInfo.IsDefaultUser;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
       
        /// <summary>
        /// 根据服务器获取历史登录过的用户列表
        /// 将用户id赋值给输入框
        /// </summary>
        public static void Combox_TradeServer_SelectedIndexChanged(ZDLookUpEdit server,ZDLookUpInputEdit comboxUser, TradeType tradeType)
        {
            try
            {
                string typeKey = tradeType.GetDescription(true);
                string serverValue = server.SelectedValue;

                //添加空值允许选择空,可以选择任何服务器
                if (serverValue.IsNull() || !GlobalValues.HistoryLoginedDIcInfo.ContainsKey(typeKey))
                {
                    comboxUser.SelectedIndex = -1;
                    comboxUser.EditValue = "";
                    return;
                }

                //根据选中的服务器获取历史登录的用户
                List<HistoryLoginInfo> user = GlobalValues.HistoryLoginedDIcInfo[typeKey].Where(x => x.serverIpPort == serverValue).ToList();

                // The data source is a filtered snapshot. History entries added later do not show
                // until the server selection changes again.
                comboxUser.DataSource = user;
                if (user.Count == 0)
                {
                    comboxUser.SelectedIndex = -1;
                    comboxUser.EditValue = "";
                    return;
                }


                //从历史登录用户查找最近一次登录的用户,如果有则优先使用
                HistoryLoginInfo latestLoginer = GlobalFunctions.GetLatestLoginInfo(tradeType);
                // The most recent login is preferred only if it was made on the selected server.
                // Otherwise the first history entry for that server is used.
                if (latestLoginer != null && latestLoginer.serverIpPort == serverValue)
                {
                    comboxUser.EditValue = latestLoginer.userId;
                }
                else
                {
                    //其它情况选择选中服务器历史登录的第一个账户
                    comboxUser.EditValue = user[0].userId;
                }

            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }


        /// <summary>
        /// 初始化登录界面的服务器列表
        /// </summary>
        public static void InitServerListWithBroker(
                    List<ServerInfo> serverList
                    , ConcurrentDictionary<string, Dictionary<string, string>> serverConfigDic
                    , ZDLookUpEdit control, string defaultServerKey)
        {
            try
            {
                if (serverList == null)
                {
                    serverList = new List<ServerInfo>();
                }

                // The list is built from configuration only when the caller passes null or an
                // empty list. A non-empty caller list is bound exactly as given and is not sorted.
                if (serverList.Count == 0)
                {
                    string IP = "";
                    string Name_zh_CN = "";
                    string Name_zh_TW = "";
                    string Name_en_US = "";
                    string MakrketIP = "";
                    string brokerId = "";
                    string NeedAuthUser = "";
                    string AuthCode = "";
                    string AuthUserProductInfo = "";

                    string section = ""; //实盘服务器 | 模拟服务器


                    if (!GlobalValues.IsMoNiFlag)
                    {
                        section = "shipan_server";
                    }
                    else
                    {
                        section = "moni_server";
                    }



                    int index = 1;
                    // Sections are read as section+1, section+2, and so on, stopping at the first
                    // one whose IP is empty. A gap ends the list: if section 3 has no IP, sections
                    // 4 and later are never read.
                    while (!GlobalFunctions.getIniValueFromDic(section + index, "IP", serverConfigDic).isNull())
                    {
                        IP = GlobalFunctions.getIniValueFromDic(section + index, "IP", serverConfigDic);
                        brokerId = GlobalFunctions.getIniValueFromDic(section + index, "BrokerID", serverConfigDic);

                        NeedAuthUser = GlobalFunctions.getIniValueFromDic(section + index, "NeedAuthUser", serverConfigDic);
                        AuthCode = GlobalFunctions.getIniValueFromDic(section + index, "AuthCode", serverConfigDic);
                        AuthUserProductInfo = GlobalFunctions.getIniValueFromDic(section + index, "AuthProductInfo", serverConfigDic);

                        Name_zh_CN = GlobalFunctions.getIniValueFromDic(section + index, "NAME_zh-CN", serverConfigDic);
                        Name_zh_TW = GlobalFunctions.getIniValueFromDic(section + index, "NAME_zh-TW", serverConfigDic);
                        Name_en_US = GlobalFunctions.getIniValueFromDic(section + index, "NAME_en-US", serverConfigDic);

                        MakrketIP = GlobalFunctions.getIniValueFromDic(section + index, "MarketIP", serverConfigDic);

                        ServerInfo sInfo = new ServerInfo();
                        sInfo.IP = IP;

                        sInfo.brokerId = brokerId;
                        // Only the exact value "0" turns authentication off. A missing or empty
                        // NeedAuthUser counts as true.
                        sInfo.NeedAuthUser = (NeedAuthUser == "0" ? false : true);
                        sInfo.AuthCode = AuthCode;
                        sInfo.AuthUserProductInfo = AuthUserProductInfo;

                        sInfo.Name_zh_CN = sInfo.Name_zh_CN + Name_zh_CN;
                        sInfo.Name_zh_TW = sInfo.Name_zh_TW + Name_zh_TW;
                        sInfo.Name_en_US = sInfo.Name_en_US + Name_en_US;
                        sInfo.MakrketIP = MakrketIP;
                        serverList.Add(sInfo);

                        index++;
                    }//while  


                    // Sorting covers only these three languages. Any other language keeps
                    // configuration order, and setFrontServerListDisplayMember also leaves
                    // DisplayMember empty for it.
                    if (GlobalValues.currentLanguage == "zh-CN")
                    {
                        serverList = serverList.OrderBy(p => p.Name_zh_CN).ToList();
                    }
                    else if (GlobalValues.currentLanguage == "zh-TW")
                    {
                        serverList = serverList.OrderBy(p => p.Name_zh_TW).ToList();
                    }
                    else if (GlobalValues.currentLanguage == "en-US")
                    {
                        serverList = serverList.OrderBy(p => p.Name_en_US).ToList();
                    }

                }


                // Clearing DataSource first forces the control to rebind even when the same list
                // instance is passed again.
                control.DataSource = null;
                control.DataSource = serverList;
                LoginInfoManager.setFrontServerListDisplayMember(control);
                control.SelectedValue = "IP";



                string iniValue = GlobalFunctions.getIniValueFromDic("ServerSet", defaultServerKey, GlobalValues.SelfSystemSetConfig);
                if (!iniValue.isNull())
                {
                    for (int i = 0; i < serverList.Count; i++)
                    {
                        // The remembered default is matched as IP + ":" + Port. For example, IP
                        // "a" with Port "b" matches only the stored value "a:b". When nothing
                        // matches, the selection is left as binding set it.
                        if (serverList[i].IP + ":" + serverList[i].Port == iniValue)
                        {
                            control.SelectedIndex = i;
                            break;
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
        /// 初始化登录界面的服务器列表
        /// </summary>
        public static void InitServerListWithBroker(
                    BindingList<ServerInfo> serverList
                    , ZDLookUpEdit control, string defaultServerKey)
        {
            try
            {
                // A null list leaves the control's current binding and selection untouched.
                if (serverList == null)
                {
                    return ;
                }



                control.DataSource = serverList;
                LoginInfoManager.setFrontServerListDisplayMember(control);
                control.Properties.Columns.Add(new LookUpColumnInfo(control.DisplayMember));
                // The popup is at least as wide as the editor. A height of 0 sets no minimum
                // height.
                control.Properties.PopupFormMinSize = new Size(control.Width, 0);
                control.ValueMember = "IP";


                string iniValue = GlobalFunctions.getIniValueFromDic("ServerSet", defaultServerKey, GlobalValues.SelfSystemSetConfig);
                if (!iniValue.isNull())
                {
                    for (int i = 0; i < serverList.Count; i++)
                    {
                        if (serverList[i].IP + ":" + serverList[i].Port == iniValue)
                        {
                            control.SelectedIndex = i;
                            break;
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
        /// 登录前检查
        /// </summary>
        public static bool checkLogin(ZDLookUpInputEdit combUserId, ZDTextEdit txtboxUserPwd, ZDCheckEdit checkboxSaveUser, ZDCheckEdit checkboxSavePwd
                                      , string userType, ref string msg)
        {
            // Any exception is logged and reported as a failed check, and msg is not set in that
            // case.
            try
            {
                // The id is trimmed and lowered only for validation. setLoginData stores the
                // trimmed text with its case kept.
                string inputUserId = combUserId.Text.Trim().ToLower();
                if (inputUserId == "")
                {
                    msg = msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserEmpty");
                    combUserId.Focus();
                    return false;
                }
                if (txtboxUserPwd.Text.Trim() == "")
                {
                    msg = msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdEmpty");
                    txtboxUserPwd.Focus();
                    return false;
                }

                //不能帐户相同的情况下重复登录
                GlobalValues.LoginedUserConfig = GlobalFunctions.getIniFileContent(GlobalValues.LoginedUserFile, false);
                if (GlobalValues.LoginedUserConfig.ContainsKey(userType))
                {
                    // Keys are compared in lower case because inputUserId was lowered above, which
                    // makes the match case-insensitive.
                    string existUser = GlobalValues.LoginedUserConfig[userType].Keys.FirstOrDefault(x => x.ToLower() == inputUserId);
                    if (existUser != null)
                    {
                        AccountDataInfo account = AccountManager.GetLoginInfo(userType.GetTradeType());
                        string accountId = account.UserId;
                        // A second login is refused only while this process's account is in the
                        // Login state. The same user can log in again after a logout or
                        // disconnect.
                        if (accountId != null && inputUserId == accountId.ToLower())
                        {
                            if (account.LoginState == AccountState.Login)
                            {
                                msg = GlobalFunctions.getTxtByKey("Msg_Content_100359");
                                combUserId.Focus();
                                return false;
                            }
                        }
                        else
                        {
                            //检查账户是否在其他交易程序登录,防止alert程序被另一个交易程序登录了
                            string mainExeFullPath = Process.GetCurrentProcess().MainModule.FileName;
                            var existExeName = Process
                                .GetProcessesByName(GlobalValues.mainExeName)
                                .Where(x => x.MainModule.FileName == mainExeFullPath).ToList();

                            if (existExeName.Count > 1)
                            {
                                msg = GlobalFunctions.getTxtByKey("Msg_Content_100552");
                                combUserId.Focus();
                                return false;
                            }

                        }
                    }
                }

                //保存密码前提是要保存用户名
                if (checkboxSavePwd.Visible && checkboxSavePwd.Checked && !checkboxSaveUser.Checked)
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100361");//"保存登录密码前请先勾选保存用户名";
                    checkboxSaveUser.Focus();
                    return false;
                }


                return true;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); return false; }
        }


        /// <summary>
        /// 设置登录数据
        /// </summary>
        public static void setLoginData(ZDLookUpInputEdit combUserId, ZDTextEdit txtboxUserPwd, ZDCheckEdit checkboxSaveUser, ZDCheckEdit checkboxSavePwd, ZDCheckEdit checkboxDefaultUser, string userType, int formAddKey)
        {
            try
            {
                GlobalValues.isSaveUser = checkboxSaveUser.Checked;
                GlobalValues.isSavePwd = checkboxSavePwd.CheckedCanUse;
                GlobalValues.IsDefaultUser = checkboxDefaultUser.CheckedCanUse;

                GlobalValues.currentLoginUserName = combUserId.Text.Trim();
                GlobalValues.currentLoginUserPwd = txtboxUserPwd.Text.Trim();
                GlobalValues.currentLoginType = userType;
                GlobalValues.currentLoginFormAddKey = formAddKey;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 设置登录数据
        /// </summary>
        public static void setLoginData(ZDLookUpEdit server,ZDLookUpInputEdit combUserId, ZDTextEdit txtboxUserPwd, ZDCheckEdit checkboxSaveUser, ZDCheckEdit checkboxSavePwd, ZDCheckEdit checkboxDefaultUser, string userType, int formAddKey)
        {
            try
            {
                setLoginData(combUserId, txtboxUserPwd, checkboxSaveUser, checkboxSavePwd, checkboxDefaultUser, userType, formAddKey);

                //服务器相关
                GlobalValues.currentLoginBrokerId = (server.SelectedItem as ServerInfo).brokerId;
                GlobalValues.currentLoginServerInfo = server.SelectedItem as ServerInfo;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 当选择了历史登录的用户时,同时初始化密码、保存用户、保存密码,以及是否是默认用户
        /// </summary>
        public static void Combox_UserId_SelectedIndexChanged(ZDLookUpInputEdit comboxUser, ZDTextEdit txtboxPwd, ZDCheckEdit checkboxSaveUser, ZDCheckEdit checkboxSavePwd ,ZDCheckEdit checkboxDefaultUser)
        {
            try
            {
                HistoryLoginInfo loginInfo = comboxUser.SelectedItem as HistoryLoginInfo;
                if (loginInfo == null)
                {
                    // Typed text that matches no history entry only clears the default-user box.
                    // The password and save boxes keep their current values.
                    checkboxDefaultUser.Checked = false;
                }
                else
                {
                    txtboxPwd.Text = loginInfo.userPwd;
                    // The flag is inverted: "0" means saved. Any other value, including null,
                    // unchecks the box.
                    if (loginInfo.isSaveUserFlag == "0") //0表示保存用户
                    {
                        checkboxSaveUser.Checked = true;
                    }
                    else
                    {
                        checkboxSaveUser.Checked = false;
                    }

                    if (loginInfo.isSavePwdFlag == "0")
                    {
                        checkboxSavePwd.Checked = true;
                    }
                    else
                    {
                        checkboxSavePwd.Checked = false;
                    }
                    checkboxSavePwd.Enabled = true;

                    checkboxDefaultUser.Checked = loginInfo.IsDefaultUser;
                    // The default-user option can be changed only while the save-password option
                    // is usable.
                    checkboxDefaultUser.Enabled = checkboxSavePwd.CheckedCanUse;
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置下拉列表的Display属性，以适应不同语言下的服务商名称名
        /// </summary>
        public static void setFrontServerListDisplayMember(ZDLookUpEdit combox)
        {
            try
            {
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
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
    }
    #endregion

    #region LogLevel
    public class LogLevel
    {
        public LogLevel()
        {

        }
        public static int SYSTEMERROR = 0;
        public static int IMPORTANT = 4;
        public static int INFO = 7;
        public static int DEBUG = 11;
        public static int ALL = 15;
    }
    #endregion
}
