/*
 * Saves the account, server and password of a standard login into the user's own system settings,
 * and restores the most recent login into the login dialog's controls. It also maps a stock or the
 * active market list to a user type code, widens contract dropdowns to fit their items, and looks
 * up skin settings. A small row of window control buttons is both drawn and hit-tested here.
 * saveHistoryLoginInfo writes through updateDictionaryValue into GlobalValues.SelfSystemSetConfig,
 * while the two initHistoryLoginedUser overloads read GetLatestLoginInfo and share the per-type
 * lists in GlobalValues.HistoryLoginedDIcInfo. CloseWindows and DrawWindowsColseItem use the same
 * button geometry, so a change to one has to be mirrored in the other.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib.Bean;
using StockCNLib;
using AuthCommon;
using CefSharp.WinForms;
using CefSharp;

namespace BaseLib
{/// <summary>
    /// 用来定义全局通用的函数方法
    /// </summary>
    public partial class GlobalFunctions
    { 
        /// <summary>
        /// Only standard-mode logins with a default login entry are saved. Any other case returns
        /// before anything is written.
        /// </summary>
        public static void saveHistoryLoginInfo(TradeType tradeType)
        {
            try
            {
                // 得到登录信息
                var loginDataInfo = AccountManager.GetLoginInfo(tradeType);
                if (loginDataInfo == null)
                {
                    return;
                }

                if (loginDataInfo.LoginMode != LoginMode.Standard)
                {
                    return;
                }

                // GetLoginInfo is called a second time here only to read its DefaultLoginInfo.
                var loginerInfo = AccountManager.GetLoginInfo(tradeType).DefaultLoginInfo;
                if (loginerInfo == null)
                {
                    return;
                }

                // Each logged-in account is recorded once in GlobalValues.loginedUserList as a
                // comma-separated tag: "1,<userId>" for Futures, "2,<userId>,<brokerId>" for
                // FuturesCN and "3,<userId>,<brokerId>" for Spot. Other user types are not
                // recorded.
                string userIdFlag = "";
                if (loginerInfo.UserType == LoginUserType.Futures)
                {
                    // The user id here comes from AccountManager.Futures rather than from
                    // loginerInfo. FuturesCN and Spot likewise read theirs from their own
                    // AccountManager entries.
                    userIdFlag = "1," + AccountManager.Futures.UserId;
                    if (!GlobalValues.loginedUserList.Contains(userIdFlag))
                    {
                        GlobalValues.loginedUserList.Add(userIdFlag);
                    }
                }
                else if (loginerInfo.UserType == LoginUserType.FuturesCN)
                {
                    userIdFlag = "2," + AccountManager.FuturesCN.UserId + "," + loginerInfo.BrokerId;
                    if (!GlobalValues.loginedUserList.Contains(userIdFlag))
                    {
                        GlobalValues.loginedUserList.Add(userIdFlag);
                    }
                }
                else if (loginerInfo.UserType == LoginUserType.Spot)
                {
                    userIdFlag = "3," + AccountManager.Spot.UserId + "," + loginerInfo.BrokerId;
                    if (!GlobalValues.loginedUserList.Contains(userIdFlag))
                    {
                        GlobalValues.loginedUserList.Add(userIdFlag);
                    }
                }


                //主机配置
                string _userId = loginerInfo.isSaveUserFlag == "0" ? loginerInfo.userId.ToLower() : "";
                // A save-user flag of "0" means keep: the user id is stored lower-cased, so
                // "Abc01" is saved as "abc01", and the server is stored as
                // loginerInfo.serverIpPort. Any other flag stores empty strings, which overwrites
                // the earlier values.
                string _ip = loginerInfo.isSaveUserFlag == "0" ? loginerInfo.serverIpPort : "";

                // Each user type writes its default user under its own key in the Login section.
                // FuturesCN and Spot also store their front server.
                if (loginerInfo.UserType == LoginUserType.Futures)
                {
                    updateDictionaryValue("Login", "DefaultUserFutures", _userId,
                        GlobalValues.SelfSystemSetConfig, true);
                }
                else if (loginerInfo.UserType == LoginUserType.Stock)
                {
                    // Besides saving, this sets the login info's account type to
                    // GlobalValues.userTypeStockHK.
                    loginerInfo.AccountType = GlobalValues.userTypeStockHK;
                    updateDictionaryValue("Login", "DefaultUserStockHK", _userId,
                        GlobalValues.SelfSystemSetConfig, true);
                }
                else if (loginerInfo.UserType == LoginUserType.TELNORIO)
                {
                    updateDictionaryValue("Login", "DefaultUserTELNORIO", _userId,
                        GlobalValues.SelfSystemSetConfig, true);
                }
                else if (loginerInfo.UserType == LoginUserType.StockCN)
                {
                    // StockCN stores GlobalValues.currentLoginUserName whatever the save-user flag
                    // says.
                    updateDictionaryValue("Login", "DefaultUserStockCN", GlobalValues.currentLoginUserName,
                        GlobalValues.SelfSystemSetConfig, true);
                }
                else if (loginerInfo.UserType == LoginUserType.FuturesCN)
                {
                    updateDictionaryValue("Login", "DefaultUserFuturesInner", _userId,
                        GlobalValues.SelfSystemSetConfig, true);
                    updateDictionaryValue("Login", "DefaultFrontServerFuturesInner", _ip,
                        GlobalValues.SelfSystemSetConfig, true);
                }
                else if (loginerInfo.UserType == LoginUserType.Spot)
                {
                    updateDictionaryValue("Login", "DefaultUserSpot", _userId, GlobalValues.SelfSystemSetConfig, true);
                    updateDictionaryValue("Login", "DefaultFrontServerSpot", _ip,
                        GlobalValues.SelfSystemSetConfig, true);
                }



                // 密码                                                                
                string _userPwd = loginerInfo.isSavePwdFlag == "0" ? loginerInfo.userPwd : "";

                // Passwords follow isSavePwdFlag the same way: "0" stores the password, and any
                // other value stores an empty one. TELNORIO has no password key here, so its
                // password is never written.
                if (loginerInfo.UserType == LoginUserType.Futures)
                {
                    updateDictionaryValue("Login", "DefaultUserPwdFuturesOut", _userPwd, GlobalValues.SelfSystemSetConfig,
                        true);
                }
                else if (loginerInfo.UserType == LoginUserType.Stock)
                {
                    updateDictionaryValue("Login", "DefaultUserPwdStockHK", _userPwd, GlobalValues.SelfSystemSetConfig, true);
                }
                else if (loginerInfo.UserType == LoginUserType.StockCN)
                {
                    updateDictionaryValue("Login", "DefaultUserPwdStockCN", _userPwd, GlobalValues.SelfSystemSetConfig, true);
                }
                else if (loginerInfo.UserType == LoginUserType.FuturesCN)
                {
                    updateDictionaryValue("Login", "DefaultUserPwdFuturesInner", _userPwd, GlobalValues.SelfSystemSetConfig,
                        true);
                }
                else if (loginerInfo.UserType == LoginUserType.Spot)
                {
                    updateDictionaryValue("Login", "DefaultUserPwdSpot", _userPwd, GlobalValues.SelfSystemSetConfig, true);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }


        /// <summary>
        /// Maps to a user type code: HK and AM stocks give "1", foreign futures "0", A shares "2",
        /// domestic futures "4" and spot "5". A stock with any other market type gives "", and the
        /// active market list is consulted only when no stock is passed.
        /// </summary>
        public static string getCurrentUserTypeByStockInfoOrActiveMarketForm(StockInfo stock)
        {
            try
            {
                string userType = "";
                if (stock != null)
                {
                    if (stock.MarketType == GlobalConstants.MarketType_StockHK || stock.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        userType = "1";
                    }
                    else if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        userType = "0";
                    }
                    else if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                    {
                        userType = "2";
                    }
                    else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        userType = "4";
                    }
                    else if (stock.MarketType == GlobalConstants.MarketType_Spot)
                    {
                        userType = "5";
                    }
                }
                else
                {
                    //根据行情界面选择市场行情类型
                    if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormStockHAList)
                    { //港股行情
                        userType = "1";
                    }
                    else if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormFuturesList)
                    {//国际期货行情
                        userType = "0";
                    }
                    else if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormStockCNList)
                    {//A股行情
                        userType = "2";
                    }
                    else if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormFuturesCNList)
                    {//国内期货行情
                        userType = "4";
                    }
                    else if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormSpotGoldList)
                    {//现货行情
                        userType = "5";
                    }
                }

                // Empty when neither the stock nor the active market list matched.
                return userType;
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }

        }

        public static void initHistoryLoginedUser(ZDComboBoxBack comboxUser, ZDTextBoxBack txtboxPwd, CheckBox checkboxSaveUser, CheckBox checkboxSavePwd
            ,LoginUserType tradeType)
        {
            try
            {
                BindingList<HistoryLoginInfo> listInfo;
                // Each trade type has one history list in HistoryLoginedDIcInfo, keyed by
                // tradeType.GetValue(). A missing list is created and stored, so the combo and
                // later additions to that list share the same instance.
                if (GlobalValues.HistoryLoginedDIcInfo.ContainsKey(tradeType.GetValue()))
                {
                    listInfo = GlobalValues.HistoryLoginedDIcInfo[tradeType.GetValue()];
                }
                else
                {
                    listInfo = new BindingList<HistoryLoginInfo>();
                    GlobalValues.HistoryLoginedDIcInfo.TryAdd(tradeType.GetValue(), listInfo);
                  
                }

                // DataSource is assigned only when it is a different list, so a repeated call does
                // not rebind the same list.
                if (comboxUser.DataSource != listInfo)
                {
                    comboxUser.DataSource = listInfo;
                }
                if (string.IsNullOrEmpty(comboxUser.DisplayMember))
                {
                    comboxUser.DisplayMember = "userId";
                }
                

                // The most recent login fills the form. With none, every field is cleared and both
                // check boxes are unticked.
                HistoryLoginInfo latestLoginInfo = GetLatestLoginInfo(tradeType);

                if (latestLoginInfo != null)
                {
                    comboxUser.SetText(latestLoginInfo.userId);
                    checkboxSaveUser.Checked = true;
                    txtboxPwd.Text = latestLoginInfo.userPwd;
                    // The save-password box is ticked unless isNull holds for the stored password,
                    // while the save-user box is always ticked when a history entry exists.
                    checkboxSavePwd.Checked = !isNull(latestLoginInfo.userPwd);
                }
                else
                {
                    comboxUser.Text = "";
                    txtboxPwd.Text = "";
                    checkboxSaveUser.Checked = false;
                    checkboxSavePwd.Checked = false;
                }
               
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// 初始化选中服务器和用户
        /// </summary>
        public static void initHistoryLoginedUser(ZDComboBoxBack server, ZDComboBoxBack comboxUser, ZDTextBoxBack txtboxPwd, CheckBox checkboxSaveUser, CheckBox checkboxSavePwd
            , LoginUserType tradeType)
        {
            try
            {
                // This overload does not touch the combo's DataSource; it only makes sure the
                // userId member is shown.
                if (string.IsNullOrEmpty(comboxUser.DisplayMember))
                {
                    comboxUser.DisplayMember = "userId";
                }

                HistoryLoginInfo latestLoginInfo = GetLatestLoginInfo(tradeType);

                if (latestLoginInfo != null)
                {
                    // The server is selected by the name GetServerName gives for the stored
                    // address, and the server-change handler is then called directly. The user
                    // text is set only after that call, so whatever the handler does to comboxUser
                    // happens before the stored user is applied.
                    server.SetText(GetServerName(latestLoginInfo.serverIpPort, tradeType));
                    Combox_TradeServer_SelectedIndexChanged(server, comboxUser, tradeType);
                    comboxUser.SetText(latestLoginInfo.userId);
                    txtboxPwd.Text = latestLoginInfo.userPwd;
                    checkboxSaveUser.Checked = true;
                    checkboxSavePwd.Checked = !isNull(latestLoginInfo.userPwd);
                }
                else
                {
                    // Without history, the first server, if there is one, is selected and the
                    // credential fields are cleared.
                    if (server.Items.Count > 0)
                    {
                        server.SelectedIndex = 0;
                    }
                   
                    comboxUser.Text = "";
                    txtboxPwd.Text = "";
                    checkboxSaveUser.Checked = false;
                    checkboxSavePwd.Checked = false;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// 设置交易品种列表下拉框的宽度以适合品种列表的最大宽度
        /// </summary>
        /// <param name="cmb"></param>
        public static void SetComBoboxWith(ZDComboBox cmb, TableLayoutPanel tbPanel, int col)
        {
            // Widens the dropdown to fit its widest item. The width is at least 80 pixels; beyond
            // that it is the widest measured text, plus the vertical scroll bar width when there
            // are more items than MaxDropDownItems. With items of 60, 95 and 70 pixels and no
            // scroll bar, the width becomes 95.
            try
            {
                ZDComboBox combox = cmb;
                int dropDownWidth = 80;
                Graphics g = combox.CreateGraphics();
                Font font = combox.Font;
                int vertScrollBarWidth =
                    (combox.Items.Count > combox.MaxDropDownItems)
                    ? SystemInformation.VerticalScrollBarWidth : 0;

                for (int i = 0; i < cmb.Items.Count; i++)
                {
                    int itemWidth;
                    // Every item must be a UseContract. Any other item gives null, and the
                    // exception it then raises leaves DropDownWidth unchanged.
                    CommonClassLib.UseContract item = cmb.Items[i] as CommonClassLib.UseContract;
                    // Column 1 measures CommodityFName, and any other column value measures code.
                    if (col == 1)
                    {
                        itemWidth = (int)g.MeasureString(item.CommodityFName, font).Width
                       + vertScrollBarWidth;
                    }
                    else
                    {
                        itemWidth = (int)g.MeasureString(item.code, font).Width
                       + vertScrollBarWidth;
                    }
                    if (dropDownWidth < itemWidth)
                    {
                        dropDownWidth = itemWidth;
                    }
                }
                combox.DropDownWidth = dropDownWidth;
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }


        /// <summary>
        /// 设置交易品种列表下拉框的宽度以适合品种列表的最大宽度
        /// </summary>
        /// <param name="cmb"></param>
        public static void SetComBoboxWith(ZDComboBoxBack cmb, TableLayoutPanel tbPanel, int col)
        {
            // Same calculation as the ZDComboBox overload, for a ZDComboBoxBack.
            try
            {
                ZDComboBoxBack combox = cmb;
                int dropDownWidth = 80;
                Graphics g = combox.CreateGraphics();
                Font font = combox.Font;
                int vertScrollBarWidth =
                    (combox.Items.Count > combox.MaxDropDownItems)
                    ? SystemInformation.VerticalScrollBarWidth : 0;

                for (int i = 0; i < cmb.Items.Count; i++)
                {
                    int itemWidth;
                    CommonClassLib.UseContract item = cmb.Items[i] as CommonClassLib.UseContract;
                    if (col == 1)
                    {
                        itemWidth = (int)g.MeasureString(item.CommodityFName, font).Width
                       + vertScrollBarWidth;
                    }
                    else
                    {
                        itemWidth = (int)g.MeasureString(item.code, font).Width
                       + vertScrollBarWidth;
                    }
                    if (dropDownWidth < itemWidth)
                    {
                        dropDownWidth = itemWidth;
                    }
                }
                combox.DropDownWidth = dropDownWidth;
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }


        /// <summary>
        /// 根据配置的全局信息字典GlobalValues.gDIcSetting，从当前皮肤信息中获取某个值
        /// OnlyCloseFloatingForm、CloseOrNot 属于全局文件中的定义交由 CommonClassLib.ReadSetting管理。
        /// </summary>
        /// <param name="key">键值</param>
        /// <param name="sybKey">window系统窗体名</param>
        /// <returns></returns>
        public static string getDIcSettingValue(string key, string sybKey)
        {
            try
            {
                // GlobalValues.gDIcSetting holds, for each style name, a list of string arrays.
                // The entry whose third element equals sybKey supplies its fourth element as the
                // result.
                if (!string.IsNullOrEmpty(GlobalValues.selectedStyle) && GlobalValues.gDIcSetting.ContainsKey(GlobalValues.selectedStyle))
                {
                    // An array with fewer than three elements throws inside the search, and the
                    // catch then returns "".
                    string[] itemProp = GlobalValues.gDIcSetting[GlobalValues.selectedStyle].FirstOrDefault(p => p[2] == sybKey);
                    if (itemProp != null && itemProp.Length > 3)
                    {
                        return itemProp[3];
                    }

                }

                // No selected style, an unknown style, no matching entry or an entry with only
                // three elements all give "".
                return "";
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }



       
	   
	    /// <summary>
        /// FormStateSyn中DrawMaxiMin函数需要调用的函数，判断点击了哪个窗体控制按钮
        /// </summary>
        public static int CloseWindows(Form f, MouseEventArgs e, int CloseSize = 10)
        {
            try
            {
                // Buttons are CloseSize squares laid right to left from 2 pixels inside f.Right,
                // with 1 pixel between them, starting 1 pixel below f.Top. With Right 500 and
                // CloseSize 10, X must lie strictly between 488 and 498 for 1, 477 and 487 for 2,
                // 466 and 476 for 3, and 455 and 465 for 4.
                float StartX = f.Right - CloseSize - 2;
                float StartY = f.Top + 1;
                // The bounds are strict, so a point exactly on a button's edge matches no button.
                if (e.X > StartX && e.X < StartX + CloseSize && e.Y > StartY && e.Y < StartY + CloseSize) return 1;
                StartX = StartX - CloseSize - 1;
                if (e.X > StartX && e.X < StartX + CloseSize && e.Y > StartY && e.Y < StartY + CloseSize) return 2;
                StartX = StartX - CloseSize - 1;
                if (e.X > StartX && e.X < StartX + CloseSize && e.Y > StartY && e.Y < StartY + CloseSize) return 3;
                StartX = StartX - CloseSize - 1;
                if (e.X > StartX && e.X < StartX + CloseSize && e.Y > StartY && e.Y < StartY + CloseSize) return 4;
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            // -1 means no button was hit or an error occurred.
            return -1;
        }

        /// <summary>
        /// 用来画关闭和（最大最小恢复）的几个矩形
        /// </summary>
        /// <param name="f"></param>
        /// <param name="g"></param>
        /// <param name="drawType"></param>
        /// <param name="CloseSize"></param>
        public static void DrawWindowsColseItem(System.Windows.Forms.Form f, Graphics g, string drawType, int CloseSize = 10)
        {
            try
            {
                // drawType is read as three flag characters, where "1" draws the button: the first
                // for close, the second for maximise, the third for minimise. A string shorter
                // than three characters throws and is logged.
                float StartX = f.Right;
                float StartY = f.Top;

                // Each button is a black square with a dark green outline.
                Brush BgBrush = new SolidBrush(Color.Black);
                Pen BgPen = new Pen(new SolidBrush(Color.DarkGreen));
                if (drawType.Substring(0, 1) == "1")
                {
                    //画"关闭"窗体控制按钮
                    StartX = StartX - CloseSize - 2;
                    // StartY gets its 1 pixel offset only in the close branch. StartX moves left
                    // only for buttons actually drawn, so an omitted button lets the next one take
                    // its place.
                    StartY = StartY + 1;
                    g.FillRectangle(BgBrush, StartX, StartY, CloseSize, CloseSize);
                    BgPen.Width = 1f;
                    g.DrawRectangle(BgPen, StartX, StartY, CloseSize, CloseSize);
                    // The two diagonals across the square form the close cross.
                    g.DrawLine(BgPen, StartX, StartY, StartX + CloseSize, StartY + CloseSize);
                    g.DrawLine(BgPen, StartX, StartY + CloseSize, StartX + CloseSize, StartY);
                }
                if (drawType.Substring(1, 1) == "1")
                {
                    //画“最大化”窗体控制按钮
                    StartX = StartX - CloseSize - 1;
                    // The maximise button is a square with a smaller square inset 3 pixels on each
                    // side.
                    g.FillRectangle(BgBrush, StartX, StartY, CloseSize, CloseSize);
                    BgPen.Width = 1f;
                    g.DrawRectangle(BgPen, StartX, StartY, CloseSize, CloseSize);
                    //这里开始画中间的小框框
                    g.DrawRectangle(BgPen, StartX + 3f, StartY + 3f, CloseSize - 6f, CloseSize - 6);
                }
                if (drawType.Substring(2, 1) == "1")
                {
                    //画“最小化”窗体控制按钮
                    StartX = StartX - CloseSize - 1;
                    g.FillRectangle(BgBrush, StartX, StartY, CloseSize, CloseSize);
                    BgPen.Width = 1f;
                    g.DrawRectangle(BgPen, StartX, StartY, CloseSize, CloseSize);
                    //这里开始画三角形图案
                    g.DrawLine(BgPen, StartX + 2, StartY + CloseSize / 2, StartX + CloseSize - 4f, StartY + CloseSize / 2);
                    // Together with the horizontal line above, these two short lines draw an arrow
                    // head pointing left.
                    g.DrawLine(BgPen, StartX + 2, StartY + CloseSize / 2, StartX + 2 + 3f, StartY + CloseSize / 2 - 3f);
                    g.DrawLine(BgPen, StartX + 2, StartY + CloseSize / 2, StartX + 2 + 3f, StartY + CloseSize / 2 + 3f);
                }
                if (drawType.Substring(2, 1) == "1")
                {
                    //画“最小化”窗体控制按钮
                    StartX = StartX - CloseSize - 1;
                    g.FillRectangle(BgBrush, StartX, StartY, CloseSize, CloseSize);
                    BgPen.Width = 1f;
                    g.DrawRectangle(BgPen, StartX, StartY, CloseSize, CloseSize);
                    //这里开始画三角形图案
                    g.DrawLine(BgPen, StartX + 2, StartY + CloseSize / 2, StartX + CloseSize - 4f, StartY + CloseSize / 2);
                    g.DrawLine(BgPen, StartX + CloseSize - 2f, StartY + CloseSize / 2, StartX + CloseSize - 2f - 3f, StartY + CloseSize / 2 - 3f);
                    g.DrawLine(BgPen, StartX + CloseSize - 2f, StartY + CloseSize / 2, StartX + CloseSize - 2f - 3f, StartY + CloseSize / 2 + 3f);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }





    }
}
