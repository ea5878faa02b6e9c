/*
 * Fills login dialog controls from remembered login history, sizes combo boxes to fit their
 * localized item texts, picks how far back to request chart data for each bar type, and loads
 * colour style tables from an ini file. The login overloads share
 * GlobalValues.HistoryLoginedDIcInfo, a map from a trade-type key to a BindingList of
 * HistoryLoginInfo entries. The combo shows each entry's userId, and the password box and
 * checkboxes follow the chosen entry. The numeric-code overload takes its default user from an ini
 * key, while the TradeType overloads use GetLatestLoginInfo. Every method catches and logs its
 * exceptions, so a failure can leave controls partly set instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Windows.Forms;
using BaseLib.Bean;
using CommonClassLib;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Collections.Concurrent;

namespace BaseLib
{
    public partial class GlobalFunctions
    {

        /// <summary>
        /// Older overload keyed by a numeric string code. It reads the default user name from the
        /// Login section of GlobalValues.SelfSystemSetConfig, with a different key per code,
        /// instead of asking for the latest login.
        /// </summary>
        public static void initHistoryLoginedUser(ZDComboBoxBack comboxUser, ZDTextBoxBack txtboxPwd, CheckBox checkboxSaveUser, string userType)
        {
            try
            {
                string defaultUser = "";
                // Stays null for an unlisted code such as "3", or when the map has no list for the
                // code; both cases end up with an empty list.
                BindingList<BaseLib.Bean.HistoryLoginInfo> hi = null;
                //0：期货；1：港股；2：沪深；4：内盘，5：现货
                if (userType == "0")
                {

                    if (GlobalValues.HistoryLoginedDIcInfo.ContainsKey(userType))
                    {
                        hi = GlobalValues.HistoryLoginedDIcInfo[userType];
                    }

                    defaultUser = getIniValueFromDic("Login", "DefaultUserFutures", GlobalValues.SelfSystemSetConfig);
                }
                else if (userType == "1")
                {
                    if (GlobalValues.HistoryLoginedDIcInfo.ContainsKey(userType))
                    {
                        hi = GlobalValues.HistoryLoginedDIcInfo[userType];
                    }

                    defaultUser = getIniValueFromDic("Login", "DefaultUserStockHK", GlobalValues.SelfSystemSetConfig);
                }
                else if (userType == "2")
                {
                    if (GlobalValues.HistoryLoginedDIcInfo.ContainsKey(userType))
                    {
                        hi = GlobalValues.HistoryLoginedDIcInfo[userType];
                    }

                    defaultUser = getIniValueFromDic("Login", "DefaultUserStockCN", GlobalValues.SelfSystemSetConfig);
                }
                else if (userType == "4")
                {
                    if (GlobalValues.HistoryLoginedDIcInfo.ContainsKey(userType))
                    {
                        hi = GlobalValues.HistoryLoginedDIcInfo[userType];
                    }

                    defaultUser = getIniValueFromDic("Login", "DefaultUserFuturesInner", GlobalValues.SelfSystemSetConfig);
                }
                else if (userType == "5")
                {
                    if (GlobalValues.HistoryLoginedDIcInfo.ContainsKey(userType))
                    {
                        hi = GlobalValues.HistoryLoginedDIcInfo[userType];
                    }

                    defaultUser = getIniValueFromDic("Login", "DefaultUserSpot", GlobalValues.SelfSystemSetConfig);
                }

                if (hi == null)
                {
                    // Unlike the TradeType overloads, this empty list is not stored in the map, so
                    // it is bound only to this combo.
                    hi = new BindingList<HistoryLoginInfo>();
                }

                // Binding only when the list differs leaves an existing binding untouched on
                // repeated calls.
                if (comboxUser.DataSource != hi)
                {
                    comboxUser.DataSource = hi;
                }
                if (string.IsNullOrEmpty(comboxUser.DisplayMember))
                {
                    // Each HistoryLoginInfo is shown by its userId property.
                    comboxUser.DisplayMember = "userId";
                }

                if (!string.IsNullOrEmpty(defaultUser))
                {
                    // If the ini names a user that is not in the history, the lookup yields null
                    // and IndexOf returns -1, which clears the selection. The save-user box is
                    // still checked and the password box is emptied.
                    HistoryLoginInfo defaultUserInfo = hi.FirstOrDefault(x => x.userId == defaultUser);
                    comboxUser.SelectedIndex = hi.IndexOf(defaultUserInfo);

                    checkboxSaveUser.Checked = true;
                    if (defaultUserInfo == null)
                    {
                        txtboxPwd.Text = "";
                    }
                    else
                    {
                        txtboxPwd.Text = defaultUserInfo.userPwd;
                    }
                }
                else if (hi.Count > 0)
                {
                    // With no ini default, the first history entry is selected; the password box
                    // is not touched on this path.
                    comboxUser.SelectedIndex = 0;
                    checkboxSaveUser.Checked = true;
                }
                else
                {
                    // With no history and no default, the user text is cleared and saving is off.
                    comboxUser.Text = "";
                    checkboxSaveUser.Checked = false;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Maps a string to a TradeType by comparing it with each enum value's description. Only
        /// Futures and StockHA are recognised; any other string returns without changing the
        /// controls.
        /// </summary>
        public static void initHistoryLoginedUser(ZDComboBoxBack comboxUser, ZDTextBoxBack txtboxPwd, CheckBox checkboxSaveUser, CheckBox checkboxSavePwd, string userType)
        {
            try
            {
                TradeType tradeType;
                if (userType == EnumExtension.GetDescription(TradeType.Futures, true))
                {
                    tradeType = TradeType.Futures;
                }
                else if (userType == EnumExtension.GetDescription(TradeType.StockHA, true))
                {
                    tradeType = TradeType.StockHA;
                }
                else
                {
                    return;
                }
                initHistoryLoginedUser(comboxUser, txtboxPwd, checkboxSaveUser, checkboxSavePwd, tradeType);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        public static void initHistoryLoginedUser(ZDComboBoxBack comboxUser, ZDTextBoxBack txtboxPwd, CheckBox checkboxSaveUser, CheckBox checkboxSavePwd, TradeType tradeType)
        {
            try
            {
                BindingList<BaseLib.Bean.HistoryLoginInfo> hi;

                // The enum description is the map key, so this overload and the other TradeType
                // overloads share the same lists.
                string tradeTypeStr = tradeType.GetDescription(true);
                if (GlobalValues.HistoryLoginedDIcInfo.ContainsKey(tradeTypeStr))
                {
                    hi = GlobalValues.HistoryLoginedDIcInfo[tradeTypeStr];
                }
                else
                {
                    // A missing key gets a new empty list that is stored in the map, so later
                    // calls for this trade type bind to the same list.
                    hi = new BindingList<HistoryLoginInfo>();
                    GlobalValues.HistoryLoginedDIcInfo.TryAdd(tradeTypeStr, hi);
                }

                if (comboxUser.DataSource != hi)
                {
                    comboxUser.DataSource = hi;
                }
                if (string.IsNullOrEmpty(comboxUser.DisplayMember))
                {
                    comboxUser.DisplayMember = "userId";
                }

                // The prefilled entry comes from GetLatestLoginInfo rather than from an ini key.
                HistoryLoginInfo defaultUserInfo = GetLatestLoginInfo(tradeType);
                if (defaultUserInfo == null)
                {
                    // Without any history, every field is cleared and both save boxes are
                    // unchecked.
                    comboxUser.Text = "";
                    txtboxPwd.Text = "";
                    checkboxSaveUser.Checked = false;
                    checkboxSavePwd.Checked = false;
                    return;
                }

                comboxUser.SetText(defaultUserInfo.userId);
                checkboxSaveUser.Checked = true;
                txtboxPwd.Text = defaultUserInfo.userPwd;
                // The save-password box reflects whether a password was stored with the entry, as
                // judged by isNull.
                checkboxSavePwd.Checked = !isNull(defaultUserInfo.userPwd);

            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Same as the previous overload except in two ways: with no history both save boxes start
        /// checked, and a default-user checkbox is set from the entry's IsDefaultUser flag.
        /// </summary>
        public static void initHistoryLoginedUser(ZDComboBoxBack comboxUser, ZDTextBoxBack txtboxPwd, CheckBox checkboxSaveUser, CheckBox checkboxSavePwd,
            CheckBox checkboxDefaultUser, TradeType tradeType)
        {
            try
            {
                BindingList<BaseLib.Bean.HistoryLoginInfo> hi;

                string tradeTypeStr = tradeType.GetDescription(true);
                if (GlobalValues.HistoryLoginedDIcInfo.ContainsKey(tradeTypeStr))
                {
                    hi = GlobalValues.HistoryLoginedDIcInfo[tradeTypeStr];
                }
                else
                {
                    hi = new BindingList<HistoryLoginInfo>();
                    GlobalValues.HistoryLoginedDIcInfo.TryAdd(tradeTypeStr, hi);
                }

                if (comboxUser.DataSource != hi)
                {
                    comboxUser.DataSource = hi;
                }
                if (string.IsNullOrEmpty(comboxUser.DisplayMember))
                {
                    comboxUser.DisplayMember = "userId";
                }

                HistoryLoginInfo defaultUserInfo = GetLatestLoginInfo(tradeType);
                if (defaultUserInfo == null)
                {
                    comboxUser.Text = "";
                    txtboxPwd.Text = "";
                    // Here the defaults lean toward saving, unlike the overload above, which
                    // unchecks both boxes.
                    checkboxSaveUser.Checked = true;
                    checkboxSavePwd.Checked = true;
                    return;
                }

                comboxUser.SetText(defaultUserInfo.userId);
                checkboxSaveUser.Checked = true;
                txtboxPwd.Text = defaultUserInfo.userPwd;
                checkboxSavePwd.Checked = !isNull(defaultUserInfo.userPwd);
                // This box keeps its previous state when there is no history, since that path
                // returns before reaching it.
                checkboxDefaultUser.Checked = defaultUserInfo.IsDefaultUser;
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Variant with a server combo. It sets the user combo's DisplayMember but does not bind it
        /// to the history list, and it restores the server that the latest login used.
        /// </summary>
        public static void initHistoryLoginedUser(ZDComboBoxBack server, ZDComboBoxBack comboxUser, ZDTextBoxBack txtboxPwd, CheckBox checkboxSaveUser, CheckBox checkboxSavePwd,
            TradeType tradeType)
        {
            try
            {
                if (string.IsNullOrEmpty(comboxUser.DisplayMember))
                {
                    comboxUser.DisplayMember = "userId";
                }

                HistoryLoginInfo defaultUserInfo = GetLatestLoginInfo(tradeType);
                if (defaultUserInfo == null)
                {
                    // With no history, the first server is preselected when the list has any; an
                    // empty server list is left alone.
                    if (server.Items.Count > 0)
                    {
                        server.SelectedIndex = 0;
                    }
                    comboxUser.Text = "";
                    txtboxPwd.Text = "";
                    checkboxSaveUser.Checked = false;
                    checkboxSavePwd.Checked = false;
                    return;
                }

                // The stored serverIpPort is turned into a display name by GetServerName for this
                // trade type's key, and that name becomes the server combo's text.
                server.SetText(GetServerName(defaultUserInfo.serverIpPort, tradeType.GetDescription(true)));
                // Called after the server text is set and before the user text, so whatever it
                // does to the user combo happens before the saved user id is written into it.
                Combox_TradeServer_SelectedIndexChanged(server, comboxUser, tradeType);

                comboxUser.SetText(defaultUserInfo.userId);
                txtboxPwd.Text = defaultUserInfo.userPwd;
                checkboxSaveUser.Checked = true;
                checkboxSavePwd.Checked = !isNull(defaultUserInfo.userPwd);

            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Server variant that also sets a default-user checkbox. Its no-history path checks both
        /// save boxes instead of clearing them.
        /// </summary>
        public static void initHistoryLoginedUser(ZDComboBoxBack server, ZDComboBoxBack comboxUser, ZDTextBoxBack txtboxPwd, CheckBox checkboxSaveUser, CheckBox checkboxSavePwd,
            CheckBox checkboxDefaultUser, TradeType tradeType)
        {
            try
            {
                if (string.IsNullOrEmpty(comboxUser.DisplayMember))
                {
                    comboxUser.DisplayMember = "userId";
                }

                HistoryLoginInfo defaultUserInfo = GetLatestLoginInfo(tradeType);
                if (defaultUserInfo == null)
                {
                    if (server.Items.Count > 0)
                    {
                        server.SelectedIndex = 0;
                    }
                    comboxUser.Text = "";
                    txtboxPwd.Text = "";
                    // With no history, saving is on by default, matching the non-server overload
                    // that takes a default-user checkbox.
                    checkboxSaveUser.Checked = true;
                    checkboxSavePwd.Checked = true;
                    return;
                }

                server.SetText(GetServerName(defaultUserInfo.serverIpPort, tradeType.GetDescription(true)));
                Combox_TradeServer_SelectedIndexChanged(server, comboxUser, tradeType);

                comboxUser.SetText(defaultUserInfo.userId);
                txtboxPwd.Text = defaultUserInfo.userPwd;
                checkboxSaveUser.Checked = true;
                checkboxSavePwd.Checked = !isNull(defaultUserInfo.userPwd);
                checkboxDefaultUser.Checked = defaultUserInfo.IsDefaultUser;

            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }


        /// <summary>
        /// Measures each item's text in the current language and widens the drop-down to fit the
        /// widest one. The combo itself is widened only when isFlag is true.
        /// </summary>
        public static void SetComBoboxWith(ZDComboBox cmb, bool isFlag = false)
        {
            try
            {
                Graphics g = cmb.CreateGraphics();
                Font font = cmb.Font;
                // Room for a vertical scroll bar is added only when there are more items than the
                // drop-down shows at once, since only then does the list scroll.
                int vertScrollBarWidth = (cmb.Items.Count > cmb.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0;

                int width = 0;
                for (int i = 0; i < cmb.Items.Count; i++)
                {
                    // Items are expected to be ComboboxInfo. Any other item makes info null, so
                    // reading its text throws and the exception is logged with no width applied.
                    ComboboxInfo info = cmb.Items[i] as ComboboxInfo;
                    // A language other than the three listed measures an empty string, so that
                    // item contributes only the scroll bar width.
                    string currLangguge = "";
                    if (GlobalValues.currentLanguage == "zh-CN")
                    {
                        currLangguge = info.txt_zh_CN;
                    }
                    else if (GlobalValues.currentLanguage == "zh-TW")
                    {
                        currLangguge = info.txt_zh_TW;
                    }
                    else if (GlobalValues.currentLanguage == "en-US")
                    {
                        currLangguge = info.txt_en_US;
                    }

                    // The candidate width is the text width plus the scroll bar width; the cast
                    // truncates the fractional measured width.
                    if (width < (int)g.MeasureString(currLangguge, font).Width + vertScrollBarWidth)
                    {
                        width = (int)g.MeasureString(currLangguge, font).Width + vertScrollBarWidth;
                    }
                }

                // Example: texts measuring 80.6 and 120.4 pixels, in a 12-item combo with
                // MaxDropDownItems 8 and a 17-pixel scroll bar, give 137, then 152 after this
                // padding.
                width += 15;

                //combox宽度设置
                if (cmb.Width < width)
                {
                    // A combo narrower than the needed width always gets the wider drop-down. With
                    // the 152 example and a 100-pixel combo, the control stays 100 wide unless
                    // isFlag is set.
                    if (isFlag)
                    {
                        cmb.Width = width;
                    }
                    cmb.DropDownWidth = width;
                }
                else
                {
                    // A combo that is already wide enough keeps its width, and its drop-down
                    // matches it.
                    cmb.DropDownWidth = cmb.Width;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }

        }



        /// <summary>
        /// Overload for ZDComboBoxBack that always widens the control itself when needed, then
        /// makes the drop-down exactly as wide as the control.
        /// </summary>
        public static void SetComBoboxWith(ZDComboBoxBack cmb)
        {
            try
            {
                Graphics g = cmb.CreateGraphics();
                Font font = cmb.Font;
                int vertScrollBarWidth = (cmb.Items.Count > cmb.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0;

                int width = 0;
                for (int i = 0; i < cmb.Items.Count; i++)
                {
                    ComboboxInfo info = cmb.Items[i] as ComboboxInfo;
                    string currLangguge = "";
                    if (GlobalValues.currentLanguage == "zh-CN")
                    {
                        currLangguge = info.txt_zh_CN;
                    }
                    else if (GlobalValues.currentLanguage == "zh-TW")
                    {
                        currLangguge = info.txt_zh_TW;
                    }
                    else if (GlobalValues.currentLanguage == "en-US")
                    {
                        currLangguge = info.txt_en_US;
                    }

                    if (width < (int)g.MeasureString(currLangguge, font).Width + vertScrollBarWidth)
                    {
                        width = (int)g.MeasureString(currLangguge, font).Width + vertScrollBarWidth;
                    }
                }

                width += 15;

                //combox宽度设置
                if (cmb.Width < width)
                {
                    cmb.Width = width;
                }
                // Set after any widening, so the drop-down ends up equal to the combo's final
                // width.
                cmb.DropDownWidth = cmb.Width;
            }
            catch (Exception ex)
            {
                logException(ex);
            }

        }




        /// <summary>
        /// Returns the start time for a data request of bar type ktyp, as unCalTime minus a fixed
        /// span for that type.
        /// </summary>
        public static DateTime calSendMessageStartTime(string ktyp, DateTime unCalTime)
        {
            // Seeded with the current time, so an unrecognised ktyp, or a failure, returns now
            // instead of a start before unCalTime.
            DateTime timeKey = DateTime.Now;
            try
            {
                // A time whose text matches DateTime's default value in the form shown is replaced
                // with the current time before the span is subtracted.
                if (unCalTime.ToString() == "0001-01-01 00:00:00")
                {
                    unCalTime = DateTime.Now;
                }

                // Equals is called on the constants, so a null ktyp matches nothing instead of
                // throwing. For MIN60 the start is unCalTime minus 180 days. The five-year spans
                // are calendar years, so a base on 29 February lands on 28 February.
                if (MarketConst.DAY.Equals(ktyp) || MarketConst.WEEK.Equals(ktyp) || MarketConst.MONTH.Equals(ktyp) || MarketConst.YEAR.Equals(ktyp))
                {
                    //日K，周K，月K，年K：5年
                    timeKey = unCalTime.AddYears(-5);
                }
                else if (MarketConst.MIN01.Equals(ktyp))
                {
                    //1分钟：15天
                    timeKey = unCalTime.AddDays(-15);
                }
                else if (MarketConst.MIN03.Equals(ktyp))
                {
                    //3分钟：30天
                    timeKey = unCalTime.AddDays(-30);
                }
                else if (MarketConst.MIN05.Equals(ktyp) || MarketConst.MIN15.Equals(ktyp) || MarketConst.MIN30.Equals(ktyp))
                {
                    //5，15，30分钟：90天
                    timeKey = unCalTime.AddDays(-90);
                }
                else if (MarketConst.MIN60.Equals(ktyp))
                {
                    //60分钟：180天
                    timeKey = unCalTime.AddDays(-180);
                }
                else if (MarketConst.SEC30.Equals(ktyp))
                {
                    //30秒：1天
                    timeKey = unCalTime.AddDays(-1);
                }
                else if (MarketConst.ANY_DAYS.Equals(ktyp))
                {
                    //任意天K线：5年
                    timeKey = unCalTime.AddYears(-5);
                }
                else if (MarketConst.ANY_MINUTES.Equals(ktyp))
                {
                    //任意分钟K线：90天
                    timeKey = unCalTime.AddDays(-90);
                }
                else if (MarketConst.ANY_SECONDS.Equals(ktyp))
                {
                    //任意秒K线：1天
                    timeKey = unCalTime.AddDays(-1);
                }
                else if (MarketConst.TICK.Equals(ktyp))
                {
                    //分时：1天
                    timeKey = unCalTime.AddDays(-1);
                }
            }
            catch (Exception ex)
            {
                // The input time is logged in text form next to the exception, so the failing
                // input can be identified.
                BaseLib.GlobalFunctions.logOperation("calSendMessageStartTime异常：" + unCalTime.ToString());
                BaseLib.GlobalFunctions.logException(ex);
            }
            return timeKey;
        }

        /// <summary>
        /// Rebuilds the style map from config\FileName under the directory returned by
        /// getCurrentDirectory; FileName defaults to style.ini.
        /// </summary>
        public static void createSetting(string FileName = "style.ini")
        {
            try
            {
                string fileName = getCurrentDirectory() + "\\config\\" + FileName;

                // Cleared first because TryAdd leaves an existing key untouched. Without this step
                // a reload would keep the old lists, and the new ones would never be stored.
                GlobalValues.gDIcSetting.Clear();

                //动态创建颜色数据
                System.Collections.Generic.List<string[]> stringDataArr1 = createListData();
                // Each key's fresh list from createListData is stored before readStyleFromIni runs
                // for that key, so the list is already in the map when the read happens.
                GlobalValues.gDIcSetting.TryAdd("comm", stringDataArr1);
                readStyleFromIni("comm", fileName);

                //白色
                System.Collections.Generic.List<string[]> stringDataArr2 = createListData();
                GlobalValues.gDIcSetting.TryAdd("bai", stringDataArr2);
                readStyleFromIni("bai", fileName);

                //黑色
                System.Collections.Generic.List<string[]> stringDataArr3 = createListData();
                GlobalValues.gDIcSetting.TryAdd("hei", stringDataArr3);
                readStyleFromIni("hei", fileName);

                //灰色
                System.Collections.Generic.List<string[]> stringDataArr4 = createListData();
                GlobalValues.gDIcSetting.TryAdd("hui", stringDataArr4);
                readStyleFromIni("hui", fileName);

                //绿色
                System.Collections.Generic.List<string[]> stringDataArr5 = createListData();
                GlobalValues.gDIcSetting.TryAdd("lv", stringDataArr5);
                // All five keys follow the same pattern. A failure in any step stops the remaining
                // keys, which stay absent from the map, and the exception is logged.
                readStyleFromIni("lv", fileName);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }



    }
}
