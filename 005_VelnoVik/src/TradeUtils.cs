/*
 * Static helpers that connect the trading client's WinForms controls to the shared GlobalValues
 * state. The login helpers copy control contents into GlobalValues, and generateLoginData later
 * reads those same fields to build the login request, so one of the setLoginData overloads has to
 * run first. The order checks each cover one group of futures order fields. When a rule fails they
 * show a message box, move focus to the offending control and return false; any exception is
 * logged and also returned as false. The remaining methods fill server combo boxes from config
 * dictionaries, apply a strategy to the in-memory lists and save them, and test a price against a
 * stock's upper and lower limits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml.Linq;
using System.Collections.Concurrent;

using BaseLib;
using CommonClassLib;
using BaseLib.TelnoRio.Controls;
using ZDCheckBox = BaseLib.ZDCheckBox;
using BaseLib.Input;
using DevExpress.XtraEditors;




namespace VelnoVik
{
    /// <summary>
    /// Holds only static members and no fields of its own. The login, strategy and server helpers
    /// work through GlobalValues, so calls made from different forms share and overwrite the same
    /// state.
    /// </summary>
    public  class TradeUtils
    {
       
        /// <summary>
        /// 是否可以修改委托单，订单筛选
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public static bool canModifyOrder(StockInfo stock)
        {
            // Decides by the stock's trade type first and only then by its market type. A null
            // stock or any exception gives false. A market type that matches none of the listed
            // constants falls through to true.
            try
            {
                if (stock == null)
                {
                    return false;
                }
                // Trade type Stock returns true and StockCN returns false straight away, so the
                // market-type checks below are reached only for other trade types. Example: a
                // StockCN trade type on the StockHK market still returns false here, because the
                // market check is never reached.
                if (stock.TradeType == TradeType.Stock)
                {
                    return true;
                }
                else if (stock.TradeType == TradeType.StockCN)
                {
                    return false;
                }

                // Inner futures, spot and mainland stock markets give false. StockAM and StockHK
                // give true, which is the same result as the default at the end.
                if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    return false;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_Spot)
                {
                    return false;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    return true;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    return false;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    return true;
                }
                return true;
            }
            catch (Exception e)
            {
                // A failure is logged and reported as "cannot modify", so callers never receive an
                // exception from this check.
                GlobalFunctions.logException(e);
                return false;
            }
        }

        /// <summary>
        /// 本地设置策略
        /// </summary>
        /// <param name="strategy"></param>
        public static bool doSetStrategyLocal(StrategyCombination strategy)
        {
            // Replaces or adds a strategy in GlobalValues.strategySelfDefineList and
            // strategySelfDetailList, regenerates derived contract and stock data, and then saves.
            // A null strategy or any failure is logged and returns false. List changes made before
            // the failure stay in place, because nothing is rolled back.
            try
            {
                bool isNew = true;
                // A non-null lookup means the strategy code already exists. In that case its old
                // entries are replaced rather than added again, and isNew marks the strategy as
                // new.
                if (GlobalFunctions.GetStockInfoStrategy(strategy.fCode) != null)
                {
                    // With isNew cleared, the block after the list updates only runs for codes the
                    // lookup did not find. That block adds a market-data entry and saves it.
                    isNew = false;
                    // Scans from the end and removes only the first matching define entry it
                    // meets, which is the last one in list order. The break stops the scan at that
                    // point.
                    for (int i2 = GlobalValues.strategySelfDefineList.Count - 1; i2 >= 0; i2--)
                    {
                        StrategyCombination strategy2 = GlobalValues.strategySelfDefineList[i2];
                        if (strategy2.fCode == strategy.fCode)
                        {
                            GlobalValues.strategySelfDefineList.Remove(strategy2);
                            break;
                        }
                    }
                    // Every detail row with the same userId and fCode is removed here, with no
                    // break. Walking from the end means Remove only shifts rows already visited,
                    // so no unvisited row is skipped.
                    for (int z3 = GlobalValues.strategySelfDetailList.Count - 1; z3 >= 0; z3--)
                    {
                        StrategyDetailDef strategyDetail = GlobalValues.strategySelfDetailList[z3];
                        if (strategyDetail.userId == strategy.userId && strategyDetail.fCode == strategy.fCode)
                        {
                            GlobalValues.strategySelfDetailList.Remove(strategyDetail);
                        }
                    }
                }
                // The new define and all rows of its selfList are appended in both cases. For a
                // code that already existed, the earlier detail rows of this user are therefore
                // replaced by the new ones rather than doubled.
                GlobalValues.strategySelfDefineList.Add(strategy);
                GlobalValues.strategySelfDetailList.AddRange(strategy.selfList.ToList<StrategyDetailDef>());
                // Called only after both lists hold the new data, with the strategy itself as
                // input.
                GlobalFunctions.generateContractAndStockInfoByStrategyInfo(strategy);

                if (isNew)
                {
                    // The lookup is repeated after the add and the generate call. If
                    // GetStrategySelfDefineStringList returns null, nothing is added to
                    // StrategySelfDefineMarketDataListAll and SaveStrategySelfDefine is skipped.
                    var strategyOp = GlobalFunctions.GetStrategySelfDefineStringList(GlobalFunctions.GetStockInfoStrategy(strategy.fCode));
                    if (strategyOp != null)
                    {
                        GlobalValues.StrategySelfDefineMarketDataListAll.Add(strategyOp);
                        GlobalFunctions.SaveStrategySelfDefine();
                    }
                }
                // Both of these saves run on every path that reaches here, whether the strategy
                // was new or replaced.
                GlobalFunctions.saveSelfDefineDataList();
                GlobalFunctions.saveAccountSelfDefineDataList();
                return true;
            }
            catch (Exception x)
            {
                GlobalFunctions.logException(x);
                return false;
            }


        }

        public static InfoData generateLoginData()
        {
            // Builds the login request from the globals filled by setLoginData, so it gives a
            // meaningful request only after one of those overloads has run. On any exception it
            // logs and returns null, which callers must check before sending.
            try
            {
                var infoData = new InfoData();
                // SystemLogin is the starting value. Login type "4" switches to
                // SystemLoginFuturesInner, while "5" or any other value leaves SystemLogin.
                infoData.InfoType = InfoType.SystemLogin;
                if (GlobalValues.currentLoginType == "4")
                {
                    infoData.InfoType = InfoType.SystemLoginFuturesInner;
                }
                else if (GlobalValues.currentLoginType == "5")
                {
                    infoData.InfoType = InfoType.SystemLogin;
                }
                var netInfo = new NetInfo();
                // todayCanUse is fixed to "C" for every login request built here.
                netInfo.todayCanUse = "C";

                var loginInfo = new LoginInfo();
                loginInfo.userId = GlobalValues.currentLoginUserName;
                loginInfo.userPwd = GlobalValues.currentLoginUserPwd;
                loginInfo.userType = GlobalValues.currentLoginType;
                // The request code is chosen from the user type, and the same user type is copied
                // into clientNo. Both therefore depend on currentLoginType.
                netInfo.code = GlobalFunctions.getLoginCodeByUserType(loginInfo.userType);
                // infoT carries the LoginInfo as produced by MyToString, built from the stored
                // user id, password and user type.
                netInfo.infoT = loginInfo.MyToString();
                netInfo.clientNo = loginInfo.userType;
                //登录时，传入版本号信息
                netInfo.systemCode = "ClientIP:" + GlobalFunctions.GetAddressIP() + ":PC_V" + GlobalValues.VersionNo;
                infoData.Info = netInfo;
                return infoData;
            }
            catch (Exception x)
            {
                GlobalFunctions.logException(x);
                return null;
            }
        }

        public static void setLoginData(ZDComboBoxBack combUserId, ZDTextBoxBack txtboxUserPwd, CheckBox checkboxSaveUser, CheckBox checkboxSavePwd, string userType, Int32 formAddKey)
        {
            // Copies the login form's state into GlobalValues for later use by generateLoginData.
            // User id and password are trimmed, so surrounding spaces never reach the request.
            // Exceptions are logged and swallowed, and any globals written before the failure keep
            // their new values.
            try
            {
                // Each flag mirrors its checkbox on every call; an unchecked box writes false, so
                // an earlier true is not kept.
                if (checkboxSaveUser.Checked)
                {
                    GlobalValues.isSaveUser = true;
                }
                else
                {
                    GlobalValues.isSaveUser = false;
                }
                if (checkboxSavePwd.Checked)
                {
                    GlobalValues.isSavePwd = true;
                }
                else
                {
                    GlobalValues.isSavePwd = false;
                }
                GlobalValues.currentLoginUserName = combUserId.Text.Trim();
                GlobalValues.currentLoginUserPwd = txtboxUserPwd.Text.Trim();
                GlobalValues.currentLoginType = userType;
                GlobalValues.currentLoginFormAddKey = formAddKey;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }

        }

        public static void setLoginData(ZDComboBoxBack combUserId, ZDTextBoxBack txtboxUserPwd, CheckBox checkboxSaveUser, ZDCheckBox checkboxSavePwd, ZDCheckBox checkboxDefaultUser, string userType, Int32 formAddKey)
        {
            try
            {
                // Works like the overload above, but the password and default-user flags come from
                // ZDCheckBox.CheckedEnable instead of Checked. It also sets IsDefaultUser.
                GlobalValues.isSaveUser = checkboxSaveUser.Checked;
                GlobalValues.isSavePwd = checkboxSavePwd.CheckedEnable;
                GlobalValues.IsDefaultUser = checkboxDefaultUser.CheckedEnable;
                GlobalValues.currentLoginUserName = combUserId.Text.Trim();
                GlobalValues.currentLoginUserPwd = txtboxUserPwd.Text.Trim();
                GlobalValues.currentLoginType = userType;
                GlobalValues.currentLoginFormAddKey = formAddKey;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }

        }

        public static void setLoginData(ZDTextBoxBack txtUserId, ZDTextBoxBack txtboxUserPwd, CheckBox checkboxSaveUser, CheckBox checkboxSavePwd, string userType, Int32 formAddKey)
        {
            try
            {
                // Takes the user id from a plain text box instead of a combo box. Otherwise it
                // works like the first overload apart from the password rule below.
                if (checkboxSaveUser.Checked)
                {
                    GlobalValues.isSaveUser = true;
                }
                else
                {
                    GlobalValues.isSaveUser = false;
                }
                // The password flag needs the checkbox to be both Visible and Checked. Example:
                // Visible false with Checked true stores isSavePwd as false.
                if (checkboxSavePwd.Visible && checkboxSavePwd.Checked)
                {
                    GlobalValues.isSavePwd = true;
                }
                else
                {
                    GlobalValues.isSavePwd = false;
                }
                GlobalValues.currentLoginUserName = txtUserId.Text.Trim();
                GlobalValues.currentLoginUserPwd = txtboxUserPwd.Text.Trim();
                GlobalValues.currentLoginType = userType;
                GlobalValues.currentLoginFormAddKey = formAddKey;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }

        }

        public static void setLoginData(ZDComboBoxBack server, ZDComboBoxBack combUserId, ZDTextBoxBack txtboxUserPwd, CheckBox checkboxSaveUser, CheckBox checkboxSavePwd, string userType, Int32 formAddKey)
        {
            // Copies the user fields first through the matching overload, then records the
            // selected server. If SelectedIndex is -1, Items[-1] throws and the catch logs it. In
            // that case the user fields are already written but the broker id and server stay
            // unchanged.
            try
            {
                setLoginData(combUserId, txtboxUserPwd, checkboxSaveUser, checkboxSavePwd, userType, formAddKey);
                // If the selected item is not a ServerInfo, the as-cast yields null and reading
                // brokerId throws. currentLoginServerInfo is then not updated either.
                GlobalValues.currentLoginBrokerId = (server.Items[server.SelectedIndex] as ServerInfo).brokerId;
                GlobalValues.currentLoginServerInfo = server.Items[server.SelectedIndex] as ServerInfo;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public static void setLoginData(ZDComboBoxBack server, ZDComboBoxBack combUserId, ZDTextBoxBack txtboxUserPwd, CheckBox checkboxSaveUser, ZDCheckBox checkboxSavePwd, ZDCheckBox checkboxDefaultUser, string userType, Int32 formAddKey)
        {
            try
            {
                // Delegates to the ZDCheckBox overload, so isSavePwd and IsDefaultUser follow
                // CheckedEnable. The server handling is the same as in the overload above.
                setLoginData(combUserId, txtboxUserPwd, checkboxSaveUser, checkboxSavePwd, checkboxDefaultUser, userType, formAddKey);
                GlobalValues.currentLoginBrokerId = (server.Items[server.SelectedIndex] as ServerInfo).brokerId;
                GlobalValues.currentLoginServerInfo = server.Items[server.SelectedIndex] as ServerInfo;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public static void setLoginData(ZDComboBoxBack server, ZDTextBoxBack txtUserId, ZDTextBoxBack txtboxUserPwd, CheckBox checkboxSaveUser, CheckBox checkboxSavePwd, string userType, Int32 formAddKey)
        {
            try
            {
                // Delegates to the text-box overload, where the password flag also needs its
                // checkbox to be visible.
                setLoginData(txtUserId, txtboxUserPwd, checkboxSaveUser, checkboxSavePwd, userType, formAddKey);
                GlobalValues.currentLoginBrokerId = (server.Items[server.SelectedIndex] as ServerInfo).brokerId;
                GlobalValues.currentLoginServerInfo = server.Items[server.SelectedIndex] as ServerInfo;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 初始化内盘期货登录界面
        /// </summary>
        /// <param name="server"></param>
        /// <param name="txtUserId"></param>
        /// <param name="txtboxUserPwd"></param>
        /// <param name="checkboxSaveUser"></param>
        /// <param name="checkboxSavePwd"></param>
        public static void initLoginDataFuturesInner(ZDComboBoxBack server, ZDTextBoxBack txtUserId, ZDTextBoxBack txtboxUserPwd, CheckBox checkboxSaveUser, CheckBox checkboxSavePwd)
        {
            // Restores the inner-futures login form from the Login section of SelfSystemSetConfig:
            // the saved user, the saved password and the saved front server. Any exception is
            // logged, and the controls keep whatever was already set.
            try
            {
                var savedUserId = GlobalFunctions.getIniValueFromDic("Login", "DefaultUserFuturesInner", GlobalValues.SelfSystemSetConfig);
                // A saved value checks the matching save box; an empty one clears it and focuses
                // the field. When both user and password are empty, the password focus comes last,
                // so focus ends on the password box.
                txtUserId.Text = savedUserId;
                if (!String.IsNullOrEmpty(savedUserId))
                {
                    checkboxSaveUser.Checked = true;
                }
                else
                {
                    checkboxSaveUser.Checked = false;
                    txtUserId.Focus();
                }
                var textPwd = GlobalFunctions.getIniValueFromDic("Login", "DefaultUserPwdFuturesInner", GlobalValues.SelfSystemSetConfig);
                txtboxUserPwd.Text = textPwd;
                if (!String.IsNullOrEmpty(textPwd))
                {
                    checkboxSavePwd.Checked = true;
                }
                else
                {
                    checkboxSavePwd.Checked = false;
                    txtboxUserPwd.Focus();
                }
                // The saved value is compared with each item's IP, and the first exact match is
                // selected. If nothing matches, the combo keeps its current selection. If nothing
                // was saved, the first item is chosen, provided the list is not empty.
                var serverPwd = GlobalFunctions.getIniValueFromDic("Login", "DefaultFrontServerFuturesInner", GlobalValues.SelfSystemSetConfig);
                if (!String.IsNullOrEmpty(serverPwd))
                {
                    for (var i = 0; i < server.Items.Count; i++)
                    {
                        // An item that is not a ServerInfo makes the cast null, so reading IP
                        // throws. That ends the method through the catch, with no server chosen.
                        if ((server.Items[i] as ServerInfo).IP == serverPwd)
                        {
                            server.SelectedIndex = i;
                            break;
                        }
                    }
                }
                else
                {
                    if (server.Items.Count > 0)
                    {
                        server.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }

        }

        public static bool checkLogin(ZDComboBoxBack combUserId, ZDTextBoxBack txtboxUserPwd, CheckBox checkboxSaveUser, CheckBox checkboxSavePwd, string userType, ref string msg)
        {
            // Validates the login form before anything is sent. It returns false with a localized
            // message in msg and focus on the field to fix, or true when every check passes. An
            // exception is logged and returns false with msg left as it was.
            try
            {
                // The entered id is trimmed and lower-cased, so the comparisons below ignore case.
                // The password is only tested for being blank after trimming.
                var inputUserId = combUserId.Text.Trim().ToLower();
                if (inputUserId == "")
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserEmpty");
                    combUserId.Focus();
                    return false;
                }
                if (txtboxUserPwd.Text.Trim() == "")
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdEmpty");
                    txtboxUserPwd.Focus();
                    return false;
                }

                // Reloads the logged-in users file into GlobalValues.LoginedUserConfig on every
                // call, replacing what was there. The checks below therefore see the file's
                // current content.
                GlobalValues.LoginedUserConfig = GlobalFunctions.getIniFileContent(GlobalValues.LoginedUserFile, false);
                if (GlobalValues.LoginedUserConfig.ContainsKey(userType))
                {
                    // Looks for the entered id among the saved ids for this user type, ignoring
                    // case. The session and process checks below apply only when the id is found.
                    var userId = GlobalValues.LoginedUserConfig[userType].Keys.FirstOrDefault(x => x.ToLower() == inputUserId);
                    if (userId != null)
                    {
                        var loginInfo = AccountManager.GetLoginInfo(userType.GetTradeType());
                        var existUserId = loginInfo.UserId;
                        // If this same id already holds a session in AccountState.Login, the login
                        // is refused. Any other case, including no existing id at all, goes on to
                        // the process check.
                        if (existUserId != null && inputUserId == existUserId.ToLower())
                        {
                            if (loginInfo.LoginState == AccountState.Login)
                            {
                                msg = GlobalFunctions.getTxtByKey("Msg_Content_100359");
                                combUserId.Focus();
                                return false;
                            }
                        }
                        else
                        {
                            // Counts running processes named mainExeName whose main module has
                            // this process's exact path. The count includes this process, so more
                            // than one means another copy of the same executable is running, and
                            // the login is refused. If MainModule cannot be read for a process,
                            // the exception lands in the catch and gives false.
                            var fileName = Process.GetCurrentProcess().MainModule.FileName;
                            if (Process.GetProcessesByName(GlobalValues.mainExeName).Where(x => x.MainModule.FileName == fileName).ToList().Count > 1)
                            {
                                msg = GlobalFunctions.getTxtByKey("Msg_Content_100552");
                                combUserId.Focus();
                                return false;
                            }
                        }
                    }
                }
                // Saving the password without saving the user is refused, but only while the
                // password box is visible; a hidden password box never blocks here.
                if (checkboxSavePwd.Visible && checkboxSavePwd.Checked && !checkboxSaveUser.Checked)
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100361");
                    checkboxSaveUser.Focus();
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        public static bool checkOrderFuturesContract(ZDComboBox combContract, StockInfo stock)
        {
            // Index 0 is treated as "no contract chosen". A null result from
            // getZiJinInfoByStockInfo for the stock also blocks the order, with the contract's
            // CommodityFCurrencyNo placed in the message.
            try
            {
                if (combContract.SelectedIndex == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100036"));
                    combContract.Focus();
                    return false;
                }

                // The selected item is cast with as. A null contract only matters when the fund
                // lookup fails: building the message then throws, and the catch returns false.
                UseContract contractNo = combContract.SelectedItem as UseContract;
                if (GlobalFunctions.getZiJinInfoByStockInfo(stock) == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", contractNo.CommodityFCurrencyNo));
                    combContract.Focus();
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        public static bool checkOrderFuturesContract(ZDLookUpEdit combContract, StockInfo stock)
        {
            try
            {
                // Applies the same two rules as the ZDComboBox overload, for a ZDLookUpEdit.
                if (combContract.SelectedIndex == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100036"));
                    combContract.Focus();
                    return false;
                }

                UseContract contractNo = combContract.SelectedItem as UseContract;
                if (GlobalFunctions.getZiJinInfoByStockInfo(stock) == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", contractNo.CommodityFCurrencyNo));
                    combContract.Focus();
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        public static bool checkOrderFuturesContract(ZDTextBox txtboxContract, StockInfo stock)
        {
            try
            {
                // An empty entry and a code missing from ContractDataDicFutures show the same
                // message. The untrimmed text is used as the dictionary key.
                if (String.IsNullOrEmpty(txtboxContract.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100036"));
                    txtboxContract.Focus();
                    return false;
                }

                if (!GlobalValues.ContractDataDicFutures.ContainsKey(txtboxContract.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100036"));
                    txtboxContract.Focus();
                    return false;
                }

                UseContract contractNo = GlobalValues.ContractDataDicFutures[txtboxContract.Text];
                if (GlobalFunctions.getZiJinInfoByStockInfo(stock) == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", contractNo.CommodityFCurrencyNo));
                    txtboxContract.Focus();
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        public static bool checkOrderFuturesBuySale(ZDTextBoxBack txtboxDirect, String buySaleFlag)
        {
            // Compares the direction text with buySaleFlag, where "1" goes with buy and "2" with
            // sell. On a mismatch, the text is flipped if the common_order_auto_direct_flag
            // setting is "1"; otherwise the order is blocked. Any other flag value, such as empty,
            // never counts as a mismatch.
            try
            {
                if (String.IsNullOrEmpty(txtboxDirect.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100171"));
                    txtboxDirect.Focus();
                    return false;
                }

                // Example: the text is the buy constant and buySaleFlag is "2". With auto-direct
                // on, the text becomes the sell constant and the method returns true. With it off,
                // Msg_Content_100167 is shown and false is returned.
                string buySale = txtboxDirect.Text;
                if ((buySale == GlobalConstants.TRADE_BUYSALE_BUY
                    && buySaleFlag == "2") || (buySale == GlobalConstants.TRADE_BUYSALE_SALE && buySaleFlag == "1"))
                {
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_auto_direct_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            buySale = GlobalConstants.TRADE_BUYSALE_SALE;
                            txtboxDirect.ForeColor = GlobalValues.buyForeColor;
                        }
                        else
                        {
                            buySale = GlobalConstants.TRADE_BUYSALE_BUY;
                            txtboxDirect.ForeColor = GlobalValues.saleForeColor;
                        }
                        // The box text is changed in place, so anything that reads the direction
                        // afterwards sees the flipped value.
                        txtboxDirect.Text = buySale;
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100167"));
                        txtboxDirect.Focus();
                        return false;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        public static bool checkOrderFuturesOrderType(ZDComboBox combOrderType, ZDComboBox combValidate, StockInfo stock)
        {
            try
            {

                // Asks checkIsSupportOrderType whether the stock's exchange and commodity accept
                // this order type with this validity. A null SelectedValue throws on ToString and
                // is reported as false through the catch.
                if (!GlobalFunctions.checkIsSupportOrderType(stock.jiaoyisuo, stock.commodityNo, combOrderType.SelectedValue.ToString(), combValidate.SelectedValue.ToString()))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062"));
                    combOrderType.Focus();
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        public static bool checkOrderFuturesOrderType(ZDLookUpEdit combOrderType, ZDLookUpEdit combValidate, StockInfo stock)
        {
            try
            {
                // Applies the same rule as the ZDComboBox overload, for ZDLookUpEdit controls.
                if (!GlobalFunctions.checkIsSupportOrderType(stock.jiaoyisuo, stock.commodityNo, combOrderType.SelectedValue.ToString(), combValidate.SelectedValue.ToString()))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062"));
                    combOrderType.Focus();
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        public static bool checkOrderFuturesOrderPriceTriggerPrice(ZDTextBoxBack txtboxOrderPrice, ZDTextBoxBack txtboxTriggerPrice, ZDTextBoxBack txtboxDirect, ZDComboBox combOrderType, StockInfo stock)
        {
            try
            {
                // Checks order and trigger prices against the selected order type, the tick size
                // and a reference market price. Indices 0 and 2 need an order price, and indices 2
                // and 3 need a trigger price. The stop rules at the end depend on the direction
                // text. A null stock throws and returns false through the catch.
                decimal orderPrice = 0, triggerPrice = 0;
                var stockInfo = stock;
                // Reference price chain: the current price, then the quote on the opposite side
                // (the sell price for a buy), then the same side, then oldTradePrice. Each later
                // source is tried only while the value is still zero, and priceName follows the
                // source used. Example: for a sell with current price 0, buy price 0 and sell
                // price 101, the first fallback reads the buy price and gets 0, and the second
                // reads the sell price and gets 101.
                var marketPrice = stockInfo.currPrice.Decimal();    //最新价
                var priceName = "最新价";
                var buySale = txtboxDirect.Text; //买卖方向
                if (marketPrice == 0)
                {
                    if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        priceName = "卖价";
                        marketPrice = (GlobalFunctions.getMarketHideData(stockInfo.salePrice)).Decimal();
                    }
                    else
                    {
                        priceName = "买价";
                        marketPrice = (GlobalFunctions.getMarketHideData(stockInfo.buyPrice)).Decimal();
                    }
                    if (marketPrice == 0)
                    {
                        if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            priceName = "买价";
                            marketPrice = (GlobalFunctions.getMarketHideData(stockInfo.buyPrice)).Decimal();
                        }
                        else
                        {
                            priceName = "卖价";
                            marketPrice = (GlobalFunctions.getMarketHideData(stockInfo.salePrice)).Decimal();
                        }
                    }
                    if (marketPrice == 0)
                    {
                        priceName = "前结算价";
                        marketPrice = (GlobalFunctions.getMarketHideData(stockInfo.oldTradePrice)).Decimal();
                    }
                }
                // The tick is computed from the reference price and the stock. A zero tick makes
                // the decimal modulo below throw DivideByZeroException, which lands in the catch
                // and returns false.
                var minPriceChange = (GlobalFunctions.getMinPriceChange(marketPrice.ToString(), stockInfo, true)).Decimal();
                // An empty order price is an error only for indices 0 and 2. For other order types
                // the box is ignored and orderPrice stays 0.
                if (txtboxOrderPrice.Text.Trim().Equals(""))//委托不能为空
                {
                    if (combOrderType.SelectedIndex == 0 || combOrderType.SelectedIndex == 2)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                        txtboxOrderPrice.Focus();
                        return false;
                    }
                }
                else
                {
                    if (combOrderType.SelectedIndex == 0 || combOrderType.SelectedIndex == 2)
                    {
                        if (!Decimal.TryParse(txtboxOrderPrice.Text.Trim(), out orderPrice))
                        {

                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100175"));
                            txtboxOrderPrice.Focus();
                            return false;
                        }

                        // Example: with a tick of 0.5, 3512.5 % 0.5 is 0 and passes, while 3512.3
                        // % 0.5 is 0.3 and is rejected. The price, tick, reference and contract
                        // tick are written to the operation log.
                        if (orderPrice % minPriceChange != 0)
                        {
                            GlobalFunctions.logOperation("委托价格必须是行情价格最小跳点的整数倍.委托价格=" + orderPrice + ";最小跳点=" + minPriceChange + ";行情价格=" + marketPrice + ";合约跳点=" + stockInfo.minPriceChange);
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                            txtboxOrderPrice.Focus();
                            return false;
                        }

                        // A price of at least ten times the reference only asks for confirmation.
                        // Cancel, which is the default button, blocks the order; OK continues.
                        // Example: with reference 100, an order of 1000 asks and 999 does not. A
                        // zero reference skips the prompt.
                        if (Math.Abs(orderPrice) >= (Math.Abs(marketPrice) * 10) && marketPrice != 0)
                        {
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100169", priceName), GlobalFunctions.getTxtByKey("Msg_Title_200018"),
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                            {
                                txtboxOrderPrice.Focus();
                                return false;
                            }
                        }
                    }
                }

                // An empty trigger is an error only for the stop types 2 and 3. For other types a
                // filled trigger box is neither parsed nor checked.
                if (txtboxTriggerPrice.Text.Trim().Equals("")) //条件不能为空
                {
                    if (combOrderType.SelectedIndex == 2 || combOrderType.SelectedIndex == 3)
                    {

                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100170"));
                        txtboxTriggerPrice.Focus();
                        return false;
                    }
                }
                else
                {
                    if (combOrderType.SelectedIndex == 2 || combOrderType.SelectedIndex == 3) //限价停止 市价停止
                    {

                        if (!Decimal.TryParse(txtboxTriggerPrice.Text.Trim(), out triggerPrice))
                        {

                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100165"));
                            txtboxTriggerPrice.Focus();
                            return false;
                        }

                        // Uses the same tick rule as the order price. Example: a tick of 0.2
                        // accepts 10.4 and rejects 10.5, which leaves a remainder of 0.1.
                        if (triggerPrice % minPriceChange != 0)
                        {
                            GlobalFunctions.logOperation("触发价格必须是行情价格最小跳点的整数倍.触发价格=" + triggerPrice + ";最小跳点=" + minPriceChange + ";行情价格=" + marketPrice + ";合约跳点=" + stockInfo.minPriceChange);
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100164"));
                            txtboxTriggerPrice.Focus();
                            return false;
                        }
                        {
                            // A second reference, marketPrice1, is used for the direction rules.
                            // It is the current price, or the opposite-side quote if that is zero.
                            // There is no further fallback, so it can stay zero, and the direction
                            // rules that test it are then skipped.
                            var marketPrice1 = (GlobalFunctions.getMarketHideData(stockInfo.currPrice)).Decimal();    //最新价
                            var priceName1 = GlobalFunctions.getTxtByKey("Common_comboBox_common_order_default_orderPrice_1");
                            if (marketPrice1 == 0)
                            {
                                if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    priceName1 = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_3");
                                    marketPrice1 = (GlobalFunctions.getMarketHideData(stockInfo.salePrice)).Decimal();
                                }
                                else
                                {
                                    priceName1 = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_2");
                                    marketPrice1 = (GlobalFunctions.getMarketHideData(stockInfo.buyPrice)).Decimal();
                                }
                            }

                            if (Math.Abs(triggerPrice) >= (Math.Abs(marketPrice) * 10) && marketPrice != 0)
                            {
                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100168", priceName), GlobalFunctions.getTxtByKey("Msg_Title_200017"),
                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                                {
                                    txtboxTriggerPrice.Focus();
                                    return false;
                                }
                            }

                            // Buy stop-limit: the trigger must be above marketPrice1, and the
                            // order price at or above the trigger. Example: reference 100, trigger
                            // 101 and order 102 pass. Trigger 100 is rejected, and so is order
                            // 100.5 with trigger 101.
                            if (combOrderType.SelectedIndex == 2)// 限价停止
                            {
                                if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    if (triggerPrice <= marketPrice1 && marketPrice1 != 0)
                                    {

                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100163", priceName1));
                                        txtboxTriggerPrice.Focus();
                                        return false;
                                    }
                                    if (orderPrice < triggerPrice)
                                    {
                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100173"));
                                        txtboxTriggerPrice.Focus();
                                        return false;
                                    }
                                }
                                else
                                {
                                    // Sell stop-limit mirrors this: the trigger must be below
                                    // marketPrice1, and the order price at or below the trigger.
                                    // Example: reference 100, trigger 99 and order 98.5 pass, but
                                    // order 99.5 fails.
                                    if (triggerPrice >= marketPrice1 && marketPrice1 != 0)
                                    {
                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100166", priceName1));
                                        txtboxTriggerPrice.Focus();
                                        return false;
                                    }
                                    if (orderPrice > triggerPrice)
                                    {

                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100176"));
                                        txtboxTriggerPrice.Focus();
                                        return false;
                                    }
                                }
                            }
                            // Stop-market checks only which side of marketPrice1 the trigger is
                            // on, since the order price is not read for index 3.
                            if (combOrderType.SelectedIndex == 3)// 市价停止
                            {
                                if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    if (triggerPrice <= marketPrice1 && marketPrice1 != 0)
                                    {
                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100163", priceName1));
                                        txtboxTriggerPrice.Focus();
                                        return false;
                                    }
                                }
                                else
                                {
                                    if (triggerPrice >= marketPrice1 && marketPrice1 != 0)
                                    {
                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100166", priceName1));
                                        txtboxTriggerPrice.Focus();
                                        return false;
                                    }
                                }

                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        public static bool checkOrderFuturesOrderPriceTriggerPrice(ZDLookUpEdit txtboxOrderPrice, ZDTextBoxBack txtboxTriggerPrice, ZDTextEdit txtboxDirect, ZDComboBox combOrderType, StockInfo stock)
        {
            try
            {
                // Applies the same rules as the ZDTextBoxBack overload, but takes the order price
                // from a lookup edit and the direction from a text edit.
                decimal orderPrice = 0, triggerPrice = 0;
                var stockInfo = stock;
                var marketPrice = stockInfo.currPrice.Decimal();    //最新价
                var priceName = "最新价";
                var buySale = txtboxDirect.Text; //买卖方向
                if (marketPrice == 0)
                {
                    if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        priceName = "卖价";
                        marketPrice = (GlobalFunctions.getMarketHideData(stockInfo.salePrice)).Decimal();
                    }
                    else
                    {
                        priceName = "买价";
                        marketPrice = (GlobalFunctions.getMarketHideData(stockInfo.buyPrice)).Decimal();
                    }
                    if (marketPrice == 0)
                    {
                        if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            priceName = "买价";
                            marketPrice = (GlobalFunctions.getMarketHideData(stockInfo.buyPrice)).Decimal();
                        }
                        else
                        {
                            priceName = "卖价";
                            marketPrice = (GlobalFunctions.getMarketHideData(stockInfo.salePrice)).Decimal();
                        }
                    }
                    if (marketPrice == 0)
                    {
                        priceName = "前结算价";
                        marketPrice = (GlobalFunctions.getMarketHideData(stockInfo.oldTradePrice)).Decimal();
                    }
                }
                // As in the first overload, a zero tick surfaces as a DivideByZeroException in the
                // modulo checks and is reported through the catch as false.
                var minPriceChange = (GlobalFunctions.getMinPriceChange(marketPrice.ToString(), stockInfo, true)).Decimal();
                if (txtboxOrderPrice.Text.Trim().Equals(""))//委托不能为空
                {
                    if (combOrderType.SelectedIndex == 0 || combOrderType.SelectedIndex == 2)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                        txtboxOrderPrice.Focus();
                        return false;
                    }
                }
                else
                {
                    if (combOrderType.SelectedIndex == 0 || combOrderType.SelectedIndex == 2)
                    {
                        if (!Decimal.TryParse(txtboxOrderPrice.Text.Trim(), out orderPrice))
                        {

                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100175"));
                            txtboxOrderPrice.Focus();
                            return false;
                        }

                        // The order price must be a whole number of ticks. Example: with a tick of
                        // 1, 4051 passes and 4051.5 fails.
                        if (orderPrice % minPriceChange != 0)
                        {
                            GlobalFunctions.logOperation("委托价格必须是行情价格最小跳点的整数倍.委托价格=" + orderPrice + ";最小跳点=" + minPriceChange + ";行情价格=" + marketPrice + ";合约跳点=" + stockInfo.minPriceChange);
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                            txtboxOrderPrice.Focus();
                            return false;
                        }

                        // The tenfold prompt compares absolute values, so a negative price is
                        // judged by its size. Example: with reference 50, an order of -500 still
                        // asks for confirmation.
                        if (Math.Abs(orderPrice) >= (Math.Abs(marketPrice) * 10) && marketPrice != 0)
                        {
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100169", priceName), GlobalFunctions.getTxtByKey("Msg_Title_200018"),
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                            {
                                txtboxOrderPrice.Focus();
                                return false;
                            }
                        }
                    }
                }

                // The trigger is required only for indices 2 and 3; other types ignore the trigger
                // box entirely.
                if (txtboxTriggerPrice.Text.Trim().Equals("")) //条件不能为空
                {
                    if (combOrderType.SelectedIndex == 2 || combOrderType.SelectedIndex == 3)
                    {

                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100170"));
                        txtboxTriggerPrice.Focus();
                        return false;
                    }
                }
                else
                {
                    if (combOrderType.SelectedIndex == 2 || combOrderType.SelectedIndex == 3) //限价停止 市价停止
                    {

                        if (!Decimal.TryParse(txtboxTriggerPrice.Text.Trim(), out triggerPrice))
                        {

                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100165"));
                            txtboxTriggerPrice.Focus();
                            return false;
                        }

                        // The trigger uses the same tick that was derived from the first reference
                        // price.
                        if (triggerPrice % minPriceChange != 0)
                        {
                            GlobalFunctions.logOperation("触发价格必须是行情价格最小跳点的整数倍.触发价格=" + triggerPrice + ";最小跳点=" + minPriceChange + ";行情价格=" + marketPrice + ";合约跳点=" + stockInfo.minPriceChange);
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100164"));
                            txtboxTriggerPrice.Focus();
                            return false;
                        }
                        {
                            // In this overload, marketPrice1 falls back only once, to the
                            // opposite-side quote, with fixed price names.
                            var marketPrice1 = (GlobalFunctions.getMarketHideData(stockInfo.currPrice)).Decimal();    //最新价
                            var priceName1 = "最新价";
                            if (marketPrice1 == 0)
                            {
                                if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    priceName1 = "卖价";
                                    marketPrice1 = (GlobalFunctions.getMarketHideData(stockInfo.salePrice)).Decimal();
                                }
                                else
                                {
                                    priceName1 = "买价";
                                    marketPrice1 = (GlobalFunctions.getMarketHideData(stockInfo.buyPrice)).Decimal();
                                }
                            }

                            if (Math.Abs(triggerPrice) >= (Math.Abs(marketPrice) * 10) && marketPrice != 0)
                            {
                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100168", priceName), GlobalFunctions.getTxtByKey("Msg_Title_200017"),
                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                                {
                                    txtboxTriggerPrice.Focus();
                                    return false;
                                }
                            }

                            // Buy stop-limit needs trigger > marketPrice1 and order ≥ trigger;
                            // sell stop-limit needs trigger < marketPrice1 and order ≤ trigger. A
                            // zero marketPrice1 skips only the comparison with the market, not the
                            // comparison with the order price.
                            if (combOrderType.SelectedIndex == 2)// 限价停止
                            {
                                if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    if (triggerPrice <= marketPrice1 && marketPrice1 != 0)
                                    {

                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100163", priceName1));
                                        txtboxTriggerPrice.Focus();
                                        return false;
                                    }
                                    if (orderPrice < triggerPrice)
                                    {
                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100173"));
                                        txtboxTriggerPrice.Focus();
                                        return false;
                                    }
                                }
                                else
                                {
                                    if (triggerPrice >= marketPrice1 && marketPrice1 != 0)
                                    {
                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100166", priceName1));
                                        txtboxTriggerPrice.Focus();
                                        return false;
                                    }
                                    if (orderPrice > triggerPrice)
                                    {

                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100176"));
                                        txtboxTriggerPrice.Focus();
                                        return false;
                                    }
                                }
                            }
                            // Stop-market applies only the market-side trigger rule for the given
                            // direction.
                            if (combOrderType.SelectedIndex == 3)// 市价停止
                            {
                                if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    if (triggerPrice <= marketPrice1 && marketPrice1 != 0)
                                    {
                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100163", priceName1));
                                        txtboxTriggerPrice.Focus();
                                        return false;
                                    }
                                }
                                else
                                {
                                    if (triggerPrice >= marketPrice1 && marketPrice1 != 0)
                                    {
                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100166", priceName1));
                                        txtboxTriggerPrice.Focus();
                                        return false;
                                    }
                                }

                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        public static bool checkOrderFuturesOrderPriceTriggerPrice(ZDTextBoxWithUpDown txtboxOrderPrice, ZDTextBoxWithUpDown txtboxTriggerPrice, ZDTextBoxBack txtboxDirect, ZDComboBox combOrderType, StockInfo stock)
        {
            try
            {
                // Works like the overloads above for up-down text boxes. The reference price and
                // its localized name come from SetPriceNameByDirectAndStockInfo, which overwrites
                // both locals whatever was assigned to them just before.
                decimal orderPrice = 0, triggerPrice = 0;
                var stockInfo = stock;
                var marketPrice = stockInfo.currPrice.Decimal();    //最新价
                var priceName = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_1");
                var buySale = txtboxDirect.Text; //买卖方向

                //确认最新价
                SetPriceNameByDirectAndStockInfo(stockInfo, ref marketPrice, ref priceName, buySale);

                var minPriceChange = GlobalFunctions.getMinPriceChange(marketPrice.ToString(), stockInfo, true).Decimal();
                // A zero tick returns false with no message box, only an operation log entry. This
                // also keeps the modulo checks below from dividing by zero.
                if (minPriceChange == 0)
                {
                    GlobalFunctions.logOperation("合约最小跳点为0，无法验证价格！code=" + stockInfo.code);
                    return false;
                }

                if (txtboxOrderPrice.Text.Trim().Equals(""))//委托不能为空
                {
                    if (combOrderType.SelectedIndex == 0 || combOrderType.SelectedIndex == 2)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                        txtboxOrderPrice.Focus();
                        return false;
                    }
                }
                else
                {
                    if (combOrderType.SelectedIndex == 0 || combOrderType.SelectedIndex == 2)
                    {
                        if (!Decimal.TryParse(txtboxOrderPrice.Text.Trim(), out orderPrice))
                        {

                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100175"));
                            txtboxOrderPrice.Focus();
                            return false;
                        }

                        // Example: with a tick of 0.01, 12.34 passes and 12.345 leaves 0.005 and
                        // is rejected.
                        if (orderPrice % minPriceChange != 0)
                        {
                            GlobalFunctions.logOperation("委托价格必须是行情价格最小跳点的整数倍.委托价格=" + orderPrice + ";最小跳点=" + minPriceChange + ";行情价格=" + marketPrice + ";合约跳点=" + stockInfo.minPriceChange);
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                            txtboxOrderPrice.Focus();
                            return false;
                        }

                        // Prompt rule: |price| ≥ 10 × |reference| with a non-zero reference asks
                        // the user, and Cancel blocks.
                        if (Math.Abs(orderPrice) >= (Math.Abs(marketPrice) * 10) && marketPrice != 0)
                        {
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100169", priceName), GlobalFunctions.getTxtByKey("Msg_Title_200018"),
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                            {
                                txtboxOrderPrice.Focus();
                                return false;
                            }
                        }
                    }
                }

                if (txtboxTriggerPrice.Text.Trim().Equals("")) //条件不能为空
                {
                    if (combOrderType.SelectedIndex == 2 || combOrderType.SelectedIndex == 3)
                    {

                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100170"));
                        txtboxTriggerPrice.Focus();
                        return false;
                    }
                }
                else
                {
                    if (combOrderType.SelectedIndex == 2 || combOrderType.SelectedIndex == 3) //限价停止 市价停止
                    {

                        // A trigger text that is not a decimal is rejected before any tick or
                        // direction test.
                        if (!Decimal.TryParse(txtboxTriggerPrice.Text.Trim(), out triggerPrice))
                        {

                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100165"));
                            txtboxTriggerPrice.Focus();
                            return false;
                        }

                        if (triggerPrice % minPriceChange != 0)
                        {
                            GlobalFunctions.logOperation("触发价格必须是行情价格最小跳点的整数倍.触发价格=" + triggerPrice + ";最小跳点=" + minPriceChange + ";行情价格=" + marketPrice + ";合约跳点=" + stockInfo.minPriceChange);
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100164"));
                            txtboxTriggerPrice.Focus();
                            return false;
                        }
                        {
                            // The fallback names for marketPrice1 here are fixed text, while
                            // priceName used in the tenfold prompt comes from the localized keys.
                            var marketPrice1 = (GlobalFunctions.getMarketHideData(stockInfo.currPrice)).Decimal();    //最新价
                            var priceName1 = "最新价";
                            if (marketPrice1 == 0)
                            {
                                if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    priceName1 = "卖价";
                                    marketPrice1 = (GlobalFunctions.getMarketHideData(stockInfo.salePrice)).Decimal();
                                }
                                else
                                {
                                    priceName1 = "买价";
                                    marketPrice1 = (GlobalFunctions.getMarketHideData(stockInfo.buyPrice)).Decimal();
                                }
                            }

                            if (Math.Abs(triggerPrice) >= (Math.Abs(marketPrice) * 10) && marketPrice != 0)
                            {
                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100168", priceName), GlobalFunctions.getTxtByKey("Msg_Title_200017"),
                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                                {
                                    txtboxTriggerPrice.Focus();
                                    return false;
                                }
                            }

                            // Stop-limit checks the trigger against marketPrice1 and then against
                            // the order price. For a buy, trigger 101 above reference 100 with
                            // order 101 passes, because equal prices are allowed.
                            if (combOrderType.SelectedIndex == 2)// 限价停止
                            {
                                if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    if (triggerPrice <= marketPrice1 && marketPrice1 != 0)
                                    {

                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100163", priceName1));
                                        txtboxTriggerPrice.Focus();
                                        return false;
                                    }
                                    if (orderPrice < triggerPrice)
                                    {
                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100173"));
                                        txtboxTriggerPrice.Focus();
                                        return false;
                                    }
                                }
                                else
                                {
                                    if (triggerPrice >= marketPrice1 && marketPrice1 != 0)
                                    {
                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100166", priceName1));
                                        txtboxTriggerPrice.Focus();
                                        return false;
                                    }
                                    if (orderPrice > triggerPrice)
                                    {

                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100176"));
                                        txtboxTriggerPrice.Focus();
                                        return false;
                                    }
                                }
                            }
                            // For stop-market, a sell with reference 100 accepts trigger 99 and
                            // rejects trigger 100.
                            if (combOrderType.SelectedIndex == 3)// 市价停止
                            {
                                if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    if (triggerPrice <= marketPrice1 && marketPrice1 != 0)
                                    {
                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100163", priceName1));
                                        txtboxTriggerPrice.Focus();
                                        return false;
                                    }
                                }
                                else
                                {
                                    if (triggerPrice >= marketPrice1 && marketPrice1 != 0)
                                    {
                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100166", priceName1));
                                        txtboxTriggerPrice.Focus();
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        public static bool checkOrderFuturesOrderPriceTriggerPrice(ZDPriceSpinEdit txtboxOrderPrice, ZDSpinEdit txtboxTriggerPrice, ZDTextEdit txtboxDirect, ZDLookUpEdit combOrderType, StockInfo stock)
        {
            try
            {
                // Works with order-type values instead of indices. Limit and StopLimit need an
                // order price, and StopLimit and StopMarket need a trigger. The reference price
                // comes from SetPriceNameByDirectAndStockInfo, as in the previous overload.
                decimal orderPrice = 0, triggerPrice = 0;
                var stockInfo = stock;
                var marketPrice = stockInfo.currPrice.Decimal();    //最新价
                var priceName = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_1");
                var buySale = txtboxDirect.Text; //买卖方向;


                //确认最新价
                SetPriceNameByDirectAndStockInfo(stockInfo, ref marketPrice, ref priceName, buySale);
                var minPriceChange = (GlobalFunctions.getMinPriceChange(marketPrice.ToString(), stockInfo, true)).Decimal();
                if (minPriceChange == 0)
                {
                    GlobalFunctions.logOperation("合约最小跳点为0，无法验证价格！code=" + stockInfo.code);
                    return false;
                }

                // Emptiness of the order price is decided by IsCustomerNull rather than by the
                // text.
                if (txtboxOrderPrice.IsCustomerNull)//委托不能为空
                {
                    if (combOrderType.SelectedValue == OrderType.Limit.GetValue() || combOrderType.SelectedValue == OrderType.StopLimit.GetValue())
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                        txtboxOrderPrice.Focus();
                        return false;
                    }
                }
                else
                {
                    if (combOrderType.SelectedValue == OrderType.Limit.GetValue() || combOrderType.SelectedValue == OrderType.StopLimit.GetValue())
                    {
                        // In IsCustomerMode the typed text is parsed. Otherwise the price comes
                        // from GetEditValue for the direction, which is obtained by mapping the
                        // direction text through getBuySaleByName to a BuySellDirection.
                        if (txtboxOrderPrice.IsCustomerMode)
                        {
                            if (!Decimal.TryParse(txtboxOrderPrice.Text.Trim(), out orderPrice))
                            {

                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100175"));
                                txtboxOrderPrice.Focus();
                                return false;
                            }
                        }
                        else
                        {
                            orderPrice = txtboxOrderPrice.GetEditValue((BuySellDirection)GlobalFunctions.getBuySaleByName(txtboxDirect.Text).Int()).Decimal();
                        }


                        // Whichever way orderPrice was obtained, it must be a whole number of
                        // ticks. Example: with a tick of 5, 3005 passes and 3007 fails.
                        if (orderPrice % minPriceChange != 0)
                        {
                            GlobalFunctions.logOperation("委托价格必须是行情价格最小跳点的整数倍.委托价格=" + orderPrice + ";最小跳点=" + minPriceChange + ";行情价格=" + marketPrice + ";合约跳点=" + stockInfo.minPriceChange);
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                            txtboxOrderPrice.Focus();
                            return false;
                        }

                        // The confirmation prompt applies only to Limit and StopLimit, because
                        // only those reach this block.
                        if (Math.Abs(orderPrice) >= (Math.Abs(marketPrice) * 10) && marketPrice != 0)
                        {
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100169", priceName), GlobalFunctions.getTxtByKey("Msg_Title_200018"),
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                            {
                                txtboxOrderPrice.Focus();
                                return false;
                            }
                        }
                    }
                }

                // An empty trigger blocks only StopLimit and StopMarket.
                if (txtboxTriggerPrice.Text.Trim().Equals("")) //条件不能为空
                {
                    if (combOrderType.SelectedValue == OrderType.StopLimit.GetValue() || combOrderType.SelectedValue == OrderType.StopMarket.GetValue())
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100170"));
                        txtboxTriggerPrice.Focus();
                        return false;
                    }
                }
                else
                {
                    if (combOrderType.SelectedValue == OrderType.StopLimit.GetValue() || combOrderType.SelectedValue == OrderType.StopMarket.GetValue()) //限价停止 市价停止
                    {

                        if (!Decimal.TryParse(txtboxTriggerPrice.Text.Trim(), out triggerPrice))
                        {

                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100165"));
                            txtboxTriggerPrice.Focus();
                            return false;
                        }

                        if (triggerPrice % minPriceChange != 0)
                        {
                            GlobalFunctions.logOperation("触发价格必须是行情价格最小跳点的整数倍.触发价格=" + triggerPrice + ";最小跳点=" + minPriceChange + ";行情价格=" + marketPrice + ";合约跳点=" + stockInfo.minPriceChange);
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100164"));
                            txtboxTriggerPrice.Focus();
                            return false;
                        }
                        {
                            // marketPrice1 is the current price, or the opposite-side quote when
                            // that is zero, with localized names for each source.
                            var marketPrice1 = (GlobalFunctions.getMarketHideData(stockInfo.currPrice)).Decimal();    //最新价
                            var priceName1 = GlobalFunctions.getTxtByKey("Common_comboBox_common_order_default_orderPrice_1");
                            if (marketPrice1 == 0)
                            {
                                if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    priceName1 = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_3");
                                    marketPrice1 = (GlobalFunctions.getMarketHideData(stockInfo.salePrice)).Decimal();
                                }
                                else
                                {
                                    priceName1 = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_2");
                                    marketPrice1 = (GlobalFunctions.getMarketHideData(stockInfo.buyPrice)).Decimal();
                                }
                            }

                            if (Math.Abs(triggerPrice) >= (Math.Abs(marketPrice) * 10) && marketPrice != 0)
                            {
                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100168", priceName), GlobalFunctions.getTxtByKey("Msg_Title_200017"),
                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                                {
                                    txtboxTriggerPrice.Focus();
                                    return false;
                                }
                            }

                            // StopLimit keeps the order price on the far side of the trigger: at
                            // or above it for a buy, at or below it for a sell.
                            if (combOrderType.SelectedValue == OrderType.StopLimit.GetValue())// 限价停止
                            {
                                if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    if (triggerPrice <= marketPrice1 && marketPrice1 != 0)
                                    {

                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100163", priceName1));
                                        txtboxTriggerPrice.Focus();
                                        return false;
                                    }
                                    if (orderPrice < triggerPrice)
                                    {
                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100173"));
                                        txtboxTriggerPrice.Focus();
                                        return false;
                                    }
                                }
                                else
                                {
                                    if (triggerPrice >= marketPrice1 && marketPrice1 != 0)
                                    {
                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100166", priceName1));
                                        txtboxTriggerPrice.Focus();
                                        return false;
                                    }
                                    if (orderPrice > triggerPrice)
                                    {

                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100176"));
                                        txtboxTriggerPrice.Focus();
                                        return false;
                                    }
                                }
                            }
                            // StopMarket tests only the trigger against marketPrice1, because no
                            // order price is read for it.
                            if (combOrderType.SelectedValue == OrderType.StopMarket.GetValue())// 市价停止
                            {
                                if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    if (triggerPrice <= marketPrice1 && marketPrice1 != 0)
                                    {
                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100163", priceName1));
                                        txtboxTriggerPrice.Focus();
                                        return false;
                                    }
                                }
                                else
                                {
                                    if (triggerPrice >= marketPrice1 && marketPrice1 != 0)
                                    {
                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100166", priceName1));
                                        txtboxTriggerPrice.Focus();
                                        return false;
                                    }
                                }

                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        /// <summary>
        /// 由买卖方向+合约数据得到行情价格
        /// </summary>
        /// <param name="stockInfo"></param>
        /// <param name="marketPrice"></param>
        /// <param name="priceName2"></param>
        /// <param name="buySale"></param>
        public static void SetPriceNameByDirectAndStockInfo(StockInfo stockInfo, ref decimal marketPrice, ref string priceName2, string buySale)
        {
            // Overwrites both ref arguments, so the values passed in are ignored. Fallback order:
            // the current price, then the opposite-side quote, then the same-side quote, then
            // oldTradePrice. Each step runs only while the price is still zero, and the name
            // follows the source used.
            priceName2 = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_1");
            // currPrice is read directly, while the fallbacks go through getMarketHideData.
            marketPrice = (stockInfo.currPrice).Decimal();    //最新价
            if (marketPrice == 0)
            {
                if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    priceName2 = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_3");
                    marketPrice = (GlobalFunctions.getMarketHideData(stockInfo.salePrice)).Decimal();
                }
                else
                {
                    priceName2 = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_2");
                    marketPrice = (GlobalFunctions.getMarketHideData(stockInfo.buyPrice)).Decimal();
                }
                // Example: a buy with current price 0, sell price 0 and buy price 101 ends with
                // marketPrice 101 and the triggerMethod_2 name. If all four sources are zero, the
                // result is 0 with the old-settlement name.
                if (marketPrice == 0)
                {
                    if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        priceName2 = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_2");
                        marketPrice = (GlobalFunctions.getMarketHideData(stockInfo.buyPrice)).Decimal();
                    }
                    else
                    {
                        priceName2 = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_3");
                        marketPrice = (GlobalFunctions.getMarketHideData(stockInfo.salePrice)).Decimal();
                    }
                }
                if (marketPrice == 0)
                {
                    priceName2 = GlobalFunctions.getTxtByKey("Common_OldSettlementPrice");
                    marketPrice = (GlobalFunctions.getMarketHideData(stockInfo.oldTradePrice)).Decimal();
                }
            }
        }

        public static bool checkOrderFuturesOrderQuantity(ZDTextBoxBack txtboxOrderQuantity)
        {
            try
            {
                //数量不能为空
                String orderQty = GlobalFunctions.getTextUnFomatting(txtboxOrderQuantity.Text);
                // The box text passes through getTextUnFomatting before both checks. Empty text is
                // rejected first, with Msg_Content_100012.
                if (orderQty == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                    txtboxOrderQuantity.Focus();
                    return false;
                }
                // Any text whose PaseInt result is zero or less is rejected with
                // Msg_Content_100039.
                if (GlobalFunctions.PaseInt(orderQty) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                    txtboxOrderQuantity.Focus();
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        public static bool checkOrderFuturesOrderQuantity(ZDTextBoxWithUpDown txtboxOrderQuantity)
        {
            try
            {
                //数量不能为空
                String orderQty = GlobalFunctions.getTextUnFomatting(txtboxOrderQuantity.Text);
                // Applies the same two rules as the ZDTextBoxBack overload, for an up-down text
                // box.
                if (orderQty == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                    txtboxOrderQuantity.Focus();
                    return false;
                }
                if (GlobalFunctions.PaseInt(orderQty) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                    txtboxOrderQuantity.Focus();
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        public static bool checkOrderFuturesShowQuantity(ZDTextBoxBack txtboxShowQuantity, ZDTextBoxBack txtboxOrderQuantity)
        {
            try
            {
                String showQty = GlobalFunctions.getTextUnFomatting(txtboxShowQuantity.Text);
                // The display quantity is optional, so text that isNull treats as empty passes.
                // When given, it must be at least 1 and strictly below the order quantity.
                // Example: with an order of 10, values 1 to 9 are accepted and 10 is rejected.
                if (!GlobalFunctions.isNull(showQty))
                {
                    var minShowQty = GlobalFunctions.PaseInt(showQty);
                    if (minShowQty <= 0 || minShowQty >= GlobalFunctions.PaseInt(GlobalFunctions.getTextUnFomatting(txtboxOrderQuantity.Text)))	//最小显示应大于0，且应小于委托数量
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100177"));
                        txtboxShowQuantity.Focus();
                        return false;
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        public static bool checkOrderFuturesShowQuantity(ZDTextBoxWithUpDown txtboxShowQuantity, ZDTextBoxWithUpDown txtboxOrderQuantity)
        {
            try
            {
                String showQty = GlobalFunctions.getTextUnFomatting(txtboxShowQuantity.Text);
                // Applies the same optional rule for up-down text boxes: 1 ≤ display quantity <
                // order quantity.
                if (!GlobalFunctions.isNull(showQty))
                {
                    var minShowQty = GlobalFunctions.PaseInt(showQty);
                    if (minShowQty <= 0 || minShowQty >= GlobalFunctions.PaseInt(GlobalFunctions.getTextUnFomatting(txtboxOrderQuantity.Text)))	//最小显示应大于0，且应小于委托数量
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100177"));
                        txtboxShowQuantity.Focus();
                        return false;
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        public static bool checkOrderFuturesShowQuantity(ZDSpinEdit txtboxShowQuantity, ZDSpinEdit txtboxOrderQuantity)
        {
            try
            {
                String showQty = GlobalFunctions.getTextUnFomatting(txtboxShowQuantity.Text);
                // Applies the same rule for spin edits. An order quantity of 1 leaves no valid
                // display value, so any filled display quantity is rejected.
                if (!GlobalFunctions.isNull(showQty))
                {
                    var minShowQty = GlobalFunctions.PaseInt(showQty);
                    if (minShowQty <= 0 || minShowQty >= GlobalFunctions.PaseInt(GlobalFunctions.getTextUnFomatting(txtboxOrderQuantity.Text)))	//最小显示应大于0，且应小于委托数量
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100177"));
                        txtboxShowQuantity.Focus();
                        return false;
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        public static bool checkOrderFuturesMinFillQuantity(ZDTextBoxBack txtboxMinFillQuantity, ZDTextBoxBack txtboxOrderQuantity, ZDComboBox combValidate)
        {
            try
            {
                String minQty = GlobalFunctions.getTextUnFomatting(txtboxMinFillQuantity.Text);
                // The minimum fill quantity is optional. When filled, it must be between 1 and the
                // order quantity inclusive, and the validity combo must be at index 2. Example:
                // with an order of 10, the value 10 is accepted, while 11 and 0 are rejected.
                if (!GlobalFunctions.isNull(minQty))
                {
                    var minMinFillQty = GlobalFunctions.PaseInt(minQty);
                    if (minMinFillQty <= 0 || minMinFillQty > GlobalFunctions.PaseInt(GlobalFunctions.getTextUnFomatting(txtboxOrderQuantity.Text)))	//最小成交量应大于0，且不大于委托数量
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100179"));
                        txtboxMinFillQuantity.Focus();
                        return false;
                    }

                    // The quantity range is checked before the validity selection, so a bad value
                    // reports Msg_Content_100179 even when the validity is also wrong.
                    if (combValidate.SelectedIndex != 2)	//OrderValidate.MinFilledQuantity,为最小成交量
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100180"));
                        combValidate.Focus();
                        return false;
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        public static bool checkOrderFuturesMinFillQuantity(ZDTextBoxWithUpDown txtboxMinFillQuantity, ZDTextBoxWithUpDown txtboxOrderQuantity, ZDComboBox combValidate)
        {
            try
            {
                String minQty = GlobalFunctions.getTextUnFomatting(txtboxMinFillQuantity.Text);
                if (!GlobalFunctions.isNull(minQty))
                {
                    // Applies the same range and validity rules for up-down text boxes.
                    var minMinFillQty = GlobalFunctions.PaseInt(minQty);
                    if (minMinFillQty <= 0 || minMinFillQty > GlobalFunctions.PaseInt(GlobalFunctions.getTextUnFomatting(txtboxOrderQuantity.Text)))	//最小成交量应大于0，且不大于委托数量
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100179"));
                        txtboxMinFillQuantity.Focus();
                        return false;
                    }

                    if (combValidate.SelectedIndex != 2)	//OrderValidate.MinFilledQuantity,为最小成交量
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100180"));
                        combValidate.Focus();
                        return false;
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        public static bool checkOrderFuturesMinFillQuantity(ZDSpinEdit txtboxMinFillQuantity, ZDSpinEdit txtboxOrderQuantity, ZDLookUpEdit combValidate)
        {
            try
            {
                String minQty = GlobalFunctions.getTextUnFomatting(txtboxMinFillQuantity.Text);
                if (!GlobalFunctions.isNull(minQty))
                {
                    var minMinFillQty = GlobalFunctions.PaseInt(minQty);
                    if (minMinFillQty <= 0 || minMinFillQty > GlobalFunctions.PaseInt(GlobalFunctions.getTextUnFomatting(txtboxOrderQuantity.Text)))	//最小成交量应大于0，且不大于委托数量
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100179"));
                        txtboxMinFillQuantity.Focus();
                        return false;
                    }

                    // Here a filled minimum fill quantity requires ValidDateType.IOC in the
                    // validity box, instead of index 2.
                    if (combValidate.SelectedValue != ValidDateType.IOC.GetValue())	//OrderValidate.MinFilledQuantity,为最小成交量
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100180"));
                        combValidate.Focus();
                        return false;
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        public static bool checkOrderFuturesValidate(ZDTextBoxBack txtboxMinFillQuantity, ZDComboBox combValidate)
        {
            try
            {
                // Only validity index 2 needs a minimum fill quantity. Every other index,
                // including 1, passes without reading the box.
                if (combValidate.SelectedIndex != 1)	//OrderValidate.FillAndKill, 立即取消任何未成交部分
                {
                    if (combValidate.SelectedIndex == 2)					//OrderValidate.MinFilledQuantity,为最小成交量局部成交，剩余部分仍然保留为订单中
                    {
                        if (GlobalFunctions.isNull(GlobalFunctions.getTextUnFomatting(txtboxMinFillQuantity.Text)))	//应该依赖于 UseValidate.MinFilledQuantity 是否有效。
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100178"));
                            txtboxMinFillQuantity.Focus();
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        public static bool checkOrderFuturesValidate(ZDTextBoxWithUpDown txtboxMinFillQuantity, ZDComboBox combValidate)
        {
            try
            {
                if (combValidate.SelectedIndex != 1)	//OrderValidate.FillAndKill, 立即取消任何未成交部分
                {
                    if (combValidate.SelectedIndex == 2)					//OrderValidate.MinFilledQuantity,为最小成交量局部成交，剩余部分仍然保留为订单中
                    {
                        if (GlobalFunctions.isNull(GlobalFunctions.getTextUnFomatting(txtboxMinFillQuantity.Text)))	//应该依赖于 UseValidate.MinFilledQuantity 是否有效。
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100178"));
                            txtboxMinFillQuantity.Focus();
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        public static bool checkOrderFuturesValidate(ZDSpinEdit txtboxMinFillQuantity, ZDLookUpEdit combValidate)
        {
            try
            {
                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        public static bool checkOrderFuturesSellOption(ZDTextBoxBack txtboxDirect, ZDTextBoxBack txtboxOrderQuantity, StockInfo stock)
        {
            try
            {

                // The extra check runs only for a sell while canSellOptionFlag is false and the
                // product type is "O" or "期权". The result then comes from checkSellOption with the
                // quantity text after getTextUnFomatting. A null productType throws and returns
                // false.
                if (txtboxDirect.Text == GlobalConstants.TRADE_BUYSALE_SALE && !GlobalValues.canSellOptionFlag)
                {
                    if (stock.productType.Equals("O") || stock.productType.Equals("期权"))
                    {
                        return GlobalFunctions.checkSellOption(stock, GlobalFunctions.getTextUnFomatting(txtboxOrderQuantity.Text));
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        public static bool checkOrderFuturesSellOption(ZDTextEdit txtboxDirect, ZDTextBoxBack txtboxOrderQuantity, StockInfo stock)
        {
            try
            {

                // Applies the same option rule with a text edit for the direction.
                if (txtboxDirect.Text == GlobalConstants.TRADE_BUYSALE_SALE && !GlobalValues.canSellOptionFlag)
                {
                    if (stock.productType.Equals("O") || stock.productType.Equals("期权"))
                    {
                        return GlobalFunctions.checkSellOption(stock, GlobalFunctions.getTextUnFomatting(txtboxOrderQuantity.Text));
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        public static bool checkOrderFuturesSellOption(ZDTextBoxBack txtboxDirect, ZDTextBoxWithUpDown txtboxOrderQuantity, StockInfo stock)
        {
            try
            {

                // Applies the same option rule with an up-down box for the quantity.
                if (txtboxDirect.Text == GlobalConstants.TRADE_BUYSALE_SALE && !GlobalValues.canSellOptionFlag)
                {
                    if (stock.productType.Equals("O") || stock.productType.Equals("期权"))
                    {
                        return GlobalFunctions.checkSellOption(stock, GlobalFunctions.getTextUnFomatting(txtboxOrderQuantity.Text));
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        public static bool checkOrderFuturesSellOption(ZDTextEdit txtboxDirect, ZDSpinEdit txtboxOrderQuantity, StockInfo stock)
        {
            try
            {
                // Applies the same option rule with a text edit for the direction and a spin edit
                // for the quantity.
                if (txtboxDirect.Text == GlobalConstants.TRADE_BUYSALE_SALE && !GlobalValues.canSellOptionFlag)
                {
                    if (stock.productType.Equals("O") || stock.productType.Equals("期权"))
                    {
                        return GlobalFunctions.checkSellOption(stock, GlobalFunctions.getTextUnFomatting(txtboxOrderQuantity.Text));
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        /// <summary>
        /// 初始化代理下拉框
        /// </summary>
        /// <param name="serverList"></param>
        /// <param name="serverConfigDic"></param>
        /// <param name="control"></param>
        /// <param name="defaultServerKey"></param>
        public static void InitServerListWithBroker(List<ServerInfo> serverList, ConcurrentDictionary<string, Dictionary<string, string>> serverConfigDic, ZDComboBoxBack control, string defaultServerKey)
        {
            try
            {
                // The list is built from config only when it is null or empty; a non-empty list is
                // bound as given. A list created here for a null argument is bound to the control
                // but never handed back to the caller.
                if (serverList == null) serverList = new List<ServerInfo>();
                if (serverList.Count == 0)
                {
                    String IP = "";
                    String brokerName = "";
                    String brokerNameUS = "";
                    String brokerNameTW = "";

                    String needAuth = "";
                    String authCode = "";
                    String authProductInfo = "";

                    String brokerId = "";
                    String marketIP = "";
                    System.String serverKey = "";
                    // IsMoNiFlag chooses between the moni_server and shipan_server section
                    // prefixes.
                    if (!GlobalValues.IsMoNiFlag)
                    {
                        serverKey = "shipan_server";
                    }
                    else
                    {
                        serverKey = "moni_server";
                    }

                    // Sections are read as the prefix followed by 1, 2, 3 and so on. The loop
                    // stops at the first section whose IP is empty, so a section that comes after
                    // such a gap is never read.
                    for (var i = 1; ; i++)
                    {
                        if (GlobalFunctions.isNull(GlobalFunctions.getIniValueFromDic(serverKey + i, "IP", serverConfigDic)))
                        {
                            break;
                        }
                        IP = GlobalFunctions.getIniValueFromDic(serverKey + i, "IP", serverConfigDic);
                        brokerId = GlobalFunctions.getIniValueFromDic(serverKey + i, "BrokerID", serverConfigDic);
                        needAuth = GlobalFunctions.getIniValueFromDic(serverKey + i, "NeedAuthUser", serverConfigDic);
                        authCode = GlobalFunctions.getIniValueFromDic(serverKey + i, "AuthCode", serverConfigDic);
                        authProductInfo = GlobalFunctions.getIniValueFromDic(serverKey + i, "AuthProductInfo", serverConfigDic);

                        brokerName = GlobalFunctions.getIniValueFromDic(serverKey + i, "NAME_zh-CN", serverConfigDic);
                        brokerNameTW = GlobalFunctions.getIniValueFromDic(serverKey + i, "NAME_zh-TW", serverConfigDic);
                        brokerNameUS = GlobalFunctions.getIniValueFromDic(serverKey + i, "NAME_en-US", serverConfigDic);

                        marketIP = GlobalFunctions.getIniValueFromDic(serverKey + i, "MarketIP", serverConfigDic);

                        var info = new ServerInfo();
                        info.IP = IP;
                        info.brokerId = brokerId;
                        // NeedAuthUser is false only for the exact text "0"; an empty value or any
                        // other value gives true.
                        info.NeedAuthUser = needAuth == "0" ? false : true;
                        info.AuthCode = authCode;
                        info.AuthUserProductInfo = authProductInfo;
                        info.Name_zh_CN += brokerName;
                        info.Name_zh_TW += brokerNameTW;
                        info.Name_en_US += brokerNameUS;
                        info.MakrketIP = marketIP;

                        serverList.Add(info);
                    }

                    // The sort uses the name for the current language, and any other language
                    // keeps config order. Sorting creates a new list, so the caller's list keeps
                    // config order and only the control receives the sorted one.
                    if (GlobalValues.currentLanguage == "zh-CN")
                    {
                        serverList = serverList.OrderBy(p => p.Name_zh_CN).ToList();
                    }
                    else
                        if (GlobalValues.currentLanguage == "zh-TW")
                    {
                        serverList = serverList.OrderBy(p => p.Name_zh_TW).ToList();
                    }
                    else
                            if (GlobalValues.currentLanguage == "en-US")
                    {
                        serverList = serverList.OrderBy(p => p.Name_en_US).ToList();
                    }
                }

                // Clearing DataSource first makes the combo rebind even when the same list
                // instance is assigned again.
                control.DataSource = null;
                control.DataSource = serverList;
                GlobalFunctions.setFrontServerListDisplayMember(control);
                control.SelectedValue = "IP";

                // The saved front server, stored in ServerSet under defaultServerKey, is matched
                // against each item's IP and Port joined with a colon. If nothing matches, the
                // selection made by binding stays.
                var frontServerList = GlobalFunctions.getIniValueFromDic("ServerSet", defaultServerKey, GlobalValues.SelfSystemSetConfig);
                if (!GlobalFunctions.isNull(frontServerList))
                {
                    for (var i = 0; i < control.Items.Count; i++)
                    {
                        if ((control.Items[i] as ServerInfo).IP + ":" + (control.Items[i] as ServerInfo).Port == frontServerList)
                        {
                            control.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public static void InitServerListWithBroker(BindingList<ServerInfo> serverList, ZDComboBoxBack control, String defaultServerKey)
        {
            try
            {
                // A null list leaves the control untouched. Otherwise the list is bound directly,
                // without clearing DataSource first, and the saved server is selected by the same
                // IP:Port match.
                if (serverList == null) return;
                control.DataSource = serverList;
                GlobalFunctions.setFrontServerListDisplayMember(control);
                control.SelectedValue = "IP";

                var frontServerList = GlobalFunctions.getIniValueFromDic("ServerSet", defaultServerKey, GlobalValues.SelfSystemSetConfig);
                if (!GlobalFunctions.isNull(frontServerList))
                {
                    for (var i = 0; i < control.Items.Count; i++)
                    {
                        if ((control.Items[i] as ServerInfo).IP + ":" + (control.Items[i] as ServerInfo).Port == frontServerList)
                        {
                            control.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 是否通过检验,主要是上下价格限制
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="price"></param>
        /// <returns></returns>
        public static bool checkOrderPrice(StockInfo stock, decimal price)
        {
            // A null stock throws, and the exception is logged and returned as false.
            try
            {
                // minReducePrice acts as the lower bound and maxAddPrice as the upper bound. Each
                // is skipped when it is empty or equal to Market_Space_Char after trimming, and
                // both bounds are inclusive. Example: with bounds 95 and 105, prices 95 and 105
                // pass, while 94.9 and 105.1 are rejected with Msg_Content_100551.
                if (!String.IsNullOrEmpty(stock.minReducePrice) && GlobalConstants.Market_Space_Char != stock.minReducePrice.Trim() && GlobalFunctions.PaseDecimal(stock.minReducePrice) > price)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100551"));
                    return false;
                }

                // The upper bound is tested only after the lower bound passes, and both failures
                // show the same message.
                if (!String.IsNullOrEmpty(stock.maxAddPrice) && GlobalConstants.Market_Space_Char != stock.maxAddPrice.Trim() && GlobalFunctions.PaseDecimal(stock.maxAddPrice) < price)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100551"));
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

    }          
}
