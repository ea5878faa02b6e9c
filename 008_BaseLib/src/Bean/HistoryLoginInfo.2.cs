using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Drabetor;
using Drabetor.Enums;

namespace BaseLib.Bean
{
    public class HistoryLoginInfo
    {
        public static Action<TradeType> HistoryLoginInfoClear;

        public static Action<TradeType> HistoryLoginInfoChanged;

        public static bool IgnoreCase { get; set; }

        public string userId { get; set; }

        public string userPwd { get; set; }

        public string userType { get; set; }

        public string BrokerId { get; set; }

        public string serverIpPort { get; set; }

        private string displayText;

        public string DisplayText
        {
            get
            {
                if (Drabetor.GlobalFunctions.isNull(this.displayText))
                {
                    switch (this.userType)
                    {
                        case "0":
                            this.displayText = this.userId;
                            break;
                        case "1":
                            this.displayText = !GlobalFunctions.isNull(this.AccountType) ? string.Format("{0}({1})", userId, this.AccountType) : userId;
                            break;
                        case "4":
                        case "5":
                            this.displayText = this.userId + ":" + GlobalFunctions.GetServerName(this.serverIpPort, this.userType);
                            break;
                        default:
                            break;
                    }
                }
                return this.displayText;
            }
        }

        private string key;

        public string Key
        {
            get
            {
                if (Drabetor.GlobalFunctions.isNull(this.key))
                {
                    switch (this.userType)
                    {
                        case "0":
                        case "1":
                            this.key = this.userId;
                            break;
                        case "4":
                        case "5":
                            this.key = this.userId + ":" + this.serverIpPort;
                            break;
                        default:
                            this.key = "";
                            break;
                    }
                }
                return this.key;
            }
        }

        public bool IsDefaultUser { get; set; }

        /// <summary>
        /// 账户类型(api登陆时使用)
        /// </summary>
        public string AccountType { get; set; }

        public string StrategyUserId
        {
            get
            {
                switch (this.userType)
                {
                    case "0":
                        return "1" + "," + userId;
                    case "4":
                        return "2" + "," + userId + "," + this.BrokerId;
                    case "5":
                        return "3" + "," + userId + "," + this.BrokerId;
                    default:
                        return userId;
                }
            }
        }

        public string isSaveUserFlag = "";

        public string isSavePwdFlag = "";

        public string MyToString()
        {
            return this.userType + "@" + this.userId + "@" + this.userPwd + "@" + this.isSaveUserFlag + "@" + this.isSavePwdFlag + "@" + this.BrokerId + "@" + this.serverIpPort + "@" + (this.IsDefaultUser ? "0" : "1") + "@" + this.AccountType;
        }

        public override string ToString()
        {
            if (base.ToString() == "BaseLib.Bean.HistoryLoginInfo")
            {
                return this.userId;
            }
            return base.ToString();
        }

        public void MyReadString(string text)
        {
            try
            {
                string[] array = text.Split('@');
                if (array.Length != 9)
                {
                    return;
                }
                this.userType = array[0].Trim();
                this.userId = array[1].Trim();
                this.userPwd = array[2].Trim();
                this.isSaveUserFlag = array[3].Trim();
                this.isSavePwdFlag = array[4].Trim();
                this.BrokerId = array[5].Trim();
                this.serverIpPort = array[6].Trim();
                this.IsDefaultUser = array[7].Trim() == "0";
                this.AccountType = array[8].Trim();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public bool IsEquals(HistoryLoginInfo info)
        {
            try
            {
                if (info == null)
                {
                    return false;
                }
                if (this.userType != info.userType)
                {
                    return false;
                }

                if (HistoryLoginInfo.IgnoreCase)
                {
                    return this.Key.ToLower() == info.Key.ToLower();
                }
                return this.Key == info.Key; ;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }

        /// <summary>
        /// 保存历史登陆信息
        /// </summary>
        public static void SaveHistoryLoginInfo()
        {
            try
            {
                List<string> texts = new List<string>();
                texts.Add("交易类型@用户名@密码@是否保存用户@是否保存密码@经纪商Id@服务器IP地址和接口@默认用户@账户类型");
                BindingList<HistoryLoginInfo> list;
                foreach (var item in GlobalValues.HistoryLoginedDIcInfo)
                {
                    list = GlobalValues.HistoryLoginedDIcInfo[item.Key];
                    for (int i = 0; i < list.Count; i++)
                    {
                        texts.Add(list[i].MyToString());
                    }
                }
                GlobalFunctions.saveFileContent_UTF8(GlobalValues.HistoryLoginedUser, texts);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 添加历史登陆信息
        /// </summary>
        /// <param name="loginInfo"></param>
        public static bool AddHistoryLoginInfo(HistoryLoginInfo loginInfo)
        {
            try
            {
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
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100538", null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null), MessageBoxButtons.OKCancel) != DialogResult.OK)
                    {
                        return false;
                    }
                    list.Remove(oldInfo);
                }

                if (loginInfo.IsDefaultUser)
                {
                    foreach (var info in list)
                    {
                        info.IsDefaultUser = false;
                    }
                }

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
