/*
 * Adds and removes saved login entries in the global history, grouped by user type code. Each
 * change is written out by SaveHistoryLoginInfo and then announced through HistoryLoginInfoChanged
 * with the trade type derived from that code. Both methods create an empty group when the code has
 * none yet. Both log any exception and return false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib.Bean
{
    public partial class HistoryLoginInfo
    {





        /// <summary>用户类型的代码（UserType 的值，历史登录列表按它分组）</summary>
        public string userType { get { return UserType.GetValue(); } set { UserType = (LoginUserType)value.Int(); } }

















        /// <summary>
        /// 添加历史登陆信息
        /// </summary>
        /// <param name="loginInfo"></param>
        public static bool AddHistoryLoginInfo(HistoryLoginInfo loginInfo)
        {
            try
            {
                BindingList<HistoryLoginInfo> list = null;
                // The group for this user type is created and registered on first use, so later
                // calls find and share the same BindingList.
                if (GlobalValues.HistoryLoginedDIcInfo.ContainsKey(loginInfo.userType))
                {
                    list = GlobalValues.HistoryLoginedDIcInfo[loginInfo.userType];
                }
                else
                {
                    list = new BindingList<HistoryLoginInfo>();
                    GlobalValues.HistoryLoginedDIcInfo.TryAdd(loginInfo.userType, list);
                }
                // An entry already in the group that matches by IsEquals is a duplicate. The user
                // must confirm with OK before it is replaced, and Cancel leaves the history
                // untouched and returns false.
                HistoryLoginInfo oldInfo = list.FirstOrDefault(x => x.IsEquals(loginInfo));
                if (oldInfo != null)
                {
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100538", null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null), MessageBoxButtons.OKCancel) != DialogResult.OK)
                    {
                        return false;
                    }
                    list.Remove(oldInfo);
                }

                // Only one default user is kept per group: when the new entry is the default,
                // every remaining entry loses the flag before it is added.
                if (loginInfo.IsDefaultUser)
                {
                    foreach (var info in list)
                    {
                        info.IsDefaultUser = false;
                    }
                }

                // The entry goes to the end of the group, so replacing an existing account moves
                // it to the last position.
                list.Add(loginInfo);
                HistoryLoginInfo.SaveHistoryLoginInfo();
                if (HistoryLoginInfoChanged != null)
                {
                    HistoryLoginInfoChanged(EnumExtension.GetTradeType(loginInfo.userType));
                }
                return true;
            }
            catch (Exception ex)
            {
                // Steps done before the failure, such as removing the old entry, are not undone.
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// 删除历史登陆信息
        /// </summary>
        /// <param name="loginInfo"></param>
        public static bool RemoveHistoryLoginInfo(HistoryLoginInfo loginInfo)
        {
            try
            {
                // Removing still creates an empty group for an unknown user type.
                BindingList<HistoryLoginInfo> list = null;
                if (GlobalValues.HistoryLoginedDIcInfo.ContainsKey(loginInfo.userType))
                {
                    list = GlobalValues.HistoryLoginedDIcInfo[loginInfo.userType];
                }
                else
                {
                    list = new BindingList<HistoryLoginInfo>();
                    GlobalValues.HistoryLoginedDIcInfo.TryAdd(loginInfo.userType, list);
                }

                HistoryLoginInfo oldInfo = list.FirstOrDefault(x => x.IsEquals(loginInfo));
                if (oldInfo != null)
                {
                    list.Remove(oldInfo);
                }
                // Saving and the change notification happen even when no entry matched, and the
                // method then returns true.
                HistoryLoginInfo.SaveHistoryLoginInfo();

                if (HistoryLoginInfoChanged != null)
                {
                    HistoryLoginInfoChanged(EnumExtension.GetTradeType(loginInfo.userType));
                }
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }
    }
}
