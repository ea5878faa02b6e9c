/*
 * Helper routines for the trading screens, all sharing GlobalValues state. They total the
 * remaining quantity of pending order records per contract, bind kaiping choices and login-history
 * users to combo boxes, and look up servers by IP. They also pick a remembered login, check login
 * state before trading, and work out catch-up quantities for multi-leg strategy orders. Login
 * history lives in GlobalValues.HistoryLoginedDIcInfo, keyed by a user type's GetValue(), and
 * edits to it are persisted through HistoryLoginInfo.SaveHistoryLoginInfo. Every public method
 * catches its own exceptions, logs them through logException and returns a fallback such as 0,
 * null, "" or false instead of throwing.
 */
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
using AuthCommon;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        /// <summary>
        /// Sums restNumber over the records for stock.code whose addReduce equals
        /// TRADE_KAIPING_PINGJIN, counting records on both the buy and the sale side. For example,
        /// two matching records with restNumber "3" and "2" give 5. The list searched depends on
        /// the market: GuaDanDataListFuturesCN for inner futures, or GuaDanDataListIne for
        /// exchanges accepted by isInnerContractNengYuan. Any other stock gives 0, and a null stock
        /// throws inside the try, is logged and also gives 0.
        /// </summary>
        public static int getGuaDanPingJinNum(StockInfo stock, string buySale)
        {
            int restSum = 0;
            try
            {
                if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    for (int i = 0; i < GlobalValues.GuaDanDataListFuturesCN.Count; i++)
                    {
                        GuaDanInfo guaDanInfo = GlobalValues.GuaDanDataListFuturesCN[i];
                        if (guaDanInfo.code == stock.code)
                        {
                            // The two branches add the same amount, so side only has to be buy or
                            // sale for a record to count; records with any other buySale value are
                            // skipped.
                            if (guaDanInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY && guaDanInfo.addReduce == GlobalConstants.TRADE_KAIPING_PINGJIN)
                            {
                                restSum += PaseInt(guaDanInfo.restNumber);
                            }
                            else if (guaDanInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE && guaDanInfo.addReduce == GlobalConstants.TRADE_KAIPING_PINGJIN)
                            {
                                restSum += PaseInt(guaDanInfo.restNumber);
                            }
                        }
                    }
                }
                else if (GlobalFunctions.isInnerContractNengYuan(stock.jiaoyisuo))
                {
                    // Reached only when the stock is not an inner-futures market type, so an
                    // inner-futures contract is never looked up in the Ine list even if its
                    // exchange would qualify.
                    for (int i = 0; i < GlobalValues.GuaDanDataListIne.Count; i++)
                    {
                        GuaDanInfo guaDanInfo = GlobalValues.GuaDanDataListIne[i];
                        if (guaDanInfo.code == stock.code)
                        {
                            if (guaDanInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY && guaDanInfo.addReduce == GlobalConstants.TRADE_KAIPING_PINGJIN)
                            {
                                restSum += PaseInt(guaDanInfo.restNumber);
                            }
                            else if (guaDanInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE && guaDanInfo.addReduce == GlobalConstants.TRADE_KAIPING_PINGJIN)
                            {
                                restSum += PaseInt(guaDanInfo.restNumber);
                            }
                        }
                    }
                }


            }
            catch (Exception ee)
            {
                logException(ee);
            }
            // Stays at the partial total accumulated so far if an exception interrupts the loop
            // part-way.
            return restSum;
        }

        /// <summary>
        /// Same walk and list choice as getGuaDanPingJinNum, but it totals records whose addReduce
        /// equals TRADE_KAIPING_PINGCANG. The two counts split pending closing quantity by kaiping
        /// type for the same contract, so callers combine them as needed.
        /// </summary>
        public static int getGuaDanPingCangNum(StockInfo stock, string buySale)
        {
            int restSum = 0;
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
                                restSum += PaseInt(guaDanInfo.restNumber);
                            }
                            else if (guaDanInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE && guaDanInfo.addReduce == GlobalConstants.TRADE_KAIPING_PINGCANG)
                            {
                                restSum += PaseInt(guaDanInfo.restNumber);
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
                                restSum += PaseInt(guaDanInfo.restNumber);
                            }
                            else if (guaDanInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE && guaDanInfo.addReduce == GlobalConstants.TRADE_KAIPING_PINGCANG)
                            {
                                restSum += PaseInt(guaDanInfo.restNumber);
                            }
                        }
                    }
                }


            }
            catch (Exception ee)
            {
                logException(ee);
            }
            return restSum;
        }

        /**
         * 初始化开平comboBox控件
         */
        public static void InitComboBoxKaiPing(StockInfo stock, ZDComboBoxBack combobox, string language)
        {
            try
            {
                // Only inner and outer futures change the combo box; for any other market type the
                // existing binding is left as it is.
                if (stock.MarketType == GlobalConstants.MarketType_FuturesInner || stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    // Detaches the current list first so the combo box is rebound from scratch to
                    // whichever list is chosen next.
                    combobox.DataSource = null;
                    // Exchanges that isSupportPingJin accepts get the full kaipinglistAll choices;
                    // all others get the shorter kaipinglist.
                    if (GlobalFunctions.isSupportPingJin(stock.jiaoyisuo))
                    {
                        combobox.DataSource = GlobalValues.kaipinglistAll;
                    }
                    else
                    {
                        combobox.DataSource = GlobalValues.kaipinglist;
                    }
                    // Display and value member are the same localized text property, so the
                    // selected value is the visible label. Any language string other than "zh-CN"
                    // or "zh-TW" falls back to the en_US texts.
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
         * 保存系统自设快捷工具
         */
        public static void SaveSelfToolInfo(BindingList<SelfToolInfo> SelfToolSetList, string selfPath)
        {
            try
            {
                // Serializes each tool entry with MySetToString, one string per entry in list
                // order, and writes the whole set with saveFileContent_UTF8. An empty list writes
                // an empty line set.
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
         * 止损、跟踪止损等策略单是否可以修改
         */
        public static Boolean CanModifyStrategy(string strategyCode)
        {
            try
            {
                // These statuses count as finished.
                List<string> statusList = new List<string>();
                statusList.Add(GlobalConstants.TRADE_STATUS_YICHEDAN);
                statusList.Add(GlobalConstants.TRADE_STATUS_YICHEYUDAN);
                statusList.Add(GlobalConstants.TRADE_STATUS_QUETUIZHONGZHI);
                statusList.Add(GlobalConstants.TRADE_STATUS_YIZHONGZHI);
                statusList.Add(GlobalConstants.TRADE_STATUS_WANQUAN);
                // Returns false as soon as any strategy record with this code has a status outside
                // the finished set. It returns true when every matching record is finished or no
                // record matches. For example, one record for the code in TRADE_STATUS_YICHEDAN
                // gives true, while adding a second record in any other status gives false. An
                // exception also gives false.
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
                // A null record returns before anything is saved.
                if (loginInfo == null)
                    return;
                // The history record is changed in place and then all login history is saved, so
                // the blanked password is persisted for every list that holds this object.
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
                // Maps the trade type to its login user type; the history dictionary is keyed by
                // that user type's GetValue(). When no history exists for the key, the method
                // returns before saving or raising the clear event.
                LoginUserType loginUserType = AccountManager.GetLoginInfo(tradeType).UserType;
                if (!GlobalValues.HistoryLoginedDIcInfo.ContainsKey(loginUserType.GetValue())) return;
                var list = GlobalValues.HistoryLoginedDIcInfo[loginUserType.GetValue()];
                // With no server given, every remembered login for the user type is dropped. With
                // a server, only records whose serverIpPort equals that server's IP are removed.
                if (serverInfo == null)
                {
                    list.Clear();
                }
                else
                {
                    // The matches are copied with ToList first, because removing from the list
                    // while a Where query over it is still enumerating would throw
                    // InvalidOperationException.
                    var ccItems = list.Where(x => x.serverIpPort == serverInfo.IP).ToList();
                    foreach (var cc in ccItems)
                    {
                        list.Remove(cc);
                    }
                }
                // Saves before notifying, so handlers added through RegisterHistoryLoginInfoClear
                // see the already-persisted state, and they receive the original trade type.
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
                // Looks only in FrontServerCNList and matches the IP exactly; it returns null when
                // no server has that IP.
                return ServerInfo.FrontServerCNList.FirstOrDefault(x => x.IP == server);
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
                // Only FuturesCN, searched in FrontServerCNList, and Spot, searched in
                // upperServerListSpot, are looked up. Every other user type leaves serverInfo null
                // and yields "".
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
                // Finds the remembered login whose userId matches the default user stored under
                // the "Login" section of SelfSystemSetConfig. Each user type reads its own key. A
                // user type without a branch keeps defaultUser as "".
                string defaultUser = "";
                BindingList<HistoryLoginInfo> list = null;
                if (GlobalValues.HistoryLoginedDIcInfo.ContainsKey(tradeType.GetValue()))
                    list = GlobalValues.HistoryLoginedDIcInfo[tradeType.GetValue()];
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
                    // Reads the default front server key here, but only defaultUser takes part in
                    // the match below.
                    getIniValueFromDic("Login", "DefaultFrontServerFuturesInner", GlobalValues.SelfSystemSetConfig);
                }
                else if (tradeType == LoginUserType.Spot)
                {
                    defaultUser = getIniValueFromDic("Login", "DefaultUserSpot", GlobalValues.SelfSystemSetConfig);
                    getIniValueFromDic("Login", "DefaultFrontServerSpot", GlobalValues.SelfSystemSetConfig);
                }
                // A missing history list is replaced by an empty one, so the lookup returns null
                // instead of failing.
                if (list == null)
                {
                    list =new  BindingList<Bean.HistoryLoginInfo>();
                }

                // The match ignores case, so a configured "Abc" finds a record stored as "abc". A
                // record with a null userId makes ToLower throw; the exception is logged and null
                // is returned.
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
                // Unlike GetLatestLoginInfo, which goes by the configured default user, this
                // returns the first history record flagged IsDefaultUser for the account's user
                // type, or null when there is none or no history exists.
                var loginInfotradeType = AccountManager.GetLoginInfo(tradeType).UserType;
                if (!GlobalValues.HistoryLoginedDIcInfo.ContainsKey(loginInfotradeType.GetValue())) return null;
                return GlobalValues.HistoryLoginedDIcInfo[loginInfotradeType.GetValue()].FirstOrDefault(x => x.IsDefaultUser);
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
                // With no server selected, or no history for this user type, the user combo is
                // emptied and its text cleared.
                ServerInfo sitem = server.SelectedItem as ServerInfo;
                if (sitem == null || !GlobalValues.HistoryLoginedDIcInfo.ContainsKey(tradeType.GetValue()))
                {
                    comboxUser.SelectedIndex = -1;
                    comboxUser.Text = "";
                    return;
                }
                // The user combo is rebound to the remembered logins for the selected server's IP
                // only. A server with no remembered logins leaves an empty list bound and nothing
                // selected.
                List<HistoryLoginInfo> bl_user = GlobalValues.HistoryLoginedDIcInfo[tradeType.GetValue()].Where(x => x.serverIpPort == sitem.IP).ToList();
                comboxUser.DataSource = bl_user;
                if (bl_user.Count == 0)
                {
                    comboxUser.SelectedIndex = -1;
                    comboxUser.Text = "";
                    return;
                }
                // Prefers the configured default login when it belongs to this server. IndexOf
                // locates it in the filtered list, and a -1 result falls back to the first entry.
                // For example, with three records on the server and the default one third, index 2
                // is selected.
                HistoryLoginInfo latestLoginInfo = GetLatestLoginInfo(tradeType);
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
                // When no history record is selected, for example because the user typed an ID,
                // the typed text is passed to SetText and the selection is read again, so typed
                // text can still resolve to a remembered login.
                HistoryLoginInfo item = comboxUser.SelectedItem as HistoryLoginInfo;
                if (item == null)
                {
                    if (!isNull(comboxUser.Text)) comboxUser.SetText(comboxUser.Text);
                    item = comboxUser.SelectedItem as HistoryLoginInfo;
                }
                if (item == null)
                {
                    // With no matching record, the password box and both save checkboxes are
                    // reset.
                    txtboxPwd.Text = "";
                    checkboxSaveUser.Checked = false;
                    checkboxSavePwd.Checked = false;
                    return;
                }
                // Fills in the stored password. Save user is always ticked for a remembered login,
                // while save password is ticked only when a non-empty password is stored.
                txtboxPwd.Text = item.userPwd;
                checkboxSaveUser.Checked = true;
                checkboxSavePwd.Checked = isNull(item.userPwd) ? false : true;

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
                // A null or empty user ID shows the localized prompt and fails the check.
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
                // Allows trading only when the account's state is exactly AccountState.Login. A
                // missing login record fails silently, without any message.
                AccountDataInfo loginInfo = AccountManager.GetLoginInfo(tradeType);
                if (loginInfo == null)
                {
                    return false;
                }
                //数据加载中禁止下单
                if (loginInfo.LoginState == AccountState.LoadingData)
                {
                    // Orders are refused while account data is still loading, and the user is told
                    // why.
                    MessageBox.Show(getTxtByKey("Msg_Content_100537"));
                    return false;
                }
                //没有登录
                if (loginInfo.LoginState != AccountState.Login)
                {
                    // Any other non-login state asks the registered OpenLoginForm callback, if one
                    // is set, to open the login form for the account's trade type. The check still
                    // returns false, so the caller must retry after logging in.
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
                // A null stock fails without a message; otherwise the check runs on the stock's
                // trade type.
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
                // Handlers are added or removed only while GlobalValues.ShowLoginControl is set.
                // To be removed, the same delegate instance must be unregistered while the flag is
                // still set, or it stays subscribed.
                if (register)
                {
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








        /// <summary>
        /// 提示请求通讯编号
        /// </summary>
        public static void showRidMsg()
        {
            // Shows the localized message stored under key Msg_Content_100555.
            MessageBox.Show(getTxtByKey("Msg_Content_100555"));
        }



        ///<summary>
        ///手动补单
        ///</summary>
        public static Dictionary<BaseLib.Bean.WeiTuoInfo, BaseLib.StockInfo> GetManualComplementOrderList(BaseLib.Bean.WeiTuoInfo strategyOrder)
        {
            try
            {
                // Builds catch-up orders for a strategy order from the first active leg, found by
                // StrategyGlobalFunctions.FirstActiveOrder. With no active leg an empty dictionary
                // is returned.
                BaseLib.Bean.WeiTuoInfo activeOrder = StrategyGlobalFunctions.FirstActiveOrder(strategyOrder);
                Dictionary<WeiTuoInfo, StockInfo> dic = new Dictionary<BaseLib.Bean.WeiTuoInfo, StockInfo>();
                if (activeOrder == null)
                {
                    return dic;
                }

                BaseLib.Bean.WeiTuoInfo weituo = new BaseLib.Bean.WeiTuoInfo();
                // selfList[0] is the active leg and selfList[1] the first other leg, so at least
                // two entries are needed. Fewer entries throw inside the try, and the method then
                // returns null rather than a partial dictionary.
                var strategyDetail = strategyOrder.strategyInfo.selfList[0];
                StockInfo stock = getStockInfoByStrategyDetailInfo(strategyDetail);
                // The net filled active quantity, zhudongFilledNum minus zhudongPingcangFilledNum,
                // is split into whole lots of the leg quantity. Its remainder decides whether the
                // current lot is partly filled.
                decimal complementNum = (decimal)(strategyOrder.zhudongFilledNum - strategyOrder.zhudongPingcangFilledNum) % strategyDetail.quantity;
                int count = (int)System.Math.Floor((decimal)(strategyOrder.zhudongFilledNum - strategyOrder.zhudongPingcangFilledNum) / strategyDetail.quantity);
                // A partial lot is topped up and counted as a further lot. For example, net 7 with
                // quantity 3 gives remainder 1 and count 2, so 2 are ordered and count becomes 3.
                // An exact multiple orders "0".
                if (complementNum != 0)
                {
                    weituo.tradeNumber = (strategyDetail.quantity - complementNum).ToString();
                    count++;
                }
                else
                {
                    weituo.tradeNumber = "0";
                }

                weituo.buySale = activeOrder.buySale;
                dic.Add(weituo, stock);


                // The other legs trade on the opposite side to the active order.
                string bDBuySale = activeOrder.buySale == GlobalConstants.TRADE_BUYSALE_BUY ? GlobalConstants.TRADE_BUYSALE_SALE : GlobalConstants.TRADE_BUYSALE_BUY;


                weituo = new BaseLib.Bean.WeiTuoInfo();
                strategyDetail = strategyOrder.strategyInfo.selfList[1];
                stock = getStockInfoByStrategyDetailInfo(strategyDetail);
                // Each other leg needs its quantity for every counted lot, less what it has
                // already filled. For example, quantity 2, count 3 and beidongFilledNum 4 give
                // "2"; a leg filled beyond that gives a negative number.
                weituo.tradeNumber = (strategyDetail.quantity * count - strategyOrder.beidongFilledNum).ToString();
                weituo.buySale = bDBuySale;

                dic.Add(weituo, stock);

                // A third leg is added only when the strategy has more than two legs, and it uses
                // beidongFilledNum2 as its filled amount.
                if (strategyOrder.strategyInfo.selfList.Count > 2)
                {
                    weituo = new BaseLib.Bean.WeiTuoInfo();
                    strategyDetail = strategyOrder.strategyInfo.selfList[2];
                    stock = getStockInfoByStrategyDetailInfo(strategyDetail);
                    weituo.tradeNumber = (strategyDetail.quantity * count - strategyOrder.beidongFilledNum2).ToString();
                    weituo.buySale = bDBuySale;

                    dic.Add(weituo, stock);
                }

                // Each key is a newly created WeiTuoInfo holding the quantity and side, mapped to
                // the stock for that leg, with two or three entries.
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
                // "1" and "2" have their own texts; any other value, including null or "", gets
                // the ordinary-order text.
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



    }
}
