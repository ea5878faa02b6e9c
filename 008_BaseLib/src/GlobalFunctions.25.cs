using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseLib.TelnoRio.Controls;
using System.Drawing;
using BaseLib.Bean;
using System.ComponentModel;
using System.Xml.Linq;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using BaseLib.Input;
using BaseLib.Menu;
using BaseLib.ZDScrollBar;
using DevExpress.Utils;
using StockCNlib;
using BaseLib.Browser;
using CTPInvoke.Adapter;
using AuthCommon;
using CTPInvoke;
using BaseLib.Trade;
using BaseLib.Bean.TradeCore;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        /// <summary>
        /// Adds up the rest quantity of pending orders for this code that are marked as PINGJIN
        /// closes, on either buy or sell side. Domestic futures read the futures list, INE
        /// contracts read the INE list, and any other stock gives 0.
        /// </summary>
        public static int getGuaDanPingJinNum(StockInfo stock, string buySale)
        {
            int num = 0;
            try
            {
                if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    for (int i = 0; i < GlobalValues.GuaDanDataListFuturesCN.Count; i++)
                    {
                        GuaDanInfo guaDanInfo = GlobalValues.GuaDanDataListFuturesCN[i];
                        if (guaDanInfo.code == stock.code)
                        {
                            if (guaDanInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY && guaDanInfo.addReduce == GlobalConstants.TRADE_KAIPING_PINGJIN)
                            {
                                num += PaseInt(guaDanInfo.restNumber);
                            }
                            else if (guaDanInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE && guaDanInfo.addReduce == GlobalConstants.TRADE_KAIPING_PINGJIN)
                            {
                                num += PaseInt(guaDanInfo.restNumber);
                            }
                        }
                    }
                }
                else if (GlobalFunctions.isInnerContractNengYuan(stock.jiaoyisuo))
                {
                    for (int i = 0; i < GlobalValues.GuaDanDataListIne.Count; i++)
                    {
                        GuaDanInfo guaDanInfo = GlobalValues.GuaDanDataListIne[i];
                        if (guaDanInfo.code == stock.code)
                        {
                            if (guaDanInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY && guaDanInfo.addReduce == GlobalConstants.TRADE_KAIPING_PINGJIN)
                            {
                                num += PaseInt(guaDanInfo.restNumber);
                            }
                            else if (guaDanInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE && guaDanInfo.addReduce == GlobalConstants.TRADE_KAIPING_PINGJIN)
                            {
                                num += PaseInt(guaDanInfo.restNumber);
                            }
                        }
                    }
                }


            }
            catch (Exception ee)
            {
                logException(ee);
            }
            // If an exception is caught, the sum gathered before it is returned, not 0.
            return num;
        }

        /// <summary>
        /// Same as the PINGJIN count, but for orders marked PINGCANG.
        /// </summary>
        public static int getGuaDanPingCangNum(StockInfo stock, string buySale)
        {
            int num = 0;
            try
            {
                if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    for (int i = 0; i < GlobalValues.GuaDanDataListFuturesCN.Count; i++)
                    {
                        GuaDanInfo guaDanInfo = GlobalValues.GuaDanDataListFuturesCN[i];
                        if (guaDanInfo.code == stock.code)
                        {
                            if (guaDanInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY && guaDanInfo.addReduce == GlobalConstants.TRADE_KAIPING_PINGCANG)
                            {
                                num += PaseInt(guaDanInfo.restNumber);
                            }
                            else if (guaDanInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE && guaDanInfo.addReduce == GlobalConstants.TRADE_KAIPING_PINGCANG)
                            {
                                num += PaseInt(guaDanInfo.restNumber);
                            }
                        }
                    }
                }
                else if (GlobalFunctions.isInnerContractNengYuan(stock.jiaoyisuo))
                {
                    for (int i = 0; i < GlobalValues.GuaDanDataListIne.Count; i++)
                    {
                        GuaDanInfo guaDanInfo = GlobalValues.GuaDanDataListIne[i];
                        if (guaDanInfo.code == stock.code)
                        {
                            if (guaDanInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY && guaDanInfo.addReduce == GlobalConstants.TRADE_KAIPING_PINGCANG)
                            {
                                num += PaseInt(guaDanInfo.restNumber);
                            }
                            else if (guaDanInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE && guaDanInfo.addReduce == GlobalConstants.TRADE_KAIPING_PINGCANG)
                            {
                                num += PaseInt(guaDanInfo.restNumber);
                            }
                        }
                    }
                }


            }
            catch (Exception ee)
            {
                logException(ee);
            }
            return num;
        }

        /**
         * 初始化开平comboBox控件
         */
        public static void InitComboBoxKaiPing(StockInfo stock, ZDComboBoxBack combobox, string language)
        {
            try
            {
                // Only futures markets get a list. For any other market the combo box keeps its
                // current data source.
                if (stock.MarketType == GlobalConstants.MarketType_FuturesInner || stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    // The data source is cleared first, then set to the full list when the
                    // exchange supports PINGJIN, and to the shorter list otherwise.
                    combobox.DataSource = null;
                    if (GlobalFunctions.isSupportPingJin(stock.jiaoyisuo))
                    {
                        combobox.DataSource = GlobalValues.kaipinglistAll;
                    }
                    else
                    {
                        combobox.DataSource = GlobalValues.kaipinglist;
                    }
                    // Display and value are the same localized text, so the selected value is a
                    // caption. Any language other than zh-CN or zh-TW falls back to English.
                    if (language == "zh-CN")
                    {
                        combobox.DisplayMember = "txt_zh_CN";
                        combobox.ValueMember = "txt_zh_CN";
                    }
                    else if (language == "zh-TW")
                    {
                        combobox.DisplayMember = "txt_zh_TW";
                        combobox.ValueMember = "txt_zh_TW";
                    }
                    else
                    {
                        combobox.DisplayMember = "txt_en_US";
                        combobox.ValueMember = "txt_en_US";
                    }
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        /**
         * 初始化开平comboBox控件
         */
        public static void InitComboBoxKaiPing(StockInfo stock, ZDLookUpEdit combobox)
        {
            try
            {
                if (stock.MarketType == GlobalConstants.MarketType_FuturesInner || stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    combobox.DataSource = null;
                    if (GlobalFunctions.isSupportPingJin(stock.jiaoyisuo))
                    {
                        combobox.DataSource = GlobalValues.kaipinglistAll;
                    }
                    else
                    {
                        combobox.DataSource = GlobalValues.kaipinglist;
                    }

                }
            }
            catch (Exception e)
            {
                logException(e);
            }
        }


        /**
         * 保存系统自设快捷工具
         */
        public static void SaveSelfToolInfo(BindingList<SelfToolInfo> SelfToolSetList, string selfPath)
        {
            try
            {
                List<string> strs = new List<string>();
                for (int i = 0; i < SelfToolSetList.Count; i++)
                {
                    string csContent = "";
                    csContent = SelfToolSetList[i].MySetToString();
                    strs.Add(csContent);
                }
                saveFileContent_UTF8(selfPath, strs);
            }
            catch (Exception ee)
            {
                logException(ee);
            }
        }

        /**
         * 获取止损单状态集合
         */
        public static List<string> GetStopOrderStatusList()
        {
            try
            {
                // These are the same five statuses CanModifyStrategy treats as final, so the two
                // lists should change together.
                List<string> statusList = new List<string>() { GlobalConstants.TRADE_STATUS_YICHEDAN, GlobalConstants.TRADE_STATUS_YICHEYUDAN, GlobalConstants.TRADE_STATUS_QUETUIZHONGZHI, GlobalConstants.TRADE_STATUS_YIZHONGZHI, GlobalConstants.TRADE_STATUS_WANQUAN };
                return statusList;
            }
            catch (Exception ee)
            {
                logException(ee);
                return null;
            }
        }


        /**
         * 止损、跟踪止损等策略单是否可以修改
         */
        public static Boolean CanModifyStrategy(string strategyCode)
        {
            try
            {
                List<string> statusList = new List<string>();
                statusList.Add(GlobalConstants.TRADE_STATUS_YICHEDAN);
                statusList.Add(GlobalConstants.TRADE_STATUS_YICHEYUDAN);
                statusList.Add(GlobalConstants.TRADE_STATUS_QUETUIZHONGZHI);
                statusList.Add(GlobalConstants.TRADE_STATUS_YIZHONGZHI);
                statusList.Add(GlobalConstants.TRADE_STATUS_WANQUAN);
                // True when no strategy order with this code is still outside the final statuses.
                // A code with no orders also counts as modifiable. On error the answer is false.
                return GlobalValues.WeiTuoDataListStrategy.Count(x => x.code == strategyCode && !statusList.Contains(x.status)) > 0 ? false : true;
            }
            catch (Exception e)
            {
                logException(e);
                return false;
            }
        }

        /** 
         * 清空历史登录密码
         */
        public static void ClearUserPwd(Bean.HistoryLoginInfo loginInfo)
        {
            try
            {
                if (loginInfo == null)
                    return;
                loginInfo.userPwd = "";
                Bean.HistoryLoginInfo.SaveHistoryLoginInfo();
            }
            catch (Exception ee)
            {
                logException(ee);
            }
        }

        /** 
         * 清空历史登录记录
         */
        public static void ClearHistoryLogin(TradeType tradeType,  ServerInfo serverInfo = null)
        {
            try
            {
                LoginUserType loginUserType = AccountManager.GetLoginInfo(tradeType).UserType;
                if (!GlobalValues.HistoryLoginedDIcInfo.ContainsKey(loginUserType)) return;
                var list = GlobalValues.HistoryLoginedDIcInfo[loginUserType];
                if (serverInfo == null)
                {
                    list.Clear();
                }
                else
                {
                    // Matches are copied to a list first, because removing from the list while its
                    // Where query is being enumerated would throw.
                    var ccItems = list.Where(x => x.serverIpPort == serverInfo.IP).ToList();
                    foreach (var cc in ccItems)
                    {
                        list.Remove(cc);
                    }
                }
                // The file is saved before listeners are told, so a handler that reloads reads the
                // cleared state.
                Bean.HistoryLoginInfo.SaveHistoryLoginInfo();
                if (Bean.HistoryLoginInfo.HistoryLoginInfoClear != null)
                    Bean.HistoryLoginInfo.HistoryLoginInfoClear(tradeType);
            }
            catch (Exception ee)
            {
                logException(ee);
            }
        }

        /** 
        * 获取服务器信息
        */
        public static ServerInfo GetServerInfo( string server)
        {
            try
            {
                var serverInfo = ServerInfo.FrontServerCNList.FirstOrDefault(x => x.IP == server);
                return serverInfo;
            }catch(Exception ee)
            {
                logException(ee);
                return null;
            }
        }

        /** 
         * 获取服务器名称
         */
        public static string GetServerName(string server, LoginUserType userType)
        {
            try
            {
                ServerInfo serverInfo = null;
                // Only FuturesCN and Spot have server lists. Any other user type gives "".
                if(userType == LoginUserType.FuturesCN)
                {
                    serverInfo = ServerInfo.FrontServerCNList.FirstOrDefault(x => x.IP == server);
                }
                else if (userType == LoginUserType.Spot)
                {
                    serverInfo = GlobalValues.upperServerListSpot.FirstOrDefault(x => x.IP == server);
                }
                if (serverInfo == null) return "";
                return serverInfo.getServerName();
            }
            catch (Exception ee)
            {
                logException(ee);
                return "";
            }
        }

        /** 
         * 获取历史登录记录中最后一条记录
         */
        public static HistoryLoginInfo GetLatestLoginInfo(LoginUserType tradeType)
        {
            try
            {
                string defaultUser = "";
                BindingList<HistoryLoginInfo> list = null;
                if (GlobalValues.HistoryLoginedDIcInfo.ContainsKey(tradeType))
                    list = GlobalValues.HistoryLoginedDIcInfo[tradeType];
                if (tradeType == LoginUserType.Futures)
                {
                    defaultUser = getIniValueFromDic("Login", "DefaultUserFutures", GlobalValues.SelfSystemSetConfig);
                }

                else if (tradeType == LoginUserType.Stock)
                {
                    defaultUser = getIniValueFromDic("Login", "DefaultUserStockHK", GlobalValues.SelfSystemSetConfig);

                }
                else if (tradeType == LoginUserType.TELNORIO)
                {
                    defaultUser = getIniValueFromDic("Login", "DefaultUserTELNORIO", GlobalValues.SelfSystemSetConfig);
                }
                else if (tradeType == LoginUserType.StockCN)
                {
                    defaultUser = getIniValueFromDic("Login", "DefaultUserStockCN", GlobalValues.SelfSystemSetConfig);
                }
                else if (tradeType == LoginUserType.FuturesCN)
                {
                    defaultUser = getIniValueFromDic("Login", "DefaultUserFuturesInner", GlobalValues.SelfSystemSetConfig);
                    getIniValueFromDic("Login", "DefaultFrontServerFuturesInner", GlobalValues.SelfSystemSetConfig);
                }
                else if (tradeType == LoginUserType.Spot)
                {
                    defaultUser = getIniValueFromDic("Login", "DefaultUserSpot", GlobalValues.SelfSystemSetConfig);
                    getIniValueFromDic("Login", "DefaultFrontServerSpot", GlobalValues.SelfSystemSetConfig);
                }
                if (list == null)
                {
                    list =new  BindingList<Bean.HistoryLoginInfo>();
                }

                // The configured default user is matched against the saved user ids without regard
                // to case. When nothing matches, or the type has no saved list, the result is
                // null.
                var item = list.FirstOrDefault(x => x.userId.ToLower() == defaultUser.ToLower());

                return item;
            }
            catch (Exception ee)
            {
                logException(ee);
                return null;
            }
        }

        /*
         * 获取默认登录的用户账户
         */
        public static HistoryLoginInfo GetDefaultLoginInfo(TradeType tradeType)
        {
            try
            {
                var loginInfotradeType = AccountManager.GetLoginInfo(tradeType).UserType;
                if (!GlobalValues.HistoryLoginedDIcInfo.ContainsKey(loginInfotradeType)) return null;
                var item = GlobalValues.HistoryLoginedDIcInfo[loginInfotradeType].FirstOrDefault(x => x.IsDefaultUser);
                return item;
            }
            catch (Exception ee)
            {
                logException(ee);
                return null;
            }
        }

        /*
        * 交易服务器选择改变事件
        */
        public static void Combox_TradeServer_SelectedIndexChanged(ZDComboBoxBack server, ZDComboBoxBack comboxUser, LoginUserType tradeType )
        {
            try
            {
                ServerInfo sitem = server.SelectedItem as ServerInfo;
                if (sitem == null || !GlobalValues.HistoryLoginedDIcInfo.ContainsKey(tradeType))
                {
                    comboxUser.SelectedIndex = -1;
                    comboxUser.Text = "";
                    return;
                }
                // Only logins saved for the selected server are offered in the user list.
                List<HistoryLoginInfo> bl_user = GlobalValues.HistoryLoginedDIcInfo[tradeType].Where(x => x.serverIpPort == sitem.IP).ToList();
                comboxUser.DataSource = bl_user;
                if (bl_user.Count == 0)
                {
                    comboxUser.SelectedIndex = -1;
                    comboxUser.Text = "";
                    return;
                }
                HistoryLoginInfo latestLoginInfo = GetLatestLoginInfo(tradeType);
                // The latest login is preselected only when it belongs to this server. Otherwise
                // the first entry is used, and index -1 from IndexOf also falls back to 0.
                if (latestLoginInfo != null && latestLoginInfo.serverIpPort == sitem.IP)
                {
                    int index = bl_user.IndexOf(latestLoginInfo);
                    comboxUser.SelectedIndex = index > -1 ? index : 0;
                }
                else
                    comboxUser.SelectedIndex = 0;
            }
            catch (Exception ee)
            {
                logException(ee);
            }
        }

        /*
        * 交易账户改变事件
        */
        public static void Combox_UserId_SelectedIndexChanged(ZDComboBoxBack comboxUser, ZDTextBoxBack txtboxPwd, CheckBox checkboxSaveUser, CheckBox checkboxSavePwd)
        {
            try
            {
                HistoryLoginInfo item = comboxUser.SelectedItem as HistoryLoginInfo;
                if (item == null)
                {
                    // Setting the typed text again lets the combo box resolve it to a list item,
                    // so a user typed by hand still picks up the saved entry.
                    if (!isNull(comboxUser.Text)) comboxUser.SetText(comboxUser.Text);
                    item = comboxUser.SelectedItem as HistoryLoginInfo;
                }
                if (item == null)
                {
                    txtboxPwd.Text = "";
                    checkboxSaveUser.Checked = false;
                    checkboxSavePwd.Checked = false;
                    return;
                }
                txtboxPwd.Text = item.userPwd;
                checkboxSaveUser.Checked = true;
                // "Save password" is ticked only when a non-empty password is stored.
                checkboxSavePwd.Checked = isNull(item.userPwd) ? false : true;

            }
            catch (Exception ee)
            {
                logException(ee);
            }
        }

        public static void Combox_UserId_SelectedIndexChanged(ZDComboBoxBack comboxUser, ZDTextBoxBack txtboxPwd, CheckBox checkboxSaveUser, ZDCheckBox checkboxSavePwd, ZDCheckBox checkboxDefaultUser)
        {
            try
            {

                IList<HistoryLoginInfo> ds = comboxUser.DataSource as IList<HistoryLoginInfo>;
                HistoryLoginInfo item = null;
                if (ds != null)
                    item = ds.FirstOrDefault(x => x.userId.ToLower() == comboxUser.Text.Trim().ToLower());
                if (item == null)
                {
                    if (!isNull(comboxUser.Text)) comboxUser.SetText(comboxUser.Text);
                    item = comboxUser.SelectedItem as HistoryLoginInfo;
                }
                if (item == null)
                {
                    checkboxDefaultUser.Checked = false;
                    return;
                }
                txtboxPwd.Text = item.userPwd;
                // A flag of "0" means the option was saved as ticked. Any other value leaves it
                // unticked.
                if (item.isSaveUserFlag == "0")
                {
                    checkboxSaveUser.Checked = true;
                }
                else
                {
                    checkboxSaveUser.Checked = false;
                }
                if (item.isSavePwdFlag == "0")
                {
                    checkboxSavePwd.Checked = true;
                }
                else
                {
                    checkboxSavePwd.Checked = false;
                }
                checkboxSavePwd.ReadOnly = false;
                checkboxDefaultUser.Checked = item.IsDefaultUser;
                // The default-user box can only be changed while the save-password box is enabled.
                checkboxDefaultUser.ReadOnly = !checkboxSavePwd.CheckedEnable;
            }
            catch (Exception ee)
            {
                logException(ee);
            }
        }

        /*
         * 交易登录验证
         */
        public static Boolean TradeLoginValidate(string userId)
        {
            try
            {
                if (isNull(userId))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100536"));
                    return false;
                }
                return true;
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
                return false;
            }
        }

        public static bool TradeLoginValidate(TradeType tradeType)
        {
            try
            {
                AccountDataInfo loginInfo = AccountManager.GetLoginInfo(tradeType);
                // Without account data the call returns false and shows nothing.
                if (loginInfo == null)
                {
                    return false;
                }
                //数据加载中禁止下单
                if (loginInfo.LoginState == AccountState.LoadingData)
                {
                    MessageBox.Show(getTxtByKey("Msg_Content_100537"));
                    return false;
                }
                //没有登录
                if (loginInfo.LoginState != AccountState.Login)
                {
                    // Any state other than Login blocks the order. When a handler is set, the
                    // login form for that trade type is opened.
                    if (GlobalValues.OpenLoginForm != null)
                    {
                        GlobalValues.OpenLoginForm(loginInfo.TradeType);
                    }
                    return false;
                }
                return true;
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
                return false;
            }
        }

        public static bool TradeLoginValidate(StockInfo stock)
        {
            try
            {
                if (stock == null)
                {
                    return false;
                }
                return TradeLoginValidate(stock.TradeType);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
                return false;
            }
        }


        /*
         * 注册登录信息清空事件
         */
        public static void RegisterHistoryLoginInfoClear(Action<TradeType> action, bool register = true)
        {
            try
            {
                if (register)
                {
                    // Both adding and removing happen only while ShowLoginControl is true, so a
                    // handler added earlier stays attached if the flag is false when it is
                    // removed.
                    if (GlobalValues.ShowLoginControl)
                        HistoryLoginInfo.HistoryLoginInfoClear += action;
                }
                else
                {
                    if (GlobalValues.ShowLoginControl)
                        HistoryLoginInfo.HistoryLoginInfoClear -= action;
                }
            }
            catch (Exception ee)
            {
                logException(ee);
            }
        }

        public static Color ChangeColor(Color color, float correctionFactor)
        {
            try
            {
                float red = (float)color.R;
                float green = (float)color.G;
                float blue = (float)color.B;

                // A negative factor darkens by scaling each channel by 1 + factor: -0.2 turns 200
                // into 160. A positive factor moves each channel toward 255 by that fraction: 0.5
                // turns 100 into 177.5, which is truncated to 177.
                if (correctionFactor < 0)
                {
                    correctionFactor = 1 + correctionFactor;
                    red *= correctionFactor;
                    green *= correctionFactor;
                    blue *= correctionFactor;
                }
                else
                {
                    red = (255f - red) * correctionFactor + red;
                    green = (255 - green) * correctionFactor + green;
                    blue = (255 - blue) * correctionFactor + blue;

                }

                // Clamping keeps channels in 0..255 for factors outside -1..1. Alpha is kept from
                // the input.
                if (red < 0)
                    red = 0;
                if (red > 255)
                    red = 255;

                if (green < 0)
                    green = 0;
                if (green > 255)
                    green = 255;

                if (blue < 0)
                    blue = 0;
                if (blue > 255)
                    blue = 255;
                return Color.FromArgb(color.A, (int)red, (int)green, (int)blue);
            }
            catch (Exception ee)
            {
                logException(ee);
                // On failure an empty Color with all components zero is returned.
                return new Color();
            }
        }


        /*
         * 判断两个字符串相等(约定null等于empty)
         */
        public static bool IsEquals(string str1, string str2)
        {
            try
            {
                // Null and empty count as equal. The comparison is ordinal and case-sensitive.
                if (isNull(str1)) str1 = "";
                if (isNull(str2)) str2 = "";
                return str1.Equals(str2);
            }
            catch (Exception ee)
            {
                logException(ee);
                return false;
            }
        }

        /*
         * 获取系统显示比例
         */
        public static void setSystemScaleRate()
        {
            int x = 96;
            int y = 96;
            SystemDPI.getSystemDpi(ref x, ref y);
            // The rate is DPI relative to 96. For example, 144 DPI gives 1.5.
            float rate = (float)x / 96f;
            GlobalValues.SystemDpi = rate;
            int screen = Screen.PrimaryScreen.Bounds.Width;
            // The scale rate follows DPI only when resize-by-DPI is on, or when DPI is already 96.
            // Otherwise layouts stay at 1.0 while SystemDpi still records the real ratio.
            if (GlobalValues.isResizeByDPI || GlobalValues.SystemDpi == 1)
                GlobalValues.SystemScaleRate = rate;
            else
                GlobalValues.SystemScaleRate = 1.0f;
        }

        /*
         * 字体缩放
         */
        public static void ChangeTheFont(Control target, float rate)
        {
            // A rate of 0 means "use the system scale rate". When that is 1.0 nothing is changed
            // at all.
            if (rate == 0)
            {
                if (GlobalValues.SystemScaleRate == 1.0d)
                    return;
                else
                    rate = GlobalValues.SystemScaleRate;
            }
            // Scroll bars take the rate through their own ScaleRate and return early. Their
            // children, font and size are not touched here.
            if (target is ColoredHScrollBar)
            {
                (target as ColoredHScrollBar).ScaleRate = rate;
                return;
            }

            if (target is ColoredVScrollBar)
            {
                (target as ColoredVScrollBar).ScaleRate = rate;
                return;
            }
            // ZDCheckBoxEX children are not visited, so only the check box's own font and size are
            // scaled.
            if (target.Controls.Count > 0 && !(target is ZDCheckBoxEX))
            {
                foreach (Object ctl in target.Controls)
                {
                    ChangeTheFont(ctl as Control, rate);
                }
            }
            // AutoScaleMode is turned off so WinForms does not apply its own scaling on top of the
            // manual one.
            if (target is Form)
            {
                (target as Form).AutoScaleMode = AutoScaleMode.None;
            }
            else if (target is SwitchMenu)
            {
                (target as UserControl).AutoScaleMode = AutoScaleMode.None;
            }
            else if (target is UserControl && !(target is ZDTextBox))
            {
                (target as UserControl).AutoScaleMode = AutoScaleMode.None;
            }
            // Sizes are divided by the rate, not multiplied. At rate 1.5 a 12pt font becomes 8pt
            // and a 90px width becomes 60px.
            float f = target.Font.Size / rate;
            // The size is captured before the font is replaced, because assigning a font can
            // resize the control. The manual resize below must start from the earlier size.
            Size size = target.Size;
            target.Font = new Font(target.Font.FontFamily, f, target.Font.Style);
            if (target is ZDLoginMenu)
            {
                target.Width = (int)Math.Ceiling(size.Width / rate);
            }
            else if (target is ZDTextBoxBack)
            {
                (target as ZDTextBoxBack).Width = (int)Math.Ceiling(size.Width / rate);
                (target as ZDTextBoxBack).Height = (int)Math.Ceiling(size.Height / rate);
            }
            else if (target is ZDTextBoxWithUpDown)
            {
                (target as ZDTextBoxWithUpDown).Width = (int)Math.Ceiling(size.Width / rate);
                (target as ZDTextBoxWithUpDown).Height = (int)Math.Ceiling(size.Height / rate);
            }
            else if (target is ZDButton)
            {
                target.Width = (int)Math.Ceiling(size.Width / rate);
                target.Height = (int)Math.Ceiling(size.Height / rate);

                if (target is ZDButtonPrice)
                {
                    ZDButtonPrice zd = target as ZDButtonPrice;
                    f = zd.PriceFont.Size / rate;
                    zd.PriceFont = new Font(zd.PriceFont.FontFamily, f, zd.PriceFont.Style);
                }
            }
            else if (target is ZDNumericUpDown)
            {
                target.Width = (int)Math.Ceiling(size.Width / rate);
                target.Height = (int)Math.Ceiling(size.Height / rate);
            }
            else if (target is TableLayoutPanel)
            {
                ChangeTheFont(target as TableLayoutPanel, rate);
            }
            else if (target is ZDComboBoxBack)
            {
                target.Width = (int)Math.Ceiling(size.Width / rate);
            }
            else if (target is ZDComboBox)
            {
                // A combo box is never made narrower than its drop-down width.
                int w = (int)Math.Ceiling(size.Width / rate);
                if (w < (target as ZDComboBox).DropDownWidth)
                    target.Width = (target as ZDComboBox).DropDownWidth;
                else
                    target.Width = w;
            }
            if (target.ContextMenuStrip != null)
            {
                target.ContextMenuStrip.Font = target.Font;
            }
        }

        /*
        * 字体缩放
        */
        public static Font ChangeTheFont(Font f, float rate)
        {
            if (rate == 0)
            {
                if (GlobalValues.SystemScaleRate == 1.0d)
                    return f;
                else
                    rate = GlobalValues.SystemScaleRate;
            }
            float size = f.Size / rate;
            return new Font(f.FontFamily, size, f.Style);
        }

        /*
         * 布局缩放
         */
        public static void ChangeTheFont(TableLayoutPanel target, float rate)
        {
            if (rate == 0)
            {
                if (GlobalValues.SystemScaleRate == 1.0d)
                    return;
                else
                    rate = GlobalValues.SystemScaleRate;
            }
            float height = 0;

            foreach (RowStyle row in target.RowStyles)
            {
                // Only Absolute rows and columns are rescaled, rounded up: 25px at rate 1.5
                // becomes 17. Percent and AutoSize entries keep their values.
                if (row.SizeType == SizeType.Absolute)
                {
                    height = row.Height;
                    row.Height = (float)Math.Ceiling(height / rate);
                }

            }
            foreach (ColumnStyle col in target.ColumnStyles)
            {
                if (col.SizeType == SizeType.Absolute)
                {
                    height = col.Width;
                    col.Width = (float)Math.Ceiling(height / rate);
                }
            }
        }

        /// <summary>
        /// 提示请求通讯编号
        /// </summary>
        public static void showRidMsg()
        {
            MessageBox.Show(getTxtByKey("Msg_Content_100555"));
        }

        /// <summary>
        /// 策略明细-买卖方向
        /// </summary>
        public static string GetStrategyDetailBuySale(string strategyBuySale, StrategyDetailDef strategyDetail)
        {
            try
            {
                int s = 0;
                if (strategyBuySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    s = strategyDetail.direct;
                }
                else
                {
                    // Here direct is 1 or 2, and 3 - direct swaps them, so a sell strategy
                    // reverses each leg's side. After the mapping, any value other than 1 is
                    // reported as a sale.
                    s = 3 - strategyDetail.direct;
                }
                return s == 1 ? GlobalConstants.TRADE_BUYSALE_BUY : GlobalConstants.TRADE_BUYSALE_SALE;
            }
            catch (Exception ee)
            {
                logException(ee);
                return "";
            }
        }


        ///<summary>
        ///手动补单
        ///</summary>
        public static Dictionary<BaseLib.Bean.WeiTuoInfo, BaseLib.StockInfo> GetManualComplementOrderList(BaseLib.Bean.WeiTuoInfo strategyOrder)
        {
            try
            {
                BaseLib.Bean.WeiTuoInfo activeOrder = StrategyGlobalFunctions.FirstActiveOrder(strategyOrder);
                Dictionary<WeiTuoInfo, StockInfo> dic = new Dictionary<BaseLib.Bean.WeiTuoInfo, StockInfo>();
                // With no active order the result is an empty dictionary, not null. Null is
                // returned only when an exception is caught.
                if (activeOrder == null)
                {
                    return dic;
                }

                BaseLib.Bean.WeiTuoInfo weituo = new BaseLib.Bean.WeiTuoInfo();
                // Index 0 of selfList is treated as the active leg and index 1 as the first
                // passive leg, so at least two details are required. Fewer ends in the catch and
                // returns null.
                var strategyDetail = strategyOrder.strategyInfo.selfList[0];
                StockInfo stock = getStockInfoByStrategyDetailInfo(strategyDetail);
                // Net filled quantity on the active leg is opened minus closed. This step takes
                // the part left over after whole multiples of the leg's quantity. Example: 7
                // filled, 2 closed and quantity 3 give a net of 5, which is 1 whole lot and a
                // remainder of 2.
                decimal complementNum = (decimal)(strategyOrder.zhudongFilledNum - strategyOrder.zhudongPingcangFilledNum) % strategyDetail.quantity;
                int count = (int)System.Math.Floor((decimal)(strategyOrder.zhudongFilledNum - strategyOrder.zhudongPingcangFilledNum) / strategyDetail.quantity);
                if (complementNum != 0)
                {
                    // A partial lot is topped up to the next multiple, and the lot count is raised
                    // so the passive legs are sized for it too. With net 5 and quantity 3 this
                    // orders 1 more and count becomes 2. When net is an exact multiple, the active
                    // leg gets "0".
                    weituo.tradeNumber = (strategyDetail.quantity - complementNum).ToString();
                    count++;
                }
                else
                {
                    weituo.tradeNumber = "0";
                }

                weituo.buySale = activeOrder.buySale;
                dic.Add(weituo, stock);


                // The passive legs always take the side opposite to the active order, whatever
                // direction their own detail carries.
                string bDBuySale = activeOrder.buySale == GlobalConstants.TRADE_BUYSALE_BUY ? GlobalConstants.TRADE_BUYSALE_SALE : GlobalConstants.TRADE_BUYSALE_BUY;


                weituo = new BaseLib.Bean.WeiTuoInfo();
                strategyDetail = strategyOrder.strategyInfo.selfList[1];
                stock = getStockInfoByStrategyDetailInfo(strategyDetail);
                // The passive leg target is its own per-lot quantity times the lot count, minus
                // what it has already filled. Example: quantity 2, count 2 and 3 already filled
                // give 1.
                weituo.tradeNumber = (strategyDetail.quantity * count - strategyOrder.beidongFilledNum).ToString();
                weituo.buySale = bDBuySale;

                dic.Add(weituo, stock);

                if (strategyOrder.strategyInfo.selfList.Count > 2)
                {
                    weituo = new BaseLib.Bean.WeiTuoInfo();
                    strategyDetail = strategyOrder.strategyInfo.selfList[2];
                    stock = getStockInfoByStrategyDetailInfo(strategyDetail);
                    // The optional third leg is sized the same way against its own fill counter,
                    // beidongFilledNum2.
                    weituo.tradeNumber = (strategyDetail.quantity * count - strategyOrder.beidongFilledNum2).ToString();
                    weituo.buySale = bDBuySale;

                    dic.Add(weituo, stock);
                }

                return dic;
            }
            catch (Exception ee)
            {
                logException(ee);
                return null;
            }
        }

        ///<summary>
        ///订单交易类型转义
        ///</summary>
        public static string GetOrderTradeTypeDesc(string orderTradeType)
        {
            try
            {
                // Any code other than "1" or "2", null included, is described as an ordinary
                // order.
                switch (orderTradeType)
                {
                    case "1":
                        return GlobalFunctions.getTxtByKey("Common_Order_TradeType_Sell");
                    case "2":
                        return GlobalFunctions.getTxtByKey("Common_Order_TradeType_ClearSell");
                    default:
                        return GlobalFunctions.getTxtByKey("Common_Order_TradeType_Ordinary");

                }
            }
            catch(Exception ee)
            {
                logException(ee);
                return "";
            }
        }


        /// <summary>
        /// 返回字符相对于高度的最佳字号
        /// </summary>
        public static float GetFontSizeByHeight(float height, string fontNm, FontStyle style, string str, Control target, Graphics g)
        {
            // With no text to measure, the control's current font size is returned unchanged.
            if (string.IsNullOrEmpty(str))
                return target.Font.Size;
            float size = (float)3;
            // Grows the size in 0.1 steps and stops before the first size whose measured height
            // exceeds the target. The result is the largest tested size that still fits, and never
            // less than 3.
            while (true)
            {
                SizeF s = g.MeasureString(str, new Font(fontNm, size + (float)0.1, style));
                if (s.Height > height)
                    break;
                size += (float)0.1;
            }
            return size;
        }

    }
}
