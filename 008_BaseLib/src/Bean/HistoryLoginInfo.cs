/*
 * Represents one remembered login for the login screen's user list and converts it to and from a
 * single '@'-separated text line. Key and DisplayText are built on first read from the user type,
 * id, simulation flag and server, then cached in private fields. IsEquals compares entries by
 * type, simulation flag and Key, honouring the shared IgnoreCase switch. SaveHistoryLoginInfo
 * writes every entry of GlobalValues.HistoryLoginedDIcInfo to the history file through MyToString,
 * and MyReadString restores an entry from one such line. GetValue looks up a saved entry by user
 * type and exact user id.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace BaseLib.Bean
{
    /// <summary>
    /// 登录界面用户名框中下拉的记录集类
    /// </summary>
    public partial class HistoryLoginInfo
    {
        public static Action<BaseLib.TradeType> HistoryLoginInfoClear;
        public static Action<BaseLib.TradeType> HistoryLoginInfoChanged;

        /// <summary>
        /// Static, so it applies to every comparison made by IsEquals at once.
        /// </summary>
        public static bool IgnoreCase { get; set; }

        public bool IsSimulation { get; set; }

        public string userId { get; set; }

        public string userPwd { get; set; }

        /// <summary>
        /// The flags are kept as strings; MyToString treats isSavePwdFlag "1" specially, and
        /// MyReadString restores both flags as written.
        /// </summary>
        public string isSaveUserFlag = "";

        public string isSavePwdFlag = "";

        public LoginUserType UserType { get; set; }

        public string BrokerId { get; set; }

        public string serverIpPort { get; set; }


        private string displayText;

        private string key;

        /// <summary>
        /// 登录界面中该项的显示信息
        /// </summary>
        public string DisplayText
        {
            // Built only while GlobalFunctions.isNull reports the cached field as null; once built
            // it is reused, so later changes to userId, UserType or AccountType do not alter the
            // text already cached. A user type outside the switch leaves the field unset and
            // returns it unset.
            get
            {
                if (GlobalFunctions.isNull(displayText))
                {
                    string versionTypeName;
                    if (IsSimulation)
                    {
                        versionTypeName = ZDExtensionMethods.ResourceValue("Common_VersionType_RealSimulation_2");
                    }
                    else
                    {
                        versionTypeName = ZDExtensionMethods.ResourceValue("Common_VersionType_RealSimulation_1");
                    }
                    switch (UserType)
                    {
                        case LoginUserType.FuturesOut:
                        case LoginUserType.TELNORIO:
                            displayText = userId + "(" + versionTypeName + ")";
                            break;
                        case LoginUserType.Stock:
                            if (ZDExtensionMethods.IsNull(this.AccountType))
                            {
                                displayText = userId + "(" + versionTypeName + ")";
                            }
                            else
                            {
                                displayText = userId + "(" + versionTypeName + "-" + this.AccountType + ")";

                            }
                            break;
                        case LoginUserType.FuturesCN:
                        case LoginUserType.Spot:
                            // For FuturesCN or Spot the label names the server instead of real or
                            // simulation, e.g. "u1:" followed by the name
                            // GlobalFunctions.GetServerName gives for serverIpPort.
                            displayText = userId + ":" + GlobalFunctions.GetServerName(serverIpPort, UserType);
                            break;
                        default: break;
                    }
                }
                return displayText;
            }
        }

        public string Key
        {
            // Cached like DisplayText. For FuturesOut, TELNORIO and Stock the key ends in "1" for
            // real or "2" for simulation, so user "abc" in simulation gives "abc:2"; for FuturesCN
            // and Spot the server is included, so the same id on two servers yields two keys.
            get
            {
                if (GlobalFunctions.isNull(key))
                {
                    switch (UserType)
                    {
                        case LoginUserType.FuturesOut:
                        case LoginUserType.TELNORIO:
                        case LoginUserType.Stock:
                            key = userId + ":" + (IsSimulation ? "2" : "1");
                            break;
                        case LoginUserType.FuturesCN:
                        case LoginUserType.Spot:
                            key = userId + ":" + serverIpPort;
                            break;
                        default:
                            key = "";
                            break;
                    }
                }
                return key;
            }
        }

        /// <summary>
        /// 是否为默认用户
        /// </summary>
        public bool IsDefaultUser { get; set; }
        /// <summary>
        /// 账户类型
        /// </summary>
        public string AccountType { get; set; }

        public string StrategyUserId
        {
            get
            {
                // Prefixes a numeric tag and, for FuturesCN and Spot, the broker: FuturesCN user
                // "u1" with broker "b9" gives "2,u1,b9". Other types return the bare userId.
                switch (UserType)
                {
                    case LoginUserType.FuturesOut:
                        return "1," + userId;
                    case LoginUserType.FuturesCN:
                        return "2," + userId + "," + BrokerId;
                    case LoginUserType.Spot:
                        return "3," + userId + "," + BrokerId;
                    default:
                        return userId;
                }
            }
        }

        /// <summary>
        /// 转为字符串
        /// 用户类型，用户账号，用户密码，是否保存用户，是否保存密码，经纪商Id，服务器IP地址和接口，是否为默认用户
        /// </summary>
        public string MyToString()
        {
            // Field order must match MyReadString: type, id, password, both flags, broker, server,
            // default flag, account type, simulation flag. The password is written empty when
            // isSavePwdFlag is "1" and in full otherwise; IsDefaultUser true is written as "0". A
            // field containing '@' would shift every later field when read back.
            return UserType.GetValue() + "@" +
                    userId + "@" +
                    (isSavePwdFlag == "1" ? "" : userPwd) + "@" +
                    isSaveUserFlag + "@" +
                    isSavePwdFlag + "@" +
                    BrokerId + "@" +
                     serverIpPort + "@" +
                     (IsDefaultUser ? "0" : "1") + "@" +
                     this.AccountType + "@" +
                     (IsSimulation ? "2" : "1");

        }

        public override string ToString()
        {
            // object.ToString returns the runtime type's full name, so only an exact
            // HistoryLoginInfo shows its userId, for example in a list control; a derived type
            // shows its own type name.
            if (base.ToString() == "BaseLib.Bean.HistoryLoginInfo")
            {
                return userId;
            }
            else
            {
                return base.ToString();
            }
        }

        /// <summary>
        /// 从字符串转换为HistoryLoginInfo
        /// </summary>
        public void MyReadString(string text)
        {

            // A null text fails at Split and is logged; nothing is rethrown, so fields keep
            // whatever values they held before the failure.
            try
            {
                //用户类型，用户账号，用户密码，是否保存用户，是否保存密码，经纪商Id，服务器IP地址和接口

                string[] values = text.Split('@');
                // Lines with fewer than nine fields leave every field from the type through the
                // account type unchanged.
                if (values.Length >= 9)
                {
                    //用户类型
                    UserType = (LoginUserType)values[0].Trim().Int();

                    //用户账号
                    userId = values[1].Trim();

                    //用户密码
                    userPwd = values[2].Trim();

                    //是否保存用户
                    isSaveUserFlag = values[3].Trim();

                    //是否保存密码
                    isSavePwdFlag = values[4].Trim();

                    //经纪商Id
                    BrokerId = values[5].Trim();

                    //服务器IP地址和接口
                    serverIpPort = values[6].Trim();

                    //是否为默认用户
                    IsDefaultUser = values[7].Trim() == "0";

                    //账户类型
                    this.AccountType = values[8].Trim();

                }

                // The tenth field is optional; when it is absent IsSimulation falls back to the
                // global GlobalValues.IsMoNiFlag instead of keeping its old value.
                if (values.Length >= 10)
                {
                    //实盘或模拟 1:实盘 2：模拟
                    IsSimulation = values[9].Trim() == "2";
                }
                else
                {
                    IsSimulation = GlobalValues.IsMoNiFlag;
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 判断用户是否相同
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool IsEquals(HistoryLoginInfo info)
        {
            try
            {
                if (info == null)
                {
                    return false;
                }
                // Type and simulation flag are compared separately because for FuturesCN and Spot
                // the Key does not encode the simulation flag.
                if (this.UserType != info.UserType)
                {
                    return false;
                }
                if (this.IsSimulation != info.IsSimulation)
                {
                    return false;
                }

                if (IgnoreCase)
                {
                    // With IgnoreCase set, both keys are lower-cased before comparing, so "ABC:1"
                    // equals "abc:1".
                    return this.Key.ToLower() == info.Key.ToLower();
                }
                else
                {
                    return this.Key == info.Key;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }

        /// <summary>
        /// 保存登用户
        /// </summary>
        public static void SaveHistoryLoginInfo()
        {
            try
            {
                List<string> list = new List<string>();
                // The header names nine columns while each row written below carries a tenth, the
                // simulation flag.
                list.Add("交易类型@用户名@密码@是否保存用户@是否保存密码@经纪商Id@服务器IP地址和接口@默认用户@账户类型");
                // Rows are written list by list in the dictionary's key order; within each list
                // the BindingList order is kept.
                foreach (var k in GlobalValues.HistoryLoginedDIcInfo.Keys)
                {
                    BindingList<HistoryLoginInfo> temp_list = GlobalValues.HistoryLoginedDIcInfo[k];
                    for (int i = 0; i < temp_list.Count; i++)
                    {
                        list.Add(temp_list[i].MyToString());
                    }
                }
                GlobalFunctions.saveFileContent_UTF8(GlobalValues.HistoryLoginedUser, list);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        #region StaticMethods

        /// <summary>
        /// 获得保存的用户
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static HistoryLoginInfo GetValue(LoginUserType type, string userId)
        {
            try
            {
                // The dictionary is keyed by the type's GetValue() text; the user id must match
                // exactly, regardless of IgnoreCase, and the first match wins. A missing type, no
                // match or an exception all give null.
                if (GlobalValues.HistoryLoginedDIcInfo.ContainsKey(type.GetValue()))
                {
                    return GlobalValues.HistoryLoginedDIcInfo[type.GetValue()].FirstOrDefault(x => x.userId == userId);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return null;
        }

        #endregion
    }
}
