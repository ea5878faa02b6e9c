/*
 * Fills and checks the login form's controls from a shared history of past logins kept per trade
 * type. GlobalValues.HistoryLoginedDIcInfo maps a trade type's description string to a BindingList
 * of HistoryLoginInfo. initHistoryLoginedUser creates that list when it is missing and binds it to
 * the user box, the server handler narrows the box to one server, and the user handler copies the
 * chosen entry's password and flags into the other controls. checkLogin runs before a login and
 * reports why it refused through its ref message. Each handler logs its own exceptions instead of
 * throwing them.
 */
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

using System.Data.SqlClient;

using BaseLib.Bean;


namespace BaseLib
{
    #region 登录信息管理
    /// <summary>
    /// 管理登录信息，初始化登录界面的控件值等
    /// </summary>
    public partial class LoginInfoManager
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
                // GetDescription(true) gives the dictionary key, and
                // Combox_TradeServer_SelectedIndexChanged builds the same key, so both methods
                // work on the same list.
                string tradeTypeStr = tradeType.GetDescription(true);

                //没有登录数据时,初始historyLoginedDIcInfo
                if (GlobalValues.HistoryLoginedDIcInfo.ContainsKey(tradeTypeStr))
                {
                    HistoryLoginInfo_BindList = GlobalValues.HistoryLoginedDIcInfo[tradeTypeStr];
                }
                else
                {
                    HistoryLoginInfo_BindList = new BindingList<HistoryLoginInfo>();
                    // The new list is stored in the shared dictionary and also bound, so entries
                    // later added to it through the dictionary show in the user box, since
                    // BindingList raises change notifications.
                    GlobalValues.HistoryLoginedDIcInfo.TryAdd(tradeTypeStr, HistoryLoginInfo_BindList);
                }

                // The reference check avoids rebinding on repeated calls, and it rebinds when the
                // server handler has swapped in a filtered copy.
                if (comboxUser.DataSource != HistoryLoginInfo_BindList) comboxUser.DataSource = HistoryLoginInfo_BindList;
                comboxUser.DisplayMember = "userId";
                comboxUser.ValueMember = "userId";
                #endregion

                HistoryLoginInfo loginInfo = GlobalFunctions.GetLatestLoginInfo(tradeType);
                // With no earlier login for this trade type, the user and password are cleared and
                // both save boxes default to ticked, while the default-user box keeps its state.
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
                // The save-password box is ticked only when a password was stored.
                checkboxSavePwd.Checked = !loginInfo.userPwd.IsNull();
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

                // The box now holds a filtered List copy, not the shared BindingList, so it stops
                // following changes to the shared list until initHistoryLoginedUser rebinds it.
                // Example: entries for servers A, B and A give two entries when A is selected.
                comboxUser.DataSource = user;
                if (user.Count == 0)
                {
                    comboxUser.SelectedIndex = -1;
                    comboxUser.EditValue = "";
                    return;
                }


                //从历史登录用户查找最近一次登录的用户,如果有则优先使用
                HistoryLoginInfo latestLoginer = GlobalFunctions.GetLatestLoginInfo(tradeType);
                // If the latest login for this trade type was on the selected server, its user
                // wins, otherwise the first entry for that server is chosen.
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
        /// 登录前检查
        /// </summary>
        public static bool checkLogin(ZDLookUpInputEdit combUserId, ZDTextEdit txtboxUserPwd, ZDCheckEdit checkboxSaveUser, ZDCheckEdit checkboxSavePwd
                                      , string userType, ref string msg)
        {
            // Any exception is logged and returns false with msg unchanged, so a caller can get
            // false with no new message.
            try
            {
                // Ids are trimmed and lowercased, so "Admin " matches a stored "admin".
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
                    string existUser = GlobalValues.LoginedUserConfig[userType].Keys.FirstOrDefault(x => x.ToLower() == inputUserId);
                    if (existUser != null)
                    {
                        AccountDataInfo account = AccountManager.GetLoginInfo(userType.GetTradeType());
                        string accountId = account.UserId;
                        // The input is this process's own account, and it is refused only if that
                        // account is already in the Login state.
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
                            // Processes are matched by name and by full executable path, so the
                            // count includes this process, and more than one means another
                            // instance of the same program is running.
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
        /// 当选择了历史登录的用户时,同时初始化密码、保存用户、保存密码,以及是否是默认用户
        /// </summary>
        public static void Combox_UserId_SelectedIndexChanged(ZDLookUpInputEdit comboxUser, ZDTextEdit txtboxPwd, ZDCheckEdit checkboxSaveUser, ZDCheckEdit checkboxSavePwd ,ZDCheckEdit checkboxDefaultUser)
        {
            try
            {
                HistoryLoginInfo loginInfo = comboxUser.SelectedItem as HistoryLoginInfo;
                if (loginInfo == null)
                {
                    checkboxDefaultUser.Checked = false;
                }
                else
                {
                    txtboxPwd.Text = loginInfo.userPwd;
                    // The flag is compared with the string "0", so any other value, null included,
                    // unticks the box.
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
                    // The save-password box is re-enabled for every chosen entry, whatever its
                    // stored flag says.
                    checkboxSavePwd.Enabled = true;

                    checkboxDefaultUser.Checked = loginInfo.IsDefaultUser;
                    // Whether the default-user box can be changed follows the save-password box's
                    // CheckedCanUse value.
                    checkboxDefaultUser.Enabled = checkboxSavePwd.CheckedCanUse;
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

    }
    #endregion

    #region LogLevel
    public partial class LogLevel
    {
        public LogLevel()
        {

        }
        /// <summary>
        /// The levels rise from SYSTEMERROR at 0 to ALL at 15, and they are static fields, not
        /// constants, so they can be reassigned at run time.
        /// </summary>
        public static int SYSTEMERROR = 0;
        public static int IMPORTANT = 4;
        public static int INFO = 7;
        public static int DEBUG = 11;
        public static int ALL = 15;
    }
    #endregion
}
